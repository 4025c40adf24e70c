/*
 * Lays out the add-friend submit panel: left and right halves, the chosen user's portrait, name,
 * gender icon and elvito_Id, and an input field. Init scales each readonly _layout offset by
 * Global.layout.direction and moves the roots with PosSetX. It flips the portrait pivot and gender
 * icon with ScaleSetX. It passes each label group to Labels_Language_Pivot by ref. The submit
 * button, the message root and input_Field__Root itself are not positioned by Init and keep their
 * prefab placement.
 */
using UnityEngine;
using Photon;

public class Network__Account__Add_Friend__Submit__Prefab : MyBehaviour {
    public GameObject left__Root;
    public GameObject right__Root;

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

    public GameObject input_Field__Root;
    public GameObject input_Field__Text__Root;
    public GameObject[] input_Field__Text__Objs;
    public UILabel[] input_Field__Text__Labels;

    public GameObject button__Submit__Root;
    public GameObject[] button__Submit__Text__Objs;
    public UILabel[] button__Submit__Text__Labels;

    public GameObject message__Root;
    public GameObject[] message__Text__Objs;
    public UILabel[] message__Text__Labels;
    #region layout
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// The same -56 and 8.5 as the board halves in the other account prefabs, but here they
            /// sit directly under Position_X rather than in a Board class.
            /// </summary>
            public readonly float left = -56;
            public readonly float right = 8.5f;
            public Text text = new Text();
            public class Text {
                public readonly float root = -50.5f;
            }
            public Input_Field input_Field = new Input_Field();
            public class Input_Field {
                /// <summary>
                /// The input text sits at -44.5, a little inward from the -50.5 text column used by
                /// name and elvito_Id.
                /// </summary>
                public readonly float text = -44.5f;
            }
        }
    }
    #endregion
    public void Init() {
        // With a direction of -1, left's -56 becomes 56 and right's 8.5 becomes -8.5, so the two
        // halves trade sides.
        int direction = Global.layout.direction;

        PosSetX(left__Root, _layout.position_X.left * direction);
        PosSetX(right__Root, _layout.position_X.right * direction);

        ScaleSetX(portrait__Pivot, direction);

        // Name and elvito_Id both use the -50.5 text column, so after scaling they share one x in
        // either direction.
        PosSetX(name__Root, _layout.position_X.text.root * direction);
        Labels_Language_Pivot(name__Text__Objs,              ref name__Text__Labels,                -1, 0);

        ScaleSetX(name__Gender__Obj, direction);

        PosSetX(elvito_Id__Root, _layout.position_X.text.root * direction);
        Labels_Language_Pivot(elvito_Id__Text__Objs,           ref elvito_Id__Text__Labels,             -1, 0);

        // Only the text root is moved, to -44.5 times direction. The field's own root is left
        // where the prefab puts it.
        PosSetX(input_Field__Text__Root, _layout.position_X.input_Field.text * direction);
        Labels_Language_Pivot(input_Field__Text__Objs,       ref input_Field__Text__Labels,         -1, 0);
    }
}
