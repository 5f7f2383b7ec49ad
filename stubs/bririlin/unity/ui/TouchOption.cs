// Stand-in for the bririlin framework's TouchOption: extra margins around a touch area.
namespace bririlin.unity.ui
{
	public class TouchOption
	{
		public int left_;
		public int top_;
		public int right_;
		public int bottom_;

		public static bririlin.unity.ui.TouchOption Create()
		{
			return new TouchOption();
		}

		public bririlin.unity.ui.TouchOption Margin(int left, int top, int right, int bottom)
		{
			left_ = left;
			top_ = top;
			right_ = right;
			bottom_ = bottom;
			return this;
		}
	}
}
