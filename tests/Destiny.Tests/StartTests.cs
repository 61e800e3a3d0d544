using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    /// <summary>
    /// Every test runs a GameServer and the client in one process and shares static state. Dispose
    /// resets that state so the next test starts clean.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// A local HTTP listener stands in for the patch server and answers every request with an
        /// empty &lt;Root&gt; list.
        /// </summary>
        private readonly HttpListener _patch = new HttpListener();
        private readonly int _patchPort = FreePort();
        private GameServer _server;
        private GameObject _scene;

        public StartTests()
        {
            // LocalCache.Gamer is static, so a fresh gamer keeps one test's profile from reaching
            // the next.
            LocalCache.Gamer = new LocalGamer();
            _patch.Prefixes.Add("http://127.0.0.1:" + _patchPort + "/");
            _patch.Start();
            // This is a background thread so it cannot keep the test process alive. GetContext
            // throws once the listener is closed, and the catch ends the loop.
            new Thread(() =>
            {
                while (_patch.IsListening)
                {
                    try
                    {
                        HttpListenerContext ctx = _patch.GetContext();
                        byte[] list = Encoding.UTF8.GetBytes("<Root></Root>");
                        ctx.Response.OutputStream.Write(list, 0, list.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            GameClient.Instance().Disconnect();
            _server?.Stop();
            _patch.Close();
            UnityEngine.Object.Destroy(_scene);
            UnityEngine.Object.Destroy(GameObject.Find("Client"));
            // The flag is static. Clearing it makes the next test read the tables again.
            SourceLoader.hasLoad = false;
        }

        /// <summary>
        /// Binding port 0 lets the OS pick a port, which is then released. The port is only likely
        /// to still be free when it is used, and the tests also use one as an address where nothing
        /// listens.
        /// </summary>
        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The sample script's answers, with the patch URL given.</summary>
        private void StartServer(string patchUrl)
        {
            string script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "script.json")).Replace("http://127.0.0.1:8000/", patchUrl);
            // Port 0 lets the server pick its own port, which is read back through _server.Port.
            _server = new GameServer(0, script);
            _server.Start();
        }

        private FirstGameManager StartClient(int port)
        {
            _scene = new GameObject("FirstScene");
            FirstGameManager manager = _scene.AddComponent<FirstGameManager>();
            manager.LoginInfo.IP = "127.0.0.1";
            manager.LoginInfo.Port = port.ToString();
            manager.LoginInfo.UserName = "demo";
            return manager;
        }

        private string[] Seen()
        {
            // The server thread adds to Seen while the test reads it, so both sides take the same
            // lock. The copy is made inside the lock.
            lock (_server.Seen)
            {
                return _server.Seen.ToArray();
            }
        }

        [Fact]
        public void StartChecksThePatchLogsInAndReceivesTheGamer()
        {
            StartServer("http://127.0.0.1:" + _patchPort + "/");
            StartClient(_server.Port);
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            // Console output is captured so an exception logged during start-up fails the test.
            Console.SetOut(output);
            try
            {
                Assert.True(PlayerLoop.RunUntil(() => LocalCache.Gamer.GamerName == "Demo", 20f));
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // The tables are read before the login, so the profile's hero step finds its rows.
            Assert.DoesNotContain("Exception", output.ToString());
            Assert.Equal(12, LocalCache.Gamer.Level);
            Assert.Equal("5f0c7a52-9a0e-4f5e-8f43-2a61b1c0d001", LocalCache.Gamer.GamerID);
            Assert.Equal(2, LocalCache.Gamer.HeroList.Count);
            string[] seen = Seen();
            // The patch check must come before the login request.
            Assert.Equal("CheckUpdate 1.0", seen[0]);
            Assert.StartsWith("DebugLogin demo", seen[1]);

            // Quitting must still send Logout to the server.
            ClientModule.QuitGamer();
            Assert.True(PlayerLoop.RunUntil(() => Seen().Contains("Logout"), 5f));
        }

        [Fact]
        public void FailedPatchCheckSendsNoLogin()
        {
            // Nothing listens on this fresh port, so the patch check fails. The client must then
            // stop after CheckUpdate and never log in.
            StartServer("http://127.0.0.1:" + FreePort() + "/");
            StartClient(_server.Port);

            Assert.True(PlayerLoop.RunUntil(() => UIManager.Messages.Contains("Msg_PatchCheckFailed"), 20f));
            Assert.Equal(new[] { "CheckUpdate 1.0" }, Seen());
        }

        [Fact]
        public void LevelUpPastASystemsLevelSendsItsUnlockRequests()
        {
            LocalCache.Gamer = new LocalGamer();
            // The battle takes the gamer from level 9 to 10, where Social opens (Data/SystemLockLevel).
            _server = new GameServer(0, "{\"FinishBattle\": [{\"Type\": \"GamerGainExp\", \"Int\": [10, 1, 0], \"Dbl\": [500, 20]}]}");
            _server.Start();
            _scene = new GameObject("client");
            _scene.AddComponent<ClientModule>();
            _scene.AddComponent<DataListener>();
            GameClient.Instance().Connect("127.0.0.1", _server.Port, false,
                () => ClientHelper.SendRequest(this, GameRequestType.FinishBattle));

            Assert.True(PlayerLoop.RunUntil(() => Seen().Contains("QueryMyRaidBossData"), 10f));
            // The order is checked: the battle's answer comes first, then the unlock requests in
            // this order.
            Assert.Equal(new[] { "FinishBattle", "SocialFriendQuery", "QueryMyRaidBossData" }, Seen());
        }

        [Fact]
        public void NoServerIsLoggedAndDoesNotThrow()
        {
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                // Nothing listens on this port. The client has to log that it has no connection
                // and must not throw.
                StartClient(FreePort());
                PlayerLoop.RunUntil(() => output.ToString().Contains("no connection to the game server"), 10f);
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.Contains("no connection to the game server at 127.0.0.1", output.ToString());
        }
    }
}
