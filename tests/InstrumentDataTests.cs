using UnityEngine;
using Xunit;

// The tile table's instrument rows from the start (Game: Init -> Title -> Main): a side piano is played
// from the chair beside it.
public class InstrumentDataTests
{
	[Fact]
	public void A_Side_Piano_Starts_From_The_Chair_Beside_It()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;

		// The piano chair where the player stands; on the side the player faces, a side piano two cells tall,
		// its top cell one row above the player's.
		Vector2 cell = mag.player.phy.position.tile;
		int direction = mag.player.phy.direction;
		Game.Put(mag, _Tile.id.stage.piano.chair_Black, cell);
		Game.Put(mag, _Tile.id.stage.piano.standard.black.right, cell + new Vector2(direction, 1));

		// Up on the control: the player sits facing the piano and plays it from the side; C4 sounds.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		Assert.Equal(mag.character.state._id.piano.side.idle, mag.player.state);
		Assert.Equal(direction, mag.player.phy.direction);
		UI__Gameplay__Piano piano = mag.ui.gameplay.piano;
		Assert.True(piano.Term_Active(), "the piano panel did not open");
		int c4 = _Sound._id.se.piano.self.c_4;
		Assert.True(Host.Touch(Host.Path(piano.cls.key_White_Objs[piano._keyboard.id.white.c]), 0));
		Assert.Single(_Sound._audio[c4].audios);
		Assert.Equal(mag.character.state._id.piano.side._2, mag.player.state);
		Host.Frames(60);
		Assert.True(piano.Term_Active(), "the piano stopped");
		Assert.Equal(ex, Host.Exceptions);
	}
}
