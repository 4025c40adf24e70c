/*
 * Lays out a friend profile card: board halves, portrait, a portrait reject root, name, gender
 * icon, elvito_Id and a row of buttons. Init first builds the per-button text tables with
 * Language_Combine, then builds a per-button background sprite table from three public sprite
 * arrays. Only then does it read Global.layout.direction, scale each readonly _layout offset by it
 * for PosSetX, flip the portrait pivot and gender icon with ScaleSetX, and pass the name and id
 * labels to Labels_Language_Pivot by ref. Code that reads the button tables must run after Init.
 */
using UnityEngine;
using Photon;

public class Network__Account__Friend_Profile__Prefab : MyBehaviour {
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;

    public GameObject portrait__Pivot;
    [System.NonSerialized]
    public GameObject portrait__Obj;
    /// <summary>
    /// NonSerialized and not assigned in Init, so it stays null until other code sets it.
    /// </summary>
    [System.NonSerialized]
    public Portrait__Prefab portrait__Cls;

    public GameObject portrait__Reject__Root;

    public GameObject name__Root;
    public GameObject[] name__Text__Objs;
    public UILabel[] name__Text__Labels;

    public GameObject name__Gender__Root;
    public GameObject name__Gender__Obj;
    public UISprite name__Gender__Sprite;

    public GameObject elvito_Id__Root;
    public GameObject[] elvito_Id__Text__Objs;
    public UILabel[] elvito_Id__Text__Labels;

    public GameObject[] button__Roots;
    /// <summary>
    /// Unity does not serialize jagged arrays, so the two-level tables begin null. Init passes the
    /// text tables to Language_Combine by ref and allocates button__Bg__Sprites itself.
    /// </summary>
    public GameObject[][] button__Text__Objs;
    public UILabel[][] button__Text__Labels;
    public GameObject[] button__Text__Bitmap__Objs;
    public UILabel[] button__Text__Bitmap__Labels;
    public GameObject[] button__Text__Dynamic__Objs;
    public UILabel[] button__Text__Dynamic__Labels;
    /// <summary>
    /// One row per entry in button__Roots, each row as long as button_1__Bg__Sprites, so row i
    /// belongs to button__Roots[i].
    /// </summary>
    public UISprite[][] button__Bg__Sprites;
    public UISprite[] button_1__Bg__Sprites;
    public UISprite[] button_2__Bg__Sprites;
    public UISprite[] button_3__Bg__Sprites;
    #region layout
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public Board board = new Board();
            public class Board {
                public readonly float left = -56;
                public readonly float right = 8.5f;
                public Portrait portrait = new Portrait();
                public class Portrait {
                    public readonly float reject = 5.5f;
                }
                public Text text = new Text();
                public class Text {
                    public readonly float root = -50.5f;
                }
                public Name name = new Name();
                public class Name {
                    public Gender gender = new Gender();
                    public class Gender {
                        public readonly float interval = 5f;
                        public readonly float offset = 2.5f;
                    }
                }
            }
        }
    }
    #endregion
    public void Init() {
        // The text tables go in by ref, together with the flat Bitmap and Dynamic arrays and
        // button__Roots.Length as the count, so the call can assign the tables.
        Language_Combine(ref button__Text__Objs,
                         ref button__Text__Labels,
                         ref button__Text__Bitmap__Objs,
                         ref button__Text__Bitmap__Labels,
                         ref button__Text__Dynamic__Objs,
                         ref button__Text__Dynamic__Labels,
                         button__Roots.Length);

        // Every row is allocated with button_1's length. With three roots and four sprites in
        // button_1, this yields a 3×4 table. Any row past index 2 is allocated but never filled,
        // so its entries stay null.
        button__Bg__Sprites = new UISprite[button__Roots.Length][];
        for(int i = 0; i < button__Roots.Length; i++) {
            button__Bg__Sprites[i] = new UISprite[button_1__Bg__Sprites.Length];
        }
        // Rows are filled by fixed index: row 0 from button_1, row 1 from button_2, row 2 from
        // button_3.
        Init__Button__Sprite(0, button_1__Bg__Sprites);
        Init__Button__Sprite(1, button_2__Bg__Sprites);
        Init__Button__Sprite(2, button_3__Bg__Sprites);

        int direction = Global.layout.direction;

        PosSetX(board__Left__Root, _layout.position_X.board.left * direction);
        PosSetX(board__Right__Root, _layout.position_X.board.right * direction);

        ScaleSetX(portrait__Pivot, direction);

        // The reject root is moved, not scaled. It sits at 5.5 times direction, near the right
        // board's 8.5.
        PosSetX(portrait__Reject__Root, _layout.position_X.board.portrait.reject * direction);

        PosSetX(name__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(name__Text__Objs,               ref name__Text__Labels,                -1, 0);
        ScaleSetX(name__Gender__Obj, direction);

        PosSetX(elvito_Id__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(elvito_Id__Text__Objs,            ref elvito_Id__Text__Labels,             -1, 0);
    }
    /// <summary>
    /// Copies element by element into the row already allocated in Init, bounded by that row's
    /// length rather than Sprites.Length. The row holds the same sprite references as Sprites but
    /// remains a separate array.
    /// </summary>
    private void Init__Button__Sprite(int Id, UISprite[] Sprites) {
        for(int i = 0; i < button__Bg__Sprites[Id].Length; i++) {
            button__Bg__Sprites[Id][i] = Sprites[i];
        }
    }
}
