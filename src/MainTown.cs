/*
 * Runs the main-town scene's startup and its sounds. Awake reads the loader's current progress and
 * starts StartTodo, which spreads its work over several frames: it moves progress up in fixed
 * steps, creates the UI root, starts music and ambient sound, and opens pending windows through a
 * second coroutine. It then sets progress to 100, fires novice triggers and sends client log
 * notifications. A window open/close handler stops or restarts sounds, and OnDestroy unhooks it
 * and stops the ambient sound.
 */
using Destiny.Game;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainTown : MonoBehaviour
{
    /// <summary>
    /// Unique handle returned when ambient sound starts. It stays empty until then and is passed to
    /// StopSoundByUnique on destroy and when a God window opens.
    /// </summary>
    private string curAmbientSound = "";
    private List<string> voiceUnqueList = new List<string>();
    private int curLoad;
    /// <summary>
    /// Progress increment per step. For example, a loader at 30 reaches 70 after the four steps in
    /// StartTodo.
    /// </summary>
    private const int steps = 10;
    private void Awake()
    {
        // Snapshot taken so this scene's steps continue from where the loader left off.
        curLoad = LoadManager.LoadRoot.GetProgress();
        StartCoroutine(StartTodo());
        WindowManager.OnWindowOpenOrClose += OnWindowEvent;
    }

    private void OnDestroy()
    {
        // Removes the handler so the event no longer calls into this destroyed component.
        WindowManager.OnWindowOpenOrClose -= OnWindowEvent;
        SoundManager.Instance.StopSoundByUnique(curAmbientSound);
    }

    IEnumerator StartTodo()
    {
        LoadManager.SetProgress(curLoad += steps, false);
        LoadManager.SetProgress(curLoad += steps, false);
        InitNGUIRoot();
        LoadManager.SetProgress(curLoad += steps, false);

        yield return null;
        LoadManager.SetProgress(curLoad += steps, false);

        SoundManager.Instance.PlayMusicUnique(1251, true);

        yield return null;
        // Ambient starts only if no window is open now. Otherwise it first plays when a God window
        // closes.
        if (!WindowManager.HasOpenedWindow)
        {
            curAmbientSound = SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.TowerAmbient);
        }


        yield return null;
        // Started as a separate coroutine. StartTodo does not wait for it to finish.
        StartCoroutine(yieldToDoSomthing());

        yield return null;
        yield return null;
        LoadManager.SetProgress(100, false);

        if (NoviceManager.Controller != null)
        {
            NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.EnterTowerFinished);
        }

        yield return new WaitForSeconds(1);
		ClientNotifier.GetInstance().NotifyAll(GameLogType.ClientGameViewInitialize, null);
		//为什么判断是主城加载完成，从未开始游戏到加载主城完成，一起上报，（性能监控要求）
        if (LoadManager.LastScene == UnityHelper.EnumToString<SceneType>(SceneType.FirstLoad))
        {
            ClientNotifier.GetInstance().NotifyAll(GameLogType.ClientMainTownLoadNotify, null);

            if (NoviceManager.Controller != null)
            {
                NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.FirstEnterTower);
            }
        } 
	}

    private void InitNGUIRoot()
    {
        WindowManager.CreateNUUIRoot(0);
    }


    IEnumerator yieldToDoSomthing()
    {
        yield return 0;
        WindowManager.OpenWillOpenWindow();
        LoadManager.SetProgress(curLoad += steps, false);
        yield return 0;
    }

    //依赖WINDOWMANAGER
    private void OnWindowEvent(WindowType type, bool open)
    {
        // Popup content windows never affect sounds.
        if (type == WindowType.PopupContent)
        {
            return;
        }

        if (open)
        {
            if (type == WindowType.God)
            {
                SoundManager.Instance.StopSoundByUnique(curAmbientSound);
            }

            // Any other window opening stops every stored voice handle. The list itself is left
            // unchanged.
            if (voiceUnqueList.Count > 0)
            {
                for (int i = 0; i < voiceUnqueList.Count; i++)
                {
                    SoundManager.Instance.StopSoundByUnique(voiceUnqueList[i]);
                }
            }
        }
        else
        {
            if (type == WindowType.God)
            {
                // Closing a God window restarts ambient and overwrites the stored handle.
                curAmbientSound = SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.TowerAmbient);
            }
        }
    }
}
