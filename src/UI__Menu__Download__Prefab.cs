/*
 * Places the download menu's app icon and app store objects by the global layout direction. In
 * Init the store gets X content * direction and the icon gets Opposite(content) * direction, both
 * from the same 35.5 offset, so with direction 1 the store sits at 35.5.
 */
using UnityEngine;
using static MyExtension;

public class UI__Menu__Download__Prefab : MyBehaviour {
    /*---------------------------------------------------
    ----------      App Icon Objects      ----------
    ---------------------------------------------------*/
    public GameObject app_Icon_Obj;

    /*---------------------------------------------------
    ----------      App Icon Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        app_Icon_Text_Objs;
    public UILabel[]
        app_Icon_Text_Labels;

    /*---------------------------------------------------
    ----------      App Store Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        app_Store_Obj;

    /*---------------------------------------------------
    ----------      App Store Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        app_Store_Text_Objs;
    public UILabel[]
        app_Store_Text_Labels;

    /*---------------------------------------------------
    ----------      QR Code Objects      ----------
    ---------------------------------------------------*/
    public UISprite
        qr_Code__Sprite;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {
        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Single offset that both X values are derived from, so changing it moves the icon and
            /// the store together.
            /// </summary>
            public readonly float
                content = 35.5f;
        }
    }

    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Direction
        int _direction = Global.layout.direction;

        // App Icon
        PosSetX(app_Icon_Obj, Opposite(_layout.position_X.content) * _direction);

        // App Store
        PosSetX(app_Store_Obj, _layout.position_X.content * _direction);
    }
}
