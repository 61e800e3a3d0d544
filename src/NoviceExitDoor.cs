/*
 * Places this object 50 units right of the return button, then destroys it on the first return
 * click made while no window is open.
 */
using System;
using UnityEngine;

public class NoviceExitDoor : MonoBehaviour
{
	private void Start()
	{
		base.transform.parent = WindowManager.ReturnButton.transform;
		base.transform.localPosition = new Vector3(50f, 0f, 0f);
		base.transform.localScale = Vector3.one;
		base.gameObject.SetActive(false);
		// Toggling off and on re-runs the OnDisable and OnEnable callbacks after reparenting.
		base.gameObject.SetActive(true);
		UIEventListener.Get(WindowManager.ReturnButton.gameObject).onClick += this.OnClickReturn;
	}

	private void Update()
	{
	}

	private void OnClickReturn(GameObject go)
	{
		if (WindowManager.HasOpenedWindow)
		{
			return;
		}
		// Unsubscribe first so the button stops calling a destroyed object.
		UIEventListener.Get(WindowManager.ReturnButton.gameObject).onClick -= this.OnClickReturn;
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
