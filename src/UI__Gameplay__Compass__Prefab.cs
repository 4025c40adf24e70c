/*
 * Holds the compass prefab's sprite, label and audio references. In Init it anchors the top,
 * builds the voices table by language and direction, and mirrors the close button for the layout
 * direction.
 */
using UnityEngine;

public class UI__Gameplay__Compass__Prefab : MyBehaviour {
  public GameObject anchor_Top_Obj;
  public GameObject button_Close_Obj;

  public UISprite top_Back_Back_Sprite;
  public UISprite top_Back_Front_Sprite;
  public UISprite top_Front_Back_Sprite;
  public UISprite top_Front_Front_Sprite;

  public UISprite border_Back_Sprite;
  public UISprite border_Middle_Sprite;
  public UISprite border_Front_Sprite;

  public UISprite[] surface_Color_1_Sprites;
  public UISprite[] surface_Color_2_Sprites;
  /// <summary>
  /// These labels get Color_2 for both their text and effect colour from the controller's
  /// Setup__Surface.
  /// </summary>
  public UILabel[] surface_Color_2_Labels;

  public UILabel surface_Text_North_Label;
  public UILabel surface_Text_North_East_Label;
  public UILabel surface_Text_East_Label;
  public UILabel surface_Text_South_East_Label;
  public UILabel surface_Text_South_Label;
  public UILabel surface_Text_South_West_Label;
  public UILabel surface_Text_West_Label;
  public UILabel surface_Text_North_West_Label;

  public UISprite[] angle_Sprites;
  public UILabel[] angle_Labels;

  public GameObject hand_Obj;

  public UISprite hand_North_Back_Sprite;
  public UISprite hand_North_Front_Sprite;

  public UISprite hand_South_Back_Sprite;
  public UISprite hand_South_Front_Sprite;

  public UISprite circle_Back_Sprite;
  public UISprite circle_Middle_Sprite;
  public UISprite circle_Front_Sprite;

  public GameObject[] button_Direction_Objs;

  /// <summary>
  /// Filled in Init with one row per voice language and one column per direction clip, and indexed
  /// by the controller's Input__Sound__Direction.
  /// </summary>
  public AudioSource[,] voices;

  public AudioSource[] voice_Chinese;
  public AudioSource[] voice_English;
  public AudioSource[] voice_Japanese;

  public class _Layout {
    public class Position_X {
      public readonly float button_Close = 91.5f;
    }

    public Position_X position_X = new Position_X();
  }
  public _Layout _layout = new _Layout();

  public void Init() {
    PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);

    // The column count comes from the English clips, so the Chinese and Japanese arrays need at
    // least that many; each source's volume is set from its language's voice volume setting.
    voices = new AudioSource[_Sound._voice.number, voice_English.Length];
    for (int i = 0; i < voices.GetLength(1); i++) {
      voices[_Sound._voice.chinese, i] = voice_Chinese[i];
      voices[_Sound._voice.english, i] = voice_English[i];
      voices[_Sound._voice.japanese, i] = voice_Japanese[i];

      voices[_Sound._voice.chinese, i].volume = _Sound._volume.voice.chinese;
      voices[_Sound._voice.english, i].volume = _Sound._volume.voice.english;
      voices[_Sound._voice.japanese, i].volume = _Sound._volume.voice.japanese;
    }

    Init_Layout();
  }

  /// <summary>
  /// Multiplies the close button's x position by the layout direction, so a direction of -1 moves
  /// it from 91.5 to -91.5.
  /// </summary>
  void Init_Layout() {
    int dir = Global.layout.direction;
    PosSetX(button_Close_Obj, _layout.position_X.button_Close * dir);
  }
}
