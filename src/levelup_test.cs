/*
 * Holds only a reference to an xp_check component and has no behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class levelup_test : MonoBehaviour
{
	public xp_check xpcheck;
}
