/*
 * Drives the player while seated on a tile and facing the front, covering idle, jumping between
 * seats, interacting, and a set of gestures and actions. Each action is a pair of methods: an
 * entry method that picks a sit-front state id through Player__State, and an __Update method,
 * called while that state is active, that runs a timer and then moves to the next state. Most
 * chains end by calling Idle. All progress is kept on ply (sprite timer and step, per-action
 * fields under __state), and durations, offsets and state ids come from mag. So an entry method
 * must run before its update; otherwise the update reads whatever the previous state left behind.
 */
using UnityEngine;
using System;

/// <summary>
/// Each method here works only through the referenced components. Routines shared with other
/// postures are handed to common, and seat-specific work is handed to tile, with sit-front state
/// ids passed in.
/// </summary>
public class Player__State__Special__Tile__Sit_Front : MyBehaviour
{
    /// <summary>
    /// Source of every state id, duration, offset and the tile grid read in this class; none of
    /// them is written here.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// The player whose image, timers, step counters and __state fields the methods below read and
    /// change.
    /// </summary>
    public Player__Manager ply;
    public Player__State state;
    public Player__Sprite sprite;
    public Player__Input input;
    public Player__State__Common common;
    public Player__State__Standard standard;
    public Player__State__Special special;
    public Player__State__Special__Tile tile;


    
 //<Title: Idle>________________________________________________________________________________________________________________________________________
    public void Idle__Animation_Setup()
    {
        // Setup fills the idle animation data, timer and both arm root angles by reference, and
        // Idle__Update reads them back.
        mag.character.state.special.tile.Sit_Front_Idle_Animation_Setup(

            ply.image, ply.dressing_Id,
            ref ply.__state._idle.animation, ref ply._animation.timer,
            ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle
        );
    }

    /// <summary>
    /// Common return point for nearly every finished action in this class, so changes here affect
    /// all of them.
    /// </summary>
    public void Idle()
    {
        // The state is set first so that special.Idle and the animation setup run against the
        // sit-front standard state.
        state.Set__Direction(mag.character.state._id.sit.front.standard);

        special.Idle();

        Idle__Animation_Setup();
    }

    public void Idle__Update()
    {
        // Angles and animation data are passed by value here, so only the timer advances each
        // frame. They change only when Idle__Animation_Setup runs again.
        mag.character.state.special.tile.Sit_Front_Idle_Animation_Run(

            ply.image, ply.dressing_Id, ply.__state._idle.animation, 
            ref ply._animation.timer,
            ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle
        );
    }




    public void Idle__Shy()
    {
        // The shy duration is passed as the last argument, and the update below waits on
        // ply._sprite.time rather than on a constant.
        state._Set(mag.character.state._id.sit.front.shy, 0, mag.character.state.common._shy.time);

        Idle__Animation_Setup();
    }

    public void Idle__Shy__Update()
    {
        // The idle animation keeps running during the shy pose; only the timer check below decides
        // when it ends.
        Idle__Update();

        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true) == true)
        {
            Idle();
        }
    }





    /// <summary>
    /// Checks whether a seat Direction tiles away in the same row can be jumped to. If it can, it
    /// records the target tile id, tile x and landing height for Jump and Jump__Update. It returns
    /// false, with nothing recorded, when that front-depth tile is locked or is neither a sit nor a
    /// defecate tile.
    /// </summary>
    public bool Term__Jump(int Direction)
    {
        int x = ply._physics._lock.position.x + Direction;
        // x is passed through Loop with the world width before it is used as an index into the
        // tile grid.
        Loop(ref x, mag.tile.world_Size.width);


        if (mag.tile.tiles[x, ply._physics._lock.position.y, _Tile.depth.front]._lock == false)
        {
            int tile_Id = mag.tile.tiles[x, ply._physics._lock.position.y, _Tile.depth.front].id;

            if (Term__Jump__Sit(tile_Id) == true || Term__Jump__Defecate(tile_Id) == true)
            {
                Set(ref ply.__state.sit.jump.target_Id, tile_Id);
                Set(ref ply.__state.sit.jump.target.tile_X, x);



                // The current tile is read to remove its seating offset from the player's height
                // before the target's offset is added.
                int current_Tile_Id = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front].id;



                // Any current tile that is not a sit tile is treated as a defecate tile here, so
                // only those two offsets are expected.
                if (Term__Jump__Sit(current_Tile_Id) == true)
                {
                    // Example: sit offset 0.2, defecate offset 0.5, player y 3.2 on a sit tile,
                    // target a defecate tile. This step stores 3.0, and the step below adds 0.5 to
                    // give 3.5.
                    Set(ref ply.__state.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset);
                }
                else
                {
                    Set(ref ply.__state.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.defecate.position_Y_Offset);
                }



                // Sit is tested before defecate, so a tile that matches both gets the sit offset,
                // just as Jump__Update lands it as a sit.
                if (Term__Jump__Sit(tile_Id) == true)
                {
                    ply.__state.sit.jump.target.world.y += mag.physics._interact.sit.position_Y_Offset;
                }
                else
                {
                    ply.__state.sit.jump.target.world.y += mag.physics._interact.defecate.position_Y_Offset;

                }
                
                return true;
            }
        }


        return false;
    }



    /// <summary>
    /// A tile counts as a sit target if it allows sitting from the front or from all directions.
    /// </summary>
    private bool Term__Jump__Sit(int Id)
    {
        if (mag.tile.term.Interact__Sit__Front(Id) == true || mag.tile.term.Interact__Sit__All(Id) == true)
        {
             return true;
        }


        return false;
    }

    private bool Term__Jump__Defecate(int Id)
    {
        if (mag.tile.term.Interact__Defecate__Front(Id) == true || mag.tile.term.Interact__Defecate__All(Id) == true)
        {
            return true;
        }


        return false;
    }



    /// <summary>
    /// Speed is zeroed with the jump state before tile.Sit__Jump starts the move, and Term__Jump
    /// must already have recorded the target.
    /// </summary>
    public void Jump()
    {
        state.Set__Speed_Zero(mag.character.state._id.sit.front.jump);




        tile.Sit__Jump();
    }

    public void Jump__Update()
    {
        // The landing state is chosen from the target id saved by Term__Jump. If that id is
        // neither a sit nor a defecate tile, nothing changes here.
        if (tile.Term__Sit__Jump__Update__End() == true)
        {
            if (Term__Jump__Sit(ply.__state.sit.jump.target_Id) == true)
            {
                Idle();
            }
            else if (Term__Jump__Defecate(ply.__state.sit.jump.target_Id) == true)
            {
                tile.Defecate__Front();
            }
        }
    }
 //Title: Idle>_______________________________________________________________________________________________________________________________________




 //<Title: Action>______________________________________________________________________________________________________________________________________
    public void Action()
    {
        // A successful tile interaction has already moved the player to Idle. The hand action and
        // its state only run when no tile responded.
        if (Term__Action__Interact() == false)
        {
            state.Set__Action(mag.character.state._id.sit.front.action);

            common.Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
        }
    }

    private bool Term__Action__Interact()
    {
        // Takes the tile at the standard action offset from the player and tries it, then the tile
        // one row above it.
        Vector2 position = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard);

        if (Term__Action__Interact_(position) == true)
        {
            return true;
        }



        // The upper row is tried only when y + 1 is inside the world. The Is_Upper flag tells tile
        // which row is being checked.
        int world_Y = (int)position.y + 1;

        if (mag.tile.Inside__World__Y(world_Y) == true)
        {
            Set(ref position, new Vector2(position.x, world_Y));

            if (Term__Action__Interact_(position, true) == true)
            {
                return true;
            }
        }


        return false;
    }

    private bool Term__Action__Interact_(Vector2 Position, bool Is_Upper = false)
    {
        // On success this returns to Idle, so callers must not set another state afterwards.
        if (tile.Term__Action__Interact(Position, Is_Upper) == true)
        {
            Idle();

            return true;
        }


        return false;
    }

    public void Action__Update()
    {
        // The hand action ends through common's end check, then goes back to Idle.
        if (common.Term__Action__Hand__Update__End() == true)
        {
            Idle();
        }
    }
 //Title: Action>_____________________________________________________________________________________________________________________________________




 //<Title: Kiss>___________________________________________________________________________________
    public void Kiss__Action()
    {
        state._Set(mag.character.state._id.sit.front.kiss.action, 0, 0f);





        // The kiss effect is placed at a sit-front offset from the player's physics position.
        Vector2 position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.effect.position);
        common.Kiss(position);
    }

    public void Kiss__Action__Update()
    {
        // Uses the kiss action time with common's input-direction check. When it passes, the pose
        // moves on to Kiss__End.
        if (common.Term__Timer__Input_Direction_Same_Keep_False(ref ply._sprite.timer, 
            mag.character.state.standard.action._kiss._time.action) == true)
        {
            Kiss__End();
        }
    }



    private void Kiss__End()
    {
        state._Set(mag.character.state._id.sit.front.kiss.end, 0, 0f);
    }

    public void Kiss__End__Update()
    {
        // The end phase uses a separate common check tied to the action input, then returns to
        // Idle.
        if (common.Term__Timer__Input_Action_Keep_False(ref ply._sprite.timer, 
            mag.character.state.standard.action._kiss._time.end) == true)
        {
            Idle();
        }
    }




    public void Kiss__Combo()
    {
        state._Set(mag.character.state._id.sit.front.kiss.combo, 0, 0f);
    }

    public void Kiss__Combo__Update()
    {
        // Combo waits one kiss action time and then re-enters Kiss__Action, so each combo round
        // spawns a new kiss effect.
        if (Term_Timer(ref ply._sprite.timer,
            mag.character.state.standard.action._kiss._time.action, true) == true)
        {
            Kiss__Action();
        }
    }
 //Title: Kiss>________________________________________________________________________________________




 //<Title: Clapping>____________________________________________________________________________________________________________________
    public void Clapping__Action()
    {
        common.Clapping__Action(mag.character.state._id.sit.front.clapping.action);
    }

    public void Clapping__Action__Update()
    {
        // Each time the step timer fires, ply._sprite.step advances. Steps 0 to 4 pick a frame
        // from the sit-front clapping image set.
        if (Term_Timer_Step(ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time, true) == true)
        {
            // Once step reaches 5, the cycle restarts or ends, and the return stops the frame
            // lookup below from indexing past the frames used.
            if (ply._sprite.step >= 5)
            {
                // The combo flag decides between another clap cycle and the end pose. Either way
                // the effect and sound below play once for the finished cycle.
                if (ply.__state._clapping.combo == true)
                {
                    Clapping__Action();
                }
                else
                {
                    Clapping__End();
                }



                common.Clapping__Action__Update__Effect_Sound(mag.character.state.standard.action._clapping.effect.position.sit_Front);


                return;
            }

            
            common.Clapping__Action__Update__Common(_Image.state.sit.front.clapping[ply._sprite.step]);
        }
    }




    private void Clapping__End()
    {
        common.Clapping__End(mag.character.state._id.sit.front.clapping.end);
    }

    public void Clapping__End__Update()
    {
        // common decides when the end pose is over, and this file only picks Idle as the next
        // state.
        if (common.Term__Clapping__End__Update() == true)
        {
            Idle();
        }
    }
 //Title: Clapping>________________________________________________________________________________________________________________________________




 //<Title: Rock, Paper, Scissors>___________________________________________________________________________________________________________________
    private void Rock_Paper_Scissors__Ready__Sprite_Refresh()
    {
        // Redraws the ready pose from the sit-front image set using the current ply.__state.step,
        // dressing and depth. Every ready path calls it after changing the step.
        mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref ply.image, _Image.state.sit.front.rock_Paper_Scissors.ready,
            ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
    }




    /// <summary>
    /// From_Animation is passed to common so it can set the step when coming from the animated
    /// ready pose. The sprite is then refreshed to match.
    /// </summary>
    public void Rock_Paper_Scissors__Ready__Static(bool From_Animation = false)
    {
        state._Set(mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static);

        common.Rock_Paper_Scissors__Ready__Step(From_Animation);

        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }

    

    public void Rock_Paper_Scissors__Ready__Animation()
    {
        // The state is set, then the step advances and the sprite is redrawn at once, so the first
        // frame is shown without waiting for the timer.
        state._Set(mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation, 0, 0f);

        Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
    }

    public void Rock_Paper_Scissors__Ready__Animation__Update()
    {
        // Each time the ready animation time elapses, the step advances again and the sprite is
        // redrawn.
        if (Term_Timer(ref ply._sprite.timer,
            mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true) == true)
        {
            Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
        }
    }

    private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()
    {
        // ply.__state.step changes only through Add_Loop here, and the refresh draws whichever
        // step results.
        Add_Loop(ref ply.__state.step, 0, 1, 1, 1);
        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }




    public void Rock_Paper_Scissors__Rock()
    {
        Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.rock);
    }
    public void Rock_Paper_Scissors__Paper()
    {
        Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.paper);
    }
    public void Rock_Paper_Scissors__Scissors()
    {
        Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.scissors);
    }

    /// <summary>
    /// The three hand shapes differ only in the state id. Each one sets its state and then starts
    /// the shared effect at the standing effect position.
    /// </summary>
    private void Rock_Paper_Scissors__Action(int State)
    {
        state._Set(State);


        common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand);
    }
 //Title: Rock, Paper, Scissors>_________________________________________________________________________________________________________________________




 //<Title: Smell_Flower>__________________________________________________________________________________
    public void Smell_Flower()
    {
        // Both flower methods pass straight to common, which uses the sit-front state id given
        // here.
        common.Smell_Flower(mag.character.state._id.sit.front.smell_Flower);
    }

    public void Smell_Flower__Update()
    {
        common.Smell_Flower__Update();
    }
 //Title: Smell_Flower>___________________________________________________________________________________





 //<Title: Drink>_____________________________________________________________________________________
    public void Drink__Ready__Front()
    {
        state._Set(mag.character.state._id.sit.front.drink.standard.ready.front);
    }

    public void Drink__Ready__Side()
    {
        state._Set(mag.character.state._id.sit.front.drink.standard.ready.side);
    }

    public void Drink__Ready__Side__Receive()
    {
        // Switches to the side ready pose only from the front ready pose. In any other state the
        // call does nothing.
        if (ply.state == mag.character.state._id.sit.front.drink.standard.ready.front)
        {
            Drink__Ready__Side();
        }
    }






    public void Drink__Action()
    {
        // The drink sound loop time is passed as the state's time value, and the drink sound
        // starts right after the state is set.
        state._Set(mag.character.state._id.sit.front.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time);


        mag.sound.Play(_Sound._id.se.drink);
    }
 //Title: Drink>___________________________________________________________________________________



 //<Title: Clink>___________________________________________________________________________________
    public void Clink__Ready()
    {
        // Ready lasts the clink ready time. The update then moves to Clink__Action when
        // ply._sprite.time runs out.
        state._Set(mag.character.state._id.sit.front.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);
    }

    public void Clink__Ready__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true) == true)
        {
            Clink__Action();
        }
    }




    public void Clink__Action()
    {
        // Uses the seated clink time, and tile places the clink effect at the sit-front offset.
        state._Set(mag.character.state._id.sit.front.drink.clink.action, 0, mag.character.state.standard.action._drink.clink.times.sit);


        tile.Sit__Clink__Action(mag.character.state.special.tile._sit.front.drink.clink.effect.position);
    }

    public void Clink__Action__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true) == true)
        {
            // After a clink the player goes back to the side drinking pose, not to Idle, so
            // drinking can go on.
            Drink__Ready__Side();
        }
    }
 // </ Title: Clink>_________________________________________________________________________




 //<Title: Sneeze>__________________________________________________________________________________________________________________
    public void Sneeze__Ready()
    {
        common.Sneeze__Ready(mag.character.state._id.sit.front.sneeze.ready);
    }

    public void Sneeze__Ready__Update()
    {
        // Ready, action and end each wait on their own sneeze time and chain in that order.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready, true) == true)
        {
            Sneeze__Action();
        }
    }




    public void Sneeze__Action()
    {
        // Passes the front-facing sneeze effect and its sit-front position, so common can spawn
        // the effect along with the state.
        common.Sneeze__Action(mag.character.state._id.sit.front.sneeze.action, 
            mag.effect._id.sneeze.front, mag.character.state.special.tile._sit.front.sneeze.effect.position);
    }

    public void Sneeze__Action__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action, true) == true)
        {
            Sneeze__End__Standard();
        }
    }




    public void Sneeze__End__Standard()
    {
        // The false flag separates this standard end from the directional ends below, which pass
        // true.
        common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.standard, false);
    }

    public void Sneeze__End__Standard__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end, true) == true)
        {
            // If the action input is not held when the end time passes, the player returns to
            // Idle. If it is held, the player goes to the middle end pose instead.
            if (mag.input.action.keep == false)
            {
                Idle();
            }
            else
            {
                Sneeze__End__Middle();
            }
        }
    }





    public void Sneeze__End__Middle()
    {
        common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.middle, false);
    }




    public void Sneeze__End__Left()
    {
        common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.left, true);
    }

    public void Sneeze__End__Right()
    {
        common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.right, true);
    }

    public void Sneeze__End__Up()
    {
        common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.up, true);
    }

    public void Sneeze__End__Down()
    {
        common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.down, true);
    }
 //Title: Sneeze>________________________________________________________________________________________________________________________________________




 //<Title: Blow_Bubble>___________________________________________________________________________________________________________________________________
    public void Blow_Bubble__Ready()
    {
        state._Set      (mag.character.state._id.sit.front.blow_Bubble.ready, 0, 0f);
        // Shows handheld sprite 1 during the ready pose. Blow_Bubble__End sets the same sprite
        // when it finishes.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);



        // The inhale sound starts together with the ready pose, and the update moves on to the
        // action after the ready time.
        mag.sound.Play(_Sound._id.se.inhale);
    }

    public void Blow_Bubble__Ready__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready, true) == true)
        {
            Blow_Bubble__Action();
        }
    }





    public void Blow_Bubble__Action(bool Is_Continue = false)
    {
        state          ._Set    (mag.character.state._id.sit.front.blow_Bubble.action, 0, 0f);
        // Is_Continue goes to common before the sprite is picked, and the handheld sprite follows
        // ply.__state._blow_Bubble.step.
        common.Blow_Bubble__Check_Is_Continue(Is_Continue);
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.__state._blow_Bubble.step);
    }

    public void Blow_Bubble__Action__Update()
    {
        // The bubble effect is called every frame, before the end check, so it still runs on the
        // frame the action ends.
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);

        // Uses the bubble's own state timer rather than the sprite timer to measure the action
        // length.
        if (Term_Timer(ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true) == true)
        {
            Blow_Bubble__End();
        }
    }




    /// <summary>
    /// Sets the end state and resets the handheld sprite. This file has no update for the end
    /// state.
    /// </summary>
    private void Blow_Bubble__End()
    {
        state._Set      (mag.character.state._id.sit.front.blow_Bubble.end, 0, 0f);
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
    }
 //Title: Blow_Bubble>_________________________________________________________________________________________________________



 //<Title: Whistle>___________________________________________________________________________________
    public void Whistle__Action()
    {
        common.Whistle__Action(mag.character.state._id.sit.front.whistle.action);
    }

    public void Whistle__Action__Update()
    {
        // Both whistle phases use common's end checks, and the end phase returns to Idle.
        if (common.Term__Whistle__Action__Update() == true)
        {
            Whistle__End();
        }
    }





    public void Whistle__End()
    {
        common.Whistle__End(mag.character.state._id.sit.front.whistle.end);
    }

    public void Whistle__End__Update()
    {
        if (common.Term__Whistle__End__Update() == true)
        {
            Idle();
        }
    }
 //Title: Whistle>_______________________________________________________________________________________



 //<Title: Slash>_______________________________________________________________________________
    public void Slash__Ready(int Direction)
    {
        // Direction is passed to Set__Direction, so each slash, including a combo follow-up, can
        // face a new way.
        state.Set__Direction(mag.character.state._id.sit.front.slash.ready, 0, 0f, Direction);
    }

    public void Slash__Ready__Update()
    {
        if (common.Term__Slash__Ready__Update() == true)
        {
            Slash__Action();
        }
    }




    public void Slash__Action()
    {
        common.Slash__Action(mag.character.state._id.sit.front.slash.action, 0, 0f);
    }

    public void Slash__Action__Update()
    {
        // The action runs in two steps kept in ply.__state.step: the swing, then a recovery wait
        // on the same slash timer.
        if (ply.__state.step == mag.character.state.standard.action._action.step.start)
        {
            // The timer is saved before advancing so the update can tell on which frame it crosses
            // the midpoint.
            float timer_Before = ply.__state._slash.timer;




            // When the swing time is used up, the step advances to the end phase and the left arm
            // root angle is reset to 0.
            if (Term_Timer_Step(ref ply.__state.step, ref ply.__state._slash.timer,
                mag.character.state.standard.action._slash._time.action.slash, true) == true)
            {
                sprite.Arm_Left_Root_Angle(0f);
            }
            else
            {
                float half = MyExtension.Half(mag.character.state.standard.action._slash._time.action.slash);

                // The tile interaction fires only on the frame the timer first reaches half the
                // swing time. Example: swing 0.4, half 0.2; a frame going from 0.18 to 0.21
                // interacts once, and later frames do not.
                if (timer_Before < half && ply.__state._slash.timer >= half)
                {
                    tile.Slash__Interact();
                }
            
            
            
            
                // While swinging, the left arm angle follows the down animation curve evaluated at
                // the elapsed slash time.
                sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(ply.__state._slash.timer));
            }
        }
        else if (ply.__state.step == mag.character.state.standard.action._action.step.end)
        {
            if (Term_Timer(ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end, true))
            {
                // With combo set, a new slash starts in the direction common returns. Otherwise
                // the end pose plays and then Idle follows.
                if (ply.__state._slash.combo == true)
                {
                    Slash__Ready(common.Slash__End__Direction());
                }
                else
                {
                    Slash__End();
                }
            }
        }
    }




    public void Slash__End()
    {
        state._Set(mag.character.state._id.sit.front.slash.end, 0, 0f);
    }

    public void Slash__End__Update()
    {
        // The end pose waits the slash end time on the sprite timer before returning to Idle.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false))
        {
            Idle();
        }
    }
 //Title: Slash>_________________________________________________________________________________




 //<Title: Gun_Shoot>______________________________________________________________
    public void Gun_Shoot__Shoot(int Direction)
    {
        state.Set__Direction(mag.character.state._id.sit.front.gun_Shoot.shoot, 0, 0f, Direction);
        // The gun shot starts through common with 0f right after the directional state is set.
        common.Gun_Shoot__Shoot(0f);
    }

    public void Gun_Shoot__Shoot__Update()
    {
        // common checks for the end using the sit-front end image, and the combo flag then picks
        // another shot or the end pose.
        if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.sit.front.gun_Shoot.end) == true)
        {
            if (ply.__state._gun_Shoot.combo == true)
            {
                // Each combo shot re-enters Gun_Shoot__Shoot with the direction common returns, so
                // the state and shot are set again.
                Gun_Shoot__Shoot(common.Gun_Shoot__End__Direction());
            }
            else
            {
                Gun_Shoot__End();
            }
        }
    }







    private void Gun_Shoot__End()
    {
        state._Set(mag.character.state._id.sit.front.gun_Shoot.end, 0, 0f);
    }

    public void Gun_Shoot__End__Update()
    {
        // When common reports the end pose is over, the player returns to Idle.
        if (common.Term__Gun_Shoot__End__Update__End() == true)
        {
            Idle();
        }
    }
 //Title: Gun_Shoot>___________________________________________________________________________________
}
