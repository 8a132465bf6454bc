using UnityEngine;

/// <summary>
/// Custom item slot implementation used to handle equipment.
/// </summary>
[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the item the slot is linked to -- a piece of equipment.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get 
		{
			// Without equipment the slot shows no item.
			return (equipment != null) ? equipment.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Convenience function that determines whether the item can be placed in the slot or not.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment nothing is placed, and the offered item is handed back unchanged.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
