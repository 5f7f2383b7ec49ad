using bririlin.unity.ui;

namespace data
{
	// What items and equipment share: a name, a count held and its limit, and an icon.
	public class BaseDataExt
	{
		// Icons of items and equipment are frames of this sprite sheet of resCom_.
		public const int ICON_SEB = 16;

		public int id_;
		public string name_;
		public int num_;
		public int maxNum_ = 99;
		public int icon_;

		// The count stays within 0..GetMaxNum().
		public void Add(int num)
		{
			num_ += num;
			if (num_ < 0)
			{
				num_ = 0;
			}
			if (maxNum_ < num_)
			{
				num_ = maxNum_;
			}
		}

		// dark: the icon is dimmed while none is held.
		public void DrawIcon(Graphics g, int x, int y, bool dark)
		{
			bool dim = dark && GetNum() <= 0;
			if (dim)
			{
				ext.util.Lib.SetHalfDarkAlpha(g);
			}
			form.MyFormBase.apdat_.resCom_.DrawSeb(g, x, y, ICON_SEB, icon_);
			if (dim)
			{
				ext.util.Lib.ClearAlpha(g);
			}
		}

		public int GetMaxNum()
		{
			return maxNum_;
		}

		public string GetName()
		{
			return name_;
		}

		public int GetNum()
		{
			return num_;
		}

		public virtual string GetTypeName()
		{
			return string.Empty;
		}
	}
}
