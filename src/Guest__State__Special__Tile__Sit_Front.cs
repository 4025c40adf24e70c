/*
 * Drives a guest's front-facing sit poses on special tiles, following the same pattern as the
 * kneel class. Entry methods switch to a sit.front state id and pass posture-specific ids,
 * positions and images to the shared handlers. The __Update methods run afterwards and work on the
 * same per-guest timers and steps. Idle adds an arm animation that is prepared on entry and
 * advanced each tick. This posture also covers jumping, kissing, two drink-ready directions and
 * six sneeze endings.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Sit_Front : MyBehaviour
{
	/// <summary>
	/// All state ids, timings, effect positions and tile helpers are reached through this manager.
	/// </summary>
	public Manager mag;

	/// <summary>
	/// The guest whose image, dressing ids, animation timer, arm angles, sprite and state fields
	/// are used below.
	/// </summary>
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	
	/// <summary>
	/// Shared handlers that receive the sit.front ids.
	/// </summary>
	public Guest__State__Common common;
	public Guest__State__Standard standard;

	// Function

	public void Idle__Animation_Setup()																									{ mag.character.state.special.tile.Sit_Front_Idle_Animation_Setup(guest.image, guest.dressing_Id, ref guest.__state._idle.animation, ref guest._animation.timer,
																																				ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle); }

	/// <summary>
	/// Both idle variants run the setup right after switching state, so Idle__Update works on
	/// freshly prepared animation data.
	/// </summary>
	public void Idle()																													{ state.Set__Speed_Zero(mag.character.state._id.sit.front.standard);
																																Idle__Animation_Setup(); }

	/// <summary>
	/// Only the timer is passed by reference. The animation and both arm angles written by
	/// Idle__Animation_Setup are read back as values, so the setup must run before this update.
	/// </summary>
	public void Idle__Update()																											{ mag.character.state.special.tile.Sit_Front_Idle_Animation_Run(guest.image, guest.dressing_Id, guest.__state._idle.animation, ref guest._animation.timer,
																																									guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle); }

	/// <summary>
	/// The shy idle reuses the same arm animation setup as the standard idle.
	/// </summary>
	public void Idle__Shy()																												{ state.Set__Speed_Zero(mag.character.state._id.sit.front.shy);
																																Idle__Animation_Setup(); }

	public void Jump()
			{ state.Set__Speed_Zero(mag.character.state._id.sit.front.jump);

			// The jump sound plays after the state switch.
			guest.sound.Play(_Sound._id.se.jump);
	}

	// Action

	public void Action()
			{ state.Set__Action__Speed_Zero(mag.character.state._id.sit.front.action);
			// Spawns the action effect at the standard toggle position, as the other postures do.
			common.Action__Effect(mag.character.state.standard.action._action.position.toggle.standard);
	}

	// Kiss

	public void Kiss__Action()																											{ common.Kiss__Action(mag.character.state._id.sit.front.kiss.action, mag.character.state.special.tile._sit.front.kiss.effect.position); }
	
	public void Kiss__End()																												{ common.Kiss__End(mag.character.state._id.sit.front.kiss.end); }
	/// <summary>
	/// The combo ending goes through Kiss__End with the combo id, so both kiss endings share the
	/// same handler.
	/// </summary>
	public void Kiss__Combo()																											{ common.Kiss__End(mag.character.state._id.sit.front.kiss.combo); }

	// Clapping

	public void Clapping__Action()																										{ common.Clapping__Action(mag.character.state._id.sit.front.clapping.action); }
	
	/// <summary>
	/// The frame comes from the sit front clapping images indexed by guest._sprite.step. It is set
	/// only when the shared check returns true for the sit front position.
	/// </summary>
	public void Clapping__Action__Update()																								{ if(common.Term__Clapping__Action__Update(mag.character.state.standard.action._clapping.effect.position.sit_Front))
																																				sprite.Image_Set(_Image.state.sit.front.clapping[guest._sprite.step]); }
	
	public void Clapping__End()																											{ common.Clapping__End(mag.character.state._id.sit.front.clapping.end); }

	// Rock-Paper-Scissors
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh()																			{ mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref guest.image, _Image.state.sit.front.rock_Paper_Scissors.ready, guest.__state.step,
																																		guest.dressing_Id, guest._sprite.depth_Id); }

	/// <summary>
	/// Sets the static ready state and has the shared step logic compare the previous state with
	/// the animated ready id. It then redraws the ready sprite for the current state step.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static(int State_Prev)																		{ state._Set(mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static);
																																		common.Rock_Paper_Scissors__Ready__Step(State_Prev, mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation);
																																		Rock_Paper_Scissors__Ready__Sprite_Refresh(); }
	
	/// <summary>
	/// Resets with 0 and 0, then advances and draws immediately, so a ready sprite shows on entry.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Animation()																					{ state._Set(mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation, 0, 0);
																																		Rock_Paper_Scissors__Ready__Animation__Add_Refresh(); }

	/// <summary>
	/// The sprite timer is the clock. On each true result from Term_Timer, the state step advances
	/// and the sprite is redrawn.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Animation__Update()																			{ if(Term_Timer(ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true))
																																				Rock_Paper_Scissors__Ready__Animation__Add_Refresh(); }

	/// <summary>
	/// Add_Loop is called with 0, 1, 1, 1 on guest.__state.step, followed by a refresh so the image
	/// matches the step.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()																	{ Add_Loop(ref guest.__state.step, 0, 1, 1, 1);
																																		Rock_Paper_Scissors__Ready__Sprite_Refresh(); }

	/// <summary>
	/// The three gestures share the private action path and differ only by state id.
	/// </summary>
	public void Rock_Paper_Scissors__Rock()																								{ Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.rock); }
	public void Rock_Paper_Scissors__Paper()																							{ Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.paper); }
	public void Rock_Paper_Scissors__Scissors()																							{ Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.scissors); }

	private void Rock_Paper_Scissors__Action(int State)																					{ state._Set(State);
																																		// The sit front posture uses the stand effect
																																		// position rather than a sit-specific one.
																																		common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand); }

	// Smell Flower

	public void Smell_Flower()																											{ common.Smell_Flower(mag.character.state._id.sit.front.smell_Flower); }

	public void Smell_Flower__Update()																									{ common.Smell_Flower__Update(); }

	// Drink
	
	public void Drink__Ready__Front()																									{ state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.standard.ready.front); }
	/// <summary>
	/// Drink-ready has front and side variants, but the drink action is a single shared call.
	/// </summary>
	public void Drink__Ready__Side()																									{ state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.standard.ready.side); }
	public void Drink__Action()																											{ common.Drink__Action(mag.character.state._id.sit.front.drink.standard.action); }

	/// <summary>
	/// Clink states only switch state and use no shared handler.
	/// </summary>
	public void Clink__Ready()																											{ state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.clink.ready); }
	public void Clink__Action()																											{ state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.clink.action); }

	// Sneeze
	
	public void Sneeze__Ready()				{ common.Sneeze__Ready(mag.character.state._id.sit.front.sneeze.ready); }
	/// <summary>
	/// Uses the front sneeze effect with a position from the sit front tile settings, where kneel
	/// and sit side use the side effect.
	/// </summary>
	public void Sneeze__Action()			{ common.Sneeze__Action(mag.character.state._id.sit.front.sneeze.action, mag.effect._id.sneeze.front, mag.character.state.special.tile._sit.front.sneeze.effect.position); }

	/// <summary>
	/// The second argument is false for the standard and middle endings and true for left, right,
	/// up and down.
	/// </summary>
	public void Sneeze__End__Standard()		{ common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.standard, false); }
	public void Sneeze__End__Middle()		{ common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.middle, false); }
	public void Sneeze__End__Left()			{ common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.left, true); }
	public void Sneeze__End__Right()		{ common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.right, true); }
	public void Sneeze__End__Up()			{ common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.up, true); }
	public void Sneeze__End__Down()			{ common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.down, true); }

	// Blow_Bubble

	public void Blow_Bubble__Ready()																											{ state.Set__Speed_Zero(mag.character.state._id.sit.front.blow_Bubble.ready, 0, 0);
																																				// 버블건 핸드 스프라이트
																																				mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);

																																				// 바람 소리
																																				guest.sound.Play(_Sound._id.se.inhale); }

	/// <summary>
	/// Blow_Bubble__Start runs first, then the handheld frame is read from _blow_Bubble.step. Ready
	/// and End set frame 1.
	/// </summary>
	public void Blow_Bubble__Action()																											{ state.Set__Speed_Zero(mag.character.state._id.sit.front.blow_Bubble.action, 0, 0);

																																				// 버블 생성
																																				common.Blow_Bubble__Start();
																																				
																																				// 버블건 핸드 스프라이트
																																				mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.__state._blow_Bubble.step); }
	
	/// <summary>
	/// Uses the standard bubble effect position.
	/// </summary>
	public void Blow_Bubble__Action__Update()																									{ common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard); }
	
	public void Blow_Bubble__End()																												{ state.Set__Speed_Zero(mag.character.state._id.sit.front.blow_Bubble.end, 0, 0);
																																				// 버블건 핸드 스프라이트
																																				mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1); }

	// Whistle
	
	public void Whistle__Action()																												{ common.Whistle__Action(mag.character.state._id.sit.front.whistle.action); }
	public void Whistle__Action__Update()																										{ common.Whistle__Action__Update(); }
	public void Whistle__End()																													{ common.Whistle__End(mag.character.state._id.sit.front.whistle.end); }

	// Slash

	public void Slash__Ready()																													{ state._Set(mag.character.state._id.sit.front.slash.ready); }

	public void Slash__Action()																													{ state._Set(mag.character.state._id.sit.front.slash.action, 0, 0);
																																				common.Slash__Action();
																																				// Sit postures spawn the slash effect here in
																																				// addition to the shared slash action.
																																				common.Slash__Effect();

																																				// 납도 소리
																																				guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld])); }

	/// <summary>
	/// Acts only in the start step. The left arm angle follows the down curve at the slash timer
	/// until Term_Timer_Step returns true, then it is set back to 0.
	/// </summary>
	public void Slash__Action__Update()																											{ if(guest.__state.step == mag.character.state.standard.action._action.step.start)				{ if(Term_Timer_Step(ref guest.__state.step, ref guest.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true))
																																												sprite.Arm_Left_Root_Angle(0);
																																							else sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(guest.__state._slash.timer)); } }

	public void Slash__End()																													{ state._Set(mag.character.state._id.sit.front.slash.end); }

	// Gun_Shoot

	public void Gun_Shoot__Shoot()																												{ state._Set(mag.character.state._id.sit.front.gun_Shoot.shoot, 0, 0);
																																				// Passes 0 to the shared shot.
																																				// Gun_Shoot__Shoot__Update later supplies the sit
																																				// front end image.
																																				common.Gun_Shoot__Shoot(0); }

	public void Gun_Shoot__Shoot__Update()																										{ common.Gun_Shoot__Shoot__Update(_Image.state.sit.front.gun_Shoot.end); }

	public void Gun_Shoot__End()																												{ state._Set(mag.character.state._id.sit.front.gun_Shoot.end); }
}
