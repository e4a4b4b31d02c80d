/*
 * Each click toggles debugs_node, and debugs_on records the state that was last set.
 */
using UnityEngine;

[System.Serializable]
public class debug_showdebugs : MonoBehaviour {

public GameObject debugs_node;
public bool debugs_on = false;

public void OnClick () {
	if(!debugs_on)
	{
	debugs_on = true;
	debugs_node.SetActive(true);
	}
	else
	{
	debugs_on = false;
	debugs_node.SetActive(false);
	}
}

}
