/*
 * Keeps the list of guest characters and a screen-edge cursor for each, builds both from prefabs,
 * destroys them on removal, and finds guests by their name string for each incoming change. Init
 * must run first, because it caches the half-screen values that Refresh uses to place a cursor on
 * the screen border when a guest is outside the camera view. Each _Update pass runs only in
 * multiplay mode. It updates every guest and then either draws it at its camera position, or hides
 * it and points its cursor along the shorter horizontal way around the wrapping world. Setter
 * methods keyed by user name apply position, state, riding, dressing and account changes.
 * Position, direction and speed are dropped for a guest whose hand-in-hand chain leads to the
 * local player, and Hit_Shoot tests a projectile step against each guest's collider.
 */
using System.Collections.Generic;
using UnityEngine;
using static MyExtension;

/// <summary>
/// A guest's index in guests is the Id passed to most methods here; removing a guest shifts every
/// later guest down by one index.
/// </summary>
public class Guest__Manager : MyBehaviour {
	//-------------------------------------------------> Initial
	[Header("Essential")]
	public Manager        mag;
	/// <summary>
	/// Must carry a Guest__Main component, which Add_ reads with GetComponent right after
	/// instantiating.
	/// </summary>
	public GameObject     guest_Prefab;
	/// <summary>
	/// Must carry a Guest__Cursor component, read the same way.
	/// </summary>
	public GameObject     cursor_Prefab;
	/// <summary>
	/// Parent object for every cursor instance, kept apart from the guests, which go under
	/// mag.objects.root.
	/// </summary>
	public GameObject     cursors_Root;
	/// <summary>
	/// Not serialized, so it starts empty each run; lookups by name return the first match, so with
	/// a duplicate name only the earlier guest is reached.
	/// </summary>
	[System.NonSerialized]
	public List<Guest__Main> guests = new List<Guest__Main>();

	/// <summary>
	/// Screen-border geometry filled by Init and shared by all cursors.
	/// </summary>
	public Cursor cursor = new Cursor();
	
	public class Cursor {
		/// <summary>
		/// Direction from the screen centre to the top-right corner, as given by AngleToward;
		/// Refresh uses it to choose between a side edge and the top or bottom edge.
		/// </summary>
		public float          angle_Corner;
		/// <summary>
		/// Half the screen size, which is the offset from centre to corner; a 1280 by 720 screen
		/// gives (640, 360).
		/// </summary>
		public Vector2        position_Corner;
		/// <summary>
		/// Half width plus half height, 1000 for that screen; Refresh spreads each 90-degree
		/// quarter linearly along this length of border.
		/// </summary>
		public float          distance_Quarter;
		public Position_Offset position_Offset = new Position_Offset();

		public class Position_Offset {
			/// <summary>
			/// Inset that keeps the cursor this far inside the screen border.
			/// </summary>
			public readonly float cursor = 2.75f;
			public Distance       distance = new Distance();

			public class Distance {
				/// <summary>
				/// Offset of the distance label from the cursor: x is used on the left and right
				/// edges, y on the top and bottom.
				/// </summary>
				public readonly float x = 4.5f;
				public readonly float y = 4f;
			}

		}
	}
	
	/// <summary>
	/// Must run before the first Refresh of an off-screen guest, because the quarter math reads all
	/// three values; _Screen is read only here, so a later size change needs another call.
	/// </summary>
	public void Init() {
		Set( ref cursor.position_Corner, Half( new Vector2( _Screen.width, _Screen.height ) ) );
		Set( ref cursor.distance_Quarter, cursor.position_Corner.x + cursor.position_Corner.y );
		cursor.angle_Corner = AngleToward( Vector2.zero, cursor.position_Corner );
	}

	public void _Update() {
		// Nothing is updated or drawn outside multiplay mode; each guest updates before Refresh,
		// so it is drawn at this frame's position.
		if ( mag.multi.Term_Multiplay_Mode() ) {
			if ( Term_Have_Guest() ) {
				for ( int a = 0; a < guests.Count; a++ ) {
					guests[ a ]._Update();
					Refresh( a );
				}
			}
		}
	}
	//-------------------------------------------------> Add
	public void Add( string User, int X, int Y, int Direction, int State, int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id, string Dressing ) {
		// Integer coordinates become the spawn position; Add_ hands back the list index of the new
		// guest through id.
		Vector2 position = new Vector2( X, Y );
		int     id       = 0;
		Add_( ref id, User, position, Direction, State, Kind_Id, Object_Id, Parent_Name, Parent_Id, Dressing );

		// In client mode within a world, an account request for the new guest goes out through
		// client_Transfer, keyed by the name Add_ has just stored.
		if ( mag.multi.Term_Client_Mode() == true && mag.multi.Term_Multiplay_World() == true ) {
			mag.multi.world.client_Transfer.Guest__Account__Request( guests[ id ].name );
		}
	}

	/// <summary>
	/// Builds the guest and its cursor, appends the guest to guests, wires the shared manager into
	/// it, and initialises it last.
	/// </summary>
	private void Add_( ref int Id, string User, Vector2 Position, int Direction, int State, int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id, string Dressing ) {
		GameObject obj = Instantiate( guest_Prefab ) as GameObject;
		obj.name = "Guest";
		Parent( obj, mag.objects.root );
		ObjReset( obj );
		GameObject cursor_Obj = Instantiate( cursor_Prefab ) as GameObject;
		cursor_Obj.name = "Cursor";
		Parent( cursor_Obj, cursors_Root );
		ObjReset( cursor_Obj );

		// If the prefab had no Guest__Main, GetComponent would give null here and every line below
		// would fail on it.
		guests.Add( obj.GetComponent< Guest__Main >() );
		// Id becomes the index of the entry just appended; the caller reads it back through the
		// ref.
		Set( ref Id, Last( guests.Count ) );

		// Every physics, state, sprite, effect and sound sub-object gets the same manager
		// reference before Init runs below.
		guests[ Id ].mag                                                       = mag;
		guests[ Id ].physics                                                   .mag = mag;
		guests[ Id ]._state                                                    .mag = mag;
		guests[ Id ]._state.common                                             .mag = mag;
		guests[ Id ]._state.standard.ground._static                            .mag = mag;
		guests[ Id ]._state.standard.ground._static.squat                      .mag = mag;
		guests[ Id ]._state.standard.ground.@dynamic                            .mag = mag;
		guests[ Id ]._state.standard.interact                                  .mag = mag;
		guests[ Id ]._state.standard.air                                       .mag = mag;
		guests[ Id ]._state.standard.action.hand                               .mag = mag;
		guests[ Id ]._state.standard.action.hand.hand_In_Hand                  .mag = mag;
		guests[ Id ]._state.standard.action.handheld                           .mag = mag;
		guests[ Id ]._state.standard.action.objects                            .mag = mag;
		guests[ Id ]._state.special.tile                                       .mag = mag;
		guests[ Id ]._state.special.tile.sit_Side                              .mag = mag;
		guests[ Id ]._state.special.tile.sit_Front                             .mag = mag;
		guests[ Id ]._state.special.tile.kneel                                 .mag = mag;
		guests[ Id ]._state.special.tile.instrument                            .mag = mag;
		guests[ Id ]._state.special.objects.animal                             .mag = mag;
		guests[ Id ]._state.special.objects.animal.horse                       .mag = mag;
		guests[ Id ]._state.special.objects.vehicle                            .mag = mag;
		guests[ Id ]._state.special.objects.vehicle.bicycle                    .mag = mag;
		guests[ Id ]._state.special.objects.vehicle.motorcycle                 .mag = mag;
		guests[ Id ]._state.special.objects.vehicle.car                        .mag = mag;
		guests[ Id ]._state.special.handheld                                   .mag = mag;
		guests[ Id ].sprite                                                    .mag = mag;
		guests[ Id ].effect                                                    .mag = mag;
		guests[ Id ].sound                                                     .mag = mag;
		// The cursor object and its Guest__Cursor component are kept on the guest, so Refresh and
		// the Refresh_Cursor_Distance_ methods can reach them by guest index.
		guests[ Id ].cursor_Obj                                                = cursor_Obj;
		guests[ Id ].cursor                                                    = cursor_Obj.GetComponent< Guest__Cursor >();
		// The cursor starts hidden; Refresh shows it only while the guest is off screen.
		False( guests[ Id ].cursor_Obj );

		// The name is stored before Init, and every lookup by user goes through this field.
		Set( ref guests[ Id ].name, User );
		guests[ Id ].Init( Id, Position, Direction, State, Kind_Id, Object_Id, Parent_Name, Parent_Id, Dressing );
	}

	/// <summary>
	/// Spawns a guest that copies the local player's position (truncated to whole numbers),
	/// direction, state and dressing, with an empty name and -1 for the kind, object and parent
	/// ids.
	/// </summary>
	public void Add_Debug() {
		string User     = string.Empty;
		string Dressing = _Dressing.Id_To_String( mag.player.dressing_Id );
		Add( User, (int) mag.player.phy.position.world.x, (int) mag.player.phy.position.world.y, mag.player.phy.direction, mag.player.state, -1, -1, string.Empty, -1, Dressing );
	}
	//-------------------------------------------------> Remove
	public void Remove( string User ) {
		// An unknown name does nothing.
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Remove( id );
		}
	}

	private void Remove( int Id ) {
		// The leaving message is raised with the index while the guest is still in the list.
		mag.ui.gameplay.message.Have_Left( Id );

		// Any object the guest was carrying is set down before the guest object is destroyed,
		// because the guest's position and collider are read for the placement.
		Remove_Objects_Check( Id );
		Destroy( guests[ Id ].cursor_Obj );
		Destroy( guests[ Id ].gameObject );

		// Both branches take out index Id, so every guest after it moves down one index and ids
		// held elsewhere for those guests change.
		if ( guests.Count <= 1 ) {
			guests.Clear();
		} else {
			guests.RemoveAt( Id );
		}
	}

	/// <summary>
	/// Tears down every guest the way Remove does, but without the leaving message, and empties the
	/// list only after the loop so indices stay valid while iterating.
	/// </summary>
	public void Clear() {
		if ( Term_Have_Guest() ) {
			for ( int a = 0; a < guests.Count; a++ ) {
				Remove_Objects_Check( a );
				Destroy( guests[ a ].cursor_Obj );
				Destroy( guests[ a ].gameObject );
			}

			guests.Clear();
		}
	}

	/// <summary>
	/// Only a guest whose kind_Id is 0 or more holds an object; if no object of that kind has this
	/// parent, nothing is dropped.
	/// </summary>
	private void Remove_Objects_Check( int Id ) {
		if ( guests[ Id ].objects.kind_Id >= 0 ) {
			int object_Id = mag.objects.Object_Id__By__Kind_Parent( guests[ Id ].objects.kind_Id, guests[ Id ].objects.parent_Name, guests[ Id ].objects.parent_Id );
			if ( object_Id >= 0 ) {
				// The offset lines up the object's half width with the guest's: a guest 20 wide
				// holding an object 12 wide gives 10 - 6 = 4, which is passed to Position_Offset
				// with the guest's physics.
				float   offset = Half( guests[ Id ].phy.collider._size.width ) - Half( mag.objects.kinds[ guests[ Id ].objects.kind_Id ].objects[ object_Id ].phy.collider._size.width );
				Vector2 position = mag.physics.Position_Offset( guests[ Id ].phy, new Vector2( offset, 0f ) );
				// The object is put down at that point, facing the guest's direction.
				mag.objects.Pick_Down( guests[ Id ].objects.kind_Id, guests[ Id ].objects.parent_Name, guests[ Id ].objects.parent_Id, position, guests[ Id ].phy.direction );
			}
		}
	}
	//-------------------------------------------------> Enable
	public void Enable( bool _Enable = true ) {
		// Only the guest objects are switched; cursors keep their current active state.
		if ( Term_Have_Guest() ) {
			for ( int a = 0; a < mag.guest.guests.Count; a++ ) {
				Active( mag.guest.guests[ a ].gameObject, _Enable );
			}
		}
	}
	//-------------------------------------------------> Refresh
	public void Refresh( int Id ) {
		// Read before any change, so the branch below can tell when a guest has just come back
		// into view.
		bool    prev_Display = guests[ Id ].gameObject.active;
		Vector2 position     = Vector2.zero;
		// Term__Display decides visibility and writes the point to draw at into position.
		if ( mag.camera.Term__Display( guests[ Id ].phy.position.world, ref position, 1 ) ) {
			True( guests[ Id ].gameObject );
			PosSet( guests[ Id ].gameObject, position );
			False( guests[ Id ].cursor_Obj );

			// Image root, hat, name and cursor are applied again only on the frame the guest
			// becomes visible.
			if ( prev_Display == false ) {
				Active( guests[ Id ].image.root, mag.character._images[ guests[ Id ].image_State ].enable );
				mag.character.sprite.part.Hat_Trilinear_Active( ref guests[ Id ].image.head, guests[ Id ].dressing_Id, ref guests[ Id ]._sprite.hat_Trilinear.alpha );
				guests[ Id ].Name_Refresh();
				guests[ Id ].Cursor_Refresh();
			}
		} else {
			// Off screen, the guest is hidden and its cursor is placed on the screen border
			// pointing at it, with the distance in tiles beside it.
			False( guests[ Id ].gameObject );

			//Cursor Pos
			float range_Forward  = 0f;
			// range_Forward is the gap from the player to the guest going left, and range_Backward
			// the gap going right; the world width from TPS lets one of them wrap around.
			float range_Backward = 0f;
			// With a width of 1000, the player at 100 and the guest at 900, backward is 800 and
			// forward is 100 + 100 = 200.
			if ( guests[ Id ].phy.position.world.x >= mag.player.phy.position.world.x ) {
				float front_Player = mag.player.phy.position.world.x;
				float back_Guest   = TPS(mag.tile.world_Size.width) - guests[ Id ].phy.position.world.x;
				Set( ref range_Forward, front_Player + back_Guest );

				Set( ref range_Backward, guests[ Id ].phy.position.world.x - mag.player.phy.position.world.x );
			} else {
				Set( ref range_Forward, mag.player.phy.position.world.x - guests[ Id ].phy.position.world.x );

				float front_Guest = guests[ Id ].phy.position.world.x;
				float back_Player = TPS(mag.tile.world_Size.width) - mag.player.phy.position.world.x;
				Set( ref range_Backward, front_Guest + back_Player );
			}


			Vector2 Guest_Position_World = Vector2.zero;
			// This works out to the guest's own y.
			float   Guest_Position_Y     = mag.player.phy.position.world.y + ( guests[ Id ].phy.position.world.y - mag.player.phy.position.world.y );
			// The shorter gap wins; in the example forward is 200, so the guest is treated as
			// lying at 100 - 200 = -100, to the left of the player.
			if ( range_Backward <= range_Forward ) {
				Set( ref Guest_Position_World, new Vector2( mag.player.phy.position.world.x + range_Backward, Guest_Position_Y ) );
			} else {
				Set( ref Guest_Position_World, new Vector2( mag.player.phy.position.world.x - range_Forward, Guest_Position_Y ) );
			}

			float angle = AngleToward( mag.player.phy.position.world, Guest_Position_World );
			// The quarter branches below split the angle at 90, 180 and 270, and the last branch
			// takes anything above 270.
			AnglePositive( ref angle );

			// A guest in a hidden-invisible state does not have its cursor shown or turned, but
			// its position below is still computed.
			if ( mag.character.state.term.special.Hide__Invisible( guests[ Id ].state ) == false ) {
				True( guests[ Id ].cursor_Obj );
				AngleSet( guests[ Id ].cursor.cursor_Obj, angle );
			}

			float range_X = 0f;
			float range_Y = 0f;


				//Qurter I
			if ( angle <= 90f ) {
				// The quarter's 90 degrees map linearly onto distance_Quarter of border: with 1000
				// and an angle of 18, angle_Toward is 200. Up to angle_Corner the cursor sits on
				// the right edge at x 640 - 2.75 = 637.25, y 200; past it, the cursor sits on the
				// top edge at x = 1000 - angle_Toward.
				float angle_Toward = cursor.distance_Quarter * ( angle / 90f );
				if ( angle <= cursor.angle_Corner ) {
					Set( ref range_X, cursor.position_Corner.x - cursor.position_Offset.cursor );
					Set( ref range_Y, angle_Toward );
					Refresh_Cursor_Distance_Right( Id );
				} else {
					Set( ref range_X, cursor.distance_Quarter - angle_Toward );
					Set( ref range_Y, cursor.position_Corner.y - cursor.position_Offset.cursor );
					Refresh_Cursor_Distance_Top( Id );
				}
			} //Quarter II
			else if ( 90f < angle && angle <= 180f ) {
				// Quarter II starts from straight up. It runs leftward along the top edge until
				// 180 - angle_Corner, then down the left edge.
				float angle_Toward = cursor.distance_Quarter * ( ( angle - 90f ) / 90f );
				if ( angle <= 180f - cursor.angle_Corner ) {
					Set( ref range_X, Opposite( angle_Toward ) );
					Set( ref range_Y, cursor.position_Corner.y - cursor.position_Offset.cursor );
					Refresh_Cursor_Distance_Top( Id );
				} else {
					Set( ref range_X, Opposite( cursor.position_Corner.x ) + cursor.position_Offset.cursor );
					Set( ref range_Y, cursor.distance_Quarter - angle_Toward );
					Refresh_Cursor_Distance_Left( Id );
				}
			} //Quater III
			else if ( 180f < angle && angle <= 270f ) {
				// Quarter III runs down the left edge from centre height, then along the bottom
				// edge back toward the centre.
				float angle_Toward = cursor.distance_Quarter * ( ( angle - 180f ) / 90f );
				if ( angle <= 180f + cursor.angle_Corner ) {
					Set( ref range_X, Opposite( cursor.position_Corner.x ) + cursor.position_Offset.cursor );
					Set( ref range_Y, Opposite( angle_Toward ) );
					Refresh_Cursor_Distance_Left( Id );
				} else {
					Set( ref range_X, Opposite( cursor.distance_Quarter - angle_Toward ) );
					Set( ref range_Y, Opposite( cursor.position_Corner.y ) + cursor.position_Offset.cursor );
					Refresh_Cursor_Distance_Bottom( Id );
				}
			} //Quarter IV
			else {
				// Quarter IV runs along the bottom edge from the centre rightward, then up the
				// right edge to centre height.
				float angle_Toward = cursor.distance_Quarter * ( ( angle - 270f ) / 90f );
				if ( angle <= 360f - cursor.angle_Corner ) {
					Set( ref range_X, angle_Toward );
					Set( ref range_Y, Opposite( cursor.position_Corner.y ) + cursor.position_Offset.cursor );
					Refresh_Cursor_Distance_Bottom( Id );
				} else {
					Set( ref range_X, cursor.position_Corner.x - cursor.position_Offset.cursor );
					Set( ref range_Y, Opposite( cursor.distance_Quarter - angle_Toward ) );
					Refresh_Cursor_Distance_Right( Id );
				}
			}

			// range_X and range_Y are measured from the screen centre, in the same units as
			// position_Corner.
			PosSet( guests[ Id ].cursor_Obj, range_X, range_Y );

			// Straight-line distance to the wrapped guest position, divided by the tile pixel size
			// and truncated; 200 pixels with a pixel size of 16 shows 12.
			int distacne = (int)( Vector2.Distance( mag.player.phy.position.world,Guest_Position_World ) / _Tile.pixel_Size );
			Label_Text( ref guests[ Id ].cursor.distance_Label, distacne.ToString() );
		}
	}

	/// <summary>
	/// Forwards to each guest's sprite, only in multiplay mode.
	/// </summary>
	public void Handheld_Trilinear_Refresh() {
		if ( mag.multi.Term_Multiplay_Mode() ) {
			if ( Term_Have_Guest() ) {
				for ( int a = 0; a < guests.Count; a++ ) {
					guests[ a ].sprite.Handheld_Trilinear_Refresh();
				}
			}
		}
	}

	/// <summary>
	/// On the top edge the label hangs below the cursor, pinned by its top; the bottom, left and
	/// right versions mirror this, so the label always lies toward the inside of the screen.
	/// </summary>
	private void Refresh_Cursor_Distance_Top( int Id ) {
		guests[ Id ].cursor.distance_Label.pivot =  UIWidget.Pivot.Top;
		PosSet( guests[ Id ].cursor.distance_Obj, 0, Opposite( cursor.position_Offset.distance.y ) );
	}

	private void Refresh_Cursor_Distance_Bottom( int Id ) {
		guests[ Id ].cursor.distance_Label.pivot =  UIWidget.Pivot.Bottom;
		PosSet( guests[ Id ].cursor.distance_Obj, 0, cursor.position_Offset.distance.y );
	}

	private void Refresh_Cursor_Distance_Left( int Id ) {
		guests[ Id ].cursor.distance_Label.pivot =  UIWidget.Pivot.Left;
		PosSet( guests[ Id ].cursor.distance_Obj, cursor.position_Offset.distance.x, 0 );
	}

	private void Refresh_Cursor_Distance_Right( int Id ) {
		guests[ Id ].cursor.distance_Label.pivot =  UIWidget.Pivot.Right;
		PosSet( guests[ Id ].cursor.distance_Obj, Opposite( cursor.position_Offset.distance.x ), 0 );
	}
	//-------------------------------------------------> State
	public void State__Slap_Bear__1( int Guest_Id, int Step ) {
		// Step 1 plays the first part; any other step plays the second.
		if ( Term_Have_Guest( Guest_Id ) ) {
			if ( Step == 1 ) {
				guests[ Guest_Id ]._state.standard.ground._static.Slap_Bear__1__1();
			} else {
				guests[ Guest_Id ]._state.standard.ground._static.Slap_Bear__1__2();
			}
		}
	}

	/// <summary>
	/// Fills the named guest's account with the login flag, the id, the registration date parsed
	/// from a MySQL date string into an array, the portrait parsed from its string form, and the
	/// introduction.
	/// </summary>
	public void Account__Common( string User, bool Is_Logined, string Elvito_Id, string Date_Register, string Portrait, string Introduce ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Active( ref guests[ id ].account.is_Logined, Is_Logined );
			Set( ref guests[ id ].account.elvito_Id, Elvito_Id );
			guests[ id ].account.date_Register = new int[ mag.account._dateTime._id.number ];
//Reset
			guests[ id ].account.date_Register = mag.account.DateTime__MySql_To_Array( Date_Register );
			guests[ id ].account.portrait      = new int[ _Portrait._type.number ];
//Reset
			guests[ id ].account.portrait = _Portrait.String_To_Id( Portrait );
			Set( ref guests[ id ].account.introduce, Introduce );
		}
	}

	/// <summary>
	/// Name_Refresh follows the store, so it reads the new user name.
	/// </summary>
	public void Account__User_Name( string User, string User_Name ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Set( ref guests[ id ].account.user_Name, User_Name );
			guests[ id ].Name_Refresh();
		}
	}

	public void Account__Gender( string User, int Gender ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Set( ref guests[ id ].account.gender, Gender );
		}
	}

	public void Account__Birthday_Day( string User, int Birthday_Day ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Set( ref guests[ id ].account.birthday.day, Birthday_Day );
		}
	}

	public void Account__Birthday_Month( string User, int Birthday_Month ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Set( ref guests[ id ].account.birthday.month, Birthday_Month );
		}
	}

	public void Account__Birthday_Year( string User, int Birthday_Year ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Set( ref guests[ id ].account.birthday.year, Birthday_Year );
		}
	}

	/// <summary>
	/// A false result means incoming position, direction and speed for this guest are ignored; that
	/// happens only when the hand-in-hand chain leads to the local player.
	/// </summary>
	private bool Term__Update( int Id ) {
		if ( Term__Update__Hand_In_Hand( Id ) ) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Both sides must be holding hands: the guest in the passive role and the local player in
	/// front.
	/// </summary>
	private bool Term__Update__Hand_In_Hand( int Id ) {
		if ( mag.character.state.term.standard.action.Hand_In_Hand__Passive( guests[ Id ].state )
		     && mag.character.state.term.standard.action.Hand_In_Hand__Front( mag.player.state ) ) {
			string front = string.Empty;
			Update__Hand_In_Hand__User_Front( ref front, Id );
			if ( front == mag.player.Network_Name() ) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Follows front links from guest to guest until one names the local player, which is then
	/// written to User_Front. An empty link or a name that matches no guest ends the walk and
	/// leaves User_Front unchanged. For example, if guest B's front is guest A and A's front is the
	/// player, B resolves to the player.
	/// </summary>
	private void Update__Hand_In_Hand__User_Front( ref string User_Front, int Id ) {
		string value = guests[ Id ].__state._hand_In_Hand.user.front;
		if ( value != string.Empty ) {
			if ( value == mag.player.Network_Name() ) {
				Set( ref User_Front, value );
			} else {
				int i = 0;
				if ( Term_Have_Guest( ref i, value ) ) {
					Update__Hand_In_Hand__User_Front( ref User_Front, i );
				}
			}
		}
	}

	/// <summary>
	/// The position, direction and speed setters are gated by Term__Update; the root, state and
	/// sound setters below are not.
	/// </summary>
	public void Position_X( string User, float Position_X ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && Term__Update( id ) ) {
			PosSetX( ref guests[ id ].phy.position.world, Position_X );
		}
	}

	public void Position_Y( string User, float Position_Y ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && Term__Update( id ) ) {
			PosSetY( ref guests[ id ].phy.position.world, Position_Y );
		}
	}

	public void Direction( string User, int Direction ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && Term__Update( id ) ) {
			guests[ id ].Direction( Direction );
		}
	}

	public void Speed_X( string User, float Speed_X ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && Term__Update( id ) ) {
			Set( ref guests[ id ].phy.speed.x, Speed_X );
		}
	}

	public void Speed_Y( string User, float Speed_Y ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && Term__Update( id ) ) {
			Set( ref guests[ id ].phy.speed.y, Speed_Y );
		}
	}

	public void Root_Position_Y( string User, float Position_Y ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ].Root_Position_Y( Position_Y );
		}
	}

	public void Root_Angle( string User, float Angle ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ].Root_Angle( Angle );
		}
	}

	public void State_To( string User, int State ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.To( State, false );
		}
	}

	public void Shy( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.common.Shy();
		}
	}

	public void Stun( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.standard.ground._static.Stun();
		}
	}

	/// <summary>
	/// Requires valid kind and object ids according to mag.objects.
	/// </summary>
	public void State__Pick_Up( string User, int Kind_Id, int Object_Id, int Pick_Id ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && Term_Guest_Kind_Object_Id( id, Kind_Id, Object_Id ) ) {
			guests[ id ]._state.standard.ground._static.Pick_Objects_Up_( Kind_Id, Object_Id, User, Pick_Id );
		}
	}

	/// <summary>
	/// Requires an object of that kind whose parent is this user with Parent_Id.
	/// </summary>
	public void State__Pick_Down( string User, int Kind_Id, int Parent_Id, Vector2 Position, int Direction ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && mag.objects.Term__Kind_Parent( Kind_Id, User, Parent_Id ) ) {
			guests[ id ]._state.standard.ground._static.Pick_Objects_Down_( Kind_Id, User, Parent_Id, Position, Direction );
		}
	}

	public void State__Throw( string User, int Kind_Id, int Parent_Id, Vector2 Position, int Direction, int Speed_X, int Speed_Y, int Throw_State ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) && mag.objects.Term__Kind_Parent( Kind_Id, User, Parent_Id ) ) {
			guests[ id ]._state.standard.action.objects.Throw__Object( Kind_Id, User, Parent_Id, Position, Direction, Speed_X, Speed_Y, Throw_State );
		}
	}

	/// <summary>
	/// The rider is found by Parent_Name. If the named object is already taken according to
	/// Term__State_Parent, the first free object of the same kind is ridden instead: with objects 0
	/// and 2 taken and 1 free, object 1 is used. If none is free, nothing happens.
	/// </summary>
	public void State_Ride( int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, Parent_Name ) && Term_Guest_Kind_Object_Id( id, Kind_Id, Object_Id ) ) {
			if ( mag.objects.Term__State_Parent( Kind_Id, Object_Id ) == false ) {
				State_Ride_( id, Kind_Id, Object_Id, Parent_Name, Parent_Id );
			} else {
				for ( int a = 0; a < mag.objects.kinds[ Kind_Id ].objects.Count; a++ ) {
					if ( mag.objects.Term__State_Parent( Kind_Id, a ) == false ) {
						State_Ride_( id, Kind_Id, a, Parent_Name, Parent_Id );
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Kinds other than horse, bicycle, motorcycle and car are ignored.
	/// </summary>
	private void State_Ride_( int Guest_Id, int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id ) {
		if ( mag.objects.term.Horse( Kind_Id ) ) {
			guests[ Guest_Id ]._state.special.objects.animal.horse._Start( Kind_Id, Object_Id, Parent_Name, Parent_Id, false );
		} else if ( mag.objects.term.Bicycle( Kind_Id ) ) {
			guests[ Guest_Id ]._state.special.objects.vehicle.bicycle.Start_( Kind_Id, Object_Id, Parent_Name, Parent_Id );
		} else if ( mag.objects.term.Motorcycle( Kind_Id ) ) {
			guests[ Guest_Id ]._state.special.objects.vehicle.motorcycle.Start_( Kind_Id, Object_Id, Parent_Name, Parent_Id );
		} else if ( mag.objects.term.Car( Kind_Id ) ) {
			guests[ Guest_Id ]._state.special.objects.vehicle.car.Start_( Kind_Id, Object_Id, Parent_Name, Parent_Id );
		}
	}

	/// <summary>
	/// Acts only when an object of that kind currently has this parent.
	/// </summary>
	public void State__Ride_Out__Idle( int Kind_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, Parent_Name ) ) {
			int object_Id = mag.objects.Object_Id__By__Kind_Parent( Kind_Id, Parent_Name, Parent_Id );
			if ( object_Id >= 0) {
				if ( mag.objects.term.Horse( Kind_Id ) ) {
					guests[ id ]._state.special.objects.animal.horse.End__Idle( Position, Direction );
				} else if ( mag.objects.term.Bicycle( Kind_Id ) ) {
					guests[ id ]._state.special.objects.vehicle.bicycle.End__Idle( Position, Direction );
				} else if ( mag.objects.term.Motorcycle( Kind_Id ) ) {
					guests[ id ]._state.special.objects.vehicle.motorcycle.End__Idle( Position, Direction );
				} else if ( mag.objects.term.Car( Kind_Id ) ) {
					guests[ id ]._state.special.objects.vehicle.car.End__Idle( Position, Direction );
				}
			}
		}
	}

	/// <summary>
	/// A horse leaves with a jump and a vehicle leaves moving, each with the given speed.
	/// </summary>
	public void State__Ride_Out__Move( int Kind_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, Parent_Name ) ) {
			int object_Id = mag.objects.Object_Id__By__Kind_Parent( Kind_Id, Parent_Name, Parent_Id );
			if ( object_Id >= 0 ) {
				if ( mag.objects.term.Horse( Kind_Id ) ) {
					guests[ id ]._state.special.objects.animal.horse.End__Jump( Position, Direction, Speed_X, Speed_Y );
				} else if ( mag.objects.term.Bicycle( Kind_Id ) ) {
					guests[ id ]._state.special.objects.vehicle.bicycle.End__Moving( Position, Direction, Speed_X, Speed_Y );
				} else if ( mag.objects.term.Motorcycle( Kind_Id ) ) {
					guests[ id ]._state.special.objects.vehicle.motorcycle.End__Moving( Position, Direction, Speed_X, Speed_Y );
				} else if ( mag.objects.term.Car( Kind_Id ) ) {
					guests[ id ]._state.special.objects.vehicle.car.End__Moving( Position, Direction, Speed_X, Speed_Y );
				}
			}
		}
	}

	public void Swing__Speed( string User, float Speed ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			Set( ref guests[ id ].__state._swing.speed, Speed );
		}
	}

	public void Bicycle_Bell_Set( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.special.objects.vehicle.bicycle.Sound__Bell();
		}
	}

	public void Motorcycle_Horn_Play_Set( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.special.objects.vehicle.motorcycle.Sound__Horn__Play();
		}
	}

	public void Motorcycle_Horn_Stop_Set( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.special.objects.vehicle.motorcycle.Sound__Horn__Stop();
		}
	}

	public void Car_Horn_Play_Set( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.special.objects.vehicle.car.Sound__Horn__Play();
		}
	}

	public void Car_Horn_Stop_Set( string User ) {
		int id = 0;
		if ( Term_Have_Guest( ref id, User ) ) {
			guests[ id ]._state.special.objects.vehicle.car.Sound__Horn__Stop();
		}
	}

	/// <summary>
	/// Type must index dressing_Id; Dressing_Set itself does no bounds check, so other callers must
	/// keep that rule.
	/// </summary>
	public void Dressing_Set_Receive( string User, int Type, int Id ) {
		int guest_Id = 0;
		if ( Term_Have_Guest( ref guest_Id, User ) && Type >= 0 && Type < guests[ guest_Id ].dressing_Id.Length ) {
			Dressing_Set( guest_Id, Type, Id );
		}
	}

	/// <summary>
	/// After the id is stored, the sprite is rebuilt in this order: image state for the current
	/// state, sprite names, refresh, hat, then the idle animation.
	/// </summary>
	public void Dressing_Set( int Guest_Id, int Type, int Id ) {
		Set( ref guests[ Guest_Id ].dressing_Id[ Type ], Id );
		guests[ Guest_Id ].sprite.Image_State_Refresh( guests[ Guest_Id ].state );
		guests[ Guest_Id ].sprite.Sprite_Name_Set( true );
		guests[ Guest_Id ].sprite.Refresh();
		guests[ Guest_Id ].sprite.Hat_Trilinear_Refresh();
		guests[ Guest_Id ]._state.standard.ground._static.Idle__Animation__Refresh();
	}

	//------------------------------------------------->Shoot
	public bool Hit_Shoot( ref Vector2 Position, string Parent, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next ) {
		if ( Term_Have_Guest() ) {
			for ( int a = 0; a < guests.Count; a++ ) {
				string guest = guests[ a ].name;
				if ( Parent != guest ) {
					if ( Term_Hit_Shoot( Speed, a, Position_Prev, Position_Next ) ) {
						Set( ref Position, guests[ a ].phy.position.world + guests[ a ].phy.collider.middle );
						mag.guest.Stun( guest );
						return true;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Hidden guests cannot be hit. On each axis the shot moves along, the step from Position_Prev
	/// to Position_Next must overlap the collider edges, and one end of the step must lie inside
	/// the collider on the other axis. An axis with zero speed is skipped, so a still shot never
	/// hits.
	/// </summary>
	private bool Term_Hit_Shoot( Vector2 Speed, int Guest_Id, Vector2 Position_Prev, Vector2 Position_Next ) {
		if ( mag.character.state.term.special.Hide( mag.guest.guests[ Guest_Id ].state ) == false ) {
			//X
			if ( Speed.x < 0f ) {
				// Moving left, the step must start at or right of the left edge and end at or left
				// of the right edge. With the guest at x 100 and edges at -8 and +8, a step from
				// 120 to 105 passes, since 120 >= 92 and 105 <= 108.
				if ( Position_Prev.x >= guests[ Guest_Id ].phy.position.world.x + guests[ Guest_Id ].phy.collider.left && Position_Next.x <= guests[ Guest_Id ].phy.position.world.x + guests[ Guest_Id ].phy.collider.right ) {
					if ( Hit_Shoot_Check_X_Inside_Y( Guest_Id, Position_Prev, Position_Next ) ) {
						return true;
					}
				}
			} else if ( Speed.x > 0f ) {
				if ( Position_Prev.x <= guests[ Guest_Id ].phy.position.world.x + guests[ Guest_Id ].phy.collider.right && Position_Next.x >= guests[ Guest_Id ].phy.position.world.x + guests[ Guest_Id ].phy.collider.left ) {
					if ( Hit_Shoot_Check_X_Inside_Y( Guest_Id, Position_Prev, Position_Next ) ) {
						return true;
					}
				}
			}

			//Y
			if ( Speed.y > 0f ) {
				// Same test vertically for a shot moving up, using the top and bottom edges.
				if ( Position_Prev.y <= guests[ Guest_Id ].phy.position.world.y + guests[ Guest_Id ].phy.collider.top && Position_Next.y >= guests[ Guest_Id ].phy.position.world.y + guests[ Guest_Id ].phy.collider.bottom ) {
					if ( Hit_Shoot_Check_Y_Inside_X( Guest_Id, Position_Prev, Position_Next ) ) {
						return true;
					}
				}
			} else if ( Speed.y < 0f ) {
				if ( Position_Prev.y >= guests[ Guest_Id ].phy.position.world.y + guests[ Guest_Id ].phy.collider.bottom && Position_Next.y <= guests[ Guest_Id ].phy.position.world.y + guests[ Guest_Id ].phy.collider.top ) {
					if ( Hit_Shoot_Check_Y_Inside_X( Guest_Id, Position_Prev, Position_Next ) ) {
						return true;
					}
				}
			}
		}

		return false;
	}

	private bool Hit_Shoot_Check_X_Inside_Y( int Guest_Id, Vector2 Position_Prev, Vector2 Position_Next ) {
		// The vertical band is centred on collider.middle.y and reaches half the collider height
		// each way.
		float middle    = guests[ Guest_Id ].phy.position.world.y + guests[ Guest_Id ].phy.collider.middle.y;
		float half_Size = Half( guests[ Guest_Id ].phy.collider._size.height );
		if ( Position_Inside_Range( Position_Prev.y, middle, half_Size ) || Position_Inside_Range( Position_Next.y, middle, half_Size ) ) {
			return true;
		}

		return false;
	}

	private bool Hit_Shoot_Check_Y_Inside_X( int Guest_Id, Vector2 Position_Prev, Vector2 Position_Next ) {
		// The horizontal band is centred on collider.pivot.x and reaches half the collider width
		// each way.
		float middle    = guests[ Guest_Id ].phy.position.world.x + guests[ Guest_Id ].phy.collider.pivot.x;
		float half_Size = Half( guests[ Guest_Id ].phy.collider._size.width );
		if ( Position_Inside_Range( Position_Prev.x, middle, half_Size ) || Position_Inside_Range( Position_Next.x, middle, half_Size ) ) {
			return true;
		}

		return false;
	}

	//------------------------------------------------->Term
	public bool Term_Have_Guest( int Guest_Id = 0 ) {
		// With the default of 0, this is true whenever the list is non-empty.
		if ( guests.Count > Guest_Id ) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Names are compared as exact strings, case-sensitive, and the first match wins.
	/// </summary>
	public bool Term_Have_Guest( string User ) {
		if ( Term_Have_Guest() ) {
			for ( int a = 0; a < guests.Count; a++ ) {
				if ( guests[ a ].name == User ) {
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Id is written only on success, so callers start it at 0 and rely on the return value.
	/// </summary>
	public bool Term_Have_Guest( ref int Id, string User ) {
		if ( Term_Have_Guest() ) {
			for ( int a = 0; a < guests.Count; a++ ) {
				if ( guests[ a ].name == User ) {
					Set( ref Id, a );
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Checks that the guest index is in range and asks mag.objects whether the kind and object ids
	/// are valid.
	/// </summary>
	public bool Term_Guest_Kind_Object_Id( int Guest_Id, int Kind_Id, int Object_Id ) {
		if ( guests.Count > Guest_Id && mag.objects.Term__Kind_Object_Id( Kind_Id, Object_Id ) ) {
			return true;
		}

		return false;
	}
	//------------------------------------------------->Update
	//When Language and Account word Update
	public void Name_Refresh() {
		if ( Term_Have_Guest() ) {
			for ( int a = 0; a < guests.Count; a++ ) {
				guests[ a ].Name_Refresh();
			}
		}
	}
	//------------------------------------------------->Middle
	public Vector2 Position__Middle( int Guest_Id ) {
		// Returns zero when the index is out of range. Otherwise it returns world x with world y
		// raised by collider.pivot.y, so (300, 50) with a pivot y of 12 gives (300, 62).
		Vector2 position = Vector2.zero;
		if ( guests.Count > Guest_Id ) {
			float x = guests[ Guest_Id ].phy.position.world.x;
			float y = guests[ Guest_Id ].phy.position.world.y + guests[ Guest_Id ].phy.collider.pivot.y;
			Set( ref position, new Vector2( x, y ) );
		}

		return position;
	}
}
