// Stand-in for the framework's log.
namespace bririlin.unity.util
{
	public class Log
	{
		public static void Print(string s)
		{
			System.Console.WriteLine(s);
		}
	}
}
