using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is a test script that gives you a random item when the game object it's attached to is clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Items are drawn only from the first database in the list.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		const int maxQualityThreshold = 12;
		// The exclusive upper bound keeps index inside the list.
		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];

		// The position within that list is used as the item ID.
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQualityThreshold);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
