using UnityEngine;
using Xunit;

// Two fingers and a tap at a point on a control, from the start (Game: Init -> Title -> Main): Down kept
// pressed while Action is tapped picks up a ball put down where the player stands, and the taiko counts a
// tap on its collider by where the screen is touched.
public class FingerTests
{
	[Fact]
	public void Down_Kept_Pressed_While_Action_Is_Tapped_Picks_Up_A_Ball()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		var g = mag.ui.gameplay;

		// The flower the world may grow where the player stands is erased first (a flower is picked before
		// an object), then a ball is put down there.
		Vector2 cell = mag.player.phy.position.tile;
		g.toolbar.Eraser();
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		Game.Put(mag, _Tile.id.factory.ball.red, cell);
		Objects__Main ball = Assert.Single(mag.objects.kinds[_Objects.id._object.ball.red].objects);

		// One finger on Down squats; a second finger's tap on Action picks the ball up.
		string down = Host.Path(g.button_Down_Objs[0]);
		Assert.True(Host.Press(down));
		Host.Frames(5);
		Assert.True(Host.Touch(Host.Path(g.button_Action), 0));
		Assert.Same(ball, mag.player.objects.cls);
		Assert.Equal(mag.objects.__state._id.carry, ball.state);
		Assert.True(Host.Release(down));
		Assert.False(mag.input._down.keep);
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void The_Taiko_Counts_A_Tap_By_Where_Its_Drum_Is_Touched()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		int id = _Tile.id.japanese._object.taiko.standard.red_Orange_Red;

		// The drum put down where the player stands; Up seats the player at it and opens its panel.
		Game.Put(mag, id, mag.player.phy.position.tile);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 0));
		UI__Gameplay__Taiko taiko = mag.ui.gameplay.taiko;
		Assert.True(taiko.Term_Active(), "the taiko did not open");

		// Its middle sits below the screen's bottom edge (0,-76 in the game's 214x120 units): a tap at the
		// bottom centre strikes the centre, one 60 above the middle the rim, one high up nothing.
		string drum = Host.Path(taiko.cls.Collider_Obj);
		var dong = _Sound._audio[_Sound._id.se.taiko.dong].audios;
		var ka = _Sound._audio[_Sound._id.se.taiko.ka].audios;
		Assert.True(Host.Touch(drum, 640, 40, 0));
		Assert.Single(dong);
		Assert.Empty(ka);
		Assert.True(Host.Touch(drum, 640, 264, 0));
		Assert.Single(dong);
		Assert.Single(ka);
		Assert.True(Host.Touch(drum, 640, 600, 0));
		Assert.Single(dong);
		Assert.Single(ka);
		Assert.Equal(ex, Host.Exceptions);
	}
}
