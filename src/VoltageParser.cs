/*
 * Reads a zero-terminated byte report of lines shaped like name:digits and copies the integer for
 * each recognised name into the matching field of the record the caller passes in. A name missing
 * from the report leaves its field unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
unsafe class VoltageParser
{
	private Regex regex;

	private char[] separatorChars;

	public VoltageParser()
	{
		separatorChars = "\n".ToCharArray();
		// No space is allowed between the colon and the digits, and only the leading digit run
		// counts, so "Vin:12034mV" gives 12034.
		regex = new Regex("([^:]+):(\\d+)");
	}

	public void parse(volt_info_str* arg, byte* text)
	{
		// This constructor reads bytes up to the first zero byte.
		string report = new string((sbyte*)text);
		string[] lines = report.Split(separatorChars);
		Dictionary<string, int> dictionary = new Dictionary<string, int>();
		foreach (string line in lines)
		{
			Match match = regex.Match(line);
			if (match.Success)
			{
				// Leading spaces stay in the name, so " Vin:5" is stored under " Vin" and then
				// matches no recognised key.
				string name = match.Groups[1].Value;
				string digits = match.Groups[2].Value;
				// A repeated name keeps its last value; a digit run too large for an int makes
				// Convert.ToInt32 throw.
				dictionary[name] = Convert.ToInt32(digits);
			}
		}
		// Each key is checked before it is read, so an absent name does not throw. Matching is
		// case-sensitive.
		if (dictionary.ContainsKey("AIN1"))
		{
			arg->ain1Volt = dictionary["AIN1"];
		}
		if (dictionary.ContainsKey("AIN2"))
		{
			arg->ain2Volt = dictionary["AIN2"];
		}
		if (dictionary.ContainsKey("Vbat"))
		{
			arg->vbatVolt = dictionary["Vbat"];
		}
		if (dictionary.ContainsKey("Vin"))
		{
			arg->vinVolt = dictionary["Vin"];
		}
		if (dictionary.ContainsKey("VinStab"))
		{
			arg->vinStabVolt = dictionary["VinStab"];
		}
		// Some report keys differ from the field names, for example IN_1W fills vin1wVolt.
		if (dictionary.ContainsKey("IN_1W"))
		{
			arg->vin1wVolt = dictionary["IN_1W"];
		}
		if (dictionary.ContainsKey("Vin4V3"))
		{
			arg->vin4v3Volt = dictionary["Vin4V3"];
		}
		if (dictionary.ContainsKey("Vcharge"))
		{
			arg->vchargeVolt = dictionary["Vcharge"];
		}
		if (dictionary.ContainsKey("IN_audio"))
		{
			arg->vinAudioVolt = dictionary["IN_audio"];
		}
		if (dictionary.ContainsKey("IN_Vin5V"))
		{
			arg->vin5vVolt = dictionary["IN_Vin5V"];
		}
		if (dictionary.ContainsKey("IN_GPS"))
		{
			arg->vinGpsVolt = dictionary["IN_GPS"];
		}
		if (dictionary.ContainsKey("Vin4V5"))
		{
			arg->vin4v5Volt = dictionary["Vin4V5"];
		}
		if (dictionary.ContainsKey("Vchrg"))
		{
			arg->vchrgVolt = dictionary["Vchrg"];
		}
	}
}
