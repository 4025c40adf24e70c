/*
 * Turns input into ride-state transitions each frame while the player is on a horse, bicycle,
 * motorcycle or car. _Update picks the branch for the current ride using the term predicates on
 * `ply.state`, then tests input conditions in priority order and calls one transition on
 * `state.special.objects`. Most checks return right after a transition, so later checks in that
 * frame are skipped. The Term__ helpers combine ground contact, horizontal speed and input flags.
 * Term__Horse__Ground and Term__Horse__Roar__Start also fire transitions themselves, so calling
 * them is not side-effect free.
 */
using UnityEngine;

public class Player__Input__Special__Objects : MyBehaviour {
	public Manager					mag;
	public Player__Manager			ply;
	public Player__State			state;
	public Player__Input			input;
	public Player__Input__Standard	standard;
	public Player__Input__Special	special;

	#region Update

	/// <summary>
	/// Each vehicle branch tests dismount first, then starting to move, jump-out, jump, brake and
	/// horn. Reordering these changes which input wins when several are pressed in the same frame.
	/// </summary>
	public void _Update() {
		if(mag.character.state.term.special.Horse__Input(ply.state)) {
			// In every grounded horse state, Term__Horse__Ground runs before any other test, so
			// climbing down, roaring and jumping take priority over hold, trot and gallop.
			if(ply.__state._horse.state == ply.__state._horse._state.idle) {
				// A true result means Term__Horse__Ground already triggered a transition, so
				// nothing else may run this frame.
				if(Term__Horse__Ground()) {
					return;
				}
				if(mag.input.action.keep) {
					state.special.objects.animal.horse.Ride_State__Hold();
					return;
				}
				if(input.Term__Direction__Keep()) {
					state.special.objects.animal.horse.Ride_State__Trot__Side();
					return;
				}
			}
			else if(ply.__state._horse.state == ply.__state._horse._state.hold) {
				// Hold returns to idle as soon as action is released. Holding a direction instead
				// moves up to a sideways gallop.
				if(Term__Horse__Ground()) {
					return;
				}
				if(!mag.input.action.keep) {
					state.special.objects.animal.horse.Ride_State__Idle();
					return;
				}
				if(input.Term__Direction__Keep()) {
					state.special.objects.animal.horse.Ride_State__Gallop__Side();
					return;
				}
			}
			else if(ply.__state._horse.state == ply.__state._horse._state.roar.loop) {
				// The roar loop ends only once both up and action are released; holding either one
				// keeps it looping.
				if(!mag.input._up.keep && !mag.input.action.keep) {
					state.special.objects.animal.horse.Ride_State__Roar__End();
					return;
				}
			}
			else if(ply.__state._horse.state == ply.__state._horse._state.trot) {
				if(Term__Horse__Ground()) {
					return;
				}
				if(mag.input.action.keep) {
					state.special.objects.animal.horse.Ride_State__Gallop();
					return;
				}
			}
			else if(ply.__state._horse.state == ply.__state._horse._state.gallop) {
				if(Term__Horse__Ground()) {
					return;
				}
				// Gallop drops back to trot only when action is released and the same direction is
				// not held. Holding the same direction keeps the gallop even without action.
				if(!mag.input.action.keep && 
					!input.Term__Direction__Same__Keep()
				) {
					state.special.objects.animal.horse.Ride_State__Trot();
					return;
				}
			}
			else if(ply.__state._horse.state == ply.__state._horse._state.swim) {
				// While swimming, a jump input starts a ridden jump. Down-start ends the jump
				// state as if coming from a fall.
				if(standard.air.Term_Input_Jump()) {
					state.special.objects.animal.horse.Ride_State__Jump__Start();
					return;
				}
				else if(mag.input._down.start) {
					state.special.objects.animal.horse.End__Jump(ply.__state._jump.from.fall);
					return;
				}
				else if(Term__Jump__Out()) {
					state.special.objects.animal.horse.End__Jump(ply.__state._jump.from.jump);
					return;
				}
				else if(ply.state == mag.character.state._id.horse.swim.idle) {
					if(input.Term__Direction__Keep()) {
						if(mag.input.action.keep) {
							state.special.objects.animal.horse.State__Swim__Fast();
							return;
						} else {
							state.special.objects.animal.horse.State__Swim__Normal();
							return;
						}
					}
				}
				else if(ply.state == mag.character.state._id.horse.swim.normal) {
					// With no direction, normal or fast swimming goes back to swim idle.
					// Otherwise, holding action upgrades normal swimming to fast.
					if(input.Term__Direction__Null()) {
						state.special.objects.animal.horse.State__Swim__Idle(false);
						return;
					}
					else if(mag.input.action.keep) {
						state.special.objects.animal.horse.State__Swim__Fast();
						return;
					}
				}
				else if(ply.state == mag.character.state._id.horse.swim.fast) {
					if(input.Term__Direction__Null()) {
						state.special.objects.animal.horse.State__Swim__Idle(false);
						return;
					}
					else if(!mag.input.action.keep && !input.Term__Direction__Same__Keep()) {
						state.special.objects.animal.horse.State__Swim__Normal();
						return;
					}
				}
			}
			else if(ply.__state._horse.state == ply.__state._horse._state.jump) {
				// During a ridden jump, only jump-out is handled here.
				if(Term__Jump__Out()) {
					state.special.objects.animal.horse.End__Jump(ply.__state._jump.from.jump);
					return;
				}
			}
		}

		if(mag.character.state.term.special.Bicycle(ply.state)) {
			if(Term__Vehicle__Down()) {
				// The down-start flag is passed by ref to Player__Input.False before dismounting.
				// The position then gets the opposite of the bicycle Y offset before the player
				// goes to ground idle.
				Player__Input.False(ref mag.input._down.start);
				state.special.objects.vehicle.bicycle.End__Idle();
				ply.Position_Y_offset(mag.character.state.special.objects._bicycle.position_Y_Offset.Opposite());
				state.standard.ground._static.Idle(false, 0);
				return;
			}
			else if(mag.character.state.term.special.Bicycle__Idle(ply.state) && mag.input.direction.horizontal != mag.input.directions._null) {
				state.special.objects.vehicle.bicycle.Move__Start();
				return;
			}
			else if(Term__Jump__Out()) {
				// Exactly zero horizontal speed selects End__Idle; any other value, including a
				// tiny drift, selects End__Moving.
				if(ply.phy.speed.x == 0) {
					state.special.objects.vehicle.bicycle.End__Idle();
				} else {
					state.special.objects.vehicle.bicycle.End__Moving();
				}
				// Horizontal speed is scaled by jump_Out_Ratio before the jump. For example, speed
				// 4 with a ratio of 0.5 leaves 2.
				Player__Input.Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.jump_Out_Ratio);
				state.standard.air.Jump(ply.__state._jump.from.jump, false);
				return;
			}
			else if(	mag.character.state.term.special.Bicycle__Idle   (ply.state) ||
						mag.character.state.term.special.Bicycle__Normal (ply.state) ||
						mag.character.state.term.special.Bicycle__Lean   (ply.state) ||
						mag.character.state.term.special.Bicycle__Brake  (ply.state)
			) {
				if(Term__Jump()) {
					state.special.objects.vehicle.bicycle.Jump();
					return;
				}
			}
			// Releasing jump during a bicycle jump switches to the falling part, so a shorter
			// press gives a lower jump.
			if(mag.character.state.term.special.Bicycle__Jump(ply.state) && !mag.input.jump.keep) {
				state.special.objects.vehicle.bicycle.Jump__Fall();
				return;
			}

			// In brake, releasing action leaves the brake. In other bicycle states, pressing
			// action enters it.
			if(mag.character.state.term.special.Bicycle__Brake(ply.state)) {
				if(!mag.input.action.keep) {
					state.special.objects.vehicle.bicycle.Brake__Out();
					return;
				}
			}
			else if(mag.input.action.start) {
				state.special.objects.vehicle.bicycle.Brake();
				return;
			}

			// The bicycle bell also rings when a touch starts on the player.
			if(Term__Bicycle__Sound__Horn()) {
				state.special.objects.vehicle.bicycle.Sound__Bell();
				return;
			}
		}

		if(mag.character.state.term.special.Motorcycle(ply.state)) {
			if(Term__Vehicle__Down()) {
				Player__Input.False(ref mag.input._down.start);
				state.special.objects.vehicle.motorcycle.End__Idle();
				ply.Position_Y_offset(mag.character.state.special.objects._motorcycle.position_Y_Offset.Opposite());
				state.standard.ground._static.Idle(false, 0);
				return;
			}
			else if(mag.character.state.term.special.Motorcycle__Idle (ply.state) || 
					mag.character.state.term.special.Motorcycle__Brake(ply.state) ||
					mag.character.state.term.special.Motorcycle__Jump__Idle(ply.state)
			) {
				// Idle, brake or jump-idle resumes operating on horizontal input or while action
				// is held.
				if(mag.input.direction.horizontal != mag.input.directions._null || mag.input.action.keep) {
					state.special.objects.vehicle.motorcycle.Operate();
					return;
				}
			}
			// Jump-out is not chained to the operate check, so it is still tested when that check
			// matched but no input started operating.
			if(Term__Jump__Out()) {
				if(ply.phy.speed.x == 0) {
					state.special.objects.vehicle.motorcycle.End__Idle();
				} else {
					state.special.objects.vehicle.motorcycle.End__Moving();
				}
				Player__Input.Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.jump_Out_Ratio);
				state.standard.air.Jump(ply.__state._jump.from.jump, false);
				return;
			}
			else if(	mag.character.state.term.special.Motorcycle__Idle__Ground(ply.state) ||
						mag.character.state.term.special.Motorcycle__Brake		(ply.state) ||
						mag.character.state.term.special.Motorcycle__Operate	(ply.state)
			) {
				if(Term__Jump()) {
					state.special.objects.vehicle.motorcycle.Jump();
					return;
				}
			}
			// Releasing jump during a motorcycle jump switches to the falling part.
			if(mag.character.state.term.special.Motorcycle__Jump(ply.state)) {
				if(!mag.input.jump.keep) {
					state.special.objects.vehicle.motorcycle.Jump__Fall();
					return;
				}
			}

			if(Term__Vehicle__Sound__Horn()) {
				state.special.objects.vehicle.motorcycle.Sound__Horn();
				return;
			}
		}

		if(mag.character.state.term.special.Car(ply.state)) {
			if(Term__Vehicle__Down()) {
				Player__Input.False(ref mag.input._down.start);
				state.special.objects.vehicle.car.End__Idle();
				ply.Position_Y_offset(mag.character.state.special.objects._car.position_Y_Offset.Opposite());
				state.standard.ground._static.Idle(false, 0);
				return;
			}
			else if(mag.character.state.term.special.Car__Idle (ply.state) || 
					mag.character.state.term.special.Car__Brake(ply.state) ||
					mag.character.state.term.special.Car__Jump__Idle(ply.state)
			) {
				// Unlike the motorcycle, action only starts operating the car when up is not held.
				if(mag.input.direction.horizontal != mag.input.directions._null || (mag.input.action.keep && !mag.input._up.keep)) {
					state.special.objects.vehicle.car.Operate();
					return;
				}
			}
			if(Term__Jump__Out()) {
				if(ply.phy.speed.x == 0) {
					state.special.objects.vehicle.car.End__Idle();
				} else {
					state.special.objects.vehicle.car.End__Moving();
				}
				Player__Input.Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._car.speed.x.jump_Out_Ratio);
				state.standard.air.Jump(ply.__state._jump.from.jump, false);
				return;
			}
			else if(	mag.character.state.term.special.Car__Idle__Ground(ply.state) ||
						mag.character.state.term.special.Car__Brake		(ply.state) ||
						mag.character.state.term.special.Car__Operate		(ply.state)
			) {
				if(Term__Jump()) {
					state.special.objects.vehicle.car.Jump();
					return;
				}
			}
			// Releasing jump during a car jump switches to the falling part.
			if(mag.character.state.term.special.Car__Jump(ply.state)) {
				if(!mag.input.jump.keep) {
					state.special.objects.vehicle.car.Jump__Fall();
					return;
				}
			}

			if(Term__Vehicle__Sound__Horn()) {
				state.special.objects.vehicle.car.Sound__Horn();
				return;
			}
		}
	}

	/// <summary>
	/// A jump needs ground contact as well as the jump input.
	/// </summary>
	bool Term__Jump() {
		if(ply.phy.contact.bottom && standard.air.Term_Input_Jump()) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Jump-out requires down held with no horizontal direction, together with the jump input.
	/// </summary>
	bool Term__Jump__Out() {
		if(	mag.input.direction.vertical	== mag.input.directions.down	&& 
			mag.input.direction.horizontal	== mag.input.directions._null	&& 
			standard.air.Term_Input_Jump()
		) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The order is climb down, then roar, then jump. Each path triggers its horse transition
	/// before returning true.
	/// </summary>
	bool Term__Horse__Ground() {
		if(mag.input._down.start) {
			state.special.objects.animal.horse.State__Climb__Down();
			return true;
		}
		else if(Term__Horse__Roar__Start()) {
			return true;
		}
		else if(Term__Jump()) {
			state.special.objects.animal.horse.Ride_State__Jump__Start();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Starting a roar needs up held and action pressed in this frame.
	/// </summary>
	bool Term__Horse__Roar__Start() {
		if(mag.input._up.keep && mag.input.action.start) {
			state.special.objects.animal.horse.Ride_State__Roar__Start();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Dismounting needs ground contact, a down press and a horizontal speed of exactly zero.
	/// </summary>
	bool Term__Vehicle__Down() {
		if(ply.phy.contact.bottom && mag.input._down.start && ply.phy.speed.x == 0) {
			return true;
		}
		return false;
	}

	bool Term__Vehicle__Sound__Horn() {
		// The horn reacts only to the frame up is first pressed, not while it is held.
		return mag.input._up.start;
	}

	bool Term__Bicycle__Sound__Horn() {
		if(Term__Vehicle__Sound__Horn()) {
			return true;
		}
		else if(input.Term__Touch()) {
			// Each active touch index is checked in turn; the first touch whose start position,
			// converted to world space, hits the player rings the bell.
			for(int i = 0; i < mag.input._touch.number; ++i) {
				Vector2 position_touch_Start = Vector2.zero;
				if(input.Term__Touch__Start__Position_World(ref position_touch_Start, i)) {
					if(input.Term__Touch__Player(position_touch_Start)) {
						return true;
					}
				}
			}
		}
		return false;
	}

	#endregion
}
