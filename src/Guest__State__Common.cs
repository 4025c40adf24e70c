/*
 * Runs a guest character's shared animation and interaction behaviours: blinking, shy poses,
 * action frames, eating, kissing, clapping, bubble blowing, whistling, shooting and similar. Most
 * methods read or write the guest's step and timer fields and hand the work to the Manager's
 * character-state helpers, effect system, physics offsets, camera and the guest's sound. A start
 * method (…__Action, …__Ready) usually sets the state through Guest__State and resets counters. A
 * matching …__Update method, polled later, moves the step timer on and swaps the sprite image, and
 * an …__End method sets the following state. Effects and sounds are placed at positions offset
 * from the guest's physics body.
 */
using UnityEngine;

public class Guest__State__Common : MyBehaviour
{
    /// <summary>
    /// Supplies the state ids, term predicates, physics offsets, camera checks and effect spawning
    /// used throughout; the other fields are the guest's own components that these methods drive.
    /// </summary>
    public Manager mag;
    public Guest__Main guest;
    public Guest__State state;
    public Guest__Sprite sprite;
    public Guest__State__Standard standard;
    public Guest__State__Special special;

    /// <summary>
    /// The guest's blink step and timer go by ref, so the shared helper writes its reset straight
    /// back into the guest's sprite blink fields.
    /// </summary>
    public void Blink__Reset()
    {
        mag.character.state.common.Blink_Reset(ref guest._sprite.blink.step, ref guest._sprite.blink.timer);
    }
    /// <summary>
    /// The head image goes by ref so the shared routine can swap it. Eye state, face direction and
    /// dressing ids are read-only inputs that pick the frame.
    /// </summary>
    public void Blink__Update()
    {
        mag.character.state.common.Blink_Run(
            ref guest.image.head,
            ref guest._sprite.blink.step, ref guest._sprite.blink.timer, guest._sprite.face.state.eyes, guest._sprite.face.direction,
            guest.dressing_Id
            );
    }

    /// <summary>
    /// Picks the shy variant of the current pose. Standard states are tested before special ones,
    /// and within each group the first matching predicate wins. Idle__Static and Slap_Bear share
    /// the same shy pose. If no predicate matches, the method does nothing.
    /// </summary>
    public void Shy()
    {
        if (mag.character.state.term.Standard(guest.state))
        {
            if (mag.character.state.term.standard.Idle__Static(guest.state) || mag.character.state.term.standard.Slap_Bear(guest.state))
            {
                standard.ground._static.Idle_Shy();
            }
            else if (mag.character.state.term.standard.Idle__Carry(guest.state))
            {
                standard.ground._static.Idle_Carry_Shy();
            }
            else if (mag.character.state.term.standard.Squat__Static(guest.state))
            {
                standard.ground._static.squat.Idle__Shy();
            }
            else if (mag.character.state.term.standard.Look_Up__Static(guest.state))
            {
                standard.ground._static.Look_Up_Shy();
            }
            else if (mag.character.state.term.standard.Look_Up__Carry(guest.state))
            {
                standard.ground._static.Look_Up_Carry_Shy();
            }
            else if (mag.character.state.term.standard.action.Umberlla__Together__Standard(guest.state))
            {
                standard.action.handheld.Umberlla__Together__Standard__Shy();
            }
            else if (mag.character.state.term.standard.action.Umberlla__Together__Down(guest.state))
            {
                standard.action.handheld.Umberlla__Together__Down__Shy();
            }
        }
        else if (mag.character.state.term.Special(guest.state))
        {
            if (mag.character.state.term.special.sit_Side.Idle__Static(guest.state))
            {
                special.tile.sit_Side.Idle__Shy();
            }
            else if (mag.character.state.term.special.sit_Front.Idle__Static(guest.state))
            {
                special.tile.sit_Front.Idle__Shy();
            }
            else if (mag.character.state.term.special.kneel.Idle__Common(guest.state))
            {
                special.tile.kneel.Idle__Shy();
            }
            else if (mag.character.state.term.special.Sleep__Side__Static(guest.state))
            {
                special.tile.Sleep__Side__Shy();
            }
            else if (mag.character.state.term.special.Sleep__Front__Front__Static(guest.state))
            {
                special.tile.Sleep__Front__Front__Shy();
            }
            else if (mag.character.state.term.special.Sleep__Front__Side__Static(guest.state))
            {
                special.tile.Sleep__Front__Side__Shy();
            }
            else if (mag.character.state.term.special.Defecate__Side__Static(guest.state))
            {
                special.tile.Defecate__Side__Shy();
            }
           
            else if (mag.character.state.term.special.Defecate__Front__Static(guest.state))
            {
                special.tile.Defecate__Front__Shy();
            }
        }
    }

    public void Action__Update()
    {
        // Acts only while the sprite step equals the action start value. When Term_Timer_Step
        // returns true, the state's action frame is shown. For example, a guest in the squat
        // action state gets _Image.state.squat.action[1]. Step and timer go by ref, so the
        // helper's changes persist between calls. A state not listed below leaves the image
        // unchanged.
        if (guest._sprite.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step(ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true))
        {
            // Index 1 is used for every listed state. The standard action instead asks the
            // character image helper for frame 1 of the body dressing.
            int _Standard_Image_Number = 1;
            if (guest.state == mag.character.state._id.squat.action)
            {
                sprite.Image_Set(_Image.state.squat.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.climb.action)
            {
                sprite.Image_Set(_Image.state.climb.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.jump.action)
            {
                sprite.Image_Set(_Image.state.jump.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.action.standard)
            {
                sprite.Image_Set(mag.character.image.step.Action(guest.dressing_Id[_Dressing._type.body], _Standard_Image_Number));
            }
            else if (guest.state == mag.character.state._id.action.up)
            {
                sprite.Image_Set(_Image.state.action.up[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.hand_In_Hand.front._front.jump.action)
            {
                sprite.Image_Set(_Image.state.hand_In_Hand.front.jump.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.hand_In_Hand.front._front.action.standard)
            {
                sprite.Image_Set(_Image.state.hand_In_Hand.front.action.standard[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.hand_In_Hand.front._front.action.up)
            {
                sprite.Image_Set(_Image.state.hand_In_Hand.front.action.up[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.sit.side.action)
            {
                sprite.Image_Set(_Image.state.sit.side.standard.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.sit.front.action)
            {
                sprite.Image_Set(_Image.state.sit.front.standard.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.kneel.action)
            {
                sprite.Image_Set(_Image.state.kneel.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.sleep.side.action)
            {
                sprite.Image_Set(_Image.state.sleep.side.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.defecate.side.tissue.get)
            {
                sprite.Image_Set(_Image.state.sit.side.standard.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.defecate.front.tissue.get)
            {
                sprite.Image_Set(_Image.state.sit.front.standard.action[_Standard_Image_Number]);
            }
            else if (guest.state == mag.character.state._id.tourist_Train.action)
            {
                sprite.Image_Set(_Image.state.tourist_Train.action[_Standard_Image_Number]);
            }
        }
    }

    /// <summary>
    /// Applies the action to tiles first, then spawns its effect, both at the same guest-relative
    /// position.
    /// </summary>
    public void Action__Interact(Vector2 Position)
    {
        Action__Tile(Position);
        Action__Effect(Position);
    }
    void Action__Tile(Vector2 Position)
    {
        mag.character.Action__Tile(guest.phy, Position, false);
    }
    void Action__Objects(Vector2 Position)
    {
        mag.character.Action__Objects(guest.phy, Position, false);
    }
    public void Action__Effect(Vector2 Position)
    {
        mag.character.Action__Effect(guest.phy, Position);
    }

    /// <summary>
    /// Enters the given state with zero speed, sprite step 0 and the eat action time. The effect
    /// and eat sound fire only when the camera reports the offset position as displayed, so
    /// off-screen eating makes no sound.
    /// </summary>
    public void Eat__Tile__Action(int State, Vector2 Position)
    {
        state.Set__Speed_Zero(State, 0, mag.character.state.standard.action._eat._time.action);

        Vector2 _Position = mag.physics.Position_Offset(guest.phy, Position, 1, 1);
        if (mag.camera.Term__Display(_Position, display_Offset_Standard))
        {
            mag.effect._Set(mag.effect._id.eat, _Position, guest.phy.direction);
            guest.sound.Play(_Sound._id.se.eat);
        }
    }
    /// <summary>
    /// Returns true only on the call where step 1 finishes its timer, after switching to eat frame
    /// 1. It returns false while waiting and on every later call, because the step no longer equals
    /// 1 once advanced.
    /// </summary>
    public bool Term__Eat__Tile__Action__Update()
    {
        if (guest._sprite.step == 1 && Term_Timer_Step(ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true))
        {
            sprite.Image_Set(_Image.state.eat.action[1]);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same flow as eating, but it uses the kiss time, resets sprite depth to 0, and shows a heart
    /// effect with the kiss sound.
    /// </summary>
    public void Kiss__Action(int State, Vector2 Position)
    {
        state.Set__Speed_Zero(State, 0, mag.character.state.standard.action._kiss._time.action);
        sprite.Depth_Set(0);

        Vector2 _Position = mag.physics.Position_Offset(guest.phy, Position, 1, 1);
        if (mag.camera.Term__Display(_Position, display_Offset_Standard))
        {
            mag.effect._Set(mag.effect._id.heart, _Position, guest.phy.direction);
            guest.sound.Play(_Sound._id.se.kiss);
        }
    }
    /// <summary>
    /// Sets the state using Guest__State's default step and time arguments and resets depth to 0.
    /// </summary>
    public void Kiss__End(int State)
    {
        state._Set(State);
        sprite.Depth_Set(0);
    }

    /// <summary>
    /// Unlike Kiss__Action, the heart goes through Set__Parent with the guest's name, and sprite
    /// depth is left unchanged.
    /// </summary>
    public void Air_Kiss__Action(int State, Vector2 Position)
    {
        state.Set__Speed_Zero(State, 0, mag.character.state.standard.action._kiss._time.action);

        Vector2 _Position = mag.physics.Position_Offset(guest.phy, Position, 1, 1);
        if (mag.camera.Term__Display(_Position, display_Offset_Standard))
        {
            mag.effect.Set__Parent(mag.effect._id.air_Kiss.heart, _Position, guest.name, guest.phy.direction);
            guest.sound.Play(_Sound._id.se.kiss);
        }
    }

    /// <summary>
    /// Clapping starts with the _1 frame time. Term__Clapping__Action__Update switches between _1
    /// and _2 as the steps advance.
    /// </summary>
    public void Clapping__Action(int State)
    {
        state._Set(State, 0, mag.character.state.standard.action._clapping._time.action._1);
    }
    /// <summary>
    /// Step and time are re-read after Term_Timer_Step, which takes them by ref. Trace: step 1→2
    /// sets time _2 and returns true; 2→3 returns true; 3→4 sets time back to _1 and returns true;
    /// 4→5 spawns the clapping effect, plays a random clap sound and returns false. After that the
    /// step&lt;5 guard keeps returning false.
    /// </summary>
    public bool Term__Clapping__Action__Update(Vector2 Effect_Position)
    {
        if (guest._sprite.step < 5 && Term_Timer_Step(ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true))
        {
            if (guest._sprite.step >= 5)
            {
                Vector2 _Position = mag.physics.Position_Offset(guest.phy, Effect_Position, 1, 1);
                // The effect direction is always 0 here, whatever way the guest faces.
                mag.effect._Set(mag.effect._id.clapping, _Position, 0);
                // Random.Range with int arguments excludes the upper bound, so the index stays
                // within the clappings array.
                guest.sound.Play(_Sound._id.se.clappings[Random.Range(0, _Sound._id.se.clappings.Length)]);
                return false;
            }
            if (guest._sprite.step == 2)
            {
                Set(ref guest._sprite.time, mag.character.state.standard.action._clapping._time.action._2);
            }
            else if (guest._sprite.step == 4)
            {
                Set(ref guest._sprite.time, mag.character.state.standard.action._clapping._time.action._1);
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Clears both step and time to 0, dropping any leftover clapping timing.
    /// </summary>
    public void Clapping__End(int State)
    {
        state._Set(State, 0, 0);
    }

    /// <summary>
    /// Zeroes the state step only when the state actually changes, so repeated ready calls in the
    /// same state keep their progress.
    /// </summary>
    public void Rock_Paper_Scissors__Ready__Step(int State_Prev, int State_Target)
    {
        if (State_Prev != State_Target)
        {
            Zero(ref guest.__state.step);
        }
    }
    public void Rock_Paper_Scissors__Effect(Vector2 Position)
    {
        Vector2 _Position = mag.physics.Position_Offset(guest.phy, Position, 1, 1);
        mag.effect._Set(mag.effect._id.rock_Paper_Scissors, _Position, guest.phy.direction);
        guest.sound.Play(_Sound._id.se.rock_Paper_Scissors);
    }

    /// <summary>
    /// The timer is measured against the shared action sprite time, not guest._sprite.time. The
    /// caller chooses the image to show when step 1 ends.
    /// </summary>
    public void Give__Action__Update(int Image_State)
    {
        const int _Action_Step = 1;
        if (guest._sprite.step == _Action_Step && Term_Timer_Step(ref guest._sprite.step, ref guest._sprite.timer, mag.character.state.standard.action._action.sprite.time, true))
        {
            sprite.Image_Set(Image_State);
        }
    }

    /// <summary>
    /// The setup writes both the animation timer and the head angle by ref. Smell_Flower__Update
    /// passes the angle by value, so after setup only the timer can change. Call this before the
    /// update.
    /// </summary>
    public void Smell_Flower(int State)
    {
        state.Set__Speed_Zero(State);

        mag.character.state.common.Smell_Flower__Animation__Setup(
            guest.image,
            ref guest._animation.timer, ref guest._animation.head.angle
        );
    }
    public void Smell_Flower__Update()
    {
        mag.character.state.common.Smell_Flower__Animation__Run(
            guest.image,
            ref guest._animation.timer, guest._animation.head.angle
        );
    }

    /// <summary>
    /// The first drink sound plays at once. The loop time is stored as the sprite time, so
    /// Drink__Update replays the sound each time that timer elapses.
    /// </summary>
    public void Drink__Action(int State)
    {
        state.Set__Speed_Zero(State, 0, mag.character.state.standard.action._drink.sound.loop_Time);
        guest.sound.Play(_Sound._id.se.drink);
    }
    public void Drink__Update()
    {
        // Runs only the timer, not the step, so the drink frame stays put while the sound loops.
        if (Term_Timer(ref guest._sprite.timer, guest._sprite.time, true))
        {
            guest.sound.Play(_Sound._id.se.drink);
        }
    }

    /// <summary>
    /// Stops movement and plays the sneeze sound. Sneeze__Action or Sneeze__End follows.
    /// </summary>
    public void Sneeze__Ready(int State)
    {
        state.Set__Speed_Zero(State);
        guest.sound.Play(_Sound._id.se.sneeze);
    }
    /// <summary>
    /// Ends the sneeze without the tissue-brush sound, then spawns the given effect at an offset
    /// from the guest.
    /// </summary>
    public void Sneeze__Action(int State, int Effect_Id, Vector2 Effect_Position)
    {
        Sneeze__End(State, false);
        mag.effect.Position_Offset(Effect_Id, guest.phy, Effect_Position);
    }
    public void Sneeze__End(int State, bool Is_Sound = true)
    {
        state._Set(State, 0, 0);
        // Resets the handheld sprite to frame 2 whichever path got here.
        mag.character.state.standard.action.Sneeze_Handheld_Sprite(ref guest.image, 2);
        if (Is_Sound) { guest.sound.Play(_Sound._id.se.tissue_Brush); }
    }

    /// <summary>
    /// Puts the bubble step back to start and clears both its state and sprite timers, so a new
    /// blow always begins from the first frame.
    /// </summary>
    public void Blow_Bubble__Start()
    {
        Set(ref guest.__state._blow_Bubble.step, mag.character.state.standard.action._blow_Bubble.step.start);
        Zero(ref guest.__state._blow_Bubble.timer.state);
        Zero(ref guest.__state._blow_Bubble.timer.sprite);
    }
    /// <summary>
    /// Term_Timer_Step_Loop is given start and start+1 as its step range. The handheld sprite is
    /// redrawn every time it reports a change. When the step equals 3, effect.number bubbles spawn
    /// at one shared position with a single bubble sound.
    /// </summary>
    public void Blow_Bubble__Effect(Vector2 Position)
    {
        if (Term_Timer_Step_Loop(ref guest.__state._blow_Bubble.step, mag.character.state.standard.action._blow_Bubble.step.start, mag.character.state.standard.action._blow_Bubble.step.start + 1, ref guest.__state._blow_Bubble.timer.sprite, mag.character.state.standard.action._blow_Bubble.times.sprite, true))
        {
            mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.__state._blow_Bubble.step);
            if (guest.__state._blow_Bubble.step == 3)
            {
                Vector2 _Position = mag.physics.Position_Offset(guest.phy, Position, 1, 1);

                for (int i = 0; i < mag.character.state.standard.action._blow_Bubble.effect.number; i++)
                {
                    Blow_Bubble__Effect_(_Position);
                }

                guest.sound.Play(_Sound._id.se.bubble);
            }
        }
    }
    /// <summary>
    /// Picks a random size from 0 to 2 and a colour from the held bottle. The multicolour bottle
    /// draws 0–3 because the upper bound is excluded, so white comes only from the white bottle. A
    /// handheld matching no bottle keeps colour 0, which is yellow. Example: size 1 with the blue
    /// bottle gives colour 2, so the id is size_2.blue.
    /// </summary>
    void Blow_Bubble__Effect_(Vector2 Position)
    {
        int _Id = 0;
        int _Size = Random.Range(0, 3);
        int _Color = 0;
        int Dressing = guest.dressing_Id[_Dressing._type.handheld];
        if (Dressing == _Dressing._id.handheld.bottle_Bubble._color)
        {
            Set(ref _Color, Random.Range(0, 4));
        }
        else if (Dressing == _Dressing._id.handheld.bottle_Bubble.yellow)
        {
            Set(ref _Color, 0);
        }
        else if (Dressing == _Dressing._id.handheld.bottle_Bubble.green)
        {
            Set(ref _Color, 1);
        }
        else if (Dressing == _Dressing._id.handheld.bottle_Bubble.blue)
        {
            Set(ref _Color, 2);
        }
        else if (Dressing == _Dressing._id.handheld.bottle_Bubble.pink)
        {
            Set(ref _Color, 3);
        }
        else if (Dressing == _Dressing._id.handheld.bottle_Bubble.white)
        {
            Set(ref _Color, 4);
        }

        if (_Size == 0)
        {
            if (_Color == 0) { Set(ref _Id, mag.effect._id.bubble.size_1.yellow); }
            else if (_Color == 1) { Set(ref _Id, mag.effect._id.bubble.size_1.green); }
            else if (_Color == 2) { Set(ref _Id, mag.effect._id.bubble.size_1.blue); }
            else if (_Color == 3) { Set(ref _Id, mag.effect._id.bubble.size_1.pink); }
            else if (_Color == 4) { Set(ref _Id, mag.effect._id.bubble.size_1.white); }
        }
        else if (_Size == 1)
        {
            if (_Color == 0) { Set(ref _Id, mag.effect._id.bubble.size_2.yellow); }
            else if (_Color == 1) { Set(ref _Id, mag.effect._id.bubble.size_2.green); }
            else if (_Color == 2) { Set(ref _Id, mag.effect._id.bubble.size_2.blue); }
            else if (_Color == 3) { Set(ref _Id, mag.effect._id.bubble.size_2.pink); }
            else if (_Color == 4) { Set(ref _Id, mag.effect._id.bubble.size_2.white); }
        }
        else if (_Size == 2)
        {
            if (_Color == 0) { Set(ref _Id, mag.effect._id.bubble.size_3.yellow); }
            else if (_Color == 1) { Set(ref _Id, mag.effect._id.bubble.size_3.green); }
            else if (_Color == 2) { Set(ref _Id, mag.effect._id.bubble.size_3.blue); }
            else if (_Color == 3) { Set(ref _Id, mag.effect._id.bubble.size_3.pink); }
            else if (_Color == 4) { Set(ref _Id, mag.effect._id.bubble.size_3.white); }
        }
        mag.effect._Set(_Id, Position, guest.phy.direction);
    }

    public void Whistle__Ready(int State)
    {
        state.Set__Speed_Zero(State);
    }
    /// <summary>
    /// Sets the sprite step to 2 and draws the handheld before any update runs, so the first action
    /// frame appears at once. The state step and whistle timer are reset as well.
    /// </summary>
    public void Whistle__Action(int State)
    {
        state._Set(State, 0, 0);
        Set(ref guest.__state.step, mag.character.state.standard.action._action.step.start);
        Zero(ref guest.__state._whistle.timer);
        Set(ref guest._sprite.step, 2);
        mag.character.state.standard.action.Whistle__Handheld__Sprite(ref guest.image, guest.state, guest._sprite.step);
    }
    public void Whistle__Action__Update()
    {
        // The shared routine gets image, sprite step and timer by ref, and it owns the frame
        // advance while the action lasts.
        mag.character.state.standard.action.Whistle__Action__Run(ref guest.image, ref guest._sprite.step, ref guest._sprite.timer, guest.state, guest.phy);
    }
    /// <summary>
    /// guest.state is read after _Set, so the handheld frame 1 is drawn for the new state.
    /// </summary>
    public void Whistle__End(int State)
    {
        state._Set(State);
        mag.character.state.standard.action.Whistle__Handheld__Sprite(ref guest.image, guest.state, 1);
    }

    /// <summary>
    /// Resets only the slash step and timer. The caller triggers Slash__Effect separately.
    /// </summary>
    public void Slash__Action()
    {
        Set(ref guest.__state.step, mag.character.state.standard.action._action.step.start);
        Zero(ref guest.__state._slash.timer);
    }
    public void Slash__Effect()
    {
        // Both the offset and the radius come from the shared slash settings, so every guest
        // slashes over the same area relative to its body.
        Vector2 _Position = mag.physics.Position_Offset(guest.phy, mag.character.state.standard.action._slash.interact.effect.position, 1, 1);
        mag.effect.Interact__Rect(_Position, mag.character.state.standard.action._slash.interact.effect.radius);
    }

    /// <summary>
    /// The optional X offset is added after Position_Offset, so it is applied in world units
    /// outside that helper. The effect type is derived from the guest's dressing ids, and the laser
    /// sound always plays, with no on-screen check.
    /// </summary>
    public void Gun_Shoot__Shoot(float Position_X_Offset = 0)
    {
        Set(ref guest.__state._gun_Shoot.step, mag.character.state.standard.action._action.step.start);
        Zero(ref guest.__state._gun_Shoot.timer);

        Vector2 _Position = mag.physics.Position_Offset(guest.phy, mag.character.state.standard.action._gun_Shoot.laser_Gun.effect_Position, 1, 1) + new Vector2(Position_X_Offset, 0);
        mag.effect.Set__Type(mag.effect._id.gun_Shoot, _Position, mag.character.state.standard.action.Gun_Shoot_Effect_Type(guest.dressing_Id), guest.phy.direction);
        guest.sound.Play(_Sound._id.se.laser);
    }
    public void Gun_Shoot__Shoot__Update(int Image_State)
    {
        // Swaps to the given image once, when the start step has lasted time_Interval_Action.
        // After that the step differs from start, so later calls do nothing.
        if (guest.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step(ref guest.__state._gun_Shoot.step, ref guest.__state._gun_Shoot.timer, time_Interval_Action, true))
        {
            sprite.Image_Set(Image_State);
        }
    }
}
