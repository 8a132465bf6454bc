/*
 * On click, picks a random entry from the first InvDatabase list and equips it with a random
 * quality and level. Nothing happens when equipment is unset or that list is empty.
 */
using UnityEngine;

/// <summary>
/// Equips a random item on click.
/// </summary>
[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;


	void OnClick ()
	{
		if (equipment == null) return;
		var potentialItems = InvDatabase.list[0].items;
		if (potentialItems.Count == 0) return;

		var maxQuality = 12;
		var index = Random.Range(0, potentialItems.Count);
		var baseItem = potentialItems[index];
		// The entry's position in the list is passed as the item's ID.
		var gameItem = new InvGameItem(index, baseItem);
		gameItem.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(gameItem);
	}
}
