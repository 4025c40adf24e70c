using System;
using UnityEngine;
using Xunit;

// Multiplayer on the Photon stand-in and candy purchases on the billing stand-in, from the start: the title
// tapped into the gameplay scene, then the game's own screen methods as their buttons call them, with
// frames run for the callbacks that come on later frames.
public class MultiplayerTests
{
	[Fact]
	public void Quick_Create_Hosts_A_Room_That_Closes_When_The_Host_Leaves()
	{
		// The cloud as a new process finds it: no room an earlier test made.
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		int logged = Host.Exceptions;

		// The gameplay network button, Multiplayer, Create, Quick Create.
		mag.network.single.Menu();
		mag.network.single.Multiplayer();
		mag.network.single.multiplayer.world.create.Process();
		mag.network.single.multiplayer.world.create.Process__Input__Quick_Create();
		Assert.Equal(_State.network.single._multiplayer.world.create.process.quick_Create.creating, mag.main.state);
		Assert.True(Game.RunUntil(() => mag.multi.Term_Server_Mode(), 60), "quick create did not end hosting");
		Assert.True(mag.multi.Term_Multiplay_World());
		Assert.Equal(_State.gameplay.active, mag.main.state);
		string success = mag.network.single.multiplayer.world.create.configure._setting._text.create_Success;
		Assert.Contains(mag.ui.gameplay.message.text_Labels, l => l.text == success);
		Assert.Equal(Global.multiplayer.world.create.room.name, Global.multiplayer.world.play.room_Name);

		// The host, its last player, leaves through its menu's disconnect: Photon closes the room.
		mag.multi.server.Menu(1);
		mag.multi.Disconnect__Confirm();
		mag.multi.Disconnect__Confirm__Yes();
		Assert.True(Game.RunUntil(() => mag.multi.Term_Single_Mode() && mag.main.state == _State.gameplay.active, 120), "disconnect did not end");

		// Multiplayer, Join, Quick Join: once the lobby is joined the list says there is no room.
		var join = mag.network.single.multiplayer.world.join;
		mag.network.single.Menu();
		mag.network.single.Multiplayer();
		join.Process();
		join.Process__Input__Quick_Join();
		var list = join.select_Room;
		Assert.True(Game.RunUntil(() => Array.Exists(list.cls.message_Text_Labels, l => l.text == list._text.no_Room), 60), "the list did not end its search");
		Assert.DoesNotContain(list.cls.column_Objs, c => c.activeSelf);
		Assert.Equal(logged, Host.Exceptions);
	}

	[Fact]
	public void The_Lock_Button_Makes_A_Saved_Private_Room_Public()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		var create = mag.network.single.multiplayer.world.create;
		var room = Global.multiplayer.world.create.room;
		room.type = room._type._private;
		room.password = "1234";

		// Multiplayer, Create, Configure, the name's Next, the lock button, and Yes to the rules: the room is public.
		mag.network.single.Menu();
		mag.network.single.Multiplayer();
		create.Process();
		create.Process__Input__Configure();
		create.configure.Room_Name__Input__Button_Bottom();
		create.configure.Type__Input__Button_Lock();
		create.configure.Setting__Confirm__Input__Yes();
		Assert.True(Game.RunUntil(() => mag.multi.Term_Server_Mode() && mag.main.state == _State.gameplay.active, 60), "the room was not made");
		create.Process();
		Assert.Equal(room._type._public, room.type);
	}

	[Fact]
	public void A_Private_Room_Lists_A_Guest_Only_With_Its_Password()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		var room = Global.multiplayer.world.create.room;
		room.type = room._type._private;
		room.password = "1234";
		Game.HostRoom(mag);

		// A guest's join request with a wrong password is turned back; with the right one it waits for the host.
		var world = mag.multi.world;
		world.transfer.Send_Server(world.method.single.invite_Verify, "guest¦0000");
		Assert.Empty(mag.multi._name.invites);
		world.transfer.Send_Server(world.method.single.invite_Verify, "guest¦1234");
		Assert.Equal("guest", Assert.Single(mag.multi._name.invites).user_Name);
	}

	[Fact]
	public void Hosting_Five_Minutes_With_A_Guest_Completes_The_Multiplayer_Task()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		var task = _Task.tasks[_Task._id.multiplayer];

		// Five minutes of frames hosting alone count nothing.
		Game.HostRoom(mag);
		Host.Frames(18060);
		Assert.False(task.completed);

		// With a guest in the room they complete it, saved, and its reward gives 30 candies.
		Game.AddGuest(mag);
		Host.Frames(18060);
		Assert.True(task.completed);
		Assert.Equal(MyBehaviour.true_int, PlayerPrefs.GetInt(Global._data_Name.task.completed.multiplayer));
		UI__Menu__Task menu = mag.ui.menu.task;
		menu._Start();
		int slots = menu.cls.objs.Length;
		menu.Input_Page(_Task._id.multiplayer / slots);
		int candy = Global.currency.candy;
		menu.Input_Reward(_Task._id.multiplayer % slots);
		Assert.Equal(candy + 30, Global.currency.candy);
	}

	[Fact]
	public void A_Guests_Screens_Still_Open_After_An_Earlier_Guest_Leaves()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.ToMain();
		Network__Multiplayer multi = mag.multi;
		Game.HostRoom(mag);
		foreach (string name in new[] { "first", "second" })
		{
			// A guest joins and its profile reply comes (not logged in).
			Game.AddGuest(mag, name);
			mag.guest.Account__Common(name, false, string.Empty, mag.account.DateTime__System_To_MySql(), Global.account.portrait, string.Empty);
		}

		// The second guest's profile is open when the first leaves, so its index is past the list's end.
		multi.guest_Profile.select = 1;
		multi.guest_Profile._Start();
		mag.guest.Remove("first");
		multi.guest_Profile.Input__Detail();
		Assert.Equal(_State.network.multiplayer.common.menu.guest_Detail, mag.main.state);
		multi.guest_Detail.Back();
		multi.guest_Profile.Input__Give_Candy();
		multi.give_Candy_Confirm._Start();
		Assert.Equal(_State.network.multiplayer.common.menu.give_Candy.confirm, mag.main.state);
		int logged = Host.Exceptions;
		Host.Frames(30);
		Assert.Equal(logged, Host.Exceptions);
	}

	[Fact]
	public void Candy_Packs_Are_Given_Only_For_A_Purchase_Billing_Reports()
	{
		// Billing as a new process finds it, with one pack (the second) paid by this test's own call.
		GoogleIAB.Reset();
		GoogleIAB.SetTestPurchase(Iap._product._id._2, "1.00");
		Manager mag = Game.ToMain();
		UI__Menu__Get_Candy shop = mag.ui.menu.get_Candy;
		int candy = Global.currency.candy;

		// The candy button opens the shop; an unpaid pack gives nothing.
		shop._Start(shop.states.gameplay);
		shop.Input(0);
		Host.Frames(5);
		Assert.Equal(candy, Global.currency.candy);

		shop.Input(1);
		Host.Frames(5);
		Assert.Equal(candy + shop.candys.packs[1], Global.currency.candy);
	}

	[Fact]
	public void A_Host_Over_The_Object_Limit_Tells_Its_Guests_Which_Object_It_Removes()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.Play();
		int logged = Host.Exceptions;
		Game.HostRoom(mag);
		Game.AddGuest(mag);

		// One ball more than the limit, off the screen: the host removes the oldest and sends its removal on.
		int kind = _Objects.id._object.ball.red;
		for (int i = 0; i <= mag.objects.number_Limit; i++) mag.objects.Add(kind, mag.player.phy.position.tile + new Vector2(40, 5));
		PhotonNetwork.sentToOthers = new System.Collections.Generic.List<object[]>();
		Host.Frames(5);
		Assert.Equal(mag.objects.number_Limit, mag.objects.kinds[kind].objects.Count);
		int remove = mag.multi.world.method.server.client.objects.remove;
		Assert.Contains(PhotonNetwork.sentToOthers, p => (int)p[0] == remove && (string)p[2] == kind + "¦0");
		Assert.Equal(logged, Host.Exceptions);
	}
}
