using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Attach to a button to be able to equip a random item when clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		List<InvBaseItem> items = InvDatabase.list[0].items;
		// An empty first database list equips nothing.
		if (items.Count == 0) return;

		int maxQuality = 12;
		// The int Random.Range excludes Count, so index stays inside the list.
		int index = Random.Range(0, items.Count);
		InvBaseItem item = items[index];

		// The position in the first database list is passed as the item id.
		InvGameItem gi = new InvGameItem(index, item);
		gi.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		gi.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
		equipment.Equip(gi);
	}
}
