using UnityEngine;

[System.Serializable]
public class aircraft_fire_grenade : MonoBehaviour {
	
	public bool ready_to_fire;

	// attach code to turn whenever turbo attack happens.
	public float damping = 5.0f;
	
	// reference the player's box collider. 
	public GameObject target;
	
	/// BULLET SHOOTING
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public object faireFeu;
	public float cadence = 4.0f;

	public AudioClip gunshot;
	
	public float time_wait = 5.0f;
	public float time_wait_count = 4.0f;
	private float actual_time_wait;
	
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	public float distance;
	
	public void Start () {
		audio.clip = gunshot;
		
		ready_to_fire = false;
		
		actualSpread = normalSpread;
		
		actual_time_wait = time_wait;
		
		if (target == null) target = GameObject.Find("Barrier_System/tank_target");
	}
	
	
	public void Update () {
		// Squared distance, so the launch force below grows with the square of the range.
		distance = (transform.position - target.transform.position).sqrMagnitude;
			
		// only fire while it's ready to fire.
		if(ready_to_fire){		
		
			// look at the player first
			var tpos = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, tpos, Time.deltaTime * damping);	
			
			var chrono = Time.time;	
					// whole seconds, used to space-out gun fires
					int modulo_chrono = (int)chrono;
					// Grenades use the same whole-second gate as the guns; with cadence 4, seconds
					// 0, 4, 8, and so on are blocked.
					float modulo = modulo_chrono % cadence;
					
					// if modulo is NOT zero, then fire			
					if (modulo != 0) {
						Shoot(modulo_chrono);
			}
		}
	}
	
	
		
	 public void Shoot (object chrono) {
			if(time_wait_count <=0 && !Stuff.mission_complete){
				audio.Play();
				
				Transform BulletInstance = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
				
				Physics.IgnoreLayerCollision( 12, 14, true );
				
				// temp variable that will have added randomness to it before it's used.
				
				adjusted_vector = transform.forward + new Vector3(((1 - 2 * Random.value) * actualSpread), ((1 - 2 * Random.value) * actualSpread), 0);
				
				// Forward force is 1.5 times the squared distance, plus a fixed upward push of 200
				// that makes the shot arc.
				BulletInstance.rigidbody.AddForce(
					(adjusted_vector * (distance * 1.5f)) + 
					(new Vector3 (0, 200, 0))
				);
				
				BulletInstance.rigidbody.AddTorque(-500,0,0);
				
				Transform MuzzleInstance = (Transform)Instantiate(muzzleflash, transform.position, transform.rotation);
				
				faireFeu = chrono;
				
				// Adding up to 1 second of randomness keeps several grenade aircraft from firing
				// in step.
				time_wait_count = actual_time_wait + Random.value;
			}
			else{
				time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
			}
		}
		
	
		
	
	}
