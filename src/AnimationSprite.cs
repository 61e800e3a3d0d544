/*
 * Plays a frame-by-frame sprite animation on this object's SpriteRenderer at a fixed frame rate,
 * optionally looping. It can start from a random frame. Start and OnEnable reset the index and
 * timer, and Update swaps in the next sprite each time a frame interval has passed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AnimationSprite : MonoBehaviour
{
    public Sprite[] sprites;
    public int fps;
    public bool loop;
    private SpriteRenderer spriteRenderer;
    public int index;
    private float curTime;
    private float changeTime;
    private int curTimes;
    private Transform myTransform;
    private Vector3 tmpVec;
    private float curWaitSeconds;
    private bool hiding;
    public bool randomStart;

    private void Start()
    {
        this.myTransform = base.transform;
        this.tmpVec = this.myTransform.position;
        if (this.randomStart)
        {
            this.index = UnityEngine.Random.Range(0, this.sprites.Length);
        }
        else
        {
            this.index = 0;
        }
        // With fps 10 this is 0.1 seconds per frame; an fps of 0 gives float infinity, so frames
        // never advance.
        this.changeTime = 1f / this.fps;
        this.curTime = Time.time;
        this.curTimes = 0;
        this.hiding = false;
        this.spriteRenderer = base.GetComponent<Renderer>() as SpriteRenderer;
        // The first sprite shown is always element 0, even when randomStart picked another index;
        // Update continues from that index.
        this.spriteRenderer.sprite = this.sprites[0];
    }

    private void OnEnable()
    {
        this.curTime = Time.time;
        this.curTimes = 0;
        if (this.randomStart)
        {
            this.index = UnityEngine.Random.Range(0, this.sprites.Length);
        }
        else
        {
            this.index = 0;
        }
    }

    private void Update()
    {
        // Recomputed every frame so a change to fps at runtime takes effect immediately.
        this.changeTime = 1f / this.fps;
        if ((Time.time - this.curTime) >= this.changeTime)
        {
            if (this.hiding)
            {
                this.hiding = false;
                this.index = 0;
            }
            // A non-looping animation keeps the index past the end, so the last frame stays on
            // screen.
            if (this.index >= this.sprites.Length)
            {
                if (!this.loop)
                {
                    return;
                }
                this.index = 0;
            }
            this.spriteRenderer.sprite = this.sprites[this.index];
            this.index++;
            // Advancing by the interval rather than jumping to Time.time keeps the timing from
            // drifting; after a stall, one frame is advanced per Update until it catches up.
            this.curTime += this.changeTime;
        }
    }
}
