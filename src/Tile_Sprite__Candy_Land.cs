/*
 * Chooses and builds the sprite for a candy-themed tile from its id and, for cake and candle
 * tiles, from which neighbouring cells of the Tiles grid at the same Depth hold matching ids. _Set
 * tests the id against the ice cream, cake cream, cake bread and candle groups in that order and
 * hands off to the first match, falling back to a bare ts._Sprite_Refresh(0,0). The cake and
 * candle paths share one sequence on ts: container setup, slot setup, neighbour flags in
 * ts.tp.term or ts.tp.term_2, name pieces through ts._String_Add, a refresh and, for bread and
 * candles, a colour call. Those flags are state shared through ts.tp, written by the check step
 * and read by the set step, so the checks run before the set step; Cake_Bread_Slot and Candle_Slot
 * skip the checks and build from whatever flags the slot setup leaves.
 */
using UnityEngine;

public class Tile_Sprite__Candy_Land:MyBehaviour
{
  /// <summary>
  /// Used only for mag.tile.Inside__World__Y, which guards each row lookup at Y-1 or Y+1 before
  /// Tiles is indexed with it.
  /// </summary>
  public Manager mag;
  /// <summary>
  /// Receives every container, slot, flag, name, refresh and colour call; its tp member carries the
  /// flags and objects that the methods below read and write in turn.
  /// </summary>
  public Tile_Sprite__Manager ts;

  /// <summary>
  /// Base sprite name handed to ts.Sprite_Multi for every ice cream id; no suffix is ever added to
  /// it.
  /// </summary>
  public _Ice_Cream _ice_Cream=new _Ice_Cream();
  public class _Ice_Cream
  {
    public readonly string sprite_Name="Tile_Ice_Cream";
  }

  /// <summary>
  /// Base name for cake cream tiles, plus the bread piece appended in some shapes when the cell one
  /// row below holds a cake bread id.
  /// </summary>
  public _Cake_Cream _cake_Cream=new _Cake_Cream();
  public class _Cake_Cream
  {
    public readonly string sprite_Name="Tile_Cake_Cream";

    public Sprite_Names sprite_Names=new Sprite_Names();
    public class Sprite_Names
    {
      public readonly string bread="_Bread";
    }
  }

  /// <summary>
  /// Base name for cake bread tiles, plus the cream piece appended in some shapes when the cell one
  /// row above holds a cake cream id.
  /// </summary>
  public _Cake_Bread _cake_Bread=new _Cake_Bread();
  public class _Cake_Bread
  {
    public readonly string sprite_Name="Tile_Cake_Bread";

    public Sprite_Names sprite_Names=new Sprite_Names();
    public class Sprite_Names
    {
      public readonly string cream="_Cream";
    }
  }

  /// <summary>
  /// Two base names; Candle_Set picks one by whether the id passes Term_Candle_Small or
  /// Term_Candle_Large, and both share the same back, front and graphic pieces.
  /// </summary>
  public _Candle _candle=new _Candle();
  public class _Candle
  {
    public Sprite_Name sprite_Name=new Sprite_Name();
    public class Sprite_Name
    {
      public readonly string small="Tile_Candle_Birthday_Small";
      public readonly string large="Tile_Candle_Birthday_Large";
    }
  }

  public void _Set(Tile__Manager.Tile[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
  {
    if(Term_Ice_Cream(Id))
    {
      Ice_Cream(Id);
    }
    else if(Term_Cake_Cream(Id))
    {
      Cake_Cream(Tiles,Depth,X,Y,I,J,Id);
    }
    else if(Term_Cake_Bread(Id))
    {
      Cake_Bread(Tiles,Depth,X,Y,I,J,Id);
    }
    else if(Term_Candle(Id))
    {
      Candle(Tiles,Depth,X,Y,I,J,Id);
    }

    else
    {
      ts._Sprite_Refresh(0,0);
    }
  }

  /// <summary>
  /// Returns the MyExtension.Inside_Equal result for Id against the brown_B and white ice cream
  /// ids; the colour branches in Ice_Cream are reached only for ids that pass this.
  /// </summary>
  public bool Term_Ice_Cream(int Id)
  {
    if(MyExtension.Inside_Equal(Id,_Tile.id.candy_Land.ice_Cream.brown_B,_Tile.id.candy_Land.ice_Cream.white))return true;
    return false;
  }

  /// <summary>
  /// Builds the sprite with ts.Sprite_Multi using 3 and the fixed base name, then passes three
  /// palette entries to ts._Sprite_Color for index 0. An id that passes Term_Ice_Cream but equals
  /// none of the nine listed ids still gets the Sprite_Multi call but no colour call.
  /// </summary>
  public void Ice_Cream(int Id)
  {
    ts.Sprite_Multi(Id,3,_ice_Cream.sprite_Name,0);

    if(Id==_Tile.id.candy_Land.ice_Cream.brown_B)
    {
      ts._Sprite_Color(_Palette._brown.b._4_25,_Palette._brown.b._3,_Palette._brown.b._1_75,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.pink_B)
    {
      ts._Sprite_Color(_Palette._pink.b._2_75,_Palette._pink.b._2,_Palette._pink.b._1,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.green_A)
    {
      ts._Sprite_Color(_Palette._green.a._4_5,_Palette._green.a._3_25,_Palette._green.a._2_5,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.orange_B)
    {
      ts._Sprite_Color(_Palette._orange.b._4,_Palette._orange.b._3,_Palette._orange.b._1_75,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.red)
    {
      ts._Sprite_Color(_Palette._red._3_5,_Palette._red._2_5,_Palette._red._1_75,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.blue_B)
    {
      ts._Sprite_Color(_Palette._blue.b._3_25,_Palette._blue.b._2_25,_Palette._blue.b._1_5,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.purple_B)
    {
      ts._Sprite_Color(_Palette._purple.b._2_5,_Palette._purple.b._2,_Palette._purple.b._1,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.grey)
    {
      ts._Sprite_Color(_Palette._grey._70,_Palette._grey._55,_Palette._grey._35,0);
    }
    else if(Id==_Tile.id.candy_Land.ice_Cream.white)
    {
      // White ice cream mixes two grey entries with _Palette.white, where each other branch takes
      // three steps of one hue.
      ts._Sprite_Color(_Palette._grey._45,_Palette._grey._20,_Palette.white,0);
    }
  }

  /// <summary>
  /// True when Id passes MyExtension.Inside_Equal with the white and green_A cream ids; Cake_Bread
  /// uses the same pair inline to detect cream above a bread tile.
  /// </summary>
  public bool Term_Cake_Cream(int Id)
  {
    if(MyExtension.Inside_Equal(Id,_Tile.id.candy_Land.cake.cream.white,_Tile.id.candy_Land.cake.cream.green_A))return true;
    return false;
  }

  /// <summary>
  /// Reads four edge flags in ts.tp.term (top, bottom, left, right) and one local is_Bread flag,
  /// then maps each of the 16 possible flag combinations onto a name suffix. The left, right and
  /// top flags are not set in this method; they come from the ts state after the calls below, while
  /// the bottom flag and is_Bread are set here from the single cell at (X, Y-1).
  /// </summary>
  void Cake_Cream(Tile__Manager.Tile[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
  {
    // Container setup, slot setup and the two checks run in this order, and the bottom test
    // further down adds to the ts.tp.term flags they leave.
    ts.Same_Container(4);

    // Set only from the cell directly below; it adds the bread piece only in shapes where the
    // bottom flag is false.
    bool is_Bread=false;

    ts.Same_Slot_Omni();

    ts.Check_Same_Horizontal(Tiles,Depth,X,Y,I,J,Id);
    ts.Check_Same_Top(Tiles,Depth,X,Y,I,J,Id);

    // Y-1 is treated as the bottom neighbour. On the lowest row Inside__World__Y fails, so Tiles
    // is not indexed out of range and both the bottom flag and is_Bread keep their values.
    int y=Y-1;
    if(mag.tile.Inside__World__Y(y))
    {
      // The bottom flag needs the exact same id, unlike Cake_Bread, which joins any id in the
      // bread pair.
      if(Tiles[X,y,Depth].id==Id)
      {
        True(ref ts.tp.term[ts.tp.y_Bottom]);
      }

      // Reads the same cell again for the bread test; a cream tile over bread gets is_Bread while
      // its bottom flag stays false.
      int id=Tiles[X,y,Depth].id;
      if(Term_Cake_Bread(id))
      {
        True(ref is_Bread);
      }
    }
    // The base name is set before any suffix is added, so each _String_Add below extends it.
    ts._Set_Sprite_Name(_cake_Cream.sprite_Name,0);
    // No same-id neighbour on any side gives the single piece, plus bread when bread is below.
    // Example: a lone cream tile above a bread tile yields the base name, str_Single, then the
    // bread piece.
    if
    (
      !ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right]
    )
    {
      ts._String_Add(str_Single,0);
      if(is_Bread)
      {
        ts._String_Add(_cake_Cream.sprite_Names.bread,0);
      }
    }
    else if
    (
      ts.tp.term[ts.tp.y_Top]  && ts.tp.term[ts.tp.y_Bottom]  &&  ts.tp.term[ts.tp.x_Left]  &&  ts.tp.term[ts.tp.x_Right]
      ||
      !ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]  &&  ts.tp.term[ts.tp.x_Left]  &&  ts.tp.term[ts.tp.x_Right]
      ||
       ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  &&  ts.tp.term[ts.tp.x_Right]
      ||
       ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]  &&  ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right]
      ||
       ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right]
    )
    {
      // Middle is used whenever top and bottom both match, whatever the sides, and also for
      // bottom, left and right matching without top.
      ts._String_Add(str_Middle,0);
    }
    else
    {
      // Every remaining combination starts with the space piece and the branches below add the
      // edge pieces. Together with the two branches above they cover all 16 combinations, so each
      // cream tile gets a suffix.
      ts._String_Add(str_Space,0);

      // Left and right both matching with no bottom match gives the bottom piece whether or not
      // top matches.
      if
      (
         ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  &&  ts.tp.term[ts.tp.x_Left]  && ts.tp.term[ts.tp.x_Right]
         ||
        !ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  &&  ts.tp.term[ts.tp.x_Left]  && ts.tp.term[ts.tp.x_Right]
      )
      {
        ts._String_Add(str_Bottom,0);
      }
      else if(!ts.tp.term[ts.tp.y_Top]  && ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  && ts.tp.term[ts.tp.x_Right] )
      {
        // Bottom and right only. This and the next branch share one piece; the bottom-and-left
        // case differs only by the ScaleMultiplyX call with -1 on ts.tp.objs[0].
        ts._String_Add(str_Top+str_Left,0);
      }
      else if(!ts.tp.term[ts.tp.y_Top]  && ts.tp.term[ts.tp.y_Bottom]  && ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right] )
      {
        ts._String_Add(str_Top+str_Left,0);
        // The -1 factor is applied to ts.tp.objs[0] after the name pieces are added;
        // ts._Sprite_Refresh at the end runs after it in every branch.
        MyBehaviour.ScaleMultiplyX(ts.tp.objs[0],-1);
      }
      else if
      (
        ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  && ts.tp.term[ts.tp.x_Right]
      )
      {
        // Top and right only; bread can be appended here because the bottom flag is false.
        ts._String_Add(str_Bottom+str_Left,0);
        if(is_Bread)
        {
          ts._String_Add(_cake_Cream.sprite_Names.bread,0);
        }
      }
      else if
      (
        ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  && ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right]
      )
      {
        // Top and left only: the same pieces as the branch above with the -1 X scale applied to
        // ts.tp.objs[0].
        ts._String_Add(str_Bottom+str_Left,0);
        MyBehaviour.ScaleMultiplyX(ts.tp.objs[0],-1);
        if(is_Bread)
        {
          ts._String_Add(_cake_Cream.sprite_Names.bread,0);
        }
      }
      else if
      (
         !ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  && ts.tp.term[ts.tp.x_Right]
      )
      {
        // Right only; the left-only branch that follows uses the same pieces with the -1 X scale.
        ts._String_Add(str_Top+str_Bottom+str_Left,0);
        if(is_Bread)
        {
          ts._String_Add(_cake_Cream.sprite_Names.bread,0);
        }
      }
      else if
      (
         !ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  && ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right]
      )
      {
        ts._String_Add(str_Top+str_Bottom+str_Left,0);
        MyBehaviour.ScaleMultiplyX(ts.tp.objs[0],-1);
        if(is_Bread)
        {
          ts._String_Add(_cake_Cream.sprite_Names.bread,0);
        }
      }
      else if
      (
         !ts.tp.term[ts.tp.y_Top]  &&  ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right]
      )
      {
        // Bottom only, with no bread check, since a same-id cell is below.
        ts._String_Add(str_Top+str_Left+str_Right,0);
      }
      else if
      (
         ts.tp.term[ts.tp.y_Top]  && !ts.tp.term[ts.tp.y_Bottom]  && !ts.tp.term[ts.tp.x_Left]  && !ts.tp.term[ts.tp.x_Right]
      )
      {
        // Top only; bread can be appended because nothing below matches.
        ts._String_Add(str_Bottom+str_Left+str_Right,0);
        if(is_Bread)
        {
          ts._String_Add(_cake_Cream.sprite_Names.bread,0);
        }
      }
    }

    // Runs for every shape, after the name and any -1 X scale are set; no colour call is made on
    // the cream path.
    ts._Sprite_Refresh(0,0);
  }

  /// <summary>
  /// True when Id passes MyExtension.Inside_Equal with the orange_B and pink_A bread ids;
  /// Cake_Bread repeats the same pair inline for each neighbour.
  /// </summary>
  public bool Term_Cake_Bread(int Id)
  {
    if(MyExtension.Inside_Equal(Id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))return true;
    return false;
  }

  /// <summary>
  /// Fills the nine-cell ts.tp.term_2 grid, indexed [column, row] with x_Left, x_Middle, x_Right
  /// and y_Top, y_Middle, y_Bottom, by testing each neighbour against the bread id pair, so bread
  /// of different colours still joins. Row Y+1 maps to y_Top and Y-1 to y_Bottom. The centre cell
  /// term_2[x_Middle, y_Middle] is never written here.
  /// </summary>
  void Cake_Bread(Tile__Manager.Tile[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
  {
    // Set only from the cell directly above; Cake_Bread_Set appends the cream piece only in shapes
    // whose top flag is false.
    bool is_Cream=false;

    ts.Same_Container_Ninebox();

    ts.Same_Slot_Ninebox();

    {
      // The columns for the left and right neighbours are read from ts.tp.loop after this call
      // with X, not computed as X-1 and X+1 here.
      ts.Check_Same_Horizontal_Loop(X);

      // The whole top row is skipped when Y+1 fails Inside__World__Y, leaving the three top flags
      // and is_Cream unchanged.
      int y=Y+1;
      if(mag.tile.Inside__World__Y(y))
      {
        // Each bread test uses the same id pair as Term_Cake_Bread; top-left reads column
        // ts.tp.loop.x_Left._1 and top-right reads ts.tp.loop.x_Right._1.
        if(MyExtension.Inside_Equal(Tiles[ts.tp.loop.x_Left._1,y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
        {
          True(ref ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]);
        }
        if(MyExtension.Inside_Equal(Tiles[X,y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
        {
          True(ref ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]);
        }
        if(MyExtension.Inside_Equal(Tiles[ts.tp.loop.x_Right._1,y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
        {
          True(ref ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]);
        }
        // Only the cell straight above counts for cream; the diagonal cells above are tested for
        // bread only.
        if(MyExtension.Inside_Equal(Tiles[X,y,Depth].id,_Tile.id.candy_Land.cake.cream.white,_Tile.id.candy_Land.cake.cream.green_A))
        {
          True(ref is_Cream);
        }
      }

      // The same three bread tests one row down, guarded the same way; no cream check is made
      // below.
      y=Y-1;
      if(mag.tile.Inside__World__Y(y))
      {
        if(MyExtension.Inside_Equal(Tiles[ts.tp.loop.x_Left._1,y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
        {
          True(ref ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]);
        }
        if(MyExtension.Inside_Equal(Tiles[X,y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
        {
          True(ref ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom]);
        }
        if(MyExtension.Inside_Equal(Tiles[ts.tp.loop.x_Right._1,y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
        {
          True(ref ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]);
        }
      }

      // The middle row needs no bounds check on Y since it is the tile's own row.
      if(MyExtension.Inside_Equal(Tiles[ts.tp.loop.x_Left._1,Y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
      {
        True(ref ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]);
      }
      if(MyExtension.Inside_Equal(Tiles[ts.tp.loop.x_Right._1,Y,Depth].id,_Tile.id.candy_Land.cake.bread.orange_B,_Tile.id.candy_Land.cake.bread.pink_A))
      {
        True(ref ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]);
      }
    }

    // Passes the flags through ts.tp and only the cream result as an argument.
    Cake_Bread_Set(Id,is_Cream);
  }

  /// <summary>
  /// Builds a bread sprite without reading the grid: is_Cream stays false, so no cream piece is
  /// ever added, and the shape depends only on the term_2 values present after
  /// ts.Same_Container_Ninebox and ts.Same_Slot_Ninebox.
  /// </summary>
  public void Cake_Bread_Slot(int Id)
  {
    bool is_Cream=false;

    ts.Same_Container_Ninebox();

    ts.Same_Slot_Ninebox();

    Cake_Bread_Set(Id,is_Cream);
  }

  /// <summary>
  /// Turns the term_2 grid into two name pieces: index 0 from the four edge flags and, in some
  /// shapes, a number from the corners; index 1 from the left and right flags only. Then it
  /// refreshes index 0 and colours it by id.
  /// </summary>
  void Cake_Bread_Set(int Id,bool Is_Cream)
  {
    // Resets with 2 and the bread base name, then calls ts.Sprite_Multi_Depth(2); all string
    // additions below come after both.
    ts.Tile_Reset_Multi(Id,2,_cake_Bread.sprite_Name,false);

    ts.Sprite_Multi_Depth(2);

    // Edge flags are the four cells sharing a side with the tile; corner flags matter only in the
    // shapes that carry a numbered variant.
    if
    (
      !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
    )//º
    {
      // No bread on any side gives the single piece, with cream appended when cream is above.
      ts._String_Add(str_Single,0);
      if(Is_Cream)
      {
        ts._String_Add(_cake_Bread.sprite_Names.cream,0);
      }
    }
    else if
    (
       ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
    )//+
    {
      // Bread on all four sides picks a number from 1 to 16 by the four corners, one per
      // combination. 1 has all corners set, 2 to 5 miss one corner (top-left, top-right,
      // bottom-left, bottom-right), 6 to 11 miss two, 12 to 15 keep one (bottom-right,
      // bottom-left, top-right, top-left), and 16 has none.
      ts._String_Add(str_Middle,0);
      if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_1",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        // Example: every corner set except top-left gives str_Middle then "_2".
        ts._String_Add("_2",0);

      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_3",0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_4",0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_5",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_6",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_7",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_8",0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_9",0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_10",0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_11",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_12",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_13",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_14",0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_15",0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
      )
      {
        ts._String_Add("_16",0);
      }
    }
    else
    {
      // The 14 shapes with one to three edge flags set all start with the space piece; each branch
      // below matches exactly one combination of the four edge flags, so exactly one branch adds
      // its pieces.
      ts._String_Add(str_Space,0);
      // Bread below, left and right but not above: top piece plus a number from the two bottom
      // corners, with the top corners ignored. 1 has both bottom corners, 2 only bottom-right, 3
      // only bottom-left, 4 neither.
      if
      (
        !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//Ω
      {
        ts._String_Add(str_Top,0);

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_3",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_4",0);
        }
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//^
      {
        // Bread above, left and right but not below: numbered from the top corners. 1 has both, 2
        // only top-right, 3 only top-left, 4 neither.
        ts._String_Add(str_Bottom,0);

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);
        }
        else if
        (
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);

        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_3",0);
        }
        else if
        (
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
           ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
           ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
           ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_4",0);
        }
      }
      else if
      (
        ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//<
      {
        // Bread above, below and right but not left: numbered from the right corners. 1 has both,
        // 2 only bottom-right, 3 only top-right, 4 neither.
        ts._String_Add(str_Left,0);

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top] &&  !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_3",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_4",0);
        }
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//>
      {
        // Bread above, below and left but not right: numbered from the left corners. 1 has both, 2
        // only bottom-left, 3 only top-left, 4 neither.
        ts._String_Add(str_Right,0);

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);

        }
        else if
        (
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_3",0);
        }
        else if
        (
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_4",0);
        }
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//Γ
      {
        // Bread below and right only: the one inner corner, bottom-right, picks 1 if set and 2 if
        // not. Cream is added before the number, so with cream above the pieces run space, top
        // plus left, cream, then the number.
        ts._String_Add(str_Top+str_Left,0);
        if(Is_Cream)
        {
          ts._String_Add(_cake_Bread.sprite_Names.cream,0);
        }

        if
        (
           ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] &&  !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
           ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
            ||
          !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//7
      {
        // Bread below and left only: the bottom-left corner picks 1 or 2, and cream, when above,
        // again comes before the number.
        ts._String_Add(str_Top+str_Right,0);
        if(Is_Cream)
        {
          ts._String_Add(_cake_Bread.sprite_Names.cream,0);
        }

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);
        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top] &&  !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//L
      {
        // Bread above and right only: the top-right corner picks 1 or 2, with no cream check since
        // bread is above.
        ts._String_Add(str_Bottom+str_Left,0);

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);

        }
        else if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top] &&  !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
      }
      else if
      (
        ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   &&  !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]   &&  !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//⅃
      {
        // Bread above and left only: the top-left corner picks 1 or 2.
        ts._String_Add(str_Bottom+str_Right,0);

        if
        (
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
          ||
           ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_1",0);

        }
        else if
        (
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
          ||
          !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Top]  && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Bottom]
        )
        {
          ts._String_Add("_2",0);
        }
      }
      else if
      (
         !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//=
      {
        // Left and right only, with no number and no cream.
        ts._String_Add(str_Top+str_Bottom,0);
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//||
      {
        // Above and below only, with no number.
        ts._String_Add(str_Left+str_Right,0);
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]  &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//├
      {
        // Right only; cream can be added because the cell above is not bread.
        ts._String_Add(str_Top+str_Bottom+str_Left,0);
        if(Is_Cream)
        {
          ts._String_Add(_cake_Bread.sprite_Names.cream,0);
        }
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] &&  ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//┤
      {
        // Left only; cream applies as in the branch above.
        ts._String_Add(str_Top+str_Bottom+str_Right,0);
        if(Is_Cream)
        {
          ts._String_Add(_cake_Bread.sprite_Names.cream,0);
        }
      }
      else if
      (
        !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   &&  ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//┴
      {
        // Below only; the cream check applies.
        ts._String_Add(str_Top+str_Left+str_Right,0);
        if(Is_Cream)
        {
          ts._String_Add(_cake_Bread.sprite_Names.cream,0);
        }
      }
      else if
      (
         ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Top]   && !ts.tp.term_2[ts.tp.x_Middle,ts.tp.y_Bottom] && !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle]  && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
      )//┬
      {
        // Above only, with no cream piece since bread is above.
        ts._String_Add(str_Bottom+str_Left+str_Right,0);
      }
    }

    // Index 1 ignores the top and bottom rows, with four cases from the left and right flags, all
    // covered. Example: bread to the right only gives str_Left, the same piece the edge tests use
    // when only the right side joins.
    if
    (
      !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
    )//º
    {
      ts._String_Add(str_Single,1);
    }
    else if
    (
       ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
    )
    {
      ts._String_Add(str_Middle,1);
    }
    else if
    (
      !ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] &&  ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
    )//<
    {
      ts._String_Add(str_Left,1);
    }
    else if
    (
       ts.tp.term_2[ts.tp.x_Left,ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right,ts.tp.y_Middle]
    )//>
    {
      ts._String_Add(str_Right,1);
    }

    // Only index 0 is refreshed and coloured here; index 1 gets a name piece but no refresh or
    // colour call in this method.
    ts._Sprites_Refresh(0);

    // Two palette entries per id for index 0. An id that passes Term_Cake_Bread but matches none
    // of these thirteen branches gets no colour call.
    if(Id==_Tile.id.candy_Land.cake.bread.orange_B)
    {
      ts._Sprite_Color(_Palette._orange.b._1_25,_Palette._orange.b._0_75,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.brown_B_2)
    {
      ts._Sprite_Color(_Palette._brown.b._2_5,_Palette._brown.b._2,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.brown_B_3)
    {
      ts._Sprite_Color(_Palette._brown.b._3_5,_Palette._brown.b._3,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.red)
    {
      ts._Sprite_Color(_Palette._red._1_5,_Palette._red._1,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.orange_A)
    {
      ts._Sprite_Color(_Palette._orange.a._2_5,_Palette._orange.a._2,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.green_A)
    {
      ts._Sprite_Color(_Palette._green.a._2_5,_Palette._green.a._2,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.green_B)
    {
      ts._Sprite_Color(_Palette._green.b._2_5,_Palette._green.b._2,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.greenblue)
    {
      ts._Sprite_Color(_Palette._greenblue._1_5,_Palette._greenblue._1,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.blue_A)
    {
      ts._Sprite_Color(_Palette._blue.a._1_5,_Palette._blue.a._1,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.blue_B)
    {
      ts._Sprite_Color(_Palette._blue.b._1_5,_Palette._blue.b._1,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.purple_A)
    {
      ts._Sprite_Color(_Palette._purple.a._1_5,_Palette._purple.a._1,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.purple_B)
    {
      ts._Sprite_Color(_Palette._purple.b._1_5,_Palette._purple.b._1,0);
    }
    else if(Id==_Tile.id.candy_Land.cake.bread.pink_A)
    {
      ts._Sprite_Color(_Palette._pink.a._1_5,_Palette._pink.a._1,0);
    }
  }

  /// <summary>
  /// True for an id passing either the small or the large candle test.
  /// </summary>
  public bool Term_Candle(int Id)
  {
    if(Term_Candle_Small(Id)||Term_Candle_Large(Id)) return true;
    return false;
  }

  bool Term_Candle_Small(int Id)
  {
    if(MyExtension.Inside_Equal(Id,_Tile.id.candy_Land.candle.birthday.small.pink_B,_Tile.id.candy_Land.candle.birthday.small.green_B)) return true;
    return false;
  }

  bool Term_Candle_Large(int Id)
  {
    if(MyExtension.Inside_Equal(Id,_Tile.id.candy_Land.candle.birthday.large.pink_B,_Tile.id.candy_Land.candle.birthday.large.green_B)) return true;
    return false;
  }

  /// <summary>
  /// Vertical-only linking: ts.Check_Same_Vertical runs between the slot setup and Candle_Set, so
  /// the set step sees the vertical neighbour flags. Candle_Slot is the same sequence without the
  /// check.
  /// </summary>
  void Candle(Tile__Manager.Tile[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
  {
    ts.Same_Container(2);

    ts.Same_Slot_Vertical();

    ts.Check_Same_Vertical(Tiles,Depth,X,Y,I,J,Id);

    Candle_Set(Id);
  }

  /// <summary>
  /// Same as Candle without the neighbour check, so Candle_Set uses the flags the container and
  /// slot setup leave.
  /// </summary>
  public void Candle_Slot(int Id)
  {
    ts.Same_Container(2);

    ts.Same_Slot_Vertical();

    Candle_Set(Id);
  }

  /// <summary>
  /// Resets with 3 and an empty base name, then fills the base with the small or large name, so an
  /// id passing neither test keeps the name Tile_Reset_Multi left. Indexes 0, 1 and 2 get the back,
  /// front and graphic pieces, ts.name.Directions_Vertical runs after them, and only then is index
  /// 0 refreshed.
  /// </summary>
  void Candle_Set(int Id)
  {
    ts.Tile_Reset_Multi(Id,3,string.Empty,false);

    if
    (
      Term_Candle_Small(Id)
    )
    {
      // Small is tested first, so an id passing both tests takes the small name.
      Sets(ref ts.tp.sprite_Names,_candle.sprite_Name.small,0,0);
    }
    else if
    (
      Term_Candle_Large(Id)
    )
    {
      Sets(ref ts.tp.sprite_Names,_candle.sprite_Name.large,0,0);
    }
    ts._String_Add(str_Back,0);
    ts._String_Add(str_Front,1);
    ts._String_Add(str_Graphic,2);

    ts.name.Directions_Vertical();

    ts._Sprites_Refresh(0);

    // Small and large candles of one colour share the same two palette entries for index 0; an id
    // matching none of the four colour pairs gets no index 0 colour call.
    if
    (
      Id==_Tile.id.candy_Land.candle.birthday.small.pink_B
      ||
      Id==_Tile.id.candy_Land.candle.birthday.large.pink_B
    )
    {
      ts._Sprite_Color(_Palette._pink.a._2,_Palette._pink.a._1,0);
    }
    else if
    (
      Id==_Tile.id.candy_Land.candle.birthday.small.orange_B
      ||
      Id==_Tile.id.candy_Land.candle.birthday.large.orange_B
    )
    {
      ts._Sprite_Color(_Palette._orange.b._3,_Palette._orange.b._1_75,0);
    }
    else if
    (
      Id==_Tile.id.candy_Land.candle.birthday.small.blue_A
      ||
      Id==_Tile.id.candy_Land.candle.birthday.large.blue_A
    )
    {
      ts._Sprite_Color(_Palette._blue.a._1_75,_Palette._blue.a._1,0);
    }
    else if
    (
      Id==_Tile.id.candy_Land.candle.birthday.small.green_B
      ||
      Id==_Tile.id.candy_Land.candle.birthday.large.green_B
    )
    {
      ts._Sprite_Color(_Palette._green.b._2_75,_Palette._green.b._1_75,0);
    }
    // Index 2 is coloured white for every candle id, after the index 0 colour.
    ts._Sprite_Color(_Palette.white,2);
  }
}
