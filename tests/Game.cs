// Runs the game in-process as src/Program.cs joins it: a fresh PROGRAM_DATA folder, the scenes registered
// by the start, the Init scene loaded, frames run on the engine stand-in.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	public static string Data;

	public static void Start()
	{
		Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Data);
		Environment.SetEnvironmentVariable("PROGRAM_DATA", Data);
		Host.Reset();
		Program.Scenes();
		Host.Load("Init");
	}

	public static bool RunUntil(Func<bool> done, int maxFrames = 3000)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (done()) return true;
			Host.Frames(1);
		}
		return done();
	}

	public static void ToTitle()
	{
		Start();
		Assert.True(RunUntil(() => Host.CurrentScene == "Title"), "Init did not reach Title");
	}

	// The title tapped (when it shows) and Main's init run until its gameplay state is active.
	public static Manager Gameplay()
	{
		Manager mag = null;
		bool started = RunUntil(() =>
		{
			if (Host.CurrentScene == "Title") Host.Touch(Screen.width / 2f, Screen.height / 2f, 0);
			Manager now = UnityEngine.Object.FindObjectOfType<Manager>();
			if (now != null && now.main.state == _State.gameplay.active) mag = now;
			return Host.CurrentScene == "Main" && mag != null;
		});
		Assert.True(started, "the gameplay scene did not start");
		return mag;
	}

	public static Manager ToMain()
	{
		ToTitle();
		return Gameplay();
	}
}
