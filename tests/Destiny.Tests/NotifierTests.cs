using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Destiny.Framework;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    public class NotifierTests
    {
        private class Listener
        {
            public List<GameEvent> Seen = new List<GameEvent>();

            /// <summary>
            /// Both attributes put the one method under two types.
            /// </summary>
            [Observer(GameLogType.ReloginSuccess)]
            [Observer(GameLogType.Relogin)]
            private void OnRelogin(GameEvent evt)
            {
                Seen.Add(evt);
            }
        }

        [Fact]
        public void NotifiedTypeReachesBoundObserverUntilUnbound()
        {
            var listener = new Listener();
            ClientNotifier.GetInstance().Bind(listener);
            var evt = new GameEvent();
            evt.addArgs(GameLogType.Relogin);

            // The Message carries ReloginSuccess while the event's first argument is Relogin; the
            // observer receives the given event with that argument.
            MessageHelper.NotifyAll(new Message(GameLogType.ReloginSuccess), evt);
            // Notified by type alone, the observer gets an event with no arguments.
            ClientNotifier.GetInstance().NotifyAll(GameLogType.Relogin);
            // Not observed, so it adds nothing; the one after Unbind adds nothing either, leaving
            // two.
            ClientNotifier.GetInstance().NotifyAll(GameLogType.ServerReboot);
            ClientNotifier.GetInstance().Unbind(listener);
            ClientNotifier.GetInstance().NotifyAll(GameLogType.Relogin);

            Assert.Equal(2, listener.Seen.Count);
            Assert.Equal((int)GameLogType.Relogin, listener.Seen[0].GetInt(0));
            Assert.Empty(listener.Seen[1].getArgs());
        }

        private class MessageWindow : WindowListener
        {
            public List<Message> Seen = new List<Message>();

            public override bool OnEvent(Observable<Message> notifier, Message msg)
            {
                Seen.Add(msg);
                return true;
            }
        }

        [Fact]
        public void OpenWindowHearsRoutedServerMessagesUntilItCloses()
        {
            // Port 0 lets the server pick a free port; each reply is canned under its request
            // type's name.
            var server = new GameServer(0, "{\"ArenaQuery\": [{\"Type\": \"ArenaQuery\", \"Int\": [3], \"Str\": [\"rival\"]}]}");
            server.Start();
            var host = new GameObject("client");
            host.AddComponent<ClientModule>();
            GameClient client = GameClient.Instance();
            var connected = new ManualResetEventSlim();
            client.Connect("127.0.0.1", server.Port, false, () => connected.Set());
            // Restored in finally, and the temporary folder is deleted only if this test got as
            // far as switching it.
            string resources = Resources.root;
            try
            {
                Assert.True(connected.Wait(5000));
                // The UI root is made before Resources.root is switched, so it loads from the
                // usual resources.
                WindowManager.CreateNUUIRoot(0);
                // The window's prefab is only in this test's resources folder.
                Resources.root = Path.Combine(Path.GetTempPath(), "window-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(Resources.root, "UI", "Windows"));
                // The prefab names its component by class name, so the window gets MessageWindow.
                File.WriteAllText(Path.Combine(Resources.root, "UI", "Windows", "VoidWindow.prefab"), "{\"components\": [\"MessageWindow\"]}");
                WindowManager.OpenWindow(WindowType.VoidWindow);
                var window = GameObject.Find("NGUIRoot/VoidWindow").GetComponent<MessageWindow>();
                // Answered once no ArenaQuery request is pending.
                Func<bool> answered = () => !client.UnResponsedRequestTable.Values.Any(r => r.RequestType == GameRequestType.ArenaQuery);

                ClientHelper.SendRequest(null, GameRequestType.ArenaQuery);
                Assert.True(PlayerLoop.RunUntil(answered, 5));
                GameObject back = WindowManager.ReturnButton.gameObject;
                // The return button closes the window; the second reply must not reach it, so it
                // sees exactly one message.
                UIEventListener.Get(back).onClick(back);
                ClientHelper.SendRequest(null, GameRequestType.ArenaQuery);
                Assert.True(PlayerLoop.RunUntil(answered, 5));

                Message msg = Assert.Single(window.Seen);
                Assert.Equal((int)GameLogType.ArenaQuery, msg.Type);
                Assert.Equal(3, Assert.Single(msg.Int));
                Assert.Equal("rival", Assert.Single(msg.Str));
            }
            finally
            {
                client.Disconnect();
                server.Stop();
                UnityEngine.Object.Destroy(host);
                UnityEngine.Object.Destroy(GameObject.Find("NGUIRoot"));
                if (Resources.root != resources)
                {
                    Directory.Delete(Resources.root, true);
                    Resources.root = resources;
                }
            }
        }
    }
}
