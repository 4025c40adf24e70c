/*
 * Runs a guest character's airborne states: jumping with carry, throw, action, bubble, slash and
 * gun variants, flying, press-down, tumbling, umbrella floating and broom flying. Entry methods
 * switch state through state._Set and reset the timers and steps that the matching __Update
 * methods then advance. All of them share guest.phy.speed and guest.phy.speed.add, guest._sprite
 * step and timer, and the per-state records under guest.__state. Some updates move into the next
 * state themselves: Press_Down__Ready__Update calls Press_Down__Down, and the broom start update
 * calls Broom_Fly__Move__Standard.
 */
using UnityEngine;

public class Guest__State__Standard__Air : MyBehaviour {
    /// <summary>
    /// mag supplies the tuning constants, state ids, tiles, effects, camera and sound used
    /// throughout, while guest holds the physics speeds, sprite timers and per-state records that
    /// these methods read and write.
    /// </summary>
    public Manager mag;
    public Guest__Main guest;
    public Guest__State state;
    public Guest__Sprite sprite;
    public Guest__State__Common common;
    //--------
    public void Air__Transform__Gravity () {
        // Gravity acts only while vertical speed is above the character fall limit. For example,
        // speed.y 2 with a scaled gravity of 0.5 gives the candidate 1.5, which is handed with the
        // limit to Check_Target_Bigger rather than assigned directly.
        if (guest.phy.speed.y > mag.character.speed.y.fall_limit) {
            float speed_Y = guest.phy.speed.y - MyExtension.TiMe (mag.character.speed.y.gravity);
        //  Check__Target__Bigger
            Check_Target_Bigger (ref guest.phy.speed.y, speed_Y, mag.character.speed.y.fall_limit);
        }
    }
    /// <summary>
    /// The jump slash and jump gun updates call this too, so every jump variant moves the same way.
    /// </summary>
    public void Jump__Update () {
    //  Move Update
        guest.Speed_Add ();
    }
    //----
    public void Jump () {
        state._Set (mag.character.state._id.jump.standard);
    }
    public void Jump__Carry () {
        state._Set (mag.character.state._id.jump.carry);
        // Carried objects go to the carry position on the back depth layer of the guest's depth
        // set, whereas Jump__Throw_Charge uses the same position on the front layer.
        sprite.Objects_Position_Depth (mag.character.part.objects.position.carry, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs);
    }
    public void Jump__Throw_Charge () {
        state._Set (mag.character.state._id.jump.throw_Charge);
        sprite.Objects_Position_Depth (mag.character.part.objects.position.carry, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Fronts);
    }
    //-------
    public void Jump__Action () {
        // The state starts at step 0 with the shared action interval, and the action effect is
        // placed at the standard toggle position.
        state._Set (mag.character.state._id.jump.action, 0, time_Interval_Action);

        common.Action__Effect (mag.character.state.standard.action._action.position.toggle.standard);
    }
    //-------
    public void Jump__Blow_Bubble__Action () {
        // The handheld sprite is chosen from the current blow-bubble step, whereas
        // Jump__Blow_Bubble__End always passes 1.
        state._Set (mag.character.state._id.jump.blow_Bubble.action);
    //  Animation
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, guest.__state._blow_Bubble.step);
    }
    public void Jump__Blow_Bubble__Action__Update () {
    //  Speed Add
        guest.Speed_Add ();

        // The bubble effect uses the standing position offset even while airborne.
        common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.stand);
    }
    //---
    public void Jump__Blow_Bubble__End () {
        state._Set (mag.character.state._id.jump.blow_Bubble.end);
    //  Animation
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, 1);
    }
    public void Jump__Blow_Bubble__End__Update () {
        guest.Speed_Add ();
    }
    //-------
    public void Jump__Slash__Action () {
        //----
        state._Set (mag.character.state._id.jump.slash.action, 0, 0);
        // Resetting the step to start and clearing the slash timer makes the arm swing in the
        // update begin at the start of the curve, and the swing sound depends on the handheld
        // dressing id.
        Set (ref guest.__state.step, mag.character.state.standard.action._action.step.start);
        //----
        Zero (ref guest.__state._slash.timer);
        
        guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id[_Dressing._type.handheld]));
    }
    public void Jump__Slash__Action__Update () {
        Jump__Update ();

        if (guest.__state.step == mag.character.state.standard.action._action.step.start) {
            // The arm swing runs only while the step is still start. When Term_Timer_Step reports
            // the climb slash time reached, the arm root angle goes back to 0; otherwise it
            // follows the arm angle curve sampled at the timer. Once the step leaves start, the
            // arm is left alone.
            if (Term_Timer_Step (ref guest.__state.step, ref guest.__state._slash.timer, mag.character.state.standard.interact._climb.slash.time, true)) {
                sprite.Arm_Left_Root_Angle (0);
            }
            else {
                sprite.Arm_Left_Root_Angle (mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate (guest.__state._slash.timer));
            }
        }
    }
    public void Jump__Slash__End () {
        state._Set (mag.character.state._id.jump.slash.end, 0, 0);
    }
    //---------
    public void Jump__Gun_Shoot__Shoot () {
    //  State
        state._Set (mag.character.state._id.jump.gun_Shoot.shoot, 0, 0);
        common.Gun_Shoot__Shoot (0);
    }
    public void Jump__Gun_Shoot__Shoot__Update () {
    //  Jump Update
        Jump__Update ();

        // Because && short-circuits, the gun timer advances only while the gun step is start, and
        // the end image is set once, when that timer reports its interval.
        if (guest.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step (ref guest.__state._gun_Shoot.step, ref guest.__state._gun_Shoot.timer, time_Interval_Action, true)) {
            sprite.Image_Set (_Image.state.jump.gun_Shoot.end);
        }
    }
    //----
    public void Jump__Gun_Shoot__End () {
        state._Set (mag.character.state._id.jump.gun_Shoot.end);
    }
    //---- Fly -------
    private void Fly__Set (int State) {
        // Every fly state enters through here with the fly sprite step and the action interval, so
        // each variant also redraws the foot image and restarts the effect timer.
        state._Set (State, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
    
        // The foot image is refreshed at once rather than waiting for the first step change in
        // Fly__Update.
        Fly__Update__Foot_Sprite ();
    //  Effects
        mag.character.effect.State__New__and__Time (ref guest._effects, mag.character.state.standard.air._fly.effect.interval);
    }
    //-------
    public void Fly__Update () {
    //  Move Update
        guest.Speed_Add ();

    //  Swing Update
        if (Term_Timer_Step_Loop (ref guest._sprite.step, 1, guest._sprite.step_Max, ref guest._sprite.timer, guest._sprite.time, true)) {
            // Term_Timer_Step_Loop cycles guest._sprite.step between 1 and step_Max on
            // guest._sprite.time, and the foot image is redrawn only when it reports a change, not
            // on every call.
            Fly__Update__Foot_Sprite ();
        }
    //  Effects
        Fly__Update__Effect ();
    }
    //----------
    public void Fly__Update__Foot_Sprite () {
    //  Step
        int step = Last (guest._sprite.step);
    //  Sprite
        if (MyExtension.Inside_Equal (step, 0, Last (_Image.state.fly.standard.Length))) {
            // The step is checked against the bounds of the fly image array, so an out-of-range
            // step leaves the foot image unchanged instead of indexing past the array.
            sprite.Image_Foot (_Image.state.fly.standard[step], _Dressing._foot._color.type.motion);
        }
    }
    //------
    public void Fly__Update__Effect () {
    //  Liquid Effect
        int liquid_Id = 0;
        Vector2 position = guest.phy.position.world;

        // Because of &&, the effect timer is consulted only when a liquid tile is found at the
        // guest position, and then one ripple of that liquid is spawned there.
        if (mag.tile.Term__Tile__Liquid (ref liquid_Id, position) && mag.character.effect.Term__State__Timer (ref guest._effects, 0)) {
            mag.effect.Set__Type (mag.effect._id.liquid.ripple, position, liquid_Id, 0);
        }
    }
    //----
    public void Fly () {
        Fly__Set (mag.character.state._id.fly.standard);
    }
    //----
    public void Fly__Carry () {
        Fly__Set (mag.character.state._id.fly.carry);

    //  Sprite
        sprite.Objects_Position_Depth (mag.character.part.objects.position.carry, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs);
    }
    /// <summary>
    /// Unlike Jump__Throw_Charge, the objects use the throw_Charge_Standard position, still on the
    /// front layer.
    /// </summary>
    public void Fly__Throw_Charge () {
        Fly__Set (mag.character.state._id.fly.throw_Charge);

    //  Sprite
        sprite.Objects_Position_Depth (mag.character.part.objects.position.throw_Charge_Standard, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Fronts);
    }
    //-------
    public void Fly__Slash__Action () {
        // Fly__Set has already reset the fly sprite step, foot image and effect timer before the
        // slash step and timer are reset here.
        Fly__Set (mag.character.state._id.fly.slash.action);
        //-------
        Set (ref guest.__state.step, mag.character.state.standard.action._action.step.start);

        Zero (ref guest.__state._slash.timer);
        
        guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id[_Dressing._type.handheld]));
    }
    public void Fly__Slash__Action__Update () {
        // This matches the jump slash update, except that Fly__Update drives the motion, the foot
        // animation and the ripples.
        Fly__Update ();

        if (guest.__state.step == mag.character.state.standard.action._action.step.start) {
            if (Term_Timer_Step (ref guest.__state.step, ref guest.__state._slash.timer, mag.character.state.standard.interact._climb.slash.time, true)) {
                sprite.Arm_Left_Root_Angle (0);
            }
            else
                sprite.Arm_Left_Root_Angle (mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate (guest.__state._slash.timer));
        }
    }
    //----
    public void Fly__Slash__End () {
        Fly__Set (mag.character.state._id.fly.slash.end);
    }
    //-----------
    public void Fly__Gun_Shoot__Shoot () {
    //  State
        Fly__Set (mag.character.state._id.fly.gun_Shoot.shoot);

        common.Gun_Shoot__Shoot (0);
    }
    public void Fly__Gun_Shoot__Shoot__Update () {
    //  Fly Update
        Fly__Update ();

        // The same short-circuit rule as the jump gun update applies, using the fly end image.
        if (guest.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step (ref guest.__state._gun_Shoot.step, ref guest.__state._gun_Shoot.timer, MyBehaviour.time_Interval_Action, true)) {
            sprite.Image_Set (_Image.state.fly.gun_Shoot.end);
        }
    }
    //----
    public void Fly__Gun_Shoot__End () {
        Fly__Set (mag.character.state._id.fly.gun_Shoot.end);
    }
    //---- Press Down -------
    private void Press_Down__Transform_Run () {
        // The speed is added into speed.add before gravity changes speed.y, so this call's
        // displacement uses the speed from before gravity.
        guest.phy.speed.@add.y += MyExtension.TiMe (guest.phy.speed.y);

        Air__Transform__Gravity ();
    }
    //------
    public void Press_Down__Ready () {
        // The ready time goes in as the third argument, and the vertical speed is forced to the
        // ready value in place of whatever the guest had.
        state._Set (mag.character.state._id.press_Down.ready, 0, mag.character.state.standard.air._press_Down.ready.time);
        Set (ref guest.phy.speed.y, mag.character.state.standard.air._press_Down.ready.speed_Y);
    }
    public void Press_Down__Ready__Update () {
    //  Transform Run
        Press_Down__Transform_Run ();

        // When the sprite timer reaches its time, the guest switches to Press_Down__Down within
        // the same update.
        if (Term_Timer (ref guest._sprite.timer, guest._sprite.time, true)) {
            Press_Down__Down ();
        }
    }
    //----
    public void Press_Down__Down () {
        state._Set (mag.character.state._id.press_Down.down);

        // The effect timer is restarted with the down interval so the ripples in the down update
        // are paced from entry.
        mag.character.effect.State__New__and__Time (ref guest._effects, mag.character.state.standard.air._press_Down.down.effect.interval);
    }
    public void Press_Down__Down__Update () {
        // Same order as the normal air step, but with the press-down acceleration and limit in
        // place of character gravity and fall limit.
        guest.phy.speed.@add.y += MyExtension.TiMe (guest.phy.speed.y);
    //  Air Gravity
        if (guest.phy.speed.y > mag.character.state.standard.air._press_Down.down.speed.limit) {
            float speed_Y = guest.phy.speed.y - MyExtension.TiMe (mag.character.state.standard.air._press_Down.down.speed.accelerate);
            //  Check__Target__Bigger
            Check_Target_Bigger (ref guest.phy.speed.y, speed_Y, mag.character.state.standard.air._press_Down.down.speed.limit);
        }
    //  Effect
        Press_Down__Down__Update__Effect ();
    }
    //-----
    private void Press_Down__Down__Update__Effect () {
        // Ripples appear only once the fall speed is at or below the effect speed limit, and then
        // only in liquid and when the effect timer allows.
        if (guest.phy.speed.y <= mag.character.state.standard.air._press_Down.down.effect.speed_Limit) {
        //  Liquid Effect
            int liquid_Id = 0;
            Vector2 position = guest.phy.position.world;
        
            if (mag.tile.Term__Tile__Liquid (ref liquid_Id, position) && mag.character.effect.Term__State__Timer (ref guest._effects, 0)) {
                mag.effect.Set__Type (mag.effect._id.liquid.ripple, guest.phy.position.world + mag.character.state.standard.air._press_Down.down.effect.position_Offset, liquid_Id, 0);
                // The second ripple mirrors the first: its x offset is passed through
                // MyExtension.Opposite and its y offset is kept, so the ripples sit on both sides.
                mag.effect.Set__Type (mag.effect._id.liquid.ripple, guest.phy.position.world + new Vector2 (MyExtension.Opposite (mag.character.state.standard.air._press_Down.down.effect.position_Offset.x), mag.character.state.standard.air._press_Down.down.effect.position_Offset.y), liquid_Id, 0);
            }
        }
    }
    //--------
    public void Press_Down__Spring () {
        state._Set (mag.character.state._id.press_Down.spring);
        // Landing replaces the vertical speed with the spring value.
        Set (ref guest.phy.speed.y, mag.character.state.standard.air._press_Down.spring.speed_Y);
        //--------
        if (mag.camera.Term__Display (guest.phy.position.world, 0)) {
            // The camera shakes only when Term__Display accepts the guest position.
            mag.camera.Shake ();
        }
        //----
        mag.effect._Set (mag.effect._id.press_Down.hit, guest.phy.position.world, 0);
        // The two smoke puffs use the offset and its x-mirrored copy, and are given right and left
        // respectively.
        mag.effect._Set (mag.effect._id.press_Down.smoke, guest.phy.position.world + mag.character.state.standard.air._press_Down.spring.effect.position_Offset, right);
        mag.effect._Set (mag.effect._id.press_Down.smoke, guest.phy.position.world + new Vector2 (MyExtension.Opposite (mag.character.state.standard.air._press_Down.spring.effect.position_Offset.x), mag.character.state.standard.air._press_Down.spring.effect.position_Offset.y), left);
        mag.sound.Play (_Sound._id.se.heavy, guest.phy.position.world);
    }
    public void Press_Down__Spring__Update () {
        // After the spring, normal air gravity applies again.
        Press_Down__Transform_Run ();
    }
    //-----
    public void Press_Down__End () {
        // Set__Speed_Zero is used here in place of _Set, by the name of the call.
        state.Set__Speed_Zero (mag.character.state._id.press_Down.end);
    }
    //-------
    public void Tumble () {
        // Tumbling changes only the state; its update just applies the current speed.
        state._Set (mag.character.state._id.tumble);
    }
    public void Tumble__Update () {
        guest.Speed_Add ();
    }
    //-------
    public void Umberlla_Float () {
        state._Set (mag.character.state._id.umberlla_Float);

        // Clearing the timer makes the body and umbrella angle curves start from their beginning.
        Zero (ref guest.__state._umberlla_Float.timer);
    }
    //----
    public void Umberlla_Float__Update () {
        // Animation runs before movement; the two do not depend on each other's results.
        Umberlla_Float__Update__Animation ();
        Umberlla_Float__Update__Movement ();
    }
    //---
    private void Umberlla_Float__Update__Animation () {
    //  Anim Time
        Term_Timer (ref guest.__state._umberlla_Float.timer, mag.character.state.standard.air._umberlla_Float.anim.time, true);
    //  Body Angle
        AngleSet (guest.image.body_Middle_Root, mag.character.state.standard.air._umberlla_Float.anim.body.angle.Evaluate (guest.__state._umberlla_Float.timer));
    //  Umberlla Angle
        AngleSet (guest.image.handheld_Angle, mag.character.state.standard.air._umberlla_Float.anim.umberlla.angle.Evaluate (guest.__state._umberlla_Float.timer));
    }
    //---
    private void Umberlla_Float__Update__Movement () {
    //  move and gravity
        guest.phy.speed.@add.x += MyExtension.TiMe (guest.phy.speed.x * mag.character.state.standard.air._umberlla_Float.speed.x.ratio);
        // The horizontal add is scaled by the x ratio, while the vertical add uses the full speed.
        // Both use the speed from before the gravity step below.
        guest.phy.speed.@add.y += MyExtension.TiMe (guest.phy.speed.y);
    //  rise gravity
        if (guest.phy.speed.y > 0) {
            // While rising, the scaled gravity is added and Check_Target_Smaller gets a limit
            // derived through Opposite from the scaled fall limit. For example, a fall limit of 10
            // and a ratio of 0.5 give 5 before Opposite.
            float fall_Limit = MyExtension.Opposite (mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
            float gravity_Add = MyExtension.TiMe (mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
        //  Check
            if (guest.phy.speed.y < fall_Limit) {
                float speed_Y = guest.phy.speed.y + gravity_Add;
            //  Check__Target__Smaller
                Check_Target_Smaller (ref guest.phy.speed.y, speed_Y, fall_Limit);
            }
        }
    //  fall gravity
        else if (guest.phy.speed.y < 0) {
            // While falling, the scaled gravity is subtracted and compared with the scaled fall
            // limit itself. At exactly 0 speed neither branch runs, so no gravity is applied that
            // call.
            float fall_Limit = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
            
            if (guest.phy.speed.y > fall_Limit) {
                float speed_Y = guest.phy.speed.y - MyExtension.TiMe (mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
            //  Check__Target__Bigger
                Check_Target_Bigger (ref guest.phy.speed.y, speed_Y, fall_Limit);
            }
        }
    }
    //--------
    public void Broom_Fly__Update () {
    //  Start
        Broom_Fly__Start__Update ();

    //  Update
        Broom_Fly__Update__Angle ();
        // This runs after Broom_Fly__Start__Update, which may already have switched to the
        // standard move state, so angle, speed and effect work from the current state.
        Broom_Fly__Update__Speed_Add ();
    //  Effect
        Broom_Fly__Update__Effect ();
    }
    //---
    private void Broom_Fly__Update__Angle () {
    //  Move Term
        if (mag.character.state.term.standard.Broom_Fly__Float (guest.state) == false) {
            // The tilt is the maximum angle times speed.y over the turbo top speed. For example,
            // standard 4 × ratio 1.5 × turbo 2 = 12, and speed.y 6 gives half of angle.max. This
            // is skipped whenever the float check succeeds.
            float speed_Max = mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo;
            float angle_Ratio = guest.phy.speed.y / speed_Max;
        //  Angle
            AngleSet (guest.image.body_Middle_Root, mag.character.state.standard.air._broom_Fly.angle.max * angle_Ratio);
        }
    }
    private void Broom_Fly__Update__Speed_Add () {
        // Unlike the other states, speed.add is overwritten rather than accumulated, and an axis
        // with zero speed keeps its previous add value.
        if (guest.phy.speed.x != 0) {
            Set (ref guest.phy.speed.@add.x, MyExtension.TiMe (guest.phy.speed.x));
        }
        if (guest.phy.speed.y != 0) {
            Set (ref guest.phy.speed.@add.y, MyExtension.TiMe (guest.phy.speed.y));
        }
    }
    private void Broom_Fly__Update__Effect () {
        // Because of &&, the effect timer advances only while the move check holds, and the broom
        // effect fires each time it reports its interval.
        if (mag.character.state.term.standard.Broom_Fly__Move (guest.state) && Term_Timer (ref guest.__state._broom_Fly.effect.timer, mag.character.state.standard.air._broom_Fly.effect.interval, true)) {
            mag.character.state.standard.air.Broom_Fly_Effect (guest.image, guest.state, guest.dressing_Id[_Dressing._type.handheld]);
        }
    }
    //------
    public void Broom_Fly__Start () {
        // The start state runs for the handheld angle time, with the angle first set to its start
        // value and the effect timer cleared for the move phase.
        state._Set (mag.character.state._id.broom_Fly.start, 0, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.time);
        AngleSet (guest.image.handheld_Angle, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.start);
        Zero (ref guest.__state._broom_Fly.effect.timer);
    }
    //---
    private void Broom_Fly__Start__Update () {
    //  Move Term
        if (mag.character.state.term.standard.Broom_Fly__Start (guest.state)) {
        //  Time Term
            if (Term_Timer (ref guest._sprite.timer, guest._sprite.time, true)) {
                // When the start time runs out, the state moves to standard; until then the
                // handheld angle follows the start curve sampled at the sprite timer.
                Broom_Fly__Move__Standard ();
            }
        //  Anim
            else {  AngleSet (guest.image.handheld_Angle, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.anim.Evaluate (guest._sprite.timer));  }
        }
    }
    //------
    public void Broom_Fly__Move__Standard () {
        state._Set (mag.character.state._id.broom_Fly.move.standard);
    }
    public void Broom_Fly__Move__Side () {
        state._Set (mag.character.state._id.broom_Fly.move.side);
    }
    //------
    public void Broom_Fly__Float__Standard () {
        state._Set (mag.character.state._id.broom_Fly._float.standard);
    }
    public void Broom_Fly__Float__Side () {
        state._Set (mag.character.state._id.broom_Fly._float.side);
    }
}
