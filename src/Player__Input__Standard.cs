/*
 * Sends each frame's input for standard states to the ground, interact, air or action handler by
 * state group, and offers shared checks that choose the next standing state.
 */
using UnityEngine;

public class Player__Input__Standard : MyBehaviour {
	public Manager							mag;		//V public IN_HIERARCHY
	public Player__Manager					ply;		//V public IN_HIERARCHY

	public Player__State					state;		//V public IN_HIERARCHY
	public Player__Input					input;		//V public IN_HIERARCHY
	public Player__Input__Standard__Ground	ground;		//V public IN_HIERARCHY
	public Player__Input__Standard__Interact interact;	//V public IN_HIERARCHY
	public Player__Input__Standard__Air		air;		//V public IN_HIERARCHY
	public Player__Input__Standard__Action	action;		//V public IN_HIERARCHY

//------

	public void _Update (int Direction_Prev) {
		// Only the first matching state group is updated, and only the ground handler receives the
		// previous direction.
		if (mag.character.state.term.Standard__Ground(ply.state)) {
			ground._Update(Direction_Prev);
		}

		else if (mag.character.state.term.Standard__Interact(ply.state)) {
			interact._Update();
		}

		else if (mag.character.state.term.Standard__Air(ply.state)) {
			air._Update();
		}

		else if (mag.character.state.term.Standard__Action(ply.state)) {
			action._Update();
		}
	}

	/// <summary>
	/// Tries squat, look up, run, drop through a platform and jump in that order for input pressed
	/// this call, entering the first match and returning true.
	/// </summary>
	public bool Term__Stand__Common_Action__Start() {
		if (mag.input._down.start) {
			state.standard.ground._static.squat.Idle();
			return true;
		}

		else if (ground.Term__Look_Up__Start()) {
			state.standard.ground._static.Look_Up();
			return true;
		}

		else if (input.Term__Direction__Start()) {
			state.standard.ground.@dynamic.Run__Standard();
			return true;
		}

		else if (input.Term__Platform__Down__Jump()) {
			// Dropping down through a platform enters the jump state with from.fall, while a
			// normal jump below uses from.jump.
			state.standard.air.Jump(ply.__state._jump.from.fall, true);
			return true;
		}

		else if (air.Term_Input_Jump()) {
			state.standard.air.Jump(ply.__state._jump.from.jump, true);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Same priority as the Start version, but it reacts to held input.
	/// </summary>
	public bool Term__Stand__Common_Action__Keep() {
		if (mag.input._down.keep) {
			state.standard.ground._static.squat.Idle();
			return true;
		}

		else if (ground.Term__Look_Up()) {
			state.standard.ground._static.Look_Up();
			return true;
		}

		else if (input.Term__Direction__Keep()) {
			state.standard.ground.@dynamic.Run__Standard();
			return true;
		}

		else if (input.Term__Platform__Down__Jump()) {
			state.standard.air.Jump(ply.__state._jump.from.fall, true);
			return true;
		}

		else if (air.Term_Input_Jump()) {
			state.standard.air.Jump(ply.__state._jump.from.jump, true);
			return true;
		}

		return false;
	}

	/// <summary>
	/// True only when down is held and action is pressed in this same call.
	/// </summary>
	public bool Term__Down__Action() {
		if (mag.input._down.keep) {
			if (mag.input.action.start) {
				return true;
			}
		}

		return false;
	}

	public bool Term__Down__Jump() {
		if (mag.input._down.keep) {
			if (mag.input.jump.start) {
				return true;
			}
		}

		return false;
	}
}
