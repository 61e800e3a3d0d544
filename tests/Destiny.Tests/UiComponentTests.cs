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
    public class UiComponentTests
    {
        private static readonly Color red = new Color(1f, 0f, 0f, 1f);

        private static T Make<T>(string name, GameObject parent) where T : Component
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go.AddComponent<T>();
        }

        private static void Press(ButtonBase button, bool down)
        {
            // NGUI sends OnPress as a message; the engine stand-in has no input to send it.
            typeof(ButtonBase).GetMethod("OnPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { down });
        }

        [Fact]
        public void AssetBundleLoaderBuildsAPrefabWhoseCopyPointsAtItsOwnParts()
        {
            AssetBundleLoader loader = AssetBundleLoader.getInstance();
            var template = loader.GetLoadGameObject("UI/Components/Guild/GuildBadgeContent") as GameObject;
            Assert.NotNull(template);
            Assert.False(template.activeInHierarchy);
            Assert.Same(template, loader.GetLoadGameObject("UI/Components/Guild/GuildBadgeContent"));
            Assert.Null(loader.GetLoadGameObject("UI/Components/Guild/GuildBadgeContent", typeof(Texture2D)));
            Assert.Null(loader.GetLoadGameObject("UI/NoSuchPrefab"));

            var outer = new GameObject("outer");
            GuildBadgeContent content = UnityHelper.CreateContent<GuildBadgeContent>(loader, "UI/Components/Guild/GuildBadgeContent", outer.transform);
            Assert.Same(outer.transform, content.transform.parent);
            Assert.Equal(6, content.listBadge.Count);
            Assert.All(content.listBadge, badge => Assert.Same(content.transform, badge.transform.parent.parent));

            int chosen = 0;
            content.Show(id => chosen = id);
            GameObject third = content.listBadge[2].gameObject;
            UIEventListener.Get(third).onClick(third);
            Assert.Equal(3, chosen);
            Assert.False(content.gameObject.activeSelf);
            UnityEngine.Object.Destroy(outer);
        }

        [Fact]
        public void WindowManagerOpensWindowsOnItsRootAndTheReturnButtonClosesTheTopOne()
        {
            var events = new List<string>();
            Action<WindowType, bool> listener = (type, open) => events.Add(type + (open ? "+" : "-"));
            WindowManager.OnWindowOpenOrClose += listener;
            try
            {
                // Asked for before the root exists, the window waits for OpenWillOpenWindow.
                WindowManager.OpenWindow(WindowType.HeroList);
                Assert.False(WindowManager.HasOpenedWindow);
                WindowManager.CreateNUUIRoot(0);
                WindowManager.OpenWillOpenWindow();
                Assert.NotNull(GameObject.Find("NGUIRoot/HeroList"));
                WindowManager.OpenWindow(WindowType.God, -1, 1);

                GameObject back = WindowManager.ReturnButton.gameObject;
                UIEventListener.Get(back).onClick(back);
                Assert.Null(GameObject.Find("NGUIRoot/God"));
                Assert.True(WindowManager.HasOpenedWindow);
                UIEventListener.Get(back).onClick(back);
                Assert.False(WindowManager.HasOpenedWindow);
                Assert.Equal(new[] { "HeroList+", "God+", "God-", "HeroList-" }, events);

                // The novice marker sits on the return button and goes on a return with no window.
                var marker = new GameObject("exit");
                marker.AddComponent<NoviceExitDoor>();
                PlayerLoop.Frame();
                Assert.Same(WindowManager.ReturnButton.transform, marker.transform.parent);
                UIEventListener.Get(back).onClick(back);
                Assert.True(marker == null);
            }
            finally
            {
                WindowManager.OnWindowOpenOrClose -= listener;
            }
        }

        [Fact]
        public void RewardIconShowsItemsGameValuesAndCounts()
        {
            SourceCache<ItemSource>.Renew(new List<ItemSource> { new ItemSource { ItemID = 7, Icon = "sword", Rarity = Rarity.Epic } });
            var go = new GameObject("icon");
            ItemIcon icon = go.AddComponent<ItemIcon>();
            icon.spIcon = Make<UISprite>("icon", go);
            icon.spFrame = Make<UISprite>("frame", go);
            icon.txtNum = Make<UILabel>("num", go);
            var rewards = new List<ItemReward>
            {
                new ItemReward { ItemID = 7, Number = 2 },
                new ItemReward { ValueType = GameValueType.Money, Number = 123456 },
            };
            GameValue money = Assert.Single(GameValueHelper.ToGameValueList(rewards));
            Assert.Equal(GameValueType.Money, money.Type);
            Assert.Equal(123456, money.Value);

            icon.NeedNum = true;
            icon.SetData(new Item(7, 2));
            Assert.Equal("sword", icon.spIcon.spriteName);
            Assert.Equal(UIHelper.GetColorByRarity(Rarity.Epic), icon.spFrame.color);
            Assert.Equal("2", icon.txtNum.text);

            icon.NeedNum = false;
            icon.SetGameValue(money);
            Assert.Equal("Money", icon.spIcon.spriteName);
            Assert.False(icon.txtNum.gameObject.activeSelf);
            icon.SetItemNumber("x" + MathHelper.ToDigital(money.Value));
            Assert.Equal("x123K", icon.txtNum.text);
            Assert.True(icon.txtNum.gameObject.activeSelf);
            Assert.Equal("99999", MathHelper.ToDigital(99999));
            SourceCache<ItemSource>.Renew(new List<ItemSource>());
            UnityEngine.Object.Destroy(go);
        }

        [Fact]
        public void RowPartsShowTheBossTheGamerAndADisabledButton()
        {
            var root = new GameObject("row");
            EnemyIcon boss = Make<EnemyIcon>("boss", root);
            boss.spIcon = Make<UISprite>("icon", boss.gameObject);
            boss.txtLevel = Make<UILabel>("lv", boss.gameObject);
            boss.listStar = Enumerable.Range(0, 5).Select(i => Make<UISprite>("star" + i, boss.gameObject)).ToList();
            boss.SetMobData(new MobSource { Icon = "dragon" }, 30, 3);
            Assert.Equal("dragon", boss.spIcon.spriteName);
            Assert.Equal("Lv.30", boss.txtLevel.text);
            Assert.Equal(3, boss.listStar.Count(s => s.gameObject.activeSelf));

            GamerAvatarIcon avatar = Make<GamerAvatarIcon>("avatar", root);
            avatar.txtLevel = Make<UILabel>("lv", avatar.gameObject);
            avatar.SetSocialGamer(new SocialGamer { Level = 12 }, true);
            Assert.Equal("Lv.12", avatar.txtLevel.text);
            Assert.True(avatar.txtLevel.gameObject.activeSelf);
            avatar.SetSocialGamer(null, true);
            Assert.False(avatar.gameObject.activeSelf);

            ButtonBase button = Make<ButtonBase>("button", root);
            UISprite background = button.gameObject.AddComponent<UISprite>();
            background.color = red;
            var presses = new List<bool>();
            button.PressFunc = presses.Add;
            button.SetButtonEnable(false, false, true);
            Assert.True(button.gameObject.activeSelf);
            Assert.NotEqual(red, background.color);
            Press(button, true);
            Assert.Empty(presses);
            button.SetButtonEnable(true, false, true);
            Assert.Equal(red, background.color);
            Press(button, true);
            Assert.Equal(new[] { true }, presses);
            UnityEngine.Object.Destroy(root);
        }

        [Fact]
        public void TipsAndTheRecordLabelShowTheirData()
        {
            var tipObject = new GameObject("tip4");
            tipObject.SetActive(false);
            Tip4 tip = tipObject.AddComponent<Tip4>();
            tip.TitleLabel = Make<UILabel>("title", tipObject);
            tip.DescriptionLabel = Make<UILabel>("desc", tipObject);
            tip.TitleLabel.color = red;
            tipObject.SetActive(true);
            tip.SetTip("[ffcc00]Boss[-]", "Strong");
            Assert.Equal(Color.white, tip.TitleLabel.color);
            Assert.Equal("Strong", tip.DescriptionLabel.text);
            tip.SetTip("Plain", "Weak");
            Assert.Equal(red, tip.TitleLabel.color);
            tip.RenewTips("Weaker");
            Assert.Equal("Plain", tip.TitleLabel.text);
            Assert.Equal("Weaker", tip.DescriptionLabel.text);

            var normalObject = new GameObject("normal");
            NormalTip normal = normalObject.AddComponent<NormalTip>();
            normal.tableOuter = Make<UITable>("table", normalObject);
            UILabel first = Make<UILabel>("first", normal.tableOuter.gameObject);
            normal.txtDesc = Make<UILabel>("desc", normal.tableOuter.gameObject);
            normal.SetText("Hello");
            Assert.Equal("Hello", normal.txtDesc.text);
            Assert.Equal(-first.height, normal.txtDesc.transform.localPosition.y);

            var texts = LanguageManager.Pack.GlobalTranslationTable;
            texts["Msg_ZCHDJL"] = "{0} won {1} {2}";
            try
            {
                var labelObject = new GameObject("record");
                labelObject.AddComponent<UILabel>();
                labelObject.AddComponent<CatchMoneyRecoredLabel>().SetData(new RMBBuyRMBRecord { GamerName = "Ann", Reward = 50 });
                Assert.Equal("Ann won 50 RMB", labelObject.GetComponent<UILabel>().text);
                UnityEngine.Object.Destroy(labelObject);
            }
            finally
            {
                texts.Remove("Msg_ZCHDJL");
            }
            UnityEngine.Object.Destroy(tipObject);
            UnityEngine.Object.Destroy(normalObject);
        }
    }
}
