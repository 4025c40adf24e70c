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

	// Main with the welcome tutorial skipped, the player standing on the ground and the controls faded in.
	public static Manager Play()
	{
		Manager mag = ToMain();
		mag.tutorial.Input__Skip__Confirm__Yes();
		Assert.True(RunUntil(() => mag.player.phy.contact.bottom && mag.ui.gameplay.button_Action_Collider.enabled, 600), "the player does not land, or the controls do not fade in");
		return mag;
	}

	// The tile menu opens on the tile's category and page and the tile goes into the toolbar (as a tap on its
	// slot does); then it is put down at the cell.
	public static void Put(Manager mag, int id, Vector2 cell)
	{
		var menu = mag.ui.menu.tile;
		menu.item.select_Id = id;
		menu._Start(0);
		int position = _Tile.slot_Types[menu.type.select].slot.id.IndexOf(id);
		menu.Item__Input__Set(position - menu.item.slot_Number * (menu.item.page.select - 1));
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
	}

	// Hosting a room as the gameplay network button, Multiplayer, Create and Quick Create do.
	public static void HostRoom(Manager mag)
	{
		mag.network.single.Menu();
		mag.network.single.Multiplayer();
		mag.network.single.multiplayer.world.create.Process();
		mag.network.single.multiplayer.world.create.Process__Input__Quick_Create();
		Assert.True(RunUntil(() => mag.multi.Term_Server_Mode() && mag.main.state == _State.gameplay.active, 60), "quick create did not end hosting");
	}

	// A guest in the room, as a join adds one, dressed as the player.
	public static void AddGuest(Manager mag, string Name = "guest")
	{
		mag.guest.Add(Name, 0, 0, 1, mag.player.state, -1, -1, string.Empty, -1, _Dressing.Id_To_String(mag.player.dressing_Id));
	}
}
