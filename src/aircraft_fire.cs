using UnityEngine;

[System.Serializable]
public class aircraft_fire : MonoBehaviour {

public bool ready_to_fire;

	// attach code to turn whenever turbo attack happens.
	public float damping;
	
	// reference the player's box collider. 
	public GameObject target;
	
	/// BULLET SHOOTING
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public float speed = 8000.0f;
	public object faireFeu;
	public float cadence = 4.0f;

	public AudioClip gunshot;
	
	public float time_wait = 0.8f;
	public float time_wait_count;
	private float actual_time_wait;
	
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	public void Start () {
		audio.clip = gunshot;
		
		ready_to_fire = false;
		
		actualSpread = normalSpread;
		
		actual_time_wait = time_wait;
		
		if (target == null) target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
	}
	
	
	public void Update () {
		// The gun keeps tracking the target even while it is not allowed to fire.
		var tpos = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
		transform.rotation = Quaternion.Slerp(transform.rotation, tpos, Time.deltaTime * damping);
		
		
		// only fire while it's ready to fire.
		if(ready_to_fire){
			var chrono = Time.time;	
					// whole seconds, used to space-out gun fires
					int modulo_chrono = (int)chrono;
					// Fire is blocked for the whole second when the integer seconds divide evenly
					// by cadence; with cadence 4 that is seconds 0, 4, 8, and so on.
					float modulo = modulo_chrono % cadence;
					
					// if modulo is NOT zero, then fire			
					if (modulo != 0) {
						Shoot(modulo_chrono);
			}
		}
	}
	
	
		
	 public void Shoot (object chrono) {
			// The countdown only runs when Shoot is called, so it stops during blocked seconds and
			// while ready_to_fire is false.
			if(time_wait_count <=0 && !Stuff.mission_complete){
				audio.Play();
				
				Transform BulletInstance = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
				
				// Turns off collisions between layers 12 and 14 globally for every object, not
				// just this bullet.
				Physics.IgnoreLayerCollision( 12, 14, true );
				
				// temp variable that will have added randomness to it before it's used.
				
				adjusted_vector = transform.forward + new Vector3(((1 - 2 * Random.value) * actualSpread), ((1 - 2 * Random.value) * actualSpread), 0);
				
				// Spread offsets x and y by up to plus or minus normalSpread; with 0.05 that is a
				// tilt of about 3 degrees before applying force.
				BulletInstance.rigidbody.AddForce(adjusted_vector * speed);
				
				Transform MuzzleInstance = (Transform)Instantiate(muzzleflash, transform.position, transform.rotation);
				
				faireFeu = chrono;
				
				time_wait_count = actual_time_wait;
			}
			else{
				// Clamped at zero so the next eligible frame fires at once.
				time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
			}
		}
		
	
		
	
	}
