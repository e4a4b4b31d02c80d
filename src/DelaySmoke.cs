using UnityEngine;
using System.Collections;

public class DelaySmoke : MonoBehaviour {
	
	public virtual void  Update (){
	}
	
	/// <summary>
	/// Smoke starts 1.05 s in and stops at 1.75 s (1.05 + 0.7).
	/// </summary>
	public virtual IEnumerator Main (){
		particleEmitter.emit=false;
		yield return new WaitForSeconds(1.05f);				// wait
		particleEmitter.emit=true;
		yield return new WaitForSeconds(0.7f);				// wait again until the smoke disappeared
		particleEmitter.emit=false;                            // no more emitters(no more smoke)
	}

}
