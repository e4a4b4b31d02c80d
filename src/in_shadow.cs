using UnityEngine;

/// <summary>
/// On an infantry prefab: whether it spawned with the shadow colours (set by the spawner).
/// </summary>
[System.Serializable]
public class in_shadow : MonoBehaviour {
	public bool yk;//true when spawned in shadow
}
