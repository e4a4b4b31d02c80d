/*
 * Tests option controls on a bare scene. change_language_button cycles languages and saves the
 * choice to PlayerPrefs, checkbox_subtitle reads and toggles subtitle_INT, and music_player
 * applies volume_music_INT when it starts. Each value is put into PlayerPrefs before Build so the
 * component reads it as it starts.
 */
using UnityEngine;
using Xunit;

public class SettingsTest : SceneTest
{
	[Fact]
	public void LanguageButtonCyclesSkippingZhCnAndSavesTheChoice()
	{
		change_language_button button = null;
		Build(() =>
		{
			button = Add<change_language_button>("UI_Root/Panel_options/Button_language");
			button.language_text = Add<UILabel>("UI_Root/Panel_options/Button_language/Label");
			button.button_english_sub = Obj("UI_Root/Panel_options/Button_english_sub");
		});
		EngineHost.Frame();
		Assert.False(button.button_english_sub.activeSelf);
		EngineHost.Click(button.gameObject); // EN again: the first in the list
		// clipsize[1] is zeroed to show that a language switch rebuilds the item tables; it is 14
		// again after the click.
		itemDB.clipsize[1] = 0;
		EngineHost.Click(button.gameObject);
		Assert.Equal("DE", Stuff.current_language);
		Assert.Equal("Deutsch", button.language_text.text);
		Assert.StartsWith("Willkommen", Language.Get("TUTORIALMAP_WARMAP"));
		Assert.Equal(14, itemDB.clipsize[1]);
		Assert.Equal("DE", PlayerPrefs.GetString("current_language"));
		Assert.True(Stuff.language_has_changed && Stuff.language_has_changed_equip && Stuff.user_changed_language);
		// The English sub button is visible only while the language is not English: hidden at EN,
		// shown at DE, hidden again back at EN.
		Assert.True(button.button_english_sub.activeSelf);
		EngineHost.Click(button.gameObject); // ZH_CN is passed over
		Assert.Equal("EN", Stuff.current_language);
		Assert.Equal("English", button.language_text.text);
		Assert.Equal("EN", PlayerPrefs.GetString("current_language"));
		Assert.False(button.button_english_sub.activeSelf);
	}

	[Fact]
	public void SubtitleCheckboxStartsFromTheSavedSettingAndTogglesIt()
	{
		PlayerPrefs.SetInt("subtitle_INT", 0);
		checkbox_subtitle box = null;
		Build(() =>
		{
			box = Add<checkbox_subtitle>("UI_Root/Panel_options/Checkbox_subtitle");
			box.sprite_on = Obj("UI_Root/Panel_options/Checkbox_subtitle/Sprite_on").transform;
		});
		EngineHost.Frame();
		Assert.False(Stuff.subtitles_on);
		// Subtitles off show as a zero scale on the sprite, and on shows as (33, 33, 0).
		Assert.Equal(Vector3.zero, box.sprite_on.localScale);
		EngineHost.Click(box.gameObject);
		Assert.True(Stuff.subtitles_on);
		Assert.Equal(new Vector3(33, 33, 0), box.sprite_on.localScale);
		Assert.Equal(1, PlayerPrefs.GetInt("subtitle_INT"));
		EngineHost.Click(box.gameObject);
		Assert.False(Stuff.subtitles_on);
		Assert.Equal(0, PlayerPrefs.GetInt("subtitle_INT"));
	}

	[Fact]
	public void MusicPlayerTakesTheSavedVolume()
	{
		PlayerPrefs.SetInt("volume_music_INT", 0);
		Build(() =>
		{
			var mp = Obj("MusicPlayer", typeof(AudioSource), typeof(music_player));
			mp.GetComponent<music_player>().battle_sounds = Clip("battle", 30);
		});
		EngineHost.Frame();
		Assert.Equal(0, Stuff.volume_music);
		Assert.Equal(0, GameObject.Find("MusicPlayer").GetComponent<AudioSource>().volume);
	}
}
