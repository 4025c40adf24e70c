/*
 * Holds the tuning values for a character's airborne actions as readonly fields in nested groups:
 * jumping, flying, press-down, tumbling, umbrella floating and broom flying. It also builds the
 * animation curves that cannot be written as constants. Init must run before those curves are
 * read: it fills the two umbrella-float angle curves and the umbrella angle offset, and it creates
 * the broom handheld-angle curve, which is null until then. Broom_Fly_Effect reads the broom
 * settings, the state checks in term and the Manager services to place and colour one star effect
 * near the handheld pivot.
 */
using UnityEngine;
public class Character__State__Standard__Air : MyBehaviour
{
    /// <summary>
    /// Broom_Fly_Effect reaches UI positioning, cameras, coordinate conversion, the player root,
    /// dressing checks and the effect system through this reference.
    /// </summary>
    public Manager mag;
    public Character__Manager chr;
    public Character__Sprite sprite;
    /// <summary>
    /// Supplies the sprite-state checks that decide along which axis a broom effect is scattered.
    /// </summary>
    public Character__State__Term term;
    /// <summary>
    /// Every group is created by a field initializer, so its values exist as soon as the component
    /// does; only the fields noted below wait for Init.
    /// </summary>
    public _Jump _jump = new _Jump ();
    //------------------------------------------------------------
    public class _Jump
    {
        public Speed speed = new Speed ();
        public class Speed
        {
            public readonly float      level = 0; // * O == 선형보간 O, X == 선형보간 X
            public readonly float       jump = 170;
            public readonly float       fall = -130;
            public readonly float    heading = -10;
            public readonly float  input_Out = 30;
            public readonly float client_Start = 100;
        }
    }
    //============================================================
    public _Fly _fly = new _Fly ();
    public class _Fly
    {
        public readonly float speed = 150;
        public Sprite sprite = new Sprite ();
        public class Sprite
        {
            // * 1 = 동작
            // * 2, 3 = 딜레이
            public readonly int step = 3;
        }
        public Effect effect = new Effect ();
        public class Effect
        {
            public readonly float interval = 0.05f;
        }
    }
    //============================================================
    public _Press_Down _press_Down = new _Press_Down ();
    public class _Press_Down
    {
        public Ready ready = new Ready ();
        public class Ready
        {
            public readonly float speed_Y = 80;
            public readonly float      time = 0.25f;
        }
        public Down down = new Down ();
        public class Down
        {
            public Speed speed = new Speed ();
            public class Speed
            {
                public readonly float accelerate = 400;
                /// <summary>
                /// Stored as a negative value while accelerate is a positive magnitude, so the two
                /// use different sign conventions.
                /// </summary>
                public readonly float      limit = -800;
            }
            public Effect effect = new Effect ();
            public class Effect
            {
                public readonly float         speed_Limit = -100;
                public readonly float            interval = 0.025f;
                public readonly Vector2 position_Offset   = new Vector2 (5, 7);
            }
        }
        public Spring spring = new Spring ();
        public class Spring
        {
            public readonly float speed_Y = 50;
            public Effect effect = new Effect ();
            public class Effect
            {
                public readonly Vector2 position_Offset = new Vector2 (10, 0);
            }
        }
    }
    //============================================================
    public _Tumble _tumble = new _Tumble ();
    public class _Tumble
    {
        public Explode explode = new Explode ();
        public class Explode
        {
            public X x = new X ();
            public class X
            {
                public readonly float standard = 150;
                public readonly float per_Step = 30;
            }
            public Y y = new Y ();
            public class Y
            {
                public readonly float standard = 150;
                public readonly float per_Step = 30;
                public readonly float offset_Ratio = 0.1f;
            }
        }
    }
    //============================================================
    public _Umberlla_Float _umberlla_Float = new _Umberlla_Float ();
    /// <summary>
    /// Speeds here are ratios, and anim describes one swing cycle whose curves Umberlla_Float_Init
    /// builds from time, time_Ratio and the angle offsets.
    /// </summary>
    public class _Umberlla_Float
    {
        public Speed speed = new Speed ();
        public class Speed
        {
            public X x = new X ();
            public class X
            {
                public readonly float ratio = 0.5f;
            }
            public Y y = new Y ();
            public class Y
            {
                public readonly float   up_Ratio = 0.075f;
                public readonly float down_Ratio = 0.1f;
                public readonly float fall_Ratio = 0.05f;
            }
        }
        public Anim anim = new Anim ();
        public class Anim
        {
            /// <summary>
            /// Length of one swing cycle in curve time; the closing keys of both curves sit exactly
            /// at this value.
            /// </summary>
            public readonly float time = 3;
            public Time_Ratio time_Ratio = new Time_Ratio ();
            public class Time_Ratio
            {
                /// <summary>
                /// The cycle holds two active and two stop phases, and 2 × 0.4 + 2 × 0.1 = 1, so
                /// the phases fill anim.time with nothing left over.
                /// </summary>
                public readonly float active = 0.4f;
                public readonly float   stop = 0.1f;
            }
            public Body body = new Body ();
            public class Body
            {
                /// <summary>
                /// Empty until Umberlla_Float_Init adds its six keys.
                /// </summary>
                public AnimationCurve angle = new AnimationCurve ();
                public readonly float angle_Offset = 5;
            }
            public Umberlla umberlla = new Umberlla ();
            public class Umberlla
            {
                /// <summary>
                /// Not readonly because Umberlla_Float_Init derives it from the body offset, so it
                /// reads zero until Init runs.
                /// </summary>
                public         float angle_Offset;
                public AnimationCurve      angle = new AnimationCurve ();
            }
        }
    }
    //============================================================
    public _Broom_Fly _broom_Fly = new _Broom_Fly ();
    public class _Broom_Fly
    {
        public Start start = new Start ();
        public class Start
        {
            public Handheld_Angle handheld_Angle = new Handheld_Angle ();
            public class Handheld_Angle
            {
                /// <summary>
                /// Null until Broom_Fly_Init assigns it.
                /// </summary>
                public AnimationCurve anim;
                public readonly float time = 0.1f;
                /// <summary>
                /// Starting angle of the handheld curve, which falls to 0 over time.
                /// </summary>
                public readonly float start = 45;
            }
        }
        public Speed speed = new Speed ();
        public class Speed
        {
            public readonly float decelerate_Ratio = 2;
            public readonly float opposite_Ratio = 2;
            // ----------------------------
            public Max_Ratio max_Ratio = new Max_Ratio ();
            public class Max_Ratio
            {
                public readonly float standard = 2;
                public readonly float turbo = 2;
            }
            // ----------------------------
            public _Float _float = new _Float ();
            public class _Float
            {
                public readonly float accelerate = 10;
                public readonly float      limit = 7.5f;
            }
            // ----------------------------
            public readonly float change_Direction = 15;
        }
        public Angle angle = new Angle ();
        public class Angle
        {
            public readonly float max = 75;
        }
        public Effect effect = new Effect ();
        public class Effect
        {
            public readonly float     interval = 0.05f;
            /// <summary>
            /// Half-width of the random spread that Broom_Fly_Effect uses along one axis; the other
            /// axis is fixed at -7.
            /// </summary>
            public readonly float position_Offset = 4;

        }
    }
    
    /// <summary>
    /// Builds the derived curves, which start empty or null; call this before any umbrella or broom
    /// animation reads them.
    /// </summary>
    public void Init()
    {
        Umberlla_Float_Init ();
        Broom_Fly_Init ();
    }
    #region (( 우산 및 빗자루 ))
    void Umberlla_Float_Init()
    {
        // The umbrella offset is MyExtension.Half of the body offset (5), and it is set before any
        // key uses it.
        Set (ref _umberlla_Float.anim.umberlla.angle_Offset, MyExtension.Half (_umberlla_Float.anim.body.angle_Offset));

        // Running cursor along the cycle; each Add moves it forward by one phase length.
        float time = 0;

        _umberlla_Float.anim.body.   angle.AddKey(time, 0);
        _umberlla_Float.anim.umberlla.angle.AddKey(time, 0);

        // The opening phase is half an active phase because both curves start from centre and
        // cover only half the side-to-side travel; if Half halves, 3 × 0.2 = 0.6.
        Add (ref time, _umberlla_Float.anim.time * MyExtension.Half (_umberlla_Float.anim.time_Ratio.active));

        // The body tilts to +offset while the umbrella goes to the Opposite of its own offset, so
        // the two swing against each other.
        _umberlla_Float.anim.body.   angle.AddKey(time, _umberlla_Float.anim.body.angle_Offset);
        _umberlla_Float.anim.umberlla.angle.AddKey(time, MyExtension.Opposite (_umberlla_Float.anim.umberlla.angle_Offset));

        // Stop phase: the same values at a later time make both curves hold, here for 3 × 0.1 =
        // 0.3, ending at 0.9.
        Add (ref time, _umberlla_Float.anim.time * _umberlla_Float.anim.time_Ratio.stop);

        _umberlla_Float.anim.body.   angle.AddKey(time, _umberlla_Float.anim.body.angle_Offset);
        _umberlla_Float.anim.umberlla.angle.AddKey(time, MyExtension.Opposite (_umberlla_Float.anim.umberlla.angle_Offset));

        // A full active phase carries both curves across to the other side: 3 × 0.4 = 1.2, moving
        // from 0.9 to 2.1.
        Add (ref time, _umberlla_Float.anim.time * _umberlla_Float.anim.time_Ratio.active);

        _umberlla_Float.anim.body.   angle.AddKey(time, MyExtension.Opposite (_umberlla_Float.anim.body.angle_Offset));
        _umberlla_Float.anim.umberlla.angle.AddKey(time, _umberlla_Float.anim.umberlla.angle_Offset);

        // Second hold, ending at 2.4 under the same assumption.
        Add (ref time, _umberlla_Float.anim.time * _umberlla_Float.anim.time_Ratio.stop);

        _umberlla_Float.anim.body.   angle.AddKey (time, MyExtension.Opposite (_umberlla_Float.anim.body.angle_Offset));
        _umberlla_Float.anim.umberlla.angle.AddKey (time, _umberlla_Float.anim.umberlla.angle_Offset);

        // The closing keys are pinned to anim.time rather than the cursor, so the return to 0
        // takes whatever remains: 3 − 2.4 = 0.6, which matches the opening half phase, and both
        // curves end at 0 where they began.
        _umberlla_Float.anim.body.   angle.AddKey(_umberlla_Float.anim.time, 0);
        _umberlla_Float.anim.umberlla.angle.AddKey(_umberlla_Float.anim.time, 0);
    }
    void Broom_Fly_Init()
    {
        // A field initializer cannot read the sibling start and time fields, so the curve is made
        // here as a straight line from 45 at time 0 to 0 at 0.1.
        _broom_Fly.start.handheld_Angle.anim = AnimationCurve.Linear
        (0,                                         _broom_Fly.start.handheld_Angle.start,
         _broom_Fly.start.handheld_Angle.time, 0);
    }
    /// <summary>
    /// State picks the offset axis through term, Handheld_Id picks the colour, and the position
    /// reaches mag.effect relative to the player root.
    /// </summary>
    public void Broom_Fly_Effect(Player__Image Image, int State, int Handheld_Id)
    {
        // Both offsets stay 0 when State is neither a standard nor a side broom sprite, so the
        // star then appears at the pivot itself.
        float offset_X = 0;
        float offset_Y = 0;
        if (term.standard.Broom_Fly__Sprite__Standard (State))
        {
            Set (ref offset_X, -7);
            // Float Random.Range includes both ends, so Y lands in [-4, 4] while X is fixed at -7.
            Set (ref offset_Y, UnityEngine.Random.Range (MyExtension.Opposite (_broom_Fly.effect.position_Offset), _broom_Fly.effect.position_Offset));
        }
        else if (term.standard.Broom_Fly__Sprite__Side (State))
        {
            // A side sprite swaps the axes: X scatters in [-4, 4] and Y is fixed at -7.
            Set (ref offset_X, UnityEngine.Random.Range (MyExtension.Opposite (_broom_Fly.effect.position_Offset), _broom_Fly.effect.position_Offset));
            Set (ref offset_Y, -7);
        }
        Vector2 pivot_Offset = new Vector2 (offset_X, offset_Y);
        // Positor receives the handheld pivot, the scattered offset and the default camera's root
        // object, and its result is then converted to world space.
        Vector2  input_Pos = mag.ui.Positor (Image.handheld_Pivot, pivot_Offset, mag.camera.root_Objs [mag.camera._id._default]);
        // Subtracting the player root's XY makes the effect position relative to the player.
        Vector2 window_Pos = mag.converter.Position__Input__To__World (input_Pos) - MyExtension.PosXY (mag.player.root);
        // White is the fallback, so a broom id that matches no case below keeps it.
        Color    color = _Palette.white;
        { // ** 색깔 결정
            if (mag.dressing.handheld.term.Broom__Hard (Handheld_Id) || mag.dressing.handheld.term.Broom__Soft (Handheld_Id))
            {
                // Integer Random.Range excludes its upper bound, so ran is 0 to 8 and each of the
                // nine colours, white included, has a one-in-nine chance.
                int ran = UnityEngine.Random.Range (0, 9);
                if (ran == 0) Set (ref color, _Palette.red);
                else if (ran == 1) Set (ref color, _Palette._orange.a._3);
                else if (ran == 2) Set (ref color, _Palette._yellow._3);
                else if (ran == 3) Set (ref color, _Palette._green.light);
                else if (ran == 4) Set (ref color, _Palette._blue.light);
                else if (ran == 5) Set (ref color, _Palette._purple.light);
                else if (ran == 6) Set (ref color, _Palette._pink.a._1);
                else if (ran == 7) Set (ref color, _Palette._brown.a._3);
                else if (ran == 8) Set (ref color, _Palette.white);
            }
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.red)    Set (ref color, _Palette.red);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.orange) Set (ref color, _Palette._orange.a._3);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.yellow) Set (ref color, _Palette._yellow._3);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.green)  Set (ref color, _Palette._green.light);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.blue)   Set (ref color, _Palette._blue.light);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.purple) Set (ref color, _Palette._purple.light);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.pink)   Set (ref color, _Palette._pink.a._1);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.black)  Set (ref color, _Palette._brown.a._3);
            else if (Handheld_Id == _Dressing._id.handheld.broom._color.white)  Set (ref color, _Palette.white);
        }
        // Yields 0 or 1 because the integer upper bound is excluded; it is passed on as the effect
        // type.
        int type = UnityEngine.Random.Range (0, 2);
        mag.effect.Set__Type__Color (mag.effect._id.broom.star, window_Pos, type, color, 0);
    }
    #endregion
}
