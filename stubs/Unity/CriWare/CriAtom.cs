// Stand-in for the CRI ADX2 audio plug-in (CriAtom, CriAtomSource, cue sheets): no sound device,
// it keeps the cue sheets added and what each source plays, loops, pauses and stops. A cue sheet's
// .acb file is, in this stand-in's plain form, a text file under the program's StreamingAssets
// folder with one cue a line: its name and, optionally, its length in seconds (a cue without one,
// such as music, plays until stopped). The CriAtom component, as on the CRIWARE object, registers
// the cue sheets listed in it when it wakes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class CriAtomExAcb
{
	internal readonly Dictionary<string, float> cues = new Dictionary<string, float>();

	public bool Exists(string cueName)
	{
		return cues.ContainsKey(cueName);
	}
}

public class CriAtomCueSheet
{
	public string name;
	public string acbFile;
	public string awbFile;
	public CriAtomExAcb acb;
}

public class CriAtom : MonoBehaviour
{
	public CriAtomCueSheet[] cueSheets = new CriAtomCueSheet[0];

	static readonly Dictionary<string, CriAtomCueSheet> sheets = new Dictionary<string, CriAtomCueSheet>();

	public static CriAtomCueSheet GetCueSheet(string name)
	{
		CriAtomCueSheet sheet;
		sheets.TryGetValue(name, out sheet);
		return sheet;
	}

	/// <summary>Registers the sheet; its acb is null when the file cannot be read.</summary>
	public static CriAtomCueSheet AddCueSheet(string name, string acbFile, string awbFile)
	{
		CriAtomCueSheet sheet = new CriAtomCueSheet { name = name };
		string path = Path.Combine(AppContext.BaseDirectory, "StreamingAssets", acbFile);
		if (File.Exists(path))
		{
			sheet.acb = new CriAtomExAcb();
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length > 0)
					sheet.acb.cues[parts[0]] = parts.Length > 1 ? float.Parse(parts[1], CultureInfo.InvariantCulture) : 0f;
			}
		}
		sheets[name] = sheet;
		return sheet;
	}

	public static void RemoveCueSheet(string name)
	{
		sheets.Remove(name);
	}

	void Awake()
	{
		foreach (CriAtomCueSheet sheet in cueSheets)
			AddCueSheet(sheet.name, sheet.acbFile, sheet.awbFile);
	}
}

public class CriAtomSource : MonoBehaviour
{
	public enum Status
	{
		Stop,
		Prep,
		Playing,
		PlayEnd,
		Error
	}

	public float volume = 1f;
	public string cueSheet = "";
	public string cueName = "";
	public bool loop;

	bool paused;
	float endTime;

	Status _status = Status.Stop;

	/// <summary>A cue with a length ends after it unless it loops; one without plays until stopped.</summary>
	public Status status
	{
		get
		{
			if (_status == Status.Playing && !loop && !paused && endTime > 0f && Time.realtimeSinceStartup >= endTime)
				_status = Status.PlayEnd;
			return _status;
		}
	}

	public void Play()
	{
		Play(cueName);
	}

	/// <summary>Plays cueName from cueSheet; a cue the sheet does not hold is an error.</summary>
	public void Play(string cueName)
	{
		this.cueName = cueName;
		paused = false;
		CriAtomCueSheet sheet = CriAtom.GetCueSheet(cueSheet);
		float length;
		if (sheet == null || sheet.acb == null || !sheet.acb.cues.TryGetValue(cueName, out length))
		{
			_status = Status.Error;
			return;
		}
		endTime = length > 0f ? Time.realtimeSinceStartup + length : 0f;
		_status = Status.Playing;
	}

	public void Stop()
	{
		paused = false;
		_status = Status.Stop;
	}

	public void Pause(bool sw)
	{
		paused = sw;
	}

	public bool IsPaused()
	{
		return paused;
	}
}
