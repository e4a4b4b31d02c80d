/*
 * A click moves the Facebook panel away to (3200, -1500, -20).
 */
using System;
using UnityEngine;

[Serializable]
public class facebook_closepanel : MonoBehaviour
{
	public Transform facebook_panel;

	public virtual void OnClick() => facebook_panel.localPosition = new Vector3(3200f, -1500f, -20f);
}
