// Stand-in for the Cinema Director cut-scene plug-in: the types the game's own CinemaDirector
// files name but do not declare. Nothing plays; they carry no data.
using System;

namespace CinemaDirector
{
	public class CutsceneEventArgs : EventArgs
	{
	}

	public class ShotEventArgs : EventArgs
	{
	}

	public class RevertInfo
	{
	}
}
