/*
 * Holds The_Mission_Generator's per-location arrays, eight slots each, and hands its generation
 * steps to mission_rules. The static rules fill the difficulty, open-location and mission-type
 * arrays in place. The missions instance then builds each location's level, totals and waits from
 * those arrays. Start begins GenerateMissions as a coroutine.
 */
using UnityEngine;

/// <summary>
/// The other generator's fields and rule calls (the rules are in mission_rules, shared with
/// _Mission_Generator).
/// </summary>
public partial class The_Mission_Generator {
	
	/// <summary>
	/// This is 8, matching the size of every per-location array below.
	/// </summary>
	public int total_location_amount = 8;
	public int tank_int;
	/// <summary>
	/// One tank template per location; RegularMission passes the entry at index i to the rules.
	/// </summary>
	public int[] tank_template = new int[8];
	
	public string[] type_mission = new string[8];
	public string[] clear_type_mission = new string[8];
	public int[] mission_difficulty = new int[8];
	/// <summary>
	/// OpenLocations fills this array to mark which locations are open.
	/// </summary>
	public int[] mission_shown = new int[8];
	
	public string[] decription_mission_a = new string[8];
	public string[] decription_mission_b = new string[8];
	public string[] decription_mission_all = new string[8];
	/// <summary>
	/// Each array holds three wording variants, except descript_difficulty, which has five.
	/// </summary>
	public string[] descript_location_sentence = new string[3];
	public string[] descript_type_wave = new string[3];
	public string[] descript_type_time = new string[3];
	public string[] descript_type_clear = new string[3];
	public string[] descript_type_defend = new string[3];
	public string[] descript_difficulty = new string[5];
	public int descript_count;
	public string temp_clear_type = "";
	public int med_description_select;
	
	public bool easy_mission_on;
	public bool hard_mission_on;
	public bool easy_mission_found;
	public bool hard_mission_found;
	
	public GameObject[] locations = new GameObject[8];
	
	// each location's mission: level, totals, caps, waits
	public mission_rules missions = new mission_rules();
	
	
	public void Start () { StartCoroutine(GenerateMissions()); }
	
	// the difficulties, and which locations are open (level and unlocks) for DisplayMissions
	public void GenerateDifficulty () {
		// Both arrays are filled in place by the static rules.
		mission_rules.GenerateDifficulty(mission_difficulty);
		mission_rules.OpenLocations(mission_shown);
	}
	
	public void SelectMissionType (int i) { mission_rules.SelectMissionType(type_mission, clear_type_mission, i); }
	
	/// <summary>
	/// This reads type_mission[i] and clear_type_mission[i], so SelectMissionType(i) must run first
	/// for the same index.
	/// </summary>
	public void RegularMission (int i) { missions.RegularMission(i, mission_difficulty[i], type_mission[i], clear_type_mission[i], tank_template[i]); }
	
	/// <summary>
	/// Receives the shown, type, difficulty and description arrays together with the missions
	/// instance.
	/// </summary>
	public void BossMission () { missions.BossMission(mission_shown, type_mission, clear_type_mission, mission_difficulty, decription_mission_all); }
}
