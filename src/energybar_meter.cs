using UnityEngine;

[System.Serializable]
public class energybar_meter : MonoBehaviour {

public void Start () {
// Sets full energy at start, using the same 31-per-point meter scale: 9 * 31 = 279.
Stuff.equip[11] = 9; // fullenergy
Stuff.equip[31] = 279; // full energy meter
}
 
}
