using UnityEngine;
using Xunit;

// The tile table's collider columns from the start (Game: Init -> Title -> Main): a brick wall stops the
// player walking into it; a wooden platform holds him when he comes down on it, and Down kept while Jump is
// tapped drops him through it; a dash slide down a block's face onto the world's floor ends there.
public class ColliderTests
{
	[Fact]
	public void A_Brick_Wall_Stops_The_Player_And_A_Platform_Holds_Him_Until_Down_And_Jump()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		var g = mag.ui.gameplay;
		Vector2 cell = mag.player.phy.position.tile;

		// A wall two cells high, two cells to his left (where the ground drops away): held Left brings him
		// up to it, not past it.
		Game.Put(mag, _Tile.id.village.brick.standard.grey.solid, cell + new Vector2(-2, 0));
		Game.Put(mag, _Tile.id.village.brick.standard.grey.solid, cell + new Vector2(-2, 1));
		Assert.True(Host.Touch(Host.Path(g.button_Left_Objs[0]), 120));
		Assert.Equal(cell + new Vector2(-1, 0), mag.player.phy.position.tile);

		// A platform three cells above him: he jumps, flies above it, lets go and lands on it.
		cell = mag.player.phy.position.tile;
		Game.Put(mag, _Tile.id.nature.element.wood.a.single.brown_B.platform, cell + new Vector2(0, 3));
		Assert.True(Host.Touch(Host.Path(g.button_Jump), 0));
		Host.Frames(10);
		Assert.True(Host.Touch(Host.Path(g.button_Jump), 60));
		Assert.True(Game.RunUntil(() => mag.player.phy.contact.bottom, 300), "he did not land");
		Assert.Equal(cell.y + 4, mag.player.phy.position.tile.y);
		Assert.True(mag.player.phy.contact.platform);

		// Down kept while Jump is tapped: he drops through it to the ground.
		string down = Host.Path(g.button_Down_Objs[0]);
		Assert.True(Host.Press(down));
		Assert.True(Host.Touch(Host.Path(g.button_Jump), 0));
		Host.Frames(100);
		Assert.True(Host.Release(down));
		Assert.True(Game.RunUntil(() => mag.player.phy.contact.bottom, 300), "he did not land");
		Assert.Equal(cell.y, mag.player.phy.position.tile.y);
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void A_Stair_Takes_The_Player_Up_And_Back_Down()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		Vector2 cell = mag.player.phy.position.tile;
		for (int i = 0; i < 3; i++) { Game.Put(mag, _Tile.id.nature.element.land.slope.grass.light.stair.left, cell + new Vector2(0, i)); }

		Assert.True(Host.Touch(Host.Path(g.button_Up_Objs[0]), 160));
		Assert.Equal(cell + new Vector2(0, 3), mag.player.phy.position.tile);
		// Down takes him back only through the stair's pass-through top.
		Assert.True(Host.Touch(Host.Path(g.button_Down_Objs[0]), 200));
		Assert.Equal(cell, mag.player.phy.position.tile);
	}

	[Fact]
	public void A_Ladder_Climb_Ends_Standing_On_The_Platform_In_Its_Top_Cell()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		Vector2 cell = mag.player.phy.position.tile;
		for (int i = 0; i < 3; i++) { Game.Put(mag, _Tile.id.workshop.ladder.a.brown_B, cell + new Vector2(0, i)); }
		Game.Put(mag, _Tile.id.nature.element.wood.a.single.brown_B.platform, cell + new Vector2(0, 2));

		Assert.True(Host.Touch(Host.Path(g.button_Up_Objs[0]), 200));
		Host.Frames(60);
		Assert.Equal(cell + new Vector2(0, 3), mag.player.phy.position.tile);
		Assert.True(mag.player.phy.contact.platform);
	}

	[Fact]
	public void A_Left_Conveyor_Under_The_Player_Carries_Him_Left()
	{
		Manager mag = Game.Play();
		Vector2 cell = mag.player.phy.position.tile;
		// The belt takes the ground's cell; he stands on its top and it runs from the start.
		Game.Put(mag, _Tile.id.factory.conveyor.a.left, cell + new Vector2(0, -1));
		Assert.True(Game.RunUntil(() => mag.player.phy.position.tile.x == cell.x - 1, 120), "the belt did not carry him");
		Assert.Equal(cell.y, mag.player.phy.position.tile.y);
	}

	[Fact]
	public void A_Slide_Land_Tile_Holds_The_Player_When_He_Comes_Down_On_It()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		Vector2 cell = mag.player.phy.position.tile;
		// Its row names slide._1.outside.bottom.left, so that collider is on: its top holds him.
		Game.Put(mag, _Tile.id.nature.element.land.slide.grass.light._1.outside.bottom.left, cell + new Vector2(0, 3));
		Assert.True(Host.Touch(Host.Path(g.button_Jump), 0));
		Host.Frames(10);
		Assert.True(Host.Touch(Host.Path(g.button_Jump), 60));
		Assert.True(Game.RunUntil(() => mag.player.phy.contact.bottom, 300), "he did not land");
		Assert.Equal(cell.y + 4, mag.player.phy.position.tile.y);
	}

	[Fact]
	public void A_Dash_Slide_Down_A_Block_Face_Onto_The_World_Floor_Ends_There()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions, x = (int)mag.player.phy.position.tile.x, solid = _Tile.id.village.brick.standard.grey.solid;
		// On the world's cleared bottom rows: bricks, two high but for the left end, where a slide land tile's
		// round edge (slide._1.outside.bottom.left) tops the bottom brick; the player stands on the right.
		for (int i = -3; i <= 8; i++)
			for (int j = 0; j < 7; j++) { mag.tile.change.Remove(new Vector2(x + i, j), _Tile.tiles[solid].depth); mag.tile.change.Remove(new Vector2(x + i, j), _Tile.depth.front); }
		for (int i = 0; i <= 6; i++) { Game.Put(mag, solid, new Vector2(x + i, 0)); if (i > 0) Game.Put(mag, solid, new Vector2(x + i, 1)); }
		Game.Put(mag, _Tile.id.nature.element.land.slide.grass.light._1.outside.bottom.left, new Vector2(x, 1));
		mag.player.phy.position.world = MyExtension.TPS(new Vector2(x + 5.5f, 2));
		Assert.True(Game.RunUntil(() => mag.player.phy.contact.bottom, 200), "he did not land");
		Host.Frames(10);

		// Left tapped, then kept: a dash, slid round the edge and down the bottom brick's left face to the floor.
		string left = Host.Path(mag.ui.gameplay.button_Left_Objs[0]);
		Assert.True(Host.Touch(left, 2));
		Host.Frames(2);
		Assert.True(Host.Press(left));
		Host.Frames(40);
		Assert.True(Host.Release(left));
		Assert.Equal(0, mag.player.phy.position.tile.y);
		Assert.False(mag.character.state.term.standard.Dash_Slide(mag.player.state));
		Assert.Equal(ex, Host.Exceptions);
	}
}
