//Spawns enemy Infantry at spawn point on an interval
//Checks total enemy spawns and onscreen count to see if it should spawn

using UnityEngine;
using System.Collections;

/// <summary>
/// Counts spawns against shared Stuff totals, so infantry share the global total_enemy_spawns
/// budget with every other spawner.
/// </summary>
[System.Serializable]
public class Tutorial_InfantrySpawner : MonoBehaviour {
	public GameObject[] enemy = new GameObject[3];//enemy prefabs to spawn
	public Transform spawn_point;//empty game object spawn location
	public GameObject last_enemy;//last enemy type spawned
	private GameObject enemy_spawned;//pointer to enemy spawned
	
	public Color32 spawn_color = new Color32(0, 0, 0, 1);//color to use for spawning color flare
	public bool spawn_color_shadow;//whether to use the shadow colors if spawned in shadow
	
	public int enemy_amount;//current amount of enemies onscreen
	private int enemy_select;//randomized enemy type selected
	
	
	public float time_wait = 4;//delay length between spawns
	public float time_wait_count;//countdown timer used for counting toward delays
	
	public Tutorial_Control control;//access tutorial control script
	public bool empty;//if all enemies spawned
	
	
	public float wave_wait_time = 4;//when an enemy wave is killed; how long to wait until next spawn
	
	public bool can_play_audio = true;
	
	/// <summary>
	/// Picks a type here too so enemy_select is valid before the first spawn; Random.Range with
	/// ints excludes the upper bound, giving 0..Length-1.
	/// </summary>
	public void Awake(){
		enemy_select = UnityEngine.Random.Range(0, enemy.Length);//randomly select an enemy type
		time_wait_count = time_wait;
		
		control = GetComponent(typeof(Tutorial_Control)) as Tutorial_Control;
	}
	
	public void Start(){
		can_play_audio = true;
	}
	
	/// <summary>
	/// Spawns at most one infantry per frame; a frame without a spawn runs exactly one branch of the
	/// else chain.
	/// </summary>
	public void Update () {
		
		//if onscreen enemies is less than allowed and the wait count is over and the total enemies aren't maxxed out
		//and the level is started and it is not mission complete
		if (enemy_amount < Stuff.infantry_onscreen && !(time_wait_count > 0) && Stuff.total_enemy_spawns < Stuff.total_enemies && control.infantry_go && !Stuff.mission_complete){
			
			System.GC.Collect();
			
			//play casette if first time spawner spawns			
			if (Stuff.mission_type != "DEFEND" && !Stuff.radio_busy && can_play_audio && Stuff.approach_type == "none") {
				// Only claims the radio when aircraft or vehicles onscreen is zero, and only while
				// approach_type is still "none".
				if (Stuff.aircraft_onscreen == 0 || Stuff.vehicles_onscreen == 0){
					Stuff.enemy_approaching = true;
					Stuff.approach_type = "soldier";
					can_play_audio = false;
				}
			}
			
			// Resets the delay before spawning.
			time_wait_count = time_wait;
			enemy_select = UnityEngine.Random.Range(0, enemy.Length);//randomly select new enemy
			enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point.position, Quaternion.identity);//spawn the enemy
			// Needs a child named "gun_aim" with a renderer on every prefab in enemy, or Find
			// returns null and this throws.
			enemy_spawned.transform.Find("gun_aim").renderer.material.SetColor("_Emission", spawn_color);//set color flare
			enemy_spawned.GetComponent<in_shadow>().yk = spawn_color_shadow;//if shadow colors, set state
			
			last_enemy = enemy[enemy_select];//record last enemy type
			enemy_amount++;//increment onscreen count
			Stuff.total_enemy_spawns++;//increment number of spawned enemies
			
		}else{//otherwise
			// Once the total is reached, empty is set once; later frames fall to the timer branches.
			if (Stuff.total_enemy_spawns >= Stuff.total_enemies && !empty){
				empty = true;//turn off when all spawned, shuts down script
			}else if( enemy_amount == Stuff.infantry_onscreen){
				time_wait_count = wave_wait_time;//otherwise use full wait delay for next spawn
				
				StartCoroutine(RadioAlert());
			}else{
				time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);//otherwise count down to spawn
			}
		}

	
	}
	
	/// <summary>
	/// Re-enables the radio cue after two thirds of wave_wait_time; with the default 4 that is
	/// about 2.67 seconds.
	/// </summary>
	public IEnumerator RadioAlert(){
		yield return new WaitForSeconds(wave_wait_time/1.5f);
		can_play_audio = true;
	}
	
}
