using System;
using ProtoBuf;

/// <summary>
/// Another gamer as the social features show them (friends, applicants, licences).
/// </summary>
[ProtoContract]
public class SocialGamer
{
    [ProtoMember(1)]
    public Guid GamerID;

    [ProtoMember(2)]
    public int Level;
}
