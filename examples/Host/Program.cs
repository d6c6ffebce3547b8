// The engine's part of the start, no more: it points Resources at the game's assets, creates the
// object holding CGameMain, calls Awake and Start, then Update about 30 times a second until
// standard input closes.
//
//   Host HOST PORT
using System;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Host
{
	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Host HOST PORT");
			return 2;
		}
		Resources.RootPath = FindResources(AppContext.BaseDirectory);

		GameObject gameObject = new GameObject("GameMain");
		CGameMain main = gameObject.AddComponent<CGameMain>();
		main.m_strServerHost = args[0];
		main.m_nServerPort = int.Parse(args[1]);
		main.Awake();
		main.Start();

		bool running = true;
		Thread input = new Thread(() => { while (Console.In.ReadLine() != null) { } running = false; });
		input.IsBackground = true;
		input.Start();
		while (running)
		{
			main.Update();
			Thread.Sleep(33);
		}
		main.OnDestroy();
		return 0;
	}

	// src/Assets/Resources of the checkout the host was built in
	private static string FindResources(string directory)
	{
		for (DirectoryInfo dir = new DirectoryInfo(directory); dir != null; dir = dir.Parent)
		{
			string resources = Path.Combine(dir.FullName, "src", "Assets", "Resources");
			if (Directory.Exists(resources))
				return resources;
		}
		return "Resources";
	}
}
