/*
 * Lays out an eye-test paper panel when Init is called. It sets the top anchor's Y to
 * _Screen._anchor.height_Half, places the close button by the global layout direction, then turns
 * each object in the five text_Line arrays to 0, 90, 180 or 270 degrees. Within one array, angles
 * are drawn at random without repeats from a pool of four. The pool refills once it is spent, so
 * objects 0 to 3, then 4 to 7 and so on, each get four different angles.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI__Gameplay__Eye_Test_Paper__Prefab : MyBehaviour {
    /*---------------------------------------------------
    ----------      Anchor Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        anchor_Top_Obj;

    /*---------------------------------------------------
    ----------      Control Button      ----------
    ---------------------------------------------------*/
    public GameObject
        button_Close_Obj;

    /*---------------------------------------------------
    ----------      Image Objects       ----------
    ---------------------------------------------------*/
    public GameObject[]
        text_Line_2_Objs,
        text_Line_3_Objs,
        text_Line_4_Objs,
        text_Line_5_Objs,
        text_Line_6_Objs;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {
        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Multiplied by Global.layout.direction in Init__Layout, so a direction of -1 puts the
            /// close button at X -91.5 instead of 91.5.
            /// </summary>
            public readonly float
                button_Close = 91.5f;
        }
    }

    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Set Object's Position According to Anchors (Dynamic Position)
        PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);

        // Layout
        Init__Layout();

        // Text
        Init__Text(text_Line_2_Objs);
        Init__Text(text_Line_3_Objs);
        Init__Text(text_Line_4_Objs);
        Init__Text(text_Line_5_Objs);
        Init__Text(text_Line_6_Objs);
    }

    /*===================================================
    ----------      Private Methods      ----------
    ===================================================*/
    private void Init__Text(GameObject[] Text_Objs) {
        // Angle
        List<float> angles = new List<float>();
        // Passed by ref because the reset assigns a new list; without ref this local would stay
        // empty and angles[r_i] would throw on the first object.
        Init__Text__Angle__Reset(ref angles);
        for(int i = 0; i < Text_Objs.Length; i++) {
            // Random Angle
            int r_i = Random.Range(0, angles.Count);

            // Angle Set
            AngleSet(Text_Objs[i], angles[r_i]);

            // Adjust Angles
            if(angles.Count > 1) {
                angles.RemoveAt(r_i);
            } else {
                // The last remaining angle has just been used, so the pool refills to all four and
                // the next object draws from a fresh pool.
                Init__Text__Angle__Reset(ref angles);
            }
        }
    }
    private void Init__Text__Angle__Reset(ref List<float> Angles) {
        // New Angles
        Angles = new List<float>();

        // Add Angles
        Angles.Add(0);
        Angles.Add(90);
        Angles.Add(180);
        Angles.Add(270);
    }

    private void Init__Layout() {
        // Direction
        int _direction = Global.layout.direction;

        // Button
        PosSetX(button_Close_Obj, _layout.position_X.button_Close * _direction);
    }
}
