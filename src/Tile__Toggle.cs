/*
 * Drives state changes of toggleable tiles: Trigger_Origin resolves the tile on each collider
 * layer at a position, and _Set picks a reaction by signal type, such as stepping the state,
 * forcing it on or off, or toggling a door. Every state write goes through _State_, which stores
 * the value, refreshes, saves, records the change in on_Toggles and plays a sound. Tiles with a
 * wire send type then pass a signal along connected wire cells through a breadth-first search in
 * Send, which calls Trigger_Position on each cell it reaches. Momentary tiles schedule a return to
 * state 0 in _timer, which Timer_Update runs each _Update before on_Toggles is cleared. In
 * multiplayer, local requests are forwarded, and doors broadcast their new state.
 */
using System.Collections.Generic;
using UnityEngine;
using static MyExtension;

public class Tile__Toggle : MyBehaviour
{
  public Manager mag;

  public Tile__Manager tile;

  public Type type = new Type();

  /// <summary>
  /// Pending automatic state changes, at most one per cell and depth, because Timer_Add reuses an
  /// existing entry for the same cell.
  /// </summary>
  public List<_Timer> _timer = new List<_Timer>();

  /// <summary>
  /// Scratch list of _timer indices that fired during one Timer_Update; it is filled and cleared
  /// within that call.
  /// </summary>
  public List<int> timer_Remove = new List<int>();

  /// <summary>
  /// Scratch state for the wire search in Send; it is cleared at the start and end of each search,
  /// so it carries nothing between calls.
  /// </summary>
  public _Send _send = new _Send();

  /// <summary>
  /// Changes recorded by _State_; the list is emptied at the end of every _Update, and
  /// Term_On_Toggle searches it.
  /// </summary>
  public List<On_Toggle> on_Toggles = new List<On_Toggle>();

  /// <summary>
  /// Must run before any trigger, since every Type field starts at 0 and _Set tells signal kinds
  /// apart only by comparing these values.
  /// </summary>
  public void Init()
  {
    int _prev = -1;

    // Each Order call receives the shared running _prev, so the values the Type fields end up with
    // depend on this call sequence; adding or reordering lines changes them.
    Order(ref _prev, ref type.editor);
    Order(ref _prev, ref type.action.start);
    Order(ref _prev, ref type.action.end);
    Order(ref _prev, ref type.hit.slash);
    Order(ref _prev, ref type._switch);
    Order(ref _prev, ref type.on);
    Order(ref _prev, ref type.off);
    Order(ref _prev, ref type.add);
    Order(ref _prev, ref type.subtract);
    Order(ref _prev, ref type.number);
  }

  /// <summary>
  /// Runs expired timers first and then empties on_Toggles, so a change made by a timer is cleared
  /// in the same call, while changes made by triggers between two calls stay queryable until the
  /// next one.
  /// </summary>
  public void _Update()
  {
    Timer_Update();

    On_Toggle_Update();
  }

  /// <summary>
  /// Position is truncated to int tile indices. Is_Receive marks a trigger that arrived from the
  /// network; it is applied but not forwarded again.
  /// </summary>
  public void Trigger_Origin(Vector2 Position, int Type, bool Is_Receive = false)
  {
    int _position_X = (int)Position.x;

    int _position_Y = (int)Position.y;

    // Rows outside the world are ignored entirely, and no network message is sent for them.
    if (tile.Inside__World__Y(_position_Y))
    {
      bool _is_Toggle = false;

      for (int _i = 0; _i < _Tile.depth.collider; _i++)
      {
        // Origin supplies the x, y and id that _Set acts on for layer _i, rather than the raw
        // clicked cell.
        Tile__Manager._Origin _origin = mag.tile.Origin(_position_X, _position_Y, _i);

        Vector2 _world = new Vector2(TPS( _origin.x), TPS( _origin.y));

        _Set(Is_Receive, ref _is_Toggle, _i, _origin.x, _origin.y, _origin.id, Type, mag.camera.Term__Display(_world, display_Offset_Standard));
      }

      // _is_Toggle is raised only on the non-door paths of _Set; doors report through
      // Tile_Toggle_State themselves, so a local request is forwarded here only when some other
      // toggle tile reacted.
      if (Is_Receive == false)
      {
        if (_is_Toggle == true)
        {
          mag.multi.passage.Tile_Trigger_Origin(_position_X, _position_Y, Type);
        }
      }
    }
  }

  /// <summary>
  /// Applies a wire signal at one cell on every collider layer and is called from Send_Trigger.
  /// State is only read by the _switch branch of _Set.
  /// </summary>
  void Trigger_Position(int X, int Y, int Type, int State, bool Is_Receive)
  {
    if (tile.Inside__World__Y(Y) == true)
    {
      for (int _z = 0; _z < _Tile.depth.collider; _z++)
      {
        int _id = tile.tiles[X, Y, _z].id;

        // When the front tile explodes on an on signal, the cell is queued in tile.explode and the
        // toggle for that layer is skipped.
        if (Term_Trigger_Explode(X, Y, _z, _id, Type, Is_Receive) == false)
        {
          Vector2 _world = new Vector2(TPS(X), TPS(Y));

          bool _is_Toggle = false;

          _Set(false, ref _is_Toggle, _z, X, Y, _id, Type, mag.camera.Term__Display(_world, display_Offset_Standard), State);
        }
      }
    }
  }

  /// <summary>
  /// True only in single or server mode, for a local trigger or one received while building is
  /// allowed, when the signal is type.on, the layer is the front layer and the tile id reacts to
  /// explosions; it then also queues the cell in tile.explode.
  /// </summary>
  bool Term_Trigger_Explode(int X, int Y, int Z, int Id, int Type, bool Is_Receive)
  {
    if (mag.multi.Term_Single_Server_Mode() == true)
    {
      if (Term_Trigger_Explode_(Is_Receive) == true)
      {
        if (Type == type.on)
        {
          if (Z == _Tile.depth.front)
          {
            if (tile.term.Interact__Explode(Id) == true)
            {
              tile.explode.Add(new Vector2(X, Y));
            
              return true;
            }
          }
        }
      }
    }

    return false;
  }

  /// <summary>
  /// Local triggers always pass; received ones pass only if the multiplayer setting allow_Build is
  /// on.
  /// </summary>
  bool Term_Trigger_Explode_(bool Is_Receive)
  {
    if (Is_Receive == false)
    {
      return true;
    }

    if (mag.multi._setting.allow_Build == true)
    {
      return true;
    }

    return false;
  }

  /// <summary>
  /// Reacts to one signal on one tile layer, and only tiles whose definition has toggle.editor set
  /// respond. Is_Toggle is raised whenever a non-door tile accepts the signal, even on a client
  /// that leaves the tile unchanged, and Trigger_Origin uses it to decide whether to forward the
  /// request.
  /// </summary>
  void _Set(bool Is_Receive, ref bool Is_Toggle, int Depth, int X, int Y, int Id, int Type, bool Is_Display, int State = 0)
  {
    if (_Tile.tiles[Id].toggle.editor == true)
    {
      int _max = _Tile.tiles[Id].toggle.state.max;

      Vector2 _position = TPS(new Vector2(X, Y));

      // Editor toggles: doors change at once and broadcast their resulting state and direction in
      // multiplayer; other tiles change only in single or server mode or for a received request,
      // and then send along wires.
      if (Type == type.editor)
      {
        if (mag.tile_Sprite._home_Door.Term__Door(Id) == true)
        {
          int _state = tile.tiles[X, Y, Depth].toggle.state;

          Add_Loop(ref _state, 0, _max, 1);

          // Set_Tiles_Door must run before direction is read below, because it writes the
          // direction the door keeps; _State then writes that same direction back together with
          // the new state.
          Set_Tiles_Door(X, Y, Depth, Id, _state, Type, Is_Receive);

          int _direction = tile.tiles[X, Y, Depth].toggle.direction;

          _State(X, Y, Depth, _state, _direction);

          if (mag.multi.Term_Multiplay_Mode() == true)
          {
            mag.multi.passage.Tile_Toggle_State(X, Y, Depth, _state, _direction);
          }
        }
        else
        {
          True(ref Is_Toggle);

          // On a client the local tile is left unchanged; only Is_Toggle is raised, so
          // Trigger_Origin forwards the request.
          if (mag.multi.Term_Single_Server_Mode() == true || Is_Receive == true)
          {
            // Factory buttons and TNT triggers are handled inside Term_Set_Common as momentary
            // presses and return false, so they skip the stepping below but still reach Set_Send.
            if (Term_Set_Common(X, Y, Depth, Id) == true)
            {
              int _state = tile.tiles[X, Y, Depth].toggle.state;

              Add_Loop(ref _state, 0, _max, 1);

              Set_Tiles(X, Y, Depth, Id, _state, Type);

              int _direction = tile.tiles[X, Y, Depth].toggle.direction;

              _State(X, Y, Depth, _state, _direction);
            }

            // Reads the state again after the update, so wires receive the new state, or the
            // pressed state of a momentary tile.
            Set_Send(X, Y, Id, tile.tiles[X, Y,Depth].toggle.state, Is_Receive);
          }
        }
      }
      else if (Type == type.action.start || Type == type.hit.slash)
      {
        // Action start and slash hits only count for tiles that opt in through the matching flag;
        // see Term_Toggle_Type.
        if (Term_Toggle_Type(Type, Id) == true)
        {
          if (mag.tile_Sprite._home_Door.Term__Door(Id) == true)
          {
            int _state = tile.tiles[X, Y, Depth].toggle.state;

            Add_Loop(ref _state, 0, _max, 1);

            // Same door handling as the editor branch, but with Type action.start Set_Tiles_Door
            // may also push the local player out of a door that closes.
            Set_Tiles_Door(X, Y, Depth, Id, _state, Type, Is_Receive);

            int _direction = tile.tiles[X, Y, Depth].toggle.direction;

            _State(X, Y, Depth, _state, _direction);

            if (mag.multi.Term_Multiplay_Mode() == true)
            {
              mag.multi.passage.Tile_Toggle_State(X, Y, Depth, _state, _direction);
            }
          }
          else
          {
            True(ref Is_Toggle);

            if (mag.multi.Term_Single_Server_Mode() == true || Is_Receive == true)
            {
              if (Term_Set_Common(X, Y, Depth, Id) == true)
              {
                int _state = tile.tiles[X, Y, Depth].toggle.state;

                Add_Loop(ref _state, 0, _max, 1);

                Set_Tiles(X, Y, Depth, Id, _state, Type, Is_Receive);

                int _direction = tile.tiles[X, Y, Depth].toggle.direction;

                _State(X, Y, Depth, _state, _direction);
              }

              Set_Send(X, Y, Id, tile.tiles[X, Y, Depth].toggle.state, Is_Receive);
            }
          }
        }
      }
      else if (Type == type.action.end)
      {
        if (_Tile.tiles[Id].toggle.action.end == true)
        {
          Set_Action_End_Flappy_Disk_35(ref Is_Toggle, Depth, X, Y, Id, _position);
        }
      }
      else if (Type == type._switch)
      {
        if (_Tile.tiles[Id].toggle.receive._switch == true)
        {
          // A switch signal carries an explicit state that must lie within the bounds 0 and 1
          // given to Inside_Equal; it is applied only if it differs, so repeated identical signals
          // change nothing.
          if (Inside_Equal(State, 0, 1) == true)
          {
            if (tile.tiles[X, Y, Depth].toggle.state != State)
            {
              True(ref Is_Toggle);

              Set_Tiles(X, Y, Depth, Id, State, Type);

              int _direction = tile.tiles[X, Y, Depth].toggle.direction;

              // Signals received over wires change state silently (Is_Sound false), apart from the
              // bell and factory button sounds that _State_ plays even without a change.
              _State(X, Y, Depth, State, _direction, false);
            }
          }
        }
      }
      else if (Type == type.on)
      {
        if (_Tile.tiles[Id].toggle.receive.on == true)
        {
          // On forces state 1 and off forces state 0; both are skipped when the tile already holds
          // that state, so Is_Toggle stays false.
          if (tile.tiles[X, Y, Depth].toggle.state != 1)
          {
            True(ref Is_Toggle);

            Set_Tiles(X, Y, Depth, Id, 1, Type);

            int _direction = tile.tiles[X, Y, Depth].toggle.direction;

            _State(X, Y, Depth, 1, _direction, false);
          }
        }
      }
      else if (Type == type.off)
      {
        if (_Tile.tiles[Id].toggle.receive.off == true)
        {
          if (tile.tiles[X, Y, Depth].toggle.state != 0)
          {
            True(ref Is_Toggle);

            Set_Tiles(X, Y, Depth, Id, 0, Type);

            int _direction = tile.tiles[X, Y, Depth].toggle.direction;

            _State(X, Y, Depth, 0, _direction, false);
          }
        }
      }
      else if (Type == type.add)
      {
        if (_Tile.tiles[Id].toggle.receive.add == true)
        {
          True(ref Is_Toggle);

          int _state = tile.tiles[X, Y, Depth].toggle.state;

          Add_Loop(ref _state, 0, _max, 1);

          Set_Tiles(X, Y, Depth, Id, _state, Type);

          int _direction = tile.tiles[X, Y, Depth].toggle.direction;

          _State(X, Y, Depth, _state, _direction, false);
        }
      }
      else if (Type == type.subtract)
      {
        if (_Tile.tiles[Id].toggle.receive.subtract == true)
        {
          True(ref Is_Toggle);

          // Subtract lowers the state by one before passing it to Loop with bounds 0 and _max, so
          // a state of 0 goes in as -1.
          int _state = tile.tiles[X, Y, Depth].toggle.state - 1;

          Loop(ref _state, 0, _max);

          Set_Tiles(X, Y, Depth, Id, _state, Type);

          int _direction = tile.tiles[X, Y, Depth].toggle.direction;

          _State(X, Y, Depth, _state, _direction, false);
        }
      }
    }
  }

  /// <summary>
  /// Maps an action-start or slash signal to the tile's opt-in flag; any other Type gives false.
  /// </summary>
  bool Term_Toggle_Type(int Type, int Id)
  {
    if (Type == type.action.start)
    {
      if (_Tile.tiles[Id].toggle.action.start == true)
      {
        return true;
      }
    }
    else if (Type == type.hit.slash)
    {
      if (_Tile.tiles[Id].toggle.hit.slash == true)
      {
        return true;
      }
    }

    return false;
  }

  /// <summary>
  /// Returns false when the tile was taken over as a momentary press, telling _Set not to step its
  /// state; the button check runs first, so a tile matching both is handled only as a button.
  /// </summary>
  bool Term_Set_Common(int X, int Y, int Depth, int Id)
  {
    if (Term_Set_Factory_Button_Standard(X, Y, Depth, Id) == true) { return false; }

    if (Term_Set_Tnt_Toggle(X, Y, Depth, Id) == true) { return false; }

    return true;
  }

  /// <summary>
  /// A standard factory button is set to on with direction 0, and a timer returns it to state 0
  /// after _button.toggle.time; pressing again while the timer is pending restarts the countdown.
  /// </summary>
  bool Term_Set_Factory_Button_Standard(int X, int Y, int Depth, int Id)
  {
    if (mag.tile_Sprite._factory.Term_Button_Standard(Id) == true)
    {
      _State(X, Y, Depth, on, 0);

      Timer_Add(X, Y, Depth, 0, mag.tile_Sprite._factory._button.toggle.time);

      return true;
    }

    return false;
  }

  /// <summary>
  /// Same momentary handling for the TNT trigger, using _tnt.toggle.time as the delay.
  /// </summary>
  bool Term_Set_Tnt_Toggle(int X, int Y, int Depth, int Id)
  {
    if (mag.tile_Sprite._factory.Term_Tnt_Trigger(Id) == true)
    {
      _State(X, Y, Depth, on, 0);

      Timer_Add(X, Y, Depth, 0, mag.tile_Sprite._factory._tnt.toggle.time);

      return true;
    }

    return false;
  }

  /// <summary>
  /// Passes the tile's action on to wires in the same cell. Send types outside the range from
  /// _switch to subtract send nothing; only _switch carries the tile's state, and the other kinds
  /// send 0. The red wire layer is tried first, and the blue layer is searched only when no red
  /// wire sits in this cell.
  /// </summary>
  void Set_Send(int X, int Y, int Id, int State, bool Is_Receive)
  {
    if (Inside_Equal(_Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type._switch, _Tile.toggle.send_Type.subtract) == true)
    {
      int _type = 0;

      if (_Tile.tiles[Id].toggle.send_Type == _Tile.toggle.send_Type._switch)
      {
        Set(ref _type, type._switch);
      }
      else if (_Tile.tiles[Id].toggle.send_Type == _Tile.toggle.send_Type.on)
      {
        Set(ref _type, type.on);
      }
      else if (_Tile.tiles[Id].toggle.send_Type == _Tile.toggle.send_Type.off)
      {
        Set(ref _type, type.off);
      }
      else if (_Tile.tiles[Id].toggle.send_Type == _Tile.toggle.send_Type.add)
      {
        Set(ref _type, type.add);
      }
      else if (_Tile.tiles[Id].toggle.send_Type == _Tile.toggle.send_Type.subtract)
      {
        Set(ref _type, type.subtract);
      }

      int _state = 0;

      if (_Tile.tiles[Id].toggle.send_Type == _Tile.toggle.send_Type._switch)
      {
        Set(ref _state, State);
      }

      if (Send(X, Y, _Tile.depth.wire._1, _Tile.id.factory.wire.red, _type, _state, Is_Receive) == true) { return; }

      if (Send(X, Y, _Tile.depth.wire._2, _Tile.id.factory.wire.blue, _type, _state, Is_Receive) == true) { return; }
    }
  }

  /// <summary>
  /// Only forwards to Set_Tiles_Door, which changes nothing for non-door tiles; the state itself is
  /// written by the _State call that follows in _Set.
  /// </summary>
  void Set_Tiles(int X, int Y, int Depth, int Id, int State, int Type, bool Is_Receive = false)
  {
    Set_Tiles_Door(X, Y, Depth, Id, State, Type, Is_Receive);
  }

  /// <summary>
  /// Doors only. Closing (state 0) sets the direction to middle; any other state takes the player's
  /// current facing direction.
  /// </summary>
  void Set_Tiles_Door(int X, int Y, int Depth, int Id, int State, int Type, bool Is_Receive)
  {
    if (mag.tile_Sprite._home_Door.Term__Door(Id) == true)
    {
      if (State == 0)
      {
        Set(ref tile.tiles[X, Y, Depth].toggle.direction, middle);

        if (Type == type.action.start)
        {
          // Only a local action-start close moves the player, and only if their leading edge is
          // past the door's near side. Example moving right: TPS(X)=320, collider width 16 and
          // speed.add.x 2 give _x = 320 - 8 - 2 - 1 = 309.
          if (Is_Receive == false)
          {
            if (mag.player.phy.direction == right)
            {
              float _desert_Position_X = TPS(X);

              float _player_Head_Position_X = mag.player.phy.position.world.x + Half(mag.player.phy.collider._size.width);

              if (_player_Head_Position_X > _desert_Position_X)
              {
                float _x = _desert_Position_X - Half(mag.player.phy.collider._size.width) - mag.player.phy.speed.add.x - 1;

                Set(ref mag.player.phy.position.world, new Vector2(_x, mag.player.phy.position.world.y));
              }
            }
            else if (mag.player.phy.direction == left)
            {
              // Moving left, the near side is TPS(X + 1), and the player is placed half their
              // width plus one unit beyond it, minus speed.add.x.
              float _desert_Position_X = TPS(X + 1);

              float _player_Head_Position_X = mag.player.phy.position.world.x - Half(mag.player.phy.collider._size.width);

              if (_player_Head_Position_X < _desert_Position_X)
              {
                float _x = _desert_Position_X + Half(mag.player.phy.collider._size.width) - mag.player.phy.speed.add.x + 1;

                Set(ref mag.player.phy.position.world, new Vector2(_x, mag.player.phy.position.world.y));
              }
            }
          }
        }
      }
      else
      {
        Set(ref tile.tiles[X, Y, Depth].toggle.direction, mag.player.phy.direction);
      }
    }
  }

  /// <summary>
  /// At action end, a tile matched by Term_Flappy_Disk_35 that is in state 1 is reset to 0 with
  /// sound; other states are left alone.
  /// </summary>
  void Set_Action_End_Flappy_Disk_35(ref bool Is_Toggle, int Depth, int X, int Y, int Id, Vector2 Position)
  {
    if (mag.tile_Sprite._digital.Term_Flappy_Disk_35(Id) == true)
    {
      if (tile.tiles[X, Y, Depth].toggle.state == 1)
      {
        True(ref Is_Toggle);

        _State(X, Y, Depth, 0, 0);
      }
    }
  }

  /// <summary>
  /// This public entry keeps sound on; the private overload below lets wire signals switch it off.
  /// </summary>
  public void _State(int X, int Y, int Depth, int State, int Direction = 0)
  {
    _State_(X, Y, Depth, State, Direction);
  }

  void _State(int X, int Y, int Depth, int State, int Direction, bool Is_Sound)
  {
    _State_(X, Y, Depth, State, Direction, Is_Sound);
  }

  /// <summary>
  /// Central state writer. The previous state and direction are read before writing, because the
  /// change test compares against them. Only a real change refreshes the tile grid, saves the tile
  /// (for tiles with toggle.save) and adds an on_Toggles entry. Direction defaults to 0, so callers
  /// that omit it reset the direction.
  /// </summary>
  public void _State_(int X, int Y, int Depth, int State, int Direction = 0, bool Is_Sound = true)
  {
    int _state_Prev = tile.tiles[X, Y, Depth].toggle.state;

    int _direction_Prev = tile.tiles[X, Y, Depth].toggle.direction;

    Set(ref tile.tiles[X, Y, Depth].toggle.state, State);

    Set(ref tile.tiles[X, Y, Depth].toggle.direction, Direction);

    int _id = tile.tiles[X, Y, Depth].id;

    Vector2 _position = TPS(new Vector2(X, Y));

    bool _is_Change = Term_State_Change(_state_Prev, State, _direction_Prev, Direction);

    if (_is_Change == true)
    {
      tile.Change__Refresh();

      State_Save(_id, X, Y, State, Direction);

      On_Toggle_Add(X, Y, Depth, State);
    }

    // With sound on, a changed editor-toggle tile plays one sound, chosen by the first matching
    // tile kind below, with trigger as the fallback.
    if (Is_Sound == true)
    {
      if (_is_Change == true)
      {
        if (_Tile.tiles[_id].toggle.editor == true)
        {
          if (mag.tile_Sprite._home_Door.Term__Door__Sound__Standard(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.door_Wood, _position);
          }
          else if (mag.tile_Sprite._home_Door.Term__Door__Sound__Glass(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.door_Glass, _position);
          }
          else if (mag.tile_Sprite._home_Door.Term__Door__Sound__Iron(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.door_Iron, _position);
          }
          else if (mag.tile_Sprite._home_Window.Term__Window__Toggle(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.window, _position);
          }
          else if (mag.tile_Sprite._home_Furniture_B.Term__Armoire__Hide(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.door_Wood, _position);
          }
          else if (mag.tile_Sprite._home_Object.Term__Clock__Old(_id) == true || mag.tile_Sprite._factory.Term_Trigger(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.trigger, _position);
          }
          else if (mag.tile_Sprite._home_Object.Term__Button__Switch(_id) == true || mag.tile_Sprite._home_Object.Term__Fan__Stand__Dynamic__Small(_id) == true || mag.tile_Sprite._factory.Term_Button_Switch(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.button_Switch, _position);
          }
          else if (mag.tile_Sprite._home_Object.Term__Air_Condition__Single(_id) == true || mag.tile_Sprite._home_Object.Term__Air_Condition__Split(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.switch_Electronic, _position);
          }
          else if (mag.tile_Sprite._home_Kitchen.Term__Cooker(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.cooker_Switch, _position);
          }
          else if (mag.tile_Sprite._home_Kitchen.Term__Microwave_Oven(_id) == true)
          {
            // Some kinds sound only for particular states; the microwave, for example, plays only
            // when set to off.
            if (State == off)
            {
              mag.sound.Play(_Sound._id.se.microwave_Ding, _position);
            }
          }
          else if (mag.tile_Sprite._home_Toilet.Term__Washer(_id) == true)
          {
            // Washer: state 1 plays switch_Electronic, states 0 and 3 play door_Glass, and any
            // other state plays trigger.
            if (State == 1)
            {
              mag.sound.Play(_Sound._id.se.switch_Electronic, _position);
            }
            else if (State == 0 || State == 3)
            {
              mag.sound.Play(_Sound._id.se.door_Glass, _position);
            }
            else
            {
              mag.sound.Play(_Sound._id.se.trigger, _position);
            }
          }
          else if (mag.tile_Sprite._factory.Term_Button_Standard(_id) == true || mag.tile_Sprite._factory.Term_Tnt_Trigger(_id) == true)
          {
            if (State == on)
            {
              mag.sound.Play(_Sound._id.se.trigger, _position);
            }
          }
          else if (mag.tile_Sprite._japanese_Object.Term_Lantern_Standard(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.fire_Ignite, _position);
          }
          else if (mag.tile_Sprite._digital.Term_Flappy_Disk_35(_id) == true)
          {
            if (State == off)
            {
              mag.sound.Play(_Sound._id.se.flappy_Disk, _position);
            }
          }
          else if (mag.tile_Sprite._fantasy.Term_Treasure_Box(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.treasure_Box, _position);
          }
          else
          {
            mag.sound.Play(_Sound._id.se.trigger, _position);
          }
        }
      }
      else
      {
        // With sound off, the door bell and the standard factory button still play, even when the
        // state did not change.
        if (_Tile.tiles[_id].toggle.editor == true)
        {
          if (mag.tile_Sprite._home_Door.Term__Door__Bell(_id) == true)
          {
            mag.sound.Play(_Sound._id.se.door_Bell, _position, mag.sound._door_Bell.offset);
          }
          else if (mag.tile_Sprite._factory.Term_Button_Standard(_id) == true)
          {
            if (State == on)
            {
              mag.sound.Play(_Sound._id.se.trigger, _position);
            }
          }
        }
      }
    }
  }

  bool Term_State_Change(int State_Prev, int State, int Direction_Prev, int Direction)
  {
    if (State_Prev != State || Direction_Prev != Direction)
    {
      return true;
    }

    return false;
  }

  void State_Save(int Tile_Id, int X, int Y, int State, int Direction)
  {
    if (_Tile.tiles[Tile_Id].toggle.save == true)
    {
      mag.data.write.Tile_State__Save(Tile_Id, X, Y, State, Direction);
    }
  }

  /// <summary>
  /// Applies Colliders to every cell the tile covers, counted rightwards from X (passed through
  /// X__Loop) and downwards from Y. Example: a 2x3 tile at (10, 20) covers x 10-11 and y 20, 19 and
  /// 18; cells outside the world are skipped.
  /// </summary>
  public void Collider(int X, int Y, int Depth, bool[] Colliders)
  {
    int _id = tile.tiles[X, Y, Depth].id;

    int _width = _Tile.tiles[_id].size.width;

    int _height = _Tile.tiles[_id].size.height;

    for (int _width_i = 0; _width_i < _width; _width_i++)
    {
      for (int _height_i = 0; _height_i < _height; _height_i++)
      {
        int _x = tile.X__Loop(X + _width_i);

        int _y = Y - _height_i;

        if (tile.Inside__World(_x, _y) == true)
        {
          tile.Collider__Set(_x, _y, Depth, Colliders);
        }
      }
    }
  }

  /// <summary>
  /// Schedules the cell to be set to State and Direction once Term_Timer reports that time has
  /// elapsed. An existing entry for the same cell and depth is overwritten and its timer zeroed
  /// rather than added twice.
  /// </summary>
  void Timer_Add(int X, int Y, int Depth, int State, float Time, int Direction = 0)
  {
    if (_timer.Count > 0)
    {
      for (int _i = 0; _i < _timer.Count; _i++)
      {
        if (_timer[_i].x == X && _timer[_i].y == Y && _timer[_i].depth == Depth)
        {
          Set(ref _timer[_i].state, State);

          Set(ref _timer[_i].direction, Direction);

          Set(ref _timer[_i].time, Time);

          Zero(ref _timer[_i].timer);

          return;
        }
      }
    }

    _timer.Add(new _Timer());

    int _new = _timer.Count - 1;

    _timer[_new] = new _Timer();

    Set(ref _timer[_new].x, X);

    Set(ref _timer[_new].y, Y);

    Set(ref _timer[_new].depth, Depth);

    Set(ref _timer[_new].state, State);

    Set(ref _timer[_new].direction, Direction);

    Set(ref _timer[_new].time, Time);

    Zero(ref _timer[_new].timer);
  }

  /// <summary>
  /// Cancels the pending timer for one cell, if any; at most one entry exists per cell and depth.
  /// </summary>
  public void Timer_Remove(int X, int Y, int Depth)
  {
    if (_timer.Count > 0)
    {
      for (int _i = 0; _i < _timer.Count; _i++)
      {
        if (_timer[_i].x == X && _timer[_i].y == Y && _timer[_i].depth == Depth)
        {
          Timer_Remove_Check(_i);

          break;
        }
      }
    }
  }

  /// <summary>
  /// Removes one entry by index; when it is the only entry, the list is cleared instead, with the
  /// same result.
  /// </summary>
  void Timer_Remove_Check(int List_Id)
  {
    if (_timer.Count > 1)
    {
      _timer.RemoveAt(List_Id);
    }
    else
    {
      _timer.Clear();
    }
  }

  /// <summary>
  /// Fired indices are collected first and removed afterwards from the highest down, so earlier
  /// removals don't shift indices still waiting to be removed. Example: fired indices 1 and 3 are
  /// removed as 3, then 1.
  /// </summary>
  public void Timer_Update()
  {
    if (_timer.Count > 0)
    {
      for (int _i = 0; _i < _timer.Count; _i++)
      {
        // Term_Timer takes the entry's timer by reference together with its time; a true result
        // applies the stored state and direction.
        if (Term_Timer(ref _timer[_i].timer, _timer[_i].time) == true)
        {
          _State(_timer[_i].x, _timer[_i].y, _timer[_i].depth, _timer[_i].state, _timer[_i].direction);

          timer_Remove.Add(_i);
        }
      }

      if (timer_Remove.Count > 0)
      {
        int _count = timer_Remove.Count - 1;

        for (int _i = _count; _i >= 0; _i--)
        {
          Timer_Remove_Check(timer_Remove[_i]);
        }

        timer_Remove.Clear();
      }
    }
  }

  /// <summary>
  /// Breadth-first search from (X, Y) over the four neighbouring cells that hold wire Id on layer
  /// Depth; each round expands the cells found in the previous round. Each matching cell reached is
  /// triggered once at the end, but the start cell is not. Returns true whenever the start cell
  /// holds the wire, even if nothing else is reached, which stops Set_Send from trying the other
  /// colour.
  /// </summary>
  bool Send(int X, int Y, int Depth, int Id, int Type, int State, bool Is_Receive)
  {
    bool _is_Toggle = false;

    int _id = tile.tiles[X, Y, Depth].id;

    if (_id == Id)
    {
      True(ref _is_Toggle);

      Send_Clear();

      Send_Checked_Add(X, Y);

      Send_Check_Origin_Next_Add(X, Y);

      _send.check_Times = 0;

      // check_Times_Limit caps the search at 500 rounds, so wire cells more than 500 steps from
      // the start are not reached.
      while (_send.checks_Origin_Next.Count > 0 && _send.check_Times < _send.check_Times_Limit)
      {
        // The frontier is copied into checks_Origin before checks_Origin_Next is cleared, because
        // Send_Check_Position refills that same list for the next round.
        _send.checks_Origin = new _Position[_send.checks_Origin_Next.Count];

        _send.checks_Position.Clear();

        for (int _i = 0; _i < _send.checks_Origin.Length; _i++)
        {
          _send.checks_Origin[_i] = new _Position();

          Set(ref _send.checks_Origin[_i].x, _send.checks_Origin_Next[_i].x);

          Set(ref _send.checks_Origin[_i].y, _send.checks_Origin_Next[_i].y);
        }

        _send.checks_Origin_Next.Clear();

        for (int _i = 0; _i < _send.checks_Origin.Length; _i++)
        {
          int _position_X = _send.checks_Origin[_i].x;

          int _position_Y = _send.checks_Origin[_i].y;

          Send_Check_Positions_Add(_position_X, _position_Y);
        }

        // Example: starting at (5, 10) with the same wire at (6, 10) and (7, 10), round 1 finds
        // (6, 10), round 2 finds (7, 10), round 3 finds nothing and the loop ends; both cells are
        // then triggered.
        Send_Check_Position(Depth, Id);

        _send.check_Times++;
      }

      Send_Trigger(Type, State, Is_Receive);

      Send_Clear();
    }

    return _is_Toggle;
  }

  /// <summary>
  /// Marks a cell as visited, so Send_Check_Position_Add never queues it again; rows outside the
  /// world are ignored.
  /// </summary>
  void Send_Checked_Add(int X, int Y)
  {
    if (tile.Inside__World__Y(Y) == true)
    {
      if (_send.checkeds.Count > 0)
      {
        for (int _i = 0; _i < _send.checkeds.Count; _i++)
        {
          if (_send.checkeds[_i].x == X && _send.checkeds[_i].y == Y)
          {
            return;
          }
        }
      }

      _send.checkeds.Add(new _Position());

      int _add = _send.checkeds.Count - 1;

      _send.checkeds[_add] = new _Position();

      Set(ref _send.checkeds[_add].x, X);

      Set(ref _send.checkeds[_add].y, Y);
    }
  }

  void Send_Check_Origin_Next_Add(int X, int Y)
  {
    if (tile.Inside__World__Y(Y) == true)
    {
      if (_send.checks_Origin_Next.Count > 0)
      {
        for (int _i = 0; _i < _send.checks_Origin_Next.Count; _i++)
        {
          if (_send.checks_Origin_Next[_i].x == X && _send.checks_Origin_Next[_i].y == Y)
          {
            return;
          }
        }
      }

      _send.checks_Origin_Next.Add(new _Position());

      int _add = _send.checks_Origin_Next.Count - 1;

      _send.checks_Origin_Next[_add] = new _Position();

      Set(ref _send.checks_Origin_Next[_add].x, X);

      Set(ref _send.checks_Origin_Next[_add].y, Y);
    }
  }

  /// <summary>
  /// Queues the four neighbours; rows are bounded by Inside__World__Y in the callee, while columns
  /// are passed through Loop with the world width.
  /// </summary>
  void Send_Check_Positions_Add(int X, int Y)
  {
    Send_Check_Position_Add(X, Y + 1);

    Send_Check_Position_Add(X, Y - 1);

    int _x_Left = X - 1;

    Loop(ref _x_Left, tile.world_Size.width);

    Send_Check_Position_Add(_x_Left, Y);

    int _x_Right = X + 1;

    Loop(ref _x_Right, tile.world_Size.width);

    Send_Check_Position_Add(_x_Right, Y);
  }

  /// <summary>
  /// Skips visited cells, but can queue the same cell twice in one round when two frontier cells
  /// share it; Send_Trigger_Add and Send_Check_Origin_Next_Add drop those duplicates.
  /// </summary>
  void Send_Check_Position_Add(int X, int Y)
  {
    if (tile.Inside__World__Y(Y) == true)
    {
      if (_send.checkeds.Count > 0)
      {
        for (int _i = 0; _i < _send.checkeds.Count; _i++)
        {
          if (_send.checkeds[_i].x == X && _send.checkeds[_i].y == Y)
          {
            return;
          }
        }
      }

      _send.checks_Position.Add(new _Position());

      int _add = _send.checks_Position.Count - 1;

      _send.checks_Position[_add] = new _Position();

      Set(ref _send.checks_Position[_add].x, X);

      Set(ref _send.checks_Position[_add].y, Y);
    }
  }

  /// <summary>
  /// Every queued cell is marked visited whether or not it holds the wire, so no cell is queued
  /// again in a later round.
  /// </summary>
  void Send_Check_Position(int Depth, int Id)
  {
    if (_send.checks_Position.Count > 0)
    {
      for (int _i = 0; _i < _send.checks_Position.Count; _i++)
      {
        int _position_X = _send.checks_Position[_i].x;

        int _position_Y = _send.checks_Position[_i].y;

        int _id = tile.tiles[_position_X, _position_Y, Depth].id;

        if (_id == Id)
        {
          Send_Trigger_Add(_position_X, _position_Y);

          Send_Check_Origin_Next_Add(_position_X, _position_Y);
        }

        Send_Checked_Add(_position_X, _position_Y);
      }
    }
  }

  /// <summary>
  /// Collects each reached wire cell once; Send_Trigger later signals these cells.
  /// </summary>
  void Send_Trigger_Add(int X, int Y)
  {
    if (tile.Inside__World__Y(Y) == true)
    {
      if (_send.triggers.Count > 0)
      {
        for (int _i = 0; _i < _send.triggers.Count; _i++)
        {
          if (_send.triggers[_i].x == X && _send.triggers[_i].y == Y)
          {
            return;
          }
        }
      }

      _send.triggers.Add(new _Position());

      int _add = _send.triggers.Count - 1;

      _send.triggers[_add] = new _Position();

      Set(ref _send.triggers[_add].x, X);

      Set(ref _send.triggers[_add].y, Y);
    }
  }

  void Send_Trigger(int Type, int State, bool Is_Receive)
  {
    if (_send.triggers.Count > 0)
    {
      for (int _i = 0; _i < _send.triggers.Count; _i++)
      {
        Trigger_Position(_send.triggers[_i].x, _send.triggers[_i].y, Type, State, Is_Receive);
      }
    }
  }

  void Send_Clear()
  {
    _send.checks_Origin = null;

    _send.checks_Origin_Next.Clear();

    _send.checks_Position.Clear();

    _send.checkeds.Clear();

    _send.triggers.Clear();
  }

  void On_Toggle_Update()
  {
    on_Toggles.Clear();
  }

  /// <summary>
  /// Records a change for Term_On_Toggle; there is one entry per change, so a cell can appear
  /// several times with different states.
  /// </summary>
  void On_Toggle_Add(int X, int Y, int Depth, int State)
  {
    on_Toggles.Add(new On_Toggle());

    int _i = on_Toggles.Count - 1;

    Set(ref on_Toggles[_i].x, X);

    Set(ref on_Toggles[_i].y, Y);

    Set(ref on_Toggles[_i].depth, Depth);

    Set(ref on_Toggles[_i].state, State);
  }

  /// <summary>
  /// True if the cell at that depth was changed to exactly State since _Update last cleared
  /// on_Toggles.
  /// </summary>
  public bool Term_On_Toggle(int X, int Y, int Depth, int State)
  {
    if (on_Toggles.Count > 0)
    {
      for (int _i = 0; _i < on_Toggles.Count; _i++)
      {
        if (on_Toggles[_i].x == X && on_Toggles[_i].y == Y && on_Toggles[_i].depth == Depth && on_Toggles[_i].state == State)
        {
          return true;
        }
      }
    }

    return false;
  }

  /// <summary>
  /// Signal kinds as int ids assigned in Init; every field is 0 until then.
  /// </summary>
  public class Type
  {
    public int editor;
    public Action action = new Action();
    
    public class Action
    {
      public int start;
      public int end;
    }

    public Hit hit = new Hit();

    public class Hit
    {
      public int slash;
    }

    public int _switch;
    public int on;
    public int off;
    public int add;
    public int subtract;
    public int number;
  }

  /// <summary>
  /// One pending automatic change: timer is the counter, zeroed on add, and time is the value
  /// Term_Timer checks it against.
  /// </summary>
  public class _Timer
  {
    public int x;
    public int y;
    public int depth;
    public int state;
    public int direction;
    public float timer;
    public float time;
  }

  /// <summary>
  /// Scratch for Send: checks_Origin is the current frontier, checks_Origin_Next the next one,
  /// checks_Position the neighbours queued this round, checkeds the visited cells and triggers the
  /// wire cells to signal.
  /// </summary>
  public class _Send
  {
    public _Position[] checks_Origin;

    public List<_Position> checks_Origin_Next = new List<_Position>();
    
    public List<_Position> checks_Position = new List<_Position>();

    public List<_Position> checkeds = new List<_Position>();

    public List<_Position> triggers = new List<_Position>();

    public int check_Times;

    public readonly int check_Times_Limit = 500;
  }

  public class _Position
  {
    public int x;
    public int y;
  }

  /// <summary>
  /// Entry in on_Toggles describing one completed change.
  /// </summary>
  public class On_Toggle
  {
    public int x;
    public int y;
    public int depth;
    public int state;
  }
}
