using System;
using System.IO;
using Destiny.Framework;
using Xunit;

namespace Destiny.Tests
{
    public class CompressionTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, and Dispose
        /// removes it with everything inside.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "Destiny.Tests", Guid.NewGuid().ToString("N"));

        public CompressionTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // Half repetitive, half random, and larger than the coders' 80 KiB buffers.
        private static byte[] SampleData()
        {
            byte[] data = new byte[200000];
            new Random(7).NextBytes(data);
            // Bytes 0 to 99999 become 0, 1, ... 12, 0, 1, ...; the rest stay random from seed 7,
            // the same on every run.
            for (int i = 0; i < data.Length / 2; i++)
                data[i] = (byte)(i % 13);
            return data;
        }

        private string WriteSample(byte[] data)
        {
            string path = Path.Combine(_dir, "in.bin");
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void GzipFileRoundTripRestoresBytes()
        {
            byte[] data = SampleData();
            string packed = Path.Combine(_dir, "in.gz"), unpacked = Path.Combine(_dir, "out.bin");

            FileZipHelper.CompressFile(WriteSample(data), packed);
            FileZipHelper.DecompressFile(packed, unpacked);

            byte[] gz = File.ReadAllBytes(packed);
            Assert.Equal(new byte[] { 0x1F, 0x8B }, new[] { gz[0], gz[1] }); // gzip magic
            Assert.Equal(data, File.ReadAllBytes(unpacked));
        }

        [Fact]
        public void LzmaFileRoundTripRestoresBytes()
        {
            byte[] data = SampleData();
            string packed = Path.Combine(_dir, "in.lzma"), unpacked = Path.Combine(_dir, "out.bin");

            FileLZMAHelper.CompressFileLZMA(WriteSample(data), packed);
            FileLZMAHelper.DecompressFileLZMA(packed, unpacked);

            byte[] lzma = File.ReadAllBytes(packed);
            // Only the repetitive half can shrink, and it must save more than the 13 header bytes
            // and the random half add.
            Assert.True(lzma.Length < data.Length);
            Assert.Equal(data.Length, BitConverter.ToInt64(lzma, 5)); // 5 property bytes, then the length
            Assert.Equal(data, File.ReadAllBytes(unpacked));
        }
    }
}
