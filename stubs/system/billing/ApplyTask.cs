// Stand-in for the billing SDK's ApplyTask: one purchase waiting to be provisioned.
namespace system.billing
{
	public class ApplyTask
	{
	}
}
