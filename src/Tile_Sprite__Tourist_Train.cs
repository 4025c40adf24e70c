/*
 * Picks the sprite for a tourist-train tile (station, track or stop) on a three-dimensional tile
 * grid indexed [x, y, depth], working through the shared Tile_Sprite__Manager ts. _Set dispatches
 * on the tile id. Each handler prepares ts's container and slot, gathers neighbour flags into
 * ts.tp.term, then sets a sprite name and calls _Sprite_Refresh(0, 0). Station and stop tiles look
 * only at their left and right neighbours, while track also checks vertical ones and stores its
 * chosen shape in the tile's toggle.state. Init_Tourist_Train must run before track tiles are set,
 * since the shape numbers it fills are the values that get stored.
 */
using UnityEngine;
using static Tile__Manager;

public class Tile_Sprite__Tourist_Train : MyBehaviour
{
  // External \\

  public Manager mag;
  public Tile_Sprite__Manager ts;
  public _Tourist_Train _tourist_Train = new _Tourist_Train();
  public class _Tourist_Train
  {
    public readonly string sprite_Name = "Tile_Tourist_Train";
    public Sprite_Names sprite_Names = new Sprite_Names();
    public class Sprite_Names
    {
      /// <summary>
      /// The station handler chooses between the station and stop names by the tile's toggle.state.
      /// </summary>
      public readonly string station = "Tile_Tourist_Train_Station";
      public readonly string track = "Tile_Tourist_Train_Track";
      public readonly string stop = "Tile_Tourist_Train_Stop";
    }
    public Track track = new Track();
    /// <summary>
    /// Holds one number per combination of connected sides, sixteen in all, one for each branch of
    /// Tourist_Train_Track. They stay zero until Init_Tourist_Train assigns them.
    /// </summary>
    public class Track
    {
      public int single, middle;
      public int top, bottom, left, right;
      public int top_Bottom, top_Left, top_Right, bottom_Left, bottom_Right, left_Right;
      public int top_Bottom_Left, top_Bottom_Right, top_Left_Right, bottom_Left_Right;
    }
  }

  // Methods \\

  public void _Set(Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // An id outside the three tourist-train ids gets no sprite name set here, only the refresh
    // call.
    if (Id == _Tile.id.tourist_Train.station) Tourist_Train_Station(Tiles, Depth, X, Y, I, J, Id);
    else if (Id == _Tile.id.tourist_Train.track) Tourist_Train_Track(Tiles, Depth, X, Y, I, J, Id);
    else if (Id == _Tile.id.tourist_Train.stop) Tourist_Train_Stop(Tiles, Depth, X, Y, I, J, Id);
    else ts._Sprite_Refresh(0, 0);
  }
  public void Init_Tourist_Train()
  {
    // The same counter is passed by reference through every Order call, so the number each shape
    // receives depends on this call order. Reordering these lines changes the toggle.state values
    // that track tiles store.
    int id = -1;
    Order(ref id, ref _tourist_Train.track.single);
    Order(ref id, ref _tourist_Train.track.middle);
    Order(ref id, ref _tourist_Train.track.top);
    Order(ref id, ref _tourist_Train.track.bottom);
    Order(ref id, ref _tourist_Train.track.left);
    Order(ref id, ref _tourist_Train.track.right);
    Order(ref id, ref _tourist_Train.track.top_Bottom);
    Order(ref id, ref _tourist_Train.track.top_Left);
    Order(ref id, ref _tourist_Train.track.top_Right);
    Order(ref id, ref _tourist_Train.track.bottom_Left);
    Order(ref id, ref _tourist_Train.track.bottom_Right);
    Order(ref id, ref _tourist_Train.track.left_Right);
    Order(ref id, ref _tourist_Train.track.top_Bottom_Left);
    Order(ref id, ref _tourist_Train.track.top_Bottom_Right);
    Order(ref id, ref _tourist_Train.track.top_Left_Right);
    Order(ref id, ref _tourist_Train.track.bottom_Left_Right);
  }
  bool Term_Tourist_Train(int Id)
  {
    // Station, track and stop all count as connections, so a track piece joins to an adjacent
    // station or stop as well as to other track.
    if (Id == _Tile.id.tourist_Train.station || Id == _Tile.id.tourist_Train.track || Id == _Tile.id.tourist_Train.stop) return true;
    return false;
  }
  /// <summary>
  /// Tests the left and right neighbours in row Y, at the column indexes held in ts.tp.loop. A flag
  /// is touched only when that neighbour is a tourist-train tile; otherwise it keeps whatever the
  /// earlier Check_Same calls left in it.
  /// </summary>
  void Tourist_Train_Check(Tile[,,] Tiles, int Depth, int Y)
  {
    int id = Tiles[ts.tp.loop.x_Left._1, Y, Depth].id;
    if (Term_Tourist_Train(id)) True(ref ts.tp.term[ts.tp.x_Left]);
    // Reuses id to hold the right-hand neighbour's id.
    Set(ref id, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
    if (Term_Tourist_Train(id)) True(ref ts.tp.term[ts.tp.x_Right]);
  }
  void Tourist_Train_Station(Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts.Same_Container(2);
    ts.Same_Slot_Horizontal();
    ts.Check_Same_Horizontal_Loop(X);
    Tourist_Train_Check(Tiles, Depth, Y);
    // A station whose toggle.state is nonzero is drawn with the stop sprite, so the toggle changes
    // its look without changing its id.
    if (Tiles[X, Y, Depth].toggle.state == 0) ts._Set_Sprite_Name(_tourist_Train.sprite_Names.station);
    else ts._Set_Sprite_Name(_tourist_Train.sprite_Names.stop);
    ts.name.Direction_Horizontal();
    ts._Sprite_Refresh(0, 0);
  }
  /// <summary>
  /// Unlike station and stop, track also checks up and down, so all four term flags feed the shape
  /// choice.
  /// </summary>
  void Tourist_Train_Track(Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts.Same_Container(4);
    ts.Same_Slot_Omni();
    ts.Check_Same_Horizontal_Loop(X);
    ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
    Tourist_Train_Check(Tiles, Depth, Y);

    ts._Set_Sprite_Name(_tourist_Train.sprite_Names.track);
    // The sixteen branches cover every combination of the four flags exactly once, so one always
    // matches. Each branch appends side suffixes in top, bottom, left, right order and stores the
    // matching shape number. For example, with neighbours only above and to the left, str_Top +
    // str_Left is appended and toggle.state becomes track.top_Left.
    if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Single);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.single);
    }
    else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Middle);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.middle);
    }
    else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Bottom);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.bottom);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Left);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.left);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.right);
    }
    else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top + str_Bottom);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top_Bottom);
    }
    else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top + str_Left);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top_Left);
    }
    else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top + str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top_Right);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Bottom + str_Left);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.bottom_Left);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Bottom + str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.bottom_Right);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Left + str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.left_Right);
    }
    else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top + str_Bottom + str_Left);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top_Bottom_Left);
    }
    else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top + str_Bottom + str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top_Bottom_Right);
    }
    else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Top + str_Left + str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.top_Left_Right);
    }
    else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
    {
      ts._String_Add(str_Bottom + str_Left + str_Right);
      Set(ref Tiles[X, Y, Depth].toggle.state, _tourist_Train.track.bottom_Left_Right);
    }
    // Refresh runs only after the name is complete, suffixes included.
    ts._Sprite_Refresh(0, 0);
  }
  /// <summary>
  /// Works like a station, except that the stop sprite is used whatever toggle.state holds.
  /// </summary>
  void Tourist_Train_Stop(Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts.Same_Container(2);
    ts.Same_Slot_Horizontal();
    ts.Check_Same_Horizontal_Loop(X);
    Tourist_Train_Check(Tiles, Depth, Y);
    ts._Set_Sprite_Name(_tourist_Train.sprite_Names.stop);
    ts.name.Direction_Horizontal();
    ts._Sprite_Refresh(0, 0);
  }
}
