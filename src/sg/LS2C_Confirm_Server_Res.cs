/*
 * A data holder whose only field is a public int error code.
 */
namespace sg
{
	public class LS2C_Confirm_Server_Res
	{
		public int errorCode;
	}
}
