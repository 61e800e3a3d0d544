/*
 * Shakes the main camera by offsetting its local position along a sine wave around a stored rest
 * position, with the offset shrinking at each step. A lazily created singleton receives Shake
 * calls, which store the parameters and reset timing in InitDo. Update then moves the camera each
 * frame while the shake counter is non-negative, and restores the rest position once it runs out.
 * With state 0 the shake decays over time; with any other state the counter never drops, so the
 * shake lasts until StopShake or a state 1 shake is interrupted by state 2. An attached sound ID
 * is stopped whenever a shake ends.
 */
using Destiny.Game;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CameraShake : MonoBehaviour, ISoundPlay
{
    /// <summary>
    /// Cleared in OnDestroy, so the next access to Instance builds a fresh object.
    /// </summary>
    private static CameraShake _instance;
    public float startingShakeDistance = 0.8f;
    public float decreasePercentage = 0.5f;
    public float shakeSpeed = 50f;
    public int numberOfShakes = 5;
    /// <summary>
    /// Negative means idle; Update only moves the camera while this is 0 or more.
    /// </summary>
    private int shakes = -1;
    private Vector3 originalposition;
    private Vector3 position;
    private bool horizontal;
    private bool isShaking;
    private float duration;
    private int state;
    private string soundUnique;
    private float hitTime;
    private float shakeDistance;
    private float curDuration;
    private float startTime;

    public static CameraShake Instance
    {
        get
        {
            // Created on first use on a new GameObject named CameraShake.
            if (_instance == null)
            {
                GameObject go = new GameObject("CameraShake");
                _instance = go.AddComponent<CameraShake>();
            }
            return _instance;
        }
    }

    private void OnDestroy()
    {
        _instance = null;
    }

    /// <summary>
    /// Replaces the rest position that the camera returns to when the shake ends.
    /// </summary>
    public Vector3 OriginalPosition
    {
        set
        {
            this.originalposition = value;
        }
    }

    public void PreLoadSound()
    {
        SoundManager.Instance.CacheSound(Sound.SOUND_102);
    }

    public void SetSound(string sound)
    {
        this.soundUnique = sound;
    }

    /// <summary>
    /// If a shake is running, it is ended first: its sound is stopped and the camera is put back at
    /// rest. The old rest position is kept for the new shake, because the camera is currently
    /// displaced from it.
    /// </summary>
    public void Shake(float pduration, int pstate, float pstartingShakeDistance = 0.2f, float pdecreasePercentage = 0.5f, float pshakeSpeed = 50f, int pnumberOfShakes = 5, bool phorizontal = false)
    {
        if (this.isShaking)
        {
            if (!string.IsNullOrEmpty(this.soundUnique))
            {
                SoundManager.Instance.StopSoundByUnique(this.soundUnique, true);
            }
            this.soundUnique = "";
            Camera.main.transform.localPosition = this.originalposition;
            this.isShaking = false;
            // A state 2 request arriving during a state 1 shake acts as a stop: the current shake
            // ends and no new one starts.
            if ((this.state == 1) && (pstate == 2))
            {
                this.state = 0;
                this.shakes = -1;
                return;
            }
        }
        else
        {
            // The rest position is captured only when idle, because during a shake the camera
            // position is offset.
            this.originalposition = Camera.main.transform.localPosition;
        }
        this.state = pstate;
        this.isShaking = true;
        this.duration = pduration;
        if (this.duration == 0f)
        {
            // A zero duration becomes one full sine period: with shakeSpeed 50 that is 2π/50,
            // about 0.126 seconds.
            this.duration = 6.2831855f / pshakeSpeed;
        }
        this.startingShakeDistance = pstartingShakeDistance;
        this.decreasePercentage = pdecreasePercentage;
        this.shakeSpeed = pshakeSpeed;
        this.numberOfShakes = pnumberOfShakes;
        this.horizontal = phorizontal;
        this.InitDo();
    }

    public bool IsShaking()
    {
        return this.isShaking;
    }

    public void StopShake()
    {
        if (this.isShaking)
        {
            if (!string.IsNullOrEmpty(this.soundUnique))
            {
                SoundManager.Instance.StopSoundByUnique(this.soundUnique, true);
            }
            this.soundUnique = "";
            Camera.main.transform.localPosition = this.originalposition;
            this.isShaking = false;
            this.state = 0;
            this.shakes = -1;
        }
    }

    private void InitDo()
    {
        this.hitTime = Time.time;
        this.position = this.originalposition;
        // The loop runs while shakes is 0 or more, so there are numberOfShakes + 1 decay steps
        // before the shake ends.
        this.shakes = this.numberOfShakes;
        this.shakeDistance = this.startingShakeDistance;
        // startTime is set only here, so once duration has elapsed the decay condition in Update
        // stays true on every later frame.
        this.startTime = Time.time;
    }

    private void Update()
    {
        if (Camera.main == null)
        {
            return;
        }
        if (this.shakes >= 0)
        {
            // hitTime is reset at each decay step, so the sine wave restarts from zero with the
            // smaller amplitude.
            float phase = (Time.time - this.hitTime) * this.shakeSpeed;
            this.curDuration = Time.time - this.startTime;
            // The offset is rebuilt from the rest position each frame, so offsets never
            // accumulate.
            this.position = this.originalposition;
            if (this.horizontal)
            {
                this.position.x -= Mathf.Sin(phase) * this.shakeDistance;
            }
            else
            {
                this.position.y -= Mathf.Sin(phase) * this.shakeDistance;
            }
            Camera.main.transform.localPosition = this.position;
            // Only state 0 decays. With distance 0.2 and decrease 0.5, the amplitude goes 0.1,
            // 0.05 and so on, one step per frame once duration has passed.
            if ((this.state == 0) && (this.curDuration >= this.duration))
            {
                this.hitTime = Time.time;
                this.shakeDistance *= this.decreasePercentage;
                this.shakes--;
            }
            // When the counter runs out, the camera is restored, the shake is marked finished and
            // its sound is stopped.
            if (this.shakes < 0)
            {
                Camera.main.transform.localPosition = this.originalposition;
                this.isShaking = false;
                if (!string.IsNullOrEmpty(this.soundUnique))
                {
                    SoundManager.Instance.StopSoundByUnique(this.soundUnique, true);
                }
                this.soundUnique = "";
            }
        }
    }

    /// <summary>
    /// Coroutine form of the per-frame shake loop: it yields once per frame until shakes drops
    /// below zero, then restores the rest position and stops the sound.
    /// </summary>
    private IEnumerator CameraShakes()
    {
        if (Camera.main == null)
        {
            yield return false;
        }
        while (this.shakes >= 0)
        {
            if (Camera.main == null)
            {
                yield return false;
            }
            float phase = (Time.time - this.hitTime) * this.shakeSpeed;
            this.curDuration = Time.time - this.startTime;
            if (this.horizontal)
            {
                this.position.x -= Mathf.Sin(phase) * this.shakeDistance;
            }
            else
            {
                this.position.y -= Mathf.Sin(phase) * this.shakeDistance;
            }
            Camera.main.transform.localPosition = this.position;
            Logger.Log("中间" + this.originalposition);
            if ((this.state == 0) && (this.curDuration >= this.duration))
            {
                this.hitTime = Time.time;
                this.shakeDistance *= this.decreasePercentage;
                this.shakes--;
            }
            yield return null;
        }
        Camera.main.transform.localPosition = this.originalposition;
        Logger.Log("结束" + this.originalposition);
        this.isShaking = false;
        if (!string.IsNullOrEmpty(this.soundUnique))
        {
            SoundManager.Instance.StopSoundByUnique(this.soundUnique, true);
        }
        this.soundUnique = "";
    }
}
