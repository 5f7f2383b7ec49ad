namespace system.form
{
	public class BillingForm : bririlin.unity.form.FormBase
	{
		public BillingForm(int p0) { }
	}
}
