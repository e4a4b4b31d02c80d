/*
 * Each frame, advances percent at a rate chosen by path name. It climbs in equal steps up to 0.94
 * and then eases toward 1.
 */
using System;
using UnityEngine;

[Serializable]
public class mech_lookat : MonoBehaviour
{
	public string path_name;

	public int path_ID;

	public bool path_set;

	public float percent;

	public float increment_factor;

	public mech_lookat()
	{
		percent = 0.01f;
	}

	public virtual void Start()
	{
		if (path_name == "ruined_city_path_mech_1")
		{
			increment_factor = 0.001f;
		}
		else if (path_name == "ruined_city_path_mech_2")
		{
			increment_factor = 0.0008f;
		}
	}

	public virtual void Update()
	{
		if (percent < 0.94f)
		{
			percent += increment_factor;
		}
		else if (percent < 1f && percent >= 0.94f)
		{
			// Each frame this closes 3% of the remaining gap when the factor is 0.001, or 2.4%
			// when it is 0.0008, so percent creeps toward 1.
			percent += (1f - percent) * (increment_factor * 30f);
		}
	}

	public virtual void Main()
	{
	}
}
