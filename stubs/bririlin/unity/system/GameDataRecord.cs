// Stand-in for the bririlin framework's GameDataRecord: named values of one player's record on the backend.
using System.Collections.Generic;

namespace bririlin.unity.system
{
	// Add(name) asks the backend to read a value, Add(name, value) to write one; the backend's
	// answer comes back as a record whose values are filled in (Set).
	public class GameDataRecord
	{
		private List<string> names_ = new List<string>();
		private Dictionary<string, string> values_ = new Dictionary<string, string>();

		// mine: the record of the logged-in player (true in every call).
		public GameDataRecord(int number, bool mine)
		{
			values_["number"] = number.ToString();
		}

		public void Add(string name)
		{
			if (!names_.Contains(name))
			{
				names_.Add(name);
			}
		}

		public void Add(string name, long value)
		{
			Add(name);
			values_[name] = value.ToString();
		}

		public void Set(string name, string value)
		{
			values_[name] = value;
		}

		// The names added, in order.
		public string[] GetNames()
		{
			return names_.ToArray();
		}

		public bool HasValue(string name)
		{
			return values_.ContainsKey(name);
		}

		public string GetString(string name)
		{
			string value;
			if (values_.TryGetValue(name, out value))
			{
				return value;
			}
			return null;
		}

		// A missing or non-numeric value reads as 0.
		public int GetValue(string name)
		{
			long n;
			if (long.TryParse(GetString(name), out n))
			{
				return (int)n;
			}
			return 0;
		}

		public int GetFriendId()
		{
			return GetValue("friendid");
		}

		public int GetNumber()
		{
			return GetValue("number");
		}
	}
}
