/*
 * Main switches the particle emitter on, waits three seconds, then switches it off; Update does
 * nothing.
 */
using UnityEngine;
using System.Collections;

public class EmitStopLate : MonoBehaviour {
	
	public virtual void  Update (){
	}
	
	public virtual IEnumerator Main (){
		particleEmitter.emit=true;
		yield return new WaitForSeconds(3);				
		particleEmitter.emit=false;                            // no more emitters(no more smoke)
	}

}
