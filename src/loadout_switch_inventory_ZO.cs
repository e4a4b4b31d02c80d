using UnityEngine;

/// <summary>
/// On "UI_Root/Camera/Anchor/Window_Root/Panel_loadout": prices the loadout's gold items (equipment,
/// powers, slot unlocks) and opens the gold confirmation panel, whose buy_yes_gun_gold_ES2.OnClick
/// then buys Stuff.selected_item.
/// </summary>
[System.Serializable]
public class loadout_switch_inventory_ZO : MonoBehaviour {
	
	// where the bought item sits in the list (set by equipmenu_buy_equips)
	public Transform star_position;
	
	public GameObject buy_screen_gold;
	public UILabel buy_screen_price;
	
	// gold price of equ1-equ8 (item_ID 75-82) and pow1-pow7 (item_ID 85-91, pow7 is unlimited ammo)
	public int[] equ_price = {5, 5, 8, 8, 10, 10, 12, 12};
	public int[] pow_price = {10, 10, 15, 15, 20, 20, 50};
	
	// gold price of each slot unlock, by the name of its lock button
	public string[] unlock_slot_name = {"Select Equip 3 LOCK", "Select Equip 4 LOCK", "Tech 3 LOCK", "Tech 4 LOCK", "Tech 5 LOCK", "Select Weapon 2 LOCK"};
	public int[] unlock_slot_price = {25, 50, 25, 50, 75, 30};
	
	
	public void Start () {
		if(!buy_screen_gold)
			buy_screen_gold = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold");
	}
	
	// Stuff.selected_item is already the item's name ("equ3", "pow7")
	public void BuyItem (int item_ID) {
		Stuff.store_category = "equipment";
		if(item_ID >= 75 && item_ID < 75 + equ_price.Length)
			OpenGoldConfirmation(equ_price[item_ID - 75]);
		else if(item_ID >= 85 && item_ID < 85 + pow_price.Length)
			OpenGoldConfirmation(pow_price[item_ID - 85]);
	}
	
	// the name is the lock button's, which buy_yes_gun_gold_ES2.MarkasBought matches
	public void UnlockSlot (string name) {
		int slot = System.Array.IndexOf(unlock_slot_name, name);
		if(slot < 0)
			return;
		Stuff.selected_item = name;
		Stuff.store_category = "equipment";
		OpenGoldConfirmation(unlock_slot_price[slot]);
	}
	
	
	/// <summary>
	/// The price p goes into Stuff in the encoded form buy_yes_gun_gold_ES2 reads back:
	/// item_lux / 7 - 1188 and item_na / 3 - 2363. A price of 0 opens nothing.
	/// </summary>
	public void OpenGoldConfirmation (int price) {
		if(price <= 0)
			return;
		Stuff.item_lux = (price + 1188) * 7;
		Stuff.item_na = (price + 2363) * 3;
		if(buy_screen_price)
			buy_screen_price.text = price.ToString();
		buy_screen_gold.SetActiveRecursively(true);
	}
}
