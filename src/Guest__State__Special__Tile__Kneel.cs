/*
 * Drives a guest's kneeling poses on special tiles. Each public method switches the guest into a
 * kneel state id from mag.character.state._id. It then either hands kneel-specific ids, effect
 * positions and images to the shared Guest__State__Common handlers, or sets sprites and sounds
 * directly. Paired methods split into an entry call that sets the state and an __Update call meant
 * to run on later ticks. Both halves read and write the same per-guest fields on guest: sprite
 * timer and step, state step, image and dressing ids. Kowtow is handled here too, but it uses the
 * kowtow ids rather than kneel ones.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Kneel : MyBehaviour
{
	/// <summary>
	/// Every state id, timing, effect position and shared sprite helper used below is reached
	/// through this manager.
	/// </summary>
	public Manager mag;

	/// <summary>
	/// The guest whose image, sound, dressing ids and sprite and state timers and steps are read
	/// and written by the methods here.
	/// </summary>
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	
	/// <summary>
	/// Shared handlers that the kneel methods feed with their own state ids and effect positions.
	/// </summary>
	public Guest__State__Common common;
	public Guest__State__Standard standard;

	// Function

	public void Idle()
	{
		// Standard kneel idle; Idle__Shy differs only in the id it passes.
		state.Set__Speed_Zero(mag.character.state._id.kneel.standard);
	}

	public void Idle__Shy()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.shy);
	}

	// Sleep

	public void Sleep()
	{
		// Enters the sleep state with 0 and the first sleep time as extra arguments before the
		// sprite timer is preset below.
		state.Set__Speed_Zero(mag.character.state._id.kneel.sleep, 0, mag.character.state.special.tile._kneel.sleep.time._1);

		// The timer is derived from whatever guest._sprite.time holds after the call above, minus
		// the second sleep time. For example, a time of 2 and a second sleep time of 0.5 start the
		// timer at 1.5 rather than zero.
		Set(ref guest._sprite.timer, guest._sprite.time - mag.character.state.special.tile._kneel.sleep.time._2);
		mag.character.state.special.tile.Sleep_Side_Bubble_Sprite(ref guest.image);
	}

	public void Sleep__Update()
	{
		// Meant to run each tick after Sleep. Step, timer and time are passed by reference, so the
		// tile helper keeps the sleep animation's progress on guest._sprite between calls.
		mag.character.state.special.tile.Kneel_Sleep_Sprite_Run(ref guest.image, guest.dressing_Id, guest._sprite.depth_Id, ref guest._sprite.step, ref guest._sprite.timer, ref guest._sprite.time);
	}

	// Action

	public void Action()
	{
		// Uses the action variant of the state setter, then spawns the action effect at the
		// standard toggle position.
		state.Set__Action__Speed_Zero(mag.character.state._id.kneel.action);
		common.Action__Effect(mag.character.state.standard.action._action.position.toggle.standard);
	}

	// Eat

	public void Eat__Tile__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.eat.ready);
	}

	public void Eat__Tile__Action()
	{
		// Kneel takes the standard action eat effect position, whereas Sit_Side supplies a
		// tile-specific one.
		common.Eat__Tile__Action(mag.character.state._id.kneel.eat.action, mag.character.state.standard.action._eat.effect.position);
	}

	// Clapping

	public void Clapping__Action()
	{
		common.Clapping__Action(mag.character.state._id.kneel.clapping.action);
	}

	public void Clapping__Action__Update()
	{
		// The kneel clapping frame is indexed by guest._sprite.step and is set only when the
		// shared check returns true for the kneel effect position.
		if(common.Term__Clapping__Action__Update(mag.character.state.standard.action._clapping.effect.position.kneel))	sprite.Image_Set(_Image.state.kneel.clapping[guest._sprite.step]);
	}

	public void Clapping__End()
	{
		common.Clapping__End(mag.character.state._id.kneel.clapping.end);
	}

	// Rock-Paper-Scissors
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh()																	{ mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref guest.image, _Image.state.kneel.rock_Paper_Scissors.ready, guest.__state.step, guest.dressing_Id, guest._sprite.depth_Id); }

	/// <summary>
	/// Sets the static ready state and lets the shared step logic weigh the previous state against
	/// the animated ready id. It then redraws the ready sprite for the resulting
	/// guest.__state.step.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static(int State_Prev)																{ state._Set(mag.character.state._id.kneel.rock_Paper_Scissors.ready._static);
																																common.Rock_Paper_Scissors__Ready__Step(State_Prev, mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation);
																																Rock_Paper_Scissors__Ready__Sprite_Refresh(); }
	
	/// <summary>
	/// After the reset with 0 and 0, this advances the step and draws at once, so a sprite is shown
	/// on entry without waiting for the first timer expiry.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Animation()																			{ state._Set(mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation, 0, 0);
																																Rock_Paper_Scissors__Ready__Animation__Add_Refresh(); }

	/// <summary>
	/// guest._sprite.timer is the clock but guest.__state.step is the frame index. Each time
	/// Term_Timer returns true for the ready animation time, the step moves on and the sprite is
	/// redrawn.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Animation__Update()																	{ if(Term_Timer(ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true))
																																		Rock_Paper_Scissors__Ready__Animation__Add_Refresh(); }

	/// <summary>
	/// Add_Loop gets 0, 1, 1, 1 on the state step, and the refresh right after keeps the image
	/// matched to the new step.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()															{ Add_Loop(ref guest.__state.step, 0, 1, 1, 1);
																																Rock_Paper_Scissors__Ready__Sprite_Refresh(); }

	/// <summary>
	/// Rock, Paper and Scissors share one path and differ only in the state id.
	/// </summary>
	public void Rock_Paper_Scissors__Rock()																						{ Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.rock); }
	public void Rock_Paper_Scissors__Paper()																					{ Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.paper); }
	public void Rock_Paper_Scissors__Scissors()																					{ Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.scissors); }

	private void Rock_Paper_Scissors__Action(int State)																			{ state._Set(State);
																																// Uses the kneel effect position; Sit_Front passes
																																// the stand position here instead.
																																common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.kneel); }

	// Smell Flower

	public void Smell_Flower()																									{ common.Smell_Flower(mag.character.state._id.kneel.smell_Flower); }

	public void Smell_Flower__Update()																							{ common.Smell_Flower__Update(); }

	// Drink
	
	public void Drink__Ready()																									{ state.Set__Speed_Zero(mag.character.state._id.kneel.drink.standard.ready); }
	public void Drink__Action()																									{ common.Drink__Action(mag.character.state._id.kneel.drink.standard.action); }
	
	public void Clink__Ready()																									{ state.Set__Speed_Zero(mag.character.state._id.kneel.drink.clink.ready); }
	public void Clink__Action()																									{ state.Set__Speed_Zero(mag.character.state._id.kneel.drink.clink.action); }

	// Sneeze
	
	public void Sneeze__Ready()																									{ common.Sneeze__Ready(mag.character.state._id.kneel.sneeze.ready); }
	/// <summary>
	/// Pairs the side sneeze effect with the standard action sneeze position.
	/// </summary>
	public void Sneeze__Action()																								{ common.Sneeze__Action(mag.character.state._id.kneel.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard); }
	
	/// <summary>
	/// The second argument is the flag that Sneeze__End__Down exposes as Is_Sound. It is false for
	/// the standard end, true for up, and true by default for down unless a caller passes false.
	/// </summary>
	public void Sneeze__End__Standard()																							{ common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.standard, false); }
	public void Sneeze__End__Up()																								{ common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.up, true); }
	public void Sneeze__End__Down(bool Is_Sound=true)																			{ common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.down, Is_Sound); }

	// Blow_Bubble

	public void Blow_Bubble__Ready()																							{ state.Set__Speed_Zero(mag.character.state._id.kneel.blow_Bubble.ready, 0, 0);
																																// 버블건 핸드 스프라이트
																																mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);

																																// 바람 소리
																																guest.sound.Play(_Sound._id.se.inhale); }

	/// <summary>
	/// Bubble creation runs before the handheld sprite is set, so the frame is read from
	/// _blow_Bubble.step after Blow_Bubble__Start. Ready and End both use frame 1.
	/// </summary>
	public void Blow_Bubble__Action()																							{ state.Set__Speed_Zero(mag.character.state._id.kneel.blow_Bubble.action, 0, 0);

																																// 버블 생성
																																common.Blow_Bubble__Start();
																																
																																// 버블건 핸드 스프라이트
																																mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.__state._blow_Bubble.step); }
	
	/// <summary>
	/// Kneel has its own bubble effect position; both sit classes use the standard one.
	/// </summary>
	public void Blow_Bubble__Action__Update()																					{ common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.kneel); }
	
	public void Blow_Bubble__End()																								{ state.Set__Speed_Zero(mag.character.state._id.kneel.blow_Bubble.end, 0, 0);
																																// 버블건 핸드 스프라이트
																																mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1); }

	// Whistle
	
	public void Whistle__Action()																								{ common.Whistle__Action(mag.character.state._id.kneel.whistle.action); }
	public void Whistle__Action__Update()																						{ common.Whistle__Action__Update(); }
	public void Whistle__End()																									{ common.Whistle__End(mag.character.state._id.kneel.whistle.end); }

	// Slash

	public void Slash__Ready()																									{ state._Set(mag.character.state._id.kneel.slash.ready); }

	/// <summary>
	/// Unlike the sit classes, kneel does not call common.Slash__Effect after the shared slash
	/// action.
	/// </summary>
	public void Slash__Action()																									{ state._Set(mag.character.state._id.kneel.slash.action, 0, 0);
																																common.Slash__Action();

																																// 납도 소리
																																guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld])); }

	/// <summary>
	/// Acts only during the start step. While Term_Timer_Step returns false, the left arm root
	/// angle follows the down curve sampled at the slash timer. Once it returns true, the angle
	/// goes back to 0.
	/// </summary>
	public void Slash__Action__Update()																							{ if(guest.__state.step == mag.character.state.standard.action._action.step.start)				{ if(Term_Timer_Step(ref guest.__state.step, ref guest.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true))
																																											sprite.Arm_Left_Root_Angle(0);
																																						else sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(guest.__state._slash.timer)); } }

	public void Slash__End()																									{ state._Set(mag.character.state._id.kneel.slash.end); }

	// Gun_Shoot

	public void Gun_Shoot__Shoot()																								{ state._Set(mag.character.state._id.kneel.gun_Shoot.shoot, 0, 0);
																																// The kneel end image reaches the shared shot logic
																																// through Gun_Shoot__Shoot__Update.
																																common.Gun_Shoot__Shoot(0); }

	public void Gun_Shoot__Shoot__Update()																						{ common.Gun_Shoot__Shoot__Update(_Image.state.kneel.gun_Shoot.end); }

	public void Gun_Shoot__End()																								{ state._Set(mag.character.state._id.kneel.gun_Shoot.end); }

	// Kowtow

	public void Kowtow()						// 큰절
			{ state.Set__Speed_Zero(mag.character.state._id.kowtow.standard); }

	public void Kowtow__Action()				// 큰절 액션
			{ state.Set__Speed_Zero(mag.character.state._id.kowtow.action);
			
			// The sit sound plays after the kowtow action state is set.
			guest.sound.Play(_Sound._id.se.sit);
	}
}
