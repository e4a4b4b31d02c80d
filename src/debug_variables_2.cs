/*
 * Each frame shows the unbiased clock next to the system clock, along with the energy timer values
 * stored in Stuff, selected equip slots and the warmap flag.
 */
using UnityEngine;

[System.Serializable]
public class debug_variables_2 : MonoBehaviour {

public UILabel thistext = null;


public void Start () {
}

public void Update () {

	// Both day-of-year readings are shown together so that the UnbiasedTime clock can be compared
	// with System.DateTime on screen.
	thistext.text = 
		"UnbiasedTime.Instance.Now(): " + UnbiasedTime.Instance.Now() +
		"\nday of year:  " + UnbiasedTime.Instance.Now().DayOfYear +
		"\nday of year JS:  " + System.DateTime.Now.DayOfYear +
		"\nStuff.formatted_timewait:  " + Stuff.formatted_timewait +
		"\ndebug_unbiasedTimerEndTimestamp:  " + Stuff.debug_unbiasedTimerEndTimestamp +
		"\ndebug_unbiasedRemaining:  " + Stuff.debug_unbiasedRemaining +
		"\ndebug_totalseconds:  " + Stuff.debug_totalseconds +

		"\nStuff.energy_rewarded:  " + Stuff.energy_rewarded +

		"\n\nStuff.equip[0]:  " + Stuff.equip[0] +
		"\nStuff.equip[2]:  " + Stuff.equip[2] +
		"\n\nStuff.equip[12]:  " + Stuff.equip[12] +
		"\nStuff.equip[14]:  " + Stuff.equip[14] +

		"\nStuff.warmap_loaded:  " + Stuff.warmap_loaded;
}

}
