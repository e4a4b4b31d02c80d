/*
 * Tests the loadout screen. Buy and unlock buttons open the shared gold confirmation with a price;
 * saying yes pays and records ownership. Equip buttons set the selected item, and list items fade
 * by height. BuyFrom checks the panel and its price label, runs a frame, then confirms, so each
 * gold check follows from the listed prices.
 */
using System;
using UnityEngine;
using Xunit;

public class LoadoutTest : SceneTest
{
	const string L = "UI_Root/Camera/Anchor/Window_Root/Panel_loadout", Equ = L + "/UIPanel_equ/UIGrid_equ/";

	[Fact]
	public void LoadoutOpensPricedConfirmationWhoseYesBuysIt()
	{
		var yes = GoldShopTest.Confirmation();
		current_inventory_slot_ZO_NonStop nonstop = null;
		Build(() =>
		{
			var ls = Add<loadout_switch_inventory_ZO>(L);
			ls.buy_screen_gold = yes.buy_screen;
			ls.buy_screen_price = yes.buy_screen_price;
			Add<equipmenu_buy_equips>(Equ + "equ3/Buttons/Button_buy");
			Add<equipmenu_buy_equips>(L + "/UIPanel_tech/UIGrid_tech/pow7/Buttons/Button_buy");
			Add<Loadout_UnlockSlot>(L + "/Tech 3 LOCK").loadout_script = ls;
			nonstop = Add<current_inventory_slot_ZO_NonStop>(L + "/NonStop");
			Obj(L + "/NonStop/Background_highlight");
			nonstop.nonstop_image = Add<UISprite>(L + "/NonStop/Image");
			nonstop.nonstop_image.color = new Color(0.3f, 0.3f, 0.3f, 1);
			nonstop.metalbackground = Obj(L + "/NonStop/Metal").transform;
		});
		GoldShopTest.GiveGold(100);
		EngineHost.Frame();
		void BuyFrom(string button, string price)
		{
			EngineHost.Click(GameObject.Find(button));
			Assert.True(yes.buy_screen.activeSelf);
			Assert.Equal(price, yes.buy_screen_price.text);
			EngineHost.Frame();
			EngineHost.Click(yes.gameObject);
		}
		BuyFrom(Equ + "equ3/Buttons/Button_buy", "8");
		// 100 − 8 = 92. Equipment item 3 is marked owned and slot 25 is set to 25.
		Assert.Equal((92, 1, 25), (GoldShopTest.Gold, Stuff.equip[5], Stuff.equip[25]));
		BuyFrom(L + "/Tech 3 LOCK", "25");
		Assert.Equal("asfd693v", Stuff.locked_slots[5]);
		EngineHost.Click(nonstop.gameObject);
		// Clicking the slot selects it, and the next tech purchase is 50 gold: 92 − 25 − 50 = 17.
		Assert.Equal("NonStop", Stuff.inventory_slot);
		BuyFrom(L + "/UIPanel_tech/UIGrid_tech/pow7/Buttons/Button_buy", "50");
		Assert.Equal(17, GoldShopTest.Gold);
		Stuff.inventory_slot = "";
		EngineHost.Frame();
		EngineHost.Click(nonstop.gameObject);
		// Once the item is owned the slot is locked: clicking does not select it, and it shows a
		// white image and a wider metal background.
		Assert.Equal("", Stuff.inventory_slot);	// owned: locked
		Assert.Equal(Color.white, nonstop.nonstop_image.color);
		Assert.Equal(new Vector3(200, 100, 1), nonstop.metalbackground.localScale);
	}

	[Fact]
	public void EquipSetsSelectionAndListItemsFadeNearTheEdges()
	{
		equipmenu_alpha_fix mid = null, low = null, top = null;
		Build(() =>
		{
			Add<loadout_switch_inventory_ZO>(L);
			Add<equipmenu_equip_equips>(Equ + "equ2/Buttons/Button_equip");
			// Makes a list item with the given widget and a fader; top uses a label, the others a
			// sliced sprite.
			equipmenu_alpha_fix Fade(string item, Type widget) => Obj(Equ + item, widget, typeof(equipmenu_alpha_fix)).GetComponent<equipmenu_alpha_fix>();
			mid = Fade("equ2/BG", typeof(UISlicedSprite));
			low = Fade("equ4/BG", typeof(UISlicedSprite));
			top = Fade("equ1/Label", typeof(UILabel));
			top.is_label = true;
		});
		mid.transform.position = new Vector3(0, 0.6f, 0);
		low.transform.position = new Vector3(0, -0.9f, 0);
		top.transform.position = new Vector3(0, 0.9f, 0);
		EngineHost.Frame();
		EngineHost.Click(GameObject.Find(Equ + "equ2/Buttons/Button_equip"));
		Assert.Equal("equ2", Stuff.inventory_item);
		Assert.True(Stuff.inventory_item_selected);
		// At height 0.6 the alpha is 0.25, at ±0.9 it is 0, and moving the label to 0.2 brings it
		// back to 1.
		Assert.Equal(0.25f, mid.slicedsprite.color.a, 3);
		Assert.Equal((0f, 0f), (low.slicedsprite.color.a, top.label.color.a));
		top.transform.position = new Vector3(0, 0.2f, 0);
		EngineHost.Frame();
		Assert.Equal(1f, top.label.color.a);
	}
}
