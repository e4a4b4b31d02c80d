/*
 * Drives a walking mech. Each frame, percent rises at a rate picked from the path name, then eases
 * off near the end while the walk animation slows. It then crossfades to an almost frozen idle,
 * and the object faces lookat_target the whole time.
 */
using System;
using UnityEngine;

[Serializable]
public class mech_control : MonoBehaviour
{
	public string path_name;

	public int path_ID;

	public bool path_set;

	public float percent;

	public Transform lookat_target;

	public float animspeed;

	public bool stop_anim;

	public float increment_factor;

	public mech_control()
	{
		animspeed = 1f;
	}

	public virtual void Start()
	{
		// Any other path name keeps the serialized increment_factor, which is 0 unless it is set
		// in the inspector.
		if (path_name == "ruined_city_path_mech_1")
		{
			increment_factor = 0.001f;
		}
		else if (path_name == "ruined_city_path_mech_2")
		{
			increment_factor = 0.0008f;
		}
		animspeed = 1f;
		animation.Play("mech_walk");
	}

	public virtual void Update()
	{
		if (percent < 0.94f)
		{
			percent += increment_factor;
		}
		else if (percent < 0.97f && percent >= 0.94f)
		{
			// With a factor of 0.001 at 0.94, this adds 0.06 × 0.03 = 0.0018. animspeed drops by
			// 0.008 each frame, so it goes from 1 to 0 in 125 frames.
			percent += (1f - percent) * (increment_factor * 30f);
			if (animspeed > 0f)
			{
				animspeed -= 0.008f;
			}
			if (animspeed < 0f)
			{
				animspeed = 0f;
			}
			animation["mech_walk"].speed = animspeed;
		}
		else if (!stop_anim)
		{
			// The flag is set first so that the idle crossfade starts only once.
			stop_anim = true;
			StopMechAnim();
		}
		this.transform.LookAt(lookat_target);
	}

	public virtual void StopMechAnim()
	{
		animation["mech_idle"].speed = 0.02f;
		animation.CrossFade("mech_idle", 2f);
	}

	public virtual void Main()
	{
	}
}
