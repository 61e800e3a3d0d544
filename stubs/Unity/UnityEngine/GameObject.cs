// Stand-in for the Unity engine's GameObject: a named object holding its components, with a
// Transform always first, an active flag and a place in the hierarchy. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool _activeSelf = true;

		/// <summary>
		/// This stub stores any value, while Unity accepts only layers 0 to 31 and logs an error
		/// otherwise.
		/// </summary>
		public int layer { get; set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			Transform t = new Transform();
			t._gameObject = this;
			components.Add(t);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get { return _activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value)
				return;
			bool was = activeInHierarchy;
			_activeSelf = value;
			if (was != activeInHierarchy)
				ActiveChanged(!was);
		}

		internal void ActiveChanged(bool active)
		{
			foreach (Component c in components.ToArray())
			{
				if (active)
					c.Activate();
				else
					c.Deactivate();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject._activeSelf)
					child.gameObject.ActiveChanged(active);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c._gameObject = this;
			c.destroyed = false;
			components.Add(c);
			if (activeInHierarchy)
				c.Activate();
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Finds an active object by name, or by a path of names from a root ("a/b/c").</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			IEnumerable<GameObject> found = all.Where(go => go.name == parts[parts.Length - 1] && go.activeInHierarchy);
			return found.FirstOrDefault(go =>
			{
				Transform t = go.transform;
				for (int i = parts.Length - 2; i >= 0; i--)
				{
					t = t.parent;
					if (t == null || (t.name != parts[i] && !(i == 0 && parts[0] == "")))
						return false;
				}
				return parts.Length == 1 || t.parent == null;
			});
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy._activeSelf = _activeSelf;
			copy.layer = layer;
			Transform t = copy.transform;
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			t.localScale = transform.localScale;
			if (parent != null)
				t.SetParentSilently(parent);
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.CloneBare();
				cc._gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone(t);
			if (parent == null)
				Prefab.Remap(this, copy);
			if (parent == null && copy.activeInHierarchy)
				copy.ActiveChanged(true);
			return copy;
		}

		internal override void OnDestroyed()
		{
			foreach (Transform child in transform.children.ToArray())
				Destroy(child.gameObject);
			if (activeInHierarchy)
				ActiveChanged(false);
			foreach (Component c in components.Skip(1).ToArray())
				c.Destroyed();
			transform.SetParentSilently(null);
			transform.destroyed = true;
			all.Remove(this);
		}
	}
}
