using System.Linq;
using UnityEngine;
using Xunit;

public class SpawningTest : SceneTest
{
	static Transform Spot(string path, float x)
	{
		var t = Obj(path).transform;
		t.position = new Vector3(x, 0, 0);
		return t;
	}

	static Transform Path(string name, float x)
	{
		Add<SWS.PathManager>("Waypoint Manager/" + name).waypoints = new[] { Spot("Waypoint Manager/" + name + "/w", x) };
		return Spot("spawn_" + name, -x);
	}

	static GameObject Prefab(string name, params System.Type[] types)
	{
		var p = EngineHost.Prefab(name);
		p.tag = "Enemy";
		foreach (var t in types) p.AddComponent(t);
		return p;
	}

	static GameObject[] Spawned<T>() => GameObject.FindGameObjectsWithTag("Enemy").Where(g => g.GetComponent<T>() != null).ToArray();

	[Fact]
	public void TanksFillFreePathsUpToTheCapOneWaitApart()
	{
		Stuff.vehicles_onscreen = 2;
		Stuff.total_enemies = 10;
		Stuff.vehicle_wait_time = 1;
		Stuff.vehicle_1 = Stuff.vehicle_2 = Stuff.vehicle_3 = Prefab("tank", typeof(tank_control), typeof(SWS.splineMove));
		VehicleSpawner_script sp = null;
		Build(() =>
		{
			sp = Obj("_SuperSpawner", typeof(spawner_global)).AddComponent<VehicleSpawner_script>();
			sp.GetComponent<spawner_global>().ready = true;
			sp.spawn_point = new[] { 1, 2, 3 }.Select(i => Path("SWS_path_ground_" + i, i)).ToArray();
		});
		EngineHost.Run(0.9f);
		Assert.Empty(Spawned<tank_control>());
		EngineHost.Run(0.2f);
		Assert.Single(Spawned<tank_control>());
		EngineHost.Run(5);
		var ids = Spawned<tank_control>().Select(t => t.GetComponent<tank_control>().path_ID).ToArray();
		Assert.Equal(2, ids.Distinct().Count());
		foreach (var t in Spawned<tank_control>())
			Assert.True(sp.path_occupied[t.GetComponent<tank_control>().path_ID] && t.transform.position.x == t.GetComponent<tank_control>().path_ID + 1);
		Assert.Equal(2, Stuff.total_enemy_spawns);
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
			snipers.spawn_point = new[] { 1, 2, 3 }.Select(i => Path("SWS_path_sniper_" + i, i)).ToArray();
		});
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
		Assert.Equal(3, Stuff.total_enemy_spawns);
	}

	[Fact]
	public void TutorialSpawnersWaitForTheirCueAndStopAtTheTotal()
	{
		Stuff.infantry_onscreen = 2;
		Stuff.snipers_onscreen = Stuff.vehicles_onscreen = 1;
		Stuff.total_enemies = 4;
		Stuff.vehicle_wait_time = 1;
		var inf = Prefab("inf", typeof(in_shadow));
		new GameObject("gun_aim", typeof(Renderer)).transform.parent = inf.transform;
		var sniper = Prefab("sniper", typeof(EnemyDamageReceiver), typeof(Collider), typeof(SWS.splineMove));
		sniper.AddComponent<sniper_control>().hitpoints_max = 100;
		Tutorial_Control c = null;
		Tutorial_InfantrySpawner i = null;
		Tutorial_SniperSpawner s = null;
		Build(() =>
		{
			Obj("_SuperSpawner", typeof(spawner_global), typeof(SniperSpawner_script));
			c = Add<Tutorial_Control>("Tutorial");
			i = Add<Tutorial_InfantrySpawner>("Tutorial");
			i.enemy = new[] { inf, inf, inf };
			i.spawn_point = Spot("inf_spawn", 5);
			i.time_wait = 1;
			s = Add<Tutorial_SniperSpawner>("Tutorial");
			s.enemy = sniper;
			s.spawn_point = new[] { Spot("s0", 1), Spot("s1", 2), Path("SWS_path_sniper_1", 50) };
			var v = Add<Tutorial_VehicleSpawner>("Tutorial");
			v.enemy = Prefab("tank", typeof(SWS.splineMove));
			v.spawn_point = Path("SWS_path_ground_1", 70);
		});
		EngineHost.Run(3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		c.infantry_go = true;
		EngineHost.Run(0.9f);
		Assert.Single(Spawned<in_shadow>());
		EngineHost.Run(3);
		Assert.Equal(2, Spawned<in_shadow>().Length);
		c.sniper_go = c.tank_go = true;
		EngineHost.Run(8);
		var sn = Assert.Single(Spawned<sniper_control>());
		Assert.Equal(50, sn.transform.position.x);
		Assert.True(s.path_occupied[sn.GetComponent<sniper_control>().path_ID]);
		Assert.Equal((false, 70f), (c.tank_go, GameObject.Find("tank(Clone)").transform.position.x));
		i.enemy_amount = 0;
		EngineHost.Run(3);
		Assert.Equal((2, 4), (Spawned<in_shadow>().Length, Stuff.total_enemy_spawns));
	}
}
