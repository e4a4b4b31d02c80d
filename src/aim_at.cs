/*
 * Each frame eases this object's rotation a deltaTime-times-speed fraction toward that of to.
 */
using UnityEngine;

[System.Serializable]
public class aim_at : MonoBehaviour{
	
	public Transform to;
	public int speed = 1;
	
	public void Update () {
	   transform.rotation = Quaternion.Slerp( transform.rotation, to.rotation, Time.deltaTime * speed);
	}
}
