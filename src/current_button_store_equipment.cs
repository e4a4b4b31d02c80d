using UnityEngine;

/// <summary>
/// Selects the equipment tab, with back going to the store equipment panel.
/// </summary>
[System.Serializable] 
public class current_button_store_equipment : MonoBehaviour
{
	
	public virtual void  OnClick (){
		Stuff.current_button = "buttontop_equipment";
		Stuff.switched_button = true;
		 Stuff.store_back_button = "Panel_store_equipment"; // When the WMRT closes, go back to Equipment in the Missions Section
		 Stuff.back_button_set = false;
	}
	
}
