/*
 * Scrolls a weapon category list so that the entry for Stuff.recommended_weapon comes into view,
 * and marks that category's top button as current. OnClick records where the back button should
 * lead, then calls FindRecWeapon, which reads the shared recommended_weapon number and, for one of
 * four number ranges, moves the matching panel. Each move writes three values together: the
 * panel's local y, an opposite shift of its clip range y, and the spring target y, so the panel,
 * its visible window and any spring motion agree. Numbers outside the handled ranges leave every
 * panel and current_button as they were.
 */
using UnityEngine;
 
[System.Serializable] 
public class current_button_store_RecWeapon : MonoBehaviour
{
	
	/// <summary>
	/// The smallguns group has three parts: the Transform that is moved, the UIPanel whose clip
	/// range is offset to match it, and the SpringPanel whose target is set to the same y. The
	/// other three groups below follow the same pattern for their own categories.
	/// </summary>
	public Transform smallguns_panel;
	public UIPanel smallguns_panel_clipping;
	public SpringPanel smallguns_panel_spring;
	
	/// <summary>
	/// The longguns group is used for recommended_weapon 8 to 15, which is the longest range
	/// handled.
	/// </summary>
	public Transform longguns_panel;
	public UIPanel longguns_panel_clipping;
	public SpringPanel longguns_panel_spring;
	
	/// <summary>
	/// The heavyguns group is used for recommended_weapon 16 to 22.
	/// </summary>
	public Transform heavyguns_panel;
	public UIPanel heavyguns_panel_clipping;
	public SpringPanel heavyguns_panel_spring;
	
	/// <summary>
	/// The melee group is used for recommended_weapon 27 to 33. Values 23 to 26 match no group at
	/// all.
	/// </summary>
	public Transform melee_panel;
	public UIPanel melee_panel_clipping;
	public SpringPanel melee_panel_spring;
	
	/// <summary>
	/// The shared flags are set before FindRecWeapon runs, so switched_button is true even when no
	/// number matches and current_button keeps its previous value.
	/// </summary>
	public virtual void  OnClick (){
		Stuff.switched_button = true;
		 // Clearing back_button_set makes the new back target apply on the next check rather than
		 // an older one.
		 Stuff.store_back_button = "Panel_mission_guns"; // When the WMRT closes, go back to Bullet Fire in the Missions Section
		 Stuff.back_button_set = false;
		// This runs last, after the back-button state is stored. It reads only
		// Stuff.recommended_weapon and the serialized panel references.
		FindRecWeapon ();
	}
	
	/// <summary>
	/// Tests Stuff.recommended_weapon against a chain of equalities, so at most one branch runs.
	/// Within a category the n-th number, counting from 0, puts the panel at y = -12.5 + 160n and
	/// the clip range at y = -60 - 160n, so position y plus clip y is always -72.5. For example, 4
	/// is the third smallguns number, so n = 2, which gives y = 307.5 and clip y = -380.
	/// </summary>
	public virtual void  FindRecWeapon (){
	
	// Numbers 2 to 7 select the smallguns list. Values of 0, 1 and anything lower fall through
	// with no effect.
	if(Stuff.recommended_weapon == 2){
		Stuff.current_button = "buttontop_smallguns";
		
		// localPosition returns a copy of the struct, so the y change is made on a local and then
		// assigned back. The x and z values keep what they were.
		Vector3 newPos = smallguns_panel.localPosition;
		newPos.y = -12.5f;
		smallguns_panel.localPosition = newPos;
		
		// Shifting the clip range y by the opposite amount to the panel keeps the clipped window
		// in the same place on screen while the contents move, so the chosen row shows inside it.
		Vector4 newPos1 = smallguns_panel_clipping.clipRange;
		newPos1.y = -60;
		smallguns_panel_clipping.clipRange = newPos1;
		
		// The target is written in place. Giving it the same y as the position means the spring,
		// if it is running, settles where the panel was just put rather than pulling it somewhere
		// else.
		smallguns_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 3){
		Stuff.current_button = "buttontop_smallguns";
		
		Vector3 newPos2 = smallguns_panel.localPosition;
		newPos2.y = 147.5f;
		smallguns_panel.localPosition = newPos2;
		
		Vector4 newPos3 = smallguns_panel_clipping.clipRange;
		newPos3.y = -220;
		smallguns_panel_clipping.clipRange = newPos3;
		
		smallguns_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 4){
		Stuff.current_button = "buttontop_smallguns";

		Vector3 newPos4 = smallguns_panel.localPosition;
		newPos4.y = 307.5f;
		smallguns_panel.localPosition = newPos4;
		
		Vector4 newPos5 = smallguns_panel_clipping.clipRange;
		newPos5.y = -380;
		smallguns_panel_clipping.clipRange = newPos5;
		
		smallguns_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 5){
		Stuff.current_button = "buttontop_smallguns";

		Vector3 newPos6 = smallguns_panel.localPosition;
		newPos6.y = 467.5f;
		smallguns_panel.localPosition = newPos6;
		
		Vector4 newPos7 = smallguns_panel_clipping.clipRange;
		newPos7.y = -540;
		smallguns_panel_clipping.clipRange = newPos7;
		
		smallguns_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 6){
		Stuff.current_button = "buttontop_smallguns";

		Vector3 newPos8 = smallguns_panel.localPosition;
		newPos8.y = 627.5f;
		smallguns_panel.localPosition = newPos8;
		
		Vector4 newPos9 = smallguns_panel_clipping.clipRange;
		newPos9.y = -700;
		smallguns_panel_clipping.clipRange = newPos9;
		
		smallguns_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 7){
		Stuff.current_button = "buttontop_smallguns";

		Vector3 newPos10 = smallguns_panel.localPosition;
		newPos10.y = 787.5f;
		smallguns_panel.localPosition = newPos10;
		
		Vector4 newPos11 = smallguns_panel_clipping.clipRange;
		newPos11.y = -860;
		smallguns_panel_clipping.clipRange = newPos11;
		
		smallguns_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 8){
		// Every longguns branch names the same top button; only the offsets differ.
		Stuff.current_button = "buttontop_longguns";
		
		Vector3 newPos12 = longguns_panel.localPosition;
		newPos12.y = -12.5f;
		longguns_panel.localPosition = newPos12;
		
		Vector4 newPos13 = longguns_panel_clipping.clipRange;
		newPos13.y = -60;
		longguns_panel_clipping.clipRange = newPos13;
		
		longguns_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 9){
		Stuff.current_button = "buttontop_longguns";
		
		Vector3 newPos14 = longguns_panel.localPosition;
		newPos14.y = 147.5f;
		longguns_panel.localPosition = newPos14;
		
		Vector4 newPos15 = longguns_panel_clipping.clipRange;
		newPos15.y = -220;
		longguns_panel_clipping.clipRange = newPos15;
		
		longguns_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 10){
		Stuff.current_button = "buttontop_longguns";

		Vector3 newPos16 = longguns_panel.localPosition;
		newPos16.y = 307.5f;
		longguns_panel.localPosition = newPos16;
		
		Vector4 newPos17 = longguns_panel_clipping.clipRange;
		newPos17.y = -380;
		longguns_panel_clipping.clipRange = newPos17;
		
		longguns_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 11){
		Stuff.current_button = "buttontop_longguns";

		Vector3 newPos18 = longguns_panel.localPosition;
		newPos18.y = 467.5f;
		longguns_panel.localPosition = newPos18;
		
		Vector4 newPos19 = longguns_panel_clipping.clipRange;
		newPos19.y = -540;
		longguns_panel_clipping.clipRange = newPos19;
		
		longguns_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 12){
		Stuff.current_button = "buttontop_longguns";

		Vector3 newPos20 = longguns_panel.localPosition;
		newPos20.y = 627.5f;
		longguns_panel.localPosition = newPos20;
		
		Vector4 newPos21 = longguns_panel_clipping.clipRange;
		newPos21.y = -700;
		longguns_panel_clipping.clipRange = newPos21;
		
		longguns_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 13){
		Stuff.current_button = "buttontop_longguns";

		Vector3 newPos22 = longguns_panel.localPosition;
		newPos22.y = 787.5f;
		longguns_panel.localPosition = newPos22;
		
		Vector4 newPos23 = longguns_panel_clipping.clipRange;
		newPos23.y = -860;
		longguns_panel_clipping.clipRange = newPos23;
		
		longguns_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 14){
		Stuff.current_button = "buttontop_longguns";

		Vector3 newPos24 = longguns_panel.localPosition;
		newPos24.y = 947.5f;
		longguns_panel.localPosition = newPos24;
		
		Vector4 newPos25 = longguns_panel_clipping.clipRange;
		newPos25.y = -1020;
		longguns_panel_clipping.clipRange = newPos25;
		
		longguns_panel_spring.target.y = 947.5f;
	}else if(Stuff.recommended_weapon == 15){
		Stuff.current_button = "buttontop_longguns";

		Vector3 newPos26 = longguns_panel.localPosition;
		newPos26.y = 1107.5f;
		longguns_panel.localPosition = newPos26;
		
		Vector4 newPos27 = longguns_panel_clipping.clipRange;
		newPos27.y = -1180;
		longguns_panel_clipping.clipRange = newPos27;
		
		longguns_panel_spring.target.y = 1107.5f;
	}else if(Stuff.recommended_weapon == 16){
		Stuff.current_button = "buttontop_heavyguns";
		
		Vector3 newPos28 = heavyguns_panel.localPosition;
		newPos28.y = -12.5f;
		heavyguns_panel.localPosition = newPos28;
		
		Vector4 newPos29 = heavyguns_panel_clipping.clipRange;
		newPos29.y = -60;
		heavyguns_panel_clipping.clipRange = newPos29;
		
		heavyguns_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 17){
		Stuff.current_button = "buttontop_heavyguns";
		
		Vector3 newPos30 = heavyguns_panel.localPosition;
		newPos30.y = 147.5f;
		heavyguns_panel.localPosition = newPos30;
		
		Vector4 newPos31 = heavyguns_panel_clipping.clipRange;
		newPos31.y = -220;
		heavyguns_panel_clipping.clipRange = newPos31;
		
		heavyguns_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 18){
		Stuff.current_button = "buttontop_heavyguns";

		Vector3 newPos32 = heavyguns_panel.localPosition;
		newPos32.y = 307.5f;
		heavyguns_panel.localPosition = newPos32;
		
		Vector4 newPos33 = heavyguns_panel_clipping.clipRange;
		newPos33.y = -380;
		heavyguns_panel_clipping.clipRange = newPos33;
		
		heavyguns_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 19){
		Stuff.current_button = "buttontop_heavyguns";

		Vector3 newPos34 = heavyguns_panel.localPosition;
		newPos34.y = 467.5f;
		heavyguns_panel.localPosition = newPos34;
		
		Vector4 newPos35 = heavyguns_panel_clipping.clipRange;
		newPos35.y = -540;
		heavyguns_panel_clipping.clipRange = newPos35;
		
		heavyguns_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 20){
		Stuff.current_button = "buttontop_heavyguns";

		Vector3 newPos36 = heavyguns_panel.localPosition;
		newPos36.y = 627.5f;
		heavyguns_panel.localPosition = newPos36;
		
		Vector4 newPos37 = heavyguns_panel_clipping.clipRange;
		newPos37.y = -700;
		heavyguns_panel_clipping.clipRange = newPos37;
		
		heavyguns_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 21){
		Stuff.current_button = "buttontop_heavyguns";

		Vector3 newPos38 = heavyguns_panel.localPosition;
		newPos38.y = 787.5f;
		heavyguns_panel.localPosition = newPos38;
		
		Vector4 newPos39 = heavyguns_panel_clipping.clipRange;
		newPos39.y = -860;
		heavyguns_panel_clipping.clipRange = newPos39;
		
		heavyguns_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 22){
		Stuff.current_button = "buttontop_heavyguns";

		Vector3 newPos40 = heavyguns_panel.localPosition;
		newPos40.y = 947.5f;
		heavyguns_panel.localPosition = newPos40;
		
		Vector4 newPos41 = heavyguns_panel_clipping.clipRange;
		newPos41.y = -1020;
		heavyguns_panel_clipping.clipRange = newPos41;
		
		heavyguns_panel_spring.target.y = 947.5f;
	}else if(Stuff.recommended_weapon == 27){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos42 = melee_panel.localPosition;
		newPos42.y = -12.5f;
		melee_panel.localPosition = newPos42;
		
		Vector4 newPos43 = melee_panel_clipping.clipRange;
		newPos43.y = -60;
		melee_panel_clipping.clipRange = newPos43;
		
		melee_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 28){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos44 = melee_panel.localPosition;
		newPos44.y = 147.5f;
		melee_panel.localPosition = newPos44;
		
		Vector4 newPos45 = melee_panel_clipping.clipRange;
		newPos45.y = -220;
		melee_panel_clipping.clipRange = newPos45;
		
		melee_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 29){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos46 = melee_panel.localPosition;
		newPos46.y = 307.5f;
		melee_panel.localPosition = newPos46;
		
		Vector4 newPos47 = melee_panel_clipping.clipRange;
		newPos47.y = -380;
		melee_panel_clipping.clipRange = newPos47;
		
		melee_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 30){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos48 = melee_panel.localPosition;
		newPos48.y = 467.5f;
		melee_panel.localPosition = newPos48;
		
		Vector4 newPos49 = melee_panel_clipping.clipRange;
		newPos49.y = -540;
		melee_panel_clipping.clipRange = newPos49;
		
		melee_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 31){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos50 = melee_panel.localPosition;
		newPos50.y = 627.5f;
		melee_panel.localPosition = newPos50;
		
		Vector4 newPos51 = melee_panel_clipping.clipRange;
		newPos51.y = -700;
		melee_panel_clipping.clipRange = newPos51;
		
		melee_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 32){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos52 = melee_panel.localPosition;
		newPos52.y = 787.5f;
		melee_panel.localPosition = newPos52;
		
		Vector4 newPos53 = melee_panel_clipping.clipRange;
		newPos53.y = -860;
		melee_panel_clipping.clipRange = newPos53;
		
		melee_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 33){
		Stuff.current_button = "buttontop_melee";

		Vector3 newPos54 = melee_panel.localPosition;
		newPos54.y = 947.5f;
		melee_panel.localPosition = newPos54;
		
		Vector4 newPos55 = melee_panel_clipping.clipRange;
		newPos55.y = -1020;
		melee_panel_clipping.clipRange = newPos55;
		
		melee_panel_spring.target.y = 947.5f;
	}
	}
}
