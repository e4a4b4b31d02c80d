/*
 * Has the same five-slot transform and bool arrays as position_list_script, plus an array2d_test
 * transform array with no initial size; it has no logic.
 */
using UnityEngine;
using System;

[Serializable]
public class position_list_script_inspectortest : MonoBehaviour {

	
	public Transform[] cover_positions = new Transform[5];
	public Transform[] open_positions = new Transform[5];
	public Transform[] cover_suppress = new Transform[5];

	public bool[] cover_selected = new bool[5];
	public bool[] open_selected = new bool[5];
	public bool[] suppress_selected = new bool[5];
	
	public Transform[] array2d_test;
	
	public virtual void Main () {}
}
