/*
 * Splits text into lines and collects a name and value from each line that matches into a
 * dictionary, so the caller gets a lookup by name.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
class KVParser
{
	private Regex regex;

	private char[] separatorChars;

	public KVParser()
	{
		// The name is everything before the first colon, and the value is the first run of
		// non-space characters after at most one space, so "Mode: fast run" gives Mode and fast.
		regex = new Regex("([^:]+):\\s?(\\S+)");
		separatorChars = "\n".ToCharArray();
	}

	public Dictionary<string, string> parse(string text)
	{
		string[] lines = text.Split(separatorChars);
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		foreach (string line in lines)
		{
			Match match = regex.Match(line);
			if (match.Success)
			{
				string name = match.Groups[1].Value;
				string value = match.Groups[2].Value;
				// A repeated name keeps its last value.
				dictionary[name] = value;
			}
		}
		return dictionary;
	}
}
