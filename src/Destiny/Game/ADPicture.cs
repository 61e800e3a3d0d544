using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An advertising picture entry of the profile (GamerInfoQuery, GamerADPictureRenew).
    /// </summary>
    [ProtoContract]
    public class ADPicture
    {
    }
}
