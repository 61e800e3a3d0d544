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
    /// <summary>
    /// Drives the UI components directly by firing their click delegates and then checking the
    /// resulting state and layout.
    /// </summary>
    public class UiComponentTests
    {
        private static readonly Color red = new Color(1f, 0f, 0f, 1f);

        /// <summary>
        /// Parents the new object so that table layout and sibling positions can be asserted.
        /// </summary>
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
        public void GuildBadgePickerReturnsTheChosenBadge()
        {
            var outer = new GameObject("outer");
            int chosen = 0;
            GuildUI.Instance.ShowBadgeCtx(id => chosen = id, outer.transform);
            GuildBadgeContent content = GuildUI.Instance.BadgeContent;
            // The badge content is reparented under the transform passed to ShowBadgeCtx.
            Assert.Same(outer.transform, content.transform.parent);

            // The badge at list index 2 reports id 3, so ids run one above their list position.
            // The click also hides the picker.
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
            // OnWindowOpenOrClose is static, so the listener is removed in finally to keep it out
            // of other tests.
            WindowManager.OnWindowOpenOrClose += listener;
            try
            {
                // Asked for before the root exists, the window waits for OpenWillOpenWindow.
                WindowManager.OpenWindow(WindowType.HeroList);
                Assert.False(WindowManager.HasOpenedWindow);
                WindowManager.CreateNUUIRoot(0);
                WindowManager.OpenWillOpenWindow();
                Assert.NotNull(GameObject.Find("NGUIRoot/HeroList"));
                // God opens on top of HeroList. Each return closes only the top window, so the
                // events show open order and then the reverse close order.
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
                // The marker reparents itself only after a frame runs its startup.
                PlayerLoop.Frame();
                Assert.Same(WindowManager.ReturnButton.transform, marker.transform.parent);
                UIEventListener.Get(back).onClick(back);
                // Unity's overloaded == reports a destroyed object as null.
                Assert.True(marker == null);
            }
            finally
            {
                WindowManager.OnWindowOpenOrClose -= listener;
            }
        }

        [Fact]
        public void TipsAndTheRecordLabelShowTheirData()
        {
            var tipObject = new GameObject("tip4");
            // Unity runs a component's activation callbacks only while its object is active.
            // Keeping the object inactive delays them until both labels are assigned.
            tipObject.SetActive(false);
            Tip4 tip = tipObject.AddComponent<Tip4>();
            tip.TitleLabel = Make<UILabel>("title", tipObject);
            tip.DescriptionLabel = Make<UILabel>("desc", tipObject);
            // Red is set before activation. Plain titles later come back red, while a title with a
            // [ffcc00]…[-] tag shows as white.
            tip.TitleLabel.color = red;
            tipObject.SetActive(true);
            tip.SetTip("[ffcc00]Boss[-]", "Strong");
            Assert.Equal(Color.white, tip.TitleLabel.color);
            Assert.Equal("Strong", tip.DescriptionLabel.text);
            tip.SetTip("Plain", "Weak");
            Assert.Equal(red, tip.TitleLabel.color);
            // RenewTips replaces only the description and keeps the last title.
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
            // The table stacks rows, so desc sits one row below: y = -first.height.
            Assert.Equal(-first.height, normal.txtDesc.transform.localPosition.y);

            var texts = LanguageManager.Pack.GlobalTranslationTable;
            // The shared translation table is changed, so the entry is removed in finally. The
            // label fills {2} itself, giving "Ann won 50 RMB".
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

        [Fact]
        public void GodAbilityBoardShowsItselfWithItsRefreshedTexts()
        {
            var boardObject = new GameObject("board");
            boardObject.SetActive(false);
            GodAbilityBoard board = boardObject.AddComponent<GodAbilityBoard>();
            board.tableDesc = Make<UITable>("table", boardObject);
            board.txtDesc1 = Make<UILabel>("desc1", board.tableDesc.gameObject);
            board.txtDesc2 = Make<UILabel>("desc2", board.tableDesc.gameObject);
            // RenewData activates the board and relays its table even when given null.
            board.RenewData(null);
            Assert.True(boardObject.activeSelf);
            Assert.Equal(-board.txtDesc1.height, board.txtDesc2.transform.localPosition.y);
            UnityEngine.Object.Destroy(boardObject);
        }
    }
}
