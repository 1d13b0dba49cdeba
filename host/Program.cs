// The start program: plays Unity's part. It builds the scene, loads it (Awake/OnEnable in scene order),
// runs the frame loop and reads one command a line from standard input.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Player player = Start(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!player.Run(line)) break;
		return 0;
	}

	/// <summary>A fresh scene, loaded and run for a few frames; the tests start here too.</summary>
	public static Player Start(System.IO.TextWriter output)
	{
		EngineLoop.Clear();
		List<GameObject> roots = Scene.Build();
		EngineLoop.LoadScene(roots.ToArray());
		Player player = new Player(roots, output);
		player.Wait(0.1f);
		return player;
	}
}
