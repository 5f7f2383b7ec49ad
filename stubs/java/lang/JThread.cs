// Stand-in for java.lang.Thread: runs a JRunnable on a .NET background thread.
namespace java.lang
{
	public class JThread
	{
		private JRunnable runnable_;
		private System.Threading.Thread thread_;

		public JThread(JRunnable runnable)
		{
			runnable_ = runnable;
			thread_ = new System.Threading.Thread(RunRunnable);
			thread_.IsBackground = true;
		}

		public void Start()
		{
			thread_.Start();
		}

		// As in Java, an uncaught exception ends only this thread and is printed.
		private void RunRunnable()
		{
			try
			{
				runnable_.Run();
			}
			catch (System.Exception e)
			{
				UnityEngine.Debug.LogError(e);
			}
		}
	}
}
