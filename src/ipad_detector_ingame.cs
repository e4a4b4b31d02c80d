/*
 * Reads the screen size once in Awake, then in Start shrinks the NGUI camera's view on narrower
 * screens by raising its orthographic size. For example, 2048x1536 gives a ratio of 1.33, which is
 * below 1.4, so the size is 1.15; 1920x1080 gives 1.78, so the size is 1.
 */
using UnityEngine;
using System;

[Serializable]
public class ipad_detector_ingame : MonoBehaviour {
	
	public Camera gui_cam;

	public float screen_width;
	public float screen_height;
	public float aspect_ratio;

	
	public virtual void Awake () {
		
		screen_width = Screen.width;
		screen_height = Screen.height;
	
		aspect_ratio = screen_width/screen_height;
	
		gui_cam = GameObject.Find("NGUI_root/Camera").GetComponent<Camera>();			
	
		}
    
	// Use this for initialization
	public virtual void Start () {
		
		if(aspect_ratio< 1.4f) // for ipad res - ingame
		{
			gui_cam.orthographicSize = 1.15f;
		}
		else
		{				
			gui_cam.orthographicSize = 1;
		}
		
	
	
	}
	
	public virtual void Main () {}
}
