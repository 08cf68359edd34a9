using System;
using System.IO;
using System.Xml.Serialization;

namespace AnyUtilsLib
{
    /// <summary>
    /// Keeps an object in an XML file through XmlSerializer.
    /// </summary>
    public static class ObjectPersist
    {
        public static void WriteConfig(Type type, object obj, string filename)
        {
            using (StreamWriter writer = new StreamWriter(filename))
            {
                new XmlSerializer(type).Serialize(writer, obj);
            }
        }

        public static object ReadConfig(Type type, string filename)
        {
            using (StreamReader reader = new StreamReader(filename))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
