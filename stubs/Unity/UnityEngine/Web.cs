// Stand-in for the Unity engine's WWW download, AssetBundle and Caching. Not the engine: WWW
// fetches over .NET's HttpClient (or reads a file:// URL); an asset bundle here is a zip archive
// whose entries are its assets by name (text assets, and an entry "AssetBundleManifest" naming
// the build's bundles, one a line).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IEnumerator, IDisposable
	{
		static readonly HttpClient http = new HttpClient();

		readonly Task<byte[]> download;
		AssetBundle _assetBundle;

		public WWW(string url)
		{
			this.url = url;
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				download = Task.FromException<byte[]>(new UriFormatException("not an absolute URL: " + url));
			else if (uri.IsFile)
				download = File.ReadAllBytesAsync(uri.LocalPath);
			else
				download = http.GetByteArrayAsync(uri);
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return download.IsCompleted; }
		}

		public float progress
		{
			get { return isDone ? 1f : 0f; }
		}

		/// <summary>null while the download goes on or when it succeeded.</summary>
		public string error
		{
			get
			{
				if (!download.IsFaulted)
					return null;
				Exception e = download.Exception.GetBaseException();
				return e.Message;
			}
		}

		public byte[] bytes
		{
			get { return download.IsCompletedSuccessfully ? download.Result : new byte[0]; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		public int size
		{
			get { return bytes.Length; }
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (_assetBundle == null && download.IsCompletedSuccessfully)
					_assetBundle = AssetBundle.FromBytes(bytes);
				return _assetBundle;
			}
		}

		object IEnumerator.Current
		{
			get { return null; }
		}

		bool IEnumerator.MoveNext()
		{
			return !isDone;
		}

		void IEnumerator.Reset()
		{
		}

		public void Dispose()
		{
		}
	}

	public sealed class AssetBundleManifest : Object
	{
		internal string[] bundles;

		public string[] GetAllAssetBundles()
		{
			return bundles;
		}
	}

	public sealed class AssetBundle : Object
	{
		const string ManifestName = "AssetBundleManifest";

		ZipArchive archive;

		internal static AssetBundle FromBytes(byte[] data)
		{
			try
			{
				return new AssetBundle { archive = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read) };
			}
			catch (InvalidDataException)
			{
				Debug.LogError("not an asset bundle");
				return null;
			}
		}

		/// <summary>
		/// The stand-in's bundle writer (Unity builds bundles in its editor): the bytes of a bundle
		/// holding the given text assets by name; name an asset "AssetBundleManifest" for a manifest.
		/// </summary>
		public static byte[] Build(IDictionary<string, string> textAssets)
		{
			MemoryStream m = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(m, ZipArchiveMode.Create, true))
			{
				foreach (KeyValuePair<string, string> asset in textAssets)
				{
					using (StreamWriter w = new StreamWriter(zip.CreateEntry(asset.Key).Open()))
						w.Write(asset.Value);
				}
			}
			return m.ToArray();
		}

		public static AssetBundle LoadFromFile(string path, uint crc)
		{
			return File.Exists(path) ? FromBytes(File.ReadAllBytes(path)) : null;
		}

		public Object LoadAsset(string name)
		{
			ZipArchiveEntry entry = archive == null ? null : archive.GetEntry(name);
			if (entry == null)
				return null;
			using (Stream s = entry.Open())
			using (MemoryStream m = new MemoryStream())
			{
				s.CopyTo(m);
				if (name == ManifestName)
					return new AssetBundleManifest { name = name, bundles = Encoding.UTF8.GetString(m.ToArray()).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) };
				return new TextAsset(m.ToArray()) { name = name };
			}
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			archive?.Dispose();
			archive = null;
		}
	}

	/// <summary>The stand-in caches no downloads.</summary>
	public static class Caching
	{
		public static bool ClearCache()
		{
			return true;
		}
	}
}
