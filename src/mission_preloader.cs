/*
 * Forces a garbage collection, destroys the _SuperSpawner object if it exists, and then loads the
 * mission_loader scene.
 */
using System;
using UnityEngine;

[Serializable]
public class mission_preloader : MonoBehaviour
{
	public virtual void Start()
	{
		GC.Collect();
		if (GameObject.Find("_SuperSpawner") != null)
		{
			Destroy(GameObject.Find("_SuperSpawner"));
		}
		if (Stuff.mg_bin_array[1] != 73896123)
		{
		}
		Application.LoadLevel("mission_loader");
	}

	public virtual void Main()
	{
	}
}
