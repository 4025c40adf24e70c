/*
 * Holds references to the UI objects of a vibraphone gameplay screen and places two of them
 * horizontally when Init is called. Init reads the global layout direction once and multiplies
 * each x offset by it, so the same constants work for either facing. Only the top-left anchor and
 * the UI button are moved; every other field is only held here.
 */
using UnityEngine;

public class UI__Gameplay__Vibraphone__Prefab : MyBehaviour
{
    /// <summary>
    /// Created with the component, so Init can read the offsets without a null check.
    /// </summary>
    public _Layout _layout = new _Layout();

    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
    public GameObject anchor_Top_Left_Obj;
    public GameObject anchor_Left_Obj;

    public GameObject button_UI_Obj;
    public UISprite button_UI_Sprite;

    public GameObject button_Music_Obj;
    public UISprite button_Music_Sprite;

    public GameObject button_Sound_Obj;
    public UISprite button_Sound_Sprite;

    public GameObject button_Step_Pivot;

    public GameObject button_Upper_Obj;
    public GameObject button_Upper_Sprite_Obj;
    public UISprite button_Upper_Sprite;

    public GameObject button_Lower_Obj;
    public GameObject button_Lower_Sprite_Obj;
    public UISprite button_Lower_Sprite;

    public GameObject tone_Obj;
    public UISprite tone_Sprite;

    public UISprite[] keyboard_Side_1_Sprites;
    public UISprite[] keyboard_Side_2_Sprites;
    public UISprite[] keyboard_Side_3_Sprites;
    public UISprite[] keyboard_Middle_1_Sprites;
    public UISprite[] keyboard_Middle_2_Sprites;

    /// <summary>
    /// Eight key groups of three sprite arrays each; Init reads none of them.
    /// </summary>
    public UISprite[] key_1_1_Sprites;
    public UISprite[] key_1_2_Sprites;
    public UISprite[] key_1_3_Sprites;

    public UISprite[] key_2_1_Sprites;
    public UISprite[] key_2_2_Sprites;
    public UISprite[] key_2_3_Sprites;

    public UISprite[] key_3_1_Sprites;
    public UISprite[] key_3_2_Sprites;
    public UISprite[] key_3_3_Sprites;

    public UISprite[] key_4_1_Sprites;
    public UISprite[] key_4_2_Sprites;
    public UISprite[] key_4_3_Sprites;

    public UISprite[] key_5_1_Sprites;
    public UISprite[] key_5_2_Sprites;
    public UISprite[] key_5_3_Sprites;

    public UISprite[] key_6_1_Sprites;
    public UISprite[] key_6_2_Sprites;
    public UISprite[] key_6_3_Sprites;

    public UISprite[] key_7_1_Sprites;
    public UISprite[] key_7_2_Sprites;
    public UISprite[] key_7_3_Sprites;

    public UISprite[] key_8_1_Sprites;
    public UISprite[] key_8_2_Sprites;
    public UISprite[] key_8_3_Sprites;

    public GameObject[] key_Objs;
    public GameObject[] key_Pivots;
    public GameObject[] key_Text_Objs;
    public UILabel[] key_Text_Labels;

    public void Init()
    {
        // Read once so both placements below use the same sign.
        var direction = Global.layout.direction;

        // Puts the top-left anchor at the Opposite() of the screen's half width, scaled by
        // direction, so it follows the edge that matches the layout.
        PosSetX(anchor_Top_Left_Obj, _Screen._anchor.width_Half.Opposite() * direction);

        // With direction 1 the button's x is 15; if direction were -1 it becomes -15, mirroring
        // the offset.
        PosSetX(button_UI_Obj, _layout.position_X.button_UI * direction);
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            /// <summary>
            /// Fixed x offset for the UI button; Init scales it by the layout direction.
            /// </summary>
            public readonly float button_UI = 15;
        }
    }
}
