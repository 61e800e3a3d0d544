using UnityEngine;

/// <summary>
/// 录音: records a voice message for a chat channel (or a whisper target) through
/// ChatVoiceHelper.
/// </summary>
public class RecordVoice : MonoBehaviour
{
    public string channel;
    public string targetGamerID;

    /// <summary>
    /// Starts a recording, or stops the one going on and uploads it when its length is accepted.
    /// </summary>
    public void Record()
    {
        if (!ChatVoiceHelper.Recording)
        {
            ChatVoiceHelper.StartRecord(channel, targetGamerID);
        }
        else if (ChatVoiceHelper.StopRecord(true))
        {
            ChatVoiceHelper.UploadRecordedFile();
        }
    }
}
