using UnityEngine;

/// <summary>
/// Only referenced by levelup_test's inspector field; no caller uses any member.
/// </summary>
[System.Serializable]
public class xp_check : MonoBehaviour {
}
