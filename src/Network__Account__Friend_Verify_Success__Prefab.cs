/*
 * Init reads Global.layout.direction once and moves the board halves and the shared -50.5 text
 * column for name and elvito_Id with PosSetX. It gives the portrait pivot and gender icon the
 * direction as an x scale via ScaleSetX. It passes the name and id label arrays to
 * Labels_Language_Pivot by ref. The message labels and the send-message button are not touched by
 * Init and keep the prefab's layout.
 */
using UnityEngine;
using Photon;

/// <summary>
/// Layout shown after a friend request is accepted; the board, portrait, name and elvito_Id are
/// mirrored by text direction.
/// </summary>
public class Network__Account__Friend_Verify_Success__Prefab : MyBehaviour {
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;

    public GameObject portrait__Pivot;
    /// <summary>
    /// NonSerialized and not assigned in Init, so it is null until other code sets it.
    /// </summary>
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

    /// <summary>
    /// The message labels have no root field here, so there is nothing for Init to position for
    /// them.
    /// </summary>
    public GameObject[] message__Text__Objs;
    public UILabel[] message__Text__Labels;

    public GameObject button__Send_Message__Root;
    public GameObject[] button__Send_Message__Text__Objs;
    public UILabel[] button__Send_Message__Text__Labels;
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
        }
    }
    #endregion
    public void Init() {
        int direction = Global.layout.direction;

        // Offsets are multiplied, not added, so a direction of -1 gives the left board 56 and the
        // right board -8.5.
        PosSetX(board__Left__Root, _layout.position_X.board.left * direction);
        PosSetX(board__Right__Root, _layout.position_X.board.right * direction);

        ScaleSetX(portrait__Pivot, direction);

        // Name and elvito_Id share board.text.root and so keep one x in either direction.
        PosSetX(name__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(name__Text__Objs,               ref name__Text__Labels,                -1, 0);
        // The gender icon is flipped by scale and not moved; name__Gender__Root keeps its prefab
        // position.
        ScaleSetX(name__Gender__Obj, direction);

        PosSetX(elvito_Id__Root, _layout.position_X.board.text.root * direction);
        Labels_Language_Pivot(elvito_Id__Text__Objs,            ref elvito_Id__Text__Labels,             -1, 0);
    }
}
