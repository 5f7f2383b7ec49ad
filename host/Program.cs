// The host: plays Unity's part for the game. It creates the start behaviour, turns each typed line into
// that frame's key input, calls the Unity callbacks with a fixed time step and prints what the frame drew.
using System;
using System.Collections.Generic;
using System.IO;
using bririlin.unity.form;
using form;
using form.app;
using UnityEngine;

public class Program
{
	const float FRAME_TIME = 1f / 30f;

	public static void Main()
	{
		new stubs.server.LoginServer().Start(ThirdPartyPlatform.LoginPort);
		new stubs.backend.BackendServer(null).Start(stubs.backend.BackendServer.Prefix());
		Play(Console.In, Console.Out);
		Environment.Exit(0);
	}

	// Lines: left, up, right, down, select, soft1, soft2, 0-9, *, #; "text WORDS" for an open text panel;
	// "wait N" runs N empty frames.
	public static void Play(TextReader input, TextWriter output)
	{
		Application.quit_ = false;
		IApplication app = new IApplication();
		app.Start();
		Frame(app, 0);
		Print(app, output);
		string line;
		// Application.Quit ends the game, as Unity stops the player.
		while (!Application.quit_ && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.StartsWith("text "))
			{
				panel.MainPanel.typedLine_ = line.Substring(5);
				continue;
			}
			if (line.StartsWith("wait "))
			{
				for (int i = int.Parse(line.Substring(5)); 0 < i; i--)
				{
					Frame(app, 0);
				}
			}
			else
			{
				int bits = KeyBits(line);
				if (bits == 0)
				{
					output.WriteLine("? " + line);
					continue;
				}
				Frame(app, bits);
				Frame(app, 0);
			}
			Print(app, output);
		}
	}

	static int KeyBits(string name)
	{
		switch (name)
		{
			case "left": return 0x10000;
			case "up": return 0x20000;
			case "right": return 0x40000;
			case "down": return 0x80000;
			case "select": return 0x100000;
			case "soft1": return 0x200000;
			case "soft2": return 0x400000;
			case "*": return 1024;
			case "#": return 2048;
		}
		if (name.Length == 1 && char.IsDigit(name[0]))
		{
			return 1 << (name[0] - '0');
		}
		return 0;
	}

	static void Frame(IApplication app, int bits)
	{
		Input.SetKeyBits(bits);
		// Frames take real time, so that the game's network threads finish within a few frames as on a device.
		System.Threading.Thread.Sleep((int)(FRAME_TIME * 1000));
		Time.Advance(FRAME_TIME);
		app.Update();
		app.FixedUpdate();
	}

	// The strings of the last frame in screen order, then the soft-key labels and the open forms.
	static void Print(IApplication app, TextWriter output)
	{
		FormManager forms = MyFormBase.apdat_.formMan_;
		List<string> lines = new List<string>();
		foreach (string drawn in forms.GetGraphics().Drawn())
		{
			if (!drawn.StartsWith("[") || Environment.GetEnvironmentVariable("HOST_ALL") != null)
			{
				lines.Add(drawn);
			}
		}
		lines.Sort(ScreenOrder);
		foreach (string drawn in lines)
		{
			output.WriteLine(drawn);
		}
		string open = "";
		for (int i = 0; i < forms.GetFormsNum(); i++)
		{
			FormBase f = forms.GetForm(i);
			open += f is SubForm ? " SubForm " + ((SubForm)f).type_ : " " + f.GetType().Name;
		}
		int[] soft = MyFormBase.apdat_.softLabel_;
		output.WriteLine("soft: " + soft[0] + " / " + soft[1] + " | forms:" + open);
		output.WriteLine("----");
	}

	static int ScreenOrder(string a, string b)
	{
		int[] pa = Position(a);
		int[] pb = Position(b);
		return pa[1] != pb[1] ? pa[1] - pb[1] : pa[0] - pb[0];
	}

	static int[] Position(string drawn)
	{
		if (drawn.StartsWith("[")) return new int[] { 0, 0 };
		string[] xy = drawn.Substring(0, drawn.IndexOf(' ')).Split(',');
		return new int[] { int.Parse(xy[0]), int.Parse(xy[1]) };
	}
}
