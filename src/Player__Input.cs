/*
 * Handles the player's per-frame input during active gameplay. _Update turns horizontal input into
 * turning, horizontal speed cuts and a shortened jump, and then hands the rest to the standard or
 * special handler for the current state. The many Term__ predicates compare the facing direction
 * with the left/right start and keep flags, and other input handlers use them. Move_Combo holds
 * countdown timers that Move_Combo__Update lowers while they are positive; the down timer is how
 * Term__Platform__Down__Down detects a double press. The touch helpers turn screen positions into
 * world or tile-world positions and test them against the player, the screen sides or nearby
 * interactive tiles.
 */
using System;
using UnityEngine;



public class Player__Input : MyBehaviour
{
	//--------------------------------------------------------------------------------

	public Manager mag;

	public Player__Manager ply;

	public Player__State state;

	public Player__Input__Common common;

	public Player__Input__Standard standard;

	public Player__Input__Special special;

	//--------------------------------------------------------------------------------

	public Move_Combo move_Combo = new Move_Combo();

	/// <summary>
	/// Holds fixed touch sizes and offsets used by the touch tests below.
	/// </summary>
	public _Touch _touch = new _Touch();
	
	//--------------------------------------------------------------------------------

	public void _Update()
	{
		// Outside active gameplay nothing runs, including the hand-off to the standard or special
		// handler at the end.
		if (!mag.main.Term__State(_State.gameplay.active)) return;

		// The facing is captured before any turn this frame so later steps can tell whether it
		// flipped; standard._Update also receives it.
		int movement_Direction__Previous = ply.phy.direction;

		// Covers both a standard jump and a horse jump.
		if (mag.character.state.term.standard.Jump(ply.state) || mag.character.state.term.special.Horse__Jump(ply.state))
		{
			// Releasing jump while still rising faster than input_Out caps upward speed at
			// input_Out, which cuts the jump short. For example, with speed.y 10 and input_Out 4,
			// letting go sets speed.y to 4. Jumps flagged is_Client_Start are not cut.
			if (Term__Jump_To_Fall()) MyBehaviour.Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
		}

		// Turning and stopping apply only in the states that Term__State__Direction__Change lists.
		if (Term__State__Direction__Change())
		{
			if (Term__Direction__Change())
			{
				// Turns to face the held horizontal direction.
				ply.Direction(mag.input.direction.horizontal);
				// A turn arms can_Speed_X_Stop, so that releasing direction afterwards also stops
				// horizontal speed in a jump, a tumble or an airborne slide.
				MyBehaviour.True(ref ply.__state._air.can_Speed_X_Stop);
			}

			//................................................................................

			if (ply.phy.speed.x != 0f && Term__Direction__Null())
			{
				// Outside a jump, a tumble or an airborne slide, releasing direction stops
				// horizontal motion at once. In those airborne cases it stops only if a turn armed
				// can_Speed_X_Stop.
				if (!mag.character.state.term.standard.Jump(ply.state) && !mag.character.state.term.standard.Tumble(ply.state) && !Term__Slide__Air()) MyBehaviour.Zero(ref ply.phy.speed.x);
				else if (ply.__state._air.can_Speed_X_Stop) MyBehaviour.Zero(ref ply.phy.speed.x);
			}

			//................................................................................

			if (movement_Direction__Previous != ply.phy.direction)
			{
				// If the player turned while kneeling and a temple block can be played on the new
				// side, it is played with a sound and the frame ends early, which skips the slide
				// and standard/special handling.
				if (mag.character.state.term.special.kneel.Kneel(ply.state) && state.special.tile.instrument.Term__Check__Temple_Block(ply.phy.direction))
				{
					state.special.tile.instrument.Temple_Block(ply.phy.direction);
					mag.sound.Sit();

					return;
				}
			}
			else if (state.special.tile.tourist_Train.Term_Ready())
			{
				// Without a turn, while the tourist train is ready, the arrow pivot's x scale is
				// mirrored to the facing and its x position is set from the facing.
				MyBehaviour.ScaleSetX(ply.arrow_Pivot, ply.phy.direction);
				MyBehaviour.PosSetX(ply.arrow_Pivot, MyExtension.TPS(ply.phy.direction));
			}
		}

		//... Slide

		if (ply.state == mag.character.state._id.slide)
		{
			// A slide turns with input here as well, without any of the speed changes above.
			if (Term__Direction__Change())
			{
				ply.Direction(mag.input.direction.horizontal);
			}
		}

		//--------------------------------------------------

		if (mag.character.state.term.Standard(ply.state)) standard._Update(movement_Direction__Previous);
		else if (mag.character.state.term.Special(ply.state)) special._Update();
	}

	/// <summary>
	/// Each call subtracts the frame's delta time from every move combo timer that is still
	/// positive.
	/// </summary>
	public void Move_Combo__Update()
	{
		Move_Combo__Update_(ref move_Combo.run.timer);
		Move_Combo__Update_(ref move_Combo.stair.up.timer);
		Move_Combo__Update_(ref move_Combo.stair.down.timer);
		Move_Combo__Update_(ref move_Combo.climb.timer);
		Move_Combo__Update_(ref move_Combo.down.timer);
	}

	void Move_Combo__Update_(ref float Timer)
	{
		// A timer can end slightly below zero, by less than one frame's delta. For example, 0.01
		// with a delta of 0.016 becomes -0.006. Term__Platform__Down__Down treats any value of 0
		// or less as expired.
		if (0 < Timer) Timer -= Time.deltaTime;
	}

	//--------------------------------------------------

	bool Term__State__Direction__Change()
	{
		// Lists the standard states that allow turning. The special branch below is also true
		// whenever the tourist train is ready, whatever the state.
		if (mag.character.state.term.Standard(ply.state))
		{
			if
			(
				mag.character.state.term.standard.Idle(ply.state)
				||
				mag.character.state.term.standard.Squat__Static(ply.state)
				||
				mag.character.state.term.standard.Squat__Action(ply.state)
				||
				mag.character.state.term.standard.Squat__Fart(ply.state)
				||
				mag.character.state.term.standard.Look_Up(ply.state)
				||
				mag.character.state.term.standard.Down(ply.state)
				||
				mag.character.state.term.standard.Run(ply.state)
				||
				mag.character.state.term.standard.Climb__Movable(ply.state)
				||
				mag.character.state.term.standard.Jump(ply.state)
				||
				mag.character.state.term.standard.Fly(ply.state)
				||
				mag.character.state.term.standard.Press_Down(ply.state)
				||
				mag.character.state.term.standard.Tumble(ply.state)
				||
				mag.character.state.term.standard.Umberlla_Float(ply.state)
				||
				mag.character.state.term.standard.action.Action(ply.state)
				||
				mag.character.state.term.standard.action.Action__Carry(ply.state)
				||
				mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(ply.state)
				||
				mag.character.state.term.standard.action.Hand_In_Hand__Front__Run(ply.state)
				||
				mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Standard(ply.state)
				||
				mag.character.state.term.standard.action.Hand_In_Hand__Front__Fly(ply.state)
				||
				mag.character.state.term.standard.action.Clapping(ply.state)
				||
				mag.character.state.term.standard.action.Slap__Ready(ply.state)
				||
				mag.character.state.term.standard.action.Smell_Flower(ply.state)
				||
				mag.character.state.term.standard.action.Drink__Ready(ply.state)
				||
				mag.character.state.term.standard.action.Drink__Action(ply.state)
				||
				mag.character.state.term.standard.action.Blow_Bubble__Action_And_End(ply.state)
				||
				mag.character.state.term.standard.action.Whistle__Action_And_End(ply.state)
				||
				mag.character.state.term.standard.action.Slash__Ready(ply.state)
				||
				mag.character.state.term.standard.action.Slash__End(ply.state)
				||
				ply.state == mag.character.state._id.gun_Shoot.end
				||
				ply.state == mag.character.state._id._throw.charge
			) return true;
		}
		else if (mag.character.state.term.Special(ply.state))
		{
			if
			(
				mag.character.state.term.special.sit_Front.Idle__Static(ply.state)
				||
				ply.state == mag.character.state._id.sit.front.action
				||
				mag.character.state.term.special.sit_Front.Clapping(ply.state)
				||
				mag.character.state.term.special.sit_Front.Smell_Flower(ply.state)
				||
				ply.state == mag.character.state._id.sit.front.drink.standard.ready.front
				||
				mag.character.state.term.special.sit_Front.Whistle(ply.state)
				||
				ply.state == mag.character.state._id.kneel.standard
				||
				mag.character.state.term.special.kneel.Clapping(ply.state)
				||
				mag.character.state.term.special.kneel.Blow_Bubble__Action(ply.state)
				||
				mag.character.state.term.special.kneel.Blow_Bubble__End(ply.state)
				||
				mag.character.state.term.special.kneel.Whistle(ply.state)
				||
				mag.character.state.term.special.Defecate__Front__Static(ply.state)
				||
				ply.state == mag.character.state._id.defecate.front.piss
				||
				ply.state == mag.character.state._id.defecate.front.action
				||
				mag.character.state.term.special.Sleep__Front__Side__Static(ply.state)
				||
				mag.character.state.term.special.Piano__Front(ply.state)
				||
				state.special.tile.tourist_Train.Term_Ready()
				||
				mag.character.state.term.special.Trumpet(ply.state)
				||
				mag.character.state.term.special.Horse__Swim(ply.state)
			) return true;
		}

		// Any other state, including one that is neither standard nor special, blocks turning.
		return false;
	}

	public bool Term__Direction__Change()
	{
		// True only when the held horizontal direction is opposite to the facing, so holding the
		// facing direction never counts as a change.
		if (ply.phy.direction == MyExtension.Opposite(mag.input.direction.horizontal)) return true;

		return false;
	}

	public bool Term__Direction__Change__Start()
	{
		// Turning is detected on the frame the opposite key is first pressed. A direction that is
		// neither left nor right gives false.
		if (ply.phy.direction == right)
		{
			if (mag.input._left.start) return true;
		}
		else if (ply.phy.direction == left)
		{
			if (mag.input._right.start) return true;
		}

		return false;
	}

	/// <summary>
	/// True on the frame the key matching the current facing is first pressed.
	/// </summary>
	public bool Term__Direction__Same__Start()
	{
		if (ply.phy.direction == left)
		{
			if (mag.input._left.start) return true;
		}
		else if (ply.phy.direction == right)
		{
			if (mag.input._right.start) return true;
		}

		return false;
	}

	/// <summary>
	/// Same test as above, but against a given direction instead of the player's facing.
	/// </summary>
	public bool Term__Direction__Same__Start(int Direction)
	{
		if (Direction == left)
		{
			if (mag.input._left.start) return true;
		}
		else if (Direction == right)
		{
			if (mag.input._right.start) return true;
		}

		return false;
	}

	/// <summary>
	/// True while the key matching the facing is held, not only on its first frame.
	/// </summary>
	public bool Term__Direction__Same__Keep()
	{
		if (ply.phy.direction == left)
		{
			if (mag.input._left.keep) return true;
		}
		else if (ply.phy.direction == right)
		{
			if (mag.input._right.keep) return true;
		}

		return false;
	}

	/// <summary>
	/// These two mirror the Same tests, using the key opposite the facing.
	/// </summary>
	public bool Term__Direction__Opposite__Start()
	{
		if (ply.phy.direction == left)
		{
			if (mag.input._right.start) return true;
		}
		else if (ply.phy.direction == right)
		{
			if (mag.input._left.start) return true;
		}

		return false;
	}

	public bool Term__Direction__Opposite__Keep()
	{
		if (ply.phy.direction == left)
		{
			if (mag.input._right.keep) return true;
		}
		else if (ply.phy.direction == right)
		{
			if (mag.input._left.keep) return true;
		}

		return false;
	}

	/// <summary>
	/// True on the first-press frame of either horizontal key, whatever the facing.
	/// </summary>
	public bool Term__Direction__Start()
	{
		if (mag.input._left.start || mag.input._right.start) return true;

		return false;
	}

	public bool Term__Direction__Keep()
	{
		// The combined horizontal direction is checked first, with the raw left/right keep flags
		// as a fallback; either source is enough.
		if (mag.input.direction.horizontal != mag.input.directions._null) return true;
		
		if (mag.input._left.keep || mag.input._right.keep) return true;

		return false;
	}

	public bool Term__Direction__Null()
	{
		// True if either source reports nothing held, so this is not the exact negation of
		// Term__Direction__Keep. With horizontal null but left still kept, both methods return
		// true.
		if (mag.input.direction.horizontal == mag.input.directions._null) return true;

		if (!mag.input._left.keep && !mag.input._right.keep) return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Vertical__Keep()
	{
		// Same two-source test as Term__Direction__Keep, for up and down.
		if (mag.input.direction.vertical != mag.input.directions._null) return true;
		
		if (mag.input._up.keep || mag.input._down.keep) return true;

		return false;
	}

	public bool Term__Vertical__Null()
	{
		// Same either-source rule as Term__Direction__Null, for the vertical axis.
		if (mag.input.direction.vertical == mag.input.directions._null) return true;

		if (!mag.input._up.keep && !mag.input._down.keep) return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Orientation__Keep()
	{
		// True if either axis has input held.
		if (Term__Direction__Keep() || Term__Vertical__Keep()) return true;

		return false;
	}

	public bool Term__Orientation__Null()
	{
		// True only when both axes report no input.
		if (Term__Direction__Null() && Term__Vertical__Null()) return true;

		return false;
	}

	//--------------------------------------------------
	
	public bool Term__Platform__Down__Down()
	{
		// Double press of down. On the ground, a first press arms the down timer with
		// ply.input.move_Combo.down.time. A second press before it expires clears the timer and
		// asks Term__Platform__Down_ whether the player can drop. For example, with a time of 0.4
		// and presses 0.25 apart, the timer is at 0.15 and the check runs.
		if (mag.input._down.start)
		{
			if (ply.phy.contact.bottom)
			{
				if (move_Combo.down.timer <= 0f) Set(ref move_Combo.down.timer, ply.input.move_Combo.down.time);
				else
				{
					Zero(ref move_Combo.down.timer);
					return Term__Platform__Down_();
				}
			}
			else
			{
				// Pressing down in the air resets the combo, so both presses must happen on the
				// ground.
				Zero(ref move_Combo.down.timer);
			}
		}

		return false;
	}
	
	public bool Term__Platform__Down__Jump()
	{
		// The other way to drop: standing on ground, holding down and starting a jump.
		if (ply.phy.contact.bottom && mag.input._down.keep && mag.input.jump.start)
		{
			if (Term__Platform__Down_()) return true;
		}

		return false;
	}

	/// <summary>
	/// Returns false as soon as a tile under the player checked here has a solid top border, and
	/// true otherwise. All tile lists come from the new physics timing.
	/// </summary>
	public bool Term__Platform__Down_()
	{
		//................................................................................

		if (ply.phy.margin[mag.physics._timeing._new].remain.bottom == 0f)
		{
			// With a zero bottom remainder, the lower bottom row is checked. A single-column span
			// checks its first entry. Otherwise a zero left remainder checks the second entry, a
			// zero right remainder checks the first, and any other case checks both the first and
			// last entries.
			if (Term__Platform__Down__Tile_Same())
			{
				if (mag.tile.Term__Collider__Border__Top__Solid(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].colliders)) return false;
			}

			//............

			else if (ply.phy.margin[mag.physics._timeing._new].remain.left == 0f)
			{
				if (mag.tile.Term__Collider__Border__Top__Solid(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[1].colliders)) return false;
			}

			//............
			
			else if (ply.phy.margin[mag.physics._timeing._new].remain.right == 0f)
			{
				if (mag.tile.Term__Collider__Border__Top__Solid(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].colliders)) return false;
			}

			//............

			else
			{
				if (mag.tile.Term__Collider__Border__Top__Solid(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].colliders)) return false;

				int Last = MyBehaviour.Last(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list.Count);
				if (mag.tile.Term__Collider__Border__Top__Solid(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[Last].colliders)) return false;
			}
		}

		//................................................................................

		else
		{
			// With a non-zero bottom remainder, only the first entry of the upper middle-bottom
			// row is checked.
			if (mag.tile.Term__Collider__Border__Top__Solid(ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.upper].list[0].colliders)) return false;
		}

		//................................................................................

		return true;
	}

	bool Term__Platform__Down__Tile_Same()
	{
		// The span is one column when its first and last entries share an x. A one-entry list
		// gives Max 0, which compares the entry with itself and returns true.
		int Max = ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list.Count - 1;

		if (ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].x == ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[Max].x)
			return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Input_To_State(int State, bool Input)
	{
		// Input starts State only if the player is not already in it, so a request for the current
		// state yields false.
		if (ply.state != State)
		{
			if (Input) return true;
		}

		return false;
	}

	bool Term__Slide__Air()
	{
		// A slide counts as airborne when there is no bottom contact.
		if (mag.character.state.term.standard.Slide(ply.state) && !ply.phy.contact.bottom) return true;

		return false;
	}

	bool Term__Jump_To_Fall()
	{
		if (!mag.input.jump.keep && ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out && !ply.__state._jump.is_Client_Start) return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Touch()
	{
		// Needs at least one touch that is not on the UI. During a tile change, it also needs
		// Term_Is_Not_Max on the camera and the shovel UI to be inactive.
		if (mag.input._touch.number > 0 && !mag.input._touch.touch_UI)
		{
			if (!mag.player.is_Tile_Change) return true;
			else if (mag.camera.Term_Is_Not_Max() && !mag.ui.gameplay._shovel.is_Active) return true;
		}

		return false;
	}

	/// <summary>
	/// Writes the world position of touch Input_Touch_Id on its start frame. The output is written
	/// even when the tile-world y check then fails; the method returns true only if that y is
	/// inside the world.
	/// </summary>
	public bool Term__Touch__Start__Position_World(ref Vector2 Position__World, int Input_Touch_Id)
	{
		if (mag.input._touch._default[Input_Touch_Id].start)
		{
			Vector2 Position = mag.input._touch._default[Input_Touch_Id].position;
			Position__World = mag.converter.Position__Input__To__World(Position);

			Vector2 Position_Tile = mag.converter.Position__Input__To__Tile_World(Position);
			if (mag.tile.Inside__World__Y(Position_Tile.y)) return true;
		}

		return false;
	}
	
	/// <summary>
	/// Same start-frame and y check as above, but writes the tile-world position instead.
	/// </summary>
	public bool Term__Touch__Start__Position_Tile_World(ref Vector2 Position__Tile_World, int Input_Touch_Id)
	{
		if (mag.input._touch._default[Input_Touch_Id].start)
		{
			Vector2 Position = mag.input._touch._default[Input_Touch_Id].position;
			Vector2 Position__World = mag.converter.Position__Input__To__World(Position);
			Position__Tile_World = mag.converter.Position__Input__To__Tile_World(Position);

			if (mag.tile.Inside__World__Y(Position__Tile_World.y)) return true;
		}

		return false;
	}

	/// <summary>
	/// Writes both the world and tile-world positions, with the same y check deciding the result.
	/// </summary>
	public bool Term__Touch__Start__Position_World__Position_Tile_World(ref Vector2 Position__World, ref Vector2 Position__Tile_World, int Input_Touch_Id)
	{
		if (mag.input._touch._default[Input_Touch_Id].start)
		{
			Vector2 Position = mag.input._touch._default[Input_Touch_Id].position;
			Position__World = mag.converter.Position__Input__To__World(Position);
			Position__Tile_World = mag.converter.Position__Input__To__Tile_World(Position);

			if (mag.tile.Inside__World__Y(Position__Tile_World.y)) return true;
		}

		return false;
	}

//--------------------------------------------------

	public int Touch__Direction__Face(Vector2 Player_Position, Vector2 Touch_Position)
	{
		// Returns negative when the touch is behind the player relative to the facing, and
		// positive when it is ahead or at the same x. For example, facing right at x 10, a touch
		// at x 4 gives negative.
		int Result = positive;

		if (ply.phy.direction == right)
		{
			if (Touch_Position.x < Player_Position.x) Set(ref Result, negative);
		}
		else
		{
			if (Touch_Position.x > Player_Position.x) Set(ref Result, negative);
		}

		return Result;
	}

	/// <summary>
	/// Same rule as above, using the player's own world position.
	/// </summary>
	public int Touch__Direction__Face(Vector2 Touch_Position_World)
	{
		int Result = positive;

		if (ply.phy.direction == right)
		{
			if (Touch_Position_World.x < ply.phy.position.world.x) Set(ref Result, negative);
		}
		else
		{
			if (Touch_Position_World.x > ply.phy.position.world.x) Set(ref Result, negative);
		}

		return Result;
	}

	public void Touch__Direction__Negative(int Direction_Face)
	{
		// A negative result turns the player around; positive leaves the facing as it is.
		if (Direction_Face == negative)
		{
			ply.Direction_Opposite();
		}
	}
	
	public bool Term__Touch__Player(Vector2 Position_Touch)
	{
		// The touch is tested against a box around the collider middle in world space, using half
		// of player_Range (8 by 10).
		Vector2 Position = ply.phy.position.world + ply.phy.collider.middle;

		if (Position_Inside_Range(Position_Touch, Position, MyExtension.Half(_touch.player_Range))) return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Touch__Side(Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		// The touch must not share the player's world x, and its screen-input x, not its world x,
		// must lie between the opposite of input_Position_Offset_X and that offset.
		if (Touch_Position_World.x != ply.phy.position.world.x && MyExtension.Inside_Equal(mag.input._touch._default[Input_Touch_Id].position.x, MyExtension.Opposite(_touch.side.input_Position_Offset_X), _touch.side.input_Position_Offset_X))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Like Term__Touch__Side, but the band is one-sided. Facing right uses 0 up to the offset; any
	/// other facing uses the opposite of the offset up to 0.
	/// </summary>
	public bool Term__Touch__Side__Direction(Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		if (Touch_Position_World.x != ply.phy.position.world.x)
		{
			if (ply.phy.direction == right)
			{
				if (MyExtension.Inside_Equal(mag.input._touch._default[Input_Touch_Id].position.x, 0f, _touch.side.input_Position_Offset_X)) return true;
			}
			else
			{
				if (MyExtension.Inside_Equal(mag.input._touch._default[Input_Touch_Id].position.x, MyExtension.Opposite(_touch.side.input_Position_Offset_X), 0f)) return true;
			}
		}

		return false;
	}

	//--------------------------------------------------

	public class Move_Combo
	{
		/// <summary>
		/// Fixed window value of 0.2; the timers below are what Move_Combo__Update counts down.
		/// </summary>
		public readonly float time = 0.2f;

		public Run run = new Run();

		public Stair stair = new Stair();

		public Climb climb = new Climb();

		public Down down = new Down();
		
		//--------------------------------------------------

		public class Run
		{
			public int direction;

			public float timer;
		}

		public class Stair
		{
			public Up up = new Up();

			public Down down = new Down();

			public class Up
			{
				public float timer;
			}

			public class Down
			{
				public float timer;
			}
		}

		public class Climb
		{
			public float timer;

			public int direction;
		}

		public class Down
		{
			public float timer;

			/// <summary>
			/// Window for the down double press; Term__Platform__Down__Down reads it through
			/// ply.input.move_Combo.
			/// </summary>
			public readonly float time = 0.4f;
		}
	}
	
	/// <summary>
	/// During active gameplay, a touch from 1 below to 2 above and 2 to either side of the player
	/// looks up the front-depth tile at the touch. The first matching interact flag, in the order
	/// listed, opens its UI and returns true.
	/// </summary>
	public bool Term__Touch__UI_Gameplay__Look(Vector2 Player_Position, Vector2 Touch_Position)
	{
		if (mag.main.Term__State(_State.gameplay.active))
		{
			if (MyExtension.Inside_Equal(Touch_Position.y, Player_Position.y - 1f, Player_Position.y + 2f) && MyExtension.Inside_Equal(Touch_Position.x, Player_Position.x - 2f, Player_Position.x + 2f))
			{
				Tile__Manager._Origin Origin = mag.tile.Origin(Touch_Position, _Tile.depth.front);
				
				if (_Tile.tiles[Origin.id].interacts[_Tile.interact.clock])
				{
					mag.ui.gameplay.clock._Start(Origin.id);

					return true;
				}
				else if (_Tile.tiles[Origin.id].interacts[_Tile.interact.calendar])
				{
					mag.ui.gameplay.calendar._Start(Origin.id);

					return true;
				}
				else if (_Tile.tiles[Origin.id].interacts[_Tile.interact.compass])
				{
					mag.ui.gameplay.compass._Start(Origin.id);

					return true;
				}
				else if (_Tile.tiles[Origin.id].interacts[_Tile.interact.eye_Test_Paper])
				{
					mag.ui.gameplay.eye_Test_Paper._Start();

					return true;
				}
				else if (_Tile.tiles[Origin.id].interacts[_Tile.interact.crocodile_Dentist])
				{
					mag.ui.gameplay.crocodile_Dentist._Start(Origin.position);

					return true;
				}
				else if (_Tile.tiles[Origin.id].interacts[_Tile.interact.penguin_Trap])
				{
					mag.ui.gameplay.penguin_Trap._Start(Origin.position);

					return true;
				}
				else if (_Tile.tiles[Origin.id].interacts[_Tile.interact.connect_Four])
				{
					mag.ui.gameplay.connect_Four._Start(Origin.position, Origin.id);

					return true;
				}
			}
		}

		return false;
	}
	
	public class _Touch
	{
		/// <summary>
		/// Full size of the player touch box; Term__Touch__Player halves it.
		/// </summary>
		public readonly Vector2 player_Range = new Vector2(16f, 20f);
		
		public Side side = new Side();

		public Slash slash = new Slash();

		//--------------------------------------------------

		public class Side
		{
			/// <summary>
			/// Width of the screen-input band used by both side touch tests.
			/// </summary>
			public readonly float input_Position_Offset_X = 80f;
		}

		public class Slash
		{
			public readonly float position_Offset_X = 24f;
			
			public readonly Vector2 range = new Vector2(48f, 48f);
		}
	}
}
