using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class HeroRecipeSource : ISource
    {
        public HeroRecipeSource()
        {
            // Starts empty so a recipe saved without requirements still reads back with a list.
            HeroRequireList = new List<HeroRequireConfig>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int HeroRecipeID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public int TargetHeroID { get; set; }

        [ProtoMember(5)]
        public int TargetHeroLevel { get; set; }

        [ProtoMember(6)]
        public List<HeroRequireConfig> HeroRequireList { get; set; }

        /// <summary>
        /// The hero the recipe makes.
        /// </summary>
        public HeroSource HeroData
        {
            // This is not a ProtoMember. It is looked up in the cache on every read, follows
            // TargetHeroID, and is never saved with the recipe.
            get { return SourceCache<HeroSource>.GetSource(TargetHeroID); }
        }

        /// <summary>
        /// Alias of HeroRecipeID, and writes go straight through.
        /// </summary>
        public int SourceID { get { return HeroRecipeID; } set { HeroRecipeID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
