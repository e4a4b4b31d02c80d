/*
 * Copies the target's world rotation onto this object every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class mech_chest_constrain : MonoBehaviour
{
	public Transform target;

	public virtual void Update()
	{
		this.transform.rotation = target.rotation;
	}

	public virtual void Main()
	{
	}
}
