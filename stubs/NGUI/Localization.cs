// Stands in for NGUI's Localization: a key table read from a CSV text asset whose first row is
// "KEY,<language>,<language>..."; language picks the column that Get answers from.
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public static class Localization
{
	static string[] mLanguages = new string[0];
	static Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
	static string mLanguage;
	static int mColumn = -1;

	public static string language {
		get { return mLanguage; }
		set {
			mLanguage = value;
			mColumn = System.Array.IndexOf(mLanguages, value);
		}
	}

	public static bool LoadCSV(TextAsset asset)
	{
		if (asset == null || string.IsNullOrEmpty(asset.text)) return false;
		List<List<string>> rows = ParseCSV(asset.text);
		if (rows.Count == 0 || rows[0].Count < 2) return false;
		mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
		mDictionary.Clear();
		for (int r = 1; r < rows.Count; r++) {
			List<string> row = rows[r];
			if (row.Count < 2 || row[0].Length == 0) continue;
			mDictionary[row[0]] = row.GetRange(1, row.Count - 1).ToArray();
		}
		if (mLanguage != null) language = mLanguage;
		return true;
	}

	// The text for key in the current language; the key itself when there is none.
	public static string Get(string key)
	{
		string[] vals;
		if (mColumn >= 0 && mDictionary.TryGetValue(key, out vals) && mColumn < vals.Length) return vals[mColumn];
		return key;
	}

	// Rows of fields; a quoted field may hold commas, line breaks and doubled quotes.
	static List<List<string>> ParseCSV(string text)
	{
		var rows = new List<List<string>>();
		var row = new List<string>();
		var field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++) {
			char c = text[i];
			if (quoted) {
				if (c != '"') field.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
				else quoted = false;
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { row.Add(field.ToString()); field.Length = 0; }
			else if (c == '\n' || c == '\r') {
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
				row.Add(field.ToString()); field.Length = 0;
				rows.Add(row); row = new List<string>();
			}
			else field.Append(c);
		}
		if (field.Length > 0 || row.Count > 0) { row.Add(field.ToString()); rows.Add(row); }
		return rows;
	}
}
