/*
 * Sets up and animates instrument effects by writing settings into one slot of a shared effect
 * manager, picked by Id. Each setup method (Musical_Note, Drum_Kit, Temple_Block, Taiko) fills in
 * position offset, duration, sprite name and size, pivot and depth for its slot. Only the musical
 * note has its own per-frame update, which runs appear, stay and disappear steps. Drum kit and
 * taiko choose a sprite by matching the slot's type against fields that Init fills through Order.
 * Before Init runs, both type fields are 0, so the first branch is always taken.
 */
using UnityEngine;

public class Effect__Type__Instrument : MyBehaviour { public Manager mag; public Effect__Manager eff;

    public _Musical_Note _musical_Note = new _Musical_Note(); public class _Musical_Note
    {
        public readonly float scale_Offset = 0.2f;

        public Sprite sprite = new Sprite();
        public class Sprite
        {
            public readonly string name = "Effect_Musical_Note";
            public Size size = new Size();
            public class Size
            {
                /// <summary>
                /// Used for sprite variant 1; variants 2 and 3 both use _2.
                /// </summary>
                public readonly Vector2 _1 = new Vector2(08f, 11f);
                public readonly Vector2 _2 = new Vector2(10f, 10f);
            }
            public readonly float scale = 0.5f;
            public readonly float angle_Offset = 20f;
            /// <summary>
            /// Amount, passed through TiMe, that is taken from alpha on each update during the
            /// disappear step.
            /// </summary>
            public readonly float alpha_Speed = 2f;
        }
        public _Time _time = new _Time();
        public class _Time
	    {
            /// <summary>
            /// Length of the scale-up curve; it is also the timer limit for step 0.
            /// </summary>
            public readonly float appear = 0.1f;
            /// <summary>
            /// Timer limit for step 1, set once appear finishes.
            /// </summary>
            public readonly float stay = 1f;
        }
    }
    public Color Musical_Note__Color()
    {
        Color color = _Palette.white;
        // Integer Random.Range excludes its upper bound, so rng runs from 0 to 6, one value for
        // each branch below.
        int rng = Random.Range(0, 007);
        if (rng == 0) Set(ref color, _Palette._red._2_5);
        else if (rng == 1) Set(ref color, _Palette._orange.a._3);
        else if (rng == 2) Set(ref color, _Palette._orange.b._3);
        else if (rng == 3) Set(ref color, _Palette._yellow._3);
        else if (rng == 4) Set(ref color, _Palette._green.light);
        else if (rng == 5) Set(ref color, _Palette._blue.light);
        else if (rng == 6) Set(ref color, _Palette._pink.a._1_5);
        return color; // white (default)
    }
    public void Musical_Note(int Id)
    {
        eff.Set__Offset__Pivot_Position(Id);
        int size = 1;
        // rng is 0 to 3: 0 gives variant 2, 1 gives variant 3, and both 2 and 3 give variant 1, so
        // variant 1 comes up half the time.
        int rng = Random.Range(0, 004);
        if (rng == 0) Set(ref size, 2);
        else if (rng == 1) Set(ref size, 3);
        else Set(ref size, 1);
        eff._Sprite_Refresh(Id, this._musical_Note.sprite.name, size);
        if (size == 1) eff._Sprite_Size(Id, this._musical_Note.sprite.size._1);
        else eff._Sprite_Size(Id, this._musical_Note.sprite.size._2);
        eff.Set__Pivot__Scale(Id, this._musical_Note.sprite.scale);
        // For example, with angle_Offset 20 the tilt is drawn between Opposite(20) and 20.
        float angle = Random.Range(MyExtension.Opposite(this._musical_Note.sprite.angle_Offset), this._musical_Note.sprite.angle_Offset);
        eff.Set__Pivot__Angle(Id, angle);
        // Reapplies the slot's current RGB together with its stored alpha.
        eff._Sprite_Color(Id, new Color(eff.effects[Id]._sprite.color.r,
                                        eff.effects[Id]._sprite.color.g,
                                        eff.effects[Id]._sprite.color.b, eff.effects[Id]._sprite.alpha));
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Time(Id, this._musical_Note._time.appear);
        float scale = 1 + Random.Range(MyExtension.Opposite(this._musical_Note.scale_Offset), 0f);
        // The curve goes from 0 at time 0 to the chosen scale at the end of the appear duration;
        // together with the next line, the note grows from nothing.
        eff.effects[Id].anim = AnimationCurve.Linear(0f, 0f, eff.effects[Id].time, scale);
        ScaleSet(eff.effects[Id].root, 0f);
    }
    public void Musical_Note__Update(int Id)
    {
        // Movement is applied on every update, whatever the step, before the step logic runs.
        Vector2 move = AngleMove(MyExtension.TiMe(eff.effects[Id].move.speed), AngleMoveAngle(eff.effects[Id].move.angle));
        eff.Set__Position__Add(Id, move);
        if (eff.effects[Id].step == 0) // appear
        {
            // step and timer are passed by ref so the call can advance them. On completion the
            // scale is set to the curve's end value, so the last frame lands exactly on the
            // target, and the time is replaced with the stay duration for step 1.
            if (Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time))
            {
                ScaleSet(eff.effects[Id].root, eff.effects[Id].anim.Evaluate(eff.effects[Id].time));
                eff.Set__Time(Id, this._musical_Note._time.stay);
            }
            else ScaleSet(eff.effects[Id].root, eff.effects[Id].anim.Evaluate(eff.effects[Id].timer));
        }
        else if (eff.effects[Id].step == 1) // stay
        {
            // Only waits out the stay time; the scale stays at its final value.
            Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time);
        }
        else if (eff.effects[Id].step == 2) // disappear
        {
            // This step calls no timer, so it lasts only as long as the fade: it ends once alpha
            // reaches 0.
            eff.effects[Id]._sprite.alpha -= MyExtension.TiMe(this._musical_Note.sprite.alpha_Speed);
            if (eff.effects[Id]._sprite.alpha <= 0)
            {
                eff.End(Id);
            }
        }
    }
    public void Musical_Note__Refresh(int Id)
    {
        // Applies the slot's alpha; the update itself only lowers the stored alpha value.
        eff._Sprite_Alpha(Id);
    }

    public _Drum_Kit _drum_Kit = new _Drum_Kit(); public class _Drum_Kit
    {
        public Type type = new Type();
        public class Type
		{
            public int upright;
            public int side;
        }
        public readonly float time = 0.1f;
        public Upright upright = new Upright();
        public class Upright
        {
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(5f, 2f);
                public readonly string name = "Effect_Drum_Kit_1";
            }
        }
        public Side side = new Side();
        public class Side
        {
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(4f, 3f);
                public readonly string name = "Effect_Drum_Kit_2";
            }
        }
    }
    private void Drum_Kit__Init()
    {
        // One counter runs through both Order calls, so the values they assign follow the order of
        // the calls.
        int order = -1;
        Order(ref order, ref this._drum_Kit.type.upright);
        Order(ref order, ref this._drum_Kit.type.side);
    }
    public void Drum_Kit(int Id)
    {
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Time(Id, this._drum_Kit.time);
        // A type that matches neither field leaves the sprite name and size unset.
        if (eff.effects[Id].type == this._drum_Kit.type.upright)
		{
            eff.Set__Sprite__Name(Id, this._drum_Kit.upright.sprite.name);
            eff._Sprite_Size(Id, this._drum_Kit.upright.sprite.size);
        }
        else if (eff.effects[Id].type == this._drum_Kit.type.side)
        {
            eff.Set__Sprite__Name(Id, this._drum_Kit.side.sprite.name);
            eff._Sprite_Size(Id, this._drum_Kit.side.sprite.size);
            // Only the side variant takes the pivot direction.
            eff.Set__Pivot__Direction(Id);
        }
        eff.Set__Sprite__Step__Zero(Id);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
	}
    public _Temple_Block _temple_Block = new _Temple_Block(); public class _Temple_Block
    {
        public readonly float time = 0.1f;
        public Sprite sprite = new Sprite();
        public class Sprite
        {
            /// <summary>
            /// An int size, unlike the Vector2 sizes elsewhere, is passed to the same _Sprite_Size
            /// call.
            /// </summary>
            public readonly int size = 4;
            public readonly string name = "Effect_Temple_Block";
        }
    }
    public void Temple_Block(int Id)
	{
        eff.Set__Offset__Pivot_Position(Id);
        // The temple block always sets the pivot direction, unlike the drum kit and taiko, where
        // only one variant does.
        eff.Set__Pivot__Direction(Id);
        eff.Set__Time(Id, this._temple_Block.time);
        eff.Set__Sprite__Name(Id, this._temple_Block.sprite.name);
        eff._Sprite_Size(Id, this._temple_Block.sprite.size);
        eff.Set__Sprite__Step__Zero(Id);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
    }
    public _Taiko _taiko = new _Taiko(); public class _Taiko
    {
        public Type type = new Type();
        public class Type
        {
            public int dong;
            public int ka;
        }
        public readonly float time = 0.1f;
        public Dong dong = new Dong();
        public class Dong
        {
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(8f, 4f);
                public readonly string name = "Effect_Taiko_Dong";
            }
        }
        public Ka ka = new Ka();
        public class Ka
        {
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                public readonly int size = 6;
                public readonly string name = "Effect_Taiko_Ka";
            }
        }
    }
    private void Taiko__Init()
    {
        // Same counter pattern as Drum_Kit__Init, with dong ordered before ka.
        int order = -1;
        Order(ref order, ref this._taiko.type.dong);
        Order(ref order, ref this._taiko.type.ka);
    }
    public void Taiko(int Id)
    {
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Time(Id, this._taiko.time);
        if (eff.effects[Id].type == this._taiko.type.dong)
		{
            eff.Set__Sprite__Name(Id, this._taiko.dong.sprite.name);
            eff._Sprite_Size(Id, this._taiko.dong.sprite.size);
        }
        else if (eff.effects[Id].type == this._taiko.type.ka)
		{
            eff.Set__Sprite__Name(Id, this._taiko.ka.sprite.name);
            eff._Sprite_Size(Id, this._taiko.ka.sprite.size);
            // As with the drum kit's side variant, only ka takes the pivot direction.
            eff.Set__Pivot__Direction(Id);
        }
        eff.Set__Sprite__Step__Zero(Id);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
    }

    /// <summary>
    /// Must run before Drum_Kit or Taiko is called, so their type fields hold the values Order
    /// assigns.
    /// </summary>
    public void Init()
    {
        Drum_Kit__Init();
        Taiko__Init();
    }
}
