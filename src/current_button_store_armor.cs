using UnityEngine;

/// <summary>
/// Selects the armor tab and sets the back target to the armor buttons panel.
/// </summary>
[System.Serializable] 
public class current_button_store_armor : MonoBehaviour
{
	
	public virtual void  OnClick (){
		Stuff.current_button = "buttontop_armor";
		Stuff.switched_button = true;
		 Stuff.store_back_button = "Panel_buttons_armor"; // When the WMRT closes, go back to Armor in the Missions Section
		 Stuff.back_button_set = false;
	}
	
}
