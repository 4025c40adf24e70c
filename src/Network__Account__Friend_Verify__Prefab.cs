/*
 * Lays out a friend verify panel: board halves, portrait, name, gender icon, elvito_Id, a content
 * text, and decline and add buttons. Init scales each readonly _layout offset by
 * Global.layout.direction. Name, elvito_Id and content all sit on the same -50.5 text column. The
 * portrait pivot and gender icon take the direction as an x scale. Both buttons are placed from
 * one shared button offset. Each label group goes through Labels_Language_Pivot by ref, so its
 * array may be replaced during Init.
 */
using UnityEngine;
using Photon;

public class Network__Account__Friend_Verify__Prefab : MyBehaviour {
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;

    public GameObject portrait__Pivot;
    [System.NonSerialized]
    public GameObject portrait__Obj;
    /// <summary>
    /// NonSerialized and not set by Init, so it remains null until other code assigns it.
    /// </summary>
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

    public GameObject content__Root;
    public GameObject[] content__Text__Objs;
    public UILabel[] content__Text__Labels;

    public GameObject button__Decline__Root;
    public GameObject[] button__Decline__Text__Objs;
    public UILabel[] button__Decline__Text__Labels;

    public GameObject button__Add__Root;
    public GameObject[] button__Add__Text__Objs;
    public UILabel[] button__Add__Text__Labels;
    #region layout
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public Board board = new Board();
            public class Board {
                public readonly float left = -56;
                public readonly float right = 8.5f;
                public Text text = new Text();
                public class Text {
                    public readonly float root = -50.5f;
                }
                public Name name = new Name();
                public class Name {
                    public Gender gender = new Gender();
                    public class Gender {
                        public readonly float interval = 5f;
                        public readonly float offset =   2.5f;
                    }
                }
            }
            /// <summary>
            /// One offset drives both buttons, so changing 35 moves the decline and add buttons
            /// together.
            /// </summary>
            public Button button = new Button();
            public class Button {
                public readonly float offset = 35f;
            }
        }
    }
    #endregion
    public void Init() {
        // With a direction of -1, the board halves go to 56 and -8.5 and the text column to 50.5.
        int direction = Global.layout.direction;

        PosSetX(board__Left__Root, _layout.position_X.board.left * direction);
        PosSetX(board__Right__Root, _layout.position_X.board.right * direction);

        ScaleSetX(portrait__Pivot, direction);

        PosSetX(name__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(name__Text__Objs,               ref name__Text__Labels,                -1, 0);
        // Flipped by scale only; the gender root is not repositioned.
        ScaleSetX(name__Gender__Obj, direction);

        PosSetX(elvito_Id__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(elvito_Id__Text__Objs,            ref elvito_Id__Text__Labels,             -1, 0);

        // The request content shares the same text column as name and elvito_Id.
        PosSetX(content__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(content__Text__Objs,            ref content__Text__Labels,             -1, 0);

        // Decline takes offset.Opposite() and Add takes offset itself. Both come from the same 35
        // and are multiplied by the same direction.
        PosSetX(button__Decline__Root, _layout.position_X.button.offset.Opposite() * direction);
        PosSetX(button__Add__Root, _layout.position_X.button.offset * direction);
    }
}
