/*
 * Tests the war map mission generators and starting a mission. WarMap builds a generator with
 * eight location buttons, map icons and four blockers; the gold shop tests reuse it. The generator
 * fills in missions after a short run. Which locations show depends on player level and on
 * locations bought early, which the equip slots set to 55. Clicking a shown location copies its
 * mission into static state, then loads the preloader, the loader and finally the location's
 * level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTest : SceneTest
{
	// the war map: the generator, eight location buttons (label, map icon), four blockers
	internal static _Mission_Generator WarMap()
	{
		_Mission_Generator mg = null;
		Build(() =>
		{
			mg = Add<_Mission_Generator>("Map/_Mission_Generator");
			for (int i = 0; i < 8; i++)
			{
				var lm = mg.location_missionselector[i] = Add<location_mission>("Map/location_" + i);
				lm.location_index = i;
				lm.mission_generator = mg;
				lm.description_label = Add<UILabel>("Map/location_" + i + "/Label");
				mg.locations[i] = lm.gameObject;
				mg.mapicon[i] = Obj("Map/location_" + i + "/icon", typeof(Animation));
			}
			mg.location_4_blocker = Obj("Map/location_04_blocker");
			mg.location_5_blocker = Obj("Map/location_05_blocker");
			mg.location_6_blocker = Obj("Map/location_06_blocker");
			mg.location_7_blocker = Obj("Map/location_07_blocker");
		});
		return mg;
	}

	[Fact]
	public void GeneratorGivesEveryLocationAMissionAndShowsThoseOfTheLevel()
	{
		Language.SwitchLanguage("DE");
		// Every piece of a mission description must appear after an "=" in the German file, so the
		// text comes from that table.
		var de = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Languages", "DE.txt"));
		Stuff.player_level = 6;
		// 55 in slot 57 marks location 5 as bought early.
		Stuff.equip[57] = 55;
		var mg = WarMap();
		EngineHost.Run(0.3f);
		for (int i = 0; i < 8; i++)
		{
			Assert.InRange(Stuff.random_difficulties_SAVED[i], 0, 2);
			Assert.Contains(mg.type_mission[i], new[] { "WAVE", "TIME", "CLEAR", "DEFEND", "BOSS" });
			// Descriptions join their pieces with two spaces, so splitting on two spaces gives the
			// pieces back.
			Assert.All(mg.decription_mission_all[i].Split("  "), p => Assert.Contains("=" + p, de));
			if (mg.locations[i].activeSelf)
				Assert.Equal(mg.decription_mission_all[i], mg.location_missionselector[i].description_label.text);
		}
		// level 6: three of locations 0-4, location 5 bought early, 6 and 7 behind their blockers
		Assert.Equal(3, mg.locations.Take(5).Count(l => l.activeSelf));
		Assert.Equal(new[] { true, false, false }, mg.locations.Skip(5).Select(l => l.activeSelf));
		Assert.Equal(new[] { false, true, true }, new[] { mg.location_5_blocker, mg.location_6_blocker, mg.location_7_blocker }.Select(b => b.activeSelf));
		int boss = Array.IndexOf(mg.type_mission, "BOSS");
		// There is exactly one boss mission; it is on a shown location at difficulty 2.
		Assert.Single(mg.type_mission, "BOSS");
		Assert.True(mg.locations[boss].activeSelf && Stuff.random_difficulties_SAVED[boss] == 2);
		Assert.StartsWith("Achtung!", mg.location_missionselector[boss].description_label.text);
	}

	[Fact]
	public void OtherGeneratorShowsOpenLocationsWithOneBoss()
	{
		// 55 in slot 59 marks location 7 as bought early.
		Stuff.equip[59] = 55;
		var gen = Add<The_Mission_Generator>("Map/generator");
		for (int i = 0; i < 8; i++) gen.locations[i] = Obj("Map/location_" + i);
		EngineHost.Run(0.3f);
		var shown = Enumerable.Range(0, 8).Where(i => gen.locations[i].activeSelf).ToList();
		// level 1: three of locations 0-3 (one rests) and location 7 bought early
		Assert.Equal(4, shown.Count);
		Assert.Contains(7, shown);
		Assert.Single(gen.type_mission, "BOSS");
		Assert.Contains(Array.IndexOf(gen.type_mission, "BOSS"), shown);
	}

	[Fact]
	public void PickedLocationStartsItsMission()
	{
		var loaded = new List<string>();
		EngineHost.LevelBuilder = n =>
		{
			loaded.Add(n);
			if (n == "mission_preloader") Obj("preloader", typeof(mission_preloader));
			if (n == "mission_loader") Obj("loader", typeof(mission_loader_script));
		};
		// Seed 6 makes the first shown location a CLEAR mission.
		UnityEngine.Random.InitState(6);	// the first location shown has a CLEAR mission
		var mg = WarMap();
		UnityEngine.Object.DontDestroyOnLoad(Obj("_SuperSpawner"));
		EngineHost.Click(mg.locations[0]);
		// A click before the generator has run loads nothing.
		Assert.Empty(loaded);	// missions not built yet
		EngineHost.Run(0.3f);
		int i = Array.FindIndex(mg.locations, l => l.activeSelf);
		EngineHost.Click(mg.locations[i]);
		// Clicking copies the location's level name, mission type, clear type and counts into
		// Stuff.
		Assert.Equal((mission_rules.level_names[i], mg.type_mission[i], mg.clear_type_mission[i], mg.missions.clear_total[i], mg.missions.total_enemies[i]),
			(Stuff.location, Stuff.mission_type, Stuff.clear_type, Stuff.clear_total, Stuff.total_enemies));
		EngineHost.Frame();
		EngineHost.Frame();
		// Two frames load the preloader, then the loader, and _SuperSpawner is removed even though
		// it was kept across loads.
		Assert.Equal(new[] { "mission_preloader", "mission_loader" }, loaded);
		Assert.Null(GameObject.Find("_SuperSpawner"));
		EngineHost.Run(4.9f);
		Assert.Equal(2, loaded.Count);
		EngineHost.Run(0.2f);
		// The location's own level loads after about five seconds, not before.
		Assert.Equal(Stuff.location, loaded.Last());
	}
}
