using System;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A chat line as the server sends it (ChatDispatcher): who sent it and when. The fields
    /// without a proto tag are the client's own: an ID the chat cache keys the line by, whether
    /// it is unread, and the sender and time in the forms the chat lists compare.
    /// </summary>
    [ProtoContract]
    public class ChatMessage
    {
        [ProtoMember(1)]
        public Guid GamerID;

        [ProtoMember(2)]
        public DateTime CreateTime;

        public Guid UniquerID;

        public bool IsNew;

        public string GamerIdStr;

        /// <summary>
        /// CreateTime in Unix seconds.
        /// </summary>
        public long CreateTimeLong;
    }
}
