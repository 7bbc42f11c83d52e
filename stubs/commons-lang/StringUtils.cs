// Stand-in for the missing parts of commons-lang (org.apache.commons.lang.StringUtils), written for this
// project from its callers (the Mobi report classes): padding with spaces up to a width, never shortening.
namespace org.apache.commons.lang
{
	public class StringUtils : java.lang.Object
	{
		public static string rightPad(string str, int size)
		{
			return str == null || size <= str.Length ? str : str.PadRight(size);
		}

		public static string leftPad(string str, int size)
		{
			return str == null || size <= str.Length ? str : str.PadLeft(size);
		}

		/// <summary>
		/// Splits the padding between both sides; an odd extra character goes to the right.
		/// </summary>
		public static string center(string str, int size, char padChar)
		{
			if (str == null || size <= str.Length) return str;
			return str.PadLeft(str.Length + (size - str.Length) / 2, padChar).PadRight(size, padChar);
		}
	}
}
