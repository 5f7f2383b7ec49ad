// Stand-in for the bririlin framework's XLong: a long kept XOR a per-instance random mask, with a name.
namespace bririlin.unity.secure
{
	public class XLong
	{
		private static System.Random random_ = new System.Random();

		private long mask_;
		private long value_;
		private string name_;

		public XLong(long value, string name)
		{
			lock (random_)
			{
				mask_ = ((long)random_.Next() << 32) ^ random_.Next();
			}
			name_ = name;
			Set(value);
		}

		public long Get()
		{
			return value_ ^ mask_;
		}

		public void Set(long value)
		{
			value_ = value ^ mask_;
		}

		public void Set(int value)
		{
			Set((long)value);
		}

		public string GetName()
		{
			return name_;
		}
	}
}
