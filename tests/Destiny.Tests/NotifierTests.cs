using System.Collections.Generic;
using Destiny.Framework;
using Xunit;

namespace Destiny.Tests
{
    public class NotifierTests
    {
        private class Listener
        {
            public List<GameEvent> Seen = new List<GameEvent>();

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

            MessageHelper.NotifyAll(new Message(GameLogType.ReloginSuccess), evt);
            ClientNotifier.GetInstance().NotifyAll(GameLogType.Relogin);
            ClientNotifier.GetInstance().NotifyAll(GameLogType.ServerReboot);
            ClientNotifier.GetInstance().Unbind(listener);
            ClientNotifier.GetInstance().NotifyAll(GameLogType.Relogin);

            Assert.Equal(2, listener.Seen.Count);
            Assert.Equal((int)GameLogType.Relogin, listener.Seen[0].GetInt(0));
            Assert.Empty(listener.Seen[1].getArgs());
        }

        private class Window : WindowListener
        {
        }

        [Fact]
        public void WindowListenerObservesMessagesAndLeavesThemUnhandled()
        {
            IObserver<Message> window = new UnityEngine.GameObject().AddComponent<Window>();

            Assert.False(window.OnEvent(new Observable<Message>(), new Message(GameLogType.ChatMessage)));
        }
    }
}
