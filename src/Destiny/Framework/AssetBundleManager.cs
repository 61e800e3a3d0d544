/*
 * Checks a patch server for newer asset bundles and copies changed files into the persistent data
 * folder, keeping each bundle directory's manifest on disk as well. A single component from
 * getInstance runs the coroutines. GetLoadList reads the bundle list from the server or from disk.
 * It then either loads each manifest locally and reports, or passes control to checkMD5. checkMD5
 * compares each directory's remote version and MD5 with local state and calls downLoadAssetList
 * when an update is needed. downLoadAssetList diffs the file lists, deletes stale files and
 * fetches changed ones. Callers get results through the CheckUpdateResult and UpdatePrograss
 * delegates.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Destiny;

namespace Destiny.Framework
{
    /// <summary>
    /// A MonoBehaviour so that it can run coroutines; getInstance creates it once on its own
    /// GameObject.
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        /// <summary>
        /// Path appended to each bundle directory's URL in checkMD5; the XML it names has File
        /// nodes with an MD5 attribute and an optional VER attribute.
        /// </summary>
        private const string CHECKFILE_PATH = "VersionNum/updateMD5.xml";

        /// <summary>
        /// Path of a bundle under each directory whose VERTION_LIST text asset holds the per-file
        /// FileName/MD5 XML.
        /// </summary>
        private const string ASSETLISTFILE_PATH = "VersionNum/versionmd5";

        private const string VERTION_LIST = "VersionMD5";

        /// <summary>
        /// ROOT and FILE name the elements of the MD5 XMLs; the bundle list uses FILE under a
        /// "Root" element instead.
        /// </summary>
        private const string ROOT = "Files";
        private const string FILE = "File";
        private const string VERATTR = "VER";

        private const string ATTR_FILENAME = "FileName";
        private const string ATTR_MD5 = "MD5";

        /// <summary>
        /// Base name of the bundle list cached on disk, which is suffixed with "_" and
        /// Application.version; it is also the name of the TextAsset used as a fallback under
        /// Resources.
        /// </summary>
        private const string BUNDLERESOURCE_PATH = "BundleList";
        private const string BUNDLERESOURCE_PATH_URL = "BundleList.xml";

        //manifest
        private const string MAINFEST_PATH = "AssetBundleManifest";

        /// <summary>
        /// Keyed by the list entry's Src in its original case and filled by LoadManifest.
        /// </summary>
        [HideInInspector]
        public Dictionary<string, AssetBundleManifest> Mainfest = new Dictionary<string, AssetBundleManifest>();

        /// <summary>
        /// Replaced on each checkUpdate call; checkMD5 iterates this field, not the list passed to
        /// GetLoadList.
        /// </summary>
        private List<AssetBundleLoadInfo> listLoadInfo;

        /// <summary>
        /// Created in Awake; each GetAllLoadList call appends to it without clearing it.
        /// </summary>
        public List<AssetBundleLoadInfo> listLoadInfoAll;

        public bool HasInitialized;

        private string patchServerUrl = "";
        private string patchVersion = "";
        private string _url = string.Empty;
        private string versionStr = "";
        /// <summary>
        /// Built lazily and cached in _url; for example, patchServerUrl "P/" and patchVersion "1_2"
        /// give "P/1_2/Android/". If it is read before InitializePatch, it caches "/Android/" until
        /// InitializePatch clears _url.
        /// </summary>
        private string URL
        {
            get
            {
                if (_url == string.Empty)
                {
                    _url = string.Format("{0}{1}/Android/", patchServerUrl, patchVersion);
                }
                return _url;
            }
        }

        //manager実例
        private static bool hasCreated = false;
        /// <summary>
        /// Used to build the Resources fallback path in loadListData.
        /// </summary>
        private static string platform = "Android";
        static GameObject bundleManager;
        static AssetBundleManager manager;

        //Singleton
        private AssetBundleManager()
        {
        }

        /// <summary>
        /// The instance is created only on the first call. On every call, if no patch URL is set
        /// yet but LocalCache has one, the patch settings are taken from LocalCache, so an instance
        /// obtained early picks them up later.
        /// </summary>
        public static AssetBundleManager getInstance()
        {
            if (!hasCreated)
            {
                bundleManager = new GameObject("AssetBundleManager");
                manager = bundleManager.AddComponent<AssetBundleManager>();
                // Keeps the GameObject and its running coroutines alive across scene loads.
                DontDestroyOnLoad(bundleManager);
                hasCreated = true;
            }
            if (string.IsNullOrEmpty(manager.patchServerUrl)
                && !string.IsNullOrEmpty(LocalCache.PatchUrl))
            {
                manager.InitializePatch(LocalCache.PatchUrl, LocalCache.Version);
            }
            return manager;
        }

        /// <summary>
        /// get the assetbundle's name via the filepath
        /// </summary>
        public static string GetShortNameByFilePath(string path)
        {
            // Normalises separators before the prefix test so that Windows-style paths also match
            // "Assets/Resources/".
            path = path.Replace(@"\", "/");  // contain spcial Symbol   
            if (path.Contains("Assets/Resources/"))
            {
                path = path.SplitTrim("Assets/Resources/")[1];
            }
            // The check index > 0 leaves a leading dot in place; the last dot anywhere is used, so
            // "dir.v2/file" becomes "dir".
            int index = path.LastIndexOf(".");
            if (index > 0)
            {
                path = path.Substring(0, index);
            }
            string[] files = path.SplitTrim("/");
            // Every segment except the last is cut to its first letter and empty segments stay
            // empty, so segments ["UI","Panels","Main"] end up as "u_p_main".
            for (int i = 0; i < files.Length - 1; i++)
            {
                if (files[i].Length > 0)
                {
                    files[i] = files[i].Substring(0, 1);//get the first letter
                }
            }
            path = string.Join("_", files).ToLower();
            path = path.Replace("/", "_");
            return path;
        }

        /// <summary>
        /// AddComponent in getInstance runs Awake at once, so both lists exist before any coroutine
        /// starts.
        /// </summary>
        void Awake()
        {
            listLoadInfo = new List<AssetBundleLoadInfo>();
            listLoadInfoAll = new List<AssetBundleLoadInfo>();
        }

        #region base
        /// <summary>
        /// Dots become underscores so the version forms one URL segment ("1.2.3" becomes "1_2_3");
        /// clearing _url forces URL to rebuild from the new values.
        /// </summary>
        public void InitializePatch(string patchUrl, string version)
        {
            patchServerUrl = patchUrl;
            patchVersion = version.Replace(".", "_");
            _url = string.Empty;
            HasInitialized = true;
        }

        /// <summary>
        /// Reads the list cached by GetLoadList for the current app version. If loadFile returns
        /// null, it uses the built-in TextAsset instead. Only entries with assetbundle="true" are
        /// kept: "Resources/" is stripped from src, the bundle name is lowercased and a matching
        /// directory is created under persistent data.
        /// </summary>
        private void loadListData(List<AssetBundleLoadInfo> listInfo)
        {
            string listdata = BundleFileUtils.loadFile(BUNDLERESOURCE_PATH + "_" + Application.version);
            Logger.Log("BundleList:" + listdata);
            if (listdata == null)
            {
                listdata = (Resources.Load("AssetBundleData/"+platform+"/" + BUNDLERESOURCE_PATH) as TextAsset).text;
            }

            XmlDocument xmlDocument = new XmlDocument();
            // A null resolver keeps XmlDocument from fetching external DTDs or entities while
            // parsing.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(listdata);
            foreach (XmlNode node in xmlDocument.SelectSingleNode("Root").SelectNodes(FILE))
            {
                AssetBundleLoadInfo info = new AssetBundleLoadInfo();
                info.Src = node.Attributes["src"].Value.Replace("Resources/", "");
                info.NeedAssetBundle = node.Attributes["assetbundle"].Value == "true";
                if (info.NeedAssetBundle)
                {
                    info.AssetBundleName = node.Attributes["assetbundleName"].Value.ToLower();

                    BundleFileUtils.CreateDir(info.AssetBundleName);
                    listInfo.Add(info);
                }
            }
        }
        #endregion
        #region Load With WWW
        /// <summary>
        /// Load-only path: loadResources is false, so the manifests are read from disk and
        /// NONEEDUPDATE is reported with no MD5 check. versionStr defaults to "0" for the ?t= query
        /// if checkUpdate has not set it.
        /// </summary>
        public void GetAllLoadList(CheckUpdateResult updateResult, string xmlName, bool getFromLocal)
        {
            if (string.IsNullOrEmpty(versionStr))
            {
                versionStr = "0";
            }
            StartCoroutine(GetLoadList(null, updateResult, listLoadInfoAll, xmlName, getFromLocal, false));
        }

        /// <summary>
        /// Stores the cache-busting value, resets listLoadInfo and runs GetLoadList with
        /// loadResources true, which then hands off to checkMD5.
        /// </summary>
        public void checkUpdate(UpdatePrograss progress, CheckUpdateResult updateResult, string xmlName, bool getFromLocal, string versionstr)
        {
            versionStr = versionstr;
            if (string.IsNullOrEmpty(versionStr))
            {
                versionStr = "0";
            }
            listLoadInfo = new List<AssetBundleLoadInfo>();
            StartCoroutine(GetLoadList(progress, updateResult, listLoadInfo, xmlName, getFromLocal, true));
        }

        /// <summary>
        /// The remote branch parses the list exactly as loadListData does. It then writes the raw
        /// text to the cache file, so later calls with getFromLocal true read the same list.
        /// </summary>
        private IEnumerator GetLoadList(UpdatePrograss progress, CheckUpdateResult updateResult, List<AssetBundleLoadInfo> listInfo, string xmlName, bool getFromLocal, bool loadResources)
        {
            if (!getFromLocal)
            {
                string url = URL + xmlName + "?t=" + versionStr;
                long startTime = DateTime.Now.Ticks;
                using (WWW www = new WWW(url))
                {
                    // Ticks are 100 ns each, so 100,000,000 ticks is a 10-second timeout, polled
                    // every 0.1 s.
                    while (!www.isDone && (DateTime.Now.Ticks - startTime) < 100000000)
                    {
                        yield return new WaitForSeconds(0.1f);
                    }
                    // On timeout or error, FAILURE is reported and nothing is cached.
                    if (www.error != null || !www.isDone)
                    {
                        Logger.Log(www.url + " " + www.error);
                        if (updateResult != null)
                        {
                            updateResult(CheckResult.FAILURE, xmlName);
                        }
                        yield break;
                    }

                    var text = www.text;
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(text);
                    foreach (XmlNode node in xmlDocument.SelectSingleNode("Root").SelectNodes(FILE))
                    {
                        AssetBundleLoadInfo info = new AssetBundleLoadInfo();
                        info.Src = node.Attributes["src"].Value.Replace("Resources/", "");
                        info.NeedAssetBundle = node.Attributes["assetbundle"].Value == "true";
                        if (info.NeedAssetBundle)
                        {
                            info.AssetBundleName = node.Attributes["assetbundleName"].Value.ToLower();

                            BundleFileUtils.CreateDir(info.AssetBundleName);
                            listInfo.Add(info);
                        }
                    }
                    // Written only after parsing succeeds, so an XML that throws during parsing
                    // does not replace the cached list.
                    BundleFileUtils.writeFile(BUNDLERESOURCE_PATH + "_" + Application.version, text);
                }
            }
            else
            {
                loadListData(listInfo);
            }
            // checkMD5 is started without being awaited, so GetLoadList ends at once and the final
            // callback comes from checkMD5.
            if (loadResources)
            {
                Logger.ResetTimer();
                StartCoroutine(this.checkMD5(progress, updateResult, xmlName));
            }
            else
            {
                for (int i = 0; i < listInfo.Count; i++)
                {
                    // true here makes LoadManifest read the manifest file saved by an earlier
                    // remote load.
                    yield return StartCoroutine(LoadManifest(listInfo[i].Src, true));
                }
                if (updateResult != null)
                {
                    updateResult(CheckResult.NONEEDUPDATE, xmlName);
                }
            }
            yield break;
        }

        /// <summary>
        /// First fetches every manifest from the server, which also saves it to disk. Then, for
        /// each entry, it fetches the MD5 XML with a timeout of waitTime seconds (10 gives
        /// 100,000,000 ticks). FAILURE is reported as soon as any step fails; NONEEDUPDATE comes
        /// only after every entry has been handled.
        /// </summary>
        private IEnumerator checkMD5(UpdatePrograss progress, CheckUpdateResult updateResult, string xmlName, int waitTime = 10)
        {
            for (int j = 0; j < listLoadInfo.Count; j++)
            {
                yield return StartCoroutine(LoadManifest(listLoadInfo[j].Src, false));
            }
            Logger.Timer(1);
            var len = listLoadInfo.Count;
            Caching.ClearCache();
            for (int j = 0; j < len; j++)
            {
                string url = URL + listLoadInfo[j].AssetBundleName.ToLower() + "/" + CHECKFILE_PATH + "?t=" + versionStr;
                long startTime = DateTime.Now.Ticks;
                using (WWW www = new WWW(url))
                {
                    while (!www.isDone && (DateTime.Now.Ticks - startTime) < waitTime * 10000000)
                    {
                        yield return new WaitForSeconds(0.1f);
                    }
                    if (www.error != null || !www.isDone)
                    {
                        Logger.Log(www.error);
                        if (updateResult != null)
                        {
                            updateResult(CheckResult.FAILURE, xmlName);
                        }
                        yield break;
                    }

                    var text = www.text;

                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(text);
                    var parentNode = xmlDocument.SelectSingleNode(ROOT);
                    var nodeList = parentNode.SelectNodes(FILE);
                    string MD5String = "";
                    string verStr = "";
                    // Each node overwrites the previous one, so the MD5 comes from the last File
                    // node and VER from the last node that has one.
                    foreach (XmlNode node in nodeList)
                    {
                        MD5String = node.Attributes[ATTR_MD5].Value;
                        if (node.Attributes[VERATTR] != null)
                        {
                            verStr = node.Attributes[VERATTR].Value;
                        }
                    }
                    int verID = 0;
                    if (!string.IsNullOrEmpty(verStr))
                    {
                        // int.Parse throws on a non-numeric VER, which ends the coroutine with no
                        // callback.
                        verID = int.Parse(verStr);
                    }
                    string localmd5 = BundleFileUtils.loadFile(listLoadInfo[j].AssetBundleName.ToLower() + "/" + BundleFileUtils.UPDATEMD5_FILE);

                    // Downloads only when the remote VER is above VERSION_CODE and the local files
                    // are incomplete or the stored MD5 differs. For example, VER 12 against
                    // VERSION_CODE 10, with all listed files present and an equal MD5, downloads
                    // nothing.
                    if (verID > Version.VERSION_CODE)
                    {
                        // checkLocalFileComplete runs first because of the || order; this matters
                        // because it fills localList, which downLoadAssetList diffs against.
                        if (!checkLocalFileComplete(listLoadInfo[j].AssetBundleName.ToLower())
                            || (localmd5 == null || !localmd5.Equals(MD5String)))
                        {
                            Logger.Log("download md5file");
                            Caching.ClearCache();
                            Logger.Timer(2);
                            // saved turns true only in the callback, which downLoadAssetList calls
                            // after writing the new file list; any early exit leaves it false and
                            // produces FAILURE.
                            bool saved = false;
                            yield return StartCoroutine(downLoadAssetList(progress, listLoadInfo[j].AssetBundleName.ToLower(), () =>
                            {
                                // The lambda captures j, but the coroutine is awaited within the
                                // same iteration, so j still points to this entry.
                                BundleFileUtils.writeFile(listLoadInfo[j].AssetBundleName.ToLower() + "/" + BundleFileUtils.UPDATEMD5_FILE, MD5String);
                                saved = true;
                            }));
                            if (!saved)
                            {
                                if (updateResult != null)
                                {
                                    updateResult(CheckResult.FAILURE, xmlName);
                                }
                                yield break;
                            }
                        }
                    }
                    // With a remote VER not above VERSION_CODE, DeleteAllAssetbundle("") deletes
                    // every file under persistentDataPath recursively, including cached lists and
                    // manifests.
                    if (verID <= Version.VERSION_CODE)
                    {
                        BundleFileUtils.DeleteAllAssetbundle("");
                    }
                }
            }
            Resources.UnloadUnusedAssets();
            if (updateResult != null)
            {
                updateResult(CheckResult.NONEEDUPDATE, xmlName);
            }
            yield break;
        }

        /// <summary>
        /// The remote branch requests the lowercased key plus "_manifest", stores the manifest
        /// under the key as given, and saves the raw bytes as "AssetBundleManifest"+key for the
        /// local branch. A download error is logged and Mainfest is left unchanged. The local
        /// branch loads the file only if it exists and logs any exception.
        /// </summary>
        private IEnumerator LoadManifest(string key, bool getFromLocal)
        {
            if (!getFromLocal)
            {
                string url = URL + key.ToLower() +"_manifest";
                using (WWW mwww = new WWW(url))
                {
                    yield return mwww;
                    if (!string.IsNullOrEmpty(mwww.error))
                    {
                        Logger.Log(mwww.error);
                        yield break;
                    }
                    var bundle = mwww.assetBundle;

                    Mainfest.Set(key, bundle.LoadAsset(MAINFEST_PATH) as AssetBundleManifest);

                    // Unload(false) frees the bundle but keeps the loaded manifest object usable.
                    bundle.Unload(false);
                    BundleFileUtils.deleteFile(MAINFEST_PATH + key);
                    BundleFileUtils.writeFileByByte(MAINFEST_PATH +key, mwww.bytes);
                }
            }
            else
            {
                string path = BundleFileUtils.GetFilePath(MAINFEST_PATH + key);
                try
                {
                    if (File.Exists(path))
                    {
                        var bundle = AssetBundle.LoadFromFile(path, 0);
                        if (bundle != null)
                        {
                            Mainfest.Set(key, bundle.LoadAsset(MAINFEST_PATH) as AssetBundleManifest);
                            bundle.Unload(false);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e.ToString());
                }
            }
        }

        /// <summary>
        /// Holds the files from the stored assetList that currently exist on disk;
        /// checkLocalFileComplete writes it and downLoadAssetList reads it.
        /// </summary>
        private Dictionary<string, string> localList = new Dictionary<string, string>();

        /// <summary>
        /// Returns false if any file listed in the stored assetList is missing. With no stored list
        /// it returns true and leaves localList empty, so every remote file counts as an update.
        /// </summary>
        private bool checkLocalFileComplete(string assetbundleDir)
        {
            // Reset on each call so that entries from the previous bundle directory do not carry
            // over.
            localList = new Dictionary<string, string>();
            Dictionary<string, string> templist = new Dictionary<string, string>();
            string md5file = BundleFileUtils.loadFile(assetbundleDir + "/" + BundleFileUtils.ASSETLIST_FILE);
            bool complete = true;
            if (md5file == null)
            {
                md5file = "";
            }
            else
            {
                loadDownloadList(md5file, templist);
            }
            foreach (string key in templist.Keys)
            {
                if (BundleFileUtils.checkFileExist(key))
                {
                    if (!localList.ContainsKey(key))
                    {
                        localList.Add(key, templist[key]);
                    }
                }
                else
                {
                    complete = false;
                }
            }
            return complete;
        }

        /**
         * 从cdn上下列md5，并且放置到缓存目录
         */
        private IEnumerator downLoadAssetList(UpdatePrograss progress, string assetbundleDir, Action saveMD5)
        {
            // Loads the remote MD5 list from a bundle, diffs it against localList, and deletes the
            // files the diff marks for removal. It then fetches the updated files either one at a
            // time or, above 50 files, as numbered archive parts. saveMD5 is called only when the
            // whole path succeeds.
            string url = URL + assetbundleDir + "/" + ASSETLISTFILE_PATH + "?t=" + versionStr;
            using (WWW www = new WWW(url))
            {
                yield return www;
                // Returns without calling saveMD5, so checkMD5 sees saved as false.
                if (www.error != null)
                {
                    Logger.Log("WWW download:" + www.error);
                    yield break;
                }
                TextAsset asset = www.assetBundle.LoadAsset(VERTION_LIST) as TextAsset;
                string MD5String = asset.text;

                Logger.Timer(3);

                Dictionary<string, string> versionlist = new Dictionary<string, string>();
                loadDownloadList(MD5String, versionlist);

                //查找出本地不存在的文件(已读取)

                //对比文件md5，查找出需要更新的文件

                Logger.Timer(4);
                List<string> fileToUpdate = new List<string>();
                List<string> fileToRemove = new List<string>();
                checkDownloadList(versionlist, localList, fileToUpdate, fileToRemove);
                Logger.Log("update file count:" + fileToUpdate.Count + ", remove file count:" + fileToRemove.Count);
                Logger.Timer(5);


                //删除不再使用的文件
                deleteUnuseFile(fileToRemove);
                Logger.Timer(6);
                //下载解压需要更新的文件

                int currentTotalToFinish = fileToUpdate.Count;
                Logger.Log("CountAssetList :" + currentTotalToFinish);
                Logger.Log("DownloadAssetList :" + MD5String);

                // The MD5 text was already copied to a string, so unloading the bundle together
                // with its assets is harmless.
                www.assetBundle.Unload(true);
                UIManager.HideLoading();


                // With progress null and nothing to update, the else branch runs;
                // downloadAssetBundle with an empty list still writes the list and calls saveMD5.
                if ( progress != null && currentTotalToFinish == 0)
                {
                    BundleFileUtils.writeFile(assetbundleDir + "/" + BundleFileUtils.ASSETLIST_FILE, MD5String);
                    saveMD5();
                    progress(TranslationHelper.Translate("Msg_ResourceDownloading"), 0, 0);
                }
                else
                {
                    // The part count comes from "<dir>_count.txt"; parts are named "<dir>_0.zp" up
                    // to "<dir>_<count-1>.zp".
                    if (currentTotalToFinish > 50)
                    {
                        //方案1， 打包后缀名者
                        string dataurl = URL + assetbundleDir + ".zp";
                        WWW www_count = new WWW(URL + assetbundleDir + "_count.txt?t=" + versionStr);
                        yield return www_count;
                        if (www_count.error != null)
                        {
                            Logger.Log("WWW download:" + www_count.error);
                            www_count.Dispose();
                            yield break;
                        }
                        int count = Convert.ToInt32(www_count.text);
                        www_count.Dispose();
                        for (int i = 0; i < count; i++)
                        {
                            string path = dataurl.Replace(".zp", "_" + i +".zp");
                            using (WWW www1 = new WWW(path + "?t=" + versionStr))
                            {
                                while (!www1.isDone && www1.error == null)
                                {

                                    if (progress != null)
                                    {
                                        // Each part takes an equal share of the 0–100 range: with
                                        // count 4, part 1 at 50% gives 0.5*99/4 + 100*1/4 = 37.
                                        progress(TranslationHelper.Translate("Msg_ResourceDownloading"),
                                            (int)(www1.progress * 99.0f / count + 100.0f * i / count),
                                            100);
                                    }
                                    yield return new WaitForSeconds(0.05f);
                                }
                                if (www1.error != null)
                                {
                                    Logger.Log("WWW download:" + www1.error + " filepath:" + dataurl);
                                    yield break;
                                }
                                if (progress != null)
                                {
                                    progress(TranslationHelper.Translate("Msg_ResourceDecompressing"),
                                        (int)(100.0f * (i + 1) / count),
                                        100);
                                }
                                yield return new WaitForSeconds(0.05f); 
                                Logger.Log("size :" + www1.size);
                                // Each part is saved, unpacked into "<dir>Zip/<dir>" and deleted;
                                // downloadAssetBundle then copies list entries relative to
                                // "<dir>Zip/".
                                BundleFileUtils.writeFileByByte(assetbundleDir + "_" + i +".zp", www1.bytes);
                                FirstGameManager.UnpackFileToDic(BundleFileUtils.GetFilePath(assetbundleDir + "_" + i +".zp"),
                                    BundleFileUtils.GetFilePath(assetbundleDir + "Zip/" + assetbundleDir), false, false);
                                BundleFileUtils.deleteFile(assetbundleDir + "_" + i +".zp");
                            }
                        }
                        string baseUrl = BundleFileUtils.GetFilePath(assetbundleDir + "Zip/");
                        Logger.Timer(7);
                        yield return StartCoroutine(downloadAssetBundle(true, baseUrl, assetbundleDir, fileToUpdate, currentTotalToFinish, progress, MD5String, saveMD5));
                        Logger.Timer(8);
                        // DeleteAllFiles removes the extracted files but leaves the directory tree
                        // behind.
                        BundleFileUtils.DeleteAllFiles(new DirectoryInfo(BundleFileUtils.GetFilePath(assetbundleDir + "Zip")));
                        Logger.Timer(9);
                    }
                    else
                    {
                        Logger.Timer(10);
                        yield return StartCoroutine(downloadAssetBundle(false, URL, assetbundleDir, fileToUpdate, currentTotalToFinish, progress, MD5String, saveMD5));
                        Logger.Timer(11);
                    }
                }
            }
            yield break;
        }

        /// <summary>
        /// Paths are relative to persistent data; deleteFile skips any that do not exist.
        /// </summary>
        private void deleteUnuseFile(List<string> removelist)
        {
            foreach (string path in removelist)
            {
                BundleFileUtils.deleteFile(path);
            }
        }

        /// <summary>
        /// Every local key starts out as a removal. A remote key with the same local MD5 is taken
        /// off that list; a missing or changed key becomes an update. For example, local
        /// {a:1,b:2,c:3} and remote {a:1,b:9,d:4} give updates [b,d] and removals [b,c], so b is
        /// deleted before it is downloaded again.
        /// </summary>
        private void checkDownloadList(Dictionary<string, string> platestFileMD5, Dictionary<string, string> locallist, List<string> fileToUpdate, List<string> fileToRemove)
        {
            //default all file were to remove
            foreach (string key in locallist.Keys)
            {
                fileToRemove.Add(key);
            }
            foreach (string key in platestFileMD5.Keys)
            {
                if (!locallist.ContainsKey(key) || (locallist.ContainsKey(key) && !locallist[key].Equals(platestFileMD5[key])))
                {
                    fileToUpdate.Add(key);
                }
                else
                {
                    fileToRemove.Remove(key);
                }
            }
        }
        /// <summary>
        /// 读取下载清单
        /// </summary>
        private void loadDownloadList(string txt, Dictionary<string, string> dataList)
        {
            // Parses Files/File nodes into FileName→MD5 pairs and skips any name that resolves
            // outside persistentDataPath. A repeated FileName makes Add throw, which ends the
            // calling coroutine.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(txt);
            var parentNode = xmlDocument.SelectSingleNode(ROOT);
            var nodeList = parentNode.SelectNodes(FILE);
            foreach (XmlNode node in nodeList)
            {
                string filename = node.Attributes[ATTR_FILENAME].Value;
                string md5 = node.Attributes[ATTR_MD5].Value;
                if (!isInsideDataPath(filename))
                {
                    Logger.Log("skip file outside data path:" + filename);
                    continue;
                }
                dataList.Add(filename, md5);
            }
        }

        private static bool isInsideDataPath(string relativePath)
        {
            try
            {
                // The trailing separator keeps a sibling folder whose name starts with the base
                // path from matching; "../x" resolves above the base and fails the test.
                string basePath = Path.GetFullPath(Application.persistentDataPath).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(BundleFileUtils.GetFilePath(relativePath));
                return fullPath.StartsWith(basePath, StringComparison.Ordinal);
            }
            catch (Exception)
            {
                // Any path that GetFullPath cannot resolve is treated as outside the data path.
                return false;
            }
        }

        /// <summary>
        /// 下载assetbundle文件
        /// </summary>
        private IEnumerator downloadAssetBundle(bool islocal, string _baseUrl, string assetbundleDir, List<string> datalist, int currentTotalToFinish, UpdatePrograss progress, string MD5String, Action saveMD5)
        {
            // Progress is reported against currentTotalToFinish*2, so this phase reaches at most
            // half of the total. Any download error stops the loop before the list is written or
            // saveMD5 is called. On success, assetList is written before saveMD5 records the MD5.
            int currentFinished = 0;

            float currentPercent = 0;
            for (int i = 0; i < datalist.Count; i++)
            {
                string data = datalist[i];

                //获取文件及下载地址
                string dataurl = _baseUrl + data;
                if (islocal)
                {
                    if (progress != null)
                    {
                        // With 60 files, the second call reports 1 of 120.
                        progress(TranslationHelper.Translate("Msg_ResourceDecompressing"), currentFinished, currentTotalToFinish * 2);
                    }
                    Logger.Log("path:" + dataurl + " PrograssUpdateMD5:" + currentPercent);
                    string targetPath = BundleFileUtils.GetFilePath(data);
                    if (File.Exists(targetPath))
                    {
                        // File.Copy without an overwrite flag throws if the target exists, hence
                        // the delete first.
                        File.Delete(targetPath);
                    }
                    File.Copy(dataurl, targetPath);
                    currentFinished++;
                    yield return null;
                }
                else
                {
                    dataurl = dataurl + "?t=" + versionStr;
                    using (WWW www = new WWW(dataurl))
                    {
                        yield return www;
                        if (www.error != null)
                        {
                            Logger.Log("WWW download:" + www.error + " filepath:" + dataurl);
                            yield break;
                        }
                        // Read after the request has finished, so this value is logged only.
                        currentPercent = www.progress;

                        if (progress != null)
                        {
                            progress(TranslationHelper.Translate("Msg_ResourceDownloading"), currentFinished, currentTotalToFinish * 2);
                        }
                        Logger.Log("path:" + dataurl + " size :" + www.size + " PrograssUpdateMD5:" + currentPercent);
                        BundleFileUtils.writeFileByByte(data, www.bytes);
                        currentFinished++;
                    }
                }
            }
            Logger.Timer(14);
            BundleFileUtils.writeFile(assetbundleDir + "/" + BundleFileUtils.ASSETLIST_FILE, MD5String);
            Logger.Timer(15);
            saveMD5();
            Logger.Timer(16);
            yield break;

        }

        #endregion
    }
}
