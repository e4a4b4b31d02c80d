/*
 * Starting one second after Start, this rewrites the label every half second with the length of
 * Stuff.rewarded_invites, then each entry on its own line.
 */
using UnityEngine;

[System.Serializable] 
public class debug_FBreward_array : MonoBehaviour {


	public UILabel thistext;


	// Use this for initialization
	public virtual void Start () 
	{
		InvokeRepeating("FreqInvoke", 1f, 0.5f);
	}
	
	public virtual void FreqInvoke(){
	
		thistext.text = "Stuff.rewarded_invites:  " + Stuff.rewarded_invites.Length;
		
		for(int i = 0; i < Stuff.rewarded_invites.Length; i++){
		
			thistext.text += "\n" + Stuff.rewarded_invites[i];
		}
	}
}
