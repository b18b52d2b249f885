using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CORE.Library.Octree.Geometry;

namespace CORE.Library.Serialization
{
    public static class Binary
    {
      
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
            if (binder != null)
            {
                ser.Binder = binder;
            }
            using (Stream str = File.Open(location, FileMode.Open))
            {
                
                T thing = (T)ser.Deserialize(str);
                str.Flush();
                str.Close();
                return thing; 
            }
        }
       
    }
}
