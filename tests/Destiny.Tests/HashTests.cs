using System;
using System.Security.Cryptography;
using System.Text;
using Destiny.Framework;
using Xunit;

namespace Destiny.Tests
{
    // Expected values are the published FNV test vectors for 32 bits
    // (offset basis 2166136261, prime 16777619), worked out apart from the code under test.
    public class HashTests
    {
        private static uint Hash(HashAlgorithm algorithm, string text)
        {
            // HashFinal uses BitConverter, so read the result back in the machine's byte order.
            return BitConverter.ToUInt32(algorithm.ComputeHash(Encoding.ASCII.GetBytes(text)), 0);
        }

        [Fact]
        public void Fnv1MultipliesBeforeXor()
        {
            Assert.Equal(0x811C9DC5u, Hash(new FNV1_32(), ""));
            Assert.Equal(0x050C5D7Eu, Hash(new FNV1_32(), "a"));
            Assert.Equal(0x31F0B262u, Hash(new FNV1_32(), "foobar"));
        }

        [Fact]
        public void Fnv1aXorsBeforeMultiply()
        {
            Assert.Equal(0xE40C292Cu, Hash(new FNV1a_32(), "a"));
            Assert.Equal(0xBF9CF968u, Hash(new FNV1a_32(), "foobar"));
        }

        [Fact]
        public void ModifiedFnv1MixesTheFnv1Result()
        {
            // FNV-1("foobar") = 0x31F0B262, then by hand (mod 2^32):
            // h += h<<13 -> 0x483CF262; h ^= h>>7 -> 0x48AC8B86; h += h<<3 -> 0x8E10E7B6;
            // h ^= h>>17 -> 0x8E10A0BE; h += h<<5 -> 0x5024B87E.
            Assert.Equal(0x5024B87Eu, Hash(new ModifiedFNV1_32(), "foobar"));
        }

        [Fact]
        public void ReusedInstanceStartsFromOffsetBasis()
        {
            var hash = new ModifiedFNV1_32();
            uint first = Hash(hash, "foobar");
            Assert.Equal(first, Hash(hash, "foobar"));
        }
    }
}
