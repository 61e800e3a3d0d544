// Stand-in for the Unity engine's UnityEngine.Object: not the engine, only the members the game's
// scripts call. A destroyed object compares equal to null and is false as a bool, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !(o is null) && !o.destroyed;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		internal virtual void OnDestroyed()
		{
		}

		/// <summary>
		/// This destroys at once, while Unity's Destroy waits until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj)
				obj.OnDestroyed();
			if (!(obj is null))
				obj.destroyed = true;
		}

		public static void DestroyImmediate(Object obj)
		{
			Destroy(obj);
		}

		/// <summary>The stand-in has no scene loads, so every object already survives them.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.all.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components)
				.Where(c => !(c is Behaviour b) || b.enabled)
				.OfType<T>().ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject go ? go.transform : (copy as Component)?.transform;
			if (t != null)
			{
				t.position = position;
				t.localRotation = rotation;
			}
			return copy;
		}

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go)
				return go.Clone(null);
			if (original is Component c)
			{
				int index = c.gameObject.components.IndexOf(c);
				return c.gameObject.Clone(null).components[index];
			}
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}
	}
}
