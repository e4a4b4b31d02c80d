//Spawns snipers on free paths on an interval
//Checks total enemy spawns and onscreen count to see if it should spawn

using UnityEngine;

/// <summary>
/// Main sniper spawner on "_SuperSpawner"; each path holds at most one sniper through path_occupied,
/// which sniper_control frees on death.
/// </summary>
[System.Serializable]
public class SniperSpawner_script : MonoBehaviour {
	public GameObject enemy;//sniper prefab to spawn
	public GameObject enemy_spawned;//a pointer for the spawned object

	public int path_select;//random array index selection
	public string[] path_name = (new string[3]);//stores the path name strings
	public bool[] path_occupied = (new bool[3]);//stores whether paths are in use
	public Transform[] spawn_point = (new Transform[3]);//used to store the spawn points, uses path name as determinant

	public int enemy_amount;//current amount of enemies onscreen

	public float time_wait = 7;//delay length between spawns
	public float time_wait_count;//countdown timer used for counting toward delays

	public spawner_global spawnerglobal;//access global spawn script
	public bool empty;//if all enemies spawned
	
	public int sniper_spawn;
	public int sniper_spawn_max;
	
	//used for engaging spline wave manager system
	public SWS.splineMove SWS_splineMove;
	public SWS.PathManager SWS_pathname;

	public void Awake(){
		spawnerglobal = GetComponent(typeof(spawner_global)) as spawner_global;//set access to global spawner script
		time_wait_count = time_wait;
	}
	
	public void Start () {
		//assign paths by setting string name to path game object name
		path_name[0] = "SWS_path_sniper_1";
		path_name[1] = "SWS_path_sniper_2";
		path_name[2] = "SWS_path_sniper_3";
		
		// Outside a "SNIPER" clear goal the cap of 100 acts as no practical limit.
		if (Stuff.clear_type == "SNIPER"){
			sniper_spawn_max = Stuff.clear_total;
		}else{
			sniper_spawn_max = 100;
		}
		
		sniper_spawn = 0;
	}
	
	public void Update () {
		//if onscreen enemies is less than allowed and the wait count is over and the total enemies aren't maxxed out
		//and the level is started and it is not mission complete and the sniper limit is not reached
		if (enemy_amount < Stuff.snipers_onscreen && !(time_wait_count > 0) && Stuff.total_enemy_spawns < Stuff.total_enemies && spawnerglobal.ready && !Stuff.mission_complete && sniper_spawn < sniper_spawn_max){
			
			time_wait_count = time_wait;//start the wait count over
			//choose the unoccupied paths at random
			while (true) {
				path_select = UnityEngine.Random.Range(0, path_name.Length);//randomly select a path
				if (path_occupied[path_select] != true) {
					break;
				}
			}
			enemy_spawned = (GameObject)Instantiate(enemy, spawn_point[path_select].position, Quaternion.identity);//spawn the enemy
			// The index is stored on the sniper so sniper_control can clear this slot on death.
			enemy_spawned.GetComponent<sniper_control>().path_ID = path_select;//assign path index to sniper
			//assign path by finding its gameobject/prefab as it exists in the scene, then access the path script of that prefab
			SWS_pathname = GameObject.Find("Waypoint Manager/" + path_name[path_select]).GetComponent<SWS.PathManager>();
			SWS_splineMove = enemy_spawned.GetComponent<SWS.splineMove>();
			SWS_splineMove.SetPath(SWS_pathname);
			
			path_occupied[path_select] = true;//update path status
			enemy_amount++;//increment onscreen count
			Stuff.total_enemy_spawns++;//increment number of spawned enemies
			sniper_spawn++;
		}else{//otherwise
			if (Stuff.total_enemy_spawns >= Stuff.total_enemies && !empty){
				empty = true;//turn off when all spawned, shuts down script
			}else if( enemy_amount == Stuff.snipers_onscreen){
				time_wait_count = time_wait;//otherwise use full wait delay for next spawn
			}else{
				time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);//otherwise count down to spawn
			}
		}
	}
}
