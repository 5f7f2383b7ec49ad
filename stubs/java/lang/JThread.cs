namespace java.lang
{
	public class JThread
	{
		public JThread(JRunnable p0) { }
		public void Start() { throw new System.NotImplementedException(); }
	}
}
