/*
 * Protobuf contract pairing a gamer ID with a server ID and level.
 */
using ProtoBuf;
using System;


[ProtoContract]
public class ShareBuddy
{
    [ProtoMember(1)]
    public Guid GamerID;
    [ProtoMember(2)]
    public string ServerID;
    [ProtoMember(3)]
    public int Level;
}
