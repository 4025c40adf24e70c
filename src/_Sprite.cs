/*
 * Groups shared integer slots and names for sprites under four statics. depth is a tree of named
 * int slots per scene area, _player_Image holds fixed part counts, _body_Back holds three ints,
 * and layer holds two layer names. Most ints have no initializer and start at 0, and most arrays
 * start null. Other code must assign them before they are read; otherwise the slots tie at 0 and
 * indexing the arrays throws. The only fixed values are readonly constants such as the start
 * values of 10, the 300 message middle and the 500 note background.
 */
using UnityEngine;

/// <summary>
/// This is a MonoBehaviour used only as a holder of static members; reading them needs no component
/// instance.
/// </summary>
public class _Sprite : MonoBehaviour
{
    /// <summary>
    /// These four statics are not readonly. Replacing one with a new instance drops every value
    /// assigned into it and returns to the defaults written in these classes.
    /// </summary>
    public static _Depth depth = new _Depth();
    public static _Player_Image _player_Image = new _Player_Image();
    public static _Body_Back _body_Back = new _Body_Back();
    public static _Layer layer = new _Layer();
    /// <summary>
    /// Field initializers create the nested objects eagerly, so paths like depth.soil.back.surface
    /// are never null. The array fields, by contrast, stay null until assigned.
    /// </summary>
    public class _Depth
    {
        public Bg bg = new Bg();
        public Tile tile = new Tile();
        public int grid;
        public class Bg
        {
            public int color;
            public int shader;
            public Background background = new Background(); public class Background { public int front; public int back; }
            public int camera;
        }
        #region WorldSet
        public Weather_Back weather_Back = new Weather_Back();
        public int effect_Back;
        public Effect_Front effect_Front = new Effect_Front();
        public Soil soil = new Soil();
        public Earth_Crust earth_Crust = new Earth_Crust();
        public Weather_Middle weather_Middle = new Weather_Middle();
        public Toggle_Mode toggle_Mode = new Toggle_Mode();
        /// <summary>
        /// No length is set here: whoever assigns the array decides its size. Reading it before
        /// assignment throws a NullReferenceException.
        /// </summary>
        public int[] objects_Back;
        public int[] handheld_Back_Of_Players;
        /// <summary>
        /// This array starts null, while menu.player_Images is a single instance created up front.
        /// The two are independent objects of the same type.
        /// </summary>
        public Player_Images[] player_Images;
        public int hat_Trilinear_Front_Of_Players;
        public int[] handheld_Front_Of_Players;
        public int[] objects_Front;
        public int player_Name;
        public Weather_Front weather_Front = new Weather_Front();
        public Cloud cloud = new Cloud();
        #endregion
        #region MenuSet
        public Menu menu = new Menu();
        #endregion
        #region NoteSet
        public Note note = new Note();
        #endregion
        #region Set
        public int[] tiles_Front;
        public int[][] tiles;
        public int tile_String;
        public int tile_Effect_Back;
        public int tile_Effect_Front;
        #endregion
        #region MessageSet
        public Message message = new Message();
        #endregion
        #region TutorialSet
        public Tutorial tutorial = new Tutorial();
        #endregion

        public class Weather_Back { public int _1; public int _2; public int _3; public int _4; public int _5; }
        public class Effect_Front { public int back; public int front; }
        /// <summary>
        /// Soil, Earth_Crust and Cloud have the same shape but are distinct types. One cannot be
        /// passed where another is expected, so each must be filled separately.
        /// </summary>
        public class Soil
        {
            public Back back = new Back(); public class Back { public int surface; public int inside; }
            public Front front = new Front(); public class Front { public int surface; public int inside; }
        }
        public class Earth_Crust
        {
            public Back back = new Back(); public class Back { public int surface; public int inside; }
            public Front front = new Front(); public class Front { public int surface; public int inside; }
        }
        public class Weather_Middle { public int _1; public int _2; public int _3; public int _4; public int _5; }
        public class Toggle_Mode { public int bg_Color; public int tile_Color; }
        public class Weather_Front { public int _1; public int _2; public int _3; public int _4; public int _5; }
        public class Cloud
        {
            public Back back = new Back(); public class Back { public int surface; public int inside; }
            public Front front = new Front(); public class Front { public int surface; public int inside; }
        }
        #region MenuSet
        public class Menu
        {
            /// <summary>
            /// This Tile is a different type from _Depth.Tile further down, because each is nested
            /// in its own class. Its start is readonly and fixed at 10.
            /// </summary>
            public Tile tile = new Tile(); public class Tile { public int border; public int bg; public int[][] tiles; public int tile_String; public int cursor; public readonly int start = 10; }
            /// <summary>
            /// cursor is 199, written as 200 - 1. Unlike the readonly start values, it can be
            /// changed at runtime.
            /// </summary>
            public Dressing dressing = new Dressing(); public class Dressing { public Slot slot = new Slot(); public class Slot { public int border; public int bg; public readonly int start = 10; } public int cursor = 200 - 1; }
            public Player_Image player_Image = new Player_Image(); public class Player_Image { public readonly int start = 10; }
            public Player_Images player_Images = new Player_Images();
            public Slot slot = new Slot(); public class Slot { public readonly int expand = 300 - 1; }
        }
        #endregion
        #region MessageSet
        public class Message
        {
            public int check_Box; public int button_Close;
            /// <summary>
            /// middle is fixed at 300, while side starts at 0 and must be set elsewhere.
            /// </summary>
            public Bg bg = new Bg(); public class Bg { public int side; public readonly int middle = 300; }
            public Button button = new Button(); public class Button { public int bg; public int icon; }
            public Unlock unlock = new Unlock(); public class Unlock
            {
                public Panel panel = new Panel(); public class Panel
                {
                    /// <summary>
                    /// Panel.Button is a separate type from Message.Button, even though both hold
                    /// bg and icon, so values set on one are not seen on the other.
                    /// </summary>
                    public Button button = new Button(); public class Button { public int bg; public int icon; }
                }
                public Item item = new Item(); public class Item
                {
                    public int bg;
                    public Slot slot = new Slot(); public class Slot { public int border; public int bg; public int icon; public int item; }
                }
            }
            public Text text = new Text(); public class Text { public int bitmap; public int dynamic; }
        }
        #endregion
        #region NoteSet
        public class Note
        {
            /// <summary>
            /// The note background is readonly and fixed at 500 for each instance.
            /// </summary>
            public readonly int bg = 500;
            public Text text = new Text(); public class Text { public int bitmap; public int dynamic; }
        }
        #endregion
        #region NumberTileSet
        public class Tile
        {
            public int[] number;
            public _Number _number = new _Number(); public class _Number
            {
                public int back; public int middle; public int front; public int objects; public int text;
                public Wire wire = new Wire(); public class Wire { public int _1; public int _2; }
            }
        }
        #endregion
        #region TutorialSet
        public class Tutorial
        {
            public Text text = new Text(); public class Text
            {
                /// <summary>
                /// Unlike the Note and Message constants, this 400 is a mutable field. texts is the
                /// only array in _Depth created with a fixed length: two slots, both starting at 0.
                /// </summary>
                public int bg = 400;
                public int[] texts = new int[2];
            }
        }
        #endregion
    }
    /// <summary>
    /// Holds integer slots for each named part of a player image. The arrays stay null until
    /// assigned, except handheld_Fronts, which is created with two entries.
    /// </summary>
    public class Player_Images
    {
        public int[] foot_Tile_Backs;
        public int[] leg_Tiles;
        public int[] foot_Tile_Fronts;
        public int[] arm_Tiles;
        public int[] handheld_Tiles;
        public int[] handheld_Backs;
        public int plus_Back;
        public int hat_Trilinear_Back;
        public int[] objects_Backs;
        public int body_Back_Back;
        public int[] hair_Back_Backs;
        public int[] arm_Backs;
        public int[] handheld_Middle_Backs;
        public int[] foot_Back_Backs;
        public int[] leg_Backs;
        public int[] foot_Back_Fronts;
        public int neck;
        public int plus_Body;
        public int[] head_Backs;
        public int face_Plus_Lower_Back_Back;
        public int face_Plus_Upper_Back_Back;
        public int[] hair_Backs;
        public int[] hat_Lower_Backs;
        public int[] hat_Upper_Backs;
        public int[] eyes_Part_Backs;
        public int face_Plus_Lower_Back_Front;
        public int face_Plus_Upper_Back_Front;
        public int brow_Back;
        public int body_Back_Middle;
        public int[][] body_Upper_Backs;
        public int[] body_Lower_Backs;
        public int[] foot_Middle_Backs;
        public int[] leg_Middles;
        public int[] foot_Middle_Fronts;
        public int[] objects_Middle_Backs;
        public int body_Back_Front;
        public int[] body_Lower_Fronts;
        public int[][] body_Upper_Fronts;
        public int[] arm_Middles;
        public int[] handheld_Middle_Middles;
        public int[] foot_Front_Backs;
        public int[] leg_Fronts;
        public int[] foot_Front_Fronts;
        public int[] head_Fronts;
        public int[] hair_Middles;
        public int[] handheld_Middle_Fronts;
        public int[] objects_Middle_Fronts;
        public int[] arm_Fronts;
        public int[] hat_Lower_Fronts;
        public int[] hat_Upper_Fronts;
        public int face_Plus_Lower_Front_Back;
        public int face_Plus_Upper_Front_Back;
        public int[] hair_Fronts;
        public int[] eyes_Part_Fronts;
        public int face_Plus_Lower_Front_Front;
        public int face_Plus_Upper_Front_Front;
        public int brow_Front;
        public int hat_Trilinear_Front;
        public int plus_Front;
        public int[] objects_Fronts;

        /// <summary>
        /// The face groups share field names but are separate types, and Face_Middle_2 holds only
        /// beard. Values cannot be copied between groups by a single assignment.
        /// </summary>
        public Face_Back_Back face_Back_Back = new Face_Back_Back(); public class Face_Back_Back { public int mouth; public int nose; public int eyes_Plus; public int eye_Socket; public int eyeball; public int beard; }
        public Face_Back_Front face_Back_Front = new Face_Back_Front(); public class Face_Back_Front { public int mouth; public int nose; public int eyes_Plus; public int eye_Socket; public int eyeball; public int beard; }
        public Face_Middle_1 face_Middle_1 = new Face_Middle_1(); public class Face_Middle_1 { public int mouth; public int nose; public int eyes_Plus; public int eye_Socket; public int eyeball; }
        public Face_Middle_2 face_Middle_2 = new Face_Middle_2(); public class Face_Middle_2 { public int beard; }
        public Face_Front face_Front = new Face_Front(); public class Face_Front { public int mouth; public int nose; public int eyes_Plus; public int eye_Socket; public int eyeball; public int beard; }
        public int[] handheld_Fronts = new int[2];
    }

    public class _Player_Image
    {
        public Number number = new Number(); public class Number
        {
            /// <summary>
            /// The counts are readonly instance fields, and _player_Image is a single shared
            /// static, so they act as constants for every reader.
            /// </summary>
            public readonly int foots = 2;
            public readonly int legs = 2;
            public readonly int hands = 3;
            public readonly int arms = 8;
            public Body body = new Body(); public class Body
            {
                public readonly int uppers_1 = 2;
                public readonly int lowers = 2;
            }
            public readonly int hairs = 8;
            public readonly int hats = 4;
            public readonly int eyes_Parts = 3;
            public readonly int head = 3;
            public readonly int handhelds = 7;
        }
    }

    public class _Body_Back
    {
        /// <summary>
        /// back, middle and front all start at 0, so until assigned they share one value and give
        /// no order among themselves.
        /// </summary>
        public Depth depth = new Depth(); public class Depth { public int back; public int middle; public int front; }
    }

    public class _Layer
    {
        /// <summary>
        /// These strings match Unity's built-in layer names. LayerMask.NameToLayer turns them into
        /// a layer index, and a misspelled name returns -1.
        /// </summary>
        public readonly string ui = "UI";
        public readonly string _default = "Default";
    }
}
