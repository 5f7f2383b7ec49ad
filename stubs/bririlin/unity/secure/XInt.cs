// Stand-in for the bririlin framework's XInt: an int kept XOR a per-instance random mask, with a name.
namespace bririlin.unity.secure
{
	public class XInt
	{
		private static System.Random random_ = new System.Random();

		private int mask_;
		private int value_;
		private string name_;

		public XInt(int value, string name)
		{
			lock (random_)
			{
				mask_ = random_.Next(int.MinValue, int.MaxValue);
			}
			name_ = name;
			Set(value);
		}

		public int Get()
		{
			return value_ ^ mask_;
		}

		public void Set(int value)
		{
			value_ = value ^ mask_;
		}

		public void Add(int value)
		{
			Set(Get() + value);
		}

		public string GetName()
		{
			return name_;
		}

		public override string ToString()
		{
			return Get().ToString();
		}

		public static bririlin.unity.secure.XInt operator ++(bririlin.unity.secure.XInt x)
		{
			return new XInt(x.Get() + 1, x.name_);
		}

		public static bririlin.unity.secure.XInt operator --(bririlin.unity.secure.XInt x)
		{
			return new XInt(x.Get() - 1, x.name_);
		}

		public static explicit operator int(bririlin.unity.secure.XInt x)
		{
			return x.Get();
		}

		public static implicit operator bririlin.unity.secure.XInt(int value)
		{
			return new XInt(value, string.Empty);
		}
	}
}
