// Stand-in for the bririlin framework's Http: HTTP requests to the given URL; a failure leaves an error text.
namespace bririlin.unity.io
{
	public class Http
	{
		private const int TIMEOUT_MS = 10000;

		private static object lock_ = new object();
		private static string errorText_;

		// body: null for GET, else a byte[] or string (UTF-8) to POST. Without wait the request
		// runs in the background and its answer is dropped.
		public static void Connect(string url, object body, bool wait)
		{
			byte[] data = body as byte[];
			if (body is string)
			{
				data = System.Text.Encoding.UTF8.GetBytes((string)body);
			}
			if (wait)
			{
				Send(url, data);
				return;
			}
			System.Threading.ThreadPool.QueueUserWorkItem(delegate(object state)
			{
				try
				{
					Send(url, data);
				}
				catch (System.Exception)
				{
				}
			});
		}

		// Returns the answer's body. On failure the error text is kept for PopErrorText and the
		// exception is rethrown.
		public static byte[] Send(string url, byte[] body)
		{
			try
			{
				System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
				req.Timeout = TIMEOUT_MS;
				req.Method = body == null ? "GET" : "POST";
				if (body != null)
				{
					req.ContentType = "application/octet-stream";
					req.ContentLength = body.Length;
					using (System.IO.Stream s = req.GetRequestStream())
					{
						s.Write(body, 0, body.Length);
					}
				}
				using (System.Net.WebResponse res = req.GetResponse())
				using (System.IO.Stream s = res.GetResponseStream())
				using (System.IO.MemoryStream m = new System.IO.MemoryStream())
				{
					s.CopyTo(m);
					return m.ToArray();
				}
			}
			catch (System.Exception ex)
			{
				string text = ex.Message;
				System.Net.WebException we = ex as System.Net.WebException;
				if (we != null && we.Response is System.Net.HttpWebResponse)
				{
					text = "HTTP " + (int)((System.Net.HttpWebResponse)we.Response).StatusCode;
				}
				lock (lock_)
				{
					errorText_ = "通信エラー(" + text + ")";
				}
				throw;
			}
		}

		// The last error text, once; null when there was none since.
		public static string PopErrorText()
		{
			lock (lock_)
			{
				string text = errorText_;
				errorText_ = null;
				return text;
			}
		}
	}
}
