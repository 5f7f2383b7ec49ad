namespace system.billing
{
	public class MyBilling
	{
		public static system.billing.MyBilling GetInstance() { throw new System.NotImplementedException(); }
		public void Provisioning(system.billing.ApplyTask p0) { throw new System.NotImplementedException(); }
	}
}
