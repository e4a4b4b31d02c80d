/*
 * Fades a scrolling label or sliced sprite by its world y position, so items become transparent
 * near the top and bottom edges of the equip menu. Awake picks which component to drive based on
 * is_label, and Update recomputes the alpha every frame while keeping the RGB values.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_alpha_fix : MonoBehaviour {

public	float	world_position_y		= 0;

public	GameObject	thisobject;
public	UISlicedSprite	slicedsprite;
public	UILabel			label		= null;
public	bool		is_label	= false;

public void Awake () {

	thisobject = gameObject; // just makes it available in this script via link reference

	if(is_label)
		label = GetComponent(typeof(UILabel)) as UILabel;
	else
		slicedsprite = GetComponent(typeof(UISlicedSprite)) as UISlicedSprite;
}

public void Update () {
world_position_y = transform.position.y;

if( is_label ) {

	// Top fade band: alpha = 1.75 - 2.5y, so y = 0.5 gives 0.5 and y = 0.7 gives 0.
	if(world_position_y > 0.4f && world_position_y < 0.8f)
	label.color = new Color(label.color.r, label.color.g, label.color.b, -10 * (world_position_y / 4) + 1.75f);

	// Bottom fade band: alpha ≈ 6.67y + 5.66, so y = -0.7 gives about 0.99 and y = -0.8 about
	// 0.33.
	if(world_position_y > -0.85f && world_position_y < -0.7f)
	label.color = new Color(label.color.r, label.color.g, label.color.b, 10 * (world_position_y / 1.5f) + 5.66f);


	// The four ranges together cover every y: fully opaque between -0.7 and 0.4, fully transparent
	// at or beyond 0.8 and -0.85.
	if(world_position_y <= 0.4f && world_position_y >= -0.7f)
	label.color = new Color(label.color.r, label.color.g, label.color.b, 1);
	if(world_position_y >= 0.8f || world_position_y <= -0.85f)
	label.color = new Color(label.color.r, label.color.g, label.color.b, 0);
}
else {

	if(world_position_y > 0.4f && world_position_y < 0.8f)
	slicedsprite.color = new Color(slicedsprite.color.r, slicedsprite.color.g, slicedsprite.color.b, -10 * (world_position_y / 4) + 1.75f);

	if(world_position_y > -0.85f && world_position_y < -0.7f)
	slicedsprite.color = new Color(slicedsprite.color.r, slicedsprite.color.g, slicedsprite.color.b, 10 * (world_position_y / 1.5f) + 5.66f);


	if(world_position_y <= 0.4f && world_position_y >= -0.7f)
	slicedsprite.color = new Color(slicedsprite.color.r, slicedsprite.color.g, slicedsprite.color.b, 1);
	if(world_position_y >= 0.8f || world_position_y <= -0.85f)
	slicedsprite.color = new Color(slicedsprite.color.r, slicedsprite.color.g, slicedsprite.color.b, 0);
}
}

}
