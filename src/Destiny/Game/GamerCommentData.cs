/*
 * Protobuf lists of the gamer's own comments and of the Guids of comments voted up or down;
 * CommentData pairs a comment's Code string with its Guid.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerCommentData
    {
        [ProtoMember(1)]
        public List<CommentData> MyCommentList = new List<CommentData>();

        [ProtoMember(2)]
        public List<Guid> UpCommentList = new List<Guid>();

        [ProtoMember(3)]
        public List<Guid> DownCommentList = new List<Guid>();
    }

    [ProtoContract]
    public class CommentData
    { 
        [ProtoMember(1)]
        public string Code;

        [ProtoMember(2)]
        public Guid UniqueID; 
    }
}
