// Stand-in for the Unity engine's Component, Behaviour and Transform: parts that live on a
// GameObject. Not the engine; positions add up along the parents, rotation and scale stay local.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject _gameObject;

		public GameObject gameObject
		{
			get { return _gameObject; }
		}

		public Transform transform
		{
			get { return _gameObject.transform; }
		}

		public override string name
		{
			get { return _gameObject.name; }
			set { _gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return _gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		/// <summary>This object's and its children's components, skipping inactive objects unless includeInactive.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			Collect(transform, found, includeInactive);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found, bool includeInactive)
		{
			if (!includeInactive && !t.gameObject.activeInHierarchy)
				return;
			found.AddRange(t.gameObject.components.OfType<T>());
			foreach (Transform child in t.children)
				Collect(child, found, includeInactive);
		}

		internal virtual void Activate()
		{
		}

		internal virtual void Deactivate()
		{
		}

		internal virtual void Destroyed()
		{
			_gameObject.components.Remove(this);
			destroyed = true;
		}

		internal override void OnDestroyed()
		{
			if (this is Transform)
			{
				Debug.LogError("Destroying the Transform component is not allowed");
				return;
			}
			if (_gameObject.activeInHierarchy)
				Deactivate();
			Destroyed();
		}

		internal virtual Component CloneBare()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;
				_enabled = value;
				if (gameObject != null && gameObject.activeInHierarchy)
				{
					if (value)
						Activate();
					else
						Deactivate();
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return _enabled && !destroyed && gameObject != null && gameObject.activeInHierarchy; }
		}
	}

	public class Transform : Component
	{
		internal Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform()
		{
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent
		{
			get { return _parent; }
			// The local position is kept, so the world position follows the new parent. Unity's
			// parent setter keeps the world position instead.
			set
			{
				bool was = gameObject.activeInHierarchy;
				SetParentSilently(value);
				if (was != gameObject.activeInHierarchy)
					gameObject.ActiveChanged(!was);
			}
		}

		internal void SetParentSilently(Transform value)
		{
			if (_parent != null)
				_parent.children.Remove(this);
			_parent = value;
			if (value != null)
				value.children.Add(this);
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
