// Stand-in for the NGUI user-interface plug-in: the widgets, panels, roots, grids, tweens and
// helpers the game's scripts use, with only those members. Not NGUI: nothing is drawn; values are
// kept, grids lay out their children by cell size, and a tween jumps to its end.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[AttributeUsage(AttributeTargets.All)]
public sealed class DoNotObfuscateNGUI : Attribute
{
}

public class UIRect : MonoBehaviour
{
	public virtual float alpha { get; set; } = 1f;

	public Transform cachedTransform
	{
		get { return transform; }
	}
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	public virtual Texture mainTexture { get; set; }

	/// <summary>Shown: active in the hierarchy and not fully transparent.</summary>
	public bool isVisible
	{
		get { return isActiveAndEnabled && alpha > 0f; }
	}

	public virtual void Invalidate(bool includeChildren)
	{
	}
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
}

public class UISprite : UIWidget
{
	public string spriteName { get; set; } = "";
}

public class UITexture : UIWidget
{
	Material dynamicMat;

	/// <summary>The material made for drawing this texture, once it has one.</summary>
	public Material DynamicMat
	{
		get
		{
			if (dynamicMat == null && mainTexture != null)
				dynamicMat = new Material { mainTexture = mainTexture };
			return dynamicMat;
		}
	}

	public override Texture mainTexture
	{
		get { return base.mainTexture; }
		set
		{
			base.mainTexture = value;
			dynamicMat = null;
		}
	}
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		Flexible,
		Constrained,
		ConstrainedOnMobiles
	}

	public Scaling scalingStyle = Scaling.Flexible;
	public int manualWidth = 1280;
	public int manualHeight = 720;
	public bool fitWidth;
	public bool fitHeight = true;
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>Puts the active children in a row (Horizontal) or a column (Vertical).</summary>
	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in Enumerable.Range(0, transform.childCount).Select(transform.GetChild))
		{
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(i * cellWidth, 0f, 0f)
				: new Vector3(0f, -i * cellHeight, 0f);
			i++;
		}
	}
}

public class UITable : MonoBehaviour
{
	/// <summary>Stacks the active children downwards, each by its widget's height.</summary>
	public void Reposition()
	{
		float y = 0f;
		foreach (Transform child in Enumerable.Range(0, transform.childCount).Select(transform.GetChild))
		{
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = new Vector3(0f, y, 0f);
			UIWidget w = child.GetComponent<UIWidget>();
			y -= w != null ? w.height : 0;
		}
	}
}

public class UIPanel : UIRect
{
	public bool cullWhileDragging = true;
	public int depth;

	public Vector2 clipOffset { get; set; }

	public float width
	{
		get { return Screen.width; }
	}

	public float height
	{
		get { return Screen.height; }
	}
}

public class UIScrollView : MonoBehaviour
{
	public bool restrictWithinPanel = true;
}

public class UICamera : MonoBehaviour
{
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	/// <summary>The object's listener, added on first use.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class UITweener : MonoBehaviour
{
	public float tweenFactor;

	public void ResetToBeginning()
	{
		tweenFactor = 0f;
	}

	/// <summary>The stand-in draws no frames in between: the tween ends at once.</summary>
	public void PlayForward()
	{
		tweenFactor = 1f;
	}
}

public class TweenAlpha : UITweener
{
}

public class BetterList<T> : List<T>
{
}

public class UISpriteData
{
	public string name;
}

public class UIAtlas : MonoBehaviour
{
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}

	public static void SetActiveChildren(GameObject go, bool state)
	{
		for (int i = 0; i < go.transform.childCount; i++)
			go.transform.GetChild(i).gameObject.SetActive(state);
	}
}
