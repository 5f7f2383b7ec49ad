using form;

namespace data
{
	public class EquipData : BaseDataExt
	{
		// weight_ levels: light, middle, heavy. A job carries up to its weight_ level.
		public const int WEIGHT_LIGHT = 0;
		public const int WEIGHT_HEAVY = 2;
		public const int PARAM_NUM = 6;

		// Names of the classes (slots): weapon, shield, armour, accessory.
		public static string[] classList;
		// Explanations of the weapon types, by weaponType_.
		public static string[] weaponTypeExplain_;

		public int class_;
		// Weapons only: the weapon type, -1 for the other classes.
		public int weaponType_;
		public int weight_;
		public int lv_;
		// 1 until the equipment has been seen.
		public int find_ = 1;
		// HP, SP, attack, defence, speed, luck.
		public int[] param_ = new int[PARAM_NUM];
		// Shields: the chance to guard and the damage cut then, in percent.
		public int guard_;
		public int cut_;

		public long GetLv()
		{
			return lv_;
		}

		// Each level adds a tenth; a job good with the weapon adds half, a poor one halves it.
		public int GetParam(int no, Job job, game.Crew crew)
		{
			int value = param_[no] + param_[no] * lv_ / 10;
			if (job == null)
			{
				return value;
			}
			int compat = job.WeaponCompatibility(this, crew as game.Character);
			if (compat == 2)
			{
				return value + value / 2;
			}
			if (compat == 0)
			{
				return value / 2;
			}
			return value;
		}

		public string GetShieldDamageCutRatioText()
		{
			return MyFormBase.LT("ダメージ <0>% カット", cut_);
		}

		public string GetShieldExplain()
		{
			return MyFormBase.LT("<0>% の確率で攻撃を防ぐ", guard_);
		}

		public static string GetWeaponTypeExplain(int type)
		{
			return weaponTypeExplain_[type];
		}

		public override string GetTypeName()
		{
			return classList[class_];
		}
	}
}
