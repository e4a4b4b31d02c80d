/*
 * Scene tests for the enemy aircraft and the mech. Each test builds objects in code, advances the
 * engine clock, and checks timing, aim, animation and spin against fixed numbers. The aircraft
 * test assembles a prefab and instantiates it, so the components under test start as spawned
 * copies. The mech test builds the scene once and checks the state after a single short frame and
 * again after long runs.
 */
using UnityEngine;
using Xunit;

public class AircraftMechTest : SceneTest
{
	/// <summary>
	/// Makes a named child under parent and adds each listed component type in order. Returns the
	/// child so calls can be nested into a hierarchy.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params System.Type[] types)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		foreach (var t in types) go.AddComponent(t);
		return go;
	}

	const string Heart = "Player/controlfreakA/controlfreakB/Weapon Camera/heart";

	/// <summary>
	/// Counts live objects tagged "bullet". The bullet prefab is tagged below so its spawned copies
	/// are counted.
	/// </summary>
	static int Shots() => GameObject.FindGameObjectsWithTag("bullet").Length;

	/// <summary>
	/// Angle in degrees between the object's world rotation and the given Euler angles; 0 means an
	/// exact match.
	/// </summary>
	static float Off(string path, float x, float y, float z) => Quaternion.Angle(GameObject.Find(path).transform.rotation, Quaternion.Euler(x, y, z));

	[Fact]
	public void AircraftHoldsFireForThePathTimeThenShootsOnCadence()
	{
		// The aircraft spawns at (0,20,0) and this target is at (0,0,50), so the aim is expected
		// along (0,-20,50), checked after the first shots.
		Obj(Heart).transform.position = new Vector3(0, 0, 50);
		Obj("Barrier_System/tank_target");
		var bullet = EngineHost.Prefab("b");
		bullet.tag = "bullet";
		bullet.AddComponent<Rigidbody>();
		var prefab = EngineHost.Prefab("aircraft_D");
		var aim = Child(Child(prefab, "aircraft"), "spaceship_aim", typeof(aircraft_aim));
		var ship = Child(aim, "ES_SpaceShip");
		Child(ship, "grenade1", typeof(AudioSource), typeof(aircraft_fire_grenade));
		prefab.AddComponent<SWS.splineMove>().speed = 3;
		prefab.AddComponent<aircraft_control>();
		aim.GetComponent<aircraft_aim>().damping = 5;
		foreach (var g in new[] { "gun_shoot1", "gun_shoot2" })
		{
			var f = Child(ship, g, typeof(AudioSource), typeof(aircraft_fire)).GetComponent<aircraft_fire>();
			f.damping = 5;
			f.bulletPrefab = bullet.transform;
			f.muzzleflash = EngineHost.Prefab("flash").transform;
		}
		// Asserting grenade1 right after Instantiate shows that aircraft_control finds that child
		// at creation, before any frame runs.
		var a = ((GameObject)Object.Instantiate(prefab, new Vector3(0, 20, 0), Quaternion.identity)).GetComponent<aircraft_control>();
		Assert.NotNull(a.grenade1);
		EngineHost.Run(2.9f);
		// At 2.9 s the aircraft has not fired, has not set take_out_aircraft, and the aim is still
		// at identity.
		Assert.Equal((0, false, 0f), (Shots(), Stuff.take_out_aircraft, Off("spaceship_aim", 0, 0, 0)));
		EngineHost.Run(0.6f);
		// By 3.5 s both guns have fired once each, giving 2 bullets.
		Assert.Equal((true, 2), (Stuff.take_out_aircraft, Shots()));
		var v = GameObject.FindWithTag("bullet").GetComponent<Rigidbody>().velocity;
		Assert.InRange(v.magnitude, 150, 170);
		// Positive z and negative y match a shot heading forward and down toward the target below.
		Assert.True(v.z > 0 && v.y < 0);
		Assert.InRange(Quaternion.Angle(a.aim.transform.rotation, Quaternion.LookRotation(new Vector3(0, -20, 50), Vector3.up)), 0, 3);
		EngineHost.Run(1.8f);
		// After 1.8 s more, each gun has fired once again, giving 4 bullets.
		Assert.Equal(4, Shots());
	}

	[Fact]
	public void MechWalksSlowsAndIdlesWhileSpinsTurnAndPlayerIsPinned()
	{
		// lost has no path_name, so it serves as the case of a mech without a path; its percent is
		// expected to stay 0.
		mech_control m = null, lost = null;
		Build(() =>
		{
			var to = Obj("to").transform;
			to.position = new Vector3(10, 0, 0);
			to.rotation = Quaternion.Euler(0, 90, 0);
			m = Obj("mech", typeof(Animation)).AddComponent<mech_control>();
			m.path_name = "ruined_city_path_mech_1";
			m.lookat_target = to;
			lost = Obj("mech2", typeof(Animation)).AddComponent<mech_control>();
			lost.lookat_target = to;
			Obj("Player").transform.position = new Vector3(1, 2, 3);
			Obj(Heart).transform.position = new Vector3(0, 0, -9);
			Add<player_position_check>("INIT").position_check = new Vector3(1, 2, 3);
			Obj("s1", typeof(aircraft_D_rotorspin));
			Obj("s2", typeof(aircraft_D_rotorspin_back));
			Obj("s3", typeof(aircraft_forcefield_spin));
			Obj("s4", typeof(aircraft_jetfire_spin));
			Add<aim_at>("aim").to = to;
			Add<mech_chest_constrain>("chest").target = to;
			Add<mech_chest_lookat>("chest2");
		});
		// The angles expected below are the ones after this single 0.01 s frame, so the spinners
		// turn by an amount tied to frame time.
		EngineHost.Frame(0.01f);
		Assert.InRange(Off("s1", 0, 0, 20) + Off("s2", -20, 0, 0) + Off("s3", 0, 0, 7.2f) + Off("s4", 0, 7.2f, 0), 0, 0.5f);
		// After one frame aim is still about 89 degrees off its target rotation, so it turns
		// slowly; after the long run it is within half a degree.
		Assert.InRange(Off("aim", 0, 90, 0), 88.5f, 89.5f);
		Assert.InRange(Off("chest", 0, 90, 0) + Off("chest2", 0, 180, 0), 0, 0.5f);
		// Moving the player away checks that player_position_check puts it back at (1,2,3).
		GameObject.Find("Player").transform.position = new Vector3(5, 5, 5);
		EngineHost.Run(18.99f);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Player").transform.position);
		Assert.InRange(Off("aim", 0, 90, 0), 0, 0.5f);
		var anim = m.GetComponent<Animation>();
		// At 19 s the mech is near the end of its path, still walking but with its walk speed
		// lowered below 1.
		Assert.InRange(m.percent, 0.94f, 0.97f);
		Assert.Equal("mech_walk", anim.playing);
		Assert.InRange(anim["mech_walk"].speed, 0.5f, 0.99f);
		EngineHost.Run(1);
		// One second later it idles at speed 0.02 and faces +x, the direction of the lookat
		// target.
		Assert.Equal(("mech_idle", 0.02f, 0f), (anim.playing, anim["mech_idle"].speed, lost.percent));
		Assert.InRange(m.percent, 0.97f, 1);
		Assert.Equal(1, m.transform.forward.x, 3);
	}
}
