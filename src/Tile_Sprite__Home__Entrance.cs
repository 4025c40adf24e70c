/*
 * Picks sprite names, suffixes, angles and colors for entrance furniture tiles from an integer
 * tile id: shoe racks, closed umbrellas, open umbrellas, and umbrella racks holding an umbrella.
 * _Set is the entry point. It tests the id against each family in a fixed order and hands off to
 * that family's builder. Every builder writes through the shared ts manager and its tp state. Shoe
 * racks take a top/bottom and single/left/middle/right suffix from the neighbour flags in
 * ts.tp.term_2. Umbrellas map the tile id to one of fifteen internal color ids, so Init must run
 * before any umbrella tile is built.
 */
using UnityEngine;

public class Tile_Sprite__Home__Entrance : MyBehaviour
{
  public Manager mag;
  /// <summary>
  /// All sprite setup in this class goes through ts, and the neighbour flags (tp.term_2), the
  /// sprite array (tp.sprites) and the objects (tp.objs) read here all live on ts.tp.
  /// </summary>
  public Tile_Sprite__Manager ts;

  #region Tile__Shelf
  public class _Shoe_Rack
  {
    public Sprite_Name sprite_Name = new Sprite_Name();

    #region Sprite_Name
    public class Sprite_Name
    {
      /// <summary>
      /// Shoe_Rack__Set puts frame on sprite 0 and shoes on sprite 1.
      /// </summary>
      public readonly string frame = "Tile_Shoe_Rack_Frame";
      public readonly string shoes = "Tile_Shoe_Rack_Shoes";
    }
    #endregion

  }
  public _Shoe_Rack _shoe_Rack = new _Shoe_Rack();
  #endregion

  #region Tile__Umberlla
  public class _Umberlla
  {
    public Id id = new Id();
    public Sprite_Name sprite_Name = new Sprite_Name();
    public Close close = new Close();
    /// <summary>
    /// Readonly vertical offset kept with the umbrella data.
    /// </summary>
    public readonly int combine_Position_Y = 3;


    #region Id
    /// <summary>
    /// Internal color ids that Umberlla__Color and Umberlla__Color_ compare against. Every field is
    /// 0 until Umberlla__Init assigns it.
    /// </summary>
    public class Id
    {
      public int red;
      public int orange_A;
      public int orange_B;
      public int yellow;
      public int green_A;
      public int green_B;
      public int greenblue;
      public int blue_A;
      public int blue_B;
      public int purple_B;
      public int pink_A;
      public int brown_A;
      public int brown_B;
      public int black;
      public int white;
    }
    #endregion

    #region Sprite
    public class Sprite_Name
    {
      /// <summary>
      /// Closed umbrellas use this name bare and get left/right through mirroring and rotation.
      /// Open umbrellas append a side suffix to the open name instead. Combine is the base name for
      /// the three umbrella layers inside a rack.
      /// </summary>
      public readonly string close = "Tile_Umberlla_Close";
      public readonly string open = "Tile_Umberlla_Open";
      public readonly string combine = "Tile_Umberlla_Combine";

      //-------------------------------- Rack
      public class Rack
      {
        public readonly string frame = "Tile_Umberlla_Rack_Frame";
        public readonly string bucket = "Tile_Umberlla_Rack_Bucket";
      }

      public Rack rack = new Rack();
    }
    #endregion

    #region Angle
    public class Close
    {
      /// <summary>
      /// Right-leaning closed umbrellas get this angle as is. Left-leaning ones get
      /// MyExtension.Opposite of it after being mirrored.
      /// </summary>
      public readonly float angle = -15f;
    }
    #endregion

  }
  public _Umberlla _umberlla = new _Umberlla();
  #endregion

  #region Reset
  /// <summary>
  /// Dispatches on Id in a fixed order: shoe rack, closed umbrella, open umbrella, umbrella in
  /// rack. The first family that matches builds the tile. Any other id falls through to
  /// ts._Sprite_Refresh(0, 0). The grid arguments (Tiles, Depth, X, Y, I, J) are used only on the
  /// shoe rack path, where they feed the neighbour check.
  /// </summary>
  public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    if (Term__Shoe_Rack(Id)) { Shoe_Rack(Tiles, Depth, X, Y, I, J, Id); }
    else if (Term__Umberlla__Close(Id)) { Umberlla__Close(Id); }
    else if (Term__Umberlla__Open(Id)) { Umberlla__Open(Id); }
    else if (Term__Umberlla__Rack__Combine(Id)) { Umberlla__Rack__Combine(Id); }
    else { ts._Sprite_Refresh(0, 0); }
  }

  /// <summary>
  /// Must run before any umbrella tile goes through _Set. Otherwise every _umberlla.id field is
  /// still 0 and the red comparison in Umberlla__Color_ matches first, so every umbrella would get
  /// red middle and front colors.
  /// </summary>
  public void Init()
  {
    Umberlla__Init();
  }
  #endregion

  #region Tile__Shelf
  public bool Term__Shoe_Rack(int Id)
  {
    // Range test bounded by the brown_B_1 and pink shoe rack ids. Every shoe rack color id must
    // therefore lie between those two bounds for _Set to route it here.
    if (MyExtension.Inside_Equal
    (
      Id,

      _Tile.id.home.entrance.shoe_Rack.brown_B_1,
      _Tile.id.home.entrance.shoe_Rack.pink
    )) return true;
    return false;
  }

  void Shoe_Rack(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // The two Same_ calls run before Check_Same_Ninebox, which receives the grid position.
    // Shoe_Rack__Set then reads the neighbour flags in ts.tp.term_2 that this sequence leaves
    // behind.
    ts.Same_Container_Ninebox();
    ts.Same_Slot_Ninebox();
    ts.Check_Same_Ninebox(Tiles, Depth, X, Y, I, J, Id);
    Shoe_Rack__Set(Id);
  }
  /// <summary>
  /// Same as Shoe_Rack but without Check_Same_Ninebox. No grid position is passed, so
  /// Shoe_Rack__Set reads term_2 as the two Same_ calls leave it.
  /// </summary>
  public void Shoe_Rack__Slot(int Id)
  {
    ts.Same_Container_Ninebox();
    ts.Same_Slot_Ninebox();
    Shoe_Rack__Set(Id);
  }
  void Shoe_Rack__Set(int Id)
  {
    // The count 2 matches the two sprite names set at indexes 0 and 1 just below.
    ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
    int num = 0;
    ts._Set_Sprite_Name(_shoe_Rack.sprite_Name.frame, num);
    num++;
    ts._Set_Sprite_Name(_shoe_Rack.sprite_Name.shoes, num);
    num++;
    // The vertical suffix (Bottom or Top) is added first and the horizontal one second, so the
    // suffix order is fixed as vertical then horizontal.
    if (Term__Shoe_Rack__Bottom()) ts._Strings_Add(str_Bottom);
    else ts._Strings_Add(str_Top);
    // The four branches cover every combination of the left-middle and right-middle flags, so
    // exactly one suffix is added. Neither set gives Single and both give Middle. Only the right
    // neighbour gives Left, because this piece is the left end. Only the left neighbour gives
    // Right.
    if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle]) ts._Strings_Add(str_Single);
    else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle]) ts._Strings_Add(str_Middle);
    else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle]) ts._Strings_Add(str_Left);
    else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle]) ts._Strings_Add(str_Right);
    // Refresh runs after both names and both suffixes are in place. The color is applied after the
    // refresh.
    ts._Sprites_Refresh(0);

    // Only seven ids get a color here, each with its own pair of palette colors. An id that passes
    // Term__Shoe_Rack's range but is not one of these seven gets no _Sprite_Color call.
    if (Id == _Tile.id.home.entrance.shoe_Rack.brown_B_1) ts._Sprite_Color(_Palette._brown.b._1, _Palette.white, 0);
    else if (Id == _Tile.id.home.entrance.shoe_Rack.brown_B_2) ts._Sprite_Color(_Palette._brown.b._2, _Palette.white, 0);
    else if (Id == _Tile.id.home.entrance.shoe_Rack.brown_B_3) ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey._15, 0);
    else if (Id == _Tile.id.home.entrance.shoe_Rack.brown_B_4) ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey._15, 0);
    else if (Id == _Tile.id.home.entrance.shoe_Rack.black) ts._Sprite_Color(_Palette._grey._85, _Palette._grey._15, 0);
    else if (Id == _Tile.id.home.entrance.shoe_Rack.white) ts._Sprite_Color(_Palette._grey._5, _Palette.white, 0);
    else if (Id == _Tile.id.home.entrance.shoe_Rack.pink) ts._Sprite_Color(_Palette._pink.a._1, _Palette.white, 0);
  }

  /// <summary>
  /// Returns true only when the cell above (middle-top) is set and every occupied side neighbour
  /// also has its diagonal-above cell set. With no side neighbours, middle-top alone is enough.
  /// When this returns false, Shoe_Rack__Set uses the Top suffix.
  /// </summary>
  bool Term__Shoe_Rack__Bottom()
  {
    if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top])
    {
      if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
        return true;
      else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
      {
        // Example: left-middle and right-middle set, top-middle and top-left set, top-right not
        // set. This test fails, no other branch runs, and the method returns false, giving Top.
        if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] && ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top]) return true;
      }
      else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
      {
        if (ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top]) return true;
      }
      else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] && !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
      {
        if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top]) return true;
      }
    }
    return false;
  }
  #endregion

  #region Tile__Umberlla
  /// <summary>
  /// Hands each color field to Order together with one counter, num, passed by reference. Each call
  /// sees the counter as the previous call left it. The order of these lines therefore decides
  /// which value each color receives, and moving a line changes the color mapping.
  /// </summary>
  void Umberlla__Init()
  {
    int num = -1;
    Order(ref num, ref _umberlla.id.red);
    Order(ref num, ref _umberlla.id.orange_A);
    Order(ref num, ref _umberlla.id.orange_B);
    Order(ref num, ref _umberlla.id.yellow);
    Order(ref num, ref _umberlla.id.green_A);
    Order(ref num, ref _umberlla.id.green_B);
    Order(ref num, ref _umberlla.id.greenblue);
    Order(ref num, ref _umberlla.id.blue_A);
    Order(ref num, ref _umberlla.id.blue_B);
    Order(ref num, ref _umberlla.id.purple_B);
    Order(ref num, ref _umberlla.id.pink_A);
    Order(ref num, ref _umberlla.id.brown_A);
    Order(ref num, ref _umberlla.id.brown_B);
    Order(ref num, ref _umberlla.id.black);
    Order(ref num, ref _umberlla.id.white);
  }

  /// <summary>
  /// Covers only standing umbrellas, closed or open. Umbrellas in a rack are tested separately by
  /// Term__Umberlla__Rack__Combine.
  /// </summary>
  public bool Term__Umberlla(int Id)
  {
    if (Term__Umberlla__Close(Id) || Term__Umberlla__Open(Id))
      return true;
    return false;
  }

  /// <summary>
  /// Colors three consecutive sprites starting at Start. With the default Start of 0 these are
  /// sprites 0, 1 and 2, the back, middle and front layers.
  /// </summary>
  void Umberlla__Color(int Id, int Start = 0)
  {
    int s0 = Start;
    int s1 = s0 + 1;
    int s2 = s1 + 1;
    // The color predicates are tried in this order and the first true one picks the internal color
    // id. An Id matching none of them gets no color call at all, not even the grey back.
    if (Term__Umberlla__Color__Red(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.red);
    else if (Term__Umberlla__Color__Orange_A(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.orange_A);
    else if (Term__Umberlla__Color__Orange_B(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.orange_B);
    else if (Term__Umberlla__Color__Yellow(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.yellow);
    else if (Term__Umberlla__Color__Green_A(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.green_A);
    else if (Term__Umberlla__Color__Green_B(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.green_B);
    else if (Term__Umberlla__Color__Greenblue(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.greenblue);
    else if (Term__Umberlla__Color__Blue_A(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.blue_A);
    else if (Term__Umberlla__Color__Blue_B(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.blue_B);
    else if (Term__Umberlla__Color__Purple_B(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.purple_B);
    else if (Term__Umberlla__Color__Pink_A(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.pink_A);
    else if (Term__Umberlla__Color__Brown_A(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.brown_A);
    else if (Term__Umberlla__Color__Brown_B(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.brown_B);
    else if (Term__Umberlla__Color__Black(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.black);
    else if (Term__Umberlla__Color__White(Id)) Umberlla__Color_(ref ts.tp.sprites[s0], ref ts.tp.sprites[s1], ref ts.tp.sprites[s2], _umberlla.id.white);
  }


  /// <summary>
  /// Always sets the back sprite to grey 95. It then sets middle and front from the first internal
  /// color id equal to Id. For example, the white id gives a grey 30 middle and a white front. If
  /// nothing matches, only the back is colored.
  /// </summary>
  public void Umberlla__Color_(ref UISprite Sprite_Back, ref UISprite Sprite_Middle, ref UISprite Sprite_Front, int Id)
  {
    Sprite_Color(ref Sprite_Back, _Palette._grey._95);

    // Each check returns true once it has colored the sprites, so the method stops at the first
    // match. Later lines cannot overwrite an earlier match even if two color ids were equal.
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.red, _Palette.red, _Palette._red._2)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.orange_A, _Palette._orange.a._3, _Palette._orange.a._2)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.orange_B, _Palette._orange.b._3, _Palette._orange.b._2)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.yellow, _Palette._yellow._3, _Palette._yellow._0_5)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.green_A, _Palette._green.a._3, _Palette._green.a._2)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.green_B, _Palette._green.b._3, _Palette._green.b._2)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.greenblue, _Palette._greenblue._2, _Palette._greenblue._1)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.blue_A, _Palette._blue.a._2, _Palette._blue.a._1)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.blue_B, _Palette._blue.b._2, _Palette._blue.b._1)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.purple_B, _Palette._purple.b._2, _Palette._purple.b._1)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.pink_A, _Palette._pink.a._2, _Palette._pink.a._1)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.brown_A, _Palette._brown.a._2, _Palette._brown.a._1)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.brown_B, _Palette._brown.b._3, _Palette._brown.b._2)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.black, _Palette._grey._85, _Palette._grey._75)) return;
    if (Term__Umberlla__Color_(ref Sprite_Middle, ref Sprite_Front, Id, _umberlla.id.white, _Palette._grey._30, _Palette.white)) return;
  }

  /// <summary>
  /// Sets Color_1 on the middle sprite and Color_2 on the front one only when Id equals Umberlla.
  /// The bool result lets the caller stop at the first hit.
  /// </summary>
  bool Term__Umberlla__Color_(ref UISprite Sprite_Middle, ref UISprite Sprite_Front, int Id, int Umberlla, Color Color_1, Color Color_2)
  {
    if (Id == Umberlla)
    {
      Sprite_Color(ref Sprite_Middle, Color_1);
      Sprite_Color(ref Sprite_Front, Color_2);
      return true;
    }
    return false;
  }

  /// <summary>
  /// Each color predicate compares against ten tile ids with one color: closed right, closed left,
  /// open right, open left, four rack frame variants and two bucket variants. A tile id for this
  /// color in any of those forms therefore maps to the same internal color.
  /// </summary>
  public bool Term__Umberlla__Color__Red(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.red ||
        Id == _Tile.id.home.entrance.umberlla.open.right.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.red ||
        Id == _Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red
       ) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Orange_A(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.orange_A ||
        Id == _Tile.id.home.entrance.umberlla.open.right.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_A) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Orange_B(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.orange_B ||
        Id == _Tile.id.home.entrance.umberlla.open.right.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_B) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Yellow(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.yellow ||
        Id == _Tile.id.home.entrance.umberlla.open.right.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.yellow ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.yellow) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Green_A(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.green_A ||
        Id == _Tile.id.home.entrance.umberlla.open.right.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_A) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Green_B(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.green_B ||
        Id == _Tile.id.home.entrance.umberlla.open.right.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_B) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Greenblue(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.greenblue ||
        Id == _Tile.id.home.entrance.umberlla.open.right.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.greenblue ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.greenblue) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Blue_A(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.blue_A ||
        Id == _Tile.id.home.entrance.umberlla.open.right.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_A) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Blue_B(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.blue_B ||
        Id == _Tile.id.home.entrance.umberlla.open.right.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_B) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Purple_B(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.purple_B ||
        Id == _Tile.id.home.entrance.umberlla.open.right.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.purple_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.purple_B) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Pink_A(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.pink_A ||
        Id == _Tile.id.home.entrance.umberlla.open.right.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.pink_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.pink_A) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Brown_A(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.brown_A ||
        Id == _Tile.id.home.entrance.umberlla.open.right.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_A ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_A) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Brown_B(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.brown_B ||
        Id == _Tile.id.home.entrance.umberlla.open.right.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_B ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_B) return true;
    return false;
  }
  public bool Term__Umberlla__Color__Black(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.black ||
        Id == _Tile.id.home.entrance.umberlla.open.right.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.black ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.black) return true;
    return false;
  }
  /// <summary>
  /// Because these predicates test each id by equality, the ten ids need not be contiguous. The
  /// range tests below do depend on contiguous ids from red to white.
  /// </summary>
  public bool Term__Umberlla__Color__White(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.close.right.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.close.left.white ||
        Id == _Tile.id.home.entrance.umberlla.open.right.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.open.left.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white ||
        Id == _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white) return true;
    return false;
  }

  /// <summary>
  /// True for right-leaning and left-leaning closed umbrellas. Each side is a range from its red id
  /// to its white id.
  /// </summary>
  public bool Term__Umberlla__Close(int Id)
  {
    if (Term__Umberlla__Close__Right(Id) || Term__Umberlla__Close__Left(Id))
      return true;
    return false;
  }
  bool Term__Umberlla__Close__Right(int Id)
  {
    if (MyExtension.Inside_Equal(Id, _Tile.id.home.entrance.umberlla.close.right.red, _Tile.id.home.entrance.umberlla.close.right.white)) return true;
    return false;
  }
  bool Term__Umberlla__Close__Left(int Id)
  {
    if (MyExtension.Inside_Equal(Id, _Tile.id.home.entrance.hide.umberlla.close.left.red, _Tile.id.home.entrance.hide.umberlla.close.left.white)) return true;
    return false;
  }
  public void Umberlla__Close(int Id)
  {
    // Sets up three sprites from index 0 with the bare close name. Side and color are applied
    // after this call.
    ts.Sprite_Multi(Id, 3, _umberlla.sprite_Name.close, 0);
    if (Term__Umberlla__Close__Right(Id))
    {
      // Right-leaning: all objects are rotated by the close angle with no mirroring.
      AngleSets(ts.tp.objs, _umberlla.close.angle);
    }
    else if (Term__Umberlla__Close__Left(Id))
    {
      // Left-leaning: only objs[0] is mirrored on X, then every object is rotated by the opposite
      // of the close angle.
      ScaleSetX(ts.tp.objs[0], -1);
      AngleSets(ts.tp.objs, MyExtension.Opposite(_umberlla.close.angle));
    }
    // Colors sprites 0 to 2 from the tile id after they have been created.
    Umberlla__Color(Id, 0);
  }

  public bool Term__Umberlla__Open(int Id)
  {
    if (Term__Umberlla__Open__Right(Id) || Term__Umberlla__Open__Left(Id))
      return true;
    return false;
  }
  bool Term__Umberlla__Open__Right(int Id)
  {
    if (MyExtension.Inside_Equal(Id, _Tile.id.home.entrance.umberlla.open.right.red, _Tile.id.home.entrance.umberlla.open.right.white)) return true;
    return false;
  }
  bool Term__Umberlla__Open__Left(int Id)
  {
    if (MyExtension.Inside_Equal(Id, _Tile.id.home.entrance.hide.umberlla.open.left.red, _Tile.id.home.entrance.hide.umberlla.open.left.white)) return true;
    return false;
  }
  public void Umberlla__Open(int Id)
  {
    // Builds the full open name by appending the side suffix, for example open plus str_Right for
    // a right-side id. When _Set routes here, one of the two branches always matches. If neither
    // matched, suffix would stay empty.
    string suffix = string.Empty;
    if (Term__Umberlla__Open__Right(Id)) Set(ref suffix, _umberlla.sprite_Name.open + str_Right);
    else if (Term__Umberlla__Open__Left(Id)) Set(ref suffix, _umberlla.sprite_Name.open + str_Left);
    ts.Sprite_Multi(Id, 3, suffix, 0);
    Umberlla__Color(Id, 0);
  }

  #region Tile__Umberlla__Rack
  /// <summary>
  /// True for the six plain rack frame and bucket ids, which carry no umbrella color.
  /// </summary>
  public bool Term__Umberlla__Rack__Empty(int Id)
  {
    if (Id == _Tile.id.home.entrance.umberlla.rack.frame.black ||
        Id == _Tile.id.home.entrance.umberlla.rack.frame.grey ||
        Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light ||
        Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark ||
        Id == _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black ||
        Id == _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow
       )
      return true; return false;
  }

  /// <summary>
  /// A frame id is checked before a bucket id, and a match on either counts as an umbrella in a
  /// rack.
  /// </summary>
  public bool Term__Umberlla__Rack__Combine(int Id)
  {
    if (Term__Umberlla__Rack__Combine__Frame(Id) ||
        Term__Umberlla__Rack__Combine__Bucket(Id))
      return true;
    return false;
  }

  bool Term__Umberlla__Rack__Combine__Frame(int Id)
  {
    if (Term__Umberlla__Rack__Combine__Frame__Black(Id) ||
        Term__Umberlla__Rack__Combine__Frame__Grey(Id) ||
        Term__Umberlla__Rack__Combine__Frame__Brown_B_Light(Id) ||
        Term__Umberlla__Rack__Combine__Frame__Brown_B_Dark(Id))
      return true;
    return false;
  }
  public bool Term__Umberlla__Rack__Combine__Frame__Black(int Id)
  {
    // For the black frame, red is matched by a separate equality on the id under umberlla.rack.
    // The other colors are matched by a range under hide.umberlla.rack from orange_A to white.
    if (Id == _Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red ||
        MyExtension.Inside_Equal(Id,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white)
       )
      return true;

    return false;
  }
  public bool Term__Umberlla__Rack__Combine__Frame__Grey(int Id)
  {
    if (MyExtension.Inside_Equal(Id,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white)
       )
      return true;
    return false;
  }
  public bool Term__Umberlla__Rack__Combine__Frame__Brown_B_Light(int Id)
  {
    if (MyExtension.Inside_Equal(Id,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white)
       )
      return true;
    return false;
  }
  public bool Term__Umberlla__Rack__Combine__Frame__Brown_B_Dark(int Id)
  {
    if (MyExtension.Inside_Equal(Id,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red,
          _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white)
       )
      return true;
    return false;
  }

  bool Term__Umberlla__Rack__Combine__Bucket(int Id)
  {
    if (Term__Umberlla__Rack__Combine__Bucket__Grey__Black(Id) ||
        Term__Umberlla__Rack__Combine__Bucket__Black__Yellow(Id))
      return true;
    return false;
  }
  public bool Term__Umberlla__Rack__Combine__Bucket__Grey__Black(int Id)
  {
    if (MyExtension.Inside_Equal(Id,
          _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red,
          _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white)
       )
      return true;
    return false;
  }
  public bool Term__Umberlla__Rack__Combine__Bucket__Black__Yellow(int Id)
  {
    if (MyExtension.Inside_Equal(Id,
          _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red,
          _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white)
       )
      return true;
    return false;
  }

  public void Umberlla__Rack__Combine(int Id)
  {
    // The count 4 covers three umbrella layers at indexes 0 to 2 and one rack sprite at index 3.
    ts.Tile_Reset_Multi(Id, 4, string.Empty, false);

    int num;

    // Combine Sprites
    for (num = 0; num < 3; num++)
      ts._Set_Sprite_Name(_umberlla.sprite_Name.combine, num);

    // Combine Sprite Suffix String
    num = 0;
    // The Back, Middle and Front suffixes land at indexes 0, 1 and 2, the same order
    // Umberlla__Color uses for its grey back and its middle and front colors.
    ts._String_Add(str_Back, num); num++;
    ts._String_Add(str_Middle, num); num++;
    ts._String_Add(str_Front, num); num++;

    // Rack Sprite Suffix String
    num = 3;
    // num is 3 here, so the rack frame or bucket name and its color suffix go on the fourth
    // sprite. The frame suffix is built by concatenation, for example str_Brown + str_B +
    // str_Light.
    if (Term__Umberlla__Rack__Combine__Frame(Id))
    {
      ts._Set_Sprite_Name(_umberlla.sprite_Name.rack.frame, num);

      if (Term__Umberlla__Rack__Combine__Frame__Black(Id)) ts._String_Add(str_Black, num);
      else if (Term__Umberlla__Rack__Combine__Frame__Grey(Id)) ts._String_Add(str_Grey, num);
      else if (Term__Umberlla__Rack__Combine__Frame__Brown_B_Light(Id)) ts._String_Add(str_Brown + str_B + str_Light, num);
      else if (Term__Umberlla__Rack__Combine__Frame__Brown_B_Dark(Id)) ts._String_Add(str_Brown + str_B + str_Dark, num);
    }
    else if (Term__Umberlla__Rack__Combine__Bucket(Id))
    {
      ts._Set_Sprite_Name(_umberlla.sprite_Name.rack.bucket, num);

      if (Term__Umberlla__Rack__Combine__Bucket__Grey__Black(Id)) ts._String_Add(str_Grey + str_Black, num);
      else if (Term__Umberlla__Rack__Combine__Bucket__Black__Yellow(Id)) ts._String_Add(str_Black + str_Yellow, num);
    }

    // Sprite : Refresh
    ts._Sprites_Refresh(0);

    // Set Color
    Umberlla__Color(Id, 0);
    // num is still 3 after the branches above. The rack sprite is tinted white, while sprites 0 to
    // 2 keep the umbrella colors just applied by Umberlla__Color.
    ts._Sprite_Color(_Palette.white, num);
  }
  #endregion

  #endregion
}
