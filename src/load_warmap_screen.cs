/*
 * Waits 2.5 seconds, stores the network reachability as text in Stuff.netVerified, and then picks
 * the next scene. If saved data exists it loads the war map. Otherwise it seeds the tutorial's
 * starting weapon, item and ammo, and loads the tutorial after another 2.5 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class load_warmap_screen : MonoBehaviour
{
	public GameObject panel_update;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(2.5f);
		Stuff.netVerified = "" + Application.internetReachability;
		if (panel_update != null)
		{
			// When an update panel is assigned, loading goes ahead only if its local x is greater
			// than 10; otherwise the scene stays.
			if (panel_update.transform.localPosition.x > 10f)
			{
				StartCoroutine(LoadGame());
			}
		}
		else
		{
			StartCoroutine(LoadGame());
		}
	}

	public virtual IEnumerator LoadGame()
	{
		if (PlayerPrefs.HasKey("data_ES2"))
		{
			Debug.Log("WAR MAP LOADED");
			Application.LoadLevel("war_map");
		}
		else
		{
			Debug.Log("TUTORIAL LOADED");
			Stuff.weapons_equipped[0] = "gun1";
			Stuff.items_list[1] = "s0";
			// The starting ammo equals the clip size held in the item database's slot 1.
			Stuff.weapon_ammo[1] = itemDB.clipsize[1];
			Stuff.items_check[1] = "12987";
			yield return new WaitForSeconds(2.5f);
			Application.LoadLevel("tutorial");
		}
	}

	public virtual void Main()
	{
	}
}
