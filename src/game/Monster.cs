namespace game
{
	public class Monster : game.Crew
	{
		public Monster(data.EnemyModel p0, int p1, int p2) { }
		public int modelID_;
		public int type_;
	}
}
