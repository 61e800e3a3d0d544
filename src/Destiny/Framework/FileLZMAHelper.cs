using SevenZip.Compression.LZMA;
using System;
using System.IO;
using System.Text;

namespace Destiny.Framework
{
    public class FileLZMAHelper
    {
        /// <summary>
        /// Output layout is 5 coder property bytes, then the 8-byte uncompressed length, then the
        /// LZMA stream. DecompressFileLZMA reads this header back in the same order.
        /// </summary>
        public static void CompressFileLZMA(string inFile, string outFile, SevenZip.ICodeProgress progress = null )
        {
            SevenZip.Compression.LZMA.Encoder encoder = new SevenZip.Compression.LZMA.Encoder();
            FileStream input = new FileStream( inFile, FileMode.Open );
            FileStream output = new FileStream( outFile, FileMode.Create );
            // Write the encoder properties
            // 写入编码器的属性

            encoder.WriteCoderProperties( output );

            // Write the decompressed file size.
            // 写入解压缩文件的大小
            output.Write( BitConverter.GetBytes( input.Length ), 0, 8 );

            // Encode the file.
            // 对文件进行编码
            encoder.Code( input, output, input.Length, -1, progress );
            output.Flush();
            output.Close();
            input.Close();
        }

        public static void DecompressFileLZMA( string inFile, string outFile, SevenZip.ICodeProgress progress = null )
        {
            SevenZip.Compression.LZMA.Decoder decoder = new SevenZip.Compression.LZMA.Decoder();
            using FileStream input = File.OpenRead(inFile);
            using FileStream output = new FileStream(outFile, FileMode.Create);

            // Read the decoder properties
            // 读取解码器的属性
            byte[] properties = new byte[5];
            input.Read(properties, 0, 5);

            // Read in the decompress file size.
            // 读取解压文件大小
            byte[] fileLengthBytes = new byte[8];
            input.Read(fileLengthBytes, 0, 8);
            // The stored length tells the decoder where to stop, so the output has exactly the
            // original size.
            long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

            decoder.SetDecoderProperties(properties);
            decoder.Code(input, output, input.Length, fileLength, progress);
            output.Flush();
            output.Close();
            input.Close();
        }
    }
}
