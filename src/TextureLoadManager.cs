/*
 * Loads textures from Resources in editor mode or otherwise through the asset bundle loader, and
 * destroys every texture held in the shared static Cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Destiny.Framework;
public static class TextureLoadManager
{
	public static Dictionary<string, Texture2D> Cache = new Dictionary<string, Texture2D>();

	public static Texture2D GetTexture(string path, bool isEditor = false)
	{
		if (isEditor)
		{
			return UnityEngine.Resources.Load(path) as UnityEngine.Texture2D;
		}
		// The as-cast gives null when the loaded object is not a Texture2D.
		return AssetBundleLoader.getInstance().GetLoadGameObject(path, null) as Texture2D;
	}

	private static UnityEngine.Object GetObject(string fileName)
	{
		return AssetBundleLoader.getInstance().GetLoadGameObject(fileName, null);
	}

	public static void ClearCache()
	{
		List<string> list = Cache.Keys.ToList<string>();
		for (int i = 0; i < list.Count; i++)
		{
			UnityEngine.Object.DestroyImmediate(Cache[list[i]]);
		}
		// Emptying the cache after destroying drops references to the destroyed textures.
		Cache.Clear();
	}
}
