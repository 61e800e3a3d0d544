// Stand-in for the 7-Zip LZMA SDK's coder classes: hands the work on to the SharpCompress package's LZMA stream.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Encoder
    {
        // One settings object for both calls, so the written properties are the ones Code uses.
        private readonly LzmaEncoderProperties _settings = LzmaEncoderProperties.Default;

        public void WriteCoderProperties(Stream outStream)
        {
            byte[] props;
            using (var probe = new LzmaStream(_settings, false, Stream.Null))
                props = probe.Properties;
            outStream.Write(props, 0, props.Length);
        }

        // outSize is ignored, as in the SDK; inSize < 0 means "to the end of inStream".
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long start = outStream.Position;
            long read = 0;
            using (var lzma = new LzmaStream(_settings, false, new KeepOpen(outStream)))
            {
                byte[] buffer = new byte[81920];
                while (inSize < 0 || read < inSize)
                {
                    int want = inSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, inSize - read);
                    int n = inStream.Read(buffer, 0, want);
                    if (n <= 0)
                        break;
                    lzma.Write(buffer, 0, n);
                    read += n;
                }
            }
            // Progress is reported once, after all input is coded, unlike the SDK's Encoder, which
            // reports after each block.
            if (progress != null)
                progress.SetProgress(read, outStream.Position - start);
        }
    }

    public class Decoder
    {
        private byte[] _properties;

        public void SetDecoderProperties(byte[] properties)
        {
            // This stub does not check the length, while the SDK's Decoder throws for fewer than
            // five property bytes.
            _properties = (byte[])properties.Clone();
        }

        // Decodes exactly outSize bytes from the current position of inStream; inSize is only an upper bound.
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long inStart = inStream.CanSeek ? inStream.Position : 0;
            long written = 0;
            using (var lzma = new LzmaStream(_properties, new KeepOpen(inStream), -1, outSize))
            {
                byte[] buffer = new byte[81920];
                while (outSize < 0 || written < outSize)
                {
                    int want = outSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, outSize - written);
                    int n = lzma.Read(buffer, 0, want);
                    if (n <= 0)
                        break;
                    outStream.Write(buffer, 0, n);
                    written += n;
                }
            }
            if (progress != null)
                progress.SetProgress(inStream.CanSeek ? inStream.Position - inStart : 0, written);
        }
    }

    // Lets the caller's stream outlive the LzmaStream wrapped around it.
    internal sealed class KeepOpen : Stream
    {
        private readonly Stream _inner;
        public KeepOpen(Stream inner) { _inner = inner; }
        public override bool CanRead { get { return _inner.CanRead; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return _inner.CanWrite; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { _inner.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return _inner.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { _inner.Write(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
