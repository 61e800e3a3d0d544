// Stand-in for the Unity engine's player loop (not a Unity API): a host program or a test calls
// Frame() to run one frame: Start for new scripts, FixedUpdate (one physics step a frame), Update,
// the coroutines, LateUpdate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static void Frame()
		{
			Time.BeginFrame();
			Each(b => b.FrameStart());
			Each(b => b.Send("FixedUpdate"));
			Each(b => b.Send("Update"));
			Each(b => b.StepCoroutines());
			Each(b => b.Send("LateUpdate"));
		}

		/// <summary>Runs frames, about 60 a second, until done() holds or the seconds run out.</summary>
		public static bool RunUntil(Func<bool> done, float seconds)
		{
			float end = Time.realtimeSinceStartup + seconds;
			while (!done())
			{
				if (Time.realtimeSinceStartup > end)
					return false;
				Frame();
				Thread.Sleep(16);
			}
			return true;
		}

		static void Each(Action<MonoBehaviour> call)
		{
			List<MonoBehaviour> live = GameObject.all.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live)
			{
				if (b.isActiveAndEnabled)
					call(b);
			}
		}
	}
}
