/*
 * Mirrors the horizontal layout of a world detail panel (snapshot, rating, title input and timer)
 * to match the current layout direction. Init reads Global.layout.direction and multiplies fixed x
 * offsets from _Layout by it. With direction 1, for example, the snapshot root sits at -52; with
 * -1 it moves to +52. Init also adjusts label and sprite pivots through helpers, and flips the pen
 * icon's scale. Several UI elements are held both as a GameObject and as a component, so the
 * object can be moved while the label or sprite is configured.
 */
using UnityEngine;

public class Network__Single__World_Cloud__Detail__Prefab : MyBehaviour
{
    public GameObject snapshot_Root;
    public GameObject snapshot_Texture_Obj; public UITexture snapshot_Texture;
    public GameObject snapshot_Empty_Obj;
    public GameObject snapshot_Text_Root;
    public GameObject[] snapshot_Text_Objs; public UILabel[] snapshot_Text_Labels;
    public GameObject snapshot__Rate__Root;
    public GameObject snapshot__Rate__Heart__Obj;
    public GameObject snapshot__Rate__Value__Obj; public UILabel snapshot__Rate__Value__Label;
    public GameObject snapshot__Rate__Bg__Obj; public UISprite snapshot__Rate__Bg__Sprite;

    public GameObject snapshot__Zoom__Root;

    public GameObject button__Rate__Root;
    public GameObject button__Rate__Heart__Obj;
    public GameObject button__Rate__Text__Root;
    public GameObject[] button__Rate__Text__Objs; public UILabel[] button__Rate__Text__Labels;

    public GameObject world_Size_Label_Obj; public UILabel world_Size_Label;

    public GameObject content_Root;
    public GameObject title_Text_Root;
    public GameObject[] title_Text_Objs; public UILabel[] title_Text_Labels;
    public GameObject title_Input_Obj;
    public GameObject title_Input_Name_Obj;
    public GameObject title_Input_Name_Label_Obj; public UILabel title_Input_Name_Label;
    public GameObject title_Input_Pen_Obj;
    public GameObject title_Input_Bg_Obj;

    public GameObject timer_Root;
    public GameObject timer_Hand;
    public UILabel timer_Label;

    /// <summary>
    /// These are offsets for a direction of 1. Init multiplies most of them by the current
    /// direction, and reads a few as they are.
    /// </summary>
    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public Screenshot screenshot = new Screenshot();
            public class Screenshot
            {
                public readonly float root     = -52f;
                public Rate rate = new Rate    (); public class Rate
                {
                    public readonly float root        =  24f;
                    public readonly float value       =  -1.5f;
                    public readonly float heart_Offset=  -3.5f;
                }
                public readonly float zoom     =  20f;
                public Button_Rate button_Rate = new Button_Rate   (); public class Button_Rate
                {
                    public readonly float heart       = -9f;
                    public readonly float text        = +6f;
                }
            }
            public Content content = new Content();
            public class Content
            {
                public readonly float root     =  34.5f;
                public readonly float text     = -34f;
                public Button_Title button_Title = new Button_Title(); public class Button_Title
                {
                    public readonly float text   = -34.5f;
                    public readonly float pen    =  34.5f;
                }
            }
            public readonly float timer        =  34.5f;
        }
    }
    /// <summary>
    /// Init must run after Global.layout.direction is set, because each position is computed once
    /// from it here and not updated afterward.
    /// </summary>
    public void Init()
    {
        int direction = Global.layout.direction;

        PosSetX(snapshot_Root, _layout.position_X.screenshot.root * direction);
        PosSetX(snapshot__Rate__Root, _layout.position_X.screenshot.rate.root * direction);
        // The rate value offset goes to the pivot helper as it is, without being multiplied by
        // direction like its neighbours.
        Label_Language_Pivot(snapshot__Rate__Value__Obj, ref snapshot__Rate__Value__Label, 1, _layout.position_X.screenshot.rate.value);
        Sprite_Pivot(ref snapshot__Rate__Bg__Sprite, direction);
        // The background's x stays 0 in both directions; only its pivot changes with direction.
        PosSetX(snapshot__Rate__Bg__Obj, 0);
        PosSetX(snapshot__Zoom__Root, _layout.position_X.screenshot.zoom * direction);
        PosSetX(button__Rate__Heart__Obj, _layout.position_X.screenshot.button_Rate.heart * direction);
        PosSetX(button__Rate__Text__Root, _layout.position_X.screenshot.button_Rate.text * direction);

        PosSetX(content_Root, _layout.position_X.content.root * direction);
        PosSetX(title_Text_Root, _layout.position_X.content.text * direction);
        // The title labels get a pivot setting of -1 with no offset; their side comes from moving
        // title_Text_Root above.
        Labels_Language_Pivot(title_Text_Objs, ref title_Text_Labels, -1, 0);
        PosSetX(title_Input_Name_Obj, _layout.position_X.content.button_Title.text * direction);
        Label_Language_Pivot(title_Input_Name_Label_Obj, ref title_Input_Name_Label, -1, 0);
        PosSetX(title_Input_Pen_Obj, _layout.position_X.content.button_Title.pen * direction);
        // Scaling x by direction mirrors the pen icon as well as moving it; with -1 it is flipped
        // horizontally.
        ScaleSetX(title_Input_Pen_Obj, direction);
        // The timer uses the same 34.5 offset as content_Root, so both stay on the same side in
        // either direction.
        PosSetX(timer_Root, _layout.position_X.timer * direction);
    }
}
