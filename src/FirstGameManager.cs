using System.Collections;
using System.IO;
using Destiny.Framework;
using Destiny.Game;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

/// <summary>
/// The first scene's manager: it sets the client going. It puts the client's parts on an object
/// that outlives the scene, connects to the game server of LoginInfo, asks for the version, runs
/// the patch check on the ServerVersion reply, reads the config tables and logs in with the GM
/// login once no patch is due, and runs the data-load sequence when the gamer's profile arrives.
/// </summary>
public class FirstGameManager : MonoBehaviour
{
    private const string BUNDLE_LIST = "BundleList.xml";

    public GMLoginInfo LoginInfo = new GMLoginInfo();

    private bool _dataLoading;

    private void Start()
    {
        GameObject client = new GameObject("Client");
        DontDestroyOnLoad(client);
        client.AddComponent<TimerControl>();
        client.AddComponent<ClientModule>();
        ClientListener.DataListenter = client.AddComponent<DataListener>();
        ClientNotifier.GetInstance().Bind(this);

        string ip = LoginInfo.IP;
        int port = int.Parse(LoginInfo.Port);
        GameClient.Instance().Connect(ip, port, false,
            () => ClientHelper.SendRequest(this, GameRequestType.CheckUpdate, LocalCache.Version),
            () => Logger.Log("no connection to the game server at ", ip, ":", port));
    }

    private void OnDestroy()
    {
        ClientNotifier.GetInstance().Unbind(this);
    }

    [Observer(GameLogType.ServerVersion)]
    public void OnServerVersion(GameEvent evt)
    {
        AssetBundleManager.getInstance().checkUpdate(OnPatchProgress, OnPatchChecked, BUNDLE_LIST, false, LocalCache.ServerVersion);
    }

    [Observer(GameLogType.GamerInfoQuery)]
    public void OnGamerInfo(GameEvent evt)
    {
        if (!_dataLoading)
        {
            _dataLoading = true;
            StartCoroutine(ClientModule.LoadSource(this));
        }
    }

    private void OnPatchProgress(string text, int done, int total)
    {
        Logger.Log("patch ", text, " ", done, "/", total);
    }

    private void OnPatchChecked(CheckResult result, string xmlName)
    {
        if (result != CheckResult.NONEEDUPDATE)
        {
            UIManager.ShowMessage(TranslationHelper.Translate("Msg_PatchCheckFailed"));
            return;
        }
        StartCoroutine(LoadTablesAndLogin());
    }

    /// <summary>
    /// The profile's handler reads the config tables, so they are in SourceCache before the login.
    /// </summary>
    private IEnumerator LoadTablesAndLogin()
    {
        yield return StartCoroutine(SourceLoader.LoadSources(true));
        ClientHelper.SendRequest(this, GameRequestType.DebugLogin, LoginInfo.UserName, LoginInfo.Key, LoginInfo.SDK);
    }

    /// <summary>
    /// Unpacks the zip file into dir, keeping the paths inside it. With deleteZip the zip file is
    /// removed afterwards; without overwrite a file already there is kept.
    /// </summary>
    public static void UnpackFileToDic(string zipFile, string dir, bool deleteZip, bool overwrite)
    {
        Directory.CreateDirectory(dir);
        using (ZipFile zip = new ZipFile(zipFile))
        {
            foreach (ZipEntry entry in zip)
            {
                string path = Path.Combine(dir, entry.Name);
                if (!entry.IsFile || (!overwrite && File.Exists(path)))
                {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream input = zip.GetInputStream(entry))
                using (FileStream output = File.Create(path))
                {
                    input.CopyTo(output);
                }
            }
        }
        if (deleteZip)
        {
            File.Delete(zipFile);
        }
    }
}
