// Stand-in for the bririlin framework's Graph: easing between two values over a number of frames.
namespace bririlin.unity.graph
{
	public class Graph
	{
		// Value at frame of frames going from start to end. ease 0 is linear, 100 a full
		// ease-out (quadratic), in between a mix; frame 0 gives start and frames or more end.
		public static int Easing(int start, int end, int frames, int frame, int ease)
		{
			if (frames <= 0 || frames <= frame)
			{
				return end;
			}
			if (frame <= 0)
			{
				return start;
			}
			ease = System.Math.Max(0, System.Math.Min(100, ease));
			double t = (double)frame / frames;
			double eased = 1 - (1 - t) * (1 - t);
			double mix = t * (100 - ease) / 100 + eased * ease / 100;
			return start + (int)((end - start) * mix);
		}
	}
}
