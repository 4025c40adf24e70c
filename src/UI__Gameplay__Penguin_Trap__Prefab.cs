/*
 * Lays out a mirrored gameplay screen and builds a stepped field of ice cubes. Init places the
 * four edge anchors from half the screen size and multiplies X offsets by Global.layout.direction,
 * so one layout serves either reading direction. It then spawns all ice cubes from one prefab and
 * hands them out row by row to ice_Cube__Pivots. Each row is centred horizontally, and later rows
 * get a higher sprite depth. The nested _Layout and _Ice_Cube classes hold the fixed offsets,
 * counts and spacings that these steps read.
 */
using UnityEngine;

public class UI__Gameplay__Penguin_Trap__Prefab : MyBehaviour
{
    public GameObject anchor__Top__Root;
    public GameObject anchor__Bottom__Root;
    public GameObject anchor__Left__Root;
    public GameObject anchor__Right__Root;

    public GameObject top__Right__Pivot;
    public GameObject button__Close__Root;

    public GameObject button__Reset__Root;
    public GameObject button__Reset__Icon__Pivot;
    public GameObject button__Reset__Icon__Obj;
    public UISprite button__Reset__Main__Sprite;

    public GameObject wheel__Root;
    public GameObject[] wheel__Hand__Pivots;
    public GameObject wheel__Input__Pivot;

    public GameObject platform__Pivot;

    public GameObject penguin__Pivot;
    public GameObject penguin__Main__Root;
    public GameObject penguin__Main__Angle;
    public UISprite penguin__Main__Sprite;
    public GameObject penguin__Shadow__Root;
    public UISprite penguin__Shadow__Sprite;

    public GameObject ice_Cube__Prefab;
    /// <summary>
    /// Filled by Init__Ice_Cube__Instantiate and not serialized, so it stays empty until Init runs.
    /// </summary>
    [System.NonSerialized] public UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab[] ice_Cubes;
    public GameObject[] ice_Cube__Pivots;

    public _Layout _layout = new _Layout();
    public _Ice_Cube _ice_Cube = new _Ice_Cube();

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public readonly float top_Right__Pivot = -15.5f;
            public readonly float wheel = 22.5f;
        }
    }

    public class _Ice_Cube
    {
        /// <summary>
        /// Must equal the sum of the row sizes laid out in Init (2+3+4+3+4+5+4+3+4+3+2 = 37). Fewer
        /// cubes leave the later rows short; more leave the extra cubes unparented.
        /// </summary>
        public readonly int number = 37;
        public Pivot pivot = new Pivot();
        public readonly float position_Interval = 30f;
        public readonly int sprite_Depth_Interval = 10;

        public class Pivot
        {
            public Ice_Cube__Number ice_Cube__Number = new Ice_Cube__Number();

            public class Ice_Cube__Number
            {
                public readonly int _2 = 2;
                public readonly int _3 = 3;
                public readonly int _4 = 4;
                public readonly int _5 = 5;
            }
        }
    }

    public void Init()
    {
        PosSetY(anchor__Top__Root, _Screen._anchor.height_Half);
        PosSetY(anchor__Bottom__Root, _Screen._anchor.height_Half.Opposite());
        int a = Global.layout.direction;
        PosSetX(anchor__Left__Root, _Screen._anchor.width_Half.Opposite() * a);
        PosSetX(anchor__Right__Root, _Screen._anchor.width_Half * a);
        PosSetX(top__Right__Pivot, _layout.position_X.top_Right__Pivot * a);
        // Flips the reset icon horizontally along with the mirrored X positions above.
        ScaleSetX(button__Reset__Icon__Obj, a);

        PosSetX(wheel__Root, _layout.position_X.wheel * a);

        // The cubes must exist before the rows below parent and place them.
        Init__Ice_Cube__Instantiate();
        {
            // a__Ice_Cube is the next unused cube index, shared by reference across all rows.
            // i__Line picks the row pivot, so the eleven rows need at least eleven entries in
            // ice_Cube__Pivots.
            int a__Ice_Cube = 0,
                i__Line = 0;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._2);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._3);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._4);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._3);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._4);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._5);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._4);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._3);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._4);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._3);
            i__Line++;
            Init__Ice_Cube__Set_Line(i__Line, ref a__Ice_Cube, _ice_Cube.pivot.ice_Cube__Number._2);
            i__Line++;
        }
    }

    void Init__Ice_Cube__Instantiate()
    {
        ice_Cubes = new UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab[_ice_Cube.number];

        for (int i = 0; i < ice_Cubes.Length; i++)
        {
            // Each clone has no parent here; Init__Ice_Cube__Set_Line parents and positions it.
            GameObject o = (GameObject)Instantiate(ice_Cube__Prefab);
            o.name = "Ice_Cube";
            ice_Cubes[i] = o.GetComponent<UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab>();
        }
    }

    void Init__Ice_Cube__Set_Line(int Line, ref int I, int Number)
    {
        // Start X that centres the row on its pivot. If Opposite negates and Half halves, Number 3
        // with interval 30 gives 2 * -15 = -30, so the cubes sit at -30, 0 and 30.
        float a = ((Number - 1) * _ice_Cube.position_Interval.Opposite().Half());
        for (int i = 0; i < Number; i++)
            if (ice_Cubes.Length > I)
            {
                Parent(ice_Cubes[I].root, ice_Cube__Pivots[Line]);
                // ObjReset runs after parenting and before the X is set, so the row position is
                // the last value written.
                ObjReset(ice_Cubes[I].root);
                float b = a + _ice_Cube.position_Interval * i;
                PosSetX(ice_Cubes[I].root, b);
                // Depth grows by row: row 0 gets 10 and row 10 gets 110. With NGUI drawing higher
                // depths on top, each later row covers the earlier ones.
                int c = _ice_Cube.sprite_Depth_Interval * (Line + 1);
                Sprite_Depth(ref ice_Cubes[I].sprite, c);
                I++;
            }
            else
                break;
    }
}
