/*
 * Runs the player character's handheld-item actions while it is in its standard state: give,
 * smell, drink and clink, sneeze, broom sweep, umbrella, watering, bubbles, whistle, slash and gun
 * shoot. Most actions come in pairs. An entry method switches the state through state._Set or one
 * of its Set__ variants, and a matching __Update method polls a timer, usually ply._sprite.timer,
 * then calls the next entry method when that time is up. Per-player data lives on ply, and ids and
 * tuning values come from mag.character.state. Shared logic goes to common. Effects, tile changes
 * and shy or stun reactions are also sent through mag.multi.passage.
 */
using UnityEngine;

public class Player__State__Standard__Action__Handheld : MyBehaviour {	// Any State in Normal State of Character can be use Handheld.
	
	/// <summary>
	/// Nothing in this class assigns these references. They must be set before any action runs,
	/// because almost every method reads mag, ply or state, and many also read common, sprite or
	/// standard.
	/// </summary>
	public Manager					mag;
	public Player__Manager			ply;
	public Player__State			state;
	public Player__Sprite			sprite;
	public Player__Input			input;
	
	public Player__State__Common				common;

	public Player__State__Standard				standard;


	public Player__State__Standard__Action__Handheld ()
	{


	}


	#region Give

	////

	public void Give__Ready ()
	{

		// Enters the give-ready state with speed zeroed. Give__Ready__Update then waits on the
		// sprite timer before the give itself happens.
		state.Set__Speed_Zero (mag.character.state._id.give.ready);

	}


	public void Give__Ready__Update ()
	{

		// When the ready time has elapsed, the state moves to the give action. Guests near a point
		// offset from the player by the slant position are then made shy through common.
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._give.times.ready))
		{
			Give__Action ();
			
			// Shy
			Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._give.give.position.slant);
			common.Give__Shy__Interact (position);
		}

	}


	public void Give__Action ()
	{

		state._Set (mag.character.state._id.give.action);

		// Resets the step so the give animation starts from its first step. Give__Action__Update
		// relies on this when it asks common whether the action has ended.
		ply.__state.step = mag.character.state.standard.action._action.step.start;	// Animation

	}


	public void Give__Action__Update ()
	{

		// common judges the end against the give-action image at index 1. When it reports true,
		// common.Action__End__State chooses the state that follows.
		if (common.Term__Give__Action__Update__End (_Image.state.give.action [1]))
		{
			common.Action__End__State ();
		}

	}


	#endregion


	#region Smell 

	public void Smell_Flower ()
	{

		common.Smell_Flower (mag.character.state._id.smell_Flower);

	}


	public void Smell_Flower__Update ()
	{

		common.Smell_Flower__Update ();

	}


	#endregion


	#region Drink


		#region Ready

		public void Drink__Ready ()
		{

			// Drink__Ready is also where a clink returns once its animation is done (see
			// Clink__Action__Update), so it both sets the state and stops the player.
			state._Set (mag.character.state._id.drink.standard.ready);

			ply.Speed_Zero ();

		}


		#endregion


		#region Action

		public void Drink__Action ()
		{

			// The third argument is the drink loop time. The sound goes through mag.sound.Play,
			// not the ply.sound.Play_Send call that the clink uses.
			state._Set (mag.character.state._id.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time);

			mag.sound.Play (_Sound._id.se.drink);

		}


		#endregion


		#region Clink

		// Action Start
		public void Clink__Action__Effect (Vector2 Position)
		{

			// The given offset is resolved against the player's physics. The clink effect is
			// spawned here and passed to mag.multi.passage, with zero for the last two arguments.
			Vector2 position = mag.physics.Position_Offset (ply.phy, Position);

			mag.effect._Set (mag.effect._id.clink, position, ply.phy.direction);
			mag.multi.passage.Effect (mag.effect._id.clink, position, 0, 0);

			ply.sound.Play_Send (_Sound._id.se.clink);

		}



		// Ready

		public void Clink__Ready ()
		{

			// The ready time goes in as the third argument. Clink__Ready__Update then compares
			// against ply._sprite.time rather than against this constant.
			state._Set (mag.character.state._id.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);

		}


		public void Clink__Ready__Update ()
		{

			if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
			{
				Clink__Action__Standard ();
			}

		}


		// Action

		public void Clink__Action__Standard ()
		{

			// Clink__Action__Combo below uses the same state id and time, so a standard clink and
			// a combo clink differ only in who calls them.
			state._Set (mag.character.state._id.drink.clink.action.standard, 0, mag.character.state.standard.action._drink.clink.times.action);

			Clink__Action ();

		}


		public void Clink__Action__Combo ()
		{

			state._Set (mag.character.state._id.drink.clink.action.standard, 0, mag.character.state.standard.action._drink.clink.times.action);

			Clink__Action ();

		}


		private void Clink__Action ()
		{

			// The step restarts so that Clink__Action__Update's two-stage timing starts from the
			// beginning.
			ply.__state.step = mag.character.state.standard.action._action.step.start;	// Animation

			// The clink effect and sound are produced only when common.Term__Drink__Clink__Stand
			// returns true. Otherwise the pose changes silently.
			if (common.Term__Drink__Clink__Stand ())
			{
				Clink__Action__Effect (mag.character.state.standard.action._drink.clink.effect.position);
			}

		}
		

		public void Clink__Action__Update ()
		{

			// Each time the timer completes, Term_Timer_Step moves ply.__state.step. If the step
			// has just reached end, the hold time becomes the clink end time and the second clink
			// pose (index 1) for the current body dressing is shown. Any other completion falls to
			// the else branch and returns to the drink ready state.
			if (Term_Timer_Step (ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time))
			{
				if (ply.__state.step == mag.character.state.standard.action._action.step.end)
				{
					Set (ref ply._sprite.time, mag.character.state.standard.action._drink.clink.times.end);

					// Sprite
					sprite.Image_Set (mag.character.image.step.Clink__Action (ply.dressing_Id [_Dressing._type.body], 1));
				}
				else
				{
					Drink__Ready ();
				}
			}

		}


		#endregion


	#endregion


	#region Sneeze

		#region Ready

		public void Sneeze__Ready ()
		{

			// Sneeze__Ready__Update then waits for the sneeze ready time before it moves on to the
			// action.
			common.Sneeze__Ready (mag.character.state._id.sneeze.ready);

		}


		public void Sneeze__Ready__Update ()
		{

			if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready))
			{
				Sneeze__Action ();
			}

		}

		#endregion


		#region Action 

		public void Sneeze__Action ()
		{
			
			// Passes the action state id, the side sneeze effect and the standard effect offset to
			// common, which plays the sneeze.
			common.Sneeze__Action (mag.character.state._id.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);

		}


		public void Sneeze__Action__Update ()
		{
			
			if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action))
			{
				Sneeze__End__Standard ();
			}

		}

		#endregion


		#region End

		public void Sneeze__End__Standard ()
		{

			// The standard and middle ends pass false as the second argument. The left, right, up
			// and down ends pass true.
			common.Sneeze__End (mag.character.state._id.sneeze.end.standard, false);

		}


		public void Sneeze__End__Standard__Update ()
		{

			// After the end time, the player goes idle if the action input has been released. If
			// it is still held, the sneeze goes on into the middle end state instead.
			if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end))
			{
				if ( ! mag.input.action.keep)
				{
					standard.ground._static.Idle (false);
				}
				else
				{
					Sneeze__End__Middle ();
				}
			}

		}


		public void Sneeze__End__Middle ()
		{

			common.Sneeze__End (mag.character.state._id.sneeze.end.middle, false);

		}


		public void Sneeze__End__Left ()
		{

			common.Sneeze__End (mag.character.state._id.sneeze.end.left, true);

		}
		

		public void Sneeze__End__Right ()
		{

			common.Sneeze__End (mag.character.state._id.sneeze.end.right, true);

		}
		

		public void Sneeze__End__Up ()
		{

			common.Sneeze__End (mag.character.state._id.sneeze.end.up, true);

		}
		

		public void Sneeze__End__Down ()
		{

			common.Sneeze__End (mag.character.state._id.sneeze.end.down, true);

		}


		#endregion


	#endregion


	#region Broom_Sweep
	
		#region Action
		
	public void Broom_Sweep__Action ()
	{
		
		// The swing uses the interval time as its hold time.
		state._Set (mag.character.state._id.broom_Sweep.action, 0, mag.character.state.standard.action._broom_Sweep.time.interval);

		// The combo flag is read at the judge step to choose between a combo and idle. Clearing it
		// here means a combo follows only if the flag is set again during this swing.
		ply.__state._broom_Sweep.combo = false;
			

		// Interact
		Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._broom_Sweep.interact.position);
		// The interaction is placed at a fixed offset from the player, and the sweep sound plays
		// at once, before any animation step runs.
		mag.effect.Interact__Broom_Sweep (position);


		// Sound
		mag.sound.Broom__Sweep ();
			
	}


	public void Broom_Sweep__Action__Update ()
	{
		
		// Runs the animation while the step is within the end bound. After that the else branch
		// takes over and decides what comes next.
		if (ply._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end)
		{
			if (Term_Timer_Step (ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time))
			{
				// Effect
				if (ply._sprite.step == mag.character.state.standard.action._broom_Sweep.step.effect)
				{
					Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._broom_Sweep.effect.position);
					mag.effect._Set (mag.effect._id.broom.sweep, position, ply.phy.direction);
				}
				

				// Time
				if (ply._sprite.step == mag.character.state.standard.action._broom_Sweep.step.end)
				{
					// On reaching the end step, the hold time switches to the end time, so the
					// last frame can be held longer or shorter than the others.
					Set (ref ply._sprite.time, mag.character.state.standard.action._broom_Sweep.time.end);
				}


				// Sprite
				if (ply._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end)
				{
					sprite.Image_Set (_Image.state.broom_Sweep [ply._sprite.step - 1]);

					mag.character.sprite.handheld.Broom__Sweep (ref ply.image, ply.dressing_Id [_Dressing._type.handheld], ply._sprite.step);
				}
			}
		}
		else
		{
	
			// Facing can change only at the judge step, and only when ply.input reports a
			// direction change. The new facing comes from the horizontal input.
			if (ply._sprite.step == mag.character.state.standard.action._broom_Sweep.step.judge)
			{
				// Facing

				if (ply.input.Term__Direction__Change ())
				{
					ply.Direction (mag.input.direction.horizontal);
				}
				

				// Idle or Combo
					
				if (ply.__state._broom_Sweep.combo)	// If ( Combo )
				{
					Broom_Sweep__Combo ();
				}
				else if ( ! mag.input.action.keep)	// If ( No Combo and Action Not Keep )
				{
					Broom_Sweep__Idle ();
				}
			}
		}

	}
		
		#endregion


		#region Combo

	private void Broom_Sweep__Combo ()
	{

		// Broom_Sweep__Combo__Update waits out the interval and then calls Broom_Sweep__Action
		// again, which clears the combo flag for the next swing.
		state._Set (mag.character.state._id.broom_Sweep.combo, 0, mag.character.state.standard.action._broom_Sweep.time.interval);

	}


	public void Broom_Sweep__Combo__Update ()
	{

		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			Broom_Sweep__Action ();
		}

	}


		#endregion

		
		#region Idle

	public void Broom_Sweep__Idle ()
	{

		state._Set (mag.character.state._id.broom_Sweep.idle);

	}
		
		#endregion


	#endregion


	#region Umberlla
			

		#region Change Handheld Id

	private void Umberlla__Handheld_Id__Change ()
	{
		
		// The handheld dressing id is swapped to the value returned by
		// Umberlla_Change_Handheld_Id. The new handheld dressing is then broadcast, the dressing
		// data is saved and the toolbar is refreshed, so every view shows the changed umbrella.
		Set (ref ply.dressing_Id [_Dressing._type.handheld], mag.character.state.standard.action.Umberlla_Change_Handheld_Id (ply.dressing_Id [_Dressing._type.handheld]));

		mag.multi.passage.Dressing_Change_Self (_Dressing._type.handheld, mag.player.dressing_Id [_Dressing._type.handheld]);

		mag.data.Save__Dressing ();

		mag.ui.gameplay.toolbar.Refresh__Handheld ();

	}

		#endregion


		#region Close

			#region Up

	public void Umberlla__Close__Up ()
	{

		state._Set (mag.character.state._id.umberlla.close.up);

		ply.Speed_Zero ();
				

	}

			#endregion


	public void Umberlla__Close__Open ()
	{

		// Opening from the closed pose uses time_Interval_Action as the hold time and the change
		// sprite for the transition. It also updates the draw depth for an open umbrella and plays
		// the open sound.
		state._Set (mag.character.state._id.umberlla.close.open, 0, time_Interval_Action);

		ply.__state.step = mag.character.state.standard.action._action.step.start;	// Animation

		mag.character.sprite.handheld.Umberlla (ref ply.image, ply.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.change);
		mag.character.sprite.handheld.Depth__Umberlla__Open (ref ply.image, ply._sprite.depth_Id);

		mag.sound.Umberlla__Open ();

	}


	public void Umberlla__Close__Open__Update ()
	{

		// The first completion that reaches the end step shows the open sprite, loads the change
		// end time and swaps the handheld id. The next completion enters the open-up state. So the
		// id changes exactly once, partway through the transition.
		if (Term_Timer_Step (ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time))
		{
			if (ply.__state.step == mag.character.state.standard.action._action.step.end)
			{
				Set (ref ply._sprite.time, mag.character.state.standard.action._umberlla.change._time.end);
				mag.character.sprite.handheld.Umberlla (ref ply.image, ply.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.open_Standard);

				Umberlla__Handheld_Id__Change ();
			}
			else
			{
				Umberlla__Open__Up ();
			}
		}

	}

		#endregion


		#region Open 

			#region Up
			
	public void Umberlla__Open__Up ()
	{
		
		state._Set (mag.character.state._id.umberlla.open.up);
		
		ply.Speed_Zero ();
		
		
	}

			#endregion


	public void Umberlla__Open__Close ()
	{

		// This mirrors Umberlla__Close__Open. Here the depth is updated only when the closing
		// finishes, not when it starts.
		state._Set (mag.character.state._id.umberlla.open.close, 0, time_Interval_Action);

		ply.__state.step = mag.character.state.standard.action._action.step.start;	// Animation

		mag.character.sprite.handheld.Umberlla (ref ply.image, ply.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.change);

		mag.sound.Umberlla__Close ();

	}


	public void Umberlla__Open__Close__Update ()
	{

		if (Term_Timer_Step (ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time))
		{
			if (ply.__state.step == mag.character.state.standard.action._action.step.end)
			{
				Set (ref ply._sprite.time, mag.character.state.standard.action._umberlla.change._time.end);
				mag.character.sprite.handheld.Umberlla (ref ply.image, ply.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.close);
				// Depth is set from the fixed closed-umbrella dressing id and the close.up state
				// id, not from the player's current handheld id.
				mag.character.sprite.handheld.Depth (ref ply.image, _Dressing._id.handheld.umberlla.close.red, mag.character.state._id.umberlla.close.up, false, ply._sprite.depth_Id);

				Umberlla__Handheld_Id__Change ();
			}
			else
			{
				Umberlla__Close__Up ();
			}
		}

	}

		#endregion


		#region Shelter

	public void Umberlla__Shelter ()
	{

		// Enters the shelter state with speed zeroed. It then checks once, from a point offset
		// from the player, for guests to make shy.
		state.Set__Speed_Zero (mag.character.state._id.umberlla.open.shelter);


		// Shelter Shy__Interact
		Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._umberlla.shelter.position);

		Umberlla__Shelter__Shy__Interact (position);

	}


	public void Umberlla__Shelter__Shy__Interact (Vector2 Position)
	{

		if (mag.guest.Term_Have_Guest ())
		{
			for (int i = 0; i < mag.guest.guests.Count; i++)
			{
				// Each guest whose world position falls within half of the configured shelter
				// range of the point is made shy, both locally and through mag.multi.passage. With
				// no guests present the loop is skipped.
				if (Position_Inside_Range (mag.guest.guests [i].phy.position.world, Position, MyExtension.Half (mag.character.state.standard.action._umberlla.shelter.range)))
				{
					string name = mag.guest.guests [i].name;
					
					mag.guest.Shy (name);
					mag.multi.passage.Shy (name);
				}
			}
		}

	}

		#endregion


		#region Together

	public void Umberlla__Together__Interact ()
	{

		int index = 0;

		// Looks up the partner guest by the stored name. If no guest has that name, nothing moves
		// and nothing is sent.
		if (mag.guest.Term_Have_Guest (ref index, ply.__state._umberlla.together.guest_Name))
		{
			// The join x offset is multiplied by the guest's direction, which places the player on
			// the side the guest faces. For example, with an offset of 0.5 and a guest direction
			// of -1, the player lands at the guest's x minus 0.5 and at the guest's y.
			float x = mag.guest.guests [index].phy.position.world.x + mag.character.state.standard.action._umberlla.together.join.position.x * mag.guest.guests [index].phy.direction;
			
			float y = mag.guest.guests [index].phy.position.world.y;
			
			Set (ref ply.phy.position.world, new Vector2 (x, y));

			// Switches the guest's own handheld component into the together state, then reports
			// the pairing over the network under the same guest name.
			mag.guest.guests [index]._state.standard.action.handheld.Umberlla__Together__Standard ();

			mag.multi.passage.Umberlla_Together (ply.__state._umberlla.together.guest_Name);
		}

	}


	public void Umberlla__Together__Standard ()
	{

		state._Set (mag.character.state._id.umberlla.together.standard);

	}


	public void Umberlla__Together__Standard__Shy ()
	{

		// Holds the shy pose for the common shy time. Umberlla__Together__Standard__Shy__Update
		// then returns to the plain together pose.
		state._Set (mag.character.state._id.umberlla.together.standard_Shy, 0, mag.character.state.common._shy.time);

	}


	public void Umberlla__Together__Standard__Shy__Update ()
	{

		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			Umberlla__Together__Standard ();
		}

	}


	public void Umberlla__Together__Down ()
	{

		state._Set (mag.character.state._id.umberlla.together.down);

	}


	public void Umberlla__Together__Down__Shy ()
	{

		// This is the crouched counterpart. Its update returns to the together-down pose once the
		// shy time is up.
		state._Set (mag.character.state._id.umberlla.together.down_Shy, 0, mag.character.state.common._shy.time);

	}


	public void Umberlla__Together__Down__Shy__Update ()
	{

		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			Umberlla__Together__Down ();
		}

	}
	

	public void Umberlla__Together__Kiss__Action ()
	{

		// The kiss shows a heart effect at an offset from the player, plays the kiss sound and
		// makes the partner shy, all in the same call.
		state._Set (mag.character.state._id.umberlla.together.kiss.action);


		// Effect
		Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._umberlla.together.kiss.effect.position);
		mag.effect._Set (mag.effect._id.heart, position, ply.phy.direction);


		// Sound
		mag.sound.Play (_Sound._id.se.kiss);
		

		// Shy
		Umberlla__Together__Kiss__Action__Interact ();

	}


	private void Umberlla__Together__Kiss__Action__Interact ()
	{

		// When no partner name is stored, the shy reaction is skipped locally and no message goes
		// over the network.
		if (ply.__state._umberlla.together.guest_Name != string.Empty)
		{
			mag.guest.Shy (ply.__state._umberlla.together.guest_Name);
			mag.multi.passage.Shy (ply.__state._umberlla.together.guest_Name);
		}

	}


	public void Umberlla__Together__Kiss__Action__Update ()
	{

		// common combines the kiss action time with a check on the held direction to decide when
		// the kiss ends.
		if (common.Term__Timer__Input_Direction_Same_Keep_False (ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.action))
		{
			Umberlla__Together__Kiss__End ();
		}

	}
		

	private void Umberlla__Together__Kiss__End ()
	{

		state._Set (mag.character.state._id.umberlla.together.kiss.end);

	}


	public void Umberlla__Together__Kiss__End__Update ()
	{

		// When the end finishes, a held down input returns to the crouched together pose.
		// Otherwise the standing pose follows.
		if (common.Term__Timer__Input_Action_Keep_False (ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.end))
		{
			if ( ! mag.input._down.keep)
			{
				Umberlla__Together__Standard ();
			}
			else
			{
				Umberlla__Together__Down ();
			}
		}

	}
	#endregion
	#endregion


	#region Umberlla__Effect

	public void Umberlla__Effect__Update ()
	{

		if (Term__Umberlla__Effect ())
		{
			// Applies the umbrella rain effect to the player's image only on updates where
			// Term__Umberlla__Effect allows it.
			mag.character.state.standard.action.Umberlla_Effect (ply.image);
		}

	}


	private bool Term__Umberlla__Effect ()
	{
		
		// The && chain stops at the first false term. The effect timer passed by ref is last, so
		// it advances only while the weather shows rain, the umbrella is open and the current
		// state enables handhelds.
		if (
			mag.bg.weather.Term__Effect ()
			&& mag.bg.weather.Term__Rain ()
			&& mag.dressing.handheld.term.Umberlla__Open (ply.dressing_Id [_Dressing._type.handheld])
			&& mag.character._states [ply.state].handheld.enable
			&& Term_Timer (ref ply.__state._umberlla.effect.timer, mag.character.state.standard.action._umberlla.effect.time)
		   )
		{
			return true;
		}


		return false;

	}

	#endregion


	#region Watering 

		#region Time

	public void Watering ()
	{

		// Stops the player and stores the watering effect's list id in the first effect slot. The
		// watering sound plays locally, and a different sound id is sent through mag.multi.passage
		// at the player's world position.
		state.Set__Speed_Zero (mag.character.state._id.watering);


		// Effect
		Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._watering.effect.position);
		mag.effect._Set (ref ply.eff.array [0].list_Id, mag.effect._id.watering, position, ply.phy.direction);


		// Sound
		mag.sound.Watering (_Sound._id.se.watering.self);
		mag.multi.passage.Sound (_Sound._id.se.watering.other, ply.phy.position.world, display_Offset_Standard);

	}


	public void Watering__Update ()
	{

		// The watering reaches tiles only after the watering time has elapsed on the sprite timer.
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._watering.time))
		{
			Watering__Interact ();
		}

	}
		#endregion



		#region Tile 

	private void Watering__Interact ()
	{

		Vector2 position_1 = Vector2.zero;
		Vector2 position_2 = Vector2.zero;
		

		// Position
		Watering__Interact__Position (ref position_1, ref position_2, positive);


		// Only the near tile's y is checked against the world rows before any tile is changed.
		int position_y = (int) position_1.y;

		// Change
		if (mag.tile.Inside__World__Y (position_y))
		{
			// The depth comes from the single yellow flower tile definition, so watering acts on
			// the layer where that tile lives.
			int depth_Id = _Tile.tiles [_Tile.id.nature._object.flower.single.yellow].depth;

			Watering__Interact__Change (position_1, depth_Id);


			// The far tile is changed only when it differs from the near one, so one tile is not
			// converted twice.
			if (position_1 != position_2)	// Near Tile System is Crossing
			{
				Watering__Interact__Change (position_2, depth_Id);
			}
		}

	}


	// Position

	public void Watering__Interact__Position (ref Vector2 Position_1, ref Vector2 Position_2, int Direction_Face)
	{

		// Position_1 : Near Tile

		Watering__Interact__Position_ (ref Position_1, mag.character.state.standard.action._watering.interact.position_Near, Direction_Face);


		// Position_2 : Far Tile
		{
			// The far tile's offset is the near offset plus position_Offset.
			Vector2 offset = mag.character.state.standard.action._watering.interact.position_Near + mag.character.state.standard.action._watering.interact.position_Offset;

			Watering__Interact__Position_ (ref Position_2, offset, Direction_Face);
		}

	}


	private void Watering__Interact__Position_ (ref Vector2 Position, Vector2 Offset, int Direction_Face)
	{

		// Both coordinates are truncated to whole tiles. x is also passed through Loop with the
		// world width before it is stored.
		Vector2 position = mag.physics.Position_Offset_Tile (ply.phy, Offset, Direction_Face);	// Facing Offset


		int x = (int) position.x;
		Loop (ref x, mag.tile.world_Size.width);

		Set (ref Position, new Vector2 (x, (int) position.y));

	}


	// Change

	private void Watering__Interact__Change (Vector2 Position, int Depth)
	{
		
		int x = (int) Position.x;
		int y = (int) Position.y;

		int id_Before = mag.tile.tiles [x, y, Depth].id;
		// Asks the converter what a watered tile becomes. A result of -1 means the tile has no
		// watered form, and empty tiles are never changed.
		int id_After = mag.converter.tile.Watering__Change (id_Before);

		if (
		    ! mag.tile.term.Id__Empty (id_Before) && 
		    id_After != -1
		   )
		{
			if (mag.tile.term.Id__Empty (id_Before))
			{
				mag.tile.record.Set (mag.tile.record._states.remove, Position, id_Before);						// id_Before
				mag.tile.change.Remove (Position, Depth);
				mag.multi.passage.Tile_Remove (Position, Depth, off, true);
			}
			else	// Replace
			{
				// The change is recorded first, then the old tile is removed and the new id added
				// locally, and finally the replace is sent to other players.
				mag.tile.record.Set_Change (Position, id_Before, string.Empty, Position, id_After, string.Empty);	// id_Before, id_After
				mag.tile.change.Remove (Position, Depth);
				mag.tile.change.Add (Position, id_After);
				mag.multi.passage.Tile_Replace (Position, Depth, id_After, off, true);
			}
		}

	}

	#endregion


	#endregion


	#region Blow_Bubble

		#region Ready

	public void Blow_Bubble__Ready ()
	{

		// Shows handheld bubble frame 1 and plays the inhale sound while the player waits for the
		// ready time.
		state.Set__Speed_Zero (mag.character.state._id.blow_Bubble.ready);


		// Sprite
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);


		// Sound
		mag.sound.Play (_Sound._id.se.inhale);

	}


	public void Blow_Bubble__Ready__Update ()
	{

		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready))
		{
			Blow_Bubble__Action (false);
		}

	}

		#endregion



		
		#region Action 

	public void Blow_Bubble__Action (bool Is_Continue = false)
	{

		// Is_Continue is handed to common before the sprite is drawn. The frame comes from
		// ply.__state._blow_Bubble.step.
		state.Set__Speed_Zero (mag.character.state._id.blow_Bubble.action);
		
		
		// Is_Continue
		common.Blow_Bubble__Check_Is_Continue (Is_Continue);
		
		
		// Sprite
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, ply.__state._blow_Bubble.step);
		

	}
	

	public void Blow_Bubble__Action__Update ()
	{

		// The bubble effect is driven on every update. The action's length is timed on the
		// separate _blow_Bubble.timer.state, not on the sprite timer.
		common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.stand);


		if (Term_Timer (ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action))
		{
			Blow_Bubble__End ();
		}

	}
		#endregion



		
		#region End
		
	public void Blow_Bubble__End ()
	{
		
		// The end state shows handheld frame 1 again, the same frame as the ready pose.
		state._Set (mag.character.state._id.blow_Bubble.end);

		
		// Sprite
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);
		
	}
		#endregion


	#endregion


	#region Whistle

		#region Ready 

	public void Whistle__Ready ()
	{

		// Whistle ready only stops the player. The action and end stages go through common, which
		// also decides when each stage is over.
		state.Set__Speed_Zero (mag.character.state._id.whistle.ready);

	}


	public void Whistle__Ready__Update ()
	{

		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._whistle._time.ready))
		{
			Whistle__Action ();
		}

	}


		#endregion


		#region Action 
		
	public void Whistle__Action ()
	{

		common.Whistle__Action (mag.character.state._id.whistle.action);

	}


	public void Whistle__Action__Update ()
	{

		if (common.Term__Whistle__Action__Update ())
		{
			Whistle__End ();
		}

	}


		#endregion


		#region End 
		
	public void Whistle__End ()
	{
		
		common.Whistle__End (mag.character.state._id.whistle.end);

	}


	public void Whistle__End__Update ()
	{

		if (common.Term__Whistle__End__Update ())
		{
			standard.ground._static.Idle (false);
		}

	}
		
		#endregion
	

	#endregion

		
	#region Slash

		#region Ready


	private void Slash__Ready (int State, int Direction)
	{

		// Sets the state and the facing direction together with zero speed, so a combo can flip
		// sides between swings.
		state.Set__Direction__Speed_Zero (State, 0, 0f, Direction);

	}

		#endregion



		#region Action 
		
	private void Slash__Action (int State, bool is_Forward = false)
	{

		common.Slash__Action (State);

		// A forward slash sets a horizontal speed equal to the standard character speed times the
		// facing direction. Slash__Speed__Update then applies it on each update.
		if (is_Forward)
		{
			Set (ref ply.phy.speed.x, mag.character.speed.x.standard * ply.phy.direction);
		}

	}
		#endregion



		#region Idle 


		#region Action_Interact 

	public void Slash__Action__Interact (Vector2 Position)
	{
		
		// Interactions run in a fixed order. Guest hits come first, then explodable tiles. An
		// explosion sets effect_Point and suppresses tile breaking, object hits, toggles, tile
		// actions and the slash effect for this swing.
		int handheldId = ply.dressing_Id [_Dressing._type.handheld];
		
		bool bool_Sound_Break_ = false;

		Color effect_Hit_Color = mag.character.state.standard.action.Slash_Effect_Hit_Color (handheldId);	// Light_Saber


		bool effect_Point = false;

		// Guest
		if (Slash__Guest (mag.character.state.standard.action._slash.interact.effect.position, effect_Hit_Color))
		{
			True (ref bool_Sound_Break_);
		}


		// Explode
		if (Slash__Explode (effect_Hit_Color))
		{
			True (ref bool_Sound_Break_);
			
			True (ref effect_Point);
		}


		if ( ! effect_Point)
		{
			// Break

			if (Slash__Tile_Break (effect_Hit_Color))
			{
				// Tile breaks play their own break sound here, on top of the shared hit sound
				// played below.
				ply.sound.Play_Send (_Sound._id.se.tile_Break);
				True (ref bool_Sound_Break_);
			}
			
			// Action Objects
			if (Slash__Objects (mag.character.state.standard.action._slash.interact.effect.position, effect_Hit_Color))
			{
				True (ref bool_Sound_Break_);
			}

			// Action Toogle
			Slash__Toogle (Position);

			
			// Action Tile
			common.Action__Tile (Position);


			// Effect
			Slash__Effect ();

		}

		// Any hit on a guest, an explosion, a broken tile or an object shakes the camera. It also
		// plays the hit sound chosen for the current handheld.
		if (bool_Sound_Break_)
		{
			mag.camera.Shake (mag.camera._shake.common.number, mag.camera._shake.common.position_Offset);

			ply.sound.Play_Send (mag.character.state.standard.action.Slash_Sound_Hit (ply.dressing_Id [_Dressing._type.handheld]));
		}

	}


		#region Sub-method 

		private bool Slash__Explode (Color Effecf_Color)
		{
			
			bool bool_Sound_Break_ = false;

			Vector2 position_1 = Vector2.zero;
			Vector2 position_2 = Vector2.zero;
			
			Slash__Tile_Break__Position (ref position_1, ref position_2);
			
			if (mag.tile.Inside__World__Y ( (int) position_1.y))
			{
				if (Slash__Explode__Tile (position_1, Effecf_Color))
				{
					True (ref bool_Sound_Break_);
				}

				// The far tile is tried only if the near one did not explode, so a slash triggers
				// at most one explosion. Tile breaking below can hit both tiles.
				if ( ! bool_Sound_Break_ && position_1 != position_2)
				{
					if (Slash__Explode__Tile (position_2, Effecf_Color))
					{
						True (ref bool_Sound_Break_);
					}
				}
			}
			
			return bool_Sound_Break_;

		}

		
		private bool Slash__Explode__Tile (Vector2 Position, Color Effecf_Color)
		{
			
			int x = (int) Position.x;
			int y = (int) Position.y;
			
			// Resolves the tile at this spot to its origin on the front layer, so a multi-tile
			// object is handled through its origin.
			Tile__Manager._Origin origin = mag.tile.Origin (x, y, _Tile.depth.front);

			if (mag.tile.term.Interact__Explode (origin.id))
			{
				mag.tile.explode.Add (origin.position);
		
				
				int width = _Tile.tiles [origin.id].size.width;
				
				int height = _Tile.tiles [origin.id].size.height;
		
				
				// The spark position is built from the origin converted with MyExtension.TPS one
				// row up, plus half the tile's width, plus the opposite of half its height.
				Vector2 position_1 = new Vector2 (MyExtension.TPS (origin.x), MyExtension.TPS (origin.y + 1));
				Vector2 position_2 = new Vector2 (MyExtension.TPS (MyExtension.Half (width)), MyExtension.Opposite (MyExtension.TPS (MyExtension.Half (height))));
				Vector2 position = position_1 + position_2;
				mag.effect._handheld.Hit_Spark_ (position, Effecf_Color);


				return true;
			}
			
			
			return false;
			
		}
		#endregion
		

		private bool Slash__Tile_Break (Color Effecf_Color)
		{

			bool bool_Sound_Break_ = false;
				
			Vector2 position_1 = Vector2.zero;
			Vector2 position_2 = Vector2.zero;
			
			Slash__Tile_Break__Position (ref position_1, ref position_2);

			if (mag.tile.Inside__World__Y ( (int) position_1.y))
			{
				if (Slash__Tile_Break__Tile (position_1, Effecf_Color))
				{
					True (ref bool_Sound_Break_);
				}

				if (position_1 != position_2)	// Near Tile System is Crossing
				{
					if (Slash__Tile_Break__Tile (position_2, Effecf_Color))
					{
						True (ref bool_Sound_Break_);
					}
				}
			}
			return bool_Sound_Break_;

		}


		#region Sub-method
		/// <summary>
		/// The near and far points come from _slash.interact._break. The far offset is the near
		/// offset plus position_Offset.
		/// </summary>
		private void Slash__Tile_Break__Position (ref Vector2 Position_1, ref Vector2 Position_2)
		{
			
			// Position_1 : Near Tile
			
			Slash__Tile_Break__Position_ (ref Position_1, mag.character.state.standard.action._slash.interact._break.position_Near);
			
			
			// Position_2 : Far Tile
			{
				Vector2 offset = mag.character.state.standard.action._slash.interact._break.position_Near + mag.character.state.standard.action._slash.interact._break.position_Offset;
				
				Slash__Tile_Break__Position_ (ref Position_2, offset);
			}
		}
		
		
		private void Slash__Tile_Break__Position_ (ref Vector2 Position, Vector2 Offset)
		{
			
			// Unlike the watering positions, this passes no facing argument and stores the result
			// without truncating or looping x.
			Vector2 position = mag.physics.Position_Offset_Tile (ply.phy, Offset);	// Facing Offset

			Set (ref Position, position);
		}
		#endregion


		public bool Slash__Tile_Break__Tile (Vector2 Position, Color Effecf_Color)
		{
			
			bool sound_Is_Break = false;
			
			// Checks every depth from 0 through _Tile.depth.text inclusive. Several layers at the
			// same spot can all break in one slash, each with its own spark.
			for (int i = 0; i <= _Tile.depth.text; i++)
			{
				Tile__Manager._Origin origin = mag.tile.Origin (Position, i);
				

				if (mag.tile.Term__Break__Type (origin.id, _Tile._break.hit.slash))
				{
					mag.tile.change.Change_Check_Remove (origin.position, i, mag.tile.change._remove.effect_Type._break);


					int width = _Tile.tiles [origin.id].size.width;
					
					int height = _Tile.tiles [origin.id].size.height;

					
					Vector2 position_1 = new Vector2 (MyExtension.TPS (origin.position.x), MyExtension.TPS (origin.position.y + 1));
					Vector2 position_2 = new Vector2 (MyExtension.TPS (MyExtension.Half (width)), MyExtension.Opposite (MyExtension.TPS (MyExtension.Half (height))));
					Vector2 position = position_1 + position_2;
					mag.effect._handheld.Hit_Spark_ (position, Effecf_Color);

					True (ref sound_Is_Break);

				}
			}


			return sound_Is_Break;
		}
		

		public bool Slash__Guest (Vector2 Position, Color Effecf_Color)
		{

			bool bool_Sound_Break_ = false;	// guest_Is_Stun

			if (mag.guest.Term_Have_Guest ())
			{
				Vector2 position_Effect = mag.physics.Position_Offset (ply.phy, Position);

				for (int j = 0; j < mag.guest.guests.Count; j++)
				{
					// Hidden guests are skipped. The slash area uses the effect radius around the
					// slash point, tested against the guest's collider centre and half its size.
					if ( ! mag.character.state.term.special.Hide (mag.guest.guests [j].state))
					{
						Vector2 position_2 = mag.guest.guests [j].phy.position.world + mag.guest.guests [j].phy.collider.middle;
						Vector2 size_2 = MyExtension.Half (mag.guest.guests [j].phy.collider.size);

						if (Rect_Contact_Rect (position_Effect, mag.character.state.standard.action._slash.interact.effect.radius, position_2, size_2))
						{
							string name = mag.guest.guests [j].name;

							// A guest with an empty name is not stunned. A guest that is stunned
							// gets a local spark, and the stun and spark are also sent through
							// mag.multi.passage.
							if (name != string.Empty)
							{
								mag.guest.Stun (name);
								mag.multi.passage.Stun (name);

								mag.effect._handheld.Hit_Spark_ (position_2, Effecf_Color);
								mag.multi.passage.Effect (mag.effect._id.hit.spark, position_2, Effecf_Color, mag.effect._handheld._hit_Spark.number);
								
								True (ref bool_Sound_Break_);

							}
						}
						else if (mag.character.state.term.standard.action.Slash__Action (mag.guest.guests [j].state))
						{
							if (ply.phy.direction != mag.guest.guests [j].phy.direction)	// Light_Saber Effect
							{
								Vector2 position_Effect_Guest = mag.physics.Position_Offset (mag.guest.guests [j].phy, Position);

								if (Rect_Contact_Rect (position_Effect, mag.character.state.standard.action._slash.interact.effect.radius, position_Effect_Guest, mag.character.state.standard.action._slash.interact.effect.radius))
								{
									mag.effect._handheld.Hit_Spark_ (position_Effect, Effecf_Color);
									
									// Guest_Light_Saber
									Color effect_Hit_Color_Guest = mag.character.state.standard.action.Slash_Effect_Hit_Color (mag.guest.guests [j].dressing_Id [_Dressing._type.handheld]);	// Light_Saber
									mag.effect._handheld.Hit_Spark_ (position_Effect_Guest, effect_Hit_Color_Guest);
									
									mag.sound.Light_Saber__Hit ();
								}
							}
						}
					}
				}
			}

			return bool_Sound_Break_;

		}

		
		public bool Slash__Objects (Vector2 Position, Color Effecf_Color)
		{
			
			Vector2 position_Effect = mag.physics.Position_Offset (ply.phy, Position);

			return mag.objects.Hit_Slash (position_Effect, mag.character.state.standard.action._slash.interact.effect.radius, Effecf_Color);

		}

		
		public void Slash__Toogle (Vector2 Position)
		{

			// The toggle point is stored as an offset, resolved against the player's physics and
			// converted to tile coordinates in position.start. A slash-type toggle is then
			// triggered at that origin.
			False (ref ply.__state._action.position.is_Same);
			

			// Toogle
			Set (ref ply.__state._action.position.toggle, Position);

			Vector2 position = mag.physics.Position_Offset (ply.phy, ply.__state._action.position.toggle);
			ply.__state._action.position.start = mag.converter.Position__World__To__Tile_World (position);

			mag.tile.toggle.Trigger_Origin (ply.__state._action.position.start, mag.tile.toggle.type.hit.slash);

		}



		// Effect
		
		public void Slash__Effect ()
		{

			Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._slash.interact.effect.position);
			mag.effect.Interact__Rect (position, mag.character.state.standard.action._slash.interact.effect.radius);

		}
		#endregion


		#region Speed 
		
	private void Slash__Speed__Update ()
	{
		
		// Adds to speed.add.x an amount derived from speed.x through MyExtension.TiMe. Only the
		// forward action updates call this.
		ply.phy.speed.add.x += MyExtension.TiMe (ply.phy.speed.x);

	}

		#endregion


		#region End 

	private void Slash__End__Update ()
	{

		// The end time is checked with false as the third argument to Term_Timer, and the player
		// then returns to ground idle.
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false))
		{
			standard.ground._static.Idle (false);
		}

	}

		#endregion

		#endregion


		#region Down 


		#region Ready
		

	public void Slash__Down__Ready (int Direction)
	{

		Slash__Ready (mag.character.state._id.slash.down.ready, Direction);

	}


	public void Slash__Down__Ready__Update ()
	{

		if (common.Term__Slash__Ready__Update ())
		{
			// After the ready time, holding the facing direction picks the forward variant with
			// movement. Otherwise the slash happens in place.
			if (ply.input.Term__Direction__Same__Keep ())
			{
				Slash__Action (mag.character.state._id.slash.down.action.forward, true);
			}
			else
			{
				Slash__Action (mag.character.state._id.slash.down.action.standard);
			}
		}

	}


		#endregion


		#region Action


	public void Slash__Down__Action__Standard__Update ()
	{

		Slash__Down__Action__Update ();

	}


	public void Slash__Down__Action__Forward__Update ()
	{

		// Speed
		Slash__Speed__Update ();


		Slash__Down__Action__Update ();

	}


	private void Slash__Down__Action__Update ()
	{

		if (ply.__state.step == mag.character.state.standard.action._action.step.start)
		{
			// Keeps the timer value from before this update, so the interaction can detect the
			// moment the timer crosses the half mark.
			float timer_Last = ply.__state._slash.timer;
			
			if (Term_Timer_Step (ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash))
			{
				// Animation
				sprite.Arm_Left_Root_Angle (0);
			}
			else	// Slash_Animation__Action_Interact
			{
				float half = MyExtension.Half (mag.character.state.standard.action._slash._time.action.slash);
				
				// The interaction fires once per slash, on the update that crosses the half mark.
				// For example, with a slash time of 0.4 the half mark is 0.2, so timer values of
				// 0.18 and then 0.21 trigger it on the second update only.
				if (timer_Last < half && ply.__state._slash.timer >= half)
				{
					Slash__Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
				}

				// Animation
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate (ply.__state._slash.timer));
			}
		}
		else if (ply.__state.step == mag.character.state.standard.action._action.step.end)
		{
			if (Term_Timer (ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end))
			{
				// When the combo flag is set, the next swing is an upward slash in the direction
				// common returns. Down and up slashes keep alternating for as long as combos
				// continue.
				if (ply.__state._slash.combo)
				{
					Slash__Up__Ready (common.Slash__End__Direction ());
				}
				else
				{
					Slash__Down__End ();
				}
			}
		}

	}
		

		#endregion


		#region End 
		
		

	private void Slash__Down__End ()
	{

		state._Set (mag.character.state._id.slash.down.end);

	}


	public void Slash__Down__End__Update ()
	{

		Slash__End__Update ();

	}


		#endregion


		#endregion


		#region Up 

		#region Ready
		

	public void Slash__Up__Ready (int Direction)
	{

		Slash__Ready (mag.character.state._id.slash.up.ready, Direction);

	}


	public void Slash__Up__Ready__Update ()
	{

		if (common.Term__Slash__Ready__Update ())
		{
			if (ply.input.Term__Direction__Same__Keep ())
			{
				Slash__Action (mag.character.state._id.slash.up.action.forward, true);
			}
			else
			{
				Slash__Action (mag.character.state._id.slash.up.action.standard);
			}
		}

	}


		#endregion


		#region Action


	public void Slash__Up__Action__Standard__Update ()
	{
		
		Slash__Up__Action__Update ();
		
	}
	
	
	public void Slash__Up__Action__Forward__Update ()
	{
		
		// Speed
		Slash__Speed__Update ();
		
		
		Slash__Up__Action__Update ();
		
	}
		
	
	private void Slash__Up__Action__Update ()
	{

		if (ply.__state.step == mag.character.state.standard.action._action.step.start)
		{
			float timer_Last = ply.__state._slash.timer;
			
			if (Term_Timer_Step (ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash))
			{
				// Animation
				sprite.Arm_Left_Root_Angle (0);
			}
			else	// Slash_Animation__Action_Interact
			{
				float half = MyExtension.Half (mag.character.state.standard.action._slash._time.action.slash);
				
				if (timer_Last < half && ply.__state._slash.timer >= half)
				{
					Slash__Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
				}

				// Animation
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.action._slash.arm_Angle_Animation.up.anim.Evaluate (ply.__state._slash.timer));
			}
		}
		else if (ply.__state.step == mag.character.state.standard.action._action.step.end)
		{
			if (Term_Timer (ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end))
			{
				if (ply.__state._slash.combo)
				{
					// This mirrors the down slash: an upward slash hands off to a downward slash
					// when the combo flag is set.
					Slash__Down__Ready (common.Slash__End__Direction ());
				}
				else
				{
					Slash__Up__End ();
				}
			}
		}

	}
		

		#endregion


		#region End 
		

	private void Slash__Up__End ()
	{

		state._Set (mag.character.state._id.slash.up.end);

	}


	public void Slash__Up__End__Update ()
	{

		Slash__End__Update ();
			
	}
		#endregion


		#endregion

	#endregion


	#region Gun_Shoot

		#region Shoot
	
		public void Gun_Shoot__Shoot (int Direction)
		{

			// Faces the given direction with zero speed before common fires the shot.
			state.Set__Direction__Speed_Zero (mag.character.state._id.gun_Shoot.shoot, 0, 0f, Direction);

			common.Gun_Shoot__Shoot ();

		}
	
		#endregion
	


		#region Update	

	public void Gun_Shoot__Shoot__Update ()
	{

		// Once common reports the shot has reached the end image, a pending combo fires again in
		// the direction common returns. Otherwise the gun goes to its end state.
		if (common.Term__Gun_Shoot__Shoot__Update__End (_Image.state.gun_Shoot.end))
		{
			if (ply.__state._gun_Shoot.combo)
			{
				Gun_Shoot__Shoot (common.Gun_Shoot__End__Direction ());
			}
			else
			{
				Gun_Shoot__End ();
			}
		}

	}
		#endregion



		#region End  
	
	public void Gun_Shoot__End ()
	{

		state._Set (mag.character.state._id.gun_Shoot.end);

	}


	public void Gun_Shoot__End__Update ()
	{

		// When common reports that the end state has finished, the player returns to ground idle.
		if (common.Term__Gun_Shoot__End__Update__End ())
		{
			standard.ground._static.Idle (false);
		}

	}
	
		#endregion


	#endregion
}
