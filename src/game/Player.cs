using bririlin.unity.secure;
using bririlin.unity.util;
using data;
using form;
using game.map;
using java.lang;
using java.util;

namespace game
{
	public class Player
	{
		public const int MONEY_MAX = 999999999;
		// Research point types: 0 research points, 1 medals (the overflow goes to medalBank_).
		static readonly int[] RESEARCH_POINT_MAX = { 99999, 999 };
		public const int STAMINA_RANK_MAX = 200;
		// One stamina point comes back every STAMINA_SEC seconds.
		public const int STAMINA_SEC = 180;
		public const int CREW_MAX_BASE = 5;
		public const int PRISON_CREW = 5;
		public const int WAREHOUSE_ITEM_MAX = 20;
		public const int WEEKLY_BONUS_NUM = 10;
		// A game day starts at 04:00.
		const long DAY = 86400;
		const long DAY_START = 4 * 3600;

		public string saveName_;
		public PlayerShip currentShip_;
		public LandMap landMap_;
		public WharfMap wharfMap_;
		// The wharf area the ship is moored at.
		public WharfArea wharf_;
		public NetBattleManager netManager_ = new NetBattleManager();
		public SearchCourse searchCourse_;
		public SurveyCourse surveyCourse_;
		public object dice_;
		public bool getServerTime_;
		// Each entry: {int[] {monster model id, farm slot}, Monster}.
		public Vector<object[]> farmMonsters_ = new Vector<object[]>();
		public int farmMax_ = 10;
		// Crews that left, who can be taken back.
		public Vector takeCrews_ = new Vector();
		public Vector<Cheer> cheers_ = new Vector<Cheer>();
		public Vector<WeeklyBonus> weeklyBonusList_ = new Vector<WeeklyBonus>();
		public int weeklyBonusType_ = -1;
		public long eventFlags_;
		public int prizonCrewMax_;
		// Added to every crew's parameters.
		public XInt[] paramAdd_ = new XInt[Crew.PARAM_NUM];
		public XInt medalBank_ = new XInt(0, "medalBank");
		public XInt worldPow_ = new XInt(0, "worldPow");
		public XInt highSpeedEnable_ = new XInt(0, "highSpeedEnable");
		public XInt highSpeedTime_ = new XInt(0, "highSpeedTime");
		public XInt loginTime_ = new XInt(0, "loginTime");
		public XInt shipAddSpeed_ = new XInt(0, "shipAddSpeed");
		public XInt shipExtensionReserveNum_ = new XInt(0, "shipExtensionReserveNum");
		public XInt smithCountExp_ = new XInt(0, "smithCountExp");
		public XInt sugorokuSetNum_ = new XInt(0, "sugorokuSetNum");
		XInt money_ = new XInt(0, "money");
		XInt[] researchPoint_ = { new XInt(0, "researchPoint0"), new XInt(0, "researchPoint1") };
		XInt bririlinPoint_ = new XInt(0, "bririlinPoint");
		XInt stamina_ = new XInt(0, "stamina");
		int staminaRank_ = 1;
		int staminaExAdd_;
		int staminaTime_;
		// 0 the land map, 1 the deck (the wharf while moored or without a ship), 2 and 3 the storeys below.
		int storey_ = 1;
		int[][] cursor_ = new int[4][];
		long timeOffset_;
		long debugTime_;

		public Player()
		{
			for (int i = 0; i < paramAdd_.Length; i++)
			{
				paramAdd_[i] = new XInt(0, "paramAdd");
			}
			stamina_.Set(GetStaminaMax());
		}

		public long GetMoney()
		{
			return money_.Get();
		}

		public void AddMoney(int reason, long amount)
		{
			long money = money_.Get() + amount;
			money_.Set((int)System.Math.Max(0, System.Math.Min(MONEY_MAX, money)));
		}

		public int GetResearchPoint(int type)
		{
			return researchPoint_[type].Get();
		}

		public int GetResearchPointMax(int type)
		{
			return RESEARCH_POINT_MAX[type];
		}

		public void AddResearchPoint(int reason, int type, int amount)
		{
			int point = researchPoint_[type].Get() + amount;
			if (RESEARCH_POINT_MAX[type] < point)
			{
				if (type == 1)
				{
					medalBank_.Add(point - RESEARCH_POINT_MAX[type]);
				}
				point = RESEARCH_POINT_MAX[type];
			}
			researchPoint_[type].Set(point < 0 ? 0 : point);
		}

		public static string GetPointName(int type)
		{
			return Language.TranslateText(type == 1 ? "ﾒﾀﾞﾙ" : "研究ﾎﾟｲﾝﾄ", true);
		}

		// kind 0 money, 1 and 2 research point types 0 and 1.
		public static string GetLowCostText(int kind)
		{
			if (kind == 0)
			{
				return Language.TranslateText("お金が足りません", true);
			}
			return MyFormBase.LT("<0>が足りません", GetPointName(kind - 1));
		}

		// The dialog carries the kind in mode_ and the cost in value1_.
		public static SubForm CreateLowCostDialog(int kind, int cost)
		{
			SubForm dialog = new SubForm(SubForm.TYPE_LOW_COST_DIALOG);
			dialog.mode_ = kind;
			dialog.value1_ = (XInt)cost;
			return dialog;
		}

		public int GetBririlinPoint()
		{
			return bririlinPoint_.Get();
		}

		public void AddBririlinPoint(int point)
		{
			int total = bririlinPoint_.Get() + point;
			bririlinPoint_.Set(total < 0 ? 0 : total);
		}

		public int GetWorldPow()
		{
			return worldPow_.Get();
		}

		public int GetStamina()
		{
			return stamina_.Get();
		}

		public int GetStaminaMax()
		{
			return 10 + staminaRank_ + staminaExAdd_;
		}

		// A negative use restores stamina; it stays within 0..max.
		public void UseStamina(int use)
		{
			int stamina = stamina_.Get() - use;
			stamina_.Set(System.Math.Max(0, System.Math.Min(GetStaminaMax(), stamina)));
		}

		public int GetStaminaRank()
		{
			return staminaRank_;
		}

		public void SetStaminaRank(int rank)
		{
			staminaRank_ = System.Math.Max(1, System.Math.Min(STAMINA_RANK_MAX, rank));
		}

		public void AddStaminaExAdd(int add)
		{
			staminaExAdd_ = System.Math.Max(0, staminaExAdd_ + add);
		}

		// The backend's clock; 0 when it cannot be fetched.
		public static int GetServerTime()
		{
			try
			{
				return system.BririlinService.GetInstance().GetServerTime();
			}
			catch (System.Exception)
			{
				return 0;
			}
		}

		// Game time in seconds: the clock set to the server's, plus the debug shift.
		public long GetTime()
		{
			return JSystem.CurrentTimeMillis() / 1000 + timeOffset_ + debugTime_;
		}

		public void RefreshServerInfo(int serverTime)
		{
			timeOffset_ = serverTime - JSystem.CurrentTimeMillis() / 1000;
			RefreshWeeklyBonus();
		}

		public void AddDebugTime(int sec)
		{
			debugTime_ += sec;
		}

		// Seconds from now to the first 04:00 after the given time.
		public long GetNextDay4HourSec(int time)
		{
			long next = ((time - DAY_START) / DAY + 1) * DAY + DAY_START;
			return System.Math.Max(0, next - GetTime());
		}

		// Lets sec seconds pass for stamina; moveClock also moves the game clock.
		public void UpdateRealTimeData(int sec, bool moveClock)
		{
			if (sec <= 0)
			{
				return;
			}
			if (moveClock)
			{
				debugTime_ += sec;
			}
			staminaTime_ += sec;
			int add = staminaTime_ / STAMINA_SEC;
			staminaTime_ %= STAMINA_SEC;
			if (GetStamina() < GetStaminaMax())
			{
				UseStamina(-add);
			}
		}

		public void EventFlagOn(int no)
		{
			eventFlags_ |= 1L << no;
		}

		public void EventFlagOff(int no)
		{
			eventFlags_ &= ~(1L << no);
		}

		// A new week (from Monday 04:00) brings the next bonus type.
		public void RefreshWeeklyBonus()
		{
			long now = GetTime();
			if (now < netManager_.nextWeekMonday_)
			{
				return;
			}
			// Day 4 after the epoch was a Monday.
			long day = (now - DAY_START) / DAY;
			long monday = day - (day + 3) % 7;
			netManager_.nextWeekMonday_ = (monday + 7) * DAY + DAY_START;
			weeklyBonusType_ = (int)(monday / 7 % WEEKLY_BONUS_NUM);
			WeeklyBonus bonus = new WeeklyBonus();
			bonus.name_ = MyFormBase.LT("週お得情報 <0>", weeklyBonusType_ + 1);
			bonus.explain_ = bonus.name_;
			weeklyBonusList_ = new Vector<WeeklyBonus>();
			weeklyBonusList_.Add(bonus);
		}

		public bool CheckWeeklyBonus(int type)
		{
			return weeklyBonusType_ == type;
		}

		// Campaigns whose target is not reached yet.
		public Vector<Campaign> GetActiveCampaign()
		{
			Vector<Campaign> list = new Vector<Campaign>();
			Campaign[] all = MyFormBase.apdat_.campaignList_;
			for (int i = 0; i < all.Length; i++)
			{
				if (all[i].GetTotalNum() < all[i].targetNum_)
				{
					list.Add(all[i]);
				}
			}
			return list;
		}

		public Vector<Cheer> GetCheerCommand()
		{
			return cheers_;
		}

		public bool CheerBattleEnable()
		{
			return 0 < cheers_.Size();
		}

		// Save int 0x17 at 0 keeps cheering on for quest battles.
		public bool IsCheerBattle()
		{
			return CheerBattleEnable() && MyFormBase.apdat_.save_.ints[0x17] == 0 && searchCourse_ != null && searchCourse_.battle_ != null;
		}

		// The quest area cannot change while a quest or survey is under way.
		public SubForm CheckChangeEventArea()
		{
			if (searchCourse_ != null)
			{
				return SubForm.MakeDialog(Language.TranslateText("クエスト中は<br>変更できません", true));
			}
			if (surveyCourse_ != null)
			{
				return SubForm.MakeDialog(Language.TranslateText("測量中は<br>変更できません", true));
			}
			return null;
		}

		public MapBase GetCurrentMap()
		{
			if (storey_ == 0)
			{
				return landMap_;
			}
			if (currentShip_ == null)
			{
				return wharfMap_;
			}
			Ship ship = currentShip_.GetShip();
			if (storey_ == 1)
			{
				return currentShip_.state_ == 3 && wharfMap_ != null ? (MapBase)wharfMap_ : ship.deck_;
			}
			return ship.inMap_[System.Math.Min(storey_ - 2, ship.inMap_.Length - 1)];
		}

		public void SetShipStorey(int storey)
		{
			storey_ = currentShip_ == null && 1 < storey ? 1 : storey;
		}

		// {0 ship / 1 land / 2 wharf / -1 none, ship 0, storey 0 deck, 1.. the inMap_ storeys}.
		public int[] MapIndexOf(MapBase map)
		{
			if (map == landMap_)
			{
				return new int[] { 1, 0, 0 };
			}
			if (map == wharfMap_)
			{
				return new int[] { 2, 0, 0 };
			}
			if (currentShip_ != null)
			{
				Ship ship = currentShip_.GetShip();
				if (map == ship.deck_)
				{
					return new int[] { 0, 0, 0 };
				}
				for (int i = 0; i < ship.inMap_.Length; i++)
				{
					if (map == ship.inMap_[i])
					{
						return new int[] { 0, 0, i + 1 };
					}
				}
			}
			return new int[] { -1, -1, -1 };
		}

		// The cursor of the current storey, in map pixels; it starts on the first cell.
		public int[] GetCursor()
		{
			// A storey added to the ship (SubForm.AddShipInMap) gets its cursor here.
			if (cursor_.Length <= storey_)
			{
				System.Array.Resize(ref cursor_, storey_ + 1);
			}
			if (cursor_[storey_] == null)
			{
				MapBase map = GetCurrentMap();
				cursor_[storey_] = map == null ? new int[2] : map.GetCellCenter(0, 0);
			}
			return new int[] { cursor_[storey_][0], cursor_[storey_][1] };
		}

		public void SetCursor(int x, int y)
		{
			cursor_[storey_] = new int[] { x, y };
		}

		public void UpdateMapInfo()
		{
			prizonCrewMax_ = 0;
			if (currentShip_ == null)
			{
				return;
			}
			ShipInMap[] maps = currentShip_.GetShip().inMap_;
			for (int i = 0; i < maps.Length; i++)
			{
				maps[i].UpdateMapInfo(true);
				prizonCrewMax_ += maps[i].prisonChips_.Size() * PRISON_CREW;
			}
		}

		// The storey's buildings now count num; the change goes to every crew parameter.
		public void AddEffectChipParamUp(ShipInMap map, int num)
		{
			int add = num - map.colParam_;
			map.colParam_ = num;
			for (int i = 0; i < paramAdd_.Length; i++)
			{
				paramAdd_[i].Add(add);
			}
		}

		// Analysis speed-up in percent: 10 per lab.
		public long GetAnalysisUp()
		{
			if (currentShip_ == null)
			{
				return 0;
			}
			ShipInMap[] maps = currentShip_.GetShip().inMap_;
			long up = 0;
			for (int i = 0; i < maps.Length; i++)
			{
				up += maps[i].analyzeChips_.Size() * 10;
			}
			return up;
		}

		// Adds num of the analysed item of the element at level lv; false when that would pass its maximum.
		public bool AddAnalyzeItem(int element, int lv, int num)
		{
			main.AppData apdat = MyFormBase.apdat_;
			ItemData item = apdat.itemList_[apdat.itemElementList_[element].items_[lv]];
			if (item.GetMaxNum() < item.GetNum() + num)
			{
				return false;
			}
			item.Add(num);
			return true;
		}

		// Puts the egg in the first warehouse with room; false without a ship or room.
		public bool AddWarehouseEgg(Egg egg)
		{
			if (currentShip_ == null)
			{
				return false;
			}
			ShipInMap[] maps = currentShip_.GetShip().inMap_;
			for (int i = 0; i < maps.Length; i++)
			{
				for (int j = 0; j < maps[i].warehouseChips_.Size(); j++)
				{
					Vector<object[]> items = maps[i].warehouseChips_.ElementAt(j).GetWarehouseItem();
					if (items.Size() < WAREHOUSE_ITEM_MAX)
					{
						items.Add(new object[] { egg });
						return true;
					}
				}
			}
			return false;
		}

		public int GetCrewNum()
		{
			return MyFormBase.apdat_.humans_[0].Size();
		}

		// One crew per room on the ship, on top of the base number.
		public int GetCrewMax()
		{
			int max = CREW_MAX_BASE;
			if (currentShip_ == null)
			{
				return max;
			}
			ShipInMap[] maps = currentShip_.GetShip().inMap_;
			for (int i = 0; i < maps.Length; i++)
			{
				for (int y = 0; y < maps[i].mapchips_.Length; y++)
				{
					for (int x = 0; x < maps[i].mapchips_[y].Length; x++)
					{
						if (IsRoom(maps[i].mapchips_[y][x]))
						{
							max++;
						}
					}
				}
			}
			return max;
		}

		public bool IsCrewAddCheck()
		{
			return GetCrewNum() < GetCrewMax();
		}

		static bool IsRoom(ShipInChip chip)
		{
			return chip.building_ == chip && chip.GetModel().type_ == ShipInChip.TYPE_ROOM;
		}

		// Gives the human a free room unless its room is still its own.
		public void SetMyRoom(Human human)
		{
			if (currentShip_ == null)
			{
				return;
			}
			ShipInMap[] maps = currentShip_.GetShip().inMap_;
			if (0 <= human.homeLevel_ && human.homeLevel_ < maps.Length)
			{
				ShipInChip home = maps[human.homeLevel_].mapchips_[human.homeY_][human.homeX_];
				if (home.building_ != null && home.building_.humanHouseID_ == human.id_)
				{
					return;
				}
			}
			human.homeLevel_ = -1;
			for (int i = 0; i < maps.Length; i++)
			{
				for (int y = 0; y < maps[i].mapchips_.Length; y++)
				{
					for (int x = 0; x < maps[i].mapchips_[y].Length; x++)
					{
						ShipInChip chip = maps[i].mapchips_[y][x];
						if (IsRoom(chip) && chip.GetHouseHuman() == null)
						{
							chip.humanHouseID_ = human.id_;
							human.homeLevel_ = maps[i].level_;
							human.homeX_ = x;
							human.homeY_ = y;
							return;
						}
					}
				}
			}
		}

		// Takes the crew on (humans_[0]) and stands it on the deck, or on the wharf while moored or without a
		// ship, each crew on its own cell of the second row.
		public void AddWharfCrew(Crew crew)
		{
			Vector crews = MyFormBase.apdat_.humans_[0];
			Human human = crew.human_;
			if (human == null)
			{
				int id = 0;
				for (int i = 0; i < crews.Size(); i++)
				{
					id = System.Math.Max(id, ((Human)crews.ElementAt(i)).id_ + 1);
				}
				human = new Human(crew, id);
			}
			if (crews.IndexOf(human) == -1)
			{
				crews.AddElement(human);
			}
			MapBase map = currentShip_ != null && currentShip_.state_ != 3 ? (MapBase)currentShip_.GetShip().deck_ : wharfMap_;
			if (map != null)
			{
				human.SetMap(map, crews.IndexOf(human) % 4, 1);
			}
			SetMyRoom(human);
		}

		// The quest force in force order; when it is empty and not onlyForce, every crew.
		public Vector GetSearchForce(bool onlyForce)
		{
			Vector crews = MyFormBase.apdat_.humans_[0];
			Vector force = new Vector();
			for (int id = 0; id < crews.Size(); id++)
			{
				for (int i = 0; i < crews.Size(); i++)
				{
					if (((Human)crews.ElementAt(i)).forceID_ == id)
					{
						force.AddElement(crews.ElementAt(i));
					}
				}
			}
			if (force.Size() == 0 && !onlyForce)
			{
				return crews;
			}
			return force;
		}

		public int GetPrisonCrewNum()
		{
			if (currentShip_ == null)
			{
				return 0;
			}
			ShipInMap[] maps = currentShip_.GetShip().inMap_;
			int num = 0;
			for (int i = 0; i < maps.Length; i++)
			{
				for (int j = 0; j < maps[i].prisonChips_.Size(); j++)
				{
					num += maps[i].prisonChips_.ElementAt(j).captureCrew_.Size();
				}
			}
			return num;
		}

		public int GetFarmMax()
		{
			return farmMax_;
		}

		// Puts the monster in the slot, or the first free one when that is taken; a full farm takes none.
		public void AddFarmMonster(Monster monster, int slot)
		{
			if (slot < 0 || farmMax_ <= slot || IsFarmSlotUsed(slot))
			{
				slot = 0;
				while (slot < farmMax_ && IsFarmSlotUsed(slot))
				{
					slot++;
				}
				if (farmMax_ <= slot)
				{
					return;
				}
			}
			farmMonsters_.Add(new object[] { new int[] { monster.modelID_, slot }, monster });
		}

		bool IsFarmSlotUsed(int slot)
		{
			for (int i = 0; i < farmMonsters_.Size(); i++)
			{
				if (((int[])farmMonsters_.ElementAt(i)[0])[1] == slot)
				{
					return true;
				}
			}
			return false;
		}

		public int GetFarmMonsterNum(int modelID)
		{
			int num = 0;
			for (int i = 0; i < farmMonsters_.Size(); i++)
			{
				if (((int[])farmMonsters_.ElementAt(i)[0])[0] == modelID)
				{
					num++;
				}
			}
			return num;
		}

		// Highest level on the farm among monsters of the model (-1 for any model).
		public int GetFarmMonsterTypeLev(int modelID)
		{
			int lv = 0;
			for (int i = 0; i < farmMonsters_.Size(); i++)
			{
				object[] entry = farmMonsters_.ElementAt(i);
				if (modelID == -1 || ((int[])entry[0])[0] == modelID)
				{
					lv = System.Math.Max(lv, ((Monster)entry[1]).GetLv());
				}
			}
			return lv;
		}

		public int GetFarmMonsterLev()
		{
			return GetFarmMonsterTypeLev(-1);
		}

		// Monsters among the crews.
		public int GetBattleMonsterNum()
		{
			Vector crews = MyFormBase.apdat_.humans_[0];
			int num = 0;
			for (int i = 0; i < crews.Size(); i++)
			{
				if (((Human)crews.ElementAt(i)).crew_ is Monster)
				{
					num++;
				}
			}
			return num;
		}

		public int GetFarmMonsterAllNum()
		{
			return farmMonsters_.Size() + GetBattleMonsterNum();
		}

		public bool IsMonsterEnable()
		{
			return 0 < GetFarmMonsterAllNum();
		}
	}
}
