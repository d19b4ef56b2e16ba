/*
 * Checks the inventory components on objects built in code. Item and Database put base items into
 * InvDatabase components. The tests then equip through EquipItems, EquipRandomItem, InvEquipment
 * or the UI slots, stepping a frame wherever the result is expected only after an update or a
 * deferred destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InventoryTests : SceneTest
{
	static InvBaseItem Item(string name, InvBaseItem.Slot slot)
	{
		return new InvBaseItem { name = name, slot = slot };
	}

	static InvDatabase Database(params InvBaseItem[] items)
	{
		InvDatabase db = new GameObject("Database").AddComponent<InvDatabase>();
		db.items.AddRange(items);
		return db;
	}

	[Fact]
	public void EquipItemsEquipsListedIdsAndSkipsUnknownOnes()
	{
		Database(Item("Sword", InvBaseItem.Slot.MainHand));
		Database(Item("Shield", InvBaseItem.Slot.OffHand));
		List<string> warnings = new List<string>();
		// The handler is assigned, not added, and reset to null after the frame so that later logs
		// are not captured.
		Application.logMessageReceived = (condition, stackTrace, type) => warnings.Add(type + " " + condition);
		EquipItems equip = new GameObject("Hero").AddComponent<EquipItems>();
		// Of the three IDs, only 7 is expected to resolve to nothing and raise the one warning;
		// the other two give the Sword and the Shield from the two databases.
		equip.itemIDs = new[] { 1, 7, 0 };
		Run(1 / 60f);
		Application.logMessageReceived = null;
		InvEquipment equipment = equip.gameObject.GetComponent<InvEquipment>();
		Assert.Equal("Sword", equipment.GetItem(InvBaseItem.Slot.MainHand).baseItem.name);
		Assert.Equal("Shield", equipment.GetItem(InvBaseItem.Slot.OffHand).baseItem.name);
		Assert.Equal(new[] { "Warning Can't resolve the item ID of 7" }, warnings);
		// EquipItems is expected to remove itself once done.
		Assert.Null(equipment.GetComponent<EquipItems>());
	}

	[Fact]
	public void EquipRandomItemEquipsFromTheFirstDatabaseOnClick()
	{
		Database(Item("Helmet", InvBaseItem.Slot.Helmet));
		Database(Item("Sword", InvBaseItem.Slot.MainHand));
		EquipRandomItem random = new GameObject("Chest").AddComponent<EquipRandomItem>();
		random.equipment = new GameObject("Hero").AddComponent<InvEquipment>();
		// Each database holds one item, so the random pick is fixed; an equipped Helmet and an
		// empty main hand show that only the first database is used.
		random.gameObject.SendMessage("OnClick");
		Assert.Equal("Helmet", random.equipment.GetItem(InvBaseItem.Slot.Helmet).baseItem.name);
		Assert.Null(random.equipment.GetItem(InvBaseItem.Slot.MainHand));
	}

	[Fact]
	public void EquippingAttachesACopyOfTheModelAtItsSlot()
	{
		InvEquipment equipment = new GameObject("Hero").AddComponent<InvEquipment>();
		InvAttachmentPoint hand = new GameObject("Hand").AddComponent<InvAttachmentPoint>();
		hand.slot = InvBaseItem.Slot.MainHand;
		hand.transform.parent = equipment.transform;
		InvBaseItem sword = Item("Sword", InvBaseItem.Slot.MainHand);
		sword.attachment = Engine.Prefab("Blade");
		equipment.Equip(new InvGameItem(0, sword));
		Transform blade = GameObject.Find("Blade(Clone)").transform;
		Assert.Equal(hand.transform, blade.parent);
		equipment.Equip(new InvGameItem(1, Item("Stick", InvBaseItem.Slot.MainHand)));
		Run(1 / 60f);
		// A destroyed object converts to false in Unity, so this shows the Blade copy was removed
		// when the Stick, which has no attachment, took the slot.
		Assert.False(blade);
	}

	[Fact]
	public void SlotsPassAnItemBetweenStorageAndEquipmentOnClick()
	{
		UIItemStorage storage = new GameObject("Bag").AddComponent<UIItemStorage>();
		storage.Replace(0, new InvGameItem(0, Item("Sword", InvBaseItem.Slot.MainHand)));
		UIStorageSlot storageSlot = new GameObject("BagSlot").AddComponent<UIStorageSlot>();
		storageSlot.storage = storage;
		UIEquipmentSlot equipmentSlot = new GameObject("HandSlot").AddComponent<UIEquipmentSlot>();
		equipmentSlot.equipment = new GameObject("Hero").AddComponent<InvEquipment>();
		equipmentSlot.slot = InvBaseItem.Slot.MainHand;
		equipmentSlot.label = new GameObject("HandLabel").AddComponent<UILabel>();
		// The first click is expected to take the sword from the bag and the second to place it in
		// the main hand.
		storageSlot.gameObject.SendMessage("OnClick");
		equipmentSlot.gameObject.SendMessage("OnClick");
		Run(1 / 60f);
		Assert.Null(storage.GetItem(0));
		Assert.Equal("Sword", equipmentSlot.label.text);
	}
}
