/*
 * Protobuf contract for a voice chat message; its member tags 2, 3, 4 and 6 set the wire format,
 * so existing tags should stay unchanged.
 */
using ProtoBuf;


namespace Destiny.Game
{
    [ProtoContract]
    public class ChatSoundMessage
    {
        //语音内容
        [ProtoMember(2)]
        public string SoundContent;
        //语音时间
        [ProtoMember(3)]
        public double Time;
        //接收语音得的用户系统
        [ProtoMember(4)]
        public ChatMode Mode;

        [ProtoMember(6)]
        public string SoundUniqueID;
    }

}
