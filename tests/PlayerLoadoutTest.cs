/*
 * Mission sets the equipped guns and builds a mission scene: the player, a weapon camera with
 * thirty GunScript objects, the second-weapon sprite and a barrier. player_setup then configures
 * these objects. Own writes an item's tier, check string and saved ammo into Stuff before the
 * build. The tests read the resulting guns, health and armour, then set level_done_playing and run
 * one frame to see what is written back to Stuff.
 */
using UnityEngine;
using Xunit;

public class PlayerLoadoutTest : SceneTest
{
	const string Cam = "Player/controlfreakA/controlfreakB/Weapon Camera";

	static player_setup Mission(params string[] guns)
	{
		Stuff.weapons_equipped = guns;
		player_setup setup = null;
		Build(() =>
		{
			Obj("Player", typeof(PlayerHealth));
			Obj(Cam, typeof(PlayerWeapons));
			// Guns 1 to 30 all exist so that setup can take the equipped ones; the others are
			// removed, as gun1's absence shows.
			for (int i = 1; i <= 30; i++) Obj(Cam + "/GunMotion/gun" + i, typeof(GunScript));
			Obj(Cam + "/cam_animnode/mainCam", typeof(DeathEffects));
			Obj("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd", typeof(UISprite));
			Obj("Barrier_System", typeof(barrier_health));
			Obj("Barrier_System/geo_concrete_rebar/concrete_rebar_level1", typeof(Renderer));
			setup = Add<player_setup>("INIT");
			setup.barrier_fusion_mat = new Material();
		});
		EngineHost.Frame();
		return setup;
	}

	static void Own(int item, string tier, string check, int ammo = 0)
	{
		Stuff.items_list[item] = tier;
		Stuff.items_check[item] = check;
		Stuff.weapon_ammo[item] = ammo;
	}

	[Fact]
	public void BothGunsArmourPerksAndBoostsThenSavedAtLevelEnd()
	{
		Own(3, "s2", "x7q261", 100);
		Own(30, "s0", "x7q2610", 5);
		Own(37, "qv3", "4a7");
		Own(49, "b8l", "9i8");
		Stuff.armor_equipped = "arm2";
		Stuff.helmet_equipped = "hel1";
		Stuff.armor_store_stock[2] = 120;
		"pow1 pow2 pow6".Split().CopyTo(Stuff.tech_slot_equipped, 0);
		var s = Mission("gun3", "gun30");
		GunScript g1 = s.gun_script1, g2 = s.gun_script2;
		var hp = s.player_health;
		Assert.Equal("gun3", s.playerweapons.weapons[0].name);
		Assert.Equal("gun30", GameObject.Find("weapon_2nd").GetComponent<UISprite>().spriteName);
		Assert.Null(GameObject.Find(Cam + "/GunMotion/gun1"));
		Assert.Equal((22, 78, 150, 120), (g1.ammoLeft, g1.clips, hp.health, hp.armor_hitpoints));
		Assert.Equal(itemDB.damage[3] * 1.2f, g1.damage, 3);
		Assert.Equal(0.26f, hp.total_armor_reduction, 3);
		Assert.Equal(200, GameObject.Find("Barrier_System").GetComponent<barrier_health>().health);
		Assert.Same(s.barrier_fusion_mat, GameObject.Find("concrete_rebar_level1").GetComponent<Renderer>().material);
		// The damage boost rises from 1.2 to 1.5 after a short delay, and gun 30's reload and
		// spread boosts are applied by then.
		EngineHost.Run(0.06f);
		Assert.Equal(itemDB.damage[3] * 1.5f, g1.damage, 3);
		Assert.Equal(itemDB.reloadspeed[30] / 1.035f, g2.reloadTime, 3);
		Assert.Equal(itemDB.accuracy[30] / 1.04f, g2.maxSpread, 3);
		g1.ammoLeft = 10;
		g1.clips = 5;
		hp.armor_hitpoints = -3;
		Stuff.level_done_playing = true;
		EngineHost.Frame();
		// At the level end, gun 3 with 10 rounds left and 5 clips saves 15, the second gun's ammo
		// is written as a full clip, and armour at -3 is saved as 0.
		Assert.Equal((15, itemDB.clipsize[30], 0f, "00975321"), (Stuff.weapon_ammo[3], Stuff.weapon_ammo[30], Stuff.armor_store_stock[2], Stuff.tech_slot_equipped[1]));
	}

	[Fact]
	public void FailedCheckLeavesOneGunBoostedOnceAndUnlimitedAmmoIsNotSaved()
	{
		Own(3, "s0", "x7q261", 100);
		Own(5, "s0", "x7q436");
		Own(74, "51e53257", "521f9351");
		Stuff.equip[41] = 48;
		Stuff.tech_slot_equipped[0] = "pow2";
		var s = Mission("gun5", "gun3");
		EngineHost.Run(0.1f);
		// Gun 5 is not set up: both slots share gun 3's script, gun5 is removed, and the next-gun
		// button is moved to (300, 200).
		Assert.Same(s.gun_script1, s.gun_script2);
		Assert.Null(GameObject.Find(Cam + "/GunMotion/gun5"));
		Assert.Equal(new Vector3(300, 200, 0), GameObject.Find("Button_next_gun").transform.localPosition);
		Assert.Equal(itemDB.damage[3] * 1.25f, s.gun_script1.damage, 3);
		// With item 74 and equip[41] set, this gun's ammo count is not written back at the level
		// end, so weapon_ammo[3] keeps 100.
		Assert.Equal(999000000, s.gun_script1.ammoLeft);
		Stuff.level_done_playing = true;
		EngineHost.Frame();
		Assert.Equal(100, Stuff.weapon_ammo[3]);
	}
}
