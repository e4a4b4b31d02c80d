/*
 * Builds the mission list for each location in a fixed sequence. GenerateMissions picks
 * difficulties and mission types, gives every location a random tank template of 0 or 1, waits a
 * quarter second, then fills in regular and boss missions, writes text descriptions and decides
 * which locations are shown. CreateDescription reads the per-location type arrays and the saved
 * difficulties in Stuff to compose localized strings. DisplayMissions turns the mission_shown
 * values into active or inactive location objects.
 */
using UnityEngine;
using System.Collections;

public partial class The_Mission_Generator : MonoBehaviour {
	
	public void CreateDescription() {
		
		// Walks every location index from 0 up to total_location_amount, so each array indexed
		// here needs at least that many entries.
		descript_count = 0;
		while(descript_count < total_location_amount) {
			// Picks the target word used by the CLEAR sentences; a value matching none of the
			// three cases leaves temp_clear_type as it was before this pass.
			switch (clear_type_mission[descript_count]) {
				case "SNIPER":
					temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_SNIPER");
				break;
					
				case "VEHICLE":
					temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_TANK");
				break;
				
				case "AIRCRAFT":
					temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_AIRCRAFT");
				break;
			}
				
				//LOCATION RELATED CREDITS
				descript_location_sentence[0] = Language.Get("MISSION_DESCRIP_LOCATION_0");
				descript_location_sentence[1] = Language.Get("MISSION_DESCRIP_LOCATION_1");
				descript_location_sentence[2] = Language.Get("MISSION_DESCRIP_LOCATION_2");
				
					//WAVE RELATED CREDITS
					descript_type_wave[0] = Language.Get("MISSION_DESCRIP_WAVE_0");
					descript_type_wave[1] = Language.Get("MISSION_DESCRIP_WAVE_1");
					descript_type_wave[2] = Language.Get("MISSION_DESCRIP_WAVE_2");
					
					//TIME RELATED CREDITS
					descript_type_time[0] = Language.Get("MISSION_DESCRIP_TIME_0");
					descript_type_time[1] = Language.Get("MISSION_DESCRIP_TIME_1");
					descript_type_time[2] = Language.Get("MISSION_DESCRIP_TIME_2");
					
					//CLEAR RELATED CREDITS
					descript_type_clear[0] = Language.Get("MISSION_DESCRIP_CLEAR_0") + "  " + temp_clear_type;
					descript_type_clear[1] = Language.Get("MISSION_DESCRIP_CLEAR_1") + "  " + temp_clear_type;
					descript_type_clear[2] = Language.Get("MISSION_DESCRIP_CLEAR_2") + "  " + temp_clear_type;
					
					//DEFEND RELATED CREDITS
					descript_type_defend[0] = Language.Get("MISSION_DESCRIP_DEFEND_0");
					descript_type_defend[1] = Language.Get("MISSION_DESCRIP_DEFEND_1");
					descript_type_defend[2] = Language.Get("MISSION_DESCRIP_DEFEND_2");
					
					
					//EVERY DESCRIPTION
					
						//LOCATION
						decription_mission_a[descript_count] = descript_location_sentence[Random.Range(0,3)];
					
					
						//TYPE FOR MISSIONS
						switch( type_mission[descript_count] ) {
							// Random.Range with int bounds excludes the upper bound, so Range(0,3)
							// picks one of the three variants at indexes 0 to 2. Types other than
							// these four, BOSS included, leave decription_mission_b for this index
							// unchanged.
							case "WAVE":
								decription_mission_b[descript_count] = descript_type_wave[Random.Range(0,3)];
							break;
							
							case "TIME":
								decription_mission_b[descript_count] = descript_type_time[Random.Range(0,3)];
							break;
							
							case "CLEAR":
								decription_mission_b[descript_count] = descript_type_clear[Random.Range(0,3)];
							break;
							
							case "DEFEND":
								decription_mission_b[descript_count] = descript_type_defend[Random.Range(0,3)];
							break;
							
						}
						
						//DIFFICULTY
						descript_difficulty[0] = Language.Get("MISSION_DESCRIP_DIFFICULTY_0");
						descript_difficulty[1] = Language.Get("MISSION_DESCRIP_DIFFICULTY_1");	
						descript_difficulty[2] = Language.Get("MISSION_DESCRIP_DIFFICULTY_2");
						descript_difficulty[3] = Language.Get("MISSION_DESCRIP_DIFFICULTY_3");
						descript_difficulty[4] = Language.Get("MISSION_DESCRIP_DIFFICULTY_4");	
						
						//ALL 
						
						//GENERATE BOSS FIRST
						if(type_mission[descript_count] == "BOSS") {
							// Boss missions ignore the location, type and difficulty text and use
							// the fixed warning pair instead.
							decription_mission_all[descript_count] = Language.Get("SUBTITLE_ALERT_WARNING") + "  " + Language.Get("SUBTITLE_APPROACH_BOSS");
						} else {	
							// The saved difficulty for this index picks the layout: 0 gives type
							// text plus difficulty sentence 0 or 1, 2 gives location, type and
							// difficulty sentence 3 or 4, and any value other than 0, 1 or 2 gives
							// location plus type.
							switch (Stuff.random_difficulties_SAVED[descript_count]) {
								case 0:
									decription_mission_all[descript_count] = decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(0,2)];
								break;
								
								case 1:
											//HALF EASY, HALF MEDIUM
											
									//add location description 50% of the time
									med_description_select = Random.Range(0,2);
									if(med_description_select == 0){
										decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count];
									} else {
										decription_mission_all[descript_count] = decription_mission_b[descript_count] + "  " + descript_difficulty[2];
									}
								break;

								case 2:
									decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(3,5)];
								break;

								default:
									decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count];
								break;
							}
						}
				
			descript_count++;
		}
		
	}
	
	
	/// <summary>
	/// With no easy mission shown, shows the first hidden easy one and hides the first shown hard
	/// one; the flags stay set between calls, so a later call may skip the swap.
	/// </summary>
	public void DisplayMissions() {
		
		//ONLY ALLOW ONE MISSION AT A TIME	
		for (int m = 0; m<mission_shown.Length; m++) {
			// Only entries equal to 1 count toward the flags; entries set to 2 are still displayed
			// below but never mark easy or hard as present.
			if(mission_shown[m] == 1) {
				if(mission_difficulty[m] == 0) {
					easy_mission_on = true;
				}
				
				if(mission_difficulty[m] == 2) {
					hard_mission_on = true;
				}
			}	
		}
		
		//GENERATE PER LOCATION
			if(Stuff.mg_player_array[0] >=1100 && Stuff.mg_player_array[0] < 49500) {
				
					//FIRST FIND AN EASY MISSION
					if(!easy_mission_on) {
						// One pass both shows the first hidden easy mission and hides the first
						// shown hard one, and the found flags keep each change to a single index.
						for (int w = 0; w<mission_shown.Length; w++) {
							if(mission_shown[w] == 0 && !easy_mission_found && mission_difficulty[w] == 0) {
								mission_shown[w] = 1;
								easy_mission_found = true;
								easy_mission_on = true;
							}
							
							
						
							if(mission_shown[w] == 1 && !hard_mission_found && mission_difficulty[w] == 2) {
								
								//FOUND THE HARD MISSION NOW TURN IT OFF
								
								mission_shown[w] = 0;
								hard_mission_found = true;
							}
						}		
					}

			}
		
		//ENABLE LOCATIONS
		for (int i = 0; i<mission_shown.Length; i++) {
			// Values 1 and 2 both activate the location, so locations must hold an object for
			// every index of mission_shown.
			if(mission_shown[i] == 1 || mission_shown[i] == 2) {
				locations[i].SetActive(true);
				Debug.Log("Displaying location: " + i);
			} else {
				locations[i].SetActive(false);
			}
		}
	}
	
	public IEnumerator GenerateMissions() {
		
		// Being an iterator, this sequence runs only when started as a coroutine, and each later
		// step relies on the state left by the earlier ones.
		GenerateDifficulty();
			for (int i = 0; i<total_location_amount; i++) {
				SelectMissionType(i);
			}
			
			tank_int = 0;
			
			while(tank_int < total_location_amount) {
				tank_template[tank_int] = Random.Range(0,2);
			tank_int++; }
		
		yield return new WaitForSeconds(0.25f); //wait for level var to initialize
			// Everything from here runs at least a quarter second after the coroutine starts, in
			// the order regular missions, boss missions, descriptions, display.
			for (int motion = 0; motion<total_location_amount; motion++) {
				RegularMission(motion);
			}
			
			BossMission(); //generate boss levels
			
			// CreateDescription reads type_mission and clear_type_mission per index, so it comes
			// after mission generation.
			CreateDescription();
			
			DisplayMissions();
	}

}
