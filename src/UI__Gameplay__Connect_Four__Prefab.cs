/*
 * Turns per-column inspector arrays into jagged lookup tables and places the anchors for the
 * current layout direction. Init first allocates the box tables as 7 columns by 6 rows and the
 * pieces table as 2 rows by 3 entries. It then copies each source array into one slot, using a
 * counter passed by ref that advances after every copy. Finally it positions the top and right
 * anchors from the screen half sizes. It also multiplies the pivot x position and the reset icon's
 * x scale by Global.layout.direction. The jagged fields stay null until Init runs.
 */
using UnityEngine;

public class UI__Gameplay__Connect_Four__Prefab : MyBehaviour
{
    //================================================
    // Prefab

    public GameObject       root = null;

    public GameObject       anchor__Top__Root = null;
    public GameObject       anchor__Right__Root = null;
    public GameObject       top__Right__Pivot = null;

    public GameObject       button__Close__Root = null;

    public GameObject       button__Reset__Root = null;
    public GameObject       button__Reset__Icon__Pivot = null;
    public GameObject       button__Reset__Icon__Obj = null;
    public UISprite         button__Reset__Main__Sprite = null;

    public UISprite[]       box__Color_1__Sprites = null;
    public UISprite[]       box__Color_2__Sprites = null;
    public UISprite[]       box__Color_3__Sprites = null;
    public UISprite[]       box__Color_4__Sprites = null;

    /// <summary>
    /// Filled by Init and indexed [column][row]. The outer length is _number.box.horizontal (7) and
    /// each inner length is _number.box.vertical (6).
    /// </summary>
    public GameObject[][]   box__Piece__Rootss = null;
    public UISprite[][]     box__Piece__Back__Spritess = null;
    public UISprite[][]     box__Piece__Front__Spritess = null;
    public GameObject[][]   box__Piece__Color__Objss = null;
    public UISprite[][]     box__Piece__Color__Spritess = null;

    /// <summary>
    /// Column 1 source. Init copies its first _number.box.vertical entries into column 0 of the
    /// jagged tables, so each of these arrays needs at least 6 elements or the copy throws
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[]     box__Piece_1__Roots = null;
    public UISprite[]       box__Piece_1__Back__Sprites = null;
    public UISprite[]       box__Piece_1__Front__Sprites = null;
    public GameObject[]     box__Piece_1__Color__Objs = null;
    public UISprite[]       box__Piece_1__Color__Sprites = null;

    /// <summary>
    /// Columns 2 through 7 follow the same pattern and land at jagged indexes 1 through 6, matching
    /// the order of the Init calls.
    /// </summary>
    public GameObject[]     box__Piece_2__Roots = null;
    public UISprite[]       box__Piece_2__Back__Sprites = null;
    public UISprite[]       box__Piece_2__Front__Sprites = null;
    public GameObject[]     box__Piece_2__Color__Objs = null;
    public UISprite[]       box__Piece_2__Color__Sprites = null;

    public GameObject[]     box__Piece_3__Roots = null;
    public UISprite[]       box__Piece_3__Back__Sprites = null;
    public UISprite[]       box__Piece_3__Front__Sprites = null;
    public GameObject[]     box__Piece_3__Color__Objs = null;
    public UISprite[]       box__Piece_3__Color__Sprites = null;

    public GameObject[]     box__Piece_4__Roots = null;
    public UISprite[]       box__Piece_4__Back__Sprites = null;
    public UISprite[]       box__Piece_4__Front__Sprites = null;
    public GameObject[]     box__Piece_4__Color__Objs = null;
    public UISprite[]       box__Piece_4__Color__Sprites = null;

    public GameObject[]     box__Piece_5__Roots = null;
    public UISprite[]       box__Piece_5__Back__Sprites = null;
    public UISprite[]       box__Piece_5__Front__Sprites = null;
    public GameObject[]     box__Piece_5__Color__Objs = null;
    public UISprite[]       box__Piece_5__Color__Sprites = null;

    public GameObject[]     box__Piece_6__Roots = null;
    public UISprite[]       box__Piece_6__Back__Sprites = null;
    public UISprite[]       box__Piece_6__Front__Sprites = null;
    public GameObject[]     box__Piece_6__Color__Objs = null;
    public UISprite[]       box__Piece_6__Color__Sprites = null;

    public GameObject[]     box__Piece_7__Roots = null;
    public UISprite[]       box__Piece_7__Back__Sprites = null;
    public UISprite[]       box__Piece_7__Front__Sprites = null;
    public GameObject[]     box__Piece_7__Color__Objs = null;
    public UISprite[]       box__Piece_7__Color__Sprites = null;

    public GameObject[]     light__Objs = null;
    public UISprite[]       light__Sprites = null;

    /// <summary>
    /// pieces__Spritess is filled by Init as [type][depth], which is 2 rows of 3 sprites.
    /// </summary>
    public GameObject[]     pieces__Roots = null;
    public UISprite[][]     pieces__Spritess = null;

    /// <summary>
    /// Sources for pieces__Spritess rows 0 and 1. Each needs at least _number.pieces.depth (3)
    /// entries.
    /// </summary>
    public UISprite[]       pieces_1__Sprites = null;
    public UISprite[]       pieces_2__Sprites = null;

    //================================================
    // Varialble

    public _Number          _number = new _Number();
    public _Layout          _layout = new _Layout();

    //================================================
    // Init

    public void Init()
    {
        // Only the outer arrays are created here. The loop below gives each column its own inner
        // array, so columns never share storage.
        box__Piece__Rootss = new GameObject[_number.box.horizontal][];
        box__Piece__Back__Spritess = new UISprite[_number.box.horizontal][];
        box__Piece__Front__Spritess = new UISprite[_number.box.horizontal][];
        box__Piece__Color__Objss = new GameObject[_number.box.horizontal][];
        box__Piece__Color__Spritess = new UISprite[_number.box.horizontal][];

        for (int i = 0; i < box__Piece__Rootss.Length; i++)
        {
            box__Piece__Rootss[i] = new GameObject[_number.box.vertical];
            box__Piece__Back__Spritess[i] = new UISprite[_number.box.vertical];
            box__Piece__Front__Spritess[i] = new UISprite[_number.box.vertical];
            box__Piece__Color__Objss[i] = new GameObject[_number.box.vertical];
            box__Piece__Color__Spritess[i] = new UISprite[_number.box.vertical];
        }

        // Shared counter. Each Init__Combine__Box_Piece call writes column id and then increments
        // it, so the call order fixes the column order: piece_1 goes to 0 and piece_7 goes to 6.
        int id = 0;

        Init__Combine__Box_Piece(ref id,
            box__Piece_1__Roots,
            box__Piece_1__Back__Sprites,
            box__Piece_1__Front__Sprites,
            box__Piece_1__Color__Objs,
            box__Piece_1__Color__Sprites);

        Init__Combine__Box_Piece(ref id,
            box__Piece_2__Roots,
            box__Piece_2__Back__Sprites,
            box__Piece_2__Front__Sprites,
            box__Piece_2__Color__Objs,
            box__Piece_2__Color__Sprites);

        Init__Combine__Box_Piece(ref id,
            box__Piece_3__Roots,
            box__Piece_3__Back__Sprites,
            box__Piece_3__Front__Sprites,
            box__Piece_3__Color__Objs,
            box__Piece_3__Color__Sprites);

        Init__Combine__Box_Piece(ref id,
            box__Piece_4__Roots,
            box__Piece_4__Back__Sprites,
            box__Piece_4__Front__Sprites,
            box__Piece_4__Color__Objs,
            box__Piece_4__Color__Sprites);

        Init__Combine__Box_Piece(ref id,
            box__Piece_5__Roots,
            box__Piece_5__Back__Sprites,
            box__Piece_5__Front__Sprites,
            box__Piece_5__Color__Objs,
            box__Piece_5__Color__Sprites);

        Init__Combine__Box_Piece(ref id,
            box__Piece_6__Roots,
            box__Piece_6__Back__Sprites,
            box__Piece_6__Front__Sprites,
            box__Piece_6__Color__Objs,
            box__Piece_6__Color__Sprites);

        // After this seventh call id is 7, equal to _number.box.horizontal. Another call would
        // index past the outer array.
        Init__Combine__Box_Piece(ref id,
            box__Piece_7__Roots,
            box__Piece_7__Back__Sprites,
            box__Piece_7__Front__Sprites,
            box__Piece_7__Color__Objs,
            box__Piece_7__Color__Sprites);

        pieces__Spritess = new UISprite[_number.pieces.type][];
        for (int i = 0; i < pieces__Spritess.Length; i++)
        {
            pieces__Spritess[i] = new UISprite[_number.pieces.depth];
        }

        // The counter is reset so the pieces table also starts filling at row 0.
        id = 0;

        Init__Combine__Pieces(ref id,
            pieces_1__Sprites);

        Init__Combine__Pieces(ref id,
            pieces_2__Sprites);

        // Sets the top anchor's y to the screen anchor's half height.
        PosSetY(anchor__Top__Root, _Screen._anchor.height_Half);

        // direction scales the x positions below. For example, a direction of -1 turns
        // top_Right__Pivot's -15.5 into 15.5 and places the right anchor at minus the half width.
        int _direction = Global.layout.direction;
        PosSetX(anchor__Right__Root, _Screen._anchor.width_Half * _direction);
        PosSetX(top__Right__Pivot, _layout.position_X.top_Right__Pivot * _direction);

        // Scaling x by direction mirrors the reset icon whenever the direction is negative.
        ScaleSetX(button__Reset__Icon__Obj, _direction);
    }

    /// <summary>
    /// Copies one column into index Id of all five jagged tables, then advances Id by ref. The loop
    /// bound comes from the target column (6 rows), so a longer source is cut off and a shorter one
    /// throws.
    /// </summary>
    private void Init__Combine__Box_Piece(ref int Id,
        GameObject[]    Roots,
        UISprite[]      Back_Sprites,
        UISprite[]      Front_Sprites,
        GameObject[]    Color_Objs,
        UISprite[]      Color_Sprites)
    {
        for (int i = 0; i < box__Piece__Rootss[Id].Length; i++)
        {
            box__Piece__Rootss[Id][i] = Roots[i];
            box__Piece__Back__Spritess[Id][i] = Back_Sprites[i];
            box__Piece__Front__Spritess[Id][i] = Front_Sprites[i];
            box__Piece__Color__Objss[Id][i] = Color_Objs[i];
            box__Piece__Color__Spritess[Id][i] = Color_Sprites[i];
        }

        Id++;
    }

    /// <summary>
    /// Works like Init__Combine__Box_Piece for the pieces table. It copies _number.pieces.depth (3)
    /// sprites into row Id, then advances Id.
    /// </summary>
    private void Init__Combine__Pieces(ref int Id,
        UISprite[]  Sprites)
    {
        for (int i = 0; i < pieces__Spritess[Id].Length; i++)
        {
            pieces__Spritess[Id][i] = Sprites[i];
        }
        Id++;
    }

    //================================================
    // Number : Variable

    public class _Number
    {
        public Box      box = new Box();
        public Pieces   pieces = new Pieces();

        //========

        public class Box
        {
            /// <summary>
            /// Because these fields are readonly, Unity does not serialize them, so the sizes
            /// always come from these code values. The board is 7 columns by 6 rows.
            /// </summary>
            public readonly int   horizontal = 7;
            public readonly int   vertical = 6;
        }

        public class Pieces
        {
            /// <summary>
            /// 2 piece rows with 3 sprites each.
            /// </summary>
            public readonly int   type = 2;
            public readonly int   depth = 3;
        }
    }

    //================================================
    // Layout Variable

    public class _Layout
    {
        public Position_X   position_X = new Position_X();

        //========

        public class Position_X
        {
            /// <summary>
            /// Base x of the top-right pivot before Init multiplies it by the layout direction.
            /// </summary>
            public readonly float   top_Right__Pivot = -15.5f;

            public readonly float   pieces = -84.0f;
        }
    }
}
