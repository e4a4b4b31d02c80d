//Spawns vehicles tank at spawn point on an interval
//Checks total enemy spawns and onscreen count to see if it should spawn

using UnityEngine;
using System.Collections;

/// <summary>
/// Main tank spawner; each of the three paths carries at most one tank through path_occupied.
/// </summary>
[System.Serializable]
public class VehicleSpawner_script : MonoBehaviour {
	public GameObject[] enemy = new GameObject[3];//stores the enemy prefabs
	public GameObject last_enemy;//holds the last enemy that was spawned
	public GameObject enemy_spawned;//a pointer for the spawned object

	public int path_select;//random array index selection
	public string[] path_name = (new string[3]);//stores the path name strings
	public bool[] path_occupied = (new bool[3]);//stores whether paths are in use
	public Transform[] spawn_point = (new Transform[3]);//used to store the spawn points, uses path name as determinant

	public int enemy_amount;//current amount of enemies onscreen
	public int enemy_select;//enemy spawn selection

	public float time_wait_count;//countdown timer used for counting toward delays

	public spawner_global spawnerglobal;//access global spawn script
	public bool empty;//if all enemies spawned
	
	public int vehicle_spawn;
	public int vehicle_spawn_max;
	
	public bool can_play_audio = true;
	
	//used for engaging spline wave manager system
	public SWS.splineMove SWS_splineMove;
	public SWS.PathManager SWS_pathname;

	public void Awake(){
		spawnerglobal = GetComponent(typeof(spawner_global)) as spawner_global;//set access to global spawner script
		time_wait_count = Stuff.vehicle_wait_time;
	}
	
	public void Start () {
		//assign paths by setting string name to path game object name
		if (Stuff.location == "TEST") {
			path_name[0] = "ruined_city_path_ground_1";
			path_name[1] = "ruined_city_path_ground_2";
			path_name[2] = "ruined_city_path_ground_3";
		}else{
			path_name[0] = "SWS_path_ground_1";
			path_name[1] = "SWS_path_ground_2";
			path_name[2] = "SWS_path_ground_3";
		}
		
		// Prefabs come from Stuff at Start, overwriting anything set in the inspector.
		enemy[0] = Stuff.vehicle_1;
		enemy[1] = Stuff.vehicle_2;
		enemy[2] = Stuff.vehicle_3;
		
		// Outside a "VEHICLE" clear goal the cap of 100 acts as no practical limit.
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
		if (enemy_amount < Stuff.vehicles_onscreen && !(time_wait_count > 0) && Stuff.total_enemy_spawns < Stuff.total_enemies && spawnerglobal.ready && !Stuff.mission_complete && (vehicle_spawn < vehicle_spawn_max)){
			
			System.GC.Collect();
			
			//play casette if first time spawner spawns
			if (!Stuff.radio_busy && can_play_audio) {
				Stuff.enemy_approaching = true;
				Stuff.approach_type = "tanks";
				can_play_audio = false;
			}
			
			time_wait_count = Stuff.vehicle_wait_time;//start the wait count over
			enemy_select = UnityEngine.Random.Range(0, enemy.Length);//randomly select an enemy type
			//choose the unoccupied paths at random
			while (true) {
				path_select = UnityEngine.Random.Range(0, path_name.Length);//randomly select a path
				if (path_occupied[path_select] != true) {
					break;
				}
			}
			enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point[path_select].position, Quaternion.identity);//spawn the enemy
			// The index is stored on the tank so VehicleDamageReceiver can clear this slot on
			// death.
			enemy_spawned.GetComponent<tank_control>().path_ID = path_select;//assign path index to tank
			//assign path by finding its gameobject/prefab as it exists in the scene, then access the path script of that prefab
			SWS_pathname = GameObject.Find("Waypoint Manager/" + path_name[path_select]).GetComponent<SWS.PathManager>();
			SWS_splineMove = enemy_spawned.GetComponent<SWS.splineMove>();
			SWS_splineMove.SetPath(SWS_pathname);
			
			
			// Marked after spawning; must happen in the same frame or the loop could pick this
			// path again.
			path_occupied[path_select] = true;//update path status
			last_enemy = enemy[enemy_select];//record last enemy type

			enemy_amount++;//increment onscreen count
			Stuff.total_enemy_spawns++;//increment number of spawned enemies
			vehicle_spawn++;
		}else{//otherwise
			if (Stuff.total_enemy_spawns >= Stuff.total_enemies && !empty){
				empty = true;//turn off when all spawned, shuts down script
			}else if( enemy_amount == Stuff.vehicles_onscreen){
				// Each frame at the cap restarts the delay and starts another RadioAlert
				// coroutine.
				time_wait_count = Stuff.vehicle_wait_time;//otherwise use full wait delay for next spawn
				
				StartCoroutine(RadioAlert());
			}else{
				time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);//otherwise count down to spawn
			}
		}
	}
	
	/// <summary>
	/// Re-enables the tank radio cue after two thirds of vehicle_wait_time.
	/// </summary>
	public IEnumerator RadioAlert(){
		yield return new WaitForSeconds(Stuff.vehicle_wait_time/1.5f);
		can_play_audio = true;
	}

}
