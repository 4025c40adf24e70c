using UnityEngine;
using Xunit;

// The language page and tile edit as the player reaches them: the game started as Main starts it
// (Game), the title tapped into the gameplay scene, then each screen's own inputs.
public class ScreensTests
{
	[Fact]
	public void Language_Page_Sets_Saves_And_Reloads_The_Language()
	{
		Manager mag = Game.ToMain();
		UI__Menu__Setting__Language page = mag.ui.menu.setting.language;
		string title_English = mag.ui.menu.setting.__update._text.title;

		page._Start();
		Assert.Equal(_State.menu._setting.language, mag.main.state);

		// Korean is on the page its id falls on: the page opens on English's, the first.
		int korean = _Language.type.korean.id;
		int per_Page = page.cls.button_Objs.Length;
		page.Input_Page(korean / per_Page);
		page.Input_Button(korean % per_Page);

		Assert.Equal(korean, Global.setting.language);
		Assert.Equal(_Language.type.korean.data_Name, PlayerPrefs.GetString(Global._data_Name.setting.language));
		// The texts were read again from the table's Korean column.
		Assert.NotEqual(title_English, mag.ui.menu.setting.__update._text.title);

		// The next start reads the saved name back.
		Global.setting.language = _Language.type.english.id;
		Global.Data__Load__Language();
		Assert.Equal(korean, Global.setting.language);
	}

	[Fact]
	public void Tile_Edit_Moves_A_Selected_Block()
	{
		Manager mag = Game.ToMain();
		UI__Gameplay__Tile_Edit edit = mag.ui.gameplay.tile_Edit;

		// A 2x1 block of a one-cell tile, put down as painting does.
		// Touches land on cell centres: the first cell, the one right of it, three rows above it.
		int id = _Tile.id.park.playground.orange_B.block;
		int depth = _Tile.tiles[id].depth;
		float c = _Tile.pixel_Size / 2f;
		Vector2 touch_A = new Vector2(c, c), touch_Right = new Vector2(c + _Tile.pixel_Size, c), touch_Up = new Vector2(c, c + 3 * _Tile.pixel_Size);
		Vector2 a = mag.converter.Position__Input__To__Tile_World(touch_A);
		int x = (int)a.x, y = (int)a.y;
		Vector2 right = mag.converter.Position__Input__To__Tile_World(touch_Right);
		Vector2 up = mag.converter.Position__Input__To__Tile_World(touch_Up);
		for (int i = 0; i < 2; i++)
		{
			Vector2 cell = new Vector2((x + i) % mag.tile.world_Size.width, y);
			if (mag.tile.tiles[(int)cell.x, y, depth].exist) mag.tile.change.Remove(cell, depth);
			mag.tile.change.Add(cell, id);
		}
		for (int i = 0; i < 2; i++)
			if (mag.tile.tiles[((int)up.x + i) % mag.tile.world_Size.width, (int)up.y, depth].exist)
				mag.tile.change.Remove(new Vector2(((int)up.x + i) % mag.tile.world_Size.width, up.y), depth);

		edit._Start();
		Assert.Equal(_State.gameplay.tile_Edit, mag.main.state);

		// Select from the first cell to the second, choose move, drag three rows up, OK.
		edit.Input__Began(touch_A, Vector2.zero);
		edit.Input__Ended(touch_Right, Vector2.zero);
		edit.Move__Input();
		edit.Input__Began(touch_A, Vector2.zero);
		edit.Input__Ended(touch_Up, Vector2.zero);
		edit.Input__Ok();

		Assert.Equal(right.x, (x + 1) % mag.tile.world_Size.width);
		Assert.False(mag.tile.tiles[x, y, depth].exist);
		Assert.False(mag.tile.tiles[(int)right.x, y, depth].exist);
		Assert.Equal(id, mag.tile.tiles[(int)up.x, (int)up.y, depth].id);
		Assert.Equal(id, mag.tile.tiles[((int)up.x + 1) % mag.tile.world_Size.width, (int)up.y, depth].id);

		// Return takes the whole move back.
		edit.Return__Input();
		Assert.Equal(id, mag.tile.tiles[x, y, depth].id);
		Assert.False(mag.tile.tiles[(int)up.x, (int)up.y, depth].exist);
	}

	[Fact]
	public void A_Letter_Tile_Picked_In_The_Tile_Menu_Takes_The_Typed_Letter()
	{
		Manager mag = Game.ToMain();
		var menu = mag.ui.menu.tile;
		// The letter category's first tile, tapped on its page of the main list, opens the keyboard.
		int id = _Tile.slot_Types[_Tile.slot_Type.text._string].slot.id[0];
		menu.item.select_Id = id;
		menu._Start(0);
		menu.Item__Input__Set(0);
		Assert.Equal(_State.menu._tile.keyboard, mag.main.state);

		Assert.True(Host.Type("Abc"));
		Host.Frames(2);
		Assert.NotEqual(_State.menu._tile.keyboard, mag.main.state);
		Assert.Equal(id, mag.ui.gameplay.toolbar.slots[0].tile_id);
		Assert.Equal("A", mag.ui.gameplay.toolbar.slots[0]._string);
	}
}
