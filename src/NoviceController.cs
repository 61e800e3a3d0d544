using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;

/// <summary>
/// 新手引导控制: which guide of the novice table runs. A trigger starts the first waiting guide
/// it names, one guide at a time; a guide that runs once is saved as done for the gamer
/// (LocalStorageType.NoviceData) as it starts, and does not wait again.
/// </summary>
public class NoviceController
{
    private List<NoviceSource> waitingList = new List<NoviceSource>();

    private NoviceSource current;

    /// <summary>
    /// The enabled guides of the loaded table that the gamer has not done, in Index order.
    /// </summary>
    public void InitData()
    {
        List<string> doneList = loadDoneList();
        waitingList = SourceCache<NoviceSource>.GetSourceList().FindAll(t => !t.Node.Disable && !doneList.Contains(t.NoviceID.ToString()));
        waitingList.Sort((a, b) => a.Node.Index.CompareTo(b.Node.Index));
        current = null;
    }

    /// <summary>
    /// Nothing starts while a guide runs or while the guide is switched off.
    /// </summary>
    public void NoviceTrigger(NoviceTriggerType type)
    {
        if (current != null || LocalStorage.Load<int>(LocalStorageType.NoviceClosed) == 1)
        {
            return;
        }
        NoviceSource source = waitingList.Find(t => t.Node.TriggerType == type);
        if (source == null)
        {
            return;
        }
        current = source;
        Logger.Log("novice ", source.NoviceID, " starts on ", type);
        if (source.Node.RunOnce)
        {
            waitingList.Remove(source);
            List<string> doneList = loadDoneList();
            doneList.Add(source.NoviceID.ToString());
            LocalStorage.Save<string>(LocalStorageType.NoviceData, string.Join(",", doneList), LocalCache.Gamer.GamerID);
        }
    }

    public void StopNovice()
    {
        current = null;
    }

    private static List<string> loadDoneList()
    {
        string data = LocalStorage.Load<string>(LocalStorageType.NoviceData, LocalCache.Gamer.GamerID);
        return string.IsNullOrEmpty(data) ? new List<string>() : new List<string>(data.Split(','));
    }
}
