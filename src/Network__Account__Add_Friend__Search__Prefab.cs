/*
 * Positions the add-friend search row and the found user's board along the x axis, multiplying
 * each fixed offset in _layout by Global.layout.direction. Init reads the direction once and moves
 * each root through PosSetX. It hands the portrait pivot and gender icon the direction itself
 * through ScaleSetX. It passes each label group to Labels_Language_Pivot by ref, so the call can
 * replace the array held in the field. Roots that Init never names, such as input_Field__Root's
 * icon parts and the add-friend button, keep their prefab positions.
 */
using UnityEngine;
using Photon;

public class Network__Account__Add_Friend__Search__Prefab : MyBehaviour {
    public GameObject input_Field__Root;
    public GameObject input_Field__Text__Root;
    public GameObject[] input_Field__Text__Objs;
    public UILabel[] input_Field__Text__Labels;

    public GameObject input_Field__Icon__Root;
    public GameObject input_Field__Icon__Pivot;
    public UISprite input_Field__Icon__Sprite;

    public GameObject button__Search__Root;
    public GameObject button__Search__Obj;
    public UISprite button__Search__Sprite;

    public GameObject message__Root;
    public GameObject[] message__Text__Objs;
    public UILabel[] message__Text__Labels;

    public GameObject board__Root;
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;

    public GameObject portrait__Pivot;
    [System.NonSerialized]
    public GameObject portrait__Obj;
    [System.NonSerialized]
    public Portrait__Prefab portrait__Cls;

    public GameObject name__Root;
    public GameObject[] name__Text__Objs;
    public UILabel[] name__Text__Labels;

    public GameObject name__Gender__Root;
    public GameObject name__Gender__Obj;
    public UISprite name__Gender__Sprite;

    public GameObject elvito_Id__Root;
    public GameObject[] elvito_Id__Text__Objs;
    public UILabel[] elvito_Id__Text__Labels;

    public GameObject button__Add_Friend__Root;
    public GameObject[] button__Add_Friend__Text__Objs;
    public UILabel[] button__Add_Friend__Text__Labels;
    #region layout
    /// <summary>
    /// The fixed x offsets, grouped by UI part. Every value is readonly, and Init only multiplies
    /// it by the direction; the stored offset itself never changes.
    /// </summary>
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public Input_Field input_Field = new Input_Field();
            public class Input_Field {
                public readonly float root = -8.5f;
                public readonly float text = -50.5f;
            }
            public readonly float button__Search = 59.5f;
            public readonly float message = -65f;
            public Board board = new Board();
            public class Board {
                public readonly float left = -56;
                public readonly float right = 8.5f;
                public Text text = new Text();
                public class Text {
                    public readonly float root = -50.5f;
                }
            }
        }
    }
    #endregion
    public void Init() {
        // The direction is read once, so every offset below is scaled by the same value. With -1,
        // the search button's 59.5 becomes -59.5 and the input root's -8.5 becomes 8.5.
        int direction = Global.layout.direction;
        PosSetX(input_Field__Root, _layout.position_X.input_Field.root * direction);
        PosSetX(input_Field__Text__Root, _layout.position_X.input_Field.text * direction);
        // Every label group in this class uses the same -1, 0 arguments. The ref lets the call
        // replace input_Field__Text__Labels.
        Labels_Language_Pivot(input_Field__Text__Objs,        ref input_Field__Text__Labels,        -1, 0);
        PosSetX(button__Search__Root, _layout.position_X.button__Search * direction);
        PosSetX(message__Root, _layout.position_X.message * direction);
        Labels_Language_Pivot(message__Text__Objs,            ref message__Text__Labels,             -1, 0);

        PosSetX(board__Left__Root, _layout.position_X.board.left * direction);
        PosSetX(board__Right__Root, _layout.position_X.board.right * direction);

        // The pivot gets the direction as an x scale rather than an offset, so it is not moved.
        // Its children follow that scale.
        ScaleSetX(portrait__Pivot, direction);

        // The name and elvito_Id roots share the same text column offset, so the two lines stay
        // left-aligned with each other.
        PosSetX(name__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(name__Text__Objs,               ref name__Text__Labels,                -1, 0);

        // Like the portrait pivot, the gender icon takes the raw direction as its x scale, while
        // name__Gender__Root keeps its prefab position.
        ScaleSetX(name__Gender__Obj, direction);

        PosSetX(elvito_Id__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(elvito_Id__Text__Objs,            ref elvito_Id__Text__Labels,             -1, 0);
    }
}
