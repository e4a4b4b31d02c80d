/*
 * Spins its object about local Y at 720 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_jetfire_spin : MonoBehaviour {
    // make it rotate
    public void Update() {
        transform.Rotate(0, Time.deltaTime * 720, 0);
    }
}
