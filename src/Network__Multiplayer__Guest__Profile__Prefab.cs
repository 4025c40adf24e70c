/*
 * Lays out a guest profile card for Global.layout.direction: the player image, a block with name
 * and status, and kick and give-candy buttons. Init sets each X position from _layout times
 * direction and runs the language pivot on the name labels. It also sets the x scale of the image
 * root and of both button backgrounds to direction. The add-friend and detail parts are not
 * touched by Init.
 */
using UnityEngine;

public class Network__Multiplayer__Guest__Profile__Prefab : MyBehaviour {
    // Image
    public GameObject image_Root;
    public GameObject image_Pivot;
    /// <summary>
    /// image_Obj and image are NonSerialized, so they carry nothing from the prefab; Init neither
    /// reads nor sets them.
    /// </summary>
    [System.NonSerialized]
    public GameObject image_Obj;
    [System.NonSerialized]
    public Player__Image image;

    // Right
    public GameObject right_Root;
    public GameObject name_Root;
    public GameObject[] name_Text_Objs;
    public UILabel[] name_Text_Labels;
    public GameObject status_Root;
    public UISprite status_Sprite;

    public GameObject add_Friend_Root;
    public GameObject[] add_Friend_Text_Objs;
    public UILabel[] add_Friend_Text_Labels;
    public UISprite[] add_Friend_Bg_Sprites;

    public GameObject detail_Root;
    public GameObject[] detail_Text_Objs;
    public UILabel[] detail_Text_Labels;
    // Kick
    public GameObject button_Kick_Obj;
    public GameObject button_Kick_Icon_Obj;
    public GameObject button_Kick_Text_Root;
    public GameObject[] button_Kick_Text_Objs;
    public UILabel[] button_Kick_Text_Labels;
    public GameObject button_Kick_Bg_Obj;
    // Give Candy
    public GameObject button_Give_Candy_Obj;
    public GameObject button_Give_Candy_Icon_Obj;
    public GameObject button_Give_Candy_Text_Root;
    public GameObject[] button_Give_Candy_Text_Objs;
    public UILabel[] button_Give_Candy_Text_Labels;
    public GameObject button_Give_Candy_Bg_Obj;

    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public readonly float image = -58.5f;
            public readonly float right = 26f;
            public Board board = new Board();
            public class Board {
                public readonly float name = -43f;
                public readonly float status = 40.5f;
            }
            /// <summary>
            /// The give-candy button uses root as is and the kick button uses its opposite. Both
            /// buttons share the icon and text offsets.
            /// </summary>
            public Button button = new Button();
            public class Button {
                public readonly float root = 27f;
                public readonly float icon = -14f;
                public readonly float text = 7.5f;
            }
        }
    }

    public void Init() {
        // Direction
        int direction = Global.layout.direction;
        // Image
        MyBehaviour.PosSetX(image_Root, _layout.position_X.image * direction);
        // The image root gets both the mirrored position and the x flip.
        MyBehaviour.ScaleSetX(image_Root, direction);
        // Right
        MyBehaviour.PosSetX(right_Root, _layout.position_X.right * direction);
        // > Board
        // --- Name
        MyBehaviour.PosSetX(name_Root, _layout.position_X.board.name * direction);
        MyBehaviour.Labels_Language_Pivot(name_Text_Objs, ref name_Text_Labels);
        // --- Status
        MyBehaviour.PosSetX(status_Root, _layout.position_X.board.status * direction);
        // > Button
        // --- Kick
        MyBehaviour.PosSetX(button_Kick_Obj, MyExtension.Opposite(_layout.position_X.button.root) * direction);
        MyBehaviour.PosSetX(button_Kick_Icon_Obj, _layout.position_X.button.icon * direction);
        MyBehaviour.PosSetX(button_Kick_Text_Root, _layout.position_X.button.text * direction);
        MyBehaviour.ScaleSetX(button_Kick_Bg_Obj, direction);
        // --- Give Candy
        MyBehaviour.PosSetX(button_Give_Candy_Obj, _layout.position_X.button.root * direction);
        MyBehaviour.PosSetX(button_Give_Candy_Icon_Obj, _layout.position_X.button.icon * direction);
        MyBehaviour.PosSetX(button_Give_Candy_Text_Root, _layout.position_X.button.text * direction);
        MyBehaviour.ScaleSetX(button_Give_Candy_Bg_Obj, direction);
    }
}
