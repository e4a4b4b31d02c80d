/*
 * Grows or shrinks a map icon, together with its label and an optional padlock, as the button
 * panel moves. Every 0.2 s FreqInvoke checks the panel's x position: it shrinks the icon once the
 * panel leaves -650, and grows it once the panel is back, provided the cloud-sync notice is
 * hidden.
 */
using UnityEngine;

[System.Serializable]
public class hide_mapicons : MonoBehaviour {

public GameObject icon;

public GameObject button_panel;
public bool icon_on = false;

public GameObject label;
public GameObject blocker_padlock;

public GameObject cloudsync_button;

public void Awake () {

	icon = gameObject;
	button_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buttons");
	cloudsync_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_top_bar/Button_cloudsync_notice");
}

public void Start () {

	InvokeRepeating("FreqInvoke", 0f, 0.2f);
}

public void PlayReverse () {
icon.animation.Play("icon_shrink");
label.SetActive(false);
	if(blocker_padlock)
blocker_padlock.SetActive(false);
}

public void PlayForward () {
icon.animation.Play("icon_grow");
label.SetActive(true);
	if(blocker_padlock)
blocker_padlock.SetActive(true);
}

public void FreqInvoke () {

	// An active icon scaled to exactly 0.01 on x is treated as shrunk, which clears icon_on so
	// that the grow branch can fire again.
	if(icon.activeSelf)
		if(icon.transform.localScale.x == 0.01f)
			icon_on = false;

	if( button_panel.transform.localPosition.x != -650 && icon_on )
	{
	icon_on = false;
	PlayReverse();
	}
	if( button_panel.transform.localPosition.x == -650 && !icon_on && !cloudsync_button.activeSelf )
	{
	icon_on = true;
	PlayForward();
	}
}

}
