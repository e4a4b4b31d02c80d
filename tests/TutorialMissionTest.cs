/*
 * Plays the tutorial from the title screen. LevelBuilder calls BuildTutorial when the tutorial
 * level loads, which puts Tutorial_Control, its airstrike and the infantry, sniper and vehicle
 * spawners on one object and adds the prompt buttons and the get-up animation. Push clicks a
 * prompt and runs a frame so Tutorial_Control can advance its step. The test then times enemy
 * arrivals for each step, fires the airstrike and checks bombs, damage and the end of the
 * tutorial.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialMissionTest : SceneTest
{
	static GameObject Prefab(string name, string tag = "Enemy", params System.Type[] types)
	{
		var p = EngineHost.Prefab(name);
		p.tag = tag;
		foreach (var t in types) p.AddComponent(t);
		return p;
	}

	static GameObject Push(string button)
	{
		var b = GameObject.Find("UI/Tutorial_" + button + "_pushed");
		EngineHost.Click(b);
		EngineHost.Frame();
		return b;
	}

	static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	static GameObject[] Spawned<T>() => GameObject.FindGameObjectsWithTag("Enemy").Where(g => g.GetComponent<T>() != null).ToArray();

	// the tutorial level: its control, airstrike and spawners on "Tutorial", the prompt buttons
	static void BuildTutorial()
	{
		Obj("_SuperSpawner", typeof(spawner_global), typeof(SniperSpawner_script));
		var c = Add<Tutorial_Control>("Tutorial");
		var a = c.airstrike = Add<Tutorial_Airstrike>("Tutorial");
		a.position_list = Add<position_list_script>("positions");
		// Three open positions are given, and the strike later leaves three bombs.
		a.position_list.open_positions = new[] { Obj("p1").transform, Obj("p2").transform, Obj("p3").transform };
		a.bomb_prefab = Prefab("bomb", "bomb");
		a.bomb_prefab_sound = Prefab("boom", "boom");
		a.cam_anim = Obj("cam", typeof(Animation));
		// Seven entries, all holding the same object.
		a.intro_bombs = Enumerable.Repeat(Obj("intro"), 7).ToArray();
		var soldier = Prefab("soldier", "Enemy", typeof(in_shadow), typeof(EnemyDamageReceiver));
		// Soldiers start with 5000 hit points, so the strike's damage shows as a drop to 2000
		// rather than a kill.
		soldier.GetComponent<EnemyDamageReceiver>().hitPoints = 5000;
		new GameObject("gun_aim", typeof(Renderer)).transform.parent = soldier.transform;
		var i = Add<Tutorial_InfantrySpawner>("Tutorial");
		i.enemy = new[] { soldier, soldier, soldier };
		i.spawn_point = Spot("inf_spawn", 5);
		var sniper = Prefab("sniper", "Enemy", typeof(EnemyDamageReceiver), typeof(Collider), typeof(SWS.splineMove));
		sniper.AddComponent<sniper_control>().hitpoints_max = 100;
		var s = Add<Tutorial_SniperSpawner>("Tutorial");
		s.enemy = sniper;
		// Two plain spots and one waypoint path ending at 50; the sniper that appears stands at
		// 50.
		s.spawn_point = new[] { Spot("s0", 1), Spot("s1", 2), SpawnPath("SWS_path_sniper_1", 50) };
		var v = Add<Tutorial_VehicleSpawner>("Tutorial");
		v.enemy = Prefab("tank", "Enemy", typeof(SWS.splineMove));
		v.spawn_point = SpawnPath("SWS_path_ground_1", 70);
		foreach (var t in new[] { typeof(Tutorial_firebutton_pushed), typeof(Tutorial_aim_pushed), typeof(Tutorial_crouch_pushed),
			typeof(Tutorial_reload_pushed), typeof(Tutorial_buyammo_pushed), typeof(Tutorial_medkit_pushed), typeof(Tutorial_airstrike_pushed) })
			Obj("UI/" + t.Name, typeof(AudioSource), typeof(UILabel), typeof(UISprite), t);
		var med = GameObject.Find("Tutorial_medkit_pushed").GetComponent<Tutorial_medkit_pushed>();
		var strike = GameObject.Find("Tutorial_airstrike_pushed").GetComponent<Tutorial_airstrike_pushed>();
		med.label = strike.label = Add<UILabel>("label");
		med.sprite = strike.sprite = Add<UISprite>("sprite");
		med.audio.clip = Clip("heal", 1);
		Add<Tutorial_animplayer>("anim").anim_object = Obj("getup", typeof(Animation));
	}

	[Fact]
	public void NewPlayersTutorialBringsEachStepsEnemiesAndTheAirstrikeHitsThemOnce()
	{
		EngineHost.LevelBuilder = n => { if (n == "tutorial") BuildTutorial(); };
		Build(() => Add<load_warmap_screen>("Title"));
		// With no save, the title hands over to the tutorial by 5.1 s.
		EngineHost.Run(5.1f);
		Assert.Equal("tutorial", Application.loadedLevelName);
		var c = GameObject.Find("Tutorial").GetComponent<Tutorial_Control>();
		var a = c.airstrike;
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Push("firebutton");
		Assert.True(c.infantry_go);
		Push("crouch");
		Push("aim");
		Assert.Equal(2, c.step);
		Push("reload");
		Push("buyammo");
		Assert.True(Push("medkit").audio.isPlaying);
		EngineHost.Frame();	// buy ammo and medkit both pushed inside the first tank's wait
		// Both steps fall within one tank wait, so the step is 5 with snipers and tanks already
		// started.
		Assert.Equal((5, true, true), (c.step, c.sniper_go, c.tank_go));
		EngineHost.Run(6.5f);
		Assert.Equal((6, true), (c.step, c.tank_go));
		// The first tank stands at its path's waypoint at x = 70.
		Assert.Equal(70, Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"), g => g.name == "tank(Clone)").transform.position.x);
		EngineHost.Run(5);
		Assert.Equal((2, 1, 1), (Spawned<in_shadow>().Length, Spawned<sniper_control>().Length, GameObject.FindGameObjectsWithTag("Enemy").Count(g => g.name == "tank(Clone)")));
		var sn = Assert.Single(Spawned<sniper_control>());
		Assert.Equal(50, sn.transform.position.x);
		EngineHost.Run(1);	// one tank wait after the first
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Count(g => g.name == "tank(Clone)"));
		// Six spawns in all: three soldiers, one sniper and two tanks.
		Assert.Equal((3, 6, 7), (Spawned<in_shadow>().Length, Stuff.total_enemy_spawns, Count("boom")));
		Assert.Equal("camshake_bombs", a.cam_anim.animation.playing);
		Push("airstrike");
		Assert.True(a.airstrike);
		Assert.Equal("0", GameObject.Find("label").GetComponent<UILabel>().text);
		// Once the strike is used, the count label reads 0 and the sprite dims to an alpha of
		// 150/255.
		Assert.Equal(150 / 255f, GameObject.Find("sprite").GetComponent<UISprite>().color.a, 3);
		Assert.False(c.stop_music);	// the strike is still running
		EngineHost.Run(1.5f);
		// After 1.5 s the strike has ended, leaving three bombs and three more booms (7 to 10).
		Assert.Equal((false, 3, 10), (a.airstrike, Count("bomb"), Count("boom")));
		Assert.All(Spawned<in_shadow>(), g => Assert.Equal(2000, g.GetComponent<EnemyDamageReceiver>().hitPoints));
		Assert.True(sn.GetComponent<sniper_control>().is_dead);
		// The music is stopped only once the strike ends, at step 8.
		Assert.Equal((true, 8), (c.stop_music, c.step));
		GameObject.Find("anim").SendMessage("play_getup");
		Assert.Equal("get_up", GameObject.Find("getup").animation.playing);
	}
}
