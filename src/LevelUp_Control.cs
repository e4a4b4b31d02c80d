/*
 * After a 0.25 s delay, and only when Stuff.is_LevelUp is set, moves the level-up panel into
 * place, writes two fixed values into Stuff.equip, fills up to three reward buttons for
 * Stuff.player_level, and 0.2 s later spawns the star animation at the energy bar. ShowUnlocks
 * picks a four-entry array for the level, then sets each button's atlas, sprite name and scale
 * from the item ID it holds. The two resize helpers share the picturetrans and backgroundtrans
 * fields: each points them at one button's objects, then scales those objects.
 */
using System;
using System.Collections;
using UnityEngine;



[Serializable]
public class LevelUp_Control : MonoBehaviour
{
	public GameObject levelup_panel;

	/// <summary>
	/// Index 0 holds how many buttons to show (1 to 3), and indices 1 to 3 hold the item IDs for
	/// button1 to button3, with 0 meaning no item. ShowUnlocks reads all four indices, so the array
	/// must keep length 4.
	/// </summary>
	public int[] levelup_array;

	public GameObject button1;

	public GameObject button2;

	public GameObject button3;

	public GameObject button1_background;

	public GameObject button2_background;

	public GameObject button3_background;

	public UISprite button1_sprite;

	public UISprite button2_sprite;

	public UISprite button3_sprite;

	public GameObject button1_sprite_obj;

	public GameObject button2_sprite_obj;

	public GameObject button3_sprite_obj;

	/// <summary>
	/// Scratch reference that each resize call points at a button's sprite object, so any value
	/// assigned in the Inspector is overwritten.
	/// </summary>
	public GameObject picturetrans;

	public GameObject backgroundtrans;

	public UILabel levelup_title;

	public UIAtlas gun_atlas;

	public UIAtlas armor_atlas;

	public GameObject staranim_prefab;

	public GameObject energy_bar;

	public LevelUp_Control()
	{
		levelup_array = new int[4];
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the waits below delay only this method
	/// and not the scene.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.25f);

		if (Stuff.is_LevelUp)
		{
			levelup_panel.transform.localPosition = new Vector3(0f, 0f, -10f);
			Stuff.equip[11] = 9;
			Stuff.equip[31] = 279;

			ShowUnlocks();
			yield return new WaitForSeconds(0.2f);
			UnityEngine.Object.Instantiate(staranim_prefab, energy_bar.transform.position,
				energy_bar.transform.rotation);
		}
	}

	public virtual void ShowUnlocks()
	{
		levelup_title.text = Language.Get("MAP_TOP_LEVEL") + " " + Stuff.player_level;
		// Levels 1 and 2 share one entry. Any level outside 1 to 20 gets all zeros, so no button
		// is shown or moved and no sprite name is set.
		switch (Stuff.player_level)
		{
			case 1:
			case 2:
				levelup_array = new int[] {3, 2, 37, 50};
				break;
			case 3:
				levelup_array = new int[] {3, 4, 38, 51};
				break;
			case 4:
				levelup_array = new int[] {3, 10, 39, 52};
				break;
			case 5:
				levelup_array = new int[] {2, 6, 53, 0};
				break;
			case 6:
				levelup_array = new int[] {1, 40, 0, 0};
				break;
			case 7:
				levelup_array = new int[] {2, 12, 54, 0};
				break;
			case 8:
				levelup_array = new int[] {2, 16, 41, 0};
				break;
			case 9:
				levelup_array = new int[] {1, 55, 0, 0};
				break;
			case 10:
				levelup_array = new int[] {1, 14, 0, 0};
				break;
			case 11:
				levelup_array = new int[] {1, 42, 0, 0};
				break;
			case 12:
				levelup_array = new int[] {1, 56, 0, 0};
				break;
			case 13:
				levelup_array = new int[] {1, 18, 0, 0};
				break;
			case 14:
				levelup_array = new int[] {1, 43, 0, 0};
				break;
			case 15:
				levelup_array = new int[] {2, 20, 57, 0};
				break;
			case 16:
				levelup_array = new int[] {1, 44, 0, 0};
				break;
			case 17:
				levelup_array = new int[] {1, 58, 0, 0};
				break;
			case 18:
				levelup_array = new int[] {1, 19, 0, 0};
				break;
			case 19:
				levelup_array = new int[] {1, 45, 0, 0};
				break;
			case 20:
				levelup_array = new int[] {1, 22, 0, 0};
				break;
			default:
				levelup_array = new int[4];
				break;
		}

		// A count other than 1 to 3 leaves button visibility and positions unchanged. For example,
		// level 5 gives {2, 6, 53, 0}, so button1 is placed at x -210 and button2 at x 236.
		switch (levelup_array[0])
		{
			case 1:
				button1.SetActive(true);
				button2.SetActive(false);
				button3.SetActive(false);
				button1.transform.localPosition = new Vector3(0f, -30f, 0f);
				break;
			case 2:
				button1.SetActive(true);
				button2.SetActive(true);
				button3.SetActive(false);
				button1.transform.localPosition = new Vector3(-210f, -30f, 0f);
				button2.transform.localPosition = new Vector3(236f, -30f, 0f);
				break;
			case 3:
				button1.SetActive(true);
				button2.SetActive(true);
				button3.SetActive(true);
				button1.transform.localPosition = new Vector3(-330f, -30f, 0f);
				button2.transform.localPosition = new Vector3(45f, -30f, 0f);
				button3.transform.localPosition = new Vector3(370f, -30f, 0f);
				break;
		}

		// All three buttons are reset to the armor atlas first, so only gun IDs need to switch
		// atlas below. This also covers buttons left empty.
		button1_sprite.atlas = armor_atlas;
		button2_sprite.atlas = armor_atlas;
		button3_sprite.atlas = armor_atlas;

		// ID ranges: 1 to 35 becomes "gun"+ID, 36 to 48 becomes "arm"+(ID-35), and 49 to 61
		// becomes "hel"+(ID-48). At level 3, the IDs 4, 38 and 51 give gun4, arm3 and hel3. IDs of
		// 62 or more keep the old sprite name. The resize call always gets the unshifted ID.
		if (levelup_array[1] > 0)
		{
			if (levelup_array[1] > 0 && levelup_array[1] < 36)
			{
				button1_sprite.atlas = gun_atlas;
				button1_sprite.spriteName = "gun" + levelup_array[1];
				ResizeSprite_Weapons("button1", levelup_array[1]);
			}

			if (levelup_array[1] >= 36 && levelup_array[1] < 49)
			{
				button1_sprite.spriteName = "arm" + (levelup_array[1] - 35);
				ResizeSprite("button1", levelup_array[1]);
			}

			if (levelup_array[1] >= 49 && levelup_array[1] < 62)
			{
				button1_sprite.spriteName = "hel" + (levelup_array[1] - 48);
				ResizeSprite("button1", levelup_array[1]);
			}
		}

		if (levelup_array[2] > 0)
		{
			if (levelup_array[2] > 0 && levelup_array[2] < 36)
			{
				button2_sprite.atlas = gun_atlas;
				button2_sprite.spriteName = "gun" + levelup_array[2];
				ResizeSprite_Weapons("button2", levelup_array[2]);
			}

			if (levelup_array[2] >= 36 && levelup_array[2] < 49)
			{
				button2_sprite.spriteName = "arm" + (levelup_array[2] - 35);
				ResizeSprite("button2", levelup_array[2]);
			}

			if (levelup_array[2] >= 49 && levelup_array[2] < 62)
			{
				button2_sprite.spriteName = "hel" + (levelup_array[2] - 48);
				ResizeSprite("button2", levelup_array[2]);
			}
		}

		// In the table above, only levels 1 to 4 fill this third slot.
		if (levelup_array[3] > 0)
		{
			if (levelup_array[3] > 0 && levelup_array[3] < 36)
			{
				button3_sprite.atlas = gun_atlas;
				button3_sprite.spriteName = "gun" + levelup_array[3];
				ResizeSprite_Weapons("button3", levelup_array[3]);
			}

			if (levelup_array[3] >= 36 && levelup_array[3] < 49)
			{
				button3_sprite.spriteName = "arm" + (levelup_array[3] - 35);
				ResizeSprite("button3", levelup_array[3]);
			}

			if (levelup_array[3] >= 49 && levelup_array[3] < 62)
			{
				button3_sprite.spriteName = "hel" + (levelup_array[3] - 48);
				ResizeSprite("button3", levelup_array[3]);
			}
		}
	}

	/// <summary>
	/// Weapons get a wide 400x250 background. The picture takes itemDB.spriteSize[gun_ID] and is
	/// then shrunk to 80%, so a size of (100, 50) becomes (80, 40). An unknown button string leaves
	/// both shared fields pointing at whatever they held before.
	/// </summary>
	public virtual void ResizeSprite_Weapons(string button, int gun_ID)
	{
		switch (button)
		{
			case "button1":
				picturetrans = button1_sprite_obj;
				backgroundtrans = button1_background;
				break;
			case "button2":
				picturetrans = button2_sprite_obj;
				backgroundtrans = button2_background;
				break;
			case "button3":
				picturetrans = button3_sprite_obj;
				backgroundtrans = button3_background;
				break;
		}

		// Assigning a Vector2 to localScale sets z to 0.
		backgroundtrans.transform.localScale = new Vector2(400f, 250f);
		picturetrans.transform.localScale = itemDB.spriteSize[gun_ID];
		picturetrans.transform.localScale =
			new Vector2(picturetrans.transform.localScale.x * 0.8f, picturetrans.transform.localScale.y * 0.8f);
	}


	/// <summary>
	/// Same steps as ResizeSprite_Weapons, but with the taller 300x360 background used for armor
	/// and helmet IDs.
	/// </summary>
	public virtual void ResizeSprite(string button, int arm_ID)
	{
		switch (button)
		{
			case "button1":
				picturetrans = button1_sprite_obj;
				backgroundtrans = button1_background;
				break;
			case "button2":
				picturetrans = button2_sprite_obj;
				backgroundtrans = button2_background;
				break;
			case "button3":
				picturetrans = button3_sprite_obj;
				backgroundtrans = button3_background;
				break;
		}

		backgroundtrans.transform.localScale = new Vector2(300f, 360f);
		picturetrans.transform.localScale = itemDB.spriteSize[arm_ID];
		picturetrans.transform.localScale =
			new Vector2(picturetrans.transform.localScale.x * 0.8f, picturetrans.transform.localScale.y * 0.8f);
	}
}
