/*
 * Static helpers that map relative paths onto Application.persistentDataPath with "/" and read,
 * write, check or delete files there. The read helpers return null when the file cannot be opened.
 * AssetBundleManager uses them for cached lists, MD5 files, manifests and downloaded bundles.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace Destiny.Framework
{
    public class BundleFileUtils
    {
        /// <summary>
        /// 磁盘上文件md5值存储位置
        /// </summary>
        public const string UPDATEMD5_FILE = "updateMD5";
        /// <summary>
        /// 磁盘上agetbundle目录下对应version里面的文件是否需要更新的列表，里面包含文件名及md5值
        /// </summary>
        public const string ASSETLIST_FILE = "assetList";

        public const string FILE_SEPERATOR = "/";

        /// <summary>
        /// Both branches call CreateText, which creates or truncates the file. WriteLine adds a
        /// line terminator, and loadFile joins lines without separators, so "ab\ncd" reads back as
        /// "abcd" while single-line values round-trip unchanged.
        /// </summary>
        public static void writeFile(string path, string content)
        {
            StreamWriter sw;
            FileInfo file = new FileInfo(Application.persistentDataPath + FILE_SEPERATOR + path);
            if (!file.Exists)
            {
                sw = file.CreateText();
            }
            else
            {
                sw = file.CreateText();
            }
            sw.WriteLine(content);
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Returns null if the file cannot be opened, for example when it is missing; an empty file
        /// returns "".
        /// </summary>
        public static string loadFile(string path)
        {
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(Application.persistentDataPath + FILE_SEPERATOR + path);
            }
            catch (Exception)
            {
                return null;
            }
            string line = "";
            string content = "";
            while ((line = sr.ReadLine()) != null)
            {
                content += line;
            }
            sr.Close();
            sr.Dispose();
            return content;
        }

        public static void writeFileByByte(string path, byte[] bytes)
        {
            File.WriteAllBytes(Application.persistentDataPath + FILE_SEPERATOR + path, bytes);

        }
        /// <summary>
        /// Returns null on any read failure instead of throwing.
        /// </summary>
        public static byte[] loadFileByByte(string path)
        {
            byte[] bytes = null;
            try
            {
                bytes = File.ReadAllBytes(Application.persistentDataPath + FILE_SEPERATOR + path);
            }
            catch (Exception)
            {
                return null;
            }
            return bytes;
        }

        public static string GetFilePath(string path)
        {
            return Application.persistentDataPath + FILE_SEPERATOR + (path);
        }

        /// <summary>
        /// Deletes a file occupying the path so the directory can be created; errors are logged,
        /// not thrown.
        /// </summary>
        public static void CreateDir(string path)
        {
            try
            {
                if (!Directory.Exists(Application.persistentDataPath + FILE_SEPERATOR + path))
                {
                    if (File.Exists(Application.persistentDataPath + FILE_SEPERATOR + path))
                    {
                        File.Delete(Application.persistentDataPath + FILE_SEPERATOR + path);
                    }
                    Directory.CreateDirectory(Application.persistentDataPath + FILE_SEPERATOR + path);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e.ToString());
            }
        }

        public static bool checkFileExist(string path)
        {
            return File.Exists(Application.persistentDataPath + FILE_SEPERATOR + path);
        }

        public static void deleteFile(string path)
        {
            if (checkFileExist(path))
            {
                File.Delete(Application.persistentDataPath + FILE_SEPERATOR + path);
            }
        }

        /// <summary>
        /// Matches "*"+suffix in all subfolders, so an empty suffix deletes every file under
        /// persistent data; directories are kept.
        /// </summary>
        public static void DeleteAllAssetbundle(string suffix)
        {
            DirectoryInfo dir = new DirectoryInfo(Application.persistentDataPath);
            if (dir.Exists)
            {
                foreach (FileInfo file in dir.GetFiles("*" + suffix, SearchOption.AllDirectories))
                {
                    file.Delete();
                }
            }
        }

        /// <summary>
        /// A file argument is deleted directly. For a directory, it deletes files and recurses into
        /// subfolders but never removes a directory itself.
        /// </summary>
        public static void DeleteAllFiles(FileSystemInfo info)
        {
            if (info.Exists == false)
            {
                return;
            }
            DirectoryInfo dir = info as DirectoryInfo;
            if (dir == null)
            {//file  
                info.Delete();
            } 
            else
            {
                FileSystemInfo[] fileInfos = dir.GetFileSystemInfos();
                for (int i = 0; i < fileInfos.Length; i++)
                {
                    FileInfo file = fileInfos[i] as FileInfo;
                    if (file != null)
                    {//is file  
                        file.Delete();
                    }
                    else
                    {//is dir  
                        DeleteAllFiles(fileInfos[i]);
                    }
                }
            }
        }
    }
}
