using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The in-world instrument and tool from the start (Game: Init -> Title -> Main): a piano put down with the tile
// menu is played through its own panel (a key stops the note it started, whatever octave is held at its
// release), and the camera writes its photo and shows it in the photo menu.
public class ToolsTests
{
	[Fact]
	public void A_Piano_Put_Down_Is_Played_From_Its_Panel()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;

		// The piano goes into the toolbar from the tile menu and is put down where the player stands.
		int id = _Tile.id.stage.piano.standard_Black_Front;
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, id, cell);
		Assert.Equal(id, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.tiles[id].depth].id);

		// Up on the control: the player sits at the piano and its panel opens.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		UI__Gameplay__Piano piano = mag.ui.gameplay.piano;
		Assert.Equal(mag.character.state._id.piano.front.idle, mag.player.state);
		Assert.True(piano.Term_Active(), "the piano panel did not open");

		// A touch on the panel's C key plays C4, moves the hands and sends a musical note; its release
		// fades the note out.
		int c4 = _Sound._id.se.piano.self.c_4;
		Assert.Empty(_Sound._audio[c4].audios);
		Assert.True(Host.Touch(Host.Path(piano.cls.key_White_Objs[piano._keyboard.id.white.c]), 0));
		Assert.Single(_Sound._audio[c4].audios);
		Assert.True(_Sound._audio[c4].audios[0].fade.is_Fade, "the released key did not stop its note");
		Assert.Equal(mag.character.state._id.piano.front._2, mag.player.state);
		Assert.Contains(mag.effect.effects, e => e.active && e.effect_Id == mag.effect._id.instrument.musical_Note);
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void A_Piano_Key_Let_Go_After_The_Octave_Button_Stops_Its_Own_Note()
	{
		Manager mag = Game.Play();
		Game.Put(mag, _Tile.id.stage.piano.standard_Black_Front, mag.player.phy.position.tile);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		UI__Gameplay__Piano piano = mag.ui.gameplay.piano;

		// The upper octave held, C pressed (C5), the octave let go, then C let go: C5 fades out.
		string upper = Host.Path(piano.cls.button_Upper_Obj), c = Host.Path(piano.cls.key_White_Objs[piano._keyboard.id.white.c]);
		Assert.True(Host.Press(upper) && Host.Press(c));
		var c5 = Assert.Single(_Sound._audio[_Sound._id.se.piano.self.c_5].audios);
		Assert.True(Host.Release(upper) && Host.Release(c));
		Assert.True(c5.fade.is_Fade, "the C5 note kept sounding");
	}

	[Fact]
	public void The_Camera_Writes_A_Photo_And_Shows_It()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		UI__Gameplay__Photo photo = mag.ui.gameplay.photo;

		// The storage panel's camera button: the snapshot is written as a PNG and the photo menu shows it.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Root), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Take_Photo_Obj), 0));
		Assert.True(Game.RunUntil(() => photo.menu_Cls != null, 200), "the photo menu did not open");
		string folder = Path.Combine(Game.Data, "Temporary", "Photo");
		string png = Assert.Single(Directory.GetFiles(folder, "*.png"));
		byte[] bytes = File.ReadAllBytes(png);
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, bytes.Take(4));
		Assert.Equal(photo._texture.size.standard, (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19]);
		Assert.Same(photo.texture2D_Standard, photo.menu_Cls.texture.mainTexture);

		// Closing the menu deletes the photo and goes back to play.
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.close__Root), 0));
		Assert.False(Directory.Exists(folder));
		Assert.Equal(_State.gameplay.active, mag.main.state);
		Assert.Equal(ex, Host.Exceptions);
	}
}
