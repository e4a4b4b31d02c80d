/*
 * Tests the store's purchase confirmation. BuildConfirmation makes the panel and a yes button
 * whose buy_yes_gun_ES2 points back at that panel. Buy writes the fields a store item would set
 * into Stuff, shows the panel and clicks yes. Money sits encoded in two slots of
 * Stuff.mg_bin_array, written by SetMoney and read by Money4 and Money5, and the tests check that
 * both slots agree after gun, armour and refused purchases.
 */
using UnityEngine;
using Xunit;

public class MoneyShopTest : SceneTest
{
	GameObject screen, yes;

	void BuildConfirmation()
	{
		Build(() =>
		{
			screen = Obj("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation");
			Add<UILabel>("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Label_text");
			yes = Obj("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Button_yes", typeof(buy_yes_gun_ES2));
			yes.GetComponent<buy_yes_gun_ES2>().buy_screen = screen;
		});
		EngineHost.Frame();
	}

	/// <summary>
	/// Each slot keeps the amount in its own form; for 2000, slot 4 holds (2000+1283)*9 = 29547 and
	/// slot 5 holds 2000*7+15987 = 29987, and Money4 and Money5 invert these formulas.
	/// </summary>
	static void SetMoney(int m) { Stuff.mg_bin_array[4] = (m + 1283) * 9; Stuff.mg_bin_array[5] = m * 7 + 15987; }
	static int Money4 => Stuff.mg_bin_array[4] / 9 - 1283;
	static int Money5 => (Stuff.mg_bin_array[5] - 15987) / 7;

	// As a store item sets the confirmation up, then the player taps "yes" on it.
	void Buy(string item, string category, int price)
	{
		Stuff.selected_item = item;
		Stuff.store_category = category;
		// The price is also passed in two encoded forms; a price of 300 gives item_bin 35065 and
		// item_aws (300+7546)*3 = 23538.
		Stuff.item_bin = price + 34765;
		Stuff.item_aws = (price + 7546) * 3;
		// A completed buy hides the panel, so it is made active again before each click.
		screen.SetActiveRecursively(true);
		EngineHost.Click(yes);
	}

	[Fact]
	public void GunBoughtTakesThePriceEquipsAndRaisesItsTier()
	{
		BuildConfirmation();
		SetMoney(2000);
		Buy("gun3", "guns", 300);
		Assert.Equal(1700, Money4);
		Assert.Equal(1700, Money5);
		Assert.Equal(1700, Stuff.mg_player_array[10]);
		Assert.Equal("gun3", Stuff.weapons_equipped[0]);
		Assert.Equal("s0", Stuff.items_list[3]);
		Assert.Equal(itemDB.clipsize[3], Stuff.weapon_ammo[3]);
		Assert.True(Stuff.equip_purchase);
		Assert.False(screen.activeSelf);
		// Five more buys of the same gun step its tier from s1 to 5mi at 300 each, so 1700 - 5*300
		// leaves 200.
		foreach (var tier in new[] { "s1", "s2", "s3", "s4", "5mi" })
		{
			Buy("gun3", "guns", 300);
			Assert.Equal(tier, Stuff.items_list[3]);
		}
		Assert.Equal(200, Money4);
		Assert.Equal(200, Money5);

		Stuff.locked_slots[8] = "dsa4532g"; // second weapon slot unlocked
		Buy("gun5", "guns", 100);
		Assert.Equal(new[] { "gun3", "gun5" }, Stuff.weapons_equipped);
		Assert.Equal(100, Money5);
	}

	[Fact]
	public void ArmourAndHelmetBoughtAreOwnedAndWorn()
	{
		BuildConfirmation();
		SetMoney(1000);
		Buy("arm2", "armor", 400);
		Buy("hel3", "helmets", 250);
		Assert.Equal(350, Money4);
		Assert.Equal(350, Money5);
		Assert.Equal("arm2", Stuff.armor_equipped);
		Assert.Equal("qv3", Stuff.items_list[37]);
		Assert.Equal(itemDB.maxhitpoints[2], Stuff.armor_store_stock[2]);
		Assert.Equal("hel3", Stuff.helmet_equipped);
		Assert.Equal("b8l", Stuff.items_list[51]);
		Assert.Equal(itemDB.maxhitpoints[16], Stuff.armor_store_stock[16]);
		Assert.Equal(new[] { "000", "000" }, Stuff.weapons_equipped);
	}

	[Fact]
	public void TooPoorOrFreeBuysNothing()
	{
		BuildConfirmation();
		SetMoney(299);
		int[] before = (int[])Stuff.mg_bin_array.Clone();
		Buy("gun3", "guns", 300);
		Buy("gun4", "guns", 0);
		Assert.Equal(before, Stuff.mg_bin_array);
		Assert.Equal(new[] { "000", "000" }, Stuff.weapons_equipped);
		Assert.Equal("", Stuff.items_list[3]);
		Assert.Equal("", Stuff.items_list[4]);
		Assert.False(Stuff.equip_purchase);
		Assert.True(screen.activeSelf);
	}
}
