using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Destiny.Framework
{
    public static class IOHelper
    {
        public static void ValidatePath( string dataPath )
        {
            ValidatePath( dataPath, '/' );
        }

        /// <summary>
        /// Creates every directory on the path but treats the last segment as a file name. For
        /// example, "a/b/c.txt" creates "a/" and "a/b/". A path ending in "/" creates all of its
        /// segments. Errors are logged, not thrown.
        /// </summary>
        public static void ValidatePath( string dataPath, char splitor )
        {
            try
            {
                // Backslashes are normalized first so both separators split. The directories are
                // then rebuilt using splitor.
                dataPath = dataPath.Replace( '\\', '/' );
                var infos = dataPath.Split( '/' );
                dataPath = "";
                for ( int i = 0; i < infos.Length - 1; i++ )
                {
                    dataPath += infos[i] + splitor;
                    if ( !Directory.Exists( dataPath ) )
                    {
                        Directory.CreateDirectory( dataPath );
                    }
                }
            }
            catch ( Exception e )
            {
                Logger.Log( e.ToString() );
            }
        }

        /// <summary>
        /// Returns null when the assembly has no resource with this name.
        /// </summary>
        public static byte[] GetResource( this Assembly assembly, string resourceName )
        {
            using ( var stream = assembly.GetManifestResourceStream( resourceName ) )
            {
                if ( stream == null )
                    return null;
                else
                {
                    byte[] b_Temp = new byte[stream.Length];
                    stream.Read( b_Temp, 0, Convert.ToInt32( stream.Length ) );
                    return b_Temp;
                }
            }
        }

        /// <summary>
        /// Deletes files and subfolders depth-first, then the folder itself. A plain file is simply
        /// deleted.
        /// </summary>
        public static void DeleteAllFiles( FileSystemInfo info )
        {
            if ( !info.Exists ) return;
            // 转换为文件夹
            var dir = info as DirectoryInfo;
            // 如果info不是文件夹
            if ( dir == null )
            {
                info.Delete();
                return;
            }

            FileSystemInfo[] fileInfos = dir.GetFileSystemInfos();
            // 历遍查找
            for ( int i = 0; i < fileInfos.Length; i++ )
            {
                // 如果是文件
                var file = fileInfos[i] as FileInfo;
                if ( file != null )
                {
                    // 删除文件
                    file.Delete();
                }
                // 如果是文件夹
                else
                {
                    DeleteAllFiles( fileInfos[i] );
                }
            }
            // 删除空文件夹
            info.Delete();
        }

        /// <summary>    
        /// 删除指定文件夹及其下所有文件和文件夹  
        /// </summary>    
        /// <param name="target_dir">要删除的文件夹路径</param>    
        public static void DeleteDirectory( string target_dir )
        {
            string[] files = Directory.GetFiles( target_dir );
            string[] dirs = Directory.GetDirectories( target_dir );

            foreach ( string file in files )
            {
                // Clearing the attributes first lets read-only files be deleted.
                File.SetAttributes( file, FileAttributes.Normal );
                File.Delete( file );
            }

            foreach ( string dir in dirs )
            {
                DeleteDirectory( dir );
            }

            // Non-recursive delete, which succeeds only because the loops above have already
            // emptied the folder.
            Directory.Delete( target_dir, false );
        }

        /// <summary>
        /// Extensions must include the leading dot, e.g. ".meta", and matching is case-sensitive.
        /// Folders are never deleted, even when left empty.
        /// </summary>
        public static void DeleteAllFilesByExtensions( FileSystemInfo info, List<string> extenstions )
        {
            if ( !info.Exists ) return;
            // 转换为文件夹
            var dir = info as DirectoryInfo;
            // 如果info不是文件夹
            if ( dir == null )
            {
                if ( extenstions.Contains( info.Extension ) )
                {
                    info.Delete();
                }
                return;
            }

            FileSystemInfo[] fileInfos = dir.GetFileSystemInfos();
            // 历遍查找
            for ( int i = 0; i < fileInfos.Length; i++ )
            {
                // 如果是文件
                var file = fileInfos[i] as FileInfo;
                if ( file != null )
                {
                    // 删除文件
                    if ( extenstions.Contains( file.Extension ) )
                        file.Delete();
                }
                // 如果是文件夹
                else
                {
                    DeleteAllFilesByExtensions( fileInfos[i], extenstions );
                }
            }
        }
    }
}
