/*
 * Rewrites a label every frame with the network-verified flag and the static tuning values held in
 * TagMan: version, repair cost, daily and Facebook rewards, gold and per-level reward factors, and
 * enemy health factors. It only reads these values and never changes them.
 */
using UnityEngine;

[System.Serializable]
public class debug_tagmanager_js : MonoBehaviour {

public UILabel thistext = null;

public int tagman_count = 0;

public void Update () {

	// Rebuilt on every Update, so any change to a TagMan value shows up on the next frame. The
	// reward factors are listed in level bands of four, from 1–4 up to 17–20.
	thistext.text = 
		"Stuff.netVerified = " + Stuff.netVerified +
		"\nTagMan.current_version:  " + TagMan.current_version +
		"\nrepair_cost_f:  " + TagMan.repair_cost_f +
		"\ndailybonus_money_adjust:  " + TagMan.dailybonus_money_adjust +
		"\ndailybonus_gold_adjust:  " + TagMan.dailybonus_gold_adjust +
		"\nFB_logreward_money:  " + TagMan.FB_logreward_money +
		"\nFB_logreward_gold:  " + TagMan.FB_logreward_gold +
		"\nFB_invite_reward:  " + TagMan.FB_invite_reward +
		"\nFB_energy_gift:  " + TagMan.FB_energy_gift +
		"\nFB_Like_reward:  " + TagMan.FB_Like_reward +
		"\ngoldreward_med:  " + TagMan.goldreward_med +
		"\ngoldreward_hard:  " + TagMan.goldreward_hard +
		"\ngoldreward_boss:  " + TagMan.goldreward_boss +
		"\nreward_money_f_L1_4:  " + TagMan.reward_money_f_L1_4 +
		"\nreward_money_f_L5_8:  " + TagMan.reward_money_f_L5_8 +
		"\nreward_money_f_L9_12:  " + TagMan.reward_money_f_L9_12 +
		"\nreward_money_f_L13_16:  " + TagMan.reward_money_f_L13_16 +
		"\nreward_money_f_L17_20:  " + TagMan.reward_money_f_L17_20 + 
		"\nreward_xp_f_L1_4:  " + TagMan.reward_xp_f_L1_4 +
		"\nreward_xp_f_L5_8:  " + TagMan.reward_xp_f_L5_8 +
		"\nreward_xp_f_L9_12:  " + TagMan.reward_xp_f_L9_12 +
		"\nreward_xp_f_L13_16:  " + TagMan.reward_xp_f_L13_16 +
		"\nreward_xp_f_L17_20:  " + TagMan.reward_xp_f_L17_20 +
		"\ninfantry_health_factor:  " + TagMan.infantry_health_factor +
		"\ntank_health_factor:  " + TagMan.tank_health_factor +
		"\naircraft_health_factor:  " + TagMan.aircraft_health_factor +
		"\nsniper_health_factor:  " + TagMan.sniper_health_factor;

}



}
