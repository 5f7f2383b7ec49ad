namespace data
{
	public class Prize
	{
		public int id_;
		public string name_;
		// {type, value, value}: 0 money {0, amount}, 1 item {1, id, count}, 2 equipment {2, id, count},
		// 3 medals {3, amount}, 4 research points {4, amount}, 5 treasure {5, treasure id}.
		public int[] prize_;
		public sbyte isGet_;

		public string GetName()
		{
			return name_;
		}
	}
}
