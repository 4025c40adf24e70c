/*
 * Reads sprite layout data from CSV tables into image sprite records. Init first assigns numbers
 * to depth, head and body slots, sprite column positions and progress steps. Column_Head and the
 * Column_Sprite helpers then build index arrays saying which CSV column holds each sprite field.
 * The Progress methods step through db_Number tables one by one. Sprite_Set and Sprite_Sets fill
 * sprites from a row using those column indices.
 */
using System;
using UnityEngine;
using System.Globalization;

public class Init__Db__Image : MyBehaviour {
  public Init__Database db;
  public Init__Db__Image__State state;


  public Init__Db__Image__Head_Sprite _head_Sprite;
  public Init__Db__Image__Neck_Sprite _neck_Sprite;

  public Init__Db__Image__Body_Pivot _body_Pivot;
  public Init__Db__Image__Body_Upper_Sprite _body_Upper_Sprite;
  public Init__Db__Image__Body_Lower_Sprite _body_Lower_Sprite;
  public Init__Db__Image__Body_Back_Sprite _body_Back_Sprite;

  public Init__Db__Image__Arm_Pivot _arm_Pivot;
  public Init__Db__Image__Arm_Sprite _arm_Sprite;
  public Init__Db__Image__Hand_Sprite _hand_Sprite;

  public Init__Db__Image__Leg_Pivot _leg_Pivot;
  public Init__Db__Image__Leg_Sprite _leg_Sprite;
  public Init__Db__Image__Foot_Pivot _foot_Pivot;
  public Init__Db__Image__Foot_Sprite _foot_Sprite;

  public Init__Db__Image__Plus_Sprite _plus_Sprite;


  public _Column_Sprite _column_Sprite = new _Column_Sprite();
  public _Progress_Step _progress_Step = new _Progress_Step();


  [NonSerialized] public int progress_Step;


  [NonSerialized] public int db_Number;
  [NonSerialized] public int id;
  [NonSerialized] public int column_Head_State_Number = 6;


  /// <summary>
  /// state.Init runs first, before any of the index tables below are numbered.
  /// </summary>
  public void Init () {
    state.Init();
    Init__Depth();
    Init__Head();
    Init__Body();
    Init__Column__Sprite();
    Init__Progress__Step();
  }
  void Init__Depth () {
    // The counter starts at -1 and is passed by ref through each Order call, so the order of the
    // calls decides which number each field gets.
    int i = -1;
    Order ( ref i,
      ref _Image._depth.back);
    Order ( ref i,
      ref _Image._depth.front);
    Order ( ref i,
      ref _Image._depth.number);
  }
  void Init__Head () {
    int i = -1;
    Order ( ref i,
      ref _Image._head.back);
    Order ( ref i,
      ref _Image._head.middle);
    Order ( ref i,
      ref _Image._head.front);
  }
  void Init__Body () {
    int i = -1;
    Order ( ref i,
      ref _Image._body.middle);
    Order ( ref i,
      ref _Image._body.upper);
  }
  void Init__Column__Sprite () {
    int i = -1;
    Order ( ref i,
      ref _column_Sprite.enable);
    Order ( ref i,
      ref _column_Sprite.name);
    Order ( ref i,
      ref _column_Sprite.size.w);
    Order ( ref i,
      ref _column_Sprite.size.h);
    Order ( ref i,
      ref _column_Sprite.position.x);
    Order ( ref i,
      ref _column_Sprite.position.y);
    Order ( ref i,
      ref _column_Sprite.scale.x);
    Order ( ref i,
      ref _column_Sprite.scale.y);
    Order ( ref i,
      ref _column_Sprite.angle);
    Order ( ref i,
      ref _column_Sprite.number);
  }
  void Init__Progress__Step () {
    int i = -1;
    Order ( ref i,
      ref _progress_Step.read);
    Order ( ref i,
      ref _progress_Step.set);
  }


  public void Column_Head (ref int I, ref _Column_Head Column_Head) {
    Order ( ref I,
      ref Column_Head.name);
    // The states array is rebuilt with column_Head_State_Number entries, which replaces the
    // default array of 6. Orders then continues from the shared counter I.
    Column_Head.states = new int[column_Head_State_Number];
    Orders ( ref I,
      ref Column_Head.states);
  }
  public void Column_Sprites (ref int I, ref int[] Column) {
    Column = new int[_column_Sprite.number];
    Orders ( ref I,
      ref Column);
  }
  public void Column_Spritess (ref int I, ref int[][] Columns, int Number = 0) {
    // The row count defaults to the depth count. A positive Number overrides it, while zero or a
    // negative value keeps the default.
    int number = _Image._depth.number;
    if ( Number > 0) {
      Set ( ref number,
        Number);
    }
    Columns = new int[number][];
    // Every row shares the counter I, so column indices keep increasing from row to row instead of
    // starting over.
    for ( int i = 0, iS = Columns.Length; i < iS; i++) {
      Column_Sprites ( ref I,
        ref Columns[i]);
    }
  }


  public void Progress_Start () {
    // Starts again from the first table and returns to the read step.
    Zero ( ref id);
    Progress_New_Database ();
  }
  void Progress_New_Database () {
    Set ( ref progress_Step,
      _progress_Step.read);
  }
  public void Progress_Database_Read (string Path, int Head_Line) {
    _Database.Read ( ref db.db,
      Path,
      Head_Line,
      _Database._split.csv);
    // The progress length is the number of rows that were read.
    db.Progress__Start(
      db.db.Length);
    progress_Step++;
  }
  public bool Progress_Check_Length () {
    // Returns true once the current table's rows are used up. It then moves id to the next table
    // and goes back to the read step. When id reaches db_Number, the outer db.step also advances.
    db.progress++;
    if ( db.progress >= db._progress.length) {
      id++;
      Progress_New_Database ();
      if ( id >= db_Number) {
        db.step++;
      }
      return true;
    }
    return false;
  }


  public void Sprite_Set (ref _Image.__Sprite Sprite, int Line, int[] Column) {
    db.Bool_Set (
      ref Sprite.enable,
      db.db[Line][Column[_column_Sprite.enable]]);
    // A disabled sprite keeps all of its other fields unchanged.
    if ( Sprite.enable) {
      Set (
        ref Sprite.name,
        db.db[Line][Column[_column_Sprite.name]]);
      db.Vector2_Set (
        ref Sprite.size,
        Line, Column[_column_Sprite.size.w], Column[_column_Sprite.size.h]);
      db.Vector2_Set (
        ref Sprite.position,
        Line, Column[_column_Sprite.position.x], Column[_column_Sprite.position.y]);
      db.Vector2_Set (
        ref Sprite.scale,
        Line, Column[_column_Sprite.scale.x], Column[_column_Sprite.scale.y]);
      // The angle is parsed with invariant culture, so "1,234.5" reads as 1234.5. A blank or bad
      // cell gives 0.
      float.TryParse (
        db.db[Line][Column[_column_Sprite.angle]],
        NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Sprite.angle);
    }
  }
  public void Sprite_Sets (ref _Image.__Sprite[] Sprites, int Line, int[][] Columns) {
    // Every sprite gets a fresh instance and is read from the same Line, using its own column
    // array.
    Sprites = new _Image.__Sprite[Columns.Length];
    for ( int i = 0, iS = Sprites.Length; i < iS; i++) {
      Sprites[i] = new _Image.__Sprite();
      Sprite_Set ( ref Sprites[i],
        Line,
        Columns[i]);
    }
  }






  public class _Column_Head {
    public int name;
    public int[] states = new int[6];
  }
  public class _Column_Sprite {
    public int enable;
    public int name;
    public Size size = new Size();
    public class Size {
      public int w;
      public int h;
    }
    public Position position = new Position();
    public class Position {
      public int x;
      public int y;
    }
    public Scale scale = new Scale();
    public class Scale {
      public int x;
      public int y;
    }
    public int angle;
    public int number;
  }
  public class _Progress_Step {
    public int read;
    public int set;
  }
}
