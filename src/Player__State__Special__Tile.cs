/*
 * Runs the player's states while it is bound to a tile: opening tile minigames, slashing at two
 * heights, sitting and hopping along a row, sleeping in side and front beds, the
 * defecate-and-tissue sequence, swinging and hiding. Most states come as a pair of methods. A
 * start method sets the state id and sprite time through `state`. An Update method, called each
 * frame, advances a timer on the player and calls the next start method when that timer runs out.
 * Per-state data lives on the player (`__state`, `_sprite`, `phy`, `_physics._lock`), and tile
 * contents live in `mag.tile.tiles`, indexed [x, y, depth]. Changes that other clients must see go
 * out through `mag.multi.passage`.
 */
using System.Collections.Generic;
using UnityEngine;
using static MyExtension;

public class Player__State__Special__Tile : MyBehaviour
{
	//var
	public Manager mag;
	/// <summary>
	/// The player these methods drive; its state fields carry all timers, steps and curves between
	/// the start and Update calls.
	/// </summary>
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;
	public Player__State__Common common;
	public Player__State__Standard standard;	
	public Player__State__Special special;
	/// <summary>
	/// Side-facing sit component, whose idle animation is reused by the side sitting and defecating
	/// states.
	/// </summary>
	public Player__State__Special__Tile__Sit_Side sit_Side;
	/// <summary>
	/// Front-facing counterpart of `sit_Side`, used when the direction is neither left nor right.
	/// </summary>
	public Player__State__Special__Tile__Sit_Front sit_Front;
	public Player__State__Special__Tile__Kneel kneel;
	public Player__State__Special__Tile__Tourist_Train tourist_Train;
	public Player__State__Special__Tile__Instrument instrument;
	
	//public-bool
	public bool Term__Action__Interact(Vector2 Position, bool Is_Upper = false)
	{
		// Receives the tile id read by each probe in turn, so after a match it holds the matched
		// tile's id; the calculator and connect-four starts are given it.
		int _id = 0;
		
		//calculator
		if (Term__Action__Interact_(ref _id, Position, _Tile.id.office.calculator.grey, _Tile.interact.calculator))
		{
			// The calculator is tested first and whatever the value of `Is_Upper`, so an upper
			// probe can only ever open the calculator.
			mag.ui.gameplay.calculator._Start(_id); return true;
		}
		
		// The three table games are looked for only on the lower probe; returns false when no tile
		// at `Position` has any of the listed interactions.
		if (!Is_Upper)
		{
			//crocodile_Dentist
			if (Term__Action__Interact_(ref _id, Position, _Tile.id.shop.table_Game.crocodile_Dentist, _Tile.interact.crocodile_Dentist))
			{
				mag.ui.gameplay.crocodile_Dentist._Start(Position); return true;
			}
			
			//penguin_Trap
			if (Term__Action__Interact_(ref _id, Position, _Tile.id.shop.table_Game.penguin_Trap, _Tile.interact.penguin_Trap))
			{
				mag.ui.gameplay.penguin_Trap._Start(Position); return true;
			}
			
			//connect_Four
			if (Term__Action__Interact_(ref _id, Position, _Tile.id.shop.table_Game.connect_Four.blue, _Tile.interact.connect_Four))
			{
				mag.ui.gameplay.connect_Four._Start(Position, _id); return true;
			}			
		}
		
		return false;
	}
	/// <summary>
	/// `Depth__Tile_Id` only picks which depth layer to read. The probe reads the tile in that
	/// layer at the cell given by `Position`, writes its id into `Id` even when the answer is
	/// false, and returns that tile's flag for `Interact_Type`.
	/// </summary>
	private bool Term__Action__Interact_(ref int Id, Vector2 Position, int Depth__Tile_Id, int Interact_Type)
	{
		int _depth = _Tile.tiles[Depth__Tile_Id].depth;
		// Casting truncates the position, so (3.7, 5.2) reads cell (3, 5).
		Set(ref Id, mag.tile.tiles[(int)Position.x, (int)Position.y, _depth].id);
		
		if (_Tile.tiles[Id].interacts[Interact_Type])
		{
			return true;
		}
		return false;
	}
	
	//public-void
	public void Slash__Interact()
	{
		// Id of the item in the handheld slot; it chooses both the hit colour and the hit sound.
		int _id = ply.dressing_Id[_Dressing._type.handheld];
		// Set by any hit at either height; shake and hit sound then play once per slash, however
		// many targets were struck.
		bool _is_Effect = false;		
		Color _color = mag.character.state.standard.action.Slash_Effect_Hit_Color(_id);

		// The middle probe uses the slash offset's x at height 0, and the upper probe the same x
		// raised by the offset's height.
		Vector2 _position_Middle = 
		new Vector2(
		mag.character.state.special.tile._slash.position_Offset.x, 0);
		Vector2 _position_Up = 
		new Vector2(
		mag.character.state.special.tile._slash.position_Offset.x, 
		mag.character.state.special.tile._slash.position_Offset.height);
		
		// Both offsets are turned into tile cells only to compare them; the hit calls below are
		// given the raw offsets.
		Vector2 _position__Middle__Tile = 
		mag.physics.Position_Offset_Tile(ply.phy, _position_Middle);
		Vector2 _position__Up__Tile = 
		mag.physics.Position_Offset_Tile(ply.phy, _position_Up);		
		
		//tile_break
		if (Slash__Tile_Break(_position_Middle, _color)) 
		{
			// Break sound is sent to other clients through `Play_Send`; it plays once per broken
			// tile row probed.
			ply.sound.Play_Send(_Sound._id.se.tile_Break);
			True(ref _is_Effect);
		}
		
		#region
		
		//guest
		if (standard.action.handheld.Slash__Guest(_position_Middle, _color)) 
		{			
			True(ref _is_Effect);
		}
		
		//object
		if (standard.action.handheld.Slash__Objects(_position_Middle, _color)) 
		{			
			True(ref _is_Effect);
		}
		
		//object_toggle
		standard.action.handheld.Slash__Toogle(_position_Middle);
		
		//tile
		state.common.Action__Tile(_position_Middle);
		
		// When both probes land in the same cell the upper pass is skipped, so a short offset
		// height cannot hit the same tile, guest or object twice.
		if (_position__Middle__Tile != _position__Up__Tile)
		{
			//tile_break
			if (Slash__Tile_Break(_position_Up, _color)) 
			{
				ply.sound.Play_Send(_Sound._id.se.tile_Break);
				True(ref _is_Effect);
			}
			
			//guest
			if (standard.action.handheld.Slash__Guest(_position_Up, _color)) 
			{			
				True(ref _is_Effect);
			}
			
			//object
			if (standard.action.handheld.Slash__Objects(_position_Up, _color)) 
			{			
				True(ref _is_Effect);
			}
			
			//object_toggle
			standard.action.handheld.Slash__Toogle(_position_Up);

			//tile
			state.common.Action__Tile(_position_Up);
		}
		
		//effect
		standard.action.handheld.Slash__Effect();
		
		#endregion
		
		//hit
		if (_is_Effect)
		{
			// Runs only when something was hit; a swing that strikes nothing gets no shake and no
			// hit sound.
			mag.camera.Shake(
			mag.camera._shake.common.number, 
			mag.camera._shake.common.position_Offset);
			ply.sound.Play_Send(mag.character.state.standard.action.Slash_Sound_Hit(_id));
		}
	}
	/// <summary>
	/// Converts the offset to a tile cell from the player's physics and tries the break only when
	/// that row passes the world Y bounds check; x is not checked here.
	/// </summary>
	private bool Slash__Tile_Break(Vector2 Position, Color Effecf_Color)
	{
		Vector2 _position = mag.physics.Position_Offset_Tile(ply.phy, Position);
		
		if (mag.tile.Inside__World__Y((int)_position.y))
		if (standard.action.handheld.Slash__Tile_Break__Tile(_position, Effecf_Color))
		{
			return true;
		}
		return false;
	}
	
	//Sit
	public void Sit__Change_Direction(int Id, int _Direction)
	{
		// `_is` and `_side` start as false and 0 and are filled by the converter calls below;
		// `_side` is the tile id written into the seat cell when `_is` comes back true.
		int _side = 0; bool _is = false;
		
		// Left or right uses the side-sit component, anything else the front one. In both, an
		// ongoing bubble action is kept first, then whistling, and only otherwise plain idle.
		if (_Direction == right || _Direction == left)
		{
			ply.Direction(_Direction);
			
			//idle
			if (mag.character.state.term.special.Sit__Blow_Bubble__Action(ply.state))
			{
				sit_Side.Blow_Bubble__Action(true);
			}
			else if (mag.character.state.term.special.Sit__Whistle(ply.state))
			{
				sit_Side.Whistle__Action();			
			}
			else
			{
				sit_Side.Idle(_Direction);
			}
			
			//change_direction
			if (_Direction == right)
			{mag.converter.tile.Sit__Change_Direction__Right(ref _is, ref _side, Id);}
			else if (_Direction == left)
			{mag.converter.tile.Sit__Change_Direction__Left(ref _is, ref _side, Id);}
		}
		else
		{
			//idle
			if (mag.character.state.term.special.Sit__Blow_Bubble__Action(ply.state))
			{
				sit_Front.Blow_Bubble__Action(true);
			}
			else if (mag.character.state.term.special.Sit__Whistle(ply.state))
			{
				sit_Front.Whistle__Action();
			}
			else
			{
				sit_Front.Idle();
			}

			//change_direction
			mag.converter.tile.Sit__Change_Direction__Front(ref _is, ref _side, Id);
		}
		
		//change
		if (_is)
		{
			// The seat cell is the player's lock position; its front-depth tile is removed and
			// re-added with id `_side`, then replicated with `Enforcement` set so other clients
			// replace it too.
			Vector2 _position = 
			new Vector2(
			ply._physics._lock.position.x, 
			ply._physics._lock.position.y);
			
			mag.tile.change.Remove(_position, _Tile.depth.front);
			mag.tile.change.Add(_position, _side, string.Empty);
			
			//send
			mag.multi.passage.Tile_Replace(_position, _Tile.depth.front, _side, off, Enforcement:true);

			//additional
			mag.sound.Play(_Sound._id.se.pick);
		}
	}
	/// <summary>
	/// Starts a hop of one tile in the facing direction. Target world x is current x plus `TPS` of
	/// the direction, and the timer restarts at zero.
	/// </summary>
	public void Sit__Jump()
	{
		Set(ref ply.__state.sit.jump.direction, ply.phy.direction);
		
		// `target.world.y` and `target.tile_X` are not written here and must already hold the
		// destination before this is called.
		Set(ref ply.__state.sit.jump.target.world.x, 
		ply.phy.position.world.x + TPS(ply.phy.direction));

		//timer
		Zero(ref ply.__state.sit.jump.timer);
		
		//animation	
		//position
		ply.__state.sit.jump.animation.position.x = 
		AnimationCurve.Linear(
		0, 
		ply.phy.position.world.x, 
		mag.character.state.special.tile._side_Jump.time, 
		ply.__state.sit.jump.target.world.x);
		
		// Vertical arc: it starts at the current y, peaks at y + `position_Y_Offset` at half the
		// jump time, and ends at target y. With time 0.4 and offset 1, for example, the peak comes
		// at 0.2 s, one unit up.
		ply.__state.sit.jump.animation.position.y = 
		new AnimationCurve(
		new Keyframe(
		0, 
		ply.phy.position.world.y),
		
		new Keyframe(
		Half(mag.character.state.special.tile._side_Jump.time), 
		ply.phy.position.world.y + mag.character.state.special.tile._side_Jump.position_Y_Offset),
		
		new Keyframe(
		mag.character.state.special.tile._side_Jump.time, 
		ply.__state.sit.jump.target.world.y));

		//lock
		special.Tile_Lock__End();
		// The tile lock is ended before x changes and started again after, so the lock moves from
		// the old seat to the target tile.
		Set(ref ply._physics._lock.position.x, ply.__state.sit.jump.target.tile_X);
		special.Tile_Lock__Start();
		
		//additional
		mag.sound.Play(_Sound._id.se.jump);
	}
	/// <summary>
	/// Returns true once the timer reaches the jump time, snapping to the exact target so the last
	/// sampled frame leaves no offset. Until then it samples both curves at the timer and returns
	/// false.
	/// </summary>
	public bool Term__Sit__Jump__Update__End()
	{
		//timer
		if (Term_Timer(ref ply.__state.sit.jump.timer, mag.character.state.special.tile._side_Jump.time, false))
		{
			//position
			Set(ref ply.phy.position.world, 
			new Vector2(ply.__state.sit.jump.target.world.x, ply.__state.sit.jump.target.world.y));
			
			return true;
		}
		
		//position
		float _position_X = 
		ply.__state.sit.jump.animation.position.x.Evaluate(ply.__state.sit.jump.timer);
		
		// Sampled x is passed through `Loop` against the world width in world units, the same
		// treatment the roll and hide moves give x.
		Loop(ref _position_X, TPS(mag.tile.world_Size.width));
		
		Set(ref ply.phy.position.world, 
		new Vector2(_position_X, 
		ply.__state.sit.jump.animation.position.y.Evaluate(ply.__state.sit.jump.timer)));
		
		return false;
	}
	/// <summary>
	/// The clink effect plays only when the shared sitting-clink check passes with `Is_Interact`
	/// set.
	/// </summary>
	public void Sit__Clink__Action(Vector2 Effect_Position)
	{
		if (state.common.Term__Drink__Clink__Sit(Is_Interact:true))
		{
			standard.action.handheld.Clink__Action__Effect(Effect_Position);
		}
	}
	
	//sleep
	public void Sleep__End()
	{
		// Leaving any sleep state ends the tile-bound state through the special component.
		special.Tile_Lock_State__End();
	}
	public void Sleep__Side(int Direction)
	{
		// Enters side sleep at zero speed facing `Direction`, with the sprite time set to the
		// delay before the sleep bubble starts; step goes back to `start` so the Update waits out
		// that delay first.
		state.Set__Direction__Speed_Zero(mag.character.state._id.sleep.side.standard, 0, 
		mag.character.state.special.tile._sleep.side._time.sleep_Bubble.to_Start, Direction);
		Set(ref ply.__state._sleep.step, mag.character.state.special.tile._sleep.side._step.start);
		special.UI_False__Tile_Lock_State__Start();
	}
	/// <summary>
	/// Switches to the bubble step and sets the sprite's step count and swell time that
	/// `Sleep_Side_Bubble_Run` then advances each frame.
	/// </summary>
	private void Sleep__Side__Sleep_Bubble()
	{
		Set(ref ply.__state._sleep.step, mag.character.state.special.tile._sleep.side._step.sleep_Bubble);		
		
		sprite.Step_Set(
		mag.character.state.special.tile._sleep.side.sprite.step_Max, 
		mag.character.state.special.tile._sleep.side._time.sleep_Bubble.swell);
		
		mag.character.state.special.tile.Sleep_Side_Bubble_Sprite(ref ply.image);
	}
	/// <summary>
	/// In the start step it only waits out the sprite time. In every later step it hands sprite
	/// step and timer to the bubble runner by reference.
	/// </summary>
	public void Sleep__Side__Update()
	{
		if (ply.__state._sleep.step == mag.character.state.special.tile._sleep.side._step.start)
		{
			if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
			{
				Sleep__Side__Sleep_Bubble();
			}
		}
		else
		{
			mag.character.state.special.tile.Sleep_Side_Bubble_Run(
			ref ply.image, 
			ref ply._sprite.step, 
			ref ply._sprite.timer, 
			ref ply._sprite.time);
		}
	}	
	/// <summary>
	/// Shy pose lasting the common shy time; its Update returns to side sleep with the current
	/// facing, which also starts the bubble delay again.
	/// </summary>
	public void Sleep__Side__Shy()
	{
		state._Set(mag.character.state._id.sleep.side.shy, 0, mag.character.state.common._shy.time);
	}
	public void Sleep__Side__Shy__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Sleep__Side(ply.phy.direction);
		}
	}
	/// <summary>
	/// The sleep toggle position is used for the toggle, the tile action and the effect, so all
	/// three hit the same spot; the Update returns to side sleep when the hand action ends.
	/// </summary>
	public void Sleep__Side__Action()
	{
		state.Set__Action(mag.character.state._id.sleep.side.action);
		
		common.Toogle__Start(mag.character.state.standard.action._action.position.toggle.sleep);
		common.Action__Tile(mag.character.state.standard.action._action.position.toggle.sleep);
		common.Action__Effect(mag.character.state.standard.action._action.position.toggle.sleep);
	}
	public void Sleep__Side__Action__Update()
	{
		if (common.Term__Action__Hand__Update__End())
		{
			Sleep__Side(ply.phy.direction);
		}
	}
	
	//sleep.front.front
	public void Sleep__Front__Front(bool Is_Start = true)
	{
		// Front sleep at zero speed. `Is_Start` is false when coming back from shy or from a roll,
		// so UI hiding and the tile lock state are not started a second time.
		state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.standard);
		
		if (Is_Start)
		{
			special.UI_False__Tile_Lock_State__Start();
		}
	}
	public void Sleep__Front__Front__Shy()
	{
		state._Set(mag.character.state._id.sleep.front._front.shy, 0, mag.character.state.common._shy.time);
	}
	public void Sleep__Front__Front__Shy__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Sleep__Front__Front(false);
		}
	}
	/// <summary>
	/// No Update is paired here; the front kiss action, end and combo below run their own timers.
	/// </summary>
	public void Sleep__Front__Front__Action()
	{
		state._Set(mag.character.state._id.sleep.front._front.action);
	}
	//sleep.front.side
	public void Sleep__Front__Side(int Direction)
	{
		// Side-facing pose while lying in a front bed; shy and action reuse the pattern of side
		// sleep.
		state.Set__Direction(mag.character.state._id.sleep.front.side.standard, Direction);
	}
	public void Sleep__Front__Side__Shy()
	{
		state._Set(mag.character.state._id.sleep.front.side.shy, 0, mag.character.state.common._shy.time);
	}
	public void Sleep__Front__Side__Shy__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Sleep__Front__Side(ply.phy.direction);
		}
	}
	public void Sleep__Front__Side__Action(int Direction)
	{
		state.Set__Direction(mag.character.state._id.sleep.front.side.action, Direction);
	}
	//sleep.front.roll
	public void Sleep__Front__Roll(int Direction)
	{
		// Rolls to the neighbouring bed. `target_Tile_X` must already be set by a
		// `Sleep__Front__Roll__Check` that returned true. Step starts at 1 so the first sprite
		// change comes one step interval in.
		state.Set__Direction(mag.character.state._id.sleep.front.roll, Direction);
		
		//step
		One(ref ply.__state._sleep.step);
		
		//unity
		Set(ref ply.__state._sleep.front.roll.direction, Direction);
		// x moves linearly over the roll time from the current x to current x plus
		// `TPS(Direction)`; y is left unchanged throughout.
		Set(ref ply.__state._sleep.front.roll.target_World_X, ply.phy.position.world.x + TPS(Direction));
		Zero(ref ply.__state._sleep.front.roll.timer);
		ply.__state._sleep.front.roll.animation =
		AnimationCurve.Linear(
		0, 
		ply.phy.position.world.x, 
		mag.character.state.special.tile._sleep.front.roll.time, 
		ply.__state._sleep.front.roll.target_World_X);
		
		//image
		Sleep__Front__Roll__Sprite();
		
		//lock
		special.Tile_Lock_State__End();
		// The lock state is ended and restarted around the x change, moving the bound cell to the
		// target bed.
		Set(ref ply._physics._lock.position.x, ply.__state._sleep.front.roll.target_Tile_X);
		special.Tile_Lock_State__Start();
		
		//additional
		mag.sound.Play(_Sound._id.se.jump);
	}
	/// <summary>
	/// Advances the roll timer with `Time.deltaTime` directly rather than through `Term_Timer`.
	/// </summary>
	public void Sleep__Front__Roll__Update()
	{
		ply.__state._sleep.front.roll.timer += Time.deltaTime;

		// Before the roll time the sampled x is passed through `Loop` with the world width. At or
		// past it, x snaps to the target and the state returns to front sleep without restarting
		// the lock, and the frame-step check is skipped.
		if (ply.__state._sleep.front.roll.timer < mag.character.state.special.tile._sleep.front.roll.time)
		{
			float _position_X = ply.__state._sleep.front.roll.animation.Evaluate(ply.__state._sleep.front.roll.timer);
		
			Loop(ref _position_X, TPS(mag.tile.world_Size.width));
			Set(ref ply.phy.position.world, 
			new Vector2(_position_X, ply.phy.position.world.y));
		}
		else
		{
			Set(ref ply.phy.position.world, 
			new Vector2(ply.__state._sleep.front.roll.target_World_X, ply.phy.position.world.y));
			Sleep__Front__Front(false);
			return;
		}

		// Frames change on even intervals of time / `step_Max`. For example, with time 0.6 and
		// `step_Max` 6 the step goes from 1 to 2 at 0.1 s, then to 3 at 0.2 s.
		if (ply.__state._sleep.front.roll.timer >= ply.__state._sleep.step * 
		(mag.character.state.special.tile._sleep.front.roll.time / mag.character.state.special.tile._sleep.front.roll.step_Max))
		{
			ply.__state._sleep.step ++;
			Sleep__Front__Roll__Sprite();
		}
	}
	/// <summary>
	/// The frame index is step modulo `roll.step`, so with `roll.step` 3 the steps 1, 2, 3, 4 show
	/// frames 1, 2, 0, 1.
	/// </summary>
	private void Sleep__Front__Roll__Sprite()
	{
		mag.character.state.special.tile.Sleep_Front_Roll_Sprite(
		ref ply.image, ply.__state._sleep.step % mag.character.state.special.tile._sleep.front.roll.step, 
		ply.dressing_Id, ply.phy.direction, ply._sprite.depth_Id);
	}
	/// <summary>
	/// Inspects the cell one `_Direction` over on the lock row, with x passed through `Loop`
	/// against the world width, at the depth layer of a front-bed tile. It returns true only for a
	/// front-sleep tile whose toggle state is 0.
	/// </summary>
	public bool Sleep__Front__Roll__Check(ref bool Is_Sleep, ref bool Is_Toggle, int _Direction)
	{
		//variable
		int _tile_X = ply._physics._lock.position.x + _Direction;
		
		//loop
		Loop(ref _tile_X, mag.tile.world_Size.width);
		
		//tile_id
		int _depth = _Tile.tiles[_Tile.id.home.furniture.b.bed.brown_B.pink_B.front].depth;
		
		// A cell with no front-sleep interaction leaves both flags untouched and returns false.
		int _id = mag.tile.tiles
			[_tile_X, ply._physics._lock.position.y, _depth].id;
		
		//is_sleep
		if (_Tile.tiles[_id].interacts[_Tile.interact.sleep.front])
		{
			True(ref Is_Sleep);
			
			//sleep_tile
			if (mag.tile.tiles
				[_tile_X, ply._physics._lock.position.y, _depth].toggle.state == 0)
			{
				// Stored so `Sleep__Front__Roll` can move the lock to this cell.
				Set(ref ply.__state._sleep.front.roll.target_Tile_X, _tile_X);
				return true;
			}
			else if (mag.tile.tiles
				[_tile_X, ply._physics._lock.position.y, _depth].toggle.state == 1)
			{
				// Toggle state 1 reports through `Is_Toggle` and returns false. Any other toggle
				// value sets only `Is_Sleep`.
				True(ref Is_Toggle);
			}
		}
		
		return false;
	}
	
	//sleep.front.kiss
	public void Sleep__Front__Kiss__Action(int Direction)
	{
		// Kiss from the front bed; the kiss effect spawns at the configured offset from the
		// player's physics position.
		state.Set__Direction(mag.character.state._id.sleep.front.kiss.action, 0, 0, Direction);
		
		//effect
		Vector2 _position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sleep.front.kiss.effect.position, 1, 1);
		common.Kiss(_position);
	}
	/// <summary>
	/// When the shared timer-and-input check passes after the kiss action time, the state moves to
	/// the kiss end.
	/// </summary>
	public void Sleep__Front__Kiss__Action__Update()
	{
		if (common.Term__Timer__Input_Direction_Same_Keep_False(
		ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.action))
		{
			Sleep__Front__Kiss__End();
		}
	}
	private void Sleep__Front__Kiss__End()
	{
		state._Set(mag.character.state._id.sleep.front.kiss.end, 0, 0);
	}
	/// <summary>
	/// After the end time, under the shared action-input check, it falls back to the side pose in
	/// the front bed.
	/// </summary>
	public void Sleep__Front__Kiss__End__Update()
	{
		if (common.Term__Timer__Input_Action_Keep_False(
		ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.end))
		{
			Sleep__Front__Side(ply.phy.direction);
		}
	}
	public void Sleep__Front__Kiss__Combo()
	{
		state._Set(mag.character.state._id.sleep.front.kiss.combo, 0, 0);
	}
	/// <summary>
	/// Combo replays the kiss action after the action time, which spawns another kiss effect.
	/// </summary>
	public void Sleep__Front__Kiss__Combo__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, 
		mag.character.state.standard.action._kiss._time.action))
		{
			Sleep__Front__Kiss__Action(ply.phy.direction);
		}
	}
	
	//defecate.action
	private void Defecate__Action__Shake__Start()
	{
		// Enters the shake step with shake step 1 and a fresh timer. Callers then call
		// `Defecate__Action__Shake` at once, so the first offset is applied on the same frame.
		Set(ref ply.__state._defecate.step, mag.character.state.special.tile._defecate._step.shake);
		One(ref ply.__state._defecate.shake.step);
		Zero(ref ply.__state._defecate.shake.timer);
	}
	/// <summary>
	/// Advances the shake step with `Add_Loop`, then sets the pivot x to the negated offset when
	/// the step is 0 and to the offset otherwise, which alternates the sprite left and right.
	/// </summary>
	private void Defecate__Action__Shake()
	{
		//step
		Add_Loop(ref ply.__state._defecate.shake.step, 0, 1, 1, 1);
		
		//number
		if (ply.__state._defecate.shake.step == 0)
		{PosSetX(ply.image_Pivot, Opposite(mag.character.state.special.tile._defecate.shake.position_Offset));}
		else
		{PosSetX(ply.image_Pivot, mag.character.state.special.tile._defecate.shake.position_Offset);}
	}
	
	//defecate.change_direction
	public void Defecate__Change_Direction(int Direction)
	{
		// `middle` chooses the front-sitting version and every other direction the side one.
		if (Direction == middle)
		{Defecate__Front();}
		else
		{Defecate__Side(Direction);}
	}
	
	//defecate.side.tissue
	private void Defecate__Tissue__Get(int State, int Hand)
	{
		//overlap
		state.Set__Action(State);
		
		//set
		if (!ply.Term__Handheld__Id(_Dressing._id.handheld.tissue.white)) 
		{
			// The tissue is equipped only when it is not already in hand, so repeated gets do not
			// call `Handheld__Change` again.
			ply.Handheld__Change(_Dressing._id.handheld.tissue.white);
		}
		
		//additional
		mag.sound.Play(_Sound._id.se.tissue_Get);
	}
	/// <summary>
	/// Brushing begins at the action start step, with the sprite time set to one brush interval.
	/// </summary>
	private void Defecate__Tissue__Brush(int State)
	{
		state._Set(State, 0, mag.character.state.special.tile._defecate.tissue._time.brush_Interval);
		Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
	}
	/// <summary>
	/// Each call counts one brush. Even counts show the down image and play the brush sound, odd
	/// counts show the up image.
	/// </summary>
	private void Defecate__Tissue__Brush__Update_Brush(bool Is_Hand = false)
	{
		//brush
		ply._sprite.step ++;
		// For example, with `tissue.step` 4 the sequence is up, down, up, down, and the fourth
		// stroke switches to the end step.
		int _odd = ply._sprite.step % 2;
		if (_odd == 0)
		{
			mag.sound.Play(_Sound._id.se.tissue_Brush);
			
			if (ply.state == mag.character.state._id.defecate.side.tissue.brush)
			{
				sprite.Image_Set(_Image.state.defecate.side.tissue.down);
			}
			else if (ply.state == mag.character.state._id.defecate.front.tissue.brush)
			{
				sprite.Image_Set(_Image.state.defecate.front.tissue.down);
			}
		}
		else 
		{
			if (ply.state == mag.character.state._id.defecate.side.tissue.brush)
			{
				sprite.Image_Set(_Image.state.defecate.side.tissue.up);
			}
			else if (ply.state == mag.character.state._id.defecate.front.tissue.brush)
			{
				sprite.Image_Set(_Image.state.defecate.front.tissue.up);
			}
		}
		
		//step
		if (ply._sprite.step >= mag.character.state.special.tile._defecate.tissue.step)
		{
			// The end step also replaces the sprite time with the end time, so the wait before
			// drop or up is longer than a stroke.
			Set(ref ply.__state.step, mag.character.state.standard.action._action.step.end);
			Set(ref ply._sprite.time, mag.character.state.special.tile._defecate.tissue._time.end);
		}
	}
	private void Defecate__Tissue__Control(int State, bool Is_Sound = true)
	{
		//overlap
		state._Set(State);

		//additional
		if (Is_Sound)
		{
			mag.sound.Play(_Sound._id.se.tissue_Brush);
		}
	}
	/// <summary>
	/// Dropping empties the hand back to the standard empty handheld and holds the state for the
	/// end time.
	/// </summary>
	private void Defecate__Tissue__Drop(int State)
	{
		//overlap
		state._Set(State, 0, mag.character.state.special.tile._defecate.tissue._time.end);

		//hand
		ply.Handheld__Change(_Dressing._id.handheld.empty.standard);
		
		//additional
		mag.sound.Play(_Sound._id.se.tissue_Brush);
	}
	
	//defecate.side
	public void Defecate__Side(int Direction)
	{
		// Sitting on the toilet facing `Direction`. The side idle animation is set up here and
		// advanced by `Defecate__Side__Update` each frame.
		state.Set__Direction(mag.character.state._id.defecate.side.sit, Direction);
		special.Idle();
		sit_Side.Idle__Animation_Setup();
	}
	public void Defecate__Side__Update()
	{
		sit_Side.Idle__Update();
	}
	/// <summary>
	/// The shy pose keeps the idle animation running and returns to sitting when the shy time
	/// elapses.
	/// </summary>
	public void Defecate__Side__Shy()
	{
		state._Set(mag.character.state._id.defecate.side.shy, 0, mag.character.state.common._shy.time);
		sit_Side.Idle__Animation_Setup();
	}
	public void Defecate__Side__Shy__Update()
	{
		sit_Side.Idle__Update();
		
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Defecate__Side(ply.phy.direction);
		}
	}
	/// <summary>
	/// The piss sound goes through `Play_Send` with separate ids for this player and for others.
	/// </summary>
	public void Defecate__Side__Piss()
	{
		state._Set(mag.character.state._id.defecate.side.piss);
		ply.sound.Play_Send(_Sound._id.se.piss.self, _Sound._id.se.piss.other);
	}
	/// <summary>
	/// Holding action first charges for the charge time; the Update then moves to the shake step.
	/// </summary>
	public void Defecate__Side__Action()
	{
		state._Set(mag.character.state._id.defecate.side.action, 0, mag.character.state.special.tile._defecate._time.charge);
		
		Set(ref ply.__state._defecate.step, mag.character.state.special.tile._defecate._step.charge);
	}
	/// <summary>
	/// Both the timer checks and the release check run in the same frame, so a release on the frame
	/// the charge ends still reads the updated step.
	/// </summary>
	public void Defecate__Side__Action__Update()
	{
		//shake
		if (ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.charge)
		{
			// Charge finished: the shake starts and applies its first offset right away.
			if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
			{
				Defecate__Action__Shake__Start();
				Defecate__Action__Shake();
			}
		}
		else if (
		ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.shake)
		{
			// Afterwards the pivot flips every shake time.
			if (Term_Timer(ref ply.__state._defecate.shake.timer, mag.character.state.special.tile._defecate.shake.time))
			{
				Defecate__Action__Shake();
			}
		}
		
		//end
		if (!mag.input.action.keep)
		{
			// Releasing during charge returns to plain sitting, while releasing during shake goes
			// on to the end bob. The defecate sound plays on release in either case.
			if (ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.charge)
			{Defecate__Side(ply.phy.direction);}
			else if (ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.shake)
			{Defecate__Side__End();}
			
			//additional
			mag.sound.Play(_Sound._id.se.defecate);
		}
	}
	/// <summary>
	/// End state lasts the defecate time. y bobs from the current height up by `position_Offset` at
	/// half the animation time and back to the start height.
	/// </summary>
	private void Defecate__Side__End()
	{
		state._Set(mag.character.state._id.defecate.side.end, 0, mag.character.state.special.tile._defecate._time.defecate);
		
		//animation
		ply.__state._defecate.animation =
		new AnimationCurve(
		new Keyframe(
		0, 
		ply.phy.position.world.y),
		
		new Keyframe(
		Half(mag.character.state.special.tile._defecate._time.animation), 
		ply.phy.position.world.y + mag.character.state.special.tile._defecate.position_Offset),
		
		new Keyframe(
		mag.character.state.special.tile._defecate._time.animation, 
		ply.phy.position.world.y));
	}
	/// <summary>
	/// Until the sprite time elapses, y follows the bob curve at the sprite timer; after the
	/// animation time the curve stays at its last key, the starting y.
	/// </summary>
	public void Defecate__Side__End__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Defecate__Side(ply.phy.direction);
		}
		else
		{
			Vector2 _position = 
			new Vector2(ply.phy.position.world.x, ply.__state._defecate.animation.Evaluate(ply._sprite.timer));
			Set(ref ply.phy.position.world, _position);
		}
	}
	
	//defecate.side.tissue
	public void Defecate__Side__Tissue__Get()
	{
		Defecate__Tissue__Get(mag.character.state._id.defecate.side.tissue.get, right);
	}
	/// <summary>
	/// When the shared action ends it returns to sitting and also ends the toggle. The front
	/// version below does not call `Toogle__End`.
	/// </summary>
	public void Defecate__Side__Tissue__Get__Update()
	{
		if (common.Term__Action__Update__End())
		{
			Defecate__Side(ply.phy.direction);
			
			//toggle
			common.Toogle__End();
		}
	}
	public void Defecate__Side__Tissue__Brush()
	{
		Defecate__Tissue__Brush(mag.character.state._id.defecate.side.tissue.brush);
	}
	/// <summary>
	/// Runs only when a stroke interval elapses. At the end step, released action drops the tissue,
	/// and held action returns to the raised tissue pose without its sound.
	/// </summary>
	public void Defecate__Side__Tissue__Brush__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			//brush
			if (ply.__state.step == mag.character.state.standard.action._action.step.start)
			{Defecate__Tissue__Brush__Update_Brush();}
			//end
			else if (ply.__state.step == mag.character.state.standard.action._action.step.end)
			{
				// Checked only after the end time has run out, so a release during the strokes
				// still plays all of them.
				if (!mag.input.action.keep)
				{Defecate__Side__Tissue__Drop();}
				else
				{Defecate__Side__Tissue__Up(Is_Sound:false);}
			}
		}
	}
	public void Defecate__Side__Tissue__Up(bool Is_Sound = true)
	{
		Defecate__Tissue__Control(mag.character.state._id.defecate.side.tissue.up, Is_Sound);
	}
	public void Defecate__Side__Tissue__Down()
	{
		Defecate__Tissue__Control(mag.character.state._id.defecate.side.tissue.down, Is_Sound:true);
	}
	public void Defecate__Side__Tissue__Drop()
	{
		Defecate__Tissue__Drop(mag.character.state._id.defecate.side.tissue.drop);
	}
	public void Defecate__Side__Tissue__Drop__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Defecate__Side(ply.phy.direction);
		}
	}
	
	//defecate.front
	public void Defecate__Front()
	{
		state.Set__Direction(mag.character.state._id.defecate.front.sit);
		special.Idle();
		sit_Front.Idle__Animation_Setup();
	}
	public void Defecate__Front__Update()
	{
		sit_Front.Idle__Update();
	}
	public void Defecate__Front__Shy()
	{
		state._Set(mag.character.state._id.defecate.front.shy, 0, mag.character.state.common._shy.time);
		sit_Front.Idle__Animation_Setup();
	}
	public void Defecate__Front__Shy__Update()
	{
		sit_Front.Idle__Update();
		
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Defecate__Front();
		}
	}
	/// <summary>
	/// Unlike the side version, the local sound and the sound for other players are issued as two
	/// separate calls.
	/// </summary>
	public void Defecate__Front__Piss()
	{
		state._Set(mag.character.state._id.defecate.front.piss);
		
		mag.sound.Piss(_Sound._id.se.piss.self);
		mag.multi.passage.Sound(_Sound._id.se.piss.other, ply.phy.position.world, display_Offset_Standard);
	}
	
	/// <summary>
	/// Same charge, shake and release flow as the side action, ending in the front sitting pose.
	/// </summary>
	public void Defecate__Front__Action()
	{
		state._Set(mag.character.state._id.defecate.front.action, 0, mag.character.state.special.tile._defecate._time.charge);
		Set(ref ply.__state._defecate.step, mag.character.state.special.tile._defecate._step.charge);
	}
	public void Defecate__Front__Action__Update()
	{
		//shake
		if (ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.charge)
		{
			if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
			{
				Defecate__Action__Shake__Start();
				Defecate__Action__Shake();
			}
		}
		else if (
		ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.shake)
		{
			if (Term_Timer(ref ply.__state._defecate.shake.timer, mag.character.state.special.tile._defecate.shake.time))
			{
				Defecate__Action__Shake();
			}
		}
		
		//end
		if (!mag.input.action.keep)
		{
			if (ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.charge)
			{Defecate__Front();}
			else if (ply.__state._defecate.step == mag.character.state.special.tile._defecate._step.shake)
			{Defecate__Front__End();}
			
			//additional
			mag.sound.Play(_Sound._id.se.defecate);
		}
	}
	/// <summary>
	/// Same bob curve as the side end, built from the current y when the end starts.
	/// </summary>
	private void Defecate__Front__End()
	{
		state._Set(mag.character.state._id.defecate.front.end, 0, mag.character.state.special.tile._defecate._time.defecate);
		
		//animation
		ply.__state._defecate.animation =
		new AnimationCurve(
		new Keyframe(
		0, 
		ply.phy.position.world.y),
		
		new Keyframe(
		Half(mag.character.state.special.tile._defecate._time.animation), 
		ply.phy.position.world.y + mag.character.state.special.tile._defecate.position_Offset),
		
		new Keyframe(
		mag.character.state.special.tile._defecate._time.animation, 
		ply.phy.position.world.y));
	}
	/// <summary>
	/// Front counterpart of the side end update.
	/// </summary>
	public void Defecate__Front__End__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Defecate__Front();
		}
		else
		{
			Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, ply.__state._defecate.animation.Evaluate(ply._sprite.timer)));
		}
	}
	
	//defecate.front.tissue
	public void Defecate__Front__Tissue__Get()
	{
		Defecate__Tissue__Get(mag.character.state._id.defecate.front.tissue.get, left);
	}
	/// <summary>
	/// Returns to front sitting when the action ends, without ending the toggle.
	/// </summary>
	public void Defecate__Front__Tissue__Get__Update()
	{
		if (common.Term__Action__Update__End())
		{
			Defecate__Front();
		}
	}
	public void Defecate__Front__Tissue__Brush()
	{
		Defecate__Tissue__Brush(mag.character.state._id.defecate.front.tissue.brush);
	}
	/// <summary>
	/// Same stroke and end flow as the side brush; the `true` argument is the only difference.
	/// </summary>
	public void Defecate__Front__Tissue__Brush__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			//brush
			if (ply.__state.step == mag.character.state.standard.action._action.step.start)
			{Defecate__Tissue__Brush__Update_Brush(true);}
			//end
			else if (ply.__state.step == mag.character.state.standard.action._action.step.end)
			{
				if (!mag.input.action.keep)
				{Defecate__Front__Tissue__Drop();}
				else
				{Defecate__Front__Tissue__Up(Is_Sound:false);}
			}
		}
	}
	public void Defecate__Front__Tissue__Up(bool Is_Sound = true)
	{
		Defecate__Tissue__Control(mag.character.state._id.defecate.front.tissue.up, Is_Sound);
	}
	public void Defecate__Front__Tissue__Down()
	{
		Defecate__Tissue__Control(mag.character.state._id.defecate.front.tissue.down, Is_Sound:true);
	}
	public void Defecate__Front__Tissue__Drop()
	{
		Defecate__Tissue__Drop(mag.character.state._id.defecate.front.tissue.drop);
	}
	public void Defecate__Front__Tissue__Drop__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Defecate__Front();
		}
	}
	
	//swing
	public void Swing()
	{
		// Enters the swing state and clears the swing tile's sprite at the lock cell, then zeroes
		// the motion.
		state.Set__Direction(mag.character.state._id.swing);
		
		int _tile_X = ply._physics._lock.position.x;
		int _tile_Y = ply._physics._lock.position.y;
		// Depth of the swing tile layer, used to address the swing cell in the tile grid.
		int _depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
		
		mag.tile_Sprite.state.Tile_Clear(mag.tile.tiles, _tile_X, _tile_Y, _depth);
		
		Swing__Reset();
		special.Idle();
	}
	/// <summary>
	/// Zeroes position and speed and refreshes.
	/// </summary>
	private void Swing__Reset()
	{
		Zero(ref ply.__state._swing.position);
		Zero(ref ply.__state._swing.speed);
		Swing__Refresh();
		// Drawn unconditionally because `Swing__Refresh` only redraws when the step changes.
		mag.character.state.special.tile.Swing_Refresh(ref ply.image, ply.dressing_Id, ply.__state._swing.step, ply._sprite.depth_Id, ply.phy.direction);
	}
	/// <summary>
	/// Maps swing position to a frame step, writes step minus one into the swing tile's state and
	/// refreshes graphics at once. All of this is skipped when the step is unchanged.
	/// </summary>
	private void Swing__Refresh()
	{
		// Step is 1 plus the whole part of position, capped at `step_Max`; position 3.7 gives step
		// 4 and tile step 3.
		int _step = 1 + (int)ply.__state._swing.position;
		if (_step > mag.character.state.special.tile._swing.step_Max)
		{
			Set(ref _step, mag.character.state.special.tile._swing.step_Max);
		}
		
		if (ply.__state._swing.step != _step)
		{
			Set(ref ply.__state._swing.step, _step);
			mag.character.state.special.tile.Swing_Refresh(
			ref ply.image, ply.dressing_Id, ply.__state._swing.step, 
			ply._sprite.depth_Id, ply.phy.direction);
			
			int _tile_X = ply._physics._lock.position.x;
			int _tile_Y = ply._physics._lock.position.y;
			int _depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
			
			Set(ref mag.tile.tiles[_tile_X, _tile_Y, _depth].state.step, _step - 1);
			
			mag.graphic.Refresh_Now();
			
			// The swing sound plays only when the tile step reaches one of these two values.
			if (mag.tile.tiles[_tile_X, _tile_Y, _depth].state.step == 6 || 
			mag.tile.tiles[_tile_X, _tile_Y, _depth].state.step == 16)
			{
				mag.sound.Play(_Sound._id.se.swing);
			}
		}
	}
	/// <summary>
	/// Pressing from rest sets speed to min + 1 and position to 1, and pressing while moving adds a
	/// boost. Holding action accelerates toward middle, and speed is capped at max.
	/// </summary>
	public void Swing__Update()
	{
		//add
		if (Swing__Update__Action_Start())
		{
			//speed
			if (ply.__state._swing.speed == 0)
			{
				Set(ref ply.__state._swing.speed, mag.character.state.special.tile._swing.speed.min + 1);
				//position
				One(ref ply.__state._swing.position);
			}
			else
			{
				ply.__state._swing.speed += mag.character.state.special.tile._swing.speed.add;
			}
		}
		//accelerate
		if (mag.input.action.keep)
		{
			if (ply.__state._swing.speed < mag.character.state.special.tile._swing.speed.middle)
			{
				// `Check_Target_Smaller` applies the raised speed with middle as its bound, so
				// holding alone never takes speed past middle; presses can.
				float _speed = ply.__state._swing.speed + TiMe(mag.character.state.special.tile._swing.speed.accelerate);
				Check_Target_Smaller(ref ply.__state._swing.speed, _speed, mag.character.state.special.tile._swing.speed.middle);
			}
		}
		//max
		if (ply.__state._swing.speed > mag.character.state.special.tile._swing.speed.max)
		{Set(ref ply.__state._swing.speed, mag.character.state.special.tile._swing.speed.max);}
		
		//step
		ply.__state._swing.position += TiMe(ply.__state._swing.speed);
		// Position is kept in range by subtracting `step_Max` once it passes it, so the frame step
		// cycles back to the start.
		if (ply.__state._swing.position > mag.character.state.special.tile._swing.step_Max)
		{ply.__state._swing.position -= mag.character.state.special.tile._swing.step_Max;}
		Swing__Refresh();
		
		//min
		if (ply.__state._swing.speed >= mag.character.state.special.tile._swing.speed.min)
		{
			// Deceleration applies only at or above min. The floor is middle while action is held
			// and min otherwise, and holding halves the deceleration.
			float _min = 0;
			if (mag.input.action.keep) {Set(ref _min, mag.character.state.special.tile._swing.speed.middle);}
			else {Set(ref _min, mag.character.state.special.tile._swing.speed.min);}
			
			if (ply.__state._swing.speed > _min)
			{
				float _decelerate = mag.character.state.special.tile._swing.speed.decelerate;
				if (mag.input.action.keep) {Set(ref _decelerate, Half(_decelerate));}
				
				float _speed = ply.__state._swing.speed - TiMe(_decelerate);
				Check_Target_Bigger(ref ply.__state._swing.speed, _speed, _min);
			}
		}
		
		//send
		if (!Term__Swing__Stop())
		{
			// The speed is sent unless this frame came to rest; a stop resets the swing locally
			// instead.
			mag.multi.passage.Swing_Speed(ply.__state._swing.speed);
		}
	}
	/// <summary>
	/// A press counts when action starts or when any touch in this frame starts on the player.
	/// </summary>
	private bool Swing__Update__Action_Start()
	{
		//act
		if (mag.input.action.start)
		{return true;}
		
		//touch
		if (input.Term__Touch()) 
		{
			// Only touches whose start position in the world is found are tested against the
			// player.
			for (int i = 0 ; i < mag.input._touch.number ; i ++)
			{
				Vector2 _position = Vector2.zero;
				
				if (input.Term__Touch__Start__Position_World(ref _position, i))
				if (input.Term__Touch__Player(_position))
				{
					return true;
				}
			}
		}
		
		return false;
	}
	/// <summary>
	/// Stops only when speed equals min exactly and the step is 1 or 10. Otherwise the swing keeps
	/// moving at min speed.
	/// </summary>
	private bool Term__Swing__Stop()
	{
		if (ply.__state._swing.speed == mag.character.state.special.tile._swing.speed.min)
		{
			if (ply.__state._swing.step == 1 || ply.__state._swing.step == 10)
			{
				Swing__Reset();
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Leaving while still resets the swing tile to step 0 locally and for other clients.
	/// </summary>
	public void Swing__Leave__Idle()
	{
		int _tile_X = ply._physics._lock.position.x;
		int _tile_Y = ply._physics._lock.position.y;
		int _depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
		
		Zero(ref mag.tile.tiles[_tile_X, _tile_Y, _depth].state.step);
		mag.graphic.Refresh_Now();
		
		//send
		mag.multi.passage.Tile_State_Step(_tile_X, _tile_Y, _depth, 0);
	}
	/// <summary>
	/// Jumping off hands the swing's position and speed to the tile state under the swing state id,
	/// so the tile can keep its motion without the player; the same values are sent to others.
	/// </summary>
	public void Swing__Leave__Jump()
	{
		int _tile_X = ply._physics._lock.position.x;
		int _tile_Y = ply._physics._lock.position.y;
		int _depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
		
		Set(ref mag.tile.tiles[_tile_X, _tile_Y, _depth].state.id, mag.tile.__state.id.swing);
		Set(ref mag.tile.tiles[_tile_X, _tile_Y, _depth].state.timer, ply.__state._swing.position);
		Set(ref mag.tile.tiles[_tile_X, _tile_Y, _depth].state.speed, ply.__state._swing.speed);

		//send
		mag.multi.passage.Tile_State_Swing_Leave_Jump(_tile_X, _tile_Y, _depth, ply.__state._swing.position, ply.__state._swing.speed);
	}

	//public-void -> hide
	public void Hide__End()
	{
		//ui
		special.UI_Enable(Enable:true);

		//lock
		special.Tile_Lock__End();
	}
	/// <summary>
	/// Climbing lasts the climb time, then moves on to the ready pose.
	/// </summary>
	public void Hide__Climb()
	{
		state._Set(mag.character.state._id.hide.climb, 0, mag.character.state.special.tile._hide._time.climb);
		special.Idle();
	}
	public void Hide__Climb__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Hide__Ready();
		}
	}
	/// <summary>
	/// Ready shifts the player up by the hide offset once and holds for the ready time.
	/// </summary>
	private void Hide__Ready()
	{
		state._Set(mag.character.state._id.hide.ready, 0, mag.character.state.special.tile._hide._time.ready);
		
		float _position_Y = 
		ply.phy.position.world.y + mag.physics._interact.hide.position_Y_Offset;
		
		// Applied once on entry, not per frame, so y stays raised for the rest of the hide.
		PosSetY(ref ply.phy.position.world, _position_Y);
	}
	public void Hide__Ready__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			Hide__Hidden(Start:true);
		}
	}
	/// <summary>
	/// `Start` true comes from the first hide; false comes from the end of a hide move.
	/// </summary>
	private void Hide__Hidden(bool Start = true)
	{
		state._Set(mag.character.state._id.hide.hidden);
		
		if (Start)
		{
			// The first hide clears `down_Lock` and turns the tile state off.
			False(ref ply.__state._hide.hidden.down_Lock);
						
			special.Tile_State__Off();
		}
		else
		{
			// After a move `down_Lock` is set and the tile state is left as it is.
			True(ref ply.__state._hide.hidden.down_Lock);
		}
	}
	/// <summary>
	/// `move.anim` and `move.type` are not set here and must be prepared before this call. The tile
	/// lock is started and the timer zeroed.
	/// </summary>
	public void Hide__Move()
	{
		state._Set(mag.character.state._id.hide.move);
		special.Tile_Lock__Start();
		//unity
		Zero(ref ply.__state._hide.move.timer);
		
		mag.sound.Play(_Sound._id.se.jump);
	}
	/// <summary>
	/// Position is applied on every frame including the last, so the final sample is applied before
	/// `Hide__Hidden` runs.
	/// </summary>
	public void Hide__Move__Update()
	{
		if (Term_Timer(ref ply.__state._hide.move.timer, 
		mag.character.state.special.tile._hide.move.time, false))
		{
			//position
			Hide__Move__Update__Position();
			
			//hidden
			Hide__Hidden(Start:false);
		}
		else
		{
			//position
			Hide__Move__Update__Position();
		}
	}
	/// <summary>
	/// A horizontal move writes x, passed through `Loop` against the world width. Any other type
	/// writes y without that step.
	/// </summary>
	private void Hide__Move__Update__Position()
	{
		float _position = ply.__state._hide.move.anim.Evaluate(ply.__state._hide.move.timer);
		
		if (ply.__state._hide.move.type == 
		mag.character.state.special.tile._hide.move.type.horizontal)
		{
			Loop(ref _position, TPS(mag.tile.world_Size.width));
			PosSetX(ref ply.phy.position.world, _position);
		}
		else
		{
			PosSetY(ref ply.phy.position.world, _position);
		}
	}
}
