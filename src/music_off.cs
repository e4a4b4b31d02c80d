using System;
using ex2D;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class music_off : MonoBehaviour
{
	public bool fading;

	public virtual void Update()
	{
		if (Stuff.mission_complete && !fading)
		{
			fading = true;
			// Fades this object's audio volume to 0 over one second, only once per object.
			iTween.AudioTo((GameObject)((Component)(object)this).gameObject, (float)0, (float)1, (float)1);
		}
	}

	public virtual void Main()
	{
	}
}
