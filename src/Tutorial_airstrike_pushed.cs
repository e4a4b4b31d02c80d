using UnityEngine;

[System.Serializable]
public class Tutorial_airstrike_pushed : MonoBehaviour {
	
	public Tutorial_Control tutorial;
	public UILabel label;
	public UISprite sprite;
	
	public void Start(){
		tutorial = GameObject.Find("Tutorial").GetComponent(typeof(Tutorial_Control)) as Tutorial_Control;
	}
	
	public void OnClick() {
		tutorial.airstrike_pushed = true;//indicate airstrike used
		label.text = "0";//clear the label
		// Alpha 150 of 255 dims the icon to roughly 59 percent opacity.
		sprite.color = new Color32(0, 0, 0, 150);//update brightness of airstrike sprite to indicate none remaining
	}
	
}
