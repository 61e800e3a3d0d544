using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

/// <summary>
/// The first scene's manager.
/// </summary>
public class FirstGameManager : MonoBehaviour
{
    /// <summary>
    /// Unpacks the zip file into dir, keeping the paths inside it. With deleteZip the zip file is
    /// removed afterwards; without overwrite a file already there is kept.
    /// </summary>
    public static void UnpackFileToDic(string zipFile, string dir, bool deleteZip, bool overwrite)
    {
        Directory.CreateDirectory(dir);
        using (ZipFile zip = new ZipFile(zipFile))
        {
            foreach (ZipEntry entry in zip)
            {
                string path = Path.Combine(dir, entry.Name);
                if (!entry.IsFile || (!overwrite && File.Exists(path)))
                {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream input = zip.GetInputStream(entry))
                using (FileStream output = File.Create(path))
                {
                    input.CopyTo(output);
                }
            }
        }
        if (deleteZip)
        {
            File.Delete(zipFile);
        }
    }
}
