using UnityEngine;

/// <summary>
/// On a spawned tank: the path index VehicleSpawner_script gave it, freed by VehicleDamageReceiver on death.
/// </summary>
[System.Serializable]
public class tank_control : MonoBehaviour {
	public int path_ID;//index into the spawner's path_occupied
}
