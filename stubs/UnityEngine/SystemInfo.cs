// Stand-in for the Unity engine's SystemInfo: the device id is env GAME_DEVICE_ID or a hash of the machine name.
namespace UnityEngine
{
	public class SystemInfo
	{
		public static string deviceUniqueIdentifier = ReadDeviceId();

		private static string ReadDeviceId()
		{
			string id = System.Environment.GetEnvironmentVariable("GAME_DEVICE_ID");
			if (!string.IsNullOrEmpty(id))
			{
				return id;
			}
			using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(System.Environment.MachineName));
				return System.BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
			}
		}
	}
}
