using System.Security.Cryptography;
using System.Text;

namespace Destiny.Framework
{
    /// <summary>
    /// 加密助手: the byte order of the frame headers, and the AES of the battle data.
    /// </summary>
    public static class EncryptHelper
    {
        /// <summary>
        /// 4 bytes, most significant first: 0x01020304 gives 01 02 03 04.
        /// </summary>
        public static byte[] GetBigEndianBytes(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public static int GetBigEndianInt(byte[] buffer, int offset)
        {
            return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
        }

        /// <summary>
        /// AES in CBC mode with PKCS7 padding; key and iv are the UTF-8 bytes of the strings.
        /// </summary>
        public static byte[] AESDecrypt(byte[] data, string key, string iv)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(iv);
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
