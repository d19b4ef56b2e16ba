/*
 * At start, builds one randomized item for each ID in itemIDs and equips it on this object's
 * InvEquipment, adding that component if it is absent. Unknown IDs only log a warning.
 */
using UnityEngine;

/// <summary>
/// Test script used to equip the player with a number of iteimes specified by array.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			const int maxQualityThreshold = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					// The integer Random.Range excludes its upper bound, so quality is 0 through
					// 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQualityThreshold);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else
				{
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}
		// This runs even when itemIDs is null or empty, so the script always removes itself after
		// Start.
		Destroy(this);
	}
}
