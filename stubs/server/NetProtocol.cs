// Stand-in for the login/game server's wire format, shared by the game's NetSender/NetManager and the stand-in LoginServer.
// A packet is a 4-byte header (body length, then command id, 16 bits each, big-endian) and a body of BinaryWriter values.
namespace stubs.server
{
	public class NetProtocol
	{
		public const int HEADER_SIZE = 4;

		// Command ids; a reply carries the id of its request.
		public const int CHECK_CHANNEL_AND_VERSION = 1;
		public const int VERIFY_SESSION = 2;
		public const int LOGIN_CHALLENGE = 3;
		public const int LOGIN_PROOF = 4;
		public const int CONFIRM_SERVER = 5;
		public const int ENTER_GAME_SERVER = 6;
		public const int HEART_BEAT = 7;
		public const int RECONNECT_GAME_SERVER = 8;
		public const int DUIHUANMA = 9;

		// Result codes: every reply body starts with one.
		public const int SUCCESS = 0;
		public const int FAILED = 1;
		public const int VERSION_LOW_MUST_DOWNLOAD = 2;
		public const int THIRD_PLATFORM_LOGIN_NOT_NORMAL = 3;
		public const int NOT_VIP_ACCOUNT = 4;
		public const int SERVER_IS_FULL = 5;
		public const int NEED_ACTIVATION = 6;
		public const int NEED_INPUT_ACTIVATION_CODE = 7;
		public const int ACTIVATION_COUNT_FULL = 8;
		public const int NOT_FIND_TOWER_INFO = 9;

		// The header followed by the body, ready to send once the header is encrypted.
		public static byte[] MakePacket(int command, byte[] body)
		{
			byte[] data = new byte[HEADER_SIZE + body.Length];
			data[0] = (byte)(body.Length >> 8);
			data[1] = (byte)body.Length;
			data[2] = (byte)(command >> 8);
			data[3] = (byte)command;
			System.Array.Copy(body, 0, data, HEADER_SIZE, body.Length);
			return data;
		}

		public static int GetLength(byte[] header)
		{
			return (header[0] << 8) | header[1];
		}

		public static int GetCommand(byte[] header)
		{
			return (header[2] << 8) | header[3];
		}

		public static void WriteBytes(System.IO.BinaryWriter w, byte[] data)
		{
			w.Write(data.Length);
			w.Write(data);
		}

		public static byte[] ReadBytes(System.IO.BinaryReader r)
		{
			return r.ReadBytes(r.ReadInt32());
		}
	}
}
