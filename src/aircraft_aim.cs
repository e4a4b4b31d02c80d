/*
 * Turns the object smoothly toward a target, but only once ready_to_fire is set; Start clears the
 * flag, so another component must set it.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_aim : MonoBehaviour {

public bool ready_to_fire;

	public float damping;
	
	public GameObject target;


	public void Start () {
		
		ready_to_fire = false;
		// Falls back to a fixed scene path when no target was assigned in the inspector.
		if (target == null) target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
		}
		
		
		
	public void Update () {
		if(ready_to_fire){
			var tpos = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, tpos, Time.deltaTime * damping);
		}
	}
}
