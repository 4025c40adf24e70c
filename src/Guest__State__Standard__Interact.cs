/*
 * Drives a guest character's stair and climb states. Each public method without "__Update" enters
 * a state through state.Set__Speed_Zero with a state id, a start step and a timer interval, then
 * sets up a sprite or animation through shared helpers under mag.character.state. The matching
 * "__Update" method advances that state every frame. Per-guest data such as the image, sprite step
 * and timer, animation timer, arm angles and state sub-timers lives on guest and is passed by ref,
 * so the shared helpers change it in place. An entry method must therefore run before its update,
 * because the update reads what the entry wrote.
 */
using UnityEngine;

public class Guest__State__Standard__Interact : MyBehaviour
{
	public  Manager mag;
	public  Guest__Main guest;
	public  Guest__State state;
	public  Guest__Sprite sprite;
	public  Guest__State__Common common;

	#region Stair
	/// <summary>
	/// Shared entry for stair walk and run: stops the guest in the given state, step and interval,
	/// then calls Footstep_Start(false) on the ground dynamic component.
	/// </summary>
	void Stair_(int State, int Step, float Time)
	{
		state.Set__Speed_Zero(State, Step, Time );
		state.standard.ground.dynamic.Footstep_Start(false);
	}
	/// <summary>
	/// Per-frame stair movement. It adds Speed_Y_Offset, scaled by MyExtension.TiMe of the standard
	/// x speed, to the guest's added y speed. It then draws the up or down sprite and plays
	/// footsteps every Footstep_Time. When Effect is true it also runs the fast-move effect with
	/// the stair timing.
	/// </summary>
	void Stair__Update(float Speed_Y_Offset, float Footstep_Time, bool Effect=false)
	{
		guest.phy.speed.add.y += MyExtension.TiMe(mag.character.speed.x.standard) * Speed_Y_Offset;

		// The sprite direction comes from the guest's current state through the Stair__Up__Move
		// term, not from the sign of Speed_Y_Offset.
		if(mag.character.state.term.standard.Stair__Up__Move(guest.state))
		{
			mag.character.state.standard.interact.Stair_Up_Sprite_Run(ref guest.image,
																	  ref guest._sprite.step,
																	  ref guest._sprite.timer,
																	  guest.dressing_Id,
																	  guest._sprite.depth_Id);
		}

		else{
			mag.character.state.standard.interact.Stair_Down_Sprite_Run(ref guest.image,
																		ref guest._sprite.step,
																		ref guest._sprite.timer,
																		guest.dressing_Id,
																		guest._sprite.depth_Id);
		}

		// Walk and run both use the __state._run step and timer for footsteps. Only the interval
		// passed in differs: the run time for walking and the dash time for running.
		mag.character.state.standard.ground.Run__Sound__Footstep(guest.phy,
																 guest.dressing_Id,
																 guest.state,
																 ref guest.__state._run.step,
																 ref guest.__state._run.timer,
																 Footstep_Time,
																 false);

		if(Effect) {
			mag.character.state.common.Move_Fast_Effect_Run(ref guest.__state._move_Fast.timer,
															mag.character.state.common._move_Fast.effect.time.stair,
															guest.phy);
		}
	}


	// Up

	public void Stair__Up__Idle()
	{
		state.Set__Speed_Zero(mag.character.state._id.stair.up.idle,
							  mag.character.state.standard.interact._stair.step,
							  time_Interval_Action);

		// Setup writes the animation timer and both arm root angles by ref.
		// Stair__Up__Idle__Update passes those angles by value, so it depends on this setup having
		// run first.
		mag.character.state.standard.interact.Stair_Up_Idle_Animation_Setup(guest.image,
																			 guest.dressing_Id,
																			 ref guest._animation.timer,
																			 ref guest._animation.arm.right.root.angle,
																			 ref guest._animation.arm.left.root.angle);
	}
	public void Stair__Up__Idle__Update()
	{
		mag.character.state.standard.interact.Stair_Up_Idle_Animation_Run(guest.image,
																		   guest.dressing_Id,
																		   ref guest._animation.timer,
																		   guest._animation.arm.right.root.angle,
																		   guest._animation.arm.left.root.angle);
	}

	public void Stair__Up__Walk()
	{
		// Walking enters with time_Interval_Action, while running enters with
		// time_Interval_Instant.
		Stair_(mag.character.state._id.stair.up.walk,
			   mag.character.state.standard.interact._stair.step,
			   time_Interval_Action );
	}
	public void Stair__Up__Walk__Update()
	{
		Stair__Update(mag.character.state.standard.interact._stair.speed.x_Rate,
					  mag.character.state.standard.ground._run.sound.footstep.time,
					  false);
	}

	public void Stair__Up__Run()
	{
		Stair_(mag.character.state._id.stair.up.run,
			   mag.character.state.standard.interact._stair.step,
			   time_Interval_Instant );
	}
	public void Stair__Up__Run__Update()
	{
		// The run offset is the walk rate times the ratio. For example, a rate of 2 and a ratio of
		// 1.5 give 3, and the dash footstep time and the effect are used as well.
		float Speed_Y_Offset = mag.character.state.standard.interact._stair.speed.x_Rate*mag.character.state.standard.interact._stair.speed.ratio;
		Stair__Update(Speed_Y_Offset, mag.character.state.standard.ground._dash.sound.footstep.time, true);
	}


	// Down

	public void Stair__Down__Idle()
	{
		state.Set__Speed_Zero(mag.character.state._id.stair.down.idle,
							  mag.character.state.standard.interact._stair.step,
							  time_Interval_Action);

		// Down idle first redraws the down sprite at fixed step 3 before setting up its animation;
		// up idle has no such redraw.
		mag.character.state.standard.interact.Stair_Down_Sprite_Refresh(ref guest.image, 3, guest.dressing_Id, guest._sprite.depth_Id);

		mag.character.state.standard.interact.Stair_Down_Idle_Animation_Setup(guest.image,
																			  guest.dressing_Id,
																			  ref guest._animation.timer,
																			  ref guest._animation.arm.right.root.angle,
																			  ref guest._animation.arm.left.root.angle);
	}
	public void Stair__Down__Idle__Update()
	{
		mag.character.state.standard.interact.Stair_Down_Idle_Animation_Run(guest.image,
																			 guest.dressing_Id,
																			 ref guest._animation.timer,
																			 guest._animation.arm.right.root.angle,
																			 guest._animation.arm.left.root.angle);
	}

	public void Stair__Down__Walk()
	{
		Stair_(mag.character.state._id.stair.down.walk,
			   mag.character.state.standard.interact._stair.step,
			   time_Interval_Action );
	}
	public void Stair__Down__Walk__Update()
	{
		// Down walk passes MyExtension.Opposite of the stair rate instead of the rate itself that
		// up walk uses.
		Stair__Update(MyExtension.Opposite(mag.character.state.standard.interact._stair.speed.x_Rate),
					  mag.character.state.standard.ground._run.sound.footstep.time,
					  false);
	}

	public void Stair__Down__Run()
	{
		Stair_(mag.character.state._id.stair.down.run,
			   mag.character.state.standard.interact._stair.step,
			   time_Interval_Instant );
	}
	public void Stair__Down__Run__Update()
	{
		// Opposite is applied to the product of rate and ratio, not to the rate alone.
		float Speed_Y_Offset = MyExtension.Opposite(mag.character.state.standard.interact._stair.speed.x_Rate*mag.character.state.standard.interact._stair.speed.ratio);
		Stair__Update(Speed_Y_Offset, mag.character.state.standard.ground._dash.sound.footstep.time, true);
	}
	#endregion




	#region Climb
	/// <summary>
	/// Enters a climb state at step 0, using the climb sprite time as the interval, then draws the
	/// climb sprite at the guest's current sprite step.
	/// </summary>
	void Climb__Set(int State)
	{
		state.Set__Speed_Zero(State, 0, mag.character.state.standard.interact._climb.sprite.time);

		Climb__Refresh();
	}
	void Climb__Refresh()
	{
		mag.character.state.standard.interact.Climb__Sprite__Refresh(ref guest.image, guest._sprite.step, guest.dressing_Id, guest._sprite.depth_Id);
	}


	// Idle

	public void Climb__Idle()
	{
		Climb__Set(mag.character.state._id.climb.idle);

		// Besides the timer and arm angles, setup writes __state._idle.animation by ref, and
		// Climb__Idle__Update reads that value back.
		mag.character.state.standard.interact.Climb_Idle_Animation_Setup(guest.image,
																		 guest.dressing_Id,
																		 ref guest.__state._idle.animation,
																		 ref guest._animation.timer,
																		 ref guest._animation.arm.right.root.angle,
																		 ref guest._animation.arm.left.root.angle);
	}
	public void Climb__Idle__Update()
	{
		mag.character.state.standard.interact.Climb_Idle_Animation_Run(guest.image,
																	   guest.dressing_Id,
																	   guest.__state._idle.animation,
																	   ref guest._animation.timer,
																	   guest._animation.arm.right.root.angle,
																	   guest._animation.arm.left.root.angle);
	}


	// Move

	void Climb__Move__Update()
	{
		// Term_Timer_Step_Loop moves guest._sprite.step within 1 to 2 against _sprite.timer and
		// _sprite.time. The sprite is redrawn only when the call returns true, not on every frame.
		if( Term_Timer_Step_Loop(ref guest._sprite.step,
								 1,
								 2,
								 ref guest._sprite.timer,
								 guest._sprite.time,
								 true ) ) {
			Climb__Refresh();
		}
	}

	public void Climb__Move__Standard()
	{
		Climb__Set(mag.character.state._id.climb.move.standard);
	}
	public void Climb__Move__Standard__Update()
	{
		Climb__Move__Update();
	}

	public void Climb__Move__Fast()
	{
		// Fast climbing uses half the climb sprite time where standard climbing uses the full
		// time, so 0.2 becomes 0.1.
		state.Set__Speed_Zero(mag.character.state._id.climb.move.fast, 
							  0,
							  MyExtension.Half(mag.character.state.standard.interact._climb.sprite.time));

		Climb__Refresh();
	}
	public void Climb__Move__Fast__Update()
	{
		Climb__Move__Update();

		// Fast climbing also runs the move-fast effect with its climb-specific timing.
		mag.character.state.common.Move_Fast_Effect_Run(ref guest.__state._move_Fast.timer,
														mag.character.state.common._move_Fast.effect.time.climb,
														guest.phy);
	}


	// Action

	public void Climb__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.action,
							  0,
							  time_Interval_Action);

		// Climb action spawns the action effect at the standard toggle position.
		common.Action__Effect(mag.character.state.standard.action._action.position.toggle.standard);
	}


	// Blow Bubble

	public void Climb__Blow_Bubble__Ready()
	{
		// Ready enters with interval 0, shows handheld frame 1 and plays the inhale sound.
		state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.ready,
							  0,
							  0 );

		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);

		guest.sound.Play(_Sound._id.se.inhale);
	}

	public void Climb__Blow_Bubble__Idle__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.idle.action,
							  0,
							  0 );

		// Blow_Bubble__Start runs before the handheld sprite, so the sprite uses
		// __state._blow_Bubble.step as it stands after the start.
		common.Blow_Bubble__Start();

		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.__state._blow_Bubble.step);
	}
	public void Climb__Blow_Bubble__Idle__Action__Update()
	{
		// The bubble effect is requested every frame at the standard position.
		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);
	}

	public void Climb__Blow_Bubble__Idle__End()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.idle.end,
							  0,
							  0 );

		// Ending idle blowing returns the handheld sprite to frame 1.
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
	}


	void Climb__Blow_Bubble__Move__Refresh()
	{
		mag.character.state.standard.interact.Climb_Blow_Bubble_Move_Refresh(ref guest.image,
																			 guest._sprite.step,
																			 guest.dressing_Id,
																			 guest._sprite.depth_Id);
	}
	public void Climb__Blow_Bubble__Move__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.move.action,
							  0,
							  mag.character.state.standard.interact._climb.sprite.time);

		Climb__Blow_Bubble__Move__Refresh();

		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.__state._blow_Bubble.step);
	}
	public void Climb__Blow_Bubble__Move__Action__Update()
	{
		// This uses the same 1 to 2 step loop as climb movement but redraws the blow-bubble
		// variant. The bubble effect then runs every frame whether or not the step changed.
		if( Term_Timer_Step_Loop(ref guest._sprite.step,
							     1,
							     2,
							     ref guest._sprite.timer,
							     guest._sprite.time,
							     true ) ) {
			Climb__Blow_Bubble__Move__Refresh();
		}

		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);
	}

	public void Climb__Blow_Bubble__Move__End()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.move.end,
							  0,
							  mag.character.state.standard.interact._climb.sprite.time);

		Climb__Blow_Bubble__Move__Refresh();

		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
	}
	public void Climb__Blow_Bubble__Move__End__Update()
	{
		// The end phase keeps the climbing sprite cycling but emits no more bubbles.
		if( Term_Timer_Step_Loop(ref guest._sprite.step,
							     1,
							     2,
							     ref guest._sprite.timer,
							     guest._sprite.time,
							     true ) ) {
			Climb__Blow_Bubble__Move__Refresh();
		}
	}


	// Slash

	public void Climb__Slash__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.slash.action,
							  0,
							  0);

		common.Slash__Action();

		// The swing sound is chosen from the guest's handheld dressing id.
		guest.sound.Play( mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld]) );
	}
	/// <summary>
	/// Slash runs in two phases keyed on __state.step. In the start phase, Term_Timer_Step runs the
	/// slash timer against the climb slash time. While it returns false, the right arm angle
	/// follows arm_Angle_Anim evaluated at the current timer; when it returns true, the angle
	/// resets to 0. In the end phase, the state switches to slash end once the action end time
	/// elapses.
	/// </summary>
	public void Climb__Slash__Action__Update()
	{
		if( guest.__state.step == mag.character.state.standard.action._action.step.start ) {
			if( Term_Timer_Step(ref guest.__state.step,
				                ref guest.__state._slash.timer,
				                mag.character.state.standard.interact._climb.slash.time,
				                true ) ) {
				sprite.Arm_Right_Root_Angle(0);
			}
			else{
				sprite.Arm_Right_Root_Angle(mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(guest.__state._slash.timer));
			}
		}
		else if( guest.__state.step == mag.character.state.standard.action._action.step.end &&
				 Term_Timer(ref guest.__state._slash.timer,
				 			mag.character.state.standard.action._slash._time.action.end,
				 			true) ) {
			Climb__Slash__End();
		}
	}

	public void Climb__Slash__End()
	{
		// This uses state._Set, not Set__Speed_Zero, so speed is left as it is.
		state._Set(mag.character.state._id.climb.slash.end);
	}


	// Gun Shoot

	public void Climb__Gun_Shoot__Shoot()
	{
		state.Set__Speed_Zero(mag.character.state._id.climb.gun_Shoot.shoot,
							  0,
							  0);

		common.Gun_Shoot__Shoot(0);
	}
	public void Climb__Gun_Shoot__Shoot__Update()
	{
		// The climb gun-shoot end image state is handed to common as the image for the end of the
		// shot.
		common.Gun_Shoot__Shoot__Update(_Image.state.climb.gun_Shoot.end);
	}

	public void Climb__Gun_Shoot__End()
	{
		state._Set(mag.character.state._id.climb.gun_Shoot.end);
	}
	#endregion
}
