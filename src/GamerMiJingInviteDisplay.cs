/*
 * Protobuf contract for a gamer entry with ID, name, level, avatar, aura, fighting value, last
 * logout time and reward and online flags.
 */
using ProtoBuf;
using System;


[ProtoContract]
public class GamerMiJingInviteDisplay
{
    /// <summary>
    /// Member numbers set the wire format, so renumbering breaks existing serialized data.
    /// </summary>
    [ProtoMember(1)]
    public Guid GamerID;
    [ProtoMember(2)]
    public string Name;
    [ProtoMember(3)]
    public int Level;
    [ProtoMember(4)]
    public int Avatar;
    [ProtoMember(5)]
    public int AvatarAura;
    [ProtoMember(6)]
    public int Fighting;

    [ProtoMember(7)]
    public DateTime LastLogoutTime;

    [ProtoMember(8)]
    public bool HasRewarded;

    [ProtoMember(9)]
    public bool IsOnline;
}
