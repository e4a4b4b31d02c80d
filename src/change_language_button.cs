/*
 * Cycles the game language, one step per click. Start copies the available languages into a
 * ten-slot array. SelectLanguage then switches to the next entry, raises all the shared
 * language-changed flags, rebuilds the item database and saves the choice in PlayerPrefs. The
 * English sub-button is shown for every language except EN.
 */
using System;
using UnityEngine;

[Serializable]
public class change_language_button : MonoBehaviour
{
	public UILabel language_text;
	public int language_amount;
	public int language_select;
	public string[] language;
	public string debug_current_language;
	public GameObject button_english_sub;

	public change_language_button() => language = new string[10];

	public virtual void Start()
	{
		var lang = Language.GetLanguages();
		for (int i = 0, n = lang.Length; i < n; i++)
		{
			language[language_amount] = lang[i];
			language_amount++;
		}
		Stuff.current_language = "" + Language.CurrentLanguage();
		if (Stuff.current_language == "EN") button_english_sub.SetActive(false);
		else button_english_sub.SetActive(true);
	}

	public virtual void OnClick() => SelectLanguage();

	public virtual void SelectLanguage()
	{
		// Wraps back to the first language after the last one. language_select starts at 0, so the
		// first click picks entry 0.
		if (language_select >= language_amount)
			language_select = 0;
		Language.SwitchLanguage(language[language_select]);
		Stuff.current_language = "" + Language.CurrentLanguage();
		debug_current_language = Stuff.current_language;
		// The button label is read from the newly switched language, so it names the language now
		// in use.
		language_text.text = Language.Get("LANGUAGE_NAME");
		language_select++;
		Stuff.user_changed_language = true;
		Stuff.language_has_changed = true;
		Stuff.language_has_changed_mapicons = true;
		Stuff.language_has_changed_equip = true;
		Stuff.language_has_changed_missiondescrip = true;
		Stuff.language_has_changed_dailydescrip = true;
		_itemDB_init.InitDatabase();
		PlayerPrefs.SetString("current_language", Stuff.current_language);
		// CheckLanguage skips ZH_CN by calling SelectLanguage again, which advances to the
		// following entry.
		CheckLanguage();
	}

	public virtual void CheckLanguage()
	{
		if (Stuff.current_language == "ZH_CN")
			SelectLanguage();
		if (Stuff.current_language == "EN") button_english_sub.SetActive(false);
		else button_english_sub.SetActive(true);
	}
}
