/*
 * Tests store buttons that write navigation state into Stuff and move panels. The tab buttons set
 * current_button and store_back_button. The recommended-weapon button also scrolls the long-guns
 * panel to the weapon's row. show_bank_open and the close buttons move the shop panels between the
 * shown spot (0, 0, -20) and each panel's own parked offset.
 */
using UnityEngine;
using Xunit;

public class StoreNavigationTest : SceneTest
{
	[Fact]
	public void TabButtonsSetTabAndBackTarget()
	{
		foreach (var (type, tab, back) in new[] {
			(typeof(current_button_store_guns), "buttontop_smallguns", "Panel_buttons_guns"),
			(typeof(current_button_store_armor), "buttontop_armor", "Panel_buttons_armor"),
			(typeof(current_button_store_boosttech), "buttontop_tech", "Panel_buttons_boosttech"),
			(typeof(current_button_store_equipment), "buttontop_equipment", "Panel_store_equipment"),
			(typeof(current_button_store_bank), "buttontop_equipment", "Panel_store") })
		{
			Stuff.back_button_set = true;
			Stuff.switched_button = false;
			EngineHost.Click(Obj("Store/" + type.Name, type));
			// Each tab clears back_button_set, and all of them except the bank button set
			// switched_button.
			Assert.Equal((tab, back, false, type != typeof(current_button_store_bank)),
				(Stuff.current_button, Stuff.store_back_button, Stuff.back_button_set, Stuff.switched_button));
		}
	}

	[Fact]
	public void RecommendedWeaponRowScrolledIntoView()
	{
		var rec = Add<current_button_store_RecWeapon>("Store/Button_recweapon");
		var p = Obj("Store/Panel_longguns", typeof(UIPanel), typeof(SpringPanel));
		(rec.longguns_panel, rec.longguns_panel_clipping, rec.longguns_panel_spring) = (p.transform, p.GetComponent<UIPanel>(), p.GetComponent<SpringPanel>());
		p.transform.localPosition = new Vector3(5, 0, 1);
		rec.longguns_panel_clipping.clipRange = new Vector4(0, 0, 640, 400);
		Stuff.recommended_weapon = 10;
		EngineHost.Click(rec.gameObject);
		Assert.Equal(("buttontop_longguns", "Panel_mission_guns", true), (Stuff.current_button, Stuff.store_back_button, Stuff.switched_button));
		// For weapon 10, the panel moves to y = 307.5 and the spring target matches it. The clip
		// range's y goes to -380, and x, z and the clip size are kept.
		Assert.Equal(new Vector3(5, 307.5f, 1), p.transform.localPosition);
		Assert.Equal(new Vector4(0, -380, 640, 400), rec.longguns_panel_clipping.clipRange);
		Assert.Equal(307.5f, rec.longguns_panel_spring.target.y);
		// ids 23-26 have no row: the tab stays
		Stuff.recommended_weapon = 24;
		Stuff.current_button = "buttontop_armor";
		EngineHost.Click(rec.gameObject);
		Assert.Equal("buttontop_armor", Stuff.current_button);
	}

	[Fact]
	public void ShopButtonsShowOnePanelAndParkTheRest()
	{
		GameObject first = null, confMoney = null, confGold = null;
		Transform iap = null, bank = null, free = null, combo = null;
		Build(() =>
		{
			first = Obj("UI_Root/Camera/Anchor/Window_Root/Panel_firstpurch_bonus");
			(iap, bank, free, combo) = (Obj("Shop/IAP").transform, Obj("Shop/bank").transform, Obj("Shop/free").transform, Obj("Shop/combo").transform);
			(confMoney, confGold) = (Obj("Shop/confirm_money"), Obj("Shop/confirm_gold"));
			Obj("Shop/confirm_gold/Button_yes");
			foreach (var n in new[] { "Button_bank", "Button_IAP_packs", "Button_free_gold" })
			{
				var s = Add<show_bank_open>("Shop/" + n);
				(s.IAP_panel, s.bank_panel, s.freegold_panel, s.combopack_panel, s.panel_confirmation_money, s.panel_confirmation_gold) = (iap, bank, free, combo, confMoney, confGold);
			}
			Add<show_bank_close>("Shop/bank/close").bank_panel = bank;
			Add<show_IAPpanel_close>("Shop/IAP/close").IAP_panel = iap;
			Add<show_combopack_close>("Shop/combo/close").combopack_panel = combo;
			Add<close_firstpurchase_bonus>("Shop/first_close").tapjoy_panel = first;
		});
		void Click(string name) => EngineHost.Click(GameObject.Find("Shop/" + name));
		Vector3 shown = new Vector3(0, 0, -20), iapOff = new Vector3(1700, -1800, -20), comboOff = new Vector3(-2000, -1200, -20),
			bankOff = new Vector3(1700, 900, -20), freeOff = new Vector3(1700, 1700, -20), firstOff = new Vector3(3000, 800, -45);

		Click("Button_bank");
		// Opening the bank shows it and parks the other panels. It also moves the first-purchase
		// bonus panel to (0, -30, -45) and hides both confirmation panels, so the gold yes button
		// can't be found.
		Assert.Equal((iapOff, comboOff, shown, freeOff, new Vector3(0, -30, -45)), (iap.localPosition, combo.localPosition, bank.localPosition, free.localPosition, first.transform.localPosition));
		Assert.False(confMoney.activeSelf || confGold.activeSelf || GameObject.Find("Shop/confirm_gold/Button_yes") != null);
		Click("Button_IAP_packs");
		Assert.Equal((shown, bankOff), (combo.localPosition, bank.localPosition));
		// Free gold clears tapjoy_OFF_buffer and parks the bonus panel.
		Stuff.tapjoy_OFF_buffer = true;
		Click("Button_free_gold");
		Assert.Equal((comboOff, shown, firstOff, false), (combo.localPosition, free.localPosition, first.transform.localPosition, Stuff.tapjoy_OFF_buffer));

		Click("Button_bank");
		(Stuff.bank_shown, Stuff.tapjoy_award) = (true, 30);
		// IAP and combo are put on screen by hand so that their close buttons can be seen to park
		// them.
		iap.localPosition = combo.localPosition = shown;
		foreach (var n in new[] { "bank/close", "IAP/close", "combo/close", "first_close" }) Click(n);
		// Closing also clears bank_shown and resets tapjoy_award to 0.
		Assert.Equal((bankOff, false, iapOff, comboOff, firstOff, 0), (bank.localPosition, Stuff.bank_shown, iap.localPosition, combo.localPosition, first.transform.localPosition, Stuff.tapjoy_award));

		// after the first purchase its bonus panel no longer comes up
		Stuff.mg_bin_array[1] = 73896123;
		Click("Button_bank");
		Assert.Equal(firstOff, first.transform.localPosition);
	}
}
