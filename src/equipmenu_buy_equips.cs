/*
 * Turns a click on an item's buy button into a purchase. The first three letters of the
 * grandparent object's name give the category, and the rest of the name gives an index. For equ
 * names the item ID is the index plus 74; for pow names it is the index plus 84. The name is
 * stored as the selected item, BuyItem is called, and star_position is pointed at the item's cell
 * in the matching grid.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class equipmenu_buy_equips : MonoBehaviour
{
	public loadout_switch_inventory_ZO loadout_script;
	public GameObject parent_object;
	public GameObject main_object;
	public int item_ID;

	public virtual void Start()
	{
		loadout_script = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout").GetComponent(typeof(loadout_switch_inventory_ZO)) as loadout_switch_inventory_ZO;
		parent_object = transform.parent.gameObject;
		main_object = parent_object.transform.parent.gameObject;
	}

	public virtual void OnClick()
	{
		Stuff.store_category = "equipment";
		string a = main_object.name.Substring(0, 3);
		if (a == "equ")
		{
			// For example, a grandparent named equ3 gives item_ID 77, and pow2 would give 86.
			item_ID = UnityBuiltins.parseInt(main_object.name.Substring(3)) + 74;
			Stuff.selected_item = main_object.name;
			loadout_script.BuyItem(item_ID);
			// star_position is assigned after BuyItem returns, so during BuyItem it still holds
			// its previous value.
			loadout_script.star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/" + main_object.name).transform;
		}
		else if (a == "pow")
		{
			item_ID = UnityBuiltins.parseInt(main_object.name.Substring(3)) + 84;
			Stuff.selected_item = main_object.name;
			loadout_script.BuyItem(item_ID);
			loadout_script.star_position = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/" + main_object.name).transform;
		}
	}
}
