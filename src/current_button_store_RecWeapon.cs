using UnityEngine;
 
/// <summary>
/// Scrolls one of four NGUI weapon lists so the recommended weapon's row is in view, and selects
/// that list's top tab.
/// </summary>
[System.Serializable] 
public class current_button_store_RecWeapon : MonoBehaviour
{
	
	/// <summary>
	/// Each list has three linked parts: the panel transform, its clip rectangle and the spring
	/// that animates it. All three are moved together in every branch.
	/// </summary>
	public Transform smallguns_panel;
	public UIPanel smallguns_panel_clipping;
	public SpringPanel smallguns_panel_spring;
	
	public Transform longguns_panel;
	public UIPanel longguns_panel_clipping;
	public SpringPanel longguns_panel_spring;
	
	public Transform heavyguns_panel;
	public UIPanel heavyguns_panel_clipping;
	public SpringPanel heavyguns_panel_spring;
	
	public Transform melee_panel;
	public UIPanel melee_panel_clipping;
	public SpringPanel melee_panel_spring;
	
	/// <summary>
	/// Sets the back target before scrolling, so the store returns to the missions guns panel
	/// however the scroll turns out.
	/// </summary>
	public virtual void  OnClick (){
		Stuff.switched_button = true;
		 // Clearing back_button_set makes the new back target apply on the next check rather than
		 // an older one.
		 Stuff.store_back_button = "Panel_mission_guns"; // When the WMRT closes, go back to Bullet Fire in the Missions Section
		 Stuff.back_button_set = false;
		FindRecWeapon ();
	}
	
	/// <summary>
	/// Weapon ids map to rows: 2-7 small guns, 8-15 long guns, 16-22 heavy guns, 27-33 melee. Any
	/// other id changes nothing, not even current_button.
	/// </summary>
	public virtual void  FindRecWeapon (){
	
	// Each row is 160 units tall. The first row in a list sits at panel y -12.5, and each later
	// row adds 160; id 4 is the third small gun, so -12.5 + 2*160 = 307.5.
	if(Stuff.recommended_weapon == 2){
		Stuff.current_button = "buttontop_smallguns";
		
		// The panel y and the clip centre y always move in opposite directions from their own
		// start. The clip starts at -60 and drops 160 per row, so the two sums stay fixed: -12.5 +
		// -60 = -72.5, and 307.5 + -380 = -72.5. That keeps the visible window over the same
		// screen area. Changing one value without the other shows the wrong part of the list.
		float yPos = -12.5f;
		Vector3 newPos = smallguns_panel.localPosition;
		newPos.y = yPos;
		smallguns_panel.localPosition = newPos;
		
		int yPos1 = -60;
		// clipRange is a struct, so it is copied, edited and assigned back. Writing to the copy
		// alone would not move the clip.
		Vector4 newPos1 = smallguns_panel_clipping.clipRange;
		newPos1.y = yPos1;
		smallguns_panel_clipping.clipRange = newPos1;
		
		// The spring target must match the new panel y. Otherwise the SpringPanel animates the
		// list back to wherever it was before.
		smallguns_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 3){
		Stuff.current_button = "buttontop_smallguns";
		
		float yPos2 = 147.5f;
		Vector3 newPos2 = smallguns_panel.localPosition;
		newPos2.y = yPos2;
		smallguns_panel.localPosition = newPos2;
		
		int yPos3 = -220;
		Vector4 newPos3 = smallguns_panel_clipping.clipRange;
		newPos3.y = yPos3;
		smallguns_panel_clipping.clipRange = newPos3;
		
		smallguns_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 4){
		Stuff.current_button = "buttontop_smallguns";

		float yPos4 = 307.5f;
		Vector3 newPos4 = smallguns_panel.localPosition;
		newPos4.y = yPos4;
		smallguns_panel.localPosition = newPos4;
		
		int yPos5 = -380;
		Vector4 newPos5 = smallguns_panel_clipping.clipRange;
		newPos5.y = yPos5;
		smallguns_panel_clipping.clipRange = newPos5;
		
		smallguns_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 5){
		Stuff.current_button = "buttontop_smallguns";

		float yPos6 = 467.5f;
		Vector3 newPos6 = smallguns_panel.localPosition;
		newPos6.y = yPos6;
		smallguns_panel.localPosition = newPos6;
		
		int yPos7 = -540;
		Vector4 newPos7 = smallguns_panel_clipping.clipRange;
		newPos7.y = yPos7;
		smallguns_panel_clipping.clipRange = newPos7;
		
		smallguns_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 6){
		Stuff.current_button = "buttontop_smallguns";

		float yPos8 = 627.5f;
		Vector3 newPos8 = smallguns_panel.localPosition;
		newPos8.y = yPos8;
		smallguns_panel.localPosition = newPos8;
		
		int yPos9 = -700;
		Vector4 newPos9 = smallguns_panel_clipping.clipRange;
		newPos9.y = yPos9;
		smallguns_panel_clipping.clipRange = newPos9;
		
		smallguns_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 7){
		Stuff.current_button = "buttontop_smallguns";

		float yPos10 = 787.5f;
		Vector3 newPos10 = smallguns_panel.localPosition;
		newPos10.y = yPos10;
		smallguns_panel.localPosition = newPos10;
		
		int yPos11 = -860;
		Vector4 newPos11 = smallguns_panel_clipping.clipRange;
		newPos11.y = yPos11;
		smallguns_panel_clipping.clipRange = newPos11;
		
		smallguns_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 8){
		// The long guns list starts again at row one with the same offsets as small guns. Rows go
		// up to 1107.5 for id 15, the eighth entry.
		Stuff.current_button = "buttontop_longguns";
		
		float yPos12 = -12.5f;
		Vector3 newPos12 = longguns_panel.localPosition;
		newPos12.y = yPos12;
		longguns_panel.localPosition = newPos12;
		
		int yPos13 = -60;
		Vector4 newPos13 = longguns_panel_clipping.clipRange;
		newPos13.y = yPos13;
		longguns_panel_clipping.clipRange = newPos13;
		
		longguns_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 9){
		Stuff.current_button = "buttontop_longguns";
		
		float yPos14 = 147.5f;
		Vector3 newPos14 = longguns_panel.localPosition;
		newPos14.y = yPos14;
		longguns_panel.localPosition = newPos14;
		
		int yPos15 = -220;
		Vector4 newPos15 = longguns_panel_clipping.clipRange;
		newPos15.y = yPos15;
		longguns_panel_clipping.clipRange = newPos15;
		
		longguns_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 10){
		Stuff.current_button = "buttontop_longguns";

		float yPos16 = 307.5f;
		Vector3 newPos16 = longguns_panel.localPosition;
		newPos16.y = yPos16;
		longguns_panel.localPosition = newPos16;
		
		int yPos17 = -380;
		Vector4 newPos17 = longguns_panel_clipping.clipRange;
		newPos17.y = yPos17;
		longguns_panel_clipping.clipRange = newPos17;
		
		longguns_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 11){
		Stuff.current_button = "buttontop_longguns";

		float yPos18 = 467.5f;
		Vector3 newPos18 = longguns_panel.localPosition;
		newPos18.y = yPos18;
		longguns_panel.localPosition = newPos18;
		
		int yPos19 = -540;
		Vector4 newPos19 = longguns_panel_clipping.clipRange;
		newPos19.y = yPos19;
		longguns_panel_clipping.clipRange = newPos19;
		
		longguns_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 12){
		Stuff.current_button = "buttontop_longguns";

		float yPos20 = 627.5f;
		Vector3 newPos20 = longguns_panel.localPosition;
		newPos20.y = yPos20;
		longguns_panel.localPosition = newPos20;
		
		int yPos21 = -700;
		Vector4 newPos21 = longguns_panel_clipping.clipRange;
		newPos21.y = yPos21;
		longguns_panel_clipping.clipRange = newPos21;
		
		longguns_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 13){
		Stuff.current_button = "buttontop_longguns";

		float yPos22 = 787.5f;
		Vector3 newPos22 = longguns_panel.localPosition;
		newPos22.y = yPos22;
		longguns_panel.localPosition = newPos22;
		
		int yPos23 = -860;
		Vector4 newPos23 = longguns_panel_clipping.clipRange;
		newPos23.y = yPos23;
		longguns_panel_clipping.clipRange = newPos23;
		
		longguns_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 14){
		Stuff.current_button = "buttontop_longguns";

		float yPos24 = 947.5f;
		Vector3 newPos24 = longguns_panel.localPosition;
		newPos24.y = yPos24;
		longguns_panel.localPosition = newPos24;
		
		int yPos25 = -1020;
		Vector4 newPos25 = longguns_panel_clipping.clipRange;
		newPos25.y = yPos25;
		longguns_panel_clipping.clipRange = newPos25;
		
		longguns_panel_spring.target.y = 947.5f;
	}else if(Stuff.recommended_weapon == 15){
		Stuff.current_button = "buttontop_longguns";

		float yPos26 = 1107.5f;
		Vector3 newPos26 = longguns_panel.localPosition;
		newPos26.y = yPos26;
		longguns_panel.localPosition = newPos26;
		
		int yPos27 = -1180;
		Vector4 newPos27 = longguns_panel_clipping.clipRange;
		newPos27.y = yPos27;
		longguns_panel_clipping.clipRange = newPos27;
		
		longguns_panel_spring.target.y = 1107.5f;
	}else if(Stuff.recommended_weapon == 16){
		// The heavy guns list uses the same row spacing. Id 22 is its seventh row, at 947.5.
		Stuff.current_button = "buttontop_heavyguns";
		
		float yPos28 = -12.5f;
		Vector3 newPos28 = heavyguns_panel.localPosition;
		newPos28.y = yPos28;
		heavyguns_panel.localPosition = newPos28;
		
		int yPos29 = -60;
		Vector4 newPos29 = heavyguns_panel_clipping.clipRange;
		newPos29.y = yPos29;
		heavyguns_panel_clipping.clipRange = newPos29;
		
		heavyguns_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 17){
		Stuff.current_button = "buttontop_heavyguns";
		
		float yPos30 = 147.5f;
		Vector3 newPos30 = heavyguns_panel.localPosition;
		newPos30.y = yPos30;
		heavyguns_panel.localPosition = newPos30;
		
		int yPos31 = -220;
		Vector4 newPos31 = heavyguns_panel_clipping.clipRange;
		newPos31.y = yPos31;
		heavyguns_panel_clipping.clipRange = newPos31;
		
		heavyguns_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 18){
		Stuff.current_button = "buttontop_heavyguns";

		float yPos32 = 307.5f;
		Vector3 newPos32 = heavyguns_panel.localPosition;
		newPos32.y = yPos32;
		heavyguns_panel.localPosition = newPos32;
		
		int yPos33 = -380;
		Vector4 newPos33 = heavyguns_panel_clipping.clipRange;
		newPos33.y = yPos33;
		heavyguns_panel_clipping.clipRange = newPos33;
		
		heavyguns_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 19){
		Stuff.current_button = "buttontop_heavyguns";

		float yPos34 = 467.5f;
		Vector3 newPos34 = heavyguns_panel.localPosition;
		newPos34.y = yPos34;
		heavyguns_panel.localPosition = newPos34;
		
		int yPos35 = -540;
		Vector4 newPos35 = heavyguns_panel_clipping.clipRange;
		newPos35.y = yPos35;
		heavyguns_panel_clipping.clipRange = newPos35;
		
		heavyguns_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 20){
		Stuff.current_button = "buttontop_heavyguns";

		float yPos36 = 627.5f;
		Vector3 newPos36 = heavyguns_panel.localPosition;
		newPos36.y = yPos36;
		heavyguns_panel.localPosition = newPos36;
		
		int yPos37 = -700;
		Vector4 newPos37 = heavyguns_panel_clipping.clipRange;
		newPos37.y = yPos37;
		heavyguns_panel_clipping.clipRange = newPos37;
		
		heavyguns_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 21){
		Stuff.current_button = "buttontop_heavyguns";

		float yPos38 = 787.5f;
		Vector3 newPos38 = heavyguns_panel.localPosition;
		newPos38.y = yPos38;
		heavyguns_panel.localPosition = newPos38;
		
		int yPos39 = -860;
		Vector4 newPos39 = heavyguns_panel_clipping.clipRange;
		newPos39.y = yPos39;
		heavyguns_panel_clipping.clipRange = newPos39;
		
		heavyguns_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 22){
		Stuff.current_button = "buttontop_heavyguns";

		float yPos40 = 947.5f;
		Vector3 newPos40 = heavyguns_panel.localPosition;
		newPos40.y = yPos40;
		heavyguns_panel.localPosition = newPos40;
		
		int yPos41 = -1020;
		Vector4 newPos41 = heavyguns_panel_clipping.clipRange;
		newPos41.y = yPos41;
		heavyguns_panel_clipping.clipRange = newPos41;
		
		heavyguns_panel_spring.target.y = 947.5f;
	}else if(Stuff.recommended_weapon == 27){
		// Melee ids begin at 27, and ids 23-26 fall through with no scroll. Id 27 uses the
		// first-row offsets.
		Stuff.current_button = "buttontop_melee";

		float yPos42 = -12.5f;
		Vector3 newPos42 = melee_panel.localPosition;
		newPos42.y = yPos42;
		melee_panel.localPosition = newPos42;
		
		int yPos43 = -60;
		Vector4 newPos43 = melee_panel_clipping.clipRange;
		newPos43.y = yPos43;
		melee_panel_clipping.clipRange = newPos43;
		
		melee_panel_spring.target.y = -12.5f;
	}else if(Stuff.recommended_weapon == 28){
		Stuff.current_button = "buttontop_melee";

		float yPos44 = 147.5f;
		Vector3 newPos44 = melee_panel.localPosition;
		newPos44.y = yPos44;
		melee_panel.localPosition = newPos44;
		
		int yPos45 = -220;
		Vector4 newPos45 = melee_panel_clipping.clipRange;
		newPos45.y = yPos45;
		melee_panel_clipping.clipRange = newPos45;
		
		melee_panel_spring.target.y = 147.5f;
	}else if(Stuff.recommended_weapon == 29){
		Stuff.current_button = "buttontop_melee";

		float yPos46 = 307.5f;
		Vector3 newPos46 = melee_panel.localPosition;
		newPos46.y = yPos46;
		melee_panel.localPosition = newPos46;
		
		int yPos47 = -380;
		Vector4 newPos47 = melee_panel_clipping.clipRange;
		newPos47.y = yPos47;
		melee_panel_clipping.clipRange = newPos47;
		
		melee_panel_spring.target.y = 307.5f;
	}else if(Stuff.recommended_weapon == 30){
		Stuff.current_button = "buttontop_melee";

		float yPos48 = 467.5f;
		Vector3 newPos48 = melee_panel.localPosition;
		newPos48.y = yPos48;
		melee_panel.localPosition = newPos48;
		
		int yPos49 = -540;
		Vector4 newPos49 = melee_panel_clipping.clipRange;
		newPos49.y = yPos49;
		melee_panel_clipping.clipRange = newPos49;
		
		melee_panel_spring.target.y = 467.5f;
	}else if(Stuff.recommended_weapon == 31){
		Stuff.current_button = "buttontop_melee";

		float yPos50 = 627.5f;
		Vector3 newPos50 = melee_panel.localPosition;
		newPos50.y = yPos50;
		melee_panel.localPosition = newPos50;
		
		int yPos51 = -700;
		Vector4 newPos51 = melee_panel_clipping.clipRange;
		newPos51.y = yPos51;
		melee_panel_clipping.clipRange = newPos51;
		
		melee_panel_spring.target.y = 627.5f;
	}else if(Stuff.recommended_weapon == 32){
		Stuff.current_button = "buttontop_melee";

		float yPos52 = 787.5f;
		Vector3 newPos52 = melee_panel.localPosition;
		newPos52.y = yPos52;
		melee_panel.localPosition = newPos52;
		
		int yPos53 = -860;
		Vector4 newPos53 = melee_panel_clipping.clipRange;
		newPos53.y = yPos53;
		melee_panel_clipping.clipRange = newPos53;
		
		melee_panel_spring.target.y = 787.5f;
	}else if(Stuff.recommended_weapon == 33){
		Stuff.current_button = "buttontop_melee";

		float yPos54 = 947.5f;
		Vector3 newPos54 = melee_panel.localPosition;
		newPos54.y = yPos54;
		melee_panel.localPosition = newPos54;
		
		int yPos55 = -1020;
		Vector4 newPos55 = melee_panel_clipping.clipRange;
		newPos55.y = yPos55;
		melee_panel_clipping.clipRange = newPos55;
		
		melee_panel_spring.target.y = 947.5f;
	}
	}
}
