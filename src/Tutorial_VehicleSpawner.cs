using UnityEngine;
using System.Collections;

/// <summary>
/// Tutorial tank spawner using one fixed path and spawn point.
/// </summary>
[System.Serializable]
public class Tutorial_VehicleSpawner : MonoBehaviour {
	public GameObject enemy;//enemy prefab to spawn
	private GameObject enemy_spawned;//pointer to enemy spawned
	public string path_name;

	public Transform spawn_point;//empty game object spawn location

	public int enemy_amount;//current amount of enemies onscreen

	public float time_wait_count;//countdown timer used for counting toward delays

	public Tutorial_Control control;//access tutorial control script
	public bool empty;//if all enemies spawned
	

	public int vehicle_spawn;
	public int vehicle_spawn_max;
	
	public bool can_play_audio = true;
	
	//used for engaging spline wave manager system
	public SWS.splineMove SWS_splineMove;
	public SWS.PathManager SWS_pathname;
	
	public void Awake(){
		control = GetComponent(typeof(Tutorial_Control)) as Tutorial_Control;//set access to control script
		// Starts with the full vehicle delay so the first tank does not appear on the first frame.
		time_wait_count = Stuff.vehicle_wait_time;
	}
	
	public void Start () {
		path_name = "SWS_path_ground_1";//assign paths by setting string name to path game object name
		
		if (Stuff.clear_type == "VEHICLE"){
			vehicle_spawn_max = Stuff.clear_total;
		}else{
			vehicle_spawn_max = 100;
		}
		vehicle_spawn = 0;
	}

	public void Update () {
		//if onscreen enemies is less than allowed and the wait count is over and the total enemies aren't maxxed out
		//and the level is started and it is not mission complete and the vehicle limit is not reached
		if (enemy_amount < Stuff.vehicles_onscreen && !(time_wait_count > 0) && Stuff.total_enemy_spawns < Stuff.total_enemies && control.tank_go && !Stuff.mission_complete && (vehicle_spawn < vehicle_spawn_max)){
			
			// Clears the tutorial gate so each tank needs tank_go set again by the control script,
			// whatever the onscreen count.
			control.tank_go = false;
			
				if (!Stuff.radio_busy && can_play_audio) {
					Stuff.enemy_approaching = true;
					Stuff.approach_type = "tanks";
					can_play_audio = false;
				}
			
			time_wait_count = Stuff.vehicle_wait_time;
			// Uses spawn_point's rotation, unlike the other spawners which spawn with identity
			// rotation.
			enemy_spawned = (GameObject)Instantiate(enemy, spawn_point.position, spawn_point.rotation);//spawn the enemy
			//assign path by finding its gameobject/prefab as it exists in the scene, then access the path script of that prefab
			SWS_pathname = GameObject.Find("Waypoint Manager/" + path_name).GetComponent<SWS.PathManager>();
			SWS_splineMove = enemy_spawned.GetComponent<SWS.splineMove>();
			SWS_splineMove.SetPath(SWS_pathname);
			
			enemy_amount++;//increment onscreen count
			Stuff.total_enemy_spawns++;//increment number of spawned enemies
			vehicle_spawn++;
			
		}else{//otherwise
			if (Stuff.total_enemy_spawns >= Stuff.total_enemies && !empty){
				empty = true;//turn off when all spawned, shuts down script
			}else if(enemy_amount == Stuff.vehicles_onscreen){
				time_wait_count = Stuff.vehicle_wait_time;//otherwise use full wait delay for next spawn
				
				// Starts a new coroutine every frame spent at the onscreen cap.
				StartCoroutine(RadioAlert());
			}else{
				time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);//otherwise count down to spawn
			}
		}
	}
	
	/// <summary>
	/// Re-arms the tank radio cue after two thirds of vehicle_wait_time; for example 6 seconds
	/// gives 4.
	/// </summary>
	public IEnumerator RadioAlert(){
		yield return new WaitForSeconds(Stuff.vehicle_wait_time/1.5f);
		can_play_audio = true;
	}
}
