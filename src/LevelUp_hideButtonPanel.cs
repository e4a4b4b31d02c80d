/*
 * At start, waits a quarter second and then, if a level-up is pending, moves the button panel to x
 * = -1400.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelUp_hideButtonPanel : MonoBehaviour
{
	public GameObject buttons_panel;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.25f);
		if (Stuff.is_LevelUp)
			buttons_panel.transform.localPosition = new Vector3(-1400f, 0f, 0f);
	}
}
