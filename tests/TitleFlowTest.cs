/*
 * Runs the boot screens while LevelBuilder records each level load. The title object carries the
 * loading, ads, energy-bar and level-switch components together. Without a save, it sets up a new
 * player and loads the tutorial. With a save, the splash leads to the title and then to the war
 * map, and an update panel on screen halts the flow.
 */
using UnityEngine;
using Xunit;

public class TitleFlowTest : SceneTest
{
	static GameObject BuildTitle() =>
		Obj("Title", typeof(load_files_ES2), typeof(ads_init_general), typeof(energybar_meter), typeof(load_warmap_screen));

	[Fact]
	public void WithoutSaveGivesGun1AndLoadsTutorial()
	{
		string loaded = null;
		EngineHost.LevelBuilder = n => loaded = n;
		Build(() => BuildTitle());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		// By 2.6 s the network state is recorded and the new player has gun1 with a full clip, but
		// no level has loaded yet; by 5.1 s the tutorial has.
		EngineHost.Run(2.6f);
		Assert.Equal("ReachableViaCarrierDataNetwork", Stuff.netVerified);
		Assert.Null(loaded);
		Assert.Equal("gun1", Stuff.weapons_equipped[0]);
		Assert.Equal(itemDB.clipsize[1], Stuff.weapon_ammo[1]);
		EngineHost.Run(2.5f);
		Assert.Equal("tutorial", loaded);
	}

	[Fact]
	public void WithSaveSplashLeadsThroughTitleToWarMapWithTheSaveLoaded()
	{
		Stuff.weapons_equipped[0] = "gun7";
		MasterSave_ES2.Save();
		Stuff.NewPlayer();
		string loaded = null;
		EngineHost.LevelBuilder = n => { loaded = n; if (n == "title_screen") BuildTitle(); };
		Build(() => Add<load_warmap>("Splash"));
		EngineHost.Run(2.1f);
		Assert.Equal("title_screen", loaded);
		Assert.Equal("gun7", Stuff.weapons_equipped[0]);
		Assert.Equal(279, Stuff.equip[31]);
		Assert.True(Stuff.just_booted_up);
		EngineHost.Run(2.6f);
		Assert.Equal("war_map", loaded);
	}

	[Fact]
	public void UpdatePanelOnScreenStopsTheFlow()
	{
		string loaded = null;
		EngineHost.LevelBuilder = n => loaded = n;
		Build(() =>
		{
			var panel = Obj("UI_Root/Panel_update");
			panel.transform.localPosition = new Vector3(10, 0, 0);
			BuildTitle().GetComponent<load_warmap_screen>().panel_update = panel;
		});
		EngineHost.Run(6);
		// Reachability left at its default reads as ReachableViaLocalAreaNetwork.
		Assert.Equal("ReachableViaLocalAreaNetwork", Stuff.netVerified);
		Assert.Null(loaded);
		Assert.Equal("000", Stuff.weapons_equipped[0]);
	}
}
