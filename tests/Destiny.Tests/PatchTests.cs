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
                Directory.Delete(Application.persistentDataPath, true);
            }
            int port = FreePort();
            _root = "http://127.0.0.1:" + port + "/";
            _http.Prefixes.Add(_root);
            _http.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _http.Close();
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
                    return;
                }
                string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
                byte[] body;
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
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        private void Serve(string path, string text)
        {
            _files["v/1_0/Android/" + path] = Encoding.UTF8.GetBytes(text);
        }

        /// <summary>The patch of bundle folder "main": files a0..a(n-1), each with its MD5 text.</summary>
        private void PublishPatch(int fileCount, bool zipped)
        {
            Serve("list.xml", "<Root><File src=\"Resources/UI/Main\" assetbundle=\"true\" assetbundleName=\"Main\"/></Root>");
            _files["v/1_0/Android/ui/main_manifest"] = AssetBundle.Build(new Dictionary<string, string> { { "AssetBundleManifest", "" } });
            Serve("main/VersionNum/updateMD5.xml", "<Files><File FileName=\"all\" MD5=\"m1\" VER=\"2\"/></Files>");
            string md5 = "<Files>" + string.Concat(Enumerable.Range(0, fileCount).Select(i => "<File FileName=\"main/a" + i + "\" MD5=\"h" + i + "\"/>")) + "</Files>";
            _files["v/1_0/Android/main/VersionNum/versionmd5"] = AssetBundle.Build(new Dictionary<string, string> { { "VersionMD5", md5 } });
            if (!zipped)
            {
                for (int i = 0; i < fileCount; i++)
                {
                    Serve("main/a" + i, "content " + i);
                }
                return;
            }
            Serve("main_count.txt", "1");
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                for (int i = 0; i < fileCount; i++)
                {
                    using (var w = new StreamWriter(archive.CreateEntry("a" + i).Open()))
                    {
                        w.Write("content " + i);
                    }
                }
            }
            _files["v/1_0/Android/main_0.zp"] = zip.ToArray();
        }

        private CheckResult? Check(string patchUrl)
        {
            CheckResult? result = null;
            AssetBundleManager manager = AssetBundleManager.getInstance();
            manager.InitializePatch(patchUrl, "1.0");
            manager.checkUpdate((text, done, total) => { }, (r, xml) => result = r, "list.xml", false, "7");
            PlayerLoop.RunUntil(() => result != null, 20f);
            return result;
        }

        private int Downloads()
        {
            lock (_requests)
            {
                int n = _requests.Count(p => p.StartsWith("v/1_0/Android/main/a") || p.EndsWith(".zp"));
                _requests.Clear();
                return n;
            }
        }

        [Fact]
        public void CheckDownloadsChangedFilesOnceThenNothing()
        {
            PublishPatch(3, false);

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            Assert.Equal(3, Downloads());
            Assert.Equal("content 2", BundleFileUtils.loadFile("main/a2"));

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            Assert.Equal(0, Downloads());
        }

        [Fact]
        public void LargePatchComesZippedAndCountsAsInstalled()
        {
            PublishPatch(51, true);

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            Assert.Equal(1, Downloads());
            Assert.Equal("content 50", BundleFileUtils.loadFile("main/a50"));

            Assert.Equal(CheckResult.NONEEDUPDATE, Check(_root + "v/"));
            Assert.Equal(0, Downloads());
        }

        [Fact]
        public void UnreachablePatchServerFails()
        {
            Assert.Equal(CheckResult.FAILURE, Check("http://127.0.0.1:" + FreePort() + "/v/"));
        }

        [Fact]
        public void BundleFilesAreWrittenReadAndDeletedUnderPersistentData()
        {
            BundleFileUtils.CreateDir("dir");
            BundleFileUtils.writeFile("dir/f", "a\nb");
            Assert.Equal("ab", BundleFileUtils.loadFile("dir/f"));
            Assert.True(BundleFileUtils.checkFileExist("dir/f"));
            BundleFileUtils.deleteFile("dir/f");
            Assert.Null(BundleFileUtils.loadFile("dir/f"));

            IOHelper.ValidatePath(Application.persistentDataPath + "/x/y/");
            Assert.True(Directory.Exists(Application.persistentDataPath + "/x/y"));
            IOHelper.DeleteDirectory(Application.persistentDataPath + "/x");
            Assert.False(Directory.Exists(Application.persistentDataPath + "/x"));
        }
    }
}
