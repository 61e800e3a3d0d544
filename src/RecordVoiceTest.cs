/*
 * Starts a recording on this object's RecordVoice when its ButtonBase is pressed down. It binds to
 * ClientNotifier in Awake and unbinds in OnDestroy.
 */
using UnityEngine;



public class RecordVoiceTest : MonoBehaviour
{
    private ButtonBase buttonBase;

    private RecordVoice recordVoice;

    public AudioSource audioSource;

    void Awake()
    {
        ClientNotifier.GetInstance().Bind<RecordVoiceTest>(this);

        recordVoice = GetComponent<RecordVoice>();

        buttonBase = GetComponent<ButtonBase>();
        // Assignment replaces any handler already on PressFunc; releasing the button does nothing.
        buttonBase.PressFunc = ButtonPress;
    }

    void ButtonPress(bool isDown)
    {
        if (isDown)
        {
            recordVoice.Record();
        }
    }

    void OnDestroy()
    {
        ClientNotifier.GetInstance().Unbind<RecordVoiceTest>(this);
    }
}
