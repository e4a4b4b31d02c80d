using UnityEngine;

/// <summary>
/// Runs the tutorial on the object named "Tutorial": the buttons set the push flags, and Update moves
/// one step on when the flag that step waits for is seen, opening the spawners in turn
/// (fire -> infantry, aim/crouch/reload -> snipers, buy ammo/medkit -> a tank each, airstrike -> bombs).
/// After the airstrike has run and every tutorial enemy is spawned the music is stopped.
/// </summary>
[System.Serializable]
public class Tutorial_Control : MonoBehaviour {
	
	//set by the tutorial buttons (Tutorial_*_pushed)
	public bool firebutton_pushed;
	public bool aim_pushed;
	public bool crouch_pushed;
	public bool reload_pushed;
	public bool buyammo_pushed;
	public bool medkit_pushed;
	public bool airstrike_pushed;
	
	//read by the tutorial spawners and music player
	public bool infantry_go;
	public bool sniper_go;
	public bool tank_go;//the vehicle spawner clears it after each tank
	public bool stop_music;
	
	public Tutorial_Airstrike airstrike;//intro bombs and the airstrike
	public int step;//current tutorial step, 0 until the fire button is pushed
	
	/// <summary>
	/// The tutorial's mission, put into Stuff as the level opens, before the spawners on this object
	/// (added after it) read it: three soldiers, a sniper and the two pushed tanks, a total that they
	/// all reach so the end step can follow the airstrike.
	/// </summary>
	public void Awake () {
		Stuff.location = "tutorial";
		Stuff.mission_type = "none";
		Stuff.clear_type = "none";
		Stuff.clear_total = 0;
		Stuff.total_enemies = 6;
		Stuff.infantry_onscreen = 3;
		Stuff.vehicles_onscreen = 2;
		Stuff.snipers_onscreen = 1;
		Stuff.aircraft_onscreen = 0;
		Stuff.vehicle_wait_time = 6;
		location_mission.ClearLastMission();
	}
	
	public void Start () {
		// Bombs fall over the intro while the player waits for the first prompt.
		if (airstrike != null){
			StartCoroutine(airstrike.IntroBombs());
		}
	}
	
	/// <summary>
	/// At most one step per frame; a button pushed early keeps its flag, so its step passes at once
	/// when reached (the medkit's only after the spawner has taken the first tank's tank_go).
	/// </summary>
	public void Update () {
		switch (step){
		case 0: if (firebutton_pushed){ infantry_go = true; step++; } break;//infantry start coming
		case 1: if (aim_pushed){ step++; } break;
		case 2: if (crouch_pushed){ step++; } break;
		case 3: if (reload_pushed){ sniper_go = true; step++; } break;//snipers join
		case 4: if (buyammo_pushed){ tank_go = true; step++; } break;//first tank
		case 5: if (medkit_pushed && !tank_go){ tank_go = true; step++; } break;//second tank, once the first is out
		case 6: if (airstrike_pushed){ airstrike.airstrike = true; step++; } break;//bomb them all
		case 7:
			// End once the strike has finished its passes and the spawners have used up the total.
			if (!airstrike.airstrike && Stuff.total_enemy_spawns >= Stuff.total_enemies){
				stop_music = true;
				step++;
			}
			break;
		}
	}
}
