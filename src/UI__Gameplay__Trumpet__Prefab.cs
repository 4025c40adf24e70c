/*
 * Holds the scene references for a trumpet gameplay screen: anchor groups, the UI, music and sound
 * buttons, upper and lower step buttons, a tone sprite, and the trumpet's part sprites and pivots.
 * Only Init acts on them, placing the top-left anchor and the UI button horizontally by the global
 * layout direction, so both must be assigned before Init runs.
 */
using UnityEngine;

public class UI__Gameplay__Trumpet__Prefab : MyBehaviour
{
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

    // local.
    public GameObject button_Step_Pivot;
    public GameObject button_Upper_Obj;
    public GameObject button_Upper_Sprite_Obj;
    public UISprite button_Upper_Sprite;
    public GameObject button_Lower_Obj;
    public GameObject button_Lower_Sprite_Obj;
    public UISprite button_Lower_Sprite;

    // Property --------.
    public GameObject tone_Obj;
    public UISprite tone_Sprite;

    // Property Trumpet --------.
    public GameObject trumpet_Root;
    public UISprite[] trumpet_Mouthpiece_Sprites;
    public UISprite[] trumpet_Middle_Sprites;
    public UISprite[] trumpet_Valve_Back_Sprites;
    public UISprite[] trumpet_Valve_Middle_Sprites;
    public UISprite[] trumpet_Valve_Front_Sprites;
    public UISprite[] trumpet_Bell_Sprites;

    public GameObject trumpet_Mouthpiece_Obj;
    public GameObject[] trumpet_Valve_Objs;
    public GameObject[] trumpet_Valve_Pivots;
    public GameObject trumpet_Bell_Pivot;

    /* ----- Global Variable  ----- */
    public _Layout _layout = new _Layout();

    /* ----- Class  ----- */
    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            /// <summary>
            /// Base X for the UI button before Init scales it; a direction of -1 gives -15.
            /// </summary>
            public readonly float button_UI = 15f;
        }
    }

    /* ---------- Logic ---------- */
    /* ----- Init Function ----- */
    public void Init()
    {
        // Used as a multiplier on both X positions below, so its sign decides which side they land
        // on.
        int layout = Global.layout.direction;

        // Places the top-left anchor at the Opposite() of the screen's half width, times the
        // direction.
        PosSetX(this.anchor_Top_Left_Obj, _Screen._anchor.width_Half.Opposite() * layout);

        PosSetX(this.button_UI_Obj, this._layout.position_X.button_UI * layout);
    }
}
