using UnityEngine;
using Xunit;

// The player as the start brings it into the gameplay scene (the character's classes, its images from the image
// tables), then a motorcycle tile put down from the toolbar and ridden through the motorcycle states, a horse ridden,
// rock played kneeling on a cushion, and a fart in a standard and a slim outfit.
public class CharacterTests
{
	[Fact]
	public void Player_Stands_With_Its_Images_And_Rides_A_Motorcycle_Tile()
	{
		Manager mag = Game.ToMain();
		Player__Manager ply = mag.player;
		Assert.True(Game.RunUntil(() => ply.state == mag.character.state._id.idle.standard && ply.phy.contact.bottom, 600), "the player does not stand");

		// One image slot for each image state of the tables; the player's own image holds its head, named by the setters.
		Assert.Equal(_Image.state.number, mag.character._images.Length);
		Assert.True(ply.image.head.transform.IsChildOf(ply.image_Obj.transform));
		Assert.StartsWith("Player_Head_Upper_", ply.image.head.head_Upper_Sprite.spriteName);

		// The motorcycle tile in the selected toolbar slot, put down on the player's cell.
		int logged = Host.Exceptions;
		UI__Gameplay__Toolbar toolbar = mag.ui.gameplay.toolbar;
		toolbar.slots[0].tile_id = _Tile.id.vehicle.motorcycle.red;
		toolbar.slot.id.select = 0;
		Vector2 cell = mag.converter.Position__World__To__Tile_World(ply.phy.position.world + ply.phy.collider.middle);
		mag.tile.change.Change(ply.phy.position.world, cell, Vector2.zero);
		int kind = _Objects.id._object.motorcycle.red;
		Assert.Single(mag.objects.kinds[kind].objects);
		Host.Frames(30);

		// A touch on the up control beside it gets on; the ride's frames keep the motorcycle states.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 30));
		Assert.True(mag.character.state.term.special.Motorcycle__Side(ply.state));
		Assert.Same(mag.objects.kinds[kind].objects[0].motorcycle, ply.objects.motorcycle);

		// Holding the right control drives it right, the motorcycle carried along under the rider.
		float x = ply.phy.position.world.x;
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Right_Objs[0]), 30));
		Assert.True(ply.phy.position.world.x > x, "the motorcycle did not drive right");
		Assert.Equal(ply.phy.position.world.x, mag.objects.kinds[kind].objects[0].phy.position.world.x);
		Assert.True(mag.character.state.term.special.Motorcycle__Side(ply.state));
		Assert.Equal(logged, Host.Exceptions);
	}

	[Fact]
	public void A_Horse_Put_Down_Is_Ridden_With_Up_And_Left_With_Down()
	{
		Manager mag = Game.Play();
		Player__Manager ply = mag.player;
		int logged = Host.Exceptions;
		var g = mag.ui.gameplay;

		// The flower the world may grow where the player stands is erased, then the horse put down there.
		Vector2 cell = ply.phy.position.tile;
		g.toolbar.Eraser();
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		int kind = _Objects.id.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2;
		Game.Put(mag, _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2, cell);
		Assert.Single(mag.objects.kinds[kind].objects);

		// Up gets on (the objects table's ride.up); once up, Down climbs off.
		Assert.True(Host.Touch(Host.Path(g.button_Up_Objs[0]), 10));
		Assert.True(mag.character.state.term.special.Horse(ply.state), "Up did not mount the horse");
		Assert.True(Game.RunUntil(() => mag.character.state.term.special.Horse__Input(ply.state), 120), "the climb up did not end");
		Assert.True(Host.Touch(Host.Path(g.button_Down_Objs[0]), 5));
		Assert.True(Game.RunUntil(() => !mag.character.state.term.special.Horse(ply.state), 120), "Down did not dismount");
		Assert.Equal(logged, Host.Exceptions);
	}

	[Fact]
	public void Rock_Played_Kneeling_Keeps_Its_Own_Right_Arm_Depths()
	{
		Manager mag = Game.Play();
		Player__Manager ply = mag.player;
		var g = mag.ui.gameplay;
		Vector2 cell = ply.phy.position.tile;
		g.toolbar.Eraser();
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		Game.Put(mag, _Tile.id.japanese._object.cushion_Kneel.single.red, cell);
		Assert.True(Host.Touch(Host.Path(g.button_Up_Objs[0]), 5));
		Assert.True(mag.character.state.term.special.kneel.Kneel(ply.state), "Up did not kneel on the cushion");

		// Action held with rock-paper-scissors in hand, then the facing direction: rock.
		ply.Handheld__Change(_Dressing._id.handheld.empty.rock_Paper_Scissors);
		Assert.True(Host.Press(Host.Path(g.button_Action)));
		Assert.True(Host.Press(Host.Path((ply.phy.direction > 0 ? g.button_Right_Objs : g.button_Left_Objs)[0])));
		Assert.Equal(mag.character.state._id.kneel.rock_Paper_Scissors.rock, ply.state);

		// The rock pose's right arm order (1, 0, 3, 2) on the middle depths, its left arm on the back depths.
		var arm = mag.character._images[_Image.state.kneel.rock_Paper_Scissors.rock].depth.arm;
		var depth = mag.character.image._arm.depth;
		Assert.Equal(depth.middles[1], arm.right.upper.front);
		Assert.Equal(depth.middles[3], arm.right.lower.front);
		Assert.Equal(depth.backs[3], arm.left.upper.front);
	}

	[Fact]
	public void Fart_Poses_Take_Close_Legs_Only_In_A_Close_Outfit()
	{
		Manager mag = Game.Play();
		Player__Manager ply = mag.player;
		string action = Host.Path(mag.ui.gameplay.button_Action);
		var images = mag.character._images;
		int[] Legs(int image) { var d = images[image].depth; return new[] { d.leg.right.lower, d.foot.right.upper, d.foot.right.lower, d.leg.left.lower, d.foot.left.upper, d.foot.left.lower }; }

		// Action held with the fart in hand readies it: in the standard outfit, with the standard idle's legs.
		ply.Handheld__Change(_Dressing._id.handheld.empty.fart);
		Assert.True(Host.Press(action));
		Assert.True(mag.character.state.term.standard.action.Fart__Ready(ply.state));
		Assert.Equal(Legs(_Image.state.idle.standard.standard), Legs(ply.image_State));
		Assert.True(Host.Release(action));
		Assert.True(Game.RunUntil(() => ply.state == mag.character.state._id.idle.standard, 600), "the fart did not end");

		// In a slim outfit (close legs) the fart let go shows the slim idle's legs.
		_Dressing.bodys[ply.dressing_Id[_Dressing._type.body]].body.idle = _Dressing._body.idle.slim;
		Assert.True(Host.Press(action));
		Assert.True(Host.Release(action));
		Assert.True(mag.character.state.term.standard.action.Fart__Action(ply.state));
		Assert.Equal(_Image.state.fart.close.action, ply.image_State);
		Assert.Equal(Legs(_Image.state.idle.standard.slim), Legs(ply.image_State));
	}
}
