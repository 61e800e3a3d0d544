/*
 * Describes one client request: fields 1 to 4 are serialized by protobuf as the frame body, while
 * Ticket, SocketToken, RawBuffer and SendTime stay local, the ticket travelling in the frame
 * header that GameClient writes.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf;

namespace Destiny.Framework
{
    [ProtoContract]
    public class RequestData
    {
        [ProtoMember(1)]
        public int Type;
        [ProtoMember(2)]
        public List<string> VarTable = new List<string>();
        [ProtoMember(3)]
        public List<byte[]> ObjectTable = new List<byte[]>();
        [ProtoMember(4)]
        public string Sign;//签名

        public int Ticket;
        public SocketToken SocketToken;
        public byte[] RawBuffer;
        public DateTime SendTime;


        public GameRequestType RequestType { get { return (GameRequestType)Type; } }

    }
}
