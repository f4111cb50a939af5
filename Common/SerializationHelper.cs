/*
 * Saves an object as XML with XmlSerializer, taking the type from the object, and loads it back
 * from the type the caller names.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace Common
{
    /// <summary>
    /// XML 序列化到文件与从文件反序列化
    /// </summary>
    public class SerializationHelper
    {
        public static object Load(Type type, string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new XmlSerializer(type).Deserialize(fs);
            }
        }

        public static void Save(object obj, string filename)
        {
            // FileMode.Create empties an existing file first, while Load's FileMode.Open throws
            // when the file is missing.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                new XmlSerializer(obj.GetType()).Serialize(fs, obj);
            }
        }
    }
}
