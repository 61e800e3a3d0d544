using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Destiny.Framework;
using Destiny.Game;
using PlatformSDK;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    /// <summary>
    /// Server messages handed to ClientModule's own route table, as GameClient hands them on.
    /// </summary>
    public class ServerMessageTests : IDisposable
    {
        /// <summary>
        /// This collects the events of the five message types these tests route, through the
        /// ClientNotifier binding.
        /// </summary>
        private class Listener
        {
            public List<GameEvent> Seen = new List<GameEvent>();

            [Observer(GameLogType.Fail)]
            [Observer(GameLogType.DepositGain)]
            [Observer(GameLogType.DepositPay)]
            [Observer(GameLogType.ChatMessage)]
            [Observer(GameLogType.CopyEnter)]
            private void On(GameEvent evt)
            {
                Seen.Add(evt);
            }

            public List<object> Args(int i)
            {
                return Seen[i].getArgs().ToList();
            }
        }

        private readonly Listener _listener = new Listener();
        /// <summary>
        /// Resources.root is static and one test points it at a temp folder, so it is saved here
        /// and restored in Dispose.
        /// </summary>
        private readonly string _resources = Resources.root;
        private readonly GameObject _client = new GameObject("client");

        public ServerMessageTests()
        {
            // The route table must be built before any message is processed. GameClient dispatches
            // through it.
            _client.AddComponent<ClientModule>().InitializeDispatcherRouteTable();
            LocalCache.Gamer = new LocalGamer { GamerID = Guid.NewGuid().ToString() };
            ClientNotifier.GetInstance().Bind(_listener);
        }

        public void Dispose()
        {
            ClientNotifier.GetInstance().Unbind(_listener);
            UnityEngine.Object.Destroy(_client);
            Resources.root = _resources;
        }

        private static void Route(Message msg)
        {
            GameClient.Instance().ProcessMessage(msg);
        }

        /// <summary>
        /// The ints go into Int in the given order, which is the order the handlers read them.
        /// </summary>
        private static Message Msg(GameLogType type, params int[] ints)
        {
            var msg = new Message(type);
            msg.Int.AddRange(ints);
            return msg;
        }

        [Fact]
        public void FailQuietTranslatedUntranslatedAndUndefinedCodes()
        {
            // The language pack comes from the resources when the server names the language.
            Resources.root = Path.Combine(Path.GetTempPath(), "srvmsg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Resources.root, "Language"));
            var pack = new LanguagePack();
            pack.GlobalTextList.Add(new TagText { Tag = "GameExceptionType_InvalidPassport", Text = "passport expired" });
            pack.GlobalTextList.Add(new TagText { Tag = "Msg_UnTranslateError", Text = "unknown error" });
            // The file is named after the language enum, and that language is the one named in the
            // update message.
            File.WriteAllBytes(Path.Combine(Resources.root, "Language", LanguageType.jpn + ".bytes"), SerializationHelper.Serialize(pack));
            var update = new Message(GameLogType.LanguageUpdate);
            update.Obj.Add(SerializationHelper.Serialize(new List<LanguageVersionData> { new LanguageVersionData { Type = LanguageType.jpn, Version = 3 } }));
            // The first object carries the version list, the second the languages to load. jpn is
            // in both.
            update.Obj.Add(SerializationHelper.Serialize(new List<int> { (int)LanguageType.jpn }));
            Route(update);
            Assert.Equal("passport expired", TranslationHelper.Translate("GameExceptionType_InvalidPassport"));
            // A missing key comes back as the key itself.
            Assert.Equal("Msg_NoSuchKey", TranslationHelper.Translate("Msg_NoSuchKey"));

            // QuestNotFound has no text in the pack, so its event carries the type's name (see
            // Args(0)).
            Route(Msg(GameLogType.Fail, (int)GameExceptionType.QuestNotFound));
            Route(Msg(GameLogType.Fail, (int)GameExceptionType.InvalidPassport));
            // With the tag removed, the text behind Msg_UnTranslateError is used instead.
            LanguageManager.Pack.GlobalTranslationTable.Remove("GameExceptionType_InvalidPassport");
            Route(Msg(GameLogType.Fail, (int)GameExceptionType.InvalidPassport));
            // This code is in no GameExceptionType, so the server's string fills both text
            // arguments.
            Message undefined = Msg(GameLogType.Fail, 0x7FFF0001);
            undefined.Str.Add("server says no");
            Route(undefined);

            // Each Fail message raises exactly one event.
            Assert.Equal(4, _listener.Seen.Count);
            Assert.Equal(new object[] { (int)GameExceptionType.QuestNotFound, "QuestNotFound" }, _listener.Args(0));
            Assert.Equal("passport expired", _listener.Args(1)[1]);
            Assert.Equal("unknown error", _listener.Args(2)[1]);
            Assert.Equal(new object[] { 0x7FFF0001, "server says no", "server says no" }, _listener.Args(3));
            // Dispose only restores the root, so the test removes its own folder.
            Directory.Delete(Resources.root, true);
        }

        [Fact]
        public void DepositGainAndPayChangeValuesAndItems()
        {
            SourceCache<ItemSource>.Renew(new List<ItemSource> { new ItemSource { ItemID = 501, Type = ItemType.Reagent } });
            LocalCache.Gamer.ValueList.Add(new GameValue(GameValueType.Money, 100, 0));
            Analytics.Events.Clear();

            // The ints are a leading 0, the value type and the amount. Obj holds the item list.
            Message gain = Msg(GameLogType.DepositGain, 0, (int)GameValueType.Money, 50);
            gain.Obj.Add(SerializationHelper.Serialize(new List<Item> { new Item(501, 3) }));
            Route(gain);
            // RMB is not in ValueList yet, so the gain adds it with 20.
            Message gainNew = Msg(GameLogType.DepositGain, 0, (int)GameValueType.RMB, 20);
            gainNew.Obj.Add(SerializationHelper.Serialize(new List<Item>()));
            Route(gainNew);
            Message pay = Msg(GameLogType.DepositPay, 0, (int)GameValueType.Money, 30);
            pay.Obj.Add(SerializationHelper.Serialize(new List<Item> { new Item(501, 2) }));
            Route(pay);

            // 100 + 50 − 30 = 120.
            Assert.Equal(120, LocalCache.Gamer.ValueList.Find(v => v.Type == GameValueType.Money).Value);
            Assert.Equal(20, LocalCache.Gamer.ValueList.Find(v => v.Type == GameValueType.RMB).Value);
            // 3 gained − 2 paid = 1.
            Assert.Equal(1, ItemHelper.GetItemNumber(LocalCache.Gamer, 501));
            // The gain with an empty item list still raises its event: three messages, three
            // events.
            Assert.Equal(3, _listener.Seen.Count);
            Assert.Equal(GameValueType.Money, _listener.Args(0)[0]);
            Assert.Equal(50, _listener.Args(0)[1]);
            Assert.Equal(3, ((List<Item>)_listener.Args(0)[2]).Single().Number);
            // The record ends with the item id, the amount moved and the count after: 3 gained to
            // 3, then 2 paid leaving 1.
            Assert.Contains(Analytics.Events, e => e.StartsWith("ItemChange:") && e.EndsWith(",501,3,3"));
            Assert.Contains(Analytics.Events, e => e.StartsWith("ItemChange:") && e.EndsWith(",501,2,1"));
        }

        [Fact]
        public void ChatMessageLandsInItsChannelAndBlackListedSenderIsDropped()
        {
            ChatCache.Instance.Clear();
            var friend = new ChatMessage { GamerID = Guid.NewGuid(), CreateTime = DateTime.Now };
            var blocked = new ChatMessage { GamerID = Guid.NewGuid(), CreateTime = DateTime.Now };
            BlackListHelper.Add(new GamerSimpleDisplay { GamerID = blocked.GamerID, Name = "blocked" });

            // The world and guild channels each get the friend; the blocked sender tries world.
            foreach (var pair in new[] { (GlobalVar.ChannelWorld, friend), ("g:guild", friend), (GlobalVar.ChannelWorld, blocked) })
            {
                var msg = new Message(GameLogType.ChatMessage);
                msg.Str.Add(pair.Item1);
                msg.Obj.Add(SerializationHelper.Serialize(pair.Item2));
                Route(msg);
            }
            // The black list outlives the test, so the entry is taken out again.
            BlackListHelper.Remove(blocked.GamerID.ToString());

            Assert.Equal(friend.GamerID, ChatCache.Instance.WorldChatMessageList.Single().GamerID);
            // Live messages arrive marked IsNew.
            Assert.True(ChatCache.Instance.WorldChatMessageList[0].IsNew);
            Assert.Equal(friend.GamerID, ChatCache.Instance.GuildChatMessageList.Single().GamerID);
            // The blocked sender raises no event.
            Assert.Equal(2, _listener.Seen.Count);
            Assert.Equal(GlobalVar.ChannelWorld, _listener.Args(0)[0]);

            var history = new Message(GameLogType.ChatMessageQuery);
            history.Str.Add("g:guild");
            history.Int.Add(0);
            // The query result replaces the channel list in the server's order; the earlier live
            // entry is not kept beside it.
            history.Obj.Add(SerializationHelper.Serialize(new List<ChatMessage> { blocked, friend }));
            Route(history);
            Assert.Equal(new[] { blocked.GamerID, friend.GamerID }, ChatCache.Instance.GuildChatMessageList.Select(m => m.GamerID));
        }

        [Fact]
        public void CopyEnterReadsBattleInfoWithEncryptionOnAndOff()
        {
            var battle = new BattleInfo { UniqueID = Guid.NewGuid() };
            battle.GroupList.Add(new BattleGroupInfo());
            byte[] plain = SerializationHelper.Serialize(battle);
            string key = "0123456789abcdef0123456789abcdef";
            byte[] encrypted;
            using (Aes aes = Aes.Create())
            {
                // The 32 UTF-8 bytes make an AES-256 key. The IV is the key's first 16 characters,
                // with the default CBC mode and PKCS7 padding.
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(key.Substring(0, 16));
                encrypted = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            }

            foreach (var pair in new[] { (true, encrypted), (false, plain) })
            {
                var tick = new Message(GameLogType.Tick);
                // Tick's bool switches encryption on or off, and its string is the key for the
                // CopyEnter that follows.
                tick.Bool.Add(pair.Item1);
                tick.Str.Add(key);
                Route(tick);
                var enter = new Message(GameLogType.CopyEnter);
                enter.Obj.Add(pair.Item2);
                Route(enter);
            }

            Assert.Equal(2, _listener.Seen.Count);
            foreach (int i in new[] { 0, 1 })
            {
                var info = (BattleInfo)_listener.Args(i)[0];
                Assert.Equal(battle.UniqueID, info.UniqueID);
                Assert.Single(info.GroupList);
            }
            // CopyEnter also records the current battle id.
            Assert.Equal(battle.UniqueID, LocalCache.CurrentBattleID);
        }

        [Fact]
        public void PaymentIsUnpaidUnlessTheTestPaysIt()
        {
            // Product 7 is registered under "shop" before any payment names it.
            var products = new Message(GameLogType.ProductIDListQuery);
            products.Str.Add("shop");
            products.Obj.Add(SerializationHelper.Serialize(new List<int> { 7 }));
            Route(products);
            Analytics.Events.Clear();
            Func<Message> created = () =>
            {
                var msg = Msg(GameLogType.PaymentCreated, 1);
                msg.Str.AddRange(new[] { "store", "7", "shop", "s1" });
                msg.Dbl.Add(1.5);
                return msg;
            };

            // With no purchase recorded in Billing, the created payment logs no Pay event.
            Route(created());
            Assert.DoesNotContain(Analytics.Events, e => e.StartsWith("Pay:"));

            // Once the purchase is marked, PaymentDone consumes it, so the final Consume finds
            // nothing.
            Billing.SetPurchase("7");
            Route(created());
            var done = Msg(GameLogType.PaymentDone, 1);
            done.Str.AddRange(new[] { "order1", "7" });
            done.Bool.Add(false);
            Route(done);

            // Ints and doubles follow the strings: store, product, s1, then 1 and the price 1.5.
            Assert.Contains(Analytics.Events, e => e.StartsWith("Pay:") && e.Contains(",store,7,s1,1,1.5"));
            Assert.Contains(Analytics.Events, e => e.StartsWith("ChargeSuccess:") && e.EndsWith(",order1,7,1"));
            Assert.False(Billing.Consume("7"));
        }
    }
}
