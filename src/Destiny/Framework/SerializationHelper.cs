using System.IO;
using ProtoBuf;

namespace Destiny.Framework
{
    /// <summary>
    /// 序列化助手: protobuf, as the server reads and writes it.
    /// </summary>
    public static class SerializationHelper
    {
        public static byte[] Serialize<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Serializes by the runtime type of obj rather than by T.
                Serializer.NonGeneric.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                // Passing null data throws from the MemoryStream constructor.
                return Serializer.Deserialize<T>(ms);
            }
        }
    }
}
