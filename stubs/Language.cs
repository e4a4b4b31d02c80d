// Stand-in for the localisation plugin's static Language class (Get, GetLanguages, CurrentLanguage,
// SwitchLanguage). A plain stand-in, not the library. The strings are the main code's own files,
// src/Languages/<CODE>.txt, which the build copies to <output>/Languages/. Each file is UTF-8, one
// `KEY=text` a line (split at the first '='; key and text trimmed; "\n" in the text is a line break);
// blank lines and lines starting with '#' are skipped. The language starts as "EN", loaded on first use.
using System;
using System.Collections.Generic;
using System.IO;

public static class Language
{
    private static readonly object gate = new object();
    private static string current = "EN";
    private static Dictionary<string, string> strings;

    private static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Languages"); } }

    /// <summary>The text for key in the current language, or the key itself when it has none.</summary>
    public static string Get(string key)
    {
        if (key == null) return null;
        lock (gate)
        {
            EnsureLoaded();
            string text;
            return strings.TryGetValue(key, out text) ? text : key;
        }
    }

    /// <summary>The language codes there are files for: "EN" first, then the rest sorted.</summary>
    public static string[] GetLanguages()
    {
        List<string> codes = new List<string>();
        if (Directory.Exists(Folder))
            foreach (string file in Directory.GetFiles(Folder, "*.txt"))
                codes.Add(Path.GetFileNameWithoutExtension(file));
        codes.Sort(StringComparer.Ordinal);
        int en = codes.IndexOf("EN");
        if (en > 0)
        {
            codes.RemoveAt(en);
            codes.Insert(0, "EN");
        }
        return codes.ToArray();
    }

    /// <summary>The code of the language in use.</summary>
    public static string CurrentLanguage()
    {
        lock (gate) return current;
    }

    /// <summary>Loads the language with this code; an unknown code leaves the current one.</summary>
    public static void SwitchLanguage(string code)
    {
        if (string.IsNullOrEmpty(code)) return;
        string found = null;
        foreach (string c in GetLanguages())
            if (string.Equals(c, code, StringComparison.OrdinalIgnoreCase)) { found = c; break; }
        if (found == null) return;
        lock (gate)
        {
            strings = Load(found);
            current = found;
        }
    }

    private static void EnsureLoaded()
    {
        if (strings == null) strings = Load(current);
    }

    // The file's keys and texts; empty when there is no such file.
    private static Dictionary<string, string> Load(string code)
    {
        Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.Ordinal);
        string path = Path.Combine(Folder, code + ".txt");
        if (!File.Exists(path)) return map;
        foreach (string raw in File.ReadAllLines(path, System.Text.Encoding.UTF8))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line[0] == '#') continue;
            int eq = line.IndexOf('=');
            if (eq <= 0) continue;
            string key = line.Substring(0, eq).Trim();
            string text = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
            if (key.Length > 0) map[key] = text;
        }
        return map;
    }
}
