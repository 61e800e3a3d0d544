/*
 * Shows a dialogue line under a UI root, forces that root to a constrained 750 by 1334 layout, and
 * destroys itself on NoviceTalkHide; Start binds it to the notifier and OnDestroy unbinds it.
 */
using System;
using UnityEngine;

public class NoviceTalk : MonoBehaviour
{
	public UILabel ContentLabel;

	public Transform ChildTrans;

	public TweenAlpha Tween;

	private void Start()
	{
		ClientNotifier.GetInstance().Bind<NoviceTalk>(this);
	}

	private void OnDestroy()
	{
		ClientNotifier.GetInstance().Unbind<NoviceTalk>(this);
	}

	private void LateUpdate()
	{
		// Reapplied every frame, so these root settings override changes made earlier in the
		// frame.
		this.FixUIRoot();
	}

	public void FixUIRoot()
	{
		if (base.transform.parent == null)
		{
			return;
		}
		UIRoot uiRoot = base.transform.parent.GetComponent<UIRoot>();
		if (uiRoot == null)
		{
			return;
		}
		uiRoot.manualWidth = 750;
		uiRoot.manualHeight = 1334;
		// iPhone X screens fit the 750 width, while all others fit the 1334 height.
		if (LocalCache.IsIPhoneXScreen)
		{
			uiRoot.fitWidth = true;
			uiRoot.fitHeight = false;
		}
		else
		{
			uiRoot.fitHeight = true;
			uiRoot.fitWidth = false;
		}
		uiRoot.scalingStyle = UIRoot.Scaling.Constrained;
		if (base.transform.parent != null)
		{
			Camera uiCamera = base.transform.parent.GetComponentInChildren<Camera>();
			if (uiCamera != null)
			{
				uiCamera.enabled = true;
				// Depth-only clearing lets this camera draw over what earlier cameras rendered.
				uiCamera.clearFlags = CameraClearFlags.Depth;
			}
		}
	}

	public void Refresh(string text)
	{
		UnityHelper.SetGOActive(this, true);
		this.ContentLabel.text = text;
		if (base.transform.parent != null)
		{
			Camera uiCamera = base.transform.parent.GetComponentInChildren<Camera>();
			if (uiCamera != null)
			{
				uiCamera.enabled = true;
				uiCamera.clearFlags = CameraClearFlags.Depth;
			}
		}
		// Reset before playing so each Refresh restarts the fade from its start value.
		this.Tween.ResetToBeginning();
		this.Tween.PlayForward();
	}

	[Observer(GameLogType.NoviceTalkHide)]
	public void OnHide(GameEvent ge)
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
