/*
 * When the mission becomes complete, fades this object's audio volume to zero over one second. The
 * fading flag makes this happen only once.
 */
using System;
using UnityEngine;

[Serializable]
public class music_off : MonoBehaviour
{
	public bool fading;

	public virtual void Update()
	{
		if (Stuff.mission_complete && !fading)
		{
			fading = true;
			iTween.AudioTo(gameObject, 0f, 1f, 1f);
		}
	}

	public virtual void Main()
	{
	}
}
