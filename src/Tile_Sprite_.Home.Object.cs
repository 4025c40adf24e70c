/*
 * Builds the sprites of home-object tiles: switches, clocks, calendars, tissue boxes, lamps, fans
 * and air conditioners. _Set is the entry point for a placed tile. It tests Id against the Term__
 * predicates in a fixed order and hands off to the first matching builder, passing the tile array
 * and coordinates so builders can read toggle state. Builders set up sprites on ts, compose names
 * in ts.tp.sprite_Names and refresh, and only then colour, move, scale or rotate ts.tp.objs. The
 * __Slot methods draw the same objects with fixed defaults in place of toggle state, animation
 * steps or the game clock.
 */
using UnityEngine;

public partial class Tile_Sprite__Home__Object : MyBehaviour
{
  /// <summary>
  /// Supplies the game clock, read as mag.ui.gameplay._clock.hour and .minute when a placed clock
  /// is drawn.
  /// </summary>
  public Manager mag;
  /// <summary>
  /// Sprite manager shared by every builder here; its tp buffers hold the names, sprites,
  /// transforms, colour and scale of the tile being built, and the next build overwrites them.
  /// </summary>
  public Tile_Sprite__Manager ts;

  public _Button_Switch _button_Switch = new _Button_Switch();

  public class _Button_Switch
  {
    public readonly string sprite_Name = "Tile_Home_Button_Switch";

    public _Button_Switch() {}
  }

  public _Clock _clock = new _Clock();

  public class _Clock
  {
    /// <summary>
    /// Hand positions as fractions of a full turn, set by the clock entry methods just before the
    /// matching __Set method turns them into angles.
    /// </summary>
    public float hour, minute;

    public Sprite_Name sprite_Name = new Sprite_Name();
    public class Sprite_Name
    {
      /// <summary>
      /// hand_Minute and hand_Clock are suffixes appended to a clock base name; standard is the
      /// base for the standard clock family.
      /// </summary>
      public readonly string
        hand_Minute = "_Hand_Minute",
        hand_Clock = "_Hand_Clock",
        standard = "Tile_Clock";

      public Old old = new Old();
      public class Old
      {
        public readonly string
          hang = "Tile_Clock_Old_Hang",
          upright = "Tile_Clock_Old_Upright";
      }
    }
    public Hand_Position hand_Position = new Hand_Position();
    public class Hand_Position
    {
      public Old old = new Old();
      public class Old
      {
        /// <summary>
        /// Offsets added on y to both hand sprites of an old clock after refresh: 1.5 for the
        /// hanging model and 6 for the upright one.
        /// </summary>
        public readonly Vector2
          hang = new Vector2(0f, 1.5f),
          upright = new Vector2(0f, 6f);
      }
    }
  }
  public _Calendar_Day _calendar_Day = new _Calendar_Day();

  public class _Calendar_Day
  {
    public Sprite_Name sprite_Name = new Sprite_Name();
    public class Sprite_Name
    {
      public readonly string
        number = "Tile_Calendar_Day_Number",
        chinese_Red = "Tile_Calendar_Day_Chinese_Red",
        chinese_Blue = "Tile_Calendar_Day_Chinese_Blue",
      
        black_Red = "Tile_Calendar_Day_Black_Red";
    }

    public Number number = new Number();
    public class Number
    {
      public Position position = new Position();
      public class Position
      {
        /// <summary>
        /// Two-digit days shift their number sprites by -x and +x; one-digit days move only by y.
        /// </summary>
        public readonly float
          x = 2f,
          y = -0.5f;
      }
      public Sprite sprite = new Sprite();
      public class Sprite
      {
        /// <summary>
        /// Width and height given to number sprites 1 and 2 after refresh.
        /// </summary>
        public readonly int
          width = 3,
          height = 5;
      }
    }
  }
  public _Calendar_Month _calendar_Month = new _Calendar_Month();

  public class _Calendar_Month
  {
    public readonly string sprite_Name = "Tile_Calendar_Month";

    public _Calendar_Month() {}
  }

  public _Tissue_Box _tissue_Box = new _Tissue_Box();

  public class _Tissue_Box
  {
    public readonly string sprite_Name = "Tile_Tissue_Box";

    public _Tissue_Box() {}
  }

  public _Bed_Lamp _bed_Lamp = new _Bed_Lamp();

  public class _Bed_Lamp
  {
    public readonly string sprite_Name = "Tile_Bed_Lamp";

    public _Bed_Lamp() {}
  }

  /// <summary>
  /// Entry for a placed tile. Predicates are tried top to bottom and only the first match builds.
  /// An id matching none falls through to _Sprite_Refresh(0, 0). An id range that overlaps an
  /// earlier one is never reached for the shared ids.
  /// </summary>
  public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    if (Term__Button__Switch(Id))
      Button__Switch(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Clock__Standard(Id))
      Clock__Standard(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Clock__Old(Id))
      Clock__Old(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Calendar__Day(Id))
      Calendar__Day(Id);
    else if (Term__Calendar__Month(Id))
      Calendar__Month(Id);
    else if (Term__Tissue_Box(Id))
      Tissue_Box(Id);
    else if (Term__Bed_Lamp(Id))
      Bed_Lamp(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Fan__Stand__Dynamic__Small(Id))
      Fan__Stand__Dynamic__Small(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Air_Condition__Single(Id))
      Air_Condition__Single(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Air_Condition__Split(Id))
      Air_Condition__Split(Tiles, Depth, X, Y, I, J, Id);
    else if (Term__Air_Condition__Outside(Id))
      Air_Condition__Outside(Tiles, Depth, X, Y, I, J, Id);
    else
      ts._Sprite_Refresh(0, 0);
  }

  public bool Term__Button__Switch(int Id)
  {
    if (Id == _Tile.id.home._object.button_Switch) return true;

    return false;
  }
  /// <summary>
  /// Toggle state is shifted by one, so state 0 becomes step 1, the unflipped look.
  /// </summary>
  void Button__Switch(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    Button__Switch__Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
  }
  public void Button__Switch__Slot(int Id)
  {
    // Draws with the default step 1.
    Button__Switch__Set(Id);
  }
  void Button__Switch__Set(int Id, int Step = 1)
  {
    // Two sprites from the switch sheet; sprite 1 is the one flipped and tinted.
    ts.Sprite_Multi(Id, 2, _button_Switch.sprite_Name, 0);

    // Any step other than 1 mirrors sprite 1 on Y, so the switch has exactly two looks whatever
    // the toggle state.
    if (Step != 1) ScaleMultiplyY(ts.tp.objs[1], -1f);

    ts._Sprite_Color(_Palette.white, 1);
  }

  public bool Term__Clock__Standard(int Id)
  {
    if (Term__Clock__Standard__Size__1(Id) || Term__Clock__Standard__Size__2(Id)) return true;

    return false;
  }
  /// <summary>
  /// Size 1 covers three id ranges (circle, square, transparent); size 2 has only circle and
  /// transparent.
  /// </summary>
  bool Term__Clock__Standard__Size__1(int Id)
  {
    if (
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.circle.size_1.white.red, _Tile.id.home._object.clock.standard.circle.size_1.yellow.red) ||
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.square.size_1.white.red, _Tile.id.home._object.clock.standard.square.size_1.white.black) ||
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.transparent.size_1.black, _Tile.id.home._object.clock.standard.transparent.size_1.white))
      return true;

    return false;
  }
  bool Term__Clock__Standard__Size__2(int Id)
  {
    if (
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.circle.size_2.white.red, _Tile.id.home._object.clock.standard.circle.size_2.white.black) ||
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.transparent.size_2.black, _Tile.id.home._object.clock.standard.transparent.size_2.white))
      return true;

    return false;
  }
  /// <summary>
  /// One range runs from the first size-1 circle to the last size-2 circle, so it matches circles
  /// only while circle ids of both sizes lie between those bounds and no other ids do.
  /// </summary>
  public bool Term__Clock__Standard__Circle(int Id)
  {
    if (
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.circle.size_1.white.red, _Tile.id.home._object.clock.standard.circle.size_2.white.black))
      return true;

    return false;
  }
  public bool Term__Clock__Standard__Square(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.clock.standard.square.size_1.white.red, _Tile.id.home._object.clock.standard.square.size_1.white.black)) return true;

    return false;
  }
  /// <summary>
  /// Spans both transparent sizes with one range in the same way.
  /// </summary>
  bool Term__Clock__Standard__Transparent(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.clock.standard.transparent.size_1.black, _Tile.id.home._object.clock.standard.transparent.size_2.white)) return true;

    return false;
  }

  /// <summary>
  /// White boards are the white circle ids of both sizes plus the square ids; the yellow board is
  /// the single yellow circle id.
  /// </summary>
  public bool Term__Clock__Standard__Board__White(int Id)
  {
    if (
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.circle.size_1.white.red, _Tile.id.home._object.clock.standard.circle.size_1.white.black) ||
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.circle.size_2.white.red, _Tile.id.home._object.clock.standard.circle.size_2.white.black) ||
      Id.Inside_Equal(_Tile.id.home._object.clock.standard.square.size_1.white.red, _Tile.id.home._object.clock.standard.square.size_1.white.black))
      return true;

    return false;
  }
  public bool Term__Clock__Standard__Board__Yellow(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.yellow.red) return true;

    return false;
  }

  /// <summary>
  /// Each border colour lists its id in every family that offers it; black also covers transparent
  /// size 2, and white covers only transparent size 2.
  /// </summary>
  public bool Term__Clock__Standard__Border__Red(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.red || Id == _Tile.id.home._object.clock.standard.circle.size_1.yellow.red || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.red || Id == _Tile.id.home._object.clock.standard.square.size_1.white.red) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Orange_A(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.orange_A || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.orange_A || Id == _Tile.id.home._object.clock.standard.square.size_1.white.orange_A) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Orange_B(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.orange_B || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.orange_B || Id == _Tile.id.home._object.clock.standard.square.size_1.white.orange_B) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Green_A(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.green_A || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.green_A || Id == _Tile.id.home._object.clock.standard.square.size_1.white.green_A) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Green_B(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.green_B || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.green_B || Id == _Tile.id.home._object.clock.standard.square.size_1.white.green_B) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Blue(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.blue || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.blue || Id == _Tile.id.home._object.clock.standard.square.size_1.white.blue) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Purple(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.purple || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.purple || Id == _Tile.id.home._object.clock.standard.square.size_1.white.purple) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Pink(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.pink || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.pink || Id == _Tile.id.home._object.clock.standard.square.size_1.white.pink) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Brown_B(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.brown_B || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.brown_B || Id == _Tile.id.home._object.clock.standard.square.size_1.white.brown_B) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Grey(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.grey || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.grey || Id == _Tile.id.home._object.clock.standard.square.size_1.white.grey) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__Black(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.circle.size_1.white.black || Id == _Tile.id.home._object.clock.standard.circle.size_2.white.black || Id == _Tile.id.home._object.clock.standard.square.size_1.white.black || Id == _Tile.id.home._object.clock.standard.transparent.size_2.black) return true;

    return false;
  }
  public bool Term__Clock__Standard__Border__White(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.transparent.size_2.white) return true;

    return false;
  }

  /// <summary>
  /// Only the two white transparent ids get white hands; every other standard clock gets grey._95
  /// hands.
  /// </summary>
  bool Term__Clock__Standard__Hand__White(int Id)
  {
    if (Id == _Tile.id.home._object.clock.standard.transparent.size_1.white || Id == _Tile.id.home._object.clock.standard.transparent.size_2.white) return true;

    return false;
  }

  /// <summary>
  /// Converts game time to turn fractions: at 15:30, minute is 30 / 60 = 0.5 and hour is (15 % 12)
  /// / 12 = 0.25.
  /// </summary>
  void Clock__Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    Set(ref _clock.minute, mag.ui.gameplay._clock.minute / 60f);
    Set(ref _clock.hour, mag.ui.gameplay._clock.hour % 12 / 12f);

    Clock__Standard__Set(Id);
  }

  public void Clock__Standard__Slot(int Id)
  {
    // Draws three o'clock: hour 0.25 is a quarter turn and minute 0 is no turn.
    Set(ref _clock.minute, 0f);
    Set(ref _clock.hour, 0.25f);

    Clock__Standard__Set(Id);
  }

  void Clock__Standard__Set(int Id)
  {
    // The size suffix goes into sprite_Names[0] first because the next line reads it back into the
    // base name passed to Tile_Reset_Multi.
    if (Term__Clock__Standard__Size__1(Id))
      ts._Set_Sprite_Name(str_1x);
    else if (Term__Clock__Standard__Size__2(Id))
      ts._Set_Sprite_Name(str_2x);

    ts.Tile_Reset_Multi(Id, 4, _clock.sprite_Name.standard + ts.tp.sprite_Names[0]);

    // Sprite 2 becomes the minute hand and sprite 3 the hour hand; 0 is the board and 1 the
    // border.
    ts._String_Add(_clock.sprite_Name.hand_Minute, 2);
    ts._String_Add(_clock.sprite_Name.hand_Clock, 3);

    // Circle and square shapes name both board and border; a transparent clock names only its
    // border.
    if (Term__Clock__Standard__Circle(Id))
      Strings_Add(ref ts.tp.sprite_Names, str_Circle, 0, 1);
    else if (Term__Clock__Standard__Square(Id))
      Strings_Add(ref ts.tp.sprite_Names, str_Square, 0, 1);
    else if (Term__Clock__Standard__Transparent(Id))
      ts._String_Add(str_Transparent, 1);

    // Board and border suffixes are appended last, after any shape suffix.
    ts._String_Add(str_Board, 0);
    ts._String_Add(str_Border, 1);

    // The refresh runs once all names are final; the colours and transforms below act on the
    // refreshed sprites.
    ts._Sprites_Refresh(0);

    if (Term__Clock__Standard__Board__White(Id))
      Set(ref ts.tp._color, _Palette.white);
    else if (Term__Clock__Standard__Board__Yellow(Id))
      Set(ref ts.tp._color, _Palette._yellow._3);

    ts._Sprite_Color(ts.tp._color);

    // The first matching predicate sets the border colour, with ts.tp._color reused as scratch.
    if (Term__Clock__Standard__Border__Red(Id)) Set(ref ts.tp._color, _Palette.red);
    else if (Term__Clock__Standard__Border__Orange_A(Id)) Set(ref ts.tp._color, _Palette._orange.a._3);
    else if (Term__Clock__Standard__Border__Orange_B(Id)) Set(ref ts.tp._color, _Palette._orange.b._3);
    else if (Term__Clock__Standard__Border__Green_A(Id)) Set(ref ts.tp._color, _Palette._green.a._3);
    else if (Term__Clock__Standard__Border__Green_B(Id)) Set(ref ts.tp._color, _Palette._green.b._3);
    else if (Term__Clock__Standard__Border__Blue(Id)) Set(ref ts.tp._color, _Palette._blue.b._3);
    else if (Term__Clock__Standard__Border__Purple(Id)) Set(ref ts.tp._color, _Palette._purple.b._2);
    else if (Term__Clock__Standard__Border__Pink(Id)) Set(ref ts.tp._color, _Palette._pink.b._2);
    else if (Term__Clock__Standard__Border__Brown_B(Id)) Set(ref ts.tp._color, _Palette._brown.b._2);
    else if (Term__Clock__Standard__Border__Grey(Id)) Set(ref ts.tp._color, _Palette._grey._50);
    else if (Term__Clock__Standard__Border__Black(Id)) Set(ref ts.tp._color, _Palette._grey._95);
    else if (Term__Clock__Standard__Border__White(Id)) Set(ref ts.tp._color, _Palette.white);

    ts._Sprite_Color(ts.tp._color, 1);

    if (Term__Clock__Standard__Hand__White(Id))
      Set(ref ts.tp._color, _Palette.white);
    else
      Set(ref ts.tp._color, _Palette._grey._95);

    // Colours from sprite 2 onward, so both hands share one colour.
    ts._Sprites_Color(ts.tp._color, 2);

    // Sprites 1 to 3 take the tile's position and scale. Only the border, sprite 1, takes the
    // tile's angle, because the hands get their own angles right after.
    for (int i = 1; i < 4; i++)
    {
      PosSet(ts.tp.objs[i], (_Tile.tiles[Id].sprite.position.x).TPS(), (_Tile.tiles[Id].sprite.position.y).TPS());
      if (i == 1) AngleSet(ts.tp.objs[i], _Tile.tiles[Id].sprite.angle);
      // Scale grows by scale_Offset over the sprite size. For example, an offset of 1 on a width
      // of 16 gives 1 + 1/16 = 1.0625, which is then multiplied by the tile's own scale.
      Set(ref ts.tp.scale_X, 1f + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.width);
      Set(ref ts.tp.scale_Y, 1f + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.height);
      ScaleSetXY(ts.tp.objs[i], ts.tp.scale_X * _Tile.tiles[Id].sprite.scale.x, ts.tp.scale_Y * _Tile.tiles[Id].sprite.scale.y);
    }

    // Hand angles pass through Opposite. At 15:30 the minute hand gets 0.5 * 360 = 180 and the
    // hour hand 0.25 * 360 + 0.5 * 30 = 105, since each full minute turn moves the hour hand 30
    // degrees.
    AngleSet(ts.tp.objs[2], (_clock.minute * 360f).Opposite());
    AngleSet(ts.tp.objs[3], (_clock.hour * 360f + _clock.minute * 30f).Opposite());
  }

  public bool Term__Clock__Old(int Id)
  {
    if (Term__Clock__Old__Hang(Id) || Term__Clock__Old__Upright(Id)) return true;

    return false;
  }
  /// <summary>
  /// Hanging and upright old clocks each form one id range from brown_B_Light to brown_A_Dark.
  /// </summary>
  bool Term__Clock__Old__Hang(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.clock.old.hang.brown_B_Light, _Tile.id.home._object.clock.old.hang.brown_A_Dark)) return true;
      
    return false;
  }
  bool Term__Clock__Old__Upright(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.clock.old.upright.brown_B_Light, _Tile.id.home._object.clock.old.upright.brown_A_Dark)) return true;
      
    return false;
  }

  /// <summary>
  /// Colour predicates pair the hanging and upright id of the same finish.
  /// </summary>
  public bool Term__Clock__Old__Color__Brown_B_Light(int Id)
  {
    if (Id == _Tile.id.home._object.clock.old.hang.brown_B_Light || Id == _Tile.id.home._object.clock.old.upright.brown_B_Light) return true;

    return false;
  }
  public bool Term__Clock__Old__Color__Brown_B_Dark(int Id)
  {
    if (Id == _Tile.id.home._object.clock.old.hang.brown_B_Dark || Id == _Tile.id.home._object.clock.old.upright.brown_B_Dark) return true;

    return false;
  }
  public bool Term__Clock__Old__Color__Brown_A_Dark(int Id)
  {
    if (Id == _Tile.id.home._object.clock.old.hang.brown_A_Dark || Id == _Tile.id.home._object.clock.old.upright.brown_A_Dark) return true;

    return false;
  }

  void Clock__Old(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    Set(ref _clock.minute, mag.ui.gameplay._clock.minute / 60f);
    Set(ref _clock.hour, mag.ui.gameplay._clock.hour % 12 / 12f);

    // The pendulum frame stays at step 1 unless toggle state is 1, when it follows the
    // clock_Pendulum animation step.
    int Step = 1;
    if (Tiles[X, Y, Depth].toggle.state == 1) Set(ref Step, ts.animation.types[ts.animation._id.clock_Pendulum].step);

    Clock__Old__Set(Id, Step);
  }

  public void Clock__Old__Slot(int Id)
  {
    // Same three o'clock picture as the standard clock, with the pendulum at step 1.
    Set(ref _clock.minute, 0f);
    Set(ref _clock.hour, 0.25f);

    Clock__Old__Set(Id);
  }
  /// <summary>
  /// Sprite layout here: 0 body, 1 pendulum, 2 hour hand, 3 minute hand, unlike the standard clock,
  /// so the angles below give index 2 the hour angle.
  /// </summary>
  void Clock__Old__Set(int Id, int Step = 1)
  {
    if (Term__Clock__Old__Hang(Id))
    {
      ts.Tile_Reset_Multi(Id, 4, _clock.sprite_Name.old.hang);

      // The counter i walks sprites 0 to 3, appending one suffix to each.
      int i = 0;
      
      String_Add(ref ts.tp.sprite_Names[i], str_Standard);
      i++;
      String_Add(ref ts.tp.sprite_Names[i], str_Pendulum);
      i++;

      String_Add(ref ts.tp.sprite_Names[i], _clock.sprite_Name.hand_Clock);
      i++;
      String_Add(ref ts.tp.sprite_Names[i], _clock.sprite_Name.hand_Minute);
      i++;

      // The hanging model appends the finish to both body and pendulum.
      if (Id == _Tile.id.home._object.clock.old.hang.brown_B_Light)
        Strings_Add(ref ts.tp.sprite_Names, str_Brown + str_B + str_Light, 0, 1);
      else if (Id == _Tile.id.home._object.clock.old.hang.brown_B_Dark)
        Strings_Add(ref ts.tp.sprite_Names, str_Brown + str_B + str_Dark, 0, 1);
      else if (Id == _Tile.id.home._object.clock.old.hang.brown_A_Dark)
        Strings_Add(ref ts.tp.sprite_Names, str_Brown + str_A + str_Dark, 0, 1);

      // Steps 1 and 4 use pendulum frame _1, steps 2 and 3 use _2, and steps 5 and 6 use _3.
      if (Step == 1 || Step == 4)
        String_Add(ref ts.tp.sprite_Names[1], "_1");
      else if (Step.Inside_Equal(2, 3))
        String_Add(ref ts.tp.sprite_Names[1], "_2");
      else if (Step.Inside_Equal(5, 6))
        String_Add(ref ts.tp.sprite_Names[1], "_3");

      ts._Sprites_Refresh();

      // Both hands are sized to half the tile pixel size, truncated to int.
      int size = (int)_Tile.pixel_Size.Half();

      ts.tp.sprites[2].width = size;
      ts.tp.sprites[2].height = size;

      ts.tp.sprites[3].width = size;
      ts.tp.sprites[3].height = size;

      // The hand offset is added from sprite 2 onward, on top of each hand's current position.
      PosAdds(ts.tp.objs, _clock.hand_Position.old.hang, 2);

      AngleSet(ts.tp.objs[2], (_clock.hour * 360f + _clock.minute * 30f).Opposite());
      AngleSet(ts.tp.objs[3], (_clock.minute * 360f).Opposite());

      // Body and pendulum stay white; the hands, from sprite 2 on, are grey._95.
      ts._Sprites_Color(_Palette.white, 0, 1);
      ts._Sprites_Color(_Palette._grey._95, 2);
    }
    else if (Term__Clock__Old__Upright(Id))
    {
      ts.Tile_Reset_Multi(Id, 4, _clock.sprite_Name.old.upright);

      int i = 0;
      
      String_Add(ref ts.tp.sprite_Names[i], str_Standard);
      i++;
      String_Add(ref ts.tp.sprite_Names[i], str_Pendulum);
      i++;

      String_Add(ref ts.tp.sprite_Names[i], _clock.sprite_Name.hand_Clock);
      i++;
      String_Add(ref ts.tp.sprite_Names[i], _clock.sprite_Name.hand_Minute);
      i++;

      // Unlike the hanging model, only the body carries the finish suffix.
      if (Id == _Tile.id.home._object.clock.old.upright.brown_B_Light)
        String_Add(ref ts.tp.sprite_Names[0], str_Brown + str_B + str_Light);
      else if (Id == _Tile.id.home._object.clock.old.upright.brown_B_Dark)
        String_Add(ref ts.tp.sprite_Names[0], str_Brown + str_B + str_Dark);
      else if (Id == _Tile.id.home._object.clock.old.upright.brown_A_Dark)
        String_Add(ref ts.tp.sprite_Names[0], str_Brown + str_A + str_Dark);

      if (Step == 1 || Step == 4)
        String_Add(ref ts.tp.sprite_Names[1], "_1");
      else if (Step.Inside_Equal(2, 3))
        String_Add(ref ts.tp.sprite_Names[1], "_2");
      else if (Step.Inside_Equal(5, 6))
        String_Add(ref ts.tp.sprite_Names[1], "_3");

      ts._Sprites_Refresh();

      // Upright hands first take the tile's position and scale, so the offset added after them is
      // relative to that position.
      for (i = 2; i < 4; i++)
      {
        PosSet(ts.tp.objs[i], (_Tile.tiles[Id].sprite.position.x).TPS(), (_Tile.tiles[Id].sprite.position.y).TPS());
        Set(ref ts.tp.scale_X, 1f + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.width);
        Set(ref ts.tp.scale_Y, 1f + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.height);
        ScaleSetXY(ts.tp.objs[i], ts.tp.scale_X * _Tile.tiles[Id].sprite.scale.x, ts.tp.scale_Y * _Tile.tiles[Id].sprite.scale.y);
      }

      int size = (int)_Tile.pixel_Size.Half();

      ts.tp.sprites[2].width = size;
      ts.tp.sprites[2].height = size;

      ts.tp.sprites[3].width = size;
      ts.tp.sprites[3].height = size;

      PosAdds(ts.tp.objs, _clock.hand_Position.old.upright, 2);

      AngleSet(ts.tp.objs[2], (_clock.hour * 360f + _clock.minute * 30f).Opposite());
      AngleSet(ts.tp.objs[3], (_clock.minute * 360f).Opposite());

      ts._Sprites_Color(_Palette.white, 0, 1);
      ts._Sprites_Color(_Palette._grey._95, 2);
    }
  }

  public _Fan_Stand_Dynamic_Small _fan_Stand_Dynamic_Small = new _Fan_Stand_Dynamic_Small();
  public class _Fan_Stand_Dynamic_Small
  {
    public Sprite_Name sprite_Name = new Sprite_Name();
    /// <summary>
    /// blade names the shared blade sheet; every other name is a per-variant body sheet.
    /// </summary>
    public class Sprite_Name { public readonly string blade = "Tile_Fan_Stand_Dynamic_Small_Blade", grey = "Tile_Fan_Stand_Dynamic_Small_Grey", black = "Tile_Fan_Stand_Dynamic_Small_Black", orange_B = "Tile_Fan_Stand_Dynamic_Small_Orange_B", green_A = "Tile_Fan_Stand_Dynamic_Small_Green_A", blue_A = "Tile_Fan_Stand_Dynamic_Small_Blue_A", purple_B = "Tile_Fan_Stand_Dynamic_Small_Purple_B", pink_B = "Tile_Fan_Stand_Dynamic_Small_Pink_B", flower = "Tile_Fan_Stand_Dynamic_Small_Flower"; }
  }
  public bool Term__Fan__Stand__Dynamic__Small(int Id)
  {
    // Fan ids are matched as one range from grey to flower.
    if (Id.Inside_Equal(_Tile.id.home._object.fan.stand_Dynamic_Small.grey, _Tile.id.home._object.fan.stand_Dynamic_Small.flower)) return true;

    return false;
  }
  void Fan__Stand__Dynamic__Small(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // Toggle state picks the mode; the turn and blade animation steps are read here and used only
    // by the modes that animate.
    int Toggle_State = Tiles[X, Y, Depth].toggle.state;
    int Animation_Step_Turn = ts.animation.types[ts.animation._id.fan.turn].step, Animation_Step_Blade = ts.animation.types[ts.animation._id.fan.blade].step;

    Fan__Stand__Dynamic__Small__Set(Id, Toggle_State, Animation_Step_Turn, Animation_Step_Blade);
  }
  public void Fan__Stand__Dynamic__Small__Slot(int Id)
  {
    // Uses state 0 with both steps at 1, the still picture.
    Fan__Stand__Dynamic__Small__Set(Id, 0, 1, 1);
  }
  void Fan__Stand__Dynamic__Small__Set(int Id, int Toggle_State = 0, int Animation_Step_Turn = 1, int Animation_Step_Blade = 1)
  {
    // Two sprites: 0 is the blade, and 1 is the variant's body sheet, kept at index i.
    ts.Tile_Reset_Multi(Id, 2, string.Empty);

    ts._Set_Sprite_Name(_fan_Stand_Dynamic_Small.sprite_Name.blade);
    int i = 1;
    if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.grey) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.grey);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.black) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.black);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.orange_B) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.orange_B);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.green_A) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.green_A);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.blue_A) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.blue_A);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.purple_B) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.purple_B);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.pink_B) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.pink_B);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.flower) Set(ref ts.tp.sprite_Names[i], _fan_Stand_Dynamic_Small.sprite_Name.flower);

    // State 0 leaves the blade at _1 and refreshes all sprites with 1.
    if (Toggle_State == 0)
    {
      String_Add(ref ts.tp.sprite_Names[0], "_1");

      ts._Sprites_Refresh(1);
    }
    else if (Toggle_State == 1)
    {
      String_Add(ref ts.tp.sprite_Names[0], "_1");

      // State 1 animates the blade from the blade step while the body stays on frame 1.
      Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Animation_Step_Blade);
      Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], 1);
    }
    else if (Toggle_State == 2)
    {
      // State 2 also turns the head: each turn step from 1 to 12 selects a blade view and a body
      // frame from 1 to 5.
      int sprite__Index = 0;

      // Steps 1 to 7 run views _1, _2, _3 and back with body frames 1 to 3. Steps 8 to 12 reuse _2
      // and _3 mirrored on X with body frames 4 and 5. For example, step 10 gives _3, mirrored,
      // with frame 5.
      if (Animation_Step_Turn == 1 || Animation_Step_Turn == 7)
      {
        String_Add(ref ts.tp.sprite_Names[0], "_1");
        Set(ref sprite__Index, 1);
      }
      else if (Animation_Step_Turn == 2 || Animation_Step_Turn == 6)
      {
        String_Add(ref ts.tp.sprite_Names[0], "_2");
        Set(ref sprite__Index, 2);
      }
      else if (Animation_Step_Turn.Inside_Equal(3, 5))
      {
        String_Add(ref ts.tp.sprite_Names[0], "_3");
        Set(ref sprite__Index, 3);
      }
      else if (Animation_Step_Turn == 8 || Animation_Step_Turn == 12)
      {
        String_Add(ref ts.tp.sprite_Names[0], "_2");
        ScaleMultiplyX(ts.tp.objs[0], -1);
        Set(ref sprite__Index, 4);
      }
      else if (Animation_Step_Turn.Inside_Equal(9, 11))
      {
        String_Add(ref ts.tp.sprite_Names[0], "_3");
        ScaleMultiplyX(ts.tp.objs[0], -1);
        Set(ref sprite__Index, 5);
      }

      Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Animation_Step_Blade);
      Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], sprite__Index);
    }

    // Tints by variant through the index-free overload; sprite 1 is then set to white.
    if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.grey) ts._Sprite_Color(_Palette._grey._50);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.black) ts._Sprite_Color(_Palette._grey._70);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.orange_B) ts._Sprite_Color(_Palette._orange.b._3);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.green_A) ts._Sprite_Color(_Palette._green.a._3);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.blue_A) ts._Sprite_Color(_Palette._blue.a._3);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.purple_B) ts._Sprite_Color(_Palette._purple.b._2);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.pink_B) ts._Sprite_Color(_Palette._pink.b._2);
    else if (Id == _Tile.id.home._object.fan.stand_Dynamic_Small.flower) ts._Sprite_Color(_Palette._green.b._3);

    ts._Sprite_Color(_Palette.white, 1);
  }

  public _Air_Condition _air_Condition = new _Air_Condition();

  public class _Air_Condition
  {
    public Sprite_Name sprite_Name = new Sprite_Name();
    public class Sprite_Name { public readonly string single = "Tile_Air_Condition_Single_White", split = "Tile_Air_Condition_Split_White", outside = "Tile_Air_Condition_Outside_White"; }
  }
  /// <summary>
  /// Covers all three units with one range; _Set uses the three single-id predicates instead.
  /// </summary>
  public bool Term__Air_Condition(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.air_Condition.single, _Tile.id.home._object.air_Condition.outside)) return true;

    return false;
  }
  public bool Term__Air_Condition__Single(int Id)
  {
    if (Id == _Tile.id.home._object.air_Condition.single) return true;

    return false;
  }
  public bool Term__Air_Condition__Split(int Id)
  {
    if (Id == _Tile.id.home._object.air_Condition.split) return true;

    return false;
  }
  public bool Term__Air_Condition__Outside(int Id)
  {
    if (Id == _Tile.id.home._object.air_Condition.outside) return true;

    return false;
  }
  void Air_Condition__Single(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts._Set_Sprite_Name(_air_Condition.sprite_Name.single);
    // The frame is toggle state plus one, so state 0 shows frame 1.
    ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
  }
  void Air_Condition__Split(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts._Set_Sprite_Name(_air_Condition.sprite_Name.split);
    ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
  }
  void Air_Condition__Outside(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts._Set_Sprite_Name(_air_Condition.sprite_Name.outside);
    // Off shows the sprite named with the static suffix; any other state follows the gear
    // animation step.
    if (Tiles[X, Y, Depth].toggle.state == 0)
    {
      ts._String_Add(str_Static);
      ts._Sprite_Refresh();
    }
    else
      ts._Sprite_Refresh(ts.animation.types[ts.animation._id.gear].step);
  }
}
