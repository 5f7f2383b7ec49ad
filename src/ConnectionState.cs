/// <summary>
/// States of NetManager's socket; ConnectFailed with reconnects left makes FixedUpdate retry.
/// </summary>
public enum ConnectionState
{
	Connected,
	ConnectFailed,
	NotConnect,
}
