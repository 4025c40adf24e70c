/*
 * Holds the drum kit's scene references, which the controller toggles, colors and animates. On
 * Init it places the left-anchored objects and the UI button again, scaled by the layout
 * direction.
 */
using UnityEngine;

public class UI__Gameplay__Drum_Kit__Prefab : MyBehaviour
{
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
    public GameObject
        button_UI_Obj,          button_Music_Obj,           button_Sound_Obj;
    public UISprite
        button_UI_Sprite,       button_Music_Sprite,        button_Sound_Sprite;
    
    public GameObject
        hi_Hats_Collider_Obj,           hi_Hats_Pivot,
        cymbal_Crash_Collider_Obj,      cymbal_Crash_Pivot,
        tom_Snare_Collider_Obj,         tom_Snare_Pivot,
        bass_Collider_Obj,              bass_Pivot,
        tom_Small_Collider_Obj,         tom_Small_Pivot,
        tom_Medium_Collider_Obj,        tom_Medium_Pivot,
        tom_Floor_Collider_Obj,         tom_Floor_Pivot,
        cymbal_Ride_Collider_Obj,       cymbal_Ride_Pivot;

    public GameObject
        tom_Floor_Front_Standard,
        tom_Floor_Front_Wood;

    /// <summary>
    /// Per-layer objects, indexed like the matching Sprites arrays; the controller relies on these
    /// lining up.
    /// </summary>
    public GameObject[]
        tom_Snare_Objs,
        bass_Objs,
        tom_Small_Objs,
        tom_Medium_Objs,
        leaf_Objs;
    public UISprite[]
        tom_Snare_Sprites,
        bass_Sprites,
        tom_Small_Sprites,
        tom_Medium_Sprites,
        tom_Floor_Front_Sprites;

     public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            /// <summary>
            /// Base X offset of the UI button, scaled by the layout direction in Init.
            /// </summary>
            public readonly float button_UI = 15;
        }
    }

     public void Init()
    {
        // t scales both placements, e.g. with t of -1 the UI button lands at X -15 and the sign of
        // the left anchor offset flips.
        int t = Global.layout.direction;

        PosSetsX(anchor_Left_Objs, _Screen._anchor.width_Half.Opposite() * t);

        PosSetX(button_UI_Obj, _layout.position_X.button_UI * t);
    }
}
