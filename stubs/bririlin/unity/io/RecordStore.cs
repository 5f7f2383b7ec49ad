// Stand-in for the bririlin framework's RecordStore: each record is a file in GAME_DATA_DIR (default ./save).
namespace bririlin.unity.io
{
	public class RecordStore
	{
		private static object lock_ = new object();

		// A record never written reads as null.
		public static byte[] ReadRecord(int store, int record)
		{
			string path = GetPath(store, record);
			lock (lock_)
			{
				if (!System.IO.File.Exists(path))
				{
					return null;
				}
				return System.IO.File.ReadAllBytes(path);
			}
		}

		public static void WriteRecord(int store, int record, byte[] data)
		{
			string path = GetPath(store, record);
			lock (lock_)
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
				System.IO.File.WriteAllBytes(path, data);
			}
		}

		private static string GetPath(int store, int record)
		{
			string dir = System.Environment.GetEnvironmentVariable("GAME_DATA_DIR");
			if (string.IsNullOrEmpty(dir))
			{
				dir = System.IO.Path.Combine(System.Environment.CurrentDirectory, "save");
			}
			return System.IO.Path.Combine(dir, "record" + store + "_" + record + ".dat");
		}
	}
}
