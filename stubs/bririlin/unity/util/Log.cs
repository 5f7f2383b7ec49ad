// Stand-in for the bririlin framework's Log: writes to standard error, keeping standard output for the host.
namespace bririlin.unity.util
{
	public class Log
	{
		public static void Info(string message)
		{
			System.Console.Error.WriteLine(message);
		}

		public static void Info(System.Exception ex)
		{
			System.Console.Error.WriteLine(ex);
		}
	}
}
