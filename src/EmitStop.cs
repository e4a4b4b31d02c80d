/*
 * Main switches the particle emitter on, waits two seconds, then switches it off; Update does
 * nothing.
 */
using UnityEngine;
using System.Collections;

public class EmitStop : MonoBehaviour {
	
	public virtual void  Update (){
	}
	
	public virtual IEnumerator Main (){
		particleEmitter.emit=true;
		yield return new WaitForSeconds(2);				
		particleEmitter.emit=false;                            // no more emitters(no more smoke)
	}

}
