using System;
using ex2D;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class path_test : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
