/*
 * Main switches the particle emitter on, waits one second, then switches it off; Update does
 * nothing.
 */
using UnityEngine;
using System.Collections;

public class EmitStopSoon : MonoBehaviour {
	
	public virtual void  Update (){
	}
	
	public virtual IEnumerator Main (){
		particleEmitter.emit=true;
		yield return new WaitForSeconds(1);				
		particleEmitter.emit=false;                            // no more emitters(no more smoke)
	}

}
