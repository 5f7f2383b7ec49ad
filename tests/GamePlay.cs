using System;
using System.IO;
using form;
using form.app;
using main;
using UnityEngine;

// A new game started through the start behaviour on a fresh save folder, played frame by frame with key bits.
public class GamePlay
{
	protected IApplication app_ = new IApplication();
	protected AppData ap_;
	protected string dir_ = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public GamePlay()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir_);
		GameDefines.ISForShenHe = false;
		app_.Start();
		ap_ = MyFormBase.apdat_;
		Press(0);
	}

	// Each key is held for a frame and let go for one, as the host does.
	protected void Press(params int[] keys)
	{
		foreach (int k in keys)
		{
			Input.SetKeyBits(k);
			app_.Update();
			Input.SetKeyBits(0);
			app_.Update();
		}
	}

	protected void Wait(int frames)
	{
		for (int i = 0; i < frames; i++) app_.Update();
	}

	protected SubForm Top() { return ap_.formMan_.GetTopForm() as SubForm; }

	// A loopback port nothing listens on now.
	public static int FreePort()
	{
		System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		l.Start();
		int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}
}
