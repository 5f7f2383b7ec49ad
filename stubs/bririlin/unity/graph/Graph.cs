namespace bririlin.unity.graph
{
	public class Graph
	{
		public static int Easing(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
	}
}
