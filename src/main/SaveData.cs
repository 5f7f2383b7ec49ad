namespace main
{
	public class SaveData
	{
		public int[] ints;
		public long[] lngs;
		public bririlin.unity.secure.XString[] strs;
	}
}
