/*
 * Closes the NotifyPanel on this object whenever the left mouse button is released.
 */
using UnityEngine;

public class NoviceNotifyUI : MonoBehaviour
{
	private NotifyPanel _panel;

	private void Start()
	{
		this._panel = base.GetComponent<NotifyPanel>();
	}

	private void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			this._panel.Close(null);
		}
	}

	private void OnDestroy()
	{
	}
}
