/*
 * Same three values as type, kept as a separate serializable enum.
 */
using UnityEngine;


[System.Serializable]
public enum type_Sniper{
	Aggressive , Normal, Caustious
}
