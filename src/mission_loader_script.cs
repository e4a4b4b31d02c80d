using System;
using System.Collections;
using ex2D;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mission_loader_script : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine_Auto(LoadLevel());
	}

	/// <summary>
	/// The scene name comes from Stuff.location, which must be set before this scene loads.
	/// </summary>
	public virtual IEnumerator LoadLevel()
	{
		yield return (object)new WaitForSeconds((float)5);
		Application.LoadLevel(Stuff.location);
	}

	public virtual void Main()
	{
	}
}
