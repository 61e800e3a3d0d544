using System;
using System.Security.Cryptography;

namespace Destiny.Framework
{
    public class RSAWrapper
    {
        RSA m_rsaObj;
        public string Tag;

        public RSAWrapper(byte[] exponent, byte[] modulus)
        {
            m_rsaObj = RSA.Create();
            var rsaParameters = new RSAParameters();
            rsaParameters.Exponent = exponent;
            rsaParameters.Modulus = modulus;
            m_rsaObj.ImportParameters(rsaParameters);
        }

        public RSAWrapper(byte[] exponent, byte[] modulus, byte[] D)
        {
            m_rsaObj = RSA.Create();
            var rsaParameters = new RSAParameters();
            rsaParameters.Exponent = exponent;
            rsaParameters.Modulus = modulus;
            rsaParameters.D = D;
            m_rsaObj.ImportParameters(rsaParameters);
        }

        /// <summary>
        /// The plaintext is data followed by its length as 4 little-endian bytes, so 3 bytes become
        /// d0 d1 d2 03 00 00 00. OAEP-SHA1 allows key size minus 42 bytes, so data can be at most
        /// key size minus 46 bytes (210 for a 2048-bit key).
        /// </summary>
        public byte[] Encrypt(byte[] data)
        {
            byte[] lenBytes = intToByte(data.Length);

            int offset = data.Length;
            byte[] tmp = new byte[offset + 4];
            Array.Copy(data, 0, tmp, 0, offset);
            Array.Copy(lenBytes, 0, tmp, offset, 4);
            return m_rsaObj.Encrypt(tmp, RSAEncryptionPadding.OaepSHA1);
        }

        public byte[] Decrypt(byte[] data)
        {
            data = m_rsaObj.Decrypt(data, RSAEncryptionPadding.OaepSHA1);
            if (data.Length > 4)
            {
                // The length is read from the last 4 bytes, and the content is taken from just
                // before them.
                int contentLen = bytesToInt(data, data.Length - 4);
                int contentOffset = data.Length - 4 - contentLen;
                if (contentOffset >= 0)
                {
                    byte[] content = new byte[contentLen];
                    Array.Copy(data, contentOffset, content, 0, contentLen);
                    return content;
                }
            }
            // Reached when the trailer is missing or claims more bytes than are present.
            throw new Exception("decrypt failed!");
        }

        /// <summary>
        /// Little-endian: 258 gives 02 01 00 00. bytesToInt reverses this.
        /// </summary>
        public static byte[] intToByte(int i)
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)((0x000000FF & i));
            bytes[1] = (byte)((0x0000FF00 & i) >> 8);
            bytes[2] = (byte)((0x00FF0000 & i) >> 16);
            bytes[3] = (byte)((0xFF000000 & i) >> 24);
            return bytes;
        }

        public static int bytesToInt(byte[] bytes, int offset = 0)
        {
            return (int)((bytes[offset] & 0xFF) | ((bytes[offset + 1] << 8) & 0xFF00) | ((bytes[offset + 2] << 16) & 0xFF0000) | ((bytes[offset + 3] << 24) & 0xFF000000));
        }
    }

}
