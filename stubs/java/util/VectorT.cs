// Stand-in for java.util.Vector<T>: a typed list.
using System.Collections.Generic;

namespace java.util
{
	public class Vector<T>
	{
		/// <summary>
		/// No locking, unlike java.util.Vector's synchronized methods.
		/// </summary>
		private List<T> list_ = new List<T>();

		public void Add(T element)
		{
			list_.Add(element);
		}

		public T ElementAt(int index)
		{
			return list_[index];
		}

		public int Size()
		{
			return list_.Count;
		}
	}
}
