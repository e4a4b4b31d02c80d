/*
 * Round-trips player state through MasterSave_ES2 and MasterLoad_ES2. The first test sets fields
 * across Stuff, saves under the data_ES2 key, resets with NewPlayer, reads back from the prefs
 * file and compares each field. The second test loads with nothing saved and expects NewPlayer's
 * defaults to remain.
 */
using UnityEngine;
using Xunit;

public class SaveLoadTest : SceneTest
{
	[Fact]
	public void WhatSaveWroteComesBackAfterTheStateIsCleared()
	{
		Stuff.items_list[3] = "s2"; Stuff.items_check[3] = "512261";
		Stuff.weapons_equipped[1] = "gun3";
		Stuff.armor_equipped = "arm2"; Stuff.helmet_equipped = "hel4";
		Stuff.tech_slot_equipped[14] = "equ1";
		Stuff.locked_slots[8] = "dsa4532g";
		Stuff.weapon_ammo[3] = 17;
		Stuff.armor_store_stock[2] = 187.5f;
		Stuff.equip[3] = 4;
		Stuff.mg_bin_array[4] = (500 + 1283) * 9;
		Stuff.mg_player_array[0] = 4321;
		Stuff.player_level = 6;
		Stuff.random_difficulties_SAVED[5] = 3;
		MasterSave_ES2.Save();
		Assert.True(PlayerPrefs.HasKey("data_ES2"));

		Stuff.NewPlayer();
		PlayerPrefs.FilePath = PlayerPrefs.FilePath; // read back from the file, as in the next run
		MasterLoad_ES2.Load();
		Assert.Equal("s2", Stuff.items_list[3]);
		Assert.Equal("512261", Stuff.items_check[3]);
		Assert.Equal(new[] { "000", "gun3" }, Stuff.weapons_equipped);
		Assert.Equal("arm2", Stuff.armor_equipped);
		Assert.Equal("hel4", Stuff.helmet_equipped);
		Assert.Equal("equ1", Stuff.tech_slot_equipped[14]);
		// The test never set slot 13, so this value is the new player's content of that slot
		// rather than something the test wrote.
		Assert.Equal("00975321", Stuff.tech_slot_equipped[13]);
		Assert.Equal("dsa4532g", Stuff.locked_slots[8]);
		Assert.Equal(17, Stuff.weapon_ammo[3]);
		Assert.Equal(187.5f, Stuff.armor_store_stock[2]);
		Assert.Equal(4, Stuff.equip[3]);
		Assert.Equal((500 + 1283) * 9, Stuff.mg_bin_array[4]);
		// Slot 5 was left at its new-player value; by the store test's formula, (15987-15987)/7 is
		// zero money.
		Assert.Equal(15987, Stuff.mg_bin_array[5]);
		Assert.Equal(4321, Stuff.mg_player_array[0]);
		Assert.Equal(6, Stuff.player_level);
		Assert.Equal(3, Stuff.random_difficulties_SAVED[5]);
	}

	[Fact]
	public void LoadWithoutSaveLeavesTheNewPlayer()
	{
		MasterLoad_ES2.Load();
		Assert.Equal(1, Stuff.player_level);
		Assert.Equal(new[] { "000", "000" }, Stuff.weapons_equipped);
		Assert.Equal("0", Stuff.armor_equipped);
		// This is the encoded zero in slot 4: (0+1283)*9.
		Assert.Equal(1283 * 9, Stuff.mg_bin_array[4]);
		Assert.Equal(1457 * 6, Stuff.mg_bin_array[7]);
		Assert.False(PlayerPrefs.HasKey("data_ES2"));
	}
}
