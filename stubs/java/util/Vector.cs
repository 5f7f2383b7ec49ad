namespace java.util
{
	public class Vector
	{
		public void Add(object p0) { throw new System.NotImplementedException(); }
		public void AddElement(object p0) { throw new System.NotImplementedException(); }
		public object ElementAt(int p0) { throw new System.NotImplementedException(); }
		public int IndexOf(object p0) { throw new System.NotImplementedException(); }
		public void RemoveAllElements() { throw new System.NotImplementedException(); }
		public void RemoveElement(object p0) { throw new System.NotImplementedException(); }
		public int Size() { throw new System.NotImplementedException(); }
	}
}
