/*
 * Unity component holding a UIAtlas reference and a GameObject as public fields.
 */
using UnityEngine;

public class AtlasParam:MonoBehaviour
{
    public UIAtlas atlas;

    public GameObject attachGo;
}
