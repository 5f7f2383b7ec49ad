public class StreamingData
{
	public bool CheckIfHaveBanWord(string p0) { throw new System.NotImplementedException(); }
	public static StreamingData GetInstance() { throw new System.NotImplementedException(); }
}
