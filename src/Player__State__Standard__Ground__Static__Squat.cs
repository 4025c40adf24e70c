/*
 * Runs the player's squat states: idle, action, fart charge and release, rock-paper-scissors,
 * kneel give, and sneeze. Each entry method sets the state through `state`. Its update method
 * advances ply._sprite.timer or a state-specific timer against the times under
 * mag.character.state.standard.action, then chains to the next phase or back to squat idle.
 * Effects, interactions and most sneeze and give logic go to common. The fart charge keeps its
 * phase in ply.__state.step and its charge in ply.__state._fart, which the release turns into a
 * launch speed.
 */
using UnityEngine;
public class Player__State__Standard__Ground__Static__Squat : MyBehaviour
{
    // Components.
    public Manager                          mag;
    public Player__Manager                  ply;
    public Player__State                    state;
    public Player__Sprite                   sprite;
    public Player__State__Common            common;
    public Player__State__Standard          standard;
    public Player__State__Standard__Ground__Dynamic          dynamic;
    // Components.

    // Idle.
    public void Idle ()
    {
        // Plain squat idle zeroes speed; the shy variant below does not.
        state.Set__Speed_Zero (mag.character.state._id.squat.standard);
    }

    public void Idle__Shy ()
    {
        state._Set (mag.character.state._id.squat.shy);
    }
    // Idle.

    // Action.
    public void Action (bool Is_Interact = true)
    {
        // With Is_Interact false, the squat interaction is skipped, but the tutorial is told about
        // the action in either case.
        state.Set__Action (mag.character.state._id.squat.action);
        if (Is_Interact) { common.Action__Interact (mag.character.state.standard.action._action.position.toggle.squat); }
        mag.tutorial.Input__Control__Action ();
    }

    public void Action__Update ()
    {
        if (common.Term__Action__Hand__Update__End ())
        {
            // When the hand action ends, the player keeps squatting while down is held, and
            // otherwise returns to standing idle with the run combo cleared.
            if (mag.input._down.keep) { Idle (); } else { standard.ground._static.Idle (false, 0); }
        }
    }
    // Action.

    // Fart.
    public void Fart__Ready ()
    {
        state._Set (mag.character.state._id.squat.fart.ready, 0, 0);
        // The charge phase starts here. Fart__Ready__Update reads this step to choose between
        // waiting and shaking.
        Set (ref ply.__state.step, mag.character.state.standard.action._fart._step.charge);
    }

    public void Fart__Ready__Update ()
    {
        // In the charge phase the sprite timer waits _time.charge, then shaking starts and the
        // first shake runs at once. In the shake phase, a shake runs each time the shake timer
        // reaches shake.time.
        if (ply.__state.step == mag.character.state.standard.action._fart._step.charge)
        {
            if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._fart._time.charge))
            {
                Fart__Ready__Shake__Start ();
                Fart__Ready__Shake();
            }
        }
        else if (ply.__state.step == mag.character.state.standard.action._fart._step.shake)
        {
            if (Term_Timer (ref ply.__state._fart.shake.timer, mag.character.state.standard.action._fart.shake.time))
            {
                Fart__Ready__Shake ();
            }
        }
        // Release during the charge phase gives a plain fart in place. Release during the shake
        // phase launches the player: speed is set from the stored charge, a slide starts, the
        // charge effect is sent locally and to multi, and shy and explode interactions follow. The
        // effect, sound and shy interaction use the same position.
        if (!mag.input.action.keep)
        {
            if (ply.__state.step == mag.character.state.standard.action._fart._step.charge) { Fart__Action (); }
            else if (ply.__state.step == mag.character.state.standard.action._fart._step.shake)
            {
                Fart__Ready__Speed ();
                dynamic.Slide (false); // Reset.
                Vector2 Position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.ground._squat__Fart.effect.position.charge, 1, 1);
                mag.effect              ._Set         (mag.effect._id.fart.charge, Position, ply.phy.direction); // Need.
                mag.multi.passage       .Effect       (mag.effect._id.fart.charge, Position, ply.phy.direction); // Need.
                ply.sound               .Play_Send    (_Sound._id.se.fart);// Need.
                common.Fart__Interact__Shy            (mag.effect._id.fart.charge, Position, ply.phy.direction); // Need.
                // The tile position is taken with -1 as the first multiplier, unlike the +1 used
                // for the effect position above.
                Vector2 Position_Tile = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.standard, -1, 1);
                common.Fart__Interact__Explode        (Position_Tile); // Need.
            }
        }
    }

    private void Fart__Ready__Shake__Start ()
    {
        Zero (ref ply.__state._fart.charge.timer);  // Next(, This) timer Start after 1 frame because of top "if" state.
        Set (ref ply.__state.step, mag.character.state.standard.action._fart._step.shake);
        // The shake step is set to 1 just before the first Fart__Ready__Shake call advances it.
        One (ref ply.__state._fart.shake.step);
        Zero (ref ply.__state._fart.shake.timer); // Next(, This) timer Start after 1 frame because of top "if" state.
    }

    private void Fart__Ready__Shake ()
    {
        // The charge timer advances only while below time_Max and is pinned to time_Max once
        // reached. Fart__Ready__Speed can therefore use timer / time_Max as a ratio no greater
        // than 1.
        if (ply.__state._fart.charge.timer < mag.character.state.standard.action._fart.charge.time_Max) // Need.
        {
            if (Term_Timer (ref ply.__state._fart.charge.timer, mag.character.state.standard.action._fart.charge.time_Max, false)) // Need.
            {
                Set (ref ply.__state._fart.charge.timer, mag.character.state.standard.action._fart.charge.time_Max); // Need.
            }
        }
        Add_Loop (ref ply.__state._fart.shake.step, 0, 1, 1);
        // The image pivot's x alternates between the negated and the plain shake offset as the
        // shake step changes, which moves the sprite side to side.
        if (ply.__state._fart.shake.step == 0) { PosSetX (ply.image_Pivot, MyExtension.Opposite (mag.character.state.standard.action._fart.shake.position_Offset)); } // Need.
        else { PosSetX (ply.image_Pivot, mag.character.state.standard.action._fart.shake.position_Offset); }
    }

    private void Fart__Ready__Speed ()
    {
        float Speed_X = mag.character.state.standard.action._fart.charge.speed.x.standard * ply.phy.direction;
        // Speed is base plus charge ratio times addition, with x signed by direction. For standard
        // 2, addition 4, half charge and direction -1: -2 + 0.5 × -4 = -4. y uses the same ratio
        // without the direction.
        Speed_X += ((ply.__state._fart.charge.timer / mag.character.state.standard.action._fart.charge.time_Max) * (mag.character.state.standard.action._fart.charge.speed.x.addition * ply.phy.direction)); // Need.
        float Speed_Y = mag.character.state.standard.action._fart.charge.speed.y.standard;
        Speed_Y += (ply.__state._fart.charge.timer / mag.character.state.standard.action._fart.charge.time_Max) * mag.character.state.standard.action._fart.charge.speed.y.addition; // Need.
        Set (ref ply.phy.speed.x, Speed_X);
        Set (ref ply.phy.speed.y, Speed_Y);
    }

    public void Fart__Action ()
    {
        state._Set (mag.character.state._id.squat.fart.action, 0, 0);
        // The effect position comes from the standing action helper using the world position and
        // direction, and is handed to the shy interaction.
        Vector2 Position = mag.character.state.standard.action.Fart__Action__Effect__Position (ply.phy.position.world, ply.phy.direction);
        common.Fart__Interact__Shy (mag.effect._id.fart.standard, Position, ply.phy.direction); // Need.
    }

    public void Fart__Action__Update ()
    {
        // When the action time ends, the player returns to squat idle.
        if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._fart._time.action)) {Idle();}
    }
    // Fart.

    // Rock_Paper_Scissors.
    private void Rock_Paper_Scissors__Ready__Sprite_Refresh ()
    {
        // The ready sprite is chosen by ply.__state.step, which the animated ready state advances.
        mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite (ref ply.image, _Image.state.squat.rock_Paper_Scissors.ready, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
    }

    public void Rock_Paper_Scissors__Ready__Static (bool From_Animation = false)
    {
        state.Set__Speed_Zero (mag.character.state._id.squat.rock_Paper_Scissors.ready._static);
        // From_Animation is passed on to common, which handles the step for the static ready pose
        // before the sprite is refreshed.
        common.Rock_Paper_Scissors__Ready__Step (From_Animation);
        Rock_Paper_Scissors__Ready__Sprite_Refresh ();
    }

    public void Rock_Paper_Scissors__Ready__Animation ()
    {
        state._Set (mag.character.state._id.squat.rock_Paper_Scissors.ready.animation, 0, 0);
        Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
    }

    public void Rock_Paper_Scissors__Ready__Animation__Update ()
    {
        // Each time the ready_Animation time elapses, the step advances and the sprite is redrawn,
        // so the ready pose animates for as long as this state lasts.
        if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation))
        {
            Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
        }
    }

    private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh ()
    {
        Add_Loop (ref ply.__state.step, 0, 1, 1);
        Rock_Paper_Scissors__Ready__Sprite_Refresh ();
    }

    public void Rock_Paper_Scissors__Rock ()
    {
        Rock_Paper_Scissors__Action (mag.character.state._id.squat.rock_Paper_Scissors.rock);
    }
    public void Rock_Paper_Scissors__Paper ()
    {
        Rock_Paper_Scissors__Action (mag.character.state._id.squat.rock_Paper_Scissors.paper);
    }
    public void Rock_Paper_Scissors__Scissors ()
    {
        Rock_Paper_Scissors__Action (mag.character.state._id.squat.rock_Paper_Scissors.scissors);
    }

    /// <summary>
    /// Rock, paper and scissors differ only in state id. All three place the effect at the squat
    /// effect position.
    /// </summary>
    private void Rock_Paper_Scissors__Action (int State)
    {
        state._Set (State);
        common.Rock_Paper_Scissors__Effect (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.squat);
    }
    // Rock_Paper_Scissors.

    // Kneel_Give.
    public void Kneel_Give__Ready ()
    {
        state.Set__Speed_Zero (mag.character.state._id.squat.kneel_Give.ready, 0, 0f);
    }

    public void Kneel_Give__Ready__Update ()
    {
        // When the ready time ends, the give action starts first, setting its state and start
        // step. Then the shy give interaction runs at the kneel position.
        if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._give.times.ready))
        {
            Kneel_Give__Action ();
            Vector2 Position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._give.give.position.kneel, 1, 1);
            common.Give__Shy__Interact (Position); // Need.
        }
    }

    public void Kneel_Give__Action ()
    {
        state._Set (mag.character.state._id.squat.kneel_Give.action, 0, 0f);
        Set (ref ply.__state.step, mag.character.state.standard.action._action.step.start);
    }

    public void Kneel_Give__Action__Update ()
    {
        // The give ends when common reports the end on image index 1 of the kneel give action
        // images.
        if (common.Term__Give__Action__Update__End (_Image.state.squat.kneel_Give.action[1])) // Need. // Last one.
        {
            common.Action__End__State ();
        }
    }
    // Kneel_Give.

    // Sneeze.
    public void Sneeze__Ready ()
    {
        // The sneeze chain runs ready, then action after _time.ready, then end after _time.action.
        // After _time.end, the player goes to squat idle if action is released, or holds the
        // middle end pose if it is still held.
        common.Sneeze__Ready (mag.character.state._id.squat.sneeze.ready);
    }

    public void Sneeze__Ready__Update ()
    {
        if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready))
        {
            Sneeze__Action();
        }
    }

    public void Sneeze__Action ()
    {
        common.Sneeze__Action (mag.character.state._id.squat.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.squat);
    }

    public void Sneeze__Action__Update ()
    {
        if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action))
        {
            Sneeze__End__Standard ();
        }
    }

    public void Sneeze__End__Standard ()
    {
        // The standard and middle ends pass false to common; the left, right, up and down ends
        // pass true.
        common.Sneeze__End (mag.character.state._id.squat.sneeze.end.standard, false);
    }

    public void Sneeze__End__Standard__Update ()
    {
        if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end))
        {
            if (!mag.input.action.keep) { Idle(); }
            else { Sneeze__End__Middle(); }
        }
    }

    public void Sneeze__End__Middle ()
    {
        common.Sneeze__End (mag.character.state._id.squat.sneeze.end.middle, false);
    }
    public void Sneeze__End__Left ()
    {
        common.Sneeze__End (mag.character.state._id.squat.sneeze.end.left, true);
    }
    public void Sneeze__End__Right ()
    {
        common.Sneeze__End (mag.character.state._id.squat.sneeze.end.right, true);
    }
    public void Sneeze__End__Up ()
    {
        common.Sneeze__End (mag.character.state._id.squat.sneeze.end.up, true);
    }
    public void Sneeze__End__Down ()
    {
        common.Sneeze__End (mag.character.state._id.squat.sneeze.end.down, true);
    }
    // Sneeze.
}
