/*
 * Drives every kneel-on-tile state each call, from button input and from touches, by testing state
 * groups in sequence and calling the matching kneel transition. Leaving the kneel (up or jump)
 * ends the tile lock and re-enables the UI. Touch helpers accept only a touch on the same row
 * exactly one tile left or right of the locked player position, and turn the player with
 * Direction_Opposite when the touch is not on the positive side. Clapping, slash and gun-shoot
 * states only raise combo flags or store a combo direction on ply.__state; they do not change
 * state here.
 */
using UnityEngine;

using Project_Utility;
using Photon.Pun;

public class Player__Input__Special__Tile__Kneel: MyBehaviour
{
	public Manager						mag;
	public Player__Manager				ply;
	public Player__State				state;
	public Player__Input				input;
	public Player__Input__Common		common;
	public Player__Input__Special		special;
	public Player__Input__Special__Tile	tile;

	public void _Update()
	{
		// Idle and the three End states share the exit controls: up stands the player up, jump
		// leaves, and down kowtows. Each returns, so the action and touch checks below run only
		// when none of these presses fired.
		if(mag.character.state.term.special.kneel.Idle__Common( ply.state ) || mag.character.state.term.special.kneel.Clapping__End( ply.state ) || mag.character.state.term.special.kneel.Blow_Bubble__End( ply.state ) || mag.character.state.term.special.kneel.Whistle__End( ply.state ))
		{
				if(mag.input._up.start)
				{
					// This is the same Y correction by the kneel offset that the instrument exits
					// use, for example y 3.5 with an offset of 0.5 becomes 3.0.
					float		Y			= ply.phy.position.world.y - mag.physics._interact.kneel.position_Y_Offset;
				
								MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
				
					// The tile lock ends before Idle or Jump, and the UI is re-enabled last.
					state.special.Tile_Lock_State__End();
				
					state.standard.ground._static.Idle( false, 0 );
				
					state.special.UI_Enable( true );
				
					return;
				}
				else if(mag.input.jump.start)
				{
					state.special.Tile_Lock_State__End();
		
					state.standard.air.Jump( ply.__state._jump.from.jump, true );

					state.special.UI_Enable( true );
				
					return;
				}
				else if(mag.input._down.start)
				{
					state.special.tile.kneel.Kowtow();
				
					// The sit sound goes through Play_Send together with the kowtow.
					ply.sound.Play_Send( _Sound._id.se.sit );
				
					return;
				}
		}
		if(mag.character.state.term.special.kneel.Idle__Common( ply.state ))
		{
				// The held item decides the outcome, and the first match wins. Eating the tile in
				// front comes first and needs the direction still held plus a passing key check at
				// the sit side eat position.
				if(mag.input.action.start)
				{
					if(input.Term__Direction__Same__Keep() && state.common.Term__Eat__Tile__Key( mag.character.state.special.tile._sit.side.eat.interact.position ))
					{
						state.special.tile.kneel.Eat__Tile__Ready();

						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.smell_Flower ))
					{
						state.special.tile.kneel.Smell_Flower();
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.drink ))
					{
						// A drink has three outcomes: a clink when the kneel clink check passes,
						// putting the item down when the direction is held and the down key check
						// succeeds, and otherwise getting ready to drink.
						if(state.common.Term__Drink__Clink__Kneel( false ))
						{
							state.special.tile.kneel.Clink__Ready();
							return;
						}
						else if(input.Term__Direction__Same__Keep() && state.common.Drink__Handheld__Down__Key( mag.character.state.special.tile._sit.side.eat.interact.position ))
						{
							state.special.tile.kneel.Action();

							return;
						}
						else
						{
							state.special.tile.kneel.Drink__Ready();
							return;
						}
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.tissue  ))
					{
						state.special.tile.kneel.Sneeze__Ready();
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.blow_Bubble ))
					{
						state.special.tile.kneel.Blow_Bubble__Ready();
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.whistle ))
					{
						state.special.tile.kneel.Whistle__Action();
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.slash ))
					{
						state.special.tile.kneel.Slash__Ready( ply.phy.direction );
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.gun_Shoot ))
					{
						state.special.tile.kneel.Gun_Shoot__Shoot( ply.phy.direction );
						return;
					}
					else if(ply.Term__Handheld__Empty() && input.Term__Direction__Same__Keep())
					{
						
						// With an empty hand and the direction held, the pick-up key call runs for
						// its effect. Its result is ignored and Action runs either way.
						state.common.Drink__Handheld__Up__Key( mag.character.state.special.tile._sit.side.eat.interact.position );
				
						state.special.tile.kneel.Action();
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.clapping ))
					{
						state.special.tile.kneel.Clapping__Action();
						return;
					}
					else if(ply.Term__Handheld__Action( _Dressing._handheld._action.rock_Paper_Scissors ))
					{
						state.special.tile.kneel.Rock_Paper_Scissors__Ready__Static( false );
						return;
					}
					else
					{
						// Any other held action falls back to the plain kneel Action.
						state.special.tile.kneel.Action();
						return;
					}
				}
				else if(input.Term__Touch())
				{
					// Only touches for which the start check fills both positions are examined.
					// The first condition met returns, which ends the scan of the remaining
					// touches.
					for(int i = 0; i < mag.input._touch.number; i++)
					{
						Vector2	Input_Touch_Position_World					= Vector2.zero;
						Vector2	Input_Touch_Tile_Position_World				= Vector2.zero;
								
							if(input.Term__Touch__Start__Position_World__Position_Tile_World( ref Input_Touch_Position_World, ref Input_Touch_Tile_Position_World, i ))
							{
							
							// The locked physics position is turned into floats so the helpers can
							// compare it exactly with the touched tile position.
							Vector2	Player_Position								= new Vector2( (float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y );
							// The tile id is read from the front depth at the touched tile and
							// used only by the eat test.
							int		Touch_Tile_Id								= mag.tile.Origin_Id( Input_Touch_Tile_Position_World, _Tile.depth.front );
						
								if(Term__Touch__Eat__Tile( Player_Position, Input_Touch_Tile_Position_World, Touch_Tile_Id ))
								{
									state.special.tile.kneel.Eat__Tile__Ready();
								
									return;
								}
								else if(common.Term__Touch__Clapping( Input_Touch_Position_World ))
								{
									state.special.tile.kneel.Clapping__Action();
								
									return;
								}
								else if(Term__Touch__Drink__Handheld__Down( Player_Position, Input_Touch_Tile_Position_World ))
								{
									state.special.tile.kneel.Action();
								
									return;
								}
								else if(common.Term__Touch__Tissue( Input_Touch_Position_World ))
								{
									state.special.tile.kneel.Sneeze__Ready();
									return;
								}
								else if(Term__Touch__Slash( Input_Touch_Position_World ))
								{
									state.special.tile.kneel.Slash__Ready( ply.phy.direction );
									return;
								}
								else if(Term__Touch__Gun_Shoot( Input_Touch_Position_World, i ))
								{
									state.special.tile.kneel.Gun_Shoot__Shoot( ply.phy.direction );
									return;
								}
								else if(ply.Term__Handheld__Empty())
								{
									if(Term__Touch__Drink__Handheld__Up( Player_Position, Input_Touch_Tile_Position_World ))
									{
										state.special.tile.kneel.Action();
										
										return;
									}
									else if(Term__Touch__Action( Player_Position, Input_Touch_Tile_Position_World ))
									{
										state.special.tile.kneel.Action();
										
										return;
									}
									else if(input.Term__Touch__UI_Gameplay__Look(  Player_Position, Input_Touch_Tile_Position_World  ))
									{
										return;
									}
								}
							}
					}
				}
		}
		// Sleep wakes to idle while the orientation input is kept.
		if(mag.character.state.term.special.kneel.Sleep( ply.state ) && input.Term__Orientation__Keep())
		{
			state.special.tile.kneel.Idle();

			return;
		}
		// In the kneel action state, jump exits as above. With a drink, an up press drinks and a
		// same-direction press clinks when the clink check passes.
		if(ply.state == mag.character.state._id.kneel.action)
		{
				if(mag.input.jump.start)
				{
					state.special.Tile_Lock_State__End();
		
					state.standard.air.Jump( ply.__state._jump.from.jump, true );

					state.special.UI_Enable( true );
				
					return;
				}
				else if(ply.Term__Handheld__Action( _Dressing._handheld._action.drink ))
				{
					if(mag.input._up.start)
					{
						state.special.tile.kneel.Drink__Action();

						return;
					}
					else if(input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Kneel( false ))
					{
						state.special.tile.kneel.Clink__Action();
						
						return;
					}
				}
		}
		// A press or a touch during clapping only sets the combo flag, with no return, so the
		// checks below still run in this call.
		if(ply.state == mag.character.state._id.kneel.clapping.action)
		{
				if(mag.input.action.start)
				{
					MyBehaviour.True( ref ply.__state._clapping.combo );
				}
				if(common.Term__Touchs__Clapping())
				{
					MyBehaviour.True( ref ply.__state._clapping.combo );
				}
		}
		
		// A new press or touch during clapping end restarts clapping.
		if(ply.state == mag.character.state._id.kneel.clapping.end)
		{
				if(mag.input.action.start)
				{
					state.special.tile.kneel.Clapping__Action();
					return;
				}
				else if(common.Term__Touchs__Clapping())
				{
					state.special.tile.kneel.Clapping__Action();
					return;
				}
		}
		if(mag.character.state.term.special.kneel.Rock_Paper_Scissors( ply.state ))
		{
			// In a ready state, releasing action cancels to idle. A same-direction press picks
			// rock, up picks paper and down picks scissors.
			if(mag.character.state.term.special.kneel.Rock_Paper_Scissors__Ready( ply.state ))
			{
				if(!mag.input.action.keep)
				{
					state.special.tile.kneel.Idle();
					return;
				}
				else if(input.Term__Direction__Same__Start())
				{
					state.special.tile.kneel.Rock_Paper_Scissors__Rock();
					return;
				}
				else if(mag.input._up.start)
				{
					state.special.tile.kneel.Rock_Paper_Scissors__Paper();
					return;
				}
				else if(mag.input._down.start)
				{
					state.special.tile.kneel.Rock_Paper_Scissors__Scissors();
					return;
				}
			}
			// These checks run even when the ready block above did not return. Holding the
			// opposite direction switches static ready to animated, and releasing it switches
			// back.
			if(ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.ready._static && input.Term__Direction__Opposite__Keep())
			{
				state.special.tile.kneel.Rock_Paper_Scissors__Ready__Animation();
			
				return;
			}
			else if(ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation && !input.Term__Direction__Opposite__Keep())
			{
				state.special.tile.kneel.Rock_Paper_Scissors__Ready__Static( true );
			
				return;
			}
			else if(ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.rock && !input.Term__Direction__Same__Keep())
			{
				Rock_Paper_Scissors__Action_End();
				return;
			}
			else if(ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.paper && !mag.input._up.keep)
			{
				Rock_Paper_Scissors__Action_End();
				return;
			}
			else if(ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.scissors && !mag.input._down.keep)
			{
				Rock_Paper_Scissors__Action_End();
				return;
			}
		}
		// Smelling a flower lasts only while action is held.
		if(mag.character.state.term.special.kneel.Smell_Flower( ply.state ) && !mag.input.action.keep)
		{
			state.special.tile.kneel.Idle();

			return;
		}
		// In drink ready, releasing action returns to idle, up drinks, down puts the item down if
		// the down key check succeeds, and a same-direction press clinks.
		if(ply.state == mag.character.state._id.kneel.drink.standard.ready)
		{
				if(!mag.input.action.keep)
				{
					state.special.tile.kneel.Idle();
				
					return;
				}
				else if(mag.input._up.start)
				{
					state.special.tile.kneel.Drink__Action();
				
					return;
				}
				else if(mag.input._down.start && state.common.Drink__Handheld__Down__Key( mag.character.state.special.tile._sit.side.eat.interact.position ))
				{
					state.special.tile.kneel.Action();
					
					return;
				}
				else if(input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Kneel( false ))
				{
					state.special.tile.kneel.Clink__Action();
					
					return;
				}
		}
		// Once up is released during drinking, the state returns to drink ready if action is still
		// held, or to idle if not.
		if(ply.state == mag.character.state._id.kneel.drink.standard.action && !mag.input._up.keep)
		{
			if(mag.input.action.keep)
			{
				state.special.tile.kneel.Drink__Ready();
			}
			else
			{
				state.special.tile.kneel.Idle();
			}
			
			return;
		}
		if(mag.character.state.term.special.kneel.Sneeze__End__Control( ply.state ))
		{
				if(!mag.input.action.keep)
				{
					state.special.tile.kneel.Idle();
				
					return;
				}
				else if(input.Term__Input_To_State( mag.character.state._id.sit.side.sneeze.end.up, mag.input._up.start ))
				{
					state.special.tile.kneel.Sneeze__End__Up();
				
					return;
				}
				else if(input.Term__Input_To_State( mag.character.state._id.sit.side.sneeze.end.down, mag.input._down.start ))
				{
					state.special.tile.kneel.Sneeze__End__Down( true );
				
					return;
				}
		}
		// Blowing bubbles, in both its action and end states, needs action held throughout.
		if(mag.character.state.term.special.kneel.Blow_Bubble__Action( ply.state ) || mag.character.state.term.special.kneel.Blow_Bubble__End( ply.state ))
		{
				if(!mag.input.action.keep)
				{
					state.special.tile.kneel.Idle();
				
					return;
				}
		}
		if(mag.character.state.term.special.kneel.Blow_Bubble__Action( ply.state ))
		{
			// Pressing up while blowing stands the player up and carries the bubble blowing on as
			// a standard handheld action, instead of going through ground idle.
			if(mag.input._up.start)
			{
				float		Y			= ply.phy.position.world.y - mag.physics._interact.kneel.position_Y_Offset;
			
							MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
			
				state.special.Tile_Lock_State__End();
			
				state.standard.action.handheld.Blow_Bubble__Action( true );
			
				state.special.UI_Enable( true );
			
				return;
			}
		}

		if(ply.state == mag.character.state._id.kneel.whistle.end)
		{
			if(mag.input.action.start)
			{
				state.special.tile.kneel.Whistle__Action();
				
				return;
			}
		}
		// Only touches that started in this call count, and the first one inside the slash range
		// sets the combo flag and stops the scan.
		if(mag.character.state.term.special.kneel.Slash__Action( ply.state ))
		{
			if(mag.input.action.start)
			{
				MyBehaviour.True( ref ply.__state._slash.combo );
			}
			if(input.Term__Touch())
			{
				for(int i = 0; i < mag.input._touch.number; i++)
				{
					if(mag.input._touch._default[ i ].start)
					{
					Vector2	Touch_Position			= mag.converter.Position__Input__To__World( mag.input._touch._default[ i ].position );
						
						if(Term__Touch__Slash__Action__Combo( Touch_Position ))
						{
							MyBehaviour.True( ref ply.__state._slash.combo );
							
							break;
						}
					}
				}
			}
		}
		if(mag.character.state.term.special.kneel.Slash__End( ply.state ))
		{
			if(mag.input.action.start)
			{
				// A button restart uses the direction given by Slash__End__Direction. A touch
				// restart uses the current facing after Term__Touch__Slash may have turned the
				// player.
				state.special.tile.kneel.Slash__Ready( state.common.Slash__End__Direction() );
				
				return;
			}
			else if(input.Term__Touch())
			{
				for(int i = 0; i < mag.input._touch.number; i++)
				{
					if(mag.input._touch._default[ i ].start)
					{
					Vector2	Touch_Position			= mag.converter.Position__Input__To__World( mag.input._touch._default[ i ].position );
						
						if(Term__Touch__Slash( Touch_Position ))
						{
							state.special.tile.kneel.Slash__Ready( ply.phy.direction );
							
							return;
						}
					}
				}
			}
		}
		// Gun shooting mirrors the slash combo: a press or the first qualifying new touch sets the
		// combo flag.
		if(mag.character.state.term.special.kneel.Gun_Shoot__Shoot( ply.state ))
		{
			if(mag.input.action.start)
			{
				MyBehaviour.True( ref ply.__state._gun_Shoot.combo );
			}
			if(input.Term__Touch())
			{
				for(int i = 0; i < mag.input._touch.number; i++)
				{
					if(mag.input._touch._default[ i ].start)
					{
					Vector2	Touch_Position			= mag.converter.Position__Input__To__World( mag.input._touch._default[ i ].position );
						
						if(Term__Touch__Gun_Shoot__Shoot__Combo( Touch_Position, i ))
						{
							MyBehaviour.True( ref ply.__state._gun_Shoot.combo );
							
							break;
						}
					}
				}
			}
		}
		if(mag.character.state.term.special.kneel.Gun_Shoot__End( ply.state ))
		{
			if(mag.input.action.start)
			{
				// A button restart uses Gun_Shoot__End__Direction, and a touch restart uses the
				// facing left by Term__Touch__Gun_Shoot.
				state.special.tile.kneel.Gun_Shoot__Shoot( state.common.Gun_Shoot__End__Direction() );
				
				return;
			}
			else if(input.Term__Touch())
			{
				for(int i = 0; i < mag.input._touch.number; i++)
				{
					if(mag.input._touch._default[ i ].start)
					{
					Vector2	Touch_Position			= mag.converter.Position__Input__To__World( mag.input._touch._default[ i ].position );
						
						if(Term__Touch__Gun_Shoot( Touch_Position, i ))
						{
							state.special.tile.kneel.Gun_Shoot__Shoot( ply.phy.direction );

							return;
						}
					}
				}
			}
		}
		// From any kowtow state, jump exits the kneel the same way the idle jump does.
		if(mag.character.state.term.special.kneel.Kowtow( ply.state ))
		{
			if(mag.input.jump.start)
			{
				state.special.Tile_Lock_State__End();
			
				state.standard.air.Jump( ply.__state._jump.from.jump, true );

				state.special.UI_Enable( true );
			
				return;
			}
		}
		// The standard kowtow lasts while down is held, and an action press moves it into the
		// kowtow action.
		if(mag.character.state.term.special.kneel.Kowtow__Standard( ply.state ))
		{
			if(!mag.input._down.keep)
			{
				state.special.tile.kneel.Idle();
				
				return;
			}
			else if(mag.input.action.start)
			{
				state.special.tile.kneel.Kowtow__Action();
				
				return;
			}
		}
		// When action is released, the kowtow action goes back to kowtow if down is still held, or
		// to idle if not.
		if(mag.character.state.term.special.kneel.Kowtow__Action( ply.state ) && !mag.input.action.keep)
		{
			if(!mag.input._down.keep)
			{
				state.special.tile.kneel.Idle();
			}
			else
			{
				state.special.tile.kneel.Kowtow();
			}
			return;
		}
	}
	/// <summary>
	/// Returns to static ready with action still held, so the next gesture can follow without
	/// pressing action again.
	/// </summary>
	private void Rock_Paper_Scissors__Action_End()
	{
		if(!mag.input.action.keep)
		{
			state.special.tile.kneel.Idle();
		}
		else
		{
			state.special.tile.kneel.Rock_Paper_Scissors__Ready__Static( false );
		}
	}
	/// <summary>
	/// Both branches return true, so this never rejects a touch. Its only effect is turning the
	/// player when the touch direction is not positive, and callers run it after their position
	/// tests pass.
	/// </summary>
	private bool Term__Touch__Direction( Vector2	Player_Position, Vector2 Touch_Position)
	{
	int		Touch_Direction				= input.Touch__Direction__Face( Player_Position, Touch_Position );
		
		if(Touch_Direction == positive)
		{
			return true;
		}
		else
		{
			ply.Direction_Opposite();
			
			return true;
		}
	}
	/// <summary>
	/// This overload works the same way, but judges the facing from the touch world position alone.
	/// </summary>
	private bool Term__Touch__Direction( Vector2 Touch_Position_World)
	{
	int		Touch_Direction				= input.Touch__Direction__Face( Touch_Position_World );
		
		if(Touch_Direction == positive)
		{
			return true;
		}
		else
		{
			ply.Direction_Opposite();
			
			return true;
		}
	}
	private bool Term__Touch__Eat__Tile
	(
		Vector2	Player_Position,
		Vector2	Touch_Position,
		int		Touch_Tile_Id
	)
	{
		// The tile must carry the food interact flag, and the touch must sit on the player's row
		// exactly one tile to the side. For example, with the player at (4,2), touches at (3,2)
		// and (5,2) pass, while (4,2) and (5,3) fail.
		if(_Tile.tiles[ Touch_Tile_Id ].interacts[ _Tile.interact.food ])
		{
			if(Touch_Position.y == Player_Position.y )
			{
				if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
				{
					return Term__Touch__Direction( Player_Position, Touch_Position );
 				}
			}
		}
		return false;
	}
	/// <summary>
	/// This uses the same adjacency rule, but the player turns only after
	/// Drink__Handheld__Down__Touch succeeds, so a failed put-down leaves the facing unchanged.
	/// </summary>
	private bool Term__Touch__Drink__Handheld__Down( Vector2 Player_Position, Vector2 Touch_Position)
	{
		if(ply.Term__Handheld__Action( _Dressing._handheld._action.drink ))
		{
			if(Touch_Position.y == Player_Position.y)
			{
				if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
				{
				int		Touch_Direction				= input.Touch__Direction__Face(Player_Position, Touch_Position);
				
					if(Touch_Direction == positive)
					{
						if(state.common.Drink__Handheld__Down__Touch( Touch_Position ))
						{
							return true;
						}
					}
					else
					{
						if(state.common.Drink__Handheld__Down__Touch( Touch_Position ))
						{
							ply.Direction_Opposite();
							
							return true;
						}
					}
				}
			}
		}
		return false;
	}
	private bool Term__Touch__Slash( Vector2 Touch_Position_World )
	{
		if(ply.Term__Handheld__Action( _Dressing._handheld._action.slash ))
		{
		int 	Touch_Direction			= input.Touch__Direction__Face( Touch_Position_World );
		// The range centre is shifted by the touch offset times the product of the facing and the
		// touch direction, and is set at the collider's middle height. For example, x 10, offset
		// 1, facing -1 and touch direction -1 give a product of 1, so the centre x is 11. Half the
		// range is passed as the extent.
		float	Position_X				= ply.phy.position.world.x + ( input._touch.slash.position_Offset_X * (float)( ply.phy.direction * Touch_Direction ) );
		float	Position_Y				= ply.phy.position.world.y + ply.phy.collider.middle.y;

		Vector2	Range_Position			= new Vector2( Position_X, Position_Y );
		
			if(Position_Inside_Range( Touch_Position_World, Range_Position, MyExtension.Half( input._touch.slash.range ) ))
			{
				if (Touch_Direction == positive)
				{
					return true;
				}
				else
				{
					ply.Direction_Opposite();
				
					return true;
				}
			}
		}
		return false;
	}
	private bool Term__Touch__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		// The && short-circuits, so the player turns only when the gun check passes.
		return common.Term__Gun_Shoot( Touch_Position_World, Input_Touch_Id ) && Term__Touch__Direction( Touch_Position_World );
	}
	/// <summary>
	/// This is the pick-up counterpart of the put-down test: it needs adjacency, and the player
	/// turns only after Drink__Handheld__Up succeeds.
	/// </summary>
	private bool Term__Touch__Drink__Handheld__Up( Vector2 Player_Position, Vector2 Touch_Position)
	{
		if(Touch_Position.y == Player_Position.y)
		{
			if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
			{
			int		Touch_Direction				= input.Touch__Direction__Face(Player_Position, Touch_Position);
				
				if(Touch_Direction == positive)
				{
					if(state.common.Drink__Handheld__Up( Touch_Position ))
					{
						return true;
					}
				}
				else
				{
					if(state.common.Drink__Handheld__Up( Touch_Position ))
					{
						ply.Direction_Opposite();
						
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Only adjacency is checked here, so any neighbouring tile touched with an empty hand triggers
	/// Action and may turn the player.
	/// </summary>
	private bool Term__Touch__Action( Vector2 Player_Position, Vector2 Touch_Position)
	{
		if(Touch_Position.y == Player_Position.y)
		{
			if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
			{
				return Term__Touch__Direction( Player_Position, Touch_Position );
			}
		}
		return false;
	}
	/// <summary>
	/// This uses the same range test as Term__Touch__Slash, but it never turns the player. It
	/// stores the combo direction (facing times touch direction) for the next slash instead.
	/// </summary>
	private bool Term__Touch__Slash__Action__Combo(Vector2 Touch_Position_World)
	{
		if(ply.Term__Handheld__Action( _Dressing._handheld._action.slash ))
		{
		int 	Touch_Direction			= input.Touch__Direction__Face( Touch_Position_World );
		int		Combo_Direction			= ply.phy.direction * Touch_Direction;
		
		float 	Position_X				= ply.phy.position.world.x + ( input._touch.slash.position_Offset_X * (float)Combo_Direction );
		float	Position_Y				= ply.phy.position.world.y + ply.phy.collider.middle.y;
				
		Vector2 Range_Position			= new Vector2( Position_X, Position_Y );
		
			if(Position_Inside_Range( Touch_Position_World, Range_Position, MyExtension.Half( input._touch.slash.range ) ))
			{
				MyBehaviour.Set( ref ply.__state._slash.combo_Direction, Combo_Direction );
			
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// When the gun check passes, this stores the combo direction instead of turning the player,
	/// matching the slash combo.
	/// </summary>
	private bool Term__Touch__Gun_Shoot__Shoot__Combo(Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		if(common.Term__Gun_Shoot( Touch_Position_World, Input_Touch_Id ))
		{
		int		Touch_Direction				= input.Touch__Direction__Face( Touch_Position_World );
		
		int 	Combo_Direction				= ply.phy.direction * Touch_Direction;

				MyBehaviour.Set( ref ply.__state._gun_Shoot.combo_Direction, Combo_Direction );
				
			return true;
		}
		return false;
	}
}
