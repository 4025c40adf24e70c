/*
 * Runs the player's bare-hand actions in the standard state: slap, kiss, air kiss, clapping,
 * eating a tile, farting, carrying, rock-paper-scissors and the standard and up action presses.
 * Each entry method sets a player state id through state._Set or state.Set__Speed_Zero and resets
 * the timers it needs. The matching __Update method advances those timers and moves to the next
 * phase, or back to idle through standard.ground._static.Idle or common.Action__End__State.
 * Action__Standard and Action__Up first test the tile in front of or above the player and open a
 * gameplay UI when that tile allows it. Most actions share ply.__state.step and ply._sprite.timer,
 * so each phase change overwrites them.
 */
using UnityEngine;

public class Player__State__Standard__Action__Hand : MyBehaviour
{
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;

	public Player__State__Common common;

	public Player__State__Standard standard;

	public Player__State__Standard__Action__Hand__Hand_In_Hand hand_In_Hand;

	public void Action__Update ()
	{
		// Ends the hand action as soon as common reports that the hand action has finished.
		if (common.Term__Action__Hand__Update__End() == true)
		{
			common.Action__End__State();
		}
	}

	/// <summary>
	/// The probed tile is the player's tile shifted by toggle.standard. With Is_Interact true, a
	/// gameplay UI tile takes precedence: when one opens, no interact runs and no direction state
	/// is set.
	/// </summary>
	public void Action__Standard (bool Is_Interact = true)
	{
		Vector2 __position = mag.physics.Position_Offset_Tile
		(
			ply.phy,
			mag.character.state.standard.action._action.position.toggle.standard,
			1,
			1
		);

		if (Is_Interact == true)
		{
			if (Term__Action__Standard__UI_Gameplay(__position) == false)
			{
				common.Action__Interact
				(
					mag.character.state.standard.action._action.position.toggle.standard
				);

				Action__Standard_();
			}
		}
		else
		{
			// With Is_Interact false the tile is never tested for a gameplay UI, and only the
			// direction state and the tutorial report run.
			Action__Standard_();
		}
	}

	private void Action__Standard_ ()
	{
		// Sets the standard action direction state and then reports the action input to the
		// tutorial.
		state.Set__Action__Direction
		(
			mag.character.state._id.action.standard
		);

		mag.tutorial.Input__Control__Action();
	}

	/// <summary>
	/// Tests four UI games in a fixed order: calculator, crocodile dentist, penguin trap, then
	/// connect four. The first match starts its UI and returns true. Each test reads a different
	/// depth layer and overwrites __id. So if the tile on the calculator's layer lacks the
	/// calculator flag, __id becomes the tile on the dentist's layer, and so on. Calculator and
	/// connect four get that found id, while the dentist and penguin trap get only the position.
	/// </summary>
	public bool Term__Action__Standard__UI_Gameplay (Vector2 Position)
	{
		int __id = 0;

		if
		(
			Term__Action__Standard__UI_Gameplay_
			(
				ref __id,
				Position, 
				_Tile.id.office.calculator.grey,
				_Tile.interact.calculator
			) == true
		)
		{
			mag.ui.gameplay.calculator._Start(__id);
			return true;
		}
		else if
		(
			Term__Action__Standard__UI_Gameplay_
			(
				ref __id,
				Position,
				_Tile.id.shop.table_Game.crocodile_Dentist,
				_Tile.interact.crocodile_Dentist
			) == true
		)
		{
			mag.ui.gameplay.crocodile_Dentist._Start(Position);
			return true;
		}
		else if
		(
			Term__Action__Standard__UI_Gameplay_
			(
				ref __id,
				Position,
				_Tile.id.shop.table_Game.penguin_Trap,
				_Tile.interact.penguin_Trap
			) == true
		)
		{
			mag.ui.gameplay.penguin_Trap._Start(Position);
			return true;
		}
		else if
		(
			Term__Action__Standard__UI_Gameplay_
			(
				ref __id,
				Position,
				_Tile.id.shop.table_Game.connect_Four.blue,
				_Tile.interact.connect_Four
			) == true
		)
		{
			mag.ui.gameplay.connect_Four._Start(Position, __id);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Depth__Tile_Id is used only to pick a depth layer. Id is set by ref to the world tile at
	/// Position on that layer and stays set even when the test fails. On a match, the player is put
	/// into idle before the caller starts the UI.
	/// </summary>
	private bool Term__Action__Standard__UI_Gameplay_
	(
		ref int Id,
		Vector2 Position,
		int Depth__Tile_Id, 
		int Interact_Type
	)
	{
		int __depth = _Tile.tiles[Depth__Tile_Id].depth;
		// Position is truncated to tile indices, so (3.9, 7.2) reads column 3, row 7.
		MyBehaviour.Set(ref Id, mag.tile.tiles[(int)Position.x, (int)Position.y, __depth].id);

		if (_Tile.tiles[Id].interacts[Interact_Type] == true)
		{
			standard.ground._static.Idle(false);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Enters the carry state at the action time interval and starts at the first step. It draws
	/// held objects at the carry position, behind the player's image depth, and starts the standard
	/// toggle in front.
	/// </summary>
	public void Action__Carry ()
	{
		state._Set
		(
			mag.character.state._id.action.carry, 
			0,
			MyBehaviour.time_Interval_Action
		);

		MyBehaviour.Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);

		sprite.Objects_Position_Depth
		(
			mag.character.part.objects.position.action_Carry,
			_Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs
		);

		common.Toogle__Start(mag.character.state.standard.action._action.position.toggle.standard);
	}

	/// <summary>
	/// During the start step the sprite timer advances ply.__state.step. After that, releasing the
	/// action key drops the player into carry idle.
	/// </summary>
	public void Action__Carry__Update ()
	{
		if (ply.__state.step == mag.character.state.standard.action._action.step.start)
		{
			MyBehaviour.Term_Timer_Step
			(
				ref ply.__state.step,
				ref ply._sprite.timer,
				ply._sprite.time,
				true
			);
		}
		else
		{
			if (mag.input.action.keep == false)
			{
				standard.ground._static.Idle__Carry(false);
			}
		}
	}

	/// <summary>
	/// Probes the tile above through toggle.up. With Is_Interact false the UI test is skipped by
	/// short-circuit and only the up direction state is set. With true and no UI opened, the player
	/// interacts, then picks up or puts down an item, and then the state is set.
	/// </summary>
	public void Action__Up (bool Is_Interact = true)
	{
		Vector2 __position = mag.physics.Position_Offset_Tile
		(
			ply.phy,
			mag.character.state.standard.action._action.position.toggle.up,
			1,
			1
		);

		if (Is_Interact == false || Term__Action__Up__UI_Gameplay(__position) == false)
		{
			if (Is_Interact == true)
			{
				common.Action__Interact
				(
					mag.character.state.standard.action._action.position.toggle.up
				);

				Action__Up__Check__Pick_Handheld(__position);
			}

			state.Set__Action__Direction
			(
				mag.character.state._id.action.up
			);

			mag.tutorial.Input__Control__Action();
		}
	}

	/// <summary>
	/// Every test reads one depth layer, the one of a clock tile, so a single tile id is checked
	/// against seven interact flags in order. The first flag found wins, so a tile flagged for both
	/// clock and calendar opens only the clock.
	/// </summary>
	public bool Term__Action__Up__UI_Gameplay (Vector2 Position)
	{
		int __depth = _Tile.tiles[_Tile.id.home._object.clock.standard.circle.size_1.white.red].depth;
		int __id = mag.tile.tiles[(int)Position.x, (int)Position.y, __depth].id;

		if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.clock) == true)
		{
			mag.ui.gameplay.clock._Start(__id);
			return true;
		}

		if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.calendar) == true)
		{
			mag.ui.gameplay.calendar._Start(__id);
			return true;
		}

		if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.compass) == true)
		{
			mag.ui.gameplay.compass._Start(__id);
			return true;
		}

		if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.calculator) == true)
		{
			mag.ui.gameplay.calculator._Start(__id);
			return true;
		}

		if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.crocodile_Dentist) == true)
		{
			mag.ui.gameplay.crocodile_Dentist._Start(Position);
			return true;
		}
		else if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.penguin_Trap) == true)
		{
			mag.ui.gameplay.penguin_Trap._Start(Position);
			return true;
		}
		else if (Term__Action__Up__UI_Gameplay_(__id, _Tile.interact.connect_Four) == true)
		{
			mag.ui.gameplay.connect_Four._Start(Position, __id);
			return true;
		}

		return false;
	}

	private bool Term__Action__Up__UI_Gameplay_
	(
		int Id,
		int Interact_Type
	)
	{
		// Returns true, and idles the player, only when the tile's flag for this interact type is
		// set.
		if (_Tile.tiles[Id].interacts[Interact_Type] == true)
		{
			standard.ground._static.Idle(false);
			return true;
		}

		return false;
	}

	private void Action__Up__Check__Pick_Handheld (Vector2 Position)
	{
		// With empty hands, the player picks up the first pickable tile found while scanning
		// collider depths from 0 upward. Otherwise the player tries to put the held item down
		// when the border check allows it.
		if (ply.Term__Handheld__Empty() == true)
		{
			for (int i = 0; i < _Tile.depth.collider; i++)
			{
				int __id = mag.tile.Origin_Id(Position, i);

				if (mag.tile.term.Interact__Pick(__id) == true)
				{
					standard.ground._static.Pick__Handheld__Up_(Position, i, __id);
					mag.sound.Play(_Sound._id.se.pick);
					break;
				}
			}
		}
		else
		{
			// The put-down is tried only when the held item supports border placement and the
			// tile below has an enabled top border.
			if (Term__Action__Up__Pick_Handheld_Down(Position) == true)
			{
				Vector2 __position = new Vector2(0f, 0f);
				int __tile_Id = 0;
				int __depth = 0;

				bool __is_Change = false;
				int __pick_Id = 0;

				if (standard.ground._static.Term__Pick__Handheld__Down(ref __position, ref __tile_Id, ref __depth, ref __is_Change, ref __pick_Id, Position) == true)
				{
					if (__is_Change == false)
					{
						standard.ground._static.Pick__Handheld__Down_(__position, __tile_Id, __depth);
					}
					else
					{
						standard.ground._static.Pick__Handheld__Change_(__position, __tile_Id, __depth, __pick_Id);
					}

					mag.sound.Play(_Sound._id.se.pick);
				}
			}
		}
	}

	/// <summary>
	/// Same depth scan as the pick-up branch of Action__Up__Check__Pick_Handheld, but reports
	/// whether a pick happened. It stops at the first pickable depth.
	/// </summary>
	public bool Term__Action__Up__Pick_Handheld_Up (Vector2 Position_Tile)
	{
		for (int i = 0; i < _Tile.depth.collider; i++)
		{
			int __id = mag.tile.Origin_Id(Position_Tile, i);

			if (mag.tile.term.Interact__Pick(__id) == true)
			{
				standard.ground._static.Pick__Handheld__Up_(Position_Tile, i, __id);
				mag.sound.Play(_Sound._id.se.pick);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Requires the held item to allow putting down on a border. Then it looks at the row below
	/// Position. Position.y 0 gives row -1 and returns true without any collider lookup. Any other
	/// row is read only inside the world, and passes when its collider's top border is enabled.
	/// </summary>
	private bool Term__Action__Up__Pick_Handheld_Down (Vector2 Position)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.pick_Down_On_Border) == false)
		{
			return false;
		}

		int __x_Index = (int)Position.x;
		int __y_Index = (int)Position.y - 1;

		if (__y_Index == -1)
		{
			return true;
		}

		if (mag.tile.Inside__World__Y(__y_Index) == true)
		{
			if (mag.tile.colliders[__x_Index, __y_Index][mag.tile._collider.border.top.enable] == true)
			{
				return true;
			}
		}

		return false;
	}

	public void Eat__Tile__Ready ()
	{
		// Stops the player and enters the eat-ready state with a zero time, so the ready delay
		// comes only from _eat._time.ready in the update.
		state.Set__Speed_Zero
		(
			mag.character.state._id.eat.ready,
			0,
			0f
		);
	}

	/// <summary>
	/// After the ready time, the tile at the eat interact position is removed before the eat action
	/// starts, so the tile is gone while the action plays.
	/// </summary>
	public void Eat__Tile__Ready__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._eat._time.ready,
				true
			) == true
		)
		{
			common.Eat__Tile__Remove(mag.character.state.standard.action._eat.interact.position);
			Eat__Tile__Action();
		}
	}

	public void Eat__Tile__Action ()
	{
		// Starts the eating phase at the start step and spawns the eat effect at its configured
		// offset.
		state._Set
		(
			mag.character.state._id.eat.action,
			0,
			0f
		);

		MyBehaviour.Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);

		common.Eat__Tile__Effect(mag.character.state.standard.action._eat.effect.position);
	}

	/// <summary>
	/// Two phases share the step. During start, Term_Timer_Step takes the step by ref, and when it
	/// reports true the second eat frame is shown. Once the step equals end, a timer of
	/// _eat._time.end finishes the action.
	/// </summary>
	public void Eat__Tile__Action__Update ()
	{
		if (ply.__state.step == mag.character.state.standard.action._action.step.start)
		{
			if
			(
				Term_Timer_Step
				(
					ref ply.__state.step,
					ref ply._sprite.timer,
					mag.character.state.standard.action._eat._time.action,
					true
				) == true
			)
			{
				sprite.Image_Set(_Image.state.eat.action[1]);
			}
		}
		else if (ply.__state.step == mag.character.state.standard.action._action.step.end)
		{
			if
			(
				Term_Timer
				(
					ref ply._sprite.timer,
					mag.character.state.standard.action._eat._time.end,
					true
				) == true
			)
			{
				common.Action__End__State();
			}
		}
	}

	/// <summary>
	/// The kiss runs ready, then action, then end. Each phase is a separate state, switched when
	/// its timer passes.
	/// </summary>
	public void Kiss__Ready ()
	{
		state.Set__Speed_Zero
		(
			mag.character.state._id.kiss.ready,
			0,
			0f
		);
	}

	public void Kiss__Ready__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.ready,
				true
			) == true
		)
		{
			Kiss__Action();
		}
	}

	/// <summary>
	/// Places the kiss at the player's position shifted by _kiss.effect.position, with both
	/// multipliers 1, and hands it to common.
	/// </summary>
	public void Kiss__Action ()
	{
		state._Set
		(
			mag.character.state._id.kiss.action,
			0,
			0f
		);

		Vector2 __position = mag.physics.Position_Offset
		(
			ply.phy,
			mag.character.state.standard.action._kiss.effect.position,
			1,
			1
		);

		common.Kiss(__position);
	}

	public void Kiss__Action__Update ()
	{
		// Leaves the kiss action through common's timer check, which also takes input into
		// account, rather than a plain timer.
		if 
		(
			common.Term__Timer__Input_Direction_Same_Keep_False
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.action
			) == true
		)
		{
			Kiss__End();
		}
	}

	private void Kiss__End ()
	{
		state._Set
		(
			mag.character.state._id.kiss.end,
			0,
			0f
		);
	}

	/// <summary>
	/// Ends the whole action when common's timer-and-input check for the end phase returns true.
	/// </summary>
	public void Kiss__End__Update ()
	{
		if 
		(
			common.Term__Timer__Input_Action_Keep_False
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.end
			) == true
		)
		{
			common.Action__End__State();
		}
	}

	public void Kiss__Combo ()
	{
		state._Set
		(
			mag.character.state._id.kiss.combo,
			0,
			0f
		);
	}

	/// <summary>
	/// A combo waits one _kiss._time.action and then replays Kiss__Action, so the kiss effect fires
	/// again.
	/// </summary>
	public void Kiss__Combo__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.action,
				true
			) == true
		)
		{
			Kiss__Action();
		}
	}

	/// <summary>
	/// Air kiss reuses the kiss timings (_kiss._time) and differs in its own state ids and the
	/// _air_Kiss effect position.
	/// </summary>
	public void Air_Kiss__Ready ()
	{
		state.Set__Speed_Zero
		(
			mag.character.state._id.air_Kiss.ready,
			0,
			0f
		);
	}

	public void Air_Kiss__Ready__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.ready,
				true
			) == true
		)
		{
			Air_Kiss__Action();
		}
	}

	public void Air_Kiss__Action ()
	{
		state._Set
		(
			mag.character.state._id.air_Kiss.action,
			0,
			0f
		);

		Vector2 __position = mag.physics.Position_Offset
		(
			ply.phy,
			mag.character.state.standard.action._air_Kiss.effect.position,
			1,
			1
		);

		common.Air_Kiss(__position);
	}

	/// <summary>
	/// Unlike the kiss, the air kiss action ends on a plain timer, whatever the input.
	/// </summary>
	public void Air_Kiss__Action__Update ()
	{
		if 
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.action,
				true
			) == true
		)
		{
			Air_Kiss__End();
		}
	}

	private void Air_Kiss__End ()
	{
		state._Set
		(
			mag.character.state._id.air_Kiss.end,
			0,
			0f
		);
	}

	public void Air_Kiss__End__Update ()
	{
		if 
		(
			common.Term__Timer__Input_Action_Keep_False
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.end
			) == true
		)
		{
			common.Action__End__State();
		}
	}

	public void Air_Kiss__Combo ()
	{
		state._Set
		(
			mag.character.state._id.air_Kiss.combo,
			0,
			0f
		);
	}

	public void Air_Kiss__Combo__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._kiss._time.action,
				true
			) == true
		)
		{
			Air_Kiss__Action();
		}
	}

	public void Clapping__Action ()
	{
		common.Clapping__Action
		(
			mag.character.state._id.clapping.action
		);
	}

	/// <summary>
	/// Each sprite-step tick either shows a clapping frame or finishes a cycle. Steps 0 to 4 pick
	/// the image for the body dressing and step, so step 3 shows body frame 3. At step 5 or more,
	/// the combo flag decides between a new clap and the end state. The effect and sound are played
	/// after that state change.
	/// </summary>
	public void Clapping__Action__Update ()
	{
		if
		(
			MyBehaviour.Term_Timer_Step
			(
				ref ply._sprite.step,
				ref ply._sprite.timer,
				ply._sprite.time,
				true
			) == true
		)
		{
			if (ply._sprite.step >= 5)
			{
				if (ply.__state._clapping.combo == false)
				{
					Clapping__End();
				}
				else
				{
					Clapping__Action();
				}

				common.Clapping__Action__Update__Effect_Sound
				(
					mag.character.state.standard.action._clapping.effect.position.standard
				);
			}
			else
			{
				common.Clapping__Action__Update__Common
				(
					mag.character.image.step.Clapping
					(
						ply.dressing_Id[_Dressing._type.body],
						ply._sprite.step
					)
				);
			}
		}
	}

	private void Clapping__End ()
	{
		common.Clapping__End(mag.character.state._id.clapping.end);
	}

	/// <summary>
	/// Returns to idle once common reports that the clapping end has finished.
	/// </summary>
	public void Clapping__End__Update ()
	{
		if(common.Term__Clapping__End__Update () == true)
		{
			standard.ground._static.Idle(false);
		}
	}

	/// <summary>
	/// Without a combo the slap step restarts at 1. A combo advances it with Add_Loop bounded by
	/// _slap.step_Max. Step 1 uses the _1 ready state and any other step uses _2.
	/// </summary>
	public void Slap__Ready (bool Is_Combo = false)
	{
		if (Is_Combo == false)
		{
			MyBehaviour.One(ref ply.__state._slap.step);
		}
		else
		{
			MyBehaviour.Add_Loop
			(
				ref ply.__state._slap.step, 
				1, 
				mag.character.state.standard.action._slap.step_Max,
				1,
				1
			);
		}

		if (ply.__state._slap.step == 1)
		{
			state._Set(mag.character.state._id.slap._1.ready);
		}
		else
		{
			state._Set(mag.character.state._id.slap._2.ready);
		}
	}

	/// <summary>
	/// Clears the combo flag, so a chain needs the flag set again during this slap. Is_Step
	/// advances the slap step first. The state step, timer and time are then reset, so the update
	/// times the action from zero.
	/// </summary>
	public void Slap__Action (bool Is_Step = false)
	{
		MyBehaviour.False(ref ply.__state._slap.combo);

		if (Is_Step == true)
		{
			MyBehaviour.Add_Loop
			(
				ref ply.__state._slap.step, 
				1, 
				mag.character.state.standard.action._slap.step_Max,
				1,
				1
			);
		}

		if (ply.__state._slap.step == 1)
		{
			state._Set
			(
				mag.character.state._id.slap._1.action,
				0,
				mag.character.state.standard.action._action.sprite.time
			);
		}
		else
		{
			state._Set
			(
				mag.character.state._id.slap._2.action,
				0,
				mag.character.state.standard.action._action.sprite.time
			);
		}

		MyBehaviour.Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
		MyBehaviour.Zero(ref ply.__state.timer);
		MyBehaviour.Set(ref ply.__state.time, mag.character.state.standard.action._slap._time.action);

		// __fail becomes true when either check hits something. Both checks always run, so a guest
		// and an object can be hit by the same slap.
		bool __fail = false;

		if (Term__Slap__Action__Interact__Guest() == true)
		{
			MyBehaviour.True(ref __fail);
		}

		if (Term__Slap__Action__Interact__Objects() == true)
		{
			MyBehaviour.True(ref __fail);
		}

		common.Action__Effect(mag.character.state.standard.action._slap.interact.position);

		// The brandish sound plays only when the slap hit nothing.
		if (__fail == false)
		{
			ply.sound.Play_Send(_Sound._id.se.slap.brandish);	
		}
	}

	/// <summary>
	/// On a guest hit, the slap effect is placed at the step-specific offset. It is shown locally
	/// and sent through multi.passage with the same id, position and direction, and the hit sound
	/// plays.
	/// </summary>
	private bool Term__Slap__Action__Interact__Guest ()
	{
		if (Term__Slap__Action__Interact__Guest_() == true)
		{
			Vector2 __offset = new Vector2(0f, 0f);

			if (ply.__state._slap.step == 1)
			{
				MyBehaviour.Set(ref __offset, mag.character.state.standard.action._slap.effect.position._1);
			}
			else
			{
				MyBehaviour.Set(ref __offset, mag.character.state.standard.action._slap.effect.position._2);
			}

			Vector2 __position = mag.physics.Position_Offset
			(
				ply.phy,
				__offset,
				1,
				1
			);

			mag.effect._Set
			(
				mag.effect._id.slap,
				__position,
				ply.phy.direction
			);

			mag.multi.passage.Effect
			(
				mag.effect._id.slap,
				__position,
				ply.phy.direction,
				0
			);

			ply.sound.Play_Send(_Sound._id.se.slap.hit);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Checks every guest without stopping at the first. Any guest in range makes the result true.
	/// Only guests whose state allows the slap-bear transition are switched, and synced by name
	/// with the current slap step.
	/// </summary>
	private bool Term__Slap__Action__Interact__Guest_ ()
	{
		bool __is_Interact = false;

		if (mag.guest.Term_Have_Guest(0) == true)
		{
			Vector2 __slap_Interact_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._slap.interact.position, 1, 1);

			for (int i = 0; i < mag.guest.guests.Count; i++)
			{
				// The guest's world position is shifted by guest_Position_Offset before the range
				// test against the slap point.
				Vector2 __guest_Position = mag.guest.guests[i].phy.position.world + mag.character.state.standard.action._slap.interact.guest_Position_Offset;

				if
				(
					MyBehaviour.Position_Inside_Range
					(
						__slap_Interact_Position,
						__guest_Position,
						mag.character.state.standard.action._slap.interact.range
					) == true
				)
				{
					if (mag.character.state.term.standard.To__Slap_Bear__1(mag.guest.guests[i].state) == true)
					{
						mag.guest.State__Slap_Bear__1(i, ply.__state._slap.step);
						mag.multi.passage.Slap_Bear(mag.guest.guests[i].name, ply.__state._slap.step);
					}

					MyBehaviour.True(ref __is_Interact);
				}
			}
		}

		return __is_Interact;
	}

	/// <summary>
	/// Tests objects around the slap interact point. A hit plays the hit sound; the caller already
	/// counts it as a hit.
	/// </summary>
	private bool Term__Slap__Action__Interact__Objects ()
	{
		Vector2 __position = mag.physics.Position_Offset
		(
			ply.phy,
			mag.character.state.standard.action._slap.interact.position,
			1,
			1
		);

		if (mag.objects.Hit_Slap(__position, mag.character.state.standard.action._slash.interact.effect.radius) == true)
		{
			ply.sound.Play_Send(_Sound._id.se.slap.hit);
			return true;
		}

		return false;
	}

	/// <summary>
	/// When the state timer fires at the end step, the time switches to the combo window. If the
	/// combo flag is already set, the next slap starts at once. Past the end step the slap ends.
	/// The early returns keep the sprite code below from running on the new state.
	/// </summary>
	public void Slap__Action__Update ()
	{
		if
		(
			Term_Timer_Step
			(
				ref ply.__state.step,
				ref ply.__state.timer,
				ply.__state.time,
				true
			) == true
		)
		{
			if (ply.__state.step == mag.character.state.standard.action._action.step.end)
			{
				MyBehaviour.Set(ref ply.__state.time, mag.character.state.standard.action._slap._time.combo);

				if (ply.__state._slap.combo == true)
				{
					Slap__Action(true);
					return;
				}
			}
			else if (ply.__state.step > mag.character.state.standard.action._action.step.end)
			{
				Slap__End();
				return;
			}
		}

		// Only while the sprite step is 0 does the sprite timer advance it and switch to action
		// frame 1 of the current slap variant. Later frames are left unchanged.
		if (ply._sprite.step == 0)
		{
			if
			(
				Term_Timer_Step
				(
					ref ply._sprite.step,
					ref ply._sprite.timer,
					ply._sprite.time,
					true
				) == true
			)
			{
				int ____range = 1;

				if (ply.__state._slap.step == 1)
				{
					sprite.Image_Set(_Image.state.slap._1.action[____range]);
				}
				else
				{
					sprite.Image_Set(_Image.state.slap._2.action[____range]);
				}
			}
		}
	}

	private void Slap__End ()
	{
		// Slap step 1 ends through the _1 end state, and any other step through _2, both timed by
		// _slap._time.end.
		if (ply.__state._slap.step == 1)
		{
			state._Set
			(
				mag.character.state._id.slap._1.end,
				0,
				mag.character.state.standard.action._slap._time.end
			);
		}
		else
		{
			state._Set
			(
				mag.character.state._id.slap._2.end,
				0,
				mag.character.state.standard.action._slap._time.end
			);
		}
	}

	public void Slap__End__Update ()
	{
		if 
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				ply._sprite.time,
				true
			) == true
		)
		{
			standard.ground._static.Idle(false);
		}
	}

	/// <summary>
	/// Rebuilds the ready image from the current step, dressing ids and depth, writing into
	/// ply.image by ref.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh ()
	{
		mag.character.state.standard.action.Rock_Paper_Scissors__Ready_Sprite
		(
			ref ply.image,
			ply.__state.step,
			ply.dressing_Id,
			ply._sprite.depth_Id
		);
	}

	/// <summary>
	/// Stops the player, lets common choose the step (using From_Animation), then rebuilds the
	/// image to match.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static (bool From_Animation = false)
	{
		state.Set__Speed_Zero(mag.character.state._id.rock_Paper_Scissors.ready._static);

		common.Rock_Paper_Scissors__Ready__Step(From_Animation);
		
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}

	public void Rock_Paper_Scissors__Ready__Animation ()
	{
		state._Set
		(
			mag.character.state._id.rock_Paper_Scissors.ready.animation,
			0,
			0f
		);

		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}

	public void Rock_Paper_Scissors__Ready__Animation__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation,
				true
			) == true
		)
		{
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
		}
	}

	/// <summary>
	/// Add_Loop with bounds 0 and 1 alternates the step, and the image is rebuilt each time the
	/// ready animation ticks.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh ()
	{
		MyBehaviour.Add_Loop(ref ply.__state.step, 0, 1, 1, 1);
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}

	public void Rock_Paper_Scissors__Rock ()
	{
		Rock_Paper_Scissors__Action
		(
			mag.character.state._id.rock_Paper_Scissors.rock
		);
	}

	public void Rock_Paper_Scissors__Paper ()
	{
		Rock_Paper_Scissors__Action
		(
			mag.character.state._id.rock_Paper_Scissors.paper
		);
	}

	public void Rock_Paper_Scissors__Scissors ()
	{
		Rock_Paper_Scissors__Action
		(
			mag.character.state._id.rock_Paper_Scissors.scissors
		);
	}

	/// <summary>
	/// Rock, paper and scissors differ only in the state id; all three place the effect at the
	/// standing offset.
	/// </summary>
	private void Rock_Paper_Scissors__Action (int State)
	{
		state._Set(State);

		common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand);
	}

	/// <summary>
	/// The fart starts in the charge step with a zero state time. Charge length comes from
	/// _fart._time.charge in the update.
	/// </summary>
	public void Fart__Ready ()
	{
		state._Set
		(
			mag.character.state._id.fart.ready, 
			0,
			0f
		);

		MyBehaviour.Set(ref ply.__state.step, mag.character.state.standard.action._fart._step.charge);
	}

	/// <summary>
	/// After the charge time the step becomes shake and the image pivot jitters every shake.time.
	/// Releasing the action key at any point fires the fart with the current step. A release during
	/// charge gives the standard fart, and a release during shake gives the charged one.
	/// </summary>
	public void Fart__Ready__Update ()
	{
		if (ply.__state.step == mag.character.state.standard.action._fart._step.charge)
		{
			if
			(
				Term_Timer
				(
					ref ply._sprite.timer,
					mag.character.state.standard.action._fart._time.charge,
					true
				) == true
			)
			{
				Fart__Ready__Shake__Start();
				Fart__Ready__Shake();
			}
		}
		else if (ply.__state.step == mag.character.state.standard.action._fart._step.shake)
		{
			if 
			(
				Term_Timer
				(
					ref ply.__state._fart.shake.timer,
					mag.character.state.standard.action._fart.shake.time,
					true
				) == true
			)
			{
				Fart__Ready__Shake();
			}
		}

		if (mag.input.action.keep == false)
		{
			Fart__Action(ply.__state.step);
		}
	}

	/// <summary>
	/// Resets the shake counter and its timer, so the jitter starts from a known phase when the
	/// charge ends.
	/// </summary>
	private void Fart__Ready__Shake__Start ()
	{
		MyBehaviour.Set(ref ply.__state.step, mag.character.state.standard.action._fart._step.shake);

		MyBehaviour.One(ref ply.__state._fart.shake.step);
		MyBehaviour.Zero(ref ply.__state._fart.shake.timer);
	}

	private void Fart__Ready__Shake ()
	{
		MyBehaviour.Add_Loop
		(
			ref ply.__state._fart.shake.step,
			0,
			1,
			1,
			1
		);

		// Shake step 0 moves the pivot to the opposite of position_Offset and step 1 to
		// position_Offset, so the image swings left and right.
		if (ply.__state._fart.shake.step == 0)
		{
			MyBehaviour.PosSetX(ply.image_Pivot, MyExtension.Opposite(mag.character.state.standard.action._fart.shake.position_Offset));
		}
		else
		{
			MyBehaviour.PosSetX(ply.image_Pivot, mag.character.state.standard.action._fart.shake.position_Offset);
		}
	}

	public void Fart__Action (int Step)
	{
		state._Set
		(
			mag.character.state._id.fart.action, 
			0,
			0f
		);

		// The standard fart is only sent through multi.passage and passed to the shy check; this
		// branch sets no local effect and plays no sound.
		if (Step == mag.character.state.standard.action._fart._step.charge)
		{
			Vector2 __position = mag.character.state.standard.action.Fart__Action__Effect__Position
			(
				ply.phy.position.world, 
				ply.phy.direction
			);

			mag.multi.passage.Effect
			(
				mag.effect._id.fart.standard,
				__position,
				ply.phy.direction,
				0
			);

			common.Fart__Interact__Shy(mag.effect._id.fart.standard, __position, ply.phy.direction);
		}
		else if (Step == mag.character.state.standard.action._fart._step.shake)
		{
			Vector2 __position = mag.physics.Position_Offset
			(
				ply.phy,
				mag.character.state.standard.action._fart.effect.position.charge,
				1,
				1
			);

			mag.effect._Set
			(
				mag.effect._id.fart.charge,
				__position,
				ply.phy.direction
			);

			mag.multi.passage.Effect
			(
				mag.effect._id.fart.charge,
				__position,
				ply.phy.direction,
				0
			);

			ply.sound.Play_Send(_Sound._id.se.fart);

			common.Fart__Interact__Shy(mag.effect._id.fart.charge, __position, ply.phy.direction);

			// The explode tile uses toggle.standard with -1 as the first multiplier, where
			// Action__Standard uses 1.
			Vector2 __tile__position = mag.physics.Position_Offset_Tile
			(
				ply.phy,
				mag.character.state.standard.action._action.position.toggle.standard,
				-1,
				1
			);

			common.Fart__Interact__Explode(__tile__position);
		}
	}

	/// <summary>
	/// Returns to idle after _fart._time.action, whichever fart was fired.
	/// </summary>
	public void Fart__Action__Update ()
	{
		if
		(
			Term_Timer
			(
				ref ply._sprite.timer,
				mag.character.state.standard.action._fart._time.action,
				true
			) == true
		)
		{
			standard.ground._static.Idle(false);
		}
	}
}
