/*
 * Round-trips objects through DataContractSerializer as XML text. Deserialize writes the string
 * into a memory stream as UTF-8 and rewinds it before reading. Serialize takes the contract from
 * the object's runtime type, writes into a memory stream, rewinds it and reads it back as text.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace CORE.Library.Serialization
{
   public class XML
   {


      public static object Deserialize (string xml, Type toType)
      {
         using (Stream stream = new MemoryStream())
         {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(xml);
            stream.Write(data , 0 , data.Length);
            
            stream.Position = 0;
            DataContractSerializer deserializer = new DataContractSerializer(toType);
            return deserializer.ReadObject(stream);
         }
      }

      public static string Serialize (object obj)
      {
         using (var memoryStream = new MemoryStream())
         using (var reader = new StreamReader(memoryStream))
         {
            var serializer = new DataContractSerializer(obj.GetType());
            serializer.WriteObject(memoryStream , obj);
            memoryStream.Position = 0;
            return reader.ReadToEnd();
         }
      }
   }
}
