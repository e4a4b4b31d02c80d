/*
 * Works like the in-game detector but uses a size of 1.24 below aspect 1.4. gui_cam is never
 * looked up here, so it must be assigned in the Inspector before Start runs.
 */
using UnityEngine;
using System;

[Serializable]
public class ipad_detector_warmap : MonoBehaviour {
	
	public Camera gui_cam;
	
	public float screen_width;
	public float screen_height;
	public float aspect_ratio;

	
	public virtual void Awake () {
		
		screen_width = Screen.width;
		screen_height = Screen.height;
	
		aspect_ratio = screen_width/screen_height;
		
		}
    
	// Use this for initialization
	public virtual void Start () {
		
		if(aspect_ratio< 1.4f) // for ipad res
		{
			gui_cam.orthographicSize = 1.24f;
		}
		else
		{
			gui_cam.orthographicSize = 1;
		}
		
	
	
	}
	
	public virtual void Main () {}
}
