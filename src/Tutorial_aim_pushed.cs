/*
 * Sets the tutorial controller's aim_pushed flag when OnClick runs, using the controller found in
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_aim_pushed : MonoBehaviour {
	
	public Tutorial_Control tutorial;
	
	public void Start(){
		tutorial = GameObject.Find("Tutorial").GetComponent(typeof(Tutorial_Control)) as Tutorial_Control;
	}
	
	public void OnClick() {
		tutorial.aim_pushed = true;//indicate aim used
	}
	
}
