/*
 * Turns the current frame's input into state changes for a player in the standard action states,
 * and answers the interaction tests those changes depend on. _Update is a long chain of guards
 * keyed on ply.state. Each guard reads button flags from mag.input and helper tests from input,
 * ground, air, common and standard, then calls a method on state to enter the next state and
 * usually returns at once. The Term__ methods probe positions near the player against guests,
 * tiles and pickable objects. Several of them also store a guest name, object ids or a combo
 * direction in ply.__state or ply.objects, and the state that is entered next reads these.
 * Term__To__Action__Ground and Term__To__Action__Air decide which action an action press starts,
 * from what the player holds and what is nearby.
 */
using UnityEngine;

public class Player__Input__Standard__Action : MyBehaviour
{
	/// <summary>
	/// Nothing in this class assigns these references and they are used without null checks, so all
	/// eight must be set before _Update or any Term__ method runs.
	/// </summary>
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Input input;
	public Player__Input__Common common;
	public Player__Input__Standard standard;
	public Player__Input__Standard__Ground ground;
	public Player__Input__Standard__Air air;

	#region  --- === CONTROLS === ---

	#region  --- GROUND & AIR ---

	/// <summary>
	/// Called once per update for the player. The guards run in source order, and each block that
	/// enters a new state returns at once. Without those returns, a later block could test its own
	/// condition in the same call and start a second transition. Blocks that only set a combo flag
	/// fall through to the rest of the chain.
	/// </summary>
	public void _Update()
	{
		// Drink ready: releasing action goes back to idle. Pressing up drinks. Pressing the facing
		// direction starts a clink combo, but only when common reports that a clink partner is
		// standing there.
		if (ply.state == mag.character.state._id.drink.standard.ready)
		{
			if (!mag.input.action.keep)
			{
				state.standard.ground._static.Idle();
				return;
			}
			else
			{
				if (mag.input._up.start)
				{
					state.standard.action.handheld.Drink__Action();
					return;
				}
				else if (input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Stand())
				{
					state.standard.action.handheld.Clink__Action__Combo();
					return;
				}
			}
		}

		// During the drink action, releasing up ends it. If action is still held the player
		// returns to drink ready, otherwise to idle, so holding action lets the player drink
		// repeatedly.
		if (ply.state == mag.character.state._id.drink.standard.action && !mag.input._up.keep)
		{
			if (mag.input.action.keep)
			{
				state.standard.action.handheld.Drink__Ready();
			}
			else
			{
				state.standard.ground._static.Idle();
			}
			return;
		}

		// A kiss can only be chained once the sprite timer has reached the configured kiss action
		// time, so presses made earlier in the animation are ignored here.
		if (ply.state == mag.character.state._id.kiss.action && ply._sprite.timer >= mag.character.state.standard.action._kiss._time.action)
		{
			if (mag.input.action.start)
			{
				// The probe point is the configured kiss interact offset on the side the player
				// faces. Term__Kiss also records the matched guest name, which the combo state can
				// read.
				Vector2 Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position);
				if (Term__Kiss(Position))
				{
					state.standard.action.hand.Kiss__Combo();
					return;
				}
			}
			if (input.Term__Direction__Change__Start())
			{
				// The -1 argument is used each time the player is about to turn. The probe is
				// therefore taken for the side the player will face after Direction_Opposite, and
				// the turn happens only if something kissable is there.
				Vector2 Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position, -1);
				if (Term__Kiss(Position))
				{
					ply.Direction_Opposite();
					state.standard.action.hand.Kiss__Action();
					return;
				}
			}
		}
		if (ply.state == mag.character.state._id.kiss.end)
		{
			// The turn-around check comes before the same-side check, so a press that both changes
			// direction and presses action tries the opposite side first.
			if (Term__Kiss__End__Change_Direction())
			{
				Vector2 Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position, -1);
				if (Term__Kiss(Position))
				{
					ply.Direction_Opposite();
					state.standard.action.hand.Kiss__Action();
					return;
				}
			}
			if (mag.input.action.start || input.Term__Direction__Same__Start())
			{
				Vector2 Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position);
				if (Term__Kiss(Position))
				{
					state.standard.action.hand.Kiss__Action();
					// After re-entering the kiss from its end state, Update_State_Now is called on
					// mag.multi.passage straight after the state change.
					mag.multi.passage.Update_State_Now();
					return;
				}
			}
		}
		// The air-kiss end state yields to movement in a fixed priority: dropping through a
		// platform, squat, look up, a jump from a platform drop, a normal jump, and last another
		// air kiss. The first test that passes wins.
		if (ply.state == mag.character.state._id.air_Kiss.end)
		{
			// Checked before the plain down press, so when the player is on a platform that can be
			// dropped through, the fall-jump takes precedence over squatting.
			if (input.Term__Platform__Down__Down())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (ground.Term__Look_Up__Start())
			{
				state.standard.ground._static.Look_Up();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}
			else if (mag.input.action.start)
			{
				// Pressing action while the direction is reversed turns the player before the next
				// air kiss, so the combo plays facing the new way.
				if (input.Term__Direction__Change())
				{
					ply.Direction_Opposite();
				}
				state.standard.action.hand.Air_Kiss__Combo();
				return;
			}
		}
		// The hand-in-hand greeting lasts only while action is held.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Greet(ply.state))
		{
			if (!mag.input.action.keep)
			{
				state.standard.ground._static.Idle();
				return;
			}
		}
		// While chained hand in hand, the relieve combination lets go of the partner. If jump is
		// also pressed in the same frame, the jump starts right after the release.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Chain(ply.state))
		{
			if (Term__Hand_In_Hand__Relieve())
			{
				state.standard.action.hand.hand_In_Hand.Relieve();
				if (air.Term_Input_Jump())
				{
					state.standard.air.Jump(ply.__state._jump.from.jump, true);
				}
				return;
			}
		}
		// Front idle or front shake: movement and jump inputs lead the pair from the front
		// position. Platform drop is tested before direction so that down-plus-jump on a platform
		// drops rather than runs.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake(ply.state))
		{
			if (input.Term__Platform__Down__Down())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.fall);
				return;
			}
			else if (input.Term__Direction__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Front();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.fall);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.jump);
				return;
			}
			else if (Term__Hand_In_Hand__Action__Up())
			{
				// Term__Hand_In_Hand__Action__Up has already entered the up-action state when it
				// returns true, so the caller only needs to stop.
				return;
			}
		}
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Idle(ply.state))
		{
			if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Action__Standard__Front();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Passive(ply.state))
		{
			if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Shake__Front__Initiative();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake__Passive(ply.state))
		{
			if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Shake__Middle__Initiative();
				return;
			}
		}
		// The middle idle has four sub-states: Standard, Up, Front and Back. Look-up held selects
		// Up, the same direction held selects Front, and the opposite direction held selects Back.
		// Each sub-state lists only the moves away from itself.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Up(ply.state))
		{
			// Up is left by releasing up rather than by Term__Look_Up__Keep turning false, so the
			// player stays in Up until the up button is let go.
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Middle__Front();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake__Passive(ply.state))
		{
			if (!mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Back(ply.state))
			{
				if (mag.input.action.start)
				{
					state.standard.action.hand.hand_In_Hand.Shake__Back__Initiative();
					return;
				}
			}
		}
		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Up();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Back(ply.state))
		{
			// In the back idle facing back, action starts a back greet ahead of every movement
			// check.
			if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Greet__Back();
				return;
			}
			else if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Back__Front();
				return;
			}
		}
		// A shake the player started ends as soon as action is released. There is one line for
		// each of the front, middle and back positions.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Initiative(ply.state)) { if (!mag.input.action.keep) { state.standard.action.hand.hand_In_Hand.Shake__Front__Initiative__End(); return; } }
		if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake__Initiative(ply.state)) { if (!mag.input.action.keep) { state.standard.action.hand.hand_In_Hand.Shake__Middle__Initiative__End(); return; } }
		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake__Initiative(ply.state)) { if (!mag.input.action.keep) { state.standard.action.hand.hand_In_Hand.Shake__Back__Initiative__End(); return; } }
		// When the back greet is released, the player returns to the back idle sub-state that
		// matches current input: look-up held gives Up, no direction gives Standard, the same
		// direction gives Front, and anything else gives Back.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(ply.state)) { if (!mag.input.action.keep) { if (ply.input.standard.ground.Term__Look_Up__Keep())state.standard.action.hand.hand_In_Hand.Idle__Back__Up(); else if (input.Term__Direction__Null())state.standard.action.hand.hand_In_Hand.Idle__Back__Standard(); else if (input.Term__Direction__Same__Keep())state.standard.action.hand.hand_In_Hand.Idle__Back__Front(); else state.standard.action.hand.hand_In_Hand.Idle__Back__Back(); return; } }

		// Running in front: letting go of direction stops into front idle. A platform drop is
		// checked before the normal jump, as in the idle block.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Run(ply.state))
		{
			if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Idle__Front();
				return;
			}

			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.fall);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.jump);
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Action__Standard__Front();
				return;
			}
		}

		// Middle run uses the same four-way sub-state table as middle idle, with Run__Middle__
		// targets.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Up();
				return;
			}

			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Standard();
				return;
			}

			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Up();
				return;
			}

			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Up();
				return;
			}

			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Middle__Front();
				return;
			}
		}

		// Back run repeats the four-way table with Run__Back__ targets. Up is again left only when
		// the up button is released.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Up();
				return;
			}

			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Run__Back__Front();
				return;
			}
		}

		// On a stair in the front position, run, jump and action are accepted only while no
		// vertical input is held. The up-action test is reached whether or not vertical input is
		// present.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair(ply.state))
		{
			if (input.Term__Vertical__Null())
			{
				if (input.Term__Direction__Keep())
				{
					state.standard.action.hand.hand_In_Hand.Run__Front();
					return;
				}
				else if (air.Term_Input_Jump())
				{
					state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.jump);
					return;
				}
				else if (mag.input.action.start)
				{
					state.standard.action.hand.hand_In_Hand.Action__Standard__Front();
					return;
				}
			}
			if (Term__Hand_In_Hand__Action__Up())
			{
				return;
			}
		}
		// Walking up or down a stair hand in hand stops into the matching stair idle once vertical
		// input is released.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Up__Walk(ply.state))
		{
			if (input.Term__Vertical__Null())
			{
				state.standard.action.hand.hand_In_Hand.Stair__Up__Idle__Front();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Down__Walk(ply.state))
		{
			if (input.Term__Vertical__Null())
			{
				state.standard.action.hand.hand_In_Hand.Stair__Down__Idle__Front();
				return;
			}
		}

		// In a front jump, a fresh jump press switches to flying, and an action press starts the
		// jump action.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Standard(ply.state))
		{
			if (mag.input.jump.start)
			{
				state.standard.action.hand.hand_In_Hand.Fly__Front();
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Jump__Action__Front();
				return;
			}
		}

		// Middle and back jumps reuse the four-way sub-state table with Jump__ targets.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Middle__Front();
				return;
			}
		}

		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Up();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Jump__Back__Front();
				return;
			}
		}

		// Flying in front continues only while jump is held. Releasing jump drops into a front
		// jump tagged as coming from fly.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Fly(ply.state))
		{
			if (!mag.input.jump.keep)
			{
				state.standard.action.hand.hand_In_Hand.Jump__Front(ply.__state._jump.from.fly);
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.hand.hand_In_Hand.Jump__Action__Front();
				return;
			}
		}

		// The middle and back fly states repeat the four-way table with Fly__ targets.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Middle__Front();
				return;
			}
		}

		if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Standard(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Up();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Up(ply.state))
		{
			if (!mag.input._up.keep)
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Front();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Front(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Opposite__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Back();
				return;
			}
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Back(ply.state))
		{
			if (ground.Term__Look_Up__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Up();
				return;
			}
			else if (input.Term__Direction__Null())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Standard();
				return;
			}
			else if (input.Term__Direction__Same__Keep())
			{
				state.standard.action.hand.hand_In_Hand.Fly__Back__Front();
				return;
			}
		}

		// During the clap, an action press or a clapping touch sets the combo flag without
		// changing state. Both tests run, so either one alone is enough.
		if (ply.state == mag.character.state._id.clapping.action)
		{
			if (mag.input.action.start)
			{
				True(ref ply.__state._clapping.combo);
			}
			if (common.Term__Touchs__Clapping())
			{
				True(ref ply.__state._clapping.combo);
			}
		}
		if (ply.state == mag.character.state._id.clapping.end)
		{
			// If the shared stand check reports true, it has already handled the input and the
			// clap is not restarted.
			if (standard.Term__Stand__Common_Action__Keep())
			{
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.hand.Clapping__Action();
				return;
			}
			else if (common.Term__Touchs__Clapping())
			{
				state.standard.action.hand.Clapping__Action();
				return;
			}
		}
		// Slap ready fires the slap when action is released. While action is still held, squat,
		// look up and jumps can cancel the slap.
		if (mag.character.state.term.standard.action.Slap__Ready(ply.state))
		{
			if (!mag.input.action.keep)
			{
				state.standard.action.hand.Slap__Action();
				return;
			}
			else if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (ground.Term__Look_Up__Start())
			{
				state.standard.ground._static.Look_Up();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}
		}

		if (mag.character.state.term.standard.action.Slap__Action(ply.state))
		{
			if (mag.input.action.start)
			{
				// Before the configured end step, a press only queues a combo. At or after the end
				// step, the slap restarts at once and turns first if the opposite direction is
				// held.
				if (ply.__state.step < mag.character.state.standard.action._action.step.end)
				{
					True(ref ply.__state._slap.combo);
				}
				else
				{
					if (input.Term__Direction__Opposite__Keep())
					{
						ply.Direction_Opposite();
					}
					state.standard.action.hand.Slap__Action(true);
					return;
				}
			}
		}
		// Slap end accepts the widest set of follow-ups. The order is: another slap, squat, look
		// up, run or dash, platform-drop jump, jump, any ground action, and last a common touch.
		if (mag.character.state.term.standard.action.Slap__End(ply.state))
		{
			if (mag.input.action.start)
			{
				state.standard.action.hand.Slap__Ready(true);
				return;
			}
			else if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (ground.Term__Look_Up__Start())
			{
				// If riding upward is possible it takes the look-up press, and nothing else
				// happens in this frame.
				if (ground.Term__Ride__Up())
				{
					return;
				}
				else
				{
					state.standard.ground._static.Look_Up();
					return;
				}
			}
			else if (input.Term__Direction__Start())
			{
				// A direction press leads to a dash when ground allows one, otherwise to a
				// standard run.
				if (ground.Term__Dash())
				{
					state.standard.ground.dynamic.Dash();
					return;
				}
				else
				{
					state.standard.ground.dynamic.Run__Standard();
					return;
				}
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}

			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}

			else if (Term__To__Action__Ground())
			{
				// Term__To__Action__Ground enters its own state when it returns true, so the
				// caller only returns.
				return;
			}
			else if (ground.Term__Touch__Common())
			{
				return;
			}
		}

		if (mag.character.state.term.standard.action.Rock_Paper_Scissors(ply.state))
		{
			// In the ready pose, releasing action leaves the game. The facing direction, up and
			// down pick rock, paper and scissors.
			if (mag.character.state.term.standard.action.Rock_Paper_Scissors__Ready(ply.state))
			{
				if (!mag.input.action.keep)
				{
					state.standard.ground._static.Idle();
					return;
				}
				else if (input.Term__Direction__Same__Start())
				{
					state.standard.action.hand.Rock_Paper_Scissors__Rock();
					return;
				}
				else if (mag.input._up.start)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Paper();
					return;
				}
				else if (mag.input._down.start)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Scissors();
					return;
				}
			}
			// Holding the opposite direction switches the static ready pose to its animated form,
			// and releasing it switches back. The two blocks toggle on the same input.
			if (ply.state == mag.character.state._id.rock_Paper_Scissors.ready._static)
			{
				if (input.Term__Direction__Opposite__Keep())
				{
					state.standard.action.hand.Rock_Paper_Scissors__Ready__Animation();
					return;
				}
			}
			if (ply.state == mag.character.state._id.rock_Paper_Scissors.ready.animation)
			{
				if (!input.Term__Direction__Opposite__Keep())
				{
					state.standard.action.hand.Rock_Paper_Scissors__Ready__Static(true);
					return;
				}
			}
			// Each gesture is held only while its own input stays held. Releasing it goes through
			// Rock_Paper_Scissors__Action_End.
			if (ply.state == mag.character.state._id.rock_Paper_Scissors.rock)
			{
				if (!input.Term__Direction__Same__Keep())
				{
					Rock_Paper_Scissors__Action_End();
					return;
				}
			}
			if (ply.state == mag.character.state._id.rock_Paper_Scissors.paper)
			{
				if (!mag.input._up.keep)
				{
					Rock_Paper_Scissors__Action_End();
					return;
				}
			}
			if (ply.state == mag.character.state._id.rock_Paper_Scissors.scissors)
			{
				if (!mag.input._down.keep)
				{
					Rock_Paper_Scissors__Action_End();
					return;
				}
			}
		}

		// Fart uses the same cancel priority as the air-kiss end. Action restarts it, turning
		// first if the direction has been reversed.
		if (mag.character.state.term.standard.action.Fart__Action(ply.state))
		{
			if (input.Term__Platform__Down__Down())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (ground.Term__Look_Up__Start())
			{
				state.standard.ground._static.Look_Up();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}
			else if (mag.input.action.start)
			{
				if (input.Term__Direction__Change())
				{
					ply.Direction_Opposite();
				}
				state.standard.action.hand.Fart__Ready();
				return;
			}
		}
		// Smelling a flower lasts only while action is held.
		if (mag.character.state.term.standard.action.Smell_Flower(ply.state))
		{
			if (!mag.input.action.keep)
			{
				state.standard.ground._static.Idle();
				return;
			}
		}

		// Once the sneeze end is controllable, releasing action goes to idle. While action is
		// held, a direction press picks the matching end variant.
		if (mag.character.state.term.standard.action.Sneeze__End__Control(ply.state))
		{
			if (!mag.input.action.keep)
			{
				state.standard.ground._static.Idle();
				return;
			}
			else
			{
				if (mag.input._left.start)
				{
					state.standard.action.handheld.Sneeze__End__Left();
					return;
				}
				else if (mag.input._right.start)
				{
					state.standard.action.handheld.Sneeze__End__Right();
					return;
				}
				else if (mag.input._up.start)
				{
					state.standard.action.handheld.Sneeze__End__Up();
					return;
				}
				else if (mag.input._down.start)
				{
					state.standard.action.handheld.Sneeze__End__Down();
					return;
				}
				else if (ply.state != mag.character.state._id.sneeze.end.middle && input.Term__Orientation__Null())
				{
					// The middle variant is chosen only when no orientation is held and the player
					// is not already in it, so it is not re-entered every frame.
					state.standard.action.handheld.Sneeze__End__Middle();
					return;
				}
			}
		}

		// During the sweep, an action press queues another sweep through the combo flag. The state
		// itself does not change here.
		if (mag.character.state.term.standard.action.Broom_Sweep__Action(ply.state))
		{
			if (mag.input.action.start)
			{
				True(ref ply.__state._broom_Sweep.combo);
			}
		}
		// Broom idle is left by squat, look up, run or dash, jumps, or any ground action, in that
		// order.
		if (mag.character.state.term.standard.action.Broom_Sweep__Idle(ply.state))
		{
			if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (ground.Term__Look_Up__Start())
			{
				state.standard.ground._static.Look_Up();
				return;
			}
			else if (input.Term__Direction__Keep())
			{
				if (ground.Term__Dash())
				{
					state.standard.ground.dynamic.Dash();
					return;
				}
				else
				{
					state.standard.ground.dynamic.Run__Standard();
					return;
				}
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}
			else if (Term__To__Action__Ground())
			{
				return;
			}
		}

		if (ply.state == mag.character.state._id.umberlla.close.up)
		{
			if (input.Term__Vertical__Null())
			{
				state.standard.ground._static.Idle();
				return;
			}
			else if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (input.Term__Direction__Same__Start())
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.handheld.Umberlla__Close__Open();
				return;
			}
		}
		if (ply.state == mag.character.state._id.umberlla.close.open)
		{
			// While the umbrella is opening, the same up-plus-action input reverses it to closing,
			// but only at the configured end step.
			if (Term__Umberlla__Change__Input())
			{
				state.standard.action.handheld.Umberlla__Open__Close();
				return;
			}
		}

		if (ply.state == mag.character.state._id.umberlla.open.up)
		{
			if (input.Term__Vertical__Null())
			{
				state.standard.ground._static.Idle();
				return;
			}
			else if (mag.input._down.start)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else if (input.Term__Direction__Same__Start())
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.fall, true);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump(ply.__state._jump.from.jump, true);
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.handheld.Umberlla__Open__Close();
				return;
			}
		}
		if (ply.state == mag.character.state._id.umberlla.open.close)
		{
			if (Term__Umberlla__Change__Input())
			{
				state.standard.action.handheld.Umberlla__Close__Open();
				return;
			}
		}

		// Sheltering someone with the umbrella lasts only while action is held.
		if (mag.character.state.term.standard.action.Umberlla__Shelter(ply.state))
		{
			if (!mag.input.action.keep)
			{
				state.standard.ground._static.Idle();
				return;
			}
		}

		// Under a shared umbrella, starting the other direction runs off. The pairing also ends
		// when the recorded partner leaves its standard or together states.
		if (mag.character.state.term.standard.action.Umberlla__Together(ply.state))
		{
			if (input.Term__Direction__Change__Start())
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
			else if (!Term__Umberlla__Together__Keep())
			{
				state.standard.ground._static.Idle();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Umberlla__Together__Standard__Static(ply.state) || mag.character.state.term.standard.action.Umberlla__Together__Down__Static(ply.state))
		{
			// From either static together pose, holding the facing direction and pressing action
			// starts a kiss.
			if (input.Term__Direction__Same__Keep() && mag.input.action.start)
			{
				state.standard.action.handheld.Umberlla__Together__Kiss__Action();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Umberlla__Together__Standard__Static(ply.state))
		{
			// Holding down lowers the shared pose, and releasing down raises it again.
			if (mag.input._down.keep)
			{
				state.standard.action.handheld.Umberlla__Together__Down();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Umberlla__Together__Down__Static(ply.state))
		{
			if (!mag.input._down.keep)
			{
				state.standard.action.handheld.Umberlla__Together__Standard();
				return;
			}
		}
		if (mag.character.state.term.standard.action.Umberlla__Together__Kiss__End(ply.state))
		{
			if (input.Term__Direction__Same__Start())
			{
				state.standard.action.handheld.Umberlla__Together__Kiss__Action();
				// As with the normal kiss, re-entering from the kiss end also calls
				// Update_State_Now.
				mag.multi.passage.Update_State_Now();
				return;
			}
		}

		if (ply.state == mag.character.state._id.watering)
		{
			if (!mag.input.action.keep)
			{
				// Releasing action stops the watering effect and its sound before going idle, so
				// neither keeps playing into the idle state.
				ply.effect.End();
				ply.sound.Stop_Watering();
				state.standard.ground._static.Idle();
				return;
			}
		}

		if (mag.character.state.term.standard.action.Blow_Bubble__Action_And_End(ply.state))
		{
			// This release test runs before the two blocks below, so letting go of action takes
			// priority over running while blowing.
			if (!mag.input.action.keep)
			{
				state.standard.ground._static.Idle();
				return;
			}
		}

		if (ply.state == mag.character.state._id.blow_Bubble.action)
		{
			if (input.Term__Direction__Keep())
			{
				// Holding a direction during the blow turns it into running while still blowing
				// bubbles.
				state.standard.ground.dynamic.Run__Blow_Bubble__Action(false, true);
				return;
			}
		}
		if (ply.state == mag.character.state._id.blow_Bubble.end)
		{
			if (input.Term__Direction__Keep())
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
		}

		if (ply.state == mag.character.state._id.whistle.end)
		{
			// Whistle end: if the shared stand check does not take the input, an action press
			// whistles again.
			if (standard.Term__Stand__Common_Action__Keep())
			{
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.handheld.Whistle__Action();
				return;
			}
		}

		if (mag.character.state.term.standard.action.Slash__Action(ply.state))
		{
			if (mag.input.action.start)
			{
				True(ref ply.__state._slash.combo);
				// The combo direction is stored as the facing direction at the moment of the
				// press, so the next slash keeps it even if the player turns later.
				Set(ref ply.__state._slash.combo_Direction, ply.phy.direction);
			}
			// A touch near the slash point also queues the combo. That call overwrites
			// combo_Direction with the touch-derived side.
			if (Term__Touch__Slash__Continue())
			{
				True(ref ply.__state._slash.combo);
			}
		}

		if (mag.character.state.term.standard.action.Slash__End(ply.state))
		{
			if (standard.Term__Stand__Common_Action__Start())
			{
				return;
			}
			else if (mag.input.action.start)
			{
				// Repeated slashes alternate: the end of a down slash readies an up slash and the
				// reverse. The return runs even if neither end state matches.
				if (ply.state == mag.character.state._id.slash.down.end)
				{
					state.standard.action.handheld.Slash__Up__Ready(ply.phy.direction);
				}
				else if (ply.state == mag.character.state._id.slash.up.end)
				{
					state.standard.action.handheld.Slash__Down__Ready(ply.phy.direction);
				}
				return;
			}
			else if (Term__Touch__Slash__Continue(true))
			{
				// Passing true lets the touch test also call Touch__Direction__Negative on the
				// touch's face value.
				if (ply.state == mag.character.state._id.slash.down.end)
				{
					state.standard.action.handheld.Slash__Up__Ready(ply.phy.direction);
				}
				else if (ply.state == mag.character.state._id.slash.up.end)
				{
					state.standard.action.handheld.Slash__Down__Ready(ply.phy.direction);
				}
				return;
			}
		}

		if (ply.state == mag.character.state._id.gun_Shoot.shoot)
		{
			if (mag.input.action.start)
			{
				// Gun combo handling matches the slash: a button press stores the facing
				// direction, and a touch on a side stores the touch-derived direction.
				True(ref ply.__state._gun_Shoot.combo);
				Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction);
			}
			if (Term__Touch__Gun_Shoot__Continue())
			{
				True(ref ply.__state._gun_Shoot.combo);
			}
		}
		if (ply.state == mag.character.state._id.gun_Shoot.end)
		{
			if (standard.Term__Stand__Common_Action__Start())
			{
				return;
			}
			else if (mag.input.action.start)
			{
				state.standard.action.handheld.Gun_Shoot__Shoot(ply.phy.direction);
				return;
			}
			else if (Term__Touch__Gun_Shoot__Continue(true))
			{
				state.standard.action.handheld.Gun_Shoot__Shoot(ply.phy.direction);
				return;
			}
		}

		// While charging a throw, the player can look up, run, or jump and keep charging. The
		// throw fires only when charging is active and action has been released.
		if (ply.state == mag.character.state._id._throw.charge)
		{
			if (ground.Term__Look_Up())
			{
				state.standard.ground._static.Look_Up__Throw_Charge();
				return;
			}
			else if (ply.phy.contact.bottom && input.Term__Direction__Keep())
			{
				// Running while charging needs ground contact. The facing is first set from the
				// horizontal input so the run goes the pressed way.
				Set(ref ply.phy.direction, mag.input.direction.horizontal);
				state.standard.ground.dynamic.Run__Throw_Charge();
				return;
			}
			else if (input.Term__Platform__Down__Jump())
			{
				state.standard.air.Jump__Throw_Charge(ply.__state._jump.from.fall);
				return;
			}
			else if (air.Term_Input_Jump())
			{
				state.standard.air.Jump__Throw_Charge(ply.__state._jump.from.jump);
				return;
			}
			else if (ply.__state._throw.charge.active && !mag.input.action.keep)
			{
				Throw__Action();
				return;
			}
		}
	}
	#endregion

	// ------

	#region  --- ACTION ---

	public bool Term__Action__Up()
	{
		// True only in the frame action is pressed while ground reports looking up.
		if (ground.Term__Look_Up() && mag.input.action.start)
		{
			return true;
		}
		return false;
	}

	#endregion

	// ------

	#region  --- TO ACTION ---

	public bool Term__To__Action__Air(int State)
	{
		// Returns true for every action press and false otherwise, because Jump__Action is the
		// fallback. Empty hands try joining hands and then picking up an object. Held items are
		// checked only when no door tile is at the toggle position.
		if (mag.input.action.start)
		{
			if (ply.Term__Handheld__Empty())
			{
				if (Term__Hand_In_Hand__Join())
				{
					state.standard.action.hand.hand_In_Hand.Join__Interact();
					return true;
				}
				else if (Term__Pick__Objects__Up(ref ply.objects.temp.kind_Id, ref ply.objects.temp.object_Id))
				{
					state.standard.ground._static.Pick__Objects__Up(true);
					return true;
				}
			}
			if (!Term__Tile__Door(mag.character.state.standard.action._action.position.toggle.standard))
			{
				if (ply.Term__Handheld__Action(_Dressing._handheld._action.broom))
				{
					state.standard.air.Broom_Fly__Start();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.umberlla.open))
				{
					state.standard.air.Umberlla_Float();
					return true;
				}

				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash))
				{
					// Slash and gun enter the jump or fly variant that matches State, which the
					// caller passes as the current state id.
					if (State == mag.character.state._id.jump.standard)
					{
						state.standard.air.Jump__Slash__Action();
					}
					else if (State == mag.character.state._id.fly.standard)
					{
						state.standard.air.Fly__Slash__Action();
					}
					return true;
				}

				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot))
				{
					if (State == mag.character.state._id.jump.standard)
					{
						state.standard.air.Jump__Gun_Shoot__Shoot();
					}
					else if (State == mag.character.state._id.fly.standard)
					{
						state.standard.air.Fly__Gun_Shoot__Shoot();
					}
					return true;
				}
			}

			state.standard.air.Jump__Action(true);
			return true;
		}
		return false;
	}

	public bool Term__To__Action__Ground()
	{
		// The ground counterpart is a priority list for an action press. Empty-hand interactions
		// with guests, partners and objects come first. Held-item actions follow, provided no door
		// tile is at the toggle position. The standard action is the last resort.
		if (mag.input.action.start)
		{
			if (ply.Term__Handheld__Empty())
			{
				// A guest can take something from the player only when the handheld id allows it
				// and common confirms the guest at the toggle position.
				if (mag.dressing.handheld.term.Handheld_Get__Guest(ply.dressing_Id[_Dressing._type.handheld]) && ply._state.common.Term__Handheld_Get__Guest(mag.character.state.standard.action._action.position.toggle.standard))
				{
					state.standard.action.hand.Action__Standard();
					return true;
				}

				if (Term__Hand_In_Hand__Join())
				{
					state.standard.action.hand.hand_In_Hand.Join__Interact();
					return true;
				}

				else if (Term__Umberlla__Together__Join(mag.character.state.standard.action._umberlla.together.join.position, ply.phy.direction))
				{
					// Joining an umbrella calls two state methods in a row: the interaction and
					// then the standard together pose.
					state.standard.action.handheld.Umberlla__Together__Interact();
					state.standard.action.handheld.Umberlla__Together__Standard();
					return true;
				}

				else if (Term__Pick__Objects__Up(ref ply.objects.temp.kind_Id, ref ply.objects.temp.object_Id))
				{
					state.standard.ground._static.Pick__Objects__Up(false);
					return true;
				}
			}
			if (!Term__Tile__Door(mag.character.state.standard.action._action.position.toggle.standard))
			{
				if (Term__Handheld__Give(mag.character.state.standard.action._give.give.position.slant))
				{
					state.standard.action.handheld.Give__Ready();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.smell_Flower))
				{
					state.standard.action.handheld.Smell_Flower();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.tissue) && !state.common.Term__Handheld_Drop__Tile(mag.character.state.standard.action._action.position.toggle.standard) && !Term__Tile__Toggle__Action__Start(mag.character.state.standard.action._action.position.toggle.standard))
				{
					state.standard.action.handheld.Sneeze__Ready();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.broom))
				{
					state.standard.action.handheld.Broom_Sweep__Action();
					return true;
				}

				else if (Term__Handheld__Umberlla__Shelter(mag.character.state.standard.action._umberlla.shelter.position))
				{
					state.standard.action.handheld.Umberlla__Shelter();
					return true;
				}


				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.watering))
				{
					state.standard.action.handheld.Watering();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.blow_Bubble))
				{
					state.standard.action.handheld.Blow_Bubble__Ready();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.whistle))
				{
					state.standard.action.handheld.Whistle__Ready();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.trumpet))
				{
					state.special.handheld.Trumpet();
					return true;
				}

				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash))
				{
					state.standard.action.handheld.Slash__Down__Ready(ply.phy.direction);
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && !Term__Tile__Toggle__Action__Start(mag.character.state.standard.action._action.position.toggle.standard))
				{
					state.standard.action.handheld.Gun_Shoot__Shoot(ply.phy.direction);
					return true;
				}
				else if (Term__Eat__Tile())
				{
					state.standard.action.hand.Eat__Tile__Ready();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink))
				{
					// A drink starts a clink instead of a plain drink when common finds a clink
					// partner standing there.
					if (state.common.Term__Drink__Clink__Stand())
					{
						state.standard.action.handheld.Clink__Ready();
					}
					else
					{
						state.standard.action.handheld.Drink__Ready();
					}
					return true;
				}
				else if (!Term__Tile__Toggle__Action__Start(mag.character.state.standard.action._action.position.toggle.standard))
				{
					Vector2 Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position);
					if (Term__Kiss(Position))
					{
						state.standard.action.hand.Kiss__Ready();
						return true;
					}
				}
				// A separate if, reached only when nothing earlier returned, which includes a
				// failed kiss probe.
				if (ply.Term__Handheld__Action(_Dressing._handheld._action.air_Kiss))
				{
					state.standard.action.hand.Air_Kiss__Ready();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.hand_In_Hand))
				{
					state.standard.action.hand.hand_In_Hand.Greet();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.clapping))
				{
					state.standard.action.hand.Clapping__Action();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.slap))
				{
					state.standard.action.hand.Slap__Ready();
					return true;
				}

				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.rock_Paper_Scissors))
				{
					state.standard.action.hand.Rock_Paper_Scissors__Ready__Static();
					return true;
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.fart))
				{
					state.standard.action.hand.Fart__Ready();
					return true;
				}
			}

			// The standard action is the final fallback unless the player is in the slap-bear
			// state. In that case the press is not consumed and false is returned.
			if (!mag.character.state.term.standard.Slap_Bear(ply.state))
			{
				state.standard.action.hand.Action__Standard(true);
				return true;
			}
		}
		return false;
	}

	// ------

	public bool Term__Tile__Door(Vector2 Position)
	{
		// The probe is converted to a tile position relative to the player. Each collider depth
		// layer at that tile is checked, and any door origin tile there makes the result true.
		Vector2 Position__Local = mag.physics.Position_Offset_Tile(ply.phy, Position);
		for (int i = 0; i < _Tile.depth.collider; i++)
		{
			int Origin_Id = mag.tile.Origin_Id(Position__Local, i);

			if (mag.tile_Sprite._home_Door.Term__Door(Origin_Id))
			{
				return true;
			}
		}
		return false;
	}

	private bool Term__Tile__Toggle__Action__Start(Vector2 Position)
	{
		// Scans every collider depth layer at the toggle tile offset and returns true when any
		// origin tile's toggle action flags a start.
		Vector2 Position__Local = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard);
		for (int i = 0; i < _Tile.depth.collider; i++)
		{
			int Origin_Id = mag.tile.Origin_Id(Position__Local, i);

			if (_Tile.tiles[Origin_Id].toggle.action.start)
			{
				return true;
			}
		}
		return false;
	}



	// ------

	public bool Term__Pick__Objects__Up(ref int Kind_Id, ref int Objects_Id, bool Is_Touch = false)
	{
		// Pickable kinds are searched in _Objects.state.pick order and their objects in index
		// order. Objects with a state parent are skipped. The first object in range is written to
		// Kind_Id and Objects_Id and ends the search. On false both refs are left unchanged.
		for (int Name_Id = 0; Name_Id < _Objects.state.pick.Count; Name_Id++)
		{
			int Kind_Id_ = _Objects.state.pick[Name_Id];

			if (Term__Pick__Objects__Up_(Kind_Id_, Is_Touch))
			{
				if (mag.objects.kinds[Kind_Id_].objects.Count > 0)
				{
					for (int Objects_Id_ = 0; Objects_Id_ < mag.objects.kinds[Kind_Id_].objects.Count; Objects_Id_++)
					{
						if (!mag.objects.Term__State_Parent(Kind_Id_, Objects_Id_))
						{
							if (Term__Pick__Objects__Up__Range(mag.objects.kinds[Kind_Id_].objects[Objects_Id_]))
							{
								Set(ref Kind_Id, Kind_Id_);
								Set(ref Objects_Id, Objects_Id_);
								return true;
							}
						}
					}
				}
			}
		}
		return false;
	}

	bool Term__Pick__Objects__Up_(int Id, bool Is_Touch)
	{
		// With Is_Touch, a kind qualifies if it can be picked either standing or squatting,
		// whatever the vertical input is.
		if (Is_Touch)
		{
			if (_Objects.objects[Id].state._pick.stand || _Objects.objects[Id].state._pick.squat)
			{
				return true;
			}
		}
		// Without touch, no vertical input allows stand-pickable kinds and down allows
		// squat-pickable kinds. Up allows neither, so nothing is picked while up is held unless
		// Is_Touch is set.
		if (mag.input.direction.vertical == mag.input.directions._null)
		{
			if (_Objects.objects[Id].state._pick.stand)
			{
				return true;
			}
		}
		else if (mag.input.direction.vertical == mag.input.directions.down)
		{
			if (_Objects.objects[Id].state._pick.squat)
			{
				return true;
			}
		}
		return false;
	}

	bool Term__Pick__Objects__Up__Range(Objects__Main Cls)
	{
		float Offset_X = 4;
		// The boxes must overlap. Horizontally the player's box is widened by Offset_X on both
		// sides, while vertically no slack is given. Example: player at x 10 with collider right 8
		// reaches 22; an object at x 30 with collider left -8 starts at 22, and 22 >= 22 puts it
		// in range.
		if (ply.phy.position.world.x + ply.phy.collider.right + Offset_X >= Cls.phy.position.world.x + Cls.phy.collider.left && ply.phy.position.world.x + ply.phy.collider.left - Offset_X <= Cls.phy.position.world.x + Cls.phy.collider.right && ply.phy.position.world.y + ply.phy.collider.top >= Cls.phy.position.world.y + Cls.phy.collider.bottom && ply.phy.position.world.y + ply.phy.collider.bottom <= Cls.phy.position.world.y + Cls.phy.collider.top)
		{
			return true;
		}
		return false;
	}

	bool Term__Eat__Tile()
	{
		// Delegates to common with the configured eat interact offset.
		if (state.common.Term__Eat__Tile__Key(mag.character.state.standard.action._eat.interact.position))
		{
			return true;
		}
		return false;
	}

	// --------

	public bool Term__Kiss(Vector2 Position)
	{
		// Guests are tried before tiles. When a guest matches, _kiss.id_Name holds that guest's
		// name and the tile is not checked.
		if (standard.action.Term__Kiss__Guest(Position) || standard.action.Term__Kiss__Tile(Position))
		{
			return true;
		}
		return false;
	}

	public bool Term__Kiss__Guest(Vector2 Position)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.kiss) && !mag.character.state.term.standard.Slap_Bear(ply.state))
		{
			// The name is cleared before searching, so after a failed guest search it is left
			// empty. This happens only when the player holds the kiss action and is not in the
			// slap-bear state.
			Set(ref ply.__state._kiss.id_Name, string.Empty);

			if (mag.guest.Term_Have_Guest())
			{
				for (int i = 0; i < mag.guest.guests.Count; i++)
				{
					// A guest matches when the probe lies within the configured kiss width on
					// either side of the guest's x, and between the guest's collider bottom and
					// top. Hidden guests are skipped, and the first match in list order wins.
					if (Position.x >= mag.guest.guests[i].phy.position.world.x - mag.character.state.standard.action._kiss.size.width && Position.x <= mag.guest.guests[i].phy.position.world.x + mag.character.state.standard.action._kiss.size.width && Position.y >= mag.guest.guests[i].phy.position.world.y + mag.guest.guests[i].phy.collider.bottom && Position.y <= mag.guest.guests[i].phy.position.world.y + mag.guest.guests[i].phy.collider.top)
					{
						if (!mag.character.state.term.special.Hide(mag.guest.guests[i].state))
						{
							Set(ref ply.__state._kiss.id_Name, mag.guest.guests[i].name);
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	public bool Term__Kiss__Tile(Vector2 Position)
	{
		Vector2 Point = mag.converter.Position__World__To__Tile_World(Position);
		// The int casts drop the fractional part. A tile-world point of (3.7, 5.2) reads tile (3,
		// 5) on the front depth layer.
		int X = (int)Point.x;
		int Y = (int)Point.y;
		int Id = mag.tile.tiles[X, Y, _Tile.depth.front].id;
		if (mag.tile.term.Interact__Kiss(Id))
		{
			return true;
		}
		return false;
	}

	private bool Term__Kiss__End__Change_Direction()
	{
		// A turn counts either when a direction change starts, or when action is pressed while the
		// direction is already reversed.
		if (input.Term__Direction__Change__Start())
		{
			return true;
		}
		if (mag.input.action.start && input.Term__Direction__Change())
		{
			return true;
		}
		return false;
	}

	// --------

	bool Term__Hand_In_Hand__Join()
	{
		// Joining requires a handheld id that allows it. The check point is the configured join
		// offset from the player, and the range is passed as half of the configured join range.
		if (mag.dressing.handheld.term.Hand_In_Hand__Join(ply.dressing_Id[_Dressing._type.handheld]))
		{
			if (mag.guest.Term_Have_Guest())
			{
				Vector2 Position__Check = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._hand_In_Hand.join.check.position);
				for (int i = 0; i < mag.guest.guests.Count; i++)
				{
					if (Term__Hand_In_Hand__Join_(i))
					{
						if (Position_Inside_Range(mag.guest.guests[i].phy.position.world, Position__Check, MyExtension.Half(mag.character.state.standard.action._hand_In_Hand.join.check.range)))
						{
							// The matched guest's name is stored as the front user of the pair for
							// the join state to use.
							Set(ref ply.__state._hand_In_Hand.user.front, mag.guest.guests[i].name);
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	private bool Term__Hand_In_Hand__Join_(int Guest_Id)
	{
		// A greeting guest must face the other way from the player. A guest in the back greet must
		// face the same way. Any other state does not qualify.
		if (mag.character.state.term.standard.action.Hand_In_Hand__Greet(mag.guest.guests[Guest_Id].state) && mag.guest.guests[Guest_Id].phy.direction != ply.phy.direction)
		{
			return true;
		}
		else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(mag.guest.guests[Guest_Id].state) && mag.guest.guests[Guest_Id].phy.direction == ply.phy.direction)
		{
			return true;
		}
		return false;
	}

	// -------

	private bool Term__Hand_In_Hand__Relieve()
	{
		// Letting go needs action and down together, in any order: down held then action pressed,
		// or action held then down pressed. Down held with a jump press also counts, unless
		// Term__Platform__Down_ is true.
		if (mag.input._down.keep && mag.input.action.start)
		{
			return true;
		}
		else if (mag.input._down.keep && mag.input.jump.start && !input.Term__Platform__Down_())
		{
			return true;
		}
		else if (mag.input.action.keep && mag.input._down.start)
		{
			return true;
		}
		return false;
	}

	private bool Term__Hand_In_Hand__Greet__Back()
	{
		// True only when action is pressed while the opposite direction is held.
		if (input.Term__Direction__Opposite__Keep() && mag.input.action.start)
		{
			return true;
		}
		return false;
	}

	bool Term__Hand_In_Hand__Action__Up()
	{
		// Unlike the other Term__ tests, this one enters Action__Up__Front itself before returning
		// true.
		if (ground.Term__Look_Up() && mag.input._up.keep && mag.input.action.start)
		{
			state.standard.action.hand.hand_In_Hand.Action__Up__Front();
			return true;
		}
		return false;
	}

	private void Rock_Paper_Scissors__Action_End()
	{
		// After a gesture ends, holding action returns to the ready pose for another round, and
		// releasing it goes to idle.
		if (!mag.input.action.keep)
		{
			state.standard.ground._static.Idle();
		}
		else
		{
			state.standard.action.hand.Rock_Paper_Scissors__Ready__Static();
		}
	}

	// -------

	public bool Term__Handheld__Give(Vector2 Position)
	{
		// Giving needs the standing give action. The configured offset is turned into a world
		// point in front of the player, and that point is tested against guests.
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.give.stand))
		{
			Vector2 Position__Offset = mag.physics.Position_Offset(ply.phy, Position);

			if (Term__Handheld__Give__Guest(Position__Offset))
			{
				return true;
			}
		}
		return false;
	}

	public bool Term__Handheld__Give__Guest(Vector2 Position)
	{
		// True for the first guest whose position is within half the configured give range of the
		// point and who is not hidden. No guest is recorded.
		if (mag.guest.Term_Have_Guest())
		{
			for (int i = 0; i < mag.guest.guests.Count; i++)
			{
				if (Position_Inside_Range(mag.guest.guests[i].phy.position.world, Position, MyExtension.Half(mag.character.state.standard.action._give.give.range)))
				{
					if (!mag.character.state.term.special.Hide(mag.guest.guests[i].state))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	private bool Term__Umberlla__Change__Input()
	{
		// Changing the umbrella needs all three at once: the configured end step reached, up held,
		// and action pressed.
		if (ply.__state.step == mag.character.state.standard.action._action.step.end && mag.input._up.keep && mag.input.action.start)
		{
			return true;
		}
		return false;
	}

	public bool Term__Handheld__Umberlla__Shelter(Vector2 Position_Offset)
	{
		// Shelter works like giving but needs an open umbrella, and it uses the shelter offset and
		// range.
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.umberlla.open))
		{
			Vector2 Position__Offset = mag.physics.Position_Offset(ply.phy, Position_Offset);

			if (Term__Handheld__Umberlla__Shelter__Guest(Position__Offset))
			{
				return true;
			}
		}
		return false;
	}

	private bool Term__Handheld__Umberlla__Shelter__Guest(Vector2 Position)
	{
		if (mag.guest.Term_Have_Guest())
		{
			for (int i = 0; i < mag.guest.guests.Count; i++)
			{
				if (Position_Inside_Range(mag.guest.guests[i].phy.position.world, Position, MyExtension.Half(mag.character.state.standard.action._umberlla.shelter.range)))
				{
					if (!mag.character.state.term.special.Hide(mag.guest.guests[i].state))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public bool Term__Umberlla__Together__Join(Vector2 Position_Offset, int Direction)
	{
		// Joins a guest who is sheltering, faces a different direction from Direction and stands
		// within half the join range of the offset point. The guest's name is stored so that
		// Term__Umberlla__Together__Keep can find the partner later.
		if (mag.guest.Term_Have_Guest())
		{
			Vector2 Position__Offset = mag.physics.Position_Offset(ply.phy, Position_Offset);

			for (int i = 0; i < mag.guest.guests.Count; i++)
			{
				if (mag.character.state.term.standard.action.Umberlla__Shelter(mag.guest.guests[i].state))
				{
					if (mag.guest.guests[i].phy.direction != Direction)
					{
						if (Position_Inside_Range(mag.guest.guests[i].phy.position.world, Position__Offset, MyExtension.Half(mag.character.state.standard.action._umberlla.together.join.range)))
						{
							Set(ref ply.__state._umberlla.together.guest_Name, mag.guest.guests[i].name);
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	private bool Term__Umberlla__Together__Keep()
	{
		// Looks up the stored partner by name. The pairing holds only while that guest is in a
		// standard action or an umbrella-together state, and a guest that is not found ends it.
		int Id = 0;
		if (mag.guest.Term_Have_Guest(ref Id, ply.__state._umberlla.together.guest_Name))
		{
			int State__guest = mag.guest.guests[Id].state;

			if (mag.character.state.term.standard.action.Action__Standard(State__guest) || mag.character.state.term.standard.action.Umberlla__Together(State__guest))
			{
				return true;
			}
		}
		return false;
	}

	// -------

	public void Throw__Action()
	{
		// The charge is passed as a fraction of the configured charge time. For example, a timer
		// of 0.5 with a charge time of 1 gives 0.5. Holding up at release throws upward, and any
		// other vertical input throws normally.
		float Time__Charge = ply.__state._throw.charge.timer / mag.character.state.standard.action._throw.charge.time;
		if (mag.input.direction.vertical == mag.input.directions.up)
		{
			state.standard.action.objects.Throw__Action__Up(Time__Charge);
		}
		else
		{
			state.standard.action.objects.Throw__Action__Standard(Time__Charge);
		}
	}

	bool Term__Touch__Slash__Continue(bool Is_Direction_Negative = false)
	{
		// Each touch slot up to mag.input._touch.number is checked. Only touches that report a
		// start position are tested, and the first one that hits the slash point wins.
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash) && input.Term__Touch())
		{
			for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++)
			{
				Vector2 Position = Vector2.zero;
				if (input.Term__Touch__Start__Position_World(ref Position, Input_Touch_Id))
				{
					if (Term__Touch__Slash__Continue_(Position, Input_Touch_Id, Is_Direction_Negative))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	bool Term__Touch__Slash__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative = false)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash))
		{
			int Touch__Direction__Face = input.Touch__Direction__Face(Touch_Position_World);
			// The product gives the slash side relative to the world: a player direction of -1 and
			// a touch face of -1 give 1. The probe sits position_Offset_X along that side, at the
			// player's collider middle height.
			int Slash__Direction__Face = ply.phy.direction * Touch__Direction__Face;
			float X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * Slash__Direction__Face;
			float Y = ply.phy.position.world.y + ply.phy.collider.middle.y;
			Vector2 Position = new Vector2(X, Y);
			// The touch must land within half of the configured slash touch range of that point.
			// On a hit the side is stored as the next combo direction.
			if (Position_Inside_Range(Touch_Position_World, Position, MyExtension.Half(input._touch.slash.range)))
			{
				if (Is_Direction_Negative)
				{
					input.Touch__Direction__Negative(Touch__Direction__Face);
				}
				Set(ref ply.__state._slash.combo_Direction, Slash__Direction__Face);
				return true;
			}
		}
		return false;
	}

	bool Term__Touch__Gun_Shoot__Continue(bool Is_Direction_Negative = false)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && input.Term__Touch())
		{
			for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++)
			{
				Vector2 Position = Vector2.zero;
				if (input.Term__Touch__Start__Position_World(ref Position, Input_Touch_Id))
				{
					if (Term__Touch__Gun_Shoot__Continue_(Position, Input_Touch_Id, Is_Direction_Negative))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	bool Term__Touch__Gun_Shoot__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative = false)
	{
		// The gun needs no distance test. Term__Touch__Side alone decides, and the stored combo
		// direction is again the player direction times the touch face.
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
		{
			int Touch__Direction__Face = input.Touch__Direction__Face(Touch_Position_World);
			int Slash__Direction__Face = ply.phy.direction * Touch__Direction__Face;
			Set(ref ply.__state._gun_Shoot.combo_Direction, Slash__Direction__Face);
			if (Is_Direction_Negative)
			{
				input.Touch__Direction__Negative(Touch__Direction__Face);
			}
			return true;
		}
		return false;
	}

	#endregion

	#endregion
}
