/*
 * Spins its object backward about local X at 2000 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_D_rotorspin_back : MonoBehaviour {
    // make it rotate
    public void Update() {
        transform.Rotate(Time.deltaTime * -2000, 0, 0);
    }
}
