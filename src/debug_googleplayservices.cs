/*
 * Rebuilds the label text on every frame from the current values of several Stuff counters and
 * flags, one per line, so they can be read on screen while the game runs.
 */
using UnityEngine;

[System.Serializable] 
public class debug_googleplayservices : MonoBehaviour {


	public UILabel thistext;
	
	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		thistext.text = "\nStuff.session_video_views: " + Stuff.session_video_views + 
		"\nStuff.ad_view_count: " + Stuff.ad_view_count + 
		"\n\nStuff.tapjoy_OFF_buffer: " + Stuff.tapjoy_OFF_buffer + 
		"\nStuff.tapjoy_queried: " + Stuff.tapjoy_queried +
		"\nTapjoy info: " + Stuff.debug_tapjoy +
		"\nStuff.GPGS_loggedin:  " + Stuff.GPGS_loggedin + 
		"\nStuff.debug:  " + Stuff.debug;
	}
}
