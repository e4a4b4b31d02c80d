/*
 * Aims this object at a target every frame and, once ready_to_fire is true, fires projectiles
 * along a slightly randomized forward direction. Each shot gets a fixed force set by speed. Update
 * lets Shoot run only in certain whole seconds, and Shoot either fires or counts down a wait
 * timer. If no target is assigned, it defaults to Barrier_System/tank_target.
 */
using System;
using UnityEngine;

[Serializable]
public class mech_fire_gun : MonoBehaviour
{
	public bool ready_to_fire;

	public float damping;

	public GameObject target;

	public Transform bulletPrefab;

	public Transform muzzleflash;

	public float speed;

	public object faireFeu;

	public float cadence;

	public AudioClip gunshot;

	public float time_wait;

	public float time_wait_count;

	private float actual_time_wait;

	private Vector3 adjusted_vector;

	public float normalSpread;

	private float actualSpread;

	public mech_fire_gun()
	{
		damping = 5f;
		speed = 6000f;
		cadence = 4f;
		time_wait = 5f;
		time_wait_count = 4f;
		normalSpread = 0.05f;
	}

	public virtual void Start()
	{
		audio.clip = gunshot;
		ready_to_fire = false;
		actualSpread = normalSpread;
		actual_time_wait = time_wait;
		if (target == null)
		{
			target = GameObject.Find("Barrier_System/tank_target");
		}
	}

	public virtual void Update()
	{
		transform.LookAt(target.transform);
		if (ready_to_fire)
		{
			int modulo_chrono = (int)Time.time;
			// Shoot runs only while floor(Time.time) % cadence is not zero. With cadence 4 it runs
			// at 5.2 s (5 % 4 = 1) but not at 8.7 s, and the timer does not count down in the
			// skipped second.
			float modulo = modulo_chrono % cadence;
			if (modulo != 0f)
			{
				Shoot(modulo_chrono);
			}
		}
	}

	public virtual void Shoot(object chrono)
	{
		if (time_wait_count <= 0f && !Stuff.mission_complete)
		{
			audio.Play();
			Transform BulletInstance = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			// This turns off collisions between layers 12 and 14 for every object, not only this
			// bullet.
			Physics.IgnoreLayerCollision(12, 14, true);
			adjusted_vector = transform.forward + new Vector3((1f - 2f * UnityEngine.Random.value) * actualSpread, (1f - 2f * UnityEngine.Random.value) * actualSpread, 0f);
			// The force is speed times the aim vector, about 6000 along forward by default. Spread
			// shifts world X and Y by up to ±actualSpread.
			BulletInstance.rigidbody.AddForce(adjusted_vector * speed);
			Transform MuzzleInstance = (Transform)Instantiate(muzzleflash, transform.position, transform.rotation);
			faireFeu = chrono;
			// The next shot comes after time_wait plus 0 to 1 second of countdown, so 5 to 6
			// seconds by default.
			time_wait_count = actual_time_wait + UnityEngine.Random.value;
		}
		else
		{
			time_wait_count = Mathf.Max(0f, time_wait_count - Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
