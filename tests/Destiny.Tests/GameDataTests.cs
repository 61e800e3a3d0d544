using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    public class GameDataTests
    {
        /// <summary>
        /// This row only records what the view hands it, so the tests can see which data each row
        /// got.
        /// </summary>
        private class Row : LoopItem
        {
            public object Data;

            public override void SetData(object obj)
            {
                Data = obj;
            }
        }

        [Fact]
        public void BlackListKeepsOneEntryPerGamerRemovesAndReloadsFromStorage()
        {
            // A new gamer id on each run means the list reloaded below holds only what this test
            // saved.
            LocalCache.Gamer = new LocalGamer { GamerID = Guid.NewGuid().ToString() };
            var gamer = new GamerSimpleDisplay { GamerID = Guid.NewGuid(), Name = "a" };
            var other = new GamerSimpleDisplay { GamerID = Guid.NewGuid(), Name = "b" };
            string id = gamer.GamerID.ToString();

            BlackListHelper.Add(gamer);
            // This is a different object with the same GamerID; it must not add a second entry.
            BlackListHelper.Add(new GamerSimpleDisplay { GamerID = gamer.GamerID, Name = "a" });
            BlackListHelper.Add(other, true);

            Assert.True(BlackListHelper.Contains(id));
            Assert.Equal(1, BlackListHelper.blackList.datas.Count(d => d.GUIDStr == id));

            BlackListHelper.Remove(id, true);
            Assert.False(BlackListHelper.Contains(id));

            // Drop the cached list: the next read loads what was saved for this gamer.
            typeof(BlackListHelper).GetField("_blackList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.False(BlackListHelper.Contains(id));
            Assert.True(BlackListHelper.Contains(other.GamerID.ToString()));
            Assert.Equal(other.GamerID, BlackListHelper.blackList.datas.Single().GamerID);

            // Another gamer logging in reads his own list, not the one cached before.
            LocalCache.Gamer = new LocalGamer { GamerID = Guid.NewGuid().ToString() };
            Assert.False(BlackListHelper.Contains(other.GamerID.ToString()));
        }

        [Fact]
        public void BagsKeepTheirTypeAndContentThroughTheWire()
        {
            var data = new GamerItemData();
            data.MaterialPackage.ItemList.Add(new Item(7, 3));
            data.MaterialPackage.BuyBagNum = 20;
            var hero = new Hero { UniqueID = 4, HeroID = 9, StarLevel = 2 };
            hero.MoJingList.Add(new MoJing { UniqueID = 5, Rarity = Rarity.Epic });
            var heroes = new GamerHeroData();
            heroes.HeroBagPackage.ItemList.Add(hero);

            var copy = SerializationHelper.Deserialize<GamerItemData>(SerializationHelper.Serialize(data));
            // A bag serialized on its own must still come back with its Type and its MaxBagNum.
            var bag = SerializationHelper.Deserialize<ItemPackage>(SerializationHelper.Serialize(data.MaterialPackage));
            // HeroList is read through LocalGamer, so the hero data has to survive the round trip
            // there.
            var gamer = new LocalGamer { HeroData = SerializationHelper.Deserialize<GamerHeroData>(SerializationHelper.Serialize(heroes)) };

            Assert.Equal(BagPackageType.Material, copy.MaterialPackage.Type);
            Assert.Equal(BagPackageType.Hidden, copy.HiddenPackage.Type);
            Assert.Equal(3, copy.MaterialPackage.ItemList.Single().Number);
            Assert.Equal(20, copy.MaterialPackage.BuyBagNum);
            Assert.Equal(BagPackageType.Material, bag.Type);
            Assert.Equal(GlobalVar.MaterialBagNumberMax, bag.MaxBagNum);
            Assert.Equal(Rarity.Epic, gamer.HeroList.Single().MoJingList.Single().Rarity);
        }

        [Fact]
        public void DailyActivityQuestIsCompleteWhenReachedAndNotYetHandedIn()
        {
            var source = new DailyActivitySource { DailyActivityID = 7 };
            source.ObjectiveList.Add(new Objective { Group = 1, MaxStatus = 3 });
            // The quest looks up source 7 from this cache, which gives the objective its maximum
            // of 3.
            SourceCache<DailyActivitySource>.Renew(new List<DailyActivitySource> { source });
            var progress = new DailyActivityProgress { SourceID = 7, Group = 1 };
            progress.ObjectiveList.Add(new ProgressObjective { Status = 3 });
            var quest = new DailyActivityQuest_UI(progress);

            Assert.True(quest.IsComplete);
            // With no progress objectives left the quest is no longer complete, so IsComplete
            // reads the live list.
            progress.ObjectiveList.Clear();
            Assert.False(quest.IsComplete);
        }

        private static LoopScrollView LoopView(UIGrid.Arrangement arrangement)
        {
            var scroll = new GameObject("scroll");
            scroll.AddComponent<UIPanel>();
            scroll.AddComponent<UIScrollView>();
            var gridObject = new GameObject("grid");
            gridObject.transform.parent = scroll.transform;
            var grid = gridObject.AddComponent<UIGrid>();
            grid.arrangement = arrangement;
            grid.cellWidth = grid.cellHeight = 100f;
            var prefab = new GameObject("row");
            prefab.AddComponent<UIWidget>();
            prefab.AddComponent<Row>();
            // The prefab stays inactive, but the rows made from it must still come out active.
            prefab.SetActive(false);

            var view = gridObject.AddComponent<LoopScrollView>();
            // There are 100 items but only 10 rows; cells are 100 apart on both axes.
            view.MaxCreateItemCount = 10;
            view.ItemPrefab = prefab;
            view.Init();
            view.UpdateListItem(Enumerable.Range(0, 100).Select(i => (object)("d" + i)).ToList());
            return view;
        }

        [Fact]
        public void LoopScrollViewFillsAtMostMaxRowsReusesThemAndRecyclesARowLeavingView()
        {
            var view = LoopView(UIGrid.Arrangement.Vertical);
            GameObject gridObject = view.gameObject, scroll = gridObject.transform.parent.gameObject;
            var changed = new List<object>();
            // This collects the GameObject of each row the view refills.
            view.ItemChangeEvent = changed.Add;

            List<UIWidget> rows = view.GetItemList().ToList();
            Assert.Equal(10, gridObject.transform.childCount);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => i.ToString()), rows.Select(r => r.name));
            Assert.Equal(Enumerable.Range(0, 10).Select(i => "d" + i), view.GetItemList<Row>().Select(r => (string)r.Data));
            Assert.All(rows, r => Assert.True(r.gameObject.activeSelf));

            // A new list fills the same rows: nothing more is made.
            view.UpdateListItem(Enumerable.Range(0, 50).Select(i => (object)("e" + i)).ToList());
            Assert.Equal(10, gridObject.transform.childCount);
            Assert.Equal(rows, view.GetItemList());
            Assert.Equal("e3", view.GetItemList<Row>()[3].Data);

            // The first row leaves the view at the top: it moves one cell below the last row and
            // takes the next index.
            UIWidget first = rows[0];
            Vector3 lastPosition = rows[9].cachedTransform.localPosition;
            // Zero alpha stands for the row leaving the view; the next frame is where the view
            // checks and recycles it.
            first.alpha = 0f;
            PlayerLoop.Frame();

            Assert.Same(first, view.GetItemList()[9]);
            Assert.Equal("10", first.name);
            // With cells 100 apart, a last row at y = -900 puts the recycled row at y = -1000.
            Assert.Equal(lastPosition.y - 100f, first.cachedTransform.localPosition.y, 3);
            Assert.Equal(new object[] { first.gameObject }, changed);

            // A shorter list hides the rows it does not fill.
            view.UpdateListItem(Enumerable.Range(0, 3).Select(i => (object)("f" + i)).ToList());
            Assert.Equal(3, view.GetItemList().Count(r => r.gameObject.activeSelf));

            // GameObject.all is static, so destroying the root takes these objects out of Find and
            // FindObjectsOfType for later tests.
            UnityEngine.Object.Destroy(scroll);
        }

        [Fact]
        public void LoopScrollViewRecyclesAHorizontalRowPastTheRightEnd()
        {
            var view = LoopView(UIGrid.Arrangement.Horizontal);
            List<UIWidget> rows = view.GetItemList().ToList();
            Vector3 lastPosition = rows[9].cachedTransform.localPosition;
            rows[0].alpha = 0f;
            PlayerLoop.Frame();

            // A horizontal grid grows to the right, so the recycled row lands one cell past the
            // last one on x.
            Assert.Equal(lastPosition.x + 100f, rows[0].cachedTransform.localPosition.x, 3);
            UnityEngine.Object.Destroy(view.transform.parent.gameObject);
        }
    }
}
