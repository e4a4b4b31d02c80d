/*
 * Tests spawners under _SuperSpawner against the engine clock. Prefab makes templates tagged Enemy
 * so that Spawned<T> can find clones by one component. The boss test opens a boss mission on the
 * war map to set the vehicle cap, then watches VehicleSpawner_script place tanks one
 * vehicle_wait_time apart on separate paths. The infantry test holds spawner_global.ready false,
 * then lets soldiers and snipers come in up to their caps and the total.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawningTest : SceneTest
{
	static GameObject Prefab(string name, params System.Type[] types)
	{
		var p = EngineHost.Prefab(name);
		p.tag = "Enemy";
		foreach (var t in types) p.AddComponent(t);
		return p;
	}

	static GameObject[] Spawned<T>() => GameObject.FindGameObjectsWithTag("Enemy").Where(g => g.GetComponent<T>() != null).ToArray();

	[Fact]
	public void BossMissionTanksFillFreePathsUpToTheCapOneWaitApart()
	{
		var map = MissionTest.WarMap();
		EngineHost.Run(0.3f);
		// Clicking the BOSS location sets the vehicle cap that the spawner reads.
		EngineHost.Click(map.locations[Array.IndexOf(map.type_mission, "BOSS")]);
		Assert.InRange(Stuff.vehicles_onscreen, 1, 3);	// one tank a path, or the spawner's path search never ends
		Stuff.vehicle_1 = Stuff.vehicle_2 = Stuff.vehicle_3 = Prefab("tank", typeof(tank_control), typeof(SWS.splineMove));
		VehicleSpawner_script sp = null;
		Build(() =>
		{
			sp = Obj("_SuperSpawner", typeof(spawner_global)).AddComponent<VehicleSpawner_script>();
			sp.GetComponent<spawner_global>().ready = true;
			sp.spawn_point = new[] { 1, 2, 3 }.Select(i => SpawnPath("SWS_path_ground_" + i, i)).ToArray();
		});
		// Nothing appears before one wait has passed, and the first tank appears just after it.
		EngineHost.Run(Stuff.vehicle_wait_time - 0.1f);
		Assert.Empty(Spawned<tank_control>());
		EngineHost.Run(0.2f);
		Assert.Single(Spawned<tank_control>());
		EngineHost.Run(5 * Stuff.vehicle_wait_time);
		var ids = Spawned<tank_control>().Select(t => t.GetComponent<tank_control>().path_ID).ToArray();
		Assert.Equal(Stuff.vehicles_onscreen, ids.Distinct().Count());
		foreach (var t in Spawned<tank_control>())
			Assert.True(sp.path_occupied[t.GetComponent<tank_control>().path_ID] && t.transform.position.x == t.GetComponent<tank_control>().path_ID + 1);
		Assert.Equal(Stuff.vehicles_onscreen, Stuff.total_enemy_spawns);
	}

	[Fact]
	public void SuperSpawnerSendsInfantryAndSnipersOnceReadyUpToCapsAndTotal()
	{
		Stuff.infantry_onscreen = 2;
		Stuff.snipers_onscreen = 1;
		Stuff.total_enemies = 3;
		var soldier = Prefab("soldier", typeof(in_shadow));
		new GameObject("gun_aim", typeof(Renderer)).transform.parent = soldier.transform;
		var sniper = Prefab("sniper", typeof(EnemyDamageReceiver), typeof(Collider), typeof(SWS.splineMove), typeof(sniper_control));
		sniper.GetComponent<sniper_control>().hitpoints_max = 100;
		spawner_global global = null;
		SniperSpawner_script snipers = null;
		Build(() =>
		{
			var go = Obj("_SuperSpawner", typeof(spawner_global));
			global = go.GetComponent<spawner_global>();
			var infantry = go.AddComponent<InfantrySpawner_script>();
			infantry.enemy = new[] { soldier };
			infantry.spawn_point = Spot("spawn_infantry", 0);
			infantry.spawn_color_shadow = true;
			snipers = go.AddComponent<SniperSpawner_script>();
			snipers.enemy = sniper;
			snipers.spawn_point = new[] { 1, 2, 3 }.Select(i => SpawnPath("SWS_path_sniper_" + i, i)).ToArray();
		});
		// Ten seconds with ready false bring no enemy at all.
		EngineHost.Run(10);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		global.ready = true;
		EngineHost.Run(20);
		var soldiers = Spawned<in_shadow>();
		Assert.Equal(2, soldiers.Length);
		Assert.All(soldiers, g => Assert.True(g.GetComponent<in_shadow>().yk));
		var placed = Assert.Single(Spawned<sniper_control>());
		int path = placed.GetComponent<sniper_control>().path_ID;
		Assert.True(snipers.path_occupied[path]);
		Assert.Equal(path + 1, placed.transform.position.x);
		// The caps allow 2 soldiers and 1 sniper, which together reach total_enemies = 3.
		Assert.Equal(3, Stuff.total_enemy_spawns);
	}
}
