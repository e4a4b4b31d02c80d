using System;
using System.Collections;
using ex2D;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class muzzleflash_destroy : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// A paused game destroys the flash at once instead of waiting a second.
		if (!Stuff.paused)
		{
			yield return (object)new WaitForSeconds((float)1);
			UnityEngine.Object.Destroy((UnityEngine.Object)gameObject);
		}
		else
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
