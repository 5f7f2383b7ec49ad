/*
 * Wraps an enemy model as a crew member. It keeps the model's index and an egg rank, draws with
 * the shared enemy sprites, and scales every base parameter by the rank.
 */
using bririlin.unity.secure;
using bririlin.unity.ui;
using data;
using form;

namespace game
{
	public class Monster : Crew
	{
		// Index of the model in AppData.enemyModelList_.
		public int modelID_;
		// Egg rank 0..4; each rank adds a tenth to the parameters.
		public int rank_;

		public Monster(EnemyModel model, int lv, int rank)
		{
			type_ = 1;
			modelID_ = System.Array.IndexOf(MyFormBase.apdat_.enemyModelList_, model);
			name_ = model.name_;
			rank_ = rank;
			lv_.Set(lv);
			exp_.Set(GetLvExp(lv).Get());
		}

		public override void Draw(Graphics g, int x, int y, int dir, int seb, int frame)
		{
			MyFormBase.apdat_.resEnemy_.DrawSeb(g, x, y, seb, frame);
		}

		public override string GetJobName()
		{
			return MyFormBase.apdat_.enemyModelList_[modelID_].name_;
		}

		public override int GetLvMax()
		{
			return 999;
		}

		public override XInt GetParam(int no)
		{
			// Integer scaling drops the fraction: a base of 57 at rank 3 gives 57 * 13 / 10 = 74.
			return (XInt)(base.GetParam(no).Get() * (10 + rank_) / 10);
		}
	}
}
