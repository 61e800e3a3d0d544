using System;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;
using Xunit;

namespace Destiny.Tests
{
    public class SourceTableTests
    {
        [Fact]
        public void CampTableHasTheFixedByteLayout()
        {
            // Ints are written as 4 bytes and strings as a 2-byte length followed by the text, so
            // "ab" takes four bytes.
            var camp = new CampSource { SourceVersion = 1, CampID = 2, Name = "ab" };
            camp.TextList.Add(new TagText { Tag = "t", Text = "x" });

            byte[] data = new SourceLoader_Custom().SaveSource_CampSource(new List<CampSource> { camp });

            // count, SourceVersion, CampID, "ab", TextList count, "t", "x" (little-endian).
            Assert.Equal("01000000" + "01000000" + "02000000" + "0200" + "6162" + "01000000" + "0100" + "74" + "0100" + "78",
                Convert.ToHexString(data).ToLowerInvariant());
        }

        [Fact]
        public void TablesWithNestedListsComeBackAsSaved()
        {
            var loader = new SourceLoader_Custom();
            var ability = new AbilitySource { SourceVersion = 3, AbilityID = 7, Name = "Slash", Icon = "i", Type = AbilityType.Destiny, Rarity = Rarity.Epic, FightingCalculateTableID = 9 };
            // A non-ASCII value checks that text outside ASCII comes back intact.
            ability.EffectList.Add(new BattleEffect { Group = 1, Order = 2, NextOrder = 3, EffectID = 40, EffectValues = new List<string> { "a", "火" } });
            // An effect with no values must load as an empty list, not null. Assert.Empty below
            // would throw on null.
            ability.EffectList.Add(new BattleEffect { EffectID = 41 });
            ability.AbstractList.AddRange(new[] { 5, 6 });

            byte[] data = loader.SaveSource_AbilitySource(new List<AbilitySource> { ability });
            var back = loader.LoadSource_AbilitySource(data);

            Assert.Single(back);
            Assert.Equal("Slash", back[0].Name);
            Assert.Equal(Rarity.Epic, back[0].Rarity);
            Assert.Equal(new List<string> { "a", "火" }, back[0].EffectList[0].EffectValues);
            Assert.Empty(back[0].EffectList[1].EffectValues);
            Assert.Equal(new List<int> { 5, 6 }, back[0].AbstractList);
            // Saving the loaded rows must give back the same bytes, which shows no field was
            // dropped or reordered.
            Assert.Equal(data, loader.SaveSource_AbilitySource(back));

            var battle = new BattleSource { BattleID = 8, Name = "b" };
            // Fractional and negative floats check that float fields keep their exact value.
            battle.MonsterSpawnList.Add(new BattleMonsterConfig { MobID = 11, Wave = 2, Scale = 1.5f, PositionOffset = -0.25f });
            battle.BattleMapList.Add(new BattleMap { MapPath = "Map/1", Group = 1, SoundID = 12 });
            battle.TextList = null;

            data = loader.SaveSource_BattleSource(new List<BattleSource> { battle });
            var battles = loader.LoadSource_BattleSource(data);

            Assert.Equal(1.5f, battles[0].MonsterSpawnList[0].Scale);
            Assert.Equal(-0.25f, battles[0].MonsterSpawnList[0].PositionOffset);
            Assert.Equal("Map/1", battles[0].BattleMapList[0].MapPath);
            // A null list is written as an empty one.
            Assert.Empty(battles[0].TextList);
            Assert.Equal(data, loader.SaveSource_BattleSource(battles));
        }

        [Fact]
        public void EmptyAndTruncatedTables()
        {
            var loader = new SourceLoader_Custom();
            // A count of zero with nothing after it gives an empty list.
            Assert.Empty(loader.LoadSource_CampSource(new byte[] { 0, 0, 0, 0 }));
            // The count promises one row but only two bytes follow. Reading must throw an
            // ArgumentException, or a type derived from it, instead of returning a partial row.
            Assert.ThrowsAny<ArgumentException>(() => loader.LoadSource_CampSource(new byte[] { 1, 0, 0, 0, 1, 0 }));
        }
    }
}
