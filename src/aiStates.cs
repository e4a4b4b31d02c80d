using UnityEngine;

// What state is this enemy currently in?
[System.Serializable]
public enum aiStates{
	/// <summary>
	/// Serialized by index, so inserting or reordering members shifts stored inspector values.
	/// </summary>
	Blitzing,
	Attacking,
	Cover, 
	Suppressing,
	Reloading, 
	Commanding,
	Injured,
	Dead
} ;
