/*
 * Holds all of the game's shared state in static fields that every script reads and writes
 * directly. NewPlayer is the only place that gives each field its starting value. The fields in
 * the lasting block are the ones MasterSave_ES2 walks. Their arrays are sized here, and loading
 * fills them in place, so these sizes limit how much of a save can come back. Money and gold are
 * never stored as plain numbers. Each is kept twice under two different linear formulas, and a
 * fresh player holds those formulas applied to zero.
 */
using UnityEngine;

/// <summary>
/// The game's shared state, read and written by the scripts as static fields. The new-player
/// values live in NewPlayer() only; the static constructor calls it, so a fresh start and a reset
/// agree.
/// </summary>
[System.Serializable]
public class Stuff {

	// ---- lasting player state (MasterSave_ES2 / MasterLoad_ES2) ----

	// Counters and their check copies, e.g. equip[1] = (money + 1287) * 3, equip[2] = equip[0] * 59,
	// equip[14] = equip[12] * 21 + 37, equip[11] energy with equip[31] = equip[11] * 31.
	public static int[] equip;
	// Encoded balances: money in [4] = (m + 1283) * 9 and [5] = m * 7 + 15987, gold in
	// [7] = (g + 1457) * 6 and [10] = g * 13 + 2763.
	public static int[] mg_bin_array;
	// [0] is the player's points total; [10] and [11] the money and gold left after a purchase.
	public static int[] mg_player_array;
	// Upgrade tier per item ("s0".."s4", "5mi", "qv3", "b8l", ...) and its check string.
	public static string[] items_list;
	/// <summary>
	/// Has the same 75 slots as items_list and is reset to "" along with it.
	/// </summary>
	public static string[] items_check;
	/// <summary>
	/// Two weapon slots, both "000" for a fresh player.
	/// </summary>
	public static string[] weapons_equipped;
	/// <summary>
	/// The single-string values go through Keep's string overload, so a load replaces the field
	/// itself rather than filling an existing array.
	/// </summary>
	public static string armor_equipped;
	public static string helmet_equipped;
	/// <summary>
	/// There are 16 slots, and NewPlayer starts every one with the same fixed string.
	/// </summary>
	public static string[] tech_slot_equipped;
	public static string[] locked_slots;
	/// <summary>
	/// There are 75 ammo counts, one per slot of items_list.
	/// </summary>
	public static int[] weapon_ammo;
	// Armour hitpoints left, armour 1-13 at index 1-13 and helmets at index 14-26.
	public static float[] armor_store_stock;
	public static int player_level;
	// One difficulty per war-map location.
	public static int[] random_difficulties_SAVED;
	/// <summary>
	/// MasterSave_ES2.Walk does not touch this array, so it is not saved and starts empty after
	/// every reset.
	/// </summary>
	public static string[] rewarded_invites;

	// ---- settings ----
	public static string current_language;
	/// <summary>
	/// Every language_has_changed flag starts false, and current_language starts as "EN".
	/// </summary>
	public static bool user_changed_language;
	public static bool language_has_changed;
	public static bool language_has_changed_mapicons;
	public static bool language_has_changed_equip;
	public static bool language_has_changed_missiondescrip;
	public static bool language_has_changed_dailydescrip;
	/// <summary>
	/// Music volume starts at 1 in both its float and int forms; subtitles start on with
	/// subtitle_INT at 1.
	/// </summary>
	public static float volume_music;
	public static int volume_music_INT;
	public static int subtitle_INT;
	public static bool subtitles_on;
	public static bool new_subtitle;

	// ---- menus and store ----
	public static string netVerified;
	public static string current_button;
	public static bool switched_button;
	public static string store_back_button;
	public static bool back_button_set;
	public static string store_category;
	public static string selected_item;
	public static int recommended_weapon;
	public static string inventory_slot;
	public static string inventory_item;
	public static bool inventory_item_selected;
	public static bool inventory_button_clicked;
	public static bool equip_purchase;
	public static int animate_star;
	// Encoded prices of the item being bought, read by the buy scripts.
	public static int item_bin;
	public static int item_aws;
	public static int item_lux;
	public static int item_na;
	public static bool bank_shown;
	public static bool IAP_in_progress;
	public static bool is_LevelUp;
	public static bool showing_DailyBonus;
	public static bool showed_internet_note;
	public static string formatted_timewait;
	public static bool energy_rewarded;
	public static bool just_played_mission;
	public static bool skip_tutorial;
	public static bool warmap_loaded;
	public static bool just_booted_up;
	public static bool can_exit_safely;
	public static bool exitbutton_pushed;
	public static bool paused;

	// ---- ads, house ads, online services ----
	public static int selected_house_ad;
	public static bool there_is_new_game;
	public static string housead_panel;
	public static string housead_exit;
	public static bool ad_showing;
	public static int ad_view_count;
	public static int show_ad_counter;
	public static int session_video_views;
	public static bool video_ad_started;
	public static int vungle_step;
	public static int videoad_provider;
	public static bool supersonic_initialized;
	public static bool video_revive;
	public static bool video_mission_helper;
	public static bool video_repair_armor;
	public static bool vidrepair_armor_complete;
	public static bool tapjoy_OFF_buffer;
	public static bool tapjoy_queried;
	public static int tapjoy_award;
	public static bool GPGS_initialized;
	public static bool GPGS_loggedin;
	public static bool startup_cloud_checked;
	public static bool cloud_sync_notice;

	// ---- debug read-outs ----
	public static string debug;
	public static string debug_tapjoy;
	/// <summary>
	/// Debug values start at zero or "".
	/// </summary>
	public static long debug_unbiasedTimerEndTimestamp;
	public static double debug_unbiasedRemaining;
	public static double debug_totalseconds;

	// ---- the mission being played ----
	public static string location;
	/// <summary>
	/// When no mission is running, this holds "none", as do clear_type, approach_type and
	/// mission_helper. The spawners compare mission_type with "DEFEND" and clear_type with
	/// "SNIPER".
	/// </summary>
	public static string mission_type;
	public static string clear_type;
	/// <summary>
	/// When clear_type is "SNIPER", SniperSpawner_script uses this as its cap on spawned snipers.
	/// Otherwise that cap is 100.
	/// </summary>
	public static int clear_total;
	/// <summary>
	/// InfantrySpawner_script moves this from "none" to "soldier" and sets enemy_approaching at the
	/// same time. It does so only while radio_busy is false and the mission is not "DEFEND".
	/// </summary>
	public static string approach_type;
	public static bool enemy_approaching;
	public static bool radio_busy;
	public static string mission_helper;
	public static bool mission_helper_active;
	public static bool barrier_fusion_used;
	public static bool unlimited_ammo_used;
	/// <summary>
	/// While this is true, neither spawner spawns.
	/// </summary>
	public static bool mission_complete;
	public static bool mission_failed;
	public static bool level_done_playing;
	public static bool exit_mission;
	public static bool restart_currentmission;
	/// <summary>
	/// Both spawners add to total_enemy_spawns and stop once it reaches total_enemies.
	/// Tutorial_Control sets a total of 6.
	/// </summary>
	public static int total_enemies;
	public static int total_enemy_spawns;
	/// <summary>
	/// These are the per-spawner caps on enemies on screen. A spawner that reaches its cap waits
	/// its full delay again.
	/// </summary>
	public static int infantry_onscreen;
	public static int snipers_onscreen;
	public static int vehicles_onscreen;
	public static int aircraft_onscreen;
	public static float vehicle_wait_time;
	/// <summary>
	/// Vehicle references are cleared to null on every reset.
	/// </summary>
	public static GameObject vehicle_1;
	public static GameObject vehicle_2;
	public static GameObject vehicle_3;
	public static bool sniper_on_roof;
	public static bool take_out_aircraft;
	public static int defend_kills;
	public static int level_kills;
	public static int level_headshots;
	public static int level_sniper_kills;
	public static int level_vehicle_kills;
	public static int level_xp;
	public static int level_money_earned;

	/// <summary>
	/// This runs before the first use of any Stuff member, so the arrays already exist when a
	/// script writes into them, for example equip[0].
	/// </summary>
	static Stuff () {
		NewPlayer();
	}

	/// <summary>
	/// Puts every field back to the state of a player who has never played: zero money and gold
	/// in their encoded form, nothing owned or equipped, level 1.
	/// </summary>
	public static void NewPlayer () {
		equip = new int[60];
		// This is the check copy for zero money: (0 + 1287) * 3 = 3861.
		equip[1] = (0 + 1287) * 3;
		// Here equip[12] is 0 in the new array, so equip[14] = 0 * 21 + 37 = 37. This line must
		// come after the array is allocated.
		equip[14] = equip[12] * 21 + 37;
		mg_bin_array = new int[11];
		// For zero money and gold: [4] = 1283 * 9 = 11547, [5] = 15987, [7] = 1457 * 6 = 8742,
		// [10] = 2763. The array has 11 slots so that index 10 exists.
		mg_bin_array[4] = (0 + 1283) * 9;
		mg_bin_array[5] = 0 * 7 + 15987;
		mg_bin_array[7] = (0 + 1457) * 6;
		mg_bin_array[10] = 0 * 13 + 2763;
		// There are 12 slots so that indices 10 and 11, which hold money and gold after a
		// purchase, exist.
		mg_player_array = new int[12];
		// Every slot starts as "" rather than null.
		items_list = Filled(75, "");
		items_check = Filled(75, "");
		weapons_equipped = new string[] { "000", "000" };
		armor_equipped = "0";
		helmet_equipped = "0";
		tech_slot_equipped = Filled(16, "00975321");
		locked_slots = Filled(9, "");
		weapon_ammo = new int[75];
		// There are 27 slots: index 0, armour 1-13, and helmets 14-26.
		armor_store_stock = new float[27];
		player_level = 1;
		// Eight difficulties, one per war-map location, all starting at 0.
		random_difficulties_SAVED = new int[8];
		rewarded_invites = new string[0];

		current_language = "EN";
		user_changed_language = false;
		language_has_changed = false;
		language_has_changed_mapicons = false;
		language_has_changed_equip = false;
		language_has_changed_missiondescrip = false;
		language_has_changed_dailydescrip = false;
		volume_music = 1;
		volume_music_INT = 1;
		subtitle_INT = 1;
		subtitles_on = true;
		new_subtitle = false;

		netVerified = "";
		current_button = "";
		switched_button = false;
		store_back_button = "";
		back_button_set = false;
		store_category = "";
		selected_item = "";
		recommended_weapon = 0;
		inventory_slot = "";
		inventory_item = "";
		inventory_item_selected = false;
		inventory_button_clicked = false;
		equip_purchase = false;
		animate_star = 0;
		item_bin = 0;
		item_aws = 0;
		item_lux = 0;
		item_na = 0;
		bank_shown = false;
		IAP_in_progress = false;
		is_LevelUp = false;
		showing_DailyBonus = false;
		showed_internet_note = false;
		formatted_timewait = "";
		energy_rewarded = false;
		just_played_mission = false;
		skip_tutorial = false;
		warmap_loaded = false;
		just_booted_up = false;
		can_exit_safely = false;
		exitbutton_pushed = false;
		paused = false;

		selected_house_ad = 0;
		there_is_new_game = false;
		housead_panel = "";
		housead_exit = "";
		ad_showing = false;
		ad_view_count = 0;
		show_ad_counter = 0;
		session_video_views = 0;
		video_ad_started = false;
		vungle_step = 0;
		videoad_provider = 0;
		supersonic_initialized = false;
		video_revive = false;
		video_mission_helper = false;
		video_repair_armor = false;
		vidrepair_armor_complete = false;
		tapjoy_OFF_buffer = false;
		tapjoy_queried = false;
		tapjoy_award = 0;
		GPGS_initialized = false;
		GPGS_loggedin = false;
		startup_cloud_checked = false;
		cloud_sync_notice = false;

		debug = "";
		debug_tapjoy = "";
		debug_unbiasedTimerEndTimestamp = 0;
		debug_unbiasedRemaining = 0;
		debug_totalseconds = 0;

		location = "";
		mission_type = "none";
		clear_type = "none";
		clear_total = 0;
		approach_type = "none";
		enemy_approaching = false;
		radio_busy = false;
		mission_helper = "none";
		mission_helper_active = false;
		barrier_fusion_used = false;
		unlimited_ammo_used = false;
		mission_complete = false;
		mission_failed = false;
		level_done_playing = false;
		exit_mission = false;
		restart_currentmission = false;
		total_enemies = 0;
		total_enemy_spawns = 0;
		infantry_onscreen = 0;
		snipers_onscreen = 0;
		vehicles_onscreen = 0;
		aircraft_onscreen = 0;
		// This is 6, the same wait Tutorial_Control sets.
		vehicle_wait_time = 6;
		vehicle_1 = null;
		vehicle_2 = null;
		vehicle_3 = null;
		sniper_on_roof = false;
		take_out_aircraft = false;
		defend_kills = 0;
		level_kills = 0;
		level_headshots = 0;
		level_sniper_kills = 0;
		level_vehicle_kills = 0;
		level_xp = 0;
		level_money_earned = 0;
	}

	/// <summary>
	/// Builds an array of the given size with every slot set to value. A size of 0 gives an empty
	/// array.
	/// </summary>
	static string[] Filled (int size, string value) {
		string[] a = new string[size];
		for (int i = 0; i < size; i++)
			a[i] = value;
		return a;
	}
}
