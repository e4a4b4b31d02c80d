/*
 * At start, finds a fixed transform under the player's weapon camera. Every frame it turns this
 * object to face that transform.
 */
using System;
using UnityEngine;

[Serializable]
public class mech_chest_lookat : MonoBehaviour
{
	public Transform lookat_target;

	public Transform lookat_start;

	public Transform lookat_end;

	public bool look_on;

	public virtual void Start()
	{
		lookat_target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart").transform;
	}

	public virtual void Update()
	{
		this.transform.LookAt(lookat_target);
	}

	public virtual void MoveLookTarget()
	{
	}

	public virtual void Main()
	{
	}
}
