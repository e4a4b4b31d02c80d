//Transfers damage to the tank main script

using UnityEngine;

[System.Serializable]
public class Vehicle_TransferDamage : MonoBehaviour {
	public VehicleDamageReceiver tank_hitpoints;//access to tank apply damage script

	public GameObject playerObject;
	public bool useHitEffect = true;//broadcast hit effect to player

	public void Start () {
		// Uses the root object's receiver, so this part must sit under a tank root that has
		// VehicleDamageReceiver.
		tank_hitpoints = transform.root.GetComponent(typeof(VehicleDamageReceiver)) as VehicleDamageReceiver;//set access to vehicle damage receiver script
	}

	public void ApplyDamage (object[] Arr) {
		
			if (Equals(Arr[1], true))// Did we get a hit from friendly fire? If so, gives visual
			{
				if (!playerObject)
					playerObject = GameObject.FindWithTag ("Player");	// We cache the player object to 'HitEffect' method
				
				if (useHitEffect)
					playerObject.BroadcastMessage ("HitEffect");
			}
			
			// Skips forwarding once the tank is dead, though the friendly-fire effect above still
			// plays.
			if (tank_hitpoints.hitPoints <= 0)
				return;
			// The root receiver repeats the friendly-fire check, so one friendly hit broadcasts
			// HitEffect twice when both objects have useHitEffect set.
			transform.root.SendMessage ("ApplyDamage", Arr, SendMessageOptions.DontRequireReceiver);//transfer damage to vehicle damage receiver
	}
}
