/*
 * Displays the player's candy total and animates every change to it. Change updates and saves
 * Global.currency.candy, then either counts the label down at once or, for a gain, first sends a
 * burst of pooled candy sprites out from recovery_Root and back to the button's candy icon. After
 * that burst, the count-up runs with the icon pulsing, but only if the button object is active.
 * The button panel slides in for a change when it is not already enabled, and slides out again
 * after an interval once counting ends. Init must run first, and Currency_Update drives the
 * button, the count, the pulse and the burst each frame, in that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI__Currency : MyBehaviour
{
    public Manager mag;
    public UnityEngine.GameObject root;
    public GameObject[] anchor_Left_Objs;

    public GameObject button_Obj;
    public GameObject button_Candy_Root;
    public GameObject button_Candy_Obj;
    public UISprite button_Candy_Sprite;

    public GameObject value_Root;
    public GameObject value_Obj;
    public UILabel value_Label;

    public GameObject button_Add__Root;

    public GameObject recovery_Root;
        public GameObject recovery_Pivot;
    public GameObject candy_Prefab;

    /// <summary>
    /// Compared against ids in types, which Init__Order assigns.
    /// </summary>
    [System.NonSerialized] public int type;
    public Types types = new Types();
        public class Types {
            public int standard;
            public int recovery;
        }
    /// <summary>
    /// Slide state of button_Obj. step selects in or out, timer counts towards time.move, and
    /// animation maps that time to a Y between position.outside and position.standard. is_Enable
    /// records whether the panel should stay shown once the animations end.
    /// </summary>
    public Button button = new Button();
        public class Button {
            public bool active;
            public bool is_Enable;

            public int step;
            public float timer;
            public AnimationCurve animation;
            public Steps steps = new Steps();
                public class Steps {
                    public int _in;
                    public int _out;
                }
            public Time time = new Time();
                public class Time {
                    public readonly float move = 0.2f;
                    public readonly float stay = 3;
                }
            public Position position = new Position();
                public class Position {
                    public readonly float standard = -6;
                    public readonly float outside = 8;
                }
        }
    /// <summary>
    /// Counting state of the value label. time is how long the count takes, time_Interval is the
    /// wait after counting before the panel slides out, and increase and candy drive the icon pulse
    /// during a count-up.
    /// </summary>
    public Operate operate = new Operate();
        public class Operate {
            public bool active;
            public int step;
            public float timer;

            public float time;
            public float time_Interval;
            public AnimationCurve animation;

            public Value value = new Value();
                public class Value {
                    public int start;
                    public int end;
                }
            public Steps steps = new Steps();
                public class Steps {
                    public int operate;
                    public int interval;
                }
            public Times times = new Times();
                public class Times {
                    /// <summary>
                    /// Seconds per candy counted, so a change whose Distance is 200 counts for 1
                    /// second.
                    /// </summary>
                    public readonly float per_Value = 0.005f;
                    public readonly float interval = 3;
                }
            public Increase increase = new Increase();
                public class Increase {
                    public bool active;
                    public float timer;

                    public readonly float time = 0.12f;
                }
            public Candy candy = new Candy();
                public class Candy {
                    public bool active;
                    public float timer;
                    public AnimationCurve scale_Anim;
                    public AnimationCurve alpha_Anim;
                    public Scale scale = new Scale();
                        public class Scale {
                            public readonly float min = 1; public readonly float max = 2;
                        }
                }
        }
    /// <summary>
    /// Burst state: how many pooled candies are in use, how far they spread as a fraction of the
    /// screen, the pivot they return to, and the three steps appear, interval and recovery.
    /// </summary>
    public Recovery recovery = new Recovery();
        public class Recovery {
            public bool active;
            public int number;
            public int step;
            public float timer;
            public float time;
            /// <summary>
            /// Size of the pool created in Init; Recovery_Candy grows the pool when a burst needs
            /// more candies than this.
            /// </summary>
            public readonly int init_Candy_Number = 50;
            public readonly int value_Candy_Min = 5;
            public readonly int value_Candy_Max = 2400;
            public readonly int candy_min = 20;
            public readonly int candy_Max = 100;
            public Position position = new Position();
            public Scale scale = new Scale();
            public Steps steps = new Steps();
            public Times times = new Times();
                public class Position {
                    public Vector2 pivot;
                    public float x;
                    public float y;
                    public float offset;
                    public _Offset _offset = new _Offset();
                        public class _Offset {
                            public readonly float min = 0.4f; public readonly float max = 0.8f;
                        }
                }
                public class Scale {
                    public readonly float min =1; public readonly float max = 1.5f;
                }
                public class Steps {
                    public int appear;
                    public int interval;
                    public int recovery;
                }
                public class Times {
                    public readonly float appear = 0.2f;
                    public readonly float interval = 1;
                    public readonly float recovery = 0.4f;
                }
        }
    /// <summary>
    /// Pool of candy sprites, reused by index; the list only grows.
    /// </summary>
    public List<Candys> candys = new List<Candys>();
        public class Candys {
            public bool active;
            public GameObject obj;
            public UISprite sprite;
            public AnimationCurve position_X_Anim;
            public AnimationCurve position_Y_Anim;
            public Position position = new Position();
                public class Position {
                    public float x;
                    public float y;
                }
        }

    public _Layout _layout = new _Layout();
        public class _Layout {
            public Position_X position_X = new Position_X();
                public class Position_X {
                    /// <summary>
                    /// X offsets for the panel parts; Enable multiplies each one by
                    /// Global.layout.direction.
                    /// </summary>
                    public float root = 40;
                    public float candy = -20;
                    public float value = 14.5f;
                    public float button = 23.75f;
                }
        }



    public void Init()
    {
        // Step and type ids must exist before any update compares against them.
        Init__Order();
        Init__Instantiate();

        False(ref button.active);
        False(ref operate.active);
        False(ref recovery.active);

        // Pulse curves for the candy icon: scale shrinks from 2 to 1 and alpha falls from 1 to 0
        // over increase.time, which is 0.12 seconds.
        operate.candy.scale_Anim = AnimationCurve.Linear(0, operate.candy.scale.max, operate.increase.time, operate.candy.scale.min);
        operate.candy.alpha_Anim = AnimationCurve.Linear(0, 1, operate.increase.time, 0);

        // To locate the candy icon in recovery_Root's space, the panel is shown at its resting Y,
        // and recovery_Pivot is parented under the icon and reset. It is then moved back under
        // recovery_Root, and its X and Y are read as the pivot. The panel is hidden again
        // afterwards.
        True(button_Obj);
        PosSetY(button_Obj, button.position.standard);
        Parent(recovery_Pivot, button_Candy_Root);
        ObjReset(recovery_Pivot);
        Parent(recovery_Pivot, recovery_Root);
        recovery.position.pivot = new Vector2(recovery_Pivot.PosX(), recovery_Pivot.PosY());
        False(button_Obj);
    }
    void Init__Order()
    {
        // Each group counts from its own -1. Operate_Update and Recovery_Update advance with
        // step++, so each group's ids must stay consecutive in the order listed.
        int order = -1;
        Order(ref order, ref types.standard);
        Order(ref order, ref types.recovery);

        order = -1;
        Order(ref order, ref button.steps._in);
        Order(ref order, ref button.steps._out);

        order = -1;
        Order(ref order, ref operate.steps.operate);
        Order(ref order, ref operate.steps.interval);

        order = -1;
        Order(ref order, ref recovery.steps.appear);
        Order(ref order, ref recovery.steps.interval);
        Order(ref order, ref recovery.steps.recovery);
    }
    void Init__Instantiate()
    {
        for (int c = 0; c < recovery.init_Candy_Number; c++) {
            Candy__Instantiate();
        }
    }
    /// <summary>
    /// Adds a candy cloned from candy_Prefab under recovery_Root, caches its UISprite and leaves it
    /// hidden until Recovery_Candy uses it.
    /// </summary>
    void Candy__Instantiate()
    {
        candys.Add(new Candys());
        int last = Last(candys.Count);
        candys[last] = new Candys();

        ObjInstantiate(ref candys[last].obj, candy_Prefab, recovery_Root, "Candy");
        candys[last].sprite = candys[last].obj.GetComponent<UISprite>();
        False(candys[last].obj);
    }

    public void Currency_Update()
    {
        Button_Update();
        Operate_Update();
        Operate_Increase_Candy_Update();
        Recovery_Update();
    }



    /// <summary>
    /// Value may be negative. Zero does nothing: there is no save, no animation and no sound.
    /// </summary>
    public void Change(int Value, bool Check_Button_Active = true)
    {
        if (Value != 0)
        {
            int before = Global.currency.candy;
            Global.currency.candy += Value;

            // The new total is stored before any animation runs, and the label first shows the old
            // total.
            PlayerPrefs_Save(Global._data_Name.candy, Global.currency.candy);

            Refresh(before);

            Active(button_Candy_Obj, false);
            // With the check on, the panel counts as enabled only if button_Obj is already active
            // itself. Otherwise it is treated as hidden and slides in now.
            if (Check_Button_Active) {
                Active(ref button.is_Enable, button_Obj.activeSelf);
            } else {
                False(ref button.is_Enable);
            }
            if (!button.is_Enable) {
                Button_In();
            }

            Set(ref operate.step, operate.steps.operate);
            Set(ref operate.timer, 0);
            Set(ref operate.time_Interval, operate.times.interval);

            Set(ref operate.value.start, before);
            Set(ref operate.value.end, Global.currency.candy);

            // The count time scales with the Distance between the old and new totals.
            int distance = Distance(operate.value.start, operate.value.end);
            Set(ref operate.time, operate.times.per_Value * distance);

            operate.animation = AnimationCurve.Linear(0, operate.value.start, operate.time, operate.value.end);


            // A loss counts down at once, with no pulse. A gain leaves counting off until the
            // burst ends, and increase.timer is preset to increase.time so the first pulse check
            // is already at its limit.
            if (operate.value.start > operate.value.end)
            {
                True(ref operate.active);
                False(ref operate.increase.active);
            }
            else
            {
                False(ref operate.active);

                True(ref operate.increase.active);
                Set(ref operate.increase.timer, operate.increase.time);


                // The burst size comes from Distance, not from the raw Value.
                Recovery_Candy(distance);
            }


            mag.sound.Shop();
        }
    }

    /// <summary>
    /// Holds the panel at its resting height and stops any slide. The label is reset to the total
    /// only when no count is running, so a count in progress is not cut short.
    /// </summary>
    public void Enable()
    {
        if (!operate.active) {
            False(button_Candy_Obj);
            Refresh(Global.currency.candy);
        }

        True(ref button.is_Enable);

        False(ref button.active);
        True(button_Obj);
        PosSetY(button_Obj, button.position.standard);

        // direction mirrors every X offset; left anchors go to minus half the anchor width times
        // direction.
        int direction = Global.layout.direction;
        PosSetsX(anchor_Left_Objs, _Screen._anchor.width_Half.Opposite() * direction);
        PosSetX(button_Obj, _layout.position_X.root * direction);
        PosSetX(button_Candy_Root, _layout.position_X.candy * direction);
        PosSetX(value_Root, _layout.position_X.value * direction);
        PosSetX(button_Add__Root, _layout.position_X.button * direction);

        Label_Language_Pivot(ref value_Label, right);
        PosSetX(value_Obj, 0);
    }
    public void Disable()
    {
        // If a count or a burst is still running, the panel stays up. With is_Enable now false,
        // that sequence ends with Button_Out.
        False(ref button.is_Enable);

        if (!operate.active && !recovery.active)
        {
            False(ref button.active);
            Active(button_Obj, false);
        }
    }

    void Refresh(int Candy)
    {
        // Writes the amount to the label as formatted by Value_Separate.
        Label_Text(ref value_Label, Candy.Value_Separate());
    }



    /// <summary>
    /// Shows the panel at Y position.outside (8) and slides it to position.standard (-6) over
    /// time.move.
    /// </summary>
    public void Button_In()
    {
        Active(button_Obj, true);
        PosSetY(button_Obj, button.position.outside);

        Set(ref button.step, button.steps._in);
        Set(ref button.timer, 0);
        button.animation = AnimationCurve.Linear(0, button.position.outside, button.time.move, button.position.standard);

        True(ref button.active);
    }
    /// <summary>
    /// The reverse slide; Button_Update hides button_Obj when it completes.
    /// </summary>
    void Button_Out()
    {
        Set(ref button.step, button.steps._out);
        Set(ref button.timer, 0);
        button.animation = AnimationCurve.Linear(0, button.position.standard, button.time.move, button.position.outside);

        True(ref button.active);
    }
    void Button_Update()
    {
        if (button.active)
        {
            if (button.step == button.steps._in)
            {
                if (Term_Timer(ref button.timer, button.time.move))
                {
                    PosSetY(button_Obj, button.position.standard);

                    False(ref button.active);
                }
                else
                {
                    PosSetY(button_Obj, button.animation.Evaluate(button.timer));
                }
            }
            else if (button.step == button.steps._out)
            {
                if (Term_Timer(ref button.timer, button.time.move))
                {
                    Active(button_Obj, false);

                    False(ref button.active);
                }
                else
                {
                    PosSetY(button_Obj, button.animation.Evaluate(button.timer));
                }
            }
        }
    }

    void Operate_Update()
    {
        if (operate.active)
        {
            if (operate.step == operate.steps.operate)
            {
                if (Term_Timer(ref operate.timer, operate.time))
                {
                    Refresh(operate.value.end);

                    // If the panel should stay, counting simply stops. Otherwise the step moves on
                    // to interval, and once time_Interval passes the panel slides out, unless it
                    // was enabled in the meantime.
                    if (button.is_Enable) {
                        False(ref operate.active);
                    } else {
                        operate.step++;
                    }
                }
                else
                {
                    // The sampled curve value is cast to int, which drops its fraction.
                    Refresh((int)operate.animation.Evaluate(operate.timer));
                }



                // Pulses occur only during a count-up, because Change turns increase off for
                // losses. They repeat each time increase.timer reaches increase.time.
                if (operate.increase.active && Term_Timer(ref operate.increase.timer, operate.increase.time)) {
                    Operate_Increase_Candy();
                }
            }
            else if ((operate.step == operate.steps.interval) && Term_Timer(ref operate.timer, operate.time_Interval))
            {
                if (!button.is_Enable) {
                    Button_Out();
                }

                False(ref operate.active);
            }
        }
    }
    void Operate_Increase_Candy()
    {
        // Starts one pulse: shows the icon, restarts its timer and plays the increase sound.
        Active(button_Candy_Obj, true);
        Zero(ref operate.candy.timer);
        True(ref operate.candy.active);

        mag.sound.Increase();
    }
    void Operate_Increase_Candy_Update()
    {
        if (operate.candy.active)
        {
            if (Term_Timer(ref operate.candy.timer, operate.increase.time))
            {
                // The pulse ends with the icon fully transparent but still active.
                Sprite_Alpha(ref button_Candy_Sprite, 0);

                False(ref operate.candy.active);
            }
            else
            {
                ScaleSet(button_Candy_Obj, operate.candy.scale_Anim.Evaluate(operate.increase.timer));
                Sprite_Alpha(ref button_Candy_Sprite, operate.candy.alpha_Anim.Evaluate(operate.increase.timer));
            }
        }
    }

    /// <summary>
    /// Maps the amount to burst size and spread. At 5 or below it uses 20 candies at offset 0.4,
    /// and at 2400 or above it uses 100 at 0.8. In between, ratio is Value / 2400, so 600 gives a
    /// ratio of 0.25, 40 candies and an offset of 0.5.
    /// </summary>
    void Recovery_Candy(int Value)
    {
        if (Value <= recovery.value_Candy_Min)
        {
            Set(ref recovery.number, recovery.candy_min);
            Set(ref recovery.position.offset, recovery.position._offset.min);
        }
        else if (Value >= recovery.value_Candy_Max)
        {
            Set(ref recovery.number, recovery.candy_Max);
            Set(ref recovery.position.offset, recovery.position._offset.max);
        }
        else
        {
            float ratio = ((float)Value / recovery.value_Candy_Max);

            Set(ref recovery.number, (int)(recovery.candy_min + ((recovery.candy_Max - recovery.candy_min) * ratio)));

            Set(ref recovery.position.offset, recovery.position._offset.min + ((recovery.position._offset.max - recovery.position._offset.min) * ratio));
        }

        // The spread limits are half the screen size times offset: with offset 0.5 and a width of
        // 1000, X targets fall between -250 and 250.
        Set(ref recovery.position.x, _Screen.width * recovery.position.offset / 2);
        Set(ref recovery.position.y, _Screen.height * recovery.position.offset / 2);


        // Grows the pool so that every index below number exists.
        if (recovery.number > candys.Count)
        {
            int create = recovery.number - candys.Count;
            for (int c = 0; c < create; c++) {
                Candy__Instantiate();
            }
        }

        Set(ref recovery.step, recovery.steps.appear);
        Set(ref recovery.timer, 0);
        Set(ref recovery.time, recovery.times.appear);

        // The first number candies restart at recovery_Root's origin with a random angle, a scale
        // between 1 and 1.5 and a random target. Any further candies are hidden if they were in
        // use.
        for (int c = 0; c < candys.Count; c++)
        {
            if (c < recovery.number)
            {
                Active(candys[c].obj, true);

                PosZero(candys[c].obj);

                AngleSet(candys[c].obj, Random.Range(0f, 360f));

                float scale = Random.Range(recovery.scale.min, recovery.scale.max);
                ScaleSet(candys[c].obj, scale);

                Set(ref candys[c].position.x, Random.Range(recovery.position.x.Opposite(), recovery.position.x));
                Set(ref candys[c].position.y, Random.Range(recovery.position.y.Opposite(), recovery.position.y));

                candys[c].position_X_Anim = AnimationCurve.Linear(0, 0, recovery.time, candys[c].position.x);
                candys[c].position_Y_Anim = AnimationCurve.Linear(0, 0, recovery.time, candys[c].position.y);

                Active(ref candys[c].active, true);
            }
            else
            {
                if (candys[c].active)
                {
                    Active(ref candys[c].active, false);
                    Active(candys[c].obj, false);
                }
            }
        }

        True(ref recovery.active);
    }
    void Recovery_Update()
    {
        if (recovery.active)
        {
            if (recovery.step == recovery.steps.appear)
            {
                if (Term_Timer(ref recovery.timer, recovery.time))
                {
                    // At the end of appear, each candy is snapped to its target, then step++ moves
                    // to interval, which lasts times.interval.
                    for (int c = 0; c < recovery.number; c++) {
                        PosSet(candys[c].obj, candys[c].position.x, candys[c].position.y);
                    }

                    recovery.step++;
                    Set(ref recovery.time, recovery.times.interval);
                }
                else
                {
                    for (int c = 0; c < recovery.number; c++)
                    {
                        PosSet(candys[c].obj, candys[c].position_X_Anim.Evaluate(recovery.timer), candys[c].position_Y_Anim.Evaluate(recovery.timer));
                    }
                }
            }
            else if (recovery.step == recovery.steps.interval)
            {
                // When the interval ends, Term_Timer_Step advances the step to recovery. New
                // curves then carry each candy from its target to the pivot over times.recovery.
                if (Term_Timer_Step(ref recovery.step, ref recovery.timer, recovery.time))
                {
                    Set(ref recovery.time, recovery.times.recovery);

                    float pivot_X = recovery.position.pivot.x;
                    // The pivot X is negated when Term_Language_Align_Right returns true.
                    if (Term_Language_Align_Right()) {
                        pivot_X = pivot_X.Opposite();
                    }
                    for (int c = 0; c < recovery.number; c++)
                    {
                        candys[c].position_X_Anim = AnimationCurve.Linear(0, candys[c].position.x, recovery.times.recovery, pivot_X);
                        candys[c].position_Y_Anim = AnimationCurve.Linear(0, candys[c].position.y, recovery.times.recovery, recovery.position.pivot.y);
                    }
                }
            }
            else if (recovery.step == recovery.steps.recovery)
            {
                if (Term_Timer(ref recovery.timer, recovery.time))
                {
                    for (int c = 0; c < recovery.number; c++)
                    {
                        False(ref candys[c].active);
                        Active(candys[c].obj, false);
                    }

                    // The count-up after a gain starts here, and only if the panel object is
                    // active; otherwise operate stays off.
                    False(ref recovery.active);

                    if (button_Obj.active) {
                        True(ref operate.active);
                    }
                }
                else
                {
                    for (int c = 0; c < recovery.number; c++) {
                        PosSet(candys[c].obj, candys[c].position_X_Anim.Evaluate(recovery.timer), candys[c].position_Y_Anim.Evaluate(recovery.timer));
                    }
                }
            }
        }
    }
}
