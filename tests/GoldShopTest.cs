/*
 * Tests gold purchases through the confirmation panel's yes button. Buy sets the store category,
 * the item and the price (written in two encoded slots), opens the panel, runs a frame and clicks
 * yes. The tests then check gold, ownership and save state, and for map areas the opened location.
 * Confirmation and the gold helpers are also used by the loadout tests.
 */
using UnityEngine;
using Xunit;

public class GoldShopTest : SceneTest
{
	const string Root = "UI_Root/Camera/Anchor/Window_Root/";
	internal static int Gold => (Stuff.mg_bin_array[10] - 2763) / 13;

	/// <summary>
	/// Writes gold into slot 7 as (g + 1457) × 6 and into slot 10 as g × 13 + 2763. For g = 40 that
	/// is 8982 and 3283.
	/// </summary>
	internal static void GiveGold(int g)
	{
		Stuff.mg_bin_array[7] = (g + 1457) * 6;
		Stuff.mg_bin_array[10] = g * 13 + 2763;
	}

	// the gold confirmation panel (closed): text and price labels, yes button
	internal static buy_yes_gun_gold_ES2 Confirmation()
	{
		buy_yes_gun_gold_ES2 yes = null;
		Build(() =>
		{
			var panel = Obj(Root + "Panel_buy_confirmation_gold");
			Add<UILabel>(Root + "Panel_buy_confirmation_gold/Label_text");
			yes = Add<buy_yes_gun_gold_ES2>(Root + "Panel_buy_confirmation_gold/Button_yes");
			yes.buy_screen = panel;
			yes.buy_screen_price = Add<UILabel>(Root + "Panel_buy_confirmation_gold/Label_price");
			yes.staranim_prefab = EngineHost.Prefab("star");
			// The panel starts inactive, so each purchase has to open it.
			panel.SetActive(false);
		});
		return yes;
	}

	static void Buy(buy_yes_gun_gold_ES2 yes, string category, string item, int price)
	{
		Stuff.store_category = category;
		Stuff.selected_item = item;
		// The price is written twice, as (price + 1188) × 7 and (price + 2363) × 3.
		Stuff.item_lux = (price + 1188) * 7;
		Stuff.item_na = (price + 2363) * 3;
		yes.buy_screen.SetActiveRecursively(true);
		// The frame between opening and clicking lets the panel's components run once before the
		// click.
		EngineHost.Frame();
		EngineHost.Click(yes.gameObject);
	}

	[Fact]
	public void GoldBuysGunAndMapAreaAndSaves()
	{
		var mg = MissionTest.WarMap();
		var yes = Confirmation();
		yes.MG = mg;
		yes.location_7 = mg.locations[7];
		yes.location_7_blocker = mg.location_7_blocker;
		yes.location_4 = mg.locations[4];
		yes.location_4_blocker = mg.location_4_blocker;
		// This run lets the generator set up locations and blockers before anything is bought.
		EngineHost.Run(0.3f);
		GiveGold(40);
		Buy(yes, "guns", "gun5", 10);
		// 40 − 10 leaves 30.
		Assert.Equal(30, Gold);
		Assert.Equal(Gold, Stuff.mg_bin_array[7] / 6 - 1457);
		Assert.Equal(("gun5", "s0", itemDB.clipsize[5]), (Stuff.weapons_equipped[0], Stuff.items_list[5], Stuff.weapon_ammo[5]));
		Assert.False(yes.buy_screen.activeSelf);
		Assert.False(mg.locations[7].activeSelf);
		Buy(yes, "map", "location_07_blocker", 20);
		Assert.Equal(10, Gold);
		Assert.Equal(55, Stuff.equip[59]);
		// Buying the blocker reveals location 7, hides its blocker, fills in its mission text and
		// spawns a star effect.
		Assert.True(mg.locations[7].activeSelf);
		Assert.False(mg.location_7_blocker.activeSelf);
		Assert.Equal(mg.decription_mission_all[7], mg.location_missionselector[7].description_label.text);
		Assert.NotNull(GameObject.Find("star(Clone)"));
		Assert.False(mg.locations[4].activeSelf);
		Buy(yes, "map", "location_04_blocker", 5);
		Assert.Equal((5, 55), (Gold, Stuff.equip[56]));
		Assert.True(mg.locations[4].activeSelf);
		Assert.False(mg.location_4_blocker.activeSelf);
		Assert.Equal(mg.decription_mission_all[4], mg.location_missionselector[4].description_label.text);
		Stuff.NewPlayer();
		MasterLoad_ES2.Load();
		Assert.Equal((5, "s0", 55), (Gold, Stuff.items_list[5], Stuff.equip[59]));
	}

	[Fact]
	public void EachKindIsOwnedAndTooLittleGoldBuysNothing()
	{
		var yes = Confirmation();
		GiveGold(100);
		Buy(yes, "armor", "arm3", 10);
		Buy(yes, "helmets", "hel2", 10);
		Buy(yes, "equipment", "pow4", 10);
		Buy(yes, "equipment", "Select Weapon 2 LOCK", 10);
		// Four buys of 10 each from 100 leave 60.
		Assert.Equal(60, Gold);
		Assert.Equal(("arm3", "hel2"), (Stuff.armor_equipped, Stuff.helmet_equipped));
		Assert.Equal(("qv3", "b8l"), (Stuff.items_list[38], Stuff.items_list[50]));
		Assert.Equal(itemDB.maxhitpoints[3], Stuff.armor_store_stock[3]);
		Assert.Equal((1, 38), (Stuff.equip[18], Stuff.equip[38]));
		Assert.Equal("dsa4532g", Stuff.locked_slots[8]);
		Buy(yes, "guns", "gun7", 61);
		// A price of 61 against 60 gold buys nothing and leaves the panel open.
		Assert.Equal((60, ""), (Gold, Stuff.items_list[7]));
		Assert.True(yes.buy_screen.activeSelf);
	}
}
