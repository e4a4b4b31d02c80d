/*
 * Turns this object toward a target every frame and, once ready_to_fire is true, lobs grenades at
 * it with a random pause between throws. Update measures the squared distance and lets Shoot run
 * only in certain whole seconds. Shoot either throws, scaling the force by that distance, or
 * counts down the wait timer. If no target is assigned, it defaults to Barrier_System/tank_target.
 */
using System;
using UnityEngine;

[Serializable]
public class mech_fire_grenade : MonoBehaviour
{
	public bool ready_to_fire;

	public float damping;

	public GameObject target;

	public Transform bulletPrefab;

	public Transform muzzleflash;

	public object faireFeu;

	public float cadence;

	public AudioClip gunshot;

	public float time_wait;

	public float time_wait_count;

	private float actual_time_wait;

	private Vector3 adjusted_vector;

	public float normalSpread;

	private float actualSpread;

	public float distance;

	public mech_fire_grenade()
	{
		damping = 5f;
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
		distance = (transform.position - target.transform.position).sqrMagnitude;
		if (ready_to_fire)
		{
			// With cadence 4, Shoot runs in seconds where floor(Time.time) % 4 is not zero. For
			// example it runs at 6.3 s (6 % 4 = 2) but not at 8.1 s, and the countdown pauses
			// during the skipped second.
			int modulo_chrono = (int)Time.time;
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
			// This turns off collisions between layers 12 and 14 for all objects, not just this
			// grenade.
			Physics.IgnoreLayerCollision(12, 14, true);
			// Since 1 − 2·Random.value ranges from −1 to 1, world X and Y each shift by up to
			// ±actualSpread.
			adjusted_vector = transform.forward + new Vector3((1f - 2f * UnityEngine.Random.value) * actualSpread, (1f - 2f * UnityEngine.Random.value) * actualSpread, 0f);
			// distance is a squared length, so a target 30 units away gives 900. That yields about
			// 300 along the aim, plus a fixed 1000 upward.
			BulletInstance.rigidbody.AddForce((adjusted_vector * distance / 3f) + new Vector3(0f, 1000f, 0f));
			BulletInstance.rigidbody.AddTorque(-500f, 0f, 0f);
			Transform MuzzleInstance = (Transform)Instantiate(muzzleflash, transform.position, transform.rotation);
			faireFeu = chrono;
			// With time_wait at 5, the next throw comes after 5 to 7 seconds of countdown.
			time_wait_count = actual_time_wait + UnityEngine.Random.value * 2f;
		}
		else
		{
			// The timer is clamped at zero and only counts down while Shoot is being called. After
			// the mission is complete it sits at zero and nothing more is thrown.
			time_wait_count = Mathf.Max(0f, time_wait_count - Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
