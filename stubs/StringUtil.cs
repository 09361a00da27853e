// Stand-in for the framework's string helpers.
namespace bririlin.unity.util
{
	public class StringUtil
	{
		public static string[] Split(string s, string sep)
		{
			return s.Split(sep);
		}

		public static string Replace(string s, string arg)
		{
			return s.Replace("%s", arg);
		}
	}
}
