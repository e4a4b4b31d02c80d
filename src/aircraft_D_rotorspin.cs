/*
 * Spins its object about local Z at 2000 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_D_rotorspin : MonoBehaviour {
    // make it rotate
    public void Update() {
        transform.Rotate(0, 0, Time.deltaTime * 2000);
    }
}
