using UnityEngine;
using Xunit;

// What a phone's user gives the game besides taps: text typed into the on-screen keyboard, and a finger
// moved across the screen.
public class InputTests
{
	[Fact]
	public void A_Name_Typed_In_The_Profile_Is_Shown_And_Kept()
	{
		Manager mag = Game.Play();
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Menu_Obj), 0));
		int profile = mag.ui.menu.Button__To__Button_Id(mag.ui.menu.button_1_Button_Objs, mag.ui.menu.main._main.button._id.profile);
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.button_1_Button_Objs[profile]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.profile.cls.name_Input_Root), 0));
		Assert.Equal(_State.menu.profile_Keyboard, mag.main.state);

		Assert.True(Host.Type("Alice"));

		Assert.NotEqual(_State.menu.profile_Keyboard, mag.main.state);
		Assert.Equal("Alice", mag.ui.menu.profile.cls.name_Label.text);
		Assert.Equal("Alice", PlayerPrefs.GetString(Global._data_Name.account.user_Name));
	}

	[Fact]
	public void A_Drag_Over_The_World_Paints_A_Row_Of_Cells()
	{
		Manager mag = Game.Play();
		// With no toolbar slot selected a stroke clears every cell it crosses, so the next one starts on
		// an empty cell and adds its tile to each cell it crosses.
		Host.Drag(200, 360, 1000, 360, 40);
		// An empty toolbar slot opens the tile menu; the first item goes into that slot and is selected.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.toolbar.slot_Objs[0]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.tile.item_Slot_Objs[0]), 0));
		Assert.Equal(_State.gameplay.active, mag.main.state);
		int id = mag.ui.gameplay.toolbar.slots[mag.ui.gameplay.toolbar.slot.id.select].tile_id, depth = _Tile.tiles[id].depth;
		int w = mag.tile.world_Size.width, h = mag.tile.world_Size.height;
		var before = new bool[w, h];
		for (int x = 0; x < w; x++) for (int y = 0; y < h; y++) before[x, y] = mag.tile.tiles[x, y, depth].exist;

		Host.Drag(200, 360, 1000, 360, 40);

		int changed = 0, row = -1, last = -1;
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++)
				if (before[x, y] != mag.tile.tiles[x, y, depth].exist)
				{
					Assert.Equal(id, mag.tile.tiles[x, y, depth].id);
					if (row < 0) row = y;
					Assert.Equal(row, y);
					if (last >= 0) Assert.Equal(last + 1, x);
					last = x;
					changed++;
				}
		Assert.True(changed >= 5, changed + " cells painted");
	}
}
