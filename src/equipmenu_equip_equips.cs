/*
 * On click, records the grandparent object's name as the inventory item and raises
 * inventory_item_selected. Start caches the loadout script, the parent and the grandparent, but
 * OnClick uses only the grandparent's name.
 */
using System;
using UnityEngine;

[Serializable]
public class equipmenu_equip_equips : MonoBehaviour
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
		Stuff.inventory_item = main_object.name;
		Stuff.inventory_item_selected = true;
	}
}
