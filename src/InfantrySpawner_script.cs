//Spawns enemy Infantry at spawn point on an interval
//Checks total enemy spawns and onscreen count to see if it should spawn

using UnityEngine;
using System.Collections;

/// <summary>
/// Main infantry spawner on "_SuperSpawner", gated by spawner_global.ready; counts spawns against the
/// shared Stuff totals.
/// </summary>
[System.Serializable]
public class InfantrySpawner_script : MonoBehaviour {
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
	
	public spawner_global spawnerglobal;//access global spawn script
	public bool empty;//if all enemies spawned
	
	public float wave_wait_time = 4;//when an enemy wave is killed; how long to wait until next spawn
	
	public bool can_play_audio = true;
	
	public void Awake(){
		spawnerglobal = GetComponent(typeof(spawner_global)) as spawner_global;//set access to global spawner script
		time_wait_count = time_wait;
	}
	
	public void Update () {
		//if onscreen enemies is less than allowed and the wait count is over and the total enemies aren't maxxed out
		//and the level is started and it is not mission complete
		if (enemy_amount < Stuff.infantry_onscreen && !(time_wait_count > 0) && Stuff.total_enemy_spawns < Stuff.total_enemies && spawnerglobal.ready && !Stuff.mission_complete){
			
			//play casette if first time spawner spawns
			if (Stuff.mission_type != "DEFEND" && !Stuff.radio_busy && can_play_audio && Stuff.approach_type == "none") {
				Stuff.enemy_approaching = true;
				Stuff.approach_type = "soldier";
				can_play_audio = false;
			}
			
			time_wait_count = time_wait;//start the wait count over
			enemy_select = UnityEngine.Random.Range(0, enemy.Length);//randomly select an enemy type
			enemy_spawned = (GameObject)Instantiate(enemy[enemy_select], spawn_point.position, Quaternion.identity);//spawn the enemy
			enemy_spawned.transform.Find("gun_aim").renderer.material.SetColor("_Emission", spawn_color);//set color flare
			enemy_spawned.GetComponent<in_shadow>().yk = spawn_color_shadow;//if shadow colors, set state
			
			last_enemy = enemy[enemy_select];//record last enemy type
			enemy_amount++;//increment onscreen count
			Stuff.total_enemy_spawns++;//increment number of spawned enemies
			
		}else{//otherwise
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
	/// Re-enables the radio cue after two thirds of wave_wait_time.
	/// </summary>
	public IEnumerator RadioAlert(){
		yield return new WaitForSeconds(wave_wait_time/1.5f);
		can_play_audio = true;
	}
}
