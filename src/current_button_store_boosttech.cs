using UnityEngine;

/// <summary>
/// Selects the tech tab, with back going to the boost/tech buttons panel.
/// </summary>
[System.Serializable] 
public class current_button_store_boosttech : MonoBehaviour
{
	
	public virtual void  OnClick (){
		Stuff.current_button = "buttontop_tech";
		Stuff.switched_button = true;
		 Stuff.store_back_button = "Panel_buttons_boosttech"; // When the WMRT closes, go back to Boosts in the Missions Section
		 Stuff.back_button_set = false;
	}
	
}
