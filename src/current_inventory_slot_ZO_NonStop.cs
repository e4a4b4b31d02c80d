/*
 * An inventory slot that shows a highlight when clicked. Once a fixed equip and item check passes,
 * it changes its background scale and image colour and ignores further clicks.
 */
using UnityEngine;
 
[System.Serializable] 
public class current_inventory_slot_ZO_NonStop : MonoBehaviour
{
	
	public UISprite nonstop_image;
	public Transform metalbackground;
	
	public bool nonstop_set = false;
	
	// Update is called once per frame
	public virtual void  Update (){
		// Stuff.inventory_slot holds the name of the single selected slot, so every other slot
		// hides its highlight on each frame.
		if(Stuff.inventory_slot != name){
			transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);
		}
		
		if(!nonstop_set && Stuff.equip[41] == 48 && Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351"){
			nonstop_set = true;
			
			metalbackground.localScale = new Vector3(200, 100, 1);
			
			nonstop_image.color = new Color32(255, 255, 255, 255);
			
			
		}
	}
	
	public virtual void  OnClick (){
			// This is the same test as in Update; once it holds, clicks do nothing.
			if(Stuff.equip[41] == 48 && Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351"){
				return;
			}
	
		Stuff.inventory_slot = name;
		Stuff.inventory_button_clicked  = true;
		transform.Find("Background_highlight").transform.localScale = new Vector2(200,100);
	}
	
}
