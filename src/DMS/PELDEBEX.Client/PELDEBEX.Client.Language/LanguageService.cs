/*
 * Loads Language.txt once, when the service is first used, into a table of rows keyed by their
 * first column. GetString reads the row's cell in the current language column. SetLanguage
 * switches that column and then raises LanguageChanged, so listeners can read their strings again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace PELDEBEX.Client.Language;

public delegate void LanguageChangedDlg(object sender, string newLanguage);

/// <summary>
/// The client's strings, read from Language.txt: a line a key, a tab-separated column a language.
/// </summary>
public static class LanguageService
{
	private static readonly string[] _languages;
	private static readonly Dictionary<string, string[]> _strings = new Dictionary<string, string[]>();
	private static int _column;

	public static event LanguageChangedDlg LanguageChanged;

	static LanguageService()
	{
		string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt"));
		// The first line is the header of column names. Column 0 is the key column, and each later
		// column is one language.
		_languages = lines[0].Split('\t');
		foreach (string line in lines.Skip(1))
		{
			string[] columns = line.Split('\t');
			// When two lines have the same key, the later line replaces the earlier one.
			_strings[columns[0]] = columns;
		}
		_column = Array.IndexOf(_languages, ConfigurationManager.AppSettings["Language"]);
	}

	public static string GetString(string key)
	{
		return _strings.TryGetValue(key, out string[] columns) ? columns[_column] : key;
	}

	public static void SetLanguage(string language)
	{
		int column = Array.IndexOf(_languages, language);
		// The check rejects -1, an unknown name, and also 0, the key column's header.
		if (column < 1)
		{
			throw new ArgumentException($"Unknown language: {language}", nameof(language));
		}
		_column = column;
		LanguageChanged?.Invoke(null, language);
	}
}
