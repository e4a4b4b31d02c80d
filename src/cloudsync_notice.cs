/*
 * Shows the cloud-sync button, with its label and green sprite, while Stuff.cloud_sync_notice is
 * set, polling every 0.1 s after a 0.4 s delay. Ten seconds after start the flag is cleared, so
 * the next poll hides the button.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class cloudsync_notice : MonoBehaviour
{
	public GameObject cloudsync_button;
	public UILabel cloudsync_label;
	public UISprite cloudsync_sprite;

	public virtual IEnumerator Start()
	{
		InvokeRepeating("FreqInvoke", 0.4f, 0.1f);
		yield return new WaitForSeconds(10f);
		Stuff.cloud_sync_notice = false;
	}

	public virtual void FreqInvoke()
	{
		if (Stuff.cloud_sync_notice)
		{
			cloudsync_button.SetActive(true);
			cloudsync_label.text = Language.Get("GOOGLEPLAY_CLOUDSYNC") + "...";
			cloudsync_sprite.spriteName = "games_savedgames_green";
		}
		else cloudsync_button.SetActive(false);
	}
}
