using UnityEngine;

/// <summary>
/// Loads what MasterSave_ES2 saved, back into Stuff. Without a save ("data_ES2" absent) the
/// current state is left as it is.
/// </summary>
[System.Serializable]
public class MasterLoad_ES2 {

	public static void Load () {
		if (!PlayerPrefs.HasKey("data_ES2"))
			return;
		MasterSave_ES2.Walk(false);
	}
}
