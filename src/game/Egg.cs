namespace game
{
	public class Egg
	{
		public static game.Egg CreateEgg(int p0) { throw new System.NotImplementedException(); }
	}
}
