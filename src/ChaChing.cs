using UnityEngine;

/// <summary>
/// The money/gold animator called with a plain call (DailyBonus_control): starts its coroutine so
/// the flash and the sound really run.
/// </summary>
[System.Serializable]
public class ChaChing : money_gold_earn_animator_ZO {
	
	public new void PlayChaChing () { StartCoroutine(base.PlayChaChing()); }
}
