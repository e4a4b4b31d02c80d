using System;
using System.Collections;
using Boo.Lang.Runtime;
using ex2D;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class load_warmap : MonoBehaviour
{
	/// <summary>
	/// Shows the scene for two seconds, then always moves to the title screen.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return (object)new WaitForSeconds((float)2);
		Application.LoadLevel("title_screen");
	}

	public virtual void Main()
	{
	}
}
