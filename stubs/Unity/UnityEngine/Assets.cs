// Stand-in for the Unity engine's assets: Resources (files under the program's Resources folder),
// TextAsset, textures, materials, sprites, renderers, animator data, AudioSource and JsonUtility.
// Not the engine: nothing is drawn or played; the values are kept so that scripts can read them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>The program's Resources folder: Load("a/b") reads a/b with any extension from it; a .prefab file gives its GameObject (Prefab.cs).</summary>
		public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir))
				return null;
			string file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f).FirstOrDefault();
			if (file == null)
				return null;
			byte[] bytes = File.ReadAllBytes(file);
			string ext = Path.GetExtension(file).ToLowerInvariant();
			if (ext == ".prefab")
				return Prefab.Load(file, Path.GetFileName(path));
			if (ext == ".png" || ext == ".jpg")
			{
				Texture2D texture = new Texture2D { name = Path.GetFileName(path) };
				texture.LoadImage(bytes);
				return texture;
			}
			return new TextAsset(bytes) { name = Path.GetFileName(path) };
		}

		/// <summary>Nothing is cached by the stand-in, so nothing is unloaded.</summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] _bytes;

		public TextAsset(byte[] bytes)
		{
			_bytes = bytes;
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(_bytes); }
		}

		public byte[] bytes
		{
			get { return _bytes; }
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }

		public int height { get; protected set; }
	}

	/// <summary>An image file's texture; nothing is drawn, so only a PNG's size is read.</summary>
	public class Texture2D : Texture
	{
		/// <summary>Reads a PNG's size from its header; other files keep no size.</summary>
		public bool LoadImage(byte[] bytes)
		{
			bool png = bytes.Length >= 24 && bytes[1] == (byte)'P' && bytes[2] == (byte)'N' && bytes[3] == (byte)'G';
			if (png)
			{
				width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
				height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
			}
			return png;
		}
	}

	public class Shader : Object
	{
	}

	/// <summary>Nothing is drawn; the shader's float values set are kept to be read back.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Texture mainTexture { get; set; }

		public void SetFloat(string propertyName, float value)
		{
			floats[propertyName] = value;
		}

		/// <summary>The value last set, 0 for one never set.</summary>
		public float GetFloat(string propertyName)
		{
			float value;
			floats.TryGetValue(propertyName, out value);
			return value;
		}
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		/// <summary>Nothing is animated: the state asked for is not kept.</summary>
		public void Play(string stateName)
		{
		}
	}

	public sealed class AudioSource : Behaviour
	{
	}

	/// <summary>Public fields to and from JSON, as the engine's serializer does.</summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}
}
