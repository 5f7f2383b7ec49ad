// Stand-in for java.util.Vector: a list of objects.
using System.Collections.Generic;

namespace java.util
{
	public class Vector
	{
		/// <summary>
		/// No locking here, unlike java.util.Vector, whose methods are synchronized.
		/// </summary>
		private List<object> list_ = new List<object>();

		public void Add(object element)
		{
			list_.Add(element);
		}

		public void AddElement(object element)
		{
			list_.Add(element);
		}

		public object ElementAt(int index)
		{
			return list_[index];
		}

		public int IndexOf(object element)
		{
			return list_.IndexOf(element);
		}

		public void RemoveAllElements()
		{
			list_.Clear();
		}

		public void RemoveElement(object element)
		{
			list_.Remove(element);
		}

		public int Size()
		{
			return list_.Count;
		}
	}
}
