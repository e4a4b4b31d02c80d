using UnityEngine;
using System.Collections;

public class DestroyRubble : MonoBehaviour {
    public float maxTime = 3;
 
    public ParticleEmitter[] particleEmitters;
 
    public float    time;
    public int      i;
    
    /// <summary>
    /// Emission stops after time, and the object is destroyed maxTime later so live particles can
    /// fade. With time 0 and maxTime 3, it goes about 3 s after start.
    /// </summary>
    public virtual IEnumerator Start (){
        yield return new WaitForSeconds(time);                              // wait, then stop emitters
        for(i = 0; i < particleEmitters.Length; i++)
            particleEmitters[i].emit=false;                                 // no more emitters(no more smoke)
        yield return new WaitForSeconds(maxTime);                           // wait again until the smoke disappeared
        Destroy(gameObject);                                                // and only now we destroy ALL!
    }
}
