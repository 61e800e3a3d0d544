/*
 * Reports a MailRead event to all notifier listeners when the object awakes.
 */
using UnityEngine;

public class NoviceReadedMail : MonoBehaviour
{
	private void Awake()
	{
		ClientNotifier.GetInstance().NotifyAll(GameLogType.MailRead, new GameEvent());
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
