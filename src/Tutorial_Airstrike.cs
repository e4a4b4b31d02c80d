/*
 * Drives a scripted bombing sequence. While airstrike is set, each frame advances MissileAttack,
 * which drops alternating sound-only and damaging bomb prefabs across the open positions of
 * position_list. It runs that sweep twice, damages every Enemy-tagged object once after the first
 * sweep, and then clears its counters and switches itself off. IntroBombs is a separate coroutine
 * that drops seven sound bombs at fixed markers with camera shake.
 */
using UnityEngine;
using System.Collections;


[System.Serializable] public class Tutorial_Airstrike : MonoBehaviour {
	
	// Bomb settings
	public position_list_script position_list;
	
	public GameObject bomb_prefab;
	public GameObject bomb_prefab_sound;
	
	public bool bomb_alternate = true;
		
	public int position_count = 0;
	public float time_wait = 0.05f;
	public float time_wait_count = 0;
	public object[] sendArray = new object[2];
	
	public int missile_position_count = 0;
	public int missle_run_count = 0;
	
	public bool onscreen_dead;
	
	//CAM_ANIM SETTINGS
	public GameObject cam_anim;
		
	public bool played_once = false;
	
	//ANIM TEXT
	public GameObject mission_text;
	public GameObject mission_background;
	public GameObject mission_text_failed;
	public GameObject mission_background_failed;
	
	public bool mission_failed = false;
	
	//MUSIC PLAYER
	public music_player musicplayer;
	
	public bool airstrike = false;
	
	//HUD STUFF
	
	public GameObject panel_mission_end;
	
	public GameObject panel;
	public GameObject panel_weapon;
	public GameObject panel_health;
	public GameObject panel_top;
	public GameObject panel_bottom;
	
	public int random_position = 0;
	
	
	public GameObject[] intro_bombs = new GameObject[7];
	
	public void Start () {
	
	}

	public void Update ()
	{
		if(airstrike == true) {
			MissileAttack();
		}
	}
	
	public void MissileAttack() { //radar missile attack
	
		//ATTACK DAMAGE
		sendArray[0] = 3000;
		sendArray[1] = true;
		
			//MISSILE ATTACK CODE
			if(missle_run_count >= 2) {
				
				missile_position_count = 0;
				missle_run_count = 0;		
				onscreen_dead = false;
				played_once = false;
				airstrike = false;
			}
			
			else if(missle_run_count < 2) {
				
				if(missile_position_count > 1 && played_once == false) {
					played_once = true;
					cam_anim.animation.Play("camshake_bombs");
				}
				
				
				// One bomb per trigger, spaced by time_wait seconds; with 6 positions each sweep
				// drops 3 sound bombs and 3 damaging bombs.
				if (time_wait_count <= 0 && missile_position_count != position_list.open_positions.Length) {
				
					if (bomb_alternate == true) { //LOW IMPACT FOR SOUND
						
						Instantiate(bomb_prefab_sound, position_list.open_positions[missile_position_count].position, Quaternion.identity);
						bomb_alternate = false;
						
					} else if (bomb_alternate == false) { //IMPACT IS JUST FOR KILLING ENEMIES AND SOUND
						Instantiate(bomb_prefab, position_list.open_positions[missile_position_count].position, Quaternion.identity);
						bomb_alternate = true;
					}
					
					missile_position_count ++;
					
					time_wait_count = time_wait;
					
				}
				
				else if (missile_position_count >= position_list.open_positions.Length) {
					
					missile_position_count = 0;
					missle_run_count++;
					
				}
				
				else {
					// The timer counts down only on frames that drop nothing, and is clamped at
					// zero.
					time_wait_count = Mathf.Max(0,time_wait_count - Time.deltaTime);
				}
			}
			
			// Runs in the frame the first sweep ends; onscreen_dead stops it repeating until the
			// reset.
			if(missle_run_count >= 1 && onscreen_dead == false) { //KILL THEM AFTER THE FIRST ONE DROPS
				GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
				
				for(int i = 0; i<enemies.Length; i++) {
					enemies[i].SendMessageUpwards("ApplyDamage",sendArray, SendMessageOptions.DontRequireReceiver);
					
				}
				
				onscreen_dead = true;
			}
	}
	
	public IEnumerator IntroBombs() {
		//INTRO BOMBS
		
		
		yield return new WaitForSeconds(1.2f);
		
		for(int bomb = 0; bomb < 7; bomb++) {
			// Each gap is 0.3 to 0.9 seconds.
			yield return new WaitForSeconds(Random.Range(0f,0.6f) + 0.3f);
			Instantiate(bomb_prefab_sound, intro_bombs[bomb].transform.position, Quaternion.identity);
			
			// Rewinding before the last Play restarts the shake animation from its start.
			if(bomb==6) { //RESET CAM SHAKE
				cam_anim.animation.Rewind("camshake_bombs");
			}
			
			cam_anim.animation.Play("camshake_bombs");
		
		}
		
	}

}
