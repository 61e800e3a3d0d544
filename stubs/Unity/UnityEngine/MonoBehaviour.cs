// Stand-in for the Unity engine's MonoBehaviour and coroutines. The engine calls a script's
// Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy by name; so does this
// stand-in, from GameObject activation and from PlayerLoop.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		bool awoken;
		internal bool started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// This starts even on an inactive object, unlike Unity, which logs an error and does
			// not start the coroutine.
			Coroutine c = new Coroutine(routine);
			coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			routine.done = true;
		}

		internal object Send(string message)
		{
			MethodInfo m;
			Type type = GetType();
			if (!messages.TryGetValue((type, message), out m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(type, message)] = m;
			}
			if (m == null)
				return null;
			try
			{
				return m.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal override void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
			if (enabled && !destroyed)
				Send("OnEnable");
		}

		internal override void Deactivate()
		{
			if (enabled)
				Send("OnDisable");
			if (!gameObject.activeInHierarchy || destroyed)
				coroutines.Clear();
		}

		internal override void Destroyed()
		{
			base.Destroyed();
			coroutines.Clear();
			if (awoken)
				Send("OnDestroy");
		}

		internal override Component CloneBare()
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneBare();
			copy.awoken = false;
			copy.started = false;
			copy.coroutines.Clear();
			return copy;
		}

		internal void FrameStart()
		{
			if (started)
				return;
			started = true;
			if (Send("Start") is IEnumerator routine)
				StartCoroutine(routine);
		}

		internal void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (destroyed || !gameObject.activeInHierarchy)
					return;
				c.Step();
			}
			coroutines.RemoveAll(c => c.done);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A running coroutine. A yielded null (or any other value) waits one frame, a WaitForSeconds
	/// waits that long, a Coroutine waits until it ends, and an IEnumerator runs nested.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		float waitUntil;
		Coroutine waitFor;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			stack.Push(routine);
		}

		internal void Step()
		{
			if (done || Time.time < waitUntil || (waitFor != null && !waitFor.done))
				return;
			waitFor = null;
			try
			{
				while (stack.Count > 0)
				{
					IEnumerator top = stack.Peek();
					if (!top.MoveNext())
					{
						stack.Pop();
						continue;
					}
					object current = top.Current;
					if (current is WaitForSeconds wait)
					{
						waitUntil = Time.time + wait.seconds;
						return;
					}
					if (current is Coroutine inner)
					{
						waitFor = inner;
						return;
					}
					if (current is IEnumerator nested)
					{
						stack.Push(nested);
						continue;
					}
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			done = true;
		}
	}
}
