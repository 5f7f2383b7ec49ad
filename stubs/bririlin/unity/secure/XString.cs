// Stand-in for the bririlin framework's XString: a string kept with each char XOR a per-instance random mask.
namespace bririlin.unity.secure
{
	public class XString
	{
		private static System.Random random_ = new System.Random();

		private char mask_;
		private char[] value_;
		private string name_;

		public XString(string value, string name)
		{
			lock (random_)
			{
				mask_ = (char)random_.Next(1, 0x10000);
			}
			name_ = name;
			Set(value);
		}

		public string Get()
		{
			if (value_ == null)
			{
				return null;
			}
			char[] c = new char[value_.Length];
			for (int i = 0; i < c.Length; i++)
			{
				c[i] = (char)(value_[i] ^ mask_);
			}
			return new string(c);
		}

		public void Set(string value)
		{
			if (value == null)
			{
				value_ = null;
				return;
			}
			value_ = new char[value.Length];
			for (int i = 0; i < value_.Length; i++)
			{
				value_[i] = (char)(value[i] ^ mask_);
			}
		}

		public string GetName()
		{
			return name_;
		}
	}
}
