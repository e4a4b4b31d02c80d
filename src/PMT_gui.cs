using UnityEngine;

public partial class PMT {
	
	/// <summary>
	/// The tweak panel: the button at rect opens and closes it; beside it, the damage, defence and
	/// speed multipliers with "-" and "+" (never below 1).
	/// </summary>
	public static void OnGUI () {
		if(GUI.Button(rect, isOpen ? "Close" : "PMT"))
			isOpen = !isOpen;
		if(!isOpen)
			return;
		
		float x = rect.x + rect.width;
		GUI.Box(new Rect(x, rect.y, widthSize, 130), "Multipliers");
		dmgMulti = Row(x, rect.y + 30, "Damage", dmgMulti);
		defMulti = Row(x, rect.y + 60, "Defence", defMulti);
		spdMulti = Row(x, rect.y + 90, "Speed", spdMulti);
	}
	
	static int Row (float x, float y, string label, int value) {
		GUI.Label(new Rect(x + 10, y, widthSize - 90, 25), label + " x" + value);
		if(GUI.Button(new Rect(x + widthSize - 75, y, 30, 25), "-") && value > 1)
			value--;
		if(GUI.Button(new Rect(x + widthSize - 40, y, 30, 25), "+"))
			value++;
		return value;
	}
}
