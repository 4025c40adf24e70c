/*
 * Handles the shared visual timing for a character: blinking, smoke puffs during fast movement,
 * the ready pose for rock-paper-scissors and the head sway while smelling a flower.
 * Term_Blink_Update decides whether the current state may blink. Blink_Run then counts time on a
 * Step and Timer pair that the caller owns and passes by reference, and redraws the eyes and brows
 * through Blink_Set. Blink_Reset puts that pair back to its first step. The flower sway needs
 * Smell_Flower__Animation__Setup to build a curve before Smell_Flower__Animation__Run reads it
 * each frame.
 */
using UnityEngine;
using static MyExtension;

public class Character__State__Common : MyBehaviour
{
    public Manager mag;
    public Character__State state;
    public Character__Sprite sprite;
    public Character__State__Term term;

    //  --  Movement / Sprite  ------------------------------------------------------------------------------------------------//
    public _Blink _blink = new _Blink(); public class _Blink
    {
        public readonly float time = 6f;
    }

    public _Shy _shy = new _Shy(); public class _Shy
    {
        public readonly float time = 3f;
    }

    public _Move_Fast _move_Fast = new _Move_Fast(); public class _Move_Fast
    {
        public Effect effect = new Effect(); public class Effect
        {
            public Time time = new Time(); public class Time
            {
                public readonly float stair = 0.035f;
                public readonly float climb = 0.05f;
            }
        }
    }

    //  --  Etc.  -------------------------------------------------------------------------------------------------------------//
    public _Smell_Flower _smell_Flower = new _Smell_Flower(); public class _Smell_Flower
    {
        public Animation animation = new Animation(); public class Animation
        {
            public readonly float time = 4f;
            public Offset offset = new Offset(); public class Offset
            {
                public readonly float angle = 5f;
            }
        }
    }
    //  --  Methods  ----------------------------------------------------------------------------------------------------------//
    //  --  Etc.  -------------------------------------------------------------------------------------------------------------//
    public bool Term_Blink_Update(int State)
    {
        // A state is checked against the standard group first; if it belongs there, the special
        // list below is never consulted for it.
        if (term.Standard(State))
        {
            // Only the listed standard states may blink.
            if (State == state._id.idle.standard
             || State == state._id.idle.carry
             || term.standard.Pick(State)
             || State == state._id.squat.standard
             || term.standard.Squat__Kneel_Give(State)
             || State == state._id.look_Up.standard
             || State == state._id.look_Up.throw_Charge

             || term.standard.Run(State)
             || term.standard.Dash(State)
             || term.standard.Brake(State)
             || term.standard.Slide(State)
             || term.standard.Stair__Down(State)
             || term.standard.Jump(State)
             || term.standard.Fly(State)

             || State == state._id.press_Down.end

             || term.standard.Umberlla_Float(State)

             || State == state._id.action.carry
             || term.standard.action.Hand_In_Hand(State)
             || term.standard.action.Slap__Ready(State)
             || term.standard.action.Slap__End(State)
             || term.standard.action.Rock_Paper_Scissors(State)
             || term.standard.action.Give(State)
             || term.standard.action.Broom_Sweep__Action(State)
             || term.standard.action.Broom_Sweep__Idle(State)
             || term.standard.action.Umberlla__Up(State)
             || term.standard.action.Watering(State)
             || term.standard.action.Slash(State)
             || term.standard.action.Gun_Shoot(State)

             || State == state._id._throw.charge)
            {
                return true;
            }
        }
        else if (term.Special(State))
        {
            // Only the listed special states (sitting, kneeling, some sleep, defecate and vehicle
            // states, and so on) may blink.
            if (State == state._id.sit.side.standard
             || State == state._id.sit.side.action
             || State == state._id.sit.front.standard
             || State == state._id.sit.front.action
             || State == state._id.kneel.standard
             || State == state._id.kneel.action
             || State == state._id.sleep.front._front.action
             || State == state._id.sleep.front.side.action
             || State == state._id.defecate.side.sit
             || State == state._id.defecate.side.tissue.@get
             || State == state._id.defecate.front.sit
             || State == state._id.defecate.front.tissue.@get

             || term.special.Swing(State)
             || State == state._id.tourist_Train.standard

             || term.special.Piano__Side__Hand_Down(State)
             || term.special.Horse(State)
             || term.special.Bicycle(State)
             || term.special.Motorcycle(State)
             || term.special.Car(State)

             || State == state._id.trumpet.idle)
            {
                return true;
            }
        }

        // Any state not listed, including one outside both groups, does not blink.
        return false;
    }

    /// <summary>
    /// Puts Step back to 1 and clears Timer, so the next Blink_Run starts with the full
    /// blink-interval wait.
    /// </summary>
    public void Blink_Reset(ref int Step, ref float Timer)
    {
        One(ref Step);
        Zero(ref Timer);

        return;
    }

    /// <summary>
    /// Step 1 waits _blink.time (6) before advancing; every other step waits time_Interval_Action.
    /// The caller keeps Step and Timer between frames.
    /// </summary>
    public void Blink_Run(ref Player__Image__Head Image_Head, ref int Step, ref float Timer, int State, int Direction, int[] Dressing_Id)
    {
        float _time = 0f;

        if (Step == 1)
        {
            Set(ref _time, _blink.time);
        }
        else
        {
            Set(ref _time, time_Interval_Action);
        }

        // The step range is 1 to 2; only when this call reports true is the sprite redrawn with
        // the new Step, so the eyes are not refreshed every frame.
        if (Term_Timer_Step_Loop(ref Step, 1, 2, ref Timer, _time, true))
        {
            Blink_Set(ref Image_Head, Dressing_Id, Direction, State, Step);
        }

        return;
    }

    public void Blink_Set(ref Player__Image__Head Image_Head, int[] Dressing_Id, int Direction, int State, int Step)
    {
        // The face, hat, eyeball and eyelid dressing ids together with Step choose the eye sprite.
        // Brow_Position uses the same Step so the brows move with the eyelids.
        sprite.part.Eyes_Set(ref Image_Head, Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.eyeball], Dressing_Id[_Dressing._type._color.eyelid], Direction, State, Step);
        sprite.part.Brow_Position(ref Image_Head, Dressing_Id[_Dressing._type.face], Direction, Step);

        return;
    }

    /// <summary>
    /// Time_ is the spawn interval from the caller. Each time the timer fires, one smoke effect
    /// appears at the collider's middle in world space, with a final argument of 0.
    /// </summary>
    public void Move_Fast_Effect_Run(ref float Timer, float Time_, Physics__Manager.Physics Phy)
    {
        if (Term_Timer(ref Timer, Time_, true))
        {
            mag.effect._Set(mag.effect._id.move_Smoke, (Phy.position.world + Phy.collider.middle), 0);
        }

        return;
    }

    public void Rock_Paper_Scissors__Ready_Sprite(ref Player__Image Image, int[] Image_State_Ready, int Step, int[] Dressing_Id, int Depth_Id)
    {
        // Step indexes the caller's table of ready states directly, so it must lie within
        // Image_State_Ready's bounds, or an IndexOutOfRangeException is thrown.
        int _state = Image_State_Ready[Step];

        mag.character.sprite.Set__Body(ref Image, _state, Dressing_Id, false, Depth_Id);

        return;
    }

    /// <summary>
    /// Must run before Smell_Flower__Animation__Run, which reads the curve built here. Timer is
    /// cleared so playback starts at the first key.
    /// </summary>
    public void Smell_Flower__Animation__Setup(Player__Image Image, ref float Timer, ref AnimationCurve Head_Angle)
    {
        Zero(ref Timer);

        float time = _smell_Flower.animation.time;
        float angle = AngleZ(Image.head.head_Angle);

        // With time 4 and offset 5, the keys fall at 0s (current angle a), 1s (a plus Opposite of
        // 5), 3s (a + 5) and 4s (a again). The head sways to each side and ends where it started.
        Head_Angle = new AnimationCurve(new Keyframe(0f, angle),
                                        new Keyframe((time * .25f), (angle + Opposite(_smell_Flower.animation.offset.angle))),
                                        new Keyframe((time * .75f), (angle + _smell_Flower.animation.offset.angle)),
                                        new Keyframe(time, angle));

        return;
    }

    public void Smell_Flower__Animation__Run(Player__Image Image, ref float Timer, AnimationCurve Head_Angle)
    {
        // The timer is bounded by the same 4 seconds that spans the curve, so Evaluate stays
        // within the keyed range.
        Term_Timer(ref Timer, _smell_Flower.animation.time, true);

        AngleSet(Image.head.head_Angle, Head_Angle.Evaluate(Timer));

        return;
    }
}
