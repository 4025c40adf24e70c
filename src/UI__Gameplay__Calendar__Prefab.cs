/*
 * Holds the scene references for one calendar popup, and in Init reshapes them into the forms the
 * calendar controller reads. The six per-row day arrays are flattened into day_Objs, day_Labels
 * and day_Sprites, and the per-language voice arrays are merged into the two-dimensional
 * voice_Days and voice_Months, indexed by language and then by item. Init also sets label colours,
 * voice volumes per language, and the close button position from the global layout direction. Init
 * must run before the controller draws, because the flattened arrays are created only here.
 */
using UnityEngine;

public class UI__Gameplay__Calendar__Prefab : MyBehaviour
{
    public GameObject month_Number_Obj;
    public UILabel month_Number_Label;

    public GameObject month_Text_Obj;
    public GameObject[] month_Text_Objs;
    public UILabel[] month_Text_Labels;

    public UILabel year_Label;
 
    public GameObject[] head_Objs;
    public GameObject[][] head_Text_Objs;
    public UILabel[][] head_Text_Labels;
    public GameObject[] head_Text_Bitmap_Objs;
    public UILabel[] head_Text_Bitmap_Labels;
    public GameObject[] head_Text_Dynamic_Objs;
    public UILabel[] head_Text_Dynamic_Labels;

    /// <summary>
    /// Built at runtime by Init from the six day_Line arrays, one row after another.
    /// </summary>
    [System.NonSerialized] public GameObject[] day_Objs;
    [System.NonSerialized] public UILabel[] day_Labels;
    [System.NonSerialized] public UISprite[] day_Sprites;

    public GameObject[] day_Line_1_Objs;
    public UILabel[] day_Line_1_Labels;
    public UISprite[] day_Line_1_Sprites;

    public GameObject[] day_Line_2_Objs;
    public UILabel[] day_Line_2_Labels;
    public UISprite[] day_Line_2_Sprites;

    public GameObject[] day_Line_3_Objs;
    public UILabel[] day_Line_3_Labels;
    public UISprite[] day_Line_3_Sprites;
    
    public GameObject[] day_Line_4_Objs;
    public UILabel[] day_Line_4_Labels;
    public UISprite[] day_Line_4_Sprites;

    public GameObject[] day_Line_5_Objs;
    public UILabel[] day_Line_5_Labels;
    public UISprite[] day_Line_5_Sprites;

    public GameObject[] day_Line_6_Objs;
    public UILabel[] day_Line_6_Labels;
    public UISprite[] day_Line_6_Sprites;

    public GameObject today_Circle_Obj;

    public GameObject birthday_Icon_Obj;
    /// <summary>
    /// Local offset given to the birthday icon after the controller parents it to a day slot.
    /// </summary>
    public readonly Vector2 birthday_Icon_Offset = new Vector2(7f, -0.5f);

    public GameObject[] day_Sunday_Objs;
    public GameObject[] day_Monday_Objs;
    public GameObject[] day_Tuesday_Objs;
    public GameObject[] day_Wednesday_Objs;
    public GameObject[] day_Thursday_Objs;
    public GameObject[] day_Friday_Objs;
    public GameObject[] day_Saturday_Objs;

    public GameObject button_Close_Obj;
    public readonly float button_Close_Position_X = 92f;

    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;
    public readonly float button_Page_Position_X = 79f;
    public readonly float button_Page_Angle = 90f;

    public UISprite[] side_Sprites;

    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            /// <summary>
            /// Multiplied by Global.layout.direction in Init_Layout to place the close button.
            /// </summary>
            public readonly float button_Close = 92f;
        }
    }

    public AudioSource[] voice_Todays;
    public AudioSource[] voice_Birthdays;

    /// <summary>
    /// Indexed as [language, weekday] and filled in Init from the three per-language arrays.
    /// </summary>
    public AudioSource[,] voice_Days;
    
    public AudioSource[] voice_Chinese_Days;
    public AudioSource[] voice_English_Days;
    public AudioSource[] voice_Japanese_Days;

    /// <summary>
    /// Indexed as [language, month - 1] and filled in Init from the three per-language arrays.
    /// </summary>
    public AudioSource[,] voice_Months;
    
    public AudioSource[] voice_Chinese_Months;
    public AudioSource[] voice_English_Months;
    public AudioSource[] voice_Japanese_Months;

    public void Init()
    {
        Label_Color(ref month_Number_Label, _Palette._grey._90);
        Labels_Color(ref month_Text_Labels, _Palette._grey._90);
        Label_Color(ref year_Label, _Palette._grey._90);
        Language_Combine(ref head_Text_Objs, ref head_Text_Labels, ref head_Text_Bitmap_Objs, ref head_Text_Bitmap_Labels, ref head_Text_Dynamic_Objs, ref head_Text_Dynamic_Labels, head_Text_Bitmap_Objs.Length);

        // All six rows are assumed to have row 1's length, because each row is placed at Week
        // times its own length. With 7 per row the grid has 42 slots and row 3 starts at 14.
        int day_Array_Length = day_Line_1_Objs.Length * 6;
        day_Objs = new GameObject[day_Array_Length];
        day_Labels = new UILabel[day_Array_Length];
        day_Sprites = new UISprite[day_Array_Length];

        Init_Day_Combine(0, ref day_Line_1_Objs, ref day_Line_1_Labels, ref day_Line_1_Sprites);
        Init_Day_Combine(1, ref day_Line_2_Objs, ref day_Line_2_Labels, ref day_Line_2_Sprites);
        Init_Day_Combine(2, ref day_Line_3_Objs, ref day_Line_3_Labels, ref day_Line_3_Sprites);
        Init_Day_Combine(3, ref day_Line_4_Objs, ref day_Line_4_Labels, ref day_Line_4_Sprites);
        Init_Day_Combine(4, ref day_Line_5_Objs, ref day_Line_5_Labels, ref day_Line_5_Sprites);
        Init_Day_Combine(5, ref day_Line_6_Objs, ref day_Line_6_Labels, ref day_Line_6_Sprites);

        voice_Todays[_Sound._voice.chinese].volume = _Sound._volume.voice.chinese;
        voice_Todays[_Sound._voice.english].volume = _Sound._volume.voice.english;
        voice_Todays[_Sound._voice.japanese].volume = _Sound._volume.voice.japanese;

        voice_Birthdays[_Sound._voice.chinese].volume = _Sound._volume.voice.chinese;
        voice_Birthdays[_Sound._voice.english].volume = _Sound._volume.voice.english;
        voice_Birthdays[_Sound._voice.japanese].volume = _Sound._volume.voice.japanese;
        
        // The width comes from the English day array, so the Chinese and Japanese arrays need at
        // least as many entries. Each copied source also gets its language's volume.
        voice_Days = new AudioSource[_Sound._voice.number, voice_English_Days.Length];

        for (int i = 0; i < voice_Days.GetLength(1); i++)
        {
            voice_Days[_Sound._voice.chinese, i] = voice_Chinese_Days[i];
            voice_Days[_Sound._voice.english, i] = voice_English_Days[i];
            voice_Days[_Sound._voice.japanese, i] = voice_Japanese_Days[i];

            voice_Days[_Sound._voice.chinese, i].volume = _Sound._volume.voice.chinese;
            voice_Days[_Sound._voice.english, i].volume = _Sound._volume.voice.english;
            voice_Days[_Sound._voice.japanese, i].volume = _Sound._volume.voice.japanese;
        }

        // The same merge for month names, sized by the English month array.
        voice_Months = new AudioSource[_Sound._voice.number, voice_English_Months.Length];

        for (int i = 0; i < voice_Months.GetLength(1); i++)
        {
            voice_Months[_Sound._voice.chinese, i] = voice_Chinese_Months[i];
            voice_Months[_Sound._voice.english, i] = voice_English_Months[i];
            voice_Months[_Sound._voice.japanese, i] = voice_Japanese_Months[i];

            voice_Months[_Sound._voice.chinese, i].volume = _Sound._volume.voice.chinese;
            voice_Months[_Sound._voice.english, i].volume = _Sound._volume.voice.english;
            voice_Months[_Sound._voice.japanese, i].volume = _Sound._volume.voice.japanese;
        }

        Init_Layout();
    }

    /// <summary>
    /// Copies one row into the flat arrays, starting at Week times the row length. Setting the ref
    /// parameters to null at the end clears the prefab's own day_Line fields, which leaves the flat
    /// arrays as the only reference to the rows, so Init can combine them only once.
    /// </summary>
    void Init_Day_Combine(int Week, ref GameObject[] Objs, ref UILabel[] Labels, ref UISprite[] Sprites)
    {
        int index_Start = Week * Objs.Length;

        for (int i = 0; i < Objs.Length; i++)
        {
            int index = index_Start + i;
            day_Objs[index] = Objs[i];
            day_Labels[index] = Labels[i];
            day_Sprites[index] = Sprites[i];
        }

        Objs = null;
        Labels = null;
        Sprites = null;
    }

    /// <summary>
    /// The close button's X is 92 times the layout direction, for example -92 for a direction of
    /// -1.
    /// </summary>
    void Init_Layout()
    {
        int direction = Global.layout.direction;
        PosSetX(button_Close_Obj, _layout.position_X.button_Close * direction);
    }
}
