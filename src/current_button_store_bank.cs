using UnityEngine;

/// <summary>
/// Sets only the back target. The selected tab and switched_button are left as they are.
/// </summary>
[System.Serializable] 
public class current_button_store_bank : MonoBehaviour
{
	
	public virtual void  OnClick (){
		 Stuff.store_back_button = "Panel_store"; // When the WMRT closes, go back to the Store
		 Stuff.back_button_set = false;
	}
	
}
