// Stand-in for the billing SDK: nothing is ever paid, so no task is provisioned.
using System.Collections.Generic;

namespace system.billing
{
	public class MyBilling
	{
		private static MyBilling instance_ = new MyBilling();

		// Tasks asked to be provisioned and left unprovisioned (unpaid).
		public List<ApplyTask> notProvisioned_ = new List<ApplyTask>();

		public static MyBilling GetInstance()
		{
			return instance_;
		}

		public void Provisioning(ApplyTask task)
		{
			notProvisioned_.Add(task);
			UnityEngine.Debug.Log("MyBilling: task not provisioned (unpaid)");
		}
	}
}
