using java.util;

namespace game
{
	public class FieldBase
	{
		public const int CHEER_NUM = 4;
		public const int GAUGE_LV_MAX = 9;

		// The two sides' SearchFighters: 0 the player, 1 the enemy.
		public Vector[] force_ = { new Vector(), new Vector() };
		public ShipData shipData_;
		// Time left.
		public int battleTime_;
		public int commandPoint_;
		public long commandGauge_;
		// Type 5 cheers used so far.
		public int cheerUpNum_;
		// Time each cheer command still acts, by command.
		public int[] battleCommandEffect_ = new int[CHEER_NUM];

		public Vector GetLineFighter(Vector force, int line)
		{
			Vector list = new Vector();
			for (int i = 0; i < force.Size(); i++)
			{
				SearchFighter fighter = (SearchFighter)force.ElementAt(i);
				if (fighter.line_ == line)
				{
					list.AddElement(fighter);
				}
			}
			return list;
		}

		// Fighters of the side still standing.
		public int GetTotalForceNum(int side)
		{
			int num = 0;
			for (int i = 0; i < force_[side].Size(); i++)
			{
				SearchFighter fighter = (SearchFighter)force_[side].ElementAt(i);
				if (!fighter.human_.crew_.IsDead())
				{
					num++;
				}
			}
			return num;
		}

		// Each type 5 cheer costs one point more than the last.
		public int GetCommandPoint(Cheer cheer)
		{
			return cheer.point_ + (cheer.type_ == 5 ? cheerUpNum_ : 0);
		}

		public int GetGaugeAddLv()
		{
			return cheerUpNum_ < GAUGE_LV_MAX ? cheerUpNum_ : GAUGE_LV_MAX;
		}

		public bool IsBattleState()
		{
			return 0 < battleTime_ && 0 < GetTotalForceNum(0) && 0 < GetTotalForceNum(1);
		}
	}
}
