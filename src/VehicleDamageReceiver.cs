//receives damage and behaves upon death

using UnityEngine;

/// <summary>
/// Owns tank health; damage arrives as object[] {amount, friendly-fire flag}.
/// </summary>
[System.Serializable]
public class VehicleDamageReceiver : MonoBehaviour {
	public float hitPoints = 100;//starting health of tank
	private float half_health;

	public float xp_earn;//amount to add to total xp
	public float money_earn;//amount to add to total money

	public Transform deathEffect;//explosion to spawn
	public float effectDelay;//delay to play death
	private GameObject[] gos;
	public Rigidbody deadReplacement;//prefab to spawn on death
	[HideInInspector]
	public GameObject playerObject;
	public bool useHitEffect = true;//broadcast hit effect to player
	public ParticleEmitter smoke;

	public VehicleSpawner_script vehicle_spawner;
	public tank_control vehiclecontrol;

	public Transform half_explosion;
	public bool half_explosion_exploded;
	public Transform explode_from;

	public void Start () {
		//adjust tank hp based on difficulty
		if (TagMan.tank_health_factor >= 0.5f){}else{
			TagMan.tank_health_factor = 0.5f;
		}
		if (TagMan.tank_health_factor <= 3){}else{
			TagMan.tank_health_factor = 3;
		}
		hitPoints = hitPoints * TagMan.tank_health_factor;
		
		// Computed after scaling, so the smoke threshold follows the difficulty.
		half_health = hitPoints / 2;
		smoke.emit = false;
		// Needs "_SuperSpawner" with VehicleSpawner_script present even in DEFEND mode.
		vehicle_spawner = GameObject.Find("_SuperSpawner").GetComponent(typeof(VehicleSpawner_script)) as VehicleSpawner_script;
		vehiclecontrol = GetComponent(typeof(tank_control)) as tank_control;
		
		explode_from = transform.Find("half_explode_from");
	}

	public void ApplyDamage (object[] Arr) {

			if (Equals(Arr[1], true))// Did we get a hit from friendly fire? If so, gives visual
			{
				if (!playerObject)
					playerObject = GameObject.FindWithTag ("Player");	// We cache the player object to 'HitEffect' method
				
				if (useHitEffect)
				playerObject.BroadcastMessage ("HitEffect");
			}
			
			// Hits after death are ignored, so DelayedDetonate is scheduled only once.
			if (hitPoints <= 0)// Tank destroyed
				return;
			// Convert.ToSingle accepts any numeric boxed type, such as an int or a double damage
			// value.
			float HP_reduce = System.Convert.ToSingle(Arr[0]);
			hitPoints -= HP_reduce;
			
			// Checking smoke.emit prevents retriggering; the flag also keeps the half explosion to
			// one.
			if (hitPoints < half_health && smoke.emit != true){
				smoke.emit = true;
				if (half_explosion_exploded == false){
					Instantiate(half_explosion, explode_from.position, Quaternion.identity);
					half_explosion_exploded = true;
				}
			}
			
			// Check if tank got destroyed
			if (hitPoints <= 0)
			{
				ParticleEmitter subemitter = GetComponentInChildren(typeof(ParticleEmitter)) as ParticleEmitter;	// Show smoke on tank
				if (subemitter)
					subemitter.emit = true;
				// Detonate is broadcast to this object and its children, so any child with
				// Detonate also reacts.
				Invoke ("DelayedDetonate", effectDelay);
			}
	}

	public void DelayedDetonate ()
	{
		BroadcastMessage ("Detonate");
	}

	public void Detonate ()
	{
		// Destroy the tank
		if (deathEffect)
			Instantiate (deathEffect, transform.position, Quaternion.Euler(270, 0, 0));
		if (deadReplacement)
		{
			Rigidbody dead = (Rigidbody)Instantiate (deadReplacement, transform.position, Quaternion.identity);
			// Carries over motion so the wreck keeps the tank's momentum.
			dead.rigidbody.velocity = rigidbody.velocity;
			dead.angularVelocity = rigidbody.angularVelocity;
		}
		
		ParticleEmitter emitter = GetComponentInChildren(typeof(ParticleEmitter)) as ParticleEmitter;
		if (emitter)
		{
			emitter.emit = false;
			// Unparenting keeps the smoke emitter alive after the tank is destroyed so existing
			// particles finish.
			emitter.transform.parent = null;
		}
		
		Stuff.level_kills++;
		Stuff.level_vehicle_kills++;

		// Casts to int after adding, so fractional xp or money rewards are truncated each kill.
		Stuff.level_xp = (int)(Stuff.level_xp + xp_earn);
		Stuff.level_money_earned = (int)(Stuff.level_money_earned + money_earn);
		if (Stuff.mission_type == "DEFEND") {
			Stuff.defend_kills++;
		}
		
		if (Stuff.mission_type != "DEFEND") {//defend mode points to a different global spawner for accessing onscreen count
			// Frees the path index stored in tank_control so the spawner can pick it again.
			vehicle_spawner.path_occupied[vehiclecontrol.path_ID] = false;//open path up
			vehicle_spawner.enemy_amount--;//decrease onscreen count
		}
		
		Destroy(gameObject);
	}
}
