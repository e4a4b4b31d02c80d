using UnityEngine;
using System.Collections;

public class Delay : MonoBehaviour {
	
	public virtual void  Update (){
	}
	
	/// <summary>
	/// There is a 0.1 s pause, then 1 s of emission, so emission ends about 1.1 s in.
	/// </summary>
	public virtual IEnumerator Main (){
		particleEmitter.emit=false;
		yield return new WaitForSeconds(0.1f);				// wait
		particleEmitter.emit=true;
		yield return new WaitForSeconds(1);				// wait again until the smoke disappeared
		particleEmitter.emit=false;                            // no more emitters(no more smoke)
	}

}
