/*
 * Checks the debug overlay labels. It fills static game state and builds the objects they read:
 * player, weapons, barrier, spawner and a disabled player_setup. It then compares each label's
 * text after a run and again after one frame, which shows the labels refresh at least once per
 * frame. It ends by toggling the debug node with its button.
 */
using UnityEngine;
using Xunit;

public class DebugOverlayTest : SceneTest
{
	[Fact]
	public void LabelsShowTheLiveValues()
	{
		const string Cam = "Player/controlfreakA/controlfreakB/Weapon Camera";
		Stuff.rewarded_invites = new[] { "anna", "ben" };
		Stuff.weapons_equipped[0] = "gun4";
		Stuff.netVerified = "ReachableViaLocalAreaNetwork";
		Stuff.equip[12] = 7;
		UILabel fb = null, gps = null, gun = null, tag = null, vars = null;
		GameObject node = null;
		Build(() =>
		{
			Obj("Player", typeof(PlayerHealth));
			var weapons = Obj(Cam, typeof(PlayerWeapons)).GetComponent<PlayerWeapons>();
			weapons.weapons[0] = Obj(Cam + "/GunMotion/gun4", typeof(GunScript));
			weapons.weapons[0].GetComponent<GunScript>().damage = 42;
			Obj(Cam + "/cam_animnode/mainCam", typeof(DeathEffects));
			Obj("Barrier_System", typeof(barrier_health));
			var setup = Add<player_setup>("INIT");
			// Disabled so its Start and Update do not run. The gun label reads damage 42 through
			// its gun_script1 field.
			setup.enabled = false;
			setup.gun_script1 = weapons.weapons[0].GetComponent<GunScript>();
			Add<InfantrySpawner_script>("_SuperSpawner").enemy_amount = 3;
			fb = Add<UILabel>("Debugs/fb");
			fb.gameObject.AddComponent<debug_FBreward_array>().thistext = fb;
			gps = Add<UILabel>("Debugs/gps");
			gps.gameObject.AddComponent<debug_googleplayservices>().thistext = gps;
			gun = Add<UILabel>("Debugs/gun");
			gun.gameObject.AddComponent<debug_ingame_gun>();
			tag = Add<UILabel>("Debugs/tag");
			tag.gameObject.AddComponent<debug_tagmanager_js>().thistext = tag;
			vars = Add<UILabel>("Debugs/vars");
			vars.gameObject.AddComponent<debug_variables_2>().thistext = vars;
			node = Obj("Debugs");
			Add<debug_showdebugs>("Button_debugs").debugs_node = node;
		});
		EngineHost.Run(1.1f);
		// The exact layout is the count after two spaces, then one invite per line.
		Assert.Equal("Stuff.rewarded_invites:  2\nanna\nben", fb.text);
		Assert.Contains("\nStuff.weapons_equipped[0]: gun4\n", gun.text);
		Assert.Contains("\ngun_script1.damage: 42\n", gun.text);
		Assert.EndsWith("\nenemy_amount: 3", gun.text);
		Assert.StartsWith("Stuff.netVerified = ReachableViaLocalAreaNetwork\nTagMan.current_version:  1\n", tag.text);
		Assert.Contains("\nStuff.equip[12]:  7\n", vars.text);

		Stuff.ad_view_count = 2;
		Stuff.formatted_timewait = "04:59";
		Stuff.warmap_loaded = true;
		Stuff.selected_item = "gun9";
		// These values are changed after the first run, and one frame is enough for every label to
		// show them.
		EngineHost.Frame();
		Assert.Contains("\nStuff.ad_view_count: 2\n", gps.text);
		Assert.Contains("\nStuff.formatted_timewait:  04:59\n", vars.text);
		Assert.EndsWith("\nStuff.warmap_loaded:  True", vars.text);
		Assert.StartsWith("Stuff.selected_item: gun9\n", gun.text);

		var button = GameObject.Find("Button_debugs");
		EngineHost.Click(button);
		EngineHost.Click(button);
		// After two clicks the node is hidden, and a third click shows it again.
		Assert.False(node.activeSelf);
		EngineHost.Click(button);
		Assert.True(node.activeSelf);
	}
}
