using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Mends found from the start: a joiner handed its host's world becomes the host's client, a joiner told of a
// wrong room password, a guest's birthday year, a joiner let in placed where it starts, an explosion sent on to
// the guests, a host's moves sent only when they change, and a save with no slot picked. The host's messages are
// handed to the game's [PunRPC] Receive as the Photon stand-in delivers an RPC.
public class MendsTests
{
	static void Deliver(Manager mag, int Method, string Data, string Sender = "host")
	{
		typeof(Network__Multiplayer__World__Transfer).GetMethod("Receive", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(mag.multi.world.transfer, new object[] { Method, Sender, Data });
	}

	// The host's room, listed in the lobby; Multiplayer, Join, Quick Join and its join button (and the password
	// typed for a private room), until the room is joined.
	static Network__Single__Multiplayer__World__Join Join_Listed_Room(Manager mag, int Type, string Password = "")
	{
		PhotonNetwork.AddPeerRoom("host room", new ExitGames.Client.Photon.Hashtable
		{
			{ "type", Type }, { "width", mag.tile.world_Size.width }, { "height", mag.tile.world_Size.height }
		});
		var join = mag.network.single.multiplayer.world.join;
		mag.network.single.Menu();
		mag.network.single.Multiplayer();
		join.Process();
		join.Process__Input__Quick_Join();
		int slot = -1;
		Assert.True(Game.RunUntil(() => (slot = Array.FindIndex(join.select_Room.cls.column_Objs, c => c.activeSelf)) >= 0, 60), "no room listed");
		join.select_Room.Input_Join(slot);
		if (Password.Length > 0) Assert.True(Host.Type(Password));
		Assert.True(Game.RunUntil(() => PhotonNetwork.connectionStateDetailed == ClientState.Joined, 60), "the room was not joined");
		return join;
	}

	[Fact]
	public void A_Joiner_Handed_The_Hosts_World_Becomes_Its_Client()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		int logged = Host.Exceptions;

		// The host's world is this game's new one: its size, place and tile files, as the host sends them.
		string dir = mag.data.Directory__New(mag.data._key.id.auto_Save);
		var files = new DirectoryInfo(dir).GetFiles().Where(f => mag.data.Term__Filename__Tile(f.Name))
			.Select(f => f.Name + "¦" + File.ReadAllText(f.FullName)).ToArray();
		string size = mag.tile.world_Size.width + "," + mag.tile.world_Size.height;
		string position = (int)mag.player.phy.position.tile.x + "," + (int)mag.player.phy.position.tile.y;
		int background = mag.bg.background.id, period = mag.bg.period.id, weather = mag.bg.weather.id;

		Join_Listed_Room(mag, Global.multiplayer.world.create.room._type._public);

		// The host lets the joiner in and answers its requests one by one, then sends the world's files.
		var single = mag.multi.world.method.server.single;
		string me = PhotonNetwork.playerName;
		Deliver(mag, single.invite_Pass, me);
		Assert.True(Game.RunUntil(() => mag.main.state == _State.network.single._multiplayer.world.join.data_Transfer, 600), "the old world was not cleared");
		Deliver(mag, single.data_World_Size_Send, me + "¦" + size);
		Deliver(mag, single.data_Position_Send, me + "¦" + position);
		Deliver(mag, single.data_Background_Send, me + "¦" + background);
		Deliver(mag, single.data_Period_Send, me + "¦" + period);
		Deliver(mag, single.data_Weather_Send, me + "¦" + weather);
		Deliver(mag, single.data_World_Start, me + "¦" + files.Length);
		foreach (string file in files) Deliver(mag, single.data_World_Send, me + "¦" + file);

		// Main reloads with the sent world; the joiner waits at the client step for the host's start.
		Manager joiner = null;
		Assert.True(Game.RunUntil(() =>
		{
			joiner = UnityEngine.Object.FindObjectOfType<Manager>();
			return joiner != null && !ReferenceEquals(joiner, mag) && joiner.init._step.end > 0 && joiner.init.step == joiner.init._step.client;
		}), "the joiner's world did not load");
		Assert.True(joiner.multi.Term_Client_Mode(), "the joiner is not a client");
		Deliver(joiner, joiner.multi.world.method.server.client.connect.start_Game, me);
		Assert.True(Game.RunUntil(() => joiner.main.state == _State.gameplay.active, 120), "the game did not start");

		Assert.True(joiner.multi.Term_Client_Mode());
		Assert.True(joiner.multi.Term_Multiplay_World());
		Assert.False(PhotonNetwork.isMasterClient);
		Assert.Equal(mag.tile.world_Size.width, joiner.tile.world_Size.width);
		Assert.Equal(logged, Host.Exceptions);
	}

	[Fact]
	public void A_Wrong_Room_Password_Turned_Back_By_The_Host_Is_Told_And_The_Room_Stays_Listed()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		var join = Join_Listed_Room(mag, Global.multiplayer.world.create.room._type._private, "0000");

		// The host's answer to a wrong password; the guest leaves, is told, and its room list is live again.
		Deliver(mag, mag.multi.world.method.server.single.invite_Reject, PhotonNetwork.playerName + "¦");
		Assert.Contains(mag.ui.message.title_Labels, l => l.text == join.select_Room._text.password_Wrong.title);
		Game.RunUntil(() => false, 30);
		join.select_Room.Input_Invite_Rejected_Ok();
		Assert.True(Game.RunUntil(() => Array.FindIndex(join.select_Room.cls.column_Objs, c => c.activeSelf) >= 0, 60), "the room list went dead");
	}

	[Fact]
	public void A_Guests_Birthday_Arrives_In_Its_Fields()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();

		// Hosting by Quick Create, with a guest in the world.
		Game.HostRoom(mag);
		Game.AddGuest(mag);

		var birthday = mag.multi.world.method.common.guest.profile.birthday;
		Deliver(mag, birthday.day, "21", "guest");
		Deliver(mag, birthday.month, "7", "guest");
		Deliver(mag, birthday.year, "2004", "guest");
		var guest = mag.guest.guests.Single(g => g.name == "guest").account.birthday;
		Assert.Equal(new[] { 21, 7, 2004 }, new[] { guest.day, guest.month, guest.year });
	}

	[Fact]
	public void A_Joiner_Let_In_Appears_On_The_Hosts_Screen_Where_It_Starts()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		Game.HostRoom(mag);

		// A joiner asks in; the host menu's Invite Verify and Yes let it in; its requests come one by one.
		var single = mag.multi.world.method.single;
		Deliver(mag, single.invite_Verify, "Bob", "joiner");
		mag.multi.server.Menu(1);
		mag.multi.server.Menu__Input__Invite_Verify();
		mag.multi.server.Invite_Verify__Input__Confirm__Yes();
		Deliver(mag, single.data_Account_Send, "0¦¦¦¦¦Bob¦1¦2¦3¦2000", "joiner");
		Deliver(mag, single.data_Position_Request, string.Empty, "joiner");
		Deliver(mag, single.data_Dressing_Send, _Dressing.Id_To_String(mag.player.dressing_Id), "joiner");
		Deliver(mag, single.data_World_Start, string.Empty, "joiner");
		Host.Frames(30);
		Deliver(mag, single.init_Complete, string.Empty, "joiner");

		// The joiner starts on the sent tile's centre column (Player__Manager.Init__Second); its guest is there.
		string[] tile = File.ReadAllText(mag.data.File__Path__Player_Position(mag.data._key.id.auto_Save)).Split(',');
		float x = MyExtension.TPS(int.Parse(tile[0])) + mag.character.position.start_Up_Offset.x;
		Assert.Equal(x, mag.guest.guests.Single(g => g.name == "joiner").phy.position.world.x);
	}

	[Fact]
	public void An_Explosion_The_Host_Applies_Tumbles_And_Shakes_The_Guests()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		Game.HostRoom(mag);
		Game.AddGuest(mag);

		// A guest's explosion, as its request arrives: the host blows it up and sends it on to the others.
		PhotonNetwork.sentToOthers = new List<object[]>();
		Vector2 cell = mag.player.phy.position.tile + new Vector2(0, 2);
		Deliver(mag, mag.multi.world.method.client.explosion.range.request, cell.x + "¦" + cell.y + "¦0", "guest");
		Host.Frames(3);
		var explosion = mag.multi.world.method.server.client.explosion;
		Assert.Contains(PhotonNetwork.sentToOthers, p => (int)p[0] == explosion.player);
		Assert.Contains(PhotonNetwork.sentToOthers, p => (int)p[0] == explosion.camera_Shake);
	}

	[Fact]
	public void A_Host_Standing_Still_Sends_No_Moves_And_Walking_Sends_Them()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.Play();
		Game.HostRoom(mag);
		Game.AddGuest(mag);
		Host.Frames(120);

		// The moves are sent when they differ from the last frame's (Player__Manager.prev).
		PhotonNetwork.sentToOthers = new List<object[]>();
		Host.Frames(60);
		Assert.Empty(PhotonNetwork.sentToOthers);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Right_Objs[0]), 30));
		Assert.NotEmpty(PhotonNetwork.sentToOthers);
	}

	[Fact]
	public void Saving_With_No_Slot_Picked_Ends_Saved_And_The_Game_Goes_On()
	{
		Manager mag = Game.ToMain();
		int logged = Host.Exceptions;

		// The tutorial skipped, the menu opened, and in World's save screen OK with no slot picked.
		Assert.True(Host.Touch(Host.Path(mag.tutorial.cls.skip_Button_Obj), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.message.button_Yes), 0));
		Host.Frames(120);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Menu_Obj), 0));
		mag.ui.menu.world.Save();
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.button_Bottom), 0));

		string saved = mag.ui.menu.world.worlds._text.save.saved;
		Assert.True(Game.RunUntil(() => mag.main.state == _State.menu._world.save, 300), "the save did not end");
		Assert.Contains(mag.ui.note_Text_Labels, l => l.text == saved);
		Host.Frames(60);
		Assert.Equal(logged, Host.Exceptions);
	}
}
