using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Destiny.Framework;
using ProtoBuf;
using Xunit;

namespace Destiny.Tests
{
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Port reads it back after Start.
        /// </summary>
        private readonly TcpListener _server = new TcpListener(IPAddress.Loopback, 0);
        private readonly GameClient _client = GameClient.Instance();
        private TcpClient _peer;

        public NetworkTests()
        {
            _server.Start();
            // Requests left pending by earlier tests would throw off the Single and Count checks
            // below.
            _client.UnResponsedRequestTable.Clear();
            // Handles what an earlier test's server sent late, so the counts below are this test's.
            _client.ProcessMessage();
        }

        public void Dispose()
        {
            _client.Disconnect();
            _peer?.Dispose();
            _server.Stop();
        }

        private int Port
        {
            get { return ((IPEndPoint)_server.LocalEndpoint).Port; }
        }

        private void Connect()
        {
            var connected = new ManualResetEventSlim();
            _client.Connect("127.0.0.1", Port, false, () => connected.Set());
            // Blocks until the client's socket arrives; the connect callback is then allowed 5
            // seconds.
            _peer = _server.AcceptTcpClient();
            Assert.True(connected.Wait(5000));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            // Throws EndOfStreamException if the stream ends before count bytes arrive.
            stream.ReadExactly(buffer, 0, count);
            return buffer;
        }

        private static int BigEndian(byte[] b, int offset)
        {
            // For example, bytes 00 00 01 02 give 258.
            return (b[offset] << 24) | (b[offset + 1] << 16) | (b[offset + 2] << 8) | b[offset + 3];
        }

        private void Reply(Message msg)
        {
            var ms = new MemoryStream();
            Serializer.Serialize(ms, msg);
            byte[] body = ms.ToArray();
            // The reply's length counts the body plus the four bytes after the length field, not
            // the field itself: a 10-byte body gives 14, sent as 00 00 00 0E. Reverse yields
            // big-endian only on a little-endian machine.
            byte[] len = BitConverter.GetBytes(body.Length + 4).Reverse().ToArray();
            // Four filler bytes sit between the length and the body, as the client reads them.
            byte[] frame = len.Concat(new byte[] { 9, 9, 9, 9 }).Concat(body).ToArray();
            _peer.GetStream().Write(frame, 0, frame.Length);
        }

        private int ProcessUntilSomething()
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            int n = 0;
            // Polls every 10 ms for up to 5 seconds; returns 0 if nothing was processed in time.
            while (n == 0 && DateTime.Now < end)
            {
                Thread.Sleep(10);
                n = _client.ProcessMessage();
            }
            return n;
        }

        [Fact]
        public void SendRequestFramesTicketAndBodyAndTracksIt()
        {
            Connect();

            ClientHelper.SendRequest(this, GameRequestType.ShopQuery, 7, "x");

            Stream s = _peer.GetStream();
            byte[] header = ReadExactly(s, 8);
            // Here the length counts the whole 8-byte header, so a length of 20 leaves 12 body
            // bytes.
            int length = BigEndian(header, 0);
            int ticket = BigEndian(header, 4);
            var request = Serializer.Deserialize<RequestData>(new MemoryStream(ReadExactly(s, length - 8)));
            Assert.Equal((int)GameRequestType.ShopQuery, request.Type);
            Assert.Equal(new List<string> { "7", "x" }, request.VarTable);
            // Tracked for a resend, and not dropped by the five-minute clean-up.
            _client.CleanUnResponseList();
            Assert.Equal(ticket, Assert.Single(_client.UnResponsedRequestTable).Key);
            // A pending request sets a deadline; DateTime.MaxValue stands for no deadline.
            Assert.True(_client.HasTimeout == false && _client.TimeoutTime != DateTime.MaxValue);
        }

        [Fact]
        public void ReplyReachesItsRouteAndClearsThePendingTicket()
        {
            Connect();
            ClientHelper.SendRequest(this, GameRequestType.Tick);
            int ticket = _client.UnResponsedRequestTable.Keys.Single();
            Message received = null;
            _client.RenewRoute((int)GameLogType.Tick, m => received = m);

            var reply = new Message(GameLogType.Tick, ticket);
            reply.Int.Add(42);
            Reply(reply);

            Assert.Equal(1, ProcessUntilSomething());
            Assert.Equal(new List<int> { 42 }, received.Int);
            Assert.Empty(_client.UnResponsedRequestTable);
            // With nothing left pending, the deadline goes back to none.
            Assert.Equal(DateTime.MaxValue, _client.TimeoutTime);
        }

        [Fact]
        public void EmptyFrameIsSkippedAndFrameLargerThanTheReadBufferArrivesWhole()
        {
            Connect();
            Message received = null;
            _client.RenewRoute((int)GameLogType.Tick, m => received = m);

            // Four zero bytes form a frame of length 0, which must be skipped without producing a
            // message.
            _peer.GetStream().Write(new byte[4], 0, 4);
            var reply = new Message(GameLogType.Tick);
            // 3 MiB, 3,145,728 bytes, must be reassembled across many reads.
            reply.Obj.Add(new byte[3 * 1024 * 1024]);
            Reply(reply);

            Assert.Equal(1, ProcessUntilSomething());
            Assert.Equal(3 * 1024 * 1024, received.Obj[0].Length);
        }

        [Fact]
        public void UnroutedMessageIsOnlyLogged()
        {
            Connect();
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                Reply(new Message(GameLogType.Disconnect));
                Assert.Equal(1, ProcessUntilSomething());
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // The unrouted type is logged in lowercase hex.
            Assert.Contains("Route Is Null: " + ((int)GameLogType.Disconnect).ToString("x"), output.ToString());
        }

        [Fact]
        public void ConnectToLiteralAddressSucceedsEveryTime()
        {
            // Twenty rounds, each accepting a new peer and closing it, so one success is not
            // enough to pass.
            for (int i = 0; i < 20; i++)
            {
                Connect();
                Assert.False(_client.IsClosed);
                _client.Disconnect();
                _peer.Dispose();
            }
        }
    }
}
