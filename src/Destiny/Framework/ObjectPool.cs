/*
 * Caches one template object per path for resource type T. The static state is shared by every
 * caller of the same T: the path dictionary, the pinned-path list, the capacity and a root
 * transform. Initialize must run first with a positive capacity, since SaveModel refuses entries
 * while CacheOpen is false. SaveModel parks a template's GameObject inactive under the root, and
 * GetGameObject and GetObject hand it out and count each use. When the pool reaches capacity, the
 * least-used unpinned entry is evicted, and removal destroys the cached GameObject and drops the
 * asset reference.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Destiny.Framework
{
    /// <summary>
    /// 对象池模板类
    /// 
    /// 逻辑：
    /// 
    /// 重复的对象缓存：
    /// 根据指定的相同的路径来避免对象的重复缓存
    /// 
    /// 持续保有：
    /// SaveModel的bDontRemove参数用于设置是否持续保有，设置为重要的不可移除资源
    /// 
    /// </summary>
    /// <typeparam name="T">对象池对象模板类型</typeparam>
    public static class ObjectPool<T> where T : BaseResourceObject, new()
    {

        //模板字典类
        private static Dictionary<string, T> dictModelTable = new Dictionary<string, T>();

        //模板持续保有序列
        private static List<string> listDontRemoveList = new List<string>();
        //最大资源数
        private static int maxNumber;

        /// <summary>
        /// 模板保存根
        /// </summary>
        public static Transform tranObjectPool;

        /// <summary>
        /// 初始化对象池
        /// </summary>
        /// <param name="nMaxNumber"></param>
        public static void Initialize(int nMaxNumber)
        {
            //如果没有指定根节点，就创建一个，否则清空
            if (tranObjectPool == null)
            {
                // Capacity is set only when the root is first created; a later call clears every
                // entry but keeps the earlier capacity and ignores nMaxNumber.
                maxNumber = nMaxNumber;
                string name = "ObjectPool_" + typeof(T);
                GameObject go = new GameObject(name);
                tranObjectPool = go.transform;
                // Keeps the root, and so every parked template under it, alive across scene loads.
                Object.DontDestroyOnLoad(go);
            }
            else
            {
                RemoveAll();
            }
        }

        /// <summary>
        /// 增加一个模板
        /// </summary>
        /// <param name="strPath">模板的路径</param>
        /// <param name="obj">模型参数</param>
        /// <param name="bDontRemove">持续持有</param>
        public static bool SaveModel(string strPath, T obj, bool bDontRemove = false, bool checkModel = false)
        {
            // A capacity of zero or less keeps caching off; on any false return the pool has not
            // touched obj and the caller still owns it.
            if (!CacheOpen())
            {
                return false;
            }

            if (string.IsNullOrEmpty(strPath))
            {
                return false;
            }
            // With checkModel set, any path containing "EmptyUnit" is refused.
            if (checkModel && strPath.IndexOf("EmptyUnit") >= 0)
            {
                return false;
            }

            //如果检测到已存在，取消增加
            if (dictModelTable.ContainsKey(strPath))
            {
                // A second save under an existing path leaves the first template in place and does
                // not reparent or deactivate the new object.
                return false;
            }

            //模版资源个数超过最大数的话，删除使用次数最少的
            TryRemoveMinUseResource();

            //挂到根节点上去
            if (obj.GoRes != null)
            {
                // The passed instance itself becomes the template: it moves under the root and is
                // hidden, and later callers get clones of it.
                GameObject go = obj.GoRes;
                go.transform.parent = tranObjectPool;
                go.SetActive(false);
            }

            // Use counts restart at zero for each stored entry, and eviction ranks entries by this
            // count.
            obj.UseTimes = 0;
            dictModelTable.Renew(strPath, obj);

            // A pinned path is skipped by eviction until RemoveModel, RemoveByGroup or RemoveAll
            // drops it.
            if (bDontRemove && !listDontRemoveList.Contains(strPath))
            {
                listDontRemoveList.Add(strPath);
            }

            return true;
        }

        /// <summary>
        /// 生成GameObject
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static GameObject GetGameObject(string strPath, bool createNew = true, Vector3 position = default(Vector3))
        {
            if (string.IsNullOrEmpty(strPath))
            {
                return null;
            }
            if (!dictModelTable.ContainsKey(strPath))
            {
                return null;
            }

            // Entries that carry only ObjRes, with no GameObject, cannot be instantiated and give
            // null here; GetObject returns their asset instead.
            if (dictModelTable[strPath].GoRes == null)
            {
                return null;
            }

            // Handing out a GameObject counts as a use and clears IsNew, so the entry loses its
            // newcomer protection during eviction.
            dictModelTable[strPath].UseTimes++;
            dictModelTable[strPath].IsNew = false;

            GameObject goReturn = dictModelTable[strPath].GoRes;
            // With createNew false the inactive template itself is returned, so any change to it
            // also changes what later clones copy.
            if (createNew)
            {
                goReturn = Object.Instantiate(dictModelTable[strPath].GoRes, position, Quaternion.identity) as GameObject;
                if (position != default(Vector3))
                {
                    goReturn.transform.position = position;
                }
                // Clones copy the template's inactive state, so they are switched on here before
                // being returned.
                goReturn.SetActive(true);
            }

            return goReturn;
        }

        /// <summary>
        /// 取得Unity原始资源对象
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static Object GetObject(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
            {
                return null;
            }
            if (!dictModelTable.ContainsKey(strPath))
            {
                return null;
            }

            // Counts as a use like GetGameObject, but leaves IsNew as it is.
            dictModelTable[strPath].UseTimes++;
            return dictModelTable[strPath].ObjRes;
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="strPath"></param>
        public static void RemoveModel(string strPath)
        {
            if (dictModelTable.ContainsKey(strPath))
            {
                ClearModel(dictModelTable[strPath]);
                dictModelTable[strPath] = default(T);
                dictModelTable.Remove(strPath);
            }
            // Unpinning happens even when the path was not cached.
            listDontRemoveList.Remove(strPath);
        }

        /// <summary>
        /// 清理模板
        /// 清理后需要
        /// Resources.UnloadUnusedAssets();
        /// </summary>
        private static void ClearModel(T t)
        {
            if (t.GoRes != null)
            {
                // Unity destroys the object at the end of the current frame, not at once; ObjRes
                // is only dereferenced, so the asset stays loaded until unused assets are
                // unloaded.
                Object.Destroy(t.GoRes);
                t.GoRes = null;
            }
            t.ObjRes = null;
        }

        /// <summary>
        /// 清理所有
        /// 清理后需要
        /// Resources.UnloadUnusedAssets();
        /// </summary>
        public static void RemoveAll()
        {
            foreach (var item in dictModelTable)
            {
                ClearModel(item.Value);
            }
            dictModelTable.Clear();
            // Pins are cleared too, so nothing stays pinned after a full clear.
            listDontRemoveList.Clear();
        }

        /// <summary>
        /// 按组清除资源
        /// </summary>
        /// <param name="group"></param>
        public static void RemoveByGroup(int group)
        {
            //首先取得符合条件的资源列表
            List<string> removeList = new List<string>();
            // Keys are collected first and removed after the loop, because removing from a
            // Dictionary while enumerating it throws.
            foreach (var item in dictModelTable)
            {
                if (item.Value.Group == group)
                {
                    removeList.Add(item.Key);
                    ClearModel(item.Value);
                }
            }

            //再根据资源列表移除
            for (int i = 0, imax = removeList.Count; i < imax; i++)
            {
                dictModelTable.Remove(removeList[i]);
                listDontRemoveList.Remove(removeList[i]);
            }

            //移除剩余资源
            Resources.UnloadUnusedAssets();
        }

        //获取组列表
        public static List<string> GetObjectPathListByGroup(int group)
        {
            List<string> pathList = new List<string>();
            foreach (var item in dictModelTable)
            {
                if (item.Value.Group == group)
                {
                    pathList.Add(item.Key);
                }
            }
            return pathList;
        }

        /// <summary>
        /// 如果资源池满的话，清除使用次数最低的资源
        /// </summary>
        private static void TryRemoveMinUseResource(int group = 0)
        {
            // Evicts one entry per pass until the count drops below capacity, leaving room for the
            // entry about to be added: with capacity 3 and three entries, one is removed and the
            // new save brings the count back to 3.
            while (dictModelTable.Count >= maxNumber)
            {
                // Entries used 999 or more times are never picked, since only counts below this
                // starting minimum qualify.
                int minUseTimes = 999;
                string removePath = "";
                foreach (var item in dictModelTable)
                {
                    if (listDontRemoveList.Contains(item.Key))
                    {
                        continue;
                    }
                    if (item.Value.UseTimes < minUseTimes)
                    {
                        //跳过新资源
                        if (item.Value.IsNew)
                        {
                            // A new entry is spared each time it would have been the pick; on its
                            // 50th such pass it loses IsNew and becomes eligible in that same
                            // pass.
                            item.Value.TryRemoveTimes++;
                            if (item.Value.TryRemoveTimes < 50)
                            {
                                continue;
                            }
                            else
                            {
                                item.Value.IsNew = false;
                            }
                        }
                        minUseTimes = item.Value.UseTimes;
                        removePath = item.Key;
                    }
                }
                // When every entry is pinned, still new or used 999 or more times, nothing is
                // picked and the loop stops, leaving the pool at or over capacity.
                if (removePath != "")
                {
                    RemoveModel(removePath);
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 资源缓存已经打开？
        /// </summary>
        /// <returns></returns>
        public static bool CacheOpen()
        {
            return maxNumber > 0;
        }
    }
}
