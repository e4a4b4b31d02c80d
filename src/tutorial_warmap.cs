/*
 * Plays a timed voice-over tutorial on the war map for first-time players, then grants starter
 * gear. Awake hides both arrows and finds the music player and, if unset, the subtitle label;
 * Start either runs Step_010 or just fades the music up. Step_010 lowers the music, plays four
 * clips in order with localized subtitles, showing each arrow during its clip, then writes
 * equipment into Stuff, saves and reloads war_map.
 */
using UnityEngine;
using System.Collections;

public class tutorial_warmap : MonoBehaviour {
	
	public GameObject music_player;
	
	public GameObject arrow_store;
	public GameObject arrow_loadout;
	
	public AudioClip A_warmap;
	public AudioClip B_store;
	public AudioClip C_loadout;
	public AudioClip D_goodluck;
	
	public UILabel subtitle;
	
	public virtual void  Awake (){
		arrow_store.SetActive(false);
		arrow_loadout.SetActive(false);
		music_player=GameObject.Find("MusicPlayer");
		if(!subtitle) subtitle=GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buttons/Subtitle_Label").GetComponent("UILabel") as UILabel;
	}
	
	public virtual void  Start (){
		// The tutorial runs only when no data_ES2 save key exists and Stuff.skip_tutorial is
		// false.
		if((!PlayerPrefs.HasKey("data_ES2"))&&(!Stuff.skip_tutorial)){
			StartCoroutine(Step_010());
		}else{
			if((Stuff.volume_music==1)&&(!Stuff.ad_showing)) iTween.AudioTo(music_player, 1, 1, 1);
		}
	}
	
	public virtual IEnumerator Step_010 (){
		Stuff.subtitles_on=true;
		if(music_player) iTween.AudioTo(music_player, 0.5f, 1, 1.5f);
		yield return new WaitForSeconds(1);
		audio.clip=A_warmap;
		subtitle.text=Language.Get("TUTORIALMAP_WARMAP");
		Stuff.new_subtitle=true;
		audio.Play();
		// Each wait is a fixed number of seconds rather than read from the clip, so a changed clip
		// needs its wait adjusted.
		yield return new WaitForSeconds(5.4f);
		audio.clip=B_store;
		subtitle.text=Language.Get("TUTORIALMAP_STORE");
		Stuff.new_subtitle=true;
		audio.Play();
		arrow_store.SetActive(true);
		yield return new WaitForSeconds(6.5f);
		arrow_store.SetActive(false);
		audio.clip=C_loadout;
		subtitle.text=Language.Get("TUTORIALMAP_EQUIP");
		Stuff.new_subtitle=true;
		audio.Play();
		arrow_loadout.SetActive(true);
		yield return new WaitForSeconds(3.8f);
		arrow_loadout.SetActive(false);
		audio.clip=D_goodluck;
		subtitle.text=Language.Get("TUTORIALMAP_READY");
		Stuff.new_subtitle=true;
		audio.Play();
		yield return new WaitForSeconds(4);
		if(music_player) iTween.AudioTo(music_player, 1, 1, 3);
		Stuff.weapons_equipped[0]="gun1";
		Stuff.items_list[1]="s0";
		Stuff.weapon_ammo[1]=itemDB.clipsize[1];
		Stuff.items_check[1]="12987";
		Stuff.armor_equipped="arm1";
		Stuff.items_list[36]="qv3";
		Stuff.items_check[36]="4a7";
		Stuff.armor_store_stock[1]=itemDB.maxhitpoints[1];
		Stuff.equip[3]=3; 		Stuff.equip[23]=69;
		Stuff.tech_slot_equipped[14]="equ1";
		Stuff.equip[4]=3; 		Stuff.equip[24]=72;
		Stuff.tech_slot_equipped[15]="equ2";
		Stuff.equip[11]=9; 		Stuff.equip[31]=279;
		// Saving comes before LoadLevel so that the gear set above is stored before the scene
		// reloads.
		MasterSave_ES2.Save();
		Application.LoadLevel("war_map");
	}
}
