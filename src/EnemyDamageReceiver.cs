using UnityEngine;

/// <summary>
/// Hit points of an infantry or sniper enemy; damage arrives as object[] {amount, friendly flag}.
/// The owner (e.g. sniper_control) reads hitPoints <= 0 and handles the death.
/// </summary>
[System.Serializable]
public class EnemyDamageReceiver : MonoBehaviour {
	public float hitPoints = 100;//current health
	
	public void ApplyDamage (object[] Arr) {
		// Hits after death are ignored, so the death is seen once.
		if (hitPoints <= 0)
			return;
		// Convert.ToSingle accepts an int or float damage value; health stops at 0.
		hitPoints = Mathf.Max(0, hitPoints - System.Convert.ToSingle(Arr[0]));
	}
}
