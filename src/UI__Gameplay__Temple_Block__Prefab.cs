/*
 * Holds scene references for a temple block gameplay screen (anchors, UI/music/sound buttons,
 * block, base and bell sprites and colliders). Init sets the X positions of the top-left anchor
 * and the UI button, scaling each by the layout direction.
 */
using UnityEngine;

public class UI__Gameplay__Temple_Block__Prefab : MyBehaviour {
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
    public GameObject   anchor_Top_Left_Obj;

    public GameObject   button_UI_Obj;
    public UISprite     button_UI_Sprite;
    public GameObject   button_Music_Obj;
    public UISprite     button_Music_Sprite;
    public GameObject   button_Sound_Obj;
    public UISprite     button_Sound_Sprite;

    public GameObject   block_Obj;
    public UISprite[]   block_1_Sprites;
    public UISprite[]   block_2_Sprites;
    public UISprite[]   block_3_Sprites;
    public UISprite[]   block_4_Sprites;
    public GameObject[] block_Collider_Objs;

    public UISprite[]   base_1_Sprites;
    public UISprite[]   base_2_Sprites;
    public UISprite[]   base_3_Sprites;
    public UISprite[]   base_4_Sprites;

    public GameObject   bell_Obj;
    public GameObject   bell_Bottom_Obj;
    public UISprite[]   bell_1_Sprites;
    public UISprite[]   bell_2_Sprites;
    public UISprite[]   bell_3_Sprites;
    public GameObject[] bell_Collider_Objs;

    public _Layout  _layout                         = new _Layout();

    public class _Layout {
        public Position_X   position_X  = new Position_X();

        public class Position_X {
            /// <summary>
            /// Horizontal offset for button_UI_Obj, multiplied by the layout direction in Init.
            /// </summary>
            public readonly float   button_UI   = 15.0f;
        }
    }

    public void Init() {

        // Read once and used as a multiplier for both X values. If direction is -1, button_UI_Obj
        // gets -15 instead of 15.
        int direction   = Global.layout.direction;

        // The X value comes from the half-width screen anchor passed through Opposite, then scaled
        // by direction.
        PosSetX(anchor_Top_Left_Obj, _Screen._anchor.width_Half.Opposite() * direction);

        PosSetX(button_UI_Obj, _layout.position_X.button_UI * direction);
    }
}
