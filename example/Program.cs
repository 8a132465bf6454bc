// The host: registers a builder for each scene of the game's scene list and runs the scene named
// on the command line (the first one when none is named) with the input script on standard input.
using System;
using UnityEngine;

public static class Program
{
	public const string FirstScene = "Splash";

	public static void RegisterScenes()
	{
		MenuScenes.Register();
		GamePlayScene.Register();
		DemoScenes.Register();
	}

	static void Main(string[] args)
	{
		RegisterScenes();
		Host.Run(args.Length > 0 ? args[0] : FirstScene, Console.In);
	}
}
