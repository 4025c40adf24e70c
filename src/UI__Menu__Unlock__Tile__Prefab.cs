/*
 * Init positions the unlock-tile panel: page buttons go through Layout_Page_Button with a fixed X
 * value, and slot objects are spread in a horizontal row whose order follows the global layout
 * direction.
 */
using UnityEngine;
using System;

public class UI__Menu__Unlock__Tile__Prefab : MyBehaviour
{
    //---------------
    //Text
    public GameObject[] text_Objs;
    public UILabel[] text_Labels;
    //---------------
    //Slot
    public GameObject slot_Root;

    public GameObject[] slot_Objs;

    public UISprite[] slot_Border_Sprites;
    public UISprite[] slot_Bg_Sprites;
    [NonSerialized]
    public GameObject[] slot_Sprite_Roots;
    [NonSerialized]
    public Tile__Prefab[] slot_Sprites;

    //---------------
    //Page
    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;
    //---------------
    public _Layout _layout = new _Layout();

    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly int page = 69;
            /// <summary>
            /// Spacing in X between neighbouring slot objects, despite the name.
            /// </summary>
            public readonly int button_Interval = 17;
        }
    }

    public void Init()
    {
        var direction_X = Global.layout.direction;

        Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);

        // Integer division: with 5 slots, 5 / 2 * 17 gives 34, which Opposite() then turns into
        // the starting X, scaled by direction.
        float start_X = (slot_Objs.Length / 2 * _layout.position_X.button_Interval).Opposite() * direction_X;
        for (var i = 0; i < slot_Objs.Length; i++)
        {
            // Each slot sits one interval further along direction than the previous one.
            float go_X = start_X + _layout.position_X.button_Interval * i * direction_X;
            PosSetX(slot_Objs[i], go_X);
        }
    }
}
