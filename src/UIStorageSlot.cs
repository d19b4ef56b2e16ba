using UnityEngine;

/// <summary>
/// Storage slot for storing items. Can view, drag and drop items in or out of the storage.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index of this slot in storage. Without a storage, Replace returns the item unchanged and the
	/// slot shows nothing.
	/// </summary>
	public int slot = 0;

    // Get the item stored in this slot of the storage container
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }
    // Pass along item to the container
	protected override InvGameItem Replace (InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
