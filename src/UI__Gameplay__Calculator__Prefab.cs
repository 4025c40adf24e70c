/*
 * Recolors and positions a calculator panel made of UISprite parts. Init takes a tile id, picks
 * one of fourteen fixed color schemes and tints the name, case, display border and key sprites
 * with it. Each scheme is a nested class whose field initializers read colors from
 * MyBehaviour._Palette. Init_Style copies all fourteen into a shared Style array, indexed by the
 * values Init_Id leaves in _id. Init_Sprite then reads one Style entry and pushes each color onto
 * the matching sprite or sprite array, and Init_Layout places the close button on the side given
 * by Global.layout.direction. The steps must run in the order Init calls them, because each one
 * reads state that the one before it builds.
 */
using UnityEngine;

/// <summary>
/// Holds the scene references for one calculator panel plus all the color data it can wear; nothing
/// here is recolored until Init is called, so the sprites show whatever colors the prefab was saved
/// with until then.
/// </summary>
public class UI__Gameplay__Calculator__Prefab : MyBehaviour {
    /// <summary>
    /// Moved vertically in Init to the half-height value of _Screen._anchor, so it follows the
    /// screen size rather than a fixed offset.
    /// </summary>
    public GameObject anchor_Top_Obj;

    /// <summary>
    /// Its X position is rewritten by Init_Layout from _layout and the layout direction, so any X
    /// set on the prefab is overwritten.
    /// </summary>
    public GameObject button_Close_Obj;

    /// <summary>
    /// Every sprite in this array gets the single name color of the chosen style; the array may
    /// hold any number of sprites, including none.
    /// </summary>
    public UISprite[] name_Sprites;

    /// <summary>
    /// Case parts come either as arrays (sides, which get one shared color across all entries) or
    /// as single sprites (top, surface, bottom), and Init_Sprite uses Sprites_Color or Sprite_Color
    /// to match.
    /// </summary>
    public UISprite[] case_Top_Side_Sprites;
    public UISprite case_Top_Surface_Sprite;
    public UISprite case_Top_Top_Sprite;

    public UISprite case_Bottom_Bottom_Sprite;
    public UISprite[] case_Bottom_Side_Sprites;
    public UISprite case_Bottom_Surface_Sprite;

    /// <summary>
    /// Tinted with the style's display_Border color; the other display fields below are not touched
    /// by the recoloring code here.
    /// </summary>
    public UISprite[] display_Border_Sprites;
    public GameObject[] display_Number_Objs;
    public UISprite[] display_Number_Sprites;
    public UISprite[] display_Apostrophe_Sprites;
    public UISprite[] display_Dot_Sprites;
    public GameObject display_Function_Obj;
    public UISprite display_Function_Sprite;

    public GameObject[] key_Objs;
    public GameObject[] key_Pivots;
    /// <summary>
    /// Keys fall into three groups (number, function, clear), each split into symbol, surface and
    /// bottom sprites; every sprite in one array receives the same color from the style's key
    /// entry.
    /// </summary>
    public UISprite[] key_Number_Symbol_Sprites;
    public UISprite[] key_Number_Surface_Sprites;
    public UISprite[] key_Number_Bottom_Sprites;
    public UISprite[] key_Function_Symbol_Sprites;
    public UISprite[] key_Function_Surface_Sprites;
    public UISprite[] key_Function_Bottom_Sprites;
    public UISprite[] key_Clear_Symbol_Sprites;
    public UISprite[] key_Clear_Surface_Sprites;
    public UISprite[] key_Clear_Bottom_Sprites;

    public AudioSource se_Key;

    /// <summary>
    /// One Style per color scheme, indexed by the ids in _id; it stays null until Init_Id allocates
    /// it, so Init_Style or Init_Sprite called first would fail on a null reference.
    /// </summary>
    Style[] _styles;
    /// <summary>
    /// Each field holds the _styles index for one scheme; all are zero until Init_Id runs, and Init
    /// and Init_Style read them to pick or fill the right slot.
    /// </summary>
    _Id _id = new _Id();
    /// <summary>
    /// Scheme objects are built together with this component, so their field initializers read the
    /// palette at that moment; Init_Style later copies their colors into _styles.
    /// </summary>
    _Grey _grey = new _Grey();
    _Brown_A _brown_A = new _Brown_A();
    _Black _black = new _Black();
    _Brown_B _brown_B = new _Brown_B();
    _Red _red = new _Red();
    _Orange_A _orange_A = new _Orange_A();
    _Orange_B _orange_B = new _Orange_B();
    _Yellow _yellow = new _Yellow();
    _Green_A _green_A = new _Green_A();
    _Green_B _green_B = new _Green_B();
    _Blue_A _blue_A = new _Blue_A();
    _Purple_B _purple_B = new _Purple_B();
    _Pink_A _pink_A = new _Pink_A();
    _White _white = new _White();

    /// <summary>
    /// Public so other code can read the layout constants; Init_Layout reads the close button
    /// position from it.
    /// </summary>
    public _Layout _layout = new _Layout();

    /// <summary>
    /// Entry point: sets the top anchor, builds the ids and styles, recolors the sprites for
    /// Tile_id and finally places the close button. Calling it again rebuilds _styles from the same
    /// scheme objects and recolors again.
    /// </summary>
    public void Init(int Tile_id) {
        // Uses the screen anchor's half height so the top anchor sits at the same edge whatever
        // the screen height is.
        PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);

        // Init_Id must run before Init_Style, because Init_Style_ writes into _styles slots that
        // Init_Id allocates and fills with empty Style objects.
        Init_Id();
        Init_Style();

        // Each branch maps one calculator tile id to the matching scheme id. If Tile_id matches
        // none of the fourteen tile ids, no branch runs and the sprites keep their current colors,
        // though Init_Layout below still runs.
        if (Tile_id == _Tile.id.office.calculator.grey) {
            Init_Sprite(_id.grey);
        }
        else if (Tile_id == _Tile.id.office.calculator.brown_A) {
            Init_Sprite(_id.brown_A);
        }
        else if (Tile_id == _Tile.id.office.calculator.black) {
            Init_Sprite(_id.black);
        }
        else if (Tile_id == _Tile.id.office.calculator.brown_B) {
            Init_Sprite(_id.brown_B);
        }
        else if (Tile_id == _Tile.id.office.calculator.red) {
            Init_Sprite(_id.red);
        }
        else if (Tile_id == _Tile.id.office.calculator.orange_A) {
            Init_Sprite(_id.orange_A);
        }
        else if (Tile_id == _Tile.id.office.calculator.orange_B) {
            Init_Sprite(_id.orange_B);
        }
        else if (Tile_id == _Tile.id.office.calculator.yellow) {
            Init_Sprite(_id.yellow);
        }
        else if (Tile_id == _Tile.id.office.calculator.green_A) {
            Init_Sprite(_id.green_A);
        }
        else if (Tile_id == _Tile.id.office.calculator.green_B) {
            Init_Sprite(_id.green_B);
        }
        else if (Tile_id == _Tile.id.office.calculator.blue_A) {
            Init_Sprite(_id.blue_A);
        }
        else if (Tile_id == _Tile.id.office.calculator.purple_B) {
            Init_Sprite(_id.purple_B);
        }
        else if (Tile_id == _Tile.id.office.calculator.pink_A) {
            Init_Sprite(_id.pink_A);
        }
        else if (Tile_id == _Tile.id.office.calculator.white) {
            Init_Sprite(_id.white);
        }

        // Runs for every Tile_id, matched or not, since it only depends on the global layout
        // direction.
        Init_Layout();
    }

    /// <summary>
    /// Assigns each scheme an id through Order and sizes _styles from the last value Order leaves
    /// in the counter.
    /// </summary>
    void Init_Id() {
        // The counter starts at -1 and is handed by reference to every Order call, so its value
        // after the last call decides the array length below.
        int a = -1;

        // Each call gets the shared counter and one _id field by reference; the ids left in those
        // fields are later used as indexes into _styles, so each must land within 0 up to the
        // final counter value.
        Order(ref a, ref _id.grey);
        Order(ref a, ref _id.brown_A);
        Order(ref a, ref _id.black);
        Order(ref a, ref _id.brown_B);
        Order(ref a, ref _id.red);
        Order(ref a, ref _id.orange_A);
        Order(ref a, ref _id.orange_B);
        Order(ref a, ref _id.yellow);
        Order(ref a, ref _id.green_A);
        Order(ref a, ref _id.green_B);
        Order(ref a, ref _id.blue_A);
        Order(ref a, ref _id.purple_B);
        Order(ref a, ref _id.pink_A);
        Order(ref a, ref _id.white);

        // The counter is raised by one to turn the last value into a length; for example, a final
        // value of 13 gives a 14-slot array with indexes 0 to 13.
        a++;
        _styles = new Style[a];
        // new Style[a] leaves every element null because Style is a class, so each slot gets its
        // own instance here before Init_Style_ writes into its nested fields.
        for (int i = 0; i < _styles.Length; i++) {
            _styles[i] = new Style();
        }
    }

    /// <summary>
    /// Fills every _styles slot from its scheme object, one Init_Style_ call per scheme, so each of
    /// the fourteen ids has colors before Init_Sprite picks one.
    /// </summary>
    void Init_Style() {
        // Arguments must follow the parameter order of Init_Style_ exactly; every one is a Color,
        // so swapping two (for example display border and a case color) still compiles but paints
        // the wrong parts.
        Init_Style_(
            _id.grey,
            _grey.name,
            _grey._case._top.top,
            _grey._case._top.surface,
            _grey._case._top.side,
            _grey.display_Border,
            _grey._case._bottom.surface,
            _grey._case._bottom.side,
            _grey._case._bottom.bottom,
            _grey.key.number.symbol,
            _grey.key.number.surface,
            _grey.key.number.bottom,
            _grey.key.function.symbol,
            _grey.key.function.surface,
            _grey.key.function.bottom,
            _grey.key.clear.symbol,
            _grey.key.clear.surface,
            _grey.key.clear.bottom
        );
        Init_Style_(
            _id.brown_A,
            _brown_A.name,
            _brown_A._case._top.top,
            _brown_A._case._top.surface,
            _brown_A._case._top.side,
            _brown_A.display_Border,
            _brown_A._case._bottom.surface,
            _brown_A._case._bottom.side,
            _brown_A._case._bottom.bottom,
            _brown_A.key.number.symbol,
            _brown_A.key.number.surface,
            _brown_A.key.number.bottom,
            _brown_A.key.function.symbol,
            _brown_A.key.function.surface,
            _brown_A.key.function.bottom,
            _brown_A.key.clear.symbol,
            _brown_A.key.clear.surface,
            _brown_A.key.clear.bottom
        );
        Init_Style_(
            _id.black,
            _black.name,
            _black._case._top.top,
            _black._case._top.surface,
            _black._case._top.side,
            _black.display_Border,
            _black._case._bottom.surface,
            _black._case._bottom.side,
            _black._case._bottom.bottom,
            _black.key.number.symbol,
            _black.key.number.surface,
            _black.key.number.bottom,
            _black.key.function.symbol,
            _black.key.function.surface,
            _black.key.function.bottom,
            _black.key.clear.symbol,
            _black.key.clear.surface,
            _black.key.clear.bottom
        );
        Init_Style_(
            _id.brown_B,
            _brown_B.name,
            _brown_B._case._top.top,
            _brown_B._case._top.surface,
            _brown_B._case._top.side,
            _brown_B.display_Border,
            _brown_B._case._bottom.surface,
            _brown_B._case._bottom.side,
            _brown_B._case._bottom.bottom,
            _brown_B.key.number.symbol,
            _brown_B.key.number.surface,
            _brown_B.key.number.bottom,
            _brown_B.key.function.symbol,
            _brown_B.key.function.surface,
            _brown_B.key.function.bottom,
            _brown_B.key.clear.symbol,
            _brown_B.key.clear.surface,
            _brown_B.key.clear.bottom
        );
        Init_Style_(
            _id.red,
            _red.name,
            _red._case._top.top,
            _red._case._top.surface,
            _red._case._top.side,
            _red.display_Border,
            _red._case._bottom.surface,
            _red._case._bottom.side,
            _red._case._bottom.bottom,
            _red.key.number.symbol,
            _red.key.number.surface,
            _red.key.number.bottom,
            _red.key.function.symbol,
            _red.key.function.surface,
            _red.key.function.bottom,
            _red.key.clear.symbol,
            _red.key.clear.surface,
            _red.key.clear.bottom
        );
        Init_Style_(
            _id.orange_A,
            _orange_A.name,
            _orange_A._case._top.top,
            _orange_A._case._top.surface,
            _orange_A._case._top.side,
            _orange_A.display_Border,
            _orange_A._case._bottom.surface,
            _orange_A._case._bottom.side,
            _orange_A._case._bottom.bottom,
            _orange_A.key.number.symbol,
            _orange_A.key.number.surface,
            _orange_A.key.number.bottom,
            _orange_A.key.function.symbol,
            _orange_A.key.function.surface,
            _orange_A.key.function.bottom,
            _orange_A.key.clear.symbol,
            _orange_A.key.clear.surface,
            _orange_A.key.clear.bottom
        );
        Init_Style_(
            _id.orange_B,
            _orange_B.name,
            _orange_B._case._top.top,
            _orange_B._case._top.surface,
            _orange_B._case._top.side,
            _orange_B.display_Border,
            _orange_B._case._bottom.surface,
            _orange_B._case._bottom.side,
            _orange_B._case._bottom.bottom,
            _orange_B.key.number.symbol,
            _orange_B.key.number.surface,
            _orange_B.key.number.bottom,
            _orange_B.key.function.symbol,
            _orange_B.key.function.surface,
            _orange_B.key.function.bottom,
            _orange_B.key.clear.symbol,
            _orange_B.key.clear.surface,
            _orange_B.key.clear.bottom
        );
        Init_Style_(
            _id.yellow,
            _yellow.name,
            _yellow._case._top.top,
            _yellow._case._top.surface,
            _yellow._case._top.side,
            _yellow.display_Border,
            _yellow._case._bottom.surface,
            _yellow._case._bottom.side,
            _yellow._case._bottom.bottom,
            _yellow.key.number.symbol,
            _yellow.key.number.surface,
            _yellow.key.number.bottom,
            _yellow.key.function.symbol,
            _yellow.key.function.surface,
            _yellow.key.function.bottom,
            _yellow.key.clear.symbol,
            _yellow.key.clear.surface,
            _yellow.key.clear.bottom
        );
        Init_Style_(
            _id.green_A,
            _green_A.name,
            _green_A._case._top.top,
            _green_A._case._top.surface,
            _green_A._case._top.side,
            _green_A.display_Border,
            _green_A._case._bottom.surface,
            _green_A._case._bottom.side,
            _green_A._case._bottom.bottom,
            _green_A.key.number.symbol,
            _green_A.key.number.surface,
            _green_A.key.number.bottom,
            _green_A.key.function.symbol,
            _green_A.key.function.surface,
            _green_A.key.function.bottom,
            _green_A.key.clear.symbol,
            _green_A.key.clear.surface,
            _green_A.key.clear.bottom
        );
        Init_Style_(
            _id.green_B,
            _green_B.name,
            _green_B._case._top.top,
            _green_B._case._top.surface,
            _green_B._case._top.side,
            _green_B.display_Border,
            _green_B._case._bottom.surface,
            _green_B._case._bottom.side,
            _green_B._case._bottom.bottom,
            _green_B.key.number.symbol,
            _green_B.key.number.surface,
            _green_B.key.number.bottom,
            _green_B.key.function.symbol,
            _green_B.key.function.surface,
            _green_B.key.function.bottom,
            _green_B.key.clear.symbol,
            _green_B.key.clear.surface,
            _green_B.key.clear.bottom
        );
        Init_Style_(
            _id.blue_A,
            _blue_A.name,
            _blue_A._case._top.top,
            _blue_A._case._top.surface,
            _blue_A._case._top.side,
            _blue_A.display_Border,
            _blue_A._case._bottom.surface,
            _blue_A._case._bottom.side,
            _blue_A._case._bottom.bottom,
            _blue_A.key.number.symbol,
            _blue_A.key.number.surface,
            _blue_A.key.number.bottom,
            _blue_A.key.function.symbol,
            _blue_A.key.function.surface,
            _blue_A.key.function.bottom,
            _blue_A.key.clear.symbol,
            _blue_A.key.clear.surface,
            _blue_A.key.clear.bottom
        );
        Init_Style_(
            _id.purple_B,
            _purple_B.name,
            _purple_B._case._top.top,
            _purple_B._case._top.surface,
            _purple_B._case._top.side,
            _purple_B.display_Border,
            _purple_B._case._bottom.surface,
            _purple_B._case._bottom.side,
            _purple_B._case._bottom.bottom,
            _purple_B.key.number.symbol,
            _purple_B.key.number.surface,
            _purple_B.key.number.bottom,
            _purple_B.key.function.symbol,
            _purple_B.key.function.surface,
            _purple_B.key.function.bottom,
            _purple_B.key.clear.symbol,
            _purple_B.key.clear.surface,
            _purple_B.key.clear.bottom
        );
        Init_Style_(
            _id.pink_A,
            _pink_A.name,
            _pink_A._case._top.top,
            _pink_A._case._top.surface,
            _pink_A._case._top.side,
            _pink_A.display_Border,
            _pink_A._case._bottom.surface,
            _pink_A._case._bottom.side,
            _pink_A._case._bottom.bottom,
            _pink_A.key.number.symbol,
            _pink_A.key.number.surface,
            _pink_A.key.number.bottom,
            _pink_A.key.function.symbol,
            _pink_A.key.function.surface,
            _pink_A.key.function.bottom,
            _pink_A.key.clear.symbol,
            _pink_A.key.clear.surface,
            _pink_A.key.clear.bottom
        );
        Init_Style_(
            _id.white,
            _white.name,
            _white._case._top.top,
            _white._case._top.surface,
            _white._case._top.side,
            _white.display_Border,
            _white._case._bottom.surface,
            _white._case._bottom.side,
            _white._case._bottom.bottom,
            _white.key.number.symbol,
            _white.key.number.surface,
            _white.key.number.bottom,
            _white.key.function.symbol,
            _white.key.function.surface,
            _white.key.function.bottom,
            _white.key.clear.symbol,
            _white.key.clear.surface,
            _white.key.clear.bottom
        );
    }

    /// <summary>
    /// Copies one scheme's colors into the Style at index Id. Note the parameter order puts
    /// Display_Border between the top and bottom case colors, which differs from the order of the
    /// assignments below. An Id outside the array's range throws IndexOutOfRangeException, and
    /// calling this before Init_Id throws a null reference.
    /// </summary>
    void Init_Style_(
        int Id,
        Color Name,
        Color Case_Top_Top,
        Color Case_Top_Surface,
        Color Case_Top_Side,
        Color Display_Border,
        Color Case_Bottom_Surface,
        Color Case_Bottom_Side,
        Color Case_Bottom_Bottom,
        Color Key_Number_Symbol,
        Color Key_Number_Surface,
        Color Key_Number_Bottom,
        Color Key_Function_Symbol,
        Color Key_Function_Surface,
        Color Key_Function_Bottom,
        Color Key_Clear_Symbol,
        Color Key_Clear_Surface,
        Color Key_Clear_Bottom
    ) {
        // Color is a struct, so each assignment stores its own copy; changing a scheme object's
        // field later does not change the style already filled here.
        _styles[Id].name                      = Name;
        _styles[Id]._case.top.top             = Case_Top_Top;
        _styles[Id]._case.top.surface         = Case_Top_Surface;
        _styles[Id]._case.top.side            = Case_Top_Side;
        _styles[Id]._case.bottom.surface      = Case_Bottom_Surface;
        _styles[Id]._case.bottom.side         = Case_Bottom_Side;
        _styles[Id]._case.bottom.bottom       = Case_Bottom_Bottom;
        _styles[Id].display_Border            = Display_Border;
        _styles[Id].key.number.symbol         = Key_Number_Symbol;
        _styles[Id].key.number.surface        = Key_Number_Surface;
        _styles[Id].key.number.bottom         = Key_Number_Bottom;
        _styles[Id].key.function.symbol       = Key_Function_Symbol;
        _styles[Id].key.function.surface      = Key_Function_Surface;
        _styles[Id].key.function.bottom       = Key_Function_Bottom;
        _styles[Id].key.clear.symbol          = Key_Clear_Symbol;
        _styles[Id].key.clear.surface         = Key_Clear_Surface;
        _styles[Id].key.clear.bottom          = Key_Clear_Bottom;
    }

    /// <summary>
    /// Pushes every color of the style at Id onto the matching serialized sprites; Id must be a
    /// valid _styles index, which Init guarantees by passing only _id values.
    /// </summary>
    void Init_Sprite(int Id) {
        // Arrays go through Sprites_Color with the same two trailing zero arguments on every call,
        // so a new sprite array should follow the same pattern.
        Sprites_Color(ref name_Sprites,  _styles[Id].name, 0, 0);
        // Single sprites use Sprite_Color, which takes just the sprite reference and the color.
        Sprite_Color( ref case_Top_Top_Sprite,      _styles[Id]._case.top.top);
        Sprite_Color( ref case_Top_Surface_Sprite,  _styles[Id]._case.top.surface);
        Sprites_Color(ref case_Top_Side_Sprites,    _styles[Id]._case.top.side, 0, 0);
        Sprite_Color( ref case_Bottom_Surface_Sprite, _styles[Id]._case.bottom.surface);
        Sprites_Color(ref case_Bottom_Side_Sprites, _styles[Id]._case.bottom.side, 0, 0);
        Sprite_Color( ref case_Bottom_Bottom_Sprite, _styles[Id]._case.bottom.bottom);
        // The display border is the only display part recolored; number, apostrophe, dot and
        // function display parts keep their prefab colors.
        Sprites_Color(ref display_Border_Sprites, _styles[Id].display_Border, 0, 0);
        // Each key group sets symbol, surface and bottom in turn; the three groups are
        // independent, so a scheme can give number, function and clear keys different looks.
        Sprites_Color(ref key_Number_Symbol_Sprites,  _styles[Id].key.number.symbol, 0, 0);
        Sprites_Color(ref key_Number_Surface_Sprites, _styles[Id].key.number.surface, 0, 0);
        Sprites_Color(ref key_Number_Bottom_Sprites,  _styles[Id].key.number.bottom, 0, 0);
        Sprites_Color(ref key_Function_Symbol_Sprites,  _styles[Id].key.function.symbol, 0, 0);
        Sprites_Color(ref key_Function_Surface_Sprites, _styles[Id].key.function.surface, 0, 0);
        Sprites_Color(ref key_Function_Bottom_Sprites,  _styles[Id].key.function.bottom, 0, 0);
        Sprites_Color(ref key_Clear_Symbol_Sprites,  _styles[Id].key.clear.symbol, 0, 0);
        Sprites_Color(ref key_Clear_Surface_Sprites, _styles[Id].key.clear.surface, 0, 0);
        Sprites_Color(ref key_Clear_Bottom_Sprites,  _styles[Id].key.clear.bottom, 0, 0);
    }

    /// <summary>
    /// Places the close button horizontally, mirrored by the global layout direction.
    /// </summary>
    void Init_Layout() {
        int direction = Global.layout.direction;
        // The fixed offset is multiplied by the direction; for example, a direction of 1 gives
        // 91.5 and a direction of -1 gives -91.5, putting the button on the opposite side.
        PosSetX(button_Close_Obj, _layout.position_X.button_Close * direction);
    }

    /// <summary>
    /// One int per scheme, written by Init_Id and read as an index into _styles; the field list
    /// must stay in step with the Order calls and the Init branches.
    /// </summary>
    class _Id {
        public int grey;
        public int brown_A;
        public int black;
        public int brown_B;
        public int red;
        public int orange_A;
        public int orange_B;
        public int yellow;
        public int green_A;
        public int green_B;
        public int blue_A;
        public int purple_B;
        public int pink_A;
        public int white;
    }

    /// <summary>
    /// Flat, scheme-neutral copy of one color set; unlike the scheme classes its case parts are
    /// named top and bottom without a leading underscore.
    /// </summary>
    class Style {
        public Color name;

        public Case _case = new Case();
        /// <summary>
        /// Case colors split into top and bottom halves, each with three colors; both nested
        /// objects are created with the Style, so Init_Style_ can write into them directly.
        /// </summary>
        public class Case {
            public class Top {
                public Color top;
                public Color surface;
                public Color side;
            }
            public Top top = new Top();

            public class Bottom {
                public Color surface;
                public Color side;
                public Color bottom;
            }
            public Bottom bottom = new Bottom();
        }

        public Color display_Border;

        public Key key = new Key();
        /// <summary>
        /// Holds symbol, surface and bottom colors for each of the three key groups, matching the
        /// nine key sprite arrays on the component.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol;
                public Color surface;
                public Color bottom;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol;
                public Color surface;
                public Color bottom;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol;
                public Color surface;
                public Color bottom;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Grey scheme, chosen for the grey calculator tile. Its name color and display border come
    /// from the grey ramp rather than plain white, and its bottom case colors differ from its top
    /// ones only in the surface.
    /// </summary>
    class _Grey {
        public Color name = MyBehaviour._Palette._grey._95;

        public Case _case = new Case();
        public class Case {
            /// <summary>
            /// Top half of the case, copied into Style._case.top by Init_Style; the field names
            /// here carry a leading underscore, unlike in Style.
            /// </summary>
            public class _Top {
                public Color top = MyBehaviour._Palette._grey._50;
                public Color surface = MyBehaviour._Palette._grey._60;
                public Color side = MyBehaviour._Palette._grey._70;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._grey._30;
                public Color side = MyBehaviour._Palette._grey._60;
                public Color bottom = MyBehaviour._Palette._grey._70;
            }
            public _Bottom _bottom = new _Bottom();
        }

        /// <summary>
        /// Read by Init_Style as the Display_Border argument and applied to every
        /// display_Border_Sprites entry.
        /// </summary>
        public Color display_Border = MyBehaviour._Palette._grey._75;

        public Key key = new Key();
        /// <summary>
        /// Key colors for the grey scheme; number, function and clear keys each draw from a
        /// different palette ramp.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._grey._70;
                public Color bottom = MyBehaviour._Palette._grey._85;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._bluepurple._2;
                public Color bottom = MyBehaviour._Palette._bluepurple._4;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._orange.a._3;
                public Color bottom = MyBehaviour._Palette._orange.a._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Brown A scheme. Its bottom case colors are each one step lower on the brown.a ramp than the
    /// matching top colors, so the two halves differ slightly.
    /// </summary>
    class _Brown_A {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._brown.a._2;
                public Color surface = MyBehaviour._Palette._brown.a._3;
                public Color side = MyBehaviour._Palette._brown.a._4;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._brown.a._1;
                public Color side = MyBehaviour._Palette._brown.a._2;
                public Color bottom = MyBehaviour._Palette._brown.a._3;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._brown.a._4;

        public Key key = new Key();
        /// <summary>
        /// Number keys use a white surface with a grey symbol, while function and clear keys use
        /// white symbols on colored surfaces.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._grey._85;
                public Color surface = MyBehaviour._Palette.white;
                public Color bottom = MyBehaviour._Palette._grey._55;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._brown.a._3;
                public Color bottom = MyBehaviour._Palette._brown.a._5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._red._3;
                public Color bottom = MyBehaviour._Palette._red._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Black scheme built almost entirely from the grey ramp; only the clear key draws from the red
    /// ramp.
    /// </summary>
    class _Black {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._grey._85;
                public Color surface = MyBehaviour._Palette._grey._90;
                public Color side = MyBehaviour._Palette._grey._95;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._grey._75;
                public Color side = MyBehaviour._Palette._grey._85;
                public Color bottom = MyBehaviour._Palette._grey._90;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._grey._95;

        public Key key = new Key();
        /// <summary>
        /// Function key colors here repeat values from the case top (grey._85 surface, grey._95
        /// bottom), so function keys blend with the case more than number keys do.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._grey._55;
                public Color bottom = MyBehaviour._Palette._grey._85;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._grey._85;
                public Color bottom = MyBehaviour._Palette._grey._95;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._red._3;
                public Color bottom = MyBehaviour._Palette._red._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Brown B scheme; its bottom case colors are the same three values as its top case colors, so
    /// both halves look alike.
    /// </summary>
    class _Brown_B {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._brown.b._3;
                public Color surface = MyBehaviour._Palette._brown.b._4;
                public Color side = MyBehaviour._Palette._brown.b._5;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._brown.b._3;
                public Color side = MyBehaviour._Palette._brown.b._4;
                public Color bottom = MyBehaviour._Palette._brown.b._5;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._brown.b._5;

        public Key key = new Key();
        /// <summary>
        /// Number keys use half-step brown.b entries, and function keys take their surface and
        /// bottom from the purple.a ramp.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._orange.b._1;
                public Color surface = MyBehaviour._Palette._brown.b._4_5;
                public Color bottom = MyBehaviour._Palette._brown.b._5_5;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._purple.a._2;
                public Color bottom = MyBehaviour._Palette._purple.a._3;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._orange.a._3;
                public Color bottom = MyBehaviour._Palette._orange.a._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Red scheme; top and bottom case halves share the same three red values, and the display
    /// border repeats the case side color.
    /// </summary>
    class _Red {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._red._2_75;
                public Color surface = MyBehaviour._Palette._red._4;
                public Color side = MyBehaviour._Palette._red._5;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._red._2_75;
                public Color side = MyBehaviour._Palette._red._4;
                public Color bottom = MyBehaviour._Palette._red._5;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._red._5;

        public Key key = new Key();
        /// <summary>
        /// Number keys stay on the red ramp, function keys switch to greys and clear keys to
        /// purple.b.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._red._4;
                public Color bottom = MyBehaviour._Palette._red._5_5;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._grey._90;
                public Color bottom = MyBehaviour._Palette._grey._95;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._purple.b._3_25;
                public Color bottom = MyBehaviour._Palette._purple.b._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Orange A scheme; bottom case colors equal the top case colors and the display border equals
    /// the side color.
    /// </summary>
    class _Orange_A {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._orange.a._3;
                public Color surface = MyBehaviour._Palette._orange.a._3_75;
                public Color side = MyBehaviour._Palette._orange.a._4_75;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._orange.a._3;
                public Color side = MyBehaviour._Palette._orange.a._3_75;
                public Color bottom = MyBehaviour._Palette._orange.a._4_75;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._orange.a._4_75;

        public Key key = new Key();
        /// <summary>
        /// The clear key here uses a grey surface with a grey._15 symbol instead of a white one,
        /// and the function key uses the blue.b ramp.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._grey._95;
                public Color surface = MyBehaviour._Palette.white;
                public Color bottom = MyBehaviour._Palette._grey._50;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._blue.b._3_25;
                public Color bottom = MyBehaviour._Palette._blue.b._5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette._grey._15;
                public Color surface = MyBehaviour._Palette._grey._85;
                public Color bottom = MyBehaviour._Palette._grey._95;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Orange B scheme, drawn from the orange.b ramp for the case and display border, with top and
    /// bottom halves equal.
    /// </summary>
    class _Orange_B {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._orange.b._3;
                public Color surface = MyBehaviour._Palette._orange.b._3_75;
                public Color side = MyBehaviour._Palette._orange.b._4_75;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._orange.b._3;
                public Color side = MyBehaviour._Palette._orange.b._3_75;
                public Color bottom = MyBehaviour._Palette._orange.b._4_75;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._orange.b._4_75;

        public Key key = new Key();
        /// <summary>
        /// Each key group uses a different ramp: greys for numbers, orange.a for functions and blue
        /// for clear, with a yellow function symbol.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._grey._5;
                public Color surface = MyBehaviour._Palette._grey._85;
                public Color bottom = MyBehaviour._Palette._grey._95;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette._yellow._1;
                public Color surface = MyBehaviour._Palette._orange.a._3;
                public Color bottom = MyBehaviour._Palette._orange.a._5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette._blue.a._0_5;
                public Color surface = MyBehaviour._Palette._blue.b._3;
                public Color bottom = MyBehaviour._Palette._blue.b._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Yellow scheme; the case mixes yellow._2_5 with orange.b values, and the bottom half repeats
    /// the top half.
    /// </summary>
    class _Yellow {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._yellow._2_5;
                public Color surface = MyBehaviour._Palette._orange.b._3;
                public Color side = MyBehaviour._Palette._orange.b._4;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._yellow._2_5;
                public Color side = MyBehaviour._Palette._orange.b._3;
                public Color bottom = MyBehaviour._Palette._orange.b._4;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._orange.b._4;

        public Key key = new Key();
        /// <summary>
        /// Number and function keys get identical colors in this scheme, so the two groups look the
        /// same; only the clear key differs.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._yellow._1;
                public Color surface = MyBehaviour._Palette._orange.b._3_25;
                public Color bottom = MyBehaviour._Palette._orange.b._4_5;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette._yellow._1;
                public Color surface = MyBehaviour._Palette._orange.b._3_25;
                public Color bottom = MyBehaviour._Palette._orange.b._4_5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette._orange.b._0_5;
                public Color surface = MyBehaviour._Palette._orange.a._3;
                public Color bottom = MyBehaviour._Palette._orange.a._4;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Green A scheme; case halves match, and the number keys reuse the case surface and side
    /// colors.
    /// </summary>
    class _Green_A {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._green.a._3;
                public Color surface = MyBehaviour._Palette._green.a._4;
                public Color side = MyBehaviour._Palette._green.a._5;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._green.a._3;
                public Color side = MyBehaviour._Palette._green.a._4;
                public Color bottom = MyBehaviour._Palette._green.a._5;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._green.a._5;

        public Key key = new Key();
        /// <summary>
        /// Function and clear keys use the brown.b and brown.a ramps with matching step sizes, so
        /// they look alike in shade but differ in ramp.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._green.a._4;
                public Color bottom = MyBehaviour._Palette._green.a._5;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._brown.b._3;
                public Color bottom = MyBehaviour._Palette._brown.b._4_5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._brown.a._3;
                public Color bottom = MyBehaviour._Palette._brown.a._4_5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Green B scheme; case halves match and the display border equals the case side color.
    /// </summary>
    class _Green_B {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._green.b._3;
                public Color surface = MyBehaviour._Palette._green.b._4;
                public Color side = MyBehaviour._Palette._green.b._5;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._green.b._3;
                public Color side = MyBehaviour._Palette._green.b._4;
                public Color bottom = MyBehaviour._Palette._green.b._5;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._green.b._5;

        public Key key = new Key();
        /// <summary>
        /// Number keys use a yellow surface with a brown.b symbol, while the function key reuses
        /// the case surface and side colors.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._brown.b._3;
                public Color surface = MyBehaviour._Palette._yellow._2_75;
                public Color bottom = MyBehaviour._Palette._yellow._4_5;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._green.b._4;
                public Color bottom = MyBehaviour._Palette._green.b._5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._brown.b._3_5;
                public Color bottom = MyBehaviour._Palette._brown.b._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Blue A scheme; the case top mixes blue.a and blue.b entries, and the bottom half repeats
    /// them.
    /// </summary>
    class _Blue_A {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._blue.a._3;
                public Color surface = MyBehaviour._Palette._blue.b._3;
                public Color side = MyBehaviour._Palette._blue.b._4;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._blue.a._3;
                public Color side = MyBehaviour._Palette._blue.b._3;
                public Color bottom = MyBehaviour._Palette._blue.b._4;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._blue.b._4;

        public Key key = new Key();
        /// <summary>
        /// Number keys use a white surface and grey symbol, function keys reuse the case's blue.b
        /// colors and clear keys use the red ramp.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._grey._85;
                public Color surface = MyBehaviour._Palette.white;
                public Color bottom = MyBehaviour._Palette._grey._50;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._blue.b._3;
                public Color bottom = MyBehaviour._Palette._blue.b._4;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._red._2_75;
                public Color bottom = MyBehaviour._Palette._red._4_5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Purple B scheme; all case and display border colors come from the purple.b ramp, with
    /// matching halves.
    /// </summary>
    class _Purple_B {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._purple.b._2;
                public Color surface = MyBehaviour._Palette._purple.b._2_5;
                public Color side = MyBehaviour._Palette._purple.b._3;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._purple.b._2;
                public Color side = MyBehaviour._Palette._purple.b._2_5;
                public Color bottom = MyBehaviour._Palette._purple.b._3;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._purple.b._3;

        public Key key = new Key();
        /// <summary>
        /// Function keys use the pink.a ramp and clear keys the pink.b ramp, while number keys stay
        /// on purple.b.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._purple.b._2_5;
                public Color bottom = MyBehaviour._Palette._purple.b._4;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._pink.a._3_25;
                public Color bottom = MyBehaviour._Palette._pink.a._4_5;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._pink.b._3;
                public Color bottom = MyBehaviour._Palette._pink.b._5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Pink A scheme; its display border uses pink.a._2_25, a value none of its case parts use.
    /// </summary>
    class _Pink_A {
        public Color name = MyBehaviour._Palette.white;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._pink.a._1;
                public Color surface = MyBehaviour._Palette._pink.a._2;
                public Color side = MyBehaviour._Palette._pink.a._2_5;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._pink.a._1;
                public Color side = MyBehaviour._Palette._pink.a._2;
                public Color bottom = MyBehaviour._Palette._pink.a._2_5;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._pink.a._2_25;

        public Key key = new Key();
        /// <summary>
        /// Number keys invert the usual look here: a white surface with a pink.a symbol, while
        /// function and clear keys keep white symbols.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._pink.a._2;
                public Color surface = MyBehaviour._Palette.white;
                public Color bottom = MyBehaviour._Palette._grey._50;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._pink.a._2_25;
                public Color bottom = MyBehaviour._Palette._pink.a._3;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette.white;
                public Color surface = MyBehaviour._Palette._purple.b._2;
                public Color bottom = MyBehaviour._Palette._purple.b._2_75;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// White scheme, drawn from the low end of the grey ramp for the case; like grey, its name
    /// color is grey._95 rather than white.
    /// </summary>
    class _White {
        public Color name = MyBehaviour._Palette._grey._95;

        public Case _case = new Case();
        public class Case {
            public class _Top {
                public Color top = MyBehaviour._Palette._grey._5;
                public Color surface = MyBehaviour._Palette._grey._30;
                public Color side = MyBehaviour._Palette._grey._60;
            }
            public _Top _top = new _Top();

            public class _Bottom {
                public Color surface = MyBehaviour._Palette._grey._10;
                public Color side = MyBehaviour._Palette._grey._35;
                public Color bottom = MyBehaviour._Palette._grey._60;
            }
            public _Bottom _bottom = new _Bottom();
        }

        public Color display_Border = MyBehaviour._Palette._grey._50;

        public Key key = new Key();
        /// <summary>
        /// Every key group here uses a colored surface: blue for numbers, red for functions with a
        /// skin symbol, and orange.b for clear.
        /// </summary>
        public class Key {
            public class Number {
                public Color symbol = MyBehaviour._Palette._blue.a._1;
                public Color surface = MyBehaviour._Palette._blue.b._3;
                public Color bottom = MyBehaviour._Palette._blue.b._4_5;
            }
            public Number number = new Number();

            public class Function {
                public Color symbol = MyBehaviour._Palette.skin;
                public Color surface = MyBehaviour._Palette._red._2_75;
                public Color bottom = MyBehaviour._Palette._red._4_25;
            }
            public Function function = new Function();

            public class Clear {
                public Color symbol = MyBehaviour._Palette._yellow._1;
                public Color surface = MyBehaviour._Palette._orange.b._3;
                public Color bottom = MyBehaviour._Palette._orange.b._4_5;
            }
            public Clear clear = new Clear();
        }
    }

    /// <summary>
    /// Layout constants shared with other code through the public _layout field.
    /// </summary>
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Unsigned offset for the close button; Init_Layout multiplies it by the layout
            /// direction to get the final X position.
            /// </summary>
            public readonly float button_Close = 91.5f;
        }
    }
}
