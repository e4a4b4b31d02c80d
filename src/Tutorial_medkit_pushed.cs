using UnityEngine;

[System.Serializable]
public class Tutorial_medkit_pushed : MonoBehaviour {
	
	public Tutorial_Control tutorial;
	public UILabel label;
	public UISprite sprite;
	
	public void Start(){
		tutorial = GameObject.Find("Tutorial").GetComponent(typeof(Tutorial_Control)) as Tutorial_Control;
	}
	
	public void OnClick() {
		tutorial.medkit_pushed = true;//indicate medkit used
		label.text = "0";//clear the label
		// Alpha 150 of 255 dims the icon to show none remain.
		sprite.color = new Color32(0, 0, 0, 150);//update brightness of medkit sprite to indicate none remaining
		// Needs an AudioSource on this same object.
		audio.Play();
	}
	
}
