// Stand-in for the game's backend service: game-data records, ranking, data migration, version check, server time and friends over HTTP, kept in files under GAME_DATA_DIR/backend.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace stubs.backend
{
	// Requests go to <prefix><op> with "key=value" lines in the POST body or the query (values URL-escaped); an answer is
	// "key=value" lines too, or status 400 with one "error=<text>" line.
	public class BackendServer
	{
		// Migration states: 0 unknown code, 1 waiting for the new device, 2 completed, 3 cancelled.
		public const int MIGRATION_NONE = 0, MIGRATION_WAIT = 1, MIGRATION_DONE = 2, MIGRATION_CANCEL = 3;

		private string dir_;
		private HttpListener listener_;
		private Thread thread_;
		private Random random_ = new Random();
		public int latestVersion_;

		public BackendServer(string dir)
		{
			dir_ = dir != null ? dir : DataDir();
			latestVersion_ = int.Parse(Setting("GAME_LATEST_VERSION", "1"));
			Directory.CreateDirectory(Path.Combine(dir_, "users"));
			Directory.CreateDirectory(Path.Combine(dir_, "migrations"));
		}

		public static string DataDir()
		{
			return Path.Combine(Setting("GAME_DATA_DIR", "save"), "backend");
		}

		public static string Prefix()
		{
			return "http://127.0.0.1:" + Setting("GAME_BACKEND_PORT", "9101") + "/";
		}

		private static string Setting(string name, string def)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? def : v;
		}

		public void Start(string prefix)
		{
			listener_ = new HttpListener();
			listener_.Prefixes.Add(prefix);
			listener_.Start();
			thread_ = new Thread(Loop);
			thread_.IsBackground = true;
			thread_.Start();
		}

		public void Stop()
		{
			listener_.Close();
			thread_.Join(2000);
		}

		private void Loop()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener_.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string body;
				using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
				{
					body = r.ReadToEnd();
				}
				int status = 200;
				string answer;
				try
				{
					string query = ctx.Request.Url.Query.TrimStart('?');
					answer = Handle(ctx.Request.Url.AbsolutePath.Trim('/'), Parse(body + "\n" + query.Replace('&', '\n'), '\n'));
				}
				catch (Exception ex)
				{
					status = 400;
					answer = "error=" + Uri.EscapeDataString(ex.Message) + "\n";
				}
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = "text/plain; charset=utf-8";
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
		}

		public static List<string[]> Parse(string text, char sep)
		{
			List<string[]> list = new List<string[]>();
			foreach (string line in text.Split(sep))
			{
				int eq = line.IndexOf('=');
				if (eq <= 0)
				{
					continue;
				}
				list.Add(new string[] { line.Substring(0, eq).Trim(), Uri.UnescapeDataString(line.Substring(eq + 1).Trim()) });
			}
			return list;
		}

		private static string Get(List<string[]> req, string key)
		{
			string v = Opt(req, key);
			if (v == null)
			{
				throw new Exception("missing " + key);
			}
			return v;
		}

		private static string Opt(List<string[]> req, string key)
		{
			foreach (string[] kv in req)
			{
				if (kv[0] == key)
				{
					return kv[1];
				}
			}
			return null;
		}

		private static string Line(string key, object value)
		{
			return key + "=" + Uri.EscapeDataString("" + value) + "\n";
		}

		public string Handle(string op, List<string[]> req)
		{
			lock (this)
			{
				if (op == "time")
				{
					return Line("time", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				}
				if (op == "version")
				{
					int ver = int.Parse(Get(req, "ver"));
					return Line("newer", ver < latestVersion_ ? 1 : 0) + Line("latest", latestVersion_);
				}
				if (op == "siteclick")
				{
					File.AppendAllText(Path.Combine(dir_, "siteclick.txt"), Get(req, "pid") + " " + Get(req, "channel") + " " + Get(req, "roleid") + " " + Get(req, "buttonid") + " " + Get(req, "isclick") + "\n");
					return Line("ok", 1);
				}
				if (op == "login")
				{
					return Login(req);
				}
				if (op.StartsWith("migration_"))
				{
					return Migration(op, req);
				}
				Dictionary<string, string> user = LoadUser(Get(req, "fid"));
				if (op == "data")
				{
					return Data(user, req);
				}
				if (op == "ranking")
				{
					return Ranking(user, req);
				}
				if (op == "newgame")
				{
					return NewGame(user, req);
				}
				if (op == "friend_search")
				{
					Dictionary<string, string> target = FindUser(Get(req, "target"));
					if (target == null || Value(target, "is_alive") != "1")
					{
						return Line("found", 0);
					}
					return Line("found", 1) + Line("friendid", target["friendid"]) + Line("name", Value(target, "name"));
				}
				if (op == "friend_list")
				{
					string answer = "";
					foreach (string id in Value(user, "_friends").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					{
						answer += Line("friend", id);
					}
					return answer;
				}
				if (op == "friend_add")
				{
					Dictionary<string, string> target = LoadUser(Get(req, "target"));
					AddFriend(user, target["friendid"]);
					AddFriend(target, user["friendid"]);
					SaveUser(user);
					SaveUser(target);
					return Line("ok", 1);
				}
				throw new Exception("unknown request " + op);
			}
		}

		private string Login(List<string[]> req)
		{
			string uid = Get(req, "uid");
			Dictionary<string, string> devices = LoadMap("devices.txt");
			if (!devices.ContainsKey(uid))
			{
				if (Get(req, "create") != "1")
				{
					throw new Exception("ユーザーが登録されていません");
				}
				Dictionary<string, string> user = CreateUser(uid);
				user["pid"] = Get(req, "pid");
				user["pkgid"] = Get(req, "pkg");
				SaveUser(user);
				devices[uid] = user["friendid"];
				SaveMap("devices.txt", devices);
			}
			Dictionary<string, string> me = LoadUser(devices[uid]);
			if (!string.IsNullOrEmpty(Opt(req, "name")))
			{
				me["name"] = Opt(req, "name");
				SaveUser(me);
			}
			return Line("fid", me["friendid"]) + Line("number", me["number"]) + Line("name", Value(me, "name"));
		}

		private Dictionary<string, string> CreateUser(string uid)
		{
			int number = Directory.GetFiles(Path.Combine(dir_, "users")).Length + 1;
			Dictionary<string, string> user = new Dictionary<string, string>();
			user["friendid"] = "" + (10000 + number);
			user["number"] = "" + number;
			user["uid"] = uid;
			user["ban"] = "0";
			user["is_alive"] = "1";
			user["reg_friend"] = "1";
			return user;
		}

		// A new game gets a new friend id for the device; with take=1 the old records are carried over. The ban
		// stays: only the ban-off lifts it.
		private string NewGame(Dictionary<string, string> old, List<string[]> req)
		{
			Dictionary<string, string> user = CreateUser(old["uid"]);
			if (Get(req, "take") == "1")
			{
				foreach (KeyValuePair<string, string> kv in old)
				{
					if (!user.ContainsKey(kv.Key) && kv.Key != "_friends")
					{
						user[kv.Key] = kv.Value;
					}
				}
			}
			user["pid"] = Value(old, "pid");
			user["pkgid"] = Value(old, "pkgid");
			user["ban"] = Value(old, "ban");
			old["is_alive"] = "0";
			SaveUser(old);
			SaveUser(user);
			Dictionary<string, string> devices = LoadMap("devices.txt");
			devices[old["uid"]] = user["friendid"];
			SaveMap("devices.txt", devices);
			return Line("fid", user["friendid"]) + Line("number", user["number"]);
		}

		// "set.<key>=<value>" lines write, then every "get=<key>" line is answered with the stored value (0 if none).
		private string Data(Dictionary<string, string> user, List<string[]> req)
		{
			foreach (string[] kv in req)
			{
				if (kv[0].StartsWith("set."))
				{
					string key = kv[0].Substring(4);
					if (key.Length == 0 || key.StartsWith("_") || key == "friendid" || key == "number" || key == "uid")
					{
						throw new Exception("bad key " + key);
					}
					user[key] = kv[1];
				}
			}
			SaveUser(user);
			string answer = "";
			foreach (string[] kv in req)
			{
				if (kv[0] == "get")
				{
					string v = Value(user, kv[1]);
					answer += Line(kv[1], v.Length == 0 ? "0" : v);
				}
			}
			return answer;
		}

		// Users matching every "key=value" of cond, ordered by a numeric key; "row" lines for the top limit, and a
		// "self" line with "_rank" (1 + the number of values strictly ahead, dense as the game's list) when the
		// asking user matches too.
		private string Ranking(Dictionary<string, string> me, List<string[]> req)
		{
			List<string[]> cond = Parse(Get(req, "cond"), ',');
			string order = Get(req, "order");
			bool desc = Get(req, "dir").ToUpper() == "DESC";
			List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
			foreach (string file in Directory.GetFiles(Path.Combine(dir_, "users")))
			{
				Dictionary<string, string> user = ReadMap(file);
				bool match = true;
				foreach (string[] kv in cond)
				{
					match = match && Value(user, kv[0]) == kv[1];
				}
				if (match)
				{
					list.Add(user);
				}
			}
			list.Sort(delegate (Dictionary<string, string> a, Dictionary<string, string> b)
			{
				int c = Number(a, order).CompareTo(Number(b, order));
				return c != 0 ? (desc ? -c : c) : Number(a, "friendid").CompareTo(Number(b, "friendid"));
			});
			string[] fields = Get(req, "fields").Split(',');
			int limit = int.Parse(Get(req, "limit"));
			string answer = "";
			for (int i = 0; i < list.Count && i < limit; i++)
			{
				answer += Line("row", Row(list[i], fields, null));
			}
			if (Get(req, "self") != "1")
			{
				return answer;
			}
			foreach (Dictionary<string, string> user in list)
			{
				if (user["friendid"] == me["friendid"])
				{
					List<long> ahead = new List<long>();
					foreach (Dictionary<string, string> other in list)
					{
						int c = Number(other, order).CompareTo(Number(me, order));
						if ((desc ? c > 0 : c < 0) && !ahead.Contains(Number(other, order)))
						{
							ahead.Add(Number(other, order));
						}
					}
					answer += Line("self", Row(me, fields, "" + (ahead.Count + 1)));
				}
			}
			return answer;
		}

		private static string Row(Dictionary<string, string> user, string[] fields, string rank)
		{
			string row = "";
			foreach (string f in fields)
			{
				string field = f.Trim();
				string key = field.StartsWith("t_user.") ? field.Substring(7) : field;
				row += field + "=" + Uri.EscapeDataString(Value(user, key)) + "&";
			}
			if (rank != null)
			{
				row += "_rank=" + rank + "&";
			}
			return row;
		}

		private string Migration(string op, List<string[]> req)
		{
			if (op == "migration_start")
			{
				LoadUser(Get(req, "fid"));
				string code;
				do
				{
					code = "" + random_.Next(10000000, 100000000);
				}
				while (File.Exists(MigrationFile(code)));
				Dictionary<string, string> m = new Dictionary<string, string>();
				m["state"] = "" + MIGRATION_WAIT;
				m["fid"] = Get(req, "fid");
				m["pkg"] = Get(req, "pkg");
				m["data"] = Get(req, "data");
				WriteMap(MigrationFile(code), m);
				return Line("code", code);
			}
			string file = MigrationFile(Get(req, "code"));
			Dictionary<string, string> mig = File.Exists(file) ? ReadMap(file) : null;
			int state = mig == null ? MIGRATION_NONE : int.Parse(mig["state"]);
			if (op == "migration_state")
			{
				return Line("state", state);
			}
			if (op == "migration_cancel")
			{
				if (state == MIGRATION_WAIT)
				{
					state = MIGRATION_CANCEL;
					mig["state"] = "" + state;
					WriteMap(file, mig);
				}
				return Line("state", state);
			}
			if (state != MIGRATION_WAIT)
			{
				throw new Exception("データ移行コードが正しくありません");
			}
			if (op == "migration_read")
			{
				return Line("data", mig["data"]) + Line("pkg", mig["pkg"]);
			}
			if (op == "migration_complete")
			{
				// The receiving device's user is banned when the sender or the receiver was: only the ban-off lifts a ban.
				Dictionary<string, string> user = LoadUser(Get(req, "fid"));
				if (Number(user, "ban") == 0)
				{
					user["ban"] = Value(LoadUser(mig["fid"]), "ban");
				}
				SaveUser(user);
				mig["state"] = "" + MIGRATION_DONE;
				WriteMap(file, mig);
				return Line("state", MIGRATION_DONE);
			}
			throw new Exception("unknown request " + op);
		}

		private string MigrationFile(string code)
		{
			int n;
			if (!int.TryParse(code, out n))
			{
				throw new Exception("データ移行コードが正しくありません");
			}
			return Path.Combine(dir_, "migrations", n + ".txt");
		}

		private static void AddFriend(Dictionary<string, string> user, string id)
		{
			string list = "," + Value(user, "_friends") + ",";
			if (!list.Contains("," + id + ","))
			{
				user["_friends"] = Value(user, "_friends").Length == 0 ? id : user["_friends"] + "," + id;
			}
		}

		private static string Value(Dictionary<string, string> map, string key)
		{
			string v;
			return map.TryGetValue(key, out v) ? v : "";
		}

		private static long Number(Dictionary<string, string> map, string key)
		{
			long n;
			return long.TryParse(Value(map, key), out n) ? n : 0;
		}

		private Dictionary<string, string> FindUser(string fid)
		{
			int n;
			string file = Path.Combine(dir_, "users", (int.TryParse(fid, out n) ? n : 0) + ".txt");
			return File.Exists(file) ? ReadMap(file) : null;
		}

		private Dictionary<string, string> LoadUser(string fid)
		{
			Dictionary<string, string> user = FindUser(fid);
			if (user == null)
			{
				throw new Exception("ユーザーが見つかりません");
			}
			return user;
		}

		private void SaveUser(Dictionary<string, string> user)
		{
			WriteMap(Path.Combine(dir_, "users", user["friendid"] + ".txt"), user);
		}

		private Dictionary<string, string> LoadMap(string name)
		{
			string file = Path.Combine(dir_, name);
			return File.Exists(file) ? ReadMap(file) : new Dictionary<string, string>();
		}

		private void SaveMap(string name, Dictionary<string, string> map)
		{
			WriteMap(Path.Combine(dir_, name), map);
		}

		private static Dictionary<string, string> ReadMap(string file)
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			foreach (string[] kv in Parse(File.ReadAllText(file, Encoding.UTF8), '\n'))
			{
				map[kv[0]] = kv[1];
			}
			return map;
		}

		private static void WriteMap(string file, Dictionary<string, string> map)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in map)
			{
				sb.Append(Line(kv.Key, kv.Value));
			}
			File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
		}
	}
}
