/*
 * Start shows the reward from TagMan.FB_Like_reward. A click opens a Facebook page and moves the
 * panel to (3300, -1700) only when mg_bin_array[2] holds one of the four listed values. In any
 * other case it moves the panel to the origin.
 */
using System;
using UnityEngine;

[Serializable]
public class facebook_button_open : MonoBehaviour
{
	public Transform facebook_panel;
	public UILabel earn_amnt;

	public virtual void Start() => earn_amnt.text = "" + TagMan.FB_Like_reward;

	public virtual void OnClick()
	{
		if (Stuff.mg_bin_array[2] == 6527314 ||
			Stuff.mg_bin_array[2] == 4362631 ||
			Stuff.mg_bin_array[2] == 8645354 ||
			Stuff.mg_bin_array[2] == 4362622)
		{
			facebook_panel.localPosition = new Vector3(3300f, -1700f, -20f);
			Application.OpenURL("http://www.facebook.com/enemystrike2");
		}
		else facebook_panel.localPosition = new Vector3(0f, 0f, -20f);
	}
}
