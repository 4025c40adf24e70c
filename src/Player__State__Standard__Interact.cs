/*
 * Runs the player's stair and climb states. Each entry method sets a state id, a sprite interval,
 * and resets speed or timers. Its matching __Update method runs while that state holds: it adds
 * input-driven speed, steps sprites, and plays footsteps or effects. An update ends its state by
 * calling the next entry method directly, such as slash end into Climb__Idle or bubble ready into
 * idle action. All state lives in ply fields (image, _sprite, _animation, __state timers,
 * input.move_Combo) and in tuning values under mag.character, so entry methods prepare the timers
 * and steps that the updates later read.
 */
using UnityEngine;

public class Player__State__Standard__Interact : MyBehaviour
{
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Sprite sprite;
    public Player__Input input;
    public Player__State__Common common;
    public Player__State__Standard__Action action;

    //----

    void Stair_ (int State, float Time_) { state.Set__Speed_Zero (State, mag.character.state.standard.interact._stair.step, Time_); state.standard.ground.dynamic.Footstep_Start (false); }
    /// <summary>
    /// Idle entries also arm or clear the move-combo timer for their stair direction.
    /// </summary>
    void Stair__Idle_ (int State, float Time_, ref float Move_Combo_Timer, bool Move_Combo) { Stair_ (State, Time_); Stair__Move_Combo (ref Move_Combo_Timer, Move_Combo); }
    /// <summary>
    /// With a combo the timer gets the full combo window; otherwise it is zeroed so no stale combo
    /// carries into this idle.
    /// </summary>
    void Stair__Move_Combo (ref float Timer, bool Move_Combo) { if (Move_Combo) { Set (ref Timer, ply.input.move_Combo.time); } else { Zero (ref Timer); } }

    /// <summary>
    /// Per-frame body of stair walk and run. Speed_Y_Offset is the vertical rate, Footstep_Time
    /// picks run or dash cadence, and Effect is passed true only by the run updates.
    /// </summary>
    void Stair__Update (float Speed_Y_Offset, float Footstep_Time, bool Effect = false) {
        Stair__Update__Physics (Speed_Y_Offset);

        // The up or down sprite set is chosen by the term check on the current state, not by the
        // sign of Speed_Y_Offset.
        if (mag.character.state.term.standard.Stair__Up__Move (ply.state)) { mag.character.state.standard.interact.Stair_Up_Sprite_Run (ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id); } else { mag.character.state.standard.interact.Stair_Down_Sprite_Run (ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id); }

        // Walk and run share the _run step and timer for footsteps; only the cadence passed in
        // differs.
        mag.character.state.standard.ground.Run__Sound__Footstep (ply.phy, ply.dressing_Id, ply.state, ref ply.__state._run.step, ref ply.__state._run.timer, Footstep_Time, false);

        // The move-fast trail uses the stair effect interval and the timer zeroed on run entry.
        if (Effect) { mag.character.state.common.Move_Fast_Effect_Run (ref ply.__state._move_Fast.timer, mag.character.state.common._move_Fast.effect.time.stair, ply.phy); }
    }

    /// <summary>
    /// Adds to speed.add rather than assigning, so it stacks with anything else added this frame.
    /// Horizontal gain needs input off middle, but the vertical gain is always added. Example: TiMe
    /// result 4, x_Rate 0.5, input 1 gives x +2; on walk up Speed_Y_Offset is x_Rate, so y also
    /// gains 2.
    /// </summary>
    public void Stair__Update__Physics (float Speed_Y_Offset) {
        if (mag.input.direction.horizontal != middle) { ply.phy.speed.add.x += (MyExtension.TiMe (mag.character.speed.x.standard) * mag.character.state.standard.interact._stair.speed.x_Rate * mag.input.direction.horizontal); }

        ply.phy.speed.add.y += (MyExtension.TiMe (mag.character.speed.x.standard) * Speed_Y_Offset);
    }

    /// <summary>
    /// Up idle uses the action interval and the up-stair combo timer, then sets up the idle
    /// animation, which writes the timer and both arm root angles back into ply._animation.
    /// </summary>
    public void Stair__Up__Idle (bool Move_Combo = false) {
		Stair__Idle_ (mag.character.state._id.stair.up.idle, time_Interval_Action, ref ply.input.move_Combo.stair.up.timer, Move_Combo);

         mag.character.state.standard.interact.Stair_Up_Idle_Animation_Setup (ply.image, ply.dressing_Id, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle);
    }

    /// <summary>
    /// Arm angles go in by value here; only the animation timer is advanced by the run call.
    /// </summary>
    public void Stair__Up__Idle__Update () { mag.character.state.standard.interact.Stair_Up_Idle_Animation_Run (ply.image, ply.dressing_Id, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle); }


    public void Stair__Up__Walk () { Stair_ (mag.character.state._id.stair.up.walk, time_Interval_Action); }

    /// <summary>
    /// Walking up passes x_Rate itself as the vertical rate, so vertical gain matches the
    /// horizontal rate.
    /// </summary>
    public void Stair__Up__Walk__Update () { Stair__Update (mag.character.state.standard.interact._stair.speed.x_Rate, mag.character.state.standard.ground._run.sound.footstep.time); }


    /// <summary>
    /// Run enters with the instant interval and zeroes the move-fast timer so the trail effect
    /// starts from its beginning.
    /// </summary>
    public void Stair__Up__Run () { Stair_ (mag.character.state._id.stair.up.run, time_Interval_Instant); Zero (ref ply.__state._move_Fast.timer); }

    public void Stair__Up__Run__Update () {
        // Run scales the stair rate by ratio; e.g. x_Rate 0.5 and ratio 2 give a vertical rate of
        // 1.
        float X_Rate = (mag.character.state.standard.interact._stair.speed.x_Rate * mag.character.state.standard.interact._stair.speed.ratio);
        Stair__Update (X_Rate, mag.character.state.standard.ground._dash.sound.footstep.time, true); 
    }

    /// <summary>
    /// Down idle mirrors up idle with the down-stair combo timer.
    /// </summary>
    public void Stair__Down__Idle (bool Move_Combo = false) {
		Stair__Idle_ (mag.character.state._id.stair.down.idle, time_Interval_Action, ref ply.input.move_Combo.stair.down.timer, Move_Combo);

         // The down sprite is refreshed at fixed step 3 before the animation setup reads the
         // image.
         mag.character.state.standard.interact.Stair_Down_Sprite_Refresh (ref ply.image, 3, ply.dressing_Id, ply._sprite.depth_Id);
         mag.character.state.standard.interact.Stair_Down_Idle_Animation_Setup (ply.image, ply.dressing_Id, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle);
    }

    public void Stair__Down__Idle__Update () { mag.character.state.standard.interact.Stair_Down_Idle_Animation_Run (ply.image, ply.dressing_Id, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle); }


    public void Stair__Down__Walk () { Stair_ (mag.character.state._id.stair.down.walk, time_Interval_Action); }

    /// <summary>
    /// Walking down passes MyExtension.Opposite of the rate that walking up passes directly, so the
    /// vertical addition runs the other way.
    /// </summary>
    public void Stair__Down__Walk__Update () { Stair__Update (MyExtension.Opposite (mag.character.state.standard.interact._stair.speed.x_Rate), mag.character.state.standard.ground._run.sound.footstep.time); }


    public void Stair__Down__Run () { Stair_ (mag.character.state._id.stair.down.run, time_Interval_Instant); Zero (ref ply.__state._move_Fast.timer); }

    public void Stair__Down__Run__Update () {
        // Opposite is applied after the ratio multiply, so down run uses the up run magnitude.
        float X_Rate = MyExtension.Opposite (mag.character.state.standard.interact._stair.speed.x_Rate * mag.character.state.standard.interact._stair.speed.ratio);
        Stair__Update (X_Rate, mag.character.state.standard.ground._dash.sound.footstep.time, true);
    }

    /// <summary>
    /// Common climb entry: zeroes speed and redraws the climb sprite at the current step.
    /// </summary>
    void Climb_ (){ ply.Speed_Zero (); Climb__Sprite__Refresh (); }

    void Climb__Sprite__Refresh () { mag.character.state.standard.interact.Climb__Sprite__Refresh (ref ply.image, ply._sprite.step, ply.dressing_Id, ply._sprite.depth_Id); }

    /// <summary>
    /// X is computed once and used for both axes, so vertical climbing speed equals horizontal.
    /// Diagonal input adds to both. Speed_Rate is 1 for standard moves and fast_Rate for fast
    /// moves.
    /// </summary>
    public void Climb__Move__Update__Movement (float Speed_Rate = 1.0f) {
        float X = (MyExtension.TiMe (mag.character.speed.x.standard) * mag.character.state.standard.interact._climb.speed.x_Rate * Speed_Rate);

        if (mag.input.direction.horizontal != middle) { ply.phy.speed.add.x += X * mag.input.direction.horizontal; }
        if (mag.input.direction.vertical != middle) { ply.phy.speed.add.y += X * mag.input.direction.vertical; }
    }

    public void Climb__Idle () {        
        // When arriving from a climb move or climb action, _Set is called with the id alone; from
        // anything else it also passes step 0 and the climb sprite interval.
        if ((mag.character.state.term.standard.Climb__Move (ply.prev.state) == true) || (ply.prev.state == mag.character.state._id.climb.action)) { 
            state._Set (mag.character.state._id.climb.idle); 
        } else { 
            state._Set (mag.character.state._id.climb.idle, 0, mag.character.state.standard.interact._climb.sprite.time);
        }

        Climb_ ();

        // The setup writes the idle animation choice, timer and arm angles that
        // Climb__Idle__Update reads back.
        mag.character.state.standard.interact.Climb_Idle_Animation_Setup (ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle);
     }

    public void Climb__Idle__Update () { mag.character.state.standard.interact.Climb_Idle_Animation_Run (ply.image, ply.dressing_Id, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle); }

    /// <summary>
    /// Loops the sprite step between 1 and 2 on the sprite timer, and redraws only when
    /// Term_Timer_Step_Loop returns true.
    /// </summary>
    void Climb__Move__Update__Sprite () { if (Term_Timer_Step_Loop (ref ply._sprite.step, 1, 2, ref ply._sprite.timer, ply._sprite.time, true)) { Climb__Sprite__Refresh (); } }

    public void Climb__Move__Standard () {
        // From a static climb state the id alone is set; otherwise step 0 and the climb sprite
        // interval are passed.
        if (mag.character.state.term.standard.Climb__Static (ply.prev.state) == true) { state._Set (mag.character.state._id.climb.move.standard); }
        else { state._Set (mag.character.state._id.climb.move.standard, 0, mag.character.state.standard.interact._climb.sprite.time); }

        // Arms the climb move-combo window on every standard move entry.
        Set (ref ply.input.move_Combo.climb.timer, ply.input.move_Combo.time);

        // Records the held direction with priority up, down, left, right; if none is held, up is
        // stored.
        if (mag.input._up.keep) { Set (ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.up); }
        else if (mag.input._down.keep) { Set (ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.down); }
        else if (mag.input._left.keep) { Set (ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.left); }
        else if (mag.input._right.keep) { Set (ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.right); }
        else { Set (ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.up); }

        Climb_ ();
    }

    public void Climb__Move__Standard__Update () {
        Climb__Move__Update__Movement ();
        Climb__Move__Update__Sprite ();
    }

    public void Climb__Move__Fast () {
        // Fast moves shorten or lengthen the frame interval by fast_Rate; e.g. interval 0.2 and
        // rate 0.5 give 0.1.
        state._Set (mag.character.state._id.climb.move.fast, 0, mag.character.state.standard.interact._climb.sprite.time * mag.character.state.standard.interact._climb.sprite.fast_Rate);

         Climb__Sprite__Refresh ();
        // Zeroed so the fast-move trail in the update starts fresh.
        Zero (ref ply.__state._move_Fast.timer);
     }

    public void Climb__Move__Fast__Update () {
        Climb__Move__Update__Movement (mag.character.state.standard.interact._climb.speed.fast_Rate);
        Climb__Move__Update__Sprite ();

        mag.character.state.common.Move_Fast_Effect_Run (ref ply.__state._move_Fast.timer, mag.character.state.common._move_Fast.effect.time.climb, ply.phy);
    }

    public void Climb__Action () {
        // Climb action stops movement, fires the hand interaction at the standard toggle position,
        // and notifies the tutorial.
        state.Set__Action__Direction__Speed_Zero (mag.character.state._id.climb.action);

        common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
        mag.tutorial.Input__Control__Action ();
    }

    /// <summary>
    /// Returning to Climb__Idle from here takes its no-interval branch because the previous state
    /// is climb action.
    /// </summary>
    public void Climb__Action__Update () { if (common.Term__Action__Hand__Update__End ()) { Climb__Idle (); } }

    /// <summary>
    /// Static bubble states set a zero sprite interval and show handheld sprite step 1.
    /// </summary>
    void Climb__Blow_Bubble__Static (int State) { state._Set (State, 0, 0.0f); mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1); }

    public void Climb__Blow_Bubble__Ready () { Climb__Blow_Bubble__Static (mag.character.state._id.climb.blow_Bubble.ready); mag.sound.Play (_Sound._id.se.inhale); }

    /// <summary>
    /// After the ready time on the sprite timer, moves on to the idle bubble action.
    /// </summary>
    public void Climb__Blow_Bubble__Ready__Update () { if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready, true) == true) { Climb__Blow_Bubble__Idle__Action (); } }

    public void Climb__Blow_Bubble__Idle__Action (bool Is_Continue = false) {
        state._Set (mag.character.state._id.climb.blow_Bubble.idle.action, 0, 0.0f);
        common.Blow_Bubble__Check_Is_Continue (Is_Continue);
        // Unlike the ready and end states, the handheld sprite uses the stored bubble step instead
        // of 1.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, ply.__state._blow_Bubble.step);
     }

    public void Climb__Blow_Bubble__Idle__Action__Update () {
        common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.standard);
        // The action phase is timed on _blow_Bubble.timer.state, not the sprite timer, and ends
        // into idle end.
        if (Term_Timer (ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true) == true) { Climb__Blow_Bubble__Idle__End (); }
    }

    public void Climb__Blow_Bubble__Idle__End () { Climb__Blow_Bubble__Static (mag.character.state._id.climb.blow_Bubble.idle.end); }

    /// <summary>
    /// Moving bubble states keep the climb sprite interval so the climb animation continues under
    /// the bubble sprite.
    /// </summary>
    void Climb__Blow_Bubble__Move_ (int State, int Handheld_Sprite_Step) { state._Set (State, 0, mag.character.state.standard.interact._climb.sprite.time); Climb__Blow_Bubble__Move__Refresh (); mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, Handheld_Sprite_Step); }

    /// <summary>
    /// Same 1–2 step loop as a plain climb move, but redraws with the bubble-move sprite.
    /// </summary>
    void Climb__Blow_Bubble__Move__Update () { Climb__Move__Update__Movement (); if (Term_Timer_Step_Loop (ref ply._sprite.step, 1, 2, ref ply._sprite.timer, ply._sprite.time, true)) { Climb__Blow_Bubble__Move__Refresh (); } }
    void Climb__Blow_Bubble__Move__Refresh () { mag.character.state.standard.interact.Climb_Blow_Bubble_Move_Refresh (ref ply.image, ply._sprite.step, ply.dressing_Id, ply._sprite.depth_Id); }


    //移動上吹付-開始

    public void Climb__Blow_Bubble__Move__Action () { Climb__Blow_Bubble__Move_ (mag.character.state._id.climb.blow_Bubble.move.action, ply.__state._blow_Bubble.step); }

    /// <summary>
    /// Moves, emits the bubble effect, and switches to move end once the action time runs out.
    /// </summary>
    public void Climb__Blow_Bubble__Move__Action__Update () {
        Climb__Blow_Bubble__Move__Update ();

        common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.standard);
        if (Term_Timer (ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true) == true) { Climb__Blow_Bubble__Move__End (); }
    }

    /// <summary>
    /// Move end shows handheld step 1 and keeps moving through its update.
    /// </summary>
    public void Climb__Blow_Bubble__Move__End () { Climb__Blow_Bubble__Move_ (mag.character.state._id.climb.blow_Bubble.move.end, 1); }

    public void Climb__Blow_Bubble__Move__End__Update () { Climb__Blow_Bubble__Move__Update (); }

	/// <summary>
	/// Starts a climb slash, faces the given direction and stops movement.
	/// </summary>
	public void Climb__Slash__Action (int Direction) { common.Slash__Action (mag.character.state._id.climb.slash.action, 0, 0.0f); ply.Direction (Direction); ply.Speed_Zero (); }

    public void Climb__Slash__Action__Update () {
        // During the start step the timer runs to the climb slash time. When the step completes,
        // the arm angle resets to 0.
        if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
            float Prev_Timer = ply.__state._slash.timer;

            if (Term_Timer_Step (ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.interact._climb.slash.time, true) == true) {
                sprite.Arm_Right_Root_Angle (0.0f);
            } else {
                // The hit fires once, on the frame the timer crosses the midpoint. With slash time
                // 0.4 the midpoint is 0.2, so a previous value of 0.18 and a current value of 0.21
                // trigger it, and later frames do not.
                float Time = MyExtension.Half (mag.character.state.standard.interact._climb.slash.time);

                if (Prev_Timer < Time && ply.__state._slash.timer >= Time) { action.handheld.Slash__Action__Interact (mag.character.state.standard.action._action.position.toggle.standard); }
        
                // Between frames the arm follows the curve evaluated at the current slash timer.
                sprite.Arm_Right_Root_Angle (mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate (ply.__state._slash.timer));
            }
        } else {
            // In the end step, once the end time elapses, a queued combo restarts the slash in the
            // direction common picks; otherwise the slash end state runs.
            if (ply.__state.step == mag.character.state.standard.action._action.step.end && Term_Timer (ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end, true) == true) { 
                if (ply.__state._slash.combo) { Climb__Slash__Action (common.Slash__End__Direction ()); } else { Climb__Slash__End (); }
            }
        }
    }

    public void Climb__Slash__End () { state._Set (mag.character.state._id.climb.slash.end, 0, 0.0f); }

    /// <summary>
    /// Returns to climb idle after the slash end time, through the common check that also looks at
    /// action input.
    /// </summary>
    public void Climb__Slash__End__Update () { if (common.Term__Timer__Input_Action_Keep_False (ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end)) { Climb__Idle (); } }

    /// <summary>
    /// Faces the given direction, stops movement and fires with a zero argument.
    /// </summary>
    public void Climb__Gun_Shoot__Shoot (int Direction) { state.Set__Direction__Speed_Zero (mag.character.state._id.climb.gun_Shoot.shoot, 0, 0.0f, Direction); common.Gun_Shoot__Shoot (0.0f); }

    public void Climb__Gun_Shoot__Shoot__Update () {
        // When the shoot finishes, a queued combo fires again in common's chosen direction;
        // otherwise the end state runs.
        if (common.Term__Gun_Shoot__Shoot__Update__End (_Image.state.climb.gun_Shoot.end)) {
            if (ply.__state._gun_Shoot.combo) { Climb__Gun_Shoot__Shoot (common.Gun_Shoot__End__Direction ()); } else { Climb__Gun_Shoot__End (); }
        }
    }

    void Climb__Gun_Shoot__End () { state._Set (mag.character.state._id.climb.gun_Shoot.end, 0, 0.0f); }

    /// <summary>
    /// Goes back to climb idle once common reports the end state finished.
    /// </summary>
    public void Climb__Gun_Shoot__End__Update () { if (common.Term__Gun_Shoot__End__Update__End ()) { Climb__Idle (); } }
}
