/*
 * Decides whether the UIRoot fits width or height from the screen's shape, and only when
 * GlobalVar.EnableIPhoneXFix is on. Awake classifies the screen once and publishes the result to
 * LocalCache: two exact pixel sizes count as round, otherwise the height-to-width ratio marks it
 * as tall or wide. Update applies the result to the root's fit flags and, in the tall and opted-in
 * round cases, reapplies it whenever fitWidth no longer matches.
 */
using UnityEngine;

public class UIRootFix : MonoBehaviour
{
    public UIRoot root;
    public bool setRoundScreen;
    private bool roundIPadPro;
    private bool hasFixed;
    private bool isIphoneX;
    private bool isWidthScreen;

    private void Awake()
    {
        // Falls back to a UIRoot on the same GameObject.
        if (this.root == null)
        {
            this.root = base.GetComponent<UIRoot>();
        }
        if (GlobalVar.EnableIPhoneXFix)
        {
            if (((Screen.width == 1668) && (Screen.height == 2396)) || ((Screen.width == 2048) && (Screen.height == 2732)))
            {
                // This reads the LocalCache flag as it stood before this method sets it below, so
                // only an earlier classification can enable the manual widths.
                if (this.setRoundScreen && LocalCache.IsRoundScreen)
                {
                    if ((Screen.width == 1668) && (Screen.height == 2396))
                    {
                        this.root.manualWidth = 1000;
                    }
                    else if ((Screen.width == 2048) && (Screen.height == 2732))
                    {
                        this.root.manualWidth = 1075;
                    }
                    // Called directly so the fit flags are applied during Awake instead of waiting
                    // for the first frame.
                    this.Update();
                }
                this.roundIPadPro = true;
                LocalCache.IsRoundScreen = this.roundIPadPro;
            }
            else
            {
                // For example, 1125x2436 gives 2.17, which counts as tall; 1536x2048 gives 1.33,
                // which counts as wide; ratios between 1.5 and 1.8 set neither flag.
                float ratio = (Screen.height * 1f) / Screen.width;
                if (ratio >= 1.8f)
                {
                    this.isIphoneX = true;
                }
                else if (ratio <= 1.5f)
                {
                    this.isWidthScreen = true;
                }
                LocalCache.IsIPhoneXScreen = this.isIphoneX;
                LocalCache.IsWidthScreen = this.isWidthScreen;
                this.Update();
            }
        }
    }

    private void Update()
    {
        if (GlobalVar.EnableIPhoneXFix)
        {
            if (this.root != null)
            {
                // On round screens, only instances with setRoundScreen adjust the root.
                if (!LocalCache.IsRoundScreen || this.setRoundScreen)
                {
                    if (this.hasFixed)
                    {
                        // Clearing hasFixed makes the next Update rewrite the fit flags.
                        if (LocalCache.IsIPhoneXScreen && (this.root.fitWidth != this.isIphoneX))
                        {
                            this.hasFixed = false;
                        }
                        if ((this.setRoundScreen && LocalCache.IsRoundScreen) && (this.root.fitWidth != this.roundIPadPro))
                        {
                            this.hasFixed = false;
                        }
                    }
                    else
                    {
                        // Fits width for opted-in round screens or tall screens, otherwise fits
                        // height; the two flags are always opposite.
                        this.root.fitWidth = (this.setRoundScreen && this.roundIPadPro) || this.isIphoneX;
                        this.root.fitHeight = !this.root.fitWidth;
                        this.hasFixed = true;
                    }
                }
            }
        }
    }
}
