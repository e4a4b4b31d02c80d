/*
 * Tests for the daily bonus panel, its money animator and the multiplier tweak panel. SavedOn
 * fixes the clock at 10 March, writes a save holding the last bonus day and the streak, then
 * builds the panel and runs one frame. NextDays moves the clock forward and sends an application
 * resume, which is how the tests reach later days. Money and Gold decode their array slots with
 * the inverse of the formulas used to write them.
 */
using System;
using UnityEngine;
using Xunit;

public class DailyBonusTest : SceneTest
{
	const string P = "UI/DailyBonus/Panel/";
	/// <summary>
	/// The slot holds 7 × money + 15987, so subtracting and dividing gives back the money; Gold
	/// does the same with 13 and 2763.
	/// </summary>
	static int Money => (Stuff.mg_bin_array[5] - 15987) / 7;
	static int Gold => (Stuff.mg_bin_array[10] - 2763) / 13;
	/// <summary>
	/// An x of 0 means the panel is shown; 2000 means it is moved out of view.
	/// </summary>
	static float PanelX(DailyBonus_control db) => db.dailybonus_panel.transform.localPosition.x;

	// the daily-bonus panel (30 day tiles, gifts, offline note, close buttons) and the money animator
	static DailyBonus_control Panel()
	{
		DailyBonus_control db = null;
		Build(() =>
		{
			db = Add<DailyBonus_control>("UI/DailyBonus");
			db.dailybonus_panel = Obj(P.TrimEnd('/'));
			db.drag_panel = Obj(P + "Days");
			db.drag_panel_clipping = db.drag_panel.AddComponent<UIPanel>();
			for (int i = 0; i < 30; i++) db.day_BG[i] = Add<UISlicedSprite>(P + "Days/day" + i);
			db.gift_panel = Obj(P + "Gifts");
			for (int i = 0; i < 6; i++) db.gifts[i] = Obj(P + "Gifts/gift" + i);
			db.gift_icon = Add<UISprite>(P + "Gifts/icon");
			db.gift_icon_obj = db.gift_icon.gameObject;
			db.requiresInternet = Obj(P + "requiresInternet");
			Add<button_close_Gifts>(P + "Gifts/Button_close").gift_panel = db.gift_panel;
			Add<close_dailybonus>(P + "Button_close");
			db.chaChing = Add<ChaChing>("UI/Money");
			db.chaChing.gameObject.AddComponent<AudioSource>().clip = Clip("chaching", 0.5f);
			db.chaChing.money_background = Obj("UI/Money/Background", typeof(Animation));
			db.chaChing.colorflash = Add<TweenColor>("UI/Money/Label");
		});
		return db;
	}

	// today is 10 March (day 69); the save has the day of the last bonus and the streak
	static DailyBonus_control SavedOn(int day, int streak)
	{
		UnbiasedTime.Instance.shift = new DateTime(2025, 3, 10, 12, 0, 0) - DateTime.Now;
		Stuff.equip[0] = day;
		// Slot 2 holds day × 59 and slot 14 holds streak × 21 + 37, written next to the plain
		// values so both members of each pair agree.
		Stuff.equip[2] = day * 59;
		Stuff.equip[12] = streak;
		Stuff.equip[14] = streak * 21 + 37;
		MasterSave_ES2.Save();
		var db = Panel();
		EngineHost.Frame();
		return db;
	}

	static void NextDays(int days)
	{
		UnbiasedTime.Instance.shift += TimeSpan.FromDays(days);
		// Only the resume event triggers the daily check, so shifting the clock alone would change
		// nothing.
		EngineHost.ApplicationPause(false);
	}

	[Fact]
	public void NewDayAdvancesStreakAddsGoldAndSaves()
	{
		var db = SavedOn(68, 2);
		Assert.Equal(0, PanelX(db));
		Assert.Equal((3, 4), (Stuff.equip[12], Gold));	// day 4: 4 gold
		// Slot 7 also carries the gold, as (gold + 1457) × 6, and has to match slot 10.
		Assert.Equal(Gold, Stuff.mg_bin_array[7] / 6 - 1457);
		Assert.True(db.chaChing.colorflash.enabled && db.chaChing.audio.isPlaying);
		Assert.True(db.chaChing.money_background.animation.isPlaying);
		EngineHost.Run(1.1f);
		Assert.False(db.chaChing.colorflash.enabled);
		EngineHost.Click(GameObject.Find(P + "Button_close"));
		Assert.False(Stuff.showing_DailyBonus);
		Stuff.NewPlayer();
		MasterLoad_ES2.Load();
		Assert.Equal((4, 69, 3), (Gold, Stuff.equip[0], Stuff.equip[12]));

		Stuff.equip[12] = 29;	// day 31 of a streak, past the 30 day tiles: all stay blue and the day is saved
		Stuff.equip[14] = 29 * 21 + 37;
		NextDays(1);
		Assert.Equal((Color)new Color32(0, 170, 255, 255), db.day_BG[29].color);
		Stuff.NewPlayer();
		MasterLoad_ES2.Load();
		// After the streak reaches 30, every tile stays blue and the new day and streak are still
		// saved.
		Assert.Equal((70, 30), (Stuff.equip[0], Stuff.equip[12]));
	}

	[Fact]
	public void ResumeGivesOneBonusPerDayResetsBrokenStreakAndNeedsInternet()
	{
		var db = SavedOn(69, 3);
		// The save is from today, so the panel stays at 2000 and nothing is paid out.
		Assert.Equal(2000, PanelX(db));
		NextDays(1);	// day 5: gift 1, four equipment items
		Assert.Equal(4, Stuff.equip[12]);
		Assert.True(db.gifts[0].activeSelf && db.gift_panel.activeSelf);
		Assert.Equal(new[] { 1, 1, 1, 1 }, Stuff.equip[3..7]);
		EngineHost.Click(GameObject.Find(P + "Gifts/Button_close"));
		Assert.False(db.gift_panel.activeSelf);
		// A resume with no change of day must not pay again: the panel stays at 2000 and equipment
		// slot 3 stays at 1.
		NextDays(0);
		Assert.Equal((2000f, 1), (PanelX(db), Stuff.equip[3]));
		NextDays(2);	// a day missed: back to day 1, 25 money
		Assert.Equal((0, 25), (Stuff.equip[12], Money));
		Stuff.netVerified = "NotReachable";
		NextDays(1);
		Assert.True(db.requiresInternet.activeSelf);
		Assert.False(db.drag_panel.activeSelf);
		// With no network, the note is shown and the tiles are hidden, but money and streak stay
		// as they were.
		Assert.Equal((0f, 25, 0), (PanelX(db), Money, Stuff.equip[12]));
		db.dailybonus_panel.transform.localPosition = new Vector3(2000, 0, -10);
		EngineHost.ApplicationPause(false);
		Assert.Equal(2000, PanelX(db));
	}

	[Fact]
	public void TweakButtonOpensPanelWhosePlusAndMinusChangeTheMultipliers()
	{
		PMT.isOpen = false;
		PMT.dmgMulti = PMT.defMulti = PMT.spdMulti = 1;
		var r = PMT.rect;
		// The plus buttons sit 25 px inside the panel's right edge, and the minus buttons 35 px
		// left of them. Rows at y + 40, 70 and 100 are damage, defence and speed.
		float plus = r.x + r.width + PMT.widthSize - 25, minus = plus - 35;
		void ClickAt(float x, float y)
		{
			EngineHost.ClickGUI(new Vector2(x, y));
			EngineHost.Frame();
		}
		Panel();
		ClickAt(plus, r.y + 40);
		Assert.Equal(1, PMT.dmgMulti);	// closed: no controls
		ClickAt(r.x + 1, r.y + 1);
		Assert.True(PMT.isOpen);
		ClickAt(plus, r.y + 40);
		ClickAt(plus, r.y + 40);
		ClickAt(minus, r.y + 40);
		ClickAt(plus, r.y + 100);
		ClickAt(minus, r.y + 70);
		// Damage goes 1 + 1 + 1 − 1 = 2 and speed goes 1 + 1 = 2, while defence, clicked minus
		// from 1, stays 1, so minus does not go below 1.
		Assert.Equal(new[] { 2, 1, 2 }, new[] { PMT.dmgMulti, PMT.defMulti, PMT.spdMulti });
		ClickAt(r.x + 1, r.y + 1);
		Assert.False(PMT.isOpen);
	}
}
