using ICSharpCode.SharpZipLib.GZip;
using System.IO;
using System.Linq;

namespace Destiny.Framework
{
    public class FileZipHelper
    {
        // 字节数组压缩
        public static byte[] CompressBytes(byte[] inbytes)
        {
            MemoryStream mStream = new MemoryStream();
            Stream s = new GZipOutputStream(mStream);
            s.Write(inbytes, 0, inbytes.Length);
            // Closing writes the gzip trailer, so reading the buffer before this would give
            // incomplete data. ToArray still works on a closed MemoryStream.
            s.Close();
            return mStream.ToArray();
        }

        // 字节数组解压缩
        public static byte[] DecompressBytes(byte[] inbytes)
        {
            GZipInputStream sZipInStream = new GZipInputStream( new MemoryStream( inbytes ) );

            MemoryStream ret = new MemoryStream();
            int count = 0;
            byte[] data = new byte[4096];
            // Reads 4 KB at a time until Read returns 0. The whole result stays in memory before
            // it is returned.
            while ( ( count = sZipInStream.Read( data, 0, data.Length ) ) != 0 )
            {
                ret.Write( data, 0, count );
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Loads the whole input file into memory and compresses it in one pass.
        /// </summary>
        public static void CompressFile( string inFile, string outFile )
        {
            MemoryStream mStream = new MemoryStream();
            Stream s = new GZipOutputStream( mStream );
            var val = File.ReadAllBytes( inFile );
            s.Write( val, 0, val.Length );
            s.Close();
            var result = mStream.ToArray();
            File.WriteAllBytes( outFile, result );
        }

        public static void DecompressFile( string inFile, string outPath )
        {
            // The whole compressed file is read into memory before decompressing.
            GZipInputStream sZipInStream = new GZipInputStream( new MemoryStream( File.ReadAllBytes( inFile ) ) );
            MemoryStream ret = new MemoryStream();
            int count = 0;
            byte[] data = new byte[4096];
            while ( ( count = sZipInStream.Read( data, 0, data.Length ) ) != 0 )
            {
                ret.Write( data, 0, count );
            }
            var result = ret.ToArray();
            File.WriteAllBytes( outPath, result );
        }
    }
}
