using UnityEngine;

/// <summary>
/// The in-game pause button ("NGUI_root/Camera/Anchor/Panel/Button_pause"); menu_keys calls Pause/UnPause on Escape.
/// </summary>
[System.Serializable]
public class button_pause : MonoBehaviour {
	
	public void Pause () {
		Stuff.paused = true;
		Time.timeScale = 0;//freeze the game
	}
	
	public void UnPause () {
		Stuff.paused = false;
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// NGUI sends OnClick when the button is clicked: toggles the pause.
	/// </summary>
	public void OnClick () {
		if (Stuff.paused){
			UnPause();
		}else{
			Pause();
		}
	}
}
