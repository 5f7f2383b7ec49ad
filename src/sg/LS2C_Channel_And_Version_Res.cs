/*
 * Plain data holder: an int error code, one bool flag and one string.
 */
namespace sg
{
	public class LS2C_Channel_And_Version_Res
	{
		public int errorCode;
		public bool isEnforceUpgrade;
		public string versionDownload;
	}
}
