public class CYReceiver
{
	public static bool IsKickOutByServer { get; set; }
	public static string RealTimeErrorMsg { get; set; }
}
