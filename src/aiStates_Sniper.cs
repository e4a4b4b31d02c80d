using UnityEngine;

// What state is this enemy currently in?
[System.Serializable]
public enum aiStates_Sniper{
	/// <summary>
	/// Values are stored by index; keep this order in step with aiStates.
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
