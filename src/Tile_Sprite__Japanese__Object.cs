/*
 * Picks and refreshes the sprite layers, name suffixes, colours and some platform colliders for
 * the Maneki_Neko, kneeling cushion, lantern, taiko and carp-flag tiles, and offers colour-group
 * tests for temple block ids. _Set is the entry point: it runs the tile id through each family's
 * Term_ predicate in a fixed order and hands the tile to the first builder that matches, or clears
 * the sprite if none does. Every builder works through the shared Tile_Sprite__Manager ts. It
 * resets ts's layer list, appends name suffixes per layer, and then refreshes and tints, so layer
 * setup must come first. Neighbour-aware tiles call ts's Same_Container and Check_Same_ methods
 * before anything reads the connection flags in ts.tp.term. Several animated parts use the cup_Hot
 * animation step as their shared clock.
 */
using UnityEngine;

public class Tile_Sprite__Japanese__Object : MyBehaviour {

  /// <summary>
  /// Used here only for its tile helpers: setting colliders, wrapping X through X__Loop, and
  /// reading the world width for Loop.
  /// </summary>
  public Manager mag;

  /// <summary>
  /// Sprite manager whose per-tile state (tp.term, tp.sprites, tp.sprite_Names, tp.objs, tp.loop,
  /// tp.step) every builder below reads and overwrites. Each call therefore depends on the steps
  /// earlier in the same call.
  /// </summary>
  public Tile_Sprite__Manager ts;

  public _Maneki_Neko _maneki_Neko = new _Maneki_Neko();

  public _Cushion_Kneel _cushion_Kneel = new _Cushion_Kneel();

  public _Lantern _lantern = new _Lantern();

  public _Taiko _taiko = new _Taiko();

  public _Flag_Carp _flag_Carp = new _Flag_Carp();

  /// <summary>
  /// Base sprite name for both Maneki_Neko paths. Maneki_Neko_Standard appends a colour suffix to
  /// it.
  /// </summary>
  public class _Maneki_Neko {

    public readonly string sprite_Name = "Tile_Maneki_Neko";

  }

  /// <summary>
  /// Two base names. The single form is built as two layers by Cushion_Kneel_Single_Set, and the
  /// stack_Up form is passed to Sprite_Multi.
  /// </summary>
  public class _Cushion_Kneel {

    public Sprite_Name sprite_Name = new Sprite_Name();

    public class Sprite_Name {

      public readonly string single = "Tile_Cushion_Kneel_Single";

      public readonly string stack_Up = "Tile_Cushion_Kneel_Stack_Up";

    }

  }

  /// <summary>
  /// Base name shared by the three lantern layers. Lantern_Standard_Set adds a different suffix to
  /// each layer.
  /// </summary>
  public class _Lantern {

    public readonly string sprite_Name = "Tile_Japanese_Lantern";

  }

  /// <summary>
  /// One name per taiko layer, in layer order: drum back (0), drum front (1), frame (2) and stand
  /// (3). Taiko relies on this order.
  /// </summary>
  public class _Taiko {

    public Sprite_Name sprite_Name = new Sprite_Name();

    public class Sprite_Name {

      public Drum drum = new Drum();

      public class Drum {

        public readonly string back = "Tile_Taiko_Drum_Back";

        public readonly string front = "Tile_Taiko_Drum_Front";

      }

      public readonly string frame = "Tile_Taiko_Frame";

      public readonly string stand = "Tile_Taiko_Stand";

    }

  }

  /// <summary>
  /// Names for the carp-flag parts. The pole holds a pole sprite and a line sprite, and the colour
  /// strip and carp body each use one layer.
  /// </summary>
  public class _Flag_Carp {

    public Sprite_Name sprite_Name = new Sprite_Name();

    public class Sprite_Name {

      public Pole pole = new Pole();

      public class Pole {

        public readonly string pole = "Tile_Flag_Carp_Pole_Pole";

        public readonly string line = "Tile_Flag_Carp_Pole_Line";

      }

      public readonly string _color = "Tile_Flag_Carp_Color";

      public readonly string carp = "Tile_Flag_Carp_Carp";

    }

  }

  /// <summary>
  /// Order matters, because the first Term_ that matches wins. Only some builders take the grid
  /// position; the cushion stack and taiko builders work from the id alone. An id that no branch
  /// accepts leaves the tile with _Sprite_Refresh(0, 0).
  /// </summary>
  public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    if (Term_Maneki_Neko_Standard(Id)) {

      Maneki_Neko_Standard(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term__Maneki_Neko_Tokonyann(Id)) {

      Maneki_Neko_Tokonyann(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term_Cushion_Kneel_Single(Id)) {

      Cushion_Kneel_Single(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term_Cushion_Kneel_Stack_Up(Id)) {

      Cushion_Kneel_Stack_Up(Id);

    } else if (Term_Taiko(Id)) {

      Taiko(Id);

    } else if (Term_Lantern_Standard(Id)) {

      Lantern_Standard(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term_Lantern_Kaminarimon(Id)) {

      Lantern_Kaminarimon(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term_Flag_Carp_Pole(Id)) {

      Flag_Carp_Pole(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term_Flag_Carp_Color(Id)) {

      Flag_Carp_Color(Tiles, Depth, X, Y, I, J, Id);

    } else if (Term_Flag_Carp_Carp(Id)) {

      Flag_Carp_Carp(Tiles, Depth, X, Y, I, J, Id);

    } else ts._Sprite_Refresh(0, 0);

  }

  /// <summary>
  /// True when Id lies in the Inside_Equal range that runs from the white cat id to the black cat
  /// id. The standard builder then gives the white, yellow and black ids their own suffix.
  /// </summary>
  public bool Term_Maneki_Neko_Standard(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.maneki_Neko.white, _Tile.id.japanese._object.maneki_Neko.black))

      return true;

    return false;

  }

  /// <summary>
  /// Toggled-off cats get _Sprite_Refresh(0, 0). Toggled-on cats get a coloured name and an
  /// animation frame taken from the shared maneki_Neko animation step.
  /// </summary>
  void Maneki_Neko_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    if (Tiles[X, Y, Depth].toggle.state == MyBehaviour.off)

      ts._Sprite_Refresh(0, 0);

    else {

      ts._Set_Sprite_Name(_maneki_Neko.sprite_Name);

      if (Id == _Tile.id.japanese._object.maneki_Neko.white)

        ts._String_Add(str_White);

      else if (Id == _Tile.id.japanese._object.maneki_Neko.yellow)

        ts._String_Add(str_Yellow);

      else if (Id == _Tile.id.japanese._object.maneki_Neko.black)

        ts._String_Add(str_Black);

      // Stores the maneki_Neko animation step in ts.tp.step first, so the mapping below reads the
      // current frame.
      Set(ref ts.tp.step, ts.animation.types[ts.animation._id.maneki_Neko].step);

      // Folds the 6-step cycle into 4 frames that rise and fall: steps 1 and 5 give frame 1, 2 and
      // 4 give 2, 3 gives 3, and 6 gives 4. Any other step keeps the default of 1. For example,
      // step 4 shows frame 2.
      var Step = 1;

      if (ts.tp.step == 1 || ts.tp.step == 5)

        One(ref Step);

      else if (ts.tp.step == 2 || ts.tp.step == 4)

        Set(ref Step, 2);

      else if (ts.tp.step == 3)

        Set(ref Step, 3);

      else if (ts.tp.step == 6)

        Set(ref Step, 4);

      ts._Sprite_Refresh(Step, 0);

    }

  }

  bool Term__Maneki_Neko_Tokonyann(int Id) {

    if (Id == _Tile.id.japanese._object.maneki_Neko.tokonyann)

      return true;

    return false;

  }

  void Maneki_Neko_Tokonyann(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    // Gives the tile platform colliders without drawing any parts of its own. The sprite is
    // refreshed with (0, 0) at the end.
    mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);

    // X__Loop wraps the column so that a cat near the world's right edge sets its second collider
    // on the wrapped side.
    var X_Right = mag.tile.X__Loop(X + 2);

    mag.tile.Collider__Set(X_Right, Y, Depth, mag.tile._collider.platform);

    // The top row is Y - 1, and it is not wrapped.
    var Y_Top = Y - 1;

    // Covers the top row with platforms across the tile's width from the table. X_Right is reused
    // as the loop column. For example, X = 10 with width 3 sets columns 10, 11 and 12 on row Y -
    // 1, each passed through X__Loop.
    for (var I_2 = 0; I_2 < _Tile.tiles[Id].size.width; I_2++) {

      Set(ref X_Right, mag.tile.X__Loop(X + I_2));

      mag.tile.Collider__Set(X_Right, Y_Top, Depth, mag.tile._collider.platform);

    }

    ts._Sprite_Refresh(0, 0);

  }

  /// <summary>
  /// Tints both layers from a fixed palette pair for each colour. Single and stacked cushions share
  /// these Term_ tests, so one colour table serves both forms. An id that no test matches keeps
  /// whatever colour the layers already had.
  /// </summary>
  void Cushion_Kneel_Color(int Id) {

    if (Term_Cushion_Kneel_Red(Id))

      ts._Sprite_Color(_Palette._red._3, _Palette._red._4);

    else if (Term_Cushion_Kneel_Orange_A(Id))

      ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._3_75);

    else if (Term_Cushion_Kneel_Orange_B(Id))

      ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._3_75);

    else if (Term_Cushion_Kneel_Green_A(Id))

      ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._3_75);

    else if (Term_Cushion_Kneel_Green_B(Id))

      ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._3_75);

    else if (Term_Cushion_Kneel_Greenblue(Id))

      ts._Sprite_Color(_Palette._greenblue._2_75, _Palette._greenblue._3_75);

    else if (Term_Cushion_Kneel_Blue_B(Id))

      ts._Sprite_Color(_Palette._blue.b._2_75, _Palette._blue.b._3_5);

    else if (Term_Cushion_Kneel_Purple_B(Id))

      ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._3_25);

    else if (Term_Cushion_Kneel_Pink_B(Id))

      ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._2_5);

    else if (Term_Cushion_Kneel_Brown_B(Id))

      ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._4);

    else if (Term_Cushion_Kneel_Black(Id))

      ts._Sprite_Color(_Palette._grey._75, _Palette._grey._85);

    else if (Term_Cushion_Kneel_Grey(Id))

      ts._Sprite_Color(_Palette._grey._50, _Palette._grey._65);

  }

  /// <summary>
  /// Each of the following colour tests accepts exactly two ids: the single cushion and the stacked
  /// cushion of that colour.
  /// </summary>
  public bool Term_Cushion_Kneel_Red(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.red || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.red)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Orange_A(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.orange_A || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.orange_A)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Orange_B(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.orange_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.orange_B)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Green_A(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.green_A || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.green_A)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Green_B(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.green_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.green_B)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Greenblue(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.greenblue || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.greenblue)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Blue_B(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.blue_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.blue_B)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Purple_B(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.purple_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.purple_B)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Pink_B(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.pink_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.pink_B)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Brown_B(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.brown_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.brown_B)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Black(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.black || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.black)

      return true;

    return false;

  }

  public bool Term_Cushion_Kneel_Grey(int Id) {

    if (Id == _Tile.id.japanese._object.cushion_Kneel.single.grey || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.grey)

      return true;

    return false;

  }

  /// <summary>
  /// Single cushions form the Inside_Equal id range that runs from single.red to single.grey.
  /// </summary>
  public bool Term_Cushion_Kneel_Single(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.cushion_Kneel.single.red, _Tile.id.japanese._object.cushion_Kneel.single.grey))

      return true;

    return false;

  }

  /// <summary>
  /// The frame step is the tile's toggle state plus one, so toggling the cushion changes the frame
  /// on its second layer.
  /// </summary>
  void Cushion_Kneel_Single(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    Cushion_Kneel_Single_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);

  }

  /// <summary>
  /// Slot entry with no grid cell, which always draws the second layer at step 1.
  /// </summary>
  public void Cushion_Kneel_Single_Slot(int Id) {

    Cushion_Kneel_Single_Set(Id, 1);

  }

  /// <summary>
  /// Resets ts to two layers under the single base name, then Sprite_Multi_Depth(2) sets them up.
  /// Layer 0 is refreshed without a step and layer 1 with Step. The colour is applied last so that
  /// it lands on the refreshed sprites.
  /// </summary>
  void Cushion_Kneel_Single_Set(int Id, int Step) {

    ts.Tile_Reset_Multi(Id, 2, _cushion_Kneel.sprite_Name.single);

    ts.Sprite_Multi_Depth(2);

    Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0]);

    Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1], Step);

    Cushion_Kneel_Color(Id);

  }

  /// <summary>
  /// Stacked cushions form the Inside_Equal id range that runs from stack_Up.red to stack_Up.grey.
  /// </summary>
  public bool Term_Cushion_Kneel_Stack_Up(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.cushion_Kneel.stack_Up.red, _Tile.id.japanese._object.cushion_Kneel.stack_Up.grey))

      return true;

    return false;

  }

  /// <summary>
  /// Sprite_Multi builds both stacked layers in one call. The tint comes from the same colour table
  /// that single cushions use.
  /// </summary>
  public void Cushion_Kneel_Stack_Up(int Id) {

    ts.Sprite_Multi(Id, 2, _cushion_Kneel.sprite_Name.stack_Up);

    Cushion_Kneel_Color(Id);

  }

  /// <summary>
  /// Standard lanterns form the Inside_Equal id range that runs from standard.red to
  /// standard.pink_B.
  /// </summary>
  public bool Term_Lantern_Standard(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.lantern.standard.red, _Tile.id.japanese._object.lantern.standard.pink_B))

      return true;

    return false;

  }

  /// <summary>
  /// Turns the tile effect on or off according to Term_Light_Tile_Effect(Y). It then groups
  /// vertically stacked lanterns: Same_Container(2), Same_Slot_Vertical and Check_Same_Vertical
  /// must run before Lantern_Standard_Set reads the neighbour result through Directions_Vertical.
  /// </summary>
  void Lantern_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

    ts.Same_Container(2);

    ts.Same_Slot_Vertical();

    ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

    Lantern_Standard_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.animation.types[ts.animation._id.lantern].step);

  }

  /// <summary>
  /// Slot entry that skips the neighbour check. With the default arguments, the Animation_Step of 1
  /// gives step-1 colours on either toggle branch.
  /// </summary>
  public void Lantern_Standard_Slot(int Id) {

    ts.Same_Container(2);

    ts.Same_Slot_Vertical();

    Lantern_Standard_Set(Id);

  }

  /// <summary>
  /// Builds three layers under the lantern base name. The false argument to Tile_Reset_Multi comes
  /// before the suffixes: Back on layer 0, Standard+Back on layer 1 and Standard+Front on layer 2.
  /// Directions_Vertical then adds the vertical neighbour part before all sprites are refreshed.
  /// </summary>
  void Lantern_Standard_Set(int Id, int Toggle_State = 0, int Animation_Step = 1) {

    ts.Tile_Reset_Multi(Id, 3, _lantern.sprite_Name, false);

    ts._String_Add(str_Back);

    ts._String_Add(str_Standard + str_Back, 1);

    ts._String_Add(str_Standard + str_Front, 2);

    ts.name.Directions_Vertical();

    ts._Sprites_Refresh();

    // A lantern that is off always uses step-1 colours. A lantern that is on uses the current
    // lantern animation step, so its colours change as the animation advances.
    if (Toggle_State == off)

      Lantern_Standard_Color(Id, 1);

    else Lantern_Standard_Color(Id, Animation_Step);

  }

  /// <summary>
  /// Step 1 is one palette set and every other step is a second set; there are only two. In both,
  /// all layers first get a grey, and then layer I = 1 gets a colour pair picked by the lantern id.
  /// An id with no branch keeps only the grey.
  /// </summary>
  void Lantern_Standard_Color(int Id, int Step = 1) {

    if (Step == 1) {

      ts._Sprite_Color(_Palette._grey._80);

      var I = 1;

      if (Id == _Tile.id.japanese._object.lantern.standard.red)

        ts._Sprite_Color(_Palette.red, _Palette._red._1_75, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.white)

        ts._Sprite_Color(_Palette._grey._10, _Palette.white, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_A)

        ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._1_75, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_B)

        ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._1_75, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.green_A)

        ts._Sprite_Color(_Palette._green.a._3_25, _Palette._green.a._2_25, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.blue_B)

        ts._Sprite_Color(_Palette._blue.b._2, _Palette._blue.b._1_25, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.purple_B)

        ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.pink_B)

        ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75, I);

    } else {

      // This branch covers every step other than 1, for example step 3. It uses a second grey and
      // a second pair of palette shades for each colour.
      ts._Sprite_Color(_Palette._grey._75);

      var I = 1;

      if (Id == _Tile.id.japanese._object.lantern.standard.red)

        ts._Sprite_Color(_Palette._red._2_75, _Palette._red._1_5, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.white)

        ts._Sprite_Color(_Palette._grey._5, _Palette.white, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_A)

        ts._Sprite_Color(_Palette._orange.a._2_5, _Palette._orange.a._1_5, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_B)

        ts._Sprite_Color(_Palette._orange.b._2_5, _Palette._orange.b._1_5, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.green_A)

        ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.blue_B)

        ts._Sprite_Color(_Palette._blue.b._1_75, _Palette._blue.b._1, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.purple_B)

        ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_75, I);

      else if (Id == _Tile.id.japanese._object.lantern.standard.pink_B)

        ts._Sprite_Color(_Palette._pink.b._1_5, _Palette._pink.b._0_5, I);

    }

  }

  /// <summary>
  /// Matches the single kaminarimon lantern id only.
  /// </summary>
  bool Term_Lantern_Kaminarimon(int Id) {

    if (Id == _Tile.id.japanese._object.lantern.kaminarimon)

      return true;

    return false;

  }

  /// <summary>
  /// Adds platform colliders at X + 1 and X + 2, each wrapped by the world width through Loop. The
  /// tile's own column X gets no collider here.
  /// </summary>
  void Lantern_Kaminarimon(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    var X_2 = X + 1;

    Loop(ref X_2, mag.tile.world_Size.width);

    mag.tile.Collider__Set(X_2, Y, Depth, mag.tile._collider.platform);

    X_2 = X + 2;

    Loop(ref X_2, mag.tile.world_Size.width);

    mag.tile.Collider__Set(X_2, Y, Depth, mag.tile._collider.platform);

    // Uses the sprite name stored for this id in the tile table, not one of this class's name
    // constants.
    ts._Sprite_Refresh(_Tile.tiles[Id].sprite_Name, 0);

  }

  /// <summary>
  /// A temple block id counts if it is in either the right-facing range or the left-facing range.
  /// The left ids come from the hide group.
  /// </summary>
  public bool Term_Temple_Block(int Id) {

    if (Term_Temple_Block_Right(Id) || Term_Temple_Block_Left(Id))

      return true;

    return false;

  }

  /// <summary>
  /// Right-facing range, from brown_B_Light.right to pink.right, checked with Inside_Equal.
  /// </summary>
  bool Term_Temple_Block_Right(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.temple_Block.brown_B_Light.right, _Tile.id.japanese._object.temple_Block.pink.right))

      return true;

    return false;

  }

  /// <summary>
  /// Left-facing range, taken from the hide group, from brown_B_Light.left to pink.left.
  /// </summary>
  bool Term_Temple_Block_Left(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left, _Tile.id.japanese._object.hide.temple_Block.pink.left))

      return true;

    return false;

  }

  /// <summary>
  /// The tests below sort each temple block colour, right or left, into a bell colour group, a
  /// block colour group and a base colour group. Bell Orange_B covers brown_B_Light, brown_B,
  /// brown_B_Dark, black and red.
  /// </summary>
  public bool Term_Temple_Block_Bell_Orange_B(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Light.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left || Id == _Tile.id.japanese._object.temple_Block.brown_B.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left || Id == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left || Id == _Tile.id.japanese._object.temple_Block.black.right || Id == _Tile.id.japanese._object.hide.temple_Block.black.left || Id == _Tile.id.japanese._object.temple_Block.red.right || Id == _Tile.id.japanese._object.hide.temple_Block.red.left)

      return true;

    return false;

  }

  /// <summary>
  /// Golden is the only colour in the yellow bell group.
  /// </summary>
  public bool Term_Temple_Block_Bell_Yellow(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.golden.right || Id == _Tile.id.japanese._object.hide.temple_Block.golden.left)

      return true;

    return false;

  }

  /// <summary>
  /// Pink is the only colour in the pink bell group.
  /// </summary>
  public bool Term_Temple_Block_Bell_Pink(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.pink.right || Id == _Tile.id.japanese._object.hide.temple_Block.pink.left)

      return true;

    return false;

  }

  /// <summary>
  /// Each of the following block tests accepts the right id and the hide left id for one colour.
  /// </summary>
  public bool Term_Temple_Block_Block_Brown_B_Light(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Light.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left)

      return true;

    return false;

  }

  public bool Term_Temple_Block_Block_Brown_B(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.brown_B.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left)

      return true;

    return false;

  }

  public bool Term_Temple_Block_Block_Brown_B_Dark(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left)

      return true;

    return false;

  }

  public bool Term_Temple_Block_Block_Black(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.black.right || Id == _Tile.id.japanese._object.hide.temple_Block.black.left)

      return true;

    return false;

  }

  public bool Term_Temple_Block_Block_Red(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.red.right || Id == _Tile.id.japanese._object.hide.temple_Block.red.left)

      return true;

    return false;

  }

  public bool Term_Temple_Block_Block_Golden(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.golden.right || Id == _Tile.id.japanese._object.hide.temple_Block.golden.left)

      return true;

    return false;

  }

  public bool Term_Temple_Block_Block_Pink(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.pink.right || Id == _Tile.id.japanese._object.hide.temple_Block.pink.left)

      return true;

    return false;

  }

  /// <summary>
  /// The red base group covers the three brown_B shades and black. Red blocks are excluded; they
  /// get the black base below.
  /// </summary>
  public bool Term_Temple_Block_Base_Red(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Light.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left || Id == _Tile.id.japanese._object.temple_Block.brown_B.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left || Id == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right || Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left || Id == _Tile.id.japanese._object.temple_Block.black.right || Id == _Tile.id.japanese._object.hide.temple_Block.black.left)

      return true;

    return false;

  }

  /// <summary>
  /// Red blocks are the only members of the black base group.
  /// </summary>
  public bool Term_Temple_Block_Base_Black(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.red.right || Id == _Tile.id.japanese._object.hide.temple_Block.red.left)

      return true;

    return false;

  }

  /// <summary>
  /// Golden blocks are the only members of the light red base group.
  /// </summary>
  public bool Term_Temple_Block_Base_Red_Light(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.golden.right || Id == _Tile.id.japanese._object.hide.temple_Block.golden.left)

      return true;

    return false;

  }

  /// <summary>
  /// Pink blocks are the only members of the pink base group.
  /// </summary>
  public bool Term_Temple_Block_Base_Pink(int Id) {

    if (Id == _Tile.id.japanese._object.temple_Block.pink.right || Id == _Tile.id.japanese._object.hide.temple_Block.pink.left)

      return true;

    return false;

  }

  /// <summary>
  /// Every taiko id, standard and soul, lies in the Inside_Equal range from standard.red_Orange_Red
  /// to soul.black_Red_Brown_B.
  /// </summary>
  public bool Term_Taiko(int Id) {

    if (Id.Inside_Equal(_Tile.id.japanese._object.taiko.standard.red_Orange_Red, _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B))

      return true;

    return false;

  }

  /// <summary>
  /// The side colour is the first word of the id name. Red covers both standard red variants and
  /// the soul red_White_Red.
  /// </summary>
  public bool Term_Taiko_Side_Red(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.standard.red_Orange_Red || Id == _Tile.id.japanese._object.taiko.standard.red_White_Red || Id == _Tile.id.japanese._object.taiko.soul.red_White_Red)

      return true;

    return false;

  }

  public bool Term_Taiko_Side_Brown_B(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B || Id == _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B)

      return true;

    return false;

  }

  public bool Term_Taiko_Side_Black(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.standard.black_White_Brown_B || Id == _Tile.id.japanese._object.taiko.soul.black_White_Brown_B)

      return true;

    return false;

  }

  /// <summary>
  /// The soul black_Red_Brown_B is the only id with the Soul side suffix.
  /// </summary>
  public bool Term_Taiko_Side_Soul(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B)

      return true;

    return false;

  }

  /// <summary>
  /// Surface tests read the middle word of the id name: orange for standard red_Orange_Red only,
  /// white for the three standard white-surface ids, and Soul for the three soul ids with white
  /// surfaces.
  /// </summary>
  public bool Term_Taiko_Surface_Orange(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.standard.red_Orange_Red)

      return true;

    return false;

  }

  public bool Term_Taiko_Surface_White(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.standard.red_White_Red || Id == _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B || Id == _Tile.id.japanese._object.taiko.standard.black_White_Brown_B)

      return true;

    return false;

  }

  public bool Term_Taiko_Surface_Soul(int Id) {

    if (Id == _Tile.id.japanese._object.taiko.soul.red_White_Red || Id == _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B || Id == _Tile.id.japanese._object.taiko.soul.black_White_Brown_B)

      return true;

    return false;

  }

  /// <summary>
  /// Builds four layers with no base name, because the false flag and string.Empty leave the naming
  /// to the explicit calls below. It then adds a side suffix to layer 0, a surface suffix to layer
  /// 1 and a frame suffix to layer 2, and leaves the stand on layer 3 plain.
  /// </summary>
  public void Taiko(int Id) {

    ts.Tile_Reset_Multi(Id, 4, string.Empty, false);

    ts._Set_Sprite_Name(_taiko.sprite_Name.drum.back);

    ts._Set_Sprite_Name(_taiko.sprite_Name.drum.front, 1);

    ts._Set_Sprite_Name(_taiko.sprite_Name.frame, 2);

    ts._Set_Sprite_Name(_taiko.sprite_Name.stand, 3);

    if (Term_Taiko_Side_Red(Id))

      ts._String_Add(str_Red);

    else if (Term_Taiko_Side_Brown_B(Id))

      ts._String_Add(str_Brown + str_B);

    else if (Term_Taiko_Side_Black(Id))

      ts._String_Add(str_Black);

    else if (Term_Taiko_Side_Soul(Id))

      ts._String_Add(str_Soul);

    // soul.black_Red_Brown_B matches none of the surface tests, so its layer 1 keeps only the drum
    // front name.
    if (Term_Taiko_Surface_Orange(Id))

      ts._String_Add(str_Orange + str_B, 1);

    else if (Term_Taiko_Surface_White(Id))

      ts._String_Add(str_White, 1);

    else if (Term_Taiko_Surface_Soul(Id))

      ts._String_Add(str_Soul, 1);

    // The frame colour is the last word of the id name. Ids ending in Red get a red frame, and
    // every id ending in Brown_B gets a brown B frame.
    if (Id == _Tile.id.japanese._object.taiko.standard.red_Orange_Red || Id == _Tile.id.japanese._object.taiko.standard.red_White_Red || Id == _Tile.id.japanese._object.taiko.soul.red_White_Red)

      ts._String_Add(str_Red, 2);

    else if (Id == _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B || Id == _Tile.id.japanese._object.taiko.standard.black_White_Brown_B || Id == _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B || Id == _Tile.id.japanese._object.taiko.soul.black_White_Brown_B || Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B)

      ts._String_Add(str_Brown + str_B, 2);

    // All layers are refreshed before _Sprites_Color runs, so the colour call works on the
    // refreshed sprites.
    ts._Sprites_Refresh();

    ts._Sprites_Color(_Palette.white, 1, 0);

  }

  /// <summary>
  /// True for any carp-flag part: the pole, the colour strip or a carp in either facing.
  /// </summary>
  public bool Term_Flag_Carp(int Id) {

    if (Term_Flag_Carp_Pole(Id) || Term_Flag_Carp_Color(Id) || Term_Flag_Carp_Carp(Id))

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Pole(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.pole.yellow)

      return true;

    return false;

  }

  /// <summary>
  /// Draws the pole. It sets up a 4-slot container with neighbour checks in all directions, so
  /// ts.tp.term holds the up, down, left and right flags before the line and top/bottom choices
  /// below read them.
  /// </summary>
  void Flag_Carp_Pole(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    ts.Same_Container(4);

    ts.Same_Slot_Omni();

    ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

    ts.Check_Same_Right_Loop(X);

    // Check_Same_Right_Loop leaves the wrapped right-hand column in loop.x_Right._1. A
    // right-facing colour strip or carp in that column also counts as a right connection, so the
    // pole joins to the flag hanging beside it.
    var Id_2 = Tiles[ts.tp.loop.x_Right._1, Y, Depth].id;

    if (Term_Flag_Carp_Color_Right(Id_2) || Term_Flag_Carp_Carp_Right(Id_2))

      True(ref ts.tp.term[ts.tp.x_Right]);

    ts.Check_Same_Left_Loop(X);

    // The same check on the left side, except that only left-facing strips and carps count.
    Id_2 = Tiles[ts.tp.loop.x_Left._1, Y, Depth].id;

    if (Term_Flag_Carp_Color_Left(Id_2) || Term_Flag_Carp_Carp_Left(Id_2))

      True(ref ts.tp.term[ts.tp.x_Left]);

    // I_2 is the layer that holds the pole itself. It is 0 when the pole stands alone and 1 when a
    // line layer sits at 0.
    var I_2 = 0;

    // With no side connection the pole is one yellow layer. Otherwise layer 0 is the line and
    // layer 1 is the yellow pole.
    if (!Term_Flag_Carp_Pole_Line()) {

      ts.Tile_Reset_Multi(Id, 1, _flag_Carp.sprite_Name.pole.pole);

      ts._String_Add(str_Yellow);

    } else {

      ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

      ts._Set_Sprite_Name(_flag_Carp.sprite_Name.pole.line);

      ts._Set_Sprite_Name(_flag_Carp.sprite_Name.pole.pole, 1);

      Set(ref I_2, 1);

      ts._String_Add(str_Yellow, I_2);

      // Lines on both sides use the Double line sprite, and a line on the right only uses Single.
      // Both cases get their frame from the shared cup_Hot clock through
      // Flag_Carp_Pole_Sprite_Line_Single.
      if (ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.x_Left]) {

        ts._String_Add(str_Double);

        Flag_Carp_Pole_Sprite_Line_Single();

      } else if (ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.x_Left]) {

        ts._String_Add(str_Single);

        Flag_Carp_Pole_Sprite_Line_Single();

      } else if (!ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.x_Left]) {

        // A line on the left only is the right-only Single sprite, mirrored by setting X scale to
        // -1. Its frame choice is the reverse of the helper's: steps 1 and 2 give frame 2, and any
        // other step gives frame 1.
        ScaleSetX(ts.tp.objs[0], -1f);

        ts._String_Add(str_Single);

        var Step = 1;

        if (ts.animation.types[ts.animation._id.cup_Hot].step.Inside_Equal(1, 2))

          Set(ref Step, 2);

        else Set(ref Step, 1);

        ts._Sprite_Refresh(Step, 0);

      }

      ts._Sprite_Color(_Palette.white, I_2);

    }

    // If the vertical check found a pole above, this tile is a lower section and gets a static
    // Bottom sprite. Otherwise it is the top section.
    if (ts.tp.term[ts.tp.y_Top]) {

      ts._String_Add(str_Bottom, I_2);

      Sprite_Refresh(ref ts.tp.sprites[I_2], ts.tp.sprite_Names[I_2]);

    } else {

      ts._String_Add(str_Top, I_2);

      // A bare top with no line is static. A top with a line moves with the clock: step % 2 + 1
      // maps steps 1, 2, 3 and 4 to frames 2, 1, 2 and 1.
      if (!Term_Flag_Carp_Pole_Line()) {

        ts._String_Add(str_Static, I_2);

        Sprite_Refresh(ref ts.tp.sprites[I_2], ts.tp.sprite_Names[I_2]);

      } else {

        var Step = ts.animation.types[ts.animation._id.cup_Hot].step % 2 + 1;

        Sprite_Refresh(ref ts.tp.sprites[I_2], ts.tp.sprite_Names[I_2], Step);

      }

    }

  }

  /// <summary>
  /// True when at least one side flag is set, which means the pole needs its extra line layer.
  /// </summary>
  bool Term_Flag_Carp_Pole_Line() {

    if (!ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.x_Left])

      return false;

    return true;

  }

  /// <summary>
  /// Gives the line layer frame 1 on cup_Hot steps 1 and 2 and frame 2 on any other step, which
  /// halves the 4-step clock.
  /// </summary>
  void Flag_Carp_Pole_Sprite_Line_Single() {

    var Step = 1;

    if (ts.animation.types[ts.animation._id.cup_Hot].step.Inside_Equal(1, 2))

      Set(ref Step, 1);

    else Set(ref Step, 2);

    Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Step);

  }

  /// <summary>
  /// The colour strip has one right-facing id and one left-facing id. The left id comes from the
  /// hide group.
  /// </summary>
  public bool Term_Flag_Carp_Color(int Id) {

    if (Term_Flag_Carp_Color_Right(Id) || Term_Flag_Carp_Color_Left(Id))

      return true;

    return false;

  }

  bool Term_Flag_Carp_Color_Right(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp._color.right)

      return true;

    return false;

  }

  bool Term_Flag_Carp_Color_Left(int Id) {

    if (Id == _Tile.id.japanese._object.hide.flag_Carp._color.left)

      return true;

    return false;

  }

  /// <summary>
  /// The strip only checks horizontal neighbours. The resulting x_Right and x_Left flags pick the
  /// segment suffix: Single, Start, Middle or End.
  /// </summary>
  void Flag_Carp_Color(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    ts.Same_Container(2);

    ts.Same_Slot_Horizontal();

    ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

    ts.Tile_Reset_Multi(Id, 1, _flag_Carp.sprite_Name._color);

    // A right-facing strip with only a right neighbour is the Start, and one with only a left
    // neighbour is the End. The frame is the raw cup_Hot step.
    if (Term_Flag_Carp_Color_Right(Id)) {

      if (!ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_Single);

      else if (ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_Middle);

      else if (ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_Start);

      else if (!ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_End);

      ts._Sprite_Refresh(ts.animation.types[ts.animation._id.cup_Hot].step, 0);

    }

    else if (Term_Flag_Carp_Color_Left(Id)) {

      // A left-facing strip is mirrored, so Start and End swap compared with the right-facing
      // branch.
      ScaleSetX(ts.tp.objs[0], -1f);

      if (!ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_Single);

      else if (ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_Middle);

      else if (ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_End);

      else if (!ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.x_Left])

        ts._String_Add(str_Start);

      // The left-facing frame runs half a cycle ahead: steps 1, 2, 3 and 4 show frames 3, 4, 1 and
      // 2. A step outside 1 to 4 keeps frame 1.
      var Step = 1;

      if (ts.animation.types[ts.animation._id.cup_Hot].step == 1)

        Set(ref Step, 3);

      else if (ts.animation.types[ts.animation._id.cup_Hot].step == 2)

        Set(ref Step, 4);

      else if (ts.animation.types[ts.animation._id.cup_Hot].step == 3)

        Set(ref Step, 1);

      else if (ts.animation.types[ts.animation._id.cup_Hot].step == 4)

        Set(ref Step, 2);

      ts._Sprite_Refresh(Step, 0);

    }

  }

  public bool Term_Flag_Carp_Carp(int Id) {

    if (Term_Flag_Carp_Carp_Right(Id) || Term_Flag_Carp_Carp_Left(Id))

      return true;

    return false;

  }

  /// <summary>
  /// Each facing has one id per carp colour: black, red, orange_B, yellow, blue_A, green_A,
  /// purple_B and pink_B. The left ids come from the hide group.
  /// </summary>
  public bool Term_Flag_Carp_Carp_Right(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.black.right || Id == _Tile.id.japanese._object.flag_Carp.carp.red.right || Id == _Tile.id.japanese._object.flag_Carp.carp.orange_B.right || Id == _Tile.id.japanese._object.flag_Carp.carp.yellow.right || Id == _Tile.id.japanese._object.flag_Carp.carp.blue_A.right || Id == _Tile.id.japanese._object.flag_Carp.carp.green_A.right || Id == _Tile.id.japanese._object.flag_Carp.carp.purple_B.right || Id == _Tile.id.japanese._object.flag_Carp.carp.pink_B.right)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Left(int Id) {

    if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.black.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.red.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left)

      return true;

    return false;

  }

  /// <summary>
  /// Each of the following colour tests accepts the right id and the hide left id for one carp
  /// colour.
  /// </summary>
  public bool Term_Flag_Carp_Carp_Black(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.black.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.black.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Red(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.red.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.red.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Orange_B(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.orange_B.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Yellow(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.yellow.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Blue_A(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.blue_A.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Green_A(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.green_A.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Purple_B(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.purple_B.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left)

      return true;

    return false;

  }

  public bool Term_Flag_Carp_Carp_Pink_B(int Id) {

    if (Id == _Tile.id.japanese._object.flag_Carp.carp.pink_B.right || Id == _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left)

      return true;

    return false;

  }

  /// <summary>
  /// Places a carp segment by looking two columns each way for carps with the same facing. term[0]
  /// marks X + 1, term[1] marks X + 2, term[2] marks X - 1 and term[3] marks X - 2. Opposite-facing
  /// carps never count as neighbours.
  /// </summary>
  void Flag_Carp_Carp(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {

    ts.Same_Container(4);

    var I_2 = 0;

    var I_3 = 1;

    var I_4 = 2;

    var I_5 = 3;

    if (Term_Flag_Carp_Carp_Right(Id)) {

      ts.Check_Same_Right_Loop(X);

      if (Term_Flag_Carp_Carp_Right(Tiles[ts.tp.loop.x_Right._1, Y, Depth].id))

        True(ref ts.tp.term[I_2]);

      // The second column on each side is computed by hand and wrapped to the world width through
      // Loop. At X = 0, X - 2 = -2 is passed to Loop before it is used as an index.
      Set(ref ts.tp.loop.x_Right._2, X + 2);

      Loop(ref ts.tp.loop.x_Right._2, mag.tile.world_Size.width);

      if (Term_Flag_Carp_Carp_Right(Tiles[ts.tp.loop.x_Right._2, Y, Depth].id))

        True(ref ts.tp.term[I_3]);

      ts.Check_Same_Left_Loop(X);

      if (Term_Flag_Carp_Carp_Right(Tiles[ts.tp.loop.x_Left._1, Y, Depth].id))

        True(ref ts.tp.term[I_4]);

      Set(ref ts.tp.loop.x_Left._2, X - 2);

      Loop(ref ts.tp.loop.x_Left._2, mag.tile.world_Size.width);

      if (Term_Flag_Carp_Carp_Right(Tiles[ts.tp.loop.x_Left._2, Y, Depth].id))

        True(ref ts.tp.term[I_5]);

    }

    else if (Term_Flag_Carp_Carp_Left(Id)) {

      ts.Check_Same_Right_Loop(X);

      if (Term_Flag_Carp_Carp_Left(Tiles[ts.tp.loop.x_Right._1, Y, Depth].id))

        True(ref ts.tp.term[I_2]);

      Set(ref ts.tp.loop.x_Right._2, X + 2);

      Loop(ref ts.tp.loop.x_Right._2, mag.tile.world_Size.width);

      if (Term_Flag_Carp_Carp_Left(Tiles[ts.tp.loop.x_Right._2, Y, Depth].id))

        True(ref ts.tp.term[I_3]);

      ts.Check_Same_Left_Loop(X);

      if (Term_Flag_Carp_Carp_Left(Tiles[ts.tp.loop.x_Left._1, Y, Depth].id))

        True(ref ts.tp.term[I_4]);

      Set(ref ts.tp.loop.x_Left._2, X - 2);

      Loop(ref ts.tp.loop.x_Left._2, mag.tile.world_Size.width);

      if (Term_Flag_Carp_Carp_Left(Tiles[ts.tp.loop.x_Left._2, Y, Depth].id))

        True(ref ts.tp.term[I_5]);

    }

    // Resets to one carp layer and adds the colour suffix. The segment suffix added below goes
    // after it.
    ts.Tile_Reset_Multi(Id, 1, _flag_Carp.sprite_Name.carp);

    if (Term_Flag_Carp_Carp_Black(Id))

      ts._String_Add(str_Black);

    else if (Term_Flag_Carp_Carp_Red(Id))

      ts._String_Add(str_Red);

    else if (Term_Flag_Carp_Carp_Orange_B(Id))

      ts._String_Add(str_Orange + str_B);

    else if (Term_Flag_Carp_Carp_Yellow(Id))

      ts._String_Add(str_Yellow);

    else if (Term_Flag_Carp_Carp_Green_A(Id))

      ts._String_Add(str_Green + str_A);

    else if (Term_Flag_Carp_Carp_Blue_A(Id))

      ts._String_Add(str_Blue + str_A);

    else if (Term_Flag_Carp_Carp_Purple_B(Id))

      ts._String_Add(str_Purple + str_B);

    else if (Term_Flag_Carp_Carp_Pink_B(Id))

      ts._String_Add(str_Pink + str_B);

    // For a right-facing carp, the head is the tile with no carp to its left. The tail has a carp
    // on its left only. A body tile is Start when X - 2 has no carp and Middle when it does. For
    // example, carps at X = 4 to 7 give Head+Joint, Body Start, Body Middle and Tail.
    if (Term_Flag_Carp_Carp_Right(Id)) {

      if (!ts.tp.term[I_4] && !ts.tp.term[I_2]) {

        ts._String_Add(str_Head + str_Single);

        Flag_Carp_Carp_Right_Head();

      } else if (!ts.tp.term[I_4] && ts.tp.term[I_2]) {

        ts._String_Add(str_Head + str_Joint);

        Flag_Carp_Carp_Right_Head();

      } else if (ts.tp.term[I_4] && ts.tp.term[I_2]) {

        ts._String_Add(str_Body);

        if (!ts.tp.term[I_5])

          ts._String_Add(str_Start);

        else ts._String_Add(str_Middle);

        ts._Sprite_Refresh(ts.animation.types[ts.animation._id.cup_Hot].step, 0);

      } else if (ts.tp.term[I_4] && !ts.tp.term[I_2]) {

        ts._String_Add(str_Tail);

        ts._Sprite_Refresh(ts.animation.types[ts.animation._id.cup_Hot].step, 0);

      }

    }

    else if (Term_Flag_Carp_Carp_Left(Id)) {

      // A left-facing carp is mirrored and runs the other way. The head has no carp to its right,
      // and the body's Start or Middle depends on X + 2 instead of X - 2.
      ScaleSetX(ts.tp.objs[0], -1f);

      if (!ts.tp.term[I_2] && !ts.tp.term[I_4]) {

        ts._String_Add(str_Head + str_Single);

        Flag_Carp_Carp_Left_Head();

      } else if (!ts.tp.term[I_2] && ts.tp.term[I_4]) {

        ts._String_Add(str_Head + str_Joint);

        Flag_Carp_Carp_Left_Head();

      } else if (ts.tp.term[I_2] && ts.tp.term[I_4]) {

        ts._String_Add(str_Body);

        if (!ts.tp.term[I_3])

          ts._String_Add(str_Start);

        else ts._String_Add(str_Middle);

        Flag_Carp_Carp_Left_Body();

      } else if (ts.tp.term[I_2] && !ts.tp.term[I_4]) {

        ts._String_Add(str_Tail);

        Flag_Carp_Carp_Left_Body();

      }

    }

  }

  /// <summary>
  /// Right-facing head frame: steps 1 and 2 give frame 1, and any other step gives frame 2.
  /// </summary>
  void Flag_Carp_Carp_Right_Head() {

    var Step = 1;

    if (ts.animation.types[ts.animation._id.cup_Hot].step.Inside_Equal(1, 2))

      Set(ref Step, 1);

    else Set(ref Step, 2);

    ts._Sprite_Refresh(Step, 0);

  }

  /// <summary>
  /// The left-facing head uses the opposite phase: steps 3 and 4 give frame 1, and any other step
  /// gives frame 2.
  /// </summary>
  void Flag_Carp_Carp_Left_Head() {

    var Step = 1;

    if (ts.animation.types[ts.animation._id.cup_Hot].step.Inside_Equal(3, 4))

      Set(ref Step, 1);

    else Set(ref Step, 2);

    ts._Sprite_Refresh(Step, 0);

  }

  /// <summary>
  /// Gives left-facing body and tail tiles the same half-cycle offset as the left-facing strip:
  /// steps 1, 2, 3 and 4 show frames 3, 4, 1 and 2, and a step outside 1 to 4 keeps frame 1.
  /// </summary>
  void Flag_Carp_Carp_Left_Body() {

    var Step = 1;

    if (ts.animation.types[ts.animation._id.cup_Hot].step == 1)

      Set(ref Step, 3);

    else if (ts.animation.types[ts.animation._id.cup_Hot].step == 2)

      Set(ref Step, 4);

    else if (ts.animation.types[ts.animation._id.cup_Hot].step == 3)

      Set(ref Step, 1);

    else if (ts.animation.types[ts.animation._id.cup_Hot].step == 4)

      Set(ref Step, 2);

    ts._Sprite_Refresh(Step, 0);

  }

}
