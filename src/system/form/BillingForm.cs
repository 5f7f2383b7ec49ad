namespace system.form
{
	// The shop screen of a billing kind (the id), or the help (kind 8). Billing answers unpaid here, so the shop
	// only says so; select or a soft key closes it.
	public class BillingForm : global::form.MyFormBase
	{
		public BillingForm(int kind) : base(kind)
		{
		}

		public override void Draw(bririlin.unity.ui.Graphics g)
		{
			g.SetColor(0, 0, 0);
			g.FillRect(20, 80, 200, 80);
			g.SetColor(255, 255, 255);
			if (GetId() == 8)
			{
				g.DrawString(BririlinText.LT("遊び方"), 120, 90, 2);
				return;
			}
			g.DrawString(BririlinText.LT("ショップ"), 120, 90, 2);
			g.DrawString(BririlinText.LT("現在ご利用いただけません"), 120, 120, 2);
		}

		public override bool Process()
		{
			return !canvas_.CheckKeyPulse(0x100000 | 0x200000 | 0x400000);
		}
	}
}
