/*
 * Keeps its GameObject alive across scene loads and exposes a ready flag.
 */
using UnityEngine;
using System;

[Serializable]
public class spawner_global : MonoBehaviour {
	
	public bool ready = false;

	public virtual void Awake () {DontDestroyOnLoad (transform.gameObject);}

	public virtual void Main () {}
}
