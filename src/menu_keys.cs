/*
 * Toggles pause with the Escape key. It uses the pause button found under the NGUI root at start,
 * and Stuff.paused decides whether Pause or UnPause is called.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_keys : MonoBehaviour
{
	public button_pause pausebutton;

	public virtual void Start()
	{
		if (GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause") != null)
		{
			pausebutton = GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause").GetComponent(typeof(button_pause)) as button_pause;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!Stuff.paused)
			{
				pausebutton.Pause();
			}
			else
			{
				pausebutton.UnPause();
			}
		}
	}

	public virtual void Main()
	{
	}
}
