namespace java.util
{
	public class Vector<T>
	{
		public void Add(T p0) { throw new System.NotImplementedException(); }
		public T ElementAt(int p0) { throw new System.NotImplementedException(); }
		public int Size() { throw new System.NotImplementedException(); }
	}
}
