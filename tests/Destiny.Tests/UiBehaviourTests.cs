using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Destiny.Tests
{
    public class UiBehaviourTests
    {
        /// <summary>
        /// Each frame is preceded by a 5 ms sleep so that time-based components see real time pass.
        /// </summary>
        private static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Thread.Sleep(5);
                PlayerLoop.Frame();
            }
        }

        private static T Make<T>(string name, GameObject parent) where T : Component
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go.AddComponent<T>();
        }

        private static List<ItemIcon> Icons(UIGrid grid, int count)
        {
            return Enumerable.Range(0, count).Select(i =>
            {
                ItemIcon icon = Make<ItemIcon>("icon" + i, grid.gameObject);
                icon.spIcon = Make<UISprite>("sprite", icon.gameObject);
                icon.txtNum = Make<UILabel>("num", icon.gameObject);
                return icon;
            }).ToList();
        }

        /// <summary>
        /// These are the request types sent and still waiting for an answer.
        /// </summary>
        private static List<GameRequestType> Tracked()
        {
            return GameClient.Instance().UnResponsedRequestTable.Values.Select(r => (GameRequestType)r.Type).ToList();
        }

        /// <summary>
        /// Records the two notices in the order they arrive. It receives them only while bound to
        /// ClientNotifier.
        /// </summary>
        private class TownNotices
        {
            public List<GameLogType> Seen = new List<GameLogType>();

            [Observer(GameLogType.ClientGameViewInitialize)]
            public void OnView(GameEvent e) { Seen.Add(GameLogType.ClientGameViewInitialize); }

            [Observer(GameLogType.ClientMainTownLoadNotify)]
            public void OnTown(GameEvent e) { Seen.Add(GameLogType.ClientMainTownLoadNotify); }
        }

        [Fact]
        public void AnimationSpritePlaysOnceAndStopsWithoutLoop()
        {
            var go = new GameObject("anim");
            SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
            var sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
            AnimationSprite anim = go.AddComponent<AnimationSprite>();
            anim.sprites = sprites;
            // At 1000 fps every 5 ms frame covers several sprite times, so six frames run past the
            // end. Without looping, the animation has to stay on the last sprite.
            anim.fps = 1000;

            Frames(6);
            for (int i = 0; i < 4; i++)
            {
                Frames(1);
                Assert.Same(sprites[2], renderer.sprite);
            }
            Object.Destroy(go);
        }

        [Fact]
        public void AnimatorTestPlaysTheStateSetAtRunTimeAndGrayAndBoomSetsItsMaterial()
        {
            var go = new GameObject("model");
            go.AddComponent<Animator>();
            AnimatorEx ani = go.AddComponent<AnimatorEx>();
            AnimatorTest test = go.AddComponent<AnimatorTest>();
            UITexture texture = Make<UITexture>("texture", go);
            texture.mainTexture = new Texture2D();
            GrayAndBoom effect = texture.gameObject.AddComponent<GrayAndBoom>();
            effect.gray = true;
            effect.bloom = 0.3f;
            // On the first frame Idle plays and the material gets its values.
            PlayerLoop.Frame();
            Assert.Equal("Idle", ani.state);
            Assert.Equal((0f, 0.3f), (texture.DynamicMat.GetFloat("_gray"), texture.DynamicMat.GetFloat("_uvOffset")));
            // A state set at run time plays on the next frame. Attack plays as the "Attack01"
            // state.
            test.CurrentState = (int)ANimatorState.Attack;
            PlayerLoop.Frame();
            Assert.Equal("Attack01", ani.state);
            test.CurrentState = (int)ANimatorState.Run;
            PlayerLoop.Frame();
            Assert.Equal("Run", ani.state);
            Object.Destroy(go);
        }

        [Fact]
        public void InviteRowCountsDownOnTheReInviteButtonThenOffersTheInviteAgain()
        {
            PlayerLoop.Frame();
            var timers = new GameObject("timers");
            // TimerControl drives the re-invite countdown. Without it the invite button never
            // comes back.
            timers.AddComponent<TimerControl>();
            var go = new GameObject("invite");
            RaidBossInvitePlayerItem row = go.AddComponent<RaidBossInvitePlayerItem>();
            row.iconAvatar = Make<GamerAvatarIcon>("avatar", go);
            row.iconAvatar.txtLevel = Make<UILabel>("lv", row.iconAvatar.gameObject);
            row.btnInvite = Make<ButtonBase>("invite", go);
            row.btnReInvite = Make<ButtonBase>("reinvite", go);
            row.btnReInvite.txtNum = Make<UILabel>("num", row.btnReInvite.gameObject);
            UISprite reInviteSprite = row.btnReInvite.gameObject.AddComponent<UISprite>();

            var friend = new RaidBossInvite_UI { FriendGamer = new SocialGamer { Level = 9 }, GamerID = Guid.NewGuid() };
            row.SetData(friend);
            Assert.Equal("Lv.9", row.iconAvatar.txtLevel.text);
            Assert.Equal(friend.GamerID, row.ItemGamerID);
            Assert.True(row.btnInvite.gameObject.activeSelf);
            Assert.False(row.btnReInvite.gameObject.activeSelf);

            // A time 1.5 s ahead shows as "1s", since only whole seconds are shown.
            row.RenewData(new RaidBossInvite_UI { NextInviteTime = TimeHelper.Now.AddSeconds(1.5) });
            Assert.False(row.btnInvite.gameObject.activeSelf);
            Assert.Equal("1s", row.btnReInvite.txtNum.text);
            // Greyed while it was hidden, it is drawn grey.
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1f), reInviteSprite.color);
            // When the time is up, the invite button returns, the count is cleared and the
            // re-invite button is hidden.
            Assert.True(PlayerLoop.RunUntil(() => row.btnInvite.gameObject.activeSelf, 3));
            Assert.Equal("", row.btnReInvite.txtNum.text);
            Assert.False(row.btnReInvite.gameObject.activeSelf);
            Object.Destroy(go);
            Object.Destroy(timers);
        }

        [Fact]
        public void JoinRowShowsTheBossItsLiveHealthAndOneJoinButtonAndAsksForTheBossOnJoin()
        {
            List<MobSource> mobs = SourceCache<MobSource>.GetSourceList();
            List<RaidBossSource> bosses = SourceCache<RaidBossSource>.GetSourceList();
            // The source caches are static. Their lists are saved above and restored at the end so
            // that other tests see their own tables.
            SourceCache<MobSource>.Renew(new List<MobSource> { new MobSource { MobID = 40, Icon = "ogre" } });
            SourceCache<RaidBossSource>.Renew(new List<RaidBossSource> { new RaidBossSource { RaidBossID = 3, Name = "Ogre King", MobID = 40 } });
            var go = new GameObject("join");
            RaidBossJoinInviteItem row = go.AddComponent<RaidBossJoinInviteItem>();
            row.iconBoss = Make<EnemyIcon>("boss", go);
            row.iconBoss.spIcon = Make<UISprite>("icon", row.iconBoss.gameObject);
            row.txtBossName = Make<UILabel>("name", go);
            row.txtHPValue = Make<UILabel>("hp", go);
            row.txtBossLV = Make<UILabel>("lv", go);
            row.btnJoin = Make<ButtonBase>("join", go);
            row.btnJoinMax = Make<ButtonBase>("max", go);
            row.spDeadout = Make<UISprite>("dead", go);
            var invite = new RaidBossInvite { UniqueID = Guid.NewGuid(), RaidBossID = 3, Level = 20, StarLevel = 2 };

            row.SetData(invite);
            // A new row shows full health, "100%", before any display arrives.
            Assert.Equal(new[] { "ogre", "Ogre King", "Lv.20", "100%" }, new[] { row.iconBoss.spIcon.spriteName, row.txtBossName.text, row.txtBossLV.text, row.txtHPValue.text });
            // A dead boss told before the row's first frame: its Start must not bring a button back.
            row.RenewSimpleDisplay(new RaidBossSimpleDisplay { IsDead = true });
            PlayerLoop.Frame();
            Assert.True(row.spDeadout.gameObject.activeSelf);
            Assert.False(row.btnJoin.gameObject.activeSelf || row.btnJoinMax.gameObject.activeSelf);
            // HPPercent is a fraction shown with two decimals: 0.4567 becomes "45.67%". IsMax
            // swaps the join button for the max button and clears the dead mark.
            row.RenewSimpleDisplay(new RaidBossSimpleDisplay { HPPercent = 0.4567, IsMax = true });
            Assert.Equal("45.67%", row.txtHPValue.text);
            Assert.True(row.btnJoinMax.gameObject.activeSelf && !row.btnJoin.gameObject.activeSelf && !row.spDeadout.gameObject.activeSelf);
            row.RenewSimpleDisplay(new RaidBossSimpleDisplay { HPPercent = 0.5 });
            Assert.True(row.btnJoin.gameObject.activeSelf && !row.btnJoinMax.gameObject.activeSelf);

            Guid clicked = Guid.Empty;
            row.InviteClick = id => clicked = id;
            // The table is cleared so that the only tracked request is the one sent by the click.
            GameClient.Instance().UnResponsedRequestTable.Clear();
            GameObject join = row.btnJoin.gameObject;
            UIEventListener.Get(join).onClick(join);
            Assert.Equal(invite.UniqueID, clicked);
            RequestData request = Assert.Single(GameClient.Instance().UnResponsedRequestTable.Values);
            Assert.Equal((int)GameRequestType.QueryRaidBossDisplay, request.Type);
            // The join click passes the invite's id to InviteClick and asks for the boss display
            // with that id as its only value.
            Assert.Equal(new List<string> { invite.UniqueID.ToString() }, request.VarTable);
            GameClient.Instance().UnResponsedRequestTable.Clear();
            SourceCache<MobSource>.Renew(mobs);
            SourceCache<RaidBossSource>.Renew(bosses);
            Object.Destroy(go);
        }

        [Fact]
        public void RecipeRowShowsTheIconOfTheHeroItMakes()
        {
            List<MobSource> mobs = SourceCache<MobSource>.GetSourceList();
            List<HeroSource> heroes = SourceCache<HeroSource>.GetSourceList();
            SourceCache<MobSource>.Renew(new List<MobSource> { new MobSource { MobID = 40, Icon = "knight" } });
            SourceCache<HeroSource>.Renew(new List<HeroSource> { new HeroSource { HeroID = 5, MobID = 40 } });
            var go = new GameObject("recipe");
            HeroRecipeItem row = go.AddComponent<HeroRecipeItem>();
            row.IconItem = Make<HeroContentItem>("hero", go);
            row.IconItem.spIcon = Make<UISprite>("icon", row.IconItem.gameObject);
            // The icon comes through the hero's mob: hero 5 leads to mob 40, whose icon is
            // "knight".
            row.SetData(new HeroRecipeSource { TargetHeroID = 5 });
            Assert.Equal("knight", row.IconItem.spIcon.spriteName);
            SourceCache<MobSource>.Renew(mobs);
            SourceCache<HeroSource>.Renew(heroes);
            Object.Destroy(go);
        }

        [Fact]
        public void RewardRowsShowTheirRankBandStripeAndRewardsAndHideTheIconsLeftOver()
        {
            List<ItemSource> items = SourceCache<ItemSource>.GetSourceList();
            SourceCache<ItemSource>.Renew(new List<ItemSource> { new ItemSource { ItemID = 7, Icon = "sword" } });
            var texts = LanguageManager.Pack.GlobalTranslationTable;
            texts["Msg_DJM"] = "Rank {0}";
            var rewards = new List<ItemReward> { new ItemReward { ItemID = 7, Number = 2 }, new ItemReward { ValueType = GameValueType.Money, Number = 1500 } };
            var go = new GameObject("rows");
            try
            {
                RaidBossPointRewardItem point = Make<RaidBossPointRewardItem>("point", go);
                point.txtRank = Make<UILabel>("rank", point.gameObject);
                point.spBottom = Make<UISprite>("bottom", point.gameObject);
                point.gridRewardOuter = Make<UIGrid>("grid", point.gameObject);
                point.listRewardIcon = Icons(point.gridRewardOuter, 4);
                // Group is the last rank of the band and the previous row's Group ends the band
                // before it, so 3 and 10 give "4-10". The stripe alpha follows the row index: 1
                // gives 0.3 here and 2 gives 0.2 below.
                point.SetData(new RaidBossRankReward_UI { Group = 10, RewardList = rewards }, 1, new RaidBossRankReward_UI { Group = 3 });
                Assert.Equal("Rank 4-10", point.txtRank.text);
                Assert.Equal(0.3f, point.spBottom.alpha);
                List<ItemIcon> icons = point.listRewardIcon;
                // The value reward is shown before the item even though it is listed second, and
                // counts take an "x" prefix.
                Assert.Equal(new[] { "Money", "x1500", "sword", "x2" }, new[] { icons[0].spIcon.spriteName, icons[0].txtNum.text, icons[1].spIcon.spriteName, icons[1].txtNum.text });
                // Icons left over in the pool are hidden.
                Assert.Equal(new[] { true, true, false, false }, icons.Select(i => i.gameObject.activeSelf));
                // Shown icons are laid out one cell width apart.
                Assert.Equal(point.gridRewardOuter.cellWidth, icons[1].transform.localPosition.x);
                // Rewards that fill the whole pool use its last icon too.
                point.listRewardIcon = icons.Take(2).ToList();
                point.SetData(new RaidBossRankReward_UI { Group = 4, RewardList = rewards }, 2, new RaidBossRankReward_UI { Group = 3 });
                // A band of a single rank, with 3 before it and 4 here, shows one number.
                Assert.Equal("Rank 4", point.txtRank.text);
                Assert.Equal(0.2f, point.spBottom.alpha);
                Assert.True(icons[1].gameObject.activeSelf);

                RaidBossRewardItem ladder = Make<RaidBossRewardItem>("ladder", go);
                ladder.txtLadder = Make<UILabel>("rank", ladder.gameObject);
                ladder.gridRewardOuter = Make<UIGrid>("grid", ladder.gameObject);
                ladder.listRewardIcon = Icons(ladder.gridRewardOuter, 2);
                // With no previous row the band starts at rank 1.
                ladder.SetData(new RaidBossRankReward_UI { Group = 5, RewardList = rewards }, 0, null);
                Assert.Equal("Rank 1-5", ladder.txtLadder.text);
                Assert.True(ladder.listRewardIcon.All(i => i.gameObject.activeSelf));
                ladder.SetData(new RaidBossRankReward_UI { Group = 6, RewardList = rewards.Take(1).ToList() }, 1, new RaidBossRankReward_UI { Group = 5 });
                Assert.Equal("Rank 6", ladder.txtLadder.text);
                Assert.Equal("sword", ladder.listRewardIcon[0].spIcon.spriteName);
                Assert.False(ladder.listRewardIcon[1].gameObject.activeSelf);
            }
            finally
            {
                texts.Remove("Msg_DJM");
                SourceCache<ItemSource>.Renew(items);
                Object.Destroy(go);
            }
        }

        [Fact]
        public void ActivityRewardShowsItsItemOrHidesForAnUnknownOne()
        {
            List<ItemSource> items = SourceCache<ItemSource>.GetSourceList();
            var elixir = new ItemSource { ItemID = 9, Name = "Elixir", Icon = "elixir", Rarity = Rarity.Rare, Type = ItemType.Reagent };
            elixir.Description = "Heals";
            SourceCache<ItemSource>.Renew(new List<ItemSource> { elixir });
            var texts = LanguageManager.Pack.GlobalTranslationTable;
            texts["Reagent"] = "Material";
            var go = new GameObject("reward");
            try
            {
                ActivityShowRewardItem reward = go.AddComponent<ActivityShowRewardItem>();
                reward.itemIcon = Make<ItemIcon>("icon", go);
                reward.itemIcon.spIcon = Make<UISprite>("sprite", reward.itemIcon.gameObject);
                reward.itemIcon.txtNum = Make<UILabel>("num", reward.itemIcon.gameObject);
                reward.txtName = Make<UILabel>("name", go);
                reward.txtType = Make<UILabel>("type", go);
                reward.txtDesc = Make<UILabel>("desc", go);
                reward.ItemID = 9;
                reward.SetData();
                // A single item shows a count of "1". The type name comes from the translation
                // table.
                Assert.Equal(new[] { "Elixir", "Material", "Heals", "elixir", "1" }, new[] { reward.txtName.text, reward.txtType.text, reward.txtDesc.text, reward.itemIcon.spIcon.spriteName, reward.itemIcon.txtNum.text });
                Assert.True(reward.itemIcon.txtNum.gameObject.activeSelf);
                Assert.Equal(UIHelper.GetColorByRarity(Rarity.Rare), reward.txtName.color);

                // An unknown item hides the whole row and leaves the texts it showed before.
                reward.ItemID = 10;
                reward.SetData();
                Assert.False(go.activeSelf);
                Assert.Equal("Elixir", reward.txtName.text);
            }
            finally
            {
                texts.Remove("Reagent");
                SourceCache<ItemSource>.Renew(items);
                Object.Destroy(go);
            }
        }

        [Fact]
        public void NoviceTalkShowsItsLineOverTheGuideRootAndGoesOnTheHideNotice()
        {
            bool iphoneX = LocalCache.IsIPhoneXScreen;
            LocalCache.IsIPhoneXScreen = false;
            var root = new GameObject("guide");
            UIRoot uiRoot = root.AddComponent<UIRoot>();
            Camera camera = Make<Camera>("camera", root);
            // The camera starts off. Refresh has to turn it on and make it clear depth only.
            camera.enabled = false;
            var talkObject = new GameObject("talk");
            talkObject.transform.parent = root.transform;
            talkObject.SetActive(false);
            NoviceTalk talk = talkObject.AddComponent<NoviceTalk>();
            talk.ContentLabel = Make<UILabel>("text", talkObject);
            talk.Tween = talkObject.AddComponent<TweenAlpha>();
            try
            {
                talk.Refresh("Tap the hero");
                Assert.True(talkObject.activeSelf);
                Assert.Equal("Tap the hero", talk.ContentLabel.text);
                // The tween is set to its end, so the line shows at once.
                Assert.Equal(1f, talk.Tween.tweenFactor);
                Assert.True(camera.enabled && camera.clearFlags == CameraClearFlags.Depth);
                PlayerLoop.Frame();
                // After one frame the guide root is constrained to 750 × 1334 and fits by height.
                Assert.Equal((750, 1334, UIRoot.Scaling.Constrained), (uiRoot.manualWidth, uiRoot.manualHeight, uiRoot.scalingStyle));
                Assert.True(uiRoot.fitHeight && !uiRoot.fitWidth);

                // The hide notice destroys the talk. Unity's == null is true for a destroyed
                // object. The camera stays under the guide root.
                ClientNotifier.GetInstance().NotifyAll(GameLogType.NoviceTalkHide);
                Assert.True(talk == null);
                Assert.Same(root.transform, camera.transform.parent);
            }
            finally
            {
                LocalCache.IsIPhoneXScreen = iphoneX;
                Object.Destroy(root);
            }
        }

        [Fact]
        public void MainTownStepsTheLoadingBarThenAnnouncesTheTownLoadedFromTheFirstScene()
        {
            string scene = LoadManager.loadedLevelName, lastScene = LoadManager.LastScene;
            int progress = LoadManager.LoadRoot.GetProgress();
            GameObject uiRoot = GameObject.Find("NGUIRoot");
            var notices = new TownNotices();
            ClientNotifier.GetInstance().Bind(notices);
            var go = new GameObject("town");
            try
            {
                // Coming from the first scene is what makes the town send its load notice.
                LoadManager.loadedLevelName = SceneType.FirstLoad.ToString();
                LoadManager.LoadScene(SceneType.MainTown, WindowType.None);
                LoadManager.SetProgress(20);
                go.AddComponent<MainTown>();
                var seen = new List<int>();
                Assert.True(PlayerLoop.RunUntil(() =>
                {
                    seen.Add(LoadManager.LoadRoot.GetProgress());
                    return notices.Seen.Count == 2;
                }, 3));
                // Distinct is used because a value can stay over several frames. The bar must pass
                // through exactly these steps in this order.
                Assert.Equal(new[] { 50, 60, 70, 100 }, seen.Distinct());
                Assert.False(LoadManager.IsLoading);
                Assert.Equal(new[] { GameLogType.ClientGameViewInitialize, GameLogType.ClientMainTownLoadNotify }, notices.Seen);
            }
            finally
            {
                ClientNotifier.GetInstance().Unbind(notices);
                Object.Destroy(go);
                // NGUIRoot is destroyed only if this test created it.
                if (uiRoot == null)
                {
                    Object.Destroy(GameObject.Find("NGUIRoot"));
                }
                LoadManager.loadedLevelName = scene;
                LoadManager.LastScene = lastScene;
                LoadManager.SetProgress(progress, false);
            }
        }

        /// <summary>
        /// The object is created inactive so setRoundScreen and fitHeight are set before UIRootFix
        /// first runs. Two frames give it time to apply the fit.
        /// </summary>
        private static UIRoot FitRoot(int width, int height, bool round)
        {
            Screen.width = width;
            Screen.height = height;
            var go = new GameObject("root");
            go.SetActive(false);
            UIRoot root = go.AddComponent<UIRoot>();
            root.fitHeight = false;
            go.AddComponent<UIRootFix>().setRoundScreen = round;
            go.SetActive(true);
            Frames(2);
            Object.Destroy(go);
            return root;
        }

        [Fact]
        public void UIRootFixFitsWideScreensByHeightTallOnesByWidthAndRoundOnesOnlyWhereAsked()
        {
            bool iphoneX = LocalCache.IsIPhoneXScreen, wide = LocalCache.IsWidthScreen, round = LocalCache.IsRoundScreen;
            LocalCache.IsRoundScreen = false;
            try
            {
                // A 1280 × 720 landscape screen fits by height and counts as a wide screen.
                UIRoot root = FitRoot(1280, 720, false);
                Assert.True(root.fitHeight && !root.fitWidth && LocalCache.IsWidthScreen && !LocalCache.IsIPhoneXScreen);
                // A 1125 × 2436 screen fits by width and is taken as an iPhone X screen.
                root = FitRoot(1125, 2436, false);
                Assert.True(root.fitWidth && !root.fitHeight && LocalCache.IsIPhoneXScreen && !LocalCache.IsWidthScreen);

                // The flag is cleared so the tall screen's result does not carry into the
                // round-screen checks.
                LocalCache.IsIPhoneXScreen = false;
                // A 1668 × 2396 screen counts as round. Unless setRoundScreen is asked for, it
                // gets no fit and keeps a manualWidth of 1280. With it, the screen fits by width
                // at 1000.
                root = FitRoot(1668, 2396, false);
                Assert.True(LocalCache.IsRoundScreen);
                Assert.True(!root.fitWidth && !root.fitHeight && root.manualWidth == 1280);
                root = FitRoot(1668, 2396, true);
                Assert.True(root.fitWidth && !root.fitHeight);
                Assert.Equal(1000, root.manualWidth);
            }
            finally
            {
                // Screen size and the screen flags are static and are put back for the other
                // tests.
                Screen.width = 1280;
                Screen.height = 720;
                LocalCache.IsIPhoneXScreen = iphoneX;
                LocalCache.IsWidthScreen = wide;
                LocalCache.IsRoundScreen = round;
            }
        }

        [Fact]
        public void CameraShakeMovesTheCameraAndSettlesBackAtRest()
        {
            var cameraObject = new GameObject("camera");
            cameraObject.AddComponent<Camera>();
            Transform camera = Camera.main.transform;
            Vector3 rest = camera.localPosition;
            PlayerLoop.Frame();
            CameraShake shake = CameraShake.Instance;
            shake.Shake(0.1f, 0, 0.2f, 0.5f, 50f, 3);
            bool moved = false;
            // The camera must move at least once while shaking and end exactly at its rest
            // position.
            Assert.True(PlayerLoop.RunUntil(() =>
            {
                moved |= camera.localPosition != rest;
                return !shake.IsShaking();
            }, 2));
            Assert.True(moved);
            Assert.Equal(rest, camera.localPosition);
            Object.Destroy(shake.gameObject);
            Object.Destroy(cameraObject);
        }

        [Fact]
        public void ConfirmRunsAFreeCostAtOnceSendsAShortGamerToTheShopShowsTheCostAndItsButtonsAnswer()
        {
            LocalGamer gamer = LocalCache.Gamer;
            LocalCache.Gamer = new LocalGamer();
            LocalCache.Gamer.ValueList.Add(new GameValue(GameValueType.RMB, 5));
            int done = 0;
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                // With a cost of 0 the action runs at once and no panel opens.
                Confirm.Show("Buy", "gem", GameValueType.RMB, 0, () => done++);
                Assert.Equal(1, done);
                // A cost of 6 is more than the 5 RMB owned. No panel opens, the action does not
                // run, and the RMB shop is opened as a shortage.
                Confirm.Show("Buy", "gem", GameValueType.RMB, 6, () => done++);
                Assert.Null(Object.FindObjectOfType<RmbCostConfirmPanel>());
                // A cost of 3 can be paid, so the panel opens and shows that cost.
                Confirm.Show("Buy", "gem", GameValueType.RMB, 3);
            }
            finally
            {
                Console.SetOut(stdout);
                LocalCache.Gamer = gamer;
            }
            // done stays 1 because neither the short call nor the shown panel ran its action.
            Assert.Equal(1, done);
            Assert.Contains("UIManager.OpenRMBShop shortage=True", output.ToString());
            ItemIcon cost = CacheManager.Confirm__rmbCostConfirmPanel.costIcon;
            Assert.Equal(new[] { "RMB", "3" }, new[] { cost.spIcon.spriteName, cost.txtNum.text });
            Object.Destroy(CacheManager.Confirm__rmbCostConfirmPanel.gameObject);

            // OK adds 1 and Cancel adds 10. Clicking Cancel takes done from 1 to 11, and the OK of
            // the next dialog adds 100 for 111.
            Confirm.Show("Sell", "Sure?", () => done++, () => done += 10, "Yes", "No");
            ConfirmPanel panel = CacheManager.Confirm__confirmPanel;
            Assert.True(Confirm.IsAlertDisplay);
            Assert.Same(UIManager.Root, panel.transform.parent);
            Assert.Equal(new[] { "Sell", "Sure?", "Yes", "No" }, new[] { panel.txtTitle.text, panel.txtContent.text, panel.txtBtnOk.text, panel.txtBtnCancel.text });
            // A dialog with no cost hides the cost icon.
            Assert.False(panel.costIcon.gameObject.activeSelf);
            PlayerLoop.Frame();
            // NGUI calls the pressed object's listener.
            GameObject cancel = panel.btnCancel.gameObject;
            UIEventListener.Get(cancel).onClick(cancel);
            Assert.Equal(11, done);
            Assert.False(Confirm.IsAlertDisplay);
            Confirm.Show("Sell", "Sure?", () => done += 100);
            GameObject ok = panel.btnOk.gameObject;
            UIEventListener.Get(ok).onClick(ok);
            Assert.Equal(111, done);
            Assert.False(Confirm.IsAlertDisplay);

            // A layer set while the dialog shows moves that dialog, hidden parts too; the next
            // dialog puts them all back.
            Confirm.Show("Sell", "Sure?", () => done++);
            Confirm.SetConfirmLayer(9, 10, 0);
            Assert.True(Confirm.IsAlertDisplay);
            Assert.Same(panel, CacheManager.Confirm__confirmPanel);
            Assert.Equal((9, 9, 10f), (panel.txtTitle.gameObject.layer, panel.costIcon.gameObject.layer, panel.transform.localPosition.x));
            panel.CloseConfirm();
            Confirm.Show("Buy", "gem", GameValueType.Money, 3);
            // The next dialog puts every part back on the NGUI layer.
            Assert.Equal((Layer.NGUI, Layer.NGUI), (panel.txtTitle.gameObject.layer, panel.costIcon.gameObject.layer));
            Object.Destroy(panel.gameObject);
        }

        [Fact]
        public void TimeOutDoFiresOnceAfterItsTime()
        {
            float start = Time.realtimeSinceStartup;
            PlayerLoop.Frame();
            var go = new GameObject("timers");
            go.AddComponent<TimerControl>();
            int fired = 0;
            // The timeout must fire only after at least one second of real time, and only once.
            // The extra wait below gives it time to fire twice if it were going to.
            TimerManager.AddTimeOutDo(1, () => fired++);
            Assert.True(PlayerLoop.RunUntil(() => fired > 0, 3));
            Assert.True(Time.realtimeSinceStartup - start >= 1f);
            PlayerLoop.RunUntil(() => fired > 1, 1.2f);
            Assert.Equal(1, fired);
            Object.Destroy(go);

            // A repeating task runs every Interval ticks, the first time and after.
            var every3 = new TimerAction(3, () => fired++);
            for (int i = 0; i < 5; i++)
            {
                every3.TimerTick++;
            }
            // fired was already 1. Ticks 1 to 5 add one run, at tick 3, and tick 6 adds the next.
            Assert.Equal(2, fired);
            every3.TimerTick++;
            Assert.Equal(3, fired);
        }

        [Fact]
        public void RendererBecameHidesTheChildrenOffScreenAndShowsThemAgain()
        {
            var go = new GameObject("far");
            go.AddComponent<Renderer>();
            RendererBecame became = go.AddComponent<RendererBecame>();
            var child = new GameObject("model");
            child.transform.parent = go.transform;
            // The engine calls these as the renderer leaves and enters a camera's view; it has to
            // stay on to be told.
            typeof(RendererBecame).GetMethod("OnBecameInvisible", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(became, null);
            // Only the children are hidden. The object itself stays active.
            Assert.True(go.activeSelf);
            Assert.False(child.activeSelf);
            typeof(RendererBecame).GetMethod("OnBecameVisible", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(became, null);
            Assert.True(child.activeSelf);
            Object.Destroy(go);
        }

        [Fact]
        public void DataListenerAsksTheServerTimeAfterAShortPauseAndQuitsTheGamerAfterALongOne()
        {
            LocalGamer gamer = LocalCache.Gamer;
            // The pause times, scene and caches are static. They are saved here and restored in
            // the finally block.
            double delay = GlobalVar.AppPauseDelayMinutes, logout = GlobalVar.AppPauseLogoutMinutes;
            string scene = LoadManager.loadedLevelName;
            var chapters = LocalCache.DicCopyChapterTable;
            MethodInfo pause = typeof(DataListener).GetMethod("OnApplicationPause", BindingFlags.Instance | BindingFlags.NonPublic);
            var go = new GameObject("data");
            DataListener listener = go.AddComponent<DataListener>();
            LocalGamer playing = new LocalGamer { GamerID = Guid.NewGuid().ToString() };
            LocalCache.Gamer = playing;
            GlobalVar.AppPauseDelayMinutes = 0;
            // 0.002 minutes is 0.12 s. The back-to-back pause below stays under it, while the 200
            // ms sleep goes over it.
            GlobalVar.AppPauseLogoutMinutes = 0.002;
            GameClient.Instance().UnResponsedRequestTable.Clear();
            try
            {
                // A server time with no pause pending (as after a relogin) renews no day.
                PlayerLoop.Frame();
                var router = new GameObject("router");
                // The route table lets ProcessMessage deliver RefreshServerTime to its handler.
                router.AddComponent<ClientModule>().InitializeDispatcherRouteTable();
                playing.DailyBuyMoneyTimes = 2;
                var time = new Message(GameLogType.RefreshServerTime);
                time.Dat.Add(DateTime.Now);
                GameClient.Instance().ProcessMessage(time);
                Object.Destroy(router);
                Assert.Equal(2, playing.DailyBuyMoneyTimes);

                pause.Invoke(listener, new object[] { true });
                pause.Invoke(listener, new object[] { false });
                // A short pause only asks for the server time and keeps the gamer.
                Assert.Equal(new[] { GameRequestType.QueryServerTime }, Tracked());
                Assert.Same(playing, LocalCache.Gamer);

                pause.Invoke(listener, new object[] { true });
                Thread.Sleep(200);
                pause.Invoke(listener, new object[] { false });
                // A long pause quits the gamer. An empty gamer replaces it, and requests still
                // waiting for an answer are dropped.
                Assert.NotSame(playing, LocalCache.Gamer);
                Assert.Equal("", LocalCache.Gamer.GamerID);
                Assert.Empty(Tracked());
            }
            finally
            {
                GlobalVar.AppPauseDelayMinutes = delay;
                GlobalVar.AppPauseLogoutMinutes = logout;
                LoadManager.loadedLevelName = scene;
                LocalCache.DicCopyChapterTable = chapters;
                LocalCache.Gamer = gamer;
                Object.Destroy(go);
            }
        }
    }
}
