/*
 * Wraps one TCP connection driven by SocketAsyncEventArgs. The constructor resolves the host on a
 * new thread and, there, creates the socket, a SocketToken and the connect and read args before
 * passing itself to the callback; Start must come after that. Once connected, one read args object
 * loops over receives, feeding bytes to the SocketToken and raising OnProcessData for each whole
 * frame, while each send uses its own args. A failed connect, a zero-byte read or a read error
 * ends in Dispose, which raises OnDisconnect and drops the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace Destiny.Framework
{
    public class SocketClient : IDisposable
    {
        public Guid ClientID;

        private Socket _socket;
        private IPEndPoint _ipEndPoint;

        private SocketAsyncEventArgs _connectArgs;
        private SocketAsyncEventArgs _readEventArgs;
        public Action<Guid, byte[]> OnReceiveData;
        public Action<SocketToken, byte[]> OnProcessData;
        public Action<SocketAsyncEventArgs, byte[]> OnSendData;
        public Action<SocketAsyncEventArgs, Exception> OnError;
        public Action OnConnect;
        public Action OnDisconnect;

        public int SendCount;
        public int ReceiveCount;
        string ipAddress;
        /// <summary>
        /// Resolution runs on a new thread, and the callback runs on that thread too.
        /// </summary>
        public void GetServerIP(string ip, Action<IPAddress> callback)
        {
            ipAddress = ip;

            var getServerIPThread = new Thread(GetServerIPThread);
            getServerIPThread.Start(callback);
        }


        private void GetServerIPThread(object callback)
        {
            try
            {
                Action<IPAddress> action = (Action<IPAddress>)callback;

                IPAddress result;
                // A literal address is used as is; otherwise the first DNS entry is taken, which
                // may be IPv6.
                if (!IPAddress.TryParse(ipAddress, out result))
                {
                    result = Dns.GetHostEntry(ipAddress).AddressList[0];
                }
                action(result);

            }
            catch (Exception ex)
            {
                // Resolve failures and exceptions from the callback both end here, so the callback
                // may never run or finish and Connection can stay null.
                Logger.Log(ex.ToString());
            }
        }

        /// <summary>
        /// Returns before the socket exists: Connection is null until the resolve thread has run
        /// the setup below.
        /// </summary>
        public SocketClient(Guid clientID, string ip, int port, int bufferSize, bool hasInitialized = false, Action<SocketClient> callback = null)
        {
            ClientID = clientID;

            GetServerIP(ip,serverIP =>
            {

                _ipEndPoint = new IPEndPoint(serverIP, port);

                AddressFamily addressFamily = AddressFamily.InterNetwork;
                // The socket's family follows the resolved address so IPv6 hosts can be reached.
                if (serverIP.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    addressFamily = AddressFamily.InterNetworkV6;
                }

                _socket = new Socket(addressFamily, SocketType.Stream, ProtocolType.Tcp);

                var socketToken = new SocketToken(_socket, bufferSize, false, clientID.ToString());
                // PushData copies from ReceivePoolIndex * bufferSize, so 0 makes it read each
                // chunk from the start of the read buffer.
                socketToken.ReceivePoolIndex = 0;
                socketToken.ReceiveOffset = 0;
                socketToken.ReceiveBuffer = new byte[bufferSize];
                socketToken.HasClientInitialized = hasInitialized;

                _readEventArgs = new SocketAsyncEventArgs();
                _readEventArgs.UserToken = socketToken;
                _readEventArgs.Completed += OnReceiveCompleted;
                // Reads land in the token's ReceiveBuffer, which is the same array PushData copies
                // from.
                _readEventArgs.SetBuffer(socketToken.ReceiveBuffer, 0, bufferSize);
                _connectArgs = new SocketAsyncEventArgs();
                _connectArgs.UserToken = socketToken;
                _connectArgs.Completed += OnConnectCompleted;
                if (callback != null)
                    callback(this);
            });
        }

        public Socket Connection
        {
            get { return _socket; }
        }

        public void Start()
        {
            _connectArgs.RemoteEndPoint = _ipEndPoint;
            // False means the connect finished synchronously and Completed will not be raised.
            if (!_socket.ConnectAsync(_connectArgs)) OnConnectCompleted(_socket, _connectArgs);
        }

        /// <summary>
        /// The first receive is posted before OnConnect is raised, so data can arrive while
        /// OnConnect runs. A failed connect disposes the client, which raises OnDisconnect.
        /// </summary>
        private void OnConnectCompleted(object sender, SocketAsyncEventArgs e)
        {
            if (_socket.Connected)
            {
                if (!_socket.ReceiveAsync(_readEventArgs))
                {
                    ProcessReceive(_readEventArgs);
                }

                if (OnConnect != null)
                {
                    OnConnect();
                }
            }
            else
            {
                Dispose();
            }
        }

        /// <summary>
        /// With HasClientInitialized false, the first chunk received is dropped and only marks the
        /// token; later chunks are parsed into frames.
        /// </summary>
        private void ProcessReceive(SocketAsyncEventArgs e)
        {
            try
            {
                if (e.SocketError == SocketError.Success && e.BytesTransferred > 0)
                {
                    var socketToken = e.UserToken as SocketToken;

                    Socket socket = socketToken.Connection;

                    if (!socketToken.HasClientInitialized)
                    {
                        socketToken.HasClientInitialized = true;
                    }
                    else
                    {
                        // add received data to buffer
                        socketToken.PushData(e.Buffer, e.BytesTransferred);
                        while (socketToken.Data != null)
                        {
                            // extract and process each data package
                            OnProcessData(socketToken, socketToken.Data);
                            socketToken.NextData();
                        }
                    }

                    //keep reading
                    if (!socket.ReceiveAsync(e)) ProcessReceive(e);
                }
                else
                {
                    // A read of zero bytes means the peer closed; that or a socket error ends the
                    // connection through Dispose.
                    Dispose();
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including those from OnProcessData handlers, stop the read loop
                // because no further receive is posted.
                if (OnError != null)
                {
                    OnError(e, ex);
                }
            }
        }

        private void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
        {
            ReceiveCount++;
            // Only receive completions are processed.
            if (e.LastOperation == SocketAsyncOperation.Receive)
            {
                ProcessReceive(e);
            }
        }

        /// <summary>
        /// Each send gets its own SocketAsyncEventArgs, disposed in OnSendCompleted. If SendAsync
        /// completes synchronously, Completed is not raised, so that handler is called here.
        /// Exceptions, including a null socket, go to OnError.
        /// </summary>
        public void SendAsyncData(byte[] data)
        {
            // initialize
            var initArgs = new SocketAsyncEventArgs();
            initArgs.Completed += OnSendCompleted;
            initArgs.SetBuffer(data, 0, data.Length);

            // send async
            try
            {
                if (!_socket.SendAsync(initArgs)) OnSendCompleted(_socket, initArgs);
            }
            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(initArgs, ex);
                }
            }
        }

        /// <summary>
        /// Raises OnSendData with null data after a send and disposes the args whatever the send's
        /// outcome.
        /// </summary>
        private void OnSendCompleted(object sender, SocketAsyncEventArgs e)
        {
            Interlocked.Increment(ref SendCount);
            if (e.LastOperation == SocketAsyncOperation.Send)
            {
                if (OnSendData != null)
                {
                    OnSendData(e, null);
                }
            }

            e.Dispose();
        }

        /// <summary>
        /// Shuts down a connected socket and raises OnDisconnect, then always closes the socket and
        /// sets it to null; errors, including those from OnDisconnect, are swallowed. Afterwards
        /// Connection is null and IsClosed is true.
        /// </summary>
        public void Dispose()
        {
            try
            {

                if (_socket.Connected) _socket.Shutdown(SocketShutdown.Both);
                if (OnDisconnect != null)
                {
                    OnDisconnect();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    _socket.Close();

                }
                catch (Exception)
                {
                }
                finally
                {
                    _socket = null;
                }
            }
        }

        public bool IsClosed
        {
            get
            {
                return Connection == null || !Connection.Connected;
            }
        }

        public bool IsConnected
        {
            get
            {
                return Connection == null ? false : Connection.Connected;
            }
        }
    }
}
