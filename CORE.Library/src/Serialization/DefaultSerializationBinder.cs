using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace CORE.Library.Serialization
{
    public class DefaultSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            //need to do this since the default type means the assemblyName is the same 
            //as the rest of the world
            //as the assembly name is different in rhino, had to explicitly remember to set binder
            //in each serialization
            Type typeToDeserialize = Type.GetType(typeName);
            // A bare type name resolves only from the calling assembly or mscorlib; otherwise fall
            // back to scanning loaded assemblies.
            if (null != typeToDeserialize)
                return typeToDeserialize;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // search in assemblies currently loaded
                if (assemblyName == a.FullName)
                    return a.GetType(typeName);
            }
            // search in assemblies by name part (assuming the version has changed...)
            string aname = assemblyName.Split(',')[0];
            // Matches on the simple name before the first comma, ignoring version, culture and
            // key.
            foreach (Assembly ass in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (aname == ass.FullName.Split(',')[0])
                    return ass.GetType(typeName);
            }
            // Null when no loaded assembly matches.
            return null;
        }
    }
}
