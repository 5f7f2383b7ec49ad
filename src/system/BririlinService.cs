using System.Collections.Generic;
using bririlin.unity.system;

namespace system
{
	// Client of the game's backend (cfg.MyConfig.BACKEND_URL). Each call is one request; a failure throws and
	// leaves its text for Http.PopErrorText.
	public class BririlinService
	{
		private static BririlinService instance_ = new BririlinService();

		// null until logged in.
		private string friendId_;
		// Cheats seen in this run.
		private int cheatCount_;

		public static BririlinService GetInstance()
		{
			return instance_;
		}

		public bool IsLogin()
		{
			return friendId_ != null;
		}

		// create registers this device when the backend does not know it; again logs in even when already in.
		public void ConnectLogin(bool create, bool again)
		{
			if (IsLogin() && !again)
			{
				return;
			}
			List<string[]> res = Request("login", Line("uid", UnityEngine.SystemInfo.deviceUniqueIdentifier) + Line("pkg", GetPackageId()) + Line("pid", bririlin.common.cfg.Config.PID) + Line("create", create ? "1" : "0") + Line("name", friend.ui.FriendData.GetInstance().friSave_.strs[0].Get()));
			SetFriendId(Value(res, "fid"));
		}

		private void SetFriendId(string friendId)
		{
			friendId_ = friendId;
			BririlinBase.GetInstance().SetFriendId(friendId);
		}

		private string Me()
		{
			if (!IsLogin())
			{
				ConnectLogin(true, false);
			}
			return Line("fid", friendId_);
		}

		public string GetFriendId()
		{
			return friendId_ != null ? friendId_ : "";
		}

		public string GetPackageId()
		{
			return global::form.app.IApplication.GetCurrentApp().GetPackageName();
		}

		// True when the backend has a newer version than this client.
		public bool CheckAppliVersion()
		{
			return Value(Request("version", Line("ver", "" + cfg.MyConfig.APPLI_VERSION)), "newer") == "1";
		}

		// Seconds since 1970 on the backend's clock.
		public int GetServerTime()
		{
			return int.Parse(Value(Request("time", ""), "time"));
		}

		// Writes the record's values and answers the names added without one, in a record of their own.
		public GameDataRecord ConnectGameData(GameDataRecord record)
		{
			string body = Me();
			foreach (string name in record.GetNames())
			{
				body += record.HasValue(name) ? Line("set." + name, record.GetString(name)) : Line("get", name);
			}
			GameDataRecord answer = new GameDataRecord(record.GetNumber(), true);
			foreach (string[] kv in Request("data", body))
			{
				answer.Set(kv[0], kv[1]);
			}
			return answer;
		}

		// [0]: the top limit records matching conditions ("key=value, ..."), ordered by order (dir "ASC"/"DESC"),
		// with fields ("name, ...") and friendid; [1]: the asker's own record with "_rank" when withSelf and it matches.
		public GameDataRecord[][] ConnectGameDataRanking(string friendId, string fields, string conditions, string order, string limit, bool withSelf, string dir)
		{
			List<string[]> res = Request("ranking", Line("fid", friendId) + Line("fields", fields) + Line("cond", conditions) + Line("order", order) + Line("limit", limit) + Line("self", withSelf ? "1" : "0") + Line("dir", dir));
			List<GameDataRecord> rows = new List<GameDataRecord>();
			List<GameDataRecord> self = new List<GameDataRecord>();
			foreach (string[] kv in res)
			{
				GameDataRecord record = new GameDataRecord(0, false);
				foreach (string[] field in Parse(kv[1], '&'))
				{
					record.Set(field[0], field[1]);
				}
				(kv[0] == "self" ? self : rows).Add(record);
			}
			return new GameDataRecord[][] { rows.ToArray(), self.ToArray() };
		}

		// A new friend id for this device; takeData carries the old records over.
		public void NewGame(bool takeData)
		{
			SetFriendId(Value(Request("newgame", Me() + Line("take", takeData ? "1" : "0")), "fid"));
		}

		// Stores the data and answers the code that receives it on the new device.
		public int ConnectMigrationStart(byte[] data)
		{
			return int.Parse(Value(Request("migration_start", Me() + Line("pkg", GetPackageId()) + Line("data", System.Convert.ToBase64String(data))), "code"));
		}

		public byte[] ConnectMigrationRead(string code)
		{
			return System.Convert.FromBase64String(Value(Request("migration_read", Line("code", code)), "data"));
		}

		public void ConnectMigrationComplete(string code)
		{
			Request("migration_complete", Me() + Line("code", code));
		}

		// The migration states: 0 unknown code, 1 waiting, 2 completed, 3 cancelled.
		public int ConnectMigrationCancel(string code)
		{
			return int.Parse(Value(Request("migration_cancel", Line("code", code)), "state"));
		}

		public int ConnectMigrationState(string code)
		{
			return int.Parse(Value(Request("migration_state", Line("code", code)), "state"));
		}

		// null when no living player has the id.
		public friend.Friend SearchFriend(string friendId)
		{
			List<string[]> res = Request("friend_search", Me() + Line("target", friendId));
			if (Value(res, "found") != "1")
			{
				return null;
			}
			friend.Friend f = new friend.Friend();
			f.friendId_ = Value(res, "friendid");
			return f;
		}

		// The player and the friend become each other's friends.
		public void AddFriend(string friendId)
		{
			Request("friend_add", Me() + Line("target", friendId));
		}

		public java.util.Vector GetFriendList()
		{
			java.util.Vector list = new java.util.Vector();
			foreach (string[] kv in Request("friend_list", Me()))
			{
				friend.Friend f = new friend.Friend();
				f.friendId_ = kv[1];
				list.Add(f);
			}
			return list;
		}

		public int GetCheatCount()
		{
			return cheatCount_;
		}

		public void AddCheatCount()
		{
			cheatCount_++;
		}

		public void ResetCheatCount()
		{
			cheatCount_ = 0;
		}

		private static string Line(string key, string value)
		{
			return key + "=" + System.Uri.EscapeDataString(value != null ? value : "") + "\n";
		}

		private static string Value(List<string[]> res, string key)
		{
			foreach (string[] kv in res)
			{
				if (kv[0] == key)
				{
					return kv[1];
				}
			}
			throw new System.Exception("no " + key + " in the answer");
		}

		// "key=value" lines of the answer, values unescaped.
		private static List<string[]> Request(string op, string body)
		{
			byte[] answer = bririlin.unity.io.Http.Send(cfg.MyConfig.BACKEND_URL + op, System.Text.Encoding.UTF8.GetBytes(body));
			return Parse(System.Text.Encoding.UTF8.GetString(answer), '\n');
		}

		private static List<string[]> Parse(string text, char sep)
		{
			List<string[]> list = new List<string[]>();
			foreach (string line in text.Split(sep))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
				{
					list.Add(new string[] { line.Substring(0, eq), System.Uri.UnescapeDataString(line.Substring(eq + 1).Trim()) });
				}
			}
			return list;
		}
	}
}
