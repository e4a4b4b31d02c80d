/*
 * Plays a level-up to level 4 and checks the panel, its three unlock buttons, the scrolled store
 * and the close button. Each button's fields are set by reflection from its name, so the test
 * relies on field names like button1_sprite existing on LevelUp_Control. The close button is
 * clicked twice to check that location 4 opens only once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelUpTest : SceneTest
{
	const string P = "Map/LevelUp/Panel/";

	[Fact]
	public void LevelFourShowsItsUnlocksScrollsStoreAndOpensLocation4Once()
	{
		Stuff.player_level = 4;
		// is_LevelUp set before the build is what makes the panel open.
		Stuff.is_LevelUp = true;
		var star = EngineHost.Prefab("star");
		star.tag = "Star";
		LevelUp_Control lu = null;
		levelup_control store = null;
		LevelUp_closepanel close = null;
		Build(() =>
		{
			lu = Add<LevelUp_Control>("Map/LevelUp");
			lu.levelup_panel = Obj(P.TrimEnd('/'));
			lu.levelup_title = Add<UILabel>(P + "Title");
			lu.gun_atlas = Add<UIAtlas>("Atlases/guns");
			lu.armor_atlas = Add<UIAtlas>("Atlases/armor");
			foreach (var n in new[] { "button1", "button2", "button3" })
			{
				// Builds the field name from the button name plus a suffix, e.g. "button2" +
				// "_sprite" gives button2_sprite.
				void Set(string field, object v) => typeof(LevelUp_Control).GetField(n + field).SetValue(lu, v);
				Set("", Obj(P + n));
				Set("_background", Obj(P + n + "/Background"));
				Set("_sprite", Add<UISprite>(P + n + "/Sprite"));
				Set("_sprite_obj", Obj(P + n + "/Sprite"));
			}
			lu.staranim_prefab = star;
			lu.energy_bar = Obj("Map/EnergyBar");
			lu.energy_bar.transform.position = new Vector3(3, 4, 0);
			Add<LevelUp_hideButtonPanel>("Map/LevelUp/hide").buttons_panel = Obj("Map/Panel_buttons");
			close = Add<LevelUp_closepanel>(P + "Button_close");
			close.staranim_prefab = star;
			close.location_4 = Obj("Map/location_4");
			close.location_4.transform.position = new Vector3(-5, 2, 0);
			store = Add<levelup_control>("Map/Store");
			store.panel_buttons = Obj("Map/Panel_buttons", typeof(Animation));
			store.panel_store = Obj("Map/Store/Panel", typeof(Animation));
			store.gun_panel = Obj("Map/Store/Panel/guns").transform;
			store.gun_panel_clipping = store.gun_panel.gameObject.AddComponent<UIPanel>();
			store.gameObject.SetActive(false);
		});
		EngineHost.Run(0.5f);
		Assert.Equal(new Vector3(0, 0, -10), lu.levelup_panel.transform.localPosition);
		// The buttons panel is moved out of view while the level-up panel shows.
		Assert.Equal(-1400, GameObject.Find("Map/Panel_buttons").transform.localPosition.x);
		Assert.Equal(("Level 4", 9), (lu.levelup_title.text, Stuff.equip[11]));
		Assert.True(lu.button3.activeSelf);
		Assert.Equal(new[] { "gun10", "arm4", "hel4" }, new[] { lu.button1_sprite, lu.button2_sprite, lu.button3_sprite }.Select(s => s.spriteName));
		Assert.Equal(new[] { lu.gun_atlas, lu.armor_atlas, lu.armor_atlas }, new[] { lu.button1_sprite, lu.button2_sprite, lu.button3_sprite }.Select(s => s.atlas));
		// The first star appears at the energy bar's position.
		Assert.Equal(new Vector3(3, 4, 0), GameObject.FindWithTag("Star").transform.position);

		store.gameObject.SetActive(true);	// an unlock button opens the store
		EngineHost.Run(0.6f);
		Assert.False(Stuff.is_LevelUp);
		// Opening the store clears is_LevelUp and scrolls the gun list to the listed position and
		// clip range.
		Assert.Equal(("button_guns", 787.4999f, -860f), (Stuff.current_button, store.gun_panel.localPosition.y, store.gun_panel_clipping.clipRange.y));

		EngineHost.Click(close.gameObject);
		EngineHost.Click(close.gameObject);
		EngineHost.Run(0.3f);
		Assert.Equal(55, Stuff.equip[56]);
		var stars = GameObject.FindGameObjectsWithTag("Star");
		// Two clicks give only one extra star, placed at location 4; together with the level-up
		// star that makes 2.
		Assert.Equal(2, stars.Length);
		Assert.Equal(new Vector3(-5, 2, 0), stars[1].transform.position);
	}
}
