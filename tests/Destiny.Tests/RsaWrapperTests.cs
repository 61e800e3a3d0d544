using System;
using System.Linq;
using System.Security.Cryptography;
using Destiny.Framework;
using Xunit;

namespace Destiny.Tests
{
    public class RsaWrapperTests
    {
        private static RSAWrapper NewWrapper()
        {
            using (RSA rsa = RSA.Create(1024))
            {
                RSAParameters key = rsa.ExportParameters(false);
                return new RSAWrapper(key.Exponent, key.Modulus);
            }
        }

        [Fact]
        public void EncryptAppendsLittleEndianLength()
        {
            byte[] data = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();

            byte[] framed = NewWrapper().Encrypt(data);

            Assert.Equal(data, framed[..300]);
            Assert.Equal(new byte[] { 0x2C, 0x01, 0x00, 0x00 }, framed[300..]); // 300 = 0x012C
        }

        [Fact]
        public void DecryptTakesTheBytesBeforeTheLength()
        {
            byte[] framed = { 9, 9, 1, 2, 3, 3, 0, 0, 0 }; // leading bytes outside the frame are dropped

            Assert.Equal(new byte[] { 1, 2, 3 }, NewWrapper().Decrypt(framed));
        }

        [Fact]
        public void DecryptRejectsShortOrOverlongFrames()
        {
            RSAWrapper wrapper = NewWrapper();

            Assert.Equal("decrypt failed!", Assert.Throws<Exception>(() => wrapper.Decrypt(new byte[] { 0, 0, 0, 0 })).Message);
            Assert.Equal("decrypt failed!", Assert.Throws<Exception>(() => wrapper.Decrypt(new byte[] { 1, 4, 0, 0, 0 })).Message);
        }
    }
}
