/*
 * Waits two seconds after the scene starts, then loads the title_screen scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class load_warmap : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("title_screen");
	}

	public virtual void Main()
	{
	}
}
