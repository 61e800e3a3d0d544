/*
 * Copies the public gray flag and bloom value into the _gray and _uvOffset floats of the sibling
 * UITexture's DynamicMat, in edit mode too. Update pushes each value only when it changes and
 * re-applies both whenever the material instance changes.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GrayAndBoom : MonoBehaviour
{
    private bool lastGray;
    private float lastBloom;
    public bool gray;
    public float bloom;
    private UITexture _uiTex;
    private Material _lastMat;

    void Start()
    {
        _uiTex = GetComponent<UITexture>();
    }

    // Update is called once per frame
    void Update()
    {
        if (lastGray != gray && _uiTex.DynamicMat != null)
        {
            lastGray = gray;
            // True writes 0 and false writes 1.
            if (gray)
            {
                _uiTex.DynamicMat.SetFloat("_gray", 0f);
            }
            else
            {
                _uiTex.DynamicMat.SetFloat("_gray", 1f);
            }
        }

        if(bloom != lastBloom && _uiTex.DynamicMat != null)
        {
            lastBloom = bloom;
            _uiTex.DynamicMat.SetFloat("_uvOffset", bloom);
        }

        // A new material lacks earlier settings, so both are re-applied here. This also covers a
        // starting gray of false, which matches lastGray's default and so never triggers the first
        // branch.
        if(_uiTex.DynamicMat != _lastMat)
        {
            _lastMat = _uiTex.DynamicMat;
            if (_lastMat == null)
            {
                return;
            }
            if (gray)
            {
                _uiTex.DynamicMat.SetFloat("_gray", 0f);
            }
            else
            {
                _uiTex.DynamicMat.SetFloat("_gray", 1f);
            }

            _uiTex.DynamicMat.SetFloat("_uvOffset", bloom);
        }
    }
}
