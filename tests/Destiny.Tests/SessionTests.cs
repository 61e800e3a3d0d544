using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    /// <summary>
    /// The login session on ClientModule, put on a GameObject and run by the player loop: the
    /// profile, a generated dispatcher, the heartbeat, the reply timeout, and the table load.
    /// </summary>
    public class SessionTests : IDisposable
    {
        private class Listener
        {
            public List<GameLogType> Seen = new List<GameLogType>();
            public GameEvent Hero;

            [Observer(GameLogType.GamerInfoQuery)]
            private void OnInfo(GameEvent evt) { Seen.Add(GameLogType.GamerInfoQuery); }

            [Observer(GameLogType.HeroAdd)]
            private void OnHero(GameEvent evt) { Seen.Add(GameLogType.HeroAdd); Hero = evt; }

            [Observer(GameLogType.ReconnectShow)]
            private void OnReconnect(GameEvent evt) { Seen.Add(GameLogType.ReconnectShow); }

            [Observer(GameLogType.CrossServer_Connect)]
            private void OnConnect(GameEvent evt) { Seen.Add(GameLogType.CrossServer_Connect); }
        }

        /// <summary>
        /// Port 0 lets the system pick a free port.
        /// </summary>
        private readonly TcpListener _server = new TcpListener(IPAddress.Loopback, 0);
        private readonly GameClient _client = GameClient.Instance();
        private readonly Listener _listener = new Listener();
        /// <summary>
        /// These fields capture static state at construction so Dispose can put it back.
        /// </summary>
        private readonly LocalGamer _gamer = LocalCache.Gamer;
        private readonly Dictionary<int, ChapterSource> _chapters = LocalCache.DicCopyChapterTable;
        private readonly LoadRoot _loadRoot = LoadManager.LoadRoot;
        /// <summary>
        /// Each Keep snapshots one table now. The summed delegate restores them all.
        /// </summary>
        private readonly Action _restoreTables = Keep<CalculationSource>() + Keep<ChapterSource>() + Keep<CopySource>()
            + Keep<SoundConfigSource>() + Keep<SoundSource>() + Keep<HeroSource>() + Keep<MobSource>() + Keep<ItemSource>() + Keep<ExpSource>() + Keep<NoviceSource>() + Keep<LoadingTipSource>();
        private readonly string _resources = Resources.root;
        private readonly GameObject _host = new GameObject("client");
        private readonly ClientModule _module;
        private TcpClient _peer;

        public SessionTests()
        {
            _server.Start();
            // GameClient is a single shared instance, so pending requests from other tests are
            // dropped.
            _client.UnResponsedRequestTable.Clear();
            LocalCache.Gamer = new LocalGamer();
            _module = _host.AddComponent<ClientModule>();
            // The last beat is set to now so the first frame sends no heartbeat.
            SetLastBeat(Time.realtimeSinceStartup);
            PlayerLoop.Frame();
            LocalCache.Gamer.GamerID = Guid.NewGuid().ToString();
            ClientNotifier.GetInstance().Bind(_listener);
        }

        public void Dispose()
        {
            ClientNotifier.GetInstance().Unbind(_listener);
            UnityEngine.Object.Destroy(_host);
            _client.Disconnect();
            _client.UnResponsedRequestTable.Clear();
            _peer?.Dispose();
            _server.Stop();
            LocalCache.Gamer = _gamer;
            LocalCache.StopHeartBeat = false;
            LocalCache.DicCopyChapterTable = _chapters;
            LoadManager.LoadRoot = _loadRoot;
            Resources.root = _resources;
            SourceLoader.hasLoad = false;
            NoviceManager.Clear();
            _restoreTables();
            SystemLockHelper.InitUnlockGuide();
        }

        private static Action Keep<T>() where T : class, ISource
        {
            List<T> list = SourceCache<T>.GetSourceList();
            return () => SourceCache<T>.Renew(list);
        }

        /// <summary>
        /// Sets when the heartbeat last went out, instead of waiting 30 s of real time.
        /// </summary>
        private void SetLastBeat(float time)
        {
            // The field is reached by name. If it is renamed, GetField returns null and SetValue
            // throws NullReferenceException.
            typeof(ClientModule).GetField("_LastHearBeatTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_module, time);
        }

        /// <summary>
        /// Points Resources at a new folder whose pack holds the one table.
        /// </summary>
        private static void WritePack(string type, byte[] data)
        {
            // Each call gets a new folder, so leftovers from one pack never mix into another.
            Resources.root = Path.Combine(Path.GetTempPath(), "session-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Resources.root, "Data"));
            var pack = new SourcePack();
            pack.SourceList.Add(new SourceData { Type = type, Data = data });
            File.WriteAllBytes(Path.Combine(Resources.root, "Data", "SourcePack.bytes"), SerializationHelper.Serialize(pack));
        }

        /// <summary>
        /// Runs the data-load sequence over a pack of these guides, each run once, in id order.
        /// </summary>
        private void LoadGuides(params NoviceSource[] guides)
        {
            // The type string must match the table name the loader looks up.
            WritePack("NoviceSource", new SourceLoader_Custom().SaveSource_NoviceSource(guides.ToList()));
            // The pack is read as the load starts; prefabs then come from the program's folder.
            _module.StartCoroutine(ClientModule.LoadSource(_module));
            Directory.Delete(Resources.root, true);
            Resources.root = _resources;
            // CrossServer_Connect is the last event the load raises.
            Assert.True(PlayerLoop.RunUntil(() => _listener.Seen.Contains(GameLogType.CrossServer_Connect), 5));
        }

        private static NoviceSource Guide(int id, NoviceTriggerType trigger, params NoviceStep[] steps)
        {
            // RunOnce puts each guide in the done list. Index = id sets the order.
            var node = new NoviceNode { TriggerType = trigger, RunOnce = true, Index = id };
            node.StepList.AddRange(steps);
            return new NoviceSource { NoviceID = id, Node = node };
        }

        private static string DoneGuides()
        {
            // Done guides are stored per gamer id as comma-separated ids in the order they
            // finished.
            return LocalStorage.Load<string>(LocalStorageType.NoviceData, LocalCache.Gamer.GamerID);
        }

        private void Connect()
        {
            var connected = new ManualResetEventSlim();
            _client.Connect("127.0.0.1", ((IPEndPoint)_server.LocalEndpoint).Port, false, () => connected.Set());
            // The accept is taken before waiting, so the connect callback can fire.
            _peer = Accept();
            Assert.True(connected.Wait(5000));
        }

        private TcpClient Accept()
        {
            Task<TcpClient> accept = _server.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            return accept.Result;
        }

        private static RequestData ReadRequest(TcpClient peer)
        {
            Stream s = peer.GetStream();
            s.ReadTimeout = 5000;
            // The 8-byte header begins with the big-endian total length, header included. The body
            // is that length minus 8.
            byte[] header = new byte[8];
            s.ReadExactly(header, 0, 8);
            byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(header) - 8];
            s.ReadExactly(body, 0, body.Length);
            return SerializationHelper.Deserialize<RequestData>(body);
        }

        [Fact]
        public void GamerInfoQueryFillsTheGamer()
        {
            SourceCache<HeroSource>.Renew(new List<HeroSource> { new HeroSource { HeroID = 7 } });
            var items = new GamerItemData();
            items.ItemPackage.ItemList.Add(new Item(501, 4));
            var heroes = new GamerHeroData();
            heroes.HeroBagPackage.ItemList.Add(new Hero { UniqueID = 3, HeroID = 7, StarLevel = 5 });
            var created = new DateTime(2020, 5, 6, 7, 8, 9);
            var msg = new Message(GameLogType.GamerInfoQuery);
            msg.Str.AddRange(new[] { "g-1", "Ann", "U9", "1.2", "ann@x" });
            // Checked positions: level, avatar, aura, fighting, daily buy times, web port, online
            // reward time, login days, rename times, then Girl at index 10.
            msg.Int.AddRange(new[] { 12, 3, 4, 900, 2, 8080, 60, 5, 1, 0, 2, 0, 0 });
            // The double 1234.9 ends up as Exp 1234.
            msg.Dbl.Add(1234.9);
            msg.Bool.AddRange(new[] { true, true });
            // The first date is the server's now, 30 s ahead, hence an offset of about 30. The
            // third is CreatedTime and the fourth NextChangeNameDate.
            msg.Dat.AddRange(new[] { DateTime.Now.AddSeconds(30), created.AddDays(1), created, created.AddDays(2) });
            // Each Obj slot is read as a fixed type in this order; a swapped slot will not
            // deserialize.
            object[] blobs =
            {
                new PassportInfo { token = "t" }, new List<GameValue> { new GameValue(GameValueType.Money, 100) }, items,
                new GamerPetData(), new GamerQuestData(), new List<Formation>(), new List<Guid>(), new List<GameNotice>(),
                new List<Reward>(), new List<RewardHistory>(), new GamerSignData(), heroes, new GamerVIPData(), new GamerGuildData(),
                new GamerOnLineRewardData(), new GamerAdventureGuideData(), new List<Collection>(), new List<ADPicture>(),
                new List<int> { 2 }, new List<ShopBuyHistory>(), new List<CopyHistory> { new CopyHistory { CopyID = 101 } },
            };
            msg.Obj.AddRange(blobs.Select(o => SerializationHelper.Serialize(o)));
            // Set beforehand to show that the gamer info clears it.
            LocalCache.StopHeartBeat = true;

            _client.ProcessMessage(msg);

            LocalGamer gamer = LocalCache.Gamer;
            Assert.Equal(new[] { "g-1", "Ann", "U9", "ann@x" }, new[] { gamer.GamerID, gamer.GamerName, gamer.UniqueCode, gamer.UserName });
            Assert.Equal(new[] { 12, 3, 4, 900, 2 }, new[] { gamer.Level, gamer.Avatar, gamer.AvatarAura, gamer.Fighting, gamer.DailyBuyMoneyTimes });
            Assert.Equal(new[] { 8080, 60, 5, 1, 2 }, new[] { LocalCache.ServerWebPort, gamer.RewardOnlineTime, gamer.LoginDays, gamer.ExtraData.ModifyNameTimes, gamer.ExtraData.Girl });
            Assert.Equal(1234, gamer.Exp);
            Assert.True(gamer.HasCreated && gamer.HasNewMail);
            Assert.Equal(created, gamer.CreatedTime);
            Assert.Equal(created.AddDays(2), gamer.NextChangeNameDate);
            Assert.InRange(LocalCache.ClientOffsetTime, 29, 31);
            Assert.Equal("t", gamer.Passport.token);
            Assert.Equal(100, gamer.ValueList.Single(v => v.Type == GameValueType.Money).Value);
            Assert.Equal(4, gamer.ItemData.ItemPackage.ItemList.Single().Number);
            Assert.Equal(5, gamer.HeroList.Single(h => h.UniqueID == 3).StarLevel);
            Assert.Equal(101, gamer.PvEData.CopyHistoryList.Single().CopyID);
            Assert.Equal(new List<int> { 2 }, gamer.GirlList);
            Assert.False(LocalCache.StopHeartBeat);
            Assert.Equal(new[] { GameLogType.GamerInfoQuery }, _listener.Seen);
        }

        [Fact]
        public void GeneratedDispatcherHandsItsMessageToTheObserver()
        {
            var msg = new Message(GameLogType.HeroAdd);
            _client.ProcessMessage(msg);

            Assert.Equal(new[] { GameLogType.HeroAdd }, _listener.Seen);
            // The generated dispatcher passes the Message itself as its only argument.
            Assert.Same(msg, Assert.Single(_listener.Hero.getArgs()));
        }

        [Fact]
        public void HeartbeatTickGoesOutOnceIn30SecondsOnlyForALoggedInGamer()
        {
            Connect();
            string id = LocalCache.Gamer.GamerID;
            LocalCache.Gamer.GamerID = Guid.Empty.ToString();
            // 31 s back is past the 30 s interval.
            SetLastBeat(Time.realtimeSinceStartup - 31);

            PlayerLoop.Frame();
            Assert.Empty(_client.UnResponsedRequestTable);

            LocalCache.Gamer.GamerID = id;
            PlayerLoop.Frame();
            PlayerLoop.Frame();
            Assert.Equal((int)GameRequestType.Tick, ReadRequest(_peer).Type);
            // The tick awaits a reply, so it sits in the table.
            Assert.Equal(GameRequestType.Tick, Assert.Single(_client.UnResponsedRequestTable).Value.RequestType);
        }

        [Fact]
        public void SilentServerTimesOutTwiceIntoTheLoginReplayThenShowsTheReconnectPrompt()
        {
            Connect();
            LocalCache.Gamer.Passport = new PassportInfo { token = "t" };
            // The peer reads the request and never answers, so the timeout runs.
            ClientHelper.SendRequest(_module, GameRequestType.QueryServerTime);
            Assert.Equal((int)GameRequestType.QueryServerTime, ReadRequest(_peer).Type);

            // Each 5 s without a reply, the client reconnects to the same server and replays the login.
            var links = new List<TcpClient>();
            // Each timeout reconnects and replays StartGame with the gamer id and passport.
            // ReconnectTimes counts 1, then 2.
            for (int attempt = 1; attempt <= 2; attempt++)
            {
                Task<TcpClient> accept = _server.AcceptTcpClientAsync();
                // 8 s leaves room over the 5 s timeout.
                Assert.True(PlayerLoop.RunUntil(() => accept.IsCompleted, 8));
                links.Add(accept.Result);
                RequestData login = ReadRequest(accept.Result);
                Assert.Equal((int)GameRequestType.StartGame, login.Type);
                Assert.Equal(LocalCache.Gamer.GamerID, login.VarTable[0]);
                Assert.Equal("t", SerializationHelper.Deserialize<PassportInfo>(login.ObjectTable[0]).token);
                Assert.Equal(attempt, _client.ReconnectTimes);
                Assert.True(UIManager.IsLoading && !_client.HasTimeout);
            }
            // When the second replay also times out, ReconnectShow is raised.
            Assert.True(PlayerLoop.RunUntil(() => _listener.Seen.Count > 0, 8));
            links.ForEach(l => l.Dispose());

            Assert.Equal(0, _client.ReconnectTimes);
            Assert.Equal(DateTime.MaxValue, _client.TimeoutTime);
            Assert.True(LocalCache.StopHeartBeat && _client.IsClosed && !UIManager.IsLoading);
            ConfirmPanel prompt = UnityEngine.Object.FindObjectsOfType<ConfirmPanel>().Single(p => p.Title == "Msg_ReconnectTitle");
            Assert.Equal(new[] { GameLogType.ReconnectShow }, _listener.Seen);
            // The prompt is closed and destroyed so it does not carry over into other tests.
            ReconnectConfirm.CloseConfirm();
            UnityEngine.Object.Destroy(prompt.gameObject);
        }

        [Fact]
        public void AfterATimeoutTheReloginReplyResendsThePendingRequest()
        {
            // The server answers StartGame with ReloginSuccess and leaves every other request
            // unanswered.
            var server = new GameServer(0, "{ \"StartGame\": [ { \"Type\": \"ReloginSuccess\" } ] }");
            server.Start();
            try
            {
                LocalCache.Gamer.Passport = new PassportInfo { token = "t" };
                var connected = new ManualResetEventSlim();
                _client.Connect("127.0.0.1", server.Port, false, () => connected.Set());
                Assert.True(connected.Wait(5000));
                ClientHelper.SendRequest(_module, GameRequestType.QueryServerTime);

                Func<string[]> seen = () => { lock (server.Seen) { return server.Seen.ToArray(); } };
                // The order is the original query, the relogin after its timeout, then the pending
                // query sent again.
                Assert.True(PlayerLoop.RunUntil(() => seen().Length == 3, 8));
                Assert.Equal("QueryServerTime", seen()[0]);
                Assert.StartsWith("StartGame " + LocalCache.Gamer.GamerID + " 0 ", seen()[1]);
                Assert.Equal("QueryServerTime", seen()[2]);
                // A relogin success clears the reconnect state.
                Assert.True(_client.ReconnectTimes == 0 && !_client.IsReconnecting);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ShippedPackLoadsIntoSourceCache()
        {
            // This reads the pack shipped under the real Resources.root.
            SourceLoader.LoadSourcesSync(false);

            Assert.True(SourceLoader.hasLoad);
            foreach (int id in new[] { 6, 7, 8, 20, 41, 42, 43, 44, 45, 54 })
            {
                Assert.NotNull(SourceCache<CalculationSource>.GetSource(id));
            }
            Assert.Equal(new[] { 101, 102 }, SourceCache<ChapterSource>.GetSource(1).CopyList.Select(c => c.CopyID));
            Assert.NotNull(SourceCache<CopySource>.GetSource(102));
            Assert.NotNull(SourceCache<SoundConfigSource>.GetSource(1));
            Assert.Equal(new[] { 1, 2, 3, 4, 1251 }, SourceCache<SoundSource>.GetSourceList().Select(s => s.SourceID));
            // The sample profile's heroes and items.
            Assert.Equal(new[] { 1, 2 }, new[] { 1, 2 }.Select(id => SourceCache<HeroSource>.GetSource(id).BasicRoleID));
            Assert.NotNull(SourceCache<ItemSource>.GetSource(1001));
            Assert.NotNull(SourceCache<ItemSource>.GetSource(1002));
        }

        [Fact]
        public void PackWithATruncatedTableThrowsAndLeavesHasLoadFalse()
        {
            // The table's bytes end early, so reading it throws.
            WritePack("CampSource", new byte[] { 1, 0, 0, 0, 1, 0 });

            Assert.ThrowsAny<Exception>(() => SourceLoader.LoadSourcesSync(false));
            Assert.False(SourceLoader.hasLoad);
            Directory.Delete(Resources.root, true);
        }

        [Fact]
        public void LoadSourceRunsTheDataStepsThenDataListenerSendsItsStartupRequests()
        {
            Connect();
            _host.AddComponent<DataListener>();
            // One frame lets the new DataListener start before the load.
            PlayerLoop.Frame();
            // A new LoadRoot makes progress start from zero.
            LoadManager.LoadRoot = new LoadRoot();
            // A fresh calculator, as at program start.
            typeof(Calculation).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Tables the shipped pack lacks, as if the pack held them too.
            var exp = new ExpSource { ExpID = 1, Type = ExpType.Gamer };
            exp.ExpTable.Add(new LevelExp { Level = 2, TotalValue = 100 });
            SourceCache<ExpSource>.Renew(new List<ExpSource> { exp });
            SourceCache<NoviceSource>.Renew(new List<NoviceSource> { new NoviceSource { NoviceID = 5, Node = new NoviceNode { TriggerType = NoviceTriggerType.EnterGameAfterData, RunOnce = true } } });
            SourceCache<LoadingTipSource>.Renew(new List<LoadingTipSource> { new LoadingTipSource { LoadingTipID = 1, ShowFirstTimeFuncionOpen = SystemType.Dungeon, UnlockCampaign = 101 } });
            // Progress is sampled once a frame while the load runs.
            var progress = new List<int>();

            _module.StartCoroutine(ClientModule.LoadSource(_module));
            Assert.True(PlayerLoop.RunUntil(() =>
            {
                progress.Add(LoadManager.LoadRoot.GetProgress());
                return _client.UnResponsedRequestTable.Values.Any(r => r.RequestType == GameRequestType.QueryMyDiceMapData);
            }, 10));

            // There is one value per load step, in order; adding or removing a step changes this
            // list.
            Assert.Equal(new[] { 2, 5, 7, 10, 13, 15, 18, 21, 22, 24, 26, 28, 29 }, progress.Distinct());
            Assert.Equal(100, Calculation.Instance().GetLevelExp(2, ExpType.Gamer));
            // The chapter table is keyed by copy id, so copy 102 maps to chapter 1.
            Assert.Same(SourceCache<ChapterSource>.GetSource(1), LocalCache.DicCopyChapterTable[102]);
            // Guide 5 fires on EnterGameAfterData during the load and is recorded as done.
            Assert.Equal("5", DoneGuides());
            Assert.Equal(new[] { GameLogType.CrossServer_Connect }, _listener.Seen);
            // One request is read per pending entry, so each must have been sent to the peer
            // exactly once.
            List<GameRequestType> sent = _client.UnResponsedRequestTable.Select(_ => (GameRequestType)ReadRequest(_peer).Type).ToList();
            Assert.Equal(GameRequestType.CopyQuery, sent[0]);
            Assert.Contains(GameRequestType.QueryDailyActivity, sent);
            // Copy 101 opens the dungeon, and its boss is not killed yet.
            Assert.DoesNotContain(GameRequestType.QueryDungeon, sent);
        }

        [Fact]
        public void GuideOfTheDataLoadTalksWaitsAndEndsThenFirstEnterTowerStartsTheNext()
        {
            // NGUIRoot is destroyed at the end only if this test created it.
            bool hadRoot = GameObject.Find("NGUIRoot") != null;
            LanguageManager.Pack.GlobalTranslationTable["Msg_NoviceHello"] = "Hello, hero";
            LocalCache.Gamer.Level = 3;
            var talk = new NoviceStep();
            // LevelUpperThen is strict: the talk waits at level 3 and shows at 4.
            talk.ConditionList.Add(new NoviceCondition { Type = NoviceConditionType.LevelUpperThen, Params1 = "3" });
            talk.ActionList.Add(new NoviceAction { Type = NoviceActionType.Talk, Param1 = "Msg_NoviceHello" });
            var wait = new NoviceStep();
            wait.ActionList.Add(new NoviceAction { Type = NoviceActionType.WaitTime, Param1 = "1" });

            LoadGuides(Guide(1, NoviceTriggerType.EnterGameAfterData, talk, wait), Guide(2, NoviceTriggerType.FirstEnterTower));
            PlayerLoop.Frame();
            Assert.Null(UnityEngine.Object.FindObjectOfType<NoviceTalk>());
            LocalCache.Gamer.Level = 4;
            NoviceTalk shown = null;
            Assert.True(PlayerLoop.RunUntil(() => (shown = UnityEngine.Object.FindObjectOfType<NoviceTalk>()) != null, 2));
            Assert.Equal("Hello, hero", shown.ContentLabel.text);
            // The talk is attached under NGUIRoot.
            Assert.Equal("NGUIRoot", shown.transform.parent.name);
            // One guide at a time.
            NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.FirstEnterTower);
            Assert.Equal("1", DoneGuides());

            PlayerLoop.Frame();
            // Clicking closes the talk; the Unity null check then sees it destroyed.
            UIEventListener.Get(shown.gameObject).onClick(shown.gameObject);
            Assert.True(shown == null);
            PlayerLoop.Frame();
            // Guide 1's 1 s wait is still running, so guide 2 cannot start yet.
            NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.FirstEnterTower);
            Assert.Equal("1", DoneGuides());
            // The trigger is fired again each frame until guide 1 ends and guide 2 can start.
            Assert.True(PlayerLoop.RunUntil(() =>
            {
                NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.FirstEnterTower);
                return DoneGuides() == "1,2";
            }, 3));
            LanguageManager.Pack.GlobalTranslationTable.Remove("Msg_NoviceHello");
            if (!hadRoot)
            {
                UnityEngine.Object.Destroy(GameObject.Find("NGUIRoot"));
            }
        }

        [Fact]
        public void GuideWhoseEnterConditionFailsWaitsAndTheNextOfItsTriggerStarts()
        {
            LocalCache.Gamer.Level = 5;
            NoviceSource high = Guide(1, NoviceTriggerType.EnterGameAfterData);
            high.Node.EnterConditionList.Add(new NoviceCondition { Type = NoviceConditionType.LevelUpperThen, Params1 = "10" });

            LoadGuides(high, Guide(2, NoviceTriggerType.EnterGameAfterData));
            // Guide 1's enter condition (level above 10) fails at 5, so guide 2 of the same
            // trigger runs instead.
            Assert.Equal("2", DoneGuides());
            LocalCache.Gamer.Level = 11;
            // At level 11 a fresh trigger runs guide 1, so it is recorded after 2.
            NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.EnterGameAfterData);
            Assert.Equal("2,1", DoneGuides());
        }
    }
}
