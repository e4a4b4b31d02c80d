using UnityEngine;

/// <summary>
/// On each war-map location button: shows that location's mission text and, when clicked, starts
/// its mission.
/// </summary>
[System.Serializable]
public class location_mission : MonoBehaviour {
	
	public int location_index;
	public _Mission_Generator mission_generator;
	public UILabel description_label;
	
	
	public void LocationMissionText (int index) {
		if(description_label)
			description_label.text = mission_generator.decription_mission_all[index];
	}
	
	// sent by the gold shop when this location has just been unlocked
	public void Show_CurrentMission () {
		LocationMissionText(location_index);
	}
	
	
	/// <summary>
	/// Puts this location's mission into Stuff for the spawners, clears the last mission's state and
	/// goes to the mission loading screens (which then load Stuff.location).
	/// </summary>
	public void OnClick () {
		int i = location_index;
		mission_rules m = mission_generator.missions;
		// the missions are built a moment after the map opens
		if(string.IsNullOrEmpty(m.level_name[i]))
			return;
		
		Stuff.location = m.level_name[i];
		Stuff.mission_type = mission_generator.type_mission[i];
		Stuff.clear_type = mission_generator.clear_type_mission[i];
		Stuff.clear_total = m.clear_total[i];
		Stuff.total_enemies = m.total_enemies[i];
		Stuff.infantry_onscreen = m.infantry_onscreen[i];
		Stuff.vehicles_onscreen = m.vehicles_onscreen[i];
		Stuff.snipers_onscreen = m.snipers_onscreen[i];
		Stuff.aircraft_onscreen = m.aircraft_onscreen[i];
		Stuff.vehicle_wait_time = m.vehicle_wait_time[i];
		ClearLastMission();
		
		Application.LoadLevel("mission_preloader");
	}
	
	// the last mission's counters and flags, also cleared by the tutorial's own mission
	public static void ClearLastMission () {
		Stuff.total_enemy_spawns = 0;
		Stuff.mission_complete = false;
		Stuff.mission_failed = false;
		Stuff.level_done_playing = false;
		Stuff.approach_type = "none";
		Stuff.defend_kills = 0;
		Stuff.level_kills = 0;
		Stuff.level_headshots = 0;
		Stuff.level_sniper_kills = 0;
		Stuff.level_vehicle_kills = 0;
		Stuff.level_xp = 0;
		Stuff.level_money_earned = 0;
	}
}
