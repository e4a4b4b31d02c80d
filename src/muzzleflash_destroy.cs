/*
 * Destroys this object one second after it starts, or at once if the game is paused at that
 * moment.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class muzzleflash_destroy : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		if (!Stuff.paused)
		{
			yield return new WaitForSeconds(1f);
			Destroy(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
