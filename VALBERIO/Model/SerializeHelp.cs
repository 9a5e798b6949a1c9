using System.IO;
using System.Xml.Serialization;

namespace VALBERIO.Model
{
    /// <summary>
    /// Reads and writes an object as XML with the XmlSerializer of the object's own type.
    /// </summary>
    public class SerializeHelp
    {
        public static T Deserialize<T>(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
                return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
        }

        /// <summary>
        /// Writes obj to fileName; an existing file is replaced only when overwrite is true, and
        /// is otherwise left alone.
        /// </summary>
        public static void Serialize(string fileName, object obj, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName))
                return;

            using (FileStream fs = File.Create(fileName))
                new XmlSerializer(obj.GetType()).Serialize(fs, obj);
        }
    }
}
