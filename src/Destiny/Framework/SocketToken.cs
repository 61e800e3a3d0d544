/*
 * Reassembles length-prefixed frames from a TCP stream. PushData appends received bytes to a
 * growable buffer and tries to cut one frame; each frame's first 4 bytes are a big-endian length
 * that excludes itself, and Data holds the whole frame including that header. The reader consumes
 * Data and then calls NextData to cut the next frame or compact the unread tail.
 */
using System;
using System.Net.Sockets;
using Destiny.Framework;

namespace Destiny.Framework
{
    public class SocketToken : IDisposable
    {
        private Guid _uniqueID;
        public int ReceivePoolIndex { get; set; }
        public int ReceiveOffset { get; set; }
        public byte[] ReceiveBuffer { get; set; }

        public int SendPoolIndex { get; set; }
        public int SendOffset { get; set; }
        public byte[] SendBuffer { get; set; }

        public DateTime LastKeepAliveTime;
        public bool HasClientInitialized;
        public bool IsBusy;
        public bool IsDisconnect;
        public String Note { get; set; }

        private Socket _socket;
        private byte[] _buffer;
        private int _bufferSize;
        /// <summary>
        /// Size of the length prefix only.
        /// </summary>
        private readonly int _headerLength = 4;
        /// <summary>
        /// bufferStart to bufferEnd is the unread range; packageLength is the total size of the
        /// frame being read, 0 while its header has not been read.
        /// </summary>
        private int bufferStart, bufferEnd, packageLength;

        private byte[] _data;

        public SocketToken(Socket socket, int bufferSize, bool hasInitialized = false, string uniqueID = null)
        {
            // A given uniqueID must be GUID text; otherwise a new GUID is made.
            _uniqueID = string.IsNullOrEmpty(uniqueID) ? Guid.NewGuid() : new Guid(uniqueID);

            _socket = socket;
            _bufferSize = bufferSize;
            _buffer = new byte[_bufferSize];

            ReceivePoolIndex = -1;
            SendPoolIndex = -1;

            HasClientInitialized = hasInitialized;
        }
        public Guid UniqueID { get { return _uniqueID; } }
        public Socket Connection { get { return _socket; } }
        public byte[] Data { get { return _data; } }
        public void PushData(byte[] data, int count)
        {
            if (count > 0)
            {
                // A chunk that would run past the end of _buffer makes it grow to hold it.
                if (bufferEnd + count > _buffer.Length)
                    Array.Resize(ref _buffer, bufferEnd + count);

                // Copies from ReceivePoolIndex * _bufferSize in the source array, which
                // SocketClient sets to offset 0.
                Buffer.BlockCopy(data, ReceivePoolIndex * _bufferSize, _buffer, bufferEnd, count);
                bufferEnd += count;

                ProcessData();
            }

            // Any push, even of zero bytes, refreshes the keep-alive time read by IsTimeout.
            LastKeepAliveTime = DateTime.Now;
        }

        /// <summary>
        /// Example: a header of 12 gives packageLength 16; with 10 bytes buffered it returns false,
        /// and with 20 it copies 16 bytes into Data and leaves 4 unread.
        /// </summary>
        public bool ProcessData()
        {
            // return false if buffer is empty, package incomplete or not available
            int bufferCount = bufferEnd - bufferStart; // buffer length
            if (packageLength == 0 && bufferCount >= _headerLength)
            {
                // read package length
                packageLength = EncryptHelper.GetBigEndianInt(_buffer, bufferStart) + _headerLength;// total length
            }

            // A header giving a total of 4, meaning no body, is skipped.
            if (packageLength == _headerLength)
            {
                bufferStart += packageLength;
                packageLength = 0;
                return ProcessData();
            }

            // Returns false until a whole frame is buffered.
            if (packageLength <= 0 || bufferCount < packageLength)
                return false;

            _data = new byte[packageLength];
            Buffer.BlockCopy(_buffer, bufferStart, _data, 0, packageLength);
            bufferStart += packageLength;
            packageLength = 0;

            return true;
        }

        /// <summary>
        /// Clears Data and cuts the next frame if one is whole; otherwise moves the partial tail to
        /// the start, zeroes the rest and resets the indexes, so consumed bytes do not pile up in
        /// the buffer.
        /// </summary>
        public void NextData()
        {
            _data = null;

            if (!ProcessData())
            {
                int remaining = bufferEnd - bufferStart;
                if (remaining > 0) Buffer.BlockCopy(_buffer, bufferStart, _buffer, 0, remaining);
                Array.Clear(_buffer, remaining, _buffer.Length - remaining);

                bufferStart = 0;
                bufferEnd = remaining;
            }
        }

        public void Dispose()
        {
            try
            {
                if (Connection != null && Connection.Connected) Connection.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// True when more than the given number of seconds have passed since the last PushData.
        /// </summary>
        public bool IsTimeout(int _timeoutTime)
        {
            return LastKeepAliveTime.AddSeconds(_timeoutTime) < DateTime.Now;
        }
    }
}
