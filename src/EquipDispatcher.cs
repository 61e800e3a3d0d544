using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class EquipDispatcher
{
	/// <summary>
	/// None of these handlers reads or changes the message. Each passes it straight on, so any
	/// check on its content belongs in a listener.
	/// </summary>
	public static void EquipBagChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipPowerUp(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipStarUp(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemEquip(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipUnEquip(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipUnEquipAll(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipAll(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipeRecastRecordRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void EquipRecast(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
