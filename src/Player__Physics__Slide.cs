/*
 * Moves a player through a dash slide along tile edges: either a straight one-tile move along a
 * border, or a quarter-circle arc around a tile corner with a radius of one or two tiles.
 * Collider__Start prepares a slide from a tile and a collider index. It chooses plane or rotate,
 * derives the duration from path length and ply.phy.speed.x, fills the plane curves or the arc
 * centre and angle range, and places the camera. Each Check call, while the dash-slide state
 * holds, writes ply.phy.position.world_Check along the path from ply.__state.timer, and calls
 * Check__Border when a radius-two arc enters a new tile. When the timer expires, Next__Collider
 * probes neighbouring tiles and either chains into another slide through Collider__Start or ends
 * with End__Border or End__Plane; End__Input ends a slide by clamping the position against nearby
 * blocks. All shared state lives in ply.phy.slide and ply.__state, so Collider__Start must run
 * before Check reads it.
 */
using UnityEngine;
using static MyExtension;

/// <summary>
/// Keeps no slide data in its own fields: every value it reads or writes hangs off ply.phy,
/// ply.__state and the tile tables on mag. Calls cooperate only through those objects, so the order
/// of calls matters. Collider__Start first, then repeated Check calls, then either Next__Collider
/// from Check or End__Input from outside.
/// </summary>
public class Player__Physics__Slide : MyBehaviour
{
	/// <summary>
	/// Supplies the collider index table mag.tile._collider, the per-tile flag grid
	/// mag.tile.colliders, the physics helpers, the camera and the character state terms; nearly
	/// every method dereferences it, so it must be assigned before any call.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// The player being slid. Its phy.slide block (collider, type, plane, rotate, position,
	/// movement) and its __state timer and time carry the slide from Collider__Start through Check
	/// to the end methods.
	/// </summary>
	public Player__Manager ply;
	public Player__State state;
	
	/// <summary>
	/// Advances the slide by one call. The expiry test comes before the path branches, so on the
	/// call where the timer is done the final position comes from Next__Collider (exact end of
	/// path) and not from the curve or arc.
	/// </summary>
	public void Check( )
	{
		// Nothing at all happens unless Term__Slide accepts the current state, so calling Check
		// outside a dash slide is a no-op.
		if( Term__Slide( ) )
		{
			// Raises slide.movement on every active call; the inside bottom right third-segment
			// branch of Check__Border is the one place here that lowers it again.
			True( ref ply.phy.slide.movement );
			
			// mag.physics.Clear_Check runs on ply.phy before any branch below writes a new
			// world_Check.
			mag.physics.Clear_Check( ref ply.phy );
			
			// Term_Timer receives the timer, the duration set in Collider__Start and false. When
			// it returns true the slide is over and Next__Collider decides whether to chain into
			// another slide or to end it.
			if( Term_Timer( ref ply.__state.timer , ply.__state.time , false ) )
			{
				Next__Collider( );
			}
			else if( Inside_Equal( ply.phy.slide.collider , mag.tile._collider.border.top.enable , mag.tile._collider.border.right.through ) )
			{
				// Plane slides, meaning collider indices from border.top.enable through
				// border.right.through, read their position from the two linear curves built in
				// Collider__Start__Plane__Position. For example, start x 32, end x 16 and time 4
				// give x 28 at timer 1.
				float slide_x = ply.phy.slide.plane.x.Evaluate( ply.__state.timer );
				float slide_y = ply.phy.slide.plane.y.Evaluate( ply.__state.timer );

				// The plane position goes only into world_Check; world itself is written here only
				// by Position_ in the end and border paths.
				Set( ref ply.phy.position.world_Check , new Vector2( slide_x , slide_y ) );
			}
			else
			{
				// Rotate slides sweep 90 degrees scaled by direction over the full duration: angle
				// = start + 90 * (timer / time) * direction. With start 270, a direction of 1 and
				// the timer at half of time, the angle is 270 + 45 = 315.
				float slide_angle = ply.phy.slide.rotate.angle.start + 90f * ( ply.__state.timer / ply.__state.time ) * ply.phy.slide.rotate.angle.direction;
				
				// The character is turned to the same angle before its position is moved, so
				// rotation and position stay in step.
				Character__Angle( slide_angle );
				
				// Offset from the arc centre, built by AngleMove from the arc radius and the angle
				// passed through AngleMoveAngle. It is added to rotate.axis, which Collider__Start
				// placed on a tile corner.
				Vector2 slide_move = AngleMove( ply.phy.slide.rotate.radius , AngleMoveAngle( slide_angle ) );

				Set( ref ply.phy.position.world_Check , ply.phy.slide.rotate.axis + slide_move );
				
				// Only radius-two arcs (indices slide._2.inside.bottom.left._1.enable through
				// slide._2.outside.top.right._3.through) track the tile under the body, because
				// their border tests depend on which segment the arc has reached.
				if( Inside_Equal( ply.phy.slide.collider , mag.tile._collider.slide._2.inside.bottom.left._1.enable , mag.tile._collider.slide._2.outside.top.right._3.through ) )
				{
					// Fills ply.phy.tiles for the check timing slot around the new world_Check, so
					// the lookup below reads tiles around the position just computed rather than
					// the previous one.
					mag.physics.Margin_Tiles_Get( ref ply.phy , mag.physics._timeing.check , ply.phy.position.world_Check );

					// Entry 0 of the middle-bottom-upper list is read with no count check, so
					// Margin_Tiles_Get must have put at least one tile there.
					int tile_x = ply.phy.tiles[ mag.physics._timeing.check ][ mag.physics.tile.middle.bottom.upper ].list[ 0 ].x;
					int tile_y = ply.phy.tiles[ mag.physics._timeing.check ][ mag.physics.tile.middle.bottom.upper ].list[ 0 ].y;

					
					Vector2 tile = new Vector2( tile_x , tile_y );
					
					// A tile different from the stored one means the arc has reached another
					// segment. tile_Id counts up from the 1 set in Collider__Start, and the border
					// tests look for the values 2 and 3.
					if( ply.phy.slide.position.tile != tile )
					{
						ply.phy.slide.rotate.tile_Id++;

						// Storing the new tile means the next call sees no change until the body
						// crosses into yet another tile, so each crossing raises tile_Id only
						// once.
						Set( ref ply.phy.slide.position.tile , tile );
						
						// Runs only on a tile change, so each border test is evaluated once per
						// segment entry and not on every call.
						Check__Border( );
					}
				}
			}
		}
	}
	/// <summary>
	/// True exactly when the standard character state term accepts ply.state as a dash slide.
	/// </summary>
	bool Term__Slide( )
	{
		if( mag.character.state.term.standard.Dash_Slide( ply.state ) )
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Turns an arc angle into the player root rotation. Inside arcs (the four slide._1 inside
	/// corners and all twelve slide._2 inside segments) subtract 270; every other collider
	/// subtracts 90. An inside arc at 315 gives 45, an outside arc at 135 gives 45, before Set_Loop
	/// and the facing sign.
	/// </summary>
	void Character__Angle( float Angle )
	{
		int offset = 0;

		if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.left.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.right.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.left.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.right.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._2.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._2.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._2.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._2.enable ||
			ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable )
		{
			// Inside arcs use 270 and all other colliders use 90; Check and Next__Collider call
			// this only on rotate slides, so plane colliders never reach it.
			Set( ref offset , 270 );
		}
		else
		{
			Set( ref offset , 90 );
		}
			
		
		// Set_Loop with 360 is applied before multiplying by ply.phy.direction, so the sign flip
		// for facing acts on the already wrapped angle.
		float character_angle = Set_Loop( Angle - offset , 360f ) * ply.phy.direction;
		
		// Root_Angle applies the angle to the player root; End_ later calls ply.Root__Reset when
		// the slide finishes.
		ply.Root_Angle( character_angle );
	}
	
	/// <summary>
	/// Starts a slide on collider index Collider of tile (X, Y). It records collider and tile,
	/// zeroes the timer, picks plane or rotate, derives duration from path length over
	/// ply.phy.speed.x, fills the path data, and places the camera last. Term__Next__Collider calls
	/// it to chain slides, so each start overwrites the previous slide's collider, timer, duration
	/// and path.
	/// </summary>
	public void Collider__Start( int Collider , int X , int Y )
	{
		// The collider index chosen here drives every later branch: Check's path choice,
		// Next__Collider's probes, Check__Border's tests and End__Input's clamps.
		Set( ref ply.phy.slide.collider , Collider );
				
		// Zeroing the timer restarts both the curve evaluation and the arc sweep in Check.
		Zero( ref ply.__state.timer );
				
		// The entry tile is also the starting point of the tile tracker in Check, so the first
		// tile change there is measured against this tile.
		Set( ref ply.phy.slide.position.tile , new Vector2( X , Y ) );

		// Same plane range test as Check uses: colliders from border.top.enable through
		// border.right.through slide straight, everything else rotates.
		if( Inside_Equal( Collider , mag.tile._collider.border.top.enable , mag.tile._collider.border.right.through ) )
		{
			Set( ref ply.phy.slide.type , mag.physics._collider.slide_Type.plane );
		}
		else
		{
			Set( ref ply.phy.slide.type , mag.physics._collider.slide_Type.rotate );

			// tile_Id starts at 1 for the entry tile of an arc; Check raises it on each tile
			// change and the border and end tests read it.
			One( ref ply.phy.slide.rotate.tile_Id );
		}

		// Re-tests the type just set, so this is the same plane/rotate split as above; radius-one
		// and radius-two arcs are told apart in the else branches.
		if( ply.phy.slide.type == mag.physics._collider.slide_Type.plane )
		{
			// A plane slide covers one tile, so its duration is tile size over horizontal speed:
			// pixel_Size 16 at speed.x 4 gives a time of 4.
			Set( ref ply.__state.time , _Tile.pixel_Size / ply.phy.speed.x );
					
			// Plane corners are offsets of 0 or 1 tile from the origin.
			Set( ref ply.phy.slide.position.origin , ply.phy.slide.position.tile );

			// Bottom border: the segment lies on row origin.y between columns origin.x + 1 and
			// origin.x. Collider__Start__Plane__Position orders the two ends by facing.
			if( ply.phy.slide.collider == mag.tile._collider.border.bottom.enable )
			{
				float position_x = ply.phy.slide.position.origin.x + 1;

				Vector2 position_plane_1 = TPS( new Vector2( position_x , ply.phy.slide.position.origin.y ) );
				Vector2 position_plane_2 = TPS( ply.phy.slide.position.origin );


				Collider__Start__Plane__Position( position_plane_1 , position_plane_2 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.border.left.enable )
			{
				// Left border: the segment runs up column origin.x from row origin.y to origin.y +
				// 1.
				Vector2 position_plane_1 = TPS( ply.phy.slide.position.origin );
				
				float position_y = ply.phy.slide.position.origin.y + 1;

				Vector2 position_plane_2 = TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) );

				Collider__Start__Plane__Position( position_plane_1 , position_plane_2 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.border.right.enable )
			{
				// Right border: the segment lies on column origin.x + 1, from row origin.y + 1
				// down to origin.y.
				float position_x = ply.phy.slide.position.origin.x + 1;
				float position_y = ply.phy.slide.position.origin.y + 1;

				Vector2 position_plane_1 = TPS( new Vector2( position_x , position_y ) );
				Vector2 position_plane_2 = TPS( new Vector2( position_x , ply.phy.slide.position.origin.y ) );

				Collider__Start__Plane__Position( position_plane_1 , position_plane_2 );
			}
		}
		else if( mag.tile.Term__Collider__Slide__Inside__1( ply.phy.slide.collider ) )
		{
			// Radius-one arcs, selected by Term__Collider__Slide__Inside__1, cover the eight
			// slide._1 corners below, both inside and outside, each turning about a corner of the
			// entry tile.
			Set( ref ply.phy.slide.rotate.radius , ( float )_Tile.pixel_Size );
			
			// A quarter of a full circle 2 * PI * r is half of r * PI: with pixel_Size 16 the arc
			// is 8 * PI, about 25.13.
			Set( ref ply.phy.slide.rotate.length , Half( ply.phy.slide.rotate.radius * Mathf.PI ) );
			
			// Duration is arc length over horizontal speed, so the 25.13 arc at speed.x 4 takes a
			// timer of about 6.28; a faster speed.x shortens the sweep the same way as for planes.
			Set( ref ply.__state.time , ply.phy.slide.rotate.length / ply.phy.speed.x );

			// Radius-one arcs keep origin on the entry tile; radius-two arcs below shift origin
			// per segment instead.
			Set( ref ply.phy.slide.position.origin , ply.phy.slide.position.tile );

			// Each corner puts the arc centre on a tile corner through TPS and passes the angle
			// pair for a right-facing sweep; Collider__Start__Rotate__Angle swaps the pair for
			// left facing. Inside bottom left turns about (origin.x, origin.y + 1) from 270 to
			// 360.
			if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.left.enable )
			{
				float position_y = ply.phy.slide.position.origin.y + 1;

				Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) ) );

				Collider__Start__Rotate__Angle( 270 , 360 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.right.enable )
			{
				// Neighbour columns go through mag.tile.X__Loop, while rows are offset directly;
				// this pattern holds across the class.
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 );
				float position_y = ply.phy.slide.position.origin.y + 1;

				Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , position_y ) ) );

				Collider__Start__Rotate__Angle( 180 , 270 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.left.enable )
			{
				// Inside top left turns about the tile's own corner from 0 to 90, and inside top
				// right about (origin.x + 1, origin.y) from 90 to 180.
				Set( ref ply.phy.slide.rotate.axis , TPS( ply.phy.slide.position.origin ) );

				Collider__Start__Rotate__Angle( 0 , 90 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.right.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 );

				Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , ply.phy.slide.position.origin.y ) ) );

				Collider__Start__Rotate__Angle( 90 , 180 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.left.enable )
			{
				// Outside corners list the larger angle first for right facing. Outside bottom
				// left turns about (origin.x + 1, origin.y) from 180 down to 90.
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 );

				Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , ply.phy.slide.position.origin.y ) ) );

				Collider__Start__Rotate__Angle( 180 , 90 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.right.enable )
			{
				// Outside bottom right turns about the tile corner from 90 down to 0.
				Set( ref ply.phy.slide.rotate.axis , TPS( ply.phy.slide.position.origin ) );

				Collider__Start__Rotate__Angle( 90 , 0 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.left.enable )
			{
				// Outside top left turns about (origin.x + 1, origin.y + 1) from 270 down to 180;
				// outside top right below uses (origin.x, origin.y + 1) from 360 down to 270.
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 );
				float position_y = ply.phy.slide.position.origin.y + 1;

				Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , position_y ) ) );

				Collider__Start__Rotate__Angle( 270 , 180 );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.right.enable )
			{
				float position_y = ply.phy.slide.position.origin.y + 1;

				Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) ) );

				Collider__Start__Rotate__Angle( 360 , 270 );
			}
		}
		else
		{
			// Radius-two arcs use twice the tile size, so their length and duration double:
			// pixel_Size 16 gives radius 32 and length 16 * PI, about 50.27.
			Set( ref ply.phy.slide.rotate.radius , Double( _Tile.pixel_Size ) );

			Set( ref ply.phy.slide.rotate.length , Half( ply.phy.slide.rotate.radius * Mathf.PI ) );

			Set( ref ply.__state.time , ply.phy.slide.rotate.length / ply.phy.speed.x );
			
			// Each radius-two arc can be entered at segment _1 or _3. Origin is shifted from the
			// entry tile so one helper per corner can place the centre. Inside bottom left _1 uses
			// (tile.x, tile.y + 1).
			if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable )
			{
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( ply.phy.slide.position.tile.x , position_y ) );

				Collider__Start__Slide__2__Inside__Bottom__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , ply.phy.slide.position.tile.y ) );

				Collider__Start__Slide__2__Inside__Bottom__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable )
			{
				// Inside bottom right _1 shifts origin one column left and one row up; the _3
				// branch below uses the entry tile unchanged.
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , position_y ) );

				Collider__Start__Slide__2__Inside__Bottom__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable )
			{
				Set( ref ply.phy.slide.position.origin , ply.phy.slide.position.tile );

				Collider__Start__Slide__2__Inside__Bottom__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable )
			{
				// Top-left inside _1 uses the entry tile unchanged, while _3 shifts one column
				// left and one row up; the right and outside corners follow the same two-offset
				// pattern.
				Set( ref ply.phy.slide.position.origin , ply.phy.slide.position.tile );

				Collider__Start__Slide__2__Inside__Top__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , position_y ) );

				Collider__Start__Slide__2__Inside__Top__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , ply.phy.slide.position.tile.y ) );

				Collider__Start__Slide__2__Inside__Top__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable )
			{
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( ply.phy.slide.position.tile.x , position_y ) );

				Collider__Start__Slide__2__Inside__Top__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable )
			{
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( ply.phy.slide.position.tile.x , position_y ) );

				Collider__Start__Slide__2__Outside__Bottom__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , ply.phy.slide.position.tile.y ) );

				Collider__Start__Slide__2__Outside__Bottom__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , position_y ) );

				Collider__Start__Slide__2__Outside__Bottom__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable )
			{
				Set( ref ply.phy.slide.position.origin , ply.phy.slide.position.tile );

				Collider__Start__Slide__2__Outside__Bottom__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable )
			{
				Set( ref ply.phy.slide.position.origin , ply.phy.slide.position.tile );

				Collider__Start__Slide__2__Outside__Top__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , position_y ) );

				Collider__Start__Slide__2__Outside__Top__Left( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable )
			{
				float position_x = mag.tile.X__Loop( ply.phy.slide.position.tile.x - 1 );

				Set( ref ply.phy.slide.position.origin , new Vector2( position_x , ply.phy.slide.position.tile.y ) );

				Collider__Start__Slide__2__Outside__Top__Right( );
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
			{
				float position_y = ply.phy.slide.position.tile.y + 1;

				Set( ref ply.phy.slide.position.origin , new Vector2( ply.phy.slide.position.tile.x , position_y ) );

				Collider__Start__Slide__2__Outside__Top__Right( );
			}
		}

		// Camera placement runs last, after the collider is set, and for every start including
		// chained ones from Next__Collider.
		Collider__Start__Camera__Position( );

		
	}

	/// <summary>
	/// Orders the two segment ends by facing: right takes Position_1 as start, any other direction
	/// takes Position_2. It then builds one Unity AnimationCurve per axis, linear from the start
	/// value at time 0 to the end value at ply.__state.time. Check evaluates these curves with the
	/// timer, so __state.time must already be set, as Collider__Start does before calling here.
	/// </summary>
	void Collider__Start__Plane__Position( Vector2 Position_1 , Vector2 Position_2 )
	{
		if( ply.phy.direction == right )
		{
			Set( ref ply.phy.slide.plane.start , Position_1 );
			Set( ref ply.phy.slide.plane.end , Position_2 );
		}
		else
		{
			Set( ref ply.phy.slide.plane.start , Position_2 );
			Set( ref ply.phy.slide.plane.end , Position_1 );
		}

		// Example: start.x 32, end.x 16 and time 4 give a curve that yields 28 at timer 1 and 16
		// at timer 4.
		ply.phy.slide.plane.x = AnimationCurve.Linear( 0f , ply.phy.slide.plane.start.x , ply.__state.time , ply.phy.slide.plane.end.x );
		ply.phy.slide.plane.y = AnimationCurve.Linear( 0f , ply.phy.slide.plane.start.y , ply.__state.time , ply.phy.slide.plane.end.y );
	}
	/// <summary>
	/// Inside bottom left, radius two: centre one row above origin, swept 270 to 360 when facing
	/// right.
	/// </summary>
	void Collider__Start__Slide__2__Inside__Bottom__Left( )
	{
		float position_y = ply.phy.slide.position.origin.y + 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) ) );

		Collider__Start__Rotate__Angle( 270 , 360 );
	}
	/// <summary>
	/// Inside bottom right, radius two: centre two columns right (through X__Loop) and one row
	/// above origin, 180 to 270.
	/// </summary>
	void Collider__Start__Slide__2__Inside__Bottom__Right( )
	{
		float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 2 );
		float position_y = ply.phy.slide.position.origin.y + 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , position_y ) ) );

		Collider__Start__Rotate__Angle( 180 , 270 );
	}
	/// <summary>
	/// Inside top left, radius two: centre one row below origin, 0 to 90.
	/// </summary>
	void Collider__Start__Slide__2__Inside__Top__Left( )
	{
		float position_y = ply.phy.slide.position.origin.y - 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) ) );

		Collider__Start__Rotate__Angle( 0 , 90 );
	}
	/// <summary>
	/// Inside top right, radius two: centre two columns right and one row below origin, 90 to 180.
	/// </summary>
	void Collider__Start__Slide__2__Inside__Top__Right( )
	{
		float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 2 );
		float position_y = ply.phy.slide.position.origin.y - 1;
		
		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , position_y ) ) );

		Collider__Start__Rotate__Angle( 90 , 180 );
	}
	/// <summary>
	/// Outside bottom left, radius two: centre two columns right and one row below origin, 180 down
	/// to 90.
	/// </summary>
	void Collider__Start__Slide__2__Outside__Bottom__Left( )
	{
		float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 2 );
		float position_y = ply.phy.slide.position.origin.y - 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , position_y ) ) );

		Collider__Start__Rotate__Angle( 180 , 90 );
	}
	/// <summary>
	/// Outside bottom right, radius two: centre one row below origin, 90 down to 0.
	/// </summary>
	void Collider__Start__Slide__2__Outside__Bottom__Right( )
	{
		float position_y = ply.phy.slide.position.origin.y - 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) ) );

		Collider__Start__Rotate__Angle( 90 , 0 );
	}
	/// <summary>
	/// Outside top left, radius two: centre two columns right and one row above origin, 270 down to
	/// 180.
	/// </summary>
	void Collider__Start__Slide__2__Outside__Top__Left( )
	{
		float position_x = mag.tile.X__Loop( ply.phy.slide.position.origin.x + 2 );
		float position_y = ply.phy.slide.position.origin.y + 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( position_x , position_y ) ) );

		Collider__Start__Rotate__Angle( 270 , 180 );
	}
	/// <summary>
	/// Outside top right, radius two: centre one row above origin, 360 down to 270.
	/// </summary>
	void Collider__Start__Slide__2__Outside__Top__Right( )
	{
		float position_y = ply.phy.slide.position.origin.y + 1;

		Set( ref ply.phy.slide.rotate.axis , TPS( new Vector2( ply.phy.slide.position.origin.x , position_y ) ) );

		Collider__Start__Rotate__Angle( 360 , 270 );
	}

	/// <summary>
	/// Stores the sweep ends for the current facing: right keeps the given order, left swaps it. It
	/// then records whether the angle grows or shrinks. Example: (180, 90) facing left becomes
	/// start 90, end 180, so direction is positive. A facing that is neither right nor left leaves
	/// start and end from the previous slide.
	/// </summary>
	void Collider__Start__Rotate__Angle( float Angle_1 , float Angle_2 )
	{
		if( ply.phy.direction == right )
		{
			Set( ref ply.phy.slide.rotate.angle.start , Angle_1 );
			Set( ref ply.phy.slide.rotate.angle.end , Angle_2 );
		}
		else if( ply.phy.direction == left )
		{
			Set( ref ply.phy.slide.rotate.angle.start , Angle_2 );
			Set( ref ply.phy.slide.rotate.angle.end , Angle_1 );
		}

		// Direction comes only from the stored pair. Check uses it as the sign of the 90-degree
		// sweep; Next__Collider places the body at angle.end directly.
		if( ply.phy.slide.rotate.angle.start < ply.phy.slide.rotate.angle.end )
		{
			Set( ref ply.phy.slide.rotate.angle.direction , positive );
		}
		else
		{
			Set( ref ply.phy.slide.rotate.angle.direction , negative );
		}
	}
	/// <summary>
	/// Sends the camera a start offset chosen by the slide's side. Any collider not listed here,
	/// such as border.top.enable, gets no camera call, and End_ sends the camera back to standard
	/// when the slide ends.
	/// </summary>
	void Collider__Start__Camera__Position( )
	{
		// Bottom border uses Opposite applied to the standard camera position.
		if( ply.phy.slide.collider == mag.tile._collider.border.bottom.enable )
		{
			mag.camera.Position__Start( Opposite( mag.camera._position.standard ) );
		}
		else if( ply.phy.slide.collider == mag.tile._collider.border.left.enable )
		{
			// Side borders shift the camera horizontally by half of the collider's left or right
			// value, with no vertical shift.
			float camera_x = Half( ply.phy.collider.left );
			float camera_y = 0f;

			mag.camera.Position__Start( new Vector2( camera_x , camera_y ) );
		}
		else if( ply.phy.slide.collider == mag.tile._collider.border.right.enable )
		{
			float camera_x = Half( ply.phy.collider.right );
			float camera_y = 0f;

			mag.camera.Position__Start( new Vector2( camera_x , camera_y ) );
		}
		else if(  ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.left.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.left.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
		{
			// Bottom corners use a quarter of the collider's side value horizontally and half of
			// the standard y.
			float camera_x = Half( Half( ply.phy.collider.left ) );
			float camera_y = Half( mag.camera._position.standard.y );

			mag.camera.Position__Start( new Vector2( camera_x , camera_y ) );
		}
		else if(  ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.right.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.right.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable )
		{
			float camera_x = Half( Half( ply.phy.collider.right ) );
			float camera_y = Half( mag.camera._position.standard.y );

			mag.camera.Position__Start( new Vector2( camera_x , camera_y ) );
		}
		else if(  ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.left.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.left.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable )
		{
			// Top corners use the same quarter horizontal shift with Opposite applied to half the
			// standard y.
			float camera_x = Half( Half( ply.phy.collider.left ) );
			float camera_y = Opposite( Half( mag.camera._position.standard.y ) );

			mag.camera.Position__Start( new Vector2( camera_x , camera_y ) );
		}
		else if(  ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.right.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.right.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable ||
				  ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
		{
			float camera_x = Half( Half( ply.phy.collider.right ) );
			float camera_y = Opposite( Half( mag.camera._position.standard.y ) );

			mag.camera.Position__Start( new Vector2( camera_x , camera_y ) );
		}
	}
	
	/// <summary>
	/// Runs when a radius-two arc enters a new tile. Each Term test needs one specific collider
	/// together with one tile_Id, and no two tests share that pair, so at most one branch fires per
	/// call. A firing branch usually snaps world and world_Check through Position_ and ends the
	/// slide with End__Border; if none fires, the arc continues.
	/// </summary>
	void Check__Border( )
	{
		// The tile was just stored by Check, so these are the coordinates of the tile being
		// entered.
		int tile_x = ( int )ply.phy.slide.position.tile.x;
		int tile_y = ( int )ply.phy.slide.position.tile.y;
		
		// Names aside, in these branches border_y holds the x coordinate and border_a or border_w
		// the y. Each position is chosen so that x plus a collider side, or y plus collider.top,
		// lands on a tile edge from TPS.
		if( Term__Check__Border__Inside__Bottom__Left__1( tile_x , tile_y ) )
		{
			// Inside bottom left, middle segment: x + collider.right meets TPS(tile_x); y keeps
			// world_Prev.y.
			float border_x = TPS( tile_x );
			float border_y = border_x - ply.phy.collider.right;

			Position_( new Vector2( border_y , ply.phy.position.world_Prev.y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Inside__Bottom__Left__3( tile_x , tile_y ) )
		{
			// Inside bottom left, third segment: x + collider.left meets TPS(tile_x) and y is TPS
			// of the row above.
			float border_x = TPS( tile_x );
			float border_y = border_x - ply.phy.collider.left;
			float border_z = TPS( tile_y + 1 );
			float border_a = border_z;

			Position_( new Vector2( border_y , border_a ) );

			End__Border( );
		}
		else if( Term__Check__Border__Inside__Bottom__Right__1( tile_x , tile_y ) )
		{
			// Inside bottom right, middle segment: x + collider.left meets TPS(tile_x + 1); y
			// keeps world_Prev.y.
			float border_x = TPS( tile_x + 1 );
			float border_y = border_x - ply.phy.collider.left;

			Position_( new Vector2( border_y , ply.phy.position.world_Prev.y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Inside__Bottom__Right__3( tile_x , tile_y ) )
		{
			// Inside bottom right, third segment: x + collider.right meets TPS(tile_x + 1) and y
			// is TPS(tile_y + 1).
			float border_x = TPS( tile_x + 1 );
			float border_y = border_x - ply.phy.collider.right;
			float border_z = TPS( tile_y + 1 );
			float border_a = border_z;

			Position_( new Vector2( border_y , border_a ) );

			// Only this branch also clears slide.movement before ending.
			False( ref ply.phy.slide.movement );
			
			End__Border( );
		}
		else if( Term__Check__Border__Inside__Top__Left__1( tile_x , tile_y ) )
		{
			// Inside top left, middle segment: x + collider.right meets TPS(tile_x), y is
			// TPS(tile_y).
			float border_x = TPS( tile_x );
			float border_y = border_x - ply.phy.collider.right;
			float border_z = TPS( tile_y );
			float border_a = border_z;

			Position_( new Vector2( border_y , border_a ) );

			End__Border( );
		}
		else if( Term__Check__Border__Inside__Top__Left__3( tile_x , tile_y ) )
		{
			// Inside top left, third segment: x + collider.right meets TPS(tile_x + 1) and y +
			// collider.top meets TPS(tile_y).
			float border_x = TPS( tile_x + 1 );
			float border_y = border_x - ply.phy.collider.right;
			float border_z = TPS( tile_y );
			float border_a = border_z - ply.phy.collider.top;
			
			Position_( new Vector2( border_y , border_a ) );

			End__Border( );
		}
		else if( Term__Check__Border__Inside__Top__Right__1( tile_x , tile_y ) )
		{
			// Inside top right, middle segment: x + collider.left meets TPS(tile_x + 1), y is
			// TPS(tile_y).
			float border_x = TPS( tile_x + 1 );
			float border_y = border_x - ply.phy.collider.left;
			float border_z = TPS( tile_y );
			float border_a = border_z;
			
			Position_( new Vector2( border_y , border_a ) );

			End__Border( );
		}
		else if( Term__Check__Border__Inside__Top__Right__3( tile_x , tile_y ) )
		{
			// Inside top right, third segment: x + collider.left meets TPS(tile_x) and y +
			// collider.top meets TPS(tile_y).
			float border_x = TPS( tile_x );
			float border_y = border_x - ply.phy.collider.left;
			float border_z = TPS( tile_y );
			float border_a = border_z - ply.phy.collider.top;
			
			Position_( new Vector2( border_y , border_a ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Left__1__2( tile_x , tile_y ) )
		{
			// The outside middle-segment tests write the position themselves before returning
			// true, so their branches here only end the slide.
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Left__1__3( tile_x , tile_y ) )
		{
			// Outside bottom left entered at _1, third segment: x + collider.right meets
			// TPS(tile_x), y keeps world_Prev.y.
			float border_x = TPS( tile_x );
			float border_y = border_x - ply.phy.collider.right;
			
			Position_( new Vector2( border_y , ply.phy.position.world_Prev.y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Left__3__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Left__3__3( tile_x , tile_y ) )
		{
			// Names aside, border_x holds TPS(tile_y + 1) and is used as y, while x keeps
			// world_Prev.x; the outside bottom right _3 branch below does the same.
			float border_x = TPS( tile_y + 1 );
			float border_y = border_x;
			
			Position_( new Vector2( ply.phy.position.world_Prev.x , border_y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Right__1__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Right__1__3( tile_x , tile_y ) )
		{
			// Outside bottom right entered at _1, third segment: x + collider.left meets
			// TPS(tile_x + 1), y keeps world_Prev.y.
			float border_x = TPS( tile_x + 1 );
			float border_y = border_x - ply.phy.collider.left;

			Position_( new Vector2( border_y , ply.phy.position.world_Prev.y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Right__3__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Bottom__Right__3__3( tile_x , tile_y ) )
		{
			float border_x = TPS( tile_y + 1 );
			float border_y = border_x;
			
			Position_( new Vector2( ply.phy.position.world_Prev.x , border_y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Left__1__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Left__1__3( tile_x , tile_y ) )
		{
			// Outside top left entered at _1, third segment: x + collider.right meets TPS(tile_x),
			// y keeps world_Check.y but is capped so y + collider.top never exceeds TPS(tile_y +
			// 1).
			float border_x = TPS( tile_x );
			float border_y = border_x - ply.phy.collider.right;
			float border_z = ply.phy.position.world_Check.y;
			float border_a = TPS( tile_y + 1 );
			float border_b = border_a - ply.phy.collider.top;

			if( border_z > border_b )
			{
				Set( ref border_z , border_b );
			}
			
			Position_( new Vector2( border_y , border_z ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Left__3__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Left__3__3( tile_x , tile_y ) )
		{
			// Outside top left entered at _3, third segment: x keeps world_Prev.x and y +
			// collider.top meets TPS(tile_y); outside top right _3 below matches this.
			float border_x = TPS( tile_y );
			float border_y = border_x - ply.phy.collider.top;
			
			Position_( new Vector2( ply.phy.position.world_Prev.x , border_y ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Right__1__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Right__1__3( tile_x , tile_y ) )
		{
			// Outside top right entered at _1, third segment: x + collider.left meets TPS(tile_x +
			// 1), with the same y cap as the top left case.
			float border_x = TPS( tile_x + 1 );
			float border_y = border_x - ply.phy.collider.left;
			float border_z = ply.phy.position.world_Check.y;
			float border_a = TPS( tile_y + 1 );
			float border_b = border_a - ply.phy.collider.top;

			if( border_z > border_b )
			{
				Set( ref border_z , border_b );
			}

			Position_( new Vector2( border_y , border_z ) );

			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Right__3__2( tile_x , tile_y ) )
		{
			End__Border( );
		}
		else if( Term__Check__Border__Outside__Top__Right__3__3( tile_x , tile_y ) )
		{
			float border_x = TPS( tile_y );
			float border_y = border_x - ply.phy.collider.top;
			
			Position_( new Vector2( ply.phy.position.world_Prev.x , border_y ) );

			End__Border( );
		}
	}

	/// <summary>
	/// Middle segment (tile_Id 2) of an arc entered at inside bottom left _1: fires on a solid left
	/// border in this tile, or a solid bottom or left border one row up. The row above is skipped
	/// when Inside__World__Y rejects it.
	/// </summary>
	bool Term__Check__Border__Inside__Bottom__Left__1
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}
			
			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , tile_y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside bottom left _3: a solid top border here, or a solid top or right
	/// border one column left through X__Loop.
	/// </summary>
	bool Term__Check__Border__Inside__Bottom__Left__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X - 1 );

			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
				mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside bottom right _1: a solid right border here, or a solid bottom or
	/// right border one row up, when that row exists.
	/// </summary>
	bool Term__Check__Border__Inside__Bottom__Right__1
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , tile_y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside bottom right _3: a solid top border here, or a solid top or left
	/// border one column right.
	/// </summary>
	bool Term__Check__Border__Inside__Bottom__Right__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X + 1 );

			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
				mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside top left _1: a solid left border here, or a solid top or left
	/// border one row down, when that row exists.
	/// </summary>
	bool Term__Check__Border__Inside__Top__Left__1
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}
			
			int tile_y = Y - 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , tile_y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside top left _3: a solid bottom border here, or a solid bottom or right
	/// border one column left.
	/// </summary>
	bool Term__Check__Border__Inside__Top__Left__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X - 1 );

			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
				mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside top right _1: a solid right border here, or a solid top or right
	/// border one row down.
	/// </summary>
	bool Term__Check__Border__Inside__Top__Right__1
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_y = Y - 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , tile_y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of inside top right _3: a solid bottom border here, or a solid bottom or left
	/// border one column right.
	/// </summary>
	bool Term__Check__Border__Inside__Top__Right__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X + 1 );

			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
				mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside bottom left _1. A solid bottom or left border here, or a solid
	/// bottom border one column left, snaps x + collider.right to TPS(X) and y + collider.top to
	/// TPS(Y). Unlike the inside tests, this one writes the position itself before returning true.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Left__1__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable )
		{
			int tile_x_1 = mag.tile.X__Loop( X - 1 );
			
			if(		mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x_1 , Y ] ) )
			{
				float border_x = TPS( X );
				float border_y = border_x - ply.phy.collider.right;
				float border_z = TPS( Y );
				float border_w = border_z - ply.phy.collider.top;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}
			// The row-above test waits for the second half of the sweep: with time 6 it starts
			// once the timer passes 3, so an early segment ignores that row.
			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
					{
						float border_x = TPS( X );
						float border_y = border_x - ply.phy.collider.right;
						// y keeps world_Check.y but is capped so y + collider.top never exceeds
						// TPS(Y + 1).
						float border_z = ply.phy.position.world_Check.y;
						float border_w = TPS( Y + 1 );
						float border_a = border_w - ply.phy.collider.top;

						if( border_z > border_a )
						{
							Set( ref border_z , border_a );
						}
						
						Position_( new Vector2( border_y , border_z ) );
				
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment (tile_Id 3) of outside bottom left _1: any of four solid borders ends the
	/// slide; this test moves nothing, and Check__Border places the body afterwards.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Left__1__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
				if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside bottom left _3. A solid top or right border here, or a solid right
	/// border one row up, snaps x + collider.left to TPS(X + 1) and y to TPS(Y + 1).
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Left__3__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
		{
			if(		mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				float border_x = TPS( X + 1 );
				float border_y = border_x - ply.phy.collider.left;
				float border_z = TPS( Y + 1 );
				float border_w = border_z;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}

			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					float border_x = TPS( X + 1 );
					float border_y = border_x - ply.phy.collider.left;
					float border_z = TPS( Y + 1 );
					float border_w = border_z;
				
					Position_( new Vector2( border_y , border_w  ) );
				
					return true;
				}
			}

			// After half the sweep, a solid top or right border one column left raises x to at
			// least TPS(X) - collider.left and keeps world_Check.y.
			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float border_x = ply.phy.position.world_Check.x;
					float border_y = TPS( X );
					float border_z = border_y - ply.phy.collider.left;
				
					if( border_x < border_z )
					{
						Set( ref border_x , border_z );
					}

					Position_( new Vector2( border_x , ply.phy.position.world_Check.y ) );
				
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside bottom left _3: solid top or left here, or solid top or right one
	/// column left, ends the slide without moving it here.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Left__3__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X - 1 );

			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside bottom right _1, the mirror of the bottom left case: snaps x +
	/// collider.left to TPS(X + 1) and y + collider.top to TPS(Y), and after half the sweep checks
	/// the row above with the same y cap.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Right__1__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable )
		{
			int tile_x_1 = mag.tile.X__Loop( X + 1 );
			
			if(		mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x_1 , Y ] ) )
			{
				float border_x = TPS( X + 1 );
				float border_y = border_x - ply.phy.collider.left;
				float border_z = TPS( Y );
				float border_w = border_z - ply.phy.collider.top;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}
			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
					{
						float border_x = TPS( X + 1 );
						float border_y = border_x - ply.phy.collider.left;
						float border_z = ply.phy.position.world_Check.y;
						float border_w = TPS( Y + 1 );
						float border_a = border_w - ply.phy.collider.top;

						if( border_z > border_a )
						{
							Set( ref border_z , border_a );
						}
						
						Position_( new Vector2( border_y , border_z ) );
				
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside bottom right _1: solid top or right here, or solid bottom or right
	/// one row up, when that row exists.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Right__1__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}


			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
				if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside bottom right _3: a solid top or left border here, or a solid left
	/// border one row up, snaps x + collider.right to TPS(X) and y to TPS(Y + 1). After half, the
	/// column to the right caps x at TPS(X + 1) - collider.right.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Right__3__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable )
		{
			if(		mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				float border_x = TPS( X );
				float border_y = border_x - ply.phy.collider.right;
				float border_z = TPS( Y + 1 );
				float border_w = border_z;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}

			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					float border_x = TPS( X );
					float border_y = border_x - ply.phy.collider.right;
					float border_z = TPS( Y + 1 );
					float border_w = border_z;
				
					Position_( new Vector2( border_y , border_w ) );
				
					return true;
				}
			}

			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float border_x = ply.phy.position.world_Check.x;
					float border_y = TPS( X + 1 );
					float border_z = border_y - ply.phy.collider.right;
				
					if( border_x > border_z )
					{
						Set( ref border_x , border_z );
					}

					Position_( new Vector2( border_x , ply.phy.position.world_Check.y ) );
				
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside bottom right _3: solid top or right here, or solid top or left one
	/// column right.
	/// </summary>
	bool Term__Check__Border__Outside__Bottom__Right__3__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X + 1 );

			if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside top left _1: a solid top or left border here, or a solid top
	/// border one column left, snaps x + collider.right to TPS(X) and y to TPS(Y + 1). After half,
	/// the row below can end it with y capped at TPS(Y + 1) - collider.top.
	/// </summary>
	bool Term__Check__Border__Outside__Top__Left__1__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable )
		{
			int tile_x = mag.tile.X__Loop( X - 1 );
			
			if(		mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				float border_x = TPS( X );
				float border_y = border_x - ply.phy.collider.right;
				float border_z = TPS( Y + 1 );
				float border_w = border_z;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}
			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
					{
						float border_x = TPS( X );
						float border_y = border_x - ply.phy.collider.right;
						float border_z = ply.phy.position.world_Check.y;
						float border_w = TPS( Y + 1 );
						float border_a = border_w - ply.phy.collider.top;

						if( border_z > border_a )
						{
							Set( ref border_z , border_a );
						}
						
						Position_( new Vector2( border_y , border_z ) );
				
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside top left _1: solid bottom or left here, or solid top or left one
	/// row down.
	/// </summary>
	bool Term__Check__Border__Outside__Top__Left__1__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_y = Y - 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
				if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside top left _3: a solid bottom or right border here, or a solid right
	/// border one row down, snaps x + collider.left to TPS(X + 1) and y + collider.top to TPS(Y).
	/// </summary>
	bool Term__Check__Border__Outside__Top__Left__3__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable )
		{
			if(		mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				float border_x = TPS( X + 1 );
				float border_y = border_x - ply.phy.collider.left;
				float border_z = TPS( Y );
				float border_w = border_z - ply.phy.collider.top;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}

			int tile_y = Y - 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					float border_x = TPS( X + 1 );
					float border_y = border_x - ply.phy.collider.left;
					float border_z = TPS( Y );
					float border_w = border_z - ply.phy.collider.top;
					
					Position_( new Vector2( border_y , border_w ) );
				
					return true;
				}
			}

			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float border_x = ply.phy.position.world_Check.x;
					float border_y = TPS( X );
					float border_z = border_y - ply.phy.collider.left;
				
					if( border_x < border_z )
					{
						Set( ref border_x , border_z );
					}

					// After half the sweep this branch clamps both axes: x is raised to at least
					// TPS(X) - collider.left and y is capped at TPS(Y + 1) - collider.top.
					float border_a = ply.phy.position.world_Check.y;
					float border_b = TPS( Y + 1 );
					float border_c = border_b - ply.phy.collider.top;

					if( border_a > border_c )
					{
						Set( ref border_a , border_c );
					}
					
					Position_( new Vector2( border_x , border_a ) );
				
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside top left _3: solid bottom or left here, or solid bottom or right
	/// one column left.
	/// </summary>
	bool Term__Check__Border__Outside__Top__Left__3__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X - 1 );

			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside top right _1: a solid top or right border here, or a solid top
	/// border one column right, snaps x + collider.left to TPS(X + 1) and y to TPS(Y + 1). After
	/// half, the row below can end it with the y cap.
	/// </summary>
	bool Term__Check__Border__Outside__Top__Right__1__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable )
		{
			int tile_x = mag.tile.X__Loop( X + 1 );
			
			if(		mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				float border_x = TPS( X + 1 );
				float border_y = border_x - ply.phy.collider.left;
				float border_z = TPS( Y + 1 );
				float border_w = border_z;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}
			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
					{
						float border_x = TPS( X + 1 );
						float border_y = border_x - ply.phy.collider.left;
						float border_z = ply.phy.position.world_Check.y;
						float border_w = TPS( Y + 1 );
						float border_a = border_w - ply.phy.collider.top;

						if( border_z > border_a )
						{
							Set( ref border_z , border_a );
						}
						
						Position_( new Vector2( border_y , border_z ) );
				
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside top right _1: solid bottom or right here, or solid top or right one
	/// row down.
	/// </summary>
	bool Term__Check__Border__Outside__Top__Right__1__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable )
		{
			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}


			int tile_y = Y - 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Top__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
				if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Middle segment of outside top right _3: a solid bottom or left border here, or a solid left
	/// border one row down, snaps x + collider.right to TPS(X) and y + collider.top to TPS(Y).
	/// </summary>
	bool Term__Check__Border__Outside__Top__Right__3__2
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 2 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
		{
			if(		mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				float border_x = TPS( X );
				float border_y = border_x - ply.phy.collider.right;
				float border_z = TPS( Y );
				float border_w = border_z - ply.phy.collider.top;
				
				Position_( new Vector2( border_y , border_w ) );
				
				return true;
			}

			int tile_y = Y - 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ X , tile_y ] ) )
				{
					float border_x = TPS( X );
					float border_y = border_x - ply.phy.collider.right;
					float border_z = TPS( Y );
					float border_w = border_z - ply.phy.collider.top;
				
					Position_( new Vector2( border_y , border_w ) );
				
					return true;
				}
			}

			if( ply.__state.timer > Half( ply.__state.time ) )
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float border_x = ply.phy.position.world_Check.x;
					float border_y = TPS( X + 1 );
					float border_z = border_y - ply.phy.collider.right;
				
					if( border_x > border_z )
					{
						Set( ref border_x , border_z );
					}

					// The late branch caps x at TPS(X + 1) - collider.right and y at TPS(Y + 1) -
					// collider.top, never raising either.
					float border_a = ply.phy.position.world_Check.y;
					float border_b = TPS( Y + 1 );
					float border_c = border_b - ply.phy.collider.top;

					if( border_a > border_c )
					{
						Set( ref border_a , border_c );
					}
					
					Position_( new Vector2( border_x , border_a ) );
				
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Third segment of outside top right _3: solid bottom or right here, or solid bottom or left
	/// one column right.
	/// </summary>
	bool Term__Check__Border__Outside__Top__Right__3__3
	(
		int X ,
		int Y
	)
	{
		if( ply.phy.slide.rotate.tile_Id == 3 && ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
		{
			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Right__Solid( mag.tile.colliders[ X , Y ] ) )
			{
				return true;
			}

			int tile_x = mag.tile.X__Loop( X + 1 );

			if( mag.tile.Term__Collider__Border__Bottom__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}

			if( mag.tile.Term__Collider__Border__Left__Solid( mag.tile.colliders[ tile_x , Y ] ) )
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Runs when the slide timer expires. It places world_Check at the exact end of the path, then
	/// probes neighbouring tiles in a fixed order. A blocking tile snaps the body and ends with
	/// End__Border; a set collider flag chains through Term__Next__Collider into Collider__Start;
	/// some flat landings end with End__Plane. Every hit returns at once, and the probe order is
	/// the priority.
	/// </summary>
	void Next__Collider( )
	{
		if( Inside_Equal
			(
				ply.phy.slide.collider,
				mag.tile._collider.border.top.enable,
				mag.tile._collider.border.right.through
			) 
		)
		{
			// Plane slides end exactly on plane.end, whatever the last curve evaluation produced.
			Set( ref ply.phy.position.world_Check , ply.phy.slide.plane.end );

			
			// Probes are relative to origin, which for plane slides is the entry tile.
			int tile_x = ( int )ply.phy.slide.position.origin.x;
			int tile_y = ( int )ply.phy.slide.position.origin.y;

			// Bottom border facing right probes one column left, first one row down and then on
			// the same row; any other facing mirrors this one column right.
			if( ply.phy.slide.collider == mag.tile._collider.border.bottom.enable )
			{
				if( ply.phy.direction == right )
				{
					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					// The lower row is probed only when Inside__World__Y accepts it; the same-row
					// probes below run either way.
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking on its right stops the slide: x + collider.left meets
						// TPS(tile_x_1 + 1) and y is TPS of the lower row.
						if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 + 1 );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						// Otherwise the slide can continue into an inside top right arc on that
						// lower tile, radius one or the _1 segment of radius two.
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
						{
							return;
						}
					}

					// Same row: another bottom border, or a top-left arc, inside or outside,
					// radius one or the matching radius-two end segment, continues the slide.
					Set( ref tile_y_1 , tile_y );

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.bottom.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._3.enable ) )
					{
						return;
					}
				}
				else
				{
					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// Mirror of the right-facing case: a tile blocking on its left puts x +
						// collider.right at TPS(tile_x_1), with y at TPS of the lower row.
						if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
						{
							return;
						}
					}

					// Same-row probes for left facing look for a bottom border or top-right arcs.
					Set( ref tile_y_1 , tile_y );

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.bottom.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._3.enable ) )
					{
						return;
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.border.left.enable )
			{
				// Left border facing right probes one column left and one row up; all its probes
				// sit inside the Inside__World__Y check, so nothing chains from the top row.
				if( ply.phy.direction == right )
				{
					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking from below stops the slide with x + collider.right at
						// TPS(tile_x) and y + collider.top at TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
						{
							return;
						}

						// After the diagonal probes, the column resets to the slide's own column
						// for the tile straight above.
						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._1.enable ) )
						{
							return;
						}
					}
				}
				else
				{
					// Left border with other facing probes one column left and one row down, then
					// the tile straight below.
					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A solid top block below puts x + collider.right at TPS(tile_x) and y at
						// TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.border.right.enable )
			{
				// Right border mirrors the left border cases one column to the right, with left
				// facing probing upward and other facing downward.
				if( ply.phy.direction == left )
				{
					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking from below puts x + collider.left at TPS(tile_x_1) and y
						// + collider.top at TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._1.enable ) )
						{
							return;
						}
					}
				}
				else
				{
					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A solid top block below puts x + collider.left at TPS(tile_x_1) and y at
						// TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._3.enable ) )
						{
							return;
						}
					
					
						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._1.enable ) )
						{
							return;
						}
					}
				}
			}
		}
		else
		{
			// Rotate slides end at the exact end angle: the character is turned and world_Check is
			// placed on the arc at angle.end with the same formula Check uses mid-sweep.
			float end_angle = ply.phy.slide.rotate.angle.end;
				
			Character__Angle( end_angle );
				
			Vector2 slide_move = AngleMove( ply.phy.slide.rotate.radius , AngleMoveAngle( end_angle ) );

			Set( ref ply.phy.position.world_Check , ply.phy.slide.rotate.axis  + slide_move );

			// The eight groups below pair each corner, radius one and both radius-two entries,
			// with the facing that continues along the surface and the facing that turns back.
			if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.left.enable || 
				ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable || 
				ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable )
			{
				if( ply.phy.direction == right )
				{
					// Probe coordinates start from origin, then shift per radius-two segment
					// because Collider__Start moved origin away from the entry tile.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					// Radius-two inside bottom left arcs probe one column right of origin.
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable || 
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
					}

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking from below above the arc stops it: x + collider.right
						// meets TPS(tile_x + 1) and y + collider.top meets TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x + 1 );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						// Then inside top left arcs on that tile, followed by left borders and
						// bottom-left arcs in the column to the right.
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , mag.tile.X__Loop( tile_x + 1 ) );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._1.enable ) )
						{
							return;
						}
					}
					
					// Finally the same row one column right, where inside or outside bottom right
					// arcs continue the slide.
					Set( ref tile_y_1 , tile_y );
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x + 1 ) );
					
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Inside bottom left facing left goes back the way it came, along the row
					// below.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					// Radius-two arcs move the reference tile one row down; the int cast acts on a
					// whole number because origin holds tile coordinates.
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable || 
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable )
					{
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y;
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x - 1 ) );

					// A tile blocking on its right, one column left, stops the slide with x +
					// collider.left at TPS(tile_x) and y kept from world_Prev.
					if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
					{
						float position_x = TPS( tile_x );
						float position_y = position_x - ply.phy.collider.left;

						Set( ref ply.phy.position.world_Check , new Vector2( position_y , ply.phy.position.world_Prev.y ) );

						End__Border( );
							
						return;
					}

					// Bottom__Continue probes either start an inside bottom right arc there or
					// hand the body to the flat landing path in Next__Collider__Bottom__Continue.
					if( Term__Next__Collider__Bottom__Continue( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider__Bottom__Continue( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._1.enable ) )
					{
						return;
					}

					// The row below is read only when Inside__World__Y accepts it.
					Set( ref tile_y_1 , tile_y - 1 );

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// Landing on a top border starts that plane through Term__Next__Collider
						// and then calls End__Plane at once, so the slide ends as a ground dash
						// and End_ resets the camera and root set by that start.
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.top.enable ) )
						{
							End__Plane( );
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._3.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._3.enable ) )
						{
							return;
						}

						// After the bottom-left probes on the diagonal tile, the same column is
						// tried for top-left arcs.
						Set( ref tile_x_1 , tile_x );
					
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.right.enable || 
					 ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable || 
					 ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable )
			{
				// Inside bottom right, the mirror of the bottom left group, probes upward when
				// facing left.
				if( ply.phy.direction == left )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking from below stops it: x + collider.left meets TPS(tile_x)
						// and y + collider.top meets TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
						{
							return;
						}


						// Then right borders and bottom-right arcs one column left on the upper
						// row.
						Set( ref tile_x_1 , mag.tile.X__Loop( tile_x - 1 ) );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._1.enable ) )
						{
							return;
						}
					}

					// Then the same row one column left for bottom-left arcs.
					Set( ref tile_y_1 , tile_y );
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x - 1 ) );
					
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._3.enable ) )
					{
						return;
					}
				}
				else
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					// Radius-two inside bottom right arcs move the reference one column right and
					// one row down before probing.
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable || 
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y;
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x + 1 ) );

					// A tile blocking on its left, one column right, puts x + collider.right at
					// TPS(tile_x_1), keeping world_Prev.y.
					if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
					{
						float position_x = TPS( tile_x_1 );
						float position_y = position_x - ply.phy.collider.right;

						Set( ref ply.phy.position.world_Check , new Vector2( position_y , ply.phy.position.world_Prev.y ) );

						End__Border( );
							
						return;
					}

					// Bottom__Continue here looks for inside bottom left arcs, slide._1 and the
					// radius-two _1 entry.
					if( Term__Next__Collider__Bottom__Continue( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider__Bottom__Continue( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._1.enable ) )
					{
						return;
					}

					Set( ref tile_y_1 , tile_y - 1 );

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// As on the left side, a top border landing chains and ends at once as a
						// ground dash.
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.top.enable ) )
						{
							End__Plane( );
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._3.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if(	ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.left.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable )
			{
				// Inside top left facing left continues downward along the surface.
				if( ply.phy.direction == left )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					// Radius-two arcs shift the reference one column right and one row down.
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A solid top block below stops the slide: x + collider.right meets
						// TPS(tile_x + 1), y is TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x + 1 );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._3.enable ) )
						{
							return;
						}

						// Then left borders and top-left arcs one column right on the lower row.
						Set( ref tile_x_1 , mag.tile.X__Loop( tile_x + 1 ) );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._1.enable ) )
						{
							return;
						}
					}

					// Then the same row one column right for top-right arcs.
					Set( ref tile_y_1 , tile_y );
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x + 1 ) );

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Inside top left facing right: the neighbour one column left on the same row
					// is probed first.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y;
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x - 1 ) );

					// A tile blocking on its right stops the slide: x + collider.left meets
					// TPS(tile_x) and y + collider.top meets TPS(tile_y + 1).
					if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
					{
						float position_x = TPS( tile_x );
						float position_y = position_x - ply.phy.collider.left;
						float position_z = TPS( tile_y + 1 );
						float position_a = position_z - ply.phy.collider.top;

						Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

						End__Border( );
							
						return;
					}

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
					{
						return;
					}

					// Then the row above, when it exists: bottom borders and top-left arcs
					// diagonally, then bottom-left arcs in the slide's own column.
					Set( ref tile_y_1 , tile_y + 1 );

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.bottom.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );
					
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if(	ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.right.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable )
			{
				// Inside top right facing right, the mirror of the top left case, continues
				// downward.
				if( ply.phy.direction == right )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable )
					{
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// tile_x_2 is the probe column inside the lower row so tile_x_1 keeps its
						// value for the same-row probes after this block.
						int tile_x_2 = tile_x;

						if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x_2 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._3.enable ) )
						{
							return;
						}

						// Then right borders and top-right arcs one column left on the lower row.
						Set( ref tile_x_2 , mag.tile.X__Loop( tile_x - 1 ) );

						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.border.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_2 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._1.enable ) )
						{
							return;
						}
					}

					Set( ref tile_y_1 , tile_y );
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x - 1 ) );

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Inside top right with other facing: radius-two arcs shift one column right.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					if( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
					}

					int tile_x_1 = tile_x;
					int tile_y_1 = tile_y;
					Set( ref tile_x_1 , mag.tile.X__Loop( tile_x + 1 ) );

					// A tile blocking on its left puts x + collider.right at TPS(tile_x_1) and y +
					// collider.top at TPS(tile_y + 1).
					if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
					{
						float position_x = TPS( tile_x_1 );
						float position_y = position_x - ply.phy.collider.right;
						float position_z = TPS( tile_y + 1 );
						float position_a = position_z - ply.phy.collider.top;

						Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

						End__Border( );
							
						return;
					}

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
					{
						return;
					}

					// Then the row above: bottom borders and top-right arcs diagonally, then
					// bottom-right arcs in the slide's own column.
					Set( ref tile_y_1 , tile_y + 1 );

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.bottom.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );
					
						
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.left.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
			{
				// Outside bottom left facing right: radius-two arcs shift the reference one column
				// right, and probes start one further column right.
				if( ply.phy.direction == right )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
					}

					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking on its left, one row up, stops the slide: x +
						// collider.right meets TPS(tile_x_1), y is TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._1.enable ) )
						{
							return;
						}
					}

					Set( ref tile_y_1 , tile_y );

					// A top border on the same row is started by Term__Next__Collider and then
					// replaced by the flat landing one row up.
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.top.enable ) )
					{
						// Next__Collider__Bottom__Continue moves to that tile's edge and ends with
						// End__Plane, so no plane slide follows.
						Next__Collider__Bottom__Continue( tile_x_1 , tile_y_1 + 1 );
							
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Outside bottom left with other facing probes one column left and one row
					// down.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable )
					{
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A solid top block there stops the slide: x + collider.right meets
						// TPS(tile_x), y is TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.right.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable )
			{
				// Outside bottom right facing left, the mirror of outside bottom left facing
				// right.
				if( ply.phy.direction == left )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking on its right, one row up, puts x + collider.left at
						// TPS(tile_x) and y at TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._1.enable ) )
						{
							return;
						}
					}

					Set( ref tile_y_1 , tile_y );

					// A top border on this row leads to the flat landing one row up, exactly as on
					// the left side.
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.top.enable ) )
					{
						Next__Collider__Bottom__Continue( tile_x_1 , tile_y_1 + 1 );
							
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Outside bottom right with other facing: radius-two arcs shift one column
					// right and one row down.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;

					if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A solid top block below stops the slide: x + collider.left meets
						// TPS(tile_x_1), y is TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y );
							float position_a = position_z;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._3.enable ) )
						{
							return;
						}

						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.left.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable )
			{
				// Outside top left facing left: radius-two arcs shift one column right and one row
				// down; probes go one further column right and one row down.
				if( ply.phy.direction == left )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;
					
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking on its left stops the slide: x + collider.right meets
						// TPS(tile_x_1) and y + collider.top meets TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._1.enable ) )
						{
							return;
						}
					}

					Set( ref tile_y_1 , tile_y );

					// Same row: bottom borders or top-right arcs continue the slide.
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.bottom.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.right.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.right._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Outside top left with other facing probes one column left and one row up.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;
		
					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking from below puts x + collider.right at TPS(tile_x) and y
						// + collider.top at TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.right;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
						{
							return;
						}
					
					
						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.left._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.left.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.left._1.enable ) )
						{
							return;
						}
					}
				}
			}
			else if( ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.right.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable ||
					 ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
			{
				// Outside top right facing right: radius-two arcs shift one row down; probes go
				// one column left and one row down.
				if( ply.phy.direction == right )
				{
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;
					
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
					{
						Set( ref tile_y , ( int )( ply.phy.slide.position.origin.y - 1 ) );
					}

					int tile_x_1 = mag.tile.X__Loop( tile_x - 1 );
					int tile_y_1 = tile_y - 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking on its right stops the slide: x + collider.left meets
						// TPS(tile_x) and y + collider.top meets TPS(tile_y).
						if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._1.enable ) )
						{
							return;
						}
					}

					Set( ref tile_y_1 , tile_y );

					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.bottom.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.left._3.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.top.left.enable ) )
					{
						return;
					}
					if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.top.left._3.enable ) )
					{
						return;
					}
				}
				else
				{
					// Outside top right with other facing: radius-two arcs shift one column right;
					// probes go one further column right and one row up.
					int tile_x = ( int )ply.phy.slide.position.origin.x;
					int tile_y = ( int )ply.phy.slide.position.origin.y;
					
					if( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable ||
						ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable )
					{
						Set( ref tile_x , mag.tile.X__Loop( ply.phy.slide.position.origin.x + 1 ) );
					}

					int tile_x_1 = mag.tile.X__Loop( tile_x + 1 );
					int tile_y_1 = tile_y + 1;

					if( mag.tile.Inside__World__Y( tile_y_1 ) )
					{
						// A tile blocking from below puts x + collider.left at TPS(tile_x_1) and y
						// + collider.top at TPS(tile_y_1).
						if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x_1 , tile_y_1 ] ) )
						{
							float position_x = TPS( tile_x_1 );
							float position_y = position_x - ply.phy.collider.left;
							float position_z = TPS( tile_y_1 );
							float position_a = position_z - ply.phy.collider.top;

							Set( ref ply.phy.position.world_Check , new Vector2( position_y , position_a ) );

							End__Border( );
							
							return;
						}

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.top.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.top.right._3.enable ) )
						{
							return;
						}
					
					
						Set( ref tile_x_1 , tile_x );

						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.border.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.inside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.inside.bottom.right._1.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._1.outside.bottom.right.enable ) )
						{
							return;
						}
						if( Term__Next__Collider( tile_x_1 , tile_y_1 , mag.tile._collider.slide._2.outside.bottom.right._1.enable ) )
						{
							return;
						}
					}
				}
			}
		}
		
		// Reached when no probe returned, including when a needed row lies outside the world: the
		// slide ends through End__Border.
		End__Border( );
	}
	/// <summary>
	/// colliders[X, Y] is a per-tile array of flags indexed by collider number. A set flag starts
	/// that collider's slide on the tile at once, so a true result means a new slide has already
	/// replaced the old one.
	/// </summary>
	bool Term__Next__Collider
	(
		int X ,
		int Y ,
		int Collider
	)
	{
		if( mag.tile.colliders[ X , Y ][ Collider ] )
		{
			Collider__Start( Collider , X , Y );
		
			return true;
		}
		return false;
	}
	/// <summary>
	/// Like Term__Next__Collider, but it also reads the flag at Collider + 1. When that flag is
	/// clear the arc starts normally; when it is set, the body lands flat instead if the tile below
	/// has a top border or there is no row below.
	/// </summary>
	bool Term__Next__Collider__Bottom__Continue
	(
		int X ,
		int Y ,
		int Collider
	)
	{
		if( mag.tile.colliders[ X , Y ][ Collider ] )
		{
			// Collider + 1 is the entry right after Collider in the tile's flag array; only its
			// absence lets the arc start here.
			if( !mag.tile.colliders[ X , Y ][ Collider + 1 ] )
			{
				Collider__Start( Collider , X , Y );
			
				return true;
			}
			else
			{
				// With the next flag set, the landing is chosen only when the row below carries
				// border.top.enable; any other tile below returns false so the caller's next probe
				// runs.
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.colliders[ X , tile_y ][ mag.tile._collider.border.top.enable ] )
					{
						Next__Collider__Bottom__Continue( X , Y );

						return true;
					}
				}
				else
				{
					// No row below, as judged by Inside__World__Y, also counts as a landing.
					Next__Collider__Bottom__Continue( X , Y );
					
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Lands the body flat on row Y. It places world_Prev and world_Check at the TPS point of
	/// column X, or X + 1 when facing left, then ends the slide as a ground dash.
	/// </summary>
	void Next__Collider__Bottom__Continue( int X , int Y )
	{
		float position_x = X;
	
		if( ply.phy.direction == left )
		{
			Set( ref position_x , ( float )( X + 1 ) );
		}

		// world_Prev is set as well as world_Check, so the landing does not leave a previous
		// position from the slide behind.
		Set( ref ply.phy.position.world_Prev , TPS( new Vector2( position_x , Y ) ) );
		Set( ref ply.phy.position.world_Check , ply.phy.position.world_Prev );
		
				
		End__Plane( );
	}
	
	/// <summary>
	/// Common tail of every slide end: resets the player root rotated by Root_Angle and sends the
	/// camera back to its standard position.
	/// </summary>
	void End_( )
	{
		ply.Root__Reset( );
		mag.camera.Position__Start( mag.camera._position.standard );
	}
	/// <summary>
	/// Ends the slide into the air. A standard dash slide calls Jump with the jump-from level and
	/// true; any other state calls Jump__Carry with the same arguments.
	/// </summary>
	void End__Border( )
	{
		End_( );

		if( mag.character.state.term.standard.Dash_Slide__Standard( ply.state ) )
		{
			ply._state.standard.air.Jump( ply.__state._jump.from.level , true );
		}
		else
		{
			ply._state.standard.air.Jump__Carry( ply.__state._jump.from.level , true );
		}
	}
	/// <summary>
	/// Ends the slide onto the ground. The standard case starts a Dash with true, zeroes speed and
	/// clears the dash fall flag; any other state calls Dash__Carry.
	/// </summary>
	void End__Plane( )
	{
		End_( );

		if( mag.character.state.term.standard.Dash_Slide__Standard( ply.state ) )
		{
			ply._state.standard.ground.@dynamic.Dash( true );
			ply.Speed_Zero( );
			False( ref ply.__state._dash.fall );
		}
		else
		{
			ply._state.standard.ground.@dynamic.Dash__Carry( );
		}
	}
	
	/// <summary>
	/// Public exit that stops a slide where it stands. It reads the tracked tile and runs a chain
	/// of Term tests with empty bodies: each test checks its collider, and for radius-two arcs its
	/// tile_Id, writes a clamped position through Position_, and returns true, which stops the
	/// chain. End_ then always runs; no jump or dash is started here.
	/// </summary>
	public void End__Input( )
	{
		// The tracked tile is the entry tile, or for radius-two arcs the latest tile stored by
		// Check.
		int tile_x = ( int )ply.phy.slide.position.tile.x;
		int tile_y = ( int )ply.phy.slide.position.tile.y;

		// Plane slides try bottom, left and right borders; a top border matches none and keeps its
		// position.
		if( Inside_Equal
			(
				ply.phy.slide.collider,
				mag.tile._collider.border.top.enable,
				mag.tile._collider.border.right.through
			)
		)
		{
			if( Term__End__Input__Plane__Bottom( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Plane__Left( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Plane__Right( tile_x , tile_y ) ) {}
		}
		else
		{
			// slide._1 tests match on collider alone. slide._2 tests split each collider by
			// tile_Id, pairing the two entries in reverse: _1 with tile_Id 1 is handled like _3
			// with tile_Id 3, and tile_Id 2 is shared.
			if( Term__End__Input__Slide__1__Inside__Bottom__Left( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Inside__Bottom__Right( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Inside__Top__Left( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Inside__Top__Right( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Outside__Bottom__Left( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Outside__Bottom__Right( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Outside__Top__Left( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__1__Outside__Top__Right( tile_x , tile_y ) ) {}
			
			else
			if( Term__End__Input__Slide__2__Inside__Bottom__Left__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Bottom__Left__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Bottom__Left__3( tile_x , tile_y ) ) {}

			else
			if( Term__End__Input__Slide__2__Inside__Bottom__Right__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Bottom__Right__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Bottom__Right__3( tile_x , tile_y ) ) {}

			else
			if( Term__End__Input__Slide__2__Inside__Top__Left__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Top__Left__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Top__Left__3( tile_x , tile_y ) ) {}

			else
			if( Term__End__Input__Slide__2__Inside__Top__Right__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Top__Right__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Inside__Top__Right__3( tile_x , tile_y ) ) {}

			else
			if( Term__End__Input__Slide__2__Outside__Bottom__Left__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Bottom__Left__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Bottom__Left__3( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Bottom__Right__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Bottom__Right__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Bottom__Right__3( tile_x , tile_y ) ) {}

			else
			if( Term__End__Input__Slide__2__Outside__Top__Left__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Top__Left__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Top__Left__3( tile_x , tile_y ) ) {}

			else
			if( Term__End__Input__Slide__2__Outside__Top__Right__1( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Top__Right__2( tile_x , tile_y ) ) {}
			else
			if( Term__End__Input__Slide__2__Outside__Top__Right__3( tile_x , tile_y ) ) {}
		}

		// Runs after whichever test matched, and also when none did, so the root and camera are
		// always reset.
		End_( );
	}

	/// <summary>
	/// Bottom border stop: y + collider.top meets TPS(Y). x keeps world.x unless a blocking tile
	/// diagonally below applies. Facing right, it is raised to at least TPS(tile_x + 1) -
	/// collider.left. Otherwise it is lowered to at most TPS(tile_x) - collider.right.
	/// </summary>
	bool Term__End__Input__Plane__Bottom
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.border.bottom.enable )
		{
			// Starts from world, not world_Check, so the clamp applies to the last committed
			// position.
			float position_x = ply.phy.position.world.x;

			if( ply.phy.direction == right )
			{
				int tile_x = mag.tile.X__Loop( X - 1  );
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					// Example: with world.x 50, TPS(tile_x + 1) 64 and collider.left 4, the bound
					// is 60 and x becomes 60.
					if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( tile_x + 1 );
						float position_y = position_x_1 - ply.phy.collider.left;

						if( position_x < position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( tile_x );
						float position_y = position_x_1 - ply.phy.collider.right;

						if( position_x > position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			
			// y is fixed on the bottom edge whatever world.y was.
			float position_y_1 = TPS( Y );
			float position_z = position_y_1 - ply.phy.collider.top;

			Position_( new Vector2( position_x , position_z ) );

			return true;
		}

		return false;
	}
	/// <summary>
	/// Left border stop: x + collider.right meets TPS(X). y keeps world.y, capped below a tile
	/// blocking from below at the upper left when facing right, or raised to TPS(Y) above a solid
	/// top at the lower left otherwise.
	/// </summary>
	bool Term__End__Input__Plane__Left
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.border.left.enable )
		{
			float position_x = TPS( X );
			float position_y = position_x - ply.phy.collider.right;
			float position_z = ply.phy.position.world.y;

			if( ply.phy.direction == right )
			{
				int tile_x = mag.tile.X__Loop( X - 1  );
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					// The cap keeps y + collider.top at or below TPS(tile_y).
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_z_1 = TPS( tile_y );
						float position_a = position_z_1 - ply.phy.collider.top;

						if( position_z > position_a )
						{
							Set( ref position_z , position_a );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X - 1  );
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					// The raise keeps y at or above TPS(Y), the top of the solid tile's row.
					if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_z_1 = TPS( Y );
						float position_a = position_z_1;

						if( position_z < position_a )
						{
							Set( ref position_z , position_a );
						}
					}
				}
			}
			
			Position_( new Vector2( position_y , position_z ) );

			return true;
		}

		return false;
	}
	/// <summary>
	/// Right border stop: x + collider.left meets TPS(X + 1). y follows the left border rules,
	/// mirrored to the column on the right and with left facing in place of right.
	/// </summary>
	bool Term__End__Input__Plane__Right
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.border.right.enable )
		{
			float position_x = TPS( X + 1 );
			float position_y = position_x - ply.phy.collider.left;
			float position_z = ply.phy.position.world.y;

			if( ply.phy.direction == left )
			{
				int tile_x = mag.tile.X__Loop( X + 1 );
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_z_1 = TPS( tile_y );
						float position_a = position_z_1 - ply.phy.collider.top;

						if( position_z > position_a )
						{
							Set( ref position_z , position_a );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top__Solid( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_z_1 = TPS( Y );
						float position_a = position_z_1;

						if( position_z < position_a )
						{
							Set( ref position_z , position_a );
						}
					}
				}
			}
			
			Position_( new Vector2( position_y , position_z ) );

			return true;
		}
		return false;
	}

	/// <summary>
	/// Radius-one inside bottom left stop: x is capped at TPS(X + 1) - collider.right, then raised
	/// to at least TPS(X) - collider.left if the tile to the left blocks on its right; y keeps
	/// world.y.
	/// </summary>
	bool Term__End__Input__Slide__1__Inside__Bottom__Left
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.left.enable )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_x_2 = TPS( X + 1 );
			float position_y = position_x_2 - ply.phy.collider.right;

			// Example: world.x 70, TPS(X + 1) 64 and collider.right 4 give 60.
			if( position_x_1 > position_y )
			{
				Set( ref position_x_1 , position_y );
			}

			int tile_x = mag.tile.X__Loop( X - 1 );

			// Raising after the cap means the left bound wins if the two bounds cross.
			if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
			{
				Set( ref position_x_2 , TPS( X ) );
				Set( ref position_y , position_x_2 - ply.phy.collider.left );

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
			}

			Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one inside bottom right stop, mirrored: x is raised to at least TPS(X) -
	/// collider.left, then capped at TPS(X + 1) - collider.right if the tile to the right blocks on
	/// its left.
	/// </summary>
	bool Term__End__Input__Slide__1__Inside__Bottom__Right
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.inside.bottom.right.enable )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_x_2 = TPS( X );
			float position_y = position_x_2 - ply.phy.collider.left;

			if( position_x_1 < position_y )
			{
				Set( ref position_x_1 , position_y );
			}

			int tile_x = mag.tile.X__Loop( X + 1 );

			if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
			{
				Set( ref position_x_2 , TPS( tile_x ) );
				Set( ref position_y , position_x_2 - ply.phy.collider.right );

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
			}

			Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one inside top left stop: the same x clamps as the bottom left case, plus y capped so
	/// y + collider.top stays at or below TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__1__Inside__Top__Left
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.left.enable )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X + 1 );
			float position_y = position_x_2 - ply.phy.collider.right;

			if( position_x_1 > position_y )
			{
				Set( ref position_x_1 , position_y );
			}

			int tile_x = mag.tile.X__Loop( X - 1 );

			if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
			{
				Set( ref position_x_2 , TPS( X ) );
				Set( ref position_y , position_x_2 - ply.phy.collider.left );

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
			}
			
			float position_y_2 = TPS( Y + 1 );
			float position_z = position_y_2 - ply.phy.collider.top;

			if( position_y_1 > position_z )
			{
				Set( ref position_y_1 , position_z );
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one inside top right stop: the bottom right x clamps plus the same y cap.
	/// </summary>
	bool Term__End__Input__Slide__1__Inside__Top__Right
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.inside.top.right.enable )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X );
			float position_y = position_x_2 - ply.phy.collider.left;

			if( position_x_1 < position_y )
			{
				Set( ref position_x_1 , position_y );
			}

			int tile_x = mag.tile.X__Loop( X + 1 );

			if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
			{
				Set( ref position_x_2 , TPS( tile_x ) );
				Set( ref position_y , position_x_2 - ply.phy.collider.right );

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
			}
			
			float position_y_2 = TPS( Y + 1 );
			float position_z = position_y_2 - ply.phy.collider.top;

			if( position_y_1 > position_z )
			{
				Set( ref position_y_1 , position_z );
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one outside bottom left stop: the snap side depends on facing and progress. Facing
	/// right before half time, or any other facing at or after half, puts x + collider.right on
	/// TPS(X). Otherwise y goes to TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__1__Outside__Bottom__Left
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.left.enable )
		{
			// With time 6, facing right at timer 2 snaps x; at timer 4 it snaps y.
			if( ( ply.phy.direction == right && ply.__state.timer < Half( ply.__state.time ) ) || ( ply.phy.direction == left && ply.__state.timer >= Half( ply.__state.time ) ) )
			{
				float position_x = TPS( X );
				float position_y = position_x - ply.phy.collider.right;

				Position_( new Vector2( position_y , ply.phy.position.world.y ) );
			}
			else
			{
				// x is kept from world and only y is moved.
				float position_y = TPS( Y + 1 );
				float position_z = position_y;

				Position_( new Vector2( ply.phy.position.world.x , position_z ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one outside bottom right stop: facing left before half, or otherwise at or after
	/// half, puts x + collider.left on TPS(X + 1); else y goes to TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__1__Outside__Bottom__Right
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.outside.bottom.right.enable )
		{
			if( ( ply.phy.direction == left && ply.__state.timer < Half( ply.__state.time ) ) || ( ply.phy.direction == right && ply.__state.timer >= Half( ply.__state.time ) ) )
			{
				float position_x = TPS( X + 1 );
				float position_y = position_x - ply.phy.collider.left;

				Position_( new Vector2( position_y , ply.phy.position.world.y ) );
			}
			else
			{
				float position_y = TPS( Y + 1 );
				float position_z = position_y;

				Position_( new Vector2( ply.phy.position.world.x , position_z ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one outside top left stop: facing left before half, or otherwise at or after half,
	/// puts x + collider.right on TPS(X); else y + collider.top meets TPS(Y).
	/// </summary>
	bool Term__End__Input__Slide__1__Outside__Top__Left
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.left.enable )
		{
			if( ( ply.phy.direction == left && ply.__state.timer < Half( ply.__state.time ) ) || ( ply.phy.direction == right && ply.__state.timer >= Half( ply.__state.time ) ) )
			{
				float position_x = TPS( X );
				float position_y = position_x - ply.phy.collider.right;

				Position_( new Vector2( position_y , ply.phy.position.world.y ) );
			}
			else
			{
				float position_y = TPS( Y );
				float position_z = position_y - ply.phy.collider.top;

				Position_( new Vector2( ply.phy.position.world.x , position_z ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-one outside top right stop: facing right before half, or otherwise at or after half,
	/// puts x + collider.left on TPS(X + 1); else y + collider.top meets TPS(Y).
	/// </summary>
	bool Term__End__Input__Slide__1__Outside__Top__Right
	(
		int X ,
		int Y
	)
	{
		if(	ply.phy.slide.collider == mag.tile._collider.slide._1.outside.top.right.enable )
		{
			if( ( ply.phy.direction == right && ply.__state.timer < Half( ply.__state.time ) ) || ( ply.phy.direction == left && ply.__state.timer >= Half( ply.__state.time ) ) )
			{
				float position_x = TPS( X + 1 );
				float position_y = position_x - ply.phy.collider.left;

				Position_( new Vector2( position_y , ply.phy.position.world.y ) );
			}
			else
			{
				float position_y = TPS( Y );
				float position_z = position_y - ply.phy.collider.top;

				Position_( new Vector2( ply.phy.position.world.x , position_z ) );
			}

			return true;
		}
		return false;
	}

	/// <summary>
	/// Radius-two inside bottom left, first segment from the entry side. Facing right, x is capped
	/// by a tile blocking on its left one column right, or a blocking bottom or left one row above
	/// it. Otherwise, x is raised by the matching tiles one column left. y keeps world.y.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Bottom__Left__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			float position_x = ply.phy.position.world.x;

			// Both checks apply the same bound, so either condition alone clamps x.
			if( ply.phy.direction == right )
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( tile_x );
					float position_y = position_x_1 - ply.phy.collider.right;

					if( position_x > position_y )
					{
						Set( ref position_x , position_y );
					}
				}
				
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( tile_x );
						float position_y = position_x_1 - ply.phy.collider.right;

						if( position_x > position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			else
			{
				// For other facing the column to the left is checked, and x is raised to at least
				// TPS(X) - collider.left.
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( X );
					float position_y = position_x_1 - ply.phy.collider.left;

					if( position_x < position_y )
					{
						Set( ref position_x , position_y );
					}
				}
				
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_y = position_x_1 - ply.phy.collider.left;

						if( position_x < position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}

			Position_( new Vector2( position_x , ply.phy.position.world.y ) );

				
			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside bottom left, middle segment. x is first capped at TPS(X + 1) -
	/// collider.right. Facing right, a blocking tile above lowers the cap to TPS(X) -
	/// collider.right. Otherwise, the helper may move the body onto the left column's edge and the
	/// row above.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Bottom__Left__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X + 1 );
			float position_y = position_x_2 - ply.phy.collider.right;
			
			if( position_x_1 > position_y )
			{
				Set( ref position_x_1 , position_y );
			}

			// Both helper calls use the same bounds, so meeting both conditions has the same
			// effect as meeting one.
			if( ply.phy.direction == right )
			{
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
					{
						Set( ref position_x_2 , TPS( X ) );
						Set( ref position_y , position_x_2 - ply.phy.collider.right );

						if( position_x_1 > position_y )
						{
							Set( ref position_x_1 , position_y );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					End__Input__Slide__2__Inside__Bottom__Left__2__Right__Position( ref position_x_1 , ref position_y_1 , X , Y );
				}

				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
					{
						End__Input__Slide__2__Inside__Bottom__Left__2__Right__Position( ref position_x_1 , ref position_y_1 , X , Y );
					}
				}
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

				
			return true;
		}
		return false;
	}
	/// <summary>
	/// Moves x and y together, but only when x lies left of TPS(X) - collider.left: x is then
	/// raised to that bound and y set to TPS(Y + 1). Otherwise both stay unchanged.
	/// </summary>
	void End__Input__Slide__2__Inside__Bottom__Left__2__Right__Position( ref float x , ref float y , int X , int Y )
	{
		float position_x = TPS( X );
		float position_y = position_x - ply.phy.collider.left;
		float position_z = TPS( Y + 1 );
		float position_a = position_z;

		if( x < position_y )
		{
			Set( ref x , position_y );
			Set( ref y , position_a );
		}
	}
	/// <summary>
	/// Radius-two inside bottom left, far segment: x capped at TPS(X + 1) - collider.right, and y
	/// capped below a tile blocking from below one row up.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Bottom__Left__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.left._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X + 1 );
			float position_y = position_x_2 - ply.phy.collider.right;
			
			if( position_x_1 > position_y )
			{
				Set( ref position_x_1 , position_y );
			}
			
			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) )
				{
					float position_y_2 = TPS( tile_y );
					float position_z = position_y_2 - ply.phy.collider.top;

					if( position_y_1 > position_z )
					{
						Set( ref position_y_1 , position_z );
					}
				}
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside bottom right, first segment, the mirror of bottom left: facing left raises
	/// x using the column to the left, otherwise caps x using the column to the right.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Bottom__Right__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			float position_x = ply.phy.position.world.x;

			if( ply.phy.direction == left )
			{
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( X );
					float position_y = position_x_1 - ply.phy.collider.left;

					if( position_x < position_y )
					{
						Set( ref position_x , position_y );
					}
				}

				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_y = position_x_1 - ply.phy.collider.left;

						if( position_x < position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( tile_x );
					float position_y = position_x_1 - ply.phy.collider.right;

					if( position_x > position_y )
					{
						Set( ref position_x , position_y );
					}
				}

				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( tile_x );
						float position_y = position_x_1 - ply.phy.collider.right;

						if( position_x > position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}

			Position_( new Vector2( position_x , ply.phy.position.world.y ) );

				
			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside bottom right, middle segment. x is first raised to TPS(X) - collider.left.
	/// Facing left, a blocking tile above raises it to TPS(X + 1) - collider.left. Otherwise, the
	/// helper may pull the body onto the right column's edge and the row above.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Bottom__Right__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X );
			float position_y = position_x_2 - ply.phy.collider.left;
			
			if( position_x_1 < position_y )
			{
				Set( ref position_x_1 , position_y );
			}

			if( ply.phy.direction == left )
			{
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
					{
						Set( ref position_x_2 , TPS( X + 1 ) );
						Set( ref position_y , position_x_2 - ply.phy.collider.left );

						if( position_x_1 < position_y )
						{
							Set( ref position_x_1 , position_y );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					End__Input__Slide__2__Inside__Bottom__Right__2__Left__Position( ref position_x_1 , ref position_y_1 , X , Y );
				}

				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
					{
						End__Input__Slide__2__Inside__Bottom__Right__2__Left__Position( ref position_x_1 , ref position_y_1 , X , Y );
					}
				}
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Mirror of the left helper: only when x lies right of TPS(X + 1) - collider.right are x set
	/// to that bound and y to TPS(Y + 1).
	/// </summary>
	void End__Input__Slide__2__Inside__Bottom__Right__2__Left__Position( ref float x , ref float y , int X , int Y )
	{
		float position_x = TPS( X + 1 );
		float position_y = position_x - ply.phy.collider.right;
		float position_z = TPS( Y + 1 );
		float position_a = position_z;

		if( x > position_y )
		{
			Set( ref x , position_y );
			Set( ref y , position_a );
		}
	}
	/// <summary>
	/// Radius-two inside bottom right, far segment: x raised to TPS(X) - collider.left and y capped
	/// below a tile blocking from below one row up.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Bottom__Right__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.bottom.right._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X );
			float position_y = position_x_2 - ply.phy.collider.left;
			
			if( position_x_1 < position_y )
			{
				Set( ref position_x_1 , position_y );
			}
			
			int tile_y = Y + 1;

			if( mag.tile.Inside__World__Y( tile_y ) )
			{
				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) )
				{
					float position_y_2 = TPS( tile_y );
					float position_z = position_y_2 - ply.phy.collider.top;

					if( position_y_1 > position_z )
					{
						Set( ref position_y_1 , position_z );
					}
				}
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside top left, first segment: x clamped by blocking tiles in the neighbouring
	/// column on its own row and the row below, depending on facing. y + collider.top is fixed at
	/// TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Top__Left__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			float position_x = ply.phy.position.world.x;

			if( ply.phy.direction == left )
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( tile_x );
					float position_y = position_x_1 - ply.phy.collider.right;

					if( position_x > position_y )
					{
						Set( ref position_x , position_y );
					}
				}

				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( tile_x );
						float position_y = position_x_1 - ply.phy.collider.right;

						if( position_x > position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( X );
					float position_y = position_x_1 - ply.phy.collider.left;

					if( position_x < position_y )
					{
						Set( ref position_x , position_y );
					}
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_y = position_x_1 - ply.phy.collider.left;

						if( position_x < position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			
			// y is set outright rather than capped, unlike the bottom segments.
			float position_y_1 = TPS( Y + 1 );
			float position_y_2 = position_y_1 - ply.phy.collider.top;

			Position_( new Vector2( position_x , position_y_2 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside top left, middle segment, chosen by facing and by whether half of the
	/// duration has passed.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Top__Left__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			// Facing left before half: x + collider.right on TPS(X) and y + collider.top on TPS(Y
			// + 1).
			if( ply.phy.direction == left )
			{
				if( ply.__state.timer < Half( ply.__state.time ) )
				{
					float position_x = TPS( X );
					float position_y = position_x - ply.phy.collider.right;
					float position_z = TPS( Y + 1 );
					float position_a = position_z - ply.phy.collider.top;

					Position_( new Vector2( position_y , position_a ) );
				}
				else
				{
					// Facing left after half: x capped at TPS(X + 1) - collider.right, lowered to
					// TPS(X) - collider.right when the tile below blocks; y + collider.top meets
					// TPS(Y).
					float position_x_1 = ply.phy.position.world.x;
					float position_x_2 = TPS( X + 1 );
					float position_y = position_x_2 - ply.phy.collider.right;

					if( position_x_1 > position_y )
					{
						Set( ref position_x_1 , position_y );
					}
				
					int tile_y = Y - 1;

					if( mag.tile.Inside__World__Y( tile_y ) )
					{
						if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ X , tile_y ] ) ||
							mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
						{
							Set( ref position_x_2 , TPS( X ) );
							Set( ref position_y , position_x_2 - ply.phy.collider.right );

							if( position_x_1 > position_y )
							{
								Set( ref position_x_1 , position_y );
							}
						}
					}
				
					float position_z = TPS( Y );
					float position_a = position_z - ply.phy.collider.top;

					Position_( new Vector2( position_x_1 , position_a ) );
				}
			}
			else
			{
				// Other facing before half: x capped at TPS(X + 1) - collider.right, y +
				// collider.top on TPS(Y).
				if( ply.__state.timer < Half( ply.__state.time ) )
				{
					float position_x_1 = ply.phy.position.world.x;
					float position_x_2 = TPS( X + 1 );
					float position_y = position_x_2 - ply.phy.collider.right;

					if( position_x_1 > position_y )
					{
						Set( ref position_x_1 , position_y );
					}

					float position_y_1 = TPS( Y );
					float position_y_2 = position_y_1 - ply.phy.collider.top;

					Position_( new Vector2( position_x_1 , position_y_2 ) );
				}
				else
				{
					// Other facing after half: a tile to the left blocking from below or on its
					// right keeps world.x and sets y + collider.top to TPS(Y); otherwise the body
					// snaps to TPS(X) - collider.right and TPS(Y + 1) - collider.top.
					int tile_x = mag.tile.X__Loop( X - 1 );

					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
					{
						float position_y = TPS( Y );
						float position_z = position_y - ply.phy.collider.top;

						Position_( new Vector2( ply.phy.position.world.x , position_z ) );
					}
					else
					{
						float position_x_1 = TPS( X );
						float position_x_2 = position_x_1 - ply.phy.collider.right;
						float position_y = TPS( Y + 1 );
						float position_z = position_y - ply.phy.collider.top;

						Position_( new Vector2( position_x_2 , position_z ) );
					}
				}
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside top left, far segment: x capped at TPS(X + 1) - collider.right and y at
	/// TPS(Y + 1) - collider.top.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Top__Left__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.left._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X + 1 );
			float position_y = position_x_2 - ply.phy.collider.right;

			if( position_x_1 > position_y )
			{
				Set( ref position_x_1 , position_y );
			}
				
			float position_y_2 = TPS( Y + 1 );
			float position_z = position_y_2 - ply.phy.collider.top;

			if( position_y_1 > position_z )
			{
				Set( ref position_y_1 , position_z );
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside top right, first segment, mirror of top left: x clamped by blocking tiles
	/// in the neighbouring column for the facing, y + collider.top fixed at TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Top__Right__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			float position_x = ply.phy.position.world.x;
			
			if( ply.phy.direction == right )
			{
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( X );
					float position_y = position_x_1 - ply.phy.collider.left;

					if( position_x < position_y )
					{
						Set( ref position_x , position_y );
					}
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_y = position_x_1 - ply.phy.collider.left;

						if( position_x < position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( tile_x );
					float position_y = position_x_1 - ply.phy.collider.right;

					if( position_x > position_y )
					{
						Set( ref position_x , position_y );
					}
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( tile_x );
						float position_y = position_x_1 - ply.phy.collider.right;

						if( position_x > position_y )
						{
							Set( ref position_x , position_y );
						}
					}
				}
			}
			
			float position_y_1 = TPS( Y + 1 );
			float position_y_2 = position_y_1 - ply.phy.collider.top;

			Position_( new Vector2( position_x , position_y_2 ) );

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside top right, middle segment, mirror of top left. Facing right before half
	/// snaps to TPS(X + 1) - collider.left and TPS(Y + 1) - collider.top; the other three cases
	/// follow the top left rules with left and right swapped.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Top__Right__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			if( ply.phy.direction == right )
			{
				if( ply.__state.timer < Half( ply.__state.time ) )
				{
					float position_x = TPS( X + 1 );
					float position_y = position_x - ply.phy.collider.left;
					float position_z = TPS( Y + 1 );
					float position_a = position_z - ply.phy.collider.top;

					Position_( new Vector2( position_y , position_a ) );
				}
				else
				{
					float position_x_1 = ply.phy.position.world.x;
					float position_x_2 = TPS( X );
					float position_y = position_x_2 - ply.phy.collider.left;

					if( position_x_1 < position_y )
					{
						Set( ref position_x_1 , position_y );
					}
				
					int tile_y = Y - 1;

					if( mag.tile.Inside__World__Y( tile_y ) )
					{
						if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ X , tile_y ] ) ||
							mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
						{
							Set( ref position_x_2 , TPS( X + 1 ) );
							Set( ref position_y , position_x_2 - ply.phy.collider.left );

							if( position_x_1 < position_y )
							{
								Set( ref position_x_1 , position_y );
							}
						}
					}
				
					float position_z = TPS( Y );
					float position_a = position_z - ply.phy.collider.top;

					Position_( new Vector2( position_x_1 , position_a ) );
				}
			}
			else
			{
				if( ply.__state.timer < Half( ply.__state.time ) )
				{
					float position_x_1 = ply.phy.position.world.x;
					float position_x_2 = TPS( X );
					float position_y = position_x_2 - ply.phy.collider.left;

					if( position_x_1 < position_y )
					{
						Set( ref position_x_1 , position_y );
					}

					float position_y_1 = TPS( Y );
					float position_y_2 = position_y_1 - ply.phy.collider.top;

					Position_( new Vector2( position_x_1 , position_y_2 ) );
				}
				else
				{
					int tile_x = mag.tile.X__Loop( X + 1 );

					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
					{
						float position_y = TPS( Y );
						float position_z = position_y - ply.phy.collider.top;

						Position_( new Vector2( ply.phy.position.world.x , position_z ) );
					}
					else
					{
						float position_x_1 = TPS( X + 1 );
						float position_x_2 = position_x_1 - ply.phy.collider.left;
						float position_y = TPS( Y + 1 );
						float position_z = position_y - ply.phy.collider.top;

						Position_( new Vector2( position_x_2 , position_z ) );
					}
				}
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two inside top right, far segment: x raised to TPS(X) - collider.left, y capped at
	/// TPS(Y + 1) - collider.top.
	/// </summary>
	bool Term__End__Input__Slide__2__Inside__Top__Right__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.inside.top.right._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			float position_x_1 = ply.phy.position.world.x;
			float position_y_1 = ply.phy.position.world.y;
			float position_x_2 = TPS( X );
			float position_y = position_x_2 - ply.phy.collider.left;

			if( position_x_1 < position_y )
			{
				Set( ref position_x_1 , position_y );
			}
				
			float position_y_2 = TPS( Y + 1 );
			float position_z = position_y_2 - ply.phy.collider.top;

			if( position_y_1 > position_z )
			{
				Set( ref position_y_1 , position_z );
			}

			Position_( new Vector2( position_x_1 , position_y_1 ) );

			return true;
		}
		return false;
	}

	/// <summary>
	/// Radius-two outside bottom left, first segment. Facing right caps x at TPS(X) -
	/// collider.right and y below a tile blocking from below up-left. Otherwise the body either
	/// sets y to TPS(Y + 1) when the left column blocks, or x + collider.right to TPS(X).
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Bottom__Left__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			// world supplies both axes here so only the clamped axis changes.
			if( ply.phy.direction == right )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_y_1 = ply.phy.position.world.y;
				float position_x_2 = TPS( X );
				float position_y = position_x_2 - ply.phy.collider.right;

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}

				int tile_x = mag.tile.X__Loop( X - 1 );
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_y_2 = TPS( tile_y );
						float position_z = position_y_2 - ply.phy.collider.top;

						if( position_y_1 > position_z )
						{
							Set( ref position_y_1 , position_z );
						}
					}
				}
				
				Position_( new Vector2( position_x_1 , position_y_1 ) );
				
			}
			else
			{
				// The choice between an x snap and a y snap depends only on the tile one column
				// left on this row.
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( Y + 1 );
					float position_x_2 = position_x_1;
					
					Position_( new Vector2( ply.phy.position.world.x , position_x_2 ) );
				
				}
				else
				{
					float position_y_1 = TPS( X );
					float position_y_2 = position_y_1 - ply.phy.collider.right;

					Position_( new Vector2( position_y_2 , ply.phy.position.world.y ) );
				}
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside bottom left, middle segment: x capped at TPS(X + 1) - collider.right.
	/// Facing right, a blocking tile above lowers the cap to TPS(X) - collider.right. Otherwise, a
	/// blocking tile to the left raises x to at least TPS(X) - collider.left. y keeps world.y.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Bottom__Left__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			if( ply.phy.direction == right )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X + 1 );
				float position_y = position_x_2 - ply.phy.collider.right;

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
					{
						Set( ref position_x_2 , TPS( X ) );
						Set( ref position_y , position_x_2 - ply.phy.collider.right );

						if( position_x_1 > position_y )
						{
							Set( ref position_x_1 , position_y );
						}
					}
				}
				
				Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );
				
			}
			else
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X + 1 );
				float position_y = position_x_2 - ply.phy.collider.right;

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					Set( ref position_x_2 , TPS( X ) );
					Set( ref position_y , position_x_2 - ply.phy.collider.left );

					if( position_x_1 < position_y )
					{
						Set( ref position_x_1 , position_y );
					}
				}
				
				Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside bottom left, far segment. Facing right reads the row above: a bottom or
	/// left block there snaps x + collider.right to TPS(X), otherwise y goes to TPS(Y + 1). Other
	/// facing always sets y to TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Bottom__Left__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.left._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			if( ply.phy.direction == right )
			{
				int tile_y = Y + 1;

				// When the row above lies outside the world this writes no position but still
				// returns true, so the chain stops and End__Input only runs End_.
				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_x_2 = position_x_1 - ply.phy.collider.right;

						Position_( new Vector2( position_x_2 , ply.phy.position.world.y ) );
					}
					else
					{
						float position_y = TPS( tile_y );
						float position_z = position_y;
					
						Position_( new Vector2( ply.phy.position.world.x , position_z ) );
					}
				}
			}
			else
			{
				float position_z = TPS( Y + 1 );
				float position_a = position_z;

				Position_( new Vector2( ply.phy.position.world.x , position_a ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside bottom right, first segment, mirror of bottom left: facing left raises x
	/// to TPS(X + 1) - collider.left with a y cap from up-right; otherwise the right column picks a
	/// y or x snap.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Bottom__Right__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			if( ply.phy.direction == left )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_y_1 = ply.phy.position.world.y;
				float position_x_2 = TPS( X + 1 );
				float position_y = position_x_2 - ply.phy.collider.left;

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}

				int tile_x = mag.tile.X__Loop( X + 1 );
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_y_2 = TPS( tile_y );
						float position_z = position_y_2 - ply.phy.collider.top;

						if( position_y_1 > position_z )
						{
							Set( ref position_y_1 , position_z );
						}
					}
				}
				
				Position_( new Vector2( position_x_1 , position_y_1 ) );
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( Y + 1 );
					float position_x_2 = position_x_1;
					
					Position_( new Vector2( ply.phy.position.world.x , position_x_2 ) );
				
				}
				else
				{
					float position_y_1 = TPS( X + 1 );
					float position_y_2 = position_y_1 - ply.phy.collider.left;

					Position_( new Vector2( position_y_2 , ply.phy.position.world.y ) );
				}
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside bottom right, middle segment: x raised to TPS(X) - collider.left, then
	/// adjusted by the tile above when facing left or the tile to the right otherwise; y keeps
	/// world.y.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Bottom__Right__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			if( ply.phy.direction == left )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X );
				float position_y = position_x_2 - ply.phy.collider.left;

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
					{
						Set( ref position_x_2 , TPS( X + 1 ) );
						Set( ref position_y , position_x_2 - ply.phy.collider.left );

						if( position_x_1 < position_y )
						{
							Set( ref position_x_1 , position_y );
						}
					}
				}
				
				Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );
				
			}
			else
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X );
				float position_y = position_x_2 - ply.phy.collider.left;

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					Set( ref position_x_2 , TPS( X + 1 ) );
					Set( ref position_y , position_x_2 - ply.phy.collider.right );

					if( position_x_1 > position_y )
					{
						Set( ref position_x_1 , position_y );
					}
				}
				
				Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside bottom right, far segment, mirror of bottom left: facing left checks the
	/// row above, and as there a row outside the world writes nothing.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Bottom__Right__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.bottom.right._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			if( ply.phy.direction == left )
			{
				int tile_y = Y + 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
					{
						float position_x_1 = TPS( X + 1 );
						float position_x_2 = position_x_1 - ply.phy.collider.left;

						Position_( new Vector2( position_x_2 , ply.phy.position.world.y ) );
					}
					else
					{
						float position_y = TPS( tile_y );
						float position_z = position_y;
					
						Position_( new Vector2( ply.phy.position.world.x , position_z ) );
					}
				}
			}
			else
			{
				float position_z = TPS( Y + 1 );
				float position_a = position_z;

				Position_( new Vector2( ply.phy.position.world.x , position_a ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside top left, first segment. Facing left only caps x at TPS(X) -
	/// collider.right. Otherwise, a tile to the left blocking from below or on its right sets y +
	/// collider.top to TPS(Y). Failing that, x + collider.right snaps to TPS(X) with y capped at
	/// TPS(Y + 1) - collider.top.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Top__Left__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			if( ply.phy.direction == left )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X );
				float position_y = position_x_2 - ply.phy.collider.right;

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );
			}
			else
			{
				// The left column decides between a y snap with world.x and an x snap with capped
				// world.y.
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( Y );
					float position_x_2 = position_x_1 - ply.phy.collider.top;
					
					Position_( new Vector2( ply.phy.position.world.x , position_x_2 ) );
				
				}
				else
				{
					float position_y_1 = TPS( X );
					float position_y_2 = position_y_1 - ply.phy.collider.right;
					float position_z = ply.phy.position.world.y;
					float position_a = TPS( Y + 1 );
					float position_b = position_a - ply.phy.collider.top;


					if( position_z > position_b )
					{
						Set( ref position_z , position_b );
					}
						
					Position_( new Vector2( position_y_2 , position_z ) );
					
				}
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside top left, middle segment: x capped at TPS(X + 1) - collider.right, then
	/// adjusted by the tile below when facing left or by the left column otherwise; y +
	/// collider.top always meets TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Top__Left__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			if( ply.phy.direction == left )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X + 1 );
				float position_y = position_x_2 - ply.phy.collider.right;

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
					{
						Set( ref position_x_2 , TPS( X ) );
						Set( ref position_y , position_x_2 - ply.phy.collider.right );

						if( position_x_1 > position_y )
						{
							Set( ref position_x_1 , position_y );
						}
					}
				}
				float position_y_1 = TPS( Y + 1 );
				float position_y_2 = position_y_1 - ply.phy.collider.top;
					
				Position_( new Vector2( position_x_1 , position_y_2 ) );
			}
			else
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X + 1 );
				float position_y = position_x_2 - ply.phy.collider.right;

				if( position_x_1 > position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					Set( ref position_x_2 , TPS( X ) );
					Set( ref position_y , position_x_2 - ply.phy.collider.left );

					if( position_x_1 < position_y )
					{
						Set( ref position_x_1 , position_y );
					}
				}

				float position_y_1 = TPS( Y + 1 );
				float position_y_2 = position_y_1 - ply.phy.collider.top;
					
				Position_( new Vector2( position_x_1 , position_y_2 ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside top left, far segment: y + collider.top meets TPS(Y), and x keeps world.x
	/// unless neighbouring blocks clamp it.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Top__Left__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.left._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			if( ply.phy.direction == left )
			{
				// Facing left, the row below is required: when Inside__World__Y rejects it nothing
				// is written but the test still returns true.
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					float position_x = ply.phy.position.world.x;
					
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ X , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_y = position_x_1 - ply.phy.collider.right;

						if( position_x > position_y )
						{
							Set( ref position_x , position_y );
						}
					}
					
					float position_y_1 = TPS( Y );
					float position_y_2 = position_y_1 - ply.phy.collider.top;
					
					Position_( new Vector2( position_x , position_y_2 ) );
				}
			}
			else
			{
				// Other facing checks the left column on this row and the row below; either match
				// raises x to at least TPS(X) - collider.left.
				float position_x = ply.phy.position.world.x;
				int tile_x = mag.tile.X__Loop( X - 1 );

				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( X );
					float position_x_2 = position_x_1 - ply.phy.collider.left;

					if( position_x < position_x_2 )
					{
						Set( ref position_x , position_x_2 );
					}
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( X );
						float position_x_2 = position_x_1 - ply.phy.collider.left;

						if( position_x < position_x_2 )
						{
							Set( ref position_x , position_x_2 );
						}
					}
				}
					
				float position_y = TPS( Y );
				float position_z = position_y - ply.phy.collider.top;
					
				Position_( new Vector2( position_x , position_z ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside top right, first segment, mirror of top left: facing right raises x to
	/// TPS(X + 1) - collider.left; otherwise the right column chooses a y snap at TPS(Y) -
	/// collider.top or an x snap with the y cap.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Top__Right__1
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable && ply.phy.slide.rotate.tile_Id == 1 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable && ply.phy.slide.rotate.tile_Id == 3 ) )
		{
			if( ply.phy.direction == right )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X + 1 );
				float position_y = position_x_2 - ply.phy.collider.left;

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				Position_( new Vector2( position_x_1 , ply.phy.position.world.y ) );
			}
			else
			{
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( Y );
					float position_x_2 = position_x_1 - ply.phy.collider.top;
					
					Position_( new Vector2( ply.phy.position.world.x , position_x_2 ) );
				
				}
				else
				{
					float position_y_1 = TPS( X + 1 );
					float position_y_2 = position_y_1 - ply.phy.collider.left;
					float position_z = ply.phy.position.world.y;
					float position_a = TPS( Y + 1 );
					float position_b = position_a - ply.phy.collider.top;


					if( position_z > position_b )
					{
						Set( ref position_z , position_b );
					}
						
					Position_( new Vector2( position_y_2 , position_z ) );
					
				}
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside top right, middle segment: x raised to TPS(X) - collider.left, then
	/// adjusted by the tile below when facing right or by the right column otherwise; y +
	/// collider.top meets TPS(Y + 1).
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Top__Right__2
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable && ply.phy.slide.rotate.tile_Id == 2 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable && ply.phy.slide.rotate.tile_Id == 2 ) )
		{
			if( ply.phy.direction == right )
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X );
				float position_y = position_x_2 - ply.phy.collider.left;

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
					{
						Set( ref position_x_2 , TPS( X + 1 ) );
						Set( ref position_y , position_x_2 - ply.phy.collider.left );

						if( position_x_1 < position_y )
						{
							Set( ref position_x_1 , position_y );
						}
					}
				}
				float position_y_1 = TPS( Y + 1 );
				float position_y_2 = position_y_1 - ply.phy.collider.top;
					
				Position_( new Vector2( position_x_1 , position_y_2 ) );
			}
			else
			{
				float position_x_1 = ply.phy.position.world.x;
				float position_x_2 = TPS( X );
				float position_y = position_x_2 - ply.phy.collider.left;

				if( position_x_1 < position_y )
				{
					Set( ref position_x_1 , position_y );
				}
				
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					Set( ref position_x_2 , TPS( X + 1 ) );
					Set( ref position_y , position_x_2 - ply.phy.collider.right );

					if( position_x_1 > position_y )
					{
						Set( ref position_x_1 , position_y );
					}
				}

				float position_y_1 = TPS( Y + 1 );
				float position_y_2 = position_y_1 - ply.phy.collider.top;
					
				Position_( new Vector2( position_x_1 , position_y_2 ) );
			}

			return true;
		}
		return false;
	}
	/// <summary>
	/// Radius-two outside top right, far segment, mirror of top left: facing right needs the row
	/// below to write anything, other facing caps x at TPS(X + 1) - collider.right from the right
	/// column and the row below.
	/// </summary>
	bool Term__End__Input__Slide__2__Outside__Top__Right__3
	(
		int X ,
		int Y
	)
	{
		if(	( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._1.enable && ply.phy.slide.rotate.tile_Id == 3 ) ||
			( ply.phy.slide.collider == mag.tile._collider.slide._2.outside.top.right._3.enable && ply.phy.slide.rotate.tile_Id == 1 ) )
		{
			if( ply.phy.direction == right )
			{
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					float position_x = ply.phy.position.world.x;
					
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ X , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Right( mag.tile.colliders[ X , tile_y ] ) )
					{
						float position_x_1 = TPS( X + 1 );
						float position_y = position_x_1 - ply.phy.collider.left;

						if( position_x < position_y )
						{
							Set( ref position_x , position_y );
						}
					}
					
					float position_y_1 = TPS( Y );
					float position_y_2 = position_y_1 - ply.phy.collider.top;
					
					Position_( new Vector2( position_x , position_y_2 ) );
				}
			}
			else
			{
				float position_x = ply.phy.position.world.x;
				int tile_x = mag.tile.X__Loop( X + 1 );

				if( mag.tile.Term__Collider__Block__Bottom( mag.tile.colliders[ tile_x , Y ] ) ||
					mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , Y ] ) )
				{
					float position_x_1 = TPS( X + 1 );
					float position_x_2 = position_x_1 - ply.phy.collider.right;

					if( position_x > position_x_2 )
					{
						Set( ref position_x , position_x_2 );
					}
				}
				
				int tile_y = Y - 1;

				if( mag.tile.Inside__World__Y( tile_y ) )
				{
					if( mag.tile.Term__Collider__Block__Top( mag.tile.colliders[ tile_x , tile_y ] ) ||
						mag.tile.Term__Collider__Block__Left( mag.tile.colliders[ tile_x , tile_y ] ) )
					{
						float position_x_1 = TPS( X + 1 );
						float position_x_2 = position_x_1 - ply.phy.collider.right;

						if( position_x > position_x_2 )
						{
							Set( ref position_x , position_x_2 );
						}
					}
				}
					
				float position_y = TPS( Y );
				float position_z = position_y - ply.phy.collider.top;
					
				Position_( new Vector2( position_x , position_z ) );
			}

			return true;
		}
		return false;
	}

	/// <summary>
	/// Writes one position to both world and world_Check, so later reads of either see the snapped
	/// point; the end paths here use it instead of writing world_Check alone as Check does.
	/// </summary>
	void Position_( Vector2 Position )
	{
		Set( ref ply.phy.position.world , Position );
		Set( ref ply.phy.position.world_Check , Position );
	}
}
