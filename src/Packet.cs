// One packet of the login/game server: command id and body as on the wire (stubs.server.NetProtocol), and the reply read from it.
public class Packet
{
	public int m_cmd;
	public byte[] m_body;
	public object m_object;
}
