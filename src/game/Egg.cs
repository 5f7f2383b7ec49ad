namespace game
{
	public class Egg
	{
		// 0..4; the hatched monster gets this rank.
		public int rank_;

		public static Egg CreateEgg(int rank)
		{
			Egg egg = new Egg();
			egg.rank_ = rank;
			return egg;
		}
	}
}
