/*
 * Holds the one shared instance through which forms and game objects reach resources, the
 * id-indexed data tables, the player and the saves. The constructor sets the static references,
 * fills the tables from the embedded tables.txt, builds a fixed new game and then loads the system
 * and game records over it; NewGame indexes the tables and Load writes onto the new game's
 * objects, so this order must stay. SaveGame writes the state as "key values" text lines through
 * SaveLine into one record, and Load parses them back by key, replacing storeys, crews and
 * prisoners. The remaining methods are drawing, popup, effect, sound and form helpers.
 */
using System.Collections.Generic;
using System.Text;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.secure;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using game;
using game.map;
using java.util;

namespace main
{
	// The hub of the game: the shared objects, the data tables, the player and the saves.
	public class AppData
	{
		/// <summary>
		/// Colours are packed as 0xRRGGBB; the command and selection backgrounds share one value,
		/// as do their texts.
		/// </summary>
		public const int COLOR_COMMAND_BG = 0x0050C8;
		public const int COLOR_COMMAND_TEXT = 0xFFFFFF;
		public const int COLOR_FONT_BLACK = 0x282828;
		public const int COLOR_FONT_GRAY = 0x808080;
		public const int COLOR_FONT_RED = 0xFF0000;
		public const int COLOR_RULED_LINE = 0xD2C8B4;
		public const int COLOR_SELECT_BG = 0x0050C8;
		public const int COLOR_SELECT_TEXT = 0xFFFFFF;

		// Records of store 0: the game save, then the system (settings) save.
		const int RECORD_GAME = 0;
		const int RECORD_SYSTEM = 1;
		/// <summary>
		/// Key bits IsPushSoftLabel tests with canvas_.CheckKeyPulse for the left and the right
		/// soft key.
		/// </summary>
		const int SOFT_KEY_LEFT = 0x200000;
		const int SOFT_KEY_RIGHT = 0x400000;
		// Frames a build effect is shown.
		const int EFFECT_FRAME = 16;
		// Sprite sheets of resCom_ / resWindow_ for the knowledge icons and the subscription banner.
		const int KNOW_ICON_SEB = 19;
		const int SUBSCRIPTION_AD_SEB = 40;

		/// <summary>
		/// Set by the constructor; GetInstance returns null and DrawKnowIcon throws until an
		/// AppData has been made.
		/// </summary>
		static AppData instance_;

		// Sound numbers (indexes of resSound_.sound) of the music and of the effects.
		public static int[] BGM;
		/// <summary>
		/// Both come from the sound table in row order: ids whose third field is "bgm" go to BGM,
		/// all the others to SE.
		/// </summary>
		public static int[] SE;
		/// <summary>
		/// One text per row of the know table, in row order; its length also fixes how many level
		/// and exp pairs CrewText writes and ReadCrew expects per crew.
		/// </summary>
		public static string[] KNOW_STR_LIST;
		// Per event id "number,type,text", read by SubForm.MakeEvent.
		public static string[] eventMsgs_;

		/// <summary>
		/// None of these four is assigned in this class; the methods here that use canvas_, view_
		/// or frmGame_ check it for null first.
		/// </summary>
		public Canvas canvas_;
		public surface.GameView view_;
		public FormManager formMan_;
		public form.GameForm frmGame_;
		// The label numbers shown on the left and the right soft key, 0 for none.
		public int[] softLabel_ = new int[2];
		// Popup messages (strings) the game screen shows and expires, and where: {x, y}, -1 for its default.
		public Vector popup_ = new Vector();
		public int[] popupPos_ = { -1, -1 };

		/// <summary>
		/// Made by name in the constructor; every sprite this class draws goes through DrawSeb on
		/// resCom_ or resWindow_.
		/// </summary>
		public ResourceManager resBody_;
		public ResourceManager resCom_;
		public ResourceManager resEnemy_;
		public ResourceManager resGame_;
		public ResourceManager resWindow_;
		public sound.SoundManager resSound_;

		/// <summary>
		/// LoadTables fills each table so that entry n is the row whose first field is n; the
		/// length is the highest id plus one and ids without a row stay null, apart from
		/// searchEventList_, whose every slot gets an object.
		/// </summary>
		public Job[] jobList_;
		public Skill[] skillList_;
		public EquipData[] equipList_;
		public ItemData[] itemList_;
		public ItemElement[] itemElementList_;
		/// <summary>
		/// Loaded from the sugoroku table by the same LoadItems as itemList_, so both share its
		/// columns.
		/// </summary>
		public ItemData[] sugorokuItem_;
		public ShipInChipModel[] shipInChipModel_;
		public DeckObjModel[] deckObjList_;
		public WharfBlock[] wharfBlockList_;
		public WharfHide[] wharfHideList_;
		public CharModel[] charList_;
		public EnemyModel[] enemyModelList_;
		public Prize[] prizeList_;
		public Treasure[] treasureList_;
		public Campaign[] campaignList_;
		public MedalItem[] medalList_;
		public Balloon[] fukidashiList_;
		public FixEvent[] eventList_;
		public string[] evMessageList_;
		public City[] cityList_;
		public LandArea[] landAreaList_;
		public Ship[] shipList_;
		public CourseData[] courseDataList_;
		public SearchEvent[] searchEventList_;
		/// <summary>
		/// Strings by id from the talk table, held as objects.
		/// </summary>
		public object[] talkList_;

		public Player player_;
		// [0] the crew, [1] the other people on the maps: game.Human each.
		public Vector[] humans_;
		public List<CampaignLog> campaignLog_ = new List<CampaignLog>();
		/// <summary>
		/// Both are written as .ints, .lngs and .strs lines by WriteSaveData and read back by
		/// ReadSaveData, which fills at most as many values as each array holds.
		/// </summary>
		public SaveData save_;
		public SaveData sysSave_;
		public XInt ban_ = new XInt(0, "ban");
		// Lines of the save written so far.
		public long saveLine_;

		public AppData()
		{
			// Both static references are set before anything else, so code that reaches the tables
			// through GetInstance or MyFormBase.apdat_ during the rest of the constructor finds
			// this object.
			instance_ = this;
			form.MyFormBase.apdat_ = this;
			resBody_ = new ResourceManager("body", null, null, null, null, null, null);
			resCom_ = new ResourceManager("com", null, null, null, null, null, null);
			resEnemy_ = new ResourceManager("enemy", null, null, null, null, null, null);
			resGame_ = new ResourceManager("game", null, null, null, null, null, null);
			resWindow_ = new ResourceManager("window", null, null, null, null, null, null);
			// Tables load before NewGame, which indexes charList_, deckObjList_, cityList_,
			// landAreaList_, shipList_ and enemyModelList_ and walks itemList_ and equipList_.
			LoadTables();
			// The two lists are made once; Load empties and refills humans_[0] in place rather
			// than replacing it.
			humans_ = new Vector[] { new Vector(), new Vector() };
			// The new game is built before any load: Load sets money, points and stamina as
			// differences from the new game's values and replaces its storeys, so without a save
			// the new game is what stays.
			NewGame();
			save_ = new SaveData(32, 8, 4);
			sysSave_ = new SaveData(32, 8, 10);
			// On iPhone the high score is sent once the player has agreed to it (ints[31] 0).
			sysSave_.ints[31] = 1;
			// System settings load before the game save; Load returns at once for a missing
			// record, so on a first run sysSave_ keeps ints[31] at 1.
			Load(RECORD_SYSTEM);
			Load(RECORD_GAME);
		}

		// The plainest new game: a ship of two storeys moored at the wharf, the island with the base, a city,
		// a cleared search area, an enemy pirate and the net battle point, three crew and a monster, stocks.
		void NewGame()
		{
			Player p = new Player();
			player_ = p;
			// The captain's name, as the friend data names the crew.
			p.saveName_ = system.friend.ui.FriendData.GetInstance().friSave_.strs[0].Get();
			p.AddMoney(0, 100000);
			// Research point type 1 is the count GetMedal reads, so the player starts with 50
			// medals; the leading 0 stands where AddMedal passes its reason.
			p.AddResearchPoint(0, 1, 50);
			// An hour of high speed to start with.
			p.highSpeedTime_.Set(3600);
			Ship ship = new Ship(2, 6, 4);
			// Chips are indexed [y][x], and the second Build argument is a chip model id, the same
			// value SaveGame writes from modelID_ and Load passes back.
			ship.inMap_[0].mapchips_[1][1].Build(ship.inMap_[0], 2, 0);
			ship.inMap_[0].mapchips_[1][2].Build(ship.inMap_[0], 1, 0);
			ship.inMap_[0].mapchips_[2][1].Build(ship.inMap_[0], 3, 0);
			// The two prisoners below go into this upper-storey chip's captureCrew_; Character's
			// second argument is the level, as ReadCrew passes it, so they are levels 30 and 20.
			ship.inMap_[1].mapchips_[1][1].Build(ship.inMap_[1], 4, 0);
			// Two captured pirates in the prison, the second a master of one job.
			Character prisoner = new Character(charList_[2], 30);
			ship.inMap_[1].mapchips_[1][1].captureCrew_.Add(prisoner);
			prisoner = new Character(charList_[0], 20);
			prisoner.masterJob_.AddElement(1);
			ship.inMap_[1].mapchips_[1][1].captureCrew_.Add(prisoner);
			// Deck chips take the DeckObjModel itself rather than an id.
			ship.deck_.mapchips_[0][0].Build(deckObjList_[0]);
			p.currentShip_ = new PlayerShip(ship);
			p.wharfMap_ = new WharfMap(6, 6);
			for (int i = 0; i < 4; i++)
			{
				WharfArea area = new WharfArea();
				// i % 2 * 3 and i / 2 * 3 give top-left corners (0,0), (3,0), (0,3) and (3,3) for
				// i 0 to 3; w_ and h_ stay at 1, so AddArea lays each area on that one chip.
				area.x_ = i % 2 * 3;
				area.y_ = i / 2 * 3;
				area.blockID_ = i;
				area.open_ = 1;
				p.wharfMap_.AddArea(area);
			}
			// Rubble in the far corner: the event and quest block.
			WharfArea rubble = new WharfArea();
			rubble.x_ = 5;
			rubble.y_ = 5;
			rubble.blockID_ = 4;
			rubble.open_ = 1;
			p.wharfMap_.AddArea(rubble);
			// The first area added, block 0 at (0,0), becomes the player's wharf; areas_ keeps the
			// order AddArea was called in.
			p.wharf_ = (WharfArea)p.wharfMap_.areas_.ElementAt(0);
			LandMap land = new LandMap(8, 8);
			land.basePos_ = new int[] { 1, 1 };
			land.mapchips_[1][5].city_ = cityList_[1];
			land.mapchips_[4][2].area_ = landAreaList_[1];
			// clear_ is set on the table entry itself, so it is saved with the other land areas as
			// landarea.clear.
			landAreaList_[1].clear_ = 1;
			land.mapchips_[6][6].pirate_ = shipList_[0];
			shipList_[0].destroy_ = 1;
			// SaveGame and Load read each piratePos_ entry p as mapchips_[p[1]][p[0]], so it must
			// name the chip given pirate_ above; with 6 and 6 both orders agree.
			land.piratePos_ = new int[][] { new int[] { 6, 6 } };
			p.landMap_ = land;
			p.netManager_.netBattlePos_ = new int[] { 3, 6 };
			Cheer cheer = new Cheer();
			cheer.name_ = "突撃";
			cheer.effectName_ = "攻撃UP";
			cheer.point_ = 2;
			p.cheers_.Add(cheer);
			for (int i = 0; i < charList_.Length; i++)
			{
				// Named as an unnamed recruit is (SubForm InitDecideNewFriend).
				Character crew = new Character(charList_[i], 5);
				string first = NameData.CreateFirstName(crew.gender_);
				string last = NameData.CreateLastName(crew.gender_);
				// With Japanese text the last name comes first with no space; otherwise it is
				// "first last".
				crew.SetName(form.MyFormBase.Jp() ? last + first : first + " " + last);
				p.AddWharfCrew(crew);
			}
			// Monster takes model, level and rank in the order ReadCrew passes them, so this one
			// is level 3 with rank 1.
			p.AddWharfCrew(new Monster(enemyModelList_[0], 3, 1));
			// Add is called on each item and equipment entry, so these two tables need a row for
			// every id up to the highest; a missing id would leave a null here.
			for (int i = 0; i < itemList_.Length; i++)
			{
				itemList_[i].Add(5);
			}
			for (int i = 0; i < equipList_.Length; i++)
			{
				equipList_[i].Add(2);
			}
			// Map info is updated once every chip, area, city and pirate is placed, as Load does
			// again after rebuilding the storeys.
			p.UpdateMapInfo();
			p.SetShipStorey(1);
		}

		public static AppData GetInstance()
		{
			return instance_;
		}

		// The tables of main/tables.txt, shipped inside the assembly.
		void LoadTables()
		{
			// Every table named below must exist in tables.txt, since a missing name makes the
			// dictionary lookup throw KeyNotFoundException.
			Dictionary<string, List<string[]>> t = ReadTables();
			List<string[]> rows = t["sound"];
			// Sized by the highest sound id plus one, so names is indexed by id and ids without a
			// row stay null.
			string[] names = new string[Size(rows)];
			List<int> bgm = new List<int>();
			List<int> se = new List<int>();
			foreach (string[] r in rows)
			{
				names[Num(r[0])] = r[1];
				(r[2] == "bgm" ? bgm : se).Add(Num(r[0]));
			}
			resSound_ = new sound.SoundManager(names);
			BGM = bgm.ToArray();
			SE = se.ToArray();
			// Column lists are positional: entry i is the first field of the i-th row, whatever
			// its id; weaponTypeExplain_'s length later places the non-weapon equipment icons.
			EquipData.classList = Column(t["equipclass"], 0);
			EquipData.weaponTypeExplain_ = Column(t["weapontype"], 0);
			KNOW_STR_LIST = Column(t["know"], 0);
			EnemyModel.SIZE_STR = Column(t["enemysize"], 0);
			ItemData.typeList_ = Column(t["itemtype"], 0);

			rows = t["job"];
			jobList_ = new Job[Size(rows)];
			foreach (string[] r in rows)
			{
				Job job = new Job();
				job.name_ = r[1];
				job.explain_ = r[2];
				job.weight_ = new int[] { Num(r[3]), Num(r[4]) };
				// Field 5 is a run of single digits, one weapon type each: "034" gives {0, 3, 4};
				// each character c becomes c - '0', so a type above 9 cannot be written.
				job.weapon_ = new int[r[5].Length];
				for (int i = 0; i < r[5].Length; i++)
				{
					job.weapon_[i] = r[5][i] - '0';
				}
				job.find_ = Num(r[6]);
				jobList_[Num(r[0])] = job;
			}
			rows = t["skill"];
			skillList_ = new Skill[Size(rows)];
			foreach (string[] r in rows)
			{
				Skill skill = new Skill();
				skill.name_ = r[1];
				skill.type_ = Num(r[2]);
				skill.cost_ = Num(r[3]);
				skill.icon_ = Num(r[4]);
				skillList_[Num(r[0])] = skill;
			}
			rows = t["equip"];
			equipList_ = new EquipData[Size(rows)];
			foreach (string[] r in rows)
			{
				EquipData equip = new EquipData();
				equip.id_ = Num(r[0]);
				equip.name_ = r[1];
				equip.class_ = Num(r[2]);
				equip.weaponType_ = Num(r[3]);
				equip.weight_ = Num(r[4]);
				equip.lv_ = Num(r[5]);
				// Fields from 6 on hold the EquipData.PARAM_NUM parameters, and fields 12, 13 and
				// 14 hold guard, cut and max number at fixed places.
				for (int i = 0; i < EquipData.PARAM_NUM; i++)
				{
					equip.param_[i] = Num(r[6 + i]);
				}
				equip.guard_ = Num(r[12]);
				equip.cut_ = Num(r[13]);
				equip.maxNum_ = Num(r[14]);
				// Weapons show their type's icon, the other classes follow them.
				equip.icon_ = equip.class_ == 0 ? equip.weaponType_ : EquipData.weaponTypeExplain_.Length + equip.class_ - 1;
				// With, say, 8 weapon types, class 1 takes icon 8 and class 3 icon 10, just after
				// the weapon icons.
				equipList_[equip.id_] = equip;
			}
			// Both item tables share LoadItems' columns: id, name, type, value and max number.
			itemList_ = LoadItems(t["item"]);
			sugorokuItem_ = LoadItems(t["sugoroku"]);
			rows = t["itemelement"];
			itemElementList_ = new ItemElement[Size(rows)];
			foreach (string[] r in rows)
			{
				ItemElement element = new ItemElement();
				element.name_ = r[1];
				// Field 2 is a comma-separated list of item ids, empty for none.
				element.items_ = Nums(r[2]);
				itemElementList_[Num(r[0])] = element;
			}
			rows = t["chip"];
			shipInChipModel_ = new ShipInChipModel[Size(rows)];
			foreach (string[] r in rows)
			{
				ShipInChipModel model = new ShipInChipModel();
				model.name_ = r[1];
				model.type_ = Num(r[2]);
				model.buildCost_.Set(Num(r[3]));
				model.noNumLimit_ = Num(r[4]);
				model.buildNone_ = Num(r[5]);
				model.visitNone_ = Num(r[6]);
				model.num_ = Num(r[7]);
				shipInChipModel_[Num(r[0])] = model;
			}
			rows = t["deckobj"];
			deckObjList_ = new DeckObjModel[Size(rows)];
			foreach (string[] r in rows)
			{
				DeckObjModel model = new DeckObjModel();
				model.name_ = r[1];
				model.type_ = Num(r[2]);
				deckObjList_[Num(r[0])] = model;
			}
			rows = t["wharfblock"];
			wharfBlockList_ = new WharfBlock[Size(rows)];
			foreach (string[] r in rows)
			{
				WharfBlock block = new WharfBlock();
				block.name_ = r[1];
				block.type_ = Num(r[2]);
				block.destruct_ = Num(r[3]);
				block.num_ = Num(r[4]);
				wharfBlockList_[Num(r[0])] = block;
			}
			rows = t["wharfhide"];
			wharfHideList_ = new WharfHide[Size(rows)];
			foreach (string[] r in rows)
			{
				WharfHide hide = new WharfHide();
				// The starting open_ of each wharfhide row; Load replaces it from wharfhide.open.
				hide.open_ = Num(r[1]);
				wharfHideList_[Num(r[0])] = hide;
			}
			rows = t["char"];
			charList_ = new CharModel[Size(rows)];
			foreach (string[] r in rows)
			{
				CharModel model = new CharModel();
				model.name_ = r[1];
				model.anotherName_ = r[2];
				model.jobID_ = Num(r[3]);
				model.gender_ = Num(r[4]);
				for (int i = 0; i < CharModel.LOOK_NUM; i++)
				{
					// Looks follow from field 5, CharModel.LOOK_NUM of them.
					model.look_[i] = Num(r[5 + i]);
				}
				charList_[Num(r[0])] = model;
			}
			rows = t["enemy"];
			enemyModelList_ = new EnemyModel[Size(rows)];
			foreach (string[] r in rows)
			{
				EnemyModel model = new EnemyModel();
				model.name_ = r[1];
				model.sortID_ = Num(r[2]);
				model.size_ = Num(r[3]);
				enemyModelList_[Num(r[0])] = model;
			}
			rows = t["prize"];
			prizeList_ = new Prize[Size(rows)];
			foreach (string[] r in rows)
			{
				Prize prize = new Prize();
				prize.id_ = Num(r[0]);
				prize.name_ = r[1];
				prize.prize_ = new int[] { Num(r[2]), Num(r[3]), Num(r[4]) };
				prizeList_[prize.id_] = prize;
			}
			rows = t["treasure"];
			treasureList_ = new Treasure[Size(rows)];
			foreach (string[] r in rows)
			{
				Treasure treasure = new Treasure();
				treasure.name_ = r[1];
				treasureList_[Num(r[0])] = treasure;
			}
			rows = t["campaign"];
			campaignList_ = new Campaign[Size(rows)];
			foreach (string[] r in rows)
			{
				Campaign campaign = new Campaign();
				campaign.name_ = r[1];
				campaign.targetNum_ = Num(r[2]);
				campaignList_[Num(r[0])] = campaign;
			}
			rows = t["medal"];
			medalList_ = new MedalItem[Size(rows)];
			foreach (string[] r in rows)
			{
				MedalItem medal = new MedalItem();
				medal.name_ = r[1];
				medal.buyMax_ = Num(r[2]);
				medalList_[Num(r[0])] = medal;
			}
			rows = t["balloon"];
			fukidashiList_ = new Balloon[Size(rows)];
			foreach (string[] r in rows)
			{
				Balloon balloon = new Balloon();
				balloon.text_ = r[1];
				fukidashiList_[Num(r[0])] = balloon;
			}
			rows = t["firstname"];
			List<string>[] first = { new List<string>(), new List<string>() };
			foreach (string[] r in rows)
			{
				// firstNames_ gets the rows with 0 first and those with 1 second, each in row
				// order; any other value in field 0 makes the indexing throw.
				first[Num(r[0])].Add(r[1]);
			}
			NameData.firstNames_ = new string[][] { first[0].ToArray(), first[1].ToArray() };
			NameData.lastNames_ = Column(t["lastname"], 0);
			rows = t["event"];
			eventList_ = new FixEvent[Size(rows)];
			foreach (string[] r in rows)
			{
				FixEvent ev = new FixEvent();
				ev.id_ = Num(r[0]);
				ev.oneLimit_ = Num(r[1]);
				// Field 2 holds space-separated moves whose numbers are joined by colons: "1:2
				// 3:4:5" becomes {{1, 2}, {3, 4, 5}}; an empty field gives no moves.
				string[] moves = r[2].Length == 0 ? new string[0] : r[2].Split(' ');
				ev.moveScript_ = new int[moves.Length][];
				for (int i = 0; i < moves.Length; i++)
				{
					ev.moveScript_[i] = Nums(moves[i].Replace(':', ','));
				}
				eventList_[ev.id_] = ev;
			}
			// Both message lists are indexed by id, with null where no row exists.
			eventMsgs_ = Texts(t["eventmsg"]);
			evMessageList_ = Texts(t["evmessage"]);
			rows = t["city"];
			cityList_ = new City[Size(rows)];
			foreach (string[] r in rows)
			{
				City city = new City();
				city.name_ = r[1];
				city.hideAreas_ = Nums(r[2]);
				cityList_[Num(r[0])] = city;
			}
			rows = t["landarea"];
			landAreaList_ = new LandArea[Size(rows)];
			foreach (string[] r in rows)
			{
				LandArea area = new LandArea();
				area.show_ = Num(r[1]);
				area.clear_ = Num(r[2]);
				landAreaList_[Num(r[0])] = area;
			}
			rows = t["ship"];
			shipList_ = new Ship[Size(rows)];
			foreach (string[] r in rows)
			{
				// Fields 1 to 3 go to the same Ship constructor NewGame uses for the player's
				// ship.
				shipList_[Num(r[0])] = new Ship(Num(r[1]), Num(r[2]), Num(r[3]));
			}
			rows = t["course"];
			courseDataList_ = new CourseData[Size(rows)];
			foreach (string[] r in rows)
			{
				CourseData course = new CourseData();
				course.name_ = r[1];
				courseDataList_[Num(r[0])] = course;
			}
			// Only the ids matter here: every slot up to the highest id gets a new SearchEvent, so
			// this table has no null entries, unlike the others.
			searchEventList_ = new SearchEvent[Size(t["searchevent"])];
			for (int i = 0; i < searchEventList_.Length; i++)
			{
				searchEventList_[i] = new SearchEvent();
			}
			talkList_ = Texts(t["talk"]);
		}

		static ItemData[] LoadItems(List<string[]> rows)
		{
			ItemData[] list = new ItemData[Size(rows)];
			foreach (string[] r in rows)
			{
				ItemData item = new ItemData();
				item.id_ = Num(r[0]);
				item.name_ = r[1];
				item.type_ = Num(r[2]);
				item.value_ = Num(r[3]);
				item.maxNum_ = Num(r[4]);
				// The icon is the item type.
				item.icon_ = item.type_;
				list[item.id_] = item;
			}
			return list;
		}

		// Each table's rows, its fields split at '|' and trimmed.
		static Dictionary<string, List<string[]>> ReadTables()
		{
			Dictionary<string, List<string[]>> tables = new Dictionary<string, List<string[]>>();
			List<string[]> rows = null;
			// The text must be embedded under exactly this resource name;
			// GetManifestResourceStream gives null otherwise and the StreamReader constructor then
			// throws.
			System.IO.Stream stream = typeof(AppData).Assembly.GetManifestResourceStream("tables.txt");
			using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					line = line.Trim();
					// Lines are trimmed first, so indented blank lines and comments are skipped
					// too.
					if (line.Length == 0 || line.StartsWith("#"))
					{
						continue;
					}
					if (line.StartsWith("["))
					{
						rows = new List<string[]>();
						// "[job]" names the table job by dropping the first and last character; a
						// repeated name replaces the earlier rows.
						tables[line.Substring(1, line.Length - 2)] = rows;
						continue;
					}
					string[] fields = line.Split('|');
					for (int i = 0; i < fields.Length; i++)
					{
						fields[i] = fields[i].Trim();
					}
					// Rows go to the last header's list; a row before any header would find rows
					// null, so the file must open with a header. "3 | Sword | 0" is stored as
					// {"3", "Sword", "0"}.
					rows.Add(fields);
				}
			}
			return tables;
		}

		// An id-keyed table is as long as its highest id + 1; ids without a row stay null.
		static int Size(List<string[]> rows)
		{
			// Ids 0, 2 and 5 give 6, leaving slots 1, 3 and 4 null; an empty table gives 0.
			int size = 0;
			foreach (string[] r in rows)
			{
				size = System.Math.Max(size, Num(r[0]) + 1);
			}
			return size;
		}

		static string[] Column(List<string[]> rows, int no)
		{
			string[] list = new string[rows.Count];
			for (int i = 0; i < list.Length; i++)
			{
				list[i] = rows[i][no];
			}
			return list;
		}

		// The second field of an id-keyed table, by id.
		static string[] Texts(List<string[]> rows)
		{
			// When two rows share an id, the later one wins.
			string[] list = new string[Size(rows)];
			foreach (string[] r in rows)
			{
				list[Num(r[0])] = r[1];
			}
			return list;
		}

		static int Num(string s)
		{
			// Invariant culture keeps parsing the same in every locale; a field that is not an
			// integer throws FormatException and stops loading.
			return int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		}

		// Comma-separated numbers; an empty text is none.
		static int[] Nums(string s)
		{
			if (s == null || s.Length == 0)
			{
				return new int[0];
			}
			// "3,5,8" gives {3, 5, 8}; an empty part between two commas makes Num throw.
			string[] parts = s.Split(',');
			int[] list = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				list[i] = Num(parts[i]);
			}
			return list;
		}

		// An effect (sprite sheet seb of resCom_) on the map of mapType at x, y, shown by the game view.
		public void AddEffect(int type, int mapType, int x, int y, int seb)
		{
			if (view_ == null)
			{
				return;
			}
			// The effect lasts EFFECT_FRAME frames; mapType and seb are stored in arg_ for the
			// code that draws it.
			surface.TouchEffect eff = view_.AddEffect(type, x, y, EFFECT_FRAME, null);
			eff.arg_ = new int[] { mapType, seb };
		}

		// Medals are research point type 1; reason and args say why, for the logs.
		public void AddMedal(int num, int reason, int[] args)
		{
			player_.AddResearchPoint(reason, 1, num);
		}

		public void AddPopup(string text, int x, int y)
		{
			popup_.AddElement(text);
			// Only one position is kept: a later call overwrites the position given by an earlier
			// one even while both texts are queued.
			popupPos_ = new int[] { x, y };
		}

		public void AddPopup(string text)
		{
			AddPopup(text, -1, -1);
		}

		public void RemoveAllPopup()
		{
			// Clears the texts only; popupPos_ keeps the last position.
			popup_.RemoveAllElements();
		}

		// Saves behind the auto-save form; true, as a form's Process that stays.
		public bool AutoSave()
		{
			// Going through PushForm puts the save form over the game screen when one exists.
			PushForm(new form.SubForm(form.SubForm.TYPE_AUTO_SAVE));
			return true;
		}

		// Saves at once; a failure is told over the form.
		public void AutoSave(form.SubForm subForm)
		{
			try
			{
				// An exception from any step, the record write included, is caught and pushed onto
				// the form as a message, so the game goes on.
				SaveGame();
			}
			catch (System.Exception)
			{
				subForm.Push(Language.TranslateText("セーブに失敗しました", true));
			}
		}

		// Forms pushed from here go over the game screen, as if it pushed them.
		public void PushForm(FormBase f)
		{
			// When neither frmGame_ nor formMan_ is set, formMan_.Push throws
			// NullReferenceException, so one of them must be assigned first.
			if (frmGame_ != null)
			{
				frmGame_.Push(f);
			}
			else
			{
				formMan_.Push(f);
			}
		}

		public static long Clamp(long value, int min, int max)
		{
			// The result keeps the long type: Clamp(150, 0, 100) gives 100 and Clamp(-5, 0, 100)
			// gives 0.
			if (value < min)
			{
				return min;
			}
			if (max < value)
			{
				return max;
			}
			return value;
		}

		// 1234567 gives "1,234,567".
		public static string CommaSeparate(long value)
		{
			// "#,0" prints "0" for zero and "-1,234" for -1234; invariant culture keeps the
			// separator a comma in every locale.
			return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
		}

		// frame counts on and wraps over the sheet's frames.
		public void DrawEffect(Graphics g, int x, int y, int seb, int frame)
		{
			// Frame 37 on a 16-frame sheet draws frame 5; a sheet with no frames would divide by
			// zero, and a negative frame gives a negative remainder.
			resCom_.DrawSeb(g, x, y, seb, frame % resCom_.seb[seb].GetMaxFrame());
		}

		public static void DrawKnowIcon(Graphics g, int no, int x, int y)
		{
			instance_.resCom_.DrawSeb(g, x, y, KNOW_ICON_SEB, no);
		}

		public void DrawNumImage(Graphics g, int seb, long num, int x, int y)
		{
			// string.Empty + num gives the decimal digits, with a leading '-' for negatives, which
			// draws as frame 10.
			DrawNumImage(g, seb, string.Empty + num, x, y, 0, 0);
		}

		public void DrawNumImage(Graphics g, int seb, long num, int x, int y, int space, int anchor)
		{
			DrawNumImage(g, seb, string.Empty + num, x, y, space, anchor);
		}

		// Digit d is frame d of sheet seb of resCom_, any other character frame 10; space px go between
		// the digits; anchor Graphics.HCENTER or RIGHT places them about x.
		public void DrawNumImage(Graphics g, int seb, string num, int x, int y, int space, int anchor)
		{
			// Each character advances by element 4 of GetSprite(0, 0) plus space. With a step of
			// 10, "123" centred at x 100 starts at 100 - 30 / 2 = 85 and draws at 85, 95 and 105;
			// right-anchored it starts at 70. HCENTER is tested first, so it wins when both bits
			// are set.
			int w = resCom_.seb[seb].GetSprite(0, 0)[4] + space;
			if ((anchor & Graphics.HCENTER) != 0)
			{
				x -= w * num.Length / 2;
			}
			else if ((anchor & Graphics.RIGHT) != 0)
			{
				x -= w * num.Length;
			}
			for (int i = 0; i < num.Length; i++)
			{
				char c = num[i];
				resCom_.DrawSeb(g, x + i * w, y, seb, '0' <= c && c <= '9' ? c - '0' : 10);
			}
		}

		public void DrawSubBox(Graphics g, int x, int y, int w, int h)
		{
			// The outline is drawn first and the fill starts one pixel in, so the fill does not
			// cover the top and left border lines.
			g.SetColor(191, 172, 147);
			g.DrawRect(x, y, w, h);
			g.SetColor(246, 247, 243);
			g.FillRect(x + 1, y + 1, w - 1, h - 1);
		}

		// The banner (frame type) for the subscription, unless the player has it or ads are off.
		public void DrawSubscriptionAd(Graphics g, int x, int y, int type)
		{
			// Returns without drawing while any bought set has days left or the debug switch turns
			// ads off.
			if (IsSubscriptionBonus() || cfg.MyConfig.DEBUG_AD_OFF_MODE == 1)
			{
				return;
			}
			resWindow_.DrawSeb(g, x, y, SUBSCRIPTION_AD_SEB, type);
		}

		// A bar w x h at x, y with a knob for rows value .. value + page - 1 of rows 0 .. max.
		public void DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int value, int max, int page)
		{
			g.SetColor(80, 80, 80);
			g.FillRect(x, y, w, h);
			int rows = max + 1;
			int knobH = h;
			int knobY = y;
			// With h 100, max 19 (20 rows) and page 5, the knob is 100 * 5 / 20 = 25 high; a value
			// of 15 or more puts it at y + 75 * 15 / 15 = y + 75, the bottom. When page covers all
			// rows the knob fills the bar, which also keeps a zero rows - page out of the divisor.
			if (page < rows)
			{
				knobH = System.Math.Max(4, h * page / rows);
				knobY = y + (h - knobH) * System.Math.Min(value, rows - page) / (rows - page);
			}
			g.SetColor(255, 255, 255);
			g.FillRect(x, knobY, w, knobH);
		}

		// Crews of the job (zhiye) on board.
		public int GetHumanSizeByZhiye(int jobID)
		{
			int num = 0;
			for (int i = 0; i < humans_[0].Size(); i++)
			{
				// as Character makes ch null for a Monster, so monsters are not counted.
				Character ch = ((Human)humans_[0].ElementAt(i)).crew_ as Character;
				if (ch != null && ch.jobID_ == jobID)
				{
					num++;
				}
			}
			return num;
		}

		public int GetMedal()
		{
			return player_.GetResearchPoint(1);
		}

		// A cheat seen in this run makes the player a cheater, whom the server bans.
		public bool IsCheater()
		{
			return 0 < system.BririlinService.GetInstance().GetCheatCount();
		}

		public static bool isKO()
		{
			return Language.GetLanguageCode() == "ko";
		}

		public static bool isTH()
		{
			return Language.GetLanguageCode() == "th";
		}

		public void SetSoftLabel(int left, int right)
		{
			softLabel_[0] = left;
			softLabel_[1] = right;
		}

		// The soft key showing label no was pressed this frame.
		public bool IsPushSoftLabel(int no)
		{
			// Label 0 means no label, so it never counts as pushed; when both keys show the same
			// label, either key returns true.
			if (no == 0 || canvas_ == null)
			{
				return false;
			}
			return (softLabel_[0] == no && canvas_.CheckKeyPulse(SOFT_KEY_LEFT)) || (softLabel_[1] == no && canvas_.CheckKeyPulse(SOFT_KEY_RIGHT));
		}

		// A bought set with days left.
		public bool IsSubscriptionBonus()
		{
			// An empty coin list gives false.
			foreach (system.coin.CoinSet set in system.coin.MyCoin.GetInstance().GetCoinList())
			{
				if (0 < set.RemainDays)
				{
					return true;
				}
			}
			return false;
		}

		// A game save exists to take over to a new game.
		public bool IsTakeData()
		{
			// Only checks that a record exists; its content is not parsed here.
			return RecordStore.ReadRecord(0, RECORD_GAME) != null;
		}

		public bool IsTopForm(form.SubForm subForm)
		{
			// Compares references: true only when this exact form is on top.
			return formMan_ != null && formMan_.GetTopForm() == subForm;
		}

		// no is a sound number; -1 stops the music.
		public void PlayBgm(int no)
		{
			if (no < 0)
			{
				resSound_.Stop();
				return;
			}
			// Non-negative numbers go through PlaySe, so music plays like an effect and an
			// out-of-range number is ignored.
			PlaySe(no);
		}

		public void PlaySe(int no)
		{
			if (0 <= no && no < resSound_.sound.Length)
			{
				resSound_.Play(no);
			}
		}

		// The event text with <0>, <1>, ... filled from arg (tab-separated).
		public string Replace(string text, string arg)
		{
			// With no argument the text comes back unchanged and StringUtil is not called.
			if (arg == null || arg.Length == 0)
			{
				return text;
			}
			return StringUtil.Replace(text, arg);
		}

		// Runs the event, which shows its message.
		public void StartEvent(int eventID)
		{
			// Ids without a table row find null and run nothing; an id past the table throws
			// IndexOutOfRangeException.
			FixEvent ev = eventList_[eventID];
			if (ev != null)
			{
				ev.ExeEvent();
			}
		}

		// The save is text, one "key values" line per state, values comma-separated; strings are
		// URL-escaped. saveLine_ counts the lines as they are written.
		public void SaveGame()
		{
			// Reset here and counted by SaveLine, so after the save it holds this save's line
			// count.
			saveLine_ = 0;
			StringBuilder sb = new StringBuilder();
			// The save_ block comes first as save.ints, save.lngs and save.strs.
			WriteSaveData(sb, "save", save_);
			// EscapeDataString keeps spaces, commas and line breaks out of the value, so "A B,C"
			// is written "A%20B%2CC"; Load splits the key off at the first space and lists at
			// commas.
			SaveLine(sb, "player.name", System.Uri.EscapeDataString(player_.saveName_ == null ? string.Empty : player_.saveName_));
			// Load reads these eight values by position, so the order here and there must match.
			SaveLine(sb, "player.values", Text(new long[] { player_.GetMoney(), player_.GetResearchPoint(0), player_.GetResearchPoint(1), player_.GetBririlinPoint(), player_.medalBank_.Get(), player_.worldPow_.Get(), player_.GetStamina(), player_.GetStaminaRank() }));
			// From here each table gives one value per id in array order and Load puts value i
			// back into entry i, so ids must not change between save and load; only eventList_ is
			// checked for null, so each other table walked here needs a row for every id.
			int[] v = new int[itemList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = itemList_[i].num_;
			}
			SaveLine(sb, "item.num", Text(v));
			v = new int[sugorokuItem_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = sugorokuItem_[i].num_;
			}
			SaveLine(sb, "sugoroku.num", Text(v));
			v = new int[equipList_.Length];
			int[] v2 = new int[equipList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = equipList_[i].num_;
				v2[i] = equipList_[i].find_;
			}
			SaveLine(sb, "equip.num", Text(v));
			SaveLine(sb, "equip.find", Text(v2));
			v = new int[shipInChipModel_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = shipInChipModel_[i].num_;
			}
			SaveLine(sb, "chip.num", Text(v));
			v = new int[wharfBlockList_.Length];
			v2 = new int[wharfBlockList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = wharfBlockList_[i].num_;
				v2[i] = wharfBlockList_[i].destruct_;
			}
			SaveLine(sb, "wharfblock.num", Text(v));
			SaveLine(sb, "wharfblock.destruct", Text(v2));
			v = new int[wharfHideList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = wharfHideList_[i].open_;
			}
			SaveLine(sb, "wharfhide.open", Text(v));
			v = new int[jobList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = jobList_[i].find_;
			}
			SaveLine(sb, "job.find", Text(v));
			v = new int[enemyModelList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = enemyModelList_[i].newFind_;
			}
			SaveLine(sb, "enemy.find", Text(v));
			v = new int[prizeList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = prizeList_[i].isGet_;
			}
			SaveLine(sb, "prize.get", Text(v));
			v = new int[treasureList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = treasureList_[i].isGet_;
			}
			SaveLine(sb, "treasure.get", Text(v));
			v = new int[campaignList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = campaignList_[i].num_;
			}
			SaveLine(sb, "campaign.num", Text(v));
			v = new int[medalList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = medalList_[i].buyCount_;
			}
			SaveLine(sb, "medal.buy", Text(v));
			v = new int[eventList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				// Null events are written as 0 so the later positions still line up with their
				// ids.
				v[i] = eventList_[i] == null ? 0 : eventList_[i].exeNum_.Get();
			}
			SaveLine(sb, "event.exe", Text(v));
			v = new int[landAreaList_.Length];
			v2 = new int[landAreaList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = landAreaList_[i].show_;
				v2[i] = landAreaList_[i].clear_;
			}
			SaveLine(sb, "landarea.show", Text(v));
			SaveLine(sb, "landarea.clear", Text(v2));
			v = new int[courseDataList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = courseDataList_[i].clearNum_.Get();
			}
			SaveLine(sb, "course.clear", Text(v));
			v = new int[searchEventList_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = searchEventList_[i].exeNum_.Get();
			}
			SaveLine(sb, "searchevent.exe", Text(v));
			long[] times = new long[cityList_.Length];
			for (int i = 0; i < times.Length; i++)
			{
				times[i] = cityList_[i].merchantTime_.Get();
			}
			// Merchant times are the one table line written as longs, and Load sets them without
			// narrowing.
			SaveLine(sb, "city.merchant", Text(times));
			NetBattleManager net = player_.netManager_;
			// Rank, exp, wins and losses, in the order Load reads v[0] to v[3].
			SaveLine(sb, "net.values", Text(new int[] { net.netBattleRank_, net.netBattleExp_, net.win_, net.lose_ }));
			LandMap land = player_.landMap_;
			v = new int[land.piratePos_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				// One value per piratePos_ entry: 1 when that chip's GetEnemyPirate is not null,
				// else 0; Load stores this number into the same chip's pirate_.destroy_.
				v[i] = land.mapchips_[land.piratePos_[i][1]][land.piratePos_[i][0]].GetEnemyPirate() == null ? 0 : 1;
			}
			SaveLine(sb, "pirate.live", Text(v));
			// A line per storey: x, y and model of each road and building.
			ShipInMap[] maps = player_.currentShip_ == null ? new ShipInMap[0] : player_.currentShip_.GetShip().inMap_;
			v = new int[maps.Length];
			for (int i = 0; i < maps.Length; i++)
			{
				string chips = string.Empty;
				for (int y = 0; y < maps[i].mapchips_.Length; y++)
				{
					for (int x = 0; x < maps[i].mapchips_[y].Length; x++)
					{
						ShipInChip chip = maps[i].mapchips_[y][x];
						// Chips with model 0 are skipped, and so is a chip whose building_ is
						// another chip, so a building covering several chips is written once at
						// its own chip; models 2 at (1, 1) and 1 at (2, 1) give "1,1,2,2,1,1".
						if (chip.modelID_ != 0 && (chip.building_ == null || chip.building_ == chip))
						{
							chips += (chips.Length == 0 ? string.Empty : ",") + x + "," + y + "," + chip.modelID_;
						}
					}
				}
				SaveLine(sb, "storey." + i, chips);
				v[i] = maps[i].colParam_;
			}
			SaveLine(sb, "storey.colparam", Text(v));
			v = new int[player_.paramAdd_.Length];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = player_.paramAdd_[i].Get();
			}
			SaveLine(sb, "param.add", Text(v));
			// A line per crew: on board with its id, room and battle-member place; in prison with the storey
			// and the prison's place; the crews that left. crew.num counts the three.
			for (int i = 0; i < humans_[0].Size(); i++)
			{
				Human h = (Human)humans_[0].ElementAt(i);
				// The first five fields are id, storey, home x, home y and forceID_; CrewText
				// follows, so Load calls ReadCrew from field 5.
				SaveLine(sb, "crew." + i, Text(new int[] { h.id_, h.homeLevel_, h.homeX_, h.homeY_, h.forceID_ }) + "," + CrewText(h.crew_));
			}
			int prisoners = 0;
			for (int i = 0; i < maps.Length; i++)
			{
				for (int j = 0; j < maps[i].prisonChips_.Size(); j++)
				{
					ShipInChip prison = maps[i].prisonChips_.ElementAt(j);
					for (int k = 0; k < prison.captureCrew_.Size(); k++)
					{
						// Numbering runs on across storeys and prisons; the fields are storey,
						// GetAX and GetAY, then the crew from field 3, and Load reads the chip as
						// mapchips_[f[2]][f[1]].
						SaveLine(sb, "prisoner." + prisoners++, i + "," + prison.GetAX() + "," + prison.GetAY() + "," + CrewText((Crew)prison.captureCrew_.ElementAt(k)));
					}
				}
			}
			for (int i = 0; i < player_.takeCrews_.Size(); i++)
			{
				SaveLine(sb, "takecrew." + i, CrewText((Crew)player_.takeCrews_.ElementAt(i)));
			}
			// Load reads exactly these counts of crew., prisoner. and takecrew. lines; the whole
			// record is rewritten, so no stale lines from a longer save remain.
			SaveLine(sb, "crew.num", Text(new int[] { humans_[0].Size(), prisoners, player_.takeCrews_.Size() }));
			// The whole game state goes into one UTF-8 record, replacing the earlier one.
			RecordStore.WriteRecord(0, RECORD_GAME, Encoding.UTF8.GetBytes(sb.ToString()));
		}

		public void SaveSystem()
		{
			StringBuilder sb = new StringBuilder();
			// saveLine_ is not reset here, so these three lines add to the count already there.
			WriteSaveData(sb, "system", sysSave_);
			RecordStore.WriteRecord(0, RECORD_SYSTEM, Encoding.UTF8.GetBytes(sb.ToString()));
		}

		// Reads a save written by SaveGame or SaveSystem back, if there is one; lines or values it
		// does not know are skipped.
		void Load(int record)
		{
			// With no record, the values already in place, the new game's or the defaults, are
			// kept.
			byte[] data = RecordStore.ReadRecord(0, record);
			if (data == null)
			{
				return;
			}
			Dictionary<string, string> map = new Dictionary<string, string>();
			// The key is the text before the first space; lines without a space or starting with
			// one are dropped, a repeated key keeps its last value, and "storey.1 " still records
			// storey.1 with an empty value.
			foreach (string line in Encoding.UTF8.GetString(data).Split('\n'))
			{
				int sp = line.IndexOf(' ');
				if (0 < sp)
				{
					map[line.Substring(0, sp)] = line.Substring(sp + 1);
				}
			}
			// The system record fills sysSave_ only.
			if (record == RECORD_SYSTEM)
			{
				ReadSaveData(map, "system", sysSave_);
				return;
			}
			ReadSaveData(map, "save", save_);
			if (map.ContainsKey("player.name"))
			{
				player_.saveName_ = System.Uri.UnescapeDataString(map["player.name"]);
			}
			long[] p = Longs(map, "player.values");
			// With fewer than eight values none of them is applied.
			if (8 <= p.Length)
			{
				// The saved values take the place of the new game's.
				player_.AddMoney(0, p[0] - player_.GetMoney());
				// Like the money, each value goes in as a difference from the current one: with
				// 100000 from NewGame and 2500 saved, AddMoney gets -97500.
				player_.AddResearchPoint(0, 0, (int)p[1] - player_.GetResearchPoint(0));
				player_.AddResearchPoint(0, 1, (int)p[2] - player_.GetResearchPoint(1));
				player_.AddBririlinPoint((int)p[3] - player_.GetBririlinPoint());
				player_.medalBank_.Set((int)p[4]);
				player_.worldPow_.Set((int)p[5]);
				// The rank is set before the stamina; with 30 now and 12 saved, UseStamina takes
				// 18.
				player_.SetStaminaRank((int)p[7]);
				player_.UseStamina(player_.GetStamina() - (int)p[6]);
			}
			long[] v = Longs(map, "item.num");
			// Each list stops at the shorter of the saved values and the table: ids added to a
			// table since the save keep the new game's values, and saved values past the table are
			// dropped.
			for (int i = 0; i < v.Length && i < itemList_.Length; i++)
			{
				itemList_[i].num_ = (int)v[i];
			}
			v = Longs(map, "sugoroku.num");
			for (int i = 0; i < v.Length && i < sugorokuItem_.Length; i++)
			{
				sugorokuItem_[i].num_ = (int)v[i];
			}
			v = Longs(map, "equip.num");
			for (int i = 0; i < v.Length && i < equipList_.Length; i++)
			{
				equipList_[i].num_ = (int)v[i];
			}
			v = Longs(map, "equip.find");
			for (int i = 0; i < v.Length && i < equipList_.Length; i++)
			{
				equipList_[i].find_ = (int)v[i];
			}
			v = Longs(map, "chip.num");
			for (int i = 0; i < v.Length && i < shipInChipModel_.Length; i++)
			{
				shipInChipModel_[i].num_ = (int)v[i];
			}
			v = Longs(map, "wharfblock.num");
			for (int i = 0; i < v.Length && i < wharfBlockList_.Length; i++)
			{
				wharfBlockList_[i].num_ = (int)v[i];
			}
			v = Longs(map, "wharfblock.destruct");
			for (int i = 0; i < v.Length && i < wharfBlockList_.Length; i++)
			{
				wharfBlockList_[i].destruct_ = (int)v[i];
			}
			v = Longs(map, "wharfhide.open");
			for (int i = 0; i < v.Length && i < wharfHideList_.Length; i++)
			{
				wharfHideList_[i].open_ = (int)v[i];
			}
			v = Longs(map, "job.find");
			for (int i = 0; i < v.Length && i < jobList_.Length; i++)
			{
				jobList_[i].find_ = (int)v[i];
			}
			v = Longs(map, "enemy.find");
			for (int i = 0; i < v.Length && i < enemyModelList_.Length; i++)
			{
				enemyModelList_[i].newFind_ = (int)v[i];
			}
			v = Longs(map, "prize.get");
			for (int i = 0; i < v.Length && i < prizeList_.Length; i++)
			{
				// A prize's isGet_ is narrowed to sbyte.
				prizeList_[i].isGet_ = (sbyte)v[i];
			}
			v = Longs(map, "treasure.get");
			for (int i = 0; i < v.Length && i < treasureList_.Length; i++)
			{
				treasureList_[i].isGet_ = (int)v[i];
			}
			v = Longs(map, "campaign.num");
			for (int i = 0; i < v.Length && i < campaignList_.Length; i++)
			{
				campaignList_[i].num_ = (int)v[i];
			}
			v = Longs(map, "medal.buy");
			for (int i = 0; i < v.Length && i < medalList_.Length; i++)
			{
				medalList_[i].buyCount_ = (int)v[i];
			}
			v = Longs(map, "event.exe");
			for (int i = 0; i < v.Length && i < eventList_.Length; i++)
			{
				// Null events are skipped, matching the 0 SaveGame writes for them.
				if (eventList_[i] != null)
				{
					eventList_[i].exeNum_.Set((int)v[i]);
				}
			}
			v = Longs(map, "landarea.show");
			for (int i = 0; i < v.Length && i < landAreaList_.Length; i++)
			{
				landAreaList_[i].show_ = (int)v[i];
			}
			v = Longs(map, "landarea.clear");
			for (int i = 0; i < v.Length && i < landAreaList_.Length; i++)
			{
				landAreaList_[i].clear_ = (int)v[i];
			}
			v = Longs(map, "course.clear");
			for (int i = 0; i < v.Length && i < courseDataList_.Length; i++)
			{
				courseDataList_[i].clearNum_.Set((int)v[i]);
			}
			v = Longs(map, "searchevent.exe");
			for (int i = 0; i < v.Length && i < searchEventList_.Length; i++)
			{
				searchEventList_[i].exeNum_.Set((int)v[i]);
			}
			v = Longs(map, "city.merchant");
			for (int i = 0; i < v.Length && i < cityList_.Length; i++)
			{
				cityList_[i].merchantTime_.Set(v[i]);
			}
			v = Longs(map, "net.values");
			if (4 <= v.Length)
			{
				NetBattleManager net = player_.netManager_;
				net.netBattleRank_ = (int)v[0];
				net.netBattleExp_ = (int)v[1];
				net.win_ = (int)v[2];
				net.lose_ = (int)v[3];
			}
			v = Longs(map, "pirate.live");
			LandMap land = player_.landMap_;
			// Each value goes to the pirate_ on the chip its piratePos_ entry names, read the same
			// way as in SaveGame.
			for (int i = 0; i < v.Length && i < land.piratePos_.Length; i++)
			{
				land.mapchips_[land.piratePos_[i][1]][land.piratePos_[i][0]].pirate_.destroy_ = (int)v[i];
			}
			// The saved storeys take the place of the new game's; those added since (debug 船を増築) are added again.
			while (player_.currentShip_ != null && map.ContainsKey("storey." + player_.currentShip_.GetShip().inMap_.Length))
			{
				// Storeys are added until inMap_ is as long as the first missing storey number:
				// lines storey.0 to storey.2 on a two-storey ship give one call. Each call must
				// lengthen inMap_ for the loop to end.
				form.SubForm.AddShipInMap();
			}
			ShipInMap[] maps = player_.currentShip_ == null ? new ShipInMap[0] : player_.currentShip_.GetShip().inMap_;
			for (int i = 0; i < maps.Length; i++)
			{
				// A storey with no saved line keeps the new game's chips; one with an empty line
				// is cleared and left empty.
				if (!map.ContainsKey("storey." + i))
				{
					continue;
				}
				for (int y = 0; y < maps[i].mapchips_.Length; y++)
				{
					for (int x = 0; x < maps[i].mapchips_[y].Length; x++)
					{
						// Every chip is destructed before the saved ones are built, so nothing
						// from the new game is left on the storey.
						maps[i].mapchips_[y][x].Destruct();
					}
				}
				v = Longs(map, "storey." + i);
				// Values are read as x, y, model triples and an incomplete trailing triple is
				// ignored; the long values index mapchips_[y][x] directly.
				for (int j = 0; j + 2 < v.Length; j += 3)
				{
					maps[i].mapchips_[v[j + 1]][v[j]].Build(maps[i], (int)v[j + 2], 0);
				}
			}
			// Runs once the storeys are rebuilt and before the saved crews are placed.
			player_.UpdateMapInfo();
			// The buildings' bonus to the crew parameters, and the count each storey last gave it.
			v = Longs(map, "storey.colparam");
			for (int i = 0; i < v.Length && i < maps.Length; i++)
			{
				maps[i].colParam_ = (int)v[i];
			}
			v = Longs(map, "param.add");
			for (int i = 0; i < v.Length && i < player_.paramAdd_.Length; i++)
			{
				player_.paramAdd_[i].Set((int)v[i]);
			}
			v = Longs(map, "crew.num");
			// A save without the storey lines writes its crews in an older layout: the new game's stay.
			if (v.Length < 3 || !map.ContainsKey("storey.0"))
			{
				return;
			}
			// The saved crews take the place of the new game's (the storeys laid again left these no room and
			// no prisoner): the saved rooms first, then a free room for each crew without one.
			Vector crews = humans_[0];
			// The shared list is emptied in place, so holders of humans_[0] see the restored
			// crews.
			crews.RemoveAllElements();
			for (int i = 0; i < v[0]; i++)
			{
				string[] f = map["crew." + i].Split(',');
				// Human takes the crew read from field 5 and the id from field 0.
				Human h = new Human(ReadCrew(f, 5), Num(f[0]));
				h.homeLevel_ = Num(f[1]);
				h.homeX_ = Num(f[2]);
				h.homeY_ = Num(f[3]);
				h.forceID_ = Num(f[4]);
				// A storey outside the ship, such as -1, leaves the crew without a marked room;
				// otherwise the room chip gets the crew's id in humanHouseID_.
				if (0 <= h.homeLevel_ && h.homeLevel_ < maps.Length)
				{
					maps[h.homeLevel_].mapchips_[h.homeY_][h.homeX_].humanHouseID_ = h.id_;
				}
				crews.AddElement(h);
			}
			for (int i = 0; i < crews.Size(); i++)
			{
				player_.AddWharfCrew(((Human)crews.ElementAt(i)).crew_);
			}
			for (int i = 0; i < v[1]; i++)
			{
				string[] f = map["prisoner." + i].Split(',');
				int storey = Num(f[0]);
				// A prisoner whose storey no longer exists, or whose chip is not a prison model,
				// is dropped.
				ShipInChip prison = storey < maps.Length ? maps[storey].mapchips_[Num(f[2])][Num(f[1])] : null;
				if (prison != null && prison.IsPrizonModel())
				{
					prison.captureCrew_.Add(ReadCrew(f, 3));
				}
			}
			// The new game's list is replaced rather than added to.
			player_.takeCrews_.RemoveAllElements();
			for (int i = 0; i < v[2]; i++)
			{
				player_.takeCrews_.Add(ReadCrew(map["takecrew." + i].Split(','), 0));
			}
		}

		// name, each knowledge's level and exp, type, model, level, exp, then a Monster's rank, or a Character's
		// job, birth job, racial level, its model's job, gender and looks, equipment, number of skills, skills
		// and the jobs mastered.
		static string CrewText(Crew crew)
		{
			// The name is escaped so a comma in it cannot shift the fields.
			string text = System.Uri.EscapeDataString(crew.name_ == null ? string.Empty : crew.name_) + ",";
			for (int i = 0; i < crew.knowLv_.Length; i++)
			{
				text += crew.knowLv_[i].Get() + "," + crew.knowExp_[i].Get() + ",";
			}
			if (crew is Monster)
			{
				Monster m = (Monster)crew;
				// With two knowledges a level 3 monster of model 7 could read
				// "Ann,1,0,2,5,1,7,3,12,1": name, pairs (1, 0) and (2, 5), type 1, model 7, level
				// 3, exp 12, rank 1.
				return text + Text(new int[] { 1, m.modelID_, m.lv_.Get(), m.exp_.Get(), m.rank_ });
			}
			Character c = (Character)crew;
			// ReadCrew reads these at fixed places: type v[0], model v[1], level v[2], exp v[3],
			// jobs v[4] and v[5], racial level v[6], model job v[7], gender v[8], looks v[9] to
			// v[12], equipment v[13] to v[16] and the skill count v[17], so looks and equipment
			// must stay at four entries each.
			text += Text(new int[] { 0, c.modelID_, c.lv_.Get(), c.exp_.Get(), c.jobID_, c.birthJobID_, c.racialLv_.Get(), c.model_.jobID_, c.model_.gender_ }) + "," + Text(c.model_.look_) + "," + Text(c.equip_) + "," + c.skill_.Size();
			for (int i = 0; i < c.skill_.Size(); i++)
			{
				text += "," + c.skill_.ElementAt(i);
			}
			for (int i = 0; i < c.masterJob_.Size(); i++)
			{
				// Mastered jobs carry no count: they run to the end of the line, which is why they
				// come last.
				text += "," + c.masterJob_.ElementAt(i);
			}
			return text;
		}

		// A crew written by CrewText, from field at of f.
		Crew ReadCrew(string[] f, int at)
		{
			// Two fields per knowledge, level then exp, follow the name.
			int know = KNOW_STR_LIST.Length * 2;
			// v holds everything after the name and the knowledge pairs: with at 5, two knowledges
			// and 15 fields it gets 15 - 5 - 1 - 4 = 5 values.
			int[] v = new int[f.Length - at - 1 - know];
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = Num(f[at + 1 + know + i]);
			}
			Crew crew;
			if (v[0] == 1)
			{
				// A monster is rebuilt from model v[1], level v[2] and rank v[4].
				crew = new Monster(enemyModelList_[v[1]], v[2], v[4]);
			}
			else
			{
				// A model made by CreateChar (-1) is made again with its job, looks and gender.
				CharModel model = v[1] < 0 ? charList_[0].CreateChar(v[7], v[9], v[10], v[11], v[12], v[8]) : charList_[v[1]];
				Character c = new Character(model, v[2]);
				c.jobID_ = v[4];
				c.birthJobID_ = v[5];
				c.racialLv_.Set(v[6]);
				for (int i = 0; i < c.equip_.Length; i++)
				{
					c.equip_[i] = v[13 + i];
				}
				// v[17] counts the skills from v[18] on; whatever follows them is mastered jobs.
				for (int i = 0; i < v[17]; i++)
				{
					c.skill_.AddElement(v[18 + i]);
				}
				for (int i = 18 + v[17]; i < v.Length; i++)
				{
					c.masterJob_.AddElement(v[i]);
				}
				crew = c;
			}
			crew.name_ = System.Uri.UnescapeDataString(f[at]);
			// The exp and the knowledge pairs are set last, the same way for both kinds of crew.
			crew.exp_.Set(v[3]);
			for (int i = 0; i < crew.knowLv_.Length; i++)
			{
				crew.knowLv_[i].Set(Num(f[at + 1 + i * 2]));
				crew.knowExp_[i].Set(Num(f[at + 2 + i * 2]));
			}
			return crew;
		}

		void SaveLine(StringBuilder sb, string key, string value)
		{
			// Each entry is "key value" and a newline; a raw line break inside a value would split
			// it, which is why strings are escaped.
			sb.Append(key).Append(' ').Append(value).Append('\n');
			saveLine_++;
		}

		void WriteSaveData(StringBuilder sb, string key, SaveData data)
		{
			string[] s = new string[data.strs.Length];
			for (int i = 0; i < s.Length; i++)
			{
				// A null entry or null text is written as an empty string.
				s[i] = System.Uri.EscapeDataString(data.strs[i] == null || data.strs[i].Get() == null ? string.Empty : data.strs[i].Get());
			}
			SaveLine(sb, key + ".ints", Text(data.ints));
			SaveLine(sb, key + ".lngs", Text(data.lngs));
			// Strings are joined by commas after escaping, so Load can split them back.
			SaveLine(sb, key + ".strs", string.Join(",", s));
		}

		static void ReadSaveData(Dictionary<string, string> map, string key, SaveData data)
		{
			long[] v = Longs(map, key + ".ints");
			for (int i = 0; i < v.Length && i < data.ints.Length; i++)
			{
				data.ints[i] = (int)v[i];
			}
			v = Longs(map, key + ".lngs");
			for (int i = 0; i < v.Length && i < data.lngs.Length; i++)
			{
				data.lngs[i] = v[i];
			}
			if (!map.ContainsKey(key + ".strs"))
			{
				return;
			}
			string[] s = map[key + ".strs"].Split(',');
			for (int i = 0; i < s.Length && i < data.strs.Length; i++)
			{
				// Every saved string, empty ones included, becomes a new XString named "str".
				data.strs[i] = new XString(System.Uri.UnescapeDataString(s[i]), "str");
			}
		}

		static string Text(int[] values)
		{
			// An empty array gives an empty value, which Longs reads back as no numbers.
			return string.Join(",", values);
		}

		static string Text(long[] values)
		{
			return string.Join(",", values);
		}

		// The numbers of the line; none when the line is missing or empty.
		static long[] Longs(Dictionary<string, string> map, string key)
		{
			if (!map.ContainsKey(key) || map[key].Length == 0)
			{
				return new long[0];
			}
			string[] parts = map[key].Split(',');
			long[] list = new long[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				// A value that is not a number throws FormatException, which neither Load nor the
				// constructor catches.
				list[i] = long.Parse(parts[i], System.Globalization.CultureInfo.InvariantCulture);
			}
			return list;
		}
	}
}
