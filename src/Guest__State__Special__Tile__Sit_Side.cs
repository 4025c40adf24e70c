/*
 * Drives a guest's side-facing sit poses on special tiles, mirroring the front sit class. Entry
 * methods switch to a sit.side state id and pass posture-specific ids, positions and images to the
 * shared handlers. The __Update methods then advance the same per-guest timers and steps. Idle
 * prepares an arm animation on entry and advances it each tick. Eating is the one flow that also
 * shifts the guest's image pivot, moving it on entry and zeroing it once the shared eat check
 * succeeds.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Sit_Side : MyBehaviour
{
	/// <summary>
	/// All state ids, timings, effect positions and tile helpers are reached through this manager.
	/// </summary>
	public Manager mag;

	/// <summary>
	/// The guest whose image, image pivot, dressing ids, animation timer, arm angles and sprite and
	/// state fields are used below.
	/// </summary>
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	
	/// <summary>
	/// Shared handlers that receive the sit.side ids.
	/// </summary>
	public Guest__State__Common common;
	public Guest__State__Standard standard;

	// Function

	public void Idle__Animation_Setup()																													{ mag.character.state.special.tile.Sit_Side_Idle_Animation_Setup(guest.image, guest.dressing_Id, ref guest.__state._idle.animation, ref guest._animation.timer,
																																				ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle); }

	/// <summary>
	/// Both idle variants call the setup after switching state, preparing the data that
	/// Idle__Update reads.
	/// </summary>
	public void Idle()																																	{ state.Set__Speed_Zero(mag.character.state._id.sit.side.standard);
																																Idle__Animation_Setup(); }

	/// <summary>
	/// Only the timer is passed by reference. The animation and arm angles from
	/// Idle__Animation_Setup are read as values, so the setup must run first.
	/// </summary>
	public void Idle__Update()																															{ mag.character.state.special.tile.Sit_Side_Idle_Animation_Run(guest.image, guest.dressing_Id, guest.__state._idle.animation, ref guest._animation.timer,
																																									guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle); }

	/// <summary>
	/// The shy idle reuses the same arm animation setup as the standard idle.
	/// </summary>
	public void Idle__Shy()																																{ state.Set__Speed_Zero(mag.character.state._id.sit.side.shy);
																																Idle__Animation_Setup(); }

	public void Jump()
			{ state.Set__Speed_Zero(mag.character.state._id.sit.side.jump);

			// The jump sound plays after the state switch.
			guest.sound.Play(_Sound._id.se.jump);
	}

	// Action

	public void Action()
			{ state.Set__Action__Speed_Zero(mag.character.state._id.sit.side.action);
			// Spawns the action effect at the standard toggle position.
			common.Action__Effect(mag.character.state.standard.action._action.position.toggle.standard);
	}

	// Eat

	public void Eat__Tile__Ready()																														{ state.Set__Speed_Zero(mag.character.state._id.sit.side.eat.ready); }

	/// <summary>
	/// Starts the shared eat action with the sit side tile effect position.
	/// </summary>
	public void Eat__Tile__Action()																														{ common.Eat__Tile__Action(mag.character.state._id.sit.side.eat.action, mag.character.state.special.tile._sit.side.eat.effect.position);
																															// Moves the image pivot to the action pivot position
																															// configured for sit side eating.
																															PosSet(guest.image_Pivot, mag.character.state.special.tile._sit.side.eat.image.action_Pivot_Position); }

	/// <summary>
	/// When Term__Eat__Tile__Action__Update returns true, the pivot is zeroed, undoing the offset
	/// set in Eat__Tile__Action.
	/// </summary>
	public void Eat__Tile__Action__Update()																												{ if(common.Term__Eat__Tile__Action__Update())
																															PosZero(guest.image_Pivot); }

	// Clapping

	public void Clapping__Action()																														{ common.Clapping__Action(mag.character.state._id.sit.side.clapping.action); }

	/// <summary>
	/// The sit side clapping image is indexed by guest._sprite.step and set only when the shared
	/// check returns true for the sit side position.
	/// </summary>
	public void Clapping__Action__Update()																												{ if(common.Term__Clapping__Action__Update(mag.character.state.standard.action._clapping.effect.position.sit_Side))
																																				sprite.Image_Set(_Image.state.sit.side.clapping[guest._sprite.step]); }
	
	public void Clapping__End()																															{ common.Clapping__End(mag.character.state._id.sit.side.clapping.end); }

	// Rock-Paper-Scissors
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh()																							{ mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref guest.image, _Image.state.sit.side.rock_Paper_Scissors.ready, guest.__state.step,
																																		guest.dressing_Id, guest._sprite.depth_Id); }

	/// <summary>
	/// Sets the static ready state and has the shared step logic compare the previous state with
	/// the animated ready id. It then redraws the ready sprite for the current state step.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static(int State_Prev)																						{ state._Set(mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static);
																																		common.Rock_Paper_Scissors__Ready__Step(State_Prev, mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation);
																																		Rock_Paper_Scissors__Ready__Sprite_Refresh(); }
	
	/// <summary>
	/// Resets with 0 and 0, then advances and draws at once, so a ready sprite appears on entry.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Animation()																									{ state._Set(mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation, 0, 0);
																																		Rock_Paper_Scissors__Ready__Animation__Add_Refresh(); }

	/// <summary>
	/// Each true result from Term_Timer on the sprite timer advances the state step and redraws the
	/// sprite.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Animation__Update()																							{ if(Term_Timer(ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true))
																																				Rock_Paper_Scissors__Ready__Animation__Add_Refresh(); }

	/// <summary>
	/// Add_Loop gets 0, 1, 1, 1 on guest.__state.step, and the refresh keeps the image matched to
	/// the step.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()																					{ Add_Loop(ref guest.__state.step, 0, 1, 1, 1);
																																		Rock_Paper_Scissors__Ready__Sprite_Refresh(); }

	/// <summary>
	/// The three gestures share the private action path and differ only by state id.
	/// </summary>
	public void Rock_Paper_Scissors__Rock()																												{ Rock_Paper_Scissors__Action(mag.character.state._id.sit.side.rock_Paper_Scissors.rock); }
	public void Rock_Paper_Scissors__Paper()																											{ Rock_Paper_Scissors__Action(mag.character.state._id.sit.side.rock_Paper_Scissors.paper); }
	public void Rock_Paper_Scissors__Scissors()																											{ Rock_Paper_Scissors__Action(mag.character.state._id.sit.side.rock_Paper_Scissors.scissors); }

	private void Rock_Paper_Scissors__Action(int State)																									{ state._Set(State);
																																		// Uses the sit side effect position, where Sit_Front
																																		// uses the stand position.
																																		common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.sit_Side); }

	// Smell Flower

	public void Smell_Flower()																															{ common.Smell_Flower(mag.character.state._id.sit.side.smell_Flower); }

	public void Smell_Flower__Update()																													{ common.Smell_Flower__Update(); }

	// Drink
	
	public void Drink__Ready()																															{ state.Set__Speed_Zero(mag.character.state._id.sit.side.drink.standard.ready); }
	/// <summary>
	/// Drinking goes through the shared handler, while the clink states below only switch state.
	/// </summary>
	public void Drink__Action()																															{ common.Drink__Action(mag.character.state._id.sit.side.drink.standard.action); }

	public void Clink__Ready()																															{ state.Set__Speed_Zero(mag.character.state._id.sit.side.drink.clink.ready); }
	public void Clink__Action()																															{ state.Set__Speed_Zero(mag.character.state._id.sit.side.drink.clink.action); }

	// Sneeze
	
	public void Sneeze__Ready()																															{ common.Sneeze__Ready(mag.character.state._id.sit.side.sneeze.ready); }
	/// <summary>
	/// Pairs the side sneeze effect with the standard action sneeze position, as kneel does.
	/// </summary>
	public void Sneeze__Action()																														{ common.Sneeze__Action(mag.character.state._id.sit.side.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard); }
	
	/// <summary>
	/// The second argument is false for the standard end and true for up. For down it defaults to
	/// true unless a caller passes false.
	/// </summary>
	public void Sneeze__End__Standard()																													{ common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.standard, false); }
	public void Sneeze__End__Up()																														{ common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.up, true); }
	public void Sneeze__End__Down(bool Is_Sound=true)																									{ common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.down, Is_Sound); }

	// Blow_Bubble

	public void Blow_Bubble__Ready()																													{ state.Set__Speed_Zero(mag.character.state._id.sit.side.blow_Bubble.ready, 0, 0);
																																		// 버블건 핸드 스프라이트
																																		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);

																																		// 바람 소리
																																		guest.sound.Play(_Sound._id.se.inhale); }

	/// <summary>
	/// Blow_Bubble__Start runs first, then the handheld frame is read from _blow_Bubble.step. Ready
	/// and End set frame 1.
	/// </summary>
	public void Blow_Bubble__Action()																													{ state.Set__Speed_Zero(mag.character.state._id.sit.side.blow_Bubble.action, 0, 0);

																																		// 버블 생성
																																		common.Blow_Bubble__Start();
																																		
																																		// 버블건 핸드 스프라이트
																																		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.__state._blow_Bubble.step); }
	
	/// <summary>
	/// Uses the standard bubble effect position.
	/// </summary>
	public void Blow_Bubble__Action__Update()																											{ common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard); }
	
	public void Blow_Bubble__End()																														{ state.Set__Speed_Zero(mag.character.state._id.sit.side.blow_Bubble.end, 0, 0);
																																		// 버블건 핸드 스프라이트
																																		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1); }

	// Whistle
	
	public void Whistle__Action()																														{ common.Whistle__Action(mag.character.state._id.sit.side.whistle.action); }
	public void Whistle__Action__Update()																												{ common.Whistle__Action__Update(); }
	public void Whistle__End()																															{ common.Whistle__End(mag.character.state._id.sit.side.whistle.end); }

	// Slash

	public void Slash__Ready()																															{ state._Set(mag.character.state._id.sit.side.slash.ready); }

	public void Slash__Action()																															{ state._Set(mag.character.state._id.sit.side.slash.action, 0, 0);
																																		common.Slash__Action();
																																		// Sit postures spawn the slash effect after the
																																		// shared slash action.
																																		common.Slash__Effect();

																																		// 납도 소리
																																		guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld])); }

	/// <summary>
	/// Acts only in the start step. The left arm angle follows the down curve at the slash timer
	/// until Term_Timer_Step returns true, then it is set back to 0.
	/// </summary>
	public void Slash__Action__Update()																													{ if(guest.__state.step == mag.character.state.standard.action._action.step.start)				{ if(Term_Timer_Step(ref guest.__state.step, ref guest.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true))
																																										sprite.Arm_Left_Root_Angle(0);
																																					else sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(guest.__state._slash.timer)); } }

	public void Slash__End()																															{ state._Set(mag.character.state._id.sit.side.slash.end); }

	// Gun_Shoot

	public void Gun_Shoot__Shoot()																														{ state._Set(mag.character.state._id.sit.side.gun_Shoot.shoot, 0, 0);
																																		// Passes 0 to the shared shot.
																																		// Gun_Shoot__Shoot__Update later supplies the sit
																																		// side end image.
																																		common.Gun_Shoot__Shoot(0); }

	public void Gun_Shoot__Shoot__Update()																												{ common.Gun_Shoot__Shoot__Update(_Image.state.sit.side.gun_Shoot.end); }

	public void Gun_Shoot__End()																														{ state._Set(mag.character.state._id.sit.side.gun_Shoot.end); }
}
