// Stand-in for the Unity engine's prefab assets (not a Unity API). The plainest prefab form: a
// JSON text file "Name.prefab" under the Resources folder naming an object's components and its
// children, for example
//   {"name": "Panel", "components": ["UIPanel", {"type": "Tip", "fields": {"txtTitle": "Title", "width": 300}}],
//    "children": [{"name": "Title", "active": true, "components": ["UILabel"]}]}
// A component is a type name, found among the loaded assemblies, or an object giving its "type"
// and "fields": public fields or properties set from JSON strings (enum names too), numbers and
// booleans; a field holding a GameObject or a component takes the path of an object under the
// prefab's root ("" is the root, "Title/Icon" a grandchild), a list or array of them an array of
// paths. Resources.Load builds a prefab once, as a template under an inactive holder, so its
// scripts never wake; Instantiate copies it and, as Unity does, points the copies' references to
// objects of the prefab at the matching copied objects. Art is not part of the form: widgets stay
// blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Prefab
	{
		static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
		static GameObject holder;

		/// <summary>The template built from a prefab file, the same object on every load.</summary>
		internal static GameObject Load(string file, string name)
		{
			GameObject template;
			if (templates.TryGetValue(file, out template) && template != null)
				return template;
			if (holder == null)
			{
				holder = new GameObject("Prefabs");
				holder.SetActive(false);
			}
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
			{
				List<KeyValuePair<Component, JsonElement>> fields = new List<KeyValuePair<Component, JsonElement>>();
				template = Build(doc.RootElement, holder.transform, name, fields);
				foreach (KeyValuePair<Component, JsonElement> f in fields)
					SetFields(f.Key, f.Value, template);
			}
			templates[file] = template;
			return template;
		}

		static GameObject Build(JsonElement e, Transform parent, string name, List<KeyValuePair<Component, JsonElement>> fields)
		{
			JsonElement p;
			GameObject go = new GameObject(e.TryGetProperty("name", out p) ? p.GetString() : name);
			go.transform.SetParentSilently(parent);
			if (e.TryGetProperty("active", out p) && !p.GetBoolean())
				go.SetActive(false);
			if (e.TryGetProperty("components", out p))
			{
				foreach (JsonElement c in p.EnumerateArray())
				{
					string typeName = c.ValueKind == JsonValueKind.String ? c.GetString() : c.GetProperty("type").GetString();
					Type type = FindType(typeName);
					if (type == null)
					{
						Debug.LogError("prefab " + name + ": no component type " + typeName);
						continue;
					}
					Component component = go.AddComponent(type);
					JsonElement f;
					if (c.ValueKind == JsonValueKind.Object && c.TryGetProperty("fields", out f))
						fields.Add(new KeyValuePair<Component, JsonElement>(component, f));
				}
			}
			if (e.TryGetProperty("children", out p))
			{
				foreach (JsonElement child in p.EnumerateArray())
					Build(child, go.transform, "GameObject", fields);
			}
			return go;
		}

		/// <summary>A component type by full or plain name, from the loaded assemblies and those they reference.</summary>
		static Type FindType(string name)
		{
			Type type;
			if (types.TryGetValue(name, out type))
				return type;
			type = Search(AppDomain.CurrentDomain.GetAssemblies(), name);
			if (type == null)
			{
				foreach (AssemblyName reference in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetReferencedAssemblies()).ToList())
				{
					try
					{
						Assembly.Load(reference);
					}
					catch (Exception)
					{
					}
				}
				type = Search(AppDomain.CurrentDomain.GetAssemblies(), name);
			}
			types[name] = type;
			return type;
		}

		static Type Search(Assembly[] assemblies, string name)
		{
			List<Type> found = new List<Type>();
			foreach (Assembly a in assemblies)
			{
				Type[] all;
				try
				{
					all = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					all = e.Types.Where(t => t != null).ToArray();
				}
				found.AddRange(all.Where(t => (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract));
			}
			return found.FirstOrDefault(t => t.FullName == name) ?? found.FirstOrDefault();
		}

		static void SetFields(Component component, JsonElement fields, GameObject root)
		{
			Type type = component.GetType();
			foreach (JsonProperty f in fields.EnumerateObject())
			{
				FieldInfo field = type.GetField(f.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				PropertyInfo property = field == null ? type.GetProperty(f.Name, BindingFlags.Instance | BindingFlags.Public) : null;
				Type valueType = field != null ? field.FieldType : property != null && property.CanWrite ? property.PropertyType : null;
				if (valueType == null)
				{
					Debug.LogError("prefab " + root.name + ": " + type.Name + " has no field " + f.Name);
					continue;
				}
				object value = Value(f.Value, valueType, root);
				if (field != null)
					field.SetValue(component, value);
				else
					property.SetValue(component, value);
			}
		}

		static object Value(JsonElement e, Type type, GameObject root)
		{
			if (e.ValueKind == JsonValueKind.Null)
				return null;
			if (type == typeof(GameObject))
				return Find(root, e.GetString());
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = Find(root, e.GetString());
				return go == null ? null : go.components.FirstOrDefault(type.IsInstanceOfType);
			}
			if (type.IsArray)
			{
				JsonElement[] items = e.EnumerateArray().ToArray();
				Array array = Array.CreateInstance(type.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++)
					array.SetValue(Value(items[i], type.GetElementType(), root), i);
				return array;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (JsonElement item in e.EnumerateArray())
					list.Add(Value(item, type.GetGenericArguments()[0], root));
				return list;
			}
			if (type.IsEnum)
				return e.ValueKind == JsonValueKind.String ? Enum.Parse(type, e.GetString()) : Enum.ToObject(type, e.GetInt32());
			return JsonSerializer.Deserialize(e.GetRawText(), type, options);
		}

		static GameObject Find(GameObject root, string path)
		{
			Transform t = root.transform;
			foreach (string part in (path ?? "").Split('/').Where(s => s.Length > 0 && s != "."))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null)
				{
					Debug.LogError("prefab " + root.name + ": no object " + path);
					return null;
				}
			}
			return t.gameObject;
		}

		/// <summary>
		/// Points the copy's references to objects of the original hierarchy at the matching
		/// objects of the copy, in the fields the game's scripts declare.
		/// </summary>
		internal static void Remap(GameObject original, GameObject copy)
		{
			Dictionary<object, Object> map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
			Pair(original, copy, map);
			foreach (Component c in map.Values.OfType<Component>().ToList())
			{
				for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						Object mapped;
						if (value is Object o && map.TryGetValue(o, out mapped))
							f.SetValue(c, mapped);
						else if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
							f.SetValue(c, MapList(array, (Array)array.Clone(), map));
						else if (value is IList list && f.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]))
							f.SetValue(c, MapList(list, Copy(list), map));
					}
				}
			}
		}

		static IList Copy(IList list)
		{
			IList copy = (IList)Activator.CreateInstance(list.GetType());
			foreach (object item in list)
				copy.Add(item);
			return copy;
		}

		static IList MapList(IList from, IList to, Dictionary<object, Object> map)
		{
			for (int i = 0; i < from.Count; i++)
			{
				Object mapped;
				if (from[i] != null && map.TryGetValue(from[i], out mapped))
					to[i] = mapped;
			}
			return to;
		}

		static void Pair(GameObject original, GameObject copy, Dictionary<object, Object> map)
		{
			map[original] = copy;
			for (int i = 0; i < original.components.Count && i < copy.components.Count; i++)
				map[original.components[i]] = copy.components[i];
			for (int i = 0; i < original.transform.children.Count && i < copy.transform.children.Count; i++)
				Pair(original.transform.children[i].gameObject, copy.transform.children[i].gameObject, map);
		}
	}
}
