/*
 * Sets this object's renderer material texture from the file at TexturePath, loaded through
 * TextureLoadManager; Awake and Start run the same steps, so the texture is assigned again when
 * Start runs.
 */
using UnityEngine;

/// <summary>
/// 加载材质
/// </summary>
[ExecuteInEditMode]
public class MaterialTextureFromFile : MonoBehaviour
{
    [SerializeField]
    public string TexturePath;
    private Material mat;
    private bool inited = false;

    void Awake()
    {
        if (mat == null)
            mat = GetComponent<Renderer>().material;

        if (mat != null)
        {
            mat.mainTexture = TextureLoadManager.GetTexture(TexturePath, false);
            inited = true;
        }
    }

    void Start()
    {
        if (mat == null)
            mat = GetComponent<Renderer>().material;

        if (mat != null)
        {
            mat.mainTexture = TextureLoadManager.GetTexture(TexturePath, false);
            inited = true;
        }
    }
}
