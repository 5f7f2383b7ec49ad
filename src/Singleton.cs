/// <summary>
/// Creates one T per type argument on first Instance read; the lock keeps that to one.
/// </summary>
public class Singleton<T> where T : class, new()
{
	private static T instance_;
	private static object lock_ = new object();

	public static T Instance
	{
		get
		{
			lock (lock_)
			{
				if (instance_ == null)
				{
					instance_ = new T();
				}
				return instance_;
			}
		}
	}
}
