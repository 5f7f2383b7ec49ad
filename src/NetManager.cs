public class NetManager
{
	public virtual bool BeCanGetNextMessage() { throw new System.NotImplementedException(); }
	public virtual void FixedUpdate() { throw new System.NotImplementedException(); }
	public bool isEncryptProtol;
	public bool IsValidate() { throw new System.NotImplementedException(); }
	public bool m_sequencePacket;
	public ConnectionState m_state;
	public virtual void OnDecrypt(byte[] p0) { throw new System.NotImplementedException(); }
	public virtual void OnEncrypt(byte[] p0) { throw new System.NotImplementedException(); }
	protected virtual void OnPacket(Packet p0) { throw new System.NotImplementedException(); }
	public Cryptography.PacketCrypt packetCrypt;
	public int reconnectCount;
	protected virtual void ReconnectDoneProc(ConnectionState p0) { throw new System.NotImplementedException(); }
	public float reconnectInterval;
	protected virtual void ReconnectServer() { throw new System.NotImplementedException(); }
	public byte[] sessionKey;
}
