/*
 * Lays out the dressing unlock menu. Init first runs Init_Object, which builds jagged slot, icon
 * and background arrays indexed by the dressing page numbers read through mag. It copies the flat
 * per-type inspector arrays into them and then nulls those flat fields. Init then places the page
 * buttons with an X of 69. For the shape, handheld and color pages, it spaces that page's slots 17
 * apart along X, scaled by Global.layout.direction, and sizes the page background to the slot
 * count.
 */
using UnityEngine;
using static MyExtension;

public class UI__Menu__Unlock__Dressing__Prefab : MyBehaviour {
    /// <summary>
    /// Must be assigned before Init: Init_Object and all three layout methods read page indexes and
    /// slot counts through mag.ui.menu.dressing.
    /// </summary>
    public Manager mag;

    /*---------------------------------------------------
    ----------      Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        text_Objs;
    public UILabel[]
        text_Labels;

    /*---------------------------------------------------
    ----------      Page Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        slot_Root;
    public GameObject[]
        page_Objs;
    public UISprite[]
        page_Bg_Sprites;

    /*---------------------------------------------------
    ----------      Slot Objects      ----------
    ---------------------------------------------------*/
    public GameObject[][]
        slot_Objs;
    /// <summary>
    /// Flat inspector arrays copied into slot_Objs by Init_Object; each needs at least as many
    /// entries as the matching type_Slot_Objs entry, and all of them are null once Init has run.
    /// </summary>
    public GameObject[]
        slot_Shape_Objs,
        slot_Handheld_Objs,
        slot_Color_Objs;
    public UISprite[][]
        slot_Icon_Sprites,
        slot_Bg_Sprites;
    /// <summary>
    /// Per-type icon sprites; Init_Object copies them index by index into slot_Icon_Sprites, so
    /// their order must match slot_Shape_Objs, slot_Handheld_Objs and slot_Color_Objs.
    /// </summary>
    public UISprite[]
        slot_Icon_Shape_Sprites,
        slot_Icon_Handheld_Sprites,
        slot_Icon_Color_Sprites;
    public UISprite[]
        slot_Bg_Shape_Sprites,
        slot_Bg_Handheld_Sprites,
        slot_Bg_Color_Sprites;
    public UISprite[]
        slot_Color_Sprites;

    /*---------------------------------------------------
    ----------      Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        button__Page__Roots,
        button__Page__Objs;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {
        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Whole numbers, so slot widths and heights come out as integers for Sprite_Size; page
            /// goes unscaled to Layout_Page_Button, while button_Interval is both the slot spacing
            /// and the background cell size.
            /// </summary>
            public readonly int
                page = 69,
                button_Interval = 17;
        }
    }

    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Initiate Object
        Init_Object();

        // Direction
        int _direction = Global.layout.direction;

        // Page - Button
        Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);

        // Type - Shape
        Init_Type_Shape(_direction);

        // Type - Handheld
        Init_Type_Handheld(_direction);

        // Type - Color
        Init_Type_Color(_direction);
    }

    /*===================================================
    ----------      Private Methods      ----------
    ===================================================*/
    private void Init_Object() {
        // Object
        slot_Objs = new GameObject[mag.ui.menu.dressing.type_Slot_Objs.Length][];
        // The outer length follows type_Slot_Objs, but only the shape, handheld and _color indexes
        // get inner arrays, so any other index stays null; each inner array takes its slot count
        // from the matching type_Slot_Objs entry.
        slot_Objs[mag.ui.menu.dressing._type._page.shape] = new GameObject[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.shape].Length];
        slot_Objs[mag.ui.menu.dressing._type._page.handheld] = new GameObject[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length];
        slot_Objs[mag.ui.menu.dressing._type._page._color] = new GameObject[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page._color].Length];

        // Icon
        slot_Icon_Sprites = new UISprite[mag.ui.menu.dressing.type_Slot_Objs.Length][];
        slot_Icon_Sprites[mag.ui.menu.dressing._type._page.shape] = new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.shape].Length];
        slot_Icon_Sprites[mag.ui.menu.dressing._type._page.handheld] = new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length];
        slot_Icon_Sprites[mag.ui.menu.dressing._type._page._color] = new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page._color].Length];

        // Background
        slot_Bg_Sprites = new UISprite[mag.ui.menu.dressing.type_Slot_Objs.Length][];
        slot_Bg_Sprites[mag.ui.menu.dressing._type._page.shape] = new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.shape].Length];
        slot_Bg_Sprites[mag.ui.menu.dressing._type._page.handheld] = new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length];
        slot_Bg_Sprites[mag.ui.menu.dressing._type._page._color] = new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page._color].Length];

        // Add Object
        // Type - Shape
        for(int i = 0; i < slot_Objs[mag.ui.menu.dressing._type._page.shape].Length; i++) {
            // Object
            slot_Objs[mag.ui.menu.dressing._type._page.shape][i] = slot_Shape_Objs[i];

            // Icon
            slot_Icon_Sprites[mag.ui.menu.dressing._type._page.shape][i] = slot_Icon_Shape_Sprites[i];

            // Background
            slot_Bg_Sprites[mag.ui.menu.dressing._type._page.shape][i] = slot_Bg_Shape_Sprites[i];
        }
        // Type - Handheld
        for(int i = 0; i < slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length; i++) {
            // Object
            slot_Objs[mag.ui.menu.dressing._type._page.handheld][i] = slot_Handheld_Objs[i];

            // Icon
            slot_Icon_Sprites[mag.ui.menu.dressing._type._page.handheld][i] = slot_Icon_Handheld_Sprites[i];

            // Background
            slot_Bg_Sprites[mag.ui.menu.dressing._type._page.handheld][i] = slot_Bg_Handheld_Sprites[i];
        }
        // Type - Color
        for(int i = 0; i < slot_Objs[mag.ui.menu.dressing._type._page._color].Length; i++) {
            // Object
            slot_Objs[mag.ui.menu.dressing._type._page._color][i] = slot_Color_Objs[i];

            // Icon
            slot_Icon_Sprites[mag.ui.menu.dressing._type._page._color][i] = slot_Icon_Color_Sprites[i];

            // Background
            slot_Bg_Sprites[mag.ui.menu.dressing._type._page._color][i] = slot_Bg_Color_Sprites[i];
        }

        // Clear Pre-Referenced Object
        slot_Shape_Objs = null;
        // From here on only the jagged arrays keep these slots; running Init again would index the
        // now-null flat arrays in the copy loops and throw.
        slot_Icon_Shape_Sprites = null;
        slot_Bg_Shape_Sprites = null;
        slot_Handheld_Objs = null;
        slot_Icon_Handheld_Sprites = null;
        slot_Bg_Handheld_Sprites = null;
        slot_Color_Objs = null;
        slot_Icon_Color_Sprites = null;
        slot_Bg_Color_Sprites = null;
    }

    /// <summary>
    /// Positions the shape page's slots and sizes its background; relies on Init_Object having
    /// filled slot_Objs for this page.
    /// </summary>
    private void Init_Type_Shape(int Direction) {
        // Slot
        float _left = Half(slot_Objs[mag.ui.menu.dressing._type._page.shape].Length - 1) * Opposite(_layout.position_X.button_Interval) * Direction;
        // Slot i sits at _left + 17 * i * Direction, so neighbours are 17 apart and the row runs
        // from _left toward the side set by Direction's sign; with no slots the loop doesn't run.
        for(int i = 0; i < slot_Objs[mag.ui.menu.dressing._type._page.shape].Length; i++) {
            // Position
            float _value = _left + _layout.position_X.button_Interval * i * Direction;
            PosSetX(slot_Objs[mag.ui.menu.dressing._type._page.shape][i], _value);
        }

        // Background
        int _width = slot_Objs[mag.ui.menu.dressing._type._page.shape].Length * _layout.position_X.button_Interval + 1;
        // Width is slot count * 17 + 1 and height is 17 + 1, so 5 slots give 86 by 18 and an empty
        // page still gets 1 by 18.
        int _height = _layout.position_X.button_Interval + 1;
        // Passed by ref, with page_Bg_Sprites indexed by the page number, so page_Bg_Sprites needs
        // an entry at each of the three page indexes.
        Sprite_Size(ref page_Bg_Sprites[mag.ui.menu.dressing._type._page.shape], _width, _height);
    }
    /// <summary>
    /// Same steps as Init_Type_Shape, reading the handheld page's slots and background instead; a
    /// change to the spacing rule has to be made in all three methods.
    /// </summary>
    private void Init_Type_Handheld(int Direction) {
        // Slot
        float _left = Half(slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length - 1) * Opposite(_layout.position_X.button_Interval) * Direction;
        for(int i = 0; i < slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length; i++) {
            // Position
            float _value = _left + _layout.position_X.button_Interval * i * Direction;
            PosSetX(slot_Objs[mag.ui.menu.dressing._type._page.handheld][i], _value);
        }

        // Background
        int _width = slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length * _layout.position_X.button_Interval + 1;
        int _height = _layout.position_X.button_Interval + 1;
        Sprite_Size(ref page_Bg_Sprites[mag.ui.menu.dressing._type._page.handheld], _width, _height);
    }
    /// <summary>
    /// Same steps again for the _color page index.
    /// </summary>
    private void Init_Type_Color(int Direction) {
        // Slot
        float _left = Half(slot_Objs[mag.ui.menu.dressing._type._page._color].Length - 1) * Opposite(_layout.position_X.button_Interval) * Direction;
        for(int i = 0; i < slot_Objs[mag.ui.menu.dressing._type._page._color].Length; i++) {
            // Position
            float _value = _left + _layout.position_X.button_Interval * i * Direction;
            PosSetX(slot_Objs[mag.ui.menu.dressing._type._page._color][i], _value);
        }

        // Background
        int _width = slot_Objs[mag.ui.menu.dressing._type._page._color].Length * _layout.position_X.button_Interval + 1;
        int _height = _layout.position_X.button_Interval + 1;
        Sprite_Size(ref page_Bg_Sprites[mag.ui.menu.dressing._type._page._color], _width, _height);
    }
}
