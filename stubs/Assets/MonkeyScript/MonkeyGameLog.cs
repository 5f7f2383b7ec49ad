// Stand-in for the game's analytics log: each Send* is recorded in lines_ and logged, nothing is sent.
using System.Collections.Generic;

namespace Assets.MonkeyScript
{
	public class MonkeyGameLog
	{
		public static List<string> lines_ = new List<string>();

		// 0 while the redeem-code panel may open; -1 once a code was sent.
		public static int DuihuanmaGet { get; set; }

		public static void SendGameADData(string adName, int count)
		{
			Record("GameAD", adName, count);
		}

		public static void SendGameSHILIData(string reason, int change, int power)
		{
			Record("GameSHILI", reason, change, power);
		}

		public static void SendPlayerCharacterData(int jobId, int modelId, CharacterDoType doType, CharacterGetType getType, string reason, int crewNum, int jobCrewNum)
		{
			Record("PlayerCharacter", jobId, modelId, doType, getType, reason, crewNum, jobCrewNum);
		}

		public static void SendPlayerCoinData(string kind, string change, string total, string reason, string way)
		{
			Record("PlayerCoin", kind, change, total, reason, way);
		}

		public static void SendPlayerMoney(string reason, string change, string total, string kind, string cost, string way)
		{
			Record("PlayerMoney", reason, change, total, kind, cost, way);
		}

		public static void SendPlayerPetData(string type, string modelId, string change, string reason, int modelNum, int typeLevel, int battleNum, int allNum, int farmLevel, int farmNum)
		{
			Record("PlayerPet", type, modelId, change, reason, modelNum, typeLevel, battleNum, allNum, farmLevel, farmNum);
		}

		public static void SendPlayerPlayData(string action)
		{
			Record("PlayerPlay", action);
		}

		private static void Record(string name, params object[] values)
		{
			string line = name + " " + string.Join(",", values);
			lock (lines_)
			{
				lines_.Add(line);
			}
			UnityEngine.Debug.Log("MonkeyGameLog: " + line);
		}

		public enum CharacterGetType
		{
			debug,
			none,
		}

		public enum CharacterDoType
		{
			get,
		}
	}
}
