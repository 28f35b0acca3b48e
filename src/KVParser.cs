using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
/// <summary>
/// Turns "name: value" lines into a name-to-text lookup.
/// </summary>
class KVParser
{
	private Regex regex;

	private char[] separatorChars;

	public KVParser()
	{
		// The value is the first run of non-space characters after the colon and one optional
		// space.
		string s = "([^:]+):\\s?(\\S+)";
		regex = new Regex(s);
		s = "\n";
		separatorChars = s.ToCharArray();
	}

	public Dictionary<string, string> parse(string text)
	{
		Dictionary<string, string> dictionary = null;
		string[] array = null;
		Match match = null;
		string text2 = null;
		string value = null;
		array = text.Split(separatorChars);
		dictionary = new Dictionary<string, string>();
		string[] array3 = array;
		foreach (string text3 in array3)
		{
			match = regex.Match(text3);
			if (match.Success)
			{
				text2 = match.Groups[1].Value;
				value = match.Groups[2].Value;
				// A repeated name keeps its last value.
				dictionary[text2] = value;
			}
		}
		return dictionary;
	}
}
