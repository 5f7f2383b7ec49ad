public class NetSender
{
	public static NetSender Instance { get; set; }
	public void RequestCheckChannelAndVersion(string p0, string p1, string p2) { throw new System.NotImplementedException(); }
	public void RequestEnterGameServer(long p0, string p1, string[] p2) { throw new System.NotImplementedException(); }
	public void RequestHeartBeat() { throw new System.NotImplementedException(); }
	public void RequestLoginChallenge(string p0, string p1, string p2) { throw new System.NotImplementedException(); }
	public void RequestLoginConfirmGameServer(long p0, int p1, string p2) { throw new System.NotImplementedException(); }
	public void RequestLoginProof(byte[] p0, byte[] p1, string p2, int p3) { throw new System.NotImplementedException(); }
	public void RequestReConnectGameServer(long p0) { throw new System.NotImplementedException(); }
	public void RequestTh3PlatformVerifySession(string p0, string p1, string p2, int p3) { throw new System.NotImplementedException(); }
	public void SendDuihuanma(string p0) { throw new System.NotImplementedException(); }
}
