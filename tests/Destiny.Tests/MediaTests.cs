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
        /// <summary>
        /// Saved because the constructor forces a reload; Dispose puts the flag back as the earlier
        /// tests left it.
        /// </summary>
        private readonly bool _hasLoad = SourceLoader.hasLoad;
        /// <summary>
        /// Starts as a no-op; each table in the pack adds its own restore step.
        /// </summary>
        private Action _restoreTables = () => { };

        /// <summary>Loads the shipped tables as the program does, keeping the ones they replace for Dispose.</summary>
        public MediaTests()
        {
            // The old pool has read the earlier tables; dropping it makes the next
            // SoundManager.Instance build one from the tables loaded below.
            DropSoundPool();
            foreach (SourceData data in SerializationHelper.Deserialize<SourcePack>(((TextAsset)Resources.Load("Data/SourcePack")).bytes).SourceList)
            {
                // The pack names each table by its bare type name, resolved in Destiny.Game of
                // SourceLoader's assembly; a name not found there gives null and MakeGenericType
                // throws.
                Type cache = typeof(SourceCache<>).MakeGenericType(typeof(SourceLoader).Assembly.GetType("Destiny.Game." + data.Type));
                // Taken before LoadSourcesSync replaces it, so Dispose can hand the same list back
                // to Renew.
                object list = cache.GetMethod("GetSourceList").Invoke(null, null);
                _restoreTables += () => cache.GetMethod("Renew").Invoke(null, new[] { list });
            }
            // Cleared so the load below runs even when an earlier test already loaded the tables.
            SourceLoader.hasLoad = false;
            SourceLoader.LoadSourcesSync(false);
        }

        public void Dispose()
        {
            // Drops the pool built on this test's tables, so the next test starts without its
            // players.
            DropSoundPool();
            // Both sheets may be added by these tests; removing them keeps a later test from
            // finding them.
            foreach (string sheet in new[] { "Battle", "H-7" })
                CriAtom.RemoveCueSheet(sheet);
            // Written by Sheet in the voice test; deleting it keeps the streaming folder as
            // shipped.
            string voiceSheets = Path.Combine(streaming, "GF_work", "SFX", "Character");
            if (Directory.Exists(voiceSheets))
                Directory.Delete(voiceSheets, true);
            // Puts every table back as it was before the constructor reloaded them, including any
            // a test replaced through Sheet.
            _restoreTables();
            SourceLoader.hasLoad = _hasLoad;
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
            // One cue name per line, in the order of the records.
            File.WriteAllLines(path, sounds.Select(s => s.CueName));
            // Replaces the whole sound table with these records until Dispose restores the saved
            // one.
            SourceCache<SoundSource>.Renew(sounds.ToList());
        }

        private static CriAtomSource Player(string name)
        {
            // Single throws on zero or several matches; player names have the form
            // "Kind:Sheet#Cue", or "BGM#Cue" for music.
            return SoundManager.Instance.GetComponentsInChildren<CriAtomSource>().Single(p => p.name == name);
        }

        private static void Press(GameObject button)
        {
            // NGUI sends OnPress as a message; the engine stand-in has no input to send it.
            typeof(ButtonBase).GetMethod("OnPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button.GetComponent<ButtonBase>(), new object[] { true });
        }

        [Fact]
        public void ShippedTriggersPlayTheBattleSoundOfRow2ThenTheClickOnTheSamePlayer()
        {
            SoundManager sound = SoundManager.Instance;

            // Row 2 of the shipped sound table is the TakeAttack trigger; it stays unique only
            // until the next sound takes its player.
            Assert.Equal("Attack", sound.PlaySoundReturnUniqueByType(SoundTriggerType.TakeAttack));
            Assert.True(sound.CheckUnique("Attack"));
            Assert.Equal("Button1", sound.PlaySoundReturnUniqueByType(SoundTriggerType.Button1));
            // The button click played on the same player as the attack, so the attack is no longer
            // the unique sound.
            Assert.False(sound.CheckUnique("Attack"));
            Assert.Equal(CriAtomSource.Status.Playing, Player("Audio:UI#Button1").status);
        }

        [Fact]
        public void MainTownStartsTheTownMusicAndAmbienceOnTheSheetsOfTheCriwareObject()
        {
            // Remembered so finally destroys the UI root only if MainTown created it.
            GameObject uiRoot = GameObject.Find("NGUIRoot");
            // Restored in finally, so the load progress MainTown may move does not leak into other
            // tests.
            int progress = LoadManager.LoadRoot.GetProgress();
            var town = new GameObject("town");
            town.AddComponent<MainTown>();
            try
            {
                // Ambience is the last of the two to start; waits up to 2 seconds of frames.
                Assert.True(PlayerLoop.RunUntil(() => SoundManager.Instance.CheckUnique("TownAmbient"), 2f));
                Assert.Equal(CriAtomSource.Status.Playing, Player("BGM#Town").status);
                Assert.Equal(CriAtomSource.Status.Playing, Player("Audio:BGM#TownAmbient").status);
            }
            finally
            {
                UnityEngine.Object.Destroy(town);
                if (uiRoot == null)
                    UnityEngine.Object.Destroy(GameObject.Find("NGUIRoot"));
                LoadManager.SetProgress(progress, false);
            }
        }

        [Fact]
        public void MusicFadeStepsDownToZero()
        {
            SoundManager sound = SoundManager.Instance;
            sound.PlayMusicUnique(3);
            CriAtomSource music = Player("BGM#Town");
            Assert.Equal(1f, music.volume);

            // The fade is gradual: after one frame the volume is between the ends, and within 2
            // seconds it is exactly 0.
            sound.FadeForUniqueMusic(0);
            PlayerLoop.Frame();
            Assert.InRange(music.volume, 0.01f, 0.99f);
            Assert.True(PlayerLoop.RunUntil(() => music.volume == 0f, 2f));
            // Fading to zero leaves the music playing, only silent.
            Assert.True(sound.IsMusicPlaying());
        }

        [Fact]
        public void MusicStoppedThenAskedForAgainPlaysAgain()
        {
            SoundManager sound = SoundManager.Instance;
            sound.PlayMusicUnique(3);
            // A stopped unique track must not block the same track from starting again.
            sound.StopMusicByUnique();
            sound.PlayMusicUnique(3);
            Assert.Equal(CriAtomSource.Status.Playing, Player("BGM#Town").status);
        }

        [Fact]
        public void VoiceSheetCuePlaysAsVoiceAndItsSCuesAsEffects()
        {
            // A sheet under GF_work/SFX/Character is played on a voice player; its cues starting
            // "S-" go to the effect player instead.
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
        public void VoiceChatUploadsAGoodRecordingWithRequest772PlaysItUnderADipOfTheMusicAndRefusesAShortOne()
        {
            string store = Path.Combine(Application.persistentDataPath, "GCloudVoiceStore");
            SoundManager.Instance.PlayMusicUnique(3);
            CriAtomSource music = Player("BGM#Town");
            GameClient client = GameClient.Instance();
            // Cleared so the Single below sees only the recording sent by this test.
            client.UnResponsedRequestTable.Clear();
            var go = new GameObject("voice");
            go.AddComponent<ChatVoiceHelper>();
            go.AddComponent<ButtonBase>();
            go.AddComponent<RecordVoice>().channel = "World";
            go.AddComponent<RecordVoiceTest>();
            try
            {
                // One frame lets the added components start before the first press.
                PlayerLoop.Frame();
                // A key apply that fails, as with no network, is made again on the next press.
                gcloud_voice.IGCloudVoice.NetworkDown = true;
                Press(go);
                Assert.True(PlayerLoop.RunUntil(() => UIManager.Messages.Contains("Msg_Voice_Init_Fail"), 2f));
                gcloud_voice.IGCloudVoice.NetworkDown = false;
                Press(go);
                Assert.True(PlayerLoop.RunUntil(() => ChatVoiceHelper.Recording, 2f));
                // Waits 1.4 seconds so the recording is long enough to be sent.
                PlayerLoop.RunUntil(() => false, 1.4f);
                Press(go);
                Assert.True(PlayerLoop.RunUntil(() => client.UnResponsedRequestTable.Count > 0, 2f));

                RequestData request = client.UnResponsedRequestTable.Values.Single();
                Assert.Equal(772, request.Type);
                Assert.Equal(new List<string> { LocalCache.Gamer.GamerID, "World" }, request.VarTable);
                var message = SerializationHelper.Deserialize<ChatSoundMessage>(request.ObjectTable[1]);
                Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "GCloudVoiceStore", message.SoundUniqueID)));
                // The 1.4-second recording must be reported as between 1.2 and 3 seconds long.
                Assert.InRange(message.Time, 1.2, 3.0);

                // A failed download is made again on the next tap.
                gcloud_voice.IGCloudVoice.NetworkDown = true;
                ChatVoiceHelper.DownloadAndPlay(message.SoundUniqueID);
                Assert.True(PlayerLoop.RunUntil(() => UIManager.Messages.Contains("Msg_Voice_Download_Fail"), 2f));
                gcloud_voice.IGCloudVoice.NetworkDown = false;

                float start = Time.realtimeSinceStartup;
                ChatVoiceHelper.DownloadAndPlay(message.SoundUniqueID);
                // The music dips to silence while the voice plays and returns to full volume
                // afterwards.
                Assert.True(PlayerLoop.RunUntil(() => music.volume == 0f, 2f));
                Assert.True(PlayerLoop.RunUntil(() => music.volume == 1f, 5f));
                // Playback must last at least the recording's length and end within 3 seconds
                // after it.
                Assert.InRange(Time.realtimeSinceStartup - start, message.Time, message.Time + 3);

                Press(go);
                Assert.True(ChatVoiceHelper.Recording);
                // Stopping right after starting is too short: a message is shown and nothing is
                // sent, so one request stays pending.
                Press(go);
                Assert.False(ChatVoiceHelper.Recording);
                Assert.Equal("Msg_Voice_Too_Short", UIManager.Messages.Last());
                PlayerLoop.Frame();
                Assert.Single(client.UnResponsedRequestTable);

                // The next recording, in the same second as the short one (a tap later), is recorded and sent whole.
                PlayerLoop.RunUntil(() => false, 0.1f);
                Press(go);
                PlayerLoop.RunUntil(() => false, 1.4f);
                Press(go);
                Assert.True(PlayerLoop.RunUntil(() => client.UnResponsedRequestTable.Count == 2, 2f));
                var next = SerializationHelper.Deserialize<ChatSoundMessage>(client.UnResponsedRequestTable.Values.Single(r => r != request).ObjectTable[1]);
                byte[] wav = File.ReadAllBytes(Path.Combine(store, next.SoundUniqueID));
                // In the usual 44-byte WAV header, offset 28 holds bytes per second and offset 40
                // the data size; for example, 48000 / 32000 gives 1.5 seconds.
                Assert.InRange(BitConverter.ToInt32(wav, 40) / (double)BitConverter.ToInt32(wav, 28), 1.2, 3.0);
            }
            finally
            {
                // Resets the shared network flag, requests, messages and voice store, so later
                // tests start clean even after a failed assert.
                gcloud_voice.IGCloudVoice.NetworkDown = false;
                UnityEngine.Object.Destroy(go);
                client.UnResponsedRequestTable.Clear();
                UIManager.Messages.Clear();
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
            // Inactive while the fields are set, so the components read them only once activation
            // runs them.
            go.SetActive(false);
            try
            {
                var ui = go.AddComponent<UITexture>();
                var fromFile = go.AddComponent<NGUITextureFromFile>();
                // Path under Resources.root, given without the .png extension.
                fromFile.TexturePath = "MediaTests/card";
                fromFile.texture = ui;
                Renderer renderer = go.AddComponent<Renderer>();
                go.AddComponent<MaterialTextureFromFile>().TexturePath = "MediaTests/card";
                go.SetActive(true);

                Assert.Equal(new[] { 3, 2 }, new[] { ui.mainTexture.width, ui.mainTexture.height });
                // Both components must end up with the same texture object for the same path.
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
