/*
 * Drives a guest who rides a horse. _Start binds the guest to a horse object, registers the ride
 * and switches to the horse collider. End__Idle and End__Jump hand the horse its own ride-out
 * state and restore the standard collider. To maps a state id to a setup method that sets the
 * guest state, the root offset and the horse's matching ride pose. _Update, run each frame, picks
 * one state update by testing state terms. Both To and _Update do nothing unless guest.objects.cls
 * and guest.objects.horse are set. Sprite steps in guest._sprite are shared with the horse's
 * refresh calls. Sound cadence uses guest.__state._horse, and swim sound uses
 * guest.__state.timer/time.
 */
using UnityEngine;
using UnityEngine.Events;

public class Guest__State__Special__Objects__Animal__Horse
:
	MyBehaviour {
	#region Inspector
	public Manager mag;

	public Guest__Main guest;

	public Guest__State state;

	/// <summary>
	/// Used to set the rider's image from image tables by sprite step.
	/// </summary>
	public Guest__Sprite sprite;
	#endregion

	//-----------------------------------------------------------------------

	#region To
	public void To(int State) {
		// Runs the setup method for State. Ids not listed are ignored. If two ids ever share a
		// value, the earlier branch wins.
		if (Term__Objects()) {
			if (State==mag.character.state._id.horse.climb.up) {
				State__Climb__Up();
			} else if (State==mag.character.state._id.horse.climb.down) {
				State__Climb__Down();
			} else if (State==mag.character.state._id.horse.side.idle) {
				State__Idle__Side();
			} else if (State==mag.character.state._id.horse.standard.idle) {
				State__Idle__Standard();
			} else if (State==mag.character.state._id.horse.side.hold) {
				State__Hold__Side();
			} else if (State==mag.character.state._id.horse.standard.hold) {
				State__Hold__Standard();
			} else if (State==mag.character.state._id.horse.side.trot) {
				State__Trot__Side();
			} else if (State==mag.character.state._id.horse.standard.trot) {
				State__Trot__Standard();
			} else if (State==mag.character.state._id.horse.side.gallop) {
				State__Gallop__Side();
			} else if (State==mag.character.state._id.horse.standard.gallop) {
				State__Gallop__Standard();
			} else if (State==mag.character.state._id.horse.look) {
				State__Look();
			} else if (State==mag.character.state._id.horse.leg.start) {
				State__Leg__Start();
			} else if (State==mag.character.state._id.horse.leg.loop) {
				State__Leg__Loop();
			} else if (State==mag.character.state._id.horse.leg.end) {
				State__Leg__End();
			} else if (State==mag.character.state._id.horse.roar.start) {
				State__Roar__Start();
			} else if (State==mag.character.state._id.horse.roar.loop) {
				State__Roar__Loop();
			} else if (State==mag.character.state._id.horse.roar.end) {
				State__Roar__End();
			} else if (State==mag.character.state._id.horse.swim.idle) {
				State__Swim__Idle();
			} else if (State==mag.character.state._id.horse.swim.normal) {
				State__Swim__Normal();
			} else if (State==mag.character.state._id.horse.swim.fast) {
				State__Swim__Fast();
			} else if (State==mag.character.state._id.horse.jump.up) {
				State__Jump__Up();
			} else if (State==mag.character.state._id.horse.jump.middle) {
				State__Jump__Middle();
			} else if (State==mag.character.state._id.horse.jump.down) {
				State__Jump__Down();
			}
		}
	}
	#endregion

	#region _Update
	/// <summary>
	/// At most one state update runs per frame, chosen by the first matching term in this order.
	/// The horse's eyes are updated afterwards whatever the state.
	/// </summary>
	public void _Update() {
		if (Term__Objects()) {
			if (Term__Update__Idle__Update()) {
				State__Idle__Update();
			} else if (mag.character.state.term.special.Horse__Leg__Start(guest.state)) {
				State__Leg__Start__Update();
			} else if (mag.character.state.term.special.Horse__Leg__Loop(guest.state)) {
				State__Leg__Loop__Update();
			} else if (mag.character.state.term.special.Horse__Roar__Start(guest.state)) {
				State__Roar__Start__Update();
			} else if (mag.character.state.term.special.Horse__Roar__Loop(guest.state)) {
				State__Roar__Loop__Update();
			} else if (mag.character.state.term.special.Horse__Roar__End(guest.state)) {
				State__Roar__End__Update();
			} else if (mag.character.state.term.special.Horse__Trot(guest.state)) {
				State__Trot__Update();
			} else if (mag.character.state.term.special.Horse__Gallop(guest.state)) {
				State__Gallop__Update();
			} else if (mag.character.state.term.special.Horse__Swim__Normal(guest.state)) {
				State__Swim__Normal__Update();
			} else if (mag.character.state.term.special.Horse__Swim__Fast(guest.state)) {
				State__Swim__Fast__Update();
			} else if (mag.character.state.term.special.Horse__Jump(guest.state)) {
				State__Jump__Update();
			}

			// Runs for every bound state, including states with no branch above, such as climbing.
			guest.objects.horse.Sprite__Eyes__Update();
		}
	}

	/// <summary>
	/// True for the states that need only eye and idle-sound updates: idle, hold, look and swim
	/// idle.
	/// </summary>
	bool Term__Update__Idle__Update() {
		if (mag.character.state.term.special.Horse__Idle(guest.state) || mag.character.state.term.special.Horse__Hold(guest.state) || mag.character.state.term.special.Horse__Look(guest.state) || mag.character.state.term.special.Horse__Swim__Idle(guest.state)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Both checks are needed because End clears the horse reference. After that, To and _Update
	/// stop touching the horse.
	/// </summary>
	bool Term__Objects() {
		if (guest.objects.cls!=null && guest.objects.horse!=null) {
			return true;
		}
		return false;
	}
	#endregion

	#region _Start
	/// <summary>
	/// Mounts only if Objects_Bind succeeds. It then caches the horse, places the guest at the
	/// configured position, registers the ride, copies the rider's sprite depth id into the horse's
	/// ride data, switches to the horse collider and starts the idle sound timer.
	/// </summary>
	public void _Start(int Kind_Id,int Object_Id,string Parent_Name,int Parent_Id,bool Is_Guest_Init=false) {
		if (guest.Objects_Bind(Kind_Id,Object_Id,Parent_Name,Parent_Id)) {
			// Every other method reaches the horse through this reference, and Term__Objects
			// checks it.
			guest.objects.horse=guest.objects.cls.horse;

			guest.Objects_Bind_Position(mag.character.state.special.objects._horse.objects.position);

			mag.objects.Ride(guest.objects.kind_Id,guest.objects.object_Id);
			Set(ref guest.objects.horse._ride.depth_Id,guest._sprite.depth_Id);

			mag.physics.Collider__Set(ref guest.phy,mag.character.collider.horse.pivot,mag.character.collider.horse.size.width,mag.character.collider.horse.size.height,0);
			Sound__Idle__Start();

			// With Is_Guest_Init true, the sit sound is skipped.
			if (!Is_Guest_Init) {
				guest.sound.Play(_Sound._id.se.sit);
			}
		}
	}

	/// <summary>
	/// Shared teardown for both dismount paths. It clears the binding, drops the horse reference so
	/// Term__Objects fails from then on, restores the standard collider and resets the root.
	/// </summary>
	void End() {
		guest.Objects_Clear();
		if (guest.objects.horse!=null) {
			guest.objects.horse=null;
		}
		mag.physics.Collider__Set(ref guest.phy,mag.character.collider.standard.pivot,mag.character.collider.standard.size.width,mag.character.collider.standard.size.height,0);

		guest.Root__Reset();
	}

	/// <summary>
	/// Unbinds first, then hands the horse the given position and direction for its ride-out idle
	/// state. End runs even when no object is bound.
	/// </summary>
	public void End__Idle(Vector2 Position,int Direction) {
		if (guest.objects.cls) {
			guest.Objects_Unbind();

			guest.objects.horse.State__Ride__Out__Idle(Position,Direction);
		}
		End();
	}

	/// <summary>
	/// Same as End__Idle, but the horse leaves in a ride-out jump with the given X and Y speeds.
	/// </summary>
	public void End__Jump(Vector2 Position,int Direction,float Speed_X,float Speed_Y) {
		if (guest.objects.cls) {
			guest.Objects_Unbind();

			guest.objects.horse.State__Ride__Out__Jump(Position,Direction,Speed_X,Speed_Y);
		}
		End();
	}
	#endregion

	#region Climb
	void State__Set(int State,Vector2 Root_Offset) {
		state._Set(State);
		guest.Root_Offset(Root_Offset);
	}

	/// <summary>
	/// Sprite steps start at 1, so step 1 selects Image_States[0].
	/// </summary>
	void State__Update__Image(int[] Image_States) {
		sprite.Image__Set(Image_States,guest._sprite.step-1);
	}

	/// <summary>
	/// Climbing up or down uses the climb root offset and the horse's side idle pose. Only the
	/// downward climb plays the sit sound.
	/// </summary>
	void State__Climb(int State) {
		State__Set(State,mag.character.state.special.objects._horse.root_Offset.climb);

		guest.objects.horse.Ride__Idle__Side();
	}
	public void State__Climb__Up() {
		State__Climb(mag.character.state._id.horse.climb.up);
	}
	public void State__Climb__Down() {
		State__Climb(mag.character.state._id.horse.climb.down);
		guest.sound.Play(_Sound._id.se.sit);
	}
	#endregion

	#region Idle
	/// <summary>
	/// Idle, look and hold states share the common root offset. They differ only in state id and
	/// the horse pose set afterwards.
	/// </summary>
	void State__Idle(int State) {
		State__Set(State,mag.character.state.special.objects._horse.root_Offset.common);
	}
	public void State__Idle__Side() {
		State__Idle(mag.character.state._id.horse.side.idle);

		guest.objects.horse.Ride__Idle__Side();
	}
	public void State__Idle__Standard() {
		State__Idle(mag.character.state._id.horse.standard.idle);

		guest.objects.horse.Ride__Idle__Standard();
	}
	void State__Idle__Update() {
		guest.objects.horse.Sprite__Eyes__Update();
		Sound__Idle__Update();
	}

	public void State__Look() {
		State__Idle(mag.character.state._id.horse.look);

		guest.objects.horse.Ride__Idle__Look();
	}

	public void State__Hold__Side() {
		State__Idle(mag.character.state._id.horse.side.hold);

		guest.objects.horse.Ride__Idle__Side();
	}

	public void State__Hold__Standard() {
		State__Idle(mag.character.state._id.horse.standard.hold);

		guest.objects.horse.Ride__Idle__Standard();
	}
	#endregion

	#region Leg
	/// <summary>
	/// Starts at step 0 with the first leg interval. The update advances toward the cap of 2.
	/// </summary>
	public void State__Leg__Start() {
		state._Set(mag.character.state._id.horse.leg.start,0,guest.objects.horse.__state.leg.interval._1);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);

		guest.objects.horse.Ride__Leg();
	}

	void State__Leg__Start__Update() {
		// On each advance reported by Term_Timer_Step_Max, capped at step 2, the sprite switches
		// to the second leg interval and the horse's leg pose is refreshed from the start step
		// table.
		if (Term_Timer_Step_Max(ref guest._sprite.step,2,ref guest._sprite.timer,guest._sprite.time)) {
			Set(ref guest._sprite.time,guest.objects.horse.__state.leg.interval._2);

			guest.objects.horse.Ride__Leg_(guest.objects.horse.__state.leg._step.start,guest._sprite.step);
		}
	}

	/// <summary>
	/// Enters the loop with the first interval, then starts the tail action and one leg sound at
	/// once.
	/// </summary>
	public void State__Leg__Loop() {
		state._Set(mag.character.state._id.horse.leg.loop,0,guest.objects.horse.__state.leg.interval._1);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);

		guest.objects.horse.Ride__Leg_(guest.objects.horse.__state.leg._step.loop,guest._sprite.step);
		guest.objects.horse.Sprite__Tail__Action();

		Sound__Leg();
	}

	/// <summary>
	/// A loop with two timings. Reaching step 3 switches to interval 2. Reaching step 4 wraps
	/// straight back to step 1 with interval 1, restarts the tail action and plays a leg sound.
	/// Because the wrap happens before Ride__Leg_, step 4 is never shown: the sequence goes 1, 2,
	/// 3, 1.
	/// </summary>
	void State__Leg__Loop__Update() {
		if (Term_Timer_Step(ref guest._sprite.step,ref guest._sprite.timer,guest._sprite.time)) {
			if (guest._sprite.step==3) {
				Set(ref guest._sprite.time,guest.objects.horse.__state.leg.interval._2);
			} else if (guest._sprite.step==4) {
				One(ref guest._sprite.step);
				Set(ref guest._sprite.time,guest.objects.horse.__state.leg.interval._1);

				guest.objects.horse.Sprite__Tail__Action();

				Sound__Leg();
			}

			guest.objects.horse.Ride__Leg_(guest.objects.horse.__state.leg._step.loop,guest._sprite.step);
		}
		// The tail animation advances every frame, not only on step changes.
		guest.objects.horse.Sprite__Tail__Update__Action();
	}

	public void State__Leg__End() {
		state._Set(mag.character.state._id.horse.leg.end,0,guest.objects.horse.__state.leg.interval._1);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);

		guest.objects.horse.Ride__Leg_(guest.objects.horse.__state.leg._step.end,guest._sprite.step);
	}
	#endregion

	#region Roar
	/// <summary>
	/// Four steps at time_Interval_Action, starting at roar offset 1. The update then moves the
	/// rider through offsets 2 to 4 as the step rises.
	/// </summary>
	public void State__Roar__Start() {
		state._Set(mag.character.state._id.horse.roar.start,4,time_Interval_Action);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._1);

		guest.objects.horse.Ride__Roar__Start();
	}

	/// <summary>
	/// The result of Term_Timer_Step_Max is ignored. Image, root offset and horse pose are
	/// reapplied every frame from the current step, so they also hold once the step stops at
	/// step_Max.
	/// </summary>
	void State__Roar__Start__Update() {
		Term_Timer_Step_Max(ref guest._sprite.step,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time);
		sprite.Image__Set(_Image.state.horse.roar,guest._sprite.step-1);

		if (guest._sprite.step==2) {
			guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._2);
		} else if (guest._sprite.step==3) {
			guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._3);
		} else if (guest._sprite.step==4) {
			guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._4);
		}

		guest.objects.horse.Ride__Roar__Start_(guest._sprite.step);
	}

	/// <summary>
	/// Six looping steps at the loop interval, kept at roar offset 4, which is where roar start
	/// ends. The roar sound plays once on entry, not on each loop.
	/// </summary>
	public void State__Roar__Loop() {
		state._Set(mag.character.state._id.horse.roar.loop,6,mag.character.state.special.objects._horse.interval.roar.loop);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._4);

		guest.objects.horse.Ride__Roar__Loop(guest._sprite.step);
		guest.sound.Play(_Sound._id.se.horse.roar);
	}
	void State__Roar__Loop__Update() {
		if (Term_Timer_Step_Loop(ref guest._sprite.step,1,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time)) {
			guest.objects.horse.Ride__Roar__Loop(guest._sprite.step);
		}
	}

	/// <summary>
	/// Three steps that run roar start backwards. Offset 3 is set here. Step 2 uses image index 1
	/// with offset 2, and step 3 uses image index 0 with offset 1, returning the rider to where
	/// roar start began.
	/// </summary>
	public void State__Roar__End() {
		state._Set(mag.character.state._id.horse.roar.end,3,mag.character.state.special.objects._horse.interval.roar.end);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._3);

		guest.objects.horse.Ride__Roar__End(guest._sprite.step);
	}

	void State__Roar__End__Update() {
		if (Term_Timer_Step_Max(ref guest._sprite.step,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time)) {
			if (guest._sprite.step==2) {
				sprite.Image__Set(_Image.state.horse.roar,1);
				guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._2);
			} else if (guest._sprite.step==3) {
				sprite.Image__Set(_Image.state.horse.roar,0);
				guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._1);
			}

			guest.objects.horse.Ride__Roar__End(guest._sprite.step);
		}
	}
	#endregion

	#region Trot
	/// <summary>
	/// Step count and interval come from the horse, so rider and horse frames advance together. The
	/// trot sound cycle starts with a hoof sound right away.
	/// </summary>
	void State__Trot(int State) {
		state._Set(State,guest.objects.horse.__sprite._step.trot,guest.objects.horse.__sprite.interval.trot);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);

		Sound__Trot__Start();
	}
	public void State__Trot__Side() {
		State__Trot(mag.character.state._id.horse.side.trot);

		guest.objects.horse.Ride__Trot__Side();
	}
	public void State__Trot__Standard() {
		State__Trot(mag.character.state._id.horse.standard.trot);

		guest.objects.horse.Ride__Trot__Standard();
	}

	void State__Trot__Update() {
		State__Trot__Update__Sprite();

		State__Trot__Update__Physics();

		Sound__Trot__Update();
	}

	void State__Trot__Update__Sprite() {
		if (Term_Timer_Step_Loop(ref guest._sprite.step,1,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time)) {
			// Steps 4, 5, 9 and 10 use the trot root offset, and every other step the common
			// offset.
			if (guest._sprite.step==4 || guest._sprite.step==5 || guest._sprite.step==9 || guest._sprite.step==10) {
				guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.trot);
			} else {
				guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);
			}

			// Any trot state other than side trot is refreshed with the standard pose.
			if (guest.state==mag.character.state._id.horse.side.trot) {
				guest.objects.horse.Ride__Trot__Side__Refresh(guest._sprite.step);
			} else {
				guest.objects.horse.Ride__Trot__Standard__Refresh(guest._sprite.step);
			}
		}
	}

	void State__Trot__Update__Physics() {
		guest.Speed_Add_X();
	}
	#endregion

	#region Gallop
	/// <summary>
	/// Entry always uses side gallop offset 1. The standard table is applied only from the first
	/// step refresh on.
	/// </summary>
	void State__Gallop(int State) {
		state._Set(State,guest.objects.horse.__sprite._step.gallop,guest.objects.horse.__sprite.interval.gallop);
		guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._1);

		Sound__Gallop__Start();
	}
	public void State__Gallop__Side() {
		State__Gallop(mag.character.state._id.horse.side.gallop);

		guest.objects.horse.Ride__Gallop__Side();
	}
	public void State__Gallop__Standard() {
		State__Gallop(mag.character.state._id.horse.standard.gallop);

		guest.objects.horse.Ride__Gallop__Standard();
	}

	void State__Gallop__Update() {
		State__Gallop__Update__Sprite();

		State__Gallop__Update__Physics();

		Sound__Gallop__Update();
	}

	/// <summary>
	/// On each step advance, a guest whose body dressing has a back cape gets the rider image for
	/// that step from the gallop image table of the current facing. The root offset then follows
	/// the step: steps 1 to 8 pick offsets _1 to _8, and any other step leaves the offset
	/// unchanged.
	/// </summary>
	void State__Gallop__Update__Sprite() {
		if (Term_Timer_Step_Loop(ref guest._sprite.step,1,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time)) {
			int dress_Body=guest.dressing_Id[_Dressing._type.body];

			if (guest.state==mag.character.state._id.horse.side.gallop) {
				if (mag.dressing.Term__Body__Back__Cape(dress_Body)) {
					State__Update__Image(_Image.state.horse.side.gallop);
				}

				if (guest._sprite.step==1) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._1);
				} else if (guest._sprite.step==2) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._2);
				} else if (guest._sprite.step==3) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._3);
				} else if (guest._sprite.step==4) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._4);
				}

				if (guest._sprite.step==5) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._5);
				} else if (guest._sprite.step==6) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._6);
				} else if (guest._sprite.step==7) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._7);
				} else if (guest._sprite.step==8) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._8);
				}

				guest.objects.horse.Ride__Gallop__Side__Refresh(guest._sprite.step);
			} else {
				if (mag.dressing.Term__Body__Back__Cape(dress_Body)) {
					State__Update__Image(_Image.state.horse.standard.gallop);
				}

				if (guest._sprite.step==1) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._1);
				} else if (guest._sprite.step==2) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._2);
				} else if (guest._sprite.step==3) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._3);
				} else if (guest._sprite.step==4) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._4);
				}

				if (guest._sprite.step==5) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._5);
				} else if (guest._sprite.step==6) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._6);
				} else if (guest._sprite.step==7) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._7);
				} else if (guest._sprite.step==8) {
					guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._8);
				}

				guest.objects.horse.Ride__Gallop__Standard__Refresh(guest._sprite.step);
			}
		}
	}
	/// <summary>
	/// True when the body dressing has a back cape, or on steps 1 and 4.
	/// </summary>
	bool Term__State__Gallop__Update__Sprite() {
		if (mag.dressing.Term__Body__Back__Cape(guest.dressing_Id[_Dressing._type.body])) {
			return true;
		}
		if (guest._sprite.step==1 || guest._sprite.step==4) {
			return true;
		}
		return false;
	}

	void State__Gallop__Update__Physics() {
		guest.Speed_Add_X();
	}
	#endregion

	#region Swim
	/// <summary>
	/// Shared entry for normal and fast swimming. It sets the step count and frame interval, shows
	/// the side swim pose with the offset for the current step, and starts the river sound timer
	/// with Time_Sound.
	/// </summary>
	void State__Swim__Move__Start(int State,float Time_,float Time_Sound) {
		state._Set(State,guest.objects.horse.__sprite._step.swim,Time_);
		guest.objects.horse.Ride__Swim__Side();
		State__Swim__Sprite__Refresh();
		Sound__Swim__Start(Time_Sound);
	}
	/// <summary>
	/// Speed is converted by MyExtension.TiMe and multiplied by the facing direction before being
	/// added to the X speed. Idle horse sounds keep running alongside the swim sound.
	/// </summary>
	void State__Swim__Move__Update(float Speed) {
		State__Swim__Update__Sprite();

		guest.phy.speed.@add.x+=MyExtension.TiMe(Speed)*guest.phy.direction;

		Sound__Idle__Update();
		Sound__Swim__Update();
	}
	void State__Swim__Update__Sprite() {
		if (Term_Timer_Step_Loop(ref guest._sprite.step,1,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time)) {
			State__Swim__Sprite__Refresh();
		}
	}
	void State__Swim__Sprite__Refresh() {
		// Steps in the 4 to 5 range tested by Inside_Equal use the walk root offset.
		if (MyExtension.Inside_Equal(guest._sprite.step,4,5)) {
			guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.walk);
		} else {
			guest.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);
		}

		guest.objects.horse.Ride__Swim__Side__Refresh(guest._sprite.step);
	}

	/// <summary>
	/// Zero steps and zero interval leave the pose fixed. In this state, _Update only updates the
	/// eyes and idle sound.
	/// </summary>
	public void State__Swim__Idle() {
		state._Set(mag.character.state._id.horse.swim.idle,0,0);
		guest.objects.horse.Ride__Swim__Side();
		State__Swim__Sprite__Refresh();
	}
	public void State__Swim__Normal() {
		State__Swim__Move__Start(mag.character.state._id.horse.swim.normal,guest.objects.horse.__sprite.interval.walk,mag.character.state.special.objects._horse.sound.interval.swim);
	}
	void State__Swim__Normal__Update() {
		// Normal speed is standard × swim_Offset_Ratio. For example, standard 4 with ratio 0.5
		// gives 2.
		var speed=mag.character.speed.x.standard*mag.character.state.special.objects._horse.speed.x.swim_Offset_Ratio;
		State__Swim__Move__Update(speed);
	}

	/// <summary>
	/// Fast swimming passes MyExtension.Half of both the walk frame interval and the swim sound
	/// interval.
	/// </summary>
	public void State__Swim__Fast() {
		State__Swim__Move__Start(mag.character.state._id.horse.swim.fast,MyExtension.Half(guest.objects.horse.__sprite.interval.walk),MyExtension.Half(mag.character.state.special.objects._horse.sound.interval.swim));
	}
	void State__Swim__Fast__Update() {
		// Fast swimming also multiplies by swim_Action_Ratio. Continuing the example, a ratio of 2
		// gives 4, against 2 for normal swimming.
		var speed=mag.character.speed.x.standard*mag.character.state.special.objects._horse.speed.x.swim_Offset_Ratio*mag.character.state.special.objects._horse.speed.x.swim_Action_Ratio;
		State__Swim__Move__Update(speed);
	}
	#endregion

	#region Jump
	/// <summary>
	/// Two looping steps at the horse's jump interval. Each caller sets the horse's jump phase
	/// before this runs, so the entry refresh uses the new phase.
	/// </summary>
	void State__Jump(int State,Vector2 Root_Offset) {
		state._Set(State,2,guest.objects.horse.__sprite.interval.jump);
		guest.Root_Offset(Root_Offset);

		guest.objects.horse.Ride__Jump__Refresh(guest._sprite.step);
	}

	public void State__Jump__Up() {
		guest.objects.horse.Ride__Jump__Up();

		State__Jump(mag.character.state._id.horse.jump.up,mag.character.state.special.objects._horse.root_Offset.jump.up);
	}
	public void State__Jump__Middle() {
		guest.objects.horse.Ride__Jump__Middle();

		State__Jump(mag.character.state._id.horse.jump.middle,mag.character.state.special.objects._horse.root_Offset.jump.middle);
	}
	public void State__Jump__Down() {
		guest.objects.horse.Ride__Jump__Down();

		State__Jump(mag.character.state._id.horse.jump.down,mag.character.state.special.objects._horse.root_Offset.jump.down);
	}

	/// <summary>
	/// Only jump down with a back cape updates the rider image. Speed_Add, not Speed_Add_X, runs
	/// every frame whether or not the step advanced.
	/// </summary>
	void State__Jump__Update() {
		if (Term_Timer_Step_Loop(ref guest._sprite.step,1,guest._sprite.step_Max,ref guest._sprite.timer,guest._sprite.time)) {
			guest.objects.horse.Ride__Jump__Refresh(guest._sprite.step);

			if (guest.state==mag.character.state._id.horse.jump.down && mag.dressing.Term__Body__Back__Cape(guest.dressing_Id[_Dressing._type.body])) {
				State__Update__Image(_Image.state.horse.jump.down);
			}
		}
		guest.Speed_Add();
	}
	#endregion

	#region Sound
	/// <summary>
	/// Resets the horse sound cycle to step 1 with a cleared timer and the given interval. Trot,
	/// gallop and idle sounds all share these fields, so entering any one of them resets the
	/// cadence of the others.
	/// </summary>
	void Sound__Start(float Time) {
		MyBehaviour.One(ref guest.__state._horse.step);
		MyBehaviour.Zero(ref guest.__state._horse.timer);

		MyBehaviour.Set(ref guest.__state._horse.time,Time);
	}
	/// <summary>
	/// Step 1 plays the first sound and any other step the second. The trot and gallop updates loop
	/// the step between 1 and 2, so the two hoof sounds alternate.
	/// </summary>
	void Sound__Movement__Play(int Id_1,int Id_2) {
		if (guest.__state._horse.step==1) {
			guest.sound.Play(Id_1);
		} else {
			guest.sound.Play(Id_2);
		}
	}

	void Sound__Trot__Start() {
		Sound__Start(mag.character.state.special.objects._horse.sound.interval.trot);

		Sound__Trot();
	}
	void Sound__Trot__Update() {
		if (Term_Timer_Step_Loop(ref guest.__state._horse.step,1,2,ref guest.__state._horse.timer,guest.__state._horse.time)) {
			Sound__Trot();
		}
	}
	void Sound__Trot() {
		Sound__Movement__Play(_Sound._id.se.horse.trot._1,_Sound._id.se.horse.trot._2);
	}

	void Sound__Gallop__Start() {
		Sound__Start(mag.character.state.special.objects._horse.sound.interval.gallop);

		Sound__Gallop();
	}
	void Sound__Gallop__Update() {
		if (Term_Timer_Step_Loop(ref guest.__state._horse.step,1,2,ref guest.__state._horse.timer,guest.__state._horse.time)) {
			Sound__Gallop();
		}
	}
	void Sound__Gallop() {
		Sound__Movement__Play(_Sound._id.se.horse.gallop._1,_Sound._id.se.horse.gallop._2);
	}

	/// <summary>
	/// Swimming uses guest.__state.timer and time, not the _horse fields, so the idle-sound timer
	/// keeps running independently.
	/// </summary>
	void Sound__Swim__Start(float Time) {
		MyBehaviour.Zero(ref guest.__state.timer);
		MyBehaviour.Set(ref guest.__state.time,Time);

		guest.sound.Play(_Sound._id.se.river_Move);
	}
	void Sound__Swim__Update() {
		if (Term_Timer(ref guest.__state.timer,guest.__state.time)) {
			guest.sound.Play(_Sound._id.se.river_Move);
		}
	}

	/// <summary>
	/// The first idle sound waits a random delay between the configured min and max.
	/// </summary>
	void Sound__Idle__Start() {
		Sound__Start(Random.Range(mag.character.state.special.objects._horse.sound.interval.idle.min,mag.character.state.special.objects._horse.sound.interval.idle.max));
	}

	void Sound__Idle() {
		// Random.Range with ints excludes the upper bound, so values 0 to 2 pick each of the three
		// horse sounds with equal chance.
		int _random=Random.Range(0,3);
		if (_random==0) {
			guest.sound.Play(_Sound._id.se.horse.sound._1);
		} else if (_random==1) {
			guest.sound.Play(_Sound._id.se.horse.sound._2);
		} else if (_random==2) {
			guest.sound.Play(_Sound._id.se.horse.sound._3);
		}
	}
	void Sound__Idle__Update() {
		// A new random delay is drawn on each play, so idle sounds do not settle into a fixed
		// rhythm.
		if (Term_Timer(ref guest.__state._horse.timer,guest.__state._horse.time)) {
			Set(ref guest.__state._horse.time,Random.Range(mag.character.state.special.objects._horse.sound.interval.idle.min,mag.character.state.special.objects._horse.sound.interval.idle.max));

			Sound__Idle();
		}
	}

	/// <summary>
	/// The sound id is chosen from the guest's physics. _step follows the parity of
	/// guest.__state.number; for example, number 5 gives 1 and number 6 gives 0.
	/// </summary>
	void Sound__Leg() {
		int _sound_Id=mag.character.state.special.objects.Horse__Sound__Leg__Sound_Id(guest.phy);
		int _step=guest.__state.number%2;

		mag.character.state.special.objects.Horse__Sound__Leg(_sound_Id,_step,guest.phy);
	}
	#endregion
}
