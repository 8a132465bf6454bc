/*
 * Equips a fixed list of items once at startup and then removes itself. Start looks up each ID in
 * InvDatabase and equips matches on an InvEquipment, which it finds or adds. IDs not found are
 * logged.
 */
using UnityEngine;

/// <summary>
/// This script can be used to equip items for demonstration purposes.
/// </summary>
[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	// Use this for initialization
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			var equip = GetComponent<InvEquipment>();
			if (equip == null) equip = gameObject.AddComponent<InvEquipment>();
			var maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				var id = itemIDs[i];
				var baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					var item = new InvGameItem(id, baseItem);
					// Random.Range with ints excludes the upper bound, so the quality cast is one
					// of 0 to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					equip.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
