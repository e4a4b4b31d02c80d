/*
 * Calls MasterLoad_ES2.Load once, when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class load_files_ES2 : MonoBehaviour {

public void Start () {
      MasterLoad_ES2.Load();
}

}
