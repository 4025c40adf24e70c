/*
 * Moves a player along train track tiles. Run starts a ride from the player's tile. _Update
 * advances a timer each frame and moves the player along animation curves that _Set builds one
 * tile at a time, while Set_Top, Set_Bottom, Set_Left and Set_Right read the neighbouring track
 * shapes to plan the next tile. All ride data lives in ply.__state._tourist_Train, and the shared
 * id tables and tuning values under mag.character.state.special.tile._tourist_Train must be
 * prepared once by Init. _Start parks the player at its home station, Update__Stop__State parks it
 * at a stop or another station, and Term_Ready reports when it is parked and idle.
 */
using System;
using UnityEngine;

/// <summary>
/// Every method reads or writes shared state through the references below; none of the ride data is
/// stored on this component itself.
/// </summary>
public class Player__State__Special__Tile__Tourist_Train : MyBehaviour
{
  /// <summary>
  /// mag supplies the tile map, graphics, sound and the shared id and tuning tables; ply holds the
  /// per-player ride state in __state._tourist_Train plus the physics position and facing.
  /// </summary>
  public  Manager mag;
  public  Player__Manager ply;
  public  Player__Sprite sprite;
  public  Player__State state;
  public  Player__State__Common common;
  public  Player__State__Special special;
  public Player__State__Special__Tile__Tourist_Train(){}

  /// <summary>
  /// Must run once before any other member, because the step, direction and speed tables it fills
  /// are read by every ride method. A second call would fail, since Init__Time__Speed nulls the
  /// object it copies from.
  /// </summary>
  public  void Init( ){
    Init__Step();
    Init__Direction();
    Init__Time__Speed();
  }
  void Init__Step( ){
    // The same counter is passed by ref to each Order call, so each id's value depends on the
    // calls before it; inserting or reordering a call shifts the later ids. This file only
    // compares these ids with ==.
    Int32 order = -1;
    Order( ref order, ref
      mag.character.state.special.tile._tourist_Train.step.ready );
    Order( ref order, ref
      mag.character.state.special.tile._tourist_Train.step.running );
  }
  void Init__Direction( ){
    // Directions are numbered with their own counter, separate from the steps.
    Int32 order = -1;
    Order( ref order, ref
      mag.character.state.special.tile._tourist_Train.direction.top );
    Order( ref order, ref
      mag.character.state.special.tile._tourist_Train.direction.bottom );
    Order( ref order, ref
      mag.character.state.special.tile._tourist_Train.direction.left );
    Order( ref order, ref
      mag.character.state.special.tile._tourist_Train.direction.right );
  }
  void Init__Time__Speed( ){
    // Copies the three configured speeds into an array so Action and Run can pick one by index;
    // speeds[0] is the speed every ride starts with.
    mag.character.state.special.tile._tourist_Train.time.speeds = new Single[ 3 ];
    mag.character.state.special.tile._tourist_Train.time.speeds[ 0 ] =
      mag.character.state.special.tile._tourist_Train.time.speed._1;
    mag.character.state.special.tile._tourist_Train.time.speeds[ 1 ] =
      mag.character.state.special.tile._tourist_Train.time.speed._2;
    mag.character.state.special.tile._tourist_Train.time.speeds[ 2 ] =
      mag.character.state.special.tile._tourist_Train.time.speed._3;

    // The source object is dropped after copying, so speed._1 to _3 cannot be read again; a second
    // Init would throw at the first copy above.
    mag.character.state.special.tile._tourist_Train.time.speed = null;
  }

  /// <summary>
  /// Parks the player at station tile (X, Y). It resets the ride step and speed cycle, makes (X, Y)
  /// both the home station and the current tile, shows the direction arrow, sets the station tile's
  /// toggle state to 1 and redraws. _Update also calls this when a ride returns to its home
  /// station.
  /// </summary>
  public  void _Start
  ( Int32 X, Int32 Y )
  {
    Sprite();

    Set( ref ply.__state._tourist_Train.step,
      mag.character.state.special.tile._tourist_Train.step.ready );
    // time.step is reset here and in Update__Stop__State, so Action's speed cycle starts over
    // after every stop.
    Zero( ref ply.__state._tourist_Train.time.step );
    ply.Speed_Zero();

    Set( ref ply.__state._tourist_Train.position.station.x, X );
    Set( ref ply.__state._tourist_Train.position.station.y, Y );
    // Current and station positions start equal; Run and _Update compare them to tell whether the
    // train is at its home station.
    Set( ref ply.__state._tourist_Train.position.x,
     ply.__state._tourist_Train.position.station.x );
    Set( ref ply.__state._tourist_Train.position.y,
     ply.__state._tourist_Train.position.station.y );

    Active( ply.arrow_Pivot, true );
    // The arrow pivot is flipped and offset by the facing direction, matching the way Run will
    // send the train: facing right leaves to the right, any other facing to the left.
    ScaleSetX( ply.arrow_Pivot, ply.phy.direction );
    PosSetX( ply.arrow_Pivot, ply.phy.direction.TPS() );

    // The toggle lives on the tile at the station's own depth; _Update clears it on the old
    // station and sets it on the new one when the train parks at a different station.
    Set( ref mag.tile.tiles[
      X, Y,
      _Tile.tiles[ _Tile.id.tourist_Train.station ].depth
    ].toggle.state, 1 );

    // Redraws at once so the toggle change shows without waiting for a regular refresh.
    mag.graphic.Refresh_Now();

    special.UI_Enable( false );
  }
  void Sprite( ){
    state._Set( mag.character.state._id.tourist_Train.standard );
  }

  /// <summary>
  /// Called while parked. It advances time.step and stores the matching speed. time.step is used as
  /// a 1-based index, so step 1 picks speeds[0] and step 3 picks speeds[2], and Add_Loop must keep
  /// it within 1 to 3 or the array read throws. Run later overwrites time.speed with speeds[0], so
  /// this value does not carry into a ride started by Run.
  /// </summary>
  public  void Action( ){
    state.Set__Action( mag.character.state._id.tourist_Train.action );
    Add_Loop( ref ply.__state._tourist_Train.time.step, 1, 3, 1, 1 );
    ply.__state._tourist_Train.time.speed =
      mag.character.state.special.tile._tourist_Train.time.speeds[
        ply.__state._tourist_Train.time.step - 1
      ];

    mag.sound.Tourist_Train();
  }
  /// <summary>
  /// Called each frame during the action animation. Once the player's step passes the configured
  /// action end step, the standard train sprite state is restored.
  /// </summary>
  public  void Action_Update( ){
    common.Action__Run();
    if( ply.__state.step > mag.character.state.standard.action._action.step.end )
      Sprite();
  }

  /// <summary>
  /// Starts a ride from the current tile. Every ride begins with speeds[0] and rate._1, and
  /// is_Cross is cleared so the first junction check can run.
  /// </summary>
  public  void Run( ){
    Active( ply.arrow_Pivot, false );

    Set( ref ply.__state._tourist_Train.step,
      mag.character.state.special.tile._tourist_Train.step.running );
    Set( ref ply.__state._tourist_Train.time.speed,
      mag.character.state.special.tile._tourist_Train.time.speeds[ 0 ] );
    Set( ref ply.__state._tourist_Train.time.rate,
      mag.character.state.special.tile._tourist_Train.time.rate._1 );
    False( ref ply.__state._tourist_Train.is_Cross );

    // The tile id is reloaded from the map only at the home station. Elsewhere tile.id keeps the
    // value committed by the last _Set(false), which is the stop the train parked on.
    if(
         ply.__state._tourist_Train.position.x == ply.__state._tourist_Train.position.station.x
      && ply.__state._tourist_Train.position.y == ply.__state._tourist_Train.position.station.y
    )
    {
      var X = ply.__state._tourist_Train.position.x;
      var Y = ply.__state._tourist_Train.position.y;
      var depth =
        _Tile.tiles[ _Tile.id.tourist_Train.station ].depth;
      Set( ref ply.__state._tourist_Train.tile.id,
        mag.tile.tiles[ X, Y,
          depth
        ].id );
    }
    // The train leaves the way the player faces: facing right means it counts as entering from the
    // left and exiting right. Any facing other than right is treated as left.
    if( ply.phy.direction == right )
    {
      Set( ref ply.__state._tourist_Train._direction._in,
        mag.character.state.special.tile._tourist_Train.direction.left );
      Set( ref ply.__state._tourist_Train._direction._out,
        mag.character.state.special.tile._tourist_Train.direction.right );
    }
    else
    {
      Set( ref ply.__state._tourist_Train._direction._in,
        mag.character.state.special.tile._tourist_Train.direction.right );
      Set( ref ply.__state._tourist_Train._direction._out,
        mag.character.state.special.tile._tourist_Train.direction.left );
    }

    // With Is_Start true, the current tile is kept instead of committing a next one, and the timer
    // starts at 0.5, the middle of the tile.
    _Set( true );
  }
  /// <summary>
  /// Per-frame driver that does nothing unless a ride is running. The timer counts progress through
  /// one tile: 0 is the entry point, 0.5 the middle and 1 the exit, after which _Set(false) moves
  /// on to the next tile.
  /// </summary>
  public  void _Update( ){
    if(
      ply.__state._tourist_Train.step ==
      mag.character.state.special.tile._tourist_Train.step.running
    )
    {
      Set( ref ply.prev.position.physics, ply.phy.position.world );

      // speed is seconds per tile and rate a multiplier. With speed 0.5, rate 1 and a 0.02 s
      // frame, the timer gains 0.04 per frame, so a tile takes 0.5 s; corner tiles use rate._2
      // instead.
      ply.__state._tourist_Train.timer +=
        UnityEngine.Time.deltaTime / ply.__state._tourist_Train.time.speed *
          ply.__state._tourist_Train.time.rate;

      // Parking is checked only from the middle of a tile, and never on the first tile. Run leaves
      // is_Started false, so the train cannot halt on the station it just left; is_Started turns
      // true at the first _Set(false).
      if(
        ply.__state._tourist_Train.is_Started &&
        ply.__state._tourist_Train.timer >= 0.5f
      )
      {
        var depth =
          _Tile.tiles[ _Tile.id.tourist_Train.stop ].depth;
        var id =
          mag.tile.tiles[
            ply.__state._tourist_Train.position.x,
            ply.__state._tourist_Train.position.y,
            depth
          ].id;
        // Back at the home station: the player is snapped to the tile's horizontal centre (x + 0.5
        // tiles) and _Start parks it again. This check comes before the id checks, so a return
        // home never takes the other-station path.
        if(
           ply.__state._tourist_Train.position.x == ply.__state._tourist_Train.position.station.x
        && ply.__state._tourist_Train.position.y == ply.__state._tourist_Train.position.station.y
        )
        {
          Set( ref ply.phy.position.world, new Vector2(
            ( ply.__state._tourist_Train.position.station.x + 0.5f ).TPS(),
            ply.__state._tourist_Train.position.station.y.TPS() )
          );
          _Start(
            ply.__state._tourist_Train.position.station.x,
            ply.__state._tourist_Train.position.station.y
          );

          return;
        }

        // Reached a different station: park there, clear the old station's toggle, make this tile
        // the new home station, set its toggle, then redraw.
        if( id == _Tile.id.tourist_Train.station )
        {
          Set( ref ply.phy.position.world, new Vector2(
            ( ply.__state._tourist_Train.position.x + 0.5f ).TPS(),
            ply.__state._tourist_Train.position.y.TPS() )
          );

          Update__Stop__State();
          var depth_Station =
            _Tile.tiles[ _Tile.id.tourist_Train.station ].depth;
          var X = ply.__state._tourist_Train.position.station.x;
          var Y = ply.__state._tourist_Train.position.station.y;
          // The old toggle is cleared before the station coordinates are overwritten, because X
          // and Y are reloaded from them afterwards.
          Set( ref mag.tile.tiles[ X, Y,
            depth_Station
          ].toggle.state, 0 );

          Set( ref ply.__state._tourist_Train.position.station.x,
            ply.__state._tourist_Train.position.x );
          Set( ref ply.__state._tourist_Train.position.station.y,
            ply.__state._tourist_Train.position.y );
          Set( ref ply.__state._tourist_Train.position.x,
            ply.__state._tourist_Train.position.station.x );
          Set( ref ply.__state._tourist_Train.position.y,
            ply.__state._tourist_Train.position.station.y );
          Set( ref X, ply.__state._tourist_Train.position.station.x );
          Set( ref Y, ply.__state._tourist_Train.position.station.y );
          Set( ref mag.tile.tiles[ X, Y,
            depth_Station
          ].toggle.state, 1 );

          mag.graphic.Refresh_Now();

          return;
        }
        else if( id == _Tile.id.tourist_Train.stop )
        {
          // A stop halts the train but keeps the home station, so a later ride that comes back to
          // that station still ends with _Start.
          Set( ref ply.phy.position.world, new Vector2(
            ( ply.__state._tourist_Train.position.x + 0.5f ).TPS(),
            ply.__state._tourist_Train.position.y.TPS() )
          );

          Update__Stop__State();

          return;
        }
      }

      // Position follows the curves that _Set built for this tile, sampled at the timer.
      var position = new Vector2(
      ply.__state._tourist_Train.position._anim.x.Evaluate
      (
        ply.__state._tourist_Train.timer
      ),
      ply.__state._tourist_Train.position._anim.y.Evaluate
      (
        ply.__state._tourist_Train.timer
      ) );
      Set( ref ply.phy.position.world, position );

      // On a three-way junction tile, the player is turned once at mid-tile to face the exit
      // direction; is_Cross blocks a repeat until _Set(false) clears it for the next tile. Exits
      // to the top or bottom leave the facing unchanged.
      if(
        ! ply.__state._tourist_Train.is_Cross &&
        ply.__state._tourist_Train.tile.id == _Tile.id.tourist_Train.track &&
        ply.__state._tourist_Train.timer >= 0.5f
      )
      {
        var state = mag.tile.tiles[
          ply.__state._tourist_Train.position.x,
          ply.__state._tourist_Train.position.y,
          _Tile.depth.front
        ].toggle.state;
        if(
          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left ||

          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right ||

          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right ||

          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right
        )
        {
          if(
            ply.__state._tourist_Train._direction._out ==
            mag.character.state.special.tile._tourist_Train.direction.left
          )
          {
            Set( ref ply.phy.direction, left );
            ply.Direction( ply.phy.direction );
          }
          else if(
            ply.__state._tourist_Train._direction._out ==
            mag.character.state.special.tile._tourist_Train.direction.right
          )
          {
            Set( ref ply.phy.direction, right );
            ply.Direction( ply.phy.direction );
          }
        }

        True( ref ply.__state._tourist_Train.is_Cross );
      }

      // At 1 or more the train is at the exit; _Set(false) commits the next tile and subtracts 1,
      // so a timer of 1.03 becomes 0.03 on the next tile.
      if( ply.__state._tourist_Train.timer >= 1.0f )
      {
        _Set( false );
      }
    }
  }
  /// <summary>
  /// Leaves the train parked: step ready (which Term_Ready checks), speed cycle reset and arrow
  /// shown. The timer is not touched here; Run resets it through _Set(true).
  /// </summary>
  void Update__Stop__State( ){
    Set( ref ply.__state._tourist_Train.step,
      mag.character.state.special.tile._tourist_Train.step.ready );
    Zero( ref ply.__state._tourist_Train.time.step );
    Sprite();
    Active( ply.arrow_Pivot, true );
  }

  /// <summary>
  /// Plans the current tile. It picks the entry and exit points, builds the x and y curves between
  /// them, chooses the time rate, and looks up the next tile with Set_Top, Set_Bottom, Set_Left or
  /// Set_Right. With Is_Start false it first commits the next values planned on the previous call.
  /// </summary>
  void _Set( Boolean Is_Start ){
    if( ! Is_Start )
    {
      Set( ref ply.__state._tourist_Train.position.x,
        ply.__state._tourist_Train.position.next.x );
      Set( ref ply.__state._tourist_Train.position.y,
        ply.__state._tourist_Train.position.next.y );
      Set( ref ply.__state._tourist_Train.tile.id,
        ply.__state._tourist_Train.tile.id_Next );
      Set( ref ply.__state._tourist_Train._direction._in,
        ply.__state._tourist_Train._direction.next._in );
      Set( ref ply.__state._tourist_Train._direction._out,
        ply.__state._tourist_Train._direction.next._out );
      // Clearing is_Cross re-arms the junction facing check in _Update for the new tile.
      Active( ref ply.__state._tourist_Train.is_Cross, false );
    }

    var X = ply.__state._tourist_Train.position.x;
    var Y = ply.__state._tourist_Train.position.y;

    // Next position defaults to the current tile. The Set_* helpers overwrite it only when a
    // usable neighbour exists, so at a dead end the train stays on this tile with the preset
    // reversed directions and rides back the way it came.
    var X_Next = X;
    var Y_Next = Y;
    Set( ref ply.__state._tourist_Train.position.next.x, X_Next );
    Set( ref ply.__state._tourist_Train.position.next.y, Y_Next );

    var position      = new Vector2( X.TPS(), Y.TPS() );
    var position_Next = new Vector2( X.TPS(), Y.TPS() );

    // Station and stop tiles run only left to right or right to left, in a straight line from the
    // offset on the entry side to the offset on the exit side.
    if(
    ply.__state._tourist_Train.tile.id == _Tile.id.tourist_Train.station ||
    ply.__state._tourist_Train.tile.id == _Tile.id.tourist_Train.stop
    )
    {
      if(
        ply.__state._tourist_Train._direction._out ==
        mag.character.state.special.tile._tourist_Train.direction.left
      )
      {
        Set( ref ply.phy.direction, left );
        ply.Direction( ply.phy.direction );

        // Heading left, the train enters at the right-hand offset and leaves at the left-hand one.
        Set( ref position, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.right );
        Set( ref position_Next, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.left );

        // id_Next and the next directions are preset for the dead-end case; Set_Left replaces them
        // if the tile to the left can be entered.
        Set( ref ply.__state._tourist_Train.tile.id_Next,
          ply.__state._tourist_Train.tile.id );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.left );
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );

        Set_Left( X, Y, ref X_Next, ref Y_Next );

      }
      else if(
        ply.__state._tourist_Train._direction._out ==
        mag.character.state.special.tile._tourist_Train.direction.right
      )
      {
        Set( ref ply.phy.direction, right );
        ply.Direction( ply.phy.direction );

        Set( ref position, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.left );
        Set( ref position_Next, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.right );

        Set( ref ply.__state._tourist_Train.tile.id_Next,
          ply.__state._tourist_Train.tile.id );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.right );
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );

        Set_Right( X, Y, ref X_Next, ref Y_Next );
      }

      ply.__state._tourist_Train.position._anim.x =
        UnityEngine.AnimationCurve.Linear( 0, position.x, 1, position_Next.x );
      ply.__state._tourist_Train.position._anim.y =
        UnityEngine.AnimationCurve.Linear( 0, position.y, 1, position_Next.y );

      // Straight station and stop tiles always use rate._1.
      Set( ref ply.__state._tourist_Train.time.rate,
        mag.character.state.special.tile._tourist_Train.time.rate._1 );
    }
    else if( ply.__state._tourist_Train.tile.id == _Tile.id.tourist_Train.track )
    {
      // Track tiles: the entry offset comes from _in, the exit offset from _out, and _out also
      // picks which neighbour lookup runs.
      if(
        ply.__state._tourist_Train._direction._in ==
        mag.character.state.special.tile._tourist_Train.direction.top
      )
      {
        Set( ref position, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.top );
      }
      else if(
        ply.__state._tourist_Train._direction._in ==
        mag.character.state.special.tile._tourist_Train.direction.bottom
      )
      {
        Set( ref position, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.bottom );
      }
      else if(
        ply.__state._tourist_Train._direction._in ==
        mag.character.state.special.tile._tourist_Train.direction.left
      )
      {
        Set( ref position, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.left );
      }
      else if(
        ply.__state._tourist_Train._direction._in ==
        mag.character.state.special.tile._tourist_Train.direction.right
      )
      {
        Set( ref position, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.right );
      }

      if(
        ply.__state._tourist_Train._direction._out ==
        mag.character.state.special.tile._tourist_Train.direction.top
      )
      {
        Set( ref position_Next, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.top );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.top );
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.bottom );

        Set_Top( X, Y, ref X_Next, ref Y_Next );
      }
      else if(
      ply.__state._tourist_Train._direction._out ==
      mag.character.state.special.tile._tourist_Train.direction.bottom
      )
      {
        Set( ref position_Next, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.bottom );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.bottom );
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.top );

        Set_Bottom( X, Y, ref X_Next, ref Y_Next );
      }
      else if(
      ply.__state._tourist_Train._direction._out ==
      mag.character.state.special.tile._tourist_Train.direction.left
      )
      {
        Set( ref position_Next, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.left );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.left );
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );

        Set_Left( X, Y, ref X_Next, ref Y_Next );
      }
      else if(
      ply.__state._tourist_Train._direction._out ==
      mag.character.state.special.tile._tourist_Train.direction.right
      )
      {
        Set( ref position_Next, new Vector2( X.TPS(), Y.TPS() ) +
          mag.character.state.special.tile._tourist_Train.position.offset.right );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.right );
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );

        Set_Right( X, Y, ref X_Next, ref Y_Next );
      }

      Set( ref ply.__state._tourist_Train.tile.id_Next,
        ply.__state._tourist_Train.tile.id );

      // The current tile's track shape is read from its toggle state at the front depth. Corner
      // shapes get a straight diagonal curve, and all other shapes bend through the tile's middle.
      var state = mag.tile.tiles[
        ply.__state._tourist_Train.position.x,
        ply.__state._tourist_Train.position.y,
        _Tile.depth.front
      ].toggle.state;
      if(
        state ==
          mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left ||

        state ==
          mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right ||

        state ==
          mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left ||

        state ==
          mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right
      )
      {
        // On corners the player faces the horizontal side of the pair. On top_Left, entering from
        // the top means leaving left, so it faces left; entering any other way means heading
        // right.
        if(
          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left
        )
        {
          if(
            ply.__state._tourist_Train._direction._in ==
              mag.character.state.special.tile._tourist_Train.direction.top
          )
          {
            Set( ref ply.phy.direction, left );
            ply.Direction( ply.phy.direction );
          }
          else
          {
            Set( ref ply.phy.direction, right );
            ply.Direction( ply.phy.direction );
          }
        }
        else if(
          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right
        )
        {
          if(
            ply.__state._tourist_Train._direction._in ==
              mag.character.state.special.tile._tourist_Train.direction.top
          )
          {
            Set( ref ply.phy.direction, right );
            ply.Direction( ply.phy.direction );
          }
          else
          {
            Set( ref ply.phy.direction, left );
            ply.Direction( ply.phy.direction );
          }
        }
        else if(
          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left
        )
        {
          if(
            ply.__state._tourist_Train._direction._in ==
              mag.character.state.special.tile._tourist_Train.direction.bottom
          )
          {
            Set( ref ply.phy.direction, left );
            ply.Direction( ply.phy.direction );
          }
          else
          {
            Set( ref ply.phy.direction, right );
            ply.Direction( ply.phy.direction );
          }
        }
        else if(
          state ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right
        )
        {
          if(
            ply.__state._tourist_Train._direction._in ==
              mag.character.state.special.tile._tourist_Train.direction.bottom
          )
          {
            Set( ref ply.phy.direction, right );
            ply.Direction( ply.phy.direction );
          }
          else
          {
            Set( ref ply.phy.direction, left );
            ply.Direction( ply.phy.direction );
          }
        }

        ply.__state._tourist_Train.position._anim.x =
          UnityEngine.AnimationCurve.Linear( 0, position.x, 1, position_Next.x );
        ply.__state._tourist_Train.position._anim.y =
          UnityEngine.AnimationCurve.Linear( 0, position.y, 1, position_Next.y );

        // Corners use rate._2, so a corner tile can take a different time than a straight tile at
        // the same speed.
        Set( ref ply.__state._tourist_Train.time.rate,
          mag.character.state.special.tile._tourist_Train.time.rate._2 );
      }
      else
      {
        // Three keys: entry at 0, the tile middle at 0.5 (x at X + 0.5 tiles, y shifted by
        // offset.middle.y), exit at 1. Keyframes built from time and value alone have zero
        // tangents, so motion eases around each key instead of running at constant speed.
        ply.__state._tourist_Train.position._anim.x =
        new UnityEngine.AnimationCurve(
          new UnityEngine.Keyframe( 0, position.x ),
          new UnityEngine.Keyframe(
            0.5f,
            ( X + 0.5f ).TPS()
          ),
          new UnityEngine.Keyframe( 1, position_Next.x )
        );
        ply.__state._tourist_Train.position._anim.y =
        new UnityEngine.AnimationCurve(
          new UnityEngine.Keyframe( 0, position.y ),
          new UnityEngine.Keyframe(
            0.5f,
            Y.TPS() +
            mag.character.state.special.tile._tourist_Train.position.offset.middle
              .y
          ),
          new UnityEngine.Keyframe( 1, position_Next.y )
        );

        Set( ref ply.__state._tourist_Train.time.rate,
          mag.character.state.special.tile._tourist_Train.time.rate._1 );
      }
    }

    // A new ride starts mid-tile at 0.5; is_Started false hides this first tile from the parking
    // checks in _Update.
    if( Is_Start )
    {
      Set( ref ply.__state._tourist_Train.timer, 0.5f );
      False( ref ply.__state._tourist_Train.is_Started );
    }
    else
    {
      // Subtracting 1 rather than zeroing keeps the frame's overshoot on the new tile.
      ply.__state._tourist_Train.timer -= 1;

      if( ! ply.__state._tourist_Train.is_Started )
      {
        True( ref ply.__state._tourist_Train.is_Started );
      }
    }

    // The world position is set at once, so the player does not sit at a stale spot until the next
    // _Update.
    Set( ref ply.phy.position.world, new Vector2(
      ply.__state._tourist_Train.position._anim.x.Evaluate(
        ply.__state._tourist_Train.timer ),
      ply.__state._tourist_Train.position._anim.y.Evaluate(
        ply.__state._tourist_Train.timer )
    ) );
  }
  /// <summary>
  /// Looks at the tile above. Vertical moves are range-checked with Inside__World__Y and skipped
  /// when outside the world, and only plain track can be entered this way, not a station or stop.
  /// </summary>
  void Set_Top( Int32 X, Int32 Y, ref Int32 X_Next, ref Int32 Y_Next ){
    Set( ref Y_Next, Y + 1 );
    if( mag.tile.Inside__World__Y( Y_Next ) )
    {
      var depth =
        _Tile.tiles[ _Tile.id.tourist_Train.station ].depth;

      if(
        mag.tile.tiles[ X, Y_Next, depth ].id ==
        _Tile.id.tourist_Train.track
      )
      {
        Set( ref ply.__state._tourist_Train.position.next.x, X );
        Set( ref ply.__state._tourist_Train.position.next.y, Y_Next );
        Set( ref ply.__state._tourist_Train.tile.id_Next,
          mag.tile.tiles[ X, Y_Next, depth ].id );
        // Moving up, the train enters the next tile from its bottom side. Its exit is read from
        // that tile's shape: straight, middle and top-bottom T-shapes go on up, bottom_Left and
        // bottom_Left_Right turn left, bottom_Right turns right, and bottom alone is a dead end
        // that sends it back down.
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.bottom );

        var state_Next = mag.tile.tiles[
          ply.__state._tourist_Train.position.next.x,
          ply.__state._tourist_Train.position.next.y,
          depth
        ].toggle.state;
        if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.middle ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.top );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.bottom );
      }
    }
  }
  /// <summary>
  /// Mirror of Set_Top for the tile below, entering from its top side. Straight, middle and
  /// top-bottom T-shapes continue down, top_Right and top_Left_Right turn right, top_Left turns
  /// left, and top alone sends it back up.
  /// </summary>
  void Set_Bottom( Int32 X, Int32 Y, ref Int32 X_Next, ref Int32 Y_Next ){
    Set( ref Y_Next, Y - 1 );
    if( mag.tile.Inside__World__Y( Y_Next ) )
    {
      var depth =
        _Tile.tiles[ _Tile.id.tourist_Train.station ].depth;

      if(
        mag.tile.tiles[ X, Y_Next, depth ].id ==
        _Tile.id.tourist_Train.track
      )
      {
        Set( ref ply.__state._tourist_Train.position.next.x, X );
        Set( ref ply.__state._tourist_Train.position.next.y, Y_Next );
        Set( ref ply.__state._tourist_Train.tile.id_Next,
          mag.tile.tiles[ X, Y_Next, depth ].id );
        Set( ref ply.__state._tourist_Train._direction.next._in,
          mag.character.state.special.tile._tourist_Train.direction.top );

        var state_Next =
          mag.tile.tiles[
            ply.__state._tourist_Train.position.next.x,
            ply.__state._tourist_Train.position.next.y,
            depth
          ].toggle.state;
        if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.middle ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.bottom );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.top );
      }
    }
  }
  /// <summary>
  /// Looks at the tile to the left. X_Next goes through Loop with the world width before the array
  /// read, unlike vertical moves, which are range-checked; station, track and stop tiles can all be
  /// entered.
  /// </summary>
  void Set_Left( Int32 X, Int32 Y, ref Int32 X_Next, ref Int32 Y_Next ){
    Set( ref X_Next, X - 1 );
    Loop( ref X_Next, mag.tile.world_Size.width );

    var depth =
      _Tile.tiles[ _Tile.id.tourist_Train.station ].depth;

    if(
      mag.tile.tiles[ X_Next, Y, depth ].id ==
        _Tile.id.tourist_Train.station ||

      mag.tile.tiles[ X_Next, Y, depth ].id ==
        _Tile.id.tourist_Train.track ||

      mag.tile.tiles[ X_Next, Y, depth ].id ==
        _Tile.id.tourist_Train.stop
    )
    {
      Set( ref ply.__state._tourist_Train.position.next.x, X_Next );
      Set( ref ply.__state._tourist_Train.position.next.y, Y );
      Set( ref ply.__state._tourist_Train.tile.id_Next,
        mag.tile.tiles[ X_Next, Y, depth ].id );
      Set( ref ply.__state._tourist_Train._direction.next._in,
        mag.character.state.special.tile._tourist_Train.direction.right );

      // Stations and stops are straight, so the train keeps heading left through them.
      if(
      ply.__state._tourist_Train.tile.id_Next ==
        _Tile.id.tourist_Train.station ||

      ply.__state._tourist_Train.tile.id_Next ==
        _Tile.id.tourist_Train.stop
      )
      {
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );
      }
      else if(
        ply.__state._tourist_Train.tile.id_Next ==
        _Tile.id.tourist_Train.track
      )
      {
        // Entering a track tile from its right side: straight, middle and left-right T-shapes
        // continue left, bottom_Right and top_Bottom_Right turn down, top_Right turns up, and
        // right alone is a dead end that sends it back right.
        var state_Next =
          mag.tile.tiles[
            ply.__state._tourist_Train.position.next.x,
            ply.__state._tourist_Train.position.next.y,
            depth
          ].toggle.state;

        if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.middle ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.left_Right ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.bottom );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.top );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );
      }
    }
  }
  /// <summary>
  /// Mirror of Set_Left for the tile to the right, entering from its left side. Straight shapes
  /// continue right, top_Left and top_Bottom_Left turn up, bottom_Left turns down, and left alone
  /// sends it back.
  /// </summary>
  void Set_Right( Int32 X, Int32 Y, ref Int32 X_Next, ref Int32 Y_Next ){
    Set( ref X_Next, X + 1 );
    Loop( ref X_Next, mag.tile.world_Size.width );

    var depth =
      _Tile.tiles[ _Tile.id.tourist_Train.station ].depth;

    if(
      mag.tile.tiles[ X_Next, Y, depth ].id ==
        _Tile.id.tourist_Train.station ||

      mag.tile.tiles[ X_Next, Y, depth ].id ==
        _Tile.id.tourist_Train.track ||

      mag.tile.tiles[ X_Next, Y, depth ].id ==
        _Tile.id.tourist_Train.stop
    )
    {
      Set( ref ply.__state._tourist_Train.position.next.x, X_Next );
      Set( ref ply.__state._tourist_Train.position.next.y, Y );
      Set( ref ply.__state._tourist_Train.tile.id_Next,
        mag.tile.tiles[ X_Next, Y, depth ].id );
      Set( ref ply.__state._tourist_Train._direction.next._in,
        mag.character.state.special.tile._tourist_Train.direction.left );

      if(
      ply.__state._tourist_Train.tile.id_Next ==
        _Tile.id.tourist_Train.station ||

      ply.__state._tourist_Train.tile.id_Next ==
        _Tile.id.tourist_Train.stop
      )
      {
        Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );
      }
      else if(
        ply.__state._tourist_Train.tile.id_Next ==
        _Tile.id.tourist_Train.track
      )
      {
        var state_Next =
          mag.tile.tiles[
            ply.__state._tourist_Train.position.next.x,
            ply.__state._tourist_Train.position.next.y,
            depth
          ].toggle.state;

        if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.middle ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.left_Right ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.right );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left ||

          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.top );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.bottom );
        else if(
          state_Next ==
            mag.tile_Sprite._tourist_Train._tourist_Train.track.left
        ) Set( ref ply.__state._tourist_Train._direction.next._out,
          mag.character.state.special.tile._tourist_Train.direction.left );
      }
    }
  }

  /// <summary>
  /// True only while parked and idle: the player shows the standard train state and the ride step
  /// is ready, as _Start and Update__Stop__State leave it. During a running ride the step is
  /// running, so it returns false.
  /// </summary>
  public  Boolean Term_Ready( ){
    if(
      ply.state ==
        mag.character.state._id.tourist_Train.standard &&
      ply.__state._tourist_Train.step ==
        mag.character.state.special.tile._tourist_Train.step.ready
    ) return true;

    return false;
  }
}
