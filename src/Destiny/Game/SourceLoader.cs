using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    /// <summary>
    /// Loads the config tables into SourceCache. They ship as one SourcePack, the program's
    /// resource "Data/SourcePack": one SourceData a table, named by its class (e.g.
    /// "CampSource"). A table SourceLoader_Custom has a LoadSource_ reader for is in its binary
    /// layout; any other table is a protobuf list of its records.
    /// </summary>
    public static class SourceLoader
    {
        private const string PACK_PATH = "Data/SourcePack";

        public static bool hasLoad;

        /// <summary>
        /// Loads one table a frame. With showProgress the loading bar moves from 0 to 21 as the
        /// tables load (the data steps after it go on from 22). Once loaded, the tables are not
        /// read again.
        /// </summary>
        public static IEnumerator LoadSources(bool showProgress)
        {
            if (hasLoad)
            {
                yield break;
            }
            SourcePack pack = ReadPack();
            SourceLoader_Custom loader = new SourceLoader_Custom();
            for (int i = 0; i < pack.SourceList.Count; i++)
            {
                LoadTable(loader, pack.SourceList[i]);
                if (showProgress)
                {
                    LoadManager.SetProgress(21 * (i + 1) / pack.SourceList.Count);
                }
                yield return null;
            }
            hasLoad = true;
        }

        /// <summary>
        /// Loads every table at once.
        /// </summary>
        public static void LoadSourcesSync(bool showProgress)
        {
            IEnumerator steps = LoadSources(showProgress);
            while (steps.MoveNext())
            {
            }
        }

        private static SourcePack ReadPack()
        {
            TextAsset asset = Resources.Load(PACK_PATH) as TextAsset;
            return SerializationHelper.Deserialize<SourcePack>(asset.bytes);
        }

        private static void LoadTable(SourceLoader_Custom loader, SourceData data)
        {
            Type type = typeof(SourceLoader).Assembly.GetType("Destiny.Game." + data.Type);
            MethodInfo reader = typeof(SourceLoader_Custom).GetMethod("LoadSource_" + data.Type);
            object list = reader != null
                ? reader.Invoke(loader, new object[] { data.Data })
                : typeof(SerializationHelper).GetMethod("Deserialize").MakeGenericMethod(typeof(List<>).MakeGenericType(type)).Invoke(null, new object[] { data.Data });
            typeof(SourceCache<>).MakeGenericType(type).GetMethod("Renew").Invoke(null, new[] { list });
        }
    }
}
