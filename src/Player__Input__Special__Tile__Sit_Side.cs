/*
 * Turns key and touch input into state changes while the player sits sideways on a tile, calling
 * the sit-side state object held in state.special.tile.sit_Side. _Update runs once per call and
 * tests a fixed series of blocks keyed on ply.state. From idle, the action key or a fresh touch
 * picks one action by priority; the later blocks handle follow-up input inside running actions
 * such as drinking, clapping, rock-paper-scissors, sneezing, slashing and shooting. Branches that
 * change state return at once, so each call applies at most one transition, while combo branches
 * only set a flag with True and fall through. The private Term__Touch__ helpers test a touch
 * against tile offsets or a range and may flip the player's facing before returning true.
 */
using UnityEngine;

public class Player__Input__Special__Tile__Sit_Side : MyBehaviour {
	public Manager							mag;		//V public IN_HIERARCHY
	public Player__Manager					ply;		//V public IN_HIERARCHY

	public Player__State					state;		//V public IN_HIERARCHY
	public Player__Input					input;		//V public IN_HIERARCHY
	public Player__Input__Common			common;		//V public IN_HIERARCHY
	public Player__Input__Special			special;	//V public IN_HIERARCHY
	public Player__Input__Special__Tile		tile;		//V public IN_HIERARCHY

//------

	public void _Update () {
		/*
			INPUT.Start						------------------------------------------------------------
		*/
		if (mag.character.state.term.special.sit_Side.Idle__Static(ply.state)) {
			// The order of these branches is the priority: eating a tile in front and jumping come
			// first, then the actions of the held item, then picking up with empty hands, and
			// plain Action is the fallback.
			if (mag.input.action.start) {
				// Eating needs the direction the player faces to be held, and Term__Eat__Tile__Key
				// is given the sit-side eat interact position to check.
				if (input.Term__Direction__Same__Keep() && state.common.Term__Eat__Tile__Key(mag.character.state.special.tile._sit.side.eat.interact.position)) {
					state.special.tile.sit_Side.Eat__Tile__Ready();
				}
				else if (input.Term__Direction__Keep() && state.special.tile.sit_Side.Term__Jump(ply.phy.direction)) {
					state.special.tile.sit_Side.Jump();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.smell_Flower)) {
					state.special.tile.sit_Side.Smell_Flower();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink)) {
					// With a drink in hand, a clink is tried first, then putting the drink down if
					// the facing direction is held; otherwise the drink is readied.
					if (state.common.Term__Drink__Clink__Sit(false)) {
						state.special.tile.sit_Side.Clink__Ready();
					}
					else if (input.Term__Direction__Same__Keep() && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position)) {
						state.special.tile.sit_Side.Action();
					}
					else state.special.tile.sit_Side.Drink__Ready();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.tissue)) {
					state.special.tile.sit_Side.Sneeze__Ready();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.blow_Bubble)) {
					state.special.tile.sit_Side.Blow_Bubble__Ready();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.whistle)) {
					state.special.tile.sit_Side.Whistle__Action();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash)) {
					state.special.tile.sit_Side.Slash__Ready();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot)) {
					state.special.tile.sit_Side.Gun_Shoot__Shoot();
				}
				else if (ply.Term__Handheld__Empty() && input.Term__Direction__Same__Keep()) {
					state.common.Drink__Handheld__Up__Key(mag.character.state.special.tile._sit.side.eat.interact.position);
					state.special.tile.sit_Side.Action();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.clapping)) {
					state.special.tile.sit_Side.Clapping__Action();
				}
				else if (ply.Term__Handheld__Action(_Dressing._handheld._action.rock_Paper_Scissors)) {
					state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static(false);
				}

				else state.special.tile.sit_Side.Action();
				// Returning here keeps the later blocks from reacting to the same press.
				return;
			}
			else if (input.Term__Touch()) {
				// Each touch is tried in turn, and the first one that leads to a transition
				// returns; a touch for which the start-position helper returns false is skipped.
				for (int i = 0; i < mag.input._touch.number; i++) {
					Vector2 pos_Touch_Start			= Vector2.zero;
					Vector2 pos_Touch_Start_World	= Vector2.zero;

					if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref pos_Touch_Start, ref pos_Touch_Start_World, i)) {
					//Player -------------
						Vector2 pos_Player	= new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);

					//Tile ---------------
						int id		= mag.tile.Origin_Id(pos_Player, _Tile.depth.front);
						// isDir says whether the seat under the player also allows facing the
						// other way, which lets a touch behind the player turn them.
						bool isDir	= Term__Tile__Direction_Change(id);

						// The id of the front-depth tile under the touch is what the eat and jump
						// tests check for food or seat interacts.
						Tile__Manager._Origin origin_Touch_Start	= mag.tile.Origin(pos_Touch_Start_World, _Tile.depth.front);

						if (Term__Touch__Eat__Tile(pos_Player, pos_Touch_Start_World, origin_Touch_Start.id, isDir)) {
							state.special.tile.sit_Side.Eat__Tile__Ready();
							return;
						}
						else if (Term__Touch__Jump(pos_Player, pos_Touch_Start_World, origin_Touch_Start.id, isDir)) {
							state.special.tile.sit_Side.Jump();
							return;
						}
						else if (common.Term__Touch__Clapping(pos_Touch_Start)) {
							state.special.tile.sit_Side.Clapping__Action();
							return;
						}
						else if (Term__Touch__Drink_Handheld_Down(pos_Player, pos_Touch_Start_World, isDir)) {
							state.special.tile.sit_Side.Action();
							return;
						}
						else if (common.Term__Touch__Tissue(pos_Touch_Start)) {
							state.special.tile.sit_Side.Sneeze__Ready();
							return;
						}
						else if (Term__Touch__Slash(pos_Touch_Start, isDir)) {
							state.special.tile.sit_Side.Slash__Ready();
							return;
						}
						else if (Term__Touch__Gun_Shoot(pos_Touch_Start, isDir, i)) {
							state.special.tile.sit_Side.Gun_Shoot__Shoot();
							return;
						}
						else if(ply.Term__Handheld__Empty()) {
							if (Term__Touch__Drink__Handheld__Up(pos_Player, pos_Touch_Start_World, isDir)) {
								state.special.tile.sit_Side.Action();
								return;
							}
							else if (Term__Touch__Action(pos_Player, pos_Touch_Start_World, isDir)) {
								state.special.tile.sit_Side.Action();
								return;
							}
							else if (input.Term__Touch__UI_Gameplay__Look(pos_Player, pos_Touch_Start_World)) {
								// Returning without a state change still consumes the touch, so
								// the touches after it are not tried.
								return;
							}
						}
					}
				}
			}
		}


//------ Input.Drink
		if (ply.state == mag.character.state._id.sit.side.action) {
			// While in the sit action state holding a drink, pressing up drinks and pressing
			// toward the facing side clinks when Term__Drink__Clink__Sit allows it; with no match
			// the code falls through.
			if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink)) {
				if (mag.input._up.start) {
					state.special.tile.sit_Side.Drink__Action();
					return;
				}
				else if (input.Term__Direction__Same__Start()) {
					if (state.common.Term__Drink__Clink__Sit(false)) {
						state.special.tile.sit_Side.Clink__Action();
						return;
					}
				}
			}
		}


//------
		// CLAPPING ------------
		if (ply.state == mag.character.state._id.sit.side.clapping.action) {
			if (mag.input.action.start) {
				// True sets the combo flag without returning, so both the key and a touch can
				// queue another clap in the same call.
				True(ref ply.__state._clapping.combo);
			}

			if (common.Term__Touchs__Clapping()) {
				True(ref ply.__state._clapping.combo);
			}
		}

		// Once clapping ends, a new press or clap touch starts it again.
		if (ply.state == mag.character.state._id.sit.side.clapping.end) {
			if (mag.input.action.start) {
				state.special.tile.sit_Side.Clapping__Action();
				return;
			}

			if (common.Term__Touchs__Clapping()) {
				state.special.tile.sit_Side.Clapping__Action();
				return;
			}
		}

//------ Input.Rock_Paper_Scissors
		if (mag.character.state.term.special.sit_Side.Rock_Paper_Scissors(ply.state)) {
			// In the ready states, releasing the action key goes back to idle; pressing forward,
			// up or down picks rock, paper or scissors, and only the first match applies.
			if (mag.character.state.term.special.sit_Side.Rock_Paper_Scissors__Ready(ply.state)) {
				if (!mag.input.action.keep) {
					state.special.tile.sit_Side.Idle(ply.phy.direction);
					return;
				}
				else if (input.Term__Direction__Same__Start()) {
					state.special.tile.sit_Side.Rock_Paper_Scissors__Rock();
					return;
				}
				else if (mag.input._up.start) {
					state.special.tile.sit_Side.Rock_Paper_Scissors__Paper();
					return;
				}
				else if (mag.input._down.start) {
					state.special.tile.sit_Side.Rock_Paper_Scissors__Scissors();
					return;
				}
			}

			// Holding the opposite direction moves the ready pose from static to animated, and
			// releasing it moves back; after a gesture, releasing that gesture's key calls
			// Rock_Paper_Scissors__Action_End.
			if (ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static && input.Term__Direction__Opposite__Keep()) {
				state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Animation();
				return;
			}
			else if (ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation && !input.Term__Direction__Opposite__Keep()) {
				state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static(true);
				return;
			}

			else if (ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.rock && !input.Term__Direction__Same__Keep()) 	{ Rock_Paper_Scissors__Action_End(); return; }
			else if (ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.paper && !mag.input._up.keep)				{ Rock_Paper_Scissors__Action_End(); return; }
			else if (ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.scissors && !mag.input._down.keep) 			{ Rock_Paper_Scissors__Action_End(); return; }
		}

//------
		if (mag.character.state.term.special.sit_Side.Smell_Flower(ply.state)) {
			// Smelling the flower lasts only while the action key is held.
			if (!mag.input.action.keep) {
				state.special.tile.sit_Side.Idle(ply.phy.direction);
				return;
			}
		}

		// In drink ready, releasing action returns to idle, up drinks, down puts the drink down at
		// the eat interact position, and pressing forward clinks when allowed.
		if (ply.state == mag.character.state._id.sit.side.drink.standard.ready) {
			if (!mag.input.action.keep) {
				state.special.tile.sit_Side.Idle(ply.phy.direction);
				return;
			}
			else if (mag.input._up.start) {
				state.special.tile.sit_Side.Drink__Action();
				return;
			}
			else if (mag.input._down.start && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position)) {
				state.special.tile.sit_Side.Action();
				return;
			}
			else if (input.Term__Direction__Same__Start()) {
				if (state.common.Term__Drink__Clink__Sit(false)) {
					state.special.tile.sit_Side.Clink__Action();
					return;
				}
			}
		}


		// Letting go of up ends the sip: back to drink ready if action is still held, otherwise
		// idle.
		if (ply.state == mag.character.state._id.sit.side.drink.standard.action && !mag.input._up.keep) {
			if (mag.input.action.keep) 	state.special.tile.sit_Side.Drink__Ready();
			else						state.special.tile.sit_Side.Idle(ply.phy.direction);
			return;
		}

//------
		if (mag.character.state.term.special.sit_Side.Sneeze__End__Control(ply.state)) {
			// Releasing action ends the sneeze at once; otherwise up and down are passed with
			// their target sneeze-end state ids to input.Term__Input_To_State, which decides
			// whether that ending is entered.
			if (!mag.input.action.keep) {
				state.special.tile.sit_Side.Idle(ply.phy.direction);
				return;
			}
			else if (input.Term__Input_To_State(mag.character.state._id.sit.side.sneeze.end.up, mag.input._up.start)) {
				state.special.tile.sit_Side.Sneeze__End__Up();
				return;
			}
			else if (input.Term__Input_To_State(mag.character.state._id.sit.side.sneeze.end.down, mag.input._down.start)) {
				state.special.tile.sit_Side.Sneeze__End__Down(true);
				return;
			}
		}

//------
		if (mag.character.state.term.special.sit_Side.Blow_Bubble__Action_And_End(ply.state)) {
			// The bubble action and its end last only while the action key is held.
			if (!mag.input.action.keep) {
				state.special.tile.sit_Side.Idle(ply.phy.direction);
				return;
			}
		}

//------
		if (ply.state == mag.character.state._id.sit.side.whistle.end) {
			// After a whistle ends, a new press whistles again.
			if (mag.input.action.start) {
				state.special.tile.sit_Side.Whistle__Action();
				return;
			}
		}

//------
		if (mag.character.state.term.special.sit_Side.Slash__Action(ply.state)) {
			if (mag.input.action.start) {
				// A key press queues another slash; touches below can also queue one.
				True(ref ply.__state._slash.combo);
			}

			if (input.Term__Touch()) {
				for (int i = 0; i < mag.input._touch.number; i++) {
					if (mag.input._touch._default[i].start) {
					//Touch -----------------------
						Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

					//Player -------------
						Vector2 pos_Player	= new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);

					//Tile ---------------
						int id		= mag.tile.Origin_Id(pos_Player, _Tile.depth.front);
						bool isDir	= Term__Tile__Direction_Change(id);

					//---------------------

						if (Term__Touch__Slash__Action__Combo(touch_Position_World, isDir)) {
							True(ref ply.__state._slash.combo);
							break;
						}
					}
				}
			}
		}

		// After a slash ends, a press or a touch inside the slash range starts a new slash, which
		// Term__Touch__Slash may turn toward.
		if (mag.character.state.term.special.sit_Side.Slash__End(ply.state)) {
			if (mag.input.action.start) {
				state.special.tile.sit_Side.Slash__Ready();
				return;
			}

			else if (input.Term__Touch()) {
				for (int i = 0; i < mag.input._touch.number; i++) {
					if (mag.input._touch._default[i].start) {
					//Touch -----------------------
						Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

					//Player -------------
						Vector2 pos_Player	= new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);

					//Tile ---------------
						int id		= mag.tile.Origin_Id(pos_Player, _Tile.depth.front);
						bool isDir	= Term__Tile__Direction_Change(id);

					//---------------------

						if (Term__Touch__Slash(touch_Position_World, isDir)) {
							state.special.tile.sit_Side.Slash__Ready();
							return;
						}
					}
				}
			}
		}

//------ GUN_SHOOT
		if (mag.character.state.term.special.sit_Side.Gun_Shoot__Shoot(ply.state)) {
			if (mag.input.action.start) {
				// A key press queues another shot; the touch loop below queues one for the first
				// touch that passes the gun test.
				True(ref ply.__state._gun_Shoot.combo);
			}

			if (input.Term__Touch()) {
				for (int i = 0; i < mag.input._touch.number; i++) {
					if (mag.input._touch._default[i].start) {
					//Touch -----------------------
						Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

					//Player -------------
						Vector2 pos_Player	= new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);

					//Tile ---------------
						int id		= mag.tile.Origin_Id(pos_Player, _Tile.depth.front);
						bool isDir	= Term__Tile__Direction_Change(id);

					//---------------------

						if (Term__Touch__Gun_Shoot__Shoot__Combo(touch_Position_World, isDir, i)) {
							True(ref ply.__state._gun_Shoot.combo);
							break;
						}
					}
				}
			}
		}

		// After shooting ends, a press or a touch that passes the gun test fires again.
		if (mag.character.state.term.special.sit_Side.Gun_Shoot__End(ply.state)) {
			if (mag.input.action.start) {
				state.special.tile.sit_Side.Gun_Shoot__Shoot();
				return;
			}

			else if (input.Term__Touch()) {
				for (int i = 0; i < mag.input._touch.number; i++) {
					if (mag.input._touch._default[i].start) {
					//Touch -----------------------
						Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

					//Player -------------
						Vector2 pos_Player	= new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);

					//Tile ---------------
						int id		= mag.tile.Origin_Id(pos_Player, _Tile.depth.front);
						bool isDir	= Term__Tile__Direction_Change(id);

					//---------------------

						if (Term__Touch__Gun_Shoot(touch_Position_World, isDir, i)) {
							state.special.tile.sit_Side.Gun_Shoot__Shoot();
							return;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Reports whether the tile has a sit interact on the side away from the facing: facing right
	/// checks sit.left, any other direction checks sit.right. Example: facing right on a tile with
	/// sit.left gives true, so a touch on the left can turn the player around.
	/// </summary>
	private bool Term__Tile__Direction_Change (int Tile_Id) {
		if (ply.phy.direction == right) {
			if (_Tile.tiles[Tile_Id].interacts[_Tile.interact.sit.left]) {
				return true;
			}
		}

		else if (_Tile.tiles[Tile_Id].interacts[_Tile.interact.sit.right]) {
			return true;
		}

		return false;
	}

//====== => ROCK_PAPER_SCISSORS
	private void Rock_Paper_Scissors__Action_End () {
		// Releasing action after a gesture goes to idle; still holding it returns to the static
		// ready pose.
		if (!mag.input.action.keep) {
			state.special.tile.sit_Side.Idle(ply.phy.direction);
		}

		else state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static(false);
	}

	/// <summary>
	/// A touch on the facing side passes as is; a touch on the other side passes only when the seat
	/// allows turning, and then the facing is flipped here as a side effect. Example: facing right,
	/// touching left with Is_Direction_Change true flips the player to face left and returns true.
	/// </summary>
	private bool Term__Touch__Direction (Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change) {
		int dir = input.Touch__Direction__Face(Player_Position, Touch_Position);

		//Same Direction
		if (dir == positive) return true;
		//Opposite Direction
		else if (Is_Direction_Change) {
			ply.Direction_Opposite();
			return true;
		}

		return false;
	}

	/// <summary>
	/// Same test as the overload above, but the side is judged from the touch world position alone.
	/// </summary>
	private bool Term__Touch__Direction (Vector2 Touch_Position_World, bool Is_Direction_Change) {
		int dir = input.Touch__Direction__Face(Touch_Position_World);

		//Same Direction
		if (dir == positive) return true;
		//Opposite Direction
		else if (Is_Direction_Change) {
			ply.Direction_Opposite();
			return true;
		}

		return false;
	}

//------ Eat.Tile
	private bool Term__Touch__Eat__Tile(Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id, bool Is_Direction_Change) {
	//Tile ---------------
		if (_Tile.tiles[Touch_Tile_Id].interacts[_Tile.interact.food] && Touch_Position.y == Player_Position.y + 1) {
			if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1) {
				int dir = input.Touch__Direction__Face(Player_Position, Touch_Position);

				//Same Direction
				if (dir == positive) {
					if (state.common.Term__Eat__Tile__Touch(Touch_Position)) {
						return true;
					}
				}
				//Opposite Direction
				else if (Is_Direction_Change) {
					// The facing is flipped only after the eat check passes, so a failed touch
					// leaves the player turned as before.
					if (state.common.Term__Eat__Tile__Touch(Touch_Position)) {
						ply.Direction_Opposite();
						return true;
					}
				}
			}
		}

		return false;
	}

//------ Jump
	private bool Term__Touch__Jump(Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id, bool Is_Direction_Change) {
	//Tile ---------------
		if (mag.tile.term.Interact__Sit__All(Touch_Tile_Id) || mag.tile.term.Interact__Defecate__All(Touch_Tile_Id)) {
			if (Touch_Position.y == Player_Position.y) {
				if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1) {
				//1. Same Direction				
					int dir = input.Touch__Direction__Face(Player_Position, Touch_Position);

					if (dir == positive) {
						if (state.special.tile.sit_Side.Term__Jump(ply.phy.direction)) {
							return true;
						}
					}
				//2. Opposite Direction
					else if (Is_Direction_Change) {
						// The jump test is given the opposite of the current facing before the
						// flip, so it checks the direction the player is about to face.
						if (state.special.tile.sit_Side.Term__Jump(MyExtension.Opposite(ply.phy.direction))) {
							ply.Direction_Opposite();
							return true;
						}
					}
				}
			}
		}

		return false;
	}

//------ Drink.Handheld.Down
	private bool Term__Touch__Drink_Handheld_Down(Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change) {
		// Uses the same cell as eating, one row up and one column to the side, but needs a drink
		// in hand.
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink)) {
			if (Touch_Position.y == Player_Position.y + 1) {
				if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1) {
					int dir = input.Touch__Direction__Face(Player_Position, Touch_Position);

					//Same Direction
					if (dir == positive) {
						if (state.common.Drink__Handheld__Down__Touch(Touch_Position)) {
							return true;
						}
					}
					//Opposite Direction
					else if (Is_Direction_Change) {
						if (state.common.Drink__Handheld__Down__Touch(Touch_Position)) {
							ply.Direction_Opposite();
							return true;
						}
					}
				}
			}
		}

		return false;
	}

//------ Slash
	private bool Term__Touch__Slash (Vector2 Touch_Position_World, bool Is_Direction_Change) {
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash)) {
		//1. Range
			int 		dir				= input.Touch__Direction__Face(Touch_Position_World);

			// The range centre lies position_Offset_X from the player, scaled by the facing and by
			// the side the touch is on, at the height of the collider middle;
			// Position_Inside_Range is asked with half the slash range around it.
			float		touchPos_World_X= ply.phy.position.world.x + input._touch.slash.position_Offset_X * ply.phy.direction * dir;
			float		touchPos_World_Y= ply.phy.position.world.y + ply.phy.collider.middle.y;
			Vector2		touchPos_World	= new Vector2(touchPos_World_X,touchPos_World_Y);

			if (Position_Inside_Range(Touch_Position_World, touchPos_World, input._touch.slash.range.Half())) {
			//Same Direction
				if (dir == positive) {
					return true;
				}
				//Opposite Direction
				else if (Is_Direction_Change) {
					ply.Direction_Opposite();
					return true;
				}
			}
		}

		return false;
	}

//------ Gun_Shoot
	private bool Term__Touch__Gun_Shoot (Vector2 Touch_Position_World, bool Is_Direction_Change, int Input_Touch_Id) {
		// Because of the short-circuit, the facing can only flip when the shared gun test has
		// passed for this touch index.
		return common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id) && Term__Touch__Direction(Touch_Position_World, Is_Direction_Change);
	}

//------ Drink.Handheld.Up
	private bool Term__Touch__Drink__Handheld__Up(Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change) {
		// The touched cell must be one row up and one column to the side; the caller runs this
		// only with empty hands.
		if (Touch_Position.y == Player_Position.y + 1) {
			if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1) {
				int dir = input.Touch__Direction__Face(Player_Position, Touch_Position);

				//Same Direction
				if (dir == positive) {
					if (state.common.Drink__Handheld__Up(Touch_Position)) {
						return true;
					}
				}
				//Opposite Direction
				else if (Is_Direction_Change) {
					if (state.common.Drink__Handheld__Up(Touch_Position)) {
						ply.Direction_Opposite();
						return true;
					}
				}
			}
		}

		return false;
	}

//------ Action
	private bool Term__Touch__Action(Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change) {
		// Accepts a touch in the same row or one row up, in an adjacent column, and leaves the
		// side and turn decision to Term__Touch__Direction.
		if (Touch_Position.y == Player_Position.y || Touch_Position.y == Player_Position.y + 1) {
			if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1) {
				return Term__Touch__Direction(Player_Position, Touch_Position, Is_Direction_Change);
			}
		}

		return false;
	}

//------ Slash.Action.Combo
	private bool Term__Touch__Slash__Action__Combo(Vector2 Touch_Position_World, bool Is_Direction_Change) {
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash)) {
		//1. Range
			int		dir					= input.Touch__Direction__Face(Touch_Position_World);
			// combo_Direction is the facing scaled by the touch side; it is stored so the next
			// slash follows the touch, and unlike Term__Touch__Slash the facing is never flipped
			// here.
			int		combo_Direction		= ply.phy.direction * dir;

			float	touchPos_World_X	= ply.phy.position.world.x + input._touch.slash.position_Offset_X * combo_Direction;
			float	touchPos_World_Y	= ply.phy.position.world.y + ply.phy.collider.middle.y;

			Vector2	touchPos_World		= new Vector2(touchPos_World_X,touchPos_World_Y);

			if (Position_Inside_Range(Touch_Position_World, touchPos_World, input._touch.slash.range.Half())) {
			//Same Direction
				if (dir == positive) {
					Set(ref ply.__state._slash.combo_Direction, combo_Direction);
					return true;
				}
				//Opposite Direction
				else if (Is_Direction_Change) {
					Set(ref ply.__state._slash.combo_Direction, combo_Direction);
					return true;
				}
			}
		}

		return false;
	}

//------ Gun_Shoot.Shoot.Combo
	private bool Term__Touch__Gun_Shoot__Shoot__Combo(Vector2 Touch_Position_World, bool Is_Direction_Change, int Input_Touch_Id) {
		// Same as the slash combo but without a range test: the shared gun test decides whether
		// the touch counts, then the combo direction is stored without turning.
		if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id)) {
			int		dir					= input.Touch__Direction__Face(Touch_Position_World);
			int		combo_Direction		= ply.phy.direction * dir;

		//Same Direction
			if (dir == positive) {
				Set(ref ply.__state._gun_Shoot.combo_Direction, combo_Direction);
				return true;
			}
			//Opposite Direction
			else if (Is_Direction_Change) {
				Set(ref ply.__state._gun_Shoot.combo_Direction, combo_Direction);
				return true;
			}
		}

		return false;
	}
}
