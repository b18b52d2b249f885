/*
 * Writes an object graph to a file with BinaryFormatter and reads one back. Reading always goes
 * through CoreTypesBinder, which lets an optional caller binder map the stored assembly and type
 * names first, then throws a SerializationException for any resolved type outside an allowed set
 * before the formatter creates it. Writing uses the caller's binder only if one is given.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CORE.Library.Octree.Geometry;

namespace CORE.Library.Serialization
{
    public static class Binary
    {
      
        /// <summary>
        /// FileMode.Create overwrites an existing file at location.
        /// </summary>
        public static void Serialize (object obj, string location, SerializationBinder binder = null)
        {
            BinaryFormatter ser = new BinaryFormatter();
            if (binder != null)
            {
                ser.Binder = binder;
            }
            using (Stream str = File.Open(location, FileMode.Create))
            {
                ser.Serialize(str, obj);
                str.Flush();
                str.Close();
            }
        }

        public static T DeserializeBinary<T> (string location, SerializationBinder binder = null)
        {
            BinaryFormatter ser = new BinaryFormatter();
            ser.Binder = new CoreTypesBinder(binder);
            using (Stream str = File.Open(location, FileMode.Open))
            {
                
                T thing = (T)ser.Deserialize(str);
                str.Flush();
                str.Close();
                return thing; 
            }
        }

        /// <summary>
        /// Admits only the types the program's own files hold: CORE types, primitives, strings, enums,
        /// arrays and generic collections of them. The caller's binder, if any, resolves the name first.
        /// </summary>
        private class CoreTypesBinder : SerializationBinder
        {
            private readonly SerializationBinder binder;

            public CoreTypesBinder(SerializationBinder binder)
            {
                this.binder = binder;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Without a caller binder, or when it returns null, the type is loaded from the
                // named assembly, and GetType throws if the name is not found there.
                Type type = binder?.BindToType(assemblyName, typeName) ?? Assembly.Load(assemblyName).GetType(typeName, true);
                if (!Admits(type))
                    throw new SerializationException("The type " + type.FullName + " is not one the program writes.");
                return type;
            }

            private static bool Admits(Type type)
            {
                // Arrays are judged by element type, so int[] passes; generic types need every
                // type argument admitted too, e.g. List<string> passes but Dictionary<string,
                // object> fails because object is neither primitive nor from a CORE. assembly.
                if (type.IsArray)
                    return Admits(type.GetElementType());
                bool core = type.Assembly.GetName().Name.StartsWith("CORE.");
                if (type.IsGenericType)
                    return (core || type.Namespace == "System.Collections.Generic") && type.GetGenericArguments().All(Admits);
                return core || type.IsPrimitive || type.IsEnum || type == typeof(string);
            }
        }
       
    }
}
