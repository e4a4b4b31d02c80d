using UnityEngine;

/// <summary>
/// The mission rules both war-map generators use (_Mission_Generator and The_Mission_Generator):
/// each generator keeps its own arrays and calls these, and holds one of these as its table of
/// per-location missions (level, totals, onscreen caps, waits).
/// </summary>
[System.Serializable]
public class mission_rules {
	
	// location i always plays level_names[i]
	public static readonly string[] level_names = {"afghan_cam1_level", "indenv_cam1_level", "postapo_cam1_level", "postapo_cam2_level", "postapo_cam4_level", "rockspack_cam1_level", "scifi_cam1_level", "scifi_cam2_level"};
	public static readonly string[] mission_types = {"WAVE", "TIME", "CLEAR", "DEFEND"};
	public static readonly string[] clear_types = {"SNIPER", "VEHICLE", "AIRCRAFT"};
	
	// one entry per location, filled by RegularMission and BossMission
	public string[] level_name = new string[8];
	public int[] total_enemies = new int[8];
	public int[] clear_total = new int[8];
	public int[] infantry_onscreen = new int[8];
	public int[] vehicles_onscreen = new int[8];
	public int[] snipers_onscreen = new int[8];
	public int[] aircraft_onscreen = new int[8];
	public float[] vehicle_wait_time = new float[8];
	public int boss_location = -1;
	
	
	/// <summary>
	/// 0 easy, 1 medium, 2 hard per location (no hard ones up to level 1), kept in
	/// Stuff.random_difficulties_SAVED, which CreateDescription reads.
	/// </summary>
	public static void GenerateDifficulty (int[] mission_difficulty) {
		for(int i = 0; i < mission_difficulty.Length; i++){
			mission_difficulty[i] = Random.Range(0, Stuff.player_level <= 1 ? 2 : 3);
			Stuff.random_difficulties_SAVED[i] = mission_difficulty[i];
		}
	}
	
	
	/// <summary>
	/// WAVE, TIME, CLEAR or DEFEND; a CLEAR mission also gets its target, the others "none".
	/// </summary>
	public static void SelectMissionType (string[] type_mission, string[] clear_type_mission, int i) {
		type_mission[i] = mission_types[Random.Range(0, mission_types.Length)];
		
		if(type_mission[i] == "CLEAR")
			clear_type_mission[i] = clear_types[Random.Range(0, clear_types.Length)];
		else
			clear_type_mission[i] = "none";
	}
	
	
	/// <summary>
	/// 1 for the open locations, -1 for the ones still locked (by level or gold unlock), and one of
	/// the always open locations 0-3 left at 0, resting, for the easy-mission search to bring back.
	/// </summary>
	public static void OpenLocations (int[] mission_shown) {
		for(int i = 0; i < mission_shown.Length; i++){
			mission_shown[i] = LocationOpen(i) ? 1 : -1;
		}
		mission_shown[Random.Range(0, 4)] = 0;
	}
	
	public static bool LocationOpen (int i) {
		if(i == 4) return Stuff.player_level >= 4 || Stuff.equip[56] == 55;
		if(i == 5) return Stuff.player_level >= 8 || Stuff.equip[57] == 55;
		if(i == 6) return Stuff.player_level >= 12 || Stuff.equip[58] == 55;
		if(i == 7) return Stuff.player_level >= 15 || Stuff.equip[59] == 55 || Stuff.equip[59] == 26 || Stuff.equip[59] == 25;
		return true;
	}
	
	
	/// <summary>
	/// Location i's mission from its difficulty, type, tank template (0 light armour: one vehicle at
	/// a time and long waits, 1 heavy armour: two and shorter waits) and the player level.
	/// </summary>
	public void RegularMission (int i, int difficulty, string type, string clear_type, int tank_template) {
		int level = System.Math.Min(Stuff.player_level, 20);
		
		level_name[i] = level_names[i];
		total_enemies[i] = 15 + 10 * difficulty + level;
		infantry_onscreen[i] = 3 + difficulty + level / 5;
		vehicles_onscreen[i] = 1 + tank_template + difficulty / 2;
		snipers_onscreen[i] = level >= 3 ? 1 + difficulty / 2 : 0;
		aircraft_onscreen[i] = level >= 6 ? 1 + difficulty / 2 : 0;
		vehicle_wait_time[i] = 20 - 4 * difficulty - 3 * tank_template;
		clear_total[i] = 0;
		
		if(type == "DEFEND"){
			total_enemies[i] += 10;
		}
		else if(type == "BOSS"){
			total_enemies[i] += 15;
			vehicles_onscreen[i] = System.Math.Min(vehicles_onscreen[i] + 1, 3);//no more tanks than the tank spawner's three paths
			aircraft_onscreen[i] = System.Math.Max(aircraft_onscreen[i], 1);
		}
		else if(type == "CLEAR"){
			// the target must be able to come on screen, and there must be enough of it
			if(clear_type == "SNIPER"){
				clear_total[i] = 4 + 2 * difficulty;
				snipers_onscreen[i] = System.Math.Max(snipers_onscreen[i], 1);
			}
			else if(clear_type == "VEHICLE"){
				clear_total[i] = 3 + 2 * difficulty;
			}
			else if(clear_type == "AIRCRAFT"){
				clear_total[i] = 2 + difficulty;
				aircraft_onscreen[i] = System.Math.Max(aircraft_onscreen[i], 1);
			}
			total_enemies[i] = System.Math.Max(total_enemies[i], clear_total[i] * 3);
		}
	}
	
	
	/// <summary>
	/// One boss mission, at the highlighted location (mission_shown 2) or else at a random shown
	/// one: type "BOSS", hard, highlighted, with its warning text. Returns the location, -1 if none is
	/// shown.
	/// </summary>
	public int BossMission (int[] mission_shown, string[] type_mission, string[] clear_type_mission, int[] mission_difficulty, string[] decription_mission_all) {
		int b = System.Array.IndexOf(mission_shown, 2);
		if(b < 0){
			int open = 0;
			foreach(int shown in mission_shown)
				if(shown == 1) open++;
			int pick = open > 0 ? Random.Range(0, open) : -1;
			for(int i = 0; i < mission_shown.Length && b < 0; i++)
				if(mission_shown[i] == 1 && pick-- == 0) b = i;
		}
		boss_location = b;
		if(b < 0) return b;
		
		type_mission[b] = "BOSS";
		clear_type_mission[b] = "none";
		mission_difficulty[b] = 2;
		Stuff.random_difficulties_SAVED[b] = 2;
		mission_shown[b] = 2;
		RegularMission(b, 2, "BOSS", "none", 1);
		decription_mission_all[b] = Language.Get("SUBTITLE_ALERT_WARNING") + "  " + Language.Get("SUBTITLE_APPROACH_BOSS");
		return b;
	}
}
