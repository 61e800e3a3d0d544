/*
 * Records, uploads, downloads and plays chat voice clips through a cloud voice engine. A recording
 * goes to a local file, is uploaded, and the file id returned is sent to the game server as a
 * sound message. Received ids are downloaded into a per-session cache and played. All state is
 * static, and the instance set in Start runs the coroutines, so a component must have started
 * before any static entry point is called. The engine is created lazily and needs an applied
 * message key before recording or downloading. The usual order is StartRecord, StopRecord, then
 * UploadRecordedFile, whose completion callback sends the message.
 */
using Destiny.Framework;
using gcloud_voice;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Destiny.Game;
using UIElement;
using UnityEngine;

/// <summary>
/// Metadata for one recording, stored when recording starts and keyed by its full file path; the
/// upload callback reads channel and time from it.
/// </summary>
public class ChatRecord
{
    public string fileName;
    public double time;
    public string channel;
    public string target;
}

public class ChatVoiceHelper : MonoBehaviour
{
    /// <summary>
    /// Longest accepted clip in milliseconds (10000); StopRecord compares seconds against this
    /// divided by 1000, and the engine limit is set 500 ms higher.
    /// </summary>
    const int maxMessageLength = 0x2710;
    static IGCloudVoice voiceEngine = null;
    static string file_path = null;
    static string record_dir = null;
    static string download_dir = null;
    static string currentRecordFileName = null;
    static double recordTime = 0;
    static string uploadSuccessFileId;
    static Dictionary<string, ChatRecord> fileName_record = new Dictionary<string, ChatRecord>();
    /// <summary>
    /// Maps a file id to the guid that names its cached download under download_dir.
    /// </summary>
    static Dictionary<string, string> fileId_guid = new Dictionary<string, string>();
    public static int IsApply = -1;
    static bool applyError = false;
    public static bool Recording = false;
    static bool Playing = false;
    /// <summary>
    /// Set in Start; static methods use it to start coroutines and reach instance methods.
    /// </summary>
    static ChatVoiceHelper voiceObject;

    void Start()
    {
        voiceObject = this;
    }

    void Init()
    {
        // Once the engine exists this returns at once, so callbacks are subscribed and the cache
        // directories wiped only on the first call.
        if (voiceEngine != null)
        {
            return;
        }
 
        Debug.Log("record path is :" + file_path);
        voiceEngine = GCloudVoice.GetEngine();
        voiceEngine.OnApplyMessageKeyComplete += OnApplyMessageKeyComplete;
        voiceEngine.OnUploadReccordFileComplete += OnUploadReccordFileComplete;
        voiceEngine.OnDownloadRecordFileComplete += OnDownloadRecordFileComplete;
        voiceEngine.OnPlayRecordFilComplete += OnPlayRecordFileComplete;
        voiceEngine.SetAppInfo("YOUR_APP_ID", "YOUR_APP_KEY", LocalCache.Gamer.GamerID);
        // Length limit and message mode are set only when engine Init returns 0; the directories
        // below are prepared either way.
        if (voiceEngine.Init() == 0)
        {
            voiceEngine.SetMaxMessageLength(maxMessageLength + 500);
            voiceEngine.SetMode(GCloudVoiceMode.Messages);
        }
        // Paths are assigned after the log line above, so on the first call that log prints a null
        // path.
        file_path =Application.persistentDataPath + "/voice/";
        record_dir = file_path + "record/";
        download_dir = file_path + "download/";
        DirectoryInfo dir_voice = new DirectoryInfo(file_path);
        // Files left from an earlier session are removed; a failure partway is ignored, and the
        // CreateDirectory calls recreate whatever is missing.
        try 
        {
            deleteDirs(dir_voice);
        }
        catch (Exception)
        {
            
        }
        Directory.CreateDirectory(file_path);
        Directory.CreateDirectory(record_dir);
        Directory.CreateDirectory(download_dir);


    }

    /// <summary>
    /// Success sets IsApply to 1; any other code sets applyError, which ends the wait in
    /// WaitForVoiceApply and makes the next StartRecord request a key again.
    /// </summary>
    public void OnApplyMessageKeyComplete(IGCloudVoice.GCloudVoiceCompleteCode code)
    {
        if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC)
        {
            Debug.Log("GCloudVoiceCompleteCode " + code);
            IsApply = 1;
        }
        else
        {
            UIManager.ShowMessage(TranslationHelper.Translate("Msg_Voice_Init_Fail"), false);
            applyError = true;
        }
    }

    public void OnUploadReccordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid)
    {

        LogHelper.Log("OnUploadReccordFileComplete : " + fileid + " code:" + code);
        // Cleared whether or not the upload succeeded, so UploadRecordedFile does nothing again
        // until a new recording starts.
        currentRecordFileName = null;
        if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE)
        {
            uploadSuccessFileId = fileid;
            ChatRecord chatRecord = null;
            // filepath matches the key stored by __StartRecord, because the upload was started
            // with that same record_dir-based path.
            fileName_record.TryGetValue(filepath,out chatRecord);

            ChatSoundMessage message = new ChatSoundMessage()
            {
                SoundUniqueID = fileid,
                Time = chatRecord.time,
                Mode = ChatMode.OnlySound
            };
            List<string> parms = new List<string>() { LocalCache.Gamer.GamerID.ToString(), chatRecord.channel };
            List<byte[]> bodys = new List<byte[]> { SerializationHelper.Serialize(LocalCache.Gamer.Passport),SerializationHelper.Serialize(message) };
            ClientHelper.SendRequestData((int)GameRequestType.ChatSendSoundMessage, parms, bodys, true);
        }
    }
    public void OnDownloadRecordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid)
    {
        // On failure the id is dropped from fileId_guid so the next DownloadAndPlay downloads it
        // again instead of playing a missing cached file.
        if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE)
        {
            _PlayFile(filepath);
            Debug.Log("Play : " + filepath);
        }
        else
        {
            UIManager.ShowMessage(TranslationHelper.Translate("Msg_Voice_Download_Fail"), false);
            fileId_guid.Remove(fileid);
        }
    }


    public void OnPlayRecordFileComplete(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath)
    {
        // Undoes the fade done by _PlayFile, whatever the completion code.
        Playing = false;
        SoundManager.Instance.FadeForUniqueMusic(1);
        SoundManager.Instance.FadeForEnvironmentalSound(1);
        Debug.Log("Play Complete : " + filepath);
    }

    public  void OnSpeechToText(IGCloudVoice.GCloudVoiceCompleteCode code, string fileID, string result)
    {
    }

   
    void Pause()
    {
        if (voiceEngine == null)
        {
            return;
        }

        voiceEngine.Pause();
    }

    public static void Resume()
     {
         if (voiceEngine == null)
         {
             return;
         }
         voiceEngine.Resume();
     }

    void Update()
    {
        if (voiceEngine == null)
        {
            return;
        }

        // Grows every frame while the engine exists, not only while recording; __StartRecord
        // resets it to 0, so StopRecord reads the current clip's length in seconds.
        recordTime += Time.deltaTime;
        voiceEngine.Poll();

    }


    /// <summary>
    /// Creates the engine if needed, asks for a key, then yields one frame at a time until
    /// OnApplyMessageKeyComplete sets either flag.
    /// </summary>
    public IEnumerator WaitForVoiceApply()
    {
        if (voiceEngine == null)
            voiceObject.Init();
        ApplyMessageKey();
        applyError = false;
        IsApply = 0;
        while (true)
        {
            if (applyError || IsApply == 1)
            {
                break;
            }
            yield return null;
        }
    }


    public static void StartRecord( string channel, string targetGamerId)
    {
        // -1 means no key was ever requested; 0 means a request is pending, or failed when
        // applyError is set; 1 means applied. A failed request is made again.
        if (IsApply == -1 || applyError)
        {
            voiceObject.StartCoroutine(voiceObject._StartRecord(channel,targetGamerId));
        }
        else
        {
            voiceObject.__StartRecord(channel,targetGamerId);
        }
    }
    /// <summary>
    /// A failed apply leaves IsApply at 0 with applyError set, so the next StartRecord comes here
    /// again and retries.
    /// </summary>
    IEnumerator _StartRecord( string channel, string targetGamerId)
    {
        if (IsApply != 1)
        {
            yield return WaitForVoiceApply();
        }

        __StartRecord(channel, targetGamerId);
    }
    void __StartRecord(string channel,string targetGamerId)
    {
        // Recording is only started with an applied key; otherwise this returns with Recording
        // unchanged.
        if (applyError || IsApply != 1)
        {
            return;
        }
        Recording = true;
        LogHelper.Log("_StartRecord");
        TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // The file name is whole Unix milliseconds, so only two recordings started in the same
        // millisecond map to one key; the duplicate check below then returns without recording,
        // with Recording already set to true.
        currentRecordFileName = Convert.ToInt64(ts.TotalMilliseconds).ToString();
        UnityEngine.Debug.Log(currentRecordFileName);
        if (fileName_record.ContainsKey(record_dir + currentRecordFileName))
        {
            return;
        }
        LogHelper.Log(record_dir + currentRecordFileName);
        voiceEngine.StartRecording(record_dir + currentRecordFileName);
        ChatRecord chatRecord = new ChatRecord();
        chatRecord.channel = channel;
        chatRecord.target = targetGamerId;
        chatRecord.fileName = record_dir + currentRecordFileName;
        fileName_record.Add(record_dir + currentRecordFileName, chatRecord);
        recordTime = 0;
    }

    public static void ApplyMessageKey()
    {
        if (voiceEngine == null)
            return;
        // 5000 is passed as the request's timeout argument; the result arrives in
        // OnApplyMessageKeyComplete.
        voiceEngine.ApplyMessageKey(5000);

    }
    /// <summary>
    /// showTooShort controls only whether the too-short message is shown; overlong clips are always reported.
    /// </summary>
    public static bool StopRecord(bool showTooShort)
    {
        if (voiceEngine == null)
        {
            return false;
        }
        if (!Recording)
        {
            return false;
        }
        if (IsApply != 1)
        {
            return false;
        }
        // Recording is cleared and the engine stopped before the length checks, so a rejected clip
        // is still stopped, and its record stays in fileName_record.
        Recording = false;
        LogHelper.Log("StopRecord");
        voiceEngine.StopRecording();
        // With maxMessageLength at 10000, clips from 1.2 to 10 seconds pass: a 0.8 s clip returns
        // false, and a 10.5 s clip returns false with the too-long message.
        if (recordTime < 1.2f)
        {
            if (showTooShort)
            {
                UIManager.ShowMessage(TranslationHelper.Translate("Msg_Voice_Too_Short"), false);
            }
            return false;
        }
        if (recordTime > maxMessageLength / 1000f)
        {
            UIManager.ShowMessage(TranslationHelper.Translate("Msg_Voice_Too_Long"), false);
            return false;
        }
        ChatRecord chatRecord = null;
        // The duration is stored on the record so the upload callback can put it into the sound
        // message.
        fileName_record.TryGetValue(record_dir + currentRecordFileName, out chatRecord);
        if (chatRecord != null)
        {
            chatRecord.time = recordTime;
        }
        return true;
    }

    public static void UploadRecordedFile()
    {
        if (voiceEngine == null)
            return;
        // Only the most recent recording is uploaded; 60000 is the timeout argument, and the
        // result comes back in OnUploadReccordFileComplete.
        if (currentRecordFileName != null)
        {
            LogHelper.Log("_uploadRecordFile");
            LogHelper.Log(record_dir + currentRecordFileName);
            LogHelper.Log(File.Exists(record_dir + currentRecordFileName));
            voiceEngine.UploadRecordedFile(record_dir + currentRecordFileName, 60000);
        }
    }

    public static void DownloadAndPlay(string fileId)
    {
        // Runs on the shared instance, so Start must have run first.
        voiceObject.StartCoroutine(voiceObject._DownloadAndPlay(fileId));
    }

    IEnumerator _DownloadAndPlay(string fileId)
    {
        if (IsApply != 1)
        {
            yield return WaitForVoiceApply();
        }

        // The key wait can end in failure; then nothing is downloaded or played.
        if (applyError || IsApply != 1)
        {
            yield break;
        }
        // Each fileId is downloaded once per session (again after a failed download) and later
        // requests replay the cached copy under the same guid; the guid is stored before the
        // download finishes, so a repeat request in that window plays a file that may not exist yet.
        if (fileId_guid.ContainsKey(fileId))
        {
            string guid = fileId_guid.Get(fileId);
            _PlayFile(download_dir + guid);
        }
        else
        {
            string guid = Guid.NewGuid().ToString();
            fileId_guid.Add(fileId, guid);
            voiceEngine.DownloadRecordedFile(fileId, download_dir + guid, 10000);
        }

    }

    void _PlayFile(string filePath)
    {
        // Only the first of overlapping plays fades music and ambient sound to 0;
        // OnPlayRecordFileComplete clears Playing and restores both to 1.
        if(!Playing)
        {
            Playing = true;
            SoundManager.Instance.FadeForUniqueMusic(0);
            SoundManager.Instance.FadeForEnvironmentalSound(0);
        }
        
        voiceEngine.PlayRecordedFile(filePath);
    }

    public static void voiceToText(string fileId)
    {
        if (voiceEngine == null)
        {
            return;
        }
        // The engine is given the file id with 0 and 6000; no handler for the result is subscribed
        // in Init.
        voiceEngine.SpeechToText(fileId, 0, 6000);
    }

    private static void deleteDirs(DirectoryInfo dirs)
    {
        // A null or missing directory returns at once.
        if (dirs == null || !dirs.Exists) return;
        var dirinfo = dirs.GetDirectories();
        if (dirinfo != null)
        {
            for (int i = 0; i < dirinfo.Length; i++)
            {
                if (dirinfo[i] != null)
                {
                    // Subdirectories are emptied and removed first, then this directory's files,
                    // so the final Delete runs on an empty directory; an exception from any delete
                    // reaches Init, which ignores it.
                    deleteDirs(dirinfo[i]);
                }
            }
            dirinfo = null;
        }

        var fileInfo = dirs.GetFiles();
        if (fileInfo != null)
        {
            for (int i = 0; i < fileInfo.Length; i++)
            {
                if (fileInfo[i] != null)
                {
                    Debug.Log("删除文件:" + fileInfo[i].FullName + "__over");
                    fileInfo[i].Delete();
                    fileInfo[i] = null;
                }
            }
            fileInfo = null;
        }
        Debug.Log("删除文件夹:" + dirs.FullName + "__over");
        dirs.Delete();
    }
}
