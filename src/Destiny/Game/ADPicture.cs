using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An advertising picture entry of the profile (GamerInfoQuery, GamerADPictureRenew).
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class ADPicture
    {
    }
}
