// Stand-in for the localisation plugin's static Language class (Get, GetLanguages, CurrentLanguage,
// SwitchLanguage). A plain stand-in, not the library. The strings are the main code's own files,
// src/Languages/<CODE>.txt, which the build copies to <output>/Languages/: UTF-8, one `KEY=text` a
// line, '#' lines are comments. At its first use it starts in the language saved in PlayerPrefs under
// "current_language" when there is a file for it, else in "EN".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class Language
{
	static string current;
	static string Current => current ??= GetLanguages().Contains(UnityEngine.PlayerPrefs.GetString("current_language")) ? UnityEngine.PlayerPrefs.GetString("current_language") : "EN";
	static Dictionary<string, string> strings;
	static string Folder => Path.Combine(AppContext.BaseDirectory, "Languages");

	/// <summary>The text for key in the current language, or the key itself when it has none.</summary>
	public static string Get(string key)
	{
		strings ??= Load(Current);
		return strings.TryGetValue(key, out var text) ? text : key;
	}

	/// <summary>The language codes there are files for: "EN" first, then the rest sorted.</summary>
	public static string[] GetLanguages() =>
		Directory.GetFiles(Folder, "*.txt").Select(Path.GetFileNameWithoutExtension)
			.OrderBy(c => c == "EN" ? "" : c, StringComparer.Ordinal).ToArray();

	public static string CurrentLanguage() => Current;

	/// <summary>Loads the language with this code; an unknown code leaves the current one.</summary>
	public static void SwitchLanguage(string code)
	{
		if (!GetLanguages().Contains(code)) return;
		strings = Load(code);
		current = code;
	}

	static Dictionary<string, string> Load(string code) =>
		File.ReadAllLines(Path.Combine(Folder, code + ".txt"))
			.Where(l => l.Contains('=') && !l.StartsWith("#"))
			.Select(l => l.Split('=', 2))
			.ToDictionary(p => p[0].Trim(), p => p[1].Trim());
}
