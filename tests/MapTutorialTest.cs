/*
 * Tests the war map's first visit. BuildWarMap sets up the music player at a start volume, and the
 * tutorial with its arrows, voice source and four clips of fixed lengths. Without a save, the
 * tutorial plays the four voice lines in turn, showing subtitles and arrows, then gives starter
 * gear, saves and loads the war map level. With a save, only the music fade-up runs.
 */
using UnityEngine;
using Xunit;

public class MapTutorialTest : SceneTest
{
	tutorial_warmap tut;
	AudioSource music;

	void BuildWarMap(float musicVolume)
	{
		Build(() =>
		{
			var mp = Add<music_player>("MusicPlayer");
			music = mp.gameObject.AddComponent<AudioSource>();
			music.volume = musicVolume;
			mp.warmap_song = Clip("warmap", 60);
			mp.battle_sounds = Clip("battle", 30);
			var subtitle = Add<UILabel>("UI_Root/Camera/Anchor/Window_Root/Panel_buttons/Subtitle_Label");
			tut = Add<tutorial_warmap>("Tutorial_warmap");
			tut.gameObject.AddComponent<AudioSource>();
			tut.arrow_store = Obj("UI_Root/Camera/Anchor/Window_Root/Panel_buttons/Arrow_store");
			tut.arrow_loadout = Obj("UI_Root/Camera/Anchor/Window_Root/Panel_buttons/Arrow_loadout");
			tut.A_warmap = Clip("A", 5); tut.B_store = Clip("B", 6); tut.C_loadout = Clip("C", 3.5f); tut.D_goodluck = Clip("D", 3);
		});
	}

	[Fact]
	public void WithoutSaveHintsThenGivesStarterGearSavesAndReloadsTheMap()
	{
		string loaded = null;
		// Records the name of any level load the code asks for.
		EngineHost.LevelBuilder = n => loaded = n;
		BuildWarMap(1);
		var voice = tut.GetComponent<AudioSource>();
		Assert.False(tut.arrow_store.activeSelf || tut.arrow_loadout.activeSelf);
		EngineHost.Run(1.6f);
		// The music is lowered to 0.5 while the voice plays.
		Assert.Equal(0.5f, music.volume, 3);
		Assert.Same(tut.A_warmap, voice.clip);
		Assert.True(voice.isPlaying);
		Assert.Equal(Language.Get("TUTORIALMAP_WARMAP"), tut.subtitle.text);
		Assert.True(Stuff.subtitles_on && Stuff.new_subtitle);
		// Each later step is timed from the clip lengths (5, 6, 3.5 and 3 s), so A gives way to B,
		// then C, then D.
		EngineHost.Run(5);
		Assert.Same(tut.B_store, voice.clip);
		Assert.Equal(Language.Get("TUTORIALMAP_STORE"), tut.subtitle.text);
		Assert.True(tut.arrow_store.activeSelf);
		EngineHost.Run(6.5f);
		Assert.Same(tut.C_loadout, voice.clip);
		Assert.Equal(Language.Get("TUTORIALMAP_EQUIP"), tut.subtitle.text);
		Assert.False(tut.arrow_store.activeSelf);
		Assert.True(tut.arrow_loadout.activeSelf);
		EngineHost.Run(3.8f);
		Assert.Same(tut.D_goodluck, voice.clip);
		Assert.Equal(Language.Get("TUTORIALMAP_READY"), tut.subtitle.text);
		Assert.False(tut.arrow_loadout.activeSelf);
		Assert.Null(loaded);
		// Before the last clip ends, no level has loaded and no gun is equipped yet.
		Assert.Equal("000", Stuff.weapons_equipped[0]);
		EngineHost.Run(4);
		// After the last clip the war map loads and the save exists; reloading it shows the
		// starter gun, armor and equipment.
		Assert.Equal("war_map", loaded);
		Assert.True(PlayerPrefs.HasKey("data_ES2"));
		Stuff.NewPlayer();
		MasterLoad_ES2.Load();
		Assert.Equal("gun1", Stuff.weapons_equipped[0]);
		Assert.Equal("s0", Stuff.items_list[1]);
		Assert.Equal("arm1", Stuff.armor_equipped);
		Assert.Equal(itemDB.maxhitpoints[1], Stuff.armor_store_stock[1]);
		Assert.Equal(new[] { "equ1", "equ2" }, Stuff.tech_slot_equipped[14..]);
		Assert.Equal(279, Stuff.equip[31]);
		EngineHost.Run(3.1f);
		// The music returns to full volume afterwards.
		Assert.Equal(1, music.volume);
	}

	[Fact]
	public void WithSaveMusicFadesUpAndNoHintPlays()
	{
		MasterSave_ES2.Save();
		BuildWarMap(0);
		EngineHost.Run(0.5f);
		// Starting from 0, the music is about half by 0.5 s and full by 2.5 s.
		Assert.InRange(music.volume, 0.4f, 0.6f);
		EngineHost.Run(2);
		Assert.Equal(1, music.volume);
		Assert.Null(tut.GetComponent<AudioSource>().clip);
		Assert.Equal("", tut.subtitle.text);
	}
}
