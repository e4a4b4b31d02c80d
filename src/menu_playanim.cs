/*
 * At start, gets the ex2D sprite animation on this object and plays its run_45R clip.
 */
using System;
using ex2D;
using UnityEngine;

[Serializable]
public class menu_playanim : MonoBehaviour
{
	public exSpriteAnimation ex_SpriteAnimation;

	public virtual void Start()
	{
		ex_SpriteAnimation = gameObject.GetComponent(typeof(exSpriteAnimation)) as exSpriteAnimation;
		ex_SpriteAnimation.Play("run_45R");
	}

	public virtual void Main()
	{
	}
}
