/*
 * Runs a rewarded-video panel. Every half second, CheckForVideo shows or hides the video button
 * and its groups based on internet reachability and the stored ad view count. Each frame, Update
 * watches the shared vungle_step and video_ad_started flags. Step 2 is not set here; this script
 * only reacts to it. When step 2 is reached with an ad started, it rolls a prize, grants
 * equipment, one gold bar or level-scaled money into the shared Stuff arrays, shows the panel,
 * plays this object's audio and writes step 4.
 */
using System;
using UnityEngine;

[Serializable]
public class Video_control_OLD : MonoBehaviour
{
	public GameObject video_ad_panel;
	public GameObject vungle_button;
	public GameObject group_ON;
	public GameObject group_OFF;
	public int random_selected_item;
	public int selected_tier;
	public int equip_select;
	public UISprite equip_sprite;
	public UISprite currency_sprite;
	public UILabel amount_label;
	public int amount_reward;
	public GameObject equip_sprite_obj;
	public GameObject currency_sprite_obj;
	public UILabel no_video_descrip;
	public int memory;
	public int memory_money;
	public string network_on;

	public virtual void Awake() {  }

	public virtual void Start() => InvokeRepeating("CheckForVideo", 0.1f, 0.5f);

	public virtual void CheckForVideo()
	{
		// The reachability enum is turned into its member name, so the test compares against the
		// text NotReachable.
		network_on = "" + Application.internetReachability;
		if (network_on == "NotReachable")
		{
			vungle_button.SetActive(false);
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
		}
		else if (Stuff.ad_view_count >= 2)
		{
			// From two viewed ads on, the button stays hidden and the no-video text shows.
			// SelectPrize raises the count.
			vungle_button.SetActive(false);
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
		}
		else
		{
			vungle_button.SetActive(true);
			group_ON.SetActive(true);
			group_OFF.SetActive(false);
		}
	}

	public virtual void Update()
	{
		if (Stuff.vungle_step == 2 && Stuff.video_ad_started)
		{
			// Update runs every frame while the step stays 2, so the flag is cleared before
			// SelectPrize; this grants exactly one reward per started ad. SelectPrize also moves
			// the step to 3.
			Stuff.video_ad_started = false;
			SelectPrize();
		}
	}

	public virtual void SelectPrize()
	{
		Stuff.vungle_step = 3;
		// The exclusive upper bound grows with session views. With 0 views the roll is 0 to 3;
		// with 3 views it is 0 to 9. Only 0 (equipment) and 1 (gold) are special, so more views
		// make money the likelier prize.
		random_selected_item = UnityEngine.Random.Range(0, 4 + Stuff.session_video_views * 2);
		Stuff.ad_view_count++;
		Stuff.session_video_views++;
		// Session views run 0, 1, 2, 3 and then back to 0, so the bound cycles through 4, 6, 8 and
		// 10.
		if (Stuff.session_video_views > 3)
			Stuff.session_video_views = 0;
		AwardPrize();
	}

	public virtual void AwardPrize()
	{
		if (random_selected_item == 0)
		{
			// Tier 0, a one-in-four chance, picks equip_select 5 to 7 unless videoad_provider is
			// 2. Every other case picks 0 to 4, because the int upper bound is exclusive.
			selected_tier = UnityEngine.Random.Range(0, 4);
			if (selected_tier == 0 && Stuff.videoad_provider != 2)
				equip_select = UnityEngine.Random.Range(5, 8);
			else
				equip_select = UnityEngine.Random.Range(0, 5);
			equip_sprite_obj.SetActive(true);
			currency_sprite_obj.SetActive(false);
			amount_label.text = string.Empty;
			if (equip_select == 0)
			{
				// Each branch raises a count and rewrites the slot 20 higher as that count times
				// the higher slot's index. For example, equip[3] going to 2 sets equip[23] to 46.
				Stuff.equip[3] += 1;
				Stuff.equip[23] = Stuff.equip[3] * 23;
				equip_sprite.spriteName = "equ1";
				equip_sprite_obj.transform.localScale = new Vector2(330f, 194f) * 0.8f;
			}
			else if (equip_select == 1)
			{
				Stuff.equip[4] += 1;
				Stuff.equip[24] = Stuff.equip[4] * 24;
				equip_sprite.spriteName = "equ2";
				equip_sprite_obj.transform.localScale = new Vector2(103f, 256f) * 0.8f;
			}
			else if (equip_select == 2)
			{
				Stuff.equip[5] += 1;
				Stuff.equip[25] = Stuff.equip[5] * 25;
				equip_sprite.spriteName = "equ3";
				equip_sprite_obj.transform.localScale = new Vector2(172f, 275f) * 0.8f;
			}
			else if (equip_select == 3)
			{
				Stuff.equip[7] += 1;
				Stuff.equip[27] = Stuff.equip[7] * 27;
				equip_sprite.spriteName = "equ5";
				equip_sprite_obj.transform.localScale = new Vector2(284f, 165f) * 0.8f;
			}
			else if (equip_select == 4)
			{
				Stuff.equip[9] += 1;
				Stuff.equip[29] = Stuff.equip[9] * 29;
				equip_sprite.spriteName = "equ7";
				equip_sprite_obj.transform.localScale = new Vector2(216f, 318f) * 0.8f;
			}
			else if (equip_select == 5)
			{
				Stuff.equip[6] += 1;
				Stuff.equip[26] = Stuff.equip[6] * 26;
				equip_sprite.spriteName = "equ4";
				equip_sprite_obj.transform.localScale = new Vector2(356f, 158f) * 0.8f;
			}
			else if (equip_select == 6)
			{
				Stuff.equip[10] += 1;
				Stuff.equip[30] = Stuff.equip[10] * 30;
				equip_sprite.spriteName = "equ8";
				equip_sprite_obj.transform.localScale = new Vector2(216f, 318f) * 0.8f;
			}
			else if (equip_select == 7)
			{
				Stuff.equip[8] += 1;
				Stuff.equip[28] = Stuff.equip[8] * 28;
				equip_sprite.spriteName = "equ6";
				equip_sprite_obj.transform.localScale = new Vector2(387f, 138f) * 0.8f;
			}
		}
		else if (random_selected_item == 1)
		{
			equip_sprite_obj.SetActive(false);
			currency_sprite_obj.SetActive(true);
			currency_sprite.spriteName = "gold_bars_icon_A";
			// The gold prize is always one bar.
			amount_reward = 1;
			if (amount_reward > 1)
				amount_reward = 1;
			amount_label.text = "" + amount_reward;
			// Slot 7 is saved first because it is overwritten before slot 10 is rebuilt from it.
			// The new slot 7 comes from the old slot 10, and the new slot 10 from the old slot 7,
			// each with the reward added. Player slot 11 gets the value computed from slot 10 plus
			// the reward.
			memory = Stuff.mg_bin_array[7];
			Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 + amount_reward;
			Stuff.mg_bin_array[7] = ((Stuff.mg_bin_array[10] - 2763) / 13 + amount_reward + 1457) * 6;
			Stuff.mg_bin_array[10] = (memory / 6 - 1457 + amount_reward) * 13 + 2763;
		}
		else
		{
			equip_sprite_obj.SetActive(false);
			currency_sprite_obj.SetActive(true);
			currency_sprite.spriteName = "money_icon_A";
			// Money is ten times a roll from 4 to 6 times player_level (upper bound exclusive),
			// clamped to 75..2000. At level 5 the roll is 20 to 29, which gives 200 to 290.
			amount_reward = 10 * UnityEngine.Random.Range(Stuff.player_level * 4, Stuff.player_level * 6);
			if (amount_reward > 2000)
				amount_reward = 2000;
			if (amount_reward < 75)
				amount_reward = 75;
			amount_label.text = "" + amount_reward;
			// This is the same paired rewrite as the gold branch, using slots 4 and 5 and player
			// slot 10.
			memory_money = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 + amount_reward;
			Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 + amount_reward + 1283) * 9;
			Stuff.mg_bin_array[5] = (memory_money / 9 - 1283 + amount_reward) * 7 + 15987;
		}
		// Shows the result by moving the panel to the origin at z -45, then plays this object's
		// audio and sets step 4.
		video_ad_panel.transform.localPosition = new Vector3(0f, 0f, -45f);
		audio.Play();
		Stuff.vungle_step = 4;
	}
}
