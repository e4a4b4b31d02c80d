/*
 * When the player has just levelled up, opens the store and scrolls the gun, armor or helmet list
 * to the item that belongs to the new level. Start clears Stuff.is_LevelUp, so this runs only once
 * per level-up. The coroutine plays the panel animations, chooses a tab and offsets from the
 * player level, sets the store navigation flags in Stuff, waits half a second, then moves the
 * chosen panel and its clip range together.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levelup_control : MonoBehaviour {

public GameObject panel_buttons;
public GameObject panel_store;

public Transform		gun_panel;
public UIPanel			gun_panel_clipping;
public Transform		armor_panel;
public UIPanel			armor_panel_clipping;
public Transform		helmet_panel;
public UIPanel			helmet_panel_clipping;

public float selected_item_transform;
public float selected_item_clipping;


public void Start () {

	if(Stuff.is_LevelUp) {
	
		Stuff.is_LevelUp = false;
		StartCoroutine( ShowLevelup_Item() );
	}
}


public IEnumerator ShowLevelup_Item () {
panel_buttons.animation.Play();
panel_store.animation.Play();

// Each level maps to a tab and a panel y; the clip centre is about -(y + 72.5), so the visible
// window follows the panel. Gun entries are spaced 160 apart: level 2 gives 467.5, level 3 gives
// 627.5.
switch(Stuff.player_level)
{
	case 2:
	Stuff.current_button = "button_guns";
	selected_item_transform =		467.4998f;
	selected_item_clipping = -539.9999f;
	break;

	case 3:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 627.4999f;
	selected_item_clipping = -700f;
	break;

	case 4:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 787.4999f;
	selected_item_clipping = -860f;
	break;

	case 5:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 947.4998f;
	selected_item_clipping = -1020f;
	break;

	case 6:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 1107.5000f;
	selected_item_clipping = -1180f;
	break;

	case 7:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 1267.5000f;
	selected_item_clipping = -1340f;
	break;

	// Armor and helmet levels use their own lists, so for example level 8 points to the fifth
	// armor row (947.5), not a gun row.
	case 8:
	Stuff.current_button = "button_armor";
	selected_item_transform =		 947.5004f;
	selected_item_clipping = -1020f;
	break;

	case 9:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 1427.5000f;
	selected_item_clipping = -1500f;
	break;

	case 10:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 1587.5000f;
	selected_item_clipping = -1660f;
	break;

	case 11:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 1747.5000f;
	selected_item_clipping = -1820f;
	break;

	case 12:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 1907.5000f;
	selected_item_clipping = -1980f;
	break;

	case 13:
	Stuff.current_button = "button_armor";
	selected_item_transform =		 1267.5000f;
	selected_item_clipping = -1340f;
	break;

	case 14:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 2067.5000f;
	selected_item_clipping = -2140f;
	break;

	case 15:
	Stuff.current_button = "button_armor";
	selected_item_transform =		 1427.5000f;
	selected_item_clipping = -1500f;
	break;

	case 16:
	Stuff.current_button = "button_helmets";
	selected_item_transform =		 2227.5000f;
	selected_item_clipping = -2300f;
	break;

	case 17:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 2227.5000f;
	selected_item_clipping = -2300f;
	break;

	case 18:
	Stuff.current_button = "button_armor";
	selected_item_transform =		 1587.5000f;
	selected_item_clipping = -1660f;
	break;

	case 19:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 2387.5000f;
	selected_item_clipping = -2460f;
	break;

	case 20:
	Stuff.current_button = "button_guns";
	selected_item_transform =		 2547.5000f;
	selected_item_clipping = -2620f;
	break;

}

Stuff.switched_button = true;
Stuff.store_back_button = "Panel_buttons";
Stuff.back_button_set = false;

// The panel is moved only after the store animation has had half a second to run.
yield return new WaitForSeconds(0.5f);


// For a level outside 2–20, the tab and offsets keep their earlier values, and a tab name matching
// none of these cases moves nothing.
switch(Stuff.current_button)
{
	case "button_guns":
    gun_panel.localPosition = 
      new Vector3( gun_panel.localPosition.x, selected_item_transform, gun_panel.localPosition.z );
		
	gun_panel_clipping.clipRange = 
      new Vector4( gun_panel_clipping.clipRange.x, selected_item_clipping, gun_panel_clipping.clipRange.z, gun_panel_clipping.clipRange.w );
	break;

	case "button_armor":
    armor_panel.localPosition = 
      new Vector3( armor_panel.localPosition.x, selected_item_transform, armor_panel.localPosition.z );
		
	armor_panel_clipping.clipRange = 
      new Vector4( armor_panel_clipping.clipRange.x, selected_item_clipping, armor_panel_clipping.clipRange.z, armor_panel_clipping.clipRange.w );
	break;

	case "button_helmets":
    helmet_panel.localPosition = 
      new Vector3( helmet_panel.localPosition.x, selected_item_transform, helmet_panel.localPosition.z );
		
	helmet_panel_clipping.clipRange = 
      new Vector4( helmet_panel_clipping.clipRange.x, selected_item_clipping, helmet_panel_clipping.clipRange.z, helmet_panel_clipping.clipRange.w );
	break;
}

}

}
