/*
 * Declares the delegates, enums and small interfaces shared by cutscene code: event handler
 * signatures for cutscenes and shots, genre tags for items and tracks, and contracts for tracks
 * bound to one actor or to a list of actors.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
	public delegate void CutsceneHandler(object sender, CutsceneEventArgs e);

	public delegate void ShotBeginsEventHandler(object sender, ShotEventArgs e);

	public delegate void ShotEndsEventHandler(object sender, ShotEventArgs e);

	public enum CutsceneItemGenre
	{
		ActorItem = 0,
		AudioClipItem = 1,
		CameraShot = 2,
		CurveClipItem = 3,
		GlobalItem = 4,
		MecanimItem = 5,
		MultiActorCurveClipItem = 6,
		TransformItem = 7,
		ComponentItem = 8,
	}

	public interface IActorTrack
	{
		Transform Actor { get; }
	}

	public interface IMultiActorTrack
	{
		List<Transform> Actors { get; }
	}

	/// <summary>
	/// CanOptimize has a setter, so the flag can be changed on an item independently of calling
	/// Optimize.
	/// </summary>
	internal interface IOptimizable
	{
		bool CanOptimize { get; set; }

		void Optimize();
	}

	public enum PlaybackMode
	{
		Disabled = 0,
		Runtime = 1,
		EditMode = 2,
		/// <summary>
		/// RuntimeAndEdit is 3, the bitwise OR of Runtime (1) and EditMode (2), while Disabled is
		/// 0.
		/// </summary>
		RuntimeAndEdit = 3,
	}

	public enum PropertyTypeInfo
	{
		Color = 0,
		Double = 1,
		Float = 2,
		Int = 3,
		Long = 4,
		None = 5,
		Quaternion = 6,
		Vector2 = 7,
		Vector3 = 8,
		Vector4 = 9,
	}

	public enum RevertMode
	{
		Revert = 0,
		Finalize = 1,
	}

	public enum StartMethod
	{
		OnStart = 0,
		OnTrigger = 1,
		OnTriggerStayAndButtonDown = 2,
		None = 3,
	}

	public enum TimelineTrackGenre
	{
		GlobalTrack = 0,
		ActorTrack = 1,
		MultiActorTrack = 2,
		CharacterTrack = 3,
		ShotTrack = 4,
	}
}
