using UnityEngine;
using Xunit;

// Where the scene placed things, as the game's code reads them back: a screen tap on the world picks the cell the
// display grid shows there, and a tap on a slider's bar reads where the bar sits.
public class PlacementTests
{
	static Manager Played()
	{
		Game.ToTitle();
		Manager mag = Game.Gameplay();
		Assert.True(Host.Touch(Host.Path(mag.tutorial.cls.skip_Button_Obj), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.message.button_Yes), 0));
		Assert.True(Game.RunUntil(() => mag.main.state == _State.gameplay.active && mag.player.phy.contact.bottom, 600), "the tutorial was not skipped");
		return mag;
	}

	// The screen point of a UI position, through the UI camera the input code maps it back with.
	static Vector2 Screen_Point(Manager mag, float x, float y)
	{
		float scale = Screen.width / (_Screen.width * mag.camera.cameras[mag.camera._id.ui].orthographicSize);
		return new Vector2(Screen.width / 2f + x * scale, Screen.height / 2f + y * scale);
	}

	[Fact]
	public void A_Tap_One_Tile_Right_Of_The_Player_Puts_The_Tile_There()
	{
		Manager mag = Played();
		// An empty toolbar slot opens the tile menu; its first item goes into the slot.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.toolbar.slot_Objs[0]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.tile.item_Slot_Objs[0]), 0));
		Host.Frames(30);
		int id = mag.ui.gameplay.toolbar.slots[mag.ui.gameplay.toolbar.slot.id.select].tile_id;
		int depth = _Tile.tiles[id].depth;
		int x = (int)mag.player.phy.position.tile.x, y = (int)mag.player.phy.position.tile.y;
		// the player's row, or the one above where plants stand on both sides
		int side = 1, up = 0;
		while (mag.tile.tiles[x + side, y + up, depth].exist && up < 3) { side = -side; if (side == 1) up++; }
		Assert.False(mag.tile.tiles[x + side, y + up, depth].exist);

		// The middle of the next cell: the player is drawn at its offset inside the grid's centre cell.
		Vector2 p = Screen_Point(mag, (side + 0.5f) * _Tile.pixel_Size - MyExtension.PosX(mag.player.root) - MyExtension.PosX(mag.camera.position_Obj),
			(up + 0.5f) * _Tile.pixel_Size - MyExtension.PosY(mag.player.root) - MyExtension.PosY(mag.camera.position_Obj));
		Host.Touch(p.x, p.y, 0);
		Host.Frames(2);

		Assert.True(mag.tile.tiles[x + side, y + up, depth].exist, "no tile beside the player");
		Assert.Equal(id, mag.tile.tiles[x + side, y + up, depth].id);
		// the tile's sound played on the kept sound players
		Assert.True(_Sound._root != null, "the sound players are gone");
	}

	[Fact]
	public void The_Music_Slider_Tapped_At_Its_Middle_Gives_A_Middle_Value_And_Slides_To_Zero()
	{
		Manager mag = Played();
		mag.ui.menu.setting.Main_();
		mag.ui.menu.setting.Setting_Sound();
		Assert.Equal(_State.menu._setting.sound, mag.main.state);

		Assert.True(Host.Touch(Host.Path(mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.music]), 0));
		Host.Frames(2);

		int music = PlayerPrefs.GetInt("Setting_Volume_Music", -1);
		Assert.InRange(music, 4, 6);
		Assert.Equal(music, Global.setting.sound.volume.music);

		// Slid from the bar to the screen's left edge, it goes down to 0.
		Assert.True(Host.Drag(Host.Path(mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.music]), 0, Screen.height / 2f, 20));
		Host.Frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("Setting_Volume_Music", -1));
	}
}
