/*
 * Waits five seconds after start, then loads the scene whose name is stored in Stuff.location.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class mission_loader_script : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(LoadLevel());
	}

	public virtual IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(5f);
		Application.LoadLevel(Stuff.location);
	}

	public virtual void Main()
	{
	}
}
