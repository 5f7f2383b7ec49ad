namespace java.util
{
	public class JDate
	{
	}
}
