/*
 * Spins its object about local Z at 720 degrees per second, two turns a second.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_forcefield_spin : MonoBehaviour {
    // make it rotate
    public void Update() {
        transform.Rotate(0, 0, Time.deltaTime * 720);
    }
}
