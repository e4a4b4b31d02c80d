/*
 * Three serializable values, Aggressive, Normal and Caustious, that Unity can store in fields.
 */
using UnityEngine;


[System.Serializable]
public enum type{
	Aggressive , Normal, Caustious
}
