/*
 * Loads the texture at TexturePath into the assigned UITexture and resizes the widget when a size
 * is set. Awake does this once, guarded by inited; Refresh repeats it on every call, for use after
 * TexturePath, Width or Height change.
 */
using UnityEngine;


/// <summary>
/// 加载和设置UITexture属性
/// </summary>
[RequireComponent(typeof(UITexture))]
[ExecuteInEditMode]
public class NGUITextureFromFile : MonoBehaviour
{
	/// <summary>
	/// 贴图路径
	/// </summary>
	[SerializeField]
	public string TexturePath;
	public int Width;
	public int Height;
    /// <summary>
    /// Set in the inspector rather than fetched from this object; while it is null, Awake and
    /// Refresh do nothing.
    /// </summary>
    public UITexture texture;
    private bool inited = false;

    void Awake()
    {
        if (texture != null 
                && inited == false)
        {
            texture.mainTexture = TextureLoadManager.GetTexture(TexturePath, false);

            // Both values must be positive; Width 128 with Height 0 keeps the widget's current
            // size.
            if( Width > 0 && Height > 0)
            {
                texture.width	=	Width;
                texture.height	=	Height;
            }

            inited = true;
        }
    }

    public void Refresh()
    {
        if (texture != null )
        {
            texture.mainTexture = TextureLoadManager.GetTexture(TexturePath, false);

            if (Width > 0 && Height > 0)
            {
                texture.width = Width;
                texture.height = Height;
            }
        }
    }
}
