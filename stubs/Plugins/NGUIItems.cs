// Stand-in for the NGUI inventory example classes (item, database, game item, equipment, item slot) and NGUITools.RandomRange.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Shoulders, Bracers, Boots, Trinket }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvDatabase : MonoBehaviour
{
	// The databases in the scene, each listed while it is enabled.
	public static List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public static InvBaseItem FindByID(int id)
	{
		foreach (var db in list)
			foreach (var item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvGameItem
{
	public enum Quality { Junk, Poor, Worn, Common, Sturdy, Fine, Superior, Rare, Enchanted, Epic, Legendary, Mythic }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	// Puts the item in its base item's slot and gives back what was there.
	public InvGameItem Equip(InvGameItem item) { return Replace(item.baseItem.slot, item); }

	// An item made for another slot isn't placed: it is handed back.
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		var previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		items.TryGetValue(slot, out item);
		return item;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	// The item picked up by the cursor, shared by every slot.
	static InvGameItem held;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	// A click swaps the item on the cursor with the slot's item.
	protected void OnClick() { held = Replace(held); }

	protected void Update()
	{
		var label = GetComponentInChildren<Text>();
		if (label != null) label.text = observedItem != null ? observedItem.baseItem.name : "";
	}
}

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}
