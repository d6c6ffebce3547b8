using System;

namespace gs
{
	// reading game-data attributes
	public static class XMLUtil
	{
		private static readonly string[] TRUE_WORDS = { "1", "TRUE", "T", "Y", "YES", "O", "ON" };
		private static readonly string[] FALSE_WORDS = { "0", "FALSE", "F", "N", "NO", "X", "OFF" };

		// the name of the member of T valued value, less prefix; false when T has none
		public static bool EnumToString<T>(int value, ref string str, string prefix = "")
		{
			string name = Enum.GetName(typeof(T), value);
			if (name == null)
				return false;
			str = name.StartsWith(prefix) ? name.Substring(prefix.Length) : name;
			return true;
		}

		// value gets the member of T named str; false, and value unchanged, when T has none
		public static bool StringToEnum<T>(string str, ref T value) where T : struct
		{
			T parsed;
			if (!Enum.TryParse(str, out parsed) || !Enum.IsDefined(typeof(T), parsed))
				return false;
			value = parsed;
			return true;
		}

		public static bool ParseBool(string str)
		{
			return Array.IndexOf(TRUE_WORDS, str.Trim().ToUpper()) >= 0;
		}

		// true unless the text says false
		public static bool ParseBoolDefaultTrue(string str)
		{
			return Array.IndexOf(FALSE_WORDS, str.Trim().ToUpper()) < 0;
		}
	}
}
