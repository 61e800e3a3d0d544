using System;
using UnityEngine;

public class NoviceTalk : MonoBehaviour
{
	public UILabel ContentLabel;

	public Transform ChildTrans;

	public TweenAlpha Tween;

	private void Start()
	{
		// Binding registers OnHide as the NoviceTalkHide observer; OnDestroy unbinds it again.
		ClientNotifier.GetInstance().Bind<NoviceTalk>(this);
	}

	private void OnDestroy()
	{
		ClientNotifier.GetInstance().Unbind<NoviceTalk>(this);
	}

	private void LateUpdate()
	{
		this.FixUIRoot();
	}

	/// <summary>
	/// Runs every LateUpdate, so the parent UIRoot is forced back to a 750x1334 constrained layout
	/// each frame.
	/// </summary>
	public void FixUIRoot()
	{
		if (base.transform.parent == null)
		{
			return;
		}
		UIRoot component = base.transform.parent.GetComponent<UIRoot>();
		if (component == null)
		{
			return;
		}
		component.manualWidth = 750;
		component.manualHeight = 1334;
		// iPhone X screens fit by width, others by height.
		if (LocalCache.IsIPhoneXScreen)
		{
			component.fitWidth = true;
			component.fitHeight = false;
		}
		else
		{
			component.fitHeight = true;
			component.fitWidth = false;
		}
		component.scalingStyle = UIRoot.Scaling.Constrained;
		if (base.transform.parent != null)
		{
			Camera componentInChildren = base.transform.parent.GetComponentInChildren<Camera>();
			if (componentInChildren != null)
			{
				componentInChildren.enabled = true;
				// Clearing only depth draws this UI over what other cameras have rendered.
				componentInChildren.clearFlags = CameraClearFlags.Depth;
			}
		}
	}

	public void Refresh(string text)
	{
		UnityHelper.SetGOActive(this, true);
		this.ContentLabel.text = text;
		if (base.transform.parent != null)
		{
			Camera componentInChildren = base.transform.parent.GetComponentInChildren<Camera>();
			if (componentInChildren != null)
			{
				componentInChildren.enabled = true;
				componentInChildren.clearFlags = CameraClearFlags.Depth;
			}
		}
		// Restarting from the beginning replays the fade for every new line of text.
		this.Tween.ResetToBeginning();
		this.Tween.PlayForward();
	}

	[Observer(GameLogType.NoviceTalkHide)]
	public void OnHide(GameEvent ge)
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
