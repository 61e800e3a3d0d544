using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A pet the gamer owns.
    /// </summary>
    [ProtoContract]
    public class Pet
    {
        [ProtoMember(1)]
        public int PetID;
    }
}
