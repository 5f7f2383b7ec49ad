// Stand-in for the game's login and game server: listens on 127.0.0.1 and answers every request of NetSender, one thread per connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Cryptography;
using Big = System.Numerics.BigInteger;

namespace stubs.server
{
	public class LoginServer
	{
		// Options, from the settings (see the README) or set by tests.
		public string minVersion_ = Environment.GetEnvironmentVariable("GAME_LOGIN_MIN_VERSION") ?? "1.0.0.0";
		public string downloadUrl_ = "http://localhost/download";
		// Must be the client's hidden hash key, which its password is made from.
		public string hashKey_ = Environment.GetEnvironmentVariable("GAME_LOGIN_HASH_KEY") ?? "SAND_HASH_KEY_PLACEHOLDER";
		public bool full_ = Environment.GetEnvironmentVariable("GAME_LOGIN_FULL") == "1";
		public bool silent_ = Environment.GetEnvironmentVariable("GAME_LOGIN_SILENT") == "1";
		public bool rejectReconnect_ = Environment.GetEnvironmentVariable("GAME_LOGIN_REJECT_RECONNECT") == "1";
		public List<string> codes_ = new List<string>((Environment.GetEnvironmentVariable("GAME_REDEEM_CODES") ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

		// What arrived, for tests: each header as it came (encrypted after enter), heartbeats and reconnects answered or not, redeem codes.
		public List<byte[]> headers_ = new List<byte[]>();
		public int heartBeats_;
		public int reconnects_;
		public List<string> redeemCodes_ = new List<string>();

		private TcpListener listener_;
		private List<TcpClient> clients_ = new List<TcpClient>();
		private Dictionary<string, long> cuids_ = new Dictionary<string, long>();
		private Dictionary<string, Player> players_ = new Dictionary<string, Player>();
		// The codes redeemed, a "<player name> <code>" line each, kept across restarts.
		private string redeemedFile_ = Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "save", "redeemed.txt"));

		// Port 0 takes a free port; returns the port listened on.
		public int Start(int port)
		{
			listener_ = new TcpListener(IPAddress.Loopback, port);
			listener_.Start();
			Thread accept = new Thread(Accept);
			accept.IsBackground = true;
			accept.Start();
			return ((IPEndPoint)listener_.LocalEndpoint).Port;
		}

		public void Stop()
		{
			listener_.Stop();
			lock (clients_)
			{
				foreach (TcpClient client in clients_)
				{
					client.Close();
				}
			}
		}

		private void Accept()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener_.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				catch (System.ObjectDisposedException)
				{
					return;
				}
				lock (clients_)
				{
					clients_.Add(client);
				}
				Thread serve = new Thread(delegate () { Serve(client); });
				serve.IsBackground = true;
				serve.Start();
			}
		}

		private void Serve(TcpClient client)
		{
			Connection con = new Connection();
			try
			{
				NetworkStream stream = client.GetStream();
				while (true)
				{
					byte[] header = ReadFully(stream, NetProtocol.HEADER_SIZE);
					if (header == null)
					{
						return;
					}
					lock (this)
					{
						headers_.Add((byte[])header.Clone());
					}
					if (con.crypt_ != null)
					{
						con.crypt_.Decrypt(header, 0, NetProtocol.HEADER_SIZE);
					}
					byte[] body = ReadFully(stream, NetProtocol.GetLength(header));
					if (body == null)
					{
						return;
					}
					int command = NetProtocol.GetCommand(header);
					MemoryStream reply = new MemoryStream();
					bool answer;
					lock (this)
					{
						answer = Answer(con, command, new BinaryReader(new MemoryStream(body)), new BinaryWriter(reply));
					}
					if (!answer)
					{
						continue;
					}
					byte[] data = NetProtocol.MakePacket(command, reply.ToArray());
					if (con.crypt_ != null)
					{
						con.crypt_.Encrypt(data, 0, NetProtocol.HEADER_SIZE);
					}
					stream.Write(data, 0, data.Length);
					// Headers are encrypted from the packet after the enter (or reconnect) reply on.
					if (con.startKey_ != null)
					{
						con.crypt_ = new PacketCrypt(con.startKey_);
						con.startKey_ = null;
					}
				}
			}
			catch (IOException)
			{
			}
			catch (System.ObjectDisposedException)
			{
			}
			finally
			{
				client.Close();
			}
		}

		// Writes the reply of one request; false when it goes unanswered.
		private bool Answer(Connection con, int command, BinaryReader r, BinaryWriter w)
		{
			switch (command)
			{
				case NetProtocol.CHECK_CHANNEL_AND_VERSION:
				{
					r.ReadString();
					bool low = CompareVersion(r.ReadString(), minVersion_) < 0;
					w.Write(low ? NetProtocol.VERSION_LOW_MUST_DOWNLOAD : NetProtocol.SUCCESS);
					w.Write(low);
					w.Write(low ? downloadUrl_ : "");
					return true;
				}
				case NetProtocol.VERIFY_SESSION:
				{
					string session = r.ReadString();
					string channel = r.ReadString();
					r.ReadString();
					int bind = r.ReadInt32();
					// Only the game's own channel logs in without a platform session.
					bool normal = session.Length > 0 || channel == "lordalix_in";
					string key = channel + ":" + session;
					if (normal && !cuids_.ContainsKey(key))
					{
						cuids_[key] = 10001 + cuids_.Count;
					}
					w.Write(normal ? NetProtocol.SUCCESS : NetProtocol.THIRD_PLATFORM_LOGIN_NOT_NORMAL);
					w.Write(bind);
					w.Write(normal ? cuids_[key] : 0L);
					w.Write(session);
					w.Write("");
					w.Write(channel);
					w.Write("");
					return true;
				}
				case NetProtocol.LOGIN_CHALLENGE:
				{
					string account = r.ReadString();
					string udid = r.ReadString();
					r.ReadString();
					con.b_ = null;
					if (account.Length == 0 || udid.Length < 4)
					{
						w.Write(NetProtocol.FAILED);
						NetProtocol.WriteBytes(w, new byte[0]);
						NetProtocol.WriteBytes(w, new byte[0]);
						return true;
					}
					// The client's password: MD5 of the device id, the hash key and three characters of the id.
					string password = HashUtilities.CalculateMD5Hash(udid + hashKey_ + udid.Substring(1, 3));
					con.identity_ = account.ToUpper();
					con.salt_ = new BigInteger(SecureRemotePassword.Random());
					con.v_ = Big.ModPow(SecureRemotePassword.G, SecureRemotePassword.X(con.salt_, con.identity_, password), SecureRemotePassword.N);
					con.secret_ = SecureRemotePassword.Random();
					Big b = (SecureRemotePassword.K * con.v_ + Big.ModPow(SecureRemotePassword.G, con.secret_, SecureRemotePassword.N)) % SecureRemotePassword.N;
					con.b_ = new BigInteger(b);
					w.Write(NetProtocol.SUCCESS);
					NetProtocol.WriteBytes(w, con.b_.getBytes());
					NetProtocol.WriteBytes(w, con.salt_.getBytes());
					return true;
				}
				case NetProtocol.LOGIN_PROOF:
				{
					BigInteger a = BigInteger.FromUnsigned(NetProtocol.ReadBytes(r));
					BigInteger m = BigInteger.FromUnsigned(NetProtocol.ReadBytes(r));
					int code = NetProtocol.FAILED;
					Player player = null;
					BigInteger m2 = null;
					if (con.b_ != null && !(a.value_ % SecureRemotePassword.N).IsZero)
					{
						// S = (A v^u)^b
						Big u = SecureRemotePassword.Hash(a.getBytes(), con.b_.getBytes());
						Big s = Big.ModPow(a.value_ * Big.ModPow(con.v_, u, SecureRemotePassword.N), con.secret_, SecureRemotePassword.N);
						BigInteger key = SecureRemotePassword.SessionKeyOf(s);
						if (SecureRemotePassword.ClientProofOf(a, con.b_, key).value_ == m.value_)
						{
							code = full_ ? NetProtocol.SERVER_IS_FULL : NetProtocol.SUCCESS;
						}
						if (code == NetProtocol.SUCCESS)
						{
							player = GetPlayer(con.identity_);
							player.key_ = key.getBytes();
							con.player_ = player;
							m2 = SecureRemotePassword.ServerProofOf(a, m, key);
						}
					}
					con.b_ = null;
					w.Write(code);
					w.Write(player != null ? player.id_ : 0L);
					w.Write(false);
					NetProtocol.WriteBytes(w, m2 != null ? m2.getBytes() : new byte[0]);
					w.Write(player != null ? player.avatar_ : 0);
					w.Write(player != null ? player.level_ : 0);
					w.Write(player != null ? player.name_ : "");
					return true;
				}
				case NetProtocol.CONFIRM_SERVER:
				{
					long id = r.ReadInt64();
					int serverId = r.ReadInt32();
					bool ok = con.player_ != null && con.player_.id_ == id && serverId > 0;
					w.Write(ok ? NetProtocol.SUCCESS : NetProtocol.FAILED);
					return true;
				}
				case NetProtocol.ENTER_GAME_SERVER:
				{
					Player player = FindPlayer(r.ReadInt64());
					string key = r.ReadString();
					bool ok = player != null && player.key_ != null && HashUtilities.ArrayToString(player.key_) == key.ToLower();
					return Enter(con, ok ? player : null, w);
				}
				case NetProtocol.HEART_BEAT:
					heartBeats_++;
					if (silent_)
					{
						return false;
					}
					w.Write(NetProtocol.SUCCESS);
					return true;
				case NetProtocol.RECONNECT_GAME_SERVER:
				{
					reconnects_++;
					Player player = FindPlayer(r.ReadInt64());
					return Enter(con, rejectReconnect_ || player == null || player.key_ == null ? null : player, w);
				}
				case NetProtocol.DUIHUANMA:
				{
					string code = r.ReadString();
					redeemCodes_.Add(code);
					bool ok = con.crypt_ != null && codes_.Contains(code) && !(File.Exists(redeemedFile_) && Array.IndexOf(File.ReadAllLines(redeemedFile_), con.player_.name_ + " " + code) >= 0);
					if (ok)
					{
						Directory.CreateDirectory(Path.GetDirectoryName(redeemedFile_));
						File.AppendAllText(redeemedFile_, con.player_.name_ + " " + code + "\n");
					}
					w.Write(ok ? NetProtocol.SUCCESS : NetProtocol.FAILED);
					return true;
				}
			}
			return false;
		}

		// Into the game server with the player's session key, or refused when player is null.
		private bool Enter(Connection con, Player player, BinaryWriter w)
		{
			w.Write(player != null ? NetProtocol.SUCCESS : NetProtocol.FAILED);
			if (player != null)
			{
				con.player_ = player;
				con.startKey_ = player.key_;
			}
			return true;
		}

		private Player GetPlayer(string identity)
		{
			Player player;
			if (!players_.TryGetValue(identity, out player))
			{
				player = new Player();
				player.id_ = 100001 + players_.Count;
				player.name_ = "Captain " + identity;
				player.level_ = 1;
				player.avatar_ = 1;
				players_[identity] = player;
			}
			return player;
		}

		private Player FindPlayer(long id)
		{
			foreach (Player player in players_.Values)
			{
				if (player.id_ == id)
				{
					return player;
				}
			}
			return null;
		}

		// Dotted versions compared number by number ("1.0.10" > "1.0.9").
		private static int CompareVersion(string a, string b)
		{
			string[] pa = a.Split('.');
			string[] pb = b.Split('.');
			for (int i = 0; i < pa.Length || i < pb.Length; i++)
			{
				int na = 0;
				int nb = 0;
				if (i < pa.Length)
				{
					int.TryParse(pa[i], out na);
				}
				if (i < pb.Length)
				{
					int.TryParse(pb[i], out nb);
				}
				if (na != nb)
				{
					return na < nb ? -1 : 1;
				}
			}
			return 0;
		}

		// null when the client closed the connection.
		private static byte[] ReadFully(Stream stream, int count)
		{
			byte[] data = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(data, read, count - read);
				if (n <= 0)
				{
					return null;
				}
				read += n;
			}
			return data;
		}

		private class Player
		{
			public long id_;
			public string name_;
			public int level_;
			public int avatar_;
			public byte[] key_;
		}

		private class Connection
		{
			public PacketCrypt crypt_;
			public byte[] startKey_;
			public Player player_;
			public string identity_;
			public BigInteger salt_;
			public BigInteger b_;
			public Big secret_;
			public Big v_;
		}
	}
}
