using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;
using Xunit;

namespace Destiny.Tests
{
    /// <summary>
    /// Sound over the CRI stand-in, voice chat over the GCloud voice stand-in, textures from files.
    /// </summary>
    public class MediaTests : IDisposable
    {
        private static readonly string streaming = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        private readonly List<SoundConfigSource> _configs = SourceCache<SoundConfigSource>.GetSourceList();
        private readonly List<SoundSource> _sounds = SourceCache<SoundSource>.GetSourceList();

        public MediaTests()
        {
            DropSoundPool();
        }

        public void Dispose()
        {
            DropSoundPool();
            foreach (string sheet in new[] { "Battle", "BGM", "H-7" })
                CriAtom.RemoveCueSheet(sheet);
            if (Directory.Exists(streaming))
                Directory.Delete(streaming, true);
            SourceCache<SoundConfigSource>.Renew(_configs);
            SourceCache<SoundSource>.Renew(_sounds);
        }

        /// <summary>The next SoundManager.Instance makes a new SoundPool, which reads the tables anew.</summary>
        private static void DropSoundPool()
        {
            SoundManager sound = UnityEngine.Object.FindObjectOfType<SoundManager>();
            if (sound != null)
                UnityEngine.Object.Destroy(sound.gameObject);
        }

        /// <summary>Writes a cue sheet's .acb (the stand-in's form: cue names, one a line) and the sound records.</summary>
        private static void Sheet(string acbPath, params SoundSource[] sounds)
        {
            string path = Path.Combine(streaming, acbPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, sounds.Select(s => s.CueName));
            SourceCache<SoundSource>.Renew(sounds.ToList());
        }

        private static CriAtomSource Player(string name)
        {
            return SoundManager.Instance.GetComponentsInChildren<CriAtomSource>().Single(p => p.name == name);
        }

        private static void Press(GameObject button)
        {
            // NGUI sends OnPress as a message; the engine stand-in has no input to send it.
            typeof(ButtonBase).GetMethod("OnPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button.GetComponent<ButtonBase>(), new object[] { true });
        }

        [Fact]
        public void TriggerTypePlaysTheCueItsConfigNamesAndTheNextCallTakesOverThePlayer()
        {
            Sheet("GF_work/SFX/Battle.acb",
                new SoundSource { SoundID = 11, CueSheet = "Battle", CueName = "hit" },
                new SoundSource { SoundID = 12, CueSheet = "Battle", CueName = "slash" });
            SourceCache<SoundConfigSource>.Renew(new List<SoundConfigSource> { new SoundConfigSource { SoundConfigID = 1, ConfigList = {
                new SoundConfig { Type = SoundTriggerType.Button1, Param = null, SoundID = 11 },
                new SoundConfig { Type = SoundTriggerType.Button1, Param = "2", SoundID = 12 } } } });
            SoundManager sound = SoundManager.Instance;

            Assert.Equal("hit", sound.PlaySoundReturnUniqueByType(SoundTriggerType.Button1));
            Assert.True(sound.CheckUnique("hit"));
            Assert.Equal("slash", sound.PlaySoundReturnUniqueByType(SoundTriggerType.Button1, false, "2"));
            Assert.False(sound.CheckUnique("hit"));
            Assert.Equal(CriAtomSource.Status.Playing, Player("Audio:Battle#slash").status);
        }

        [Fact]
        public void MusicFadeStepsDownToZero()
        {
            Sheet("BGM.acb", new SoundSource { SoundID = 21, CueSheet = "BGM", CueName = "theme" });
            // The BGM sheet is one the CRIWARE object registers at start.
            CriAtom.AddCueSheet("BGM", "BGM.acb", "");
            SoundManager sound = SoundManager.Instance;
            sound.PlayMusicUnique(21);
            CriAtomSource music = Player("BGM#theme");
            Assert.Equal(1f, music.volume);

            sound.FadeForUniqueMusic(0);
            PlayerLoop.Frame();
            Assert.InRange(music.volume, 0.01f, 0.99f);
            Assert.True(PlayerLoop.RunUntil(() => music.volume == 0f, 2f));
            Assert.True(sound.IsMusicPlaying());
        }

        [Fact]
        public void VoiceSheetCuePlaysAsVoiceAndItsSCuesAsEffects()
        {
            Sheet("GF_work/SFX/Character/yingxiong/H-7.acb",
                new SoundSource { SoundID = 31, CueSheet = "H-7", CueName = "hello" },
                new SoundSource { SoundID = 32, CueSheet = "H-7", CueName = "S-swing" });
            SoundManager sound = SoundManager.Instance;

            Assert.Equal("hello", sound.PlaySoundReturnUniqueByID(31));
            Assert.Equal("S-swing", sound.PlaySoundReturnUniqueByID(32));
            Assert.Equal(CriAtomSource.Status.Playing, Player("Voice:H-7#hello").status);
            Assert.Equal(CriAtomSource.Status.Playing, Player("Audio:H-7#S-swing").status);
        }

        [Fact]
        public void VoiceChatUploadsAGoodRecordingWithRequest772AndRefusesAShortOne()
        {
            GameClient client = GameClient.Instance();
            client.UnResponsedRequestTable.Clear();
            var go = new GameObject("voice");
            go.AddComponent<ChatVoiceHelper>();
            go.AddComponent<ButtonBase>();
            go.AddComponent<RecordVoice>().channel = "World";
            go.AddComponent<RecordVoiceTest>();
            try
            {
                PlayerLoop.Frame();
                Press(go);
                Assert.True(PlayerLoop.RunUntil(() => ChatVoiceHelper.Recording, 2f));
                PlayerLoop.RunUntil(() => false, 1.4f);
                Press(go);
                Assert.True(PlayerLoop.RunUntil(() => client.UnResponsedRequestTable.Count > 0, 2f));

                RequestData request = client.UnResponsedRequestTable.Values.Single();
                Assert.Equal(772, request.Type);
                Assert.Equal(new List<string> { LocalCache.Gamer.GamerID, "World" }, request.VarTable);
                var message = SerializationHelper.Deserialize<ChatSoundMessage>(request.ObjectTable[1]);
                Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "GCloudVoiceStore", message.SoundUniqueID)));
                Assert.InRange(message.Time, 1.2, 3.0);

                Press(go);
                Assert.True(ChatVoiceHelper.Recording);
                Press(go);
                Assert.False(ChatVoiceHelper.Recording);
                Assert.Equal("Msg_Voice_Too_Short", UIManager.Messages.Last());
                PlayerLoop.Frame();
                Assert.Single(client.UnResponsedRequestTable);
            }
            finally
            {
                UnityEngine.Object.Destroy(go);
                client.UnResponsedRequestTable.Clear();
                UIManager.Messages.Clear();
                string store = Path.Combine(Application.persistentDataPath, "GCloudVoiceStore");
                if (Directory.Exists(store))
                    Directory.Delete(store, true);
            }
        }

        [Fact]
        public void PngFileLoadsIntoTexturesOfItsSize()
        {
            string dir = Path.Combine(UnityEngine.Resources.root, "MediaTests");
            Directory.CreateDirectory(dir);
            // A 3x2 red PNG.
            File.WriteAllBytes(Path.Combine(dir, "card.png"), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR4nGP4z8AAQQxwFgBB0gX7h/C5SAAAAABJRU5ErkJggg=="));
            var go = new GameObject("card");
            go.SetActive(false);
            try
            {
                var ui = go.AddComponent<UITexture>();
                var fromFile = go.AddComponent<NGUITextureFromFile>();
                fromFile.TexturePath = "MediaTests/card";
                fromFile.texture = ui;
                Renderer renderer = go.AddComponent<Renderer>();
                go.AddComponent<MaterialTextureFromFile>().TexturePath = "MediaTests/card";
                go.SetActive(true);

                Assert.Equal(new[] { 3, 2 }, new[] { ui.mainTexture.width, ui.mainTexture.height });
                Assert.Same(ui.mainTexture, renderer.material.mainTexture);
            }
            finally
            {
                UnityEngine.Object.Destroy(go);
                Directory.Delete(dir, true);
            }
        }
    }
}
