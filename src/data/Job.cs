namespace data
{
	public class Job
	{
		public string name_;
		public string explain_;
		// 1 until the job has been seen.
		public int find_ = 1;
		// The heaviest weight level carried: [0] for weapons, [1] for the other equipment.
		public int[] weight_ = new int[2];
		// Per weapon type: 0 poor, 1 normal, 2 good.
		public int[] weapon_;

		public bool CheckWeight(EquipData equip, game.Crew crew)
		{
			return equip.weight_ <= weight_[equip.class_ == 0 ? 0 : 1];
		}

		// A crew of this job and the gender, as the job's sample.
		public void DrawSample(bririlin.unity.ui.Graphics g, int gender, int x, int y, int seb, int frame)
		{
			CharModel.Draw(g, x, y, seb, frame, gender, -1, -1, this, 0);
		}

		// 0 poor, 1 normal, 2 good with the weapon; every other class is normal.
		public int WeaponCompatibility(EquipData equip, game.Character character)
		{
			if (equip.class_ != 0 || equip.weaponType_ < 0 || weapon_.Length <= equip.weaponType_)
			{
				return 1;
			}
			return weapon_[equip.weaponType_];
		}
	}
}
