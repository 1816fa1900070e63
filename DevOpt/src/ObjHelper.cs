/*
 * Converts objects to and from byte arrays with BinaryFormatter, so every type in the graph must
 * be marked [Serializable].
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DevOpt
{
    /// <summary>
    /// 对象的二进制序列化
    /// </summary>
    public class ObjHelper
    {
        public static byte[] SerializeObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                // ToArray returns just the bytes that were written, not the stream's larger
                // internal buffer.
                return ms.ToArray();
            }
        }

        public static object DeserializeObject(byte[] datas)
        {
            using (MemoryStream ms = new MemoryStream(datas))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The caller must cast the result, and the cast throws when the bytes hold a
                // different type.
                return bf.Deserialize(ms);
            }
        }
    }
}
