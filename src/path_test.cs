/*
 * A component with no behavior; its only method, Main, is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class path_test : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
