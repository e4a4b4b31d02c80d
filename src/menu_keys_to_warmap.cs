/*
 * Loads the war_map scene whenever Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_keys_to_warmap : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("war_map");
		}
	}

	public virtual void Main()
	{
	}
}
