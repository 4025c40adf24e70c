/*
 * Provides tuning tables and helper routines for a character's standard actions: hand-in-hand arm
 * posing, idle arm swings, sprite stepping, and the effects, sounds and handheld sprites of
 * actions such as fart, sneeze, umbrella, bubble, whistle, slash and laser gun. Callers own the
 * per-character state (Player__Image, step counters, timers and AnimationCurves) and pass it in,
 * often by ref. The methods read the nested configuration objects below and write poses, sprites
 * or effects, or return ids. Animation helpers come in Setup/Run pairs: Setup zeroes the timer and
 * builds a curve from the arm's current angle, and Run advances the timer and applies that curve.
 * Init must run before any slash curve is read.
 */
using UnityEngine;
//─────────────────────────────────────────────────────────────────────────────

public class Character__State__Standard__Action : MyBehaviour
{
    /// <summary>
    /// Root manager reached for character state predicates, the body sprite setter, effects, sound,
    /// physics, UI, camera, converter and the player root.
    /// </summary>
    public Manager                              mag;
    public Character__Manager                   chr;
    /// <summary>
    /// Its handheld part is refreshed after a handheld sprite name or step has been written into an
    /// image.
    /// </summary>
    public Character__Sprite                    sprite;
    public Character__State__Term               term;
    /// <summary>
    /// Supplies the idle animation types, cycle time and angle offsets, the droop check and the run
    /// sprite step used by the hand-in-hand helpers.
    /// </summary>
    public Character__State__Standard__Ground      ground;
    /// <summary>
    /// Supplies the stair step count and the stair idle animation time and angle offset.
    /// </summary>
    public Character__State__Standard__Interact     interact;
    /// <summary>
    /// Each configuration object is created once with this component and shared by every call on
    /// it. Fields inside that are not readonly, such as _action.step or _fart._step, are therefore
    /// shared state.
    /// </summary>
    public _Action                              _action             = new _Action();
    public _Eat                                 _eat                = new _Eat();
    public _Drink                               _drink              = new _Drink();
    public _Kiss                                _kiss               = new _Kiss();
    public _Air_Kiss                            _air_Kiss           = new _Air_Kiss();
    public _Hand_In_Hand                        _hand_In_Hand       = new _Hand_In_Hand();
    public _Clapping                            _clapping           = new _Clapping();
    public _Slap                                _slap               = new _Slap();
    public _Rock_Paper_Scissors                 _rock_Paper_Scissors= new _Rock_Paper_Scissors();
    public _Fart                                _fart               = new _Fart();
    public _Give                                _give               = new _Give();
    public _Sneeze                              _sneeze             = new _Sneeze();
    public _Broom_Sweep                         _broom_Sweep        = new _Broom_Sweep();

    public _Umberlla                            _umberlla           = new _Umberlla();
    public _Watering                            _watering           = new _Watering();
    public _Blow_Bubble                         _blow_Bubble        = new _Blow_Bubble();
    public _Whistle                             _whistle            = new _Whistle();
    public _Slash                               _slash              = new _Slash();
    public _Gun_Shoot                           _gun_Shoot          = new _Gun_Shoot();
    public _Throw                               _throw              = new _Throw();
    //───────────────────────────────────────────────────────
    // Public Initialize, Setup, Run.
    public void  Init()
    {
        // Until this runs, _slash.arm_Angle_Animation.down.anim and up.anim are null.
        Slash_Init();
    }
    
    // Hand in Hand.
    public void     Hand_In_Hand__Chain__Arm(
                    ref Player__Image Image_Self, Physics__Manager.Physics Phy_Self, int Arm_Self,
                    Player__Image Image_Other, Physics__Manager.Physics Phy_Other, int Arm_Other,
                    float Position_Offset_Y, int Arm_Direction = 1)
    {
        // Hand Position.
        Vector2 hand_Local = Hand_In_Hand__Chain__Arm__Position(Image_Self, Arm_Self);
        // Poses one arm of this character so that it reaches toward a point between its own hand
        // and the partner's. The local anchor is the sum of the image's nested transform positions
        // from root down through the upper body, plus the chosen upper arm root from hand_Local.
        Vector2 hand_Self = 
            MyExtension.PosXY(Image_Self.root) + MyExtension.PosXY(Image_Self.angle) + MyExtension.PosXY(Image_Self.offset) 
            + MyExtension.PosXY(Image_Self.pivot) + MyExtension.PosXY(Image_Self.body_Middle_Root) + MyExtension.PosXY(Image_Self.body_Upper_Root) + hand_Local;
        // The local X is multiplied by the facing direction before the world position is added, so
        // a character facing the other way has its anchor on the other side. Y is not mirrored.
        Set(ref hand_Self, new Vector2(hand_Self.x * Phy_Self.direction, hand_Self.y));

        Vector2 hand_Position = Phy_Self.position.world + hand_Self;
        
        // The partner's anchor is built the same way, from its own image, arm and facing.
        // Image_Other is only read here and is never posed.
        Vector2 hand_Local_Other = Hand_In_Hand__Chain__Arm__Position(Image_Other, Arm_Other);
        Vector2 hand_Other =
            MyExtension.PosXY(Image_Other.root) + MyExtension.PosXY(Image_Other.angle) + MyExtension.PosXY(Image_Other.offset)
            + MyExtension.PosXY(Image_Other.pivot) + MyExtension.PosXY(Image_Other.body_Middle_Root) + MyExtension.PosXY(Image_Other.body_Upper_Root) + hand_Local_Other;
        Set(ref hand_Other, new Vector2(hand_Other.x * Phy_Other.direction, hand_Other.y));

        Vector2 hand_Position_Other = Phy_Other.position.world + hand_Other;

        // Center Position.
        float position_X = hand_Position.x + Mathf.Abs(MyExtension.Half(hand_Position.x - hand_Position_Other.x));
        float position_Y = hand_Position.y + MyExtension.Half(hand_Position_Other.y - hand_Position.y) + Position_Offset_Y;
        // X is this hand's X plus the absolute value Half returns for the horizontal gap, so the
        // centre never lies left of this hand. Y moves from this hand toward the partner's by Half
        // of the vertical gap, and then Position_Offset_Y shifts it. For example, if Half halves,
        // hands at (10, 0) and (30, 4) with an offset of -1.5 give a centre of (20, 0.5).
        Vector2 position_Center = new Vector2(position_X, position_Y);
        // Set Angle.
        float angle = AngleToward(hand_Position, position_Center);
        // The angle from this hand to the centre turns only Image_Self's upper arm. Each linked
        // character needs its own call with itself as Image_Self.
        Hand_In_Hand__Chain__Arm__Angle(ref Image_Self, Arm_Self, angle, Arm_Direction);
        // Set Distance.
        float distance = Vector2.Distance(hand_Position, position_Center);
        // The hand-to-centre distance, put through Half, drives both the lower arm and hand
        // offsets in Distance__1 and the sleeve offset below.
        float distance_Half = MyExtension.Half(distance);
        Hand_In_Hand__Chain__Arm__Distance__1(ref Image_Self, Arm_Self, distance_Half, Arm_Direction);
        // The sleeve pivots sit at that half distance plus the configured sleeve offset of -1.5. A
        // half distance of 4, for example, gives 2.5.
        float sleeve_Offset = distance_Half + _hand_In_Hand.arm.position_Offset.x.sleeve;
        Hand_In_Hand__Chain__Arm__Distance__2(ref Image_Self, Arm_Self, sleeve_Offset, Arm_Direction);
    }
    /// <summary>
    /// Returns the local position of the chosen upper arm root. Any Arm value other than right or
    /// left returns Vector2.zero.
    /// </summary>
    private Vector2     Hand_In_Hand__Chain__Arm__Position(
                        Player__Image Image, int Arm)
    {
        Vector2 result = Vector2.zero;
        if      (Arm == right) { Set(ref result, MyExtension.PosXY(Image.arm_Right_Upper_Root)); }
        else if (Arm == left)  { Set(ref result, MyExtension.PosXY(Image.arm_Left_Upper_Root));  }

        return result;
    }
    /// <summary>
    /// The right upper arm gets the Opposite of the angle and the left upper arm gets the angle
    /// itself, so the two mirror each other. Arm_Direction multiplies the result and flips it when
    /// it is -1. Any other Arm value changes nothing.
    /// </summary>
    private void        Hand_In_Hand__Chain__Arm__Angle(
                        ref Player__Image Image, int Arm,
                        float Angle, int Arm_Direction)
    {
        if (Arm == right)
        {
            MyBehaviour.AngleSet(Image.arm_Right_Upper_Root, MyExtension.Opposite(Angle) * Arm_Direction);
        }
        else if (Arm == left)
        {
            MyBehaviour.AngleSet(Image.arm_Left_Upper_Root, Angle  * Arm_Direction);
        }
    }
    /// <summary>
    /// Stretches the arm toward the centre. The lower back sprite is scaled on X by Half of
    /// Distance_Half times lower__Back__Scale_X__Offset (0.95). The lower arm root and hand root
    /// are moved along X by Distance_Half, which is negated through Opposite for the right arm.
    /// Arm_Direction multiplies every value.
    /// </summary>
    private void        Hand_In_Hand__Chain__Arm__Distance__1(
                        ref Player__Image Image, int Arm,
                        float Distance_Half, int Arm_Direction)
    {
        if (Arm == right)
        {
            MyBehaviour.ScaleSetX(Image._arm.right.lower.back.obj, 
                MyExtension.Half(Distance_Half) * _hand_In_Hand.arm.lower__Back__Scale_X__Offset * Arm_Direction);
            MyBehaviour.PosSetX(Image.arm_Right_Lower_Root, MyExtension.Opposite(Distance_Half) * Arm_Direction);
            MyBehaviour.PosSetX(Image.hand_Right_Root, MyExtension.Opposite(Distance_Half) * Arm_Direction);
        }
        else if (Arm == left)
        {
            MyBehaviour.ScaleSetX(Image._arm.left.lower.back.obj, 
                MyExtension.Half(Distance_Half) * _hand_In_Hand.arm.lower__Back__Scale_X__Offset * Arm_Direction);
            MyBehaviour.PosSetX(Image.arm_Left_Lower_Root, Distance_Half * Arm_Direction);
            MyBehaviour.PosSetX(Image.hand_Left_Root, Distance_Half * Arm_Direction);
        }
    }
    /// <summary>
    /// Places the lower front pivot and the sleeve pivot on opposite sides. For the right arm the
    /// lower front gets Sleeve_Offset and the sleeve gets its Opposite; the left arm does the
    /// reverse. Arm_Direction multiplies both values.
    /// </summary>
    private void        Hand_In_Hand__Chain__Arm__Distance__2(
                        ref Player__Image Image, int Arm,
                        float Sleeve_Offset, int Arm_Direction)
    {
        if (Arm == right)
        {
            MyBehaviour.PosSetX(Image._arm.right.lower.front.pivot, Sleeve_Offset * Arm_Direction);
            MyBehaviour.PosSetX(Image._arm.right.sleeve.pivot, MyExtension.Opposite(Sleeve_Offset) * Arm_Direction);
        }
        else if (Arm == left)
        {
            MyBehaviour.PosSetX(Image._arm.left.lower.front.pivot, MyExtension.Opposite(Sleeve_Offset) * Arm_Direction);
            MyBehaviour.PosSetX(Image._arm.left.sleeve.pivot, Sleeve_Offset * Arm_Direction);
        }
    }

    /// <summary>
    /// Maps a hand-in-hand state to the arm that links with the partner. Middle states use the
    /// right arm for idle, shake, run, stair down, jump and fly, and the left arm for any other
    /// middle state. Outside the middle group, the Chain_Arm right and left predicates decide. A
    /// state that matches none of these keeps the default, right.
    /// </summary>
    public int          Hand_In_Hand__Chain__Front__State__To__Arm(int State)
    {
        int result = right;
        if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State))
        {
            if (        mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(State)
                ||      mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake(State)
                ||      mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run(State)
                ||      mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Down(State)
                ||      mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump(State)
                ||      mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly(State))
            {
                Set(ref result, right);
            }
            else
            {
                Set(ref result, left);
            }
        }
        else if (   mag.character.state.term.standard.action.Hand_In_Hand__Chain_Arm__Right(State))
        {
            Set(ref result, right);
        }
        else if (   mag.character.state.term.standard.action.Hand_In_Hand__Chain_Arm__Left(State))
        {
            Set(ref result, left);
        }

        return result;
    }

    // Animation.
    public void         Hand_In_Hand__Animation__Arm__Right__Setup(
                        Player__Image Image, int[] Dressing_Id,
                        ref int Animation, ref float Timer,
                        ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Right_Lower)
    {
        // The timer is reset so that the new curve plays from its first key. Setup must be called
        // again whenever the body dressing or the arm's resting angle changes.
        Zero(ref Timer);
        // Get Animation.
        int body_Id = Dressing_Id[_Dressing._type.body];
        // The body dressing's idle kind picks the animation type. Droop is matched through
        // ground.Term__Idle__Droop rather than through a single id. Animation is passed by ref, so
        // if no branch matches it keeps whatever value the caller passed in.
        int idle = _Dressing.bodys[body_Id].body.idle;
        if      (idle == _Dressing._body.idle.standard      ) { Set(ref Animation, ground._idle.animation.type.standard ); }
        else if (ground.Term__Idle__Droop(idle))               { Set(ref Animation, ground._idle.animation.type.droop    ); }
        else if (idle == _Dressing._body.idle.pocket        ) { Set(ref Animation, ground._idle.animation.type.pocket   ); }
        else if (idle == _Dressing._body.idle.slim          ) { Set(ref Animation, ground._idle.animation.type.slim     ); }
        else if (idle == _Dressing._body.idle.kimono        ) { Set(ref Animation, ground._idle.animation.type.kimono   ); }
        // Set Animation.
        float time = ground._idle.animation.time;
        // Only standard and pocket (upper arm) and slim (lower arm) get a curve here. For droop
        // and kimono both curves are left as the caller passed them, and the Run method then moves
        // nothing.
        if (Animation == ground._idle.animation.type.standard || Animation == ground._idle.animation.type.pocket)
        {
            float angle = MyExtension.AngleZ(Image.arm_Right_Upper_Root);
            // The curve starts and ends at the arm's current angle and reaches its peak at half
            // the cycle time, so a looping timer swings the arm out and back. The right arm swings
            // by the Opposite of the configured offset. For example, with an angle of 10, an
            // offset of 5, and Opposite negating, the keys are 10, 5 and 10.
            Arm_Right_Root = new AnimationCurve(
                new Keyframe(0f, angle),
                new Keyframe(MyExtension.Half(time), angle + MyExtension.Opposite(ground._idle.animation.offset.angle.standard)),
                new Keyframe(time, angle)
            );
        }
        else if (Animation == ground._idle.animation.type.slim)
        {
            float angle = MyExtension.AngleZ(Image.arm_Right_Lower_Root);
            Arm_Right_Lower = new AnimationCurve(
                new Keyframe(0f, angle),
                new Keyframe(MyExtension.Half(time), angle + MyExtension.Opposite(ground._idle.animation.offset.angle.slim)),
                new Keyframe(time, angle)
            );
        }
    }
    /// <summary>
    /// Applies the swing built by the right-arm Setup for the same Animation value. Setup must have
    /// run first so that the matching curve exists.
    /// </summary>
    public void         Hand_In_Hand__Animation__Arm__Right__Run(
                        Player__Image Image, int Animation,
                        ref float Timer,
                        AnimationCurve Arm_Right_Root, AnimationCurve Arm_Right_Lower)
    {
        // Term_Timer advances Timer against the same idle cycle time that Setup used for its last
        // key, so the evaluated angle follows the curve through each cycle.
        Term_Timer(ref Timer, ground._idle.animation.time, true);
        if (Animation == ground._idle.animation.type.standard || Animation == ground._idle.animation.type.pocket)
        {
            AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
        }
        else if (Animation == ground._idle.animation.type.slim)
        {
            AngleSet(Image.arm_Right_Lower_Root, Arm_Right_Lower.Evaluate(Timer));
        }
    }
    /// <summary>
    /// Left-arm counterpart of the right-arm Setup. The only difference is that the peak offset is
    /// added without being negated, which mirrors the right arm's swing.
    /// </summary>
    public void         Hand_In_Hand__Animation__Arm__Left__Setup(
                        Player__Image Image, int[] Dressing_Id,
                        ref int Animation, ref float Timer,
                        ref AnimationCurve Arm_Left_Root, ref AnimationCurve Arm_Left_Lower)
    {
        Zero(ref Timer);
        // Get Animation.
        int body_Id = Dressing_Id[_Dressing._type.body];
        int idle = _Dressing.bodys[body_Id].body.idle;
        if      (idle == _Dressing._body.idle.standard      ) { Set(ref Animation, ground._idle.animation.type.standard ); }
        else if (ground.Term__Idle__Droop(idle))               { Set(ref Animation, ground._idle.animation.type.droop    ); }
        else if (idle == _Dressing._body.idle.pocket        ) { Set(ref Animation, ground._idle.animation.type.pocket   ); }
        else if (idle == _Dressing._body.idle.slim          ) { Set(ref Animation, ground._idle.animation.type.slim     ); }
        else if (idle == _Dressing._body.idle.kimono        ) { Set(ref Animation, ground._idle.animation.type.kimono   ); }
        // Set Animation.
        float time = ground._idle.animation.time;
        if (Animation == ground._idle.animation.type.standard || Animation == ground._idle.animation.type.pocket)
        {
            float angle = MyExtension.AngleZ(Image.arm_Left_Upper_Root);
            Arm_Left_Root = new AnimationCurve(
                new Keyframe(0f, angle),
                new Keyframe(MyExtension.Half(time), angle + ground._idle.animation.offset.angle.standard),
                new Keyframe(time, angle)
            );
        }
        else if (Animation == ground._idle.animation.type.slim)
        {
            float angle = MyExtension.AngleZ(Image.arm_Left_Lower_Root);
            Arm_Left_Lower = new AnimationCurve(
                new Keyframe(0f, angle),
                new Keyframe(MyExtension.Half(time), angle + ground._idle.animation.offset.angle.slim),
                new Keyframe(time, angle)
            );
        }
    }
    /// <summary>
    /// Left-arm counterpart of the right-arm Run. It needs the curves from the left-arm Setup for
    /// the same Animation value.
    /// </summary>
    public void         Hand_In_Hand__Animation__Arm__Left__Run(
                        Player__Image Image, int Animation,
                        ref float Timer,
                        AnimationCurve Arm_Left_Root, AnimationCurve Arm_Left_Lower)
    {
        Term_Timer(ref Timer, ground._idle.animation.time, true);
        if (Animation == ground._idle.animation.type.standard || Animation == ground._idle.animation.type.pocket)
        {
            AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
        }
        else if (Animation == ground._idle.animation.type.slim)
        {
            AngleSet(Image.arm_Left_Lower_Root, Arm_Left_Lower.Evaluate(Timer));
        }
    }

    // Sprite.
    public void         Hand_In_Hand__Run__Sprite__Run(
                        ref Player__Image Image, int State,
                        ref int Sprite_Step, ref float Sprite_Timer,
                        int[] Dressing_Id, int Depth_Id)
    {
        // The step advances through ground.Run__Sprite_Step, and the body image refreshes, only
        // when Term_Timer reports true for time_Interval_Action. Between ticks the sprite is
        // unchanged.
        if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true))
        {
            ground.Run__Sprite_Step(ref Sprite_Step);
            Hand_In_Hand__Run__Image(ref Image, State, Sprite_Step, Dressing_Id, Depth_Id);
        }
    }
    /// <summary>
    /// Converts the running step into a body frame and applies it through Set__Body, passing the
    /// caller's dressing and depth.
    /// </summary>
    private void        Hand_In_Hand__Run__Image(
                        ref Player__Image Image, int State, int Sprite_Step,
                        int[] Dressing_Id, int Depth_Id)
    {
        // The step goes through Last before it is used as an index. The bound is Last of the
        // standard run table's length, so the hand_In_Hand front, middle and back run tables must
        // be at least that long. A step outside the range leaves the body sprite as it was.
        int sprite_Step = Last(Sprite_Step);
        if (MyExtension.Inside_Equal(sprite_Step, 0, Last(_Image.state.run.standard.Length)))
        {
            int image_State = Hand_In_Hand__Run__Image_(State, sprite_Step);
            mag.character.sprite.Set__Body(ref Image, image_State, Dressing_Id, false, Depth_Id);
        }
    }
    /// <summary>
    /// Picks the run frame table by the state's place in the chain. Front-front run and middle run
    /// states have their own tables, and every other state falls back to the back table.
    /// </summary>
    private int         Hand_In_Hand__Run__Image_(int State, int Sprite_Step)
    {
        int result = 0;
        if      (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Run(State))
        {
            Set(ref result, _Image.state.hand_In_Hand.front.run[Sprite_Step]);
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run(State))
        {
            Set(ref result, _Image.state.hand_In_Hand.middle.run[Sprite_Step]);
        }
        else
        {
            Set(ref result, _Image.state.hand_In_Hand.back.run[Sprite_Step]);
        }

        return result;
    }
    
    /// <summary>
    /// Steps the stair-climb body frames. Term_Timer_Step_Loop is given 1 and interact._stair.step
    /// as step bounds and time_Interval_Action as the interval. On a tick, the caller's
    /// Image_States table supplies the frame at the Last-converted step, within the same kind of
    /// bound check as the run helper.
    /// </summary>
    public void         Hand_In_Hand__Stair__Up__Sprite__Run(
                        ref Player__Image Image,
                        ref int Sprite_Step, ref float Sprite_Timer,
                        int[] Image_States, int[] Dressing_Id, int Depth_Id)
    {
        if (Term_Timer_Step_Loop(ref Sprite_Step, 1, interact._stair.step, ref Sprite_Timer, time_Interval_Action, true))
        {
            int sprite_Step = Last(Sprite_Step);
            if (MyExtension.Inside_Equal(sprite_Step, 0, Last(Image_States.Length)))
            {
                mag.character.sprite.Set__Body(ref Image, Image_States[sprite_Step], Dressing_Id, false, Depth_Id);
            }
        }
    }
    /// <summary>
    /// Builds one swing cycle for the right upper arm while idle on stairs going up. The keys are
    /// the current angle, the current angle plus the Opposite of the stair offset at half time, and
    /// the current angle again at the full stair idle time.
    /// </summary>
    public void         Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Right(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer,
                        ref AnimationCurve Arm_Right_Root)
    {
        Zero(ref Timer);
        // Set Animation.
        float time = interact._stair.idle.animation.time;
        float angle = MyExtension.AngleZ(Image.arm_Right_Upper_Root);
        Arm_Right_Root = new AnimationCurve(
            new Keyframe(0f, angle),
            new Keyframe(MyExtension.Half(time), angle + MyExtension.Opposite(interact._stair.idle.animation.offset.angle)),
            new Keyframe(time, angle)
        );
    }
    /// <summary>
    /// Left-arm counterpart for stairs going up. The stair offset is added without being negated.
    /// </summary>
    public void         Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Left(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer,
                        ref AnimationCurve Arm_Left_Root)
    {
        Zero(ref Timer);
        // Set Animation.
        float time = interact._stair.idle.animation.time;
        float angle = MyExtension.AngleZ(Image.arm_Left_Upper_Root);
        Arm_Left_Root = new AnimationCurve(
            new Keyframe(0f, angle),
            new Keyframe(MyExtension.Half(time), angle + interact._stair.idle.animation.offset.angle),
            new Keyframe(time, angle)
        );
    }
    /// <summary>
    /// Advances Timer against the stair idle time and applies the curve from the matching stairs-up
    /// right Setup to the right upper arm.
    /// </summary>
    public void         Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Right(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer, AnimationCurve Arm_Right_Root)
    {
        Term_Timer(ref Timer, interact._stair.idle.animation.time, true);
        AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
    }
    /// <summary>
    /// Advances Timer against the stair idle time and applies the curve from the matching stairs-up
    /// left Setup to the left upper arm.
    /// </summary>
    public void         Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Left(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer, AnimationCurve Arm_Left_Root)
    {
        Term_Timer(ref Timer, interact._stair.idle.animation.time, true);
        AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
    }

    /// <summary>
    /// Uses the same stepping as stairs up. Frame selection is in the public Refresh method, which
    /// can redraw the current step without advancing the timer.
    /// </summary>
    public void         Hand_In_Hand__Stair__Down__Sprite__Run(
                        ref Player__Image Image,
                        ref int Sprite_Step, ref float Sprite_Timer,
                        int[] Image_States, int[] Dressing_Id, int Depth_Id)
    {
        if (Term_Timer_Step_Loop(ref Sprite_Step, 1, interact._stair.step, ref Sprite_Timer, time_Interval_Action, true))
        {
            Hand_In_Hand__Stair__Down__Sprite__Refresh(ref Image, Sprite_Step, Image_States, Dressing_Id, Depth_Id);
        }
    }
    /// <summary>
    /// Sets the frame from Image_States only when the Last-converted step passes Inside_Equal
    /// against 0 and Last of the table length. Otherwise the body sprite is left unchanged.
    /// </summary>
    public void         Hand_In_Hand__Stair__Down__Sprite__Refresh(
                        ref Player__Image Image, int Sprite_Step,
                        int[] Image_States, int[] Dressing_Id, int Depth_Id)
    {
        int sprite_Step = Last(Sprite_Step);
        if (MyExtension.Inside_Equal(sprite_Step, 0, Last(Image_States.Length)))
        {
            mag.character.sprite.Set__Body(ref Image, Image_States[sprite_Step], Dressing_Id, false, Depth_Id);
        }
    }
    /// <summary>
    /// Stairs-down right arm. Unlike stairs up, the offset is added without being negated here and
    /// is negated for the left arm, so each arm swings the other way from climbing.
    /// </summary>
    public void         Hand_In_Hand__Stair__Down__Idle__Animation__Setup__Arm__Right(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer, ref AnimationCurve Arm_Right_Root)
    {
        Zero(ref Timer);
        // Set Animation.
        float time = interact._stair.idle.animation.time;
        float angle = MyExtension.AngleZ(Image.arm_Right_Upper_Root);
        Arm_Right_Root = new AnimationCurve(
            new Keyframe(0f, angle),
            new Keyframe(MyExtension.Half(time), angle + interact._stair.idle.animation.offset.angle),
            new Keyframe(time, angle)
        );
    }
    /// <summary>
    /// Stairs-down left arm, which takes the Opposite of the stair offset.
    /// </summary>
    public void         Hand_In_Hand__Stair__Down__Idle__Animation__Setup__Arm__Left(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer, ref AnimationCurve Arm_Left_Root)
    {
        Zero(ref Timer);
        // Set Animation.
        float time = interact._stair.idle.animation.time;
        float angle = MyExtension.AngleZ(Image.arm_Left_Upper_Root);
        Arm_Left_Root = new AnimationCurve(
            new Keyframe(0f, angle),
            new Keyframe(MyExtension.Half(time), angle + MyExtension.Opposite(interact._stair.idle.animation.offset.angle)),
            new Keyframe(time, angle)
        );
    }
    /// <summary>
    /// Applies the stairs-down right curve. Setup for the same arm must have run so that
    /// Arm_Right_Root holds its curve.
    /// </summary>
    public void         Hand_In_Hand__Stair__Down__Idle__Animation__Run__Arm__Right(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer, AnimationCurve Arm_Right_Root)
    {
        Term_Timer(ref Timer, interact._stair.idle.animation.time, true);
        AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
    }
    /// <summary>
    /// Applies the stairs-down left curve. Setup for the same arm must have run so that
    /// Arm_Left_Root holds its curve.
    /// </summary>
    public void         Hand_In_Hand__Stair__Down__Idle__Animation__Run__Arm__Left(
                        Player__Image Image, int[] Dressing_Id,
                        ref float Timer, AnimationCurve Arm_Left_Root)
    {
        Term_Timer(ref Timer, interact._stair.idle.animation.time, true);
        AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
    }


    /// <summary>
    /// Sets the rock-paper-scissors ready frame from a table chosen by the body's idle kind. Pocket
    /// and kimono bodies have their own tables, and any other body uses the standard one. Step
    /// indexes the chosen table directly with no bounds check, so the caller must keep it inside
    /// the table.
    /// </summary>
    public void         Rock_Paper_Scissors__Ready_Sprite(
                        ref Player__Image Image, int Step, int[] Dressing_Id, int Depth_Id)
    {
        int image_State = 0;
        int body_Id = Dressing_Id[_Dressing._type.body];
        if      (_Dressing.bodys[body_Id].body.idle == _Dressing._body.idle.pocket)
        {
            Set(ref image_State, _Image.state.rock_Paper_Scissors.pocket.ready[Step]);
        }
        else if (_Dressing.bodys[body_Id].body.idle == _Dressing._body.idle.kimono)
        {
            Set(ref image_State, _Image.state.rock_Paper_Scissors.kimono.ready[Step]);
        }
        else
        {
            Set(ref image_State, _Image.state.rock_Paper_Scissors.standard.ready[Step]);
        }

        mag.character.sprite.Set__Body(ref Image, image_State, Dressing_Id, false, Depth_Id);
    }

    /// <summary>
    /// Spawns a fart puff, plays its sound at a jittered point near Position, and returns that
    /// point so the caller can reuse it.
    /// </summary>
    public Vector2  Fart__Action__Effect__Position(Vector2 Position, int Direction)
    {
        // Unity's integer Random.Range excludes its maximum, so the X jitter is one of -2 to 1 and
        // the Y jitter one of -1 to 1. The X jitter is added before multiplying by Direction, so
        // it mirrors with facing, while Y does not. For example, with standard (-5, 2.5), jitter
        // (1, 0) and Direction -1, the point is Position + (4, 2.5).
        float offset_X = Random.Range(-2, 2);
        float position_X = Position.x + (_fart.effect.position.standard.x + offset_X) * Direction;
        float offset_Y = Random.Range(-1, 2);
        float position_Y = Position.y + _fart.effect.position.standard.y + offset_Y;

        Vector2 position = new Vector2(position_X, position_Y);
        // The effect and the sound share the one computed position, so what is seen and heard line
        // up.
        mag.effect._Set(mag.effect._id.fart.standard, position, Direction);
        mag.sound.Play(_Sound._id.se.fart, position, display_Offset_Standard);
        return position;
    }

    /// <summary>
    /// Writes the tissue sprite name and the step into handheld sprite slot 0, then refreshes the
    /// handheld so that it draws the new values. The refresh must come after both writes.
    /// </summary>
    public void         Sneeze_Handheld_Sprite(
                        ref Player__Image Image, int Step)
    {
        int index = 0;
        Set(ref Image._handheld.sprite[index].name, _sneeze.sprite_Name);
        Set(ref Image._handheld.sprite[index].step, Step);
        sprite.handheld.Refresh(ref Image);
    }

    /// <summary>
    /// Toggles an umbrella handheld id between the closed and open variants of the same colour.
    /// Closed ids are checked first, then open ids. Any id not listed, including non-umbrella
    /// items, is returned unchanged.
    /// </summary>
    public int          Umberlla_Change_Handheld_Id(int Handheld_Id)
    {
        int result = Handheld_Id;
        if      (result == _Dressing._id.handheld.umberlla.close.red)          { Set(ref result, _Dressing._id.handheld.umberlla.open.red); }
        else if (result == _Dressing._id.handheld.umberlla.close.orange_A)     { Set(ref result, _Dressing._id.handheld.umberlla.open.orange_A); }
        else if (result == _Dressing._id.handheld.umberlla.close.orange_B)     { Set(ref result, _Dressing._id.handheld.umberlla.open.orange_B); }
        else if (result == _Dressing._id.handheld.umberlla.close.yellow)       { Set(ref result, _Dressing._id.handheld.umberlla.open.yellow); }
        else if (result == _Dressing._id.handheld.umberlla.close.green_A)      { Set(ref result, _Dressing._id.handheld.umberlla.open.green_A); }
        else if (result == _Dressing._id.handheld.umberlla.close.green_B)      { Set(ref result, _Dressing._id.handheld.umberlla.open.green_B); }
        else if (result == _Dressing._id.handheld.umberlla.close.greenblue)    { Set(ref result, _Dressing._id.handheld.umberlla.open.greenblue); }
        else if (result == _Dressing._id.handheld.umberlla.close.blue_A)       { Set(ref result, _Dressing._id.handheld.umberlla.open.blue_A); }
        else if (result == _Dressing._id.handheld.umberlla.close.blue_B)       { Set(ref result, _Dressing._id.handheld.umberlla.open.blue_B); }
        else if (result == _Dressing._id.handheld.umberlla.close.purple_B)     { Set(ref result, _Dressing._id.handheld.umberlla.open.purple_B); }
        else if (result == _Dressing._id.handheld.umberlla.close.pink_A)       { Set(ref result, _Dressing._id.handheld.umberlla.open.pink_A); }
        else if (result == _Dressing._id.handheld.umberlla.close.brown_A)      { Set(ref result, _Dressing._id.handheld.umberlla.open.brown_A); }
        else if (result == _Dressing._id.handheld.umberlla.close.brown_B)      { Set(ref result, _Dressing._id.handheld.umberlla.open.brown_B); }
        else if (result == _Dressing._id.handheld.umberlla.close.black)        { Set(ref result, _Dressing._id.handheld.umberlla.open.black); }
        else if (result == _Dressing._id.handheld.umberlla.close.white)        { Set(ref result, _Dressing._id.handheld.umberlla.open.white); }
        else if (result == _Dressing._id.handheld.umberlla.open.red)           { Set(ref result, _Dressing._id.handheld.umberlla.close.red); }
        else if (result == _Dressing._id.handheld.umberlla.open.orange_A)      { Set(ref result, _Dressing._id.handheld.umberlla.close.orange_A); }
        else if (result == _Dressing._id.handheld.umberlla.open.orange_B)      { Set(ref result, _Dressing._id.handheld.umberlla.close.orange_B); }
        else if (result == _Dressing._id.handheld.umberlla.open.yellow)        { Set(ref result, _Dressing._id.handheld.umberlla.close.yellow); }
        else if (result == _Dressing._id.handheld.umberlla.open.green_A)       { Set(ref result, _Dressing._id.handheld.umberlla.close.green_A); }
        else if (result == _Dressing._id.handheld.umberlla.open.green_B)       { Set(ref result, _Dressing._id.handheld.umberlla.close.green_B); }
        else if (result == _Dressing._id.handheld.umberlla.open.greenblue)     { Set(ref result, _Dressing._id.handheld.umberlla.close.greenblue); }
        else if (result == _Dressing._id.handheld.umberlla.open.blue_A)        { Set(ref result, _Dressing._id.handheld.umberlla.close.blue_A); }
        else if (result == _Dressing._id.handheld.umberlla.open.blue_B)        { Set(ref result, _Dressing._id.handheld.umberlla.close.blue_B); }
        else if (result == _Dressing._id.handheld.umberlla.open.purple_B)      { Set(ref result, _Dressing._id.handheld.umberlla.close.purple_B); }
        else if (result == _Dressing._id.handheld.umberlla.open.pink_A)        { Set(ref result, _Dressing._id.handheld.umberlla.close.pink_A); }
        else if (result == _Dressing._id.handheld.umberlla.open.brown_A)       { Set(ref result, _Dressing._id.handheld.umberlla.close.brown_A); }
        else if (result == _Dressing._id.handheld.umberlla.open.brown_B)       { Set(ref result, _Dressing._id.handheld.umberlla.close.brown_B); }
        else if (result == _Dressing._id.handheld.umberlla.open.black)         { Set(ref result, _Dressing._id.handheld.umberlla.close.black); }
        else if (result == _Dressing._id.handheld.umberlla.open.white)         { Set(ref result, _Dressing._id.handheld.umberlla.close.white); }
        
        return result;
    }
    /// <summary>
    /// Spawns one raindrop effect around the held umbrella, at a random offset from the handheld
    /// pivot.
    /// </summary>
    public void         Umberlla_Effect(Player__Image Image)
    {
        // X is drawn uniformly in [0, 11]. Up to offset_Start (5), the upper Y bound stays at max
        // 13. Past it, the bound is min plus max_Offset scaled by how far X is from the edge. For
        // example, X = 8 gives divide 6, rate (6 - 3) / 6 = 0.5, range_Y 3 and an upper bound of
        // 8, so Y is drawn in [5, 8].
        float offset_X = Random.Range(0f, _umberlla.effect.range.x.max);
        float offset_Y = _umberlla.effect.range.y.max;
        if (offset_X > _umberlla.effect.range.x.offset_Start)
        {
            float divide = _umberlla.effect.range.x.max - _umberlla.effect.range.x.offset_Start;
            float rate = (divide - (offset_X - _umberlla.effect.range.x.offset_Start)) / divide;
            float range_Y = _umberlla.effect.range.y.max_Offset * rate;
            Set(ref offset_Y, _umberlla.effect.range.y.min + range_Y);
        }
        float position_Y = Random.Range(_umberlla.effect.range.y.min, offset_Y);
        // Integer Random.Range(0, 2) yields 0 or 1, so the drop lands left or right of the pivot
        // with equal chance.
        int direction = Random.Range(0, 2);
        if (direction == 0) { Set(ref offset_X, MyExtension.Opposite(offset_X)); }
        // The pivot's local Y is subtracted, so the vertical value becomes an offset from the
        // handheld pivot rather than from the image origin.
        Vector2 umberlla_Shelter = new Vector2(offset_X, position_Y - MyExtension.PosY(Image.handheld_Pivot));
        // Effect at umberlla position.
        Vector2 position_UI = mag.ui.Positor(Image.handheld_Pivot, umberlla_Shelter, mag.camera.root_Objs[mag.camera._id._default]);
        // The pivot-relative offset is turned into a UI position through the default camera, then
        // converted to world space and made relative to the player root before the effect is
        // placed with direction 0.
        Vector2 position = mag.converter.Position__Input__To__World(position_UI) - MyExtension.PosXY(mag.player.root);
        mag.effect._Set(mag.effect._id.raindrop, position, 0);
    }

    /// <summary>
    /// Writes the bubble-stick sprite and step into handheld slot 0 and refreshes it. After the
    /// refresh, it moves the handheld pivot to the configured position of (0, 1).
    /// </summary>
    public void         Blow_Bubble_Handheld_Sprite(ref Player__Image Image, int Step)
    {
        Set(ref Image._handheld.sprite[0].name, _blow_Bubble.sprite_Name);
        Set(ref Image._handheld.sprite[0].step, Step);
        sprite.handheld.Refresh(ref Image);
        PosSet(Image.handheld_Pivot, _blow_Bubble.handheld.pivot.position);
    }

    /// <summary>
    /// Builds the whistle sprite name with String_Add. The sit-front whistle state gets str_Front
    /// and every other state gets str_Side. The name and step are then stored in slot 0 and the
    /// handheld is refreshed.
    /// </summary>
    public void         Whistle__Handheld__Sprite(ref Player__Image Image, int State, int Step)
    {
        string name = _whistle.sprite_Name;
        if (mag.character.state.term.special.sit_Front.Whistle(State)) { String_Add(ref name, str_Front, 0); }
        else                                                            { String_Add(ref name, str_Side, 0); }
        
        int index = 0;
        Set(ref Image._handheld.sprite[index].name, name);
        Set(ref Image._handheld.sprite[index].step, Step);
        sprite.handheld.Refresh(ref Image);
    }
    /// <summary>
    /// Loops the whistle animation between steps 1 and 2, as passed to Term_Timer_Step_Loop. Each
    /// step lasts _whistle._time.action.animation (0.05 s).
    /// </summary>
    public void         Whistle__Action__Run(
                        ref Player__Image Image,
                        ref int Sprite_Step, ref float Sprite_Timer,
                        int State,
                        Physics__Manager.Physics Phy)
    {
        if (Term_Timer_Step_Loop(ref Sprite_Step, 1, 2, ref Sprite_Timer, _whistle._time.action.animation, true))
        {
            // The sprite is redrawn on every tick. The effect below fires only on ticks that land
            // on step 2, so it plays once per loop rather than every frame.
            Whistle__Handheld__Sprite(ref Image, State, Sprite_Step);
            if (Sprite_Step == 2)
            {
                // Set Effect Position.
                Vector2 effect_Position = Vector2.zero;
                // The effect offset depends on pose: standing whistle, side sit, front sit or
                // kneel. A state matching none of these keeps Vector2.zero, so the effect appears
                // at the physics position with no extra shift.
                if        (mag.character.state.term.standard.action.Whistle__Action_And_End(State))
                {
                    Set(ref effect_Position, _whistle.effect.position.standard);
                }
                else if   (mag.character.state.term.special.sit_Side.Whistle(State))
                {
                    Set(ref effect_Position, _whistle.effect.position.sit_Side);
                }
                else if   (mag.character.state.term.special.sit_Front.Whistle(State))
                {
                    Set(ref effect_Position, _whistle.effect.position.sit_Front);
                }
                else if   (mag.character.state.term.special.kneel.Whistle(State))
                {
                    Set(ref effect_Position, _whistle.effect.position.kneel);
                }

                // The chosen pose offset is turned into a position relative to the physics body
                // through Position_Offset.
                Vector2 position = mag.physics.Position_Offset(Phy, effect_Position, 1, 1);
                // The front-sit pose uses the front effect placed with direction 0. Every other
                // pose uses the side effect, mirrored by Phy.direction.
                if (mag.character.state.term.special.sit_Front.Whistle(State))
                {
                    mag.effect._Set(mag.effect._id.whistle.front, position, 0);
                }
                else
                {
                    mag.effect._Set(mag.effect._id.whistle.side, position, Phy.direction);
                }
            }
        }
    }
    
    /// <summary>
    /// Each curve runs linearly from its start angle at time 0 to 0 at _time.action.slash (0.05 s):
    /// down starts at 135 and up starts at -90. Halfway, at 0.025 s, the down curve gives 67.5 and
    /// the up curve gives -45.
    /// </summary>
    private void Slash_Init()
    {
        _slash.arm_Angle_Animation.down.anim = AnimationCurve.Linear(0f, _slash.arm_Angle_Animation.down.start, _slash._time.action.slash, 0f);
        _slash.arm_Angle_Animation.up.anim = AnimationCurve.Linear(0f, _slash.arm_Angle_Animation.up.start, _slash._time.action.slash, 0f);
    }
    /// <summary>
    /// Maps a light saber id to its hit tint. Any other id returns white, the same tint as the
    /// white saber.
    /// </summary>
    public Color        Slash_Effect_Hit_Color(int Handheld_Id)
    {
        if        (Handheld_Id == _Dressing._id.handheld.light_Saber.red   )     { return _Palette.red;      }
        else if   (Handheld_Id == _Dressing._id.handheld.light_Saber.yellow)     { return _Palette._yellow._3; }
        else if   (Handheld_Id == _Dressing._id.handheld.light_Saber.green )     { return _Palette._green.light; }
        else if   (Handheld_Id == _Dressing._id.handheld.light_Saber.blue  )     { return _Palette._blue.light; }
        else if   (Handheld_Id == _Dressing._id.handheld.light_Saber.purple)     { return _Palette._purple._light._1; }
        else if   (Handheld_Id == _Dressing._id.handheld.light_Saber.pink  )     { return _Palette._pink.a._0_5; }
        else if   (Handheld_Id == _Dressing._id.handheld.light_Saber.white )     { return _Palette.white; }
        return _Palette.white;
    }
    /// <summary>
    /// Light sabers get their own swing sound. Every other id, umbrella or not, gets the umbrella
    /// swing sound, because the umbrella check and the fallback return the same id.
    /// </summary>
    public int          Slash_Sound_Swing(int Handheld_Id)
    {
        if (mag.dressing.handheld.term.Light_Saber(Handheld_Id)) { return _Sound._id.se.light_Saber_Swing; }
        if (mag.dressing.handheld.term.Umberlla(Handheld_Id))    { return _Sound._id.se.umberlla.swing; }

        return _Sound._id.se.umberlla.swing;
    }
    /// <summary>
    /// Light sabers get their own hit sound. Every other id gets the umbrella hit sound, because
    /// the umbrella check and the fallback return the same id.
    /// </summary>
    public int          Slash_Sound_Hit(int Handheld_Id)
    {
        if (mag.dressing.handheld.term.Light_Saber(Handheld_Id)) { return _Sound._id.se.light_Saber_Hit; }
        if (mag.dressing.handheld.term.Umberlla(Handheld_Id))    { return _Sound._id.se.umberlla.hit; }

        return _Sound._id.se.umberlla.hit;
    }

    /// <summary>
    /// Reads the handheld slot of Dressing_Id and maps each laser gun colour to its shoot effect
    /// type. Any other handheld returns 0.
    /// </summary>
    public int          Gun_Shoot_Effect_Type(int[] Dressing_Id)
    {
        int index = 0;
        if      (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.red)     { Set(ref index, mag.effect._handheld._gun_Shoot.type.red); }
        else if (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.yellow)  { Set(ref index, mag.effect._handheld._gun_Shoot.type.yellow); }
        else if (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.green)   { Set(ref index, mag.effect._handheld._gun_Shoot.type.green); }
        else if (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.blue)    { Set(ref index, mag.effect._handheld._gun_Shoot.type.blue); }
        else if (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.purple)  { Set(ref index, mag.effect._handheld._gun_Shoot.type.purple); }
        else if (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.pink)    { Set(ref index, mag.effect._handheld._gun_Shoot.type.pink); }
        else if (Dressing_Id[_Dressing._type.handheld] == _Dressing._id.handheld.laser_Gun.white)   { Set(ref index, mag.effect._handheld._gun_Shoot.type.white); }

        return index;
    }
    //───────────────────────────────────────────────────────
    // Variable Class.
    public class _Action
    {
        /// <summary>
        /// Step start and end are plain ints that default to 0. Unlike the readonly tuning values
        /// around them, callers can write them, and the writes are shared through the single
        /// _action instance.
        /// </summary>
        public Step                     step                = new Step();
        public Sprite                   sprite              = new Sprite();
        public Position                 position            = new Position();
        public class    Step
        {
            public int                          start;
            public int                          end;
        }
        public class    Sprite
        {
            /// <summary>
            /// Sprite frame time in seconds.
            /// </summary>
            public readonly float               time                = 0.1f;
        }
        public class    Position
        {
            public Toggle                           toggle              = new Toggle();
            public class    Toggle
            {
                /// <summary>
                /// Toggle offsets, one for each of the standing, squatting, up and sleep poses.
                /// </summary>
                public readonly Vector2                 standard            = new Vector2(13f, 6.5f);
                public readonly Vector2                 squat               = new Vector2(13f, 3.5f);
                public readonly Vector2                 up                  = new Vector2(3.5f, 22.5f);
                public readonly Vector2                 sleep               = new Vector2(1.5f, 18.5f);
        }
        }
    }
    public class _Eat
    {
        /// <summary>
        /// Offset used for the eat interaction, in the same units as the other position vectors
        /// here.
        /// </summary>
        public Interact                 interact            = new Interact();
        public _Time                    _time               = new _Time();
        public Effect                   effect              = new Effect();
        
        public class Interact
        {
            public readonly Vector2         position            = new Vector2(9f, 6.5f);
        }
        public class _Time
        {
            /// <summary>
            /// Phase durations in seconds for the ready, action and end parts of eating.
            /// </summary>
            public readonly float           ready               = 0.2f;
            public readonly float           action              = 0.05f;
            public readonly float           end                 = 0.3f;
        }
        public class Effect
        {
            public readonly Vector2         position            = new Vector2(16f, 6.5f);
        }
    }

    public class _Drink
    {
        public Sound                    sound               = new Sound();
        public Clink                    clink               = new Clink();
        
        public class Sound
        {
            /// <summary>
            /// Interval in seconds between drink sound repeats.
            /// </summary>
            public readonly float           loop_Time           = 0.75f;
        }
        public class Clink
        {
            public Position                 position            = new Position();
            /// <summary>
            /// Range of the clink check around the clink position.
            /// </summary>
            public readonly Vector2         range               = new Vector2(6f, 4f);
            public Times                    times               = new Times();
            public Effect                   effect              = new Effect();

            public class Position
            {
                /// <summary>
                /// Nine clink offsets, one for each pairing of stand, sit and kneel named by the
                /// field.
                /// </summary>
                public readonly Vector2         stand_Stand         = new Vector2(23f, 0f);
                public readonly Vector2         stand_Sit           = new Vector2(20f, 6f);
                public readonly Vector2         stand_Kneel         = new Vector2(20f, 3f);
                public readonly Vector2         sit_Stand           = new Vector2(20f, -6f);
                public readonly Vector2         sit_Sit             = new Vector2(16f, 0f);
                public readonly Vector2         sit_Kneel           = new Vector2(16f, -3f);
                public readonly Vector2         kneel_Stand         = new Vector2(20f, 3f);
                public readonly Vector2         kneel_Sit           = new Vector2(16f, 3f);
                public readonly Vector2         kneel_Kneel         = new Vector2(16f, 0f);
        }
            public class Times
            {
                /// <summary>
                /// Phase durations in seconds for the clink. The sit value is a separate duration
                /// from ready, action and end.
                /// </summary>
                public readonly float           ready               = 0.2f;
                public readonly float           action              = 0.05f;
                public readonly float           end                 = 0.2f;
                public readonly float           sit                 = 0.25f;
            }
            public class Effect
            {
                public readonly Vector2         position            = new Vector2(12.5f, 6.5f);
            }
        }
    }

    public class _Kiss
    {
        public Interact                 interact            = new Interact();
        public _Time                    _time               = new _Time();
        public Size                     size                = new Size();
        public Effect                   effect              = new Effect();
    
        public class Interact
        {
            /// <summary>
            /// Offset used for the kiss interaction.
            /// </summary>
            public readonly Vector2         position            = new Vector2(12f, 8f);
        }
        public class _Time
        {
            public readonly float           ready               = 0.3f;
            public readonly float           action              = 0.05f;
            public readonly float           end                 = 0.5f;
        }
        public class Size
        {
            /// <summary>
            /// Size of the kiss area as integer width and height.
            /// </summary>
            public readonly int             width               = 6;
            public readonly int             height              = 16;
        }
        public class Effect
        {
            public readonly Vector2         position            = new Vector2(11.5f, 9.5f);
        }
    }

    public class _Air_Kiss
    {
        public Effect                   effect              = new Effect();
    
        public class Effect
        {
            public readonly Vector2         position            = new Vector2(8.5f, 8.5f);
        }
    }
    
    public class _Hand_In_Hand
    {
        public Join                     join                = new Join();
        public Relieve                  relieve             = new Relieve();
        public Arm                      arm                 = new Arm();
        public _Time                    _time               = new _Time();

        public class Join
        {
            public Check                    check               = new Check();
            public class    Check
            {
                /// <summary>
                /// Offset and range of the check that looks for a partner to join hands with.
                /// </summary>
                public readonly Vector2         position            = new Vector2(16f, 0f);
                public readonly Vector2         range               = new Vector2(16f, 16f);
            }
            public _Join                    _join               = new _Join();
            public class    _Join
            {
                /// <summary>
                /// Offset used once the join happens.
                /// </summary>
                public readonly Vector2         position            = new Vector2(14f, 0f);
            }
            public Effect                   effect              = new Effect();
            public class    Effect
            {
                public readonly Vector2         position            = new Vector2(7f, 4f);
        }
        }
        public class Relieve
        {
            /// <summary>
            /// Relieve distance of 32, in the same units as the position vectors here.
            /// </summary>
            public readonly float           distance            = 32f;
        }
        public class Arm
        {
            public Position_Offset          position_Offset     = new Position_Offset();
            public class    Position_Offset
            {
                public X                        x                   = new X();
                public class    X
                {
                    /// <summary>
                    /// Added to the half arm distance in Hand_In_Hand__Chain__Arm to place the
                    /// lower front and sleeve pivots.
                    /// </summary>
                    public readonly float           sleeve              = -1.5f;
        }
                public Y                        y                   = new Y();
                public class    Y
                {
                    public readonly float           standard            = -1.5f;
                    public readonly float           shake               = -0.5f;
                    /// <summary>
                    /// Has no initializer, so it is 0.
                    /// </summary>
                    public readonly float           jump;
                    public readonly float           jump_Action         = 1f;
        }
        }
            /// <summary>
            /// Multiplies Half of the half distance when the lower back sprite is scaled in
            /// Hand_In_Hand__Chain__Arm__Distance__1.
            /// </summary>
            public readonly float           lower__Back__Scale_X__Offset= 0.95f;
        }
        public class _Time
        {
            /// <summary>
            /// Duration in seconds of the hand-in-hand jump action.
            /// </summary>
            public readonly float           jump_Action         = 0.1f;
        }
    }

    public class _Clapping
    {
        public _Time                    _time               = new _Time();
        public Effect                   effect              = new Effect();

        public class _Time
        {
            public Action                   action              = new Action();
            public class    Action
            {
                /// <summary>
                /// Two clapping action durations in seconds, the second half the length of the
                /// first.
                /// </summary>
                public readonly float           _1                  = 0.05f;
                public readonly float           _2                  = 0.025f;
            }
            public readonly float           end                 = 0.5f;
        }
        public class Effect
        {
            public Position                 position            = new Position();
            public class Position
            {
                /// <summary>
                /// Clapping effect offsets per pose. The sit_Front offset has no X component.
                /// </summary>
                public readonly Vector2         standard            = new Vector2(0.5f, 5f);
                public readonly Vector2         sit_Side            = new Vector2(7.5f, 5f);
                public readonly Vector2         sit_Front           = new Vector2(0f, 4f);
                public readonly Vector2         kneel               = new Vector2(7.5f, 4f);
        }
        }
    }

    public class _Slap
    {
        /// <summary>
        /// Step_Max of 2, matching the two effect positions _1 and _2 below.
        /// </summary>
        public readonly int                 step_Max                = 2;

        public _Time                        _time                   = new _Time();
        public Interact                     interact                = new Interact();
        public Effect                       effect                  = new Effect();

        public class _Time
        {
            public readonly float                       action              = 0.1f;
            /// <summary>
            /// Slap phase times in seconds, including a combo window between action and end.
            /// </summary>
            public readonly float                       combo               = 0.2f;
            public readonly float                       end                 = 1.0f;
        }
        public class Interact
        {
            public readonly Vector2                     position            = new Vector2(13f, 10f);
            /// <summary>
            /// Offset added for the one being slapped, with a hit range of 5.
            /// </summary>
            public readonly Vector2                     guest_Position_Offset = new Vector2(0f, 10f);
            public readonly float                       range               = 5f;
        }
        public class Effect
        {
            public Position                 position            = new Position();

            public class Position
            {
                public readonly Vector2         _1                  = new Vector2(13.5f, 11.5f);
                public readonly Vector2         _2                  = new Vector2(11.5f, 10.5f);
        }
        }
    }

    public class _Rock_Paper_Scissors
    {
        public _Time                    _time               = new _Time();
        public Effect                   effect              = new Effect();

        public class _Time
        {
            /// <summary>
            /// Ready animation time in seconds for rock-paper-scissors.
            /// </summary>
            public readonly float           ready_Animation      = 0.3f;
        }
        public class Effect
        {
            public Position                 position            = new Position();
            
            public class Position
            {
                /// <summary>
                /// Rock-paper-scissors effect offsets per pose.
                /// </summary>
                public readonly Vector2         stand               = new Vector2(16.5f, 10f);
                public readonly Vector2         squat               = new Vector2(16.5f, 8f);
                public readonly Vector2         sit_Side            = new Vector2(18.5f, 10f);
                public readonly Vector2         kneel               = new Vector2(17.5f, 9f);
            }
        }
    }

    public class _Fart
    {
        public _Step                        _step                   = new _Step();
        public _Time                        _time                   = new _Time();

        public Charge                       charge                  = new Charge();
        public Shake                        shake                   = new Shake();
        public Effect                       effect                  = new Effect();
        public Interact                     interact                = new Interact();

        public class _Step
        {
            /// <summary>
            /// Mutable counters starting at 0, not readonly like the tuning around them.
            /// </summary>
            public int                          charge                  = 0;
            public int                          shake                   = 0;
        }
        public class _Time
        {
            public readonly float               charge              = 1f;
            public readonly float               action              = 0.5f;
        }
        public class Charge
        {
            /// <summary>
            /// Longest fart charge time, in seconds.
            /// </summary>
            public readonly float               time_Max            = 2f;
            public Speed                        speed               = new Speed();
            public class Speed
            {
                public X                            x                   = new X();
                public class X
                {
                    /// <summary>
                    /// Fart charge speeds, as a standard value plus an addition for each axis.
                    /// </summary>
                    public readonly float               standard            = 40f;
                    public readonly float               addition            = 200f;
                }
                public Y                            y                   = new Y();
                public class Y
                {
                    public readonly float               standard            = 40f;
                    public readonly float               addition            = 100f;
                }
            }
        }
        public class Shake
        {
            /// <summary>
            /// Shake period in seconds and the position offset applied while shaking.
            /// </summary>
            public readonly float               time                = 0.05f;
            public readonly float               position_Offset     = 0.3f;
        }
        public class Effect
        {
            public Position                     position            = new Position();
            public class Position
            {
                /// <summary>
                /// The standard offset is what Fart__Action__Effect__Position uses. Its negative X,
                /// once multiplied by Direction, puts the puff on the side opposite Direction. The
                /// charge offset is a separate set of values.
                /// </summary>
                public readonly Vector2             standard            = new Vector2(-5f, 2.5f);
                public readonly Vector2             charge              = new Vector2(-4f, 3.5f);
            }
        }
        public class Interact
        {
            public Range                        range               = new Range();
            public class Range
            {
                /// <summary>
                /// Interact range for the standard fart and the larger range for the charged one.
                /// </summary>
                public readonly Vector2             standard            = new Vector2(20f, 10f);
                public readonly Vector2             charge              = new Vector2(40f, 15f);
            }
        }
    }

    public class _Give
    {
        public Times                    times               = new Times();

        public Give                     give                = new Give();
        public Get                      get                 = new Get();
        
        public class Times
        {
            /// <summary>
            /// Give phase times in seconds.
            /// </summary>
            public readonly float               ready               = 0.3f;
            public readonly float               action              = 0.5f;
        }
        public class Give
        {
            public Position                     position            = new Position();
            public class Position
            {
                /// <summary>
                /// Give offsets for the slant and kneel poses and the range for the give check.
                /// </summary>
                public readonly Vector2             slant               = new Vector2(29.5f, 0f);
                public readonly Vector2             kneel               = new Vector2(26.5f, 0f);
            }

            public readonly Vector2             range               = new Vector2(32f, 16f);
        }
        public class Get
        {
            public Position                     position            = new Position();
            public class Position
            {
                /// <summary>
                /// Get offsets for the slant and kneel poses and the smaller range for the get
                /// check.
                /// </summary>
                public readonly Vector2             slant               = new Vector2(13.5f, 8f);
                public readonly Vector2             kneel               = new Vector2(10.5f, 6f);
        }

            public readonly Vector2             range               = new Vector2(8f, 8f);
        }
    }
    
    public class _Sneeze
    {
        /// <summary>
        /// Handheld sprite name written by Sneeze_Handheld_Sprite.
        /// </summary>
        public readonly string              sprite_Name             = "Player_Handheld_Tissue";

        public _Time                        _time                   = new _Time();
        public Effect                       effect                  = new Effect();

        public class _Time
        {
            /// <summary>
            /// Sneeze phase times in seconds.
            /// </summary>
            public readonly float               ready               = 0.3f;
            public readonly float               action              = 0.1f;
            public readonly float               end                 = 0.4f;
        }
        public class Effect
        {
            public Position                     position            = new Position();
            public class Position
            {
                /// <summary>
                /// Sneeze effect offsets for standing and squatting.
                /// </summary>
                public readonly Vector2             standard            = new Vector2(9f, 8.5f);
                public readonly Vector2             squat               = new Vector2(9f, 6.5f);
            }
        }
    }

    public class _Broom_Sweep
    {
        public Step                     step                = new Step();
        public class    Step
        {
            /// <summary>
            /// Step numbers for the broom sweep effect, end and judge steps, in that order.
            /// </summary>
            public readonly int             effect              = 2;
            public readonly int             end                 = 3;
            public readonly int             judge               = 4;
        }
        public Time                     time                = new Time();
        public class    Time
        {
            /// <summary>
            /// Broom sweep step interval and end time, in seconds.
            /// </summary>
            public readonly float           interval            = 0.15f;
            public readonly float           end                 = 0.3f;
        }
        public Interact                 interact            = new Interact();
        public class    Interact
        {
            /// <summary>
            /// Broom sweep interact centre offset and radius on each axis.
            /// </summary>
            public readonly Vector2         position            = new Vector2(7f, 1.5f);
            public readonly Vector2         radius              = new Vector2(11.5f, 2.5f);
        }
        public Effect                   effect              = new Effect();
        public class    Effect
        {
            /// <summary>
            /// Broom sweep effect offset.
            /// </summary>
            public readonly Vector2         position            = new Vector2(13f, 3f);
        }
    }
    
    public class _Umberlla
    {
        public Change                       change              = new Change();
        public class Change
        {
            public _Time                        _time               = new _Time();
            public class _Time
            {
                /// <summary>
                /// End time in seconds of the umbrella open or close change.
                /// </summary>
                public readonly float               end                 = 0.3f;
            }
        }
        public Shelter                      shelter             = new Shelter();
        public class Shelter
        {
            /// <summary>
            /// Offset and range of the area checked for umbrella shelter.
            /// </summary>
            public readonly Vector2             position            = new Vector2(16f, 0f);
            public readonly Vector2             range               = new Vector2(24f, 8f);
        }
        public Together                     together            = new Together();
        public class Together
        {
            public Join                         join                = new Join();
            public class Join
            {
                /// <summary>
                /// Join offset and range for sharing an umbrella.
                /// </summary>
                public readonly Vector2             position            = new Vector2(12f, 0f);
                public readonly Vector2             range               = new Vector2(16f, 8f);
            }
            public Kiss                         kiss                = new Kiss();
            public class Kiss
            {
                public Effect                       effect              = new Effect();
                public class Effect
                {
                    /// <summary>
                    /// Effect offset for a kiss under a shared umbrella.
                    /// </summary>
                    public readonly Vector2           position            = new Vector2(8.5f, 9.5f);
                }
            }
        }
        public Effect                       effect              = new Effect();
        public class Effect
        {
            /// <summary>
            /// Time setting for the raindrop effect, in seconds.
            /// </summary>
            public readonly float               time                = 0.025f;
            public Range                        range               = new Range();
            public class Range
            {
                public X                        x                   = new X();
                public class X
                {
                    /// <summary>
                    /// Read by Umberlla_Effect: drops spread up to max on X and start lowering
                    /// their Y limit past offset_Start.
                    /// </summary>
                    public readonly float           max = 11f;
                    public readonly float           offset_Start = 5f;
                }
                public Y                        y                   = new Y();
                public class Y
                {
                    /// <summary>
                    /// Read by Umberlla_Effect: drops fall between min and max, and past
                    /// offset_Start the upper bound becomes min plus up to max_Offset.
                    /// </summary>
                    public readonly float           min = 5f;
                    public readonly float           max = 13f;
                    public readonly float           max_Offset = 6f;
                }
            }
        }
    }

    public class _Watering
    {
        /// <summary>
        /// Watering time of 2 seconds.
        /// </summary>
        public readonly float               time                = 2.0f;

        public Interact                     interact            = new Interact();
        public Effect                       effect              = new Effect();
        public class Interact
        {
            /// <summary>
            /// Watering interact offsets, a near position plus an extra offset.
            /// </summary>
            public readonly Vector2             position_Near       = new Vector2(27f, 5f);
            public readonly Vector2             position_Offset     = new Vector2(8f, 0f);
        }

        public class Effect
        {
            /// <summary>
            /// Watering effect offset.
            /// </summary>
            public readonly Vector2             position            = new Vector2(19.5f, 7f);
        }
    }
    
    public class _Blow_Bubble
    {
        /// <summary>
        /// Handheld sprite name written by Blow_Bubble_Handheld_Sprite.
        /// </summary>
        public readonly string              sprite_Name             = "Player_Handheld_Bottle_Bubble_Stick";

        public Times                        times                   = new Times();
        public Step                         step                    = new Step();
        public Effect                       effect                  = new Effect();
        public Handheld                     handheld                = new Handheld();

        public class Times
        {
            public readonly float               ready               = 0.3f;
            /// <summary>
            /// Bubble times in seconds: ready, a long action of 5 seconds, and the sprite frame
            /// time.
            /// </summary>
            public readonly float               action              = 5.0f;
            public readonly float               sprite              = 0.05f;
        }
        public class Step
        {
            /// <summary>
            /// Start step value of 2 for blowing bubbles.
            /// </summary>
            public readonly int                 start               = 2;
        }
        public class Effect
        {
            public Position                     position            = new Position();
            public class Position
            {
                /// <summary>
                /// Bubble effect offsets per pose, with a count of 2 given by number.
                /// </summary>
                public readonly Vector2             stand               = new Vector2(19.5f, 9.5f);
                public readonly Vector2             standard            = new Vector2(15.5f, 8.5f);
                public readonly Vector2             kneel               = new Vector2(15.5f, 7.5f);
            }
            public readonly int                 number                 = 2;
        }
        public class Handheld
        {
            public Pivot                        pivot               = new Pivot();
            public class Pivot
            {
                /// <summary>
                /// Pivot position applied by Blow_Bubble_Handheld_Sprite after the handheld
                /// refresh.
                /// </summary>
                public readonly Vector2             position            = new Vector2(0f, 1f);
            }
        }
    }
    
    public class _Whistle
    {
        /// <summary>
        /// Base name for the whistle sprite. Whistle__Handheld__Sprite adds str_Front or str_Side
        /// to it.
        /// </summary>
        public readonly string              sprite_Name             = "Player_Handheld_Whistle";

        public _Time                        _time                   = new _Time();
        public Effect                       effect                  = new Effect();

        public class _Time
        {
            public readonly float               ready               = 0.2f;
            public Action                       action              = new Action();
            public class    Action
            {
                public readonly float               action              = 0.1f;
                /// <summary>
                /// Tick interval of the two-step loop in Whistle__Action__Run.
                /// </summary>
                public readonly float               animation           = 0.05f;
            }
            public readonly float               end                 = 1.0f;
        }
        public class Effect
        {
            public Position                     position            = new Position();
            public class Position
            {
                /// <summary>
                /// Whistle effect offsets per pose, chosen in Whistle__Action__Run. The sit_Front
                /// offset has no X component.
                /// </summary>
                public readonly Vector2             standard            = new Vector2(9.5f, 7f);
                public readonly Vector2             sit_Side            = new Vector2(11.5f, 7f);
                public readonly Vector2             sit_Front           = new Vector2(0f, 5.5f);
                public readonly Vector2             kneel               = new Vector2(11.5f, 6f);
            }
        }
    }

    public class _Slash
    {
        public _Time                        _time                   = new _Time();
        public class _Time
        {
            public readonly float               ready               = 0.05f;
            public Action                       action              = new Action();
            public class    Action
            {
                /// <summary>
                /// Length of both slash arm curves built in Slash_Init. Their last key falls at
                /// this time.
                /// </summary>
                public readonly float               slash               = 0.05f;
                public readonly float               end                 = 0.05f;
            }
            /// <summary>
            /// End time in seconds of the slash.
            /// </summary>
            public readonly float               end                 = 0.4f;
        }
        
        public Arm_Angle_Animation          arm_Angle_Animation     = new Arm_Angle_Animation();
        public class Arm_Angle_Animation
        {
            public Down                         down                = new Down();
            public class    Down
            {
                /// <summary>
                /// Null until Slash_Init runs. After that it holds the linear curve from start to
                /// 0.
                /// </summary>
                public AnimationCurve               anim;
                /// <summary>
                /// Down swing start angle, 135.
                /// </summary>
                public readonly float               start               = 135f;
            }
            public Up                           up                  = new Up();
            public class    Up
            {
                public AnimationCurve               anim;
                /// <summary>
                /// Up swing start angle, -90.
                /// </summary>
                public readonly float               start               = -90f;
            }
        }
        
        public Interact                     interact                = new Interact();
        public class Interact
        {
            public _Break                       _break              = new _Break();
            public class    _Break
            {
                /// <summary>
                /// Break offsets for the slash interact, a near position plus an extra offset.
                /// </summary>
                public readonly Vector2             position_Near       = new Vector2(6f, 7f);
                public readonly Vector2             position_Offset     = new Vector2(14f, 0f);
            }
            public Effect                       effect              = new Effect();
            public class    Effect
            {
                /// <summary>
                /// Slash effect centre offset and radius on each axis.
                /// </summary>
                public readonly Vector2             position            = new Vector2(14f, 10f);
                public readonly Vector2             radius              = new Vector2(10f, 10f);
            }
        }
    }

    public class _Gun_Shoot
    {
        public _Time                        _time                   = new _Time();
        public Laser_Gun                    laser_Gun               = new Laser_Gun();
        
        public class _Time
        {
            /// <summary>
            /// Shoot and end times in seconds for the gun.
            /// </summary>
            public readonly float               shoot               = 0.1f;
            public readonly float               end                 = 0.4f;
        }
        public class Laser_Gun
        {
            /// <summary>
            /// Laser gun effect offset.
            /// </summary>
            public readonly Vector2             effect_Position     = new Vector2(12f, 8f);
        }
    }

    public class _Throw
    {
        public Charge                       charge              = new Charge();
        public class Charge
        {
            /// <summary>
            /// Throw charge time in seconds and the sprite frame time while charging.
            /// </summary>
            public readonly float               time                = 1f;
            public Sprite                       sprite              = new Sprite();
            public class Sprite
            {
                public readonly float               time                = 0.2f;
            }
        }

        public Action                       action              = new Action();
        public class Action
        {
            public Time                         time                = new Time();
            public class    Time
            {
                /// <summary>
                /// Two throw action times in seconds.
                /// </summary>
                public readonly float               _1                  = 0.1f;
                public readonly float               _2                  = 0.5f;
            }
        }
    
        public Speed                        speed               = new Speed();
        public class Speed
        {
            public X                            x                       = new X();
            public class X
            {
                /// <summary>
                /// Throw X speed values: a standard speed, an increase, and rates for the front and
                /// up offsets.
                /// </summary>
                public readonly float               standard                = 150f;
                public readonly float               increase                = 100f;
                public readonly float               front_Offset_Rate       = 1.2f;
                public readonly float               up_Offset_Rate          = 0.25f;
            }
            public Y                            y                       = new Y();
            public class Y
            {
                /// <summary>
                /// Throw Y speed values: a standard speed, an increase, and extra standard and
                /// increase offsets for the up throw.
                /// </summary>
                public readonly float               standard                = 20f;
                public readonly float               increase                = 20f;
                public readonly float               up_Standard_Offset      = 130f;
                public readonly float               up_Increase_Offset      = 40f;
            }
        }
    }
}
