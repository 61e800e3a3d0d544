/*
 * Keeps a per-gamer block list of GamerSimpleDisplay entries, stored as JSON in LocalStorage under
 * the current GamerID. Every public call first runs Init, which reloads from storage when nothing
 * is loaded yet or the logged-in GamerID has changed. Entries are matched by their GUIDStr text,
 * and edits stay in memory only unless save is true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Destiny.Framework;


namespace Destiny.Game
{
    /// <summary>
    /// JsonUtility serializes an object's fields, so the list is held in a field of this
    /// [Serializable] wrapper rather than stored on its own.
    /// </summary>
    [Serializable]
    public class BlackList
    {
        public List<GamerSimpleDisplay> datas = new List<GamerSimpleDisplay>();
    }

    public static class BlackListHelper
    {
        /// <summary>
        /// Lazily loaded from local storage on first access and again when the current GamerID changes.
        /// </summary>
        static BlackList _blackList;
        static string _gamerID;
        public static BlackList blackList
        {
            get
            {
                if (_blackList == null || _gamerID != LocalCache.Gamer.GamerID)
                {
                    Init();
                }
                return _blackList;
            }
        }

        #region For Unity gamer only 纯通信时用得少  只有在线玩家的id

        private static void ReadFromLocal()
        {
            _gamerID = LocalCache.Gamer.GamerID;
            string text = LocalStorage.Load<string>(LocalStorageType.BlackList, _gamerID);
            if (text != null)
            {
                _blackList = JsonUtility.FromJson<BlackList>(text);
            }
            else
            {
                _blackList = new BlackList();
            }

            // Entries with an empty GUIDStr are dropped, and i steps back so the entry that shifts
            // into that index is not skipped. Every other entry gets GamerID rebuilt from GUIDStr,
            // and new Guid throws if that text is not a valid Guid.
            for (int i = 0; i < _blackList.datas.Count; i++)
            {
                if (_blackList.datas[i].GUIDStr == "")
                {
                    _blackList.datas.RemoveAt(i);
                    i--;
                }
                else
                {
                    _blackList.datas[i].GamerID = new Guid(_blackList.datas[i].GUIDStr);
                }
            }
        }

        public static void Add(GamerSimpleDisplay data, bool save = false)
        {
            // If the gamer has switched, the reload here replaces the in-memory list and discards
            // any unsaved edits made for the previous gamer.
            Init();
            List<GamerSimpleDisplay> list = _blackList.datas;
            for (int i = 0; i < list.Count; i++)
            {
                // A duplicate returns early with no save and no notification. GUIDStr is filled in
                // below so later lookups and the saved JSON can match the entry by text.
                if (list[i].GUIDStr == data.GamerID.ToString())
                {
                    return;
                }
            }
            data.GUIDStr = data.GamerID.ToString();
            list.Add(data);
            if (save)
                Save();

            ClientNotifier.GetInstance().NotifyAll(GameLogType.BlackListChanged_Client, null);
        }

        public static void Remove(string id, bool save = false)
        {
            Init();
            List<GamerSimpleDisplay> list = _blackList.datas;
            for (int i = 0; i < list.Count; i++)
            {
                // Only the first match is removed, and unlike Add no change notification is sent.
                if (list[i].GUIDStr == id)
                {
                    list.RemoveAt(i); break;
                }
            }
            if (save)
                Save();
        }

        public static void Remove(GamerSimpleDisplay data, bool save = false)
        {
            Init();
            List<GamerSimpleDisplay> list = _blackList.datas;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].GUIDStr == data.GamerID.ToString())
                {
                    list.RemoveAt(i); break;
                }
            }
            if (save)
                Save();
        }

        public static bool Contains(string gamerID)
        {
            Init();
            List<GamerSimpleDisplay> list = _blackList.datas;
            for (int i = 0; i < list.Count; i++)
            {
                // The id must be in Guid.ToString() form (lowercase and hyphenated), since GUIDStr
                // is produced that way.
                if (list[i].GUIDStr == gamerID)
                {
                    return true;
                }
            }
            return false;
        }

        private static void Init()
        {
            if (_blackList == null || _gamerID != LocalCache.Gamer.GamerID)
            {
                ReadFromLocal();
            }
        }

        private static void Save()
        {
            if (_blackList == null)
            {
                return;
            }
            string text = JsonUtility.ToJson(_blackList);
            // The data is stored under the gamer logged in now, which matches the gamer the list
            // was loaded for because every caller runs Init first.
            LocalStorage.Save<string>(LocalStorageType.BlackList, text, LocalCache.Gamer.GamerID);
        }

        #endregion
    }
}
