/*
 * Holds a UILabel field, but both Start and Update have empty bodies, so it writes nothing.
 */
using UnityEngine;

[System.Serializable]
public class debug_variables : MonoBehaviour {

public UILabel thistext = null;


public void Start () {
}
 
public void Update () {
}

}
