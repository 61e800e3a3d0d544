// Stand-in for the Cinema Director cut-scene plug-in: the event and revert types the game's
// declarations name, with no members.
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
