/*
 * Plays background music, voice lines and sound effects through CRI Atom players, all owned by one
 * singleton that persists across scenes. It loads cue sheets on demand and frees voice sheets when
 * asked. A sound ID is resolved through SourceCache into a sheet and cue name, and AddSheet
 * registers the sheet with CriAtom. CacheSound then records the result in dicAudioClip so later
 * plays skip the lookup. PlaySoundReturnUniqueByID routes the cue to a shared or per-source player
 * by voice flag, looping and source name, and records that player under the cue name in
 * dictCueNameToSource, which every stop, pause, resume and uniqueness check reads back. Update
 * checks once a second for deferred voice sheets to free, and steps the music and ambience fade
 * volumes toward their targets each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Resolved form of one sound ID as kept in dicAudioClip; IsVoice sends playback to the voice
	/// players instead of the effect players.
	/// </summary>
	class SoundData
	{
		public string CueSheet;
		public string CueName;
		public bool IsVoice = false;
	}

    /// <summary>
    /// Sheet the music player is bound to; a looping cue from this sheet is also routed as ambience
    /// by PlaySoundReturnUniqueByID.
    /// </summary>
    const string cueSheetBGM = "BGM"; 
    const string cueSheetUI = "UI";
    /// <summary>
    /// Load paths, without extension, for the sheets AddSheet registers; the Battle and Story paths
    /// are used as they stand, the folder paths get the sheet name appended.
    /// </summary>
    const string cueSheetBattle = "GF_work/SFX/Battle";
    const string cueSheetStory = "GF_work/SFX/Story";
    const string cueSheetSFXHero = "GF_work/SFX/Character/yingxiong/";
    const string cueSheetNPC = "GF_work/SFX/Character/NPC/";
    const string cueSheetBOSS = "GF_work/SFX/Character/teshuBOSS/";
    const string cueSheetGod = "GF_work/SFX/Character/tianshen/";
	const string cueSheetTutorial_Numbering = "GF_work/SFX/Character/";

	/// <summary>
	/// Names AddSheet compares against: Battle, Story, Hero_Common and Tutorial_Numbering by exact
	/// match, the dashed prefixes by substring anywhere in the name.
	/// </summary>
	const string SheetIncludeBattle = "Battle";
	const string SheetIncludeStory = "Story";
	const string SheetIncludeNPC_Voice = "N-";
	const string SheetIncludeBOSS_Voice = "B-";
    const string SheetIncludeGod_Voice = "G-";
    const string SheetIncludeHero = "H-";
    const string SheetHeroCommon = "Hero_Common";
	const string SheetTutorial_Numbering = "Tutorial_Numbering";
	/// <summary>
	/// Prefixed to a looping Battle cue name to form the cue that StopSoundByUnique plays to end
	/// it.
	/// </summary>
	const string StopLoopPre = "Stop_";
	const string ACBFile = ".acb";
	const string AWBFile = ".awb";
	/// <summary>
	/// A cue whose name contains this is played as an effect even when its sheet is a voice sheet.
	/// </summary>
	const string CueNameAudio = "S-" ;

    string CurrentBGMCueName;		//当前背景音乐名称
    /// <summary>
    /// ID last passed to PlayMusicUnique that reached playback; StopMusicByUnique does not clear
    /// it, unlike CurrentBGMCueName.
    /// </summary>
    public int CurrentBGMID;

	//背景音乐播放器
	//CRI
    CriAtomSource criAtomSource;
    /// <summary>
    /// Single background music player, created on the first PlayMusicUnique and reused for every
    /// later track.
    /// </summary>
    CriAtomSource musicPlayer;		
    /// <summary>
    /// Shared voice player for voice cues played without a source name; IsSheetPlaying reads it
    /// before a voice sheet is freed.
    /// </summary>
    CriAtomSource voicePlayer;
	//其他
    CriAtomSource audioPlayer;		
    /// <summary>
    /// Shared player for looping BGM-sheet cues without a source name, and the only player
    /// DoFadeUnique fades.
    /// </summary>
    CriAtomSource audioLoopPlayer;

	///背景音乐音量控制
	float masterVolume = 1f;		//播放器音量
	/// <summary>
	/// Music output is masterVolume times this value, written to the music player whenever either
	/// changes.
	/// </summary>
	float masterFadeVolume = 1f;	//淡入淡出音量
	float masterFadeDestVolume = 1f;//目标淡入淡出音量
	
	///音效音量控制
	float soundVolume = 1f;		//播放器音量
	/// <summary>
	/// Players take soundVolume times this value when given it, but only audioLoopPlayer follows it
	/// while a fade runs.
	/// </summary>
	float soundFadeVolume = 1f;	//淡入淡出音量
	float soundFadeDestVolume = 1f;//目标淡入淡出音量

	
	/// <summary>
	/// Voice sheets registered by AddSheet, which RemoveVoiceSheet tries to free.
	/// </summary>
	List<string> listSheetNames;
	/// <summary>
	/// Voice sheets whose removal waits until the shared players stop using them; RemoveSheetByList
	/// polls it.
	/// </summary>
	List<string> listRemoveSheet;
	

	///音效类型和ID映射，如果某个ID没有生成音效内容执行了播放，那么就需要加入缓存中有db申请资源，下次再执行播放这个ID，就是播放正常
	Dictionary<int, SoundData> dicAudioClip;

	///声音类型和参数映射，如：攻击和是否暴击映射
	Dictionary<string, int> dictTriggerParaToID;

    ///声音文件名字和音效ID的映射，如果不包含指定名字的音效文件，就需要加入缓存中有db申请资源
	Dictionary<string, List<int>> dictSheetToSoundID;

    ///音效名到音效播放器名称的映射
    Dictionary<string, CriAtomSource> dictNameToSource;

    /// <summary>
    /// Set by the application pause and focus events; while true, non-looping sounds are dropped,
    /// and music and looping ambience that start are paused at once.
    /// </summary>
    bool pause = false;

	//CRI 指定名称的赢酷资源播放器,用中字典中字有两个原因，
	//	1：需要知道播放播放器上是否是正确的资源在播放
	//	2：需要知道这个资源被其他播放器播放了，以便控制这个资源
    Dictionary<string, CriAtomSource> dictCueNameToSource;

    /// <summary>
    /// Seconds accumulated by Update since the last deferred sheet check.
    /// </summary>
    float waitTime;
    
    //音量衰减时间
    private const float fadeOutSpeed = 2f;
    /// <summary>
    /// Fading in steps by 0.03333 × 0.5 per frame, so a full rise from 0 to 1 takes about 60
    /// frames, four times as long as a fade out.
    /// </summary>
    private const float fadeInSpeed = 0.5f;

    /// <summary>
    /// Group name to the cue last played in that group, read and written by the two
    /// PlayUniqueVoiceInGroup methods.
    /// </summary>
    Dictionary<string, string> dictGroupToCueName;
    


    /// <summary>
    /// Pausing the application pauses the music player and every player in dictCueNameToSource;
    /// resuming unpauses them.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        Logger.Log("OnApplicationPause " + isPause);
        this.pause = isPause;

        if (isPause)
        {
            this.PauseMusicByUnique();
            this.PauseAllUniqueSound();
        }
        else
        {
            this.ResumeMusicByUnique();
            this.ResumeAllUniqueSound();
        }
    }

    
    //修改游戏暂停状态
    void OnApplicationFocus(bool isFocus)
    {
        Logger.Log("OnApplicationFocus " + isFocus);
        // Losing focus counts as pausing, so the pause flag is the inverse of focus.
        this.pause = !isFocus;

        if(isFocus)
        {
            this.ResumeMusicByUnique();
            this.ResumeAllUniqueSound();
        }
        else
        {
            this.PauseMusicByUnique();
            this.PauseAllUniqueSound();
        }
    }

    /// <summary>
    /// Builds the collections the other methods assume are non-null, and loads the CriAtomSource
    /// template that every player is later cloned from.
    /// </summary>
    void Awake()
    {
        // Keeps the manager, and the players parented under it, alive across scene loads.
        DontDestroyOnLoad(this);

        this.listSheetNames = new List<string>();
        this.listRemoveSheet = new List<string>();
        this.dictCueNameToSource = new Dictionary<string, CriAtomSource>();
        this.dictSheetToSoundID = new Dictionary<string, List<int>>();
        this.dictGroupToCueName = new Dictionary<string, string>();
        this.dictNameToSource = new Dictionary<string, CriAtomSource>();
        GameObject go = Destiny.Framework.AssetBundleLoader.getInstance().GetLoadGameObject("Sound/CriAtomSource") as GameObject;
        this.criAtomSource = go.GetComponent<CriAtomSource>();

        this.masterVolume = 1;
        this.masterFadeVolume = 1;
        this.masterFadeDestVolume = 1;

        this.soundVolume = 1;
        this.soundFadeVolume = 1;
        this.soundFadeDestVolume = 1;

        this.dicAudioClip = new Dictionary<int, SoundData>();
    }

    void Init()
    {
        // Builds dictTriggerParaToID once, on first use from GetTriggerID; later calls return
        // here.
        if (dictTriggerParaToID != null) return;
        dictTriggerParaToID = new Dictionary<string, int>();
		var sourceSoundConfig = Destiny.Framework.SourceCache<Destiny.Game.SoundConfigSource>.GetSource(1);
		if(sourceSoundConfig != null)
        {
            string triggerParam = "";
            int soundID = 0;
            for (int i = 0, count = sourceSoundConfig.ConfigList.Count; i < count; i++)
            {
                var config = sourceSoundConfig.ConfigList[i];
                if (config.Param == null)
                    config.Param = "";
                // The key is type and parameter joined by an underscore; a null parameter is
                // written back into the config as empty, so a type with no parameter gives a key
                // ending in the underscore.
                triggerParam = config.Type + "_" + config.Param;
                soundID = config.SoundID;
                Destiny.Framework.CollectionHelper.Add(dictTriggerParaToID, triggerParam, soundID);
            }
        }
    }

    /// <summary>
    /// 缓存音效
    /// </summary>
    public void CacheSound()
    {
            // Unlike Init, this always replaces the table, so it reloads the trigger mapping; it
            // also skips null config entries.
            dictTriggerParaToID = new Dictionary<string, int>();
			var sourceSoundConfig = Destiny.Framework.SourceCache<Destiny.Game.SoundConfigSource>.GetSource(1);
			if (sourceSoundConfig == null)
				return;
            string triggerParam = "";
            int soundID = 0;

			if (sourceSoundConfig.ConfigList != null)
			{
				for (int i = 0, count = sourceSoundConfig.ConfigList.Count; i < count; i++)
				{
					var config = sourceSoundConfig.ConfigList[i];
					if (config != null)
					{
						if (config.Param == null)
							config.Param = "";
						triggerParam = config.Type + "_" + config.Param;
						soundID = config.SoundID;
						Destiny.Framework.CollectionHelper.Add(dictTriggerParaToID, triggerParam, soundID);
					}
				}
			}
    }

    /// <summary>
    /// Registers a sound ID on first request: it reads the sheet and cue from SourceCache, loads
    /// the sheet through AddSheet, and stores the entry only when the cue exists in that sheet. An
    /// ID with no config, an empty sheet or cue name, or a missing cue is not stored, so each later
    /// play tries again.
    /// </summary>
    public void CacheSound(int soundSourceID)
    {
        if (dicAudioClip != null && !dicAudioClip.ContainsKey(soundSourceID))
        {
			var sourceSound = Destiny.Framework.SourceCache<Destiny.Game.SoundSource>.GetSource(soundSourceID);
            if (sourceSound == null) return;
            if (string.IsNullOrEmpty(sourceSound.CueSheet)) return;
            if (string.IsNullOrEmpty(sourceSound.CueName)) return;
            bool isVoice;
            CriAtomCueSheet sheet = AddSheet(sourceSound.CueSheet, sourceSound.CueName, out isVoice);
            if (sheet != null && sheet.acb != null)
            {
                if (sheet.acb.Exists(sourceSound.CueName))
                {
                    SoundData data = new SoundData();
                    data.CueSheet = sourceSound.CueSheet;
                    data.CueName = sourceSound.CueName;
					// A cue name containing "S-" turns a voice-sheet cue back into an effect; for
					// example cue "S-Step" on sheet "N-Guard" plays through the effect players.
					if(isVoice && sourceSound.CueName.IndexOf(CueNameAudio) >=0)
					{
						isVoice = false;
					}

                    data.IsVoice = isVoice;
                    this.dicAudioClip.Add(soundSourceID, data);
					// Recording the ID under its sheet lets RemoveCacheSoundID drop it when the
					// sheet is freed.
					Destiny.Framework.CollectionHelper.Add(dictSheetToSoundID, data.CueSheet, soundSourceID, false);
                }
            }
        }
    }

	/// <summary>
	/// Overload for callers that only need the sheet loaded and ignore the voice flag.
	/// </summary>
	public CriAtomCueSheet AddSheet(string sheetName, string cueName = "")
	{
		bool isVoice = false;
		return AddSheet(sheetName, cueName, out isVoice);
	}

    /// <summary>
    /// Maps a sheet name to its load path and voice flag, then registers the sheet with CriAtom
    /// unless it is already present.
    /// </summary>
    CriAtomCueSheet AddSheet(string sheetName, string cueName, out bool isVoice)
    {
        isVoice = false;
        // Looked up first, while the voice flag is still computed below even for a sheet that is
        // already loaded.
        CriAtomCueSheet sheet = CriAtom.GetCueSheet(sheetName);
        string acbFile = "";
        string awbFile = "";

        // Checks run in order and the first match wins, so a name containing "H-" goes to the hero
        // folder before the "B-", "G-" and "N-" tests; for example "N-Guard" loads
        // "GF_work/SFX/Character/NPC/N-Guard.acb" and counts as a voice sheet.
        if (sheetName == SheetIncludeBattle)
        {
            acbFile = cueSheetBattle;
        }
        else if (sheetName == SheetIncludeStory)
        {
            acbFile = cueSheetStory;
        }
        else if (sheetName == SheetHeroCommon)
        {
            acbFile = cueSheetSFXHero + sheetName;
        }
		else if(sheetName == SheetTutorial_Numbering)
		{
			acbFile = cueSheetTutorial_Numbering + sheetName;
			isVoice = true;
		}
        else if (sheetName.IndexOf(SheetIncludeHero) >= 0)
        {
            acbFile = cueSheetSFXHero + sheetName;
            isVoice = true;
        }
        else if (sheetName.IndexOf(SheetIncludeBOSS_Voice) >= 0)
        {
            acbFile = cueSheetBOSS + sheetName;
            isVoice = true;
        }
        else if (sheetName.IndexOf(SheetIncludeGod_Voice) >= 0)
        {
            acbFile = cueSheetGod + sheetName;
            isVoice = true;
        }
        else if(sheetName.IndexOf(SheetIncludeNPC_Voice) >= 0)
        {
            acbFile = cueSheetNPC + sheetName;
            isVoice = true;
        }
		
		// Only a sheet that is not yet registered is loaded and recorded, so repeated calls never
		// add a duplicate to listSheetNames. awbFile is always empty here, so no .awb file is
		// passed.
		if (sheet == null)
		{
			if(awbFile != "")
				awbFile += AWBFile;
			sheet = CriAtom.AddCueSheet(sheetName, acbFile + ACBFile, awbFile);
			
			//记录语音Sheet,用于中途清除
			if (isVoice)
			{
				listSheetNames.Add(sheetName);
			}
		}
			
        if (sheet == null) return null;
        return sheet;
    }
	
	/// <summary>
	/// Called by RemoveVoiceSheet. It restores the full music fade at once, stops the looping
	/// ambience player, and stops the shared effect player if it is playing a loop.
	/// </summary>
	void Reset()
	{
		masterFadeVolume = 1;
        masterFadeDestVolume = 1;
		if (musicPlayer != null)
			musicPlayer.volume = masterVolume * masterFadeVolume;
		if(audioPlayer != null)
		{
            if (audioPlayer.status == CriAtomSource.Status.Playing && audioPlayer.loop)
			    audioPlayer.Stop();
		}
		if (audioLoopPlayer != null)
			audioLoopPlayer.Stop();
	}

    /// <summary>
    /// Frees every voice sheet recorded by AddSheet. Per-object players are destroyed first, so the
    /// only players that can still hold a voice sheet are the shared voicePlayer and audioPlayer. A
    /// sheet that either is playing is deferred to listRemoveSheet and freed later by
    /// RemoveSheetByList.
    /// </summary>
    public void RemoveVoiceSheet()
    {
		// Reset runs first so that a looping effect on the shared player no longer holds its sheet
		// when IsSheetPlaying checks it.
		this.Reset();
		DisposeCriAtomSourceAll();
		// Pending removals are still listed in listSheetNames, so clearing here just lets the loop
		// recompute them.
		listRemoveSheet.Clear();
		// Runs backwards so that RemoveAt keeps the unvisited indexes valid.
		for (int i = listSheetNames.Count - 1; i >= 0; i--)
		{
			if(IsSheetPlaying(listSheetNames[i]))
			{
                //标记等待回收
				listRemoveSheet.Add(listSheetNames[i]);
			}
			else
			{
                //直接回收列表里面的Sheet
				RemoveCacheSoundID(listSheetNames[i]);
				// With its cached IDs dropped, a later play of any of them reloads this sheet
				// through CacheSound.
				CriAtom.RemoveCueSheet(listSheetNames[i]);
                listSheetNames.RemoveAt(i);
			}
		}
    }
	
	//战斗
	public void RemoveBattleSheet()
	{
		// Battle is not a voice sheet, so it is freed here rather than by RemoveVoiceSheet.
		RemoveCacheSoundID(SheetIncludeBattle);
		CriAtom.RemoveCueSheet(SheetIncludeBattle);
    }

	//剧情
	public void RemoveStorySheet()
	{
		RemoveCacheSoundID(SheetIncludeStory);
		CriAtom.RemoveCueSheet(SheetIncludeStory);
	}

    /// <summary>
    /// Destroys the per-source voice player for that source name. Its dictCueNameToSource entry
    /// stays; once the object is destroyed, GetSourceByCueName sees it as null and can drop it.
    /// </summary>
    public void RemoveVoiceSheetByName(string sourceName)
    {
        if (this.dictNameToSource.ContainsKey("Voice_" + sourceName))
        {
            var player = this.dictNameToSource["Voice_" + sourceName];
			dictNameToSource.Remove("Voice_" + sourceName);
			if (player != null)
				Object.Destroy(player.gameObject);
                           
        }
    }

    /// <summary>
    /// 回收所有点对点音效
    /// </summary>
    void DisposeCriAtomSourceAll()
    {
		// Destroys every per-source player (Voice_, AMB_ and Audio_ keys) but none of the shared
		// players.
		foreach (var item in dictNameToSource)
		{
			if (item.Value != null)
				Object.Destroy(item.Value.gameObject);
		}
		dictNameToSource.Clear();
    }
	
	//回收音效资源引用
	void RemoveCacheSoundID(string sheetName)
	{
		// Empties the sheet's ID list rather than removing the key, so the list is reused by the
		// next CacheSound of that sheet.
		if (dictSheetToSoundID.ContainsKey(sheetName))
		{
			var list = dictSheetToSoundID[sheetName];
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (dicAudioClip.ContainsKey(list[i]))
					dicAudioClip.Remove(list[i]);
				list.RemoveAt(i);
			}
		}
	}

    /// <summary>
    /// Applies to every player recorded in dictCueNameToSource, including shared players that may
    /// be playing other cues by now; the equality check skips the loop when nothing changes.
    /// </summary>
    public void SetSoundVolume(float volume)
    {
        if (soundVolume == volume) return;
        soundVolume = volume;
        foreach (var item in dictCueNameToSource)
        {
            if (item.Value == null) continue;
            item.Value.volume = soundVolume * soundFadeVolume;
        }
    }
     
    // 外部接口 设置背景音乐音量
    public void SetMusicVolume(float volume)
    {
        // The current fade factor is reapplied; for example, with a fade at 0.5, setting 0.8 gives
        // an output of 0.4.
        masterVolume = volume;
        if(musicPlayer != null)
        {
            musicPlayer.volume = masterVolume * masterFadeVolume;
        }
    }

    public float MusicVolume
    {
        get
        {
            return masterVolume;
        }
    }

    /// <summary>
    /// Returns 0 when the type and parameter have no configured sound, which
    /// PlaySoundReturnUniqueByID then rejects as an invalid ID.
    /// </summary>
    int GetTriggerID(Destiny.Game.SoundTriggerType triggerType, bool isLooping = false, string dynamicParam = "")
    {
        Init();

        // For example, a type T with parameter "1" looks up "T_1", and the default empty parameter
        // looks up "T_".
        string triggerParam = triggerType.ToString() + "_" + dynamicParam;
        int soundID = 0;
        if (dictTriggerParaToID.ContainsKey(triggerParam))
        {
            soundID = dictTriggerParaToID[triggerParam];
        }
        return soundID;
    }

    /// <summary>
    ///  播放背景音填
    /// </summary>
    /// <param name="soundSourceID"></param>
    /// <param name="isLooping"></param>
    /// <param name="changeImmediatly"></param>
    public void PlayMusicUnique(int soundSourceID, bool isLooping = true,bool changeImmediatly = false)
    {
		if (this.dicAudioClip == null)
			return;
        if (this.criAtomSource == null)
            return;

        this.CacheSound(soundSourceID);

		// An ID that cannot be cached pauses whatever music is playing instead of leaving it
		// running.
		if(!this.dicAudioClip.ContainsKey(soundSourceID))
		{
			PauseMusicByUnique();
			return;
		}

        var sound = this.dicAudioClip[soundSourceID];
        if (sound == null)
			return;

        // Asking for the current track only unpauses it, so it keeps its position instead of
        // restarting.
        if(this.CurrentBGMCueName == sound.CueName && musicPlayer != null)
        {
            musicPlayer.Pause(false);
            return;
        }

        //背景音频单例
        if (musicPlayer == null)
        {
            // The music player is bound to the BGM sheet once, at creation; later tracks only
            // change the cue name, so every music cue is read from that sheet.
            musicPlayer = CriAtomSource.Instantiate(this.criAtomSource);
            if (musicPlayer == null) return;
            musicPlayer.cueSheet = cueSheetBGM;
            musicPlayer.transform.parent = this.transform;

            musicPlayer.volume = masterVolume * masterFadeVolume; //fade volume
        }
        else
        {
            musicPlayer.Pause(false);
            musicPlayer.Stop();
        }
        musicPlayer.name = sound.CueSheet + "#" + sound.CueName;
        musicPlayer.cueName = sound.CueName;


        musicPlayer.Play();
		this.CurrentBGMCueName = sound.CueName;
		this.CurrentBGMID = soundSourceID;

        ///如果是暂停状态进入，需要暂停背景音乐
        if (pause) this.PauseMusicByUnique();
    }

    /// <summary>
    /// 指定类别和参数播放声音
    /// </summary>
    /// <param name="triggerType">查询类别</param>
    /// <param name="isLooping">是否循环</param>
    /// <param name="dynamicParam">动态参数</param>
    /// <param name="volume">音量</param>
    public string PlaySoundReturnUniqueByType(Destiny.Game.SoundTriggerType triggerType, bool isLooping = false, string dynamicParam = "", float startVolume = 1f, float fadeVolume = -1f, string sourceName = "")
    {
        // Resolves the trigger to a sound ID, 0 when unconfigured, and plays it with the same
        // options.
        int triggerID = GetTriggerID(triggerType, isLooping, dynamicParam);
        return PlaySoundReturnUniqueByID(triggerID, isLooping, startVolume, fadeVolume, sourceName);
    }

    /// <summary>
    /// Replays only the ID after the delay, so the delayed sound uses the default non-looping
    /// options and no source name.
    /// </summary>
    IEnumerator WaitToPlay(float time, int soundSourceID)
    {
        yield return new WaitForSeconds(time);
        PlaySoundReturnUniqueByID(soundSourceID, false);
    }

    /// <summary>
    /// 播放指定ID的音效
    /// </summary>
    /// <param name="soundSourceID">音效ID</param>
    /// <param name="isLooping">是否循环</param>
    /// <param name="startVolume">音量</param>
    /// <param name="fadeVolume">变化的音量</param>
    /// <param name="sourceName">发音的对象名，也用于唯一性控制；如果已近存在指定名称的播放器，则用之播放，否则新建，播放完毕后缓存起来</param>
    /// <param name="delayTime">延时多少秒播放</param>
    /// <returns>播放的CueName</returns>
    public string PlaySoundReturnUniqueByID(int soundSourceID, bool isLooping = false, float startVolume = 1f, float fadeVolume = -1f, string sourceName = "", float delayTime = 0f)
    {
        // A delayed play returns an empty cue name at once, so the caller gets no name to control
        // the sound started later.
        if(delayTime > 0)
        {
            this.StartCoroutine(WaitToPlay(delayTime, soundSourceID));
            return "";
        }

        if (soundSourceID <= 0) return "";

        var soundsource = Destiny.Framework.SourceCache<Destiny.Game.SoundSource>.GetSource(soundSourceID);

        if (soundsource == null) return "";

        //如果游戏暂停了，那么不会再发音效
        if (pause && !isLooping)
            return "";

        this.CacheSound(soundSourceID);

        if (this.dicAudioClip == null || !this.dicAudioClip.ContainsKey(soundSourceID))
            return "";

        var sound = this.dicAudioClip[soundSourceID];
        if (sound == null)
            return "";

        // Three routes follow: voice cues, looping cues from the BGM sheet as ambience, and all
        // other effects. Each uses a per-source player when sourceName is given, keyed with its
        // own prefix so one source can hold a voice, an ambience and an effect player at once, and
        // a shared player otherwise.
        if (sound.IsVoice)
        {
            //音效缓存
            if (sourceName != "")
            {
                CriAtomSource aPlayer = null;
                if (this.dictNameToSource != null && dictNameToSource.ContainsKey("Voice_" + sourceName))
                    aPlayer = this.dictNameToSource["Voice_" + sourceName];
                if (aPlayer == null)
                {
                    aPlayer = CriAtomSource.Instantiate(criAtomSource);
                }
                else 
                {
                    aPlayer.Pause(false);
                }
                aPlayer.transform.parent = this.transform;
                aPlayer.volume = this.soundVolume * this.soundFadeVolume; //fade volume
                aPlayer.cueSheet = sound.CueSheet;
                aPlayer.name = "Voice:" + sourceName;
                aPlayer.cueName = sound.CueName;
                aPlayer.Play();
                //cache
                Destiny.Framework.CollectionHelper.Add(this.dictNameToSource, "Voice_" + sourceName, aPlayer);
                // Recording the cue under this player is what lets the stop, pause, resume and
                // CheckUnique calls find it by the returned name.
                Destiny.Framework.CollectionHelper.Add(this.dictCueNameToSource, sound.CueName, aPlayer);
            }
            else
            {
                if (this.voicePlayer == null)
                {
                    this.voicePlayer = CriAtomSource.Instantiate(criAtomSource);
                    this.voicePlayer.transform.parent = this.transform;
                    this.voicePlayer.volume = this.soundVolume * this.soundFadeVolume; //fade volume
                }
                else if (fadeVolume == 0)
                {
                    this.voicePlayer.Pause(false);
                    this.voicePlayer.Stop();
                }
                // Unless fadeVolume was 0, the shared voice player is not stopped before the new
                // cue is assigned and played.
                this.voicePlayer.cueSheet = sound.CueSheet;
                this.voicePlayer.name = "Voice:" + sound.CueSheet + "#" + sound.CueName;
                this.voicePlayer.cueName = sound.CueName;
                this.voicePlayer.Play();
                //cache
                Destiny.Framework.CollectionHelper.Add(this.dictCueNameToSource, sound.CueName, this.voicePlayer);
            }
        }
        else
        {
            if (isLooping && sound.CueSheet == cueSheetBGM)
            {
                if (sourceName != "")
                {
                    CriAtomSource aPlayer = null;
                    if (dictNameToSource.ContainsKey("AMB_" + sourceName))
                        aPlayer = dictNameToSource["AMB_" + sourceName];
                    if (aPlayer != null)
                    {
                        aPlayer.Pause(false);
                    }
                    else
                        aPlayer = CriAtomSource.Instantiate(criAtomSource);

                    aPlayer.transform.parent = this.transform;
                    aPlayer.volume = this.soundVolume * this.soundFadeVolume; //fade volume
                    aPlayer.cueSheet = sound.CueSheet;
                    aPlayer.name = "AMB:" + sourceName;
                    aPlayer.cueName = sound.CueName;
                    aPlayer.Play();
                    //cache
                    Destiny.Framework.CollectionHelper.Add(this.dictNameToSource, "AMB_" + sourceName, aPlayer);
                    Destiny.Framework.CollectionHelper.Add(this.dictCueNameToSource, sound.CueName, aPlayer);

                    ///如果是暂停状态进入，需要暂停环境音效
                    if (pause) aPlayer.Pause(true);
                }
                else
                {
                    if (this.audioLoopPlayer == null)
                    {
                        this.audioLoopPlayer = CriAtomSource.Instantiate(criAtomSource);
                        // Set only at creation; a reused player keeps this sheet, which is always
                        // the BGM sheet because only cues from it are routed here.
                        this.audioLoopPlayer.cueSheet = sound.CueSheet;
                        this.audioLoopPlayer.transform.parent = this.transform;
                        this.audioLoopPlayer.volume = this.soundVolume * this.soundFadeVolume; //fade volume
                    }
                    else
                    {
                        this.audioLoopPlayer.Pause(false);
                        this.audioLoopPlayer.Stop();
                    }

                    this.audioLoopPlayer.name = "AMB:" + sound.CueSheet + "#" + sound.CueName;
                    this.audioLoopPlayer.cueName = sound.CueName;
                    this.audioLoopPlayer.Play();
                    //cache
                    Destiny.Framework.CollectionHelper.Add(this.dictCueNameToSource, sound.CueName, this.audioLoopPlayer);

                    ///如果是暂停状态进入，需要暂停环境音效
                    if (pause) this.audioLoopPlayer.Pause(true);
                }
            }
            else
            {
                //音效缓存
                if (sourceName != "")
                {
                    CriAtomSource aPlayer = null;
                    if (dictNameToSource.ContainsKey("Audio_" + sourceName))
                        aPlayer = dictNameToSource["Audio_" + sourceName];
                    if (aPlayer != null)
                    {
                        aPlayer.Pause(false);
                    }
                    else
                        aPlayer = CriAtomSource.Instantiate(criAtomSource);

                    aPlayer.transform.parent = this.transform;
                    aPlayer.volume = this.soundVolume * this.soundFadeVolume; //fade volume
                    aPlayer.cueSheet = sound.CueSheet;
                    aPlayer.name = "Audio:" + sourceName;
                    aPlayer.cueName = sound.CueName;
                    aPlayer.Play();
                    //cache
                    Destiny.Framework.CollectionHelper.Add(this.dictNameToSource, "Audio_" + sourceName, aPlayer);
                    Destiny.Framework.CollectionHelper.Add(this.dictCueNameToSource, sound.CueName, aPlayer);
                }
                else
                {
                    if (this.audioPlayer == null)
                    {
                        this.audioPlayer = CriAtomSource.Instantiate(criAtomSource);
                        this.audioPlayer.transform.parent = this.transform;
                        this.audioPlayer.volume = this.soundVolume * this.soundFadeVolume; //fade volume
                    }
                    else this.audioPlayer.Pause(false);
                    // The shared effect player is only unpaused, not stopped, before the new cue
                    // replaces the old one.
                    this.audioPlayer.cueSheet = sound.CueSheet;
                    this.audioPlayer.name = "Audio:" + sound.CueSheet + "#" + sound.CueName;
                    this.audioPlayer.cueName = sound.CueName;
                    this.audioPlayer.Play();
                    //cache
                    Destiny.Framework.CollectionHelper.Add(this.dictCueNameToSource, sound.CueName, this.audioPlayer);
                }
            }
        }
        // The returned cue name is the key for later StopSoundByUnique, PauseForUniqueSound and
        // CheckUnique calls; every failed path above returns an empty string instead.
        return sound.CueName;
    }

	#region 背景音乐相关
    /// <summary>
    /// 暂停背景音乐
    /// </summary>
    public void PauseMusicByUnique()
    {
        if (this.musicPlayer != null)
        {
            this.musicPlayer.Pause(true);

        }
    }

    /// <summary>
    /// 恢复背景音乐
    /// </summary>
    public void ResumeMusicByUnique()
    {
        if (this.musicPlayer != null)
        {
            this.musicPlayer.Pause(false);
        }
    }

    /// <summary>
    /// 停止背景音乐
    /// </summary>
    public void StopMusicByUnique()
    {
        if (this.musicPlayer != null)
        {
            this.musicPlayer.Stop();
            // Clearing the name makes the next PlayMusicUnique of the same track start it again
            // rather than just unpause it.
            this.CurrentBGMCueName = null;
        }
    }

    /// <summary>
    /// 背景音乐是否在播放
    /// </summary>
    /// <returns></returns>
    public bool IsMusicPlaying()
    {
        // A paused track counts as not playing.
        return this.musicPlayer != null && this.musicPlayer.status == CriAtomSource.Status.Playing && !this.musicPlayer.IsPaused();
    }

    /// <summary>
    /// 完全停止声音，因为声音池下回收音频更新音频该声音会停不下来
    /// </summary>
    /// <param name="cueName"></param>
    public void DestroyCriAtomSource(string cueName)
    {
        // Only a player still playing this cue is returned, so a stopped or reassigned player is
        // left alive; the map entry for the cue is removed in every case.
        CriAtomSource source = GetSourceByCueName(cueName);
        
        if (source != null)
        {
            source.Stop();
            Destroy(source.gameObject);
            source = null;
        }
        if (dictCueNameToSource.ContainsKey(cueName))
        {
            dictCueNameToSource.Remove(cueName);
        }
    }

	#endregion

    #region 独立播放声音控制 StopMusicByUnique PauseMusicByUnique   ResumeMusicByUnique IsMusicPlaying
	
	/// <summary>
    /// 停止音乐音效
    /// </summary>
    /// <param name="cueName"></param>
    public void StopSoundByUnique(string cueName, bool remove = true)
	{
        // With remove false, a null entry is kept, which lets StopUniqueSoundAll call this while
        // enumerating dictCueNameToSource.
        var source = GetSourceByCueName(cueName, remove);

		if(source != null)
		{
            if (source.cueSheet == SheetIncludeBattle)
            {
                // A looping Battle cue is ended by playing its companion stop cue on the same
                // player; for example "Fire_loop" plays "Stop_Fire_loop".
                if (cueName.IndexOf("_loop") >= 0)
                {
                    source.Play(StopLoopPre + cueName);
                }
                else
                    source.Stop();
            }
            else
                source.Stop();
		}
	}

    /// <summary>
    /// Passes remove false because removing entries during the foreach would break the enumeration.
    /// </summary>
    public void StopUniqueSoundAll()
    {
        foreach (var item in dictCueNameToSource)
        {
            StopSoundByUnique(item.Key, false);
        }
    }

	/// <summary>
	/// 衰减音乐和音效
	/// </summary>
	/// <param name="volume"></param>
	public void FadeForUniqueMusic(float volume)
    {
        // Only music is affected, and only the target is set; DoFadeMusic moves toward it over the
        // next frames.
        this.masterFadeDestVolume = volume;
    }

    /// <summary>
    /// 衰减指定编号的音效
    /// </summary>
    /// <param name="volume"></param>
    public void FadeForUniqueSound(string cuename, float volume)
    {
        // Acts only on a Battle-sheet cue asked to fade to 0, stopping it at once; other cues and
        // volumes change nothing.
        var source = GetSourceByCueName(cuename);
        if (source == null)
            return;

        if (source.cueSheet == SheetIncludeBattle && volume == 0)
        {
			source.Stop();
        }
    }

    /// <summary>
    /// 衰减所有Uniqe音效
    /// </summary>
    /// <param name="volume"></param>
    public void FadeForUniqueSoundAll(float volume)
    {
        // Only a volume of 0 has an effect, stopping every recorded cue.
        if (volume == 0) StopUniqueSoundAll();
    }
	#endregion

    #region 环境声音控制
    /// <summary>
    /// 衰减环境音效
    /// </summary>
    /// <param name="volume"></param>
    public void FadeForEnvironmentalSound(float volume)
    {
        // Without the looping ambience player the target is left unchanged, so the call has no
        // later effect.
        if (audioLoopPlayer == null) return;
        soundFadeDestVolume = volume;
    }
    #endregion

    #region 不重复声音
    /// <summary>
    /// 暂停声音
    /// </summary>
    /// <param name="cueName"></param>
    public void PauseForUniqueSound(string cueName, bool remove = true)
	{
        // remove defaults to true; the pause-all and resume-all loops pass false so the dictionary
        // they iterate is not changed.
        var source = GetSourceByCueName(cueName, remove);
        if (source == null)
            return;
        source.Pause(true);
    }
        
    /// <summary>
    /// 恢复声音
    /// </summary>
    public void ResumeForUniqueSound(string cueName, bool remove = true)
	{
        var source = GetSourceByCueName(cueName, remove);
        if (source == null)
            return;		
		
        source.Pause(false);
    }
    #endregion

    #region 不重复声音组

    /// <summary>
    /// Stops the cue last recorded for the group if it is still playing on its player, then plays
    /// the new sound and records it; an empty result leaves the old record in place.
    /// </summary>
    public string PlayUniqueVoiceInGroupStopPre(string groupName, int soundSourceID, string sourceName = "")
    {
        if (dictGroupToCueName.ContainsKey(groupName))
        {
            StopSoundByUnique(dictGroupToCueName[groupName], true);
        }
        if(soundSourceID <= 0)
            return "";
        string cueName = this.PlaySoundReturnUniqueByID(soundSourceID, false, 1f, -1f, sourceName);
        if (!string.IsNullOrEmpty(cueName))
        {
            Destiny.Framework.CollectionHelper.Add(dictGroupToCueName, groupName, cueName);
        }
        return cueName;
    }


    /// <summary>
    /// Plays only if the group's last cue has stopped, so a group sounds one cue at a time without
    /// cutting one off; a cue still playing makes the call return an empty string.
    /// </summary>
    public string PlayUniqueVoiceInGroupStopSelf(string groupName, int soundSourceID, string sourceName = "", bool noAddToGroup = false)
    {
        if (soundSourceID <= 0)
            return "";
        bool play = false;

        if (dictGroupToCueName.ContainsKey(groupName))
        {
            string cueName = dictGroupToCueName[groupName];
            if (CheckUnique(cueName))
                return "";
            play = true;
        }
        else
            play = true;

        if (play)
        {
            string cueName = this.PlaySoundReturnUniqueByID(soundSourceID, false, 1f, -1f, sourceName);
			// With noAddToGroup set, the group's record is left as it was, so this play does not
			// block later ones.
			if (noAddToGroup == false)
			{
				Destiny.Framework.CollectionHelper.Add(dictGroupToCueName, groupName, cueName);
			}
            return cueName;
        }
        return "";
    }

    #endregion

    /// <summary>
    /// 暂停所有声音
    /// </summary>
    public void PauseAllUniqueSound()
    {
        foreach (var item in dictCueNameToSource)
        {
            this.PauseForUniqueSound(item.Key, false);
        }
    }

    /// <summary>
    /// 恢复所有声音
    /// </summary>
    public void ResumeAllUniqueSound()
    {
        foreach (var item in dictCueNameToSource)
        {
            this.ResumeForUniqueSound(item.Key, false);
        }
    }

    /// <summary>
    /// True only while the recorded player is playing this cue; a null entry is dropped from
    /// dictCueNameToSource along the way.
    /// </summary>
    public bool CheckUnique(string cueName)
    {
        var source = GetSourceByCueName(cueName);
        if (source == null)
            return false;
        else
            return true;
    }

    /// <summary>
    /// Each frame it runs the deferred sheet removal at most once a second, then the ambience fade,
    /// then the music fade.
    /// </summary>
    void Update()
    {
        // The one-second check reads the real frame time; the fade steps assume a fixed 30 frames
        // per second, so at other frame rates their speeds drift.
        waitTime += Time.deltaTime;
        //降低执行频率，1秒检查一次
        if (waitTime >= 1f)
        {
            // Resetting to 0 drops the time past one second instead of carrying it over.
            this.waitTime = 0;
            RemoveSheetByList();
        }

        //衰减环境音效
        DoFadeUnique();

        //衰减背景音乐
       DoFadeMusic();
    }

    /// <summary>
    /// Moves masterFadeVolume one step per frame toward masterFadeDestVolume and writes its product
    /// with masterVolume to the music player; the last step snaps to the target. For example, a
    /// fade from 1 to 0.5 takes 8 frames, the eighth stepping to about 0.467 and being set to 0.5.
    /// </summary>
    void DoFadeMusic()
    {
        if (musicPlayer == null) return;
        if (masterFadeDestVolume != masterFadeVolume)
        {
            bool complete = false;
            if (masterFadeVolume > masterFadeDestVolume)
            {
                // Fading out uses fadeOutSpeed and fading in fadeInSpeed; for example, a full fade
                // from 1 to 0 takes 1 / (0.03333 × 2), or about 15 frames.
                masterFadeVolume -= 0.03333f * fadeOutSpeed;
                musicPlayer.volume = masterFadeVolume * masterVolume;
                if (masterFadeVolume <= masterFadeDestVolume) complete = true;
            }
            else if (masterFadeVolume < masterFadeDestVolume)
            {
                masterFadeVolume += 0.03333f * fadeInSpeed;
                musicPlayer.volume = masterFadeVolume * masterVolume;
                if (masterFadeVolume >= masterFadeDestVolume) complete = true;
            }
            else complete = true;

            if (complete)
            {
                masterFadeVolume = masterFadeDestVolume;
                musicPlayer.volume = masterFadeVolume * masterVolume;
            }
        }      
    }

    /// <summary>
    /// Same stepping as DoFadeMusic, but on soundFadeVolume and only for the looping ambience
    /// player; other players do not follow this fade while it runs.
    /// </summary>
    void DoFadeUnique()
    {
        if (audioLoopPlayer == null) return;
        if (soundFadeDestVolume != soundFadeVolume)
        {
            bool complete = false;
            if (soundFadeVolume > soundFadeDestVolume)
            {
                soundFadeVolume -= 0.03333f * fadeOutSpeed;
                audioLoopPlayer.volume = soundFadeVolume * soundVolume;
                if (soundFadeVolume <= soundFadeDestVolume) complete = true;
            }
            else if (soundFadeVolume < soundFadeDestVolume)
            {
                soundFadeVolume += 0.03333f * fadeInSpeed;
                audioLoopPlayer.volume = soundFadeVolume * soundVolume;
                if (soundFadeVolume >= soundFadeDestVolume) complete = true;
            }
            else complete = true;

            if (complete)
            {
                soundFadeVolume = soundFadeDestVolume;
                audioLoopPlayer.volume = soundFadeVolume * soundVolume;
            }
        }
    }

    /// <summary>
    /// Frees voice sheets that were deferred because the shared voice or effect player was using
    /// them. A sheet is freed once neither player is still playing from it, whether it has stopped
    /// or moved to another sheet.
    /// </summary>
    void RemoveSheetByList()
    {
        // Walks backwards so that RemoveAt keeps the remaining indexes valid; the sheet also
        // leaves listSheetNames so RemoveVoiceSheet does not see it again.
        for(int i = listRemoveSheet.Count - 1; i >= 0; i--)
        {
			//语音播放器当前的Sheet不在播放中时才回收资源
			if(!IsSheetPlaying(this.listRemoveSheet[i]))
			{
                RemoveCacheSoundID(this.listRemoveSheet[i]);
                CriAtom.RemoveCueSheet(this.listRemoveSheet[i]);
                listSheetNames.Remove(this.listRemoveSheet[i]);
                this.listRemoveSheet.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Whether the shared voice or effect player is playing from the sheet.
    /// </summary>
    bool IsSheetPlaying(string sheet)
    {
        return (voicePlayer != null && voicePlayer.cueSheet == sheet && voicePlayer.status == CriAtomSource.Status.Playing)
            || (audioPlayer != null && audioPlayer.cueSheet == sheet && audioPlayer.status == CriAtomSource.Status.Playing);
    }

    /// <summary>
    /// One lookup serves every control call: it returns the player only while it is playing and
    /// still set to this cue, because a shared player is recorded under each cue it played. For
    /// example, after audioPlayer plays cue A and then cue B, looking up A finds audioPlayer but
    /// its cueName is B, so null is returned. remove only affects null entries.
    /// </summary>
    CriAtomSource GetSourceByCueName(string cueName, bool remove = true)
    {
        if (dictCueNameToSource.ContainsKey(cueName))
        {
            if (dictCueNameToSource[cueName] == null)
            {
                if(remove)
                    dictCueNameToSource.Remove(cueName);
                return null;
            }
            else
            {
                if (dictCueNameToSource[cueName].status != CriAtomSource.Status.Playing)
                    return null;
                if (dictCueNameToSource[cueName].cueName != cueName)
                    return null;
                return dictCueNameToSource[cueName];
            }
        }
        else
            return null;
    }

#region UNITY 单例音效系统
    /// <summary>
    /// Set by CreateSoundPool; the three GameObject fields hold CRI helper objects, each created
    /// only while its field is null.
    /// </summary>
    static SoundManager soundManager;
    static GameObject criWare;
    static GameObject criWareErrorHandler;
    static GameObject criWareLibraryInitializer;

    /// <summary>
    /// Creates the pool on first access.
    /// </summary>
    public static SoundManager Instance
    {
        get
        {
            if (soundManager == null)
            {
                CreateSoundPool();
            }
            return soundManager;
        }
    }

    #region object pool
	/// <summary>
	/// 创建音效对象池
	/// </summary>
    public static void CreateSoundPool()
    {
        // Returns early once the manager exists; otherwise SoundPool is created and its
        // SoundManager taken, and each CRI helper object is created only if its field is still
        // null.
        if (soundManager != null) return;
        soundManager = Destiny.Framework.AssetBundleLoader.getInstance().CreateGameObject("SoundPool").GetComponent<SoundManager>();

        if (criWareErrorHandler == null)
            criWareErrorHandler = Destiny.Framework.AssetBundleLoader.getInstance().CreateGameObject("CRI/CriWareErrorHandler");

        if (criWareLibraryInitializer == null)
        {
            Debug.Log("criWareLibraryInitializer");
            criWareLibraryInitializer = Destiny.Framework.AssetBundleLoader.getInstance().CreateGameObject("CRI/CriWareLibraryInitializer");
        }
        if (criWare == null)
            criWare = Destiny.Framework.AssetBundleLoader.getInstance().CreateGameObject("CRI/CRIWARE");
    }

    #endregion
#endregion
}
