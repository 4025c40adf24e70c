/*
 * Shows a compass screen for a tile: _Start sets the compass state, hides gameplay, instantiates
 * the prefab, colours it from the tile id and, on mobile platforms, enables Unity's compass
 * sensor. _Update, called from outside, turns the needle to the magnetic heading on mobile, while
 * elsewhere the needle keeps the prefab's own rotation. Close destroys the prefab, turns the
 * sensor off and restores the gameplay UI. Tapping a direction plays its spoken name in the
 * selected voice language.
 */
using System;
using UnityEngine;

public class UI__Gameplay__Compass : MyBehaviour {
  public Manager mag;
  public UI__Gameplay gp;
  public GameObject prefab;
  GameObject obj; [NonSerialized] public UI__Gameplay__Compass__Prefab cls;

  /// <summary>
  /// Sensor wrapper, enabled only while the screen is open on mobile; magneticHeading is read in
  /// degrees from magnetic north.
  /// </summary>
  Compass compass = new Compass();

  /// <summary>
  /// Last needle angle read from the sensor. It is kept between opens so that Setup can place the
  /// needle before the first _Update.
  /// </summary>
  public class _Hand {
    public float angle;
  }
  public _Hand _hand = new _Hand();

  /// <summary>
  /// Per-direction ids set up by Init_Sound. Input__Sound__Direction uses an id as a column of the
  /// prefab's voices table, so their sequence has to match the order of the clips in the prefab
  /// arrays.
  /// </summary>
  public class __Sound {
    public class _Id {
      public int north;
      public int north_East;
      public int east;
      public int south_East;
      public int south;
      public int south_West;
      public int west;
      public int north_West;
    }

    public _Id _id = new _Id();
  }
  public __Sound __sound = new __Sound();

  /// <summary>
  /// Letters written onto the eight surface labels in Setup each time the compass opens.
  /// </summary>
  public class _Text {
    public string north = "N";
    public string north_East = "NE";
    public string east = "E";
    public string south_East = "SE";
    public string south = "S";
    public string south_West = "SW";
    public string west = "W";
    public string north_West = "NW";
  }
  public _Text _text = new _Text();

  public void Init() {
    Init_Sound();
  }

  void Init_Sound() {
    int max = -1;
    Order(ref max, ref __sound._id.north);
    Order(ref max, ref __sound._id.north_East);
    Order(ref max, ref __sound._id.east);
    Order(ref max, ref __sound._id.south_East);
    Order(ref max, ref __sound._id.south);
    Order(ref max, ref __sound._id.south_West);
    Order(ref max, ref __sound._id.west);
    Order(ref max, ref __sound._id.north_West);
  }

  /// <summary>
  /// Guarded by the compass state so repeated taps do not stack prefabs; Instantiate must come
  /// before Setup, which writes into cls.
  /// </summary>
  public void _Start(int Tile_id) {
    if (!mag.main.Term__State(_State.gameplay.compass)) {
      mag.main.State__Set(_State.gameplay.compass);
      gp.Enable(false);
      mag.ui.Color__Menu();

      Instantiate();
      Setup(Tile_id);

      mag.sound.Tap();
      if (Term_Platform_Mobile()) compass.enabled = true;
      if (mag.multi.Term_Single_Mode()) FPS_Slow();
    }
  }

  void Instantiate() {
    if (Term__ObjInstantiate(ref obj, prefab, gp.root, "Compass")) {
      cls = obj.GetComponent<UI__Gameplay__Compass__Prefab>();
      cls.Init();
    }
  }

  /// <summary>
  /// The sensor is switched off even when no prefab exists, so Close always leaves it disabled on
  /// mobile.
  /// </summary>
  public void _Destory() {
    if (obj != null) {
      Destroy(cls);
      Destroy(obj);
    }

    if (Term_Platform_Mobile()) compass.enabled = false;
  }

  /// <summary>
  /// Undoes _Start: removes the prefab and the sensor and re-enables gameplay. FPS_Fast is called
  /// even when _Start skipped FPS_Slow.
  /// </summary>
  public void Close() {
    _Destory();
    mag.ui.message.Disable(_State.gameplay.active);
    gp.Enable(true);
    FPS_Fast();
  }

  /// <summary>
  /// Five independent chains set the border, surface, hand, centre circle and text colours; a tile
  /// id that matches no branch of a chain leaves those parts in the prefab's own colours. The hand
  /// and circle chains are decided by the tile sprite data rather than by comparing against these
  /// id constants.
  /// </summary>
  void Setup(int Tile_id) {
    // Top / Border
    if (Tile_id == _Tile.id.school.compass.white) {
      Setup__Border(_Palette._grey._45, _Palette._grey._30, _Palette._grey._10, _Palette.white,
        _Palette._grey._45, _Palette.white);
    } else if (Tile_id == _Tile.id.school.compass.grey) {
      Setup__Border(_Palette._grey._65, _Palette._grey._60, _Palette._grey._40, _Palette._grey._15,
        _Palette._grey._65, _Palette._grey._15);
    } else if (Tile_id == _Tile.id.school.compass.black) {
      Setup__Border(_Palette._grey._95, _Palette._grey._90, _Palette._grey._90, _Palette._grey._80,
        _Palette._grey._95, _Palette._grey._75);
    } else if (Tile_id == _Tile.id.school.compass.brown_B) {
      Setup__Border(_Palette._brown.b._4_25, _Palette._brown.b._3, _Palette._brown.b._2_25, _Palette._orange.b._2_25,
        _Palette._brown.b._3_75, _Palette._brown.b._1);
    } else if (Tile_id == _Tile.id.school.compass.yellow) {
      Setup__Border(_Palette._orange.b._4, _Palette._orange.b._3_5, _Palette._orange.b._2_25, _Palette._yellow._3,
        _Palette._orange.b._4, _Palette._yellow._2_5);
    } else if (Tile_id == _Tile.id.school.compass.red) {
      Setup__Border(_Palette._red._4_25, _Palette._red._3_5, _Palette._red._2_75, _Palette._red._2,
        _Palette._red._4_25, _Palette._red._2);
    } else if (Tile_id == _Tile.id.school.compass.blue_A) {
      Setup__Border(_Palette._blue.a._4_5, _Palette._blue.a._3_75, _Palette._blue.a._2_75, _Palette._blue.a._1,
        _Palette._blue.a._4_5, _Palette._blue.a._1);
    } else if (Tile_id == _Tile.id.school.compass.pink) {
      Setup__Border(_Palette._pink.a._2_5, _Palette._pink.a._2_25, _Palette._pink.a._2, _Palette._pink.a._0_75,
        _Palette._pink.a._2_5, _Palette._pink.a._0_75);
    }

    // Surface / Angle
    if (Tile_id == _Tile.id.school.compass.white) {
      Setup__Surface(_Palette._blue.a._2, _Palette.white);
    } else if (Tile_id == _Tile.id.school.compass.grey) {
      Setup__Surface(_Palette.white, _Palette._grey._95);
    } else if (Tile_id == _Tile.id.school.compass.black) {
      Setup__Surface(_Palette._grey._95, _Palette.white);
    } else if (Tile_id == _Tile.id.school.compass.brown_B) {
      Setup__Surface(_Palette._brown.a._1, _Palette._brown.a._2_25);
    } else if (Tile_id == _Tile.id.school.compass.yellow) {
      Setup__Surface(_Palette._yellow._1, _Palette._grey._95);
    } else if (Tile_id == _Tile.id.school.compass.red) {
      Setup__Surface(_Palette._red._0_5, _Palette._grey._95);
    } else if (Tile_id == _Tile.id.school.compass.blue_A) {
      Setup__Surface(_Palette.white, _Palette._blue.a._1_5);
    } else if (Tile_id == _Tile.id.school.compass.pink) {
      Setup__Surface(_Palette.white, _Palette._pink.a._1_5);
    }

    // Hand
    if (mag.tile_Sprite._school.Term_Compass__Hand__Red_White(Tile_id)) {
      Setup__Hand(_Palette._red._3_5, _Palette.red, _Palette._grey._30, _Palette.white);
    } else if (mag.tile_Sprite._school.Term_Compass__Hand__Red_Blue(Tile_id)) {
      Setup__Hand(_Palette._red._3_5, _Palette.red, _Palette._blue.a._3_5, _Palette._blue.a._2);
    } else if (mag.tile_Sprite._school.Term_Compass__Hand__Red_Black(Tile_id)) {
      Setup__Hand(_Palette._red._3_5, _Palette.red, _Palette._grey._95, _Palette._grey._85);
    } else if (mag.tile_Sprite._school.Term_Compass__Hand__Red_Yellow(Tile_id)) {
      Setup__Hand(_Palette._red._3_5, _Palette.red, _Palette._orange.b._2_5, _Palette._yellow._3);
    } else if (mag.tile_Sprite._school.Term_Compass__Hand__Pink(Tile_id)) {
      Setup__Hand(_Palette._red._3_5, _Palette.red, _Palette._pink.a._2_25, _Palette._pink.a._1);
    }

    // Middle / Circle
    if (mag.tile_Sprite._school.Term_Compass__Middle_Circle__White(Tile_id)) {
      Setup__Circle(_Palette._grey._50, _Palette._grey._30, _Palette.white);
    } else if (mag.tile_Sprite._school.Term_Compass__Middle_Circle__Yellow(Tile_id)) {
      Setup__Circle(_Palette._orange.b._3_5, _Palette._orange.b._2_25, _Palette._yellow._3);
    }

    // Text
    if (Tile_id == _Tile.id.school.compass.white) {
      Setup__Text__Color(_Palette._red._2_5, _Palette.white);
    } else if (Tile_id == _Tile.id.school.compass.grey) {
      Setup__Text__Color(_Palette.red, _Palette._grey._95);
    } else if (Tile_id == _Tile.id.school.compass.black) {
      Setup__Text__Color(_Palette._green.light, _Palette._green.light);
    } else if (Tile_id == _Tile.id.school.compass.brown_B) {
      Setup__Text__Color(_Palette.red, _Palette._brown.a._2_75);
    } else if (Tile_id == _Tile.id.school.compass.yellow) {
      Setup__Text__Color(_Palette.red, _Palette._grey._95);
    } else if (Tile_id == _Tile.id.school.compass.red) {
      Setup__Text__Color(_Palette._grey._95, _Palette._grey._95);
    } else if (Tile_id == _Tile.id.school.compass.blue_A) {
      Setup__Text__Color(_Palette.red, _Palette._blue.a._2_5);
    } else if (Tile_id == _Tile.id.school.compass.pink) {
      Setup__Text__Color(_Palette._pink.a._2_75, _Palette._pink.a._2);
    }

    Label_Text(ref cls.surface_Text_North_Label, _text.north);
    Label_Text(ref cls.surface_Text_North_East_Label, _text.north_East);
    Label_Text(ref cls.surface_Text_East_Label, _text.east);
    Label_Text(ref cls.surface_Text_South_East_Label, _text.south_East);
    Label_Text(ref cls.surface_Text_South_Label, _text.south);
    Label_Text(ref cls.surface_Text_South_West_Label, _text.south_West);
    Label_Text(ref cls.surface_Text_West_Label, _text.west);
    Label_Text(ref cls.surface_Text_North_West_Label, _text.north_West);

    // The stored heading is applied here only on mobile, so the needle is in place before the
    // first _Update.
    if (Term_Platform_Mobile()) AngleSet(cls.hand_Obj, _hand.angle);
  }

  /// <summary>
  /// Color_3 colours both the front-back layer of the top and the middle layer of the border, so
  /// six colours cover seven sprites.
  /// </summary>
  void Setup__Border(Color Color_1, Color Color_2, Color Color_3, Color Color_4, Color Color_5, Color Color_6) {
    Sprite_Color(ref cls.top_Back_Back_Sprite, Color_1);
    Sprite_Color(ref cls.top_Back_Front_Sprite, Color_2);
    Sprite_Color(ref cls.top_Front_Back_Sprite, Color_3);
    Sprite_Color(ref cls.top_Front_Front_Sprite, Color_4);

    Sprite_Color(ref cls.border_Back_Sprite, Color_5);
    Sprite_Color(ref cls.border_Middle_Sprite, Color_3);
    Sprite_Color(ref cls.border_Front_Sprite, Color_6);
  }

  /// <summary>
  /// Color_2 also tints the angle marks and both the text and effect colour of their labels, so the
  /// marks and the secondary surface labels always share one colour.
  /// </summary>
  void Setup__Surface(Color Color_1, Color Color_2) {
    Sprites_Color(ref cls.surface_Color_1_Sprites, Color_1);
    Sprites_Color(ref cls.surface_Color_2_Sprites, Color_2);
    Labels_Color(ref cls.surface_Color_2_Labels, Color_2);
    Labels_Effect_Color(ref cls.surface_Color_2_Labels, Color_2);

    Sprites_Color(ref cls.angle_Sprites, Color_2);
    Labels_Color(ref cls.angle_Labels, Color_2);
    Labels_Effect_Color(ref cls.angle_Labels, Color_2);
  }

  /// <summary>
  /// The north half of the needle takes the first pair of colours and the south half the second,
  /// each as a back and front layer; every branch in Setup passes the same red pair for north.
  /// </summary>
  void Setup__Hand(Color Color_1, Color Color_2, Color Color_3, Color Color_4) {
    Sprite_Color(ref cls.hand_North_Back_Sprite, Color_1);
    Sprite_Color(ref cls.hand_North_Front_Sprite, Color_2);

    Sprite_Color(ref cls.hand_South_Back_Sprite, Color_3);
    Sprite_Color(ref cls.hand_South_Front_Sprite, Color_4);
  }

  void Setup__Circle(Color Color_1, Color Color_2, Color Color_3) {
    Sprite_Color(ref cls.circle_Back_Sprite, Color_1);
    Sprite_Color(ref cls.circle_Middle_Sprite, Color_2);
    Sprite_Color(ref cls.circle_Front_Sprite, Color_3);
  }

  /// <summary>
  /// North gets Color_1 on its own; east, south and west share Color_2, and the four diagonal
  /// labels are not recoloured here.
  /// </summary>
  void Setup__Text__Color(Color Color_1, Color Color_2) {
    Label_Color(ref cls.surface_Text_North_Label, Color_1);
    Label_Effect_Color(ref cls.surface_Text_North_Label, Color_1);

    Label_Color(ref cls.surface_Text_East_Label, Color_2);
    Label_Effect_Color(ref cls.surface_Text_East_Label, Color_2);
    Label_Color(ref cls.surface_Text_South_Label, Color_2);
    Label_Effect_Color(ref cls.surface_Text_South_Label, Color_2);
    Label_Color(ref cls.surface_Text_West_Label, Color_2);
    Label_Effect_Color(ref cls.surface_Text_West_Label, Color_2);
  }

  /// <summary>
  /// Reads the heading on every call on mobile and rotates the needle by it; on other platforms
  /// nothing changes.
  /// </summary>
  public void _Update() {
    if (Term_Platform_Mobile()) {
      Set(ref _hand.angle, compass.magneticHeading);
      AngleSet(cls.hand_Obj, _hand.angle);
    }
  }

  /// <summary>
  /// Silent at zero sound volume; otherwise the voice setting picks the row of cls.voices, with
  /// English as the fallback, and Id picks the column.
  /// </summary>
  public void Input__Sound__Direction(int Id) {
    if (Global.setting.sound.volume.sound > 0) {
      if (Term_Voice_Chinese()) Sound_Play(cls.voices[_Sound._voice.chinese, Id]);
      else if (Term_Voice_Japanese()) Sound_Play(cls.voices[_Sound._voice.japanese, Id]);
      else Sound_Play(cls.voices[_Sound._voice.english, Id]);
    }
  }
}
