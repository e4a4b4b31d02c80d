using UnityEngine;
using System.Collections;

public partial class _Mission_Generator : MonoBehaviour{

	public IEnumerator Start ()
	{
		// get the mission difficulty array set up
		GenerateDifficulty();
		
		// Each location gets its mission type before any description is built, because
		// CreateDescription reads type_mission and clear_type_mission by the same index.
		for( int mission_int = 0; mission_int < total_location_amount; mission_int++){
			SelectMissionType(mission_int);
		}
		
		
		// randomly set up the tank templates
		for( tank_int = 0; tank_int < total_location_amount; tank_int++){
			// Random.Range with ints excludes the upper bound, so each template is 0 or 1.
			tank_template[tank_int] = Random.Range(0, 2);
		}
		
		
		// tiny pause to allow this coroutine to complete
		yield return new WaitForSeconds(0.25f);
		
		// build the missions and display them on screen
		for( int count = 0; count < total_location_amount; count++){
			// Missions are built only after the pause, so everything set up above is already in
			// place.
			RegularMission(count);
		}
		
		// as soon as the regular missions are in place, we need to create the descriptions
		CreateDescription();
		
		// check the unclocked locations and dim the buttons if needed.
		DisplayMissions();
		
		// build the boss mission.
		BossMission();
	}
	
	/// other functions ///
	
	
	
	public void CreateDescription () {
		
		// reset the descript count
		descript_count = 0;
		
		////////////////////////////////////////////////////////////
		/// let's pull out the descriptions: Language Support ////////////////////////
		////////////////////////////////////////////////////////////
		// pulling the part that changes in the description and storing it in a marker, which is what will be pulled away at
		while(descript_count < total_location_amount){	
			
			// Any other clear type leaves temp_clear_type holding the previous location's value.
			var clear_type = clear_type_mission[descript_count];
			if(clear_type == "SNIPER"){
				temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_SNIPER");
			}
			else if (clear_type == "VEHICLE") {
				temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_TANK");
			} 
			else if (clear_type == "AIRCRAFT") {
				temp_clear_type = Language.Get("MISSION_DESCRIP_TARGET_AIRCRAFT");
			}
			
			descript_location_sentence[0] = Language.Get("MISSION_DESCRIP_LOCATION_0");
			descript_location_sentence[1] = Language.Get("MISSION_DESCRIP_LOCATION_1");
			descript_location_sentence[2] = Language.Get("MISSION_DESCRIP_LOCATION_2");
			
			descript_type_wave[0] =	Language.Get("MISSION_DESCRIP_WAVE_0");
			descript_type_wave[1] =	Language.Get("MISSION_DESCRIP_WAVE_1");
			descript_type_wave[2] =	Language.Get("MISSION_DESCRIP_WAVE_2");
			
			
			descript_type_time[0] =	Language.Get("MISSION_DESCRIP_TIME_0");
			descript_type_time[1] =	Language.Get("MISSION_DESCRIP_TIME_1");
			descript_type_time[2] =	Language.Get("MISSION_DESCRIP_TIME_2");
			
			descript_type_clear[0] = Language.Get("MISSION_DESCRIP_CLEAR_0") + "  " + temp_clear_type;
			descript_type_clear[1] = Language.Get("MISSION_DESCRIP_CLEAR_1") + "  " + temp_clear_type;
			descript_type_clear[2] = Language.Get("MISSION_DESCRIP_CLEAR_2") + "  " + temp_clear_type;
			
			descript_type_defend[0] = Language.Get("MISSION_DESCRIP_DEFEND_0");
			descript_type_defend[1] = Language.Get("MISSION_DESCRIP_DEFEND_1");
			descript_type_defend[2] = Language.Get("MISSION_DESCRIP_DEFEND_2");
			
			// The integer Random.Range(0, 3) picks index 0, 1 or 2, matching the three sentence
			// variants.
			decription_mission_a[descript_count] = descript_location_sentence[Random.Range(0, 3) ];
			
			// A type outside these four leaves decription_mission_b at whatever it held before for
			// this index.
			var type = type_mission[descript_count];
			if(type == "WAVE"){
				decription_mission_b[descript_count] = descript_type_wave[Random.Range(0, 3)];
			}
			else if (type == "TIME"){
				decription_mission_b[descript_count] = descript_type_time[Random.Range(0, 3)];
			} 
			else if (type == "CLEAR"){
				decription_mission_b[descript_count] = descript_type_clear[Random.Range(0, 3)];
			} 
			else if (type == "DEFEND"){
				decription_mission_b[descript_count] = descript_type_defend[Random.Range(0, 3)];
			} 
			
			///// difficulty strings
			descript_difficulty[0] = Language.Get("MISSION_DESCRIP_DIFFICULTY_0");
			descript_difficulty[1] =	Language.Get("MISSION_DESCRIP_DIFFICULTY_1");
			descript_difficulty[2] =	Language.Get("MISSION_DESCRIP_DIFFICULTY_2");
			descript_difficulty[3] =	Language.Get("MISSION_DESCRIP_DIFFICULTY_3");
			descript_difficulty[4] =	Language.Get("MISSION_DESCRIP_DIFFICULTY_4");
			
			// Boss entries skip the difficulty lookup entirely and use the warning subtitle
			// instead.
			if(type_mission[descript_count] == "BOSS"){
				decription_mission_all[descript_count] = Language.Get("SUBTITLE_ALERT_WARNING") + "  " + Language.Get("SUBTITLE_APPROACH_BOSS");
			}
			else{
				var difficulty = Stuff.random_difficulties_SAVED[descript_count];
				if(difficulty == 0){
					// Easy missions use difficulty string 0 or 1, since the upper bound 2 is
					// excluded.
					decription_mission_all[descript_count] = decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(0, 2)];
				}
				else if (difficulty == 1){
					
					// med difficulty is random description of difficulty or difficulty
	  				med_description_select = Random.Range(0, 2);
	    
					if (med_description_select == 0)				
					{
						decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count];
					} 
					else 
					{
						decription_mission_all[descript_count] = decription_mission_b[descript_count] + "  " + descript_difficulty[2];
					}
				}
				else if (difficulty == 2){
					// Hard missions use difficulty string 3 or 4, with location, type and
					// difficulty all combined.
					decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count] + "  " + descript_difficulty[Random.Range(3, 5)];
				} 
				else{ // failsafe
					// Any saved difficulty outside 0 to 2 still gets a description, just without a
					// difficulty phrase.
					decription_mission_all[descript_count] = decription_mission_a[descript_count] + "  " + decription_mission_b[descript_count];
				}
			}
			
			///////////////////////////////////////
			// on to the next one...
			descript_count = descript_count + 1;
		}
		
	}
	
	
public void DisplayMissions () {
		
		/// Use the on-off logic to put the missions on screen according the the player's currrent level.
		// 0 = off
		// 1 = on
		// 2 = highlighted
		
		// 0 is for map but greyed out and inoperable. 1 is for normal map mission, 2 is for highlighted map mission.
		
		////////////
		// LEVEL 0 or 1
		if (Stuff.player_level <= 1)
		{
			// Array length sets how many locations the final loop touches; higher levels add
			// entries, for example 7 at level 13 and up.
			mission_shown = new int[] {0, 0, 1, 1};
		}
		///////////////
		// LEVEL 2-5
		else if (Stuff.player_level >= 2 && Stuff.player_level <= 5)
		{
			mission_shown = new int[] {0, 0, 1, 2};
		}
		///////////////
		// LEVEL 6-9
		else if (Stuff.player_level >= 6 && Stuff.player_level <= 9)
		{
			mission_shown = new int[] {0, 0, 1, 1, 2};
		}
		/////////////////
		// LEVEL 10-12
		else if (Stuff.player_level >= 10 && Stuff.player_level <= 12)
		{
			mission_shown = new int[] {0, 0, 1, 1, 1, 2};
		}
		////////////////
		// LEVEL 13-FF
		else if (Stuff.player_level >= 13)
		{
			mission_shown = new int[] {0, 0, 1, 1, 1, 1, 2};
		}
		
		
		
		// reshuffle the mission shown array
		RandFuncs.Shuffle(mission_shown);
		
		
		// After the shuffle, index a is matched against mission_difficulty[a], so
		// mission_difficulty must be at least as long as mission_shown.
		for(var a = 0; a <  (mission_shown).Length; a++){
			if(mission_shown[a] == 1){
				if(mission_difficulty[a] == 0){
					easy_mission_on = true;
				} 
				
				if(mission_difficulty[a] == 2){
					hard_mission_on = true;
				}
			}
		
		}
		
		
		
		//////////////////////////////
		/////// individual abstract level control
		//// locations AFTER the destructor control has been placed
		
		/*
		special level 4 control
		*/
		
		CheckLocation7();
		
		// Equip value 55 unlocks the location early, ahead of the level requirement.
		if (Stuff.player_level >= 4 || Stuff.equip[56] == 55){
			location_4_blocker.SetActive(false);
			
			// added blocker for level 5 location because it was showing up early due to the tutorial override from destructor
			if(Stuff.player_level <= 5){
				// The location is only forced on through level 5; above that, the mission_shown
				// loop alone decides.
				locations[4].SetActive(true);		
			}
		}
		else{
			locations[4].SetActive(false);
			location_4_blocker.SetActive(true);
		}
		
		
		
		/*
		special level 8 control
		*/
		if (Stuff.player_level >= 8 || Stuff.equip[57] == 55)
		{
			location_5_blocker.SetActive(false);
			// added blocker for level 9 location because it was showing up early due to the tutorial override from destructor
			if(Stuff.player_level <= 9){
				locations[5].SetActive(true);		
			}
		}
		else
		{
			locations[5].SetActive(false);
			location_5_blocker.SetActive(true);
		}
		
		
		/*
		special level 12 control
		*/
		if (Stuff.player_level >= 12 || Stuff.equip[58] == 55)
		{
			location_6_blocker.SetActive(false);
			// Unlike locations 4 and 5, this one is forced on only at exactly level 12.
			if(Stuff.player_level == 12){
				locations[6].SetActive(true);	
			}
		}
		else
		{
			locations[6].SetActive(false);
			location_6_blocker.SetActive(true);
		}
		
		
		
		/*
		special level 15 control
		*/
		if (Stuff.player_level >= 15 || Stuff.equip[59] == 55 || Stuff.equip[59] == 26 || Stuff.equip[59] == 25)
		{
			locations[7].SetActive(true);
			location_7_blocker.SetActive(false);
		}
		else
		{
			locations[7].SetActive(false);
			location_7_blocker.SetActive(true);
		}	
		
		////////////////////////
		//	
		//
		// this part is necessary I guess to make sure that all of the "mission_shown" values are properly represented.
		//
		//
		//
		for(var b = 0; b < (mission_shown).Length; b++){
			// Run last so mission_shown overrides the blocker logic above for every index it
			// covers; indices past its length keep the blocker result.
			if(mission_shown[b] == 1 || mission_shown[b] == 2){
				locations[b].SetActive(true);
				mapicon[b].animation.Play(); 
				// Both highlighted (2) and normal (1) entries get their mission text.
				location_missionselector[b].LocationMissionText(b);
			}
			else{
				locations[b].SetActive(false);
			}
		}
		
	}
	
	
	
/// <summary>
/// Keeps location 7 and its blocker in step with the level and the equip 59 state.
/// </summary>
public void CheckLocation7 () {
		
		
		// using the DESTRUCTOR STATE here to manage and regulate placement of the locations at the appropriate state
		
		/*
		special level 15 control
		*/
		if (Stuff.player_level >= 15 || Stuff.equip[59] == 55 || Stuff.equip[59] == 26 || Stuff.equip[59] == 25)
		{
			locations[7].SetActive(true);
			location_7_blocker.SetActive(false);
		}
		else
		{
			
			locations[7].SetActive(false);
			location_7_blocker.SetActive(true);
		}	
	}
	
	
	
}
