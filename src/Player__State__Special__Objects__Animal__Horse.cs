/*
 * Runs the player while riding a horse. _Start binds a horse object, swaps in the horse collider
 * and height offset, and picks an entry state. _Update dispatches each frame on
 * ply.__state._horse.state, and inside idle and swim also on the character state id. End__Idle or
 * End__Jump release the horse and restore the standard body. Ride_State__* methods set the
 * horse-level state and speed, then State__* methods set the character animation state, root
 * offset and matching horse pose. Sprite steps and timers live on ply and are shared, so each
 * entry method resets the counters its update reads.
 */
using UnityEngine;
using static MyExtension;







/// <summary>
/// Keeps no ride data in its own fields beyond component references; all progress lives on ply
/// (ply.__state._horse, ply._sprite, ply.__state) and on the bound horse object, so anything else
/// reading those sees the ride as it currently is.
/// </summary>
public class Player__State__Special__Objects__Animal__Horse : MyBehaviour
{
    /// <summary>
    /// mag supplies configuration (mag.character...), physics, sound, effects, input and the
    /// multiplayer passage; ply holds the physics body, sprite counters, per-state timers and the
    /// bound horse object used by nearly every method here.
    /// </summary>
    public Manager mag;
    public Player__Manager ply;
    public Player__Sprite sprite;
    public Player__State state;
    public Player__Input input;
    /// <summary>
    /// special is used only to hide the UI when a ride starts; End turns the UI back on through
    /// state.special instead.
    /// </summary>
    public Player__State__Special special;
    /// <summary>
    /// animal is called only from the trot and gallop orientation checks, when the held input is
    /// opposite to the facing direction.
    /// </summary>
    public Player__State__Special__Objects__Animal animal;




    ///////////////////////////////////////////////////////////////////////////////////////////////
    #region = = = = = = = = = = = = = UPDATE = = = = = = = = = = = = =

    public void _Update()
    {
        // The outer chain keys off the horse-level state written by Ride_State__Set. Idle and swim
        // each cover several character states, so those two branches test state.Term to choose the
        // sub-update. A horse state with no branch here runs no state update but still refreshes
        // the eyes below.
        if (ply.__state._horse.state == ply.__state._horse._state.idle)
        {
            if (state.Term(mag.character.state._id.horse.side.idle))
                State__Idle__Side__Update();

            else if (state.Term(mag.character.state._id.horse.standard.idle))
                State__Idle__Standard__Update();

            else if (state.Term(mag.character.state._id.horse.look))
                State__Look__Update();

            else if (state.Term(mag.character.state._id.horse.leg.start))
                State__Leg__Start__Update();

            else if (state.Term(mag.character.state._id.horse.leg.loop))
                State__Leg__Loop__Update();

            else if (state.Term(mag.character.state._id.horse.leg.end))
                State__Leg__End__Update();
        }

        else if (ply.__state._horse.state == ply.__state._horse._state.hold)
            State__Hold__Update();




        else if (ply.__state._horse.state == ply.__state._horse._state.roar.start)
            State__Roar__Start__Update();

        else if (ply.__state._horse.state == ply.__state._horse._state.roar.loop)
            State__Roar__Loop__Update();

        else if (ply.__state._horse.state == ply.__state._horse._state.roar.end)
            State__Roar__End__Update();




        else if (ply.__state._horse.state == ply.__state._horse._state.trot)
            State__Trot__Update();


        else if (ply.__state._horse.state == ply.__state._horse._state.gallop)
            State__Gallop__Update();


        else if (ply.__state._horse.state == ply.__state._horse._state.swim)
        {
            // The current swim sub-state is set by State__Swim__Idle, State__Swim__Normal or
            // State__Swim__Fast; this branch only runs the matching update.
            if (state.Term(mag.character.state._id.horse.swim.idle))
                State__Swim__Idle__Update();

            else if (state.Term(mag.character.state._id.horse.swim.normal))
                State__Swim__Normal__Update();

            else if (state.Term(mag.character.state._id.horse.swim.fast))
                State__Swim__Fast__Update();
        }

        else if (ply.__state._horse.state == ply.__state._horse._state.jump)
            State__Jump__Update();




        // Runs after whichever state update ran, in every horse state, including ones with no
        // branch above.
        ply.objects.horse.Sprite__Eyes__Update();
    }




    #endregion







    ///////////////////////////////////////////////////////////////////////////////////////////////
    public void _Start(int Kind_Id, int Object_Id, int Ride_Type)
    {
        // Everything below runs only when binding succeeds; otherwise no ride starts and nothing
        // changes here. The current ride id goes into the bind call and is only incremented
        // further down, so the next ride binds with a new id.
        if (ply.Objects_Bind(Kind_Id, Object_Id, ply.__state._ride.id))
        {
            // Must be assigned first, since every later step, including the entry-state choice,
            // reads ply.objects.horse.
            ply.objects.horse = ply.objects.cls.horse;

            // Read before mag.objects.Ride is called, so the entry state depends on what the horse
            // was doing before it was mounted: a ground state leads to side idle, a swim state to
            // a raised fall, anything else to a plain fall.
            int prev_Obj_State = ply.objects.horse.om.state;

            // Position //
            ply.Objects_Bind_Position
            (
                mag.character.state.special.objects._horse.objects.position
            );


            // Marks the object as ridden, copies the player's sprite depth onto the horse, then
            // sends the same kind, object and parent ids through the multiplayer passage.
            mag.objects.Ride(ply.objects.kind_Id, ply.objects.object_Id);

            Set(ref ply.objects.horse._ride.depth_Id, ply._sprite.depth_Id);

            mag.multi.passage.Objects_Ride
            (
                ply.objects.kind_Id, 
                ply.objects.object_Id, 
                ply.objects.parent_Id
            );





            // Ride_Id //
            ply.__state._ride.id++;



            // UI //
            special.UI_Enable(false);


            // Offset //
            ply.Position_Y_offset
            (
                mag.character.state.special.objects._horse.position_Y_Offset
            );


            // Collider //
            mag.physics.Collider__Set
            (
                ref ply.phy,
                mag.character.collider.horse.pivot,
                mag.character.collider.horse.size.width,
                mag.character.collider.horse.size.height,
                0
            );

            // Bottom //
            mag.physics.Position_Bottom_Offset(ref ply.phy);
            // The collider was resized and the bottom offset recomputed, so the physics refresh
            // flag is raised before the entry state is chosen.
            True(ref mag.player.phy.is_Refresh);






            // Climb Up //
            if (Ride_Type == mag.character.state.special.objects._ride.type.up)
                State__Climb__Up();
            

            // Idle //
            else if 
            (
                ply.objects.horse.Term__State__Ground(prev_Obj_State)
            )
            {
                // Ground entry goes through the side variant, which forces the horse's side ride
                // direction before idling.
                Ride_State__Idle__Side();
            }
            

            // Swim Idle //
            else if
            (
                ply.objects.horse.Term__State__Swim(prev_Obj_State)
            )
            {
                // Position //
                PosAddY
                (
                    ref ply.phy.position.world, 
                    mag.character.state.special.objects._horse.jump_Ride.position_Y__Swim_Offset
                );

                // Swim entry lifts the player by the swim offset and then falls with zero vertical
                // speed; Term__State__Jump__To__Swim can then put the ride back into swimming once
                // it is falling into water.
                Ride_State__Jump__Fall();
            }

            // Down //
            else
                Ride_State__Jump__Fall();


            // ETC //
            ply.objects.horse.Sprite__Eyes__Reset();


            // Sound //
            mag.sound.Play(_Sound._id.se.sit);
        }
    }































    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void End()
    {
        // Objects_Clear runs first and the horse reference is then dropped, so any call on the
        // horse has to come before End, as End__Idle and End__Jump do. The Y offset below is
        // undone with the negated value _Start applied, so both must use the same configured
        // offset; the collider also returns to the standard size.
        ply.Objects_Clear();
        if (ply.objects.horse != null)
            ply.objects.horse = null;


        // UI //
        state  .special.UI_Enable(true);


        // Collider //
        mag.physics.Collider__Set
        (
            ref ply.phy,
            mag.character.collider.standard.pivot,
            mag.character.collider.standard.size.width,
            mag.character.collider.standard.size.height,
            0
        );


        // Offset //
        ply.Position_Y_offset
        (
            Opposite(mag.character.state.special.objects._horse.position_Y_Offset)
        );

        // Called last, once the collider, offset and UI are back to the standard body.
        ply.Root__Reset();
    }

    /// <summary>
    /// Standing dismount, reached when the climb-down timer expires. The horse is released at the
    /// player position plus the same objects.position offset _Start bound it with, facing the
    /// player's direction, and the release is mirrored to the multiplayer passage. End then
    /// restores the standard body and the character enters ground idle.
    /// </summary>
    private void End__Idle()
    {
        // Unity object truth test: when the bound object is missing or destroyed, no release is
        // sent, but the player is still restored and set to idle.
        if (ply.objects.cls)
        {
            ply.Objects_Unbind();


            Vector2 position = 
                ply.phy.position.world + 
                mag.character.state.special.objects._horse.objects.position;

            ply.objects.horse.State__Ride__Out__Idle
            (
                position,
                ply.phy.direction
            );


            mag.multi.passage.Objects_Ride_Out_Idle
            (
                ply.objects.kind_Id,
                ply.objects.parent_Id,
                position,
                ply.phy.direction
            );
        }

        End();
        state.standard.ground._static.Idle(false, 0);
    }
    /// <summary>
    /// Airborne dismount: the horse receives the player's position, facing and both speed
    /// components, the same values go to the multiplayer passage, and after End the character
    /// continues in the standard air jump with Jump_State.
    /// </summary>
    public void End__Jump(int Jump_State)
    {
        if (ply.objects.cls)
        {
            ply.Objects_Unbind();


            Vector2 position = 
                ply.phy.position.world + 
                mag.character.state.special.objects._horse.objects.position;

            ply.objects.horse.State__Ride__Out__Jump
            (
                position,
                ply.phy.direction,
                ply.phy.speed.x,
                ply.phy.speed.y
            );


            mag.multi.passage.Objects_Ride_Out_Move
            (
                ply.objects.kind_Id,
                ply.objects.parent_Id,
                position,
                ply.phy.direction,
                ply.phy.speed.x,
                ply.phy.speed.y
            );
        }

        End();
        // Runs after End, so the standard air jump starts with the standard collider and offset
        // already restored.
        state.standard.air.Jump(Jump_State, false);
    }






    // State //
    private void Ride_State__Set(int State)
    {
        // Sets only the horse-level state read by _Update; the character state id is set
        // separately by the State__* methods.
        Set(ref ply.__state._horse.state, State);
    }


    // Movement //
    private bool Term__Ride_State__Movement__Side()
    {
        // Horse Jump //
        if (mag.character.state.term.special.Horse__Jump(ply.state))
            return true;

        // Speed //
        if
        (
            Abs(ply.phy.speed.x) >= 
            mag.character.state.special.objects._horse.speed.x.turn
        )
            return true;


        // Reached when the character is not in a horse jump and |speed.x| is below the turn speed,
        // so trot and gallop start front-facing (standard). Example: with turn 3, speed.x -3.5
        // gives side and -2 gives standard.
        return false;
    }




    // Idle //
    private void Ride_State__Idle__Side()
    {
        // Forces the side ride direction, so Ride_State__Idle below takes its side branch.
        ply.objects.horse.Ride__Direction
        (
            ply.objects.horse._ride._direction.side
        );

        Ride_State__Idle();
    }


    /// <summary>
    /// Zeroes speed, sets horse idle, and picks side or standard idle from the horse's current ride
    /// direction. It then starts the idle sound timer with a random interval, which also resets the
    /// shared horse sound step.
    /// </summary>
    public void Ride_State__Idle()
    {
        // Speed //
        ply.Speed_Zero();



        // State //
        Ride_State__Set(ply.__state._horse._state.idle);


        if (ply.objects.horse._ride.direction == ply.objects.horse._ride._direction.side)
            State__Idle__Side();

        else
            State__Idle__Standard();



        // Sound //
        Sound__Idle__Start();
    }




    // Hold //////////////////////////////////////////////////////////////////
    public void Ride_State__Hold()
    {
        // Speed //
        ply.Speed_Zero();



        // State //
        Ride_State__Set(ply.__state._horse._state.hold);


        // Hold uses the same orientation rule as idle, but it starts no idle sound and no random
        // idle timer. State__Hold__Update therefore keeps ticking the horse sound timer left by
        // the previous state.
        if (ply.objects.horse._ride.direction == ply.objects.horse._ride._direction.side)
            State__Hold__Side();

        else
            State__Hold__Standard();
    }








    // Roar Start //
    public void Ride_State__Roar__Start()
    {
        // Speed //
        ply.Speed_Zero();



        // State //
        Ride_State__Set(ply.__state._horse._state.roar.start);

        // Only roar start zeroes speed; the roar loop and end entries leave speed untouched.
        State__Roar__Start();
    }


    // Roar Loop //
    private void Ride_State__Roar__Loop()
    {
        // State //
        Ride_State__Set(ply.__state._horse._state.roar.loop);

        State__Roar__Loop();
    }


    // Roar End //
    public void Ride_State__Roar__End()
    {
        // State //
        Ride_State__Set(ply.__state._horse._state.roar.end);

        State__Roar__End();
    }







    // Trot //////////////////////////////////////////////////////////////////
    public void Ride_State__Trot__Side()
    {
        // Faces the held input first, so ply.phy.direction below has the input's sign. Speed =
        // trot × start_Ratio × direction; for example trot 4, start_Ratio 0.5 and direction -1
        // give -2, and the trot update then accelerates toward full trot.
        ply.Direction(mag.input.direction.horizontal);


        // Speed //
        float speed = 
            mag.character.state.special.objects._horse.speed.x.trot * 
            mag.character.state.special.objects._horse.speed.x.start_Ratio *
            ply.phy.direction;

        Set(ref ply.phy.speed.x, speed);


        // State //
        Ride_State__Trot();
    }


    public void Ride_State__Trot()
    {
        // State //
        Ride_State__Set(ply.__state._horse._state.trot);

        // Term__Ride_State__Movement__Side reads ply.state, the character state, which still holds
        // the previous state here. On landing from a horse jump this picks the side trot whatever
        // the speed.
        if (Term__Ride_State__Movement__Side())
            State__Trot__Side();

        else
            State__Trot__Standard();


        // Sound //
        Sound__Trot__Start();
    }








    // Gallop ////////////////////////////////////////////////////////////////
    public void Ride_State__Gallop__Side()
    {
        // Gallop start also multiplies in gallop_Ratio: trot 4, gallop_Ratio 1.5, start_Ratio 0.5
        // and direction 1 give 3.
        ply.Direction(mag.input.direction.horizontal);


        // Speed //
        float speed = 
            mag.character.state.special.objects._horse.speed.x.trot * 
            mag.character.state.special.objects._horse.speed.x.gallop_Ratio * 
            mag.character.state.special.objects._horse.speed.x.start_Ratio * 
            ply.phy.direction;

        Set(ref ply.phy.speed.x, speed);


        // State //
        Ride_State__Gallop();
    }


    public void Ride_State__Gallop()
    {
        // State //
        Ride_State__Set(ply.__state._horse._state.gallop);

        // Same side-or-standard rule as trot, read before the character state changes.
        if (Term__Ride_State__Movement__Side())
            State__Gallop__Side();

        else
            State__Gallop__Standard();


        // Sound //
        Sound__Gallop__Start();
    }








    // Swim //////////////////////////////////////////////////////////////////
    private void Ride_State__Swim()
    {
        // Speed //
        ply.Speed_Zero();


        // State //
        Ride_State__Set(ply.__state._horse._state.swim);


        // Step //
        One(ref ply._sprite.step);


        // Movement //
        if (input.Term__Direction__Keep())
        {
            // Fast swim is chosen when the previous character state was a gallop, or a horse jump
            // whose gallop_Jump flag is set. Ride_State__Swim is entered from
            // Term__State__Jump__To__Swim, so a gallop jump carries into the fast swimming pace.
            if (Term__Ride_State__Swim__Fast())
                State__Swim__Fast();

            else
                State__Swim__Normal();
        }

        else
        {
            // With no direction held the idle swim starts; passing true resets the step, which One
            // has already set to 1 above.
            State__Swim__Idle(true);
        }


        // Sound //
        Sound__Idle__Start();
    }


    private bool Term__Ride_State__Swim__Fast()
    {
        // ply.state is still the previous character state here, because Ride_State__Swim has not
        // yet set a swim state.
        if (mag.character.state.term.special.Horse__Gallop(ply.state))
            return true;


        // gallop_Jump still holds what Ride_State__Jump wrote when this jump began; it is only
        // written at jump entry.
        if 
        (
            mag.character.state.term.special.Horse__Jump(ply.state) &&
            ply.__state._horse.gallop_Jump
        )
            return true;


        return false;
    }








    // Jump //////////////////////////////////////////////////////////////////
    public void Ride_State__Jump__Fall()
    {
        // Speed //
        Zero(ref ply.phy.speed.y);



        // State //
        Ride_State__Jump();
    }





    /// <summary>
    /// Launches from ground or water. From a swim it first splashes at the surface and gives half
    /// the standard horizontal speed only when a direction is held. It also lowers the player by
    /// the jump_To_Swim offset that Term__State__Jump__To__Swim added on entering water, so the two
    /// shifts cancel. The swim test reads ply.state, so it must come before Ride_State__Jump
    /// changes it.
    /// </summary>
    public void Ride_State__Jump__Start()
    {
        // Swim //
        if (mag.character.state.term.special.Horse__Swim(ply.state))
        {
            // Liquid_Out //
            Effect_Liquid_Out();


            // Speed_X //
            if (input.Term__Direction__Keep())
            {
                // Overwrites rather than adds: with standard speed 6 and direction -1, speed.x
                // becomes -3 whatever it was while swimming.
                Set
                (
                    ref ply.phy.speed.x, 
                    Half(mag.character.speed.x.standard) * ply.phy.direction
                );
            }


            // Position //
            PosAddY
            (
                ref ply.phy.position.world, 
                Opposite(mag.character.state.special.objects._horse.jump_To_Swim__position_Y_Offset)
            );
        }


        // Jump //
        Set
        (
            ref ply.phy.speed.y, 
            mag.character.state.standard.air._jump.speed.jump
        );

        // Runs after the jump speed is set and reads the still-unchanged character state to decide
        // gallop_Jump; State__Jump then picks up, middle or down from the new vertical speed.
        Ride_State__Jump();



        // Sound //
        ply.sound.Play_Send(_Sound._id.se.jump);
    }


    /// <summary>
    /// Splash height comes from the previous-timing tiles at the middle-bottom-lower probe: the
    /// first entry's y plus one, passed through MyExtension.TPS. list[0] is read directly, so that
    /// list must hold at least one tile when leaving water.
    /// </summary>
    private void Effect_Liquid_Out()
    {
        int middle = MyExtension.TPS
        (
            ply.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].y + 1
        );

        Vector2 position = new Vector2
        (
            ply.phy.position.world.x, 
            middle
        );

        mag.effect.Set__Type
        (
            mag.effect._id.liquid.splash_Middle,
            position,
            mag.physics._interact.liquid.type.water,
            0
        );
    }


    /// <summary>
    /// gallop_Jump must be decided before State__Jump replaces the character state. A gallop or
    /// fast swim marks the jump as a gallop jump, which later selects gallop on landing (with a
    /// direction held) or fast swim on splashdown.
    /// </summary>
    private void Ride_State__Jump()
    {
        // State //
        Ride_State__Set(ply.__state._horse._state.jump);


        // Gallop_Jump //
        if 
        (
            mag.character.state.term.special.Horse__Gallop (ply.state) ||
            mag.character.state.term.special.Horse__Swim__Fast(ply.state)
        )
        {
            True(ref ply.__state._horse.gallop_Jump);
        }

        else
        {
            False(ref ply.__state._horse.gallop_Jump);
        }


        // Ride_State__Jump__Fall zeroes vertical speed first, so a fall lands in middle or down
        // depending on where 0 sits against the thresholds.
        State__Jump();
    }





























    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void State__Set(int State, Vector2 Root_Offset)
    {
        // Sets the character animation state and then the root offset; each caller sets the
        // horse's matching pose itself.
        state._Set(State);

        ply.Root_Offset(Root_Offset);
    }



    private void State__Update__Image(int[] Image_States)
    {
        // Sprite steps count from 1 while image indices start at 0: step 1 shows image 0, step 8
        // image 7.
        sprite.Image__Set
        (
            Image_States, 
            ply._sprite.step - 1
        );
    }



    private void State__Update__Effect__Speed_Line()
    {
        // A speed line is spawned only when the speed-line conditions hold and the effect
        // manager's instantiate check passes; it is drawn facing away from the travel direction
        // through Opposite.
        if (Term__State__Update__Effect__Speed_Line())
        {
            if (mag.effect._movement.Term__Speed_Line__Instantiate())
            {
                mag.effect.Set__Type
                (
                    mag.effect._id.speed_Line.horizontal, 
                    Vector2.zero,
                    mag.effect._movement._speed_Line.type.horizontal.horse, 
                    Opposite(ply.phy.direction)
                );
            }
        }
    }

    /// <summary>
    /// Only a side gallop or any horse jump qualifies, and not while touching a wall on the facing
    /// side. Speed must reach full gallop speed, trot × gallop_Ratio: with trot 4 and gallop_Ratio
    /// 1.5, |speed.x| must be at least 6, so a jump at trot speed draws no lines.
    /// </summary>
    private bool Term__State__Update__Effect__Speed_Line()
    {
        // Fast //
        if 
        (
            state.Term(mag.character.state._id.horse.side.gallop) || 
            mag.character.state.term.special.Horse__Jump(ply.state)
        )
        {
            // Wall //
            if (ply.phy.direction == right)
            {
                if (ply.phy.contact.right)
                    return false;
            }

            else
            {
                if (ply.phy.contact.left)
                    return false;
            }


            // Speed //
            if
            (
                Abs(ply.phy.speed.x) >= 
                mag.character.state.special.objects._horse.speed.x.trot * 
                mag.character.state.special.objects._horse.speed.x.gallop_Ratio
            )
                return true;
        }


        return false;
    }













    // Climb //
    private void State__Climb(int State)
    {
        // State //
        state._Set(State);


        // Frame //
        Zero(ref ply.__state.timer);


        // Offset //
        ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.climb);


        // Ride //
        ply.objects.horse.Ride__Idle__Side();
    }

    






    /// <summary>
    /// Entry for the climb-up ride type in _Start: the climb state with its timer zeroed, the climb
    /// root offset and the horse's side idle pose.
    /// </summary>
    private void State__Climb__Up()
    {
        State__Climb(mag.character.state._id.horse.climb.up);
    }


    /// <summary>
    /// The climb timer is ply.__state.timer, zeroed by State__Climb; once it reaches _time.climb
    /// the ride settles into side idle.
    /// </summary>
    public void State__Climb__Up__Update()
    {
        if
        (
            Term_Timer
            (
                ref ply.__state.timer, 
                mag.character.state.special.objects._horse._time.climb,
                true
            )
        )
        {
            Ride_State__Idle__Side();
        }
    }






    /// <summary>
    /// Starts the dismount with the same pose and timer as climbing up, plus the sit sound;
    /// State__Climb__Down__Update finishes it through End__Idle.
    /// </summary>
    public void State__Climb__Down()
    {
        State__Climb(mag.character.state._id.horse.climb.down);


        // Sound //
        mag.sound.Play(_Sound._id.se.sit);
    }


    public void State__Climb__Down__Update()
    {
        if
        (
            Term_Timer
            (
                ref ply.__state.timer, 
                mag.character.state.special.objects._horse._time.climb,
                true
            )
        )
        {
            // Dismounts once the climb time has passed: the horse is released and the character
            // goes to ground idle.
            End__Idle();
        }
    }











    /// <summary>
    /// Side idle lasts a random time between the idle_Side min and max; the update then picks the
    /// next idle animation.
    /// </summary>
    private void State__Idle__Side()
    {
        // State //
        State__Set
        (
            mag.character.state._id.horse.side.idle, 
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Idle__Side();


        // Timer //
        state.Timer__Random
        (
            mag.character.state.special.objects._horse._time.idle_Side.min, 
            mag.character.state.special.objects._horse._time.idle_Side.max,
            0
        );
    }

    private void State__Idle__Side__Update()
    {
        if
        (
            Term_Timer
            (
                ref ply.__state.timer,
                ply.__state.time,
                true
            )
        )
        {
            // Random.Range with int arguments excludes the max, so random is 0 or 1: an even split
            // between looking and lifting a leg.
            int random = Random.Range(0, 2);


            if (random == 0)
                State__Look();

            else
                State__Leg__Start();
        }


        // Sound //
        Sound__Idle__Update();
    }







    /// <summary>
    /// Front-facing idle sets no timer, so it never moves on to look or leg; its update only ticks
    /// the idle sound.
    /// </summary>
    private void State__Idle__Standard()
    {
        // State //
        State__Set
        (
            mag.character.state._id.horse.standard.idle, 
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Idle__Standard();
    }

    private void State__Idle__Standard__Update()
    {
        // Sound //
        Sound__Idle__Update();
    }








    /// <summary>
    /// Look lasts a random time between look.min and look.max, with the horse in its look pose.
    /// </summary>
    private void State__Look()
    {
        // State //
        State__Set
        (
            mag.character.state._id.horse.look, 
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Idle__Look();


        // Timer //
        state.Timer__Random
        (
            mag.character.state.special.objects._horse._time.look.min, 
            mag.character.state.special.objects._horse._time.look.max,
            0
        );
    }

    private void State__Look__Update()
    {
        if
        (
            Term_Timer
            (
                ref ply.__state.timer,
                ply.__state.time,
                true
            )
        )
        {
            // Values 0, 1 or 2: one chance in three to lift a leg, otherwise back to side idle, so
            // one look never leads straight into another.
            int random = Random.Range(0, 3);


            if (random == 0)
                State__Leg__Start();

            else
                State__Idle__Side();
        }


        // Sound //
        Sound__Idle__Update();
    }








    /// <summary>
    /// Hold keeps the horse in its side or standard idle pose; only the character state differs
    /// from idle.
    /// </summary>
    private void State__Hold__Side()
    {
        // State //
        State__Set
        (
            mag.character.state._id.horse.side.hold, 
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Idle__Side();
    }


    private void State__Hold__Standard()
    {
        // State //
        State__Set
        (
            mag.character.state._id.horse.standard.hold, 
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Idle__Standard();
    }

    private void State__Hold__Update()
    {
        // Sound //
        Sound__Idle__Update();
    }























    // Leg /////////////////////////////////////////////////////////////////
    // Leg Start //
    private void State__Leg__Start()
    {
        // State //
        state._Set
        (
            mag.character.state._id.horse.leg.start,
            0,
            ply.objects.horse.__state.leg.interval._1
        );


        // OffSet //
        ply.Root_Offset
        (
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Leg();


        // Number //
        Set
        (
            ref ply.__state.number,
            Random.Range
            (
                ply.objects.horse.__state.leg._number.min, 
                ply.objects.horse.__state.leg._number.max + 1
            )
        );
    }

    /// <summary>
    /// Leg start first runs at interval._1. When the timer reports step 2, the frame time switches
    /// to interval._2 and the horse shows that step; on any other step the loop takes over. The
    /// loop's repeat count was drawn on entry as Random.Range(min, max + 1), so max itself can be
    /// picked: min 2, max 4 gives 2, 3 or 4.
    /// </summary>
    private void State__Leg__Start__Update()
    {
        if 
        (
            Term_Timer_Step
            (
                ref ply._sprite.step, 
                ref ply._sprite.timer, 
                ply._sprite.time, 
                true
            )
        )
        {
            if (ply._sprite.step == 2)
            {
                Set
                (
                    ref ply._sprite.time, 
                    ply.objects.horse.__state.leg.interval._2
                );
            }

            else
            {
                // Returns so the leg-start pose below is not applied over the loop state just set.
                State__Leg__Loop();
                return;
            }


            // Ride //
            ply.objects.horse.Ride__Leg_
            (
                ply.objects.horse.__state.leg._step.start,
                ply._sprite.step
            );
        }
    }


    // Leg Loop //
    private void State__Leg__Loop()
    {
        // State //
        state._Set
        (
            mag.character.state._id.horse.leg.loop,
            0,
            ply.objects.horse.__state.leg.interval._1
        );


        // Offset //
        ply.Root_Offset
        (
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Leg_
        (
            ply.objects.horse.__state.leg._step.loop,
            ply._sprite.step
        );


        // Sprite //
        ply.objects.horse.Sprite__Tail__Action();


        // Sound //
        Sound__Leg();
    }

    private void State__Leg__Loop__Update()
    {
        if 
        (
            Term_Timer_Step
            (
                ref ply._sprite.step,
                ref ply._sprite.timer,
                ply._sprite.time,
                true
            )
        )
        {
            // Each pass through steps 1 to 4 is one leg cycle. Step 3 lengthens the frame to
            // interval._2, and step 4 resets to step 1 at interval._1 and counts one cycle off
            // ply.__state.number. With number 2, the first wrap leaves 1 and plays the tail action
            // and leg sound; the second wrap reaches 0 and goes to leg end.
            if (ply._sprite.step == 3)
            {
                Set
                (
                    ref ply._sprite.time,
                    ply.objects.horse.__state.leg.interval._2
                );
            }

            else if (ply._sprite.step == 4)
            {
                One(ref ply._sprite.step);


                Set
                (
                    ref ply._sprite.time,
                    ply.objects.horse.__state.leg.interval._1
                );


                ply.__state.number--;

                // Tested with == 0, so the count must start at 1 or more; State__Leg__Start draws
                // it from the configured range.
                if (ply.__state.number == 0)
                {
                    State__Leg__End();
                    // Returns before the loop pose below, so leg end keeps its own pose.
                    return;
                }
                else
                {
                    // Sprite //
                    ply.objects.horse.Sprite__Tail__Action();


                    // Sound //
                    Sound__Leg();
                }
            }


            // Ride //
            ply.objects.horse.Ride__Leg_
            (
                ply.objects.horse.__state.leg._step.loop,
                ply._sprite.step
            );
        }


        // Sprite //
        ply.objects.horse.Sprite__Tail__Update__Action();
    }


    // Leg End //
    private void State__Leg__End()
    {
        // State //
        state._Set
        (
            mag.character.state._id.horse.leg.end,
            0,
            ply.objects.horse.__state.leg.interval._1
        );


        // Offset //
        ply.Root_Offset
        (
            mag.character.state.special.objects._horse.root_Offset.common
        );


        // Ride //
        ply.objects.horse.Ride__Leg_
        (
            ply.objects.horse.__state.leg._step.end,
            ply._sprite.step
        );
    }

    /// <summary>
    /// Leg end holds for one sprite interval (interval._1) on ply._sprite.timer, then goes to look
    /// one time in three and to side idle otherwise.
    /// </summary>
    private void State__Leg__End__Update()
    {
        if 
        (
            Term_Timer
            (
                ref ply._sprite.timer, 
                ply._sprite.time, 
                true
            )
        )
        {
            int random = Random.Range(0, 3);


            if (random == 0)
                State__Look();

            else
                State__Idle__Side();
        }
    }



















    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void State__Roar__Start()
    {
        // State //
        state._Set
        (
            mag.character.state._id.horse.roar.start, 
            4,
            time_Interval_Action
        );


        // Offset //
        ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._1);


        // Ride //
        ply.objects.horse.Ride__Roar__Start();
    }




    /// <summary>
    /// Roar start runs four steps at the shared action interval, and offset _1 is applied on entry.
    /// Each reported step sets image step - 1 and offsets _2 to _4 for steps 2 to 4. Once the step
    /// passes step_Max, the roar continues into the loop or ends.
    /// </summary>
    private void State__Roar__Start__Update()
    {
        if
        (
            Term_Timer_Step
            (
                ref ply._sprite.step, 
                ref ply._sprite.timer,
                ply._sprite.time, 
                true
            )
        )
        {
            // Start >>> Loop //
            if (ply._sprite.step > ply._sprite.step_Max)
            {
                // Holding up or action when the start finishes keeps the roar looping; otherwise
                // the three-step end plays.
                if (mag.input._up.keep || mag.input.action.keep)
                    Ride_State__Roar__Loop();

                else
                    Ride_State__Roar__End();
            }


            else
            {
                // From step 4 the frame time is the roar loop interval, the same time
                // State__Roar__Loop then uses.
                if (ply._sprite.step == 4)
                {
                    Set
                    (
                        ref ply._sprite.time, 
                        mag.character.state.special.objects._horse.interval.roar.loop
                    );
                }



                // Sprite //
                sprite.Image__Set
                (
                    _Image.state.horse.roar, 
                    ply._sprite.step - 1
                );



                // Offset //
                if (ply._sprite.step == 2)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._2);

                else if (ply._sprite.step == 3)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._3);

                else if (ply._sprite.step == 4)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._4);



                // Ride //
                ply.objects.horse.Ride__Roar__Start_(ply._sprite.step);
            }
        }
    }



















    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void State__Roar__Loop()
    {
        // State //
        state._Set
        (
            mag.character.state._id.horse.roar.loop, 
            6, 
            mag.character.state.special.objects._horse.interval.roar.loop
        );


        // Offset //
        ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._4);


        // Ride //
        ply.objects.horse.Ride__Roar__Loop(ply._sprite.step);


        // Sound //
        mag.sound.Horse_Roar();
    }

    /// <summary>
    /// Cycles steps 1 to step_Max (six, set on entry) and refreshes only the horse pose. This
    /// update never leaves the loop by itself; the state changes only when another method, such as
    /// the public Ride_State__Roar__End, is called.
    /// </summary>
    private void State__Roar__Loop__Update()
    {
        if
        (
            Term_Timer_Step_Loop
            (
                ref ply._sprite.step, 
                1, 
                ply._sprite.step_Max, 
                ref ply._sprite.timer,
                ply._sprite.time, 
                true
            )
        )
        {
            ply.objects.horse.Ride__Roar__Loop(ply._sprite.step);
        }
    }



















    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void State__Roar__End()
    {
        // State //
        state._Set
        (
            mag.character.state._id.horse.roar.end, 
            3,
            mag.character.state.special.objects._horse.interval.roar.end
        );


        // Offset //
        ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._3);


        // Ride //
        ply.objects.horse.Ride__Roar__End(ply._sprite.step);
    }

    /// <summary>
    /// Roar end plays the roar images backwards over three steps: offset _3 is set on entry, step 2
    /// shows image 1 with offset _2, and step 3 shows image 0 with offset _1. Passing step_Max
    /// returns to idle, which zeroes speed and restarts the idle sound.
    /// </summary>
    private void State__Roar__End__Update()
    {
        if
        (
            Term_Timer_Step
            (
                ref ply._sprite.step, 
                ref ply._sprite.timer,
                ply._sprite.time, 
                true
            )
        )
        {
            // Roar_End >>> Idle //
            if (ply._sprite.step > ply._sprite.step_Max)
            {
                Ride_State__Idle();
            }


            else
            {
                // Sprite //
                if (ply._sprite.step == 2)
                {
                    sprite.Image__Set(_Image.state.horse.roar, 1);


                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._2);
                }

                else if (ply._sprite.step == 3)
                {
                    sprite.Image__Set(_Image.state.horse.roar, 0);


                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.roar._1);
                }

                
                // Ride //
                ply.objects.horse.Ride__Roar__End(ply._sprite.step);
            }
        }
    }











    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool Term__State__Movement__Check__Wall()
    {
        // Right //
        if (ply.phy.direction == right)
        {
            // Wall //
            if (ply.phy.contact.right)
                return true;
        }

        // Left //
        else
        {
            // Wall //
            if (ply.phy.contact.left)
                return true;
        }


        // Reached when there is no contact on the facing side; contact behind the player does not
        // count as a wall here.
        return false;
    }





    /// <summary>
    /// Trot states use the horse's trot step count and interval with the common root offset; the
    /// per-step offsets come later from State__Trot__Update__Sprite.
    /// </summary>
    private void State__Trot(int State)
    {
        // State //
        state._Set
        (
            State, 
            ply.objects.horse.__sprite._step.trot,
            ply.objects.horse.__sprite.interval.trot
        );


        // Offset //
        ply.Root_Offset
        (
            mag.character.state.special.objects._horse.root_Offset.common
        );
    }


    private void State__Trot__Side()
    {
        State__Trot(mag.character.state._id.horse.side.trot);


        // Ride //
        ply.objects.horse.Ride__Trot__Side();
    }


    private void State__Trot__Standard()
    {
        State__Trot(mag.character.state._id.horse.standard.trot);


        // Ride //
        ply.objects.horse.Ride__Trot__Standard();
    }






    #region = UPDATE =

    /// <summary>
    /// Sprite first, then physics, which may switch to idle or change trot orientation, then the
    /// footstep sound. The footstep update still runs on the frame that physics switches to idle.
    /// </summary>
    private void State__Trot__Update()
    {
        State__Trot__Update__Sprite();
        State__Trot__Update__Physics();


        // Sound //
        Sound__Trot__Update();
    }



    private void State__Trot__Update__Sprite()
    {
        if
        (
            Term_Timer_Step_Loop
            (
                ref ply._sprite.step,
                1,
                ply._sprite.step_Max,
                ref ply._sprite.timer,
                ply._sprite.time,
                true
            )
        )
        {
            // Two pairs of steps, 4 and 5 and 9 and 10, use the trot root offset; every other step
            // uses the common one.
            if
            (
                ply._sprite.step == 4 ||
                ply._sprite.step == 5 ||
                ply._sprite.step == 9 ||
                ply._sprite.step == 10
            )
            {
                ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.trot);
            }

            else
            {
                ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);
            }


            // Side and standard trots refresh different horse poses with the same step number.
            if (state.Term(mag.character.state._id.horse.side.trot))
                ply.objects.horse.Ride__Trot__Side__Refresh    (ply._sprite.step);

            else
                ply.objects.horse.Ride__Trot__Standard__Refresh(ply._sprite.step);
        }
    }



    private void State__Trot__Update__Physics()
    {
        // Direction : Null //
        if
        (
            input.Term__Direction__Null()
        )
        {
            // Wall //
            if (Term__State__Movement__Check__Wall())
            {
                // With no direction held and a wall on the facing side, horizontal speed stops at
                // once; without a wall it decays instead.
                ply.Speed_Zero_X();
            }

            // Speed //
            else 
            {
                // Direction //
                int direction = mag.physics.Speed_To_Direction
                (
                    ply.phy.speed.x, 
                    ply.phy.direction
                );


                // Speed_X //
                float speed_X = ply.phy.speed.x - TiMe
                (
                    mag.character.state.special.objects._horse.speed.x.trot * 
                    mag.character.state.special.objects._horse.speed.x.decelerate_Ratio
                ) * 
                direction;

                // Each frame subtracts TiMe(trot × decelerate_Ratio), signed by Speed_To_Direction
                // for the current speed, so the subtraction works toward zero; Check_Target_Across
                // is given 0 as the target.
                Check_Target_Across(ref ply.phy.speed.x, speed_X, 0);
            }



            // Idle //
            if (ply.phy.speed.x == 0)
            {
                // Reaching exactly zero ends the trot: idle zeroes the remaining speed, and the
                // return skips Speed_Add_X and the orientation update for this frame.
                Ride_State__Idle();
                return;
            }


            else
            {
                // Horizontal Velocity Effect //
                ply.Speed_Add_X();
            }
        }


        // Direction : Null != Keep //
        else
        {
            // Horizontal Velocity Effect //
            ply.Speed_Add_X();



            // Speed_X //
            float target = mag.character.state.special.objects._horse.speed.x.trot;


            // Accelerates when below trot speed or when the held input differs from the facing
            // direction. A reversed input pushes toward the input side scaled by opposite_Ratio;
            // otherwise the push is along the facing direction at ratio 1. The result goes to
            // Check_Target_Inside with the range -target..target. Example: trot 4, opposite_Ratio
            // 2, facing right with input left: speed.x gains TiMe(4) × -1 × 2 per frame.
            if 
            (
                // Direction_Input != Direction //
                mag.input.direction.horizontal != ply.phy.direction ||


                Abs(ply.phy.speed.x) < target
            )
            {
                int direction = ply.phy.direction;
                float ratio = 1;

                if
                (
                    input.Term__Direction__Keep () &&
                    mag.input.direction.horizontal != ply.phy.direction
                )
                {
                    Set(ref direction, mag.input.direction.horizontal);
                    Set(ref ratio, mag.character.state.special.objects._horse.speed.x.opposite_Ratio);
                }


                float speed_X = ply.phy.speed.x + TiMe(target) * direction * ratio;
                Check_Target_Inside(ref ply.phy.speed.x, speed_X, Opposite(target), target);
            }

            else if (Abs(ply.phy.speed.x) > target)
            {
                // Direction //
                int direction = mag.physics.Speed_To_Direction
                (
                    ply.phy.speed.x, 
                    ply.phy.direction
                );


                // Speed_X //
                float speed_X = ply.phy.speed.x - TiMe
                (
                    mag.character.state.special.objects._horse.speed.x.trot * 
                    mag.character.state.special.objects._horse.speed.x.decelerate_Ratio
                ) * 
                direction;

                // Above trot speed, for example after a gallop jump landed as a trot, speed decays
                // by TiMe(trot × decelerate_Ratio) toward target × direction instead of toward
                // zero.
                Check_Target_Across(ref ply.phy.speed.x, speed_X, target * ply.phy.direction);
            }


            
            // State //
            State__Trot__Update__State();
        }
    }



    /// <summary>
    /// Only the check for the current facing does anything; the empty bodies just end the chain
    /// once one direction has matched.
    /// </summary>
    private void State__Trot__Update__State()
    {
        // Right //
        if (Term__State__Trot__Update__State(right))
        {
            // Pass //
        }


        // Left //
        else if (Term__State__Trot__Update__State(left))
        {
            // Pass //
        }
    }

    private bool Term__State__Trot__Update__State(int Direction)
    {
        // Trot :: Direction //
        if (ply.phy.direction == Direction)
        {
            // Change Direction //
            if (mag.input.direction.horizontal == Opposite(Direction))
            {
                // Runs on every frame the input opposes the facing. A side trot turns front-facing
                // only once |speed.x| is at or under the turn speed.
                animal.Update__State__Change_Direction();


                // Trot Side -> Trot Standard //
                if
                (
                    state.Term
                    (
                        mag.character.state._id.horse.side.trot
                    ) && 
                    Abs(ply.phy.speed.x) <= 
                    mag.character.state.special.objects._horse.speed.x.turn
                )
                {
                    State__Trot__Standard();
                }
            }


            // Same Direction //
            else if (mag.input.direction.horizontal == Direction)
            {
                // Trot Standard -> Trot Side //
                if
                (
                    state.Term
                    (
                        mag.character.state._id.horse.standard.trot
                    ) && 
                    Abs(ply.phy.speed.x) > 
                    mag.character.state.special.objects._horse.speed.x.turn
                )
                {
                    // The strict > here and the <= above mean that at exactly turn speed a
                    // reversing side trot drops to standard, while a standard trot holding its
                    // direction stays standard.
                    State__Trot__Side();
                }
            }


            return true;
        }

        return false;
    }


    #endregion


















    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void State__Gallop(int State, Vector2 Root_Offset)
    {
        // State //
        state._Set
        (
            State, 
            ply.objects.horse.__sprite._step.gallop,
            ply.objects.horse.__sprite.interval.gallop
        );


        // Offset //
        ply.Root_Offset(Root_Offset);
    }


    /// <summary>
    /// Side and standard gallops start at root offset _1 of their tables, matching step 1 in
    /// State__Gallop__Update__Sprite.
    /// </summary>
    private void State__Gallop__Side()
    {
        State__Gallop
        (
            mag.character.state._id.horse.side.gallop, 
            mag.character.state.special.objects._horse.root_Offset.gallop.side._1
        );


        // Ride //
        ply.objects.horse.Ride__Gallop__Side();
    }


    private void State__Gallop__Standard()
    {
        State__Gallop
        (
            mag.character.state._id.horse.standard.gallop, 
            mag.character.state.special.objects._horse.root_Offset.gallop.standard._1
        );


        // Ride //
        ply.objects.horse.Ride__Gallop__Standard();
    }







    #region = UPDATE =
    /// <summary>
    /// Same order as trot plus the speed-line check at the end. Gallop physics never switches to
    /// idle itself, so the gallop lasts until another state is entered from elsewhere.
    /// </summary>
    private void State__Gallop__Update()
    {
        State__Gallop__Update__Sprite();
        State__Gallop__Update__Physics();


        // Sound //
        Sound__Gallop__Update();


        // Effect //
        State__Update__Effect__Speed_Line();
    }

    private void State__Gallop__Update__Sprite()
    {
        if
        (
            Term_Timer_Step_Loop
            (
                ref ply._sprite.step,
                1,
                ply._sprite.step_Max,
                ref ply._sprite.timer,
                ply._sprite.time,
                true
            )
        )
        {
            // With a cape worn as body dressing, the player image follows the gallop step;
            // otherwise the image is left as it was. Root offsets come from eight per-step
            // entries, and any step above 8 keeps the last offset set.
            int dressing_Id_Body = ply.dressing_Id[_Dressing._type.body];


            // Side //
            if (state.Term(mag.character.state._id.horse.side.gallop))
            {
                // Cape //
                if (mag.dressing.Term__Body__Back__Cape(dressing_Id_Body))
                {
                    // Sprite //
                    State__Update__Image(_Image.state.horse.side.gallop);
                }



                // Offset //
                if (ply._sprite.step == 1)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._1);

                else if (ply._sprite.step == 2)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._2);

                else if (ply._sprite.step == 3)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._3);

                else if (ply._sprite.step == 4)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._4);

                else if (ply._sprite.step == 5)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._5);

                else if (ply._sprite.step == 6)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._6);

                else if (ply._sprite.step == 7)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._7);

                else if (ply._sprite.step == 8)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.side._8);



                // Ride //
                ply.objects.horse.Ride__Gallop__Side__Refresh(ply._sprite.step);
            }



            // Standard //
            else
            {
                // Cape //
                if (mag.dressing.Term__Body__Back__Cape(dressing_Id_Body))
                {
                    // Sprite //
                    State__Update__Image(_Image.state.horse.standard.gallop);
                }



                // Offset //
                if (ply._sprite.step == 1)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._1);

                else if (ply._sprite.step == 2)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._2);

                else if (ply._sprite.step == 3)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._3);

                else if (ply._sprite.step == 4)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._4);

                else if (ply._sprite.step == 5)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._5);

                else if (ply._sprite.step == 6)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._6);

                else if (ply._sprite.step == 7)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._7);

                else if (ply._sprite.step == 8)
                    ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.gallop.standard._8);



                // Ride //
                ply.objects.horse.Ride__Gallop__Standard__Refresh(ply._sprite.step);
            }
        }
    }

    private bool Term__State__Gallop__Update__Sprite()
    {
        // Cape //
        if (mag.dressing.Term__Body__Back__Cape(ply.dressing_Id[_Dressing._type.body]))
            return true;



        if
        (
            ply._sprite.step == 1 || 
            ply._sprite.step == 4
        )
            return true;


        return false;
    }

    private void State__Gallop__Update__Physics()
    {
        // Horizontal Velocity Effect //
        ply.Speed_Add_X();



        // Speed X //
        float target = mag.character.state.special.objects._horse.speed.x.trot * mag.character.state.special.objects._horse.speed.x.gallop_Ratio;

        // Unlike trot, no branch handles released input or speeds above target: the gallop only
        // accelerates toward ±trot × gallop_Ratio, for example ±6 with trot 4 and gallop_Ratio
        // 1.5. With no direction held the inner test fails, so any push goes along the facing
        // direction at ratio 1.
        if 
        (
            // Direction_Input != Direction //
            mag.input.direction.horizontal != ply.phy.direction ||


            Abs(ply.phy.speed.x) < target
        )
        {
            int direction = ply.phy.direction;
            float ratio = 1;

            if
            (
                input.Term__Direction__Keep () &&
                mag.input.direction.horizontal != ply.phy.direction
            )
            {
                Set(ref direction, mag.input.direction.horizontal);
                Set(ref ratio, mag.character.state.special.objects._horse.speed.x.opposite_Ratio);
            }


            float speed_X = ply.phy.speed.x + TiMe(target) * direction * ratio;
            Check_Target_Inside(ref ply.phy.speed.x, speed_X, Opposite(target), target);
        }



        // State //
        State__Gallop__Update__State();
    }



    private void State__Gallop__Update__State()
    {
        // Right //
        if (Term__State__Gallop__Update__State(right))
        {
            // Pass //
        }


        // Left //
        else if (Term__State__Gallop__Update__State(left))
        {
            // Pass //
        }
    }

    /// <summary>
    /// Same as the trot check, except that holding action also counts as the same direction when
    /// turning a front-facing gallop side-on above turn speed.
    /// </summary>
    private bool Term__State__Gallop__Update__State(int Direction)
    {
        // Gallop :: Direction //
        if (ply.phy.direction == Direction)
        {
            // Change Direction //
            if (mag.input.direction.horizontal == Opposite(Direction))
            {
                animal.Update__State__Change_Direction();


                // Gallop Side → Gallop Standard //
                if
                (
                    state.Term
                    (
                        mag.character.state._id.horse.side.gallop
                    ) && 
                    Abs(ply.phy.speed.x) <= 
                    mag.character.state.special.objects._horse.speed.x.turn
                )
                {
                    State__Gallop__Standard();
                }
            }


            // Same Direction //
            else if
            (
                mag.input.direction.horizontal == Direction ||

                // Action //
                mag.input.action.keep
            )
            {
                // Gallop Standard → Gallop Side //
                if
                (
                    state.Term
                    (
                        mag.character.state._id.horse.standard.gallop
                    ) && 
                    Abs(ply.phy.speed.x) > 
                    mag.character.state.special.objects._horse.speed.x.turn
                )
                {
                    State__Gallop__Side();
                }
            }


            return true;
        }

        return false;
    }

    #endregion















    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool Term__State__Swim__To__Jump__Fall()
    {
        // When the exit test passes, this switches to a fall with zero vertical speed and returns
        // true, so the swim updates stop before moving or animating.
        if (Term__State__Swim__To__Jump__Fall_())
        {
            Ride_State__Jump__Fall();
            return true;
        }

        return false;
    }


    /// <summary>
    /// The swim ends when the new-timing water contact at the middle-upper probe is lost, or when
    /// Term_Liquid_Leave_Horizontal reports leaving sideways. Only water is tested here, while
    /// State__Jump__Liquid__Jump tests all liquids.
    /// </summary>
    private bool Term__State__Swim__To__Jump__Fall_()
    {
        // Water_Out //
        if (!ply.phy.interact.liquid[mag.physics._interact.liquid.type.water].contacts[mag.physics._timeing._new].middle_Upper)
            return true;


        // Liquid_Leave //
        if (mag.physics.Term_Liquid_Leave_Horizontal(ply.phy))
            return true;


        return false;
    }




    #region = UPDATE =
    /// <summary>
    /// Shared start for normal and fast swims. The sprite gets the horse swim step count, the given
    /// frame time and a zeroed timer without a step reset, so a change of pace keeps the current
    /// stroke frame. Sound__Swim__Start then plays the river sound and times it on
    /// ply.__state.timer.
    /// </summary>
    private void State__Swim__Move__Start
    (
        int State, 
        float Time_, 
        float Time_Sound
    )
    {
        // State //
        state._Set(State);


        // Ride //
        ply.objects.horse.Ride__Swim__Side();


        // Sprite //
        Set(ref ply._sprite.step_Max,  ply.objects.horse.__sprite._step.swim);
        Set(ref ply._sprite.time,      Time_);
        Zero(ref ply._sprite.timer);


        // Sprite //
        State__Swim__Sprite__Refresh();


        // Sound //
        Sound__Swim__Start(Time_Sound);
    }
    /// <summary>
    /// Adds TiMe(Speed) × direction to speed.add.x, the added component, rather than to speed.x.
    /// Two sound timers run side by side: the horse idle sound on ply.__state._horse and the river
    /// sound on ply.__state.
    /// </summary>
    private void State__Swim__Move__Update(float Speed)
    {
        if (Term__State__Swim__To__Jump__Fall())
            return;





        // Sprite //
        State__Swim__Update__Sprite();


        // Speed //
        ply.phy.speed.add.x += TiMe(Speed) * ply.phy.direction;





        // Sound //
        Sound__Idle__Update();
        Sound__Swim__Update();
    }



    private void State__Swim__Update__Sprite()
    {
        if
        (
            // Sprite //
            Term_Timer_Step_Loop
            (
                ref ply._sprite.step,
                1, 
                ply._sprite.step_Max,

                ref ply._sprite.timer,
                ply._sprite.time,
                true
            )
        )
        {
            State__Swim__Sprite__Refresh();
        }
    }


    /// <summary>
    /// Steps inside 4..5 by Inside_Equal use the walk root offset, others the common one; the horse
    /// swim pose follows the same step.
    /// </summary>
    private void State__Swim__Sprite__Refresh()
    {
        // Offset //
        if (Inside_Equal(ply._sprite.step, 4, 5))
        {
            ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.walk);
        }

        else
        {
            ply.Root_Offset(mag.character.state.special.objects._horse.root_Offset.common);
        }


        // Ride //
        ply.objects.horse.Ride__Swim__Side__Refresh(ply._sprite.step);
    }



    /// <summary>
    /// Idle swim animates at double the walk interval, half the normal swim pace: a walk interval
    /// of 0.1 gives 0.2 per step. Passing false keeps the current step.
    /// </summary>
    public void State__Swim__Idle
    (
        bool Sprite_Reset = true
    )
    {
        // State //
        state._Set(mag.character.state._id.horse.swim.idle);


        // Ride //
        ply.objects.horse.Ride__Swim__Side();


        // Sprite //
        if (Sprite_Reset)
        {
            One(ref ply._sprite.step);
        }

        Set(ref ply._sprite.step_Max,  ply.objects.horse.__sprite._step.swim);
        Set(ref ply._sprite.time,      Double(ply.objects.horse.__sprite.interval.walk));
        Zero(ref ply._sprite.timer);

        State__Swim__Sprite__Refresh();
    }

    /// <summary>
    /// Idle swim only checks for leaving the water, animates and ticks the idle sound; it adds no
    /// speed and plays no river sound.
    /// </summary>
    private void State__Swim__Idle__Update()
    {
        if (Term__State__Swim__To__Jump__Fall())
            return;



        // Sprite //
        State__Swim__Update__Sprite();





        // Sound //
        Sound__Idle__Update();
    }








    public void State__Swim__Normal()
    {
        State__Swim__Move__Start
        (
            mag.character.state._id.horse.swim.normal,
            ply.objects.horse.__sprite.interval.walk,
            mag.character.state.special.objects._horse.sound.interval.swim
        );
    }

    private void State__Swim__Normal__Update()
    {
        // Normal swim push = standard speed × swim_Offset_Ratio; the fast swim multiplies in
        // swim_Action_Ratio too. Standard 6, offset 0.5 and action 1.5 give 3 and 4.5.
        float speed = 
            mag.character.speed.x.standard *
            mag.character.state.special.objects._horse.speed.x.swim_Offset_Ratio;


        State__Swim__Move__Update(speed);
    }








    /// <summary>
    /// Fast swim halves both the frame time and the river-sound interval of the normal swim, so
    /// strokes and sounds come twice as often.
    /// </summary>
    public void State__Swim__Fast()
    {
        State__Swim__Move__Start
        (
            mag.character.state._id.horse.swim.fast,
            Half(ply.objects.horse.__sprite.interval.walk),
            Half(mag.character.state.special.objects._horse.sound.interval.swim)
        );
    }

    private void State__Swim__Fast__Update()
    {
        float speed = 
            mag.character.speed.x.standard * 
            mag.character.state.special.objects._horse.speed.x.swim_Offset_Ratio *
            mag.character.state.special.objects._horse.speed.x.swim_Action_Ratio;


        State__Swim__Move__Update(speed);
    }

    #endregion










    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void State__Jump()
    {
        // Up //
        if
        (
            ply.phy.speed.y > 
            ply.objects.horse.__state.jump.speed.y.to_Middle
        )
        {
            // The thresholds split vertical speed into three bands: above to_Middle is up, above
            // to_Down is middle, the rest is down. With to_Middle 2 and to_Down -2, speed.y 5
            // gives up, 0 middle and -3 down.
            State__Jump__Up();
        }


        // Middle //
        else if
        (
            ply.phy.speed.y > 
            ply.objects.horse.__state.jump.speed.y.to_Down
        )
        {
            State__Jump__Middle();
        }


        // Down //
        else
        {
            State__Jump__Down();
        }
    }


    /// <summary>
    /// Every jump sub-state is a two-step sprite loop at the horse jump interval. Callers set their
    /// horse pose first; this then sets the character state and offset and refreshes the horse with
    /// the current step.
    /// </summary>
    private void State__Jump_
    (
        int     State,
        Vector2 Root_Offset
    )
    {
        // State //
        state._Set
        (
            State, 
            2,
            ply.objects.horse.__sprite.interval.jump
        );


        // Offset //
        ply.Root_Offset(Root_Offset);


        // Ride //
        ply.objects.horse.Ride__Jump__Refresh(ply._sprite.step);
    }




    private void State__Jump__Up()
    {
        // Ride //
        ply.objects.horse.Ride__Jump__Up();


        State__Jump_
        (
            mag.character.state._id.horse.jump.up,
            mag.character.state.special.objects._horse.root_Offset.jump.up
        );
    }



    private void State__Jump__Middle()
    {
        // Ride //
        ply.objects.horse.Ride__Jump__Middle();


        State__Jump_
        (
            mag.character.state._id.horse.jump.middle,
            mag.character.state.special.objects._horse.root_Offset.jump.middle
        );
    }


    private void State__Jump__Down()
    {
        // Ride //
        ply.objects.horse.Ride__Jump__Down();


        State__Jump_
        (
            mag.character.state._id.horse.jump.down,
            mag.character.state.special.objects._horse.root_Offset.jump.down
        );
    }




    #region = UPDATE =
    /// <summary>
    /// Water entry is checked first and returns, since Ride_State__Swim replaces the jump.
    /// Otherwise the jump handles a re-jump from liquid, animates, moves between sub-states,
    /// applies horizontal control and gravity, and finally checks speed lines.
    /// </summary>
    private void State__Jump__Update()
    {
        if (Term__State__Jump__To__Swim())
            return;




        // Liquid //
        State__Jump__Liquid__Jump();


        // Sprite //
        State__Jump__Update__Sprite();


        // State //
        State__Jump__Update__Step();


        // Physics //
        State__Jump__Update__Physics();




        // Effect //
        State__Update__Effect__Speed_Line();
    }

    private bool Term__State__Jump__To__Swim()
    {
        // Only while not rising, so a jump passing upward through water does not switch to
        // swimming.
        if (ply.phy.speed.y <= 0)
        {
            int liquid_Type = 0;

            if
            (
                mag.physics.Term_Liquid_In
                (
                    ply.phy, ref liquid_Type
                )
            )
            {
                // Liquid_in //
                Effect_Liquid_In(liquid_Type);



                // Any liquid makes a splash, but only water switches to swimming; in other liquids
                // the jump goes on.
                if (liquid_Type == mag.physics._interact.liquid.type.water)
                {
                    // Position //
                    float middle = 
                        MyExtension.TPS
                        (
                            ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].y + 1
                        ) + 
                        mag.character.state.special.objects._horse.jump_To_Swim__position_Y_Offset;

                    PosSetY(ref ply.phy.position.world, middle);


                    // State //
                    Ride_State__Swim();
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Same height rule as Effect_Liquid_Out, but it uses the new-timing tiles and the character
    /// physics splash with the liquid type found by Term_Liquid_In.
    /// </summary>
    private void Effect_Liquid_In(int Liquid_Type)
    {
        int middle = MyExtension.TPS
        (
            ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.lower].list[0].y + 1
        );

        mag.character.physics.Liquid__Splash__Across_
        (
            ref ply.phy,
            middle,
            Liquid_Type
        );
    }





    /// <summary>
    /// A jump input while the middle-upper probe touches any liquid resets vertical speed to the
    /// full jump speed, so jumps can repeat from liquid. The sub-state still only moves toward
    /// down, so it does not return to up.
    /// </summary>
    private void State__Jump__Liquid__Jump()
    {
        // Input: Jump && Water(Middle) //
        if
        (
            input.standard.air.Term_Input_Jump() &&
            ply.phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].middle_Upper
        )
        {
            // Speed //
            Set
            (
                ref ply.phy.speed.y, 
                mag.character.state.standard.air._jump.speed.jump
            );



            // Sound //
            ply.sound.Play_Send(_Sound._id.se.jump);
        }
    }





    /// <summary>
    /// The cape image is updated only in the down sub-state; up and middle leave the player image
    /// as it was.
    /// </summary>
    private void State__Jump__Update__Sprite()
    {
        if
        (
            Term_Timer_Step_Loop
            (
                ref ply._sprite.step,
                1, 
                ply._sprite.step_Max,

                ref ply._sprite.timer,
                ply._sprite.time,
                true
            )
        )
        {
            // Ride //
            ply.objects.horse.Ride__Jump__Refresh(ply._sprite.step);



            if
            (
                // Cape //
                mag.dressing.Term__Body__Back__Cape
                (
                    ply.dressing_Id[_Dressing._type.body]
                ) &&

                // Down //
                state.Term
                (
                    mag.character.state._id.horse.jump.down
                )
            )
            {
                // Sprite //
                State__Update__Image(_Image.state.horse.jump.down);
            }
        }
    }


    /// <summary>
    /// Progress goes one way: up or middle goes to down once speed.y is below to_Down, and up goes
    /// to middle below to_Middle; down is never left here. The down test comes first, so a sharp
    /// drop from up skips middle.
    /// </summary>
    private void State__Jump__Update__Step()
    {
        // Up, Middle //
        if
        (
            state.Term
            (
                mag.character.state._id.horse.jump.up
            ) ||
            state.Term
            (
                mag.character.state._id.horse.jump.middle
            )
        )
        {
            // Down //
            if
            (
                ply.phy.speed.y < 
                ply.objects.horse.__state.jump.speed.y.to_Down
            )
            {
                State__Jump__Down();
                return;
            }
        }


        // Up >>> Middle //
        if
        (
            state.Term
            (
                mag.character.state._id.horse.jump.up
            ) &&

            ply.phy.speed.y < 
            ply.objects.horse.__state.jump.speed.y.to_Middle
        )
        {
            State__Jump__Middle();
            return;
        }
    }






    /// <summary>
    /// Uses Speed_Add where trot and gallop call Speed_Add_X, then the horizontal control, with
    /// gravity from the standard air state applied last.
    /// </summary>
    private void State__Jump__Update__Physics()
    {
        // Horizontal Velocity Effect //
        ply.Speed_Add();


        State__Jump__Update__Physics__X();




        // Gravity //
        state.standard.air.Air__Transform__Gravity();
    }


    /// <summary>
    /// A horizontal border stops X first. With no input, speed decays toward 0 by TiMe(trot). A
    /// reversed input pushes the other way within ±half trot, for example ±2 with trot 4. Holding
    /// the facing direction accelerates up to trot. A speed already above trot while the facing is
    /// held is left alone, so a gallop jump keeps gallop speed.
    /// </summary>
    private void State__Jump__Update__Physics__X()
    {
        // Horizontal Collider //
        if
        (
            mag.physics.Term_Movement_Border_Horizontal(ply.phy)
        )
            ply.Speed_Zero_X();





        // Inertia //
        if (input.Term__Direction__Null())
        {
            // Direction //
            int direction = mag.physics.Speed_To_Direction
            (
                ply.phy.speed.x, 
                ply.phy.direction
            );


            // Speed_X //
            float speed_X = ply.phy.speed.x - 
                TiMe(mag.character.state.special.objects._horse.speed.x.trot) * 
                direction;

            Check_Target_Across(ref ply.phy.speed.x, speed_X, 0);
        }



        else if
        (
            input.Term__Direction__Keep() &&
            mag.input.direction.horizontal != ply.phy.direction
        )
        {
            float speed_X = ply.phy.speed.x + 
                TiMe(mag.character.state.special.objects._horse.speed.x.trot) * 
                Opposite(ply.phy.direction);


            float half = Half(mag.character.state.special.objects._horse.speed.x.trot);
            Check_Target_Inside(ref ply.phy.speed.x, speed_X, Opposite(half), half);
        }






        // Direction //
        else if
        (
            input.Term__Direction__Keep() &&
            mag.input.direction.horizontal == ply.phy.direction
        )
        {
            float target = mag.character.state.special.objects._horse.speed.x.trot;

            if
            (
                Abs(ply.phy.speed.x) < target
            )
            {
                float speed_X = ply.phy.speed.x + 
                    TiMe(mag.character.state.special.objects._horse.speed.x.trot) * 
                    ply.phy.direction;

                Check_Target_Inside
                (
                    ref ply.phy.speed.x, 
                    speed_X, 
                    Opposite(target), 
                    target
                );
            }
        }




    }








    /// <summary>
    /// On landing, the stamp sound plays when vertical speed is below the configured threshold. Any
    /// horizontal speed left continues as gallop or trot, otherwise idle; ply.state is still the
    /// jump state here, which makes trot or gallop start side-on.
    /// </summary>
    public void State__Jump__Grounded()
    {
        // Jump Sound //
        if (ply.phy.speed.y < mag.character.state.special.objects._horse.sound.jump_To_Grounded__Speed_Y)
            ply.sound.Play_Send(_Sound._id.se.horse.stamp);



        // State //
        if (ply.phy.speed.x != 0)
        {
            if (Term__State__Jump__Grounded__Gallop())
                Ride_State__Gallop();

            else
                Ride_State__Trot();
        }

        else
        {
            Ride_State__Idle();
        }
    }



    /// <summary>
    /// Gallop on landing needs action held, or a gallop jump (marked in Ride_State__Jump) with a
    /// direction held.
    /// </summary>
    private bool Term__State__Jump__Grounded__Gallop()
    {
        // Action //
        if (mag.input.action.keep)
            return true;



        // Jump_Vertical //
        if
        (
            ply.__state._horse.gallop_Jump &&
            input.Term__Direction__Keep()
        )
            return true;


        return false;
    }





    #endregion






























    #region = Sound = = = = = =
    /// <summary>
    /// Footsteps and idle sounds share ply.__state._horse.step, timer and time, so each ride
    /// state's sound start replaces whichever sound timing was running before.
    /// </summary>
    private void Sound__Start(float Time)
    {
        One(ref ply.__state._horse.step);
        Zero(ref ply.__state._horse.timer);


        Set(ref ply.__state._horse.time, Time);
    }



    /// <summary>
    /// Step 1 plays the first sound and any other step the second; the trot and gallop updates loop
    /// the step between 1 and 2, so the two hoof sounds alternate.
    /// </summary>
    private void Sound__Movement__Play(int Id_1, int Id_2)
    {
        if (ply.__state._horse.step == 1)
            mag.sound.Play(Id_1);

        else
            mag.sound.Play(Id_2);
    }






    /// <summary>
    /// Plays the first hoof sound at once; Sound__Trot__Update then alternates sounds at the trot
    /// sound interval.
    /// </summary>
    private void Sound__Trot__Start()
    {
        Sound__Start(mag.character.state.special.objects._horse.sound.interval.trot);

        Sound__Trot();
    }

    private void Sound__Trot__Update()
    {
        if
        (
            Term_Timer_Step_Loop
            (
                ref ply.__state._horse.step,
                1, 
                2,
                ref ply.__state._horse.timer,
                ply.__state._horse.time,
                true
            )
        )
        {
            Sound__Trot();
        }
    }

    private void Sound__Trot()
    {
        Sound__Movement__Play
        (
            _Sound._id.se.horse.trot._1,
            _Sound._id.se.horse.trot._2
        );
    }





    /// <summary>
    /// Same as the trot sound but with the gallop interval and gallop sound ids.
    /// </summary>
    private void Sound__Gallop__Start()
    {
        Sound__Start(mag.character.state.special.objects._horse.sound.interval.gallop);

        Sound__Gallop();
    }

    private void Sound__Gallop__Update()
    {
        if
        (
            Term_Timer_Step_Loop
            (
                ref ply.__state._horse.step,
                1, 
                2,
                ref ply.__state._horse.timer,
                ply.__state._horse.time,
                true
            )
        )
        {
            Sound__Gallop();
        }
    }

    private void Sound__Gallop()
    {
        Sound__Movement__Play
        (
            _Sound._id.se.horse.gallop._1,
            _Sound._id.se.horse.gallop._2
        );
    }







    /// <summary>
    /// The river sound uses ply.__state.timer and time, separate from the horse sound timer, and
    /// plays once when the swim starts moving.
    /// </summary>
    private void Sound__Swim__Start(float Time)
    {
        Zero(ref ply.__state.timer);
        Set(ref ply.__state.time, Time);


        mag.sound.River_Move();
    }

    private void Sound__Swim__Update()
    {
        // Frame //
        if (Term_Timer(ref ply.__state.timer, ply.__state.time, true))
            mag.sound.River_Move();
    }





    /// <summary>
    /// The idle gap is drawn at random within the idle interval range; Sound__Idle__Update draws a
    /// new gap after each sound, so gaps vary.
    /// </summary>
    private void Sound__Idle__Start()
    {
        Sound__Start
        (
            Random.Range
            (
                mag.character.state.special.objects._horse.sound.interval.idle.min, 
                mag.character.state.special.objects._horse.sound.interval.idle.max
            )
        );
    }



    private void Sound__Idle()
    {
        // Random.Range(0, 3) gives 0, 1 or 2, so each of the three horse sounds has an equal
        // chance.
        int random = Random.Range(0, 3);

        if (random == 0)
            mag.sound.Horse_Sound_1();

        else if (random == 1)
            mag.sound.Horse_Sound_2();

        else if (random == 2)
            mag.sound.Horse_Sound_3();
    }

    private void Sound__Idle__Update()
    {
        // Called from the idle, look, hold and swim updates; hold and the swims reuse the timer
        // left by the last Sound__Start.
        if (Term_Timer(ref ply.__state._horse.timer, ply.__state._horse.time, true))
        {
            Set
            (
                ref ply.__state._horse.time,
                Random.Range
                (
                    mag.character.state.special.objects._horse.sound.interval.idle.min, 
                    mag.character.state.special.objects._horse.sound.interval.idle.max
                )
            );


            Sound__Idle();
        }
    }





    // Leg //
    private void Sound__Leg()
    {
        int id = _Sound._id.se.horse.leg.leaf._1;

        // number counts down through the leg loop, so frame alternates between odd and even
        // counts: 3 gives 1 and 2 gives 0. The leg sound plays on entry to the loop and after
        // every cycle except the last.
        int frame = ply.__state.number % 2;


        mag.character.state.special.objects.Horse__Sound__Leg
        (
            id, 
            frame, 
            ply.phy
        );
    }
    #endregion
}
