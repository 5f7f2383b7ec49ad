/*
 * A wharf-map cell holding the area AddArea laid on it; with none, IsOpenArea is false.
 */
namespace game.map
{
	public class WharfChip : ChipBase
	{
		public WharfArea area_;

		public WharfChip(WharfMap map, int ax, int ay) : base(map, ax, ay)
		{
		}

		public WharfArea GetArea()
		{
			return area_;
		}

		public bool IsOpenArea()
		{
			return area_ != null && area_.open_ != 0;
		}
	}
}
