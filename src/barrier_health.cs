using UnityEngine;

/// <summary>
/// Health of the barrier on "Barrier_System"; player_setup doubles health_max per fusion perk and refills health.
/// </summary>
[System.Serializable]
public class barrier_health : MonoBehaviour {
	public int health = 100;//current barrier health
	public int health_max = 100;//full barrier health
}
