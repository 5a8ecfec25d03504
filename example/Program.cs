// The start: the engine's part for the game's scripts. It starts the progress server stand-in on
// 127.0.0.1, loads the menu, then runs the commands read from standard input (see Shell.Help).
using System;
using ProgressServerStandIn;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		using (var server = new ProgressServer())
		{
			Start(server.Address);
			Console.WriteLine("Progress server stand-in at " + server.Address + ". Commands: " + Shell.Help);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				if (!Shell.Execute(line)) break;
			}
		}
	}

	/// <summary>A fresh engine with the game's scenes, the menu loaded.</summary>
	public static void Start(string serverAddress)
	{
		Engine.Reset();
		UnityEngine.Random.InitState(1);
		Scenes.Register(serverAddress);
		SceneManager.LoadScene("Menu");
		Engine.Step();
	}
}
