/*
 * Queues outgoing packets and moves them once a frame in FixedUpdate. If a connect has failed and
 * reconnects are left, the frame only waits and retries. Otherwise a missing connection is opened
 * on demand when something is queued. All queued packets are sent, then every fully arrived packet
 * is read. A header is read and decrypted as soon as it has fully arrived, then kept in header_
 * until its whole body is there. A socket error goes to LostConnection, which reconnects once
 * encryption is on and closes otherwise.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using stubs.server;
using UnityEngine;

// The TCP connection to the login/game server: FixedUpdate sends the queued packets and reads the arrived ones.
public class NetManager : MonoBehaviour
{
	// Wait between reconnect attempts after one failed.
	public static readonly float RECONNECT_WAIT = 5f;

	public bool isEncryptProtol;
	public bool m_sequencePacket;
	public ConnectionState m_state;
	public Cryptography.PacketCrypt packetCrypt;
	public int reconnectCount;
	public float reconnectInterval;
	public byte[] sessionKey;

	private TcpClient client_;
	private Queue<Packet> sendQueue_ = new Queue<Packet>();
	// Decrypted header of the packet whose body has not all arrived yet.
	private byte[] header_;

	public virtual bool BeCanGetNextMessage()
	{
		return true;
	}

	public virtual void FixedUpdate()
	{
		// The frame only counts time here: at 1/30 s frames, ReconnectServer runs after about 150
		// frames.
		if (m_state == ConnectionState.ConnectFailed && reconnectCount > 0)
		{
			reconnectInterval += Time.deltaTime;
			if (reconnectInterval >= RECONNECT_WAIT)
			{
				reconnectInterval = 0f;
				ReconnectServer();
			}
			return;
		}
		if (m_state != ConnectionState.Connected)
		{
			// Nothing queued means nothing to do; otherwise the first queued request triggers the
			// connect.
			if (sendQueue_.Count == 0)
			{
				return;
			}
			Connect();
			if (m_state != ConnectionState.Connected)
			{
				// A failed connect drops the queued requests rather than keeping them for a later
				// attempt.
				sendQueue_.Clear();
				return;
			}
		}
		// Reading happens only after every queued packet went out; a send error has already closed
		// or reconnected.
		if (SendPackets())
		{
			ReadPackets();
		}
	}

	public bool IsValidate()
	{
		return client_ != null;
	}

	public virtual void OnDecrypt(byte[] header)
	{
	}

	// data is a whole packet; only its header is encrypted.
	public virtual void OnEncrypt(byte[] data)
	{
	}

	protected virtual void OnPacket(Packet pak)
	{
		CYReceiver.Receive(pak);
	}

	protected virtual void ReconnectDoneProc(ConnectionState state)
	{
	}

	protected virtual void ReconnectServer()
	{
		// Close clears the queue and any half-read header, so packets queued before a reconnect
		// are lost.
		Close();
		Connect();
		ReconnectDoneProc(m_state);
	}

	public void SendPacket(Packet pak)
	{
		sendQueue_.Enqueue(pak);
	}

	private void Connect()
	{
		try
		{
			// TcpClient.Connect blocks the frame until the server accepts or refuses.
			client_ = new TcpClient();
			client_.NoDelay = true;
			client_.Connect(ThirdPartyPlatform.LoginAdress, ThirdPartyPlatform.LoginPort);
			m_state = ConnectionState.Connected;
		}
		catch (SocketException e)
		{
			Debug.LogWarning("[NetManager]: connect failed: " + e.Message);
			Close();
			m_state = ConnectionState.ConnectFailed;
		}
	}

	private void Close()
	{
		if (client_ != null)
		{
			client_.Close();
			client_ = null;
		}
		// Dropping header_ keeps a half-read packet of the old socket from being matched with
		// bytes of a new one.
		header_ = null;
		sendQueue_.Clear();
		m_state = ConnectionState.NotConnect;
	}

	// In the game server a lost connection is reconnected; before it the next request connects anew.
	private void LostConnection()
	{
		Debug.Log("[NetManager]: the connection is lost.");
		if (isEncryptProtol)
		{
			ReconnectServer();
			return;
		}
		Close();
	}

	private bool SendPackets()
	{
		try
		{
			while (sendQueue_.Count > 0)
			{
				Packet pak = sendQueue_.Dequeue();
				byte[] data = NetProtocol.MakePacket(pak.m_cmd, pak.m_body);
				// OnEncrypt gets the framed bytes and must change them in place, since nothing is
				// returned.
				OnEncrypt(data);
				client_.Client.Send(data);
			}
			return true;
		}
		catch (SocketException)
		{
			LostConnection();
			return false;
		}
	}

	private void ReadPackets()
	{
		Socket socket = client_.Client;
		try
		{
			// Readable with nothing available is how Poll reports that the peer closed the socket.
			if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
			{
				LostConnection();
				return;
			}
			// The loop stops when handling closed or replaced the socket, or when a subclass's
			// BeCanGetNextMessage says to wait.
			while (client_ != null && client_.Client == socket && BeCanGetNextMessage())
			{
				if (header_ == null)
				{
					// Bytes are taken only once all of them have arrived, so Receive below does
					// not block on a partial packet.
					if (socket.Available < NetProtocol.HEADER_SIZE)
					{
						return;
					}
					header_ = Receive(socket, NetProtocol.HEADER_SIZE);
					OnDecrypt(header_);
				}
				// With a 40-byte body and 10 bytes arrived, header_ stays set and the method
				// returns; a later frame reads all 40 at once.
				if (socket.Available < NetProtocol.GetLength(header_))
				{
					return;
				}
				Packet pak = new Packet();
				pak.m_cmd = NetProtocol.GetCommand(header_);
				pak.m_body = Receive(socket, NetProtocol.GetLength(header_));
				// header_ is cleared before handling, so a throwing handler does not leave the
				// next packet misread.
				header_ = null;
				try
				{
					OnPacket(pak);
				}
				catch (Exception e)
				{
					// As Unity does with a script's exception: logged, and the next frame goes on.
					Debug.LogError(e);
				}
			}
		}
		catch (SocketException)
		{
			LostConnection();
		}
	}

	private static byte[] Receive(Socket socket, int count)
	{
		byte[] data = new byte[count];
		int read = 0;
		while (read < count)
		{
			int n = socket.Receive(data, read, count - read, SocketFlags.None);
			if (n == 0)
			{
				// A zero-byte receive means the peer closed; throwing lets the caller's catch run
				// LostConnection.
				throw new SocketException((int)SocketError.ConnectionReset);
			}
			read += n;
		}
		return data;
	}
}
