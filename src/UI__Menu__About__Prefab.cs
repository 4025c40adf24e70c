/*
 * Lays out the about menu when Init is called. The page button roots and objects go to
 * Layout_Page_Button with an X of 79, and the version icon is placed at -35 times
 * Global.layout.direction. The version text objects and labels then go through
 * Labels_Language_Pivot with -1 and 0.
 */
using UnityEngine;

public class UI__Menu__About__Prefab : MyBehaviour {
    /*---------------------------------------------------
    ----------      Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        page__Button__Roots,
        page__Button__Objs;

    /*---------------------------------------------------
    ----------      Page Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        page_Objs;

    /*---------------------------------------------------
    ----------      Version Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        version_Icon_Obj;
    public GameObject[]
        version_Text_Obj;
    /// <summary>
    /// Passed by ref with version_Text_Obj to Labels_Language_Pivot, so that call can replace this
    /// array as well as read it.
    /// </summary>
    public UILabel[]
        version_Text_Label;

    /*---------------------------------------------------
    ----------      Credits Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        credits_Text_Objs;
    public UILabel[]
        credits_Text_Labels;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {
        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// app_Icon is multiplied by direction, so -1 moves the icon from -35 to 35;
            /// button_Page goes to Layout_Page_Button without that multiplication.
            /// </summary>
            public readonly float
                button_Page = 79,
                app_Icon = -35;
        }
    }

    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Direction
        int _direction = Global.layout.direction;

        // Button - Page
        Layout_Page_Button(page__Button__Roots, page__Button__Objs, _layout.position_X.button_Page);

        // Version - Icon
        PosSetX(version_Icon_Obj, _layout.position_X.app_Icon * _direction);

        // Version - Text
        Labels_Language_Pivot(version_Text_Obj, ref version_Text_Label, -1, 0);
    }
}
