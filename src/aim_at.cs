using UnityEngine;

[System.Serializable]
public class aim_at : MonoBehaviour{
	
	public Transform to;
	public int speed = 1;
	
	public void Update () {
	   // Time.time grows without limit, so the Slerp factor soon passes 1 and the rotation snaps
	   // onto the target.
	   transform.rotation = Quaternion.Slerp( transform.rotation, to.rotation, Time.time * speed);
	}
}
