/*
 * Holds the clock prefab's scene references, and in Init rearranges the inspector arrays into the
 * two-dimensional tables the clock controller indexes: board_Sprites by shape and layer, and
 * voice_O_Clocks by language and hour.
 */
using UnityEngine;

public class UI__Gameplay__Clock__Prefab : MyBehaviour {
  public GameObject anchor_Top_Obj;
  public GameObject button_Close_Obj;

  public GameObject[] objs;

  public UISprite[,] board_Sprites;
  public UISprite[] board_Circle_Sprites;
  public UISprite[] board_Square_Sprites;

  public GameObject hand_Second_Obj;
  public GameObject hand_Minute_Obj;
  public GameObject hand_Hour_Obj;

  public GameObject[] button_O_Clock_One_Objs;
  public GameObject[] button_O_Clock_Two_Objs;
  public GameObject[] button_O_Clock_Three_Objs;
  public GameObject[] button_O_Clock_Four_Objs;
  public GameObject[] button_O_Clock_Five_Objs;
  public GameObject[] button_O_Clock_Six_Objs;
  public GameObject[] button_O_Clock_Seven_Objs;
  public GameObject[] button_O_Clock_Eight_Objs;
  public GameObject[] button_O_Clock_Nine_Objs;
  public GameObject[] button_O_Clock_Ten_Objs;
  public GameObject[] button_O_Clock_Eleven_Objs;
  public GameObject[] button_O_Clock_Twelve_Objs;

  public AudioSource se_Clock_1;
  public AudioSource se_Clock_2;

  public AudioSource[,] voice_O_Clocks;

  public AudioSource[] voice_O_Clocks_Chinese;
  public AudioSource[] voice_O_Clocks_English;
  public AudioSource[] voice_O_Clocks_Japanese;

  public class _Layout {
    public class Position_X {
      public readonly float button_Close = 91.5f;
    }

    public Position_X position_X = new Position_X();
  }
  public _Layout _layout = new _Layout();

  public void Init() {
    PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);

    // Row 0 is circle and row 1 is square. The column count comes from the circle array, so the
    // square array needs at least as many entries, and the one-dimensional arrays are cleared
    // afterwards so that only board_Sprites refers to these sprites here.
    board_Sprites = new UISprite[2, board_Circle_Sprites.Length];
    for (int i = 0; i < board_Circle_Sprites.Length; i++) {
      board_Sprites[0, i] = board_Circle_Sprites[i];
      board_Sprites[1, i] = board_Square_Sprites[i];
    }
    board_Circle_Sprites = null;
    board_Square_Sprites = null;

    // The column count comes from the English array, so the Chinese and Japanese arrays need at
    // least as many clips; each source's volume is set from its language's voice volume.
    voice_O_Clocks = new AudioSource[_Sound._voice.number, voice_O_Clocks_English.Length];
    for (int i = 0; i < voice_O_Clocks.GetLength(1); i++) {
      voice_O_Clocks[_Sound._voice.chinese, i] = voice_O_Clocks_Chinese[i];
      voice_O_Clocks[_Sound._voice.english, i] = voice_O_Clocks_English[i];
      voice_O_Clocks[_Sound._voice.japanese, i] = voice_O_Clocks_Japanese[i];

      voice_O_Clocks[_Sound._voice.chinese, i].volume = _Sound._volume.voice.chinese;
      voice_O_Clocks[_Sound._voice.english, i].volume = _Sound._volume.voice.english;
      voice_O_Clocks[_Sound._voice.japanese, i].volume = _Sound._volume.voice.japanese;
    }

    Init_Layout();
  }

  /// <summary>
  /// Mirrors the close button horizontally: with a direction of -1, the x position becomes -91.5.
  /// </summary>
  void Init_Layout() {
    int dir = Global.layout.direction;
    PosSetX(button_Close_Obj, _layout.position_X.button_Close * dir);
  }
}
