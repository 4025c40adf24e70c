/*
 * Holds references for a settings row: a text block and a toggle with icon, label and sprite, plus
 * fixed X offsets in _layout. The class has no methods, so nothing here applies those offsets.
 */
using UnityEngine;

public class Network__Multiplayer__Setting__Prefab : MonoBehaviour {
    //
    public GameObject text_Root;
    public GameObject[] text_Objs;
    public UILabel[] text_Labels;
    //
    public GameObject toggle_Icon_Obj;
    public GameObject toggle_Text_Root;
    public GameObject[] toggle_Text_Objs;
    public UILabel[] toggle_Text_Labels;
    //
    public GameObject toggle_Obj;
    //
    public GameObject toggle_Sprite_Obj;
    public UISprite toggle_Sprite;

    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public readonly float text = -75f;
            public Toggle toggle = new Toggle();
            public class Toggle {
                public readonly float icon = -67f;
                public readonly float text = -54f;
                public readonly float toggle = 66.5f;
            }
        }
    }
}
