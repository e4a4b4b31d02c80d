using UnityEngine;

/// <summary>
/// The guns button opens the small guns tab by default.
/// </summary>
[System.Serializable] 
public class current_button_store_guns : MonoBehaviour
{
	
	public virtual void  OnClick (){
		Stuff.current_button = "buttontop_smallguns";
		Stuff.switched_button = true;
		 Stuff.store_back_button = "Panel_buttons_guns"; // When the WMRT closes, go back to Guns in the Missions Section
		 Stuff.back_button_set = false;
	}
	
}
