/*
 * Builds, checks and converts tone names: CTCSS frequencies with one decimal, normal DCS codes
 * written as D, digits, N, inverted ones ending in I, and a none label. Subclasses supply the
 * tables and decide which optional entries appear. NormalizeTone cleans typed text, and
 * ParseCodeBytes and DecodeToneName convert between a name and two stored bytes, with 255 in both
 * bytes meaning none.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BFDX.PO.UIText;
using BFDX.IO;
using BFDX.Windows.Forms;

public abstract class ToneOptions
{
	public abstract AudioChip SubAudioChip { get; }
	public abstract bool NoneEnable { get; }
	public abstract bool InvertEnable { get; }
	public abstract bool CustomizeEnable { get; }
	public abstract string[] listCTCS { get; }
	public abstract string[] listDCS { get; }

	public static string NoneLabel = "无";
	/// <summary>
	/// The order is fixed: the none label if enabled, then every CTCSS entry, every DCS code as
	/// normal, and then every DCS code again as inverted if enabled.
	/// </summary>
	public string[] GetToneList()
	{
		List<string> toneList = new List<string>();
		if (NoneEnable)
		{
			toneList.Add(NoneLabel);
		}

		toneList.AddRange(listCTCS);

		foreach (string code in listDCS)
		{
			toneList.Add("D" + code + "N");
		}

		if (InvertEnable)
		{
			foreach (string item in listDCS)
			{
				toneList.Add("D" + item + "I");
			}
		}
		return toneList.ToArray();
	}

	/// <summary>
	/// Empty text, or text longer than 5 characters, becomes the none label. For example, 'd23n' is
	/// stripped to '23' and rebuilt as a normal DCS name, while '300' becomes '260.0'.
	/// </summary>
	public string NormalizeTone(string name)
	{
		if (string.IsNullOrEmpty(name) || name.Length > 5)
		{
			name = NoneLabel;
		}

		else
		{
			double frequency = 0.0;
			int code = 0;

			name = name.ToUpper();
			if (name.StartsWith("D", true, null) && name.EndsWith("N", true, null))
			{
				name = name.Trim(new char[] { 'D', 'd', 'N', 'n' });
				try
				{
					code = System.Convert.ToInt32(name);
					name = "D" + code.ToString(StringTable.Get(-531578817)) + "N";


					// An 8 or 9 is not an octal DCS digit, so a code containing one is replaced by
					// a string from the table.
					if ((name.IndexOf('8') >= 0 || name.IndexOf('9') >= 0))
					{
						name = StringTable.Get(-531572507);
					}

				}
				catch
				{
					name = NoneLabel;
				}

			}
			else if (name.StartsWith("D", true, null) && name.EndsWith("I", true, null))
			{
				name = name.Trim(new char[] { 'D', 'd', 'I', 'i' });
				try
				{
					code = System.Convert.ToInt32(name);
					name = "D" + code.ToString(StringTable.Get(-531578817)) + "I";

					if ((name.IndexOf('8') >= 0 || name.IndexOf('9') >= 0))
					{
						name = StringTable.Get(-531572583);
					}

				}
				catch
				{
					name = NoneLabel;
				}
			}
			else
			{
				// Any other text is read as a frequency in the current culture and clamped to 60
				// to 260, the range IsValidCtcssFrequency accepts.
				try
				{
					frequency = System.Convert.ToDouble(name);
					if (frequency > 260.0)
					{
						frequency = 260.0;
					}
					else if (frequency < 60.0)
					{
						frequency = 60.0;
					}
					name = frequency.ToString("0.0");
				}
				catch
				{
					name = NoneLabel;
				}
			}

		}
		return name;
	}
	public static bool IsNoneTone(string value)
	{
		if (!string.IsNullOrEmpty(value) && value != NoneLabel)
		{
			return false;
		}
		return true;
	}
	public static bool IsValidCtcssFrequency(string value)
	{
		double frequency = 0.0;
		if (double.TryParse(value, out frequency) && frequency >= 60.0 && frequency <= 260.0)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Accepts exactly five characters, in either case: D, three digits from 0 to 7, then N. So
	/// 'D023N' passes, while 'D028N' and 'D23N' fail.
	/// </summary>
	public static bool IsValidDcsCode(string value)
	{
		if (string.IsNullOrEmpty(value) || value.Length != 5)
		{
			return false;
		}
		string code = value.ToUpper();
		if (code.StartsWith("D", true, null))
		{
			if (code.EndsWith("N", true, null))
			{
				for (int j = 1; j < 4; j++)
				{
					if (code[j] < '0' || code[j] > '7')
					{
						return false;
					}
				}
				return true;
			}
		}
		return false;
	}
	public static bool IsValidInvertedDcsCode(string value)
	{
		if (string.IsNullOrEmpty(value) || value.Length != 5)
		{
			return false;
		}
		string code = value.ToUpper();
		if (code.StartsWith("D", true, null))
		{
			if (code.EndsWith("I", true, null))
			{
				for (int j = 1; j < 4; j++)
				{
					if (code[j] < '0' || code[j] > '7')
					{
						return false;
					}
				}
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// For a DCS name, the second and third digits are read as one hex byte, so 'D023N' puts 0x23
	/// in the first byte. For a frequency, the last whole digit and the decimal digit form the
	/// first byte, and the leading digits go to the second, so '67.0' gives 0x70 and '6'.
	/// </summary>
	public static byte[] ParseCodeBytes(string value)
	{
		int i;
		byte[] result;
		string code;
		result = new byte[2];
		if (string.IsNullOrEmpty(value) || value == NoneLabel)
		{
			for (i = 0; i < result.Length; i++)
			{
				result[i] = 255;
			}
		}
		else
		{
			code = value.ToUpper();
			if (code.EndsWith("N"))
			{
				result[0] = byte.Parse(code.Substring(2, 2), NumberStyles.AllowHexSpecifier);
				result[1] = byte.Parse(StringTable.Get(-531577249) + code.Substring(1, 1), NumberStyles.AllowHexSpecifier);
			}
			else if (code.EndsWith("I"))
			{
				result[0] = byte.Parse(code.Substring(2, 2), NumberStyles.AllowHexSpecifier);
				result[1] = byte.Parse(StringTable.Get(-531578770) + code.Substring(1, 1), NumberStyles.AllowHexSpecifier);
			}
			else
			{
				string lowDigits = code.Substring(code.Length - 3, 1) + code.Substring(code.Length - 1, 1);
				result[0] = byte.Parse(lowDigits, NumberStyles.AllowHexSpecifier);
				string highDigits = StringTable.Get(-531577569) + code.Substring(0, code.Length - 3);
				result[1] = byte.Parse(highDigits, NumberStyles.AllowHexSpecifier);
			}
		}
		return result;
	}
	/// <summary>
	/// The second byte picks the kind: below 48 is a frequency, below 144 is normal DCS less 128,
	/// below 208 is inverted DCS less 192, and anything higher, including 255, is the none label.
	/// </summary>
	public static string DecodeToneName(byte[] data, int offset)
	{
		string tone;
		if (data[offset + 1] < 48)
		{
			tone = ((BcdHelper.ToInt(data[offset + 1]) * 100 + BcdHelper.ToInt(data[offset])) * 0.1).ToString("0.0");
		}
		else if (data[offset + 1] < 144)
		{
			tone = ((data[offset + 1] - 128) * 100 + BcdHelper.ToInt(data[offset])).ToString(StringTable.Get(-531578817));
			tone = "D" + tone + "N";
		}
		else if (data[offset + 1] < 208)
		{
			tone = ((data[offset + 1] - 192) * 100 + BcdHelper.ToInt(data[offset])).ToString(StringTable.Get(-531578817));
			tone = "D" + tone + "I";
		}
		else
		{
			tone = NoneLabel;
		}
		return tone;
	}
}
