/*
 * Sets the tutorial controller's reload_pushed flag on OnClick; Start must find the object named
 * Tutorial first.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_reload_pushed : MonoBehaviour {
	
	public Tutorial_Control tutorial;
	
	public void Start(){
		tutorial = GameObject.Find("Tutorial").GetComponent(typeof(Tutorial_Control)) as Tutorial_Control;
	}
	
	public void OnClick() {
		tutorial.reload_pushed = true;//indicate reload used
	}
	
}
