using System;
using UnityEngine;
using Xunit;

// Multiplayer on the Photon stand-in and candy purchases on the billing stand-in, from the start: the title
// tapped into the gameplay scene, then the game's own screen methods as their buttons call them, with
// frames run for the callbacks that come on later frames.
public class MultiplayerTests
{
	[Fact]
	public void Quick_Create_Hosts_A_Room_That_The_Room_List_Shows_And_Joins()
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
		string room = Global.multiplayer.world.play.room_Name;
		Assert.Equal(Global.multiplayer.world.create.room.name, room);

		// The host leaves through its menu's disconnect; the room stays listed.
		mag.multi.server.Menu(1);
		mag.multi.Disconnect__Confirm();
		mag.multi.Disconnect__Confirm__Yes();
		Assert.True(Game.RunUntil(() => mag.multi.Term_Single_Mode() && mag.main.state == _State.gameplay.active, 120), "disconnect did not end");

		// Multiplayer, Join, Quick Join: once the lobby is joined the list shows the room with its world size.
		var join = mag.network.single.multiplayer.world.join;
		mag.network.single.Menu();
		mag.network.single.Multiplayer();
		join.Process();
		join.Process__Input__Quick_Join();
		var list = join.select_Room;
		int slot = -1;
		Assert.True(Game.RunUntil(() => (slot = Array.FindIndex(list.cls.column_Objs, c => c.activeSelf)) >= 0, 60), "no room listed");
		Assert.Equal(room, list.cls.column_Room_Name_Labels[slot].text);
		Assert.Equal(mag.tile.world_Size.width + "*" + mag.tile.world_Size.height, list.cls.column_World_Size_Labels[slot].text);

		// Its join button: the room is joined and the game waits for the host's answer.
		list.Input_Join(slot);
		Assert.Equal(_State.network.single._multiplayer.world.join.invite, mag.main.state);
		Assert.True(Game.RunUntil(() => PhotonNetwork.connectionStateDetailed == ClientState.Joined, 60), "the room was not joined");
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
}
