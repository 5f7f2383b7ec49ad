namespace data
{
	public class Skill
	{
		// Skill icons are frames of this sprite sheet of resCom_.
		public const int ICON_SEB = 17;

		public string name_;
		// What the skill does; 28 lets a crew use the shield slot.
		public int type_;
		// Slots the skill takes.
		public int cost_;
		public int icon_;

		public void DrawIcon(bririlin.unity.ui.Graphics g, int x, int y)
		{
			form.MyFormBase.apdat_.resCom_.DrawSeb(g, x, y, ICON_SEB, icon_);
		}
	}
}
