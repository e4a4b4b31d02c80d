// Does the engine's part for the war map, and no more: builds the objects the war-map scripts look
// up, runs frames, and prints what the game's own code computed: each location's generated mission
// and description, and the daily bonus given to a player who last played yesterday.
using System;
using System.IO;
using UnityEngine;

// Points PlayerPrefs at a JSON file in the temp folder and deletes that file. This means an
// earlier run's "data_ES2" key and values cannot be loaded into this one.
PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "war-map-example-prefs.json");
File.Delete(PlayerPrefs.FilePath);

// A returning player at level 7, last seen yesterday: the save the war map loads.
Stuff.player_level = 7;
// Stores the day of year of yesterday, as read from UnbiasedTime, and then its check copy. For
// example, day 100 gives equip[2] = 5900.
Stuff.equip[0] = UnbiasedTime.Instance.Now().AddDays(-1).DayOfYear;
Stuff.equip[2] = Stuff.equip[0] * 59;
// Save writes these values and sets "data_ES2". NewPlayer then resets memory to a fresh player, so
// level 7 can only come back through the stored save.
MasterSave_ES2.Save();
Stuff.NewPlayer();

// A null parent leaves the object at the root, because parent?.transform is then null.
GameObject Child(GameObject parent, string name)
{
	var go = new GameObject(name);
	go.transform.parent = parent?.transform;
	return go;
}

// This is assigned inside the Build callback so that the printing loop can read the generator's
// arrays after Run.
_Mission_Generator generator = null;
EngineHost.Build(() =>
{
	Child(null, "Save").AddComponent<load_files_ES2>();

	var map = Child(null, "War_Map");
	generator = map.AddComponent<_Mission_Generator>();
	// Each location index gets its own mapicon with an Animation, and a location_mission that
	// knows its index and the generator.
	for (int i = 0; i < 8; i++)
	{
		var location = Child(map, "location_0" + i);
		generator.locations[i] = location;
		generator.mapicon[i] = Child(location, "mapicon");
		generator.mapicon[i].AddComponent<Animation>();
		var selector = location.AddComponent<location_mission>();
		selector.location_index = i;
		selector.mission_generator = generator;
		selector.description_label = Child(location, "Label_description").AddComponent<UILabel>();
		generator.location_missionselector[i] = selector;
	}
	generator.location_4_blocker = Child(map, "location_04_blocker");
	generator.location_5_blocker = Child(map, "location_05_blocker");
	generator.location_6_blocker = Child(map, "location_06_blocker");
	generator.location_7_blocker = Child(map, "location_07_blocker");

	var bonus = Child(null, "DailyBonus").AddComponent<DailyBonus_control>();
	bonus.dailybonus_panel = Child(bonus.gameObject, "Panel_dailybonus");
	bonus.drag_panel = Child(bonus.dailybonus_panel, "Panel_days");
	bonus.drag_panel_clipping = bonus.drag_panel.AddComponent<UIPanel>();
	for (int i = 0; i < 30; i++) bonus.day_BG[i] = Child(bonus.drag_panel, "day" + (i + 1)).AddComponent<UISlicedSprite>();
	bonus.requiresInternet = Child(bonus.dailybonus_panel, "Label_requires_internet");
	bonus.gift_panel = Child(bonus.dailybonus_panel, "Panel_gift");
	for (int i = 0; i < 6; i++) bonus.gifts[i] = Child(bonus.gift_panel, "gift" + i);
	bonus.gift_icon_obj = Child(bonus.gift_panel, "gift_icon");
	bonus.gift_icon = bonus.gift_icon_obj.AddComponent<UISprite>();
	var money = Child(null, "Money_top_bar");
	bonus.chaChing = money.AddComponent<ChaChing>();
	bonus.chaChing.colorflash = money.AddComponent<TweenColor>();
	// The clip is 44100 mono samples at 44100 Hz, which is one second long.
	money.AddComponent<AudioSource>().clip = AudioClip.Create("cha_ching", 44100, 1, 44100, false);
	bonus.chaChing.money_background = Child(money, "Background");
	bonus.chaChing.money_background.AddComponent<Animation>();
});

// Decodes money from [5] = m * 7 + 15987; for example, 16687 gives 100. This is taken before
// frames run so it can be compared afterwards.
int decodedMoney = (Stuff.mg_bin_array[5] - 15987) / 7;
// Frames run here, so the scripts' Start, Update and coroutines finish their work before anything
// is printed.
EngineHost.Run(1f);

Console.WriteLine("War map for a level " + Stuff.player_level + " player:");
for (int i = 0; i < 8; i++)
{
	var m = generator.missions;
	// For a CLEAR mission, the line also shows the count to clear and its target type.
	Console.WriteLine($"location {i} ({m.level_name[i]}): {(generator.locations[i].activeSelf ? "shown" : "hidden")}, " +
		$"difficulty {Stuff.random_difficulties_SAVED[i]}, {generator.type_mission[i]}" +
		(generator.type_mission[i] == "CLEAR" ? " " + m.clear_total[i] + " " + generator.clear_type_mission[i] : "") +
		$", {m.total_enemies[i]} enemies");
	Console.WriteLine("    " + generator.decription_mission_all[i]);
}
// The gold shown is decoded with (value - 2763) / 13. "saved" reports whether the "data_ES2" key
// exists after the frames have run.
Console.WriteLine($"Daily bonus: day {Stuff.equip[12] + 1} of the streak; money {decodedMoney} -> {(Stuff.mg_bin_array[5] - 15987) / 7}, " +
	$"gold {(Stuff.mg_bin_array[10] - 2763) / 13}; saved: {PlayerPrefs.HasKey("data_ES2")}");
// Prints the script exceptions that EngineHost recorded while the frames ran.
foreach (var e in EngineHost.errors) Console.WriteLine("script error: " + e.Message);
