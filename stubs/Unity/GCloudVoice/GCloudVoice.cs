// Stand-in for the GCloud voice SDK's offline voice messages: no voice service and no microphone.
// A recording is a silent WAV file as long as the recording took; an upload keeps the file under
// a new id in a local folder, a download copies it back, and playing raises its completion once
// the recording's length has passed (a new play ends the one before). As in the SDK, completions
// are raised from Poll. It asks no app key. A test can take the network down (NetworkDown): a key
// apply or a download then fails.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace gcloud_voice
{
	public enum GCloudVoiceMode
	{
		Messages = 1
	}

	public static class GCloudVoice
	{
		static IGCloudVoice engine;

		public static IGCloudVoice GetEngine()
		{
			return engine ?? (engine = new IGCloudVoice());
		}
	}

	public class IGCloudVoice
	{
		public enum GCloudVoiceCompleteCode
		{
			GV_ON_MESSAGE_KEY_APPLIED_SUCC,
			GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT,
			GV_ON_UPLOAD_RECORD_DONE,
			GV_ON_UPLOAD_RECORD_ERROR,
			GV_ON_DOWNLOAD_RECORD_DONE,
			GV_ON_DOWNLOAD_RECORD_ERROR,
			GV_ON_PLAYFILE_DONE
		}

		public delegate void ApplyMessageKeyCompleteHandler(GCloudVoiceCompleteCode code);
		public delegate void UploadReccordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
		public delegate void DownloadRecordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
		public delegate void PlayRecordFilCompleteHandler(GCloudVoiceCompleteCode code, string filepath);

		public event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
		public event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
		public event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
		public event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

		/// <summary>For tests only: while set, a key apply times out and a download fails.</summary>
		public static bool NetworkDown;

		readonly Queue<Action> completions = new Queue<Action>();
		Action playing;
		DateTime playEnd;
		string recordPath;
		DateTime recordStart;
		bool paused;

		internal IGCloudVoice()
		{
		}

		static string Store
		{
			get { return Path.Combine(Application.persistentDataPath, "GCloudVoiceStore"); }
		}

		public int SetAppInfo(string appID, string appKey, string openID)
		{
			return 0;
		}

		public int Init()
		{
			return 0;
		}

		public int SetMaxMessageLength(int msTime)
		{
			return 0;
		}

		public int SetMode(GCloudVoiceMode mode)
		{
			return 0;
		}

		public int Pause()
		{
			paused = true;
			return 0;
		}

		public int Resume()
		{
			paused = false;
			return 0;
		}

		/// <summary>Raises the completions of the calls made since the last Poll, and of the play once it has ended.</summary>
		public int Poll()
		{
			while (!paused && completions.Count > 0)
				completions.Dequeue()();
			if (!paused && playing != null && DateTime.Now >= playEnd)
			{
				Action done = playing;
				playing = null;
				done();
			}
			return 0;
		}

		public int ApplyMessageKey(int msTimeout)
		{
			GCloudVoiceCompleteCode code = NetworkDown ? GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT : GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC;
			completions.Enqueue(() => OnApplyMessageKeyComplete?.Invoke(code));
			return 0;
		}

		public int StartRecording(string filePath)
		{
			recordPath = filePath;
			recordStart = DateTime.Now;
			return 0;
		}

		public int StopRecording()
		{
			if (recordPath == null)
				return 1;
			WriteSilence(recordPath, DateTime.Now - recordStart);
			recordPath = null;
			return 0;
		}

		public int UploadRecordedFile(string filePath, int msTimeout)
		{
			string id = Guid.NewGuid().ToString("N");
			bool ok = File.Exists(filePath);
			if (ok)
			{
				Directory.CreateDirectory(Store);
				File.Copy(filePath, Path.Combine(Store, id));
			}
			completions.Enqueue(() => OnUploadReccordFileComplete?.Invoke(
				ok ? GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE : GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_ERROR, filePath, ok ? id : ""));
			return 0;
		}

		public int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout)
		{
			string stored = Path.Combine(Store, fileID);
			bool ok = !NetworkDown && File.Exists(stored);
			if (ok)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(downloadFilePath)));
				File.Copy(stored, downloadFilePath, true);
			}
			completions.Enqueue(() => OnDownloadRecordFileComplete?.Invoke(
				ok ? GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE : GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_ERROR, downloadFilePath, fileID));
			return 0;
		}

		public int PlayRecordedFile(string downloadFilePath)
		{
			if (!File.Exists(downloadFilePath))
				return 1;
			playing = () => OnPlayRecordFilComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE, downloadFilePath);
			playEnd = DateTime.Now.AddSeconds(Seconds(downloadFilePath));
			return 0;
		}

		/// <summary>There is no speech service behind the stand-in.</summary>
		public int SpeechToText(string fileID, int language, int msTimeout)
		{
			return 1;
		}

		/// <summary>A WAV file's length: its data size over its byte rate.</summary>
		static double Seconds(string path)
		{
			byte[] header = new byte[44];
			using (FileStream f = File.OpenRead(path))
				f.ReadExactly(header, 0, header.Length);
			return BitConverter.ToInt32(header, 40) / (double)BitConverter.ToInt32(header, 28);
		}

		/// <summary>An 8 kHz, 16-bit mono WAV file of silence.</summary>
		static void WriteSilence(string path, TimeSpan length)
		{
			int dataBytes = (int)(length.TotalSeconds * 8000) * 2;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write("RIFF".ToCharArray());
				w.Write(36 + dataBytes);
				w.Write("WAVEfmt ".ToCharArray());
				w.Write(16);
				w.Write((short)1);
				w.Write((short)1);
				w.Write(8000);
				w.Write(16000);
				w.Write((short)2);
				w.Write((short)16);
				w.Write("data".ToCharArray());
				w.Write(dataBytes);
				w.Write(new byte[dataBytes]);
			}
		}
	}
}
