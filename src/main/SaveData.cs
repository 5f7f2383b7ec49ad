using bririlin.unity.secure;

namespace main
{
	// A block of saved values by number: ints, longs and strings.
	public class SaveData
	{
		public int[] ints;
		public long[] lngs;
		public XString[] strs;

		public SaveData()
		{
		}

		public SaveData(int intNum, int lngNum, int strNum)
		{
			ints = new int[intNum];
			lngs = new long[lngNum];
			strs = new XString[strNum];
			for (int i = 0; i < strNum; i++)
			{
				strs[i] = new XString(string.Empty, "str");
			}
		}
	}
}
