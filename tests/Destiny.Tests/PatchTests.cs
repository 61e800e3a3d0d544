using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Destiny.Framework;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    public class PatchTests : IDisposable
    {
        private readonly HttpListener _http = new HttpListener();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private readonly List<string> _requests = new List<string>();
        private readonly string _root;

        public PatchTests()
        {
            if (Directory.Exists(Application.persistentDataPath))
            {
                // Deleting everything installed by an earlier test means the first Check downloads
                // every file.
                Directory.Delete(Application.persistentDataPath, true);
            }
            // The probe listener is stopped before HttpListener binds the same port.
            int port = FreePort();
            _root = "http://127.0.0.1:" + port + "/";
            _http.Prefixes.Add(_root);
            _http.Start();
            // Background, so a thread blocked in GetContext does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _http.Close();
            // Asset turns the flag on; it is static, so it is switched off for the next test.
            AssetBundleLoader.EnableAssetbundle = false;
        }

        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Serve()
        {
            while (_http.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _http.GetContext();
                }
                catch (Exception)
                {
                    // GetContext throws once Dispose closes the listener, and that ends this
                    // thread.
                    return;
                }
                string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
                byte[] body;
                // Downloads reads and clears the list from the test thread.
                lock (_requests)
                {
                    _requests.Add(path);
                }
                if (_files.TryGetValue(path, out body))
                {
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    // Any path not published returns 404; the missing-file test relies on it.
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        private void Serve(string path, string text)
        {
            // Every published file sits under v/ for version "1.0", written 1_0, and Android.
            _files["v/1_0/Android/" + path] = Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// The patch of resources folder "UI" in bundle folder "main": bundles u_a0..u_a(n-1), as
        /// AssetBundleManager names the bundle of asset UI/a(i), each holding text asset a(i).
        /// Zipped, it comes in two parts.
        /// </summary>
        private void PublishPatch(int fileCount, bool zipped)
        {
            Serve("list.xml", "<Root><File src=\"Resources/UI\" assetbundle=\"true\" assetbundleName=\"Main\"/></Root>");
            // For example, fileCount 3 gives u_a0, u_a1 and u_a2.
            string[] names = Enumerable.Range(0, fileCount).Select(i => "u_a" + i).ToArray();
            _files["v/1_0/Android/ui_manifest"] = AssetBundle.Build(new Dictionary<string, string> { { "AssetBundleManifest", string.Join("\n", names) } });
            Serve("main/VersionNum/updateMD5.xml", "<Files><File FileName=\"all\" MD5=\"m1\" VER=\"2\"/></Files>");
            // One line per bundle, such as main/u_a0 with MD5 h0.
            string md5 = "<Files>" + string.Concat(names.Select((n, i) => "<File FileName=\"main/" + n + "\" MD5=\"h" + i + "\"/>")) + "</Files>";
            _files["v/1_0/Android/main/VersionNum/versionmd5"] = AssetBundle.Build(new Dictionary<string, string> { { "VersionMD5", md5 } });
            Func<int, byte[]> bundle = i => AssetBundle.Build(new Dictionary<string, string> { { "a" + i, "content " + i } });
            if (!zipped)
            {
                for (int i = 0; i < fileCount; i++)
                {
                    _files["v/1_0/Android/main/" + names[i]] = bundle(i);
                }
                return;
            }
            // Tells the client how many zip parts to fetch.
            Serve("main_count.txt", "2");
            for (int part = 0; part < 2; part++)
            {
                var zip = new MemoryStream();
                // leaveOpen keeps the MemoryStream usable after the archive is disposed, which
                // writes the zip's directory.
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                {
                    // Even indices go to part 0 and odd ones to part 1: 51 files split 26 and 25.
                    for (int i = part; i < fileCount; i += 2)
                    {
                        using (Stream w = archive.CreateEntry(names[i]).Open())
                        {
                            w.Write(bundle(i));
                        }
                    }
                }
                _files["v/1_0/Android/main_" + part + ".zp"] = zip.ToArray();
            }
        }

        /// <summary>The text asset at path as AssetBundleLoader gives it with the bundles on.</summary>
        private static string Asset(string path)
        {
            // Stays on after the call; Dispose switches it off.
            AssetBundleLoader.EnableAssetbundle = true;
            return (AssetBundleLoader.getInstance().GetLoadGameObject(path) as TextAsset).text;
        }

        private CheckResult? Check(string patchUrl, bool withProgress = true)
        {
            CheckResult? result = null;
            AssetBundleManager manager = AssetBundleManager.getInstance();
            manager.InitializePatch(patchUrl, "1.0");
            manager.checkUpdate(withProgress ? (text, done, total) => { } : (UpdatePrograss)null, (r, xml) => result = r, "list.xml", false, "7");
            // Returns null if no result arrives within 20 seconds.
            PlayerLoop.RunUntil(() => result != null, 20f);
            return result;
        }

        private int Downloads()
        {
            lock (_requests)
            {
                // Counts only bundle downloads and zip parts, then clears the log so the next
                // count covers only the next Check.
                int n = _requests.Count(p => p.StartsWith("v/1_0/Android/main/u_a") || p.EndsWith(".zp"));
                _requests.Clear();
                return n;
            }
        }

        [Fact]
        public void CheckDownloadsChangedFilesOnceThenNothing()
        {
            PublishPatch(3, false);

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            // All three bundles are fetched once; the second Check below fetches none.
            Assert.Equal(3, Downloads());
            Assert.Equal("content 2", Asset("UI/a2"));

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            Assert.Equal(0, Downloads());
        }

        [Fact]
        public void LargePatchComesZippedAndCountsAsInstalled()
        {
            PublishPatch(51, true);

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            // Two zip parts are fetched instead of 51 separate bundles.
            Assert.Equal(2, Downloads());
            Assert.Equal("content 50", Asset("UI/a50"));

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            Assert.Equal(0, Downloads());
        }

        [Fact]
        public void LoaderReadsTheDownloadedBundleOnlyWithBundlesOn()
        {
            PublishPatch(2, false);
            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));

            // With bundles off, the loader does not find the downloaded asset.
            Assert.Null(AssetBundleLoader.getInstance().GetLoadGameObject("UI/a1"));
            Assert.Equal("content 1", Asset("UI/a1"));
        }

        [Fact]
        public void PatchWithoutAProgressCallbackInstallsPlainAndZipped()
        {
            PublishPatch(51, true);
            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/", false));
            Assert.Equal("content 50", Asset("UI/a50"));

            // Clears the installed files so the plain patch below is installed again rather than
            // found already current.
            Directory.Delete(Application.persistentDataPath, true);
            PublishPatch(3, false);
            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/", false));
            Assert.Equal("content 2", Asset("UI/a2"));
        }

        [Fact]
        public void UnreachablePatchServerFails()
        {
            Assert.Equal(CheckResult.FAILURE, Check("http://127.0.0.1:" + FreePort() + "/v/"));
        }

        [Fact]
        public void MissingBundleOrPartCountFailsTheCheck()
        {
            PublishPatch(51, true);
            _files.Remove("v/1_0/Android/main_count.txt");
            // Without the part count, the zipped patch cannot install and the check fails.
            Assert.Equal(CheckResult.FAILURE, Check(_root + "v/"));

            PublishPatch(3, false);
            _files.Remove("v/1_0/Android/main/u_a1");
            // A 404 for one bundle fails the whole check.
            Assert.Equal(CheckResult.FAILURE, Check(_root + "v/"));
        }

        [Fact]
        public void BundleFilesAreWrittenReadAndDeletedUnderPersistentData()
        {
            BundleFileUtils.CreateDir("dir");
            BundleFileUtils.writeFile("dir/f", "a\nb");
            // Loading drops line breaks, so "a\nb" comes back as "ab".
            Assert.Equal("ab", BundleFileUtils.loadFile("dir/f"));
            Assert.True(BundleFileUtils.checkFileExist("dir/f"));
            BundleFileUtils.deleteFile("dir/f");
            Assert.Null(BundleFileUtils.loadFile("dir/f"));

            BundleFileUtils.writeFile("dir/f.ab", "bundle");
            BundleFileUtils.writeFile(BundleFileUtils.UPDATEMD5_FILE, "m1");
            // Deletes files ending in .ab and leaves the update MD5 file in place.
            BundleFileUtils.DeleteAllAssetbundle(".ab");
            Assert.False(BundleFileUtils.checkFileExist("dir/f.ab"));
            Assert.Equal("m1", BundleFileUtils.loadFile(BundleFileUtils.UPDATEMD5_FILE));

            // The trailing slash still creates both x and y.
            IOHelper.ValidatePath(Application.persistentDataPath + "/x/y/");
            Assert.True(Directory.Exists(Application.persistentDataPath + "/x/y"));
            IOHelper.DeleteDirectory(Application.persistentDataPath + "/x");
            Assert.False(Directory.Exists(Application.persistentDataPath + "/x"));
        }
    }
}
