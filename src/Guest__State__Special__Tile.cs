/*
 * Runs the guest's behaviour while it is on special tiles: sleeping, sitting on a toilet, riding a
 * swing, hiding and riding the tourist train. Each public entry method switches the guest into a
 * state through the shared Guest__State component, and for timed states the matching __Update
 * method is expected to be called every frame afterwards. Progress within a state is kept in
 * guest.__state sub-records and in guest._sprite.timer/time, which the state setters fill in.
 * Sitting idles are handed to the sit_Side and sit_Front components. The swing also writes its
 * frame into the tile grid, so the tile and the guest animate together.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.Advertisements;
using Photon.Pun;
using Photon.Realtime;
using Rewired;

public class Guest__State__Special__Tile : MyBehaviour
{
    // Component.

    public Manager mag; public Guest__Main guest; public Guest__State state; public Guest__Sprite sprite; public Guest__State__Common common;
    public Guest__State__Standard standard;
    public Guest__State__Special__Tile__Sit_Side sit_Side;
    public Guest__State__Special__Tile__Sit_Front sit_Front;
    public Guest__State__Special__Tile__Kneel kneel;
    public Guest__State__Special__Tile__Instrument instrument;

    #region Sleep.

    // Side.

    public void Sleep__Side()
    {
        // Loads the side-sleep state with the time to wait before the sleep bubble starts;
        // Sleep__Side__Update compares guest._sprite.timer against this time.
        state.Set__Speed_Zero(mag.character.state._id.sleep.side.standard, 0, mag.character.state.special.tile._sleep.side._time.sleep_Bubble.to_Start);

        // The step must be set after the state setter, because Sleep__Side__Update uses it to
        // choose between waiting and running the bubble.
        Set(ref guest.__state._sleep.step, mag.character.state.special.tile._sleep.side._step.start);
    }

    /// <summary>
    /// Moves from the waiting phase to the bubble phase and sets up the sprite step count and the
    /// swell time that the bubble loop then runs on.
    /// </summary>
    void Sleep__Side__Sleep_Bubble()
    {
        Set(ref guest.__state._sleep.step, mag.character.state.special.tile._sleep.side._step.sleep_Bubble);

        sprite.Step_Set(mag.character.state.special.tile._sleep.side.sprite.step_Max, mag.character.state.special.tile._sleep.side._time.sleep_Bubble.swell);

        mag.character.state.special.tile.Sleep_Side_Bubble_Sprite(ref guest.image);
    }

    public void Sleep__Side__Update()
    {
        // In the start phase the guest only waits for the timer. Once Term_Timer returns true the
        // bubble phase begins, and every later frame goes to the else branch.
        if (guest.__state._sleep.step == mag.character.state.special.tile._sleep.side._step.start)
        {
            if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
            {
                Sleep__Side__Sleep_Bubble();
            }
        }

        else
        {
            // The tile helper gets the image, step, timer and time by reference, so the bubble
            // animation state lives on the guest and survives between frames.
            mag.character.state.special.tile.Sleep_Side_Bubble_Run(ref guest.image, ref guest._sprite.step, ref guest._sprite.timer, ref guest._sprite.time);
        }
    }

    public void Sleep__Side__Shy()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.side.shy);
    }

    // Action.

    public void Sleep__Side__Action()
    {
        state.Set__Action__Speed_Zero(mag.character.state._id.sleep.side.action);

        // Uses the sleep position toggle effect for the standard action, so side-sleep actions
        // show the same effect as the standard sleep toggle.
        common.Action__Effect(mag.character.state.standard.action._action.position.toggle.sleep);
    }

    // Front.

    public void Sleep__Front__Front()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.standard);
    }

    public void Sleep__Front__Front__Shy()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.shy);
    }

    public void Sleep__Front__Front__Action()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.action);
    }

    // Side.

    public void Sleep__Front__Side()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.front.side.standard);
    }

    public void Sleep__Front__Side__Shy()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.front.side.shy);
    }

    public void Sleep__Front__Side__Action()
    {
        // Unlike its front and side siblings, this action setter also passes through
        // Set__Direction, so the guest's facing is handled by the state component for this one
        // case.
        state.Set__Direction__Speed_Zero(mag.character.state._id.sleep.front.side.action);
    }

    // Roll.

    public void Sleep__Front__Roll()
    {
        state.Set__Speed_Zero(mag.character.state._id.sleep.front.roll);

        // The roll counts steps from one, so that Sleep__Front__Roll__Update sees a first
        // threshold above zero rather than advancing straight away.
        One(ref guest.__state._sleep.step);

        Zero(ref guest.__state._sleep.front.roll.timer);

        // Draws the first frame at once; otherwise the old image would stay until the first step
        // threshold passes.
        Sleep__Front__Roll__Sprite();

        guest.sound.Play(_Sound._id.se.jump);
    }

    /// <summary>
    /// Advances the roll by elapsed time instead of a per-step timer. The timer only grows, and
    /// each step fires once the timer passes step × (roll.time / roll.step_Max). With roll.time 1.0
    /// and step_Max 4, step 1 fires at 0.25 s, step 2 at 0.5 s, and so on. At most one step is
    /// taken per frame, so a long frame delays the later steps.
    /// </summary>
    public void Sleep__Front__Roll__Update()
    {
        guest.__state._sleep.front.roll.timer += Time.deltaTime;

        float _step_Time = guest.__state._sleep.step * (mag.character.state.special.tile._sleep.front.roll.time / mag.character.state.special.tile._sleep.front.roll.step_Max);

        if (guest.__state._sleep.front.roll.timer >= _step_Time)
        {
            // Step.
            guest.__state._sleep.step++;

            // Sprite.
            Sleep__Front__Roll__Sprite();
        }
    }

    void Sleep__Front__Roll__Sprite()
    {
        // The frame index is step modulo roll.step, so the roll images repeat. With roll.step 4,
        // steps 1–5 show frames 1, 2, 3, 0, 1.
        mag.character.state.special.tile.Sleep_Front_Roll_Sprite(ref guest.image, guest.__state._sleep.step % mag.character.state.special.tile._sleep.front.roll.step, guest.dressing_Id, guest.phy.direction, guest._sprite.depth_Id);
    }

    // Kiss.

    public void Sleep__Front__Kiss__Action()
    {
        common.Kiss__Action(mag.character.state._id.sleep.front.kiss.action, mag.character.state.special.tile._sleep.front.kiss.effect.position);
    }

    public void Sleep__Front__Kiss__End()
    {
        common.Kiss__End(mag.character.state._id.sleep.front.kiss.end);
    }

    public void Sleep__Front__Kiss__Combo()
    {
        // The combo goes through Kiss__End with the combo state id. No separate combo handler is
        // used.
        common.Kiss__End(mag.character.state._id.sleep.front.kiss.combo);
    }

    #endregion

    #region Defecate.

    /// <summary>
    /// Enters the shake phase of a defecate action. The shake sub-step and shake timer are reset
    /// here, so every shake starts from the same side and with a full interval.
    /// </summary>
    void Defecate__Action__Shake__Start()
    {
        Set(ref guest.__state._defecate.step, mag.character.state.special.tile._defecate._step.shake);

        One(ref guest.__state._defecate.shake.step);
        Zero(ref guest.__state._defecate.shake.timer);
    }

    /// <summary>
    /// The shake step loops between 0 and 1, and the pivot's X is set to the negated offset or to
    /// the offset. Calling this once per shake interval moves the image back and forth about its
    /// rest position.
    /// </summary>
    void Defecate__Action__Shake()
    {
        Add_Loop(ref guest.__state._defecate.shake.step, 0, 1, 1, 1);

        if (guest.__state._defecate.shake.step == 0)
        {
            PosSetX(guest.image_Pivot, mag.character.state.special.tile._defecate.shake.position_Offset.Opposite());
        }

        else
        {
            PosSetX(guest.image_Pivot, mag.character.state.special.tile._defecate.shake.position_Offset);
        }
    }

    // Tissue.

    public void Defecate__Tissue__Get(int State, int Hand)
    {
        #region State.

        {
            state.Set__Action(State);
        }

        #endregion

        guest.sound.Play(_Sound._id.se.tissue_Get);
    }

    public void Defecate__Tissue__Brush(int State)
    {
        // The brush interval is passed as the state's sprite time, so each brush stroke takes one
        // timer period.
        state._Set(State, 0, mag.character.state.special.tile._defecate.tissue._time.brush_Interval);

        // The action step is set to start, and the brush updates only run strokes while it stays
        // there.
        Set(ref guest.__state.step, mag.character.state.standard.action._action.step.start);
    }

    /// <summary>
    /// Counts strokes in guest._sprite.step. Even counts play the brush sound and show the down
    /// image, and odd counts show the up image, so one down/up cycle takes two strokes. With
    /// tissue.step 4, strokes 1 and 3 show up, 2 and 4 show down with sound, and at 4 the action
    /// step becomes end, which stops the brushing.
    /// </summary>
    void Defecate__Tissue__Brush__Update__Brush(bool Is_Hand = false)
    {
        guest._sprite.step++;

        int _process = guest._sprite.step % 2;

        // Start.
        if (_process == 0)
        {
            #region Sound.

            {
                guest.sound.Play(_Sound._id.se.tissue_Brush);
            }

            #endregion

            #region Image.

            {
                // Only the side and front brush states have images here; in any other state the
                // image is left as it was.
                if (guest.state == mag.character.state._id.defecate.side.tissue.brush)
                {
                    sprite.Image_Set(_Image.state.defecate.side.tissue.down);
                }

                else if (guest.state == mag.character.state._id.defecate.front.tissue.brush)
                {
                    sprite.Image_Set(_Image.state.defecate.front.tissue.down);
                }
            }

            #endregion
        }

        // End.
        else
        {
            #region Image.

            {
                if (guest.state == mag.character.state._id.defecate.side.tissue.brush)
                {
                    sprite.Image_Set(_Image.state.defecate.side.tissue.up);
                }

                else if (guest.state == mag.character.state._id.defecate.front.tissue.brush)
                {
                    sprite.Image_Set(_Image.state.defecate.front.tissue.up);
                }
            }

            #endregion
        }

        // Greater-or-equal is used, so a step that is already past the limit also ends the
        // brushing.
        if (guest._sprite.step >= mag.character.state.special.tile._defecate.tissue.step)
        {
            Set(ref guest.__state.step, mag.character.state.standard.action._action.step.end);
        }
    }

    void Defecate__Tissue__Control(int State, bool Is_Sound = true)
    {
        // Unlike the brush and get setters, no time or step is given here, so up and down are
        // plain state changes with an optional sound.
        state._Set(State);

        #region Sound.

        if (Is_Sound)
        {
            guest.sound.Play(_Sound._id.se.tissue_Brush);
        }

        #endregion
    }

    void Defecate__Tissue__Drop(int State)
    {
        state._Set(State);

        #region Sound.

        {
            guest.sound.Play(_Sound._id.se.tissue_Brush);
        }

        #endregion
    }

    // Side.

    public void Defecate__Side()
    {
        state.Set__Speed_Zero(mag.character.state._id.defecate.side.sit);

        sit_Side.Idle__Animation_Setup();
    }

    public void Defecate__Side__Update()
    {
        sit_Side.Idle__Update();
    }

    public void Defecate__Side__Shy()
    {
        state.Set__Speed_Zero(mag.character.state._id.defecate.side.shy);

        sit_Side.Idle__Animation_Setup();
    }

    public void Defecate__Side__Piss()
    {
        state.Set__Speed_Zero(mag.character.state._id.defecate.side.piss);
    }

    // Action.

    public void Defecate__Side__Action()
    {
        // The charge time goes into the sprite timer; Defecate__Side__Action__Update waits on it
        // before the shaking starts.
        state.Set__Speed_Zero(mag.character.state._id.defecate.side.action, 0, mag.character.state.special.tile._defecate._time.charge);

        Set(ref guest.__state._defecate.step, mag.character.state.special.tile._defecate._step.charge);
    }

    public void Defecate__Side__Action__Update()
    {
        // A two-phase update. The charge waits on the sprite timer, then the shake is started and
        // applied at once so the first jitter shows on the same frame. After that, each shake
        // interval on the separate shake timer moves the pivot again. Any other step value does
        // nothing.
        if (guest.__state._defecate.step == mag.character.state.special.tile._defecate._step.charge)
        {
            if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
            {
                Defecate__Action__Shake__Start();

                Defecate__Action__Shake();
            }
        }

        else if (guest.__state._defecate.step == mag.character.state.special.tile._defecate._step.shake)
        {
            if (Term_Timer(ref guest.__state._defecate.shake.timer, mag.character.state.special.tile._defecate.shake.time))
            {
                Defecate__Action__Shake();
            }
        }
    }

    // End.

    public void Defecate__Side__End()
    {
        // The defecate time is loaded into the sprite timer, and Defecate__Side__End__Update uses
        // it both as the length and as the input of the bounce curve.
        state.Set__Speed_Zero(mag.character.state._id.defecate.side.end, 0, mag.character.state.special.tile._defecate._time.defecate);

        // Sound.
        guest.sound.Play(_Sound._id.se.defecate);
    }

    public void Defecate__Side__End__Update()
    {
        // While the timer runs, the pivot's Y follows the defecate animation curve at the elapsed
        // sprite timer. When the timer ends, the guest goes back to the side sit idle, which also
        // sets up the idle animation again.
        if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
        {
            Defecate__Side();
        }

        else
        {
            PosSetY(guest.image_Pivot, mag.character.state.special.tile._defecate.animation.Evaluate(guest._sprite.timer));
        }
    }

    // Tissue.

    public void Defecate__Side__Tissue__Get()
    {
        Defecate__Tissue__Get(mag.character.state._id.defecate.side.tissue.get, right);
    }

    public void Defecate__Side__Tissue__Brush()
    {
        Defecate__Tissue__Brush(mag.character.state._id.defecate.side.tissue.brush);
    }

    /// <summary>
    /// Strokes happen only while the action step is start. Once
    /// Defecate__Tissue__Brush__Update__Brush sets it to end, this update does nothing more.
    /// </summary>
    public void Defecate__Side__Tissue__Brush__Update()
    {
        if (guest.__state.step == mag.character.state.standard.action._action.step.start)
        {
            if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
            {
                Defecate__Tissue__Brush__Update__Brush();
            }
        }
    }

    public void Defecate__Side__Tissue__Up()
    {
        Defecate__Tissue__Control(mag.character.state._id.defecate.side.tissue.up);
    }

    public void Defecate__Side__Tissue__Down()
    {
        Defecate__Tissue__Control(mag.character.state._id.defecate.side.tissue.down);
    }

    public void Defecate__Side__Tissue__Drop()
    {
        Defecate__Tissue__Drop(mag.character.state._id.defecate.side.tissue.drop);
    }

    // Front.

    public void Defecate__Front()
    {
        // Mirrors Defecate__Side but uses the front sit state and the front sit component for the
        // idle animation.
        state.Set__Speed_Zero(mag.character.state._id.defecate.front.sit);

        sit_Front.Idle__Animation_Setup();
    }

    public void Defecate__Front__Update()
    {
        sit_Front.Idle__Update();
    }

    public void Defecate__Front__Shy()
    {
        state.Set__Speed_Zero(mag.character.state._id.defecate.front.shy);

        sit_Front.Idle__Animation_Setup();
    }

    public void Defecate__Front__Piss()
    {
        state.Set__Speed_Zero(mag.character.state._id.defecate.front.piss);
    }

    // Action.

    public void Defecate__Front__Action()
    {
        // Uses the same charge time and step constants as the side action, so both facings shake
        // with the same timing.
        state.Set__Speed_Zero(mag.character.state._id.defecate.front.action, 0, mag.character.state.special.tile._defecate._time.charge);

        Set(ref guest.__state._defecate.step, mag.character.state.special.tile._defecate._step.charge);
    }

    public void Defecate__Front__Action__Update()
    {
        // Same charge-then-shake sequence as Defecate__Side__Action__Update, working on the same
        // shared shake fields.
        if (guest.__state._defecate.step == mag.character.state.special.tile._defecate._step.charge)
        {
            if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
            {
                Defecate__Action__Shake__Start();

                Defecate__Action__Shake();
            }
        }

        else if (guest.__state._defecate.step == mag.character.state.special.tile._defecate._step.shake)
        {
            if (Term_Timer(ref guest.__state._defecate.shake.timer, mag.character.state.special.tile._defecate.shake.time))
            {
                Defecate__Action__Shake();
            }
        }
    }

    // End.

    public void Defecate__Front__End()
    {
        state.Set__Speed_Zero(mag.character.state._id.defecate.front.end, 0, mag.character.state.special.tile._defecate._time.defecate);

        // Sound.
        guest.sound.Play(_Sound._id.se.defecate);
    }

    public void Defecate__Front__End__Update()
    {
        // When the timer ends, the guest returns to the front sit idle; until then the pivot's Y
        // follows the shared defecate curve.
        if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
        {
            Defecate__Front();
        }

        else
        {
            PosSetY(guest.image_Pivot, mag.character.state.special.tile._defecate.animation.Evaluate(guest._sprite.timer));
        }
    }

    // Tissue.

    public void Defecate__Front__Tissue__Get()
    {
        // The front facing passes left as the hand and the side facing passes right.
        Defecate__Tissue__Get(mag.character.state._id.defecate.front.tissue.get, left);
    }

    public void Defecate__Front__Tissue__Brush()
    {
        Defecate__Tissue__Brush(mag.character.state._id.defecate.front.tissue.brush);
    }

    public void Defecate__Front__Tissue__Brush__Update()
    {
        if (guest.__state.step == mag.character.state.standard.action._action.step.start)
        {
            if (Term_Timer(ref guest._sprite.timer, guest._sprite.time))
            {
                // Passes true for Is_Hand, where the side update uses the default.
                Defecate__Tissue__Brush__Update__Brush(true);
            }
        }
    }

    public void Defecate__Front__Tissue__Up()
    {
        Defecate__Tissue__Control(mag.character.state._id.defecate.front.tissue.up);
    }

    public void Defecate__Front__Tissue__Down()
    {
        Defecate__Tissue__Control(mag.character.state._id.defecate.front.tissue.down);
    }

    public void Defecate__Front__Tissue__Drop()
    {
        Defecate__Tissue__Drop(mag.character.state._id.defecate.front.tissue.drop);
    }

    #endregion

    #region Swing.

    // Swing.

    public void Swing()
    {
        // Before the swing animation starts, the swing tile one world unit above the guest is
        // cleared at the orange_B swing's depth, so the guest's sprite takes over drawing the
        // swing.
        state.Set__Direction__Speed_Zero(mag.character.state._id.swing);

        Vector2 _Position = new Vector2(guest.phy.position.world.x, guest.phy.position.world.y + 1);
        Vector2 _tile_Position = mag.converter.Position__World__To__Tile_World(_Position);
        int _depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
        mag.tile_Sprite.state.Tile_Clear(mag.tile.tiles, ((int)_tile_Position.x), ((int)_tile_Position.y), _depth);

        Swing__Reset();
    }

    /// <summary>
    /// Zeroes position and speed and lets Swing__Refresh work out the step. The sprite is then
    /// redrawn unconditionally, because Swing__Refresh redraws only when the step changes.
    /// </summary>
    void Swing__Reset()
    {
        Zero(ref guest.__state._swing.position);
        Zero(ref guest.__state._swing.speed);

        Swing__Refresh();

        mag.character.state.special.tile.Swing_Refresh(ref guest.image, guest.dressing_Id, guest.__state._swing.step, guest._sprite.depth_Id, guest.phy.direction);
    }

    void Swing__Refresh()
    {
        // The swing step is one plus the whole part of the position, capped at step_Max. A
        // position of 2.7 gives step 3.
        int _step = 1 + ((int)(guest.__state._swing.position));

        if (_step > mag.character.state.special.tile._swing.step_Max)
        {
            Set(ref _step, mag.character.state.special.tile._swing.step_Max);
        }

        // Work happens only on a step change. The guest sprite is redrawn, the tile under the
        // guest is given step − 1 at the swing depth, the graphics are refreshed at once, and the
        // swing sound plays when the tile step is 6 or 16.
        if (guest.__state._swing.step != _step)
        {
            Set(ref guest.__state._swing.step, _step);

            mag.character.state.special.tile.Swing_Refresh(ref guest.image, guest.dressing_Id, guest.__state._swing.step, guest._sprite.depth_Id, guest.phy.direction);

            Vector2 _Position = guest.phy.position.world;
            Vector2 _tile_Position = mag.converter.Position__World__To__Tile_World(_Position);
            int _depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
            Set(ref mag.tile.tiles[((int)_tile_Position.x), (int)(_tile_Position.y), _depth].state.step, _step - 1);

            mag.graphic.Refresh_Now();

            int _tile_sound_step = mag.tile.tiles[((int)_tile_Position.x), (int)(_tile_Position.y), _depth].state.step;
            if (_tile_sound_step == 6 || _tile_sound_step == 16)
            {
                mag.sound.Play(_Sound._id.se.swing);
            }
        }
    }

    public void Swing__Update()
    {
        // Position grows by speed.TiMe(). Once it passes step_Max, step_Max is taken off, so the
        // motion loops. With step_Max 20, a position of 20.4 becomes 0.4, which is step 1.
        guest.__state._swing.position += guest.__state._swing.speed.TiMe();

        if (guest.__state._swing.position > mag.character.state.special.tile._swing.step_Max)
        {
            guest.__state._swing.position -= mag.character.state.special.tile._swing.step_Max;
        }

        Swing__Refresh();

        // Deceleration applies only at or above the minimum speed. Holding the action input keeps
        // the target at the middle speed and halves the deceleration, so holding keeps the swing
        // going. Letting go lets the speed fall to the minimum.
        if (guest.__state._swing.speed >= mag.character.state.special.tile._swing.speed.min)
        {
            float _Target = 0;

            if (mag.input.action.keep)
            {
                Set(ref _Target, mag.character.state.special.tile._swing.speed.middle);
            }

            else
            {
                Set(ref _Target, mag.character.state.special.tile._swing.speed.min);
            }

            if (guest.__state._swing.speed > _Target)
            {
                float _Decelerate = mag.character.state.special.tile._swing.speed.decelerate;

                if (mag.input.action.keep)
                {
                    Set(ref _Decelerate, _Decelerate.Half());
                }

                float _Speed = guest.__state._swing.speed - _Decelerate.TiMe();

                // Check_Target_Bigger gets the decelerated speed and the target, so the speed is
                // not meant to drop below the target.
                Check_Target_Bigger(ref guest.__state._swing.speed, _Speed, _Target);
            }
        }

        // The result is not used here; when the stop check passes it has already reset the swing.
        Term__Swing__Stop();
    }

    /// <summary>
    /// The swing stops only when the speed equals the minimum exactly and the step is 1 or 10. It
    /// then resets and returns true, and in every other case it returns false.
    /// </summary>
    bool Term__Swing__Stop()
    {
        if (guest.__state._swing.speed == mag.character.state.special.tile._swing.speed.min)
        {
            if (guest.__state._swing.step == 1 || guest.__state._swing.step == 10)
            {
                Swing__Reset();

                return true;
            }
        }

        return false;
    }

    #endregion

    #region Hide.

    // Climb.

    public void Hide__Climb()
    {
        state.Set__Speed_Zero(mag.character.state._id.hide.climb);
    }

    // Ready.

    public void Hide__Ready()
    {
        state._Set(mag.character.state._id.hide.ready);
    }

    // Hidden.

    public void Hide__Hidden()
    {
        state._Set(mag.character.state._id.hide.hidden);
    }

    // Move.

    public void Hide__Move()
    {
        state._Set(mag.character.state._id.hide.move);
    }

    #endregion

    // Toursit Train.

    public void Tourist_Train()
    {
        state.Set__Speed_Zero(mag.character.state._id.tourist_Train.standard);
    }

    // Action.

    public void Tourist_Train__Action()
    {
        // The action uses the shared action interval as its sprite time, and common.Action__Update
        // moves the sprite step on against it.
        state.Set__Speed_Zero(mag.character.state._id.tourist_Train.action, 0, time_Interval_Action);

        guest.sound.Play(_Sound._id.se.tourist_Train);
    }

    public void Tourist_Train__Action__Update()
    {
        // Common.
        common.Action__Update();

        // After the common action update, the state returns to standard train riding once the
        // sprite step passes the action's end step.
        if (guest._sprite.step > mag.character.state.standard.action._action.step.end)
        {
            Tourist_Train();
        }
    }
}
