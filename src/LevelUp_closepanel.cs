/*
 * Closes the level-up panel by clearing Stuff.is_LevelUp, and at levels 4, 8, 12 and 15 it sets
 * equip slots 56 to 59 to 55 and spawns a star animation at the matching location a quarter second
 * later. Each milestone fires only while its slot is still 0, so later clicks at the same level
 * spawn nothing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelUp_closepanel : MonoBehaviour
{
	public GameObject staranim_prefab;
	public GameObject location_4;
	public GameObject location_5;
	public GameObject location_6;
	public GameObject location_7;

	public virtual void OnClick()
	{
		Stuff.is_LevelUp = false;
		if (Stuff.player_level == 4 && Stuff.equip[56] == 0)
		{
			Stuff.equip[56] = 55;
			StartCoroutine(PlayMapStarAnim(location_4));
		}
		if (Stuff.player_level == 8 && Stuff.equip[57] == 0)
		{
			Stuff.equip[57] = 55;
			StartCoroutine(PlayMapStarAnim(location_5));
		}
		if (Stuff.player_level == 12 && Stuff.equip[58] == 0)
		{
			Stuff.equip[58] = 55;
			StartCoroutine(PlayMapStarAnim(location_6));
		}
		if (Stuff.player_level == 15 && Stuff.equip[59] == 0)
		{
			Stuff.equip[59] = 55;
			StartCoroutine(PlayMapStarAnim(location_7));
		}
	}

	public virtual IEnumerator PlayMapStarAnim(GameObject where)
	{
		yield return new WaitForSeconds(0.25f);
		UnityEngine.Object.Instantiate(staranim_prefab, where.transform.position, where.transform.rotation);
	}
}
