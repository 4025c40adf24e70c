/*
 * Turns each frame's button, direction and touch input into state changes for a player who is on
 * the ground, such as standing, squatting, looking up, running, dashing, braking or sliding.
 * _Update finds the current state from ply.state, using the predicates on mag.character.state.term
 * or comparing it with ids in mag.character.state._id. In most branches the first input check that
 * matches calls one transition on state and returns, so the order of the checks sets their
 * priority. Shared handlers cover the idle-like states, and the Term__Touch__ helpers give touch
 * input the same paths by scanning every touch slot.
 */
using UnityEngine;

public class Player__Input__Standard__Ground : MyBehaviour
{
    /// <summary>
    /// These collaborators are hidden in the Inspector and are read without null checks everywhere
    /// below, so each one must be assigned before _Update or any public Term__ method is called.
    /// </summary>
    [HideInInspector]
    public Manager mag;
    [HideInInspector]
    public Player__Manager ply;
    [HideInInspector]
    public Player__State state;
    [HideInInspector]
    public Player__Input input;
    [HideInInspector]
    public Player__Input__Common common;

    /// <summary>
    /// The sibling handlers standard, air and action supply shared checks such as
    /// Term__Down__Action, Term_Input_Jump and the pick, give and throw tests that this class
    /// combines into ground transitions.
    /// </summary>
    [HideInInspector]
    public Player__Input__Standard standard;
    [HideInInspector]
    public Player__Input__Standard__Air air;
    [HideInInspector]
    public Player__Input__Standard__Action action;

    /// <summary>
    /// Runs once per call as one long chain of state tests. Most branches make at most one
    /// transition and return. A few (dash slash, dash gun shoot and brake gun shoot) only set combo
    /// flags and let control reach later tests. Direction_Prev is passed to
    /// input.Term__Direction__Same__Start only in the squat and squat fart input checks. Other
    /// branches call that method with no argument.
    /// </summary>
    public void _Update (int Direction_Prev)
    {
        // # common

            // ## standard #

                if (mag.character.state.term.standard.Idle__Static (ply.state) && Term__Common__Standard ( ))
                    return;
            
            // ## carry #

                if (mag.character.state.term.standard.Idle__Carry (ply.state) && Term__Common__Carry ( ))
                    return;

                // A stunned player without a carried object is routed to the same handler as
                // static idle, so it can squat, look up, run, jump or act on the same inputs as an
                // idle player.
                if (mag.character.state.term.standard.Stun__Standard (ply.state) && Term__Common__Standard ( ))
                    return;

                // The carry variant of stun goes to Term__Common__Carry, so throw, put-down and
                // carry-run transitions stay available while in this state.
                if (mag.character.state.term.standard.Stun__Carry (ply.state) && Term__Common__Carry ( ))
                    return;

                // Slap_Bear also reuses the standard idle handler. If Term__Common__Standard
                // returns false here, control continues into the ground branches below, and those
                // test other states.
                if (mag.character.state.term.standard.Slap_Bear (ply.state) && Term__Common__Standard ( ))
                    return;

        // # standard

            // ## ground #

                // ### static #
    
                    // #### squat #

                        if (mag.character.state.term.Standard__Ground__Static__Squat (ply.state))
                        {
                            // Squat__Static is the resting squat. If none of its checks return,
                            // control falls through to the squat fart, rock paper scissors and
                            // sneeze tests, which compare ply.state against their own ids.
                            if (mag.character.state.term.standard.Squat__Static (ply.state))
                            {
                                // #### input #

                                    // Vertical #

                                        if (input.Term__Vertical__Null ( )) { state.standard.ground._static.Idle (false, 0); return;}

                                        // Look up needs up pressed this frame with no horizontal
                                        // input (see Term__Look_Up), so holding up from an earlier
                                        // frame does not leave the squat.
                                        if (Term__Look_Up__Start ( ))
                                        { state.standard.ground._static.Look_Up ( ); return; }

                                    // Direction

                                        if (input.Term__Direction__Same__Start (Direction_Prev))
                                        { state.standard.ground.@dynamic.Run__Standard ( ); return; }

                                    // Platform #

                                        if (input.Term__Platform__Down__Jump ( ))
                                        { state.standard.air.Jump (ply.__state._jump.from.fall, true); return;}

                                    // Common #

                                        if (air.Term_Input_Jump ( ))
                                        { state.standard.air.Jump (ply.__state._jump.from.jump, true); return;}

                                // #### action #

                                    if (standard.Term__Down__Action ( ))
                                    {
                                        // With an empty hand the player first tries to take a
                                        // pickable tile from the row the probe checks, then a
                                        // nearby object. If both fail, control leaves this branch
                                        // and reaches the door and squat action steps below.
                                        if (ply.Term__Handheld__Empty ( ))
                                        {
                                            // No Handheld #

                                                if (Term__Pick__Handheld__Up ( ))
                                                    return;

                                            // Objects #

                                                if (action.Term__Pick__Objects__Up (ref ply.objects.temp.kind_Id, ref ply.objects.temp.object_Id, false))
                                                { state.standard.ground._static.Pick__Objects__Up (false); return; }
                                        }

                                        else
                                        {
                                            // The player's world position is converted to tile
                                            // coordinates and then moved one row along y, which is
                                            // the tile row passed to Term__Pick__Handheld__Down.
                                            // For example, a player on tile (10, 4) probes tile
                                            // (10, 5).
                                            Vector2 position__world__player__tile = mag.converter.Position__World__To__Tile_World (ply.phy.position.world);
                                                    position__world__player__tile = new Vector2 (position__world__player__tile.x, position__world__player__tile.y + 1);

                                            // These locals are filled through ref by
                                            // Term__Pick__Handheld__Down. Their starting values of
                                            // zero and false matter only when the call returns
                                            // false, and then they are not used.
                                            Vector2 position_World = Vector2.zero;

                                            int kind_Id = 0;
                                            int object_Id = 0;

                                            // term__handheld__change reports whether the held item
                                            // should be swapped with something at the spot rather
                                            // than simply placed there. handheld_Kind_Id_Apply
                                            // carries the kind id used for the swap.
                                            bool term__handheld__change = false;
                                            int handheld_Kind_Id_Apply = 0;

                                            // The probe decides whether the handheld item can go
                                            // down at the tile above the player, and fills
                                            // position, ids and the swap choice through its ref
                                            // parameters.
                                            if (state.standard.ground._static.Term__Pick__Handheld__Down (ref position_World, ref kind_Id, ref object_Id, ref term__handheld__change, ref handheld_Kind_Id_Apply, position__world__player__tile))
                                            {
                                                // When no swap is needed the item is placed at
                                                // position_World. Otherwise Pick__Handheld__Change
                                                // gets the same values plus the kind id to apply.
                                                if (!term__handheld__change)
                                                    state.standard.ground._static.Pick__Handheld__Down (position_World, kind_Id, object_Id);
                                                else
                                                    state.standard.ground._static.Pick__Handheld__Change (position_World, kind_Id, object_Id, handheld_Kind_Id_Apply);
                                                
                                                // Placing or swapping ends the squat action press
                                                // here, so the door, give, sneeze and squat action
                                                // steps below do not run in the same frame.
                                                return;
                                            }
                                        }

                                        // Tile Door #

                                            if (!action.Term__Tile__Door (mag.character.state.standard.action._action.position.toggle.squat))
                                            {
                                                // Handheld #

                                                    if (!ply.Term__Handheld__Empty ( ))
                                                    {
                                                        // Give #

                                                            if (ply.Term__Handheld__Action (_Dressing._handheld._action.give.squat))
                                                            {
                                                                // The guest probe point is the player position moved
                                                                // by the kneel give offset, with both scale
                                                                // arguments set to 1.
                                                                Vector2 position__guest = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._give.give.position.kneel, 1, 1);

                                                                // A give only starts when
                                                                // Term__Handheld__Give__Guest accepts that point.
                                                                // Otherwise the sneeze check below still runs for a
                                                                // player who holds a give item.
                                                                if (action.Term__Handheld__Give__Guest (position__guest))
                                                                { state.standard.ground._static.squat.Kneel_Give__Ready ( ); return;}
                                                            }

                                                        // Sneeze #

                                                            if (ply.Term__Handheld__Action (_Dressing._handheld._action.tissue))
                                                            { state.standard.ground._static.squat.Sneeze__Ready ( ); return;}
                                                    }

                                                // Rock Paper Scissors #

                                                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.rock_Paper_Scissors))
                                                    { state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static (false); return;}

                                                // Fart #

                                                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.fart))
                                                    { state.standard.ground._static.squat.Fart__Ready ( ); return; }
                                            }

                                        // Squat Action #

                                            state.standard.ground._static.squat.Action (true);
                                            // This line is reached when the action button started
                                            // and no earlier check returned. That includes every
                                            // case where Term__Tile__Door reported a door at the
                                            // squat toggle offset, so a door press skips the
                                            // handheld actions and goes straight to the squat
                                            // action.
                                            return;
                                    }

                                    // Touch #

                                        if (Term__Touch__Squat ( ))
                                            return;
                            }
                        
                            // #### squat / fart #

                                if (ply.state == mag.character.state._id.squat.fart.action)
                                {
                                    // #### input #

                                        // Vertical #

                                            if (input.Term__Vertical__Null ( )) {state.standard.ground._static.Idle (false, 0); return; }

                                            // The fart squat accepts the same exits as the static
                                            // squat: vertical released, look up, run, platform
                                            // drop and jump. The checks come in the same order, so
                                            // they have the same priority.
                                            if (Term__Look_Up__Start ( ))
                                            { state.standard.ground._static.Look_Up ( ); return;}
                            
                                        // Direction #

                                            if (input.Term__Direction__Same__Start (Direction_Prev))
                                            { state.standard.ground.@dynamic.Run__Standard ( ); return; }
                        
                                        // Platform #

                                            if (input.Term__Platform__Down__Jump ( ))
                                            { state.standard.air.Jump (ply.__state._jump.from.fall, true); return; }

                                        // Common #

                                            if (air.Term_Input_Jump ( ))
                                            { state.standard.air.Jump(ply.__state._jump.from.jump, true); return;}

                                    // #### action #

                                        if (mag.input.action.start)
                                        { state.standard.ground._static.squat.Fart__Ready ( ); return; }

                                        // Touch #

                                            if (Term__Touch__Squat__Fart__Continue ( ))
                                                return;
                                }

                        
                            // #### squat / rock_Paper_Scissors #

                                if (mag.character.state.term.standard.Squat__Rock_Paper_Scissors (ply.state))
                                {
                                    // #### ready #

                                        if (mag.character.state.term.standard.Squat__Rock_Paper_Scissors__Ready (ply.state))
                                        {
                                            // #### input #

                                                // # keep

                                                    if (!mag.input.action.keep)
                                                    { state.standard.ground._static.squat.Idle ( ); return; }

                                                // # start

                                                    if (input.Term__Direction__Same__Start ( ))
                                                    { state.standard.ground._static.squat.Rock_Paper_Scissors__Rock ( ); return; }

                                                    // Rock is tested before paper and scissors, so if a
                                                    // same direction start and an up start come in the
                                                    // same frame, rock wins. Up starts paper and down
                                                    // starts scissors.
                                                    if (mag.input._up.start)
                                                    { state.standard.ground._static.squat.Rock_Paper_Scissors__Paper ( ); return; }

                                                    // These starts are tested only while the ready
                                                    // sub-state holds and the action button is still
                                                    // held. Releasing action first drops back to the
                                                    // squat idle.
                                                    if (mag.input._down.start)
                                                    { state.standard.ground._static.squat.Rock_Paper_Scissors__Scissors ( ); return; }
                                        }

                                        // Automatic Animation #

                                            if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.ready._static && input.Term__Direction__Opposite__Keep ( ))
                                            { state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Animation ( ); return; }

                                            // Together with the check above this toggles between
                                            // the two ready ids. For example, a player in
                                            // ready._static who holds the opposite direction moves
                                            // to ready.animation. Releasing it in ready.animation
                                            // goes back to ready._static with true.
                                            if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.ready.animation && !input.Term__Direction__Opposite__Keep ( ))
                                            { state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static (true); return; }

                                    // ## action #

                                        if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.rock && !input.Term__Direction__Same__Keep ( ))
                                        { Squat__Rock_Paper_Scissors__Action_End ( ); return;}

                                        // Each gesture lasts only while its own input is held:
                                        // rock needs the same direction, paper needs up and
                                        // scissors needs down. Releasing it ends the gesture
                                        // through Squat__Rock_Paper_Scissors__Action_End.
                                        if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.paper && !mag.input._up.keep)
                                        { Squat__Rock_Paper_Scissors__Action_End ( ); return;}

                                        // Only the key that chose scissors is checked here. Other
                                        // keys held at the same time do not end it.
                                        if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.scissors && !mag.input._down.keep)
                                        { Squat__Rock_Paper_Scissors__Action_End ( ); return;}
                                }

                        
                            // #### squat / sneeze #

                                if (mag.character.state.term.standard.Squat__Sneeze__End__Control (ply.state))
                                {
                                    // #### input

                                        if (!mag.input.action.keep)
                                        { state.standard.ground._static.squat.Idle ( ); return; }

                                        // Direction #

                                            if (mag.input._left.start)
                                            { state.standard.ground._static.squat.Sneeze__End__Left ( ); return; }

                                            // Direction starts are tested in the order left,
                                            // right, up, down, so when several start in the same
                                            // frame the earliest in that order picks the sneeze
                                            // end.
                                            if (mag.input._right.start)
                                            { state.standard.ground._static.squat.Sneeze__End__Right ( ); return; }

                                            // Up and down starts choose the vertical sneeze ends.
                                            // They are only reached while action is held, because
                                            // releasing action returns to the squat idle first.
                                            if (mag.input._up.start)
                                            { state.standard.ground._static.squat.Sneeze__End__Up ( ); return; }

                                            // The down end is the last direction test. The middle
                                            // end below is used only when no direction started
                                            // this frame.
                                            if (mag.input._down.start)
                                            { state.standard.ground._static.squat.Sneeze__End__Down ( ); return; }

                                        // Orientation Null #

                                            if (ply.state != mag.character.state._id.squat.sneeze.end.middle && input.Term__Orientation__Null ( ))
                                            { state.standard.ground._static.squat.Sneeze__End__Middle ( ); return; }

                                    // #### action #

                                        if (Term__Touch__Squat__Sneeze__Continue ( ))
                                            return;
                                }
                        }
                
                    // #### look_Up #

                        if (mag.character.state.term.standard.Look_Up__Static (ply.state))
                        {
                            // #### input #

                                // Vertical #

                                    if (input.Term__Vertical__Null ( )) { state.standard.ground._static.Idle (false, 0); return;}

                                    // From look up, a down start goes directly to the squat idle,
                                    // without passing through standing idle.
                                    if (mag.input._down.start)
                                    { state.standard.ground._static.squat.Idle ( ); return;}

                                // Direction #

                                    if (input.Term__Direction__Same__Start ( ))
                                    { state.standard.ground.@dynamic.Run__Standard ( ); return; }

                                // Platform #

                                    if (input.Term__Platform__Down__Jump ( ))
                                    { state.standard.air.Jump (ply.__state._jump.from.fall, true); return;}

                                // Common #

                                    if (air.Term_Input_Jump ( ))
                                    { state.standard.air.Jump (ply.__state._jump.from.jump, true); return;}

                            // #### action #

                                if (mag.input.action.start)
                                {
                                    // Slash Up #

                                        if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash))
                                        { state.standard.action.handheld.Slash__Up__Ready (ply.phy.direction); return;}

                                    // Action Up #

                                        state.standard.action.hand.Action__Up (true);
                                        // Action from look up either starts an upward slash when
                                        // the handheld action is slash, or else always performs
                                        // Action__Up with true and returns. That means the touch
                                        // check below runs only on frames where action did not
                                        // start.
                                        return;
                                }

                            // Touch #

                                if (Term__Touch__Common ())
                                    return;
                        }
                
                    // #### look_Up / carry #

                        if (mag.character.state.term.standard.Look_Up__Carry (ply.state))
                        {
                            // #### input #

                                // Vertical #

                                    if (input.Term__Vertical__Null ( )) { state.standard.ground._static.Idle__Carry (false, 0); return;}

                                // Down #

                                    if (standard.Term__Down__Action ( ))
                                    { state.standard.ground._static.Pick__Objects__Down ( ); return; }

                                // Direction #

                                    if (input.Term__Direction__Same__Start ( ))
                                    { state.standard.ground.@dynamic.Run__Carry ( ); return; }

                                // Platform #

                                    if (input.Term__Platform__Down__Jump ( ))
                                    { state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true); return;}

                                // Common #

                                    if (air.Term_Input_Jump ( ))
                                    { state.standard.air.Jump__Carry (ply.__state._jump.from.jump, true); return;}

                            // #### action #

                                if (mag.input.action.start)
                                { state.standard.action.objects.Throw__Charge (false); return; }
                        
                            // Touch #

                                if (Term__Touch__Carry ( ))
                                    return;
                        }

                    // ####  look_Up / throw_Charge #

                        if (ply.state == mag.character.state._id.look_Up.throw_Charge)
                        {
                            // #### input #

                                // Jump #

                                    // ##### ground

                                        if (ply.phy.contact.bottom && input.Term__Direction__Keep ( ))
                                        {
                                            // The facing is copied from the horizontal input
                                            // before the run starts, so the charged run moves
                                            // toward the held direction. This only happens on the
                                            // ground with a direction held.
                                            Set (ref ply.phy.direction, mag.input.direction.horizontal);

                                            // This return ends the frame, so the jump and throw
                                            // checks below do not run while a grounded direction
                                            // is held.
                                            state.standard.ground.@dynamic.Run__Throw_Charge ( );
                                            // When the player is not grounded, or no direction is
                                            // held, control continues to the jump checks.
                                            return;
                                        }
                                            
                                    // ##### air

                                        if (input.Term__Platform__Down__Jump ( ))
                                        { state.standard.air.Jump__Throw_Charge (ply.__state._jump.from.fall, false); return; }

                                        // The jump variants pass false as the second argument,
                                        // while the standard jumps elsewhere pass true.
                                        if (air.Term_Input_Jump ( ))
                                        { state.standard.air.Jump__Throw_Charge (ply.__state._jump.from.jump, false); return; }

                            // #### action #

                                // Throw #

                                    // ##### cancel

                                        if (input.Term__Vertical__Null ( ))
                                        { state.standard.action.objects.Throw__Charge__Sprite ( ); return; }

                                    // ##### action end

                                        if (ply.__state._throw.charge.active && !mag.input.action.keep)
                                        { action.Throw__Action ( ); return; }
                        }
                
                    // #### down #

                        if (mag.character.state.term.standard.Down (ply.state))
                        {
                            // #### input #

                                // Vertical #

                                    if (Term__Look_Up__Start ( ))
                                    { state.standard.ground._static.Look_Up ( ); return;}

                                // Direction #

                                    if (input.Term__Direction__Keep ( )) 
                                    { state.standard.ground.@dynamic.Run__Standard ( ); return;}

                                // Platform #

                                    if (input.Term__Platform__Down__Jump ( ))
                                    { state.standard.air.Jump (ply.__state._jump.from.fall, true); return;}

                                // Common #

                                    if (air.Term_Input_Jump ( ))
                                    { state.standard.air.Jump (ply.__state._jump.from.jump, true); return;}

                            // #### action #

                                // To Action #

                                    if (action.Term__To__Action__Ground ( ))
                                        return;

                            // Touch #

                                if (Term__Touch__Common ())
                                    return;
                        }

                // ### dynamic #

                    // #### run #

                        // ##### standard #

                            if (ply.state == mag.character.state._id.run.standard)
                            {
                                // #### input #

                                    // Direction #

                                        if (input.Term__Direction__Null ( ))
                                        { state.standard.ground._static.Idle (true, ply.phy.direction); return; }

                                    // Vertical #

                                        if (mag.input._down.start)
                                        { state.standard.ground._static.squat.Idle ( ); return; }

                                        // A down start is checked before look up, so pressing down
                                        // and up together from a standard run squats.
                                        if (Term__Look_Up__Start ( ))
                                        { state.standard.ground._static.Look_Up ( ); return; }

                                    // Platform #

                                        if (input.Term__Platform__Down__Jump ( ))
                                        { state.standard.air.Jump (ply.__state._jump.from.fall, true); return;}

                                    // Common #

                                        if (air.Term_Input_Jump ( ))
                                        { state.standard.air.Jump (ply.__state._jump.from.jump, true); return;}

                                // #### action #

                                    // Handheld #

                                        if (mag.input.action.start && ply.Term__Handheld__Action (_Dressing._handheld._action.blow_Bubble))
                                        { state.standard.ground.@dynamic.Run__Blow_Bubble__Action (true, false); return; }

                                    // To Action #

                                        if (action.Term__To__Action__Ground ( ))
                                            return;

                                // Touch #

                                    if (Term__Touch__Common ())
                                        return;
                            }

                        // ##### carry #

                            if (ply.state == mag.character.state._id.run.carry)
                            {
                                // #### input #

                                    // Direction #

                                        if (input.Term__Direction__Null ( ))
                                        { state.standard.ground._static.Idle__Carry (true, ply.phy.direction); return; }

                                    // Platform #

                                        if (input.Term__Platform__Down__Jump ( ))
                                        { state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true); return;}

                                    // Common #

                                        if (air.Term_Input_Jump ( ))
                                        { state.standard.air.Jump__Carry (ply.__state._jump.from.jump, true); return;}

                                // #### action #

                                    if (mag.input.action.start)
                                    { state.standard.action.objects.Throw__Charge (false); return; }

                                // Touch #

                                    if (Term__Touch__Carry ( ))
                                        return;
                            }
                        
                        // ##### throw_Charge #

                            if (ply.state == mag.character.state._id.run.throw_Charge)
                            {
                                // #### input #

                                    // Platform #

                                        if (input.Term__Platform__Down__Jump ( ))
                                        { state.standard.air.Jump__Throw_Charge (ply.__state._jump.from.fall, false); return; }

                                        // The charged run exits to air with the same from.fall and
                                        // from.jump sources as the look up charge, both with
                                        // false.
                                        if (air.Term_Input_Jump ( ))
                                        { state.standard.air.Jump__Throw_Charge (ply.__state._jump.from.jump, false); return; }
                                
                                // #### action #

                                    // Throw #
                                    
                                           if (input.Term__Direction__Null ( ))
                                        { state.standard.action.objects.Throw__Charge__Sprite ( ); return; }

                                        // The throw fires only after _throw.charge.active is set
                                        // and the action button is no longer held. Releasing
                                        // before the charge is active is ignored here.
                                        if (ply.__state._throw.charge.active && !mag.input.action.keep)
                                        { action.Throw__Action ( ); return; }
                            }
                
                    // #### run / blow_Bubble #
                        
                        if (mag.character.state.term.standard.Run__Blow_Bubble (ply.state))
                        {
                            // #### input #

                                // Action #

                                    if (!mag.input.action.keep)
                                    { state.standard.ground.@dynamic.Run__Standard ( ); return; }

                                // Down #

                                    if (mag.input._down.start)
                                    { state.standard.ground._static.squat.Idle ( ); return; }

                                // Look Up #

                                    if (Term__Look_Up__Start ( ))
                                    { state.standard.ground._static.Look_Up ( ); return; }

                                // Common #

                                   if (air.Term_Input_Jump ( ))
                                   { state.standard.air.Jump (ply.__state._jump.from.jump, true); return; }
                        }
                    
                        // These two checks sit outside the blow bubble block above, so they also
                        // run after it when that block did not return. The bubble action finishes
                        // in place once the direction is released.
                        if (mag.character.state.term.standard.Run__Blow_Bubble__Action (ply.state) && input.Term__Direction__Null ( ))
                            { state.standard.action.handheld.Blow_Bubble__Action (true); return; }
                
                        // At the end of the bubble animation, releasing the direction returns to
                        // standing idle with false and 0, instead of to a run.
                        if (mag.character.state.term.standard.Run__Blow_Bubble__End (ply.state) && input.Term__Direction__Null ( ))
                        { state.standard.ground._static.Idle (false, 0); return; }

                    // #### dash #

                        // ##### standard #

                            if (mag.character.state.term.standard.Dash__Standard (ply.state))
                            {
                                // #### input #

                                    // Direction #

                                        if (input.Term__Direction__Null ( ) || input.Term__Direction__Change ( ))
                                        {
                                            // When a dash is released or reversed, a grounded
                                            // player brakes. A player who is not touching ground
                                            // is switched into a jump from.other with false, so
                                            // running off an edge while dashing turns into a fall.
                                            if (ply.phy.contact.bottom)
                                                state.standard.ground.@dynamic.Brake__Standard ( );
                                            else
                                                state.standard.air.Jump (ply.__state._jump.from.other, false);

                                            // Either way the dash ends this frame, so the broom,
                                            // slash and gun shoot action checks below do not run.
                                            return;
                                        }

                                // #### action #

                                    if (mag.input.action.start)
                                    {
                                        // Broom Fly  #

                                            if (ply.Term__Handheld__Action (_Dressing._handheld._action.broom))
                                            { state.standard.air.Broom_Fly__Start ( ); return;}

                                        // Slash #

                                            if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash))
                                            { state.standard.ground.@dynamic.Dash__Slash ( ); return;}

                                        // Gun Shoot #

                                            if (ply.Term__Handheld__Action (_Dressing._handheld._action.gun_Shoot))
                                            { state.standard.ground.@dynamic.Dash__Gun_Shoot__Shoot ( ); return;}
                                    }

                                // Touch #

                                    if (Term__Touch__Dash ( ))
                                        return;
                            }

                        // ##### carry #

                            if (mag.character.state.term.standard.Dash__Carry (ply.state))
                            {
                                // #### input #

                                    // Direction #

                                        if (input.Term__Direction__Null ( ) || input.Term__Direction__Change ( ))
                                        {
                                            // Same rule for a carry dash: brake while carrying on
                                            // the ground, or a carry jump from.other when
                                            // airborne.
                                            if (ply.phy.contact.bottom)
                                                state.standard.ground.@dynamic.Brake__Carry ( );
                                            else
                                                state.standard.air.Jump__Carry (ply.__state._jump.from.other, false);

                                            // Returning here keeps a released dash from also
                                            // starting a throw charge in the same frame.
                                            return;
                                        }      

                                // #### action #

                                    if (mag.input.action.start)
                                    { state.standard.action.objects.Throw__Charge (false); return; }

                                // Touch #

                                    if (Term__Touch__Carry ( ))
                                        return;
                            }
                        
                        // ##### slash #

                            if (mag.character.state.term.standard.Dash__Slash (ply.state))
                            {
                                // #### input #

                                    // Action #

                                        if (mag.input.action.start)
                                            True (ref ply.__state._slash.combo);

                                        // Both the button and a matching touch only set the slash
                                        // combo flag, with no return. The combo is consumed
                                        // elsewhere, and the remaining ground tests keep running
                                        // this frame.
                                        if (Term__Touch__Dash__Slash__Continue ( ))
                                            True (ref ply.__state._slash.combo);
                            }

                        // ##### gun_Shoot #

                            if (mag.character.state.term.standard.Dash__Gun_Shoot__Shoot (ply.state))
                            {
                                // #### input #

                                    // Action #

                                        if (mag.input.action.start)
                                            True (ref ply.__state._gun_Shoot.combo);

                                        // As with slash, a gun shoot in progress only records a
                                        // combo request and does not change state here.
                                        if (Term__Touch__Dash__Gun_Shoot__Continue ( ))
                                            True (ref ply.__state._gun_Shoot.combo);
                            }

                            // After a shot has ended, a new action press or side touch starts
                            // another shot directly, instead of setting the combo flag.
                            if (mag.character.state.term.standard.Dash__Gun_Shoot__End (ply.state))
                            {
                                // #### input #

                                    // Action #

                                        if (mag.input.action.start)
                                        { state.standard.ground.@dynamic.Dash__Gun_Shoot__Shoot ( ); return; }

                                        // A side touch uses the same continue test as the shoot
                                        // state above, so a touch on the valid side restarts the
                                        // shot.
                                        if (Term__Touch__Dash__Gun_Shoot__Continue ( ))
                                        { state.standard.ground.@dynamic.Dash__Gun_Shoot__Shoot ( ); return; }
                            }

                        // ### dash_Slide #

                            if (mag.character.state.term.standard.Dash_Slide (ply.state))
                            {
                                // #### input #

                                    // Air #

                                        if (Term__Dash_Slide__End__Jump ( ))
                                        { state.standard.ground.@dynamic.Dash_Slide__End__Jump (ply.__state._jump.from.other); return;}

                                        // The release check comes first, so letting go of the
                                        // slide direction jumps with from.other even when jump
                                        // starts in the same frame. Only while the direction is
                                        // still held does a jump press give from.jump.
                                        if (mag.input.jump.start)
                                        { state.standard.ground.@dynamic.Dash_Slide__End__Jump (ply.__state._jump.from.jump); return;}

                                // #### action #

                                    if (Term__Dash_Slide__End__Throw ( ))
                                    { state.standard.ground.@dynamic.Dash_Slide__End__Throw ( ); return;}
                            }
                
                // #### brake #

                    // ##### standard #

                        if (mag.character.state.term.standard.Brake__Standard (ply.state))
                        {
                            // #### input #

                                // Vertical #

                                    if (mag.input._down.start)
                                    { state.standard.ground._static.squat.Idle ( ); return; }

                                    // Braking can be cancelled into a squat or a look up before
                                    // any run or jump checks.
                                    if (Term__Look_Up__Start ( ))
                                    { state.standard.ground._static.Look_Up ( ); return; }

                                // Direction #

                                    if (Term__Brake__To__Run ( ))
                                    { state.standard.ground.@dynamic.Run__Standard ( ); return; }

                                // Platform #

                                    if (input.Term__Platform__Down__Jump ( ))
                                    { state.standard.air.Jump (ply.__state._jump.from.fall, true); return;}

                                // Common #

                                    if (air.Term_Input_Jump ( ))
                                    { state.standard.air.Jump (ply.__state._jump.from.jump, true); return;}

                            // #### action #

                                if (mag.input.action.start)
                                {
                                    // Handheld #

                                        if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash))
                                        { state.standard.ground.@dynamic.Brake__Slash ( ); return; }

                                        // Slash is checked before gun shoot. When the action press
                                        // matches neither, control goes on to Term__Action__Up and
                                        // the generic ground action.
                                        if (ply.Term__Handheld__Action (_Dressing._handheld._action.gun_Shoot))
                                        { state.standard.ground.@dynamic.Brake__Gun_Shoot ( ); return; }
                                }

                                // Handheld / Touch #

                                    if (action.Term__Action__Up ( ))
                                    { state.standard.action.hand.Action__Up (true); return; }

                                // To Action #

                                    if (action.Term__To__Action__Ground ( ))
                                        return;

                                // Touch #

                                    if (Term__Touch__Brake ( ))
                                        return;

                            // Touch #

                                if (Term__Touch__Common ())
                                    return;
                        }
                
                    // ##### carry #

                        if (mag.character.state.term.standard.Brake__Carry (ply.state))
                        {
                            // #### input #

                                // Vertical #

                                    if (Term__Look_Up__Start ( ))
                                    { state.standard.ground._static.Look_Up__Carry ( ); return; }

                                // Direction #

                                    if (Term__Brake__To__Run ( ))
                                    { state.standard.ground.@dynamic.Run__Carry ( ); return; }

                                // Platform #

                                    if (input.Term__Platform__Down__Jump ( ))
                                    { state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true); return;}

                                // Common #

                                    if (air.Term_Input_Jump ( ))
                                    { state.standard.air.Jump__Carry (ply.__state._jump.from.jump, true); return;}

                            // #### action #

                                if (mag.input.action.start)
                                { state.standard.action.objects.Throw__Charge (false); return; }

                            // Touch #

                                if (Term__Touch__Carry ( ))
                                    return;
                        }
                
                    // ##### gun_Shoot #

                        if (mag.character.state.term.standard.Brake__Gun_Shoot (ply.state))
                        {
                            // #### input #

                                // Action #

                                    if (mag.input.action.start)
                                    {
                                        // During a brake shot each action press marks a combo and
                                        // records the current facing as the combo direction. The
                                        // touch path below instead multiplies the facing by the
                                        // touch direction.
                                        True (ref ply.__state._gun_Shoot.combo);
                                        Set (ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction);
                                    }

                            // #### touch #

                                Touch__Brake__Gun_Shoot__Continue ( );
                        }

                // ### slide #

                    if (mag.character.state.term.standard.Slide (ply.state))
                    {
                        // #### input #

                            // Direction #

                                if (ply.phy.contact.bottom && input.Term__Vertical__Null ( ))
                                { state.standard.ground._static.Idle (false, 0); return;}

                            // Vertical #

                                if (Term__Look_Up__Start ( ))
                                { state.standard.ground._static.Look_Up (); return;}

                                // The slide turns into a run only when down is released while a
                                // direction is held, so holding down keeps the slide going.
                                if (!mag.input._down.keep && input.Term__Direction__Keep ( )) 
                                { state.standard.ground.@dynamic.Run__Standard ( ); return;}

                            // Platform #

                                if (input.Term__Platform__Down__Jump ( ))
                                { state.standard.air.Jump (ply.__state._jump.from.fall, true); return;}

                            // Common #

                                if (air.Term_Input_Jump ( ))
                                { state.standard.air.Jump (ply.__state._jump.from.jump, true); return;}

                            // Air #

                                if (!ply.phy.contact.bottom && mag.input.direction.vertical != mag.input.directions.down)
                                { state.standard.air.Jump (ply.__state._jump.from.other, false); return;}

                        // #### action #

                            // To Action #

                                if (action.Term__To__Action__Ground ( ))
                                    return;

                        // Touch #

                            if (Term__Touch__Common ())
                                return;
                    }
    }

    /// <summary>
    /// Shared input handler for the static idle, standard stun and slap states. It returns true
    /// after it makes a transition, and false so the caller can go on. The checks run in this
    /// order: platform drop, squat, look up, run or dash, jump, ground action, touch.
    /// </summary>
    bool Term__Common__Standard ( )
    {
        // #### input #

            // Direction #

                if (input.Term__Platform__Down__Down ( ))
                { state.standard.air.Jump (ply.__state._jump.from.fall, true); return true; }

            // Vertical #

                if (mag.input._down.start)
                { state.standard.ground._static.squat.Idle ( ); return true;}

                // A look up start is refined by the handheld item. A closed or open umbrella gives
                // its own upward action, a rideable object in range is mounted, and otherwise the
                // player just looks up.
                if (Term__Look_Up__Start ( ))
                {
                    // Dressing Type #

                        int dressing_Id = ply.dressing_Id [_Dressing._type.handheld];

                    // Umberlla Close #
                    
                        if (mag.dressing.handheld.term.Umberlla__Close (dressing_Id))
                        { state.standard.action.handheld.Umberlla__Close__Up ( ); return true; }

                    // Umberlla Open #
                    
                        if (mag.dressing.handheld.term.Umberlla__Open (dressing_Id))
                        { state.standard.action.handheld.Umberlla__Open__Up ( ); return true; }

                    // Ride Up #

                        if (Term__Ride__Up ( ))
                            return true;

                    // This is the fallback when no umbrella or ride applies, so a look up start in
                    // this handler always leads to a transition.
                    state.standard.ground._static.Look_Up ( ); return true;
                }

            // Direction #
                
                if (input.Term__Direction__Keep ( ))
                {
                    // A held direction becomes a dash only when the run combo timer is still
                    // running and points the same way (see Term__Dash). Otherwise it becomes a
                    // plain run.
                    if (Term__Dash ( ))
                    { state.standard.ground.@dynamic.Dash (false); return true; }

                    // Run__Standard is the fallback, so Term__Common__Standard returns true for
                    // any frame with a held direction.
                    state.standard.ground.@dynamic.Run__Standard ( ); return true;
                }

            // Platform #

                if (input.Term__Platform__Down__Jump ( ))
                { state.standard.air.Jump (ply.__state._jump.from.fall, true); return true; }

            // Common #

                if (air.Term_Input_Jump ( ))
                { state.standard.air.Jump (ply.__state._jump.from.jump, true); return true; }

        // #### action #

            // To Action #

                if (action.Term__To__Action__Ground ( ))
                    return true;

        // Touch #

            if (Term__Touch__Common ())
                return true;

        // False tells _Update that no common transition happened. It then continues with its own
        // state-specific branches.
        return false;
    }
    
    /// <summary>
    /// Carry counterpart of Term__Common__Standard. Its order is platform drop, put down, look up,
    /// carry run or dash, jump, action, touch. Unlike the standard handler, look up uses
    /// Term__Look_Up, which is the held direction and not only a start.
    /// </summary>
    bool Term__Common__Carry ( )
    {
        // #### input #

            // Direction #

                if (input.Term__Platform__Down__Down ( ))
                { state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true); return true; }

            // Down #
            
                if (standard.Term__Down__Action ( ))
                { state.standard.ground._static.Pick__Objects__Down ( ); return true; }

            // Look Up #
            
                if (Term__Look_Up ( ))
                { state.standard.ground._static.Look_Up__Carry ( ); return true; }

            // Direction #

                if (input.Term__Direction__Keep ( ))
                {
                    // A dash combo while carrying gives Dash__Carry. Otherwise the carry run block
                    // below is reached for any held direction.
                    if (Term__Dash ( ))
                    { state.standard.ground.@dynamic.Dash__Carry ( ); return true; }
                
                    { state.standard.ground.@dynamic.Run__Carry ( ); return true; }
                 }
                
            // Platform #
            
                if (input.Term__Platform__Down__Jump ( ))
                { state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true); return true; }

            // Common #

                if (air.Term_Input_Jump ( ))
                { state.standard.air.Jump__Carry (ply.__state._jump.from.jump, true); return true; }

        // #### action #

            if (mag.input.action.start)
            {
                // Door #

                    if (action.Term__Tile__Door (mag.character.state.standard.action._action.position.toggle.standard))
                    { state.standard.action.hand.Action__Carry ( ); return true; }

                // Throw #

                    state.standard.action.objects.Throw__Charge (false);
                    // An action press while carrying either works a door at the standard toggle
                    // offset or else starts a throw charge with false. Either way the press is
                    // handled here.
                    return true;
            }

        // Touch #

            if (Term__Touch__Carry ())
                return true;

        // False means no carry transition matched. The caller then moves on to its later checks.
        return false;
    }

        /// <summary>
        /// Looks for a pickable tile on the player's tile, moved by one on y, at the depth layer
        /// given for one particular entry of the _Tile.tiles table. On a match it starts
        /// Pick__Handheld__Up with that origin's position and id.
        /// </summary>
        bool Term__Pick__Handheld__Up ( )
        {
            Vector2 position__world__player__tile = mag.converter.Position__World__To__Tile_World (ply.phy.position.world);
            
            // The casts to int drop the fraction of the tile coordinates. For example, a tile
            // position of (7.0, 3.0) gives origin_x 7 and origin_y 4.
            int origin_x = (int) position__world__player__tile.x;
            int origin_y = (int) position__world__player__tile.y + 1;
            // The depth used for the lookup comes from the tile table entry of the named tile id,
            // so only tiles on that depth layer are considered.
            int origin_z = _Tile.tiles [_Tile.id.nature._object.flower.single.yellow].depth;

            // The y bound is checked before indexing mag.tile.tiles, so a player on the top row
            // makes the method return false instead of reading outside the array.
            if (mag.tile.Inside__World__Y (origin_y) && mag.tile.tiles [origin_x, origin_y, origin_z].exist)
            {
                // The hit cell may be any part of a larger tile, so mag.tile.Origin resolves it to
                // the tile's origin before its id and position are used.
                Tile__Manager._Origin origin = mag.tile.Origin (origin_x, origin_y, origin_z);

                // Only origin ids accepted by Interact__Pick start the pick. The z layer is passed
                // on as the kind id argument.
                if (mag.tile.term.Interact__Pick (origin.id))
                { state.standard.ground._static.Pick__Handheld__Up (origin.position, origin_z, origin.id); return true ;}
            }

            // False when the row is outside the world, the cell is empty, or the tile cannot be
            // picked.
            return false;
        }

        /// <summary>
        /// Called when a rock, paper or scissors gesture key is released. If action is still held
        /// the player goes back to the static ready pose with false. Otherwise the game ends in the
        /// squat idle.
        /// </summary>
        void Squat__Rock_Paper_Scissors__Action_End ( )
        {
            if (!mag.input.action.keep)
                state.standard.ground._static.squat.Idle ( );
            else
                state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static (false);
        }

        /// <summary>
        /// True only for straight up. For example, vertical up with horizontal null gives true, and
        /// up plus right gives false, so diagonal input never counts as looking up.
        /// </summary>
        public bool Term__Look_Up ( ) { if (mag.input.direction.vertical == mag.input.directions.up && mag.input.direction.horizontal == mag.input.directions._null) return true; return false;}
        /// <summary>
        /// Adds the up start condition, so this fires only in the frame up goes down, while
        /// Term__Look_Up__Keep needs up to be held.
        /// </summary>
        public bool Term__Look_Up__Start ( ) { if (Term__Look_Up ( ) && mag.input._up.start) return true; return false;}
        public bool Term__Look_Up__Keep ( ) { if (Term__Look_Up ( ) && mag.input._up.keep) return true; return false;}

        /// <summary>
        /// Scans every object of each kind listed in _Objects.state.ride.up. The first object whose
        /// collider area holds the player's middle point is mounted as horse, bicycle, motorcycle
        /// or car, checked in that order.
        /// </summary>
        public bool Term__Ride__Up ( )
        {
            // The player's middle point is the world position plus the collider's middle offset.
            // The same construction is used for each object below.
            Vector2 position__player__middle = ply.phy.position.world + ply.phy.collider.middle;

            for (int ii = 0; ii < _Objects.state.ride.up.Count; ii++)
            {
                int kind_Id = _Objects.state.ride.up [ii];

                // Kinds with no live objects are skipped before the inner loop.
                if (mag.objects.kinds [kind_Id].objects.Count > 0)
                {
                    for (int jj = 0; jj < mag.objects.kinds [kind_Id].objects.Count; jj++)
                    {
                        Vector2 position__objects__middle = mag.objects.kinds [kind_Id].objects [jj].phy.position.world + mag.objects.kinds [kind_Id].objects [jj].phy.collider.middle;

                        // Containment is tested with Position_Inside_Range, using half the
                        // object's collider size as the range around the object's middle.
                        if (Position_Inside_Range (position__player__middle, position__objects__middle, mag.objects.kinds [kind_Id].objects [jj].phy.collider.size.Half ( )))
                        {
                            // Horse #

                                if (Term__Ride__Up__Horse (kind_Id, jj))
                                    state.special.objects.animal.horse._Start (kind_Id, jj, mag.character.state.special.objects._ride.type.up);


                            // Bicycle #

                                else if (mag.objects.term.Bicycle (kind_Id))
                                    state.special.objects.vehicle.bicycle.Start_ (kind_Id, jj);

                            
                            // Motorcycle #

                                else if (mag.objects.term.Motorcycle (kind_Id))
                                    state.special.objects.vehicle.motorcycle.Start_ (kind_Id, jj);

                            
                            // Car #

                                else if (mag.objects.term.Car (kind_Id))
                                    state.special.objects.vehicle.car.Start_ (kind_Id, jj);

                            
                            // The method returns true as soon as the first object in range is
                            // found. Later kinds and objects are not examined in that call.
                            return true;
                        }
                    }
                }
            }

            // False means no object of a rideable kind overlaps the player's middle point.
            return false;
        }

        // # type #

            // ## horse #

                bool Term__Ride__Up__Horse (int Kind_Id, int Object_Id)
                {
                    // A horse can be mounted only when its own state passes its
                    // Term__State__Ground check. A horse that fails falls through to the bicycle,
                    // motorcycle and car tests.
                    if (mag.objects.term.Horse (Kind_Id) && mag.objects.kinds [Kind_Id].objects [Object_Id].horse.Term__State__Ground (mag.objects.kinds [Kind_Id].objects [Object_Id].state))
                        return true;

                    return false;
                }
        
        /// <summary>
        /// A dash needs the run combo timer above zero and the horizontal input equal to the
        /// combo's direction. For example, with timer 0.1 and direction right, holding right
        /// dashes, while holding left runs.
        /// </summary>
        public bool Term__Dash ( ) { if (ply.input.move_Combo.run.timer > 0 && ply.input.move_Combo.run.direction == mag.input.direction.horizontal) return true; return false;}

        /// <summary>
        /// Reports that the slide should end in a jump once the horizontal input stops matching the
        /// facing. Facing right, anything but right (left or none) returns true. Facing any other
        /// way, anything but left returns true.
        /// </summary>
        bool Term__Dash_Slide__End__Jump ( )
        {
            if (ply.phy.direction == right) { if (mag.input.direction.horizontal != right) return true; }
            else if (mag.input.direction.horizontal != left) return true;

            return false;
        }

        /// <summary>
        /// The slide ends in a throw on the frame the action button starts.
        /// </summary>
        bool Term__Dash_Slide__End__Throw ( ) { if (mag.input.action.start) return true; return false;}
        
        /// <summary>
        /// A brake turns back into a run when a direction starts or changes. Holding the same
        /// direction from before the brake does not count.
        /// </summary>
        bool Term__Brake__To__Run ( ) { if (input.Term__Direction__Start ( ) || input.Term__Direction__Change ( )) return true; return false; }

    /// <summary>
    /// Handles touch for the standard ground states. For each touch that started this frame, it
    /// tries, in this order: a special tile state, mounting a vehicle, standard actions, upward
    /// actions and the gameplay look UI. The first one that succeeds makes the method return true.
    /// </summary>
    public bool Term__Touch__Common ( )
    {
        // #### Touch #

            if (input.Term__Touch ( ))
            {
                // Each touch slot up to mag.input._touch.number is tried in turn, so with two new
                // touches the first slot's match wins.
                for (int ii = 0; ii < mag.input._touch.number; ii++)
                {
                    // Both positions are filled by the start check below. The zero values remain
                    // only when that slot had no starting touch, and then they are not used.
                    Vector2 position_World = Vector2.zero;
                    Vector2 position_Tile_World = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref position_World, ref position_Tile_World, ii))
                    {
                        Vector2 position__player = Term__Touch__Player_Position ( );
                        // The touched cell is resolved to its front-layer tile origin, so touching
                        // any cell of a larger tile gives the same origin position and id.
                        Tile__Manager._Origin origin = mag.tile.Origin (position_Tile_World, _Tile.depth.front);

                        if (Term__Touch__Tile__State__Special (origin.position))
                            return true;

                        if (Term__Touch__Objects__Ride_Up (position_World))
                            return true;

                        // The slot index ii is passed through so the gun shoot check can query
                        // that same touch.
                        if (Term__Touch__Action__Standard (position__player, position_Tile_World, position_World, origin.id, ii))
                            return true;

                        if (Term__Touch__Action__Up (position_World))
                            return true;

                        // The look UI is the last fallback for a touch, after every action and
                        // mount check has failed.
                        if (input.Term__Touch__UI_Gameplay__Look (position__player, position_Tile_World))
                            return true;
                    }
                }
            }

        // False after every slot has been tried without a match.
        return false;
    }

        /// <summary>
        /// Returns the player's tile position. When the previous physics step left zero remaining
        /// bottom margin, that position is moved by one on y, unless that row is outside the world.
        /// For example, tile (5, 3) becomes (5, 4) in that case.
        /// </summary>
        public Vector2 Term__Touch__Player_Position ( )
        {
            Vector2 position_Tile_World =  mag.converter.Position__World__To__Tile_World (ply.phy.position.world);

            // The margin is read from the mag.physics._timeing.prev slot, so the decision uses the
            // previous step's bottom margin and not the current one.
            if (ply.phy.margin [mag.physics._timeing.prev].remain.bottom == 0)
            {
                int origin_y = (int) position_Tile_World.y + 1;

                if (mag.tile.Inside__World__Y (origin_y))
                    position_Tile_World = new Vector2 (position_Tile_World.x, position_Tile_World.y + 1);
            }

            return position_Tile_World;
        }
    
        // # tag #

            // ## tile #

                bool Term__Touch__Tile__State__Special (Vector2 Touch_Origin_Position)
                {
                    // Contact__Interact__Tile is called before the lock position is read, so that
                    // position reflects the current contact.
                    ply.physics.Contact__Interact__Tile ( );

                    Vector2 tile_Special_Position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);

                    // The touch counts only when it hits the same origin as the locked special
                    // tile and the state renewal accepts the move to the special state. The
                    // renewal gets the player's world position by ref.
                    if (Touch_Origin_Position == tile_Special_Position && ply.physics.state_Renew.Term__To_Special_ (ref ply.phy.position.world, true))
                        return true;
                    
                    return false;
                }

            /// <summary>
            /// Touch version of Term__Ride__Up. Both the player's middle point and the touch point
            /// must lie in the object's collider area. It has bicycle, motorcycle and car branches
            /// but no horse branch.
            /// </summary>
            bool Term__Touch__Objects__Ride_Up (Vector2 Touch_Position_World)
            {
                Vector2 position__player__middle = ply.phy.position.world + ply.phy.collider.middle;

                for (int ii = 0; ii < _Objects.state.ride.up.Count; ii++)
                {
                    int kind_Id = _Objects.state.ride.up [ii];

                    if (mag.objects.kinds [kind_Id].objects.Count > 0)
                    {
                        for (int jj = 0; jj < mag.objects.kinds [kind_Id].objects.Count; jj++)
                        {
                            Vector2 position__objects__middle = mag.objects.kinds [kind_Id].objects [jj].phy.position.world + mag.objects.kinds [kind_Id].objects [jj].phy.collider.middle;

                            // The same half-size range is used for both tests, so touching a
                            // vehicle the player is not standing on does nothing.
                            if (Position_Inside_Range (position__player__middle, position__objects__middle, mag.objects.kinds [kind_Id].objects [jj].phy.collider.size.Half ( )) &&
                                Position_Inside_Range (Touch_Position_World, position__objects__middle, mag.objects.kinds [kind_Id].objects [jj].phy.collider.size.Half ( )))
                            {
                                // Bicycle #

                                    if (mag.objects.term.Bicycle (kind_Id))
                                        state.special.objects.vehicle.bicycle.Start_ (kind_Id, jj);

                                
                                // Motorcycle #

                                    else if (mag.objects.term.Motorcycle (kind_Id))
                                        state.special.objects.vehicle.motorcycle.Start_ (kind_Id, jj);

                                
                                // Car #

                                    else if (mag.objects.term.Car (kind_Id))
                                        state.special.objects.vehicle.car.Start_ (kind_Id, jj);

                                // True is returned for the first object that passes both range
                                // tests, and the scan stops there.
                                return true;
                            }
                        }
                    }
                }

                return false;
            }

            // ## action #

                public bool Term__Touch__Action__Interact__Toogle (Vector2 Position_Offset)
                {
                    // The probe cell is the player's tile moved by Position_Offset with scales 1
                    // and 1. Callers mirror the x of the offset by the facing before passing it
                    // in.
                    Vector2 touch_Position = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);

                    int origin_x = (int) touch_Position.x;
                    int origin_y = (int) touch_Position.y;

                    // Only y is bounds-checked before the tile lookups by layer.
                    if (mag.tile.Inside__World__Y (origin_y))
                    {
                        // Each collider depth layer from 0 up to _Tile.depth.collider is checked
                        // in order. The first layer whose origin tile has toggle.action.start set
                        // starts the toggle with the same offset, and the method returns.
                        for (int origin_z = 0; origin_z < _Tile.depth.collider; origin_z++)
                        {
                            int origin_Id = mag.tile.Origin_Id (touch_Position, origin_z);

                            if (_Tile.tiles [origin_Id].toggle.action.start)
                            { ply._state.common.Toogle__Start (Position_Offset); return true; }
                        }
                    }

                    return false;
                }

                /// <summary>
                /// Checks for a tile sprite action at the offset. The world point and its tile
                /// conversion are both passed to Term_Action_State, together with true.
                /// </summary>
                public bool Term__Touch__Action__Interact__Action__Tile (Vector2 Position_Offset)
                {
                    Vector2 position_Objects = mag.physics.Position_Offset (ply.phy, Position_Offset, 1, 1);
                    Vector2 position_Action = mag.converter.Position__World__To__Tile_World (position_Objects);

                    return mag.tile_Sprite.state.Term_Action_State (position_Objects, position_Action, true);
                }

                /// <summary>
                /// Object action at the offset point, passed to mag.objects.Term_Action with true.
                /// Its result is returned unchanged.
                /// </summary>
                public bool Term__Touch__Action__Interact__Action__Objects (Vector2 Position_Offset)
                {
                    Vector2 position_Objects = mag.physics.Position_Offset (ply.phy, Position_Offset, 1, 1);

                    return mag.objects.Term_Action (position_Objects, true);
                }

                /// <summary>
                /// Effect interaction at the offset world point, decided by Term__Interact__Point.
                /// </summary>
                public bool Term__Touch__Action__Interact__Action__Effect (Vector2 Position_Offset)
                {
                    Vector2 position_Objects = mag.physics.Position_Offset (ply.phy, Position_Offset, 1, 1);

                    return mag.effect.Term__Interact__Point (position_Objects);
                }

                /// <summary>
                /// Main touch handler for standard ground actions. Empty-hand actions (umbrella
                /// join, object pick, handheld pick) come first, then door, then the
                /// handheld-specific actions, and finally generic interaction at the standard
                /// toggle offset mirrored by the touch direction.
                /// </summary>
                bool Term__Touch__Action__Standard (Vector2 Player_Position, Vector2 Touch_Position_Tile, Vector2 Touch_Position_World, int Touch_Origin_Id, int Input_Touch_Id)
                {
                    // The touch direction is computed once and used by all sub-checks. It scales
                    // the x offsets so that a touch on the far side aims the action that way.
                    int direction = input.Touch__Direction__Face (Touch_Position_World);

                    // # empty #

                        if (ply.Term__Handheld__Empty ( ))
                        {
                            // Umberalla Moving #

                                if (action.Term__Umberlla__Together__Join (mag.character.state.standard.action._umberlla.together.join.position * (float) direction, ply.phy.direction * direction))
                                {
                                    // The direction is negated before both umbrella calls, so the
                                    // player turns toward the touch before the shared umbrella
                                    // join runs.
                                    input.Touch__Direction__Negative (direction);
                                    state.standard.action.handheld.Umberlla__Together__Interact ( );
                                    state.standard.action.handheld.Umberlla__Together__Standard ( );
                                    return true;
                                }

                            // Pick Up Objects #

                                if (action.Term__Pick__Objects__Up (ref ply.objects.temp.kind_Id, ref ply.objects.temp.object_Id, true))
                                { state.standard.ground._static.Pick__Objects__Up (false); return true; }

                            // Handheld #

                                if (Term__Touch__Pick__Handheld__Up (Touch_Position_World))
                                    return true;
                        }

                    // Door Action #

                        if (Term__Touch__Action__Standard__Door (Player_Position, Touch_Position_Tile, Touch_Origin_Id))
                            return true;

                    // # handheld
                        
                        // Give #
                        
                            if (Term__Touch__Handheld__Give (mag.character.state.standard.action._give.give.position.slant, direction))
                                return true;
                    
                        // Sneeze #
                        
                            if (Term__Touch__Handheld__Sneeze (Touch_Position_World))
                                return true;

                        // Boom #
                        
                            if (Term__Touch__Handheld__Broom (Touch_Position_World))
                                return true;

                        // Umberlla Shelter #
                        
                            if (Term__Touch__Handheld__Umberlla__Shelter (mag.character.state.standard.action._umberlla.shelter.position, direction))
                                return true;
                        
                        // Trumpet #

                            if (Term__Touch__Handheld__Trumpet (Touch_Position_World))
                                return true;
                        
                        // Slash

                            if (Term__Touch__Handheld__Slash (Touch_Position_World, direction))
                                return true;
                        
                        // Gun Shoot #

                            if (Term__Touch__Handheld__Gun_Shoot (Touch_Position_Tile, Touch_Position_World, direction, Input_Touch_Id))
                                return true;
                    
                        // Eat #

                            if (Term__Touch__Handheld__Eat__Tile (Touch_Position_Tile, direction))
                                return true;

                        // Kiss #

                            if (Term__Touch__Handheld__Kiss (Touch_Position_Tile, direction))
                                return true;

                        // Clapping #

                            if (Term__Touch__Handheld__Clapping (Touch_Position_World))
                                return true;

                    // # Interact #

                        // Action Stnadard #

                            Vector2 position_Offset;

                            // The x of the toggle offset is multiplied by the touch direction, and
                            // y is kept. For example, an offset of (1, 0) with a touch direction
                            // of -1 gives (-1, 0), which probes the tile on the other side.
                            position_Offset = new Vector2 (mag.character.state.standard.action._action.position.toggle.standard.x * direction, mag.character.state.standard.action._action.position.toggle.standard.y);

                            // The UI check needs the touched tile to equal the offset tile
                            // exactly. Only then does it ask the hand state.
                            if (Term__Touch__Action__Standard__UI_Gameplay (Touch_Position_Tile, position_Offset))
                                return true;

                        // Get and Drop Down Tile #

                            if (ply.Term__Handheld__Empty ( ))
                            {
                                // Getting from a guest is tried before getting from a tile. With a
                                // full hand, only dropping onto the tile is tried.
                                if (ply._state.common.Term__Handheld_Get__Guest (position_Offset)) { Touch__Action__Standard (direction); return true;}
                                if (ply._state.common.Term__Handheld_Get__Tile (position_Offset)) { Touch__Action__Standard (direction); return true;}
                            }

                            else if (ply._state.common.Term__Handheld_Drop__Tile (position_Offset, true))
                            { Touch__Action__Standard (direction); return true;}

                        // Action Standard #

                            bool touch = false;

                            // The four interaction checks below do not stop at the first match.
                            // Each runs, each match calls Touch__Action__Standard, and touch is
                            // passed to True every time one matches.
                            if (Term__Touch__Action__Interact__Toogle (position_Offset))
                            {
                                Touch__Action__Standard (direction);

                                True (ref touch);
                            }

                            if (Term__Touch__Action__Interact__Action__Tile (position_Offset))
                            {
                                Touch__Action__Standard (direction);

                                True (ref touch);
                            }

                            if (Term__Touch__Action__Interact__Action__Objects (position_Offset))
                            {
                                Touch__Action__Standard (direction);

                                True (ref touch);
                            }

                            if (Term__Touch__Action__Interact__Action__Effect (position_Offset))
                            {
                                Touch__Action__Standard (direction);

                                True (ref touch);
                            }

                            // The result is the touch flag, so the method reports a hit if any of
                            // the four interactions matched.
                            return touch;
                }

                /// <summary>
                /// A handheld pick by touch needs the touch to land on the player
                /// (Term__Touch__Player) before the tile above is checked.
                /// </summary>
                bool Term__Touch__Pick__Handheld__Up (Vector2 Touch_Position_World)
                {
                    if (input.Term__Touch__Player (Touch_Position_World) && Term__Pick__Handheld__Up ())
                        return true;
                    
                    return false;
                }

        /// <summary>
        /// The door counts only when the touched front-layer origin equals the origin at the
        /// standard toggle offset. That offset is mirrored toward the side the touch lies on, as
        /// seen from Player_Position.
        /// </summary>
        bool Term__Touch__Action__Standard__Door (Vector2 Player_Position, Vector2 Touch_Position, int Touch_Origin_Id)
        {
            // This overload decides direction from the player's tile position and the touched
            // tile, not from the world touch point.
            int direction = input.Touch__Direction__Face (Player_Position, Touch_Position);

            // Position #

                Vector2 position_Offset;
            
                position_Offset = new Vector2 (mag.character.state.standard.action._action.position.toggle.standard.x * direction, mag.character.state.standard.action._action.position.toggle.standard.y);
            
                Vector2 position_Action = mag.physics.Position_Offset_Tile (ply.phy, position_Offset, 1, 1);

            // Door #

                int origin_Id = mag.tile.Origin_Id (position_Action, _Tile.depth.front);

                // Comparing origin ids means touching any cell of the door tile in front of the
                // player works.
                if (Touch_Origin_Id == origin_Id && mag.tile_Sprite._home_Door.Term__Door (Touch_Origin_Id))
                {
                    input.Touch__Direction__Negative (direction);

                    // A player carrying objects uses the carry action at the door. Everyone else
                    // uses the standard hand action with true.
                    if (mag.character.state.term.standard.Carry__Objects (ply.state))
                        state.standard.action.hand.Action__Carry ( );
                    else
                        state.standard.action.hand.Action__Standard (true);

                    return true;
                }

            return false;
        }

        // # type #

            // ## handheld #

                bool Term__Touch__Handheld__Give (Vector2 Position_Offset, int Direction_Face)
                {
                    // The give offset is mirrored by the touch direction before
                    // Term__Handheld__Give tests it. A match turns the player and starts the give.
                    if (action.Term__Handheld__Give (Position_Offset * (float) Direction_Face))
                    {
                        input.Touch__Direction__Negative (Direction_Face);
                        state.standard.action.handheld.Give__Ready ( );
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Sneeze (Vector2 Touch_Position_World)
                {
                    // Only the tissue touch test is applied. This path does not turn the player.
                    if (common.Term__Touch__Tissue (Touch_Position_World))
                    {
                        state.standard.action.handheld.Sneeze__Ready ( );
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Broom (Vector2 Touch_Position_World)
                {
                    // The broom sweep needs a broom-type handheld and a touch on the player.
                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.broom) && input.Term__Touch__Player (Touch_Position_World))
                    {
                        state.standard.action.handheld.Broom_Sweep__Action ( );
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Umberlla__Shelter (Vector2 Position_Offset, int Direction_Face)
                {
                    // The shelter offset is mirrored by the touch direction, like the give offset.
                    if (action.Term__Handheld__Umberlla__Shelter (Position_Offset * (float) Direction_Face))
                    {
                        input.Touch__Direction__Negative (Direction_Face);
                        state.standard.action.handheld.Umberlla__Shelter ( );
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Trumpet (Vector2 Touch_Position_World)
                {
                    // The trumpet switches to a special handheld state, not a standard action.
                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.trumpet) && input.Term__Touch__Player (Touch_Position_World))
                    {
                        state.special.handheld.Trumpet ( );
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Slash (Vector2 Touch_Position_World, int Direction_Face)
                {
                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash))
                    {
                        // The slash target x is the player's x plus the slash offset times the
                        // facing and the touch direction. For example, with offset 2, facing 1 and
                        // touch direction -1, the target is at x - 2. Its y is the collider's
                        // middle height.
                        float x = ply.phy.position.world.x + input._touch.slash.position_Offset_X * ply.phy.direction * Direction_Face;
                        float y = ply.phy.position.world.y + ply.phy.collider.middle.y;

                        Vector2 position_Offset = new Vector2 (x, y);

                        // The touch must fall within half the configured slash range of that
                        // target point.
                        if (Position_Inside_Range (Touch_Position_World, position_Offset, input._touch.slash.range.Half ( )))
                        {
                            input.Touch__Direction__Negative (Direction_Face);
                            state.standard.action.handheld.Slash__Down__Ready (ply.phy.direction);
                            return true;
                        }
                    }

                    return false;
                }
            
                bool Term__Touch__Handheld__Gun_Shoot (Vector2 Touch_Position_Tile, Vector2 Touch_Position_World, int Direction_Face, int Input_Touch_Id)
                {
                    // When the gun shoot touch test passes, a toggle at the touched tile takes
                    // priority and counts as handled without firing.
                    if (common.Term__Gun_Shoot (Touch_Position_World, Input_Touch_Id))
                    {
                        if (Term__Touch__Action__Interact__Toogle (Touch_Position_Tile, Direction_Face))
                            return true;

                        input.Touch__Direction__Negative (Direction_Face);
                        // Otherwise the player turns toward the touch and fires, passing the
                        // facing as updated by Touch__Direction__Negative.
                        state.standard.action.handheld.Gun_Shoot__Shoot (ply.phy.direction);
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Eat__Tile (Vector2 Touch_Position_Tile, int Direction_Face)
                {
                    Vector2 position_Offset;
                    // The eat offset is mirrored by the touch direction, and the touched tile must
                    // equal the offset tile.
                    position_Offset = new Vector2 (mag.character.state.standard.action._eat.interact.position.x * Direction_Face, mag.character.state.standard.action._eat.interact.position.y);

                    Vector2 position_Action = mag.physics.Position_Offset_Tile (ply.phy, position_Offset, 1, 1);

                    // The tile position is compared first, so the key check on state.common only
                    // runs for a touch on exactly that tile.
                    if (Touch_Position_Tile == position_Action && state.common.Term__Eat__Tile__Key (position_Offset))
                    {
                        input.Touch__Direction__Negative (Direction_Face);
                        state.standard.action.hand.Eat__Tile__Ready ( );

                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Kiss (Vector2 Touch_Position_Tile, int Direction_Face)
                {
                    // Before the kiss check, a toggle at the touched tile is tried and takes
                    // priority. That overload calls Touch__Action__Standard itself.
                    if (Term__Touch__Action__Interact__Toogle (Touch_Position_Tile, Direction_Face))
                        return true;

                    Vector2 position_Offset;
                    position_Offset = new Vector2 (mag.character.state.standard.action._kiss.interact.position.x * Direction_Face, mag.character.state.standard.action._kiss.interact.position.y);

                    // The kiss probe uses a world point (Position_Offset), not a tile position
                    // like the eat check.
                    Vector2 position_Action = mag.physics.Position_Offset (ply.phy, position_Offset, 1, 1);

                    if (action.Term__Kiss (position_Action))
                    {
                        input.Touch__Direction__Negative (Direction_Face);
                        state.standard.action.hand.Kiss__Ready ( );
                        return true;
                    }

                    return false;
                }

                bool Term__Touch__Handheld__Clapping (Vector2 Touch_Position_World)
                {
                    // Clapping depends only on common.Term__Touch__Clapping. There is no direction
                    // change.
                    if (common.Term__Touch__Clapping (Touch_Position_World))
                    {
                        state.standard.action.hand.Clapping__Action ( );
                        return true;
                    }

                    return false;
                }

            // ## ground #

                bool Term__Touch__Action__Interact__Toogle (Vector2 Touch_Position_Tile, int Direction_Face)
                {
                    Vector2 position_Offset;
                    // Tile-touch toggle: the standard toggle offset is mirrored by the face
                    // direction, and the touched tile must match that cell before the offset
                    // overload looks for a toggle there.
                    position_Offset = new Vector2 (mag.character.state.standard.action._action.position.toggle.standard.x * Direction_Face, mag.character.state.standard.action._action.position.toggle.standard.y);

                    Vector2 position_Action = mag.physics.Position_Offset_Tile (ply.phy, position_Offset, 1, 1);

                    // The two-argument call resolves to the Vector2-only overload above. That one
                    // already calls Toogle__Start, and this method also performs the standard hand
                    // action.
                    if (Touch_Position_Tile == position_Action && Term__Touch__Action__Interact__Toogle (position_Offset))
                    { Touch__Action__Standard (Direction_Face); return true;}

                    return false;
                }

                bool Term__Touch__Action__Standard__UI_Gameplay (Vector2 Touch_Position_Tile, Vector2 Position_Offset)
                {
                    // True only when the touched tile equals the offset tile and the hand state
                    // accepts gameplay UI there.
                    Vector2 position_Action = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);

                    return Touch_Position_Tile == position_Action && ply._state.standard.action.hand.Term__Action__Standard__UI_Gameplay (position_Action);
                }

                /// <summary>
                /// Every standard touch action goes through here, so the player turns toward the
                /// touch before Action__Standard starts with false.
                /// </summary>
                void Touch__Action__Standard (int Direction_Face)
                {
                    input.Touch__Direction__Negative (Direction_Face);
                    state.standard.action.hand.Action__Standard (false);
                }

                bool Term__Touch__Action__Up (Vector2 Touch_Position_World)
                {
                    // Upward counterpart of Term__Touch__Action__Standard. It uses the toggle.up
                    // offset mirrored by the touch direction, and it adds a handheld pick as a
                    // fifth interaction.
                    int direction = input.Touch__Direction__Face (Touch_Position_World);

                    // Position #
    
                        Vector2 position_Offset;
                    
                        // For example, a toggle.up offset of (1, 1) with a touch direction of -1
                        // gives (-1, 1), so the probe moves to the opposite side and keeps its
                        // height.
                        position_Offset = new Vector2 (mag.character.state.standard.action._action.position.toggle.up.x * direction, mag.character.state.standard.action._action.position.toggle.up.y);

                    // UI Gameplay #

                        if (Term__Touch__Action__Up__UI_Gameplay (Touch_Position_World, position_Offset))
                            return true;

                    // Get and Drop Down Tile #

                        if (ply.Term__Handheld__Empty ( ))
                        {
                            // As in the standard path, taking from a guest comes before taking
                            // from a tile, and dropping is tried only with a full hand.
                            if (ply._state.common.Term__Handheld_Get__Guest (position_Offset)) { Touch__Action__Up (direction); return true;}
                            if (ply._state.common.Term__Handheld_Get__Tile (position_Offset)) { Touch__Action__Up (direction); return true;}
                        }

                        else if (ply._state.common.Term__Handheld_Drop__Tile (position_Offset, true))
                        { Touch__Action__Up (direction); return true;}

                    // Action Up #

                        bool touch = false;

                        // All five checks run in order without stopping, and each match calls
                        // Touch__Action__Up, so touch reports whether any matched.
                        if (Term__Touch__Action__Interact__Toogle (position_Offset))
                        {
                            Touch__Action__Up (direction);

                            True (ref touch);
                        }

                        if (Term__Touch__Action__Interact__Action__Tile (position_Offset))
                        {
                            Touch__Action__Up (direction);

                            True (ref touch);
                        }

                        if (Term__Touch__Action__Interact__Action__Objects (position_Offset))
                        {
                            Touch__Action__Up (direction);

                            True (ref touch);
                        }

                        if (Term__Touch__Action__Interact__Action__Effect (position_Offset))
                        {
                            Touch__Action__Up (direction);

                            True (ref touch);
                        }

                        if (Term__Touch__Action__Up__Pick_Handheld_Up (position_Offset))
                        {
                            Touch__Action__Up (direction);

                            True (ref touch);
                        }

                        return touch;
                }

                bool Term__Touch__Action__Up__UI_Gameplay (Vector2 Touch_Position_World, Vector2 Position_Offset)
                {
                    // Both positions are tile coordinates: the touch is converted from world
                    // space, and the offset from the player is turned into a tile cell.
                    Vector2 touch_Position = mag.converter.Position__World__To__Tile_World (Touch_Position_World);
                    Vector2 position_Offset = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);

                    return touch_Position == position_Offset && ply._state.standard.action.hand.Term__Action__Up__UI_Gameplay (position_Offset);
                }

                bool Term__Touch__Action__Up__Pick_Handheld_Up (Vector2 Position_Offset)
                {
                    // The offset is turned into a tile cell before the hand state tests whether
                    // something can be picked up there.
                    Vector2 position_Offset = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);

                    return ply._state.standard.action.hand.Term__Action__Up__Pick_Handheld_Up (position_Offset);
                }
            
                void Touch__Action__Up (int Direction_Face)
                {
                    // Here the player is turned with Direction_Opposite when the face direction is
                    // negative. The standard path uses Touch__Direction__Negative instead.
                    if (Direction_Face == negative) ply.Direction_Opposite ( );

                    state.standard.action.hand.Action__Up (false);
                }

            // # carry #
            
                bool Term__Touch__Carry ( )
                {
                    // Touch handling while carrying: for each starting touch, the door is tried
                    // first and then a throw. The first match returns true.
                    if (input.Term__Touch ( ))
                    {
                        for (int ii = 0; ii < mag.input._touch.number; ii++)
                        {
                            Vector2 position_World = Vector2.zero;
                            Vector2 position_Tile_World = Vector2.zero;

                            if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref position_World, ref position_Tile_World, ii))
                            {
                                Vector2 position__player = Term__Touch__Player_Position ( );

                                // The front-layer origin id of the touched cell is compared inside
                                // the door check with the id at the toggle offset.
                                int origin_Id = mag.tile.Origin_Id (position_Tile_World, _Tile.depth.front);

                                if (Term__Touch__Action__Standard__Door (position__player, position_Tile_World, origin_Id))
                                    return true;

                                if (Term__Touch__Throw (position_World, ii))
                                    return true;
                            }
                        }
                    }

                    return false;
                }

                bool Term__Touch__Throw (Vector2 Touch_Position_World, int Input_Touch_Id)
                {
                    // A throw by touch needs a touch on a valid side, as judged by
                    // Term__Touch__Side for that slot. The player turns toward it before the
                    // charge starts.
                    if (input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id))
                    {
                        int direction = input.Touch__Direction__Face (Touch_Position_World);
                        input.Touch__Direction__Negative (direction);

                        state.standard.action.objects.Throw__Charge (false);
                        return true;
                    }

                    return false;
                }

            // # squat #

                bool Term__Touch__Squat ( )
                {
                    // Squat touch handler. Per starting touch it tries: door, handheld pick (empty
                    // hand) or kneel give and sneeze (full hand), object pick, fart, squat-offset
                    // interactions, and the look UI.
                    if (input.Term__Touch ( ))
                    {
                        for (int ii = 0; ii < mag.input._touch.number; ii++)
                        {
                            Vector2 position_World = Vector2.zero;
                            Vector2 position_Tile_World = Vector2.zero;

                            if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref position_World, ref position_Tile_World, ii))
                            {
                                // The touch direction mirrors the squat toggle offset and the
                                // kneel give offset for this touch.
                                int direction = input.Touch__Direction__Face (position_World);

                                Vector2 position__player = Term__Touch__Player_Position ( );

                                Tile__Manager._Origin origin = mag.tile.Origin (position_Tile_World, _Tile.depth.front);

                                // Door #

                                    if (Term__Touch__Squat__Action__Door (direction, origin.id))
                                        return true;

                                // # handheld #

                                    // Empty

                                        if (ply.Term__Handheld__Empty ( ))
                                        {
                                            if (Term__Touch__Pick__Handheld__Up (position_World))
                                                return true; 
                                        }

                                    // Full #

                                        else
                                        {
                                            if (Term__Touch__Squat__Kneel_Give (position_World, direction))
                                                return true;

                                            if (Term__Touch__Squat__Sneeze (position_World))
                                                return true;
                                        }

                                // Objects #

                                    if (Term__Touch__Squat__Pick_Up__Objects ( ))
                                        return true;

                                // Fart #

                                    if (Term__Touch__Squat__Fart (position_World))
                                        return true;

                                // Interact #

                                    // Action Squat #

                                        Vector2 position_Offset;

                                        // The squat toggle offset is mirrored by x the same way as
                                        // the standard one, so squat interactions reach the cell
                                        // at the squat height on the touched side.
                                        position_Offset = new Vector2 (mag.character.state.standard.action._action.position.toggle.squat.x * direction, mag.character.state.standard.action._action.position.toggle.squat.y);

                                        if (Term__Touch__Action__Standard__UI_Gameplay (position_Tile_World, position_Offset))
                                            return true;

                                    // Get and Drop Down Tile #

                                        if (ply.Term__Handheld__Empty ( ))
                                        {
                                            // Take from guest, then take from tile, with an empty
                                            // hand. With a full hand only a drop is tried. Each
                                            // success goes through Touch__Squat__Action.
                                            if (ply._state.common.Term__Handheld_Get__Guest (position_Offset)) { Touch__Squat__Action (direction); return true;}
                                            if (ply._state.common.Term__Handheld_Get__Tile (position_Offset)) { Touch__Squat__Action (direction); return true;}
                                        }

                                        else if (ply._state.common.Term__Handheld_Drop__Tile (position_Offset, true))
                                        { Touch__Squat__Action (direction); return true;}

                                    // Action Squat #

                                        bool touch = false;

                                        // As in the standing handler, all four interactions are
                                        // tried, and each match calls Touch__Squat__Action.
                                        if (Term__Touch__Action__Interact__Toogle (position_Offset))
                                        {
                                            Touch__Squat__Action (direction);

                                            True (ref touch);
                                        }

                                        if (Term__Touch__Action__Interact__Action__Tile (position_Offset))
                                        {
                                            Touch__Squat__Action (direction);

                                            True (ref touch);
                                        }

                                        if (Term__Touch__Action__Interact__Action__Objects (position_Offset))
                                        {
                                            Touch__Squat__Action (direction);

                                            True (ref touch);
                                        }

                                        if (Term__Touch__Action__Interact__Action__Effect (position_Offset))
                                        {
                                            Touch__Squat__Action (direction);

                                            True (ref touch);
                                        }

                                        // The look UI is checked after the interactions and before
                                        // touch is returned, so it can return true even when no
                                        // interaction matched.
                                        if (input.Term__Touch__UI_Gameplay__Look (position__player, position_Tile_World))
                                            return true;

                                        // This return is inside the loop, so only the first touch
                                        // that started is processed. Later slots are not examined.
                                        return touch;
                            }
                        }
                    }

                    return false;
                }

        bool Term__Touch__Squat__Action__Door (int Direction_Face, int Touch_Origin_Id)
        {
            // Unlike the standing door check, the direction here is passed as the x scale of
            // Position_Offset_Tile and the offset is not mirrored first. With a scale of -1 the
            // squat offset points to the other side.
            Vector2 position_Action = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.squat, Direction_Face, 1);

            int origin_Id = mag.tile.Origin_Id (position_Action, _Tile.depth.front);

            // Only a door origin that matches the touched origin starts the squat action with
            // true, after the player turns.
            if (Touch_Origin_Id == origin_Id && mag.tile_Sprite._home_Door.Term__Door (Touch_Origin_Id))
            {
                input.Touch__Direction__Negative (Direction_Face);
                state.standard.ground._static.squat.Action (true);

                return true;
            }

            return false;
        }

        bool Term__Touch__Squat__Pick_Up__Objects ( )
        {
            // Object pick from a squat by touch needs an empty hand. On success the picked ids are
            // written into ply.objects.temp through ref.
            if (ply.Term__Handheld__Empty ( ) && action.Term__Pick__Objects__Up (ref ply.objects.temp.kind_Id, ref ply.objects.temp.object_Id, true))
            { state.standard.ground._static.Pick__Objects__Up (false); return true; }

            return false;
        }

        bool Term__Touch__Squat__Fart (Vector2 Touch_Position_World)
        {
            // The fart needs a fart-type handheld and a touch on the player. The same test ends
            // the fart from Term__Touch__Squat__Fart__Continue.
            if (ply.Term__Handheld__Action (_Dressing._handheld._action.fart) && input.Term__Touch__Player (Touch_Position_World))
            {
                state.standard.ground._static.squat.Fart__Ready ( );
                return true;
            }

            return false;
        } 

        bool Term__Touch__Squat__Kneel_Give (Vector2 Touch_Position_World, int Direction_Face)
        {
            if (ply.Term__Handheld__Action (_Dressing._handheld._action.give.squat))
            {
                Vector2 position_Offset;
                // The kneel offset is mirrored by the touch direction here. The button path
                // instead passes it unmirrored to Position_Offset.
                position_Offset = new Vector2 (mag.character.state.standard.action._give.give.position.kneel.x * Direction_Face, mag.character.state.standard.action._give.give.position.kneel.y);

                Vector2 position__guest = mag.physics.Position_Offset (ply.phy, position_Offset, 1, 1);

                if (action.Term__Handheld__Give__Guest (position__guest))
                {
                    
                    input.Touch__Direction__Negative (Direction_Face);
                    state.standard.ground._static.squat.Kneel_Give__Ready ( );
                    return true;
                }
            }

            return false;
        }

        bool Term__Touch__Squat__Sneeze (Vector2 Touch_Position_World)
        {
            // The sneeze from a squat needs a tissue-type handheld and a touch on the player.
            if (ply.Term__Handheld__Action (_Dressing._handheld._action.tissue) && input.Term__Touch__Player (Touch_Position_World))
            {
                state.standard.ground._static.squat.Sneeze__Ready ( );
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shared end of every squat interaction touch: turn toward the touch, then start the squat
        /// action with false.
        /// </summary>
        void Touch__Squat__Action (int Direction_Face)
        {
            input.Touch__Direction__Negative (Direction_Face);

            state.standard.ground._static.squat.Action (false);
        }
        
        /// <summary>
        /// While in the fart squat, a new touch on the player starts Fart__Ready again. Each slot
        /// is tried, and the first match returns.
        /// </summary>
        bool Term__Touch__Squat__Fart__Continue ( )
        {
            if (input.Term__Touch ( ))
            {
                for (int ii = 0; ii < mag.input._touch.number; ii++)
                {
                    Vector2 position_World = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World (ref position_World, ii) && Term__Touch__Squat__Fart (position_World))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// While sneeze end control is active, a touch on the player with a tissue starts
        /// Sneeze__Ready again.
        /// </summary>
        bool Term__Touch__Squat__Sneeze__Continue ( )
        {
            if (input.Term__Touch ( ))
            {
                for (int ii = 0; ii < mag.input._touch.number; ii++)
                {
                    Vector2 position_World = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World (ref position_World, ii) && Term__Touch__Squat__Sneeze (position_World))
                        return true;
                }
            }

            return false;
        }

        // # dash #

            bool Term__Touch__Dash ( )
            {
                // During a standard dash, a new side touch starts a dash slash or a dash gun
                // shoot, depending on the handheld. Slash is tried first for each slot.
                if (input.Term__Touch ( ))
                {
                    for (int ii = 0; ii < mag.input._touch.number; ii++)
                    {
                        Vector2 position_World = Vector2.zero;

                        if (input.Term__Touch__Start__Position_World (ref position_World, ii))
                        {
                            if (Term__Touch__Dash__Slash (position_World, ii))
                                return true;

                            if (Term__Touch__Dash__Gun_Shoot (position_World, ii))
                                return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// The slash type is checked before Term__Touch__Side, so other handheld types never
            /// reach the side test.
            /// </summary>
            bool Term__Touch__Dash__Slash (Vector2 Touch_Position_World, int Input_Touch_Id)
            {
                if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id))
                { state.standard.ground.@dynamic.Dash__Slash ( ); return true; }

                return false;
            }

            bool Term__Touch__Dash__Gun_Shoot (Vector2 Touch_Position_World, int Input_Touch_Id)
            {
                if (ply.Term__Handheld__Action (_Dressing._handheld._action.gun_Shoot) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id))
                { state.standard.ground.@dynamic.Dash__Gun_Shoot__Shoot ( ); return true; }

                return false;
            }

            /// <summary>
            /// Used while slashing: true when a side touch started in any slot and the handheld is
            /// slash. The caller turns this into a combo flag.
            /// </summary>
            bool Term__Touch__Dash__Slash__Continue ( )
            {
                if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash) && input.Term__Touch ( ))
                {
                    for (int ii = 0; ii < mag.input._touch.number; ii++)
                    {
                        Vector2 position_World = Vector2.zero;

                        if (input.Term__Touch__Start__Position_World (ref position_World, ii) && input.Term__Touch__Side (position_World, ii))
                            return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Same test for the gun shoot handheld. It feeds both the combo flag and the restart
            /// after a shot ends.
            /// </summary>
            bool Term__Touch__Dash__Gun_Shoot__Continue ( )
            {
                if (ply.Term__Handheld__Action (_Dressing._handheld._action.gun_Shoot) && input.Term__Touch ( ))
                {
                    for (int ii = 0; ii < mag.input._touch.number; ii++)
                    {
                        Vector2 position_World = Vector2.zero;

                        if (input.Term__Touch__Start__Position_World (ref position_World, ii) && input.Term__Touch__Side (position_World, ii))
                            return true;
                    }
                }

                return false;
            }

            // # brake #

                bool Term__Touch__Brake ( )
                {
                    // During a standard brake, a side touch starts a brake slash or a brake gun
                    // shoot, tried in that order for each slot.
                    if (input.Term__Touch ( ))
                    {
                        for (int ii = 0; ii < mag.input._touch.number; ii++)
                        {
                            Vector2 position_World = Vector2.zero;

                            if (input.Term__Touch__Start__Position_World (ref position_World, ii))
                            {
                                if (Term__Touch__Brake__Slash (position_World, ii))
                                    return true;

                                if (Term__Touch__Brake__Gun_Shoot (position_World, ii))
                                    return true;
                            }
                        }
                    }

                    return false;
                }

                bool Term__Touch__Brake__Slash (Vector2 Touch_Position_World, int Input_Touch_Id)
                {
                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.slash) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id))
                    { state.standard.ground.@dynamic.Brake__Slash ( ); return true;}

                    return false;
                }

                bool Term__Touch__Brake__Gun_Shoot (Vector2 Touch_Position_World, int Input_Touch_Id)
                {
                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.gun_Shoot) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id))
                    { state.standard.ground.@dynamic.Brake__Gun_Shoot ( ); return true;}

                    return false;
                }

                /// <summary>
                /// Continues a brake gun shoot by touch. The first slot whose starting touch passes
                /// common.Term__Gun_Shoot sets the combo and stores a combo direction, then stops.
                /// </summary>
                void Touch__Brake__Gun_Shoot__Continue ( )
                {
                    if (ply.Term__Handheld__Action (_Dressing._handheld._action.gun_Shoot) && input.Term__Touch ( ))
                    {
                        for (int ii = 0; ii < mag.input._touch.number; ii++)
                        {
                            Vector2 position_World = Vector2.zero;
                            Vector2 position_Tile_World = Vector2.zero;

                            // The tile position is filled but not used here. Only the world
                            // position goes to the gun shoot test.
                            if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref position_World, ref position_Tile_World, ii) && common.Term__Gun_Shoot (position_World, ii))
                            {
                                True (ref ply.__state._gun_Shoot.combo);

                                int direction = input.Touch__Direction__Face (position_World);
                                // The stored combo direction is the facing times the touch
                                // direction. For example, facing 1 with a touch direction of -1
                                // stores -1, so the next shot aims at the touch side.
                                Set (ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction * direction);

                                return;
                            }
                        }
                    }
                }
}
