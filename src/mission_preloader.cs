using System;
using ex2D;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mission_preloader : MonoBehaviour
{
	public virtual void Start()
	{
		// Collects garbage and removes any leftover _SuperSpawner before the next mission loads.
		GC.Collect();
		if ((UnityEngine.Object)(UnityEngine.Object)GameObject.Find("_SuperSpawner") != (UnityEngine.Object)null)
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)GameObject.Find("_SuperSpawner"));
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
