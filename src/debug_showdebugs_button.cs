/*
 * A debug button that shows itself only while the button panel sits at x = -650, checked every 0.1
 * s, and that when clicked spends one energy and adds 2000 to two stored balances.
 */
using UnityEngine;

[System.Serializable]
public class debug_showdebugs_button : MonoBehaviour {

public GameObject debugs_text;
public GameObject debugs_text_2;

public GameObject this_button;
public GameObject button_panel;

public bool icon_on = true;

public void Awake () {
	this_button = gameObject;
	button_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buttons");
}

public void Start () {
	InvokeRepeating("FreqInvoke", 0.1f, 0.1f);
}

public void FreqInvoke () {

	if( button_panel.transform.localPosition.x != -650 && icon_on )
	{
	icon_on = false;
	this_button.SetActive(false);
	}
	if( button_panel.transform.localPosition.x == -650 && !icon_on )
	{
	icon_on = true;
	this_button.SetActive(true);
	}
}

public void OnClick () {

Stuff.equip[11] = Stuff.equip[11] - 1;
	if(Stuff.equip[11] < 0)
Stuff.equip[11] = 0;
// equip[31] is kept at 31 times equip[11], the same ratio energybar_meter uses for a full bar (9
// and 279).
Stuff.equip[31] = Stuff.equip[11] * 31;

Stuff.just_played_mission = true;

int temp = 0;

// equip[1] holds value v as (v + 1287) * 3. Example: 3861 decodes to 0, becomes 2000, and is
// stored back as 9861; anything that decodes below 0 is treated as 0.
temp = Stuff.equip[1] / 3 - 1287;
	if(temp < 0)
temp = 0;
	
Stuff.mg_player_array[0] = Stuff.mg_player_array[0] + 2000;
temp = temp + 2000;

Stuff.equip[1] = (temp+1287)*3;
}

}
