using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 新手引导控制: which guide of the novice table runs, and running it. A trigger starts the first
/// waiting guide of its type whose enter conditions hold (the triggers carry no value, so a guide
/// with a TriggerValue waits); one guide at a time. A guide that runs once is saved as done for the gamer
/// (LocalStorageType.NoviceData) as it starts, and does not wait again. The steps run in order in
/// a coroutine on the client object: a step waits until its conditions hold, then runs its actions
/// in order; after the last step the guide is over.
/// </summary>
public class NoviceController
{
    private const string UI_ROOT = "NGUIRoot";
    private const string TALK_PATH = "UI/Components/Novice/NoviceTalk";

    private List<NoviceSource> waitingList = new List<NoviceSource>();

    private NoviceSource current;

    private MonoBehaviour runner;

    private Coroutine running;

    /// <summary>
    /// Conditions on data this client does not hold, already logged as met.
    /// </summary>
    private HashSet<NoviceCondition> unheld = new HashSet<NoviceCondition>();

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
        NoviceSource source = waitingList.Find(t => t.Node.TriggerType == type
            && string.IsNullOrEmpty(t.Node.TriggerValue)
            && t.Node.EnterConditionList.TrueForAll(isMet));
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
        runner = UnityEngine.Object.FindObjectOfType<ClientModule>();
        running = runner.StartCoroutine(run(source));
    }

    public void StopNovice()
    {
        if (runner != null)
        {
            runner.StopCoroutine(running);
        }
        current = null;
    }

    private IEnumerator run(NoviceSource source)
    {
        foreach (NoviceStep step in source.Node.StepList)
        {
            while (!step.ConditionList.TrueForAll(isMet))
            {
                yield return null;
            }
            foreach (NoviceAction action in step.ActionList)
            {
                yield return doAction(action);
            }
        }
        Logger.Log("novice ", source.NoviceID, " is over");
        current = null;
    }

    private IEnumerator doAction(NoviceAction action)
    {
        switch (action.Type)
        {
            case NoviceActionType.Talk:
                WindowManager.CreateNUUIRoot(0);
                NoviceTalk talk = UnityHelper.CreateContent<NoviceTalk>(AssetBundleLoader.getInstance(), TALK_PATH, GameObject.Find(UI_ROOT).transform);
                talk.Refresh(TranslationHelper.Translate(action.Param1));
                // A tap on the talk notifies NoviceTalkHide, which destroys it.
                UIEventListener.Get(talk.gameObject).onClick = go => ClientNotifier.GetInstance().NotifyAll(GameLogType.NoviceTalkHide);
                while (talk != null)
                {
                    yield return null;
                }
                break;
            case NoviceActionType.WaitTime:
                yield return new WaitForSeconds(float.Parse(action.Param1, CultureInfo.InvariantCulture));
                break;
            case NoviceActionType.SendRequest:
                string[] vars = new[] { action.Param2, action.Param3, action.Param4, action.Param5 }.TakeWhile(p => !string.IsNullOrEmpty(p)).ToArray();
                ClientHelper.SendRequest(this, (GameRequestType)Enum.Parse(typeof(GameRequestType), action.Param1), vars);
                break;
            case NoviceActionType.OpenUIWindow:
                WindowManager.OpenWindow((WindowType)Enum.Parse(typeof(WindowType), action.Param1));
                break;
            case NoviceActionType.RecordData:
                LocalStorage.Save<int>(LocalStorageType.NoviceData, 1, recordKey(action.Param1));
                break;
            default:
                Logger.Log("novice action ", action.Type, " passes: this client does not hold it");
                break;
        }
    }

    /// <summary>
    /// Whether the condition holds now; of each pair, the second type is the first one's opposite.
    /// </summary>
    private bool isMet(NoviceCondition condition)
    {
        LocalGamer gamer = LocalCache.Gamer;
        NoviceConditionType type = condition.Type;
        string param = condition.Params1;
        switch (type)
        {
            case NoviceConditionType.LevelUpperThen:
                return gamer.Level > int.Parse(param);
            case NoviceConditionType.LevelLowerThen:
                return gamer.Level < int.Parse(param);
            case NoviceConditionType.QuestCompleted:
            case NoviceConditionType.QuestNotCompleted:
                return gamer.QuestHistoryList.Contains(int.Parse(param)) == (type == NoviceConditionType.QuestCompleted);
            case NoviceConditionType.NoviceNodeCompleted:
            case NoviceConditionType.NoviceNodeNotCompleted:
                return loadDoneList().Contains(param) == (type == NoviceConditionType.NoviceNodeCompleted);
            case NoviceConditionType.WindowOpened:
            case NoviceConditionType.WindowNotOpened:
            case NoviceConditionType.UIOpened:
            case NoviceConditionType.UIClosed:
                bool opened = WindowManager.IsWindowOpened((WindowType)Enum.Parse(typeof(WindowType), param));
                return opened == (type == NoviceConditionType.WindowOpened || type == NoviceConditionType.UIOpened);
            case NoviceConditionType.SceenEqual:
            case NoviceConditionType.SceenNotEqual:
                return (LoadManager.loadedLevelName == param) == (type == NoviceConditionType.SceenEqual);
            case NoviceConditionType.HasItemID:
            case NoviceConditionType.NotHasItemID:
                return (ItemHelper.GetItemNumber(gamer, int.Parse(param)) > 0) == (type == NoviceConditionType.HasItemID);
            case NoviceConditionType.FunctionOpend:
            case NoviceConditionType.FunctionNotOpend:
                return SystemLockHelper.IsSystemLock((SystemType)Enum.Parse(typeof(SystemType), param)) == (type == NoviceConditionType.FunctionNotOpend);
            case NoviceConditionType.CheckDataRecorded:
            case NoviceConditionType.CheckDataNotRecorded:
                return LocalStorage.HasKey(LocalStorageType.NoviceData, recordKey(param)) == (type == NoviceConditionType.CheckDataRecorded);
            case NoviceConditionType.GamerCreated:
                return gamer.HasCreated;
            case NoviceConditionType.GamerCreatedToday:
                return gamer.HasCreated && gamer.CreatedTime.Date == TimeHelper.Now.Date;
            default:
                if (unheld.Add(condition))
                {
                    Logger.Log("novice condition ", type, " counts as met: this client does not hold its data");
                }
                return true;
        }
    }

    /// <summary>
    /// Where RecordData keeps a recorded name for the gamer.
    /// </summary>
    private static string recordKey(string data)
    {
        return LocalCache.Gamer.GamerID + "_" + data;
    }

    private static List<string> loadDoneList()
    {
        string data = LocalStorage.Load<string>(LocalStorageType.NoviceData, LocalCache.Gamer.GamerID);
        return string.IsNullOrEmpty(data) ? new List<string>() : new List<string>(data.Split(','));
    }
}
