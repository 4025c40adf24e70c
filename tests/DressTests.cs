using System.IO;
using UnityEngine;
using Xunit;

// Dressing from the start (Game: Init -> Title -> Main): the dressing button opens the menu, a free hat
// is picked on the hat page, the close button puts it on the player and saves it, and the scene loaded
// again reads it back from the save; an umbrella opened with Up and Action shows open on the handheld button.
public class DressTests
{
	[Fact]
	public void A_Hat_Picked_In_The_Dressing_Menu_Is_Worn_Saved_And_Loaded_Again()
	{
		Manager mag = Game.Play();
		int errors = Host.Exceptions;
		UI__Menu__Dressing menu = mag.ui.menu.dressing;
		int hat = _Dressing._type.hat;
		int old_Hat = mag.player.dressing_Id[hat];

		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.toolbar.button_Dressing_Obj), 0));
		Assert.Equal(_State.menu.dressing, mag.main.state);
		Assert.True(Host.Touch(Host.Path(menu.type_Slot_Objs[menu._type._page.shape][menu._type._id.shape.hat]), 0));
		Assert.Equal(hat, menu._type.main);

		// The first slot of the page that is neither worn, a group, nor locked.
		int slot = -1, id = -1;
		for (int i = 0; i < menu.item.slot_Number && slot < 0; i++)
		{
			int j = _Dressing.slot_Types[hat][0].id[(menu.item.page.select - 1) * menu.item.slot_Number + i];
			if (j != old_Hat && !_Dressing._commons[hat][j].expand.enable && _Dressing._commons[hat][j].unlock) { slot = i; id = j; }
		}
		Assert.True(slot >= 0, "no free hat on the page");
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Roots[slot]), 0));
		Assert.Equal(id, menu.dressing_Id[hat]);
		Assert.Equal(old_Hat, mag.player.dressing_Id[hat]);

		Assert.True(Host.Touch(Host.Path(mag.ui.menu.close__Root), 0));
		Assert.Equal(_State.gameplay.active, mag.main.state);
		Assert.Equal(id, mag.player.dressing_Id[hat]);
		Assert.Contains(_Dressing.data_Keys[hat] + ":" + _Dressing._commons[hat][id].data_Name, File.ReadAllText(mag.data.File__Path__Dressing(mag.data._key.id.auto_Save)));

		Host.Load("Main");
		Manager loaded = Game.Gameplay();
		Assert.Equal(id, loaded.player.dressing_Id[hat]);
		Assert.Equal(errors, Host.Exceptions);
	}

	[Fact]
	public void The_Umbrella_Opened_With_Up_And_Action_Shows_Open_On_The_Handheld_Button()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		mag.player.Handheld__Change(_Dressing._id.handheld.umberlla.close.red);
		Assert.Equal("Dressing_Slot_Umberlla_Close_Back", g.toolbar.button__Handheld__Cls.handheld.sprites[0].spriteName);

		string up = Host.Path(g.button_Up_Objs[0]);
		Assert.True(Host.Press(up));
		Host.Frames(5);
		Assert.True(Host.Touch(Host.Path(g.button_Action), 0));
		Host.Frames(60);
		Assert.True(Host.Release(up));
		Assert.Equal(_Dressing._id.handheld.umberlla.open.red, mag.player.dressing_Id[_Dressing._type.handheld]);
		Assert.Equal("Dressing_Slot_Umberlla_Open_Back", g.toolbar.button__Handheld__Cls.handheld.sprites[0].spriteName);
	}
}
