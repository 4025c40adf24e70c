using UnityEngine;
using Xunit;

// The core play from the start (Game: Init -> Title -> Main): the player walks on the move control, and a tile
// chosen in the tile menu is put into the world and read back from the auto save when the world loads again; a
// yellow bud picked from the ground shows yellow petals in hand; a flower in hand goes into an empty pot, and
// stays in hand when Up and Action meet a potted one; a mug in hand goes down facing the player; Action beside a
// car switches its light; a bicycle put down shows its wheel net faint; an animal put down and erased stays gone
// when the world loads again; a swing left moving sounds once at each of its sound steps.
public class PlayTests
{
	[Fact]
	public void Holding_The_Right_Control_Walks_The_Player_Right()
	{
		Game.ToTitle();
		Manager mag = Game.Gameplay();
		Assert.True(Game.RunUntil(() => mag.player.phy.contact.bottom, 600), "the player does not land on the ground");
		GameObject right = mag.ui.gameplay.button_Right_Objs[0];
		float x = mag.player.phy.position.world.x;

		Assert.True(Host.Touch(Host.Path(right), 30));

		Assert.Equal(mag.input.directions.right, mag.player.phy.direction);
		Assert.True(mag.player.phy.position.world.x > x, "the player did not move right");
	}

	[Fact]
	public void A_Tile_Put_Down_Is_Auto_Saved_And_Loaded_With_The_World()
	{
		Game.ToTitle();
		Manager mag = Game.Gameplay();
		// A first start runs the tutorial, and the saved world is loaded only once it is over: skip it.
		mag.tutorial.Input__Skip__Confirm__Yes();

		// An empty toolbar slot opens the tile menu; the first item goes into that slot and is selected.
		mag.ui.menu.tile._Start(0);
		mag.ui.menu.tile.Item__Input__Set(0);
		Assert.Equal(_State.gameplay.active, mag.main.state);
		int id = mag.ui.gameplay.toolbar.slots[mag.ui.gameplay.toolbar.slot.id.select].tile_id;
		int depth = _Tile.tiles[id].depth;

		// A touch on an empty cell of the sky, as the world tap passes it on.
		int x = (int)mag.player.phy.position.tile.x, y = mag.tile.world_Size.height - 2;
		Vector2 cell = new Vector2(x, y);
		Assert.False(mag.tile.tiles[x, y, depth].exist);
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		Assert.Equal(id, mag.tile.tiles[x, y, depth].id);
		Assert.True(mag.tile.tiles[x, y, depth].exist);

		// The frame's writer puts it in the auto save; the scene loaded again reads it back.
		Host.Frames(2);
		Host.Load("Main");
		Manager loaded = Game.Gameplay();
		Assert.NotSame(mag, loaded);
		Assert.Equal(id, loaded.tile.tiles[x, y, depth].id);
		Assert.True(loaded.tile.tiles[x, y, depth].exist);
	}

	[Fact]
	public void The_Hiding_Armoire_Closes_Its_Door_On_The_Hidden_Player()
	{
		Manager mag = Game.Play();
		// The armoire (2 cells wide) is put where the player stands, on the side he faces (a flower there removed).
		Vector2 cell = mag.player.phy.position.tile, left = cell + new Vector2(-1, 0);
		int id = _Tile.id.home.furniture.b.armoire.hide.brown_B, depth = _Tile.tiles[id].depth;
		mag.tile.change.Remove(cell, depth);
		mag.tile.change.Remove(left, depth);
		Game.Put(mag, id, left);
		Tile__Manager.Tile armoire = mag.tile.tiles[(int)left.x, (int)left.y, depth];
		Assert.Equal(id, armoire.id);

		// Action opens its door, Up climbs in; once hidden, the door is shut behind him.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Action), 3));
		Host.Frames(30);
		Assert.Equal(MyBehaviour.on, armoire.toggle.state);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 3));
		Assert.True(Game.RunUntil(() => mag.player.state == mag.character.state._id.hide.hidden, 120), "the player did not hide");
		Host.Frames(10);
		Assert.Equal(MyBehaviour.off, armoire.toggle.state);
		Assert.Equal(mag.character.state._id.hide.hidden, mag.player.state);
	}

	[Fact]
	public void Down_Kept_While_Action_Is_Tapped_Picks_The_Flower_Out_Of_A_Pot()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		// The pot with a flower from the tile menu, where the player stands; the converter hands the flower
		// over and leaves the empty pot.
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, _Tile.id.home.garden.potting._orange_A.flower.single.yellow, cell);
		Kept_While_Action_Is_Tapped(g, g.button_Down_Objs[0]);
		Assert.False(mag.player.Term__Handheld__Empty());
		Assert.Equal(_Tile.id.home.garden.potting.orange_A, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.depth.front].id);
	}

	[Fact]
	public void A_Yellow_Bud_Picked_From_The_Ground_Shows_Yellow_Petals_In_Hand()
	{
		Manager mag = Game.Play();
		Game.Put(mag, _Tile.id.nature._object.flower.step_1.yellow, mag.player.phy.position.tile);
		Kept_While_Action_Is_Tapped(mag.ui.gameplay, mag.ui.gameplay.button_Down_Objs[0]);
		Host.Frames(30);
		Assert.Equal(_Dressing._id.handheld.flower.step_1.yellow, mag.player.dressing_Id[_Dressing._type.handheld]);
		Assert.Equal(MyBehaviour._Palette.yellow, mag.player.image.handheld_Sprites[1].color);
	}

	[Fact]
	public void Down_Kept_While_Action_Is_Tapped_Puts_The_Flower_In_Hand_Into_An_Empty_Pot()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, _Tile.id.home.garden.potting.orange_A, cell);
		mag.player.Handheld__Change(_Dressing._id.handheld.flower.single.yellow);
		Kept_While_Action_Is_Tapped(g, g.button_Down_Objs[0]);
		Assert.True(mag.player.Term__Handheld__Empty());
		Assert.Equal(_Tile.id.home.garden.potting._orange_A.flower.single.yellow, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.depth.front].id);
	}

	[Fact]
	public void Down_Kept_While_Action_Is_Tapped_Puts_The_Mug_In_Hand_Down_Facing_The_Player()
	{
		Manager mag = Game.Play();
		// The player starts facing left, so the mug goes down as its left-facing (hide) tile.
		Vector2 cell = mag.player.phy.position.tile;
		mag.tile.change.Remove(cell, _Tile.depth.front);
		mag.player.Handheld__Change(_Dressing._id.handheld.cup.mug.white);
		Kept_While_Action_Is_Tapped(mag.ui.gameplay, mag.ui.gameplay.button_Down_Objs[0]);
		Assert.True(mag.player.Term__Handheld__Empty());
		Assert.Equal(_Tile.id.drink.hide.cup.mug.white.left, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.depth.front].id);
	}

	[Fact]
	public void Up_Kept_While_Action_Is_Tapped_At_A_Potted_Flower_Leaves_The_Flower_In_Hand()
	{
		Manager mag = Game.Play();
		var g = mag.ui.gameplay;
		// The pot with a flower in the cell above the player, where Up and Action reach; another flower in hand.
		Vector2 cell = mag.player.phy.position.tile + new Vector2(0, 1);
		int pot = _Tile.id.home.garden.potting._orange_A.flower.single.yellow, red = _Dressing._id.handheld.flower.single.red;
		Game.Put(mag, pot, cell);
		mag.player.Handheld__Change(red);
		Kept_While_Action_Is_Tapped(g, g.button_Up_Objs[0]);
		Host.Frames(30);
		Assert.Equal(red, mag.player.dressing_Id[_Dressing._type.handheld]);
		Assert.Equal(pot, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.depth.front].id);
	}

	[Fact]
	public void Up_At_A_Mailbox_Put_Facing_Left_Opens_The_Message_List()
	{
		Manager mag = Game.Play();
		Global.account.is_Logined = true;	// as a sign-up leaves it
		// The player starts facing left, so the converter puts the mailbox's left-facing (hide) id.
		Vector2 cell = mag.player.phy.position.tile;
		int id = _Tile.id.home.garden.mailbox.right.brown_B.red;
		mag.tile.change.Remove(cell, _Tile.tiles[id].depth);
		Game.Put(mag, id, cell);
		Assert.Equal(_Tile.id.home.garden.hide.mailbox.left.brown_B.red, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.depth.middle].id);
		Host.Frames(5);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 3));
		Assert.True(Game.RunUntil(() => mag.main.state == _State.network.account.message.list, 60), "the message list did not open");
	}

	[Fact]
	public void Action_Beside_A_Car_Switches_Its_Light()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		// The player starts facing left: the car put down on the cell before him is under his hand.
		Vector2 cell = mag.player.phy.position.tile - new Vector2(1, 0);
		mag.ui.gameplay.toolbar.Eraser();
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		Game.Put(mag, _Tile.id.vehicle.car.red, cell);
		Objects__Main car = Assert.Single(mag.objects.kinds[_Objects.id._object.car.red].objects);
		int step = car.car._light.step;
		Host.Frames(10);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Action), 0));
		Assert.True(Game.RunUntil(() => car.car._light.step != step, 30), "the car's light did not switch");
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void A_Bicycle_Put_Down_Shows_Its_Wheel_Net_Faint()
	{
		Manager mag = Game.Play();
		Vector2 cell = mag.player.phy.position.tile - new Vector2(1, 0);
		mag.ui.gameplay.toolbar.Eraser();
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		Game.Put(mag, _Tile.id.vehicle.bicycle.red, cell);
		Objects__Main bicycle = Assert.Single(mag.objects.kinds[_Objects.id._object.bicycle.red].objects);
		Host.Frames(10);
		Assert.Equal(bicycle.bicycle.__sprite.wheel_Net_Alpha, bicycle.sprites[bicycle.bicycle.__sprite.id.wheel_Net].alpha);
	}

	[Fact]
	public void A_Hen_Put_Down_And_Erased_Stays_Gone_When_The_World_Loads_Again()
	{
		Manager mag = Game.Play();
		// Two hens from the tile menu, four cells apart; the eraser takes the first, the second moves down to its index.
		int kind = _Objects.id.animal.hen.white;
		Vector2 cell = mag.player.phy.position.tile, other = cell + new Vector2(4, 0);
		Game.Put(mag, _Tile.id.nature.animal.hen.white, cell);
		Game.Put(mag, _Tile.id.nature.animal.hen.white, other);
		var hens = mag.objects.kinds[kind].objects;
		Assert.Equal(2, hens.Count);
		mag.ui.gameplay.toolbar.Eraser();
		mag.tile.change.Change(hens[0].phy.position.world + new Vector2(0, MyExtension.TPS(0.5f)), cell, Vector2.zero);
		Assert.Equal(0, Assert.Single(hens).object_Id);

		// The frame's writer takes the removal into the auto save; the scene loaded again has only the second.
		Host.Frames(2);
		Host.Load("Main");
		Manager loaded = Game.Gameplay();
		Assert.Equal(other, Assert.Single(loaded.objects.kinds[kind].objects).phy.position.tile);
	}

	[Fact]
	public void A_Swing_Left_Moving_Plays_Its_Sound_Once_Each_Time_It_Passes_A_Sound_Step()
	{
		Manager mag = Game.Play();
		UI__Gameplay g = mag.ui.gameplay;
		int id = _Tile.id.park.swing.orange_B, depth = _Tile.tiles[id].depth;
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, id, cell);
		Host.Frames(2);

		// Up sits him on the swing, Action pushes it, Jump leaves it swinging; he walks off.
		Assert.True(Host.Touch(Host.Path(g.button_Up_Objs[0]), 3));
		for (int k = 0; k < 8; k++) { Assert.True(Host.Touch(Host.Path(g.button_Action), 0)); Host.Frames(5); }
		Assert.True(Host.Touch(Host.Path(g.button_Jump), 0));
		Assert.True(Host.Touch(Host.Path(g.button_Left_Objs[0]), 40));

		// The tile keeps the zero-based step the player gave it (0 to 17), and each step 6 or 16 reached starts
		// the swing sound once.
		var sounds = _Sound._audio[_Sound._id.se.swing].audios;
		int passed = 0, started = 0, step = -1;
		for (int f = 0; f < 300; f++)
		{
			var timers = new System.Collections.Generic.Dictionary<_Sound.Audios, float>();
			foreach (var a in sounds) timers[a] = a.play.timer;
			Host.Frames(1);
			int now = mag.tile.tiles[(int)cell.x, (int)cell.y, depth].state.step;
			Assert.InRange(now, 0, 17);
			if (now != step && (now == 6 || now == 16)) passed++;
			step = now;
			foreach (var a in sounds)
				if (a.play.is_Active && (!timers.ContainsKey(a) || a.play.timer < timers[a])) started++;
		}
		Assert.True(passed > 2);
		Assert.Equal(passed, started);
	}

	// One finger kept on a move button (Down, Up) while another taps Action.
	static void Kept_While_Action_Is_Tapped(UI__Gameplay g, GameObject Button)
	{
		string kept = Host.Path(Button);
		Assert.True(Host.Press(kept));
		Host.Frames(5);
		Assert.True(Host.Touch(Host.Path(g.button_Action), 0));
		Assert.True(Host.Release(kept));
	}
}
