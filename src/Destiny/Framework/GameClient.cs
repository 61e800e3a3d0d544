/*
 * Keeps a game client's connection to a main server and an optional cross-server, frames outgoing
 * requests and queues incoming messages for dispatch. Requests go out through RequestData, which
 * stamps each with a ticket, may keep it in UnResponsedRequestTable and sends it through a
 * SocketClient. Replies arrive on socket threads in ProcessData or ProcessData_CrossServer, which
 * deserialize Message objects into MessageList under _lock. ProcessMessage, called from the main
 * thread, drains that list, drops answered tickets from the table and calls the handler registered
 * with RenewRoute for each message's Type. TimeoutTime is armed by requests and reconnect attempts
 * and cleared by any processed message or by Disconnect.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using Destiny.Framework;
using Destiny;
using System.Linq;
using UnityEngine;

namespace Destiny.Framework
{
    /// <summary>
    /// Shared through Instance(), which creates one on first call; the constructor only seeds the
    /// random source used for tickets.
    /// </summary>
    public class GameClient
    {
        private static GameClient _instance;

        /// <summary>
        /// Random source passed to MathHelper.GetRandom when a fresh ticket must be drawn.
        /// </summary>
        private System.Random random;
        /// <summary>
        /// Handlers keyed by Message.Type; RenewRoute adds or replaces an entry and ProcessMessage
        /// looks one up for each message.
        /// </summary>
        internal Dictionary<int, MessageRoute> MessageRouteTable = new Dictionary<int, MessageRoute>();
        /// <summary>
        /// Filled by socket-thread callbacks and drained by ProcessMessage on the main thread;
        /// every add, clear and copy of it in ProcessData, ProcessData_CrossServer,
        /// ClearMessageQueue and ProcessMessage is done under _lock.
        /// </summary>
        private List<Message> MessageList = new List<Message>();
        private object _lock = new object();

        /// <summary>
        /// Set by Connect only when it is not flagged as a reconnect; StartReconnect reads them to
        /// connect again.
        /// </summary>
        public string ServerIP;
        public int ServerPort;
        /// <summary>
        /// Recorded by Connect_CrossServer before the connection is attempted.
        /// </summary>
        public string ServerIP_CrossServer;
        public int ServerPort_CrossServer;
        public int SourceVersion;

        public SocketClient SocketClient;
        public SocketClient SocketClient_CrossServer;
        /// <summary>
        /// DateTime.MaxValue means no reply is awaited; HasTimeout compares this with the current
        /// time.
        /// </summary>
        public DateTime TimeoutTime = DateTime.MaxValue; //超时时间
        /// <summary>
        /// Updated when the cross-server client is set up and after each frame received from it is
        /// queued.
        /// </summary>
        public DateTime LastReceiveTime_CrossServer = DateTime.MaxValue;
        /// <summary>
        /// Deadline set 120 seconds ahead by Disconnect_CrossServer_Timeout and reset to MaxValue
        /// by Connect_CrossServer.
        /// </summary>
        public DateTime Disconnect_CrossServer_Time = DateTime.MaxValue;

        /// <summary>
        /// Called with the address after a successful connect that is not flagged as a reconnect,
        /// when set.
        /// </summary>
        private Action<string,int> ConnectFunction;

        public Action<bool> ReconnectFunction;
        /// <summary>
        /// 重连失败次数
        /// </summary>
        public int ReconnectTimes;
        /// <summary>
        /// Set by StartReconnect; Disconnect clears it and, if it was set, first calls
        /// ReconnectShutDown.
        /// </summary>
        public bool IsReconnecting;

        public bool ShowReconnectingDialog;

        public Action ReconnectShutDown;

        /// <summary>
        /// 用于标记当前请求发送时对应的值
        /// </summary>
        private int currentTicket;
        /// <summary>
        /// 已发送但未被响应的请求表
        /// </summary>
        public Dictionary<int, RequestData> UnResponsedRequestTable = new Dictionary<int, RequestData>();

        /// <summary>
        /// Reply wait in milliseconds used by RefreshTimeoutTime; 5000 puts TimeoutTime five
        /// seconds ahead.
        /// </summary>
        public int MAX_REPLYTIME = 5000;

        /// <summary>
        /// 加密，解密的key，盐
        /// </summary>
        internal string EncryptKey = "A";
        internal string AESSalt = "B";

        public GameClient()
        {
            random = new System.Random();
        }

        #region 连接

        /// <summary>
        /// Drops any open main connection, then builds a SocketClient that resolves the host on its
        /// own thread and configures and starts itself in the callback, so this method returns
        /// before the connection exists. With reconnect true the stored ServerIP/ServerPort and
        /// ConnectFunction are left alone; afterConnect runs after each successful connect and
        /// disconnectCallback runs before the client is dropped. Exceptions inside the callback are
        /// logged by SocketClient rather than caught here.
        /// </summary>
        public void Connect(string ip, int port,bool reconnect=false, Action afterConnect = null, Action disconnectCallback = null)
        {
            if (SocketClient != null && SocketClient.Connection != null)
            {
                // Disconnect also runs ReconnectShutDown and clears IsReconnecting when a
                // reconnect is under way, so a StartReconnect connect over an open socket ends
                // that state here.
                Disconnect();
            }

            try
            {
                // The callback gets the new client as SocketClient: it can run before the
                // constructor returns, so it sets the field itself.
                SocketClient = new SocketClient(Guid.NewGuid(), ip, port, 1024 * 1024, true, SocketClient =>
                {
                    this.SocketClient = SocketClient;
                    // Sends block at most 1000 ms, close lingers up to 5 s to flush pending data,
                    // and Nagle batching is off so small requests go out at once.
                    SocketClient.Connection.SendTimeout = 1000;
                    SocketClient.Connection.LingerState = new LingerOption(true, 5);
                    SocketClient.Connection.NoDelay = true;
                    // Runs on the socket's receive thread, so ProcessData only queues the message.
                    SocketClient.OnProcessData = (s, d) => { ProcessData(s, d); };

                    SocketClient.OnConnect = () =>
                    {
                        

                        if (!reconnect)
                        {
                            ServerIP = ip;
                            ServerPort = port;

                            if (ConnectFunction != null)
                            {
                                ConnectFunction(ip, port);
                            }


                        }

                        if (afterConnect!= null)
                            afterConnect();
                        
                    };
                    SocketClient.OnDisconnect = () =>
                    {
                        if (disconnectCallback != null)
                            disconnectCallback();


                        // A replaced client closing late must not drop the one that replaced it.
                        if (this.SocketClient == SocketClient)
                            Disconnect();
                    };


                    // Called last so the handlers above are in place before a connect can
                    // complete.
                    SocketClient.Start();
                });
            }
            catch (Exception ex)
            {
                // Only exceptions thrown before the resolve thread starts reach here.
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Shuts down and closes the main socket, ignoring socket errors, and clears the pending
        /// reply deadline. When SocketClient has no socket, the field is left as it is.
        /// </summary>
        public void Disconnect()
        {
            if (IsReconnecting && ReconnectShutDown != null)
            {
                ReconnectShutDown();
            }

            IsReconnecting = false;

            CancelTimeoutTime();
            Socket s = null;
            SocketClient client = SocketClient;

            if (SocketClient != null && SocketClient.Connection != null)
            {
                s = SocketClient.Connection;
                try
                {
                    // Shutdown can throw on a socket that is not connected; it is ignored so Close
                    // still runs.
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }

              
                try
                {
                    if (s != null)
                    {
                        s.Close();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // A close handler running late on the socket's thread must not drop a client
                    // that a new Connect has set meanwhile.
                    System.Threading.Interlocked.CompareExchange(ref SocketClient, null, client);
                }
            }
        }

        /// <summary>
        /// Same setup as Connect for the second connection, without reconnect handling; its frames
        /// go to ProcessData_CrossServer and a drop calls Disconnect_CrossServer directly.
        /// </summary>
        public void Connect_CrossServer(string ip, int port, Action afterConnect = null)
        {
            if (SocketClient_CrossServer != null && SocketClient_CrossServer.Connection != null)
            {
                Disconnect_CrossServer();
            }
            ServerIP_CrossServer = ip;
            ServerPort_CrossServer = port;
            // Cancels any pending cross-server disconnect deadline for the new connection.
            Disconnect_CrossServer_Time = DateTime.MaxValue;

            try
            {
                SocketClient_CrossServer = new SocketClient(Guid.NewGuid(), ip, port, 1024 * 1024, true, SocketClient_CrossServer =>
                {
                    this.SocketClient_CrossServer = SocketClient_CrossServer;
                    SocketClient_CrossServer.Connection.SendTimeout = 1000;
                    SocketClient_CrossServer.Connection.LingerState = new LingerOption(true, 5);
                    SocketClient_CrossServer.Connection.NoDelay = true;
                    SocketClient_CrossServer.OnProcessData = (s, d) => { ProcessData_CrossServer(s, d); };

                    SocketClient_CrossServer.OnConnect = () =>
                    {
                        
                        if (afterConnect != null)
                            afterConnect();
                    };
                    SocketClient_CrossServer.OnDisconnect = Disconnect_CrossServer;
                    SocketClient_CrossServer.Start();

                    // Runs right after Start, so the receive clock begins when the connect is
                    // issued, not when it completes.
                    LastReceiveTime_CrossServer = DateTime.Now;
                });

                
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }
        public void Disconnect_CrossServer_Timeout()
        {
            // Only stores the deadline; Connect_CrossServer is where it is reset.
            Disconnect_CrossServer_Time = DateTime.Now.AddSeconds(120);
        }
        /// <summary>
        /// Shuts down and closes the cross-server socket, swallowing errors;
        /// SocketClient_CrossServer keeps pointing at the closed client.
        /// </summary>
        public void Disconnect_CrossServer()
        {
            Socket s = null;

            if (SocketClient_CrossServer != null && SocketClient_CrossServer.Connection != null)
            {
                s = SocketClient_CrossServer.Connection;
                try
                {
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }

                try
                {
                    if (s != null)
                    {
                        s.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region 处理请求
        /// <summary>
        /// Sends on the main connection; setTimeout arms the reply deadline and, together with
        /// needResend, keeps the request for Reconnect.
        /// </summary>
        public void RequestData(RequestData requestData, bool setTimeout, bool needResend = false)
        {
            RequestData(SocketClient, requestData, setTimeout, needResend);
        }

        /// <summary>
        /// Cross-server requests never arm the deadline and are never kept for resending.
        /// </summary>
        public void RequestData_CrossServer(RequestData requestData)
        {
            RequestData(SocketClient_CrossServer, requestData, false, false);
        }
        /// <summary>
        /// Builds a frame of a 4-byte big-endian length, a 4-byte big-endian ticket and the
        /// serialized request, then queues it with SendAsyncData. The length field holds the body
        /// length plus 8: a 100-byte body gives 108. Nothing is sent when the client or its socket
        /// is missing, but the ticket is still assigned and the request may already be stored.
        /// </summary>
        private void RequestData(SocketClient client, RequestData requestData, bool setTimeout, bool needResend = false)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                #region ticket
                //获取一个不在未响应请求队列中的Ticket
                int tries = 0;
                // A ticket of 0 or one still awaiting a reply forces a random draw; after 1000
                // collisions the table is replaced with an empty one and the last drawn value is
                // used.
                while (currentTicket == 0 || UnResponsedRequestTable.ContainsKey(currentTicket))
                {
                    currentTicket = MathHelper.GetRandom(1, 1000000,random);
                    tries++;
                    if (tries >= 1000)
                    {
                        //如果超过了1000次都没有成功，则直接重置未响应队列
                        UnResponsedRequestTable = new Dictionary<int, RequestData>();
                        break;
                    }
                }
                #endregion
                requestData.Ticket = currentTicket;
                // Tickets then run sequentially: 999999 is handed out, the next becomes 1000000
                // and wraps to 1, and a later call draws again only if 1 is still pending.
                currentTicket = currentTicket + 1;
                if (currentTicket >= 1000000)
                {
                    currentTicket = 1;
                }

                if (needResend)
                {
                    // Stored before the connection check, so a request made while disconnected is
                    // still kept under its ticket for Reconnect.
                    if (setTimeout)
                    {
                        CollectionHelper.Renew(UnResponsedRequestTable, requestData.Ticket, requestData);
                    }
                   
                }


                if (client == null || client.Connection == null)
                {
                    return;
                }
                byte[] requestBuffer = SerializationHelper.Serialize(requestData);
                byte[] lengthBuffer = EncryptHelper.GetBigEndianBytes(requestBuffer.Length + 8);
                byte[] ticketBuffer = EncryptHelper.GetBigEndianBytes(requestData.Ticket);
                ms.Write(lengthBuffer, 0, 4);
                ms.Write(ticketBuffer, 0, 4);
                ms.Write(requestBuffer, 0, requestBuffer.Length);


                // Armed just before sending; ProcessMessage cancels it when any message is
                // processed.
                if (setTimeout)
                {
                    RefreshTimeoutTime();
                }


                var buffer = ms.ToArray();
                // Returns once queued; send failures go to the client's OnError, not to this
                // caller.
                client.SendAsyncData(buffer);

                Logger.Log(string.Format("Send Request {0:X} - {1}, bufferlength {2} ", requestData.Type, UnityHelper.EnumToString(requestData.RequestType), buffer.Length));


            }
        }

        /// <summary>
        /// 使用这个来重新连接
        /// </summary>
        public void StartReconnect()
        {
            // Marks reconnecting and, at most once per 5 seconds, reconnects to
            // ServerIP:ServerPort and then sends StartGame with the cached gamer's ID, a zero
            // server number, the version, the charge channel and the serialized passport. Every
            // path re-arms TimeoutTime, so HasTimeout turns true again after MAX_REPLYTIME; with
            // no gamer ID nothing is attempted.
            Logger.Log("reconnect");
            IsReconnecting = true;
            var gamerID = LocalCache.Gamer.GamerID;
            Guid nullGuid = Guid.Empty;
            // The empty-GUID string counts as no gamer, like a null or empty ID.
            if (gamerID == nullGuid.ToString() || string.IsNullOrEmpty(LocalCache.Gamer.GamerID))
            {
                //玩家id为空，则继续处理断线问题
                RefreshTimeoutTime();
                return;
            }

            // _lastReconnectTime starts at DateTime.MinValue, so the first call always connects; a
            // call 3 seconds after an attempt only re-arms the timeout.
            if ((DateTime.Now - _lastReconnectTime).TotalSeconds > 5)
            {
                _lastReconnectTime = DateTime.Now;
                //5秒重试机制
                try
                {
                    // reconnect is false here, so a successful connect also re-records
                    // ServerIP/ServerPort and calls ConnectFunction.
                    Connect(ServerIP, ServerPort, false, () =>
                    {
                        List<string> varTable = new List<string>()
                        {
                            LocalCache.Gamer.GamerID.ToString(),
                            0.ToString(),//区服无所谓
                            LocalCache.Version,
                            LocalCache.ChargeChannel
                        };
                        List<byte[]> objectTable =new List<byte[]>();
                        objectTable.Add(SerializationHelper.Serialize(LocalCache.Gamer.Passport));
                        
                        ClientHelper.SendRequestData((int)GameRequestType.StartGame, varTable, objectTable);
                    });
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
                finally
                {
                    RefreshTimeoutTime();
                }

            }
            else
            {

                RefreshTimeoutTime();
            }
        }
        /// <summary>
        /// Time of the last connect attempt made by StartReconnect.
        /// </summary>
        DateTime _lastReconnectTime;
        //发送重试请求
        public void Reconnect()
        {
            // Resends kept requests, then empties the table. Each resend gets a new ticket and
            // arms the timeout but is not stored again, because needResend is left false.
            var unResponseList = UnResponsedRequestTable.Values.ToList();
            List<int> packetList = new List<int>();

            // When two kept requests share a Type, only the one enumerated first from the
            // dictionary is sent.
            for (int i = 0, j = unResponseList.Count; i < j; i++)
            {
                if (!packetList.Contains(unResponseList[i].Type))
                {
                    Logger.Log(String.Format("重发请求: " + unResponseList[i].Type.ToString("X")));

                    RequestData(unResponseList[i], true);
                    packetList.Add(unResponseList[i].Type);
                }

            }
            UnResponsedRequestTable = new Dictionary<int, RequestData>();
        }
        #endregion

        #region 获取消息
        /// <summary>
        /// Called on the receive thread with one whole frame from SocketToken, header included. The
        /// first 8 bytes, the length and a second 4-byte field, are skipped and the rest is
        /// deserialized as one Message and queued under _lock. A frame shorter than 8 bytes or a
        /// bad body is logged and dropped.
        /// </summary>
        internal void ProcessData(SocketToken token, byte[] buffer)
        {
            try
            {
                int headerLength = 4 + 4;
                byte[] dataBuffer = new byte[buffer.Length - headerLength];//未包括头
                Buffer.BlockCopy(buffer, headerLength, dataBuffer, 0, buffer.Length - headerLength);
                int session = BitConverter.ToInt32(buffer, 4);

                lock (_lock)
                {
                    Message msg = SerializationHelper.Deserialize<Message>(dataBuffer);
                    MessageList.Add(msg);
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("Process Data Error");

                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Like ProcessData, but the body is a serialized list of byte arrays, each a Message; all
        /// are queued in order under one lock, and the receive time is updated only when the whole
        /// frame succeeds.
        /// </summary>
        internal void ProcessData_CrossServer(SocketToken token, byte[] buffer)
        {
            try
            {


                int headerLength = 4 + 4;
                byte[] dataBuffer = new byte[buffer.Length - headerLength];//未包括头
                Buffer.BlockCopy(buffer, headerLength, dataBuffer, 0, buffer.Length - headerLength);
                int session = BitConverter.ToInt32(buffer, 4);
                var list = SerializationHelper.Deserialize<List<byte[]>>(dataBuffer);

                lock (_lock)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        Message msg = SerializationHelper.Deserialize<Message>(list[i]);
                        MessageList.Add(msg);
                    }
                }


                LastReceiveTime_CrossServer = DateTime.Now;
            }
            catch (Exception ex)
            {
                Debug.LogError("Process Data Error");
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Drops queued messages that ProcessMessage has not yet taken.
        /// </summary>
        public void ClearMessageQueue()
        {
            lock (_lock)
            {
                if (MessageList != null)
                {
                    MessageList.Clear();
                }
            }
        }
        /// <summary>
        /// False only for a list holding exactly one Ack message; null, empty or any other list
        /// gives true.
        /// </summary>
        private bool NeedClear(List<Message> msg)
        {
            if (msg != null && msg.Count == 1 && msg[0].Type == (int)GameRequestType.Ack)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 处理消息
        /// <summary>
        /// 需要在主线程里面调用
        /// </summary>
        public int ProcessMessage()
        {
            // While paused, messages keep collecting in MessageList and are handled after Resume.
            if (_isPausingMessage)
            {
                return 0;
            }

            // The count is read before the batch is taken, so messages queued between this read
            // and the copy are handled in this call but not counted.
            int result = MessageList.Count;
            try
            {
                if (MessageList.Count > 0)
                {
                    List<Message> collection = new List<Message>();
                    // The list is copied and cleared under the lock, so handlers run outside it
                    // and socket threads can keep queueing.
                    lock (_lock)
                    {
                        var messageList = MessageList.ToList();

                        collection.AddRange(messageList);

                        MessageList.Clear();
                    }

                    for (int i = 0; i < collection.Count; i++)
                    {
                        Message message = collection[i];
                        // A message whose session equals a kept ticket counts as its reply and
                        // frees that ticket.
                        if (UnResponsedRequestTable.ContainsKey(message.session))
                        {
                            UnResponsedRequestTable.Remove(message.session);
                        }

                        ProcessMessage(collection[i]);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            return result;
        }

        /// <summary>
        /// Clears the reply deadline for every message, logs it unless its Type is PingBack,
        /// Message or Logger, and calls its route. Log messages also print a value taken from their
        /// Int list, and LogProgress is never logged. Exceptions are logged here, so one failing
        /// handler does not stop the rest of a batch.
        /// </summary>
        public void ProcessMessage(Message msg)
        {
            try
            {
                CancelTimeoutTime();

                if (msg.Type != (int)GameLogType.PingBack && msg.Type != (int)GameLogType.Message && msg.Type != (int)GameLogType.Logger)
                {
                    if (msg.Type == (int)GameRequestType.Log)
                    {
                        int temp = CollectionHelper.Get(msg.Int, 0);
                        Logger.Log(String.Format("receive message: {0} - {1} - {2}", Convert.ToString(msg.Type, 16), UnityHelper.EnumToString((GameLogType)msg.Type), temp));
                    }
                    else if (msg.Type != (int)GameLogType.LogProgress)
                    {
                        Logger.Log(String.Format("receive message: {0} - {1}", Convert.ToString(msg.Type, 16), UnityHelper.EnumToString((GameLogType)msg.Type)));
                    }

                }
                // Types with no route are only logged.
                MessageRoute route = CollectionHelper.Get(MessageRouteTable, msg.Type, (MessageRoute)null);
                if (route != null)
                {
                    route.Action(msg);
                }
                else
                {
                    if (msg.Type != (int)GameLogType.PingBack && msg.Type != (int)GameLogType.Message && msg.Type != (int)GameLogType.Logger)
                    {
                        Logger.Log(String.Format("Route Is Null: {0}", Convert.ToString(msg.Type, 16)));
                    }

                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// 继续消息处理
        /// </summary>
        public void Resume()
        {
            _isPausingMessage = false;
        }

        /// <summary>
        /// 暂停消息处理
        /// </summary>
        public void Pause()
        {
            _isPausingMessage = true;

        }

        /// <summary>
        /// Read only by ProcessMessage(); Pause and Resume set it.
        /// </summary>
        private bool _isPausingMessage = false;

        #endregion

        #region 超时处理
        /// <summary>
        /// True once TimeoutTime has passed; never true while it is MaxValue.
        /// </summary>
        public bool HasTimeout
        {
            get
            {
                if (TimeoutTime <= DateTime.Now)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when there is no main client, no socket, or the socket reports not connected.
        /// </summary>
        public bool IsClosed
        {
            get {

                return SocketClient == null || SocketClient.Connection == null || !SocketClient.Connection.Connected;
            }
        }
        public void RefreshTimeoutTime()
        {
            TimeoutTime = DateTime.Now.AddMilliseconds(MAX_REPLYTIME);
        }

        public void CancelTimeoutTime()
        {
            TimeoutTime = DateTime.MaxValue;
        }

        #endregion



        /// <summary>
        /// Replaces any earlier handler for the same type.
        /// </summary>
        public void RenewRoute(int type, Action<Message> action)
        {
            CollectionHelper.Renew(MessageRouteTable, type, new MessageRoute{Action = action });
        }

        /// <summary>
        /// 获取静态实例
        /// </summary>
        /// <returns></returns>
        public static GameClient Instance()
        {
            // Created on first call; later calls return the same object.
            if (_instance == null)
            {
                _instance = new GameClient();
            }
            return _instance;
        }

        /// <summary>
        /// Drops kept requests whose SendTime is more than 5 minutes ago; looping over a copy of
        /// the keys lets entries be removed inside the loop.
        /// </summary>
        public void CleanUnResponseList()
        {
            var unResponseList = UnResponsedRequestTable.Keys.ToList();
            for (int i = 0, j = unResponseList.Count; i < j; i++)
            {
                int key = unResponseList[i];
                RequestData rd = UnResponsedRequestTable[key];
                if (DateTime.Now > rd.SendTime.AddMinutes(5))
                {
                    UnResponsedRequestTable.Remove(key);
                }
            }
        }
    }

    /// <summary>
    /// Wraps one handler so routes can be stored and replaced in MessageRouteTable.
    /// </summary>
    public class MessageRoute
    {
        public Action<Message> Action;
    }
}
