using UnityEngine;
using static MyExtension;

/// <summary>
/// Holds the contact screen's text and button references. The buttons are spaced evenly around the
/// centre.
/// </summary>
public class UI__Menu__Contact__Prefab : MyBehaviour {
    /*---------------------------------------------------
    ----------      Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        text_Objs;
    public UILabel[]
        text_Labels;

    /*---------------------------------------------------
    ----------      Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        button_Objs,
        button_Icon_Objs;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {

        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Distance between neighbouring button centres.
            /// </summary>
            public readonly float
                button_Interval = 24;
        }
    }


    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Direction
        int _direction = Global.layout.direction;

        // Button
        float _left = Opposite(Half(button_Objs.Length - 1) * _layout.position_X.button_Interval) * _direction;
        // With three buttons the left end is -24 and the values are -24, 0, 24, reversed when
        // direction is negative. Each value is applied to the matching button's local X.
        for(int i = 0; i < button_Objs.Length; i++) {
            float _value = _left + _layout.position_X.button_Interval * i * _direction;
            PosSetX(button_Objs[i], _value);
        }
    }
}
