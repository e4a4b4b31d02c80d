/*
 * Damage tests for a tank and for snipers. Hit sends ApplyDamage with an amount and a false flag
 * to an object, either the vehicle itself or a part that passes damage on. The tank test checks
 * half-health smoke, a single half explosion, and that death pays out and frees its spawner path.
 * The sniper test checks that each sniper counts as one kill however many hits land, and that a
 * headshot flag kills too.
 */
using UnityEngine;
using Xunit;

public class DamageTest : SceneTest
{
	/// <summary>
	/// amount is boxed as object so both int and float damage can be sent.
	/// </summary>
	static void Hit(string path, object amount) => GameObject.Find(path).SendMessage("ApplyDamage", new object[] { amount, false });

	[Fact]
	public void TankSmokesOnceAtHalfAndItsDeathPaysAndFreesThePath()
	{
		VehicleSpawner_script sp = null;
		VehicleDamageReceiver tank = null;
		var half = EngineHost.Prefab("half");
		half.tag = "fx";
		Build(() =>
		{
			sp = Obj("_SuperSpawner", typeof(spawner_global)).AddComponent<VehicleSpawner_script>();
			sp.path_occupied[1] = true;
			sp.enemy_amount = 1;
			tank = Obj("tank", typeof(Rigidbody)).AddComponent<VehicleDamageReceiver>();
			Add<tank_control>("tank").path_ID = 1;
			tank.smoke = Add<ParticleEmitter>("tank/smoke");
			tank.half_explosion = half.transform;
			tank.xp_earn = 40;
			tank.money_earn = 25;
			Obj("tank/half_explode_from");
			Add<Vehicle_TransferDamage>("tank/turret");
		});
		EngineHost.Frame();
		Hit("tank/turret", 40);
		// The tank starts at 100; 40 through the turret leaves 60, still above half, so no smoke.
		Assert.Equal((60, false), (tank.hitPoints, tank.smoke.emit));
		Hit("tank/turret", 15.5f);
		Hit("tank", 4);
		// 60 − 15.5 − 4 = 40.5, below half, so smoke starts and one tagged half explosion is
		// spawned; later hits do not add a second.
		Assert.True(tank.smoke.emit);
		Assert.Single(GameObject.FindGameObjectsWithTag("fx"));
		Hit("tank/turret", 100);
		// Vehicle kills are not counted in level_kills.
		Assert.Equal(0, Stuff.level_kills);
		EngineHost.Frame();
		Assert.Null(GameObject.Find("tank"));
		// Death frees path 1 and lowers the spawner's enemy_amount from 1 to 0.
		Assert.Equal((1, 40, 25, false, 0), (Stuff.level_vehicle_kills, Stuff.level_xp, Stuff.level_money_earned, sp.path_occupied[1], sp.enemy_amount));
	}

	[Fact]
	public void SniperDiesOnceFromDamageOrHeadshotAndGoesTwoSecondsLater()
	{
		SniperSpawner_script sp = null;
		Build(() =>
		{
			sp = Obj("_SuperSpawner", typeof(spawner_global)).AddComponent<SniperSpawner_script>();
			sp.path_occupied = new[] { true, true, true };
			sp.enemy_amount = 2;
			for (int i = 0; i < 2; i++)
			{
				var s = Obj("sniper" + i, typeof(EnemyDamageReceiver), typeof(Collider)).AddComponent<sniper_control>();
				s.hitpoints_max = s.xp_earn = 100;
				s.path_ID = i * 2;
			}
		});
		EngineHost.Frame();
		Hit("sniper0", 60);
		EngineHost.Frame();
		Assert.Equal(0, Stuff.level_kills);
		// The second 60 brings it to 120 damage, which kills it. The third hit must not count a
		// second kill.
		Hit("sniper0", 60);
		EngineHost.Frame();
		Hit("sniper0", 60);
		GameObject.Find("sniper1").GetComponent<sniper_control>().headshot = true;
		EngineHost.Frame();
		// Each sniper is worth 100 XP, so two kills give 200; the headshot adds a count but no XP.
		Assert.Equal((2, 1, 200, 0), (Stuff.level_sniper_kills, Stuff.level_headshots, Stuff.level_xp, sp.enemy_amount));
		// Paths 0 and 2 belonged to the snipers and are freed; path 1 stays taken.
		Assert.Equal(new[] { false, true, false }, sp.path_occupied);
		EngineHost.Run(1.9f);
		// Shortly before two seconds the dead sniper is still present but its collider is off, so
		// it takes no further hits.
		Assert.False(GameObject.Find("sniper0").GetComponent<Collider>().enabled);
		EngineHost.Run(0.2f);
		Assert.Null(GameObject.Find("sniper0") ?? GameObject.Find("sniper1"));
	}
}
