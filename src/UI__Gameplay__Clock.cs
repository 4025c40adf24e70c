/*
 * Shows an analogue clock over the gameplay UI: _Start sets the clock state, hides gameplay,
 * instantiates the prefab and colours it from the tile id, _Update moves the hands, and Close
 * tears it down. The time is read from the device clock into _time, and timer adds motion within
 * each second. Init must run before _Start, because the ids it fills index the prefab's sprite and
 * voice tables.
 */
using System;
using UnityEngine;

public partial class UI__Gameplay__Clock : MyBehaviour {
  public Manager mag;
  public UI__Gameplay gp;
  public GameObject prefab;
  GameObject obj; [NonSerialized] public UI__Gameplay__Clock__Prefab cls;

  /// <summary>
  /// Displayed time; Time_Get keeps hour in 0–11 by taking the device hour modulo 12, so 15:30 is
  /// stored as hour 3, minute 30.
  /// </summary>
  public class _Time {
    public int hour;
    public int minute;
    public int second;
  }
  public _Time _time = new _Time();

  /// <summary>
  /// Progress within the current one-second step; Refresh_Time adds it to each hand so the hands
  /// move between whole seconds.
  /// </summary>
  [NonSerialized] float timer;

  public class _Type {
    public int circle;
    public int square;
  }
  public _Type _type = new _Type();

  public class _Sprite {
    public class Border {
      public int back;
      public int middle;
      public int front;
    }

    public int board;
    public Border border = new Border();
  }
  public _Sprite _sprite = new _Sprite();

  [NonSerialized] int type;

  public class _Button {
    public class _Id {
      public int one;
      public int two;
      public int three;
      public int four;
      public int five;
      public int six;
      public int seven;
      public int eight;
      public int nine;
      public int ten;
      public int eleven;
      public int twelve;
    }

    public _Id _id = new _Id();
  }
  public _Button _button = new _Button();

  public void Init() {
    Init_Type();
    Init_Sprite();
    Init_Button();
  }

  /// <summary>
  /// Setup compares these ids with the rows of cls.board_Sprites, where the prefab puts circle
  /// sprites in row 0 and square sprites in row 1, so the values here must match that row order.
  /// </summary>
  void Init_Type() {
    int max = -1;
    Order(ref max, ref _type.circle);
    Order(ref max, ref _type.square);
  }

  /// <summary>
  /// These ids are compared with the column index of cls.board_Sprites: the column equal to board
  /// gets the board colour, and every other column gets the border colour.
  /// </summary>
  void Init_Sprite() {
    int max = -1;
    Order(ref max, ref _sprite.border.back);
    Order(ref max, ref _sprite.border.middle);
    Order(ref max, ref _sprite.border.front);
    Order(ref max, ref _sprite.board);
  }

  void Init_Button() {
    int max = -1;
    Order(ref max, ref _button._id.one);
    Order(ref max, ref _button._id.two);
    Order(ref max, ref _button._id.three);
    Order(ref max, ref _button._id.four);
    Order(ref max, ref _button._id.five);
    Order(ref max, ref _button._id.six);
    Order(ref max, ref _button._id.seven);
    Order(ref max, ref _button._id.eight);
    Order(ref max, ref _button._id.nine);
    Order(ref max, ref _button._id.ten);
    Order(ref max, ref _button._id.eleven);
    Order(ref max, ref _button._id.twelve);
  }

  /// <summary>
  /// Skipped when the clock state is already set, so repeated taps make no second prefab;
  /// Instantiate must come before Setup, which writes into cls.
  /// </summary>
  public void _Start(int Tile_id) {
    if (!mag.main.Term__State(_State.gameplay.clock)) {
      mag.main.State__Set(_State.gameplay.clock);
      mag.ui.gameplay.Enable(false);
      mag.ui.Color__Menu();

      Instantiate();
      Setup(Tile_id);

      mag.sound.Tap();
      if (mag.multi.Term_Single_Mode()) FPS_Slow();
    }
  }

  /// <summary>
  /// Shows the board of the clock's shape, coloured as Tile_Sprite__Home__Object colours the tile
  /// (board white or yellow, border in the tile's colour), and starts the hands at the device time.
  /// </summary>
  void Setup(int Tile_Id) {
    Tile_Sprite__Home__Object t = mag.tile_Sprite._home_Object;
    Set(ref type, t.Term__Clock__Standard__Square(Tile_Id) ? _type.square : _type.circle);

    Color board = t.Term__Clock__Standard__Board__Yellow(Tile_Id) ? _Palette._yellow._3 : _Palette.white;
    Color border = _Palette._grey._95;
    if (t.Term__Clock__Standard__Border__Red(Tile_Id)) border = _Palette.red;
    else if (t.Term__Clock__Standard__Border__Orange_A(Tile_Id)) border = _Palette._orange.a._3;
    else if (t.Term__Clock__Standard__Border__Orange_B(Tile_Id)) border = _Palette._orange.b._3;
    else if (t.Term__Clock__Standard__Border__Green_A(Tile_Id)) border = _Palette._green.a._3;
    else if (t.Term__Clock__Standard__Border__Green_B(Tile_Id)) border = _Palette._green.b._3;
    else if (t.Term__Clock__Standard__Border__Blue(Tile_Id)) border = _Palette._blue.b._3;
    else if (t.Term__Clock__Standard__Border__Purple(Tile_Id)) border = _Palette._purple.b._2;
    else if (t.Term__Clock__Standard__Border__Pink(Tile_Id)) border = _Palette._pink.b._2;
    else if (t.Term__Clock__Standard__Border__Brown_B(Tile_Id)) border = _Palette._brown.b._2;
    else if (t.Term__Clock__Standard__Border__Grey(Tile_Id)) border = _Palette._grey._50;
    else if (t.Term__Clock__Standard__Border__White(Tile_Id)) border = _Palette.white;

    // Rows are shapes and columns are layers: only the row matching type stays active, and each
    // column is tinted with the board or border colour, so a square tile hides every circle
    // sprite.
    for (int i = 0; i < cls.board_Sprites.GetLength(0); i++) {
      for (int j = 0; j < cls.board_Sprites.GetLength(1); j++) {
        Active(cls.board_Sprites[i, j].gameObject, i == type);
        Sprite_Color(ref cls.board_Sprites[i, j], j == _sprite.board ? board : border);
      }
    }

    // Reading the device time and clearing timer before the first refresh puts the hands in place
    // at once, without waiting for the first _Update.
    Time_Get();
    Zero(ref timer);
    Refresh_Time();
  }

  void Instantiate() {
    if (Term__ObjInstantiate(ref obj, prefab, mag.ui.gameplay.root, "Clock")) {
      cls = obj.GetComponent<UI__Gameplay__Clock__Prefab>();
      cls.Init();
    }
  }

  public void _Destory() {
    if (obj != null) {
      Destroy(cls);
      Destroy(obj);
    }
  }

  public void Close() {
    _Destory();
    mag.ui.message.Disable(_State.gameplay.active);
    mag.ui.gameplay.Enable(true);
    FPS_Fast();
  }

  /// <summary>
  /// Each finished one-second step plays a tick. When Loop returns true for the seconds, the minute
  /// and hour carries are applied, and Time_Get then overwrites all three counters from the device
  /// clock, which re-syncs the display.
  /// </summary>
  public void _Update() {
    if (Term_Timer_Step(ref _time.second, ref timer, 1, true)) {
      Sound_Clock();
      if (Loop(ref _time.second, 0, 59)) {
        _time.minute++;
        if (Loop(ref _time.minute, 0, 59)) {
          Zero(ref _time.minute);
          _time.hour++;
          if (Loop(ref _time.hour, 0, 11)) {
            Zero(ref _time.hour);
          }
        }

        Time_Get();
      }
    }

    Refresh_Time();
  }

  void Time_Get() {
    Set(ref _time.hour, DateTime.Now.Hour % 12);
    Set(ref _time.minute, DateTime.Now.Minute);
    Set(ref _time.second, DateTime.Now.Second);
  }

  /// <summary>
  /// Angles are in degrees: seconds move 6 per second; minutes move 6 per minute plus 0.1 per
  /// second; hours move 30 per hour plus 0.5 per minute and 2/240 per second; each hand also gets
  /// its share of timer. For 3:30:15 with timer 0, this gives second 90, minute 181.5 and hour
  /// 105.125 before Opposite is applied.
  /// </summary>
  void Refresh_Time() {
    float angle = 0;

    // Second
    angle = _time.second * 6;
    angle += 6 * (timer / 1);
    AngleSet(cls.hand_Second_Obj, angle.Opposite());

    // Minute
    angle = _time.minute * 6;
    angle += 6 * (_time.second / 60f);
    angle += 0.1f * (timer / 1);
    AngleSet(cls.hand_Minute_Obj, angle.Opposite());

    // Hour
    angle = _time.hour * 30;
    angle += 30 * (_time.minute / 60f);
    angle += 0.5f * (_time.second / 60f);
    angle += 2 / 240f * (timer / 1);
    AngleSet(cls.hand_Hour_Obj, angle.Opposite());
  }

  /// <summary>
  /// Alternates two tick sounds on even and odd seconds, and plays nothing at zero volume.
  /// </summary>
  void Sound_Clock() {
    if (Global.setting.sound.volume.sound > 0) {
      if (_time.second % 2 == 0) Sound_Play(cls.se_Clock_1);
      else Sound_Play(cls.se_Clock_2);
    }
  }

  public void Input_Button_One() {
    Sound_O_Clock(_button._id.one);
  }
  public void Input_Button_Two() {
    Sound_O_Clock(_button._id.two);
  }
  public void Input_Button_Three() {
    Sound_O_Clock(_button._id.three);
  }
  public void Input_Button_Four() {
    Sound_O_Clock(_button._id.four);
  }
  public void Input_Button_Five() {
    Sound_O_Clock(_button._id.five);
  }
  public void Input_Button_Six() {
    Sound_O_Clock(_button._id.six);
  }
  public void Input_Button_Seven() {
    Sound_O_Clock(_button._id.seven);
  }
  public void Input_Button_Eight() {
    Sound_O_Clock(_button._id.eight);
  }
  public void Input_Button_Nine() {
    Sound_O_Clock(_button._id.nine);
  }
  public void Input_Button_Ten() {
    Sound_O_Clock(_button._id.ten);
  }
  public void Input_Button_Eleven() {
    Sound_O_Clock(_button._id.eleven);
  }
  public void Input_Button_Twelve() {
    Sound_O_Clock(_button._id.twelve);
  }

  /// <summary>
  /// Id picks the column of cls.voice_O_Clocks and the voice setting picks the row, with English as
  /// the fallback when neither Chinese nor Japanese is selected.
  /// </summary>
  void Sound_O_Clock(int Id) {
    if (Global.setting.sound.volume.sound > 0) {
      if (Term_Voice_Chinese()) Sound_Play(cls.voice_O_Clocks[_Sound._voice.chinese, Id]);
      else if (Term_Voice_Japanese()) Sound_Play(cls.voice_O_Clocks[_Sound._voice.japanese, Id]);
      else Sound_Play(cls.voice_O_Clocks[_Sound._voice.english, Id]);
    }
  }
}
