public class Packet
{
	public object m_object;
}
