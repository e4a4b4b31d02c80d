/// <summary>
/// Tunable values for balancing and rewards, with working defaults: every factor is 1 and the
/// running version equals the current one, so no update is asked for.
/// </summary>
[System.Serializable]
public class TagMan {

	// Versions: check_version_js shows the update panel when current_version > this_version.
	public static int current_version = 1;
	public static int this_version = 1;

	// Enemy hitpoint multipliers; tanks and snipers clamp theirs to 0.5 - 3.
	public static float infantry_health_factor = 1f;
	public static float sniper_health_factor = 1f;
	public static float tank_health_factor = 1f;
	public static float aircraft_health_factor = 1f;

	// Facebook rewards.
	public static int FB_logreward_money = 500;
	public static int FB_logreward_gold = 5;
	public static int FB_invite_reward = 2;
	public static int FB_energy_gift = 1;
	public static int FB_Like_reward = 5;

	// Gold for finishing a mission of each difficulty.
	public static int goldreward_med = 1;
	public static int goldreward_hard = 2;
	public static int goldreward_boss = 5;

	// Mission reward multipliers by player level band.
	public static float reward_money_f_L1_4 = 1f;
	public static float reward_money_f_L5_8 = 1f;
	public static float reward_money_f_L9_12 = 1f;
	public static float reward_money_f_L13_16 = 1f;
	public static float reward_money_f_L17_20 = 1f;
	public static float reward_xp_f_L1_4 = 1f;
	public static float reward_xp_f_L5_8 = 1f;
	public static float reward_xp_f_L9_12 = 1f;
	public static float reward_xp_f_L13_16 = 1f;
	public static float reward_xp_f_L17_20 = 1f;

	// Price and daily bonus multipliers.
	public static float repair_cost_f = 1f;
	public static float dailybonus_money_adjust = 1f;
	public static float dailybonus_gold_adjust = 1f;
}
