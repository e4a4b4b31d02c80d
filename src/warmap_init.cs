/*
 * Resets per-session flags in Stuff when the war map scene wakes: it restores normal time scale,
 * clears the video and mission-helper flags, removes any _SuperSpawner object and records internet
 * reachability as a string, refreshing it whenever the app resumes.
 */
using UnityEngine;

public class warmap_init : MonoBehaviour {

	public GameObject supersonic;

	public virtual void  Awake (){		//CALLED WHEN WARMAP STARTS LOADING
		Time.timeScale=1;
		Stuff.restart_currentmission=false;
		Stuff.warmap_loaded=true;
		Stuff.netVerified=("" + (Application.internetReachability));
		Stuff.video_revive=false;
		Stuff.video_mission_helper=false;
		Stuff.mission_helper_active=false;
		Stuff.video_repair_armor=false;
		Stuff.vidrepair_armor_complete=false;
		if(GameObject.Find("_SuperSpawner")) Object.Destroy(GameObject.Find("_SuperSpawner"));
		if(GameObject.Find("Supersonic")) supersonic=GameObject.Find("Supersonic");
		// Asks Supersonic to run InitVideo only when the network is reachable and it has not been
		// initialized yet.
		if((Stuff.netVerified!="NotReachable")&&(!Stuff.supersonic_initialized)) supersonic.SendMessage("InitVideo");
	}
	
	public virtual void OnApplicationPause ( bool pauseStatus  ){
		if(!pauseStatus){
			Stuff.netVerified=("" + (Application.internetReachability));
		}
	}	
}
