// Stand-in of NGUI's inventory example classes, written from the scripts that use them: items, item
// databases, equipment, storage and the slots that pass an item between them.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		MainHand,
		OffHand,
		Torso,
		Helmet,
	}

	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality
	{
		Broken,
		Worn,
		Plain,
		Sturdy,
		Fine,
		Polished,
		Superior,
		Rare,
		Enchanted,
		Epic,
		Heroic,
		Legendary,
	}

	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.baseItem = baseItem;
	}
}

public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> mList = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The databases in the scene, in the order they woke.
	/// </summary>
	public static List<InvDatabase> list
	{
		get
		{
			mList.RemoveAll(db => db == null);
			return mList;
		}
	}

	void Awake()
	{
		mList.Add(this);
	}

	/// <summary>
	/// An item's ID is its place in the items of all databases taken in order.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
		{
			if (id >= 0 && id < db.items.Count)
			{
				return db.items[id];
			}
			id -= db.items.Count;
		}
		return null;
	}
}

public class NGUITools
{
	/// <summary>
	/// Both bounds are inclusive.
	/// </summary>
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public void Equip(InvGameItem item)
	{
		Replace(item.baseItem.slot, item);
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		mItems.TryGetValue(slot, out item);
		return item;
	}

	/// <summary>
	/// Puts the item in the slot and returns what was there; the attachment points of that slot
	/// show the new item's model.
	/// </summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		InvGameItem previous = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
		{
			if (point.slot == slot)
			{
				point.Attach(item != null ? item.baseItem.attachment : null);
			}
		}
		return previous;
	}
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int index)
	{
		InvGameItem item;
		mItems.TryGetValue(index, out item);
		return item;
	}

	/// <summary>
	/// Returns what was at the index; an index outside the storage hands the item back.
	/// </summary>
	public InvGameItem Replace(int index, InvGameItem item)
	{
		if (index < 0 || index >= maxItemCount)
		{
			return item;
		}
		InvGameItem previous = GetItem(index);
		mItems[index] = item;
		return previous;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;
	static InvGameItem mCarried;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	/// <summary>
	/// Swaps the carried item with this slot's.
	/// </summary>
	void OnClick()
	{
		mCarried = Replace(mCarried);
	}

	void Update()
	{
		if (label)
		{
			label.text = observedItem != null ? observedItem.baseItem.name : string.Empty;
		}
	}
}
