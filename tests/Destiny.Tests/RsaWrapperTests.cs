using System.Security.Cryptography;
using Destiny.Framework;
using Xunit;

namespace Destiny.Tests
{
    public class RsaWrapperTests
    {
        [Fact]
        public void EncryptSealsTheDataAndItsLittleEndianLengthWithTheKey()
        {
            using (RSA rsa = RSA.Create(1024))
            {
                RSAParameters key = rsa.ExportParameters(false);
                byte[] data = { 1, 2, 3 };

                byte[] sealedData = new RSAWrapper(key.Exponent, key.Modulus).Encrypt(data);

                // A 1024-bit key always gives a 128-byte block. The plaintext is the data, then
                // its length (3) as four little-endian bytes.
                Assert.Equal(128, sealedData.Length);
                Assert.Equal(new byte[] { 1, 2, 3, 3, 0, 0, 0 }, rsa.Decrypt(sealedData, RSAEncryptionPadding.OaepSHA1));
            }
        }
    }
}
