using System.Globalization;
using UnityEngine;

/// <summary>
/// Saves the player's lasting state to PlayerPrefs: one key per value, arrays joined with '|'.
/// Walk() is the one list of what is kept; MasterLoad_ES2 reads back through the same walk.
/// </summary>
[System.Serializable]
public class MasterSave_ES2 {

	public static void Save () {
		Walk(true);
		// Marks that a save exists (tested by the title flow, daily bonus, music and map tutorial).
		PlayerPrefs.SetInt("data_ES2", 1);
	}

	/// <summary>
	/// Writes every kept value (save) or reads each one back whose key exists (load). Arrays are
	/// filled in place, so their sizes stay as Stuff made them.
	/// </summary>
	public static void Walk (bool save) {
		Keep("items_list", Stuff.items_list, save);
		Keep("items_check", Stuff.items_check, save);
		Keep("weapons_equipped", Stuff.weapons_equipped, save);
		Stuff.armor_equipped = Keep("armor_equipped", Stuff.armor_equipped, save);
		Stuff.helmet_equipped = Keep("helmet_equipped", Stuff.helmet_equipped, save);
		Keep("tech_slot_equipped", Stuff.tech_slot_equipped, save);
		Keep("locked_slots", Stuff.locked_slots, save);
		Keep("weapon_ammo", Stuff.weapon_ammo, save);
		Keep("armor_store_stock", Stuff.armor_store_stock, save);
		Keep("equip", Stuff.equip, save);
		Keep("mg_bin_array", Stuff.mg_bin_array, save);
		Keep("mg_player_array", Stuff.mg_player_array, save);
		Stuff.player_level = Keep("player_level", Stuff.player_level, save);
		Keep("random_difficulties_SAVED", Stuff.random_difficulties_SAVED, save);
	}

	static string Keep (string key, string value, bool save) {
		if (save)
			PlayerPrefs.SetString(key, value);
		else if (PlayerPrefs.HasKey(key))
			value = PlayerPrefs.GetString(key);
		return value;
	}

	static int Keep (string key, int value, bool save) {
		if (save)
			PlayerPrefs.SetInt(key, value);
		else if (PlayerPrefs.HasKey(key))
			value = PlayerPrefs.GetInt(key);
		return value;
	}

	static void Keep (string key, string[] values, bool save) {
		string[] parts = Keep(key, values, save, v => v);
		for (int i = 0; parts != null && i < parts.Length && i < values.Length; i++)
			values[i] = parts[i];
	}

	static void Keep (string key, int[] values, bool save) {
		string[] parts = Keep(key, values, save, v => v.ToString(CultureInfo.InvariantCulture));
		for (int i = 0; parts != null && i < parts.Length && i < values.Length; i++)
			values[i] = int.Parse(parts[i], CultureInfo.InvariantCulture);
	}

	static void Keep (string key, float[] values, bool save) {
		string[] parts = Keep(key, values, save, v => v.ToString("R", CultureInfo.InvariantCulture));
		for (int i = 0; parts != null && i < parts.Length && i < values.Length; i++)
			values[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
	}

	// Saves the array as one joined string, or returns the stored parts on load (null if none).
	static string[] Keep<T> (string key, T[] values, bool save, System.Func<T, string> format) {
		if (save) {
			string[] parts = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				parts[i] = format(values[i]);
			PlayerPrefs.SetString(key, string.Join("|", parts));
			return null;
		}
		if (!PlayerPrefs.HasKey(key))
			return null;
		return PlayerPrefs.GetString(key).Split('|');
	}
}
