/*
 * Provides the player behaviours that several states share: ground friction, blinking, shy
 * reactions, and the timing and side effects of hand actions such as taking and dropping held
 * items, eating tiles, kissing, clapping, drinking and clinking, sneezing, blowing bubbles,
 * whistling, slashing and firing the laser gun. Most methods read and write the per-player fields
 * under ply, such as __state.step, _sprite.step, _sprite.timer and the handheld dressing id, and
 * take their tuning values from mag.character.state. Changes to tiles, guest dressing, guest
 * shyness and bullets are applied locally and then passed to mag.multi.passage with the same
 * arguments. Actions follow a start, update, end pattern. A start method resets the step and
 * timers. An update or Term method runs each frame and returns true once the action should finish,
 * often only after the action key is released. An end method then sets the next state.
 */
using UnityEngine;
using static MyExtension;

public class Player__State__Common :MyBehaviour
{
    
    /// <summary>
    /// Shared manager used for input, physics, tiles, guests, effects, sound and networking. This
    /// class reads it but never assigns it, so it must be set before any method runs.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// The player this component acts on. Nearly every method reads or writes its physics, state
    /// and sprite fields, so it must be assigned before any call.
    /// </summary>
    public Player__Manager ply;

    /// <summary>
    /// State setter used by the action start and end methods to switch ply into a given state id
    /// with a step and a time.
    /// </summary>
    public Player__State state;

    /// <summary>
    /// Sprite helper whose Image_Set shows the frame chosen by Action__Run and by the update
    /// methods.
    /// </summary>
    public Player__Sprite  sprite;

    /// <summary>
    /// Input helper used only by the slash and gun end-direction checks.
    /// Term__Timer__Input_Direction_Same_Keep_False goes through ply.input instead.
    /// </summary>
    public Player__Input  input;

    /// <summary>
    /// Standard-state handlers. Shy, Slap_Bear and Action__End__State hand control to these.
    /// </summary>
    public Player__State__Standard standard;

    /// <summary>
    /// Special-state handlers, such as sitting, kneeling, sleeping and defecating on tiles, that
    /// Shy dispatches to.
    /// </summary>
    public Player__State__Special special;


    // *****************************************************
    // **************** TERM ******************
    // *****************************************************
    public bool Term__Timer__Input_Direction_Same_Keep_False(ref float Timer,float Time_)
    {
        // The timer condition is checked first. The direction input is only consulted once the
        // timer has run, so the method cannot end early while the timer is still running.
        if(Term_Timer(ref Timer,Time_,false))
        {
            if(ply.input.Term__Direction__Same__Keep() == false)
            {
                return true;
            }
        }
        return false;
    }

    public bool Term__Timer__Input_Action_Keep_False(ref float Timer,float Time_)
    {
        // Same pattern as the direction variant. The result is true only when the timer condition
        // holds and the action key is no longer held.
        if(Term_Timer(ref Timer,Time_,false))
        {
            if(mag.input.action.keep == false)
            {
                return true;
            }
        }
        return false;
    }

    public void Friction__Update()
    {
        // Friction only applies while ply is touching the ground and has horizontal speed. In the
        // air, or when already stopped, nothing changes.
        if(ply.phy.contact.bottom == true)
        {
            if(ply.phy.speed.x != 0f)
            {
                float target = 0f;
                // Friction is applied against the direction of motion. Moving right subtracts the
                // deceleration (Plus_Minus -1), moving left adds it (+1). The sign-specific
                // Check_Target helper is given 0f as the limit for the new speed.
                if(ply.phy.speed.x > 0f)
                {
                    Friction__Run(ref target,-1f);
                    Check_Target_Bigger(ref ply.phy.speed.x,target,0f);
                }
                else if(ply.phy.speed.x < 0f) 
                {
                    Friction__Run(ref target,+1f);
                    Check_Target_Smaller(ref ply.phy.speed.x,target,0f);
                }
                // The result is also added to speed.add.x after being passed through TiMe. The
                // accumulated offset therefore follows the frame's slowed speed.
                ply.phy.speed.add.x += ply.phy.speed.x.TiMe();
            }
        }
    }

    /// <summary>
    /// Computes the speed this frame after one deceleration step and writes it into Target. The
    /// deceleration is the plain decelerate value on flat ground or a full slope, and is scaled up
    /// on a partial slope.
    /// </summary>
    void Friction__Run(ref float Target,float Plus_Minus)
    {
        // Fallback of 1f, which is overwritten by the Set call on every branch below.
        float dece = 1f;
        // no slope or full slope;
        if(mag.physics.Term_Contact_Slope(ply.phy) == false ||
           mag.physics.Term_Contact_Slope_Full(ply.phy) == true)
        {
            Set(ref dece,mag.character.speed.x.decelerate);
        }
        else
        {
            // Slope factor. It stays 0 when neither side reports a slope, so the scale is 1 and
            // the deceleration equals the flat value. If both sides report one, right is checked
            // last and wins.
            int time = 0;
            if(mag.physics.Term_Contact_Slope_Left(ply.phy) == true)
            {
                Set(ref time,left);
            }
            if(mag.physics.Term_Contact_Slope_Right(ply.phy) == true)
            {
                Set(ref time,right);
            }
            // Example: with decelerate 2, decelerate_Slope_Offset_Rate 0.5 and a time of 1, dece =
            // 2 * (1 + 0.5 * 1) = 3.
            Set(ref dece,mag.character.speed.x.decelerate * (1f + mag.character.speed.x.decelerate_Slope_Offset_Rate * time));
        }
        // Target = current speed plus the time-scaled deceleration in the sign given by
        // Plus_Minus. For speed 5 and a scaled dece of 0.5 moving right, Target = 5 - 0.5 = 4.5.
        Set(ref Target,ply.phy.speed.x + dece.TiMe() * Plus_Minus);
    }

    public void Blink__Reset()
    {
        // Resets the player's blink step and timer through the shared character helper, which
        // receives them by ref so the player's own fields change.
        mag.character.state.common.Blink_Reset(ref ply._sprite.blink.step,
                                               ref ply._sprite.blink.timer);
    }

    public void Blink__Update()
    {
        // Advances blinking through the shared helper. The head image, blink step and timer are
        // updated by ref. Eye state, face direction and dressing ids are passed so the helper can
        // choose the head frame.
        mag.character.state.common.Blink_Run(ref ply.image.head,
                                             ref ply._sprite.blink.step,
                                             ref ply._sprite.blink.timer,
                                             ply._sprite.face.state.eyes,
                                             ply._sprite.face.direction,
                                             ply.dressing_Id);
    }

    public void Shy()
    {
        // Switches the player into the shy variant of the current pose. Standard states are tested
        // before special ones, and only the first matching condition acts. Any state not listed
        // here leaves the player unchanged.
        if(mag.character.state.term.Standard(ply.state) == true)
        {
            // Idle and Slap_Bear both go back to the plain idle shy pose.
            if(mag.character.state.term.standard.Idle__Static(ply.state) == true ||
               mag.character.state.term.standard.Slap_Bear(ply.state) == true)
            {
                standard.ground._static.Idle__Shy();
            }
            else if(mag.character.state.term.standard.Idle__Carry(ply.state) == true)
            {
                standard.ground._static.Idle__Carry__Shy();
            }
            else if(mag.character.state.term.standard.Squat__Static(ply.state) == true)
            {
                standard.ground._static.squat.Idle__Shy();
            }
            else if(mag.character.state.term.standard.Look_Up__Static(ply.state) == true)
            {
                standard.ground._static.Look_Up__Shy();
            }
            else if(mag.character.state.term.standard.Look_Up__Carry(ply.state) == true)
            {
                standard.ground._static.Look_Up__Carry__Shy();
            }
            else if(mag.character.state.term.standard.action.Umberlla__Together__Standard(ply.state) == true)
            {
                standard.action.handheld.Umberlla__Together__Standard__Shy();
            }

            else if(mag.character.state.term.standard.action.Umberlla__Together__Down(ply.state) == true)
            {
                standard.action.handheld.Umberlla__Together__Down__Shy();
            }
        }
        else if(mag.character.state.term.Special(ply.state) == true)
        {
            // Special (tile-bound) poses each have their own shy variant on special.tile.
            if(mag.character.state.term.special.sit_Side.Idle__Static(ply.state) == true)
            {
                special.tile.sit_Side.Idle__Shy();
            }
            else if(mag.character.state.term.special.sit_Front.Idle__Static(ply.state) == true)
            {
                special.tile.sit_Front.Idle__Shy();
            }
            else if(mag.character.state.term.special.kneel.Idle__Common(ply.state) == true)
            {
                special.tile.kneel.Idle__Shy();
            }
            else if(mag.character.state.term.special.Sleep__Side__Static(ply.state) == true)
            {
                special.tile.Sleep__Side__Shy();
            }
            else if(mag.character.state.term.special.Sleep__Front__Front__Static(ply.state) == true)
            {
                special.tile.Sleep__Front__Front__Shy();
            }
            else if(mag.character.state.term.special.Sleep__Front__Side__Static(ply.state) == true)
            {
                special.tile.Sleep__Front__Side__Shy();
            }
            else if(mag.character.state.term.special.Defecate__Side__Static(ply.state) == true)
            {
                special.tile.Defecate__Side__Shy();
            }
            else if(mag.character.state.term.special.Defecate__Front__Static(ply.state) == true)
            {
                special.tile.Defecate__Front__Shy();
            }
        }
    }
    
    public void Slap_Bear(int Step)
    {
        // Slap_Bear__1 is entered only when the state term allows the move from the current state.
        // Otherwise Step is ignored.
        if(mag.character.state.term.standard.To__Slap_Bear__1(ply.state) == true)
        {
            standard.ground._static.Slap_Bear__1(Step);
        }
    }

    public bool Term__Action__Update__End() 
    {
        // The action animation is advanced before the end check. On the frame the step passes its
        // end, the release check can already succeed.
        Action__Run();
        if(Term__Action__End() == true)
        {
            return true;
        }
        return false;
    }

    public bool Term__Action__Hand__Update__End() 
    {
        // Same as Term__Action__Update__End, but it also tracks the toggle tile started by
        // Toogle__Start. Toogle__Update runs first so a tile change is noticed before the action
        // can end.
        Toogle__Update();
        Action__Run();
        if(Term__Action__End() == true)
        {
            // Sends the toggle end trigger if Toogle__Update has not already sent it. Each toggle
            // start gets exactly one end trigger either way.
            Toogle__End();
            return true;
        }
        return false;
    }

    public void Action__Run()
    {
        // Runs only until the step passes the end step. After that the action stays on its last
        // frame until Term__Action__End sees the key released.
        if(ply.__state.step <= mag.character.state.standard.action._action.step.end)
        {
            if(Term_Timer_Step(ref ply.__state.step,ref ply._sprite.timer,ply._sprite.time,true))
            {
                // When the step reaches the end step, the sprite time switches to the action
                // sprite time and frame 1 of the current state's action image set is shown.
                if(ply.__state.step == mag.character.state.standard.action._action.step.end)
                {
                    Set(ref ply._sprite.time,mag.character.state.standard.action._action.sprite.time);
                    int image = 1;
                    if(ply.state == mag.character.state._id.squat.action)
                    {
                        sprite.Image_Set(_Image.state.squat.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.climb.action)
                    {
                        sprite.Image_Set(_Image.state.climb.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.jump.action)
                    {
                        sprite.Image_Set(_Image.state.jump.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.action.standard)
                    {
                        // The standard action frame depends on the body dressing, so it comes from
                        // the character image step helper instead of a fixed table.
                        sprite.Image_Set(mag.character.image.step.Action(ply.dressing_Id[_Dressing._type.body],image));
                    }
                    else if(ply.state == mag.character.state._id.action.up)
                    {
                        sprite.Image_Set(_Image.state.action.up[image]);
                    }
                    else if(ply.state == mag.character.state._id.hand_In_Hand.front._front.jump.action)
                    {
                        sprite.Image_Set(_Image.state.hand_In_Hand.front.jump.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.hand_In_Hand.front._front.action.standard)
                    {
                        sprite.Image_Set(_Image.state.hand_In_Hand.front.action.standard[image]);
                    }
                    else if(ply.state == mag.character.state._id.hand_In_Hand.front._front.action.up)
                    {
                        sprite.Image_Set(_Image.state.hand_In_Hand.front.action.up[image]);
                    }
                    else if(ply.state == mag.character.state._id.sit.side.action)
                    {
                        sprite.Image_Set(_Image.state.sit.side.standard.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.sit.front.action)
                    {
                        sprite.Image_Set(_Image.state.sit.front.standard.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.kneel.action)
                    {
                        sprite.Image_Set(_Image.state.kneel.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.sleep.side.action)
                    {
                        sprite.Image_Set(_Image.state.sleep.side.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.defecate.side.tissue.get)
                    {
                        // The tissue-get states of defecating reuse the sitting action frames for
                        // the matching side or front.
                        sprite.Image_Set(_Image.state.sit.side.standard.action[image]);
                    }
                    else if(ply.state == mag.character.state._id.defecate.front.tissue.get)
                    {
                        sprite.Image_Set(_Image.state.sit.front.standard.action[image]);
                    }


                    
                    else if(ply.state == mag.character.state._id.tourist_Train.action)
                    {
                        sprite.Image_Set(_Image.state.tourist_Train.action[image]);
                    }
                }
            }
        }
    }

    public bool Term__Action__End()
    {
        // The action counts as finished only after the step has passed the end step and the action
        // key has been released. Holding the key keeps the final frame.
        if(ply.__state.step > mag.character.state.standard.action._action.step.end)
        {
            if(mag.input.action.keep == false)
            {
                return true;
            }
        }
        return false;
    }

    public void Action__End__State()
    {
        // Up is tested before down, so holding both keys gives Look_Up. With neither held, the
        // player returns to idle.
        if(mag.input._up.keep == true)
        {
            standard.ground._static.Look_Up();
        }
        else if(mag.input._down.keep == true)
        {
            standard.ground._static.squat.Idle();
        }
        else
        {
            standard.ground._static.Idle(false,0);
        }
    }
    
    /// <summary>
    /// Handles one interaction press at Position, an offset relative to the player. Taking an item
    /// from a guest, taking one from a tile, and dropping a tissue are tried in that order, and the
    /// first success ends the interaction. Only if none succeeds does the toggle start, followed by
    /// the tile, object and effect actions, all of which run.
    /// </summary>
    public void Action__Interact(Vector2 Position)
    {
        // get guest handheld
        if(Term__Handheld_Get__Guest(Position) == true)
        {
            return;
        }

        // get tile handheld
        if(Term__Handheld_Get__Tile(Position) == true)
        {
            return;
        }

        // drop tile handheld
        if(Term__Handheld_Drop__Tile(Position) == true)
        {
            return;
        }

        Toogle__Start(Position);

        // tile action
        Action__Tile(Position);

        // objects action
        Action__Objects(Position);

        // effect action
        Action__Effect(Position);
    }

    public bool Term__Handheld_Get__Guest(Vector2 Position)
    {
        // Works only with an empty hand and at least one guest present. The loop returns at the
        // first guest that is in a giving state and within range, so at most one item changes
        // hands per call.
        if(ply.Term__Handheld__Empty() == true)
        {
            if(mag.guest.Term_Have_Guest(0) == true)
            {
                // Hand point of the player: Position offset from the player's physics through
                // Position_Offset.
                Vector2 handTile = mag.physics.Position_Offset(ply.phy,Position,1,1);
                for(int i=0;i<mag.guest.guests.Count;i++)
                {
                    if(mag.character.state.term.standard.Give__Action__Common(mag.guest.guests[i].state) == true)
                    {
                        Vector2 giveOffset = Vector2.zero;
                        // The guest's giving point depends on its pose: the kneel offset for
                        // kneel-giving, the slant offset for the standing give, and zero for any
                        // other giving state.
                        if(mag.guest.guests[i].state == mag.character.state._id.squat.kneel_Give.action)
                        {
                            Set(ref giveOffset,mag.character.state.standard.action._give.get.position.kneel);
                        }
                        else if(mag.guest.guests[i].state == mag.character.state._id.give.action)
                        {
                            Set(ref giveOffset,mag.character.state.standard.action._give.get.position.slant);
                        }
                        Vector2 guestTile = mag.physics.Position_Offset(mag.guest.guests[i].phy,giveOffset,1,1);
                        // The giving point must lie within half the configured give range of the
                        // player's hand point.
                        if(Position_Inside_Range(guestTile,handTile,Half(mag.character.state.standard.action._give.get.range)))
                        {
                            int id = mag.guest.guests[i].dressing_Id[_Dressing._type.handheld];
                            
                            // The player takes the guest's item first. The flower check below then
                            // reads the item now in the player's hand, which is the one the guest
                            // gave.
                            ply.Handheld__Change(id);
                            // id is reused for what the guest is left holding: the empty hand by
                            // default, or the kiss empty hand when a giveable flower was handed
                            // over.
                            Set(ref id,_Dressing._id.handheld.empty.standard);

                            // special flower -> kiss
                            if(mag.dressing.handheld.term.Flower__Give(ply.dressing_Id[_Dressing._type.handheld]) == true)
                            {
                                Set(ref id,_Dressing._id.handheld.empty.kiss);
                            }
                            // guest clear
                            mag.guest.Dressing_Set(i,_Dressing._type.handheld,id);
                            // The same change is applied to the local guest copy and passed to the
                            // network under the guest's name, which keeps both in step.
                            mag.multi.passage.Dressing_Change_Guest(mag.guest.guests[i].name,_Dressing._type.handheld,id);
                            mag.sound.Play(_Sound._id.se.pick);

                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    public bool Term__Handheld_Get__Tile(Vector2 Position)
    {
        if(ply.Term__Handheld__Empty() == true)
        {
            // Tile under the hand point, from Position offset from the player and converted to
            // tile coordinates.
            Vector2 hand = mag.physics.Position_Offset_Tile(ply.phy,Position,1,1);
            // All three source tiles are looked up at the depth defined for the right-facing roll
            // paper tile, so that depth is the only one checked.
            int depth = _Tile.tiles[_Tile.id.home._object.roll_Paper.right].depth;
            int tile = mag.tile.tiles[(int)hand.x,(int)hand.y,depth].id;
            // Roll paper, a tissue box or toilet roll paper all give the same white tissue. The
            // tile itself is left in place.
            if(mag.tile_Sprite._home_Object.Term__Roll_Paper(tile) == true || 
               mag.tile_Sprite._home_Object.Term__Tissue_Box(tile) == true ||
               mag.tile_Sprite._home_Toilet.Term__Roll_Paper(tile) == true)
            {
                ply.Handheld__Change(_Dressing._id.handheld.tissue.white);
                mag.sound.Play(_Sound._id.se.tissue_Get);
                return true;
            }
        }
        return false;
    }

    public bool Term__Handheld_Drop__Tile(Vector2 Position,bool is_Action = true)
    {
        // Only a white tissue can be dropped. Any other held item, or an empty hand, returns
        // false.
        Vector2 hand = mag.physics.Position_Offset_Tile(ply.phy,Position,1,1);

        // tissue
        if(ply.Term__Handheld__Id(_Dressing._id.handheld.tissue.white) == true)
        {
            // Every bin-like tile is checked at the depth of the grey kitchen bin.
            int depth = _Tile.tiles[_Tile.id.home.kitchen.bin.grey].depth;
            int tile = mag.tile.tiles[(int)hand.x,(int)hand.y,depth].id;
            if(mag.tile_Sprite._home_Kitchen.Term_Bin(tile) == true ||
               mag.tile_Sprite._home_Toilet.Term__Closestool(tile) == true ||
               mag.tile_Sprite._home_Toilet.Term__Potty(tile) == true ||
               mag.tile_Sprite._park.Term__Bin(tile) == true ||
               mag.tile_Sprite._street.Term_Bin(tile) == true)
            {
                 // With is_Action false the method only reports whether the tissue could be
                 // dropped here. The hand and the sound are left as they are.
                 if(is_Action == true)
                {
                    ply.Handheld__Change(_Dressing._id.handheld.empty.standard);
                    mag.sound.Play(_Sound._id.se.tissue_Brush);
                }
                return true;;
            }
        }
        return false;
    }

    public void Toogle__Start(Vector2 Position)
    {
        // Marks the toggle as still on its start tile and stores the raw offset. Toogle__Update
        // recomputes the tile from this same offset as the player moves.
        True(ref ply.__state._action.position.is_Same);
        Set(ref ply.__state._action.position.toggle,Position);
        ply.__state._action.position.start = mag.physics.Position_Offset_Tile(ply.phy,ply.__state._action.position.toggle,1,1);
        // Sends the action start trigger to the toggle tile at the start tile. Toogle__Update or
        // Toogle__End later sends the matching end trigger for the same tile.
        mag.tile.toggle.Trigger_Origin(ply.__state._action.position.start,mag.tile.toggle.type.action.start,false);
    }

    public void Toogle__Update()
    {
        if(ply.__state._action.position.is_Same == true)
        {
            // The tile is recomputed from the player's current physics with the original offset.
            // Moving or turning can change it.
            ply.__state._action.position.now = mag.physics.Position_Offset_Tile(ply.phy,ply.__state._action.position.toggle,1,1);
            if(ply.__state._action.position.now != ply.__state._action.position.start)
            {
                // Clearing is_Same before sending the end trigger makes sure it is sent only once.
                // Later updates and Toogle__End then skip it.
                False(ref ply.__state._action.position.is_Same);
                mag.tile.toggle.Trigger_Origin(ply.__state._action.position.start,mag.tile.toggle.type.action.end,false);
            }
        }
    }

    public void Toogle__End()
    { 
        if(ply.__state._action.position.is_Same == true)
        {
           // Sends the end trigger only if the player never left the start tile. Otherwise
           // Toogle__Update has already sent it.
           mag.tile.toggle.Trigger_Origin(ply.__state._action.position.start,mag.tile.toggle.type.action.end,false);
        }
    }

    public void Action__Tile(Vector2 Position)
    {
        // The true argument and the null-free call pass this player's physics and the interaction
        // offset to the character manager's tile action.
        mag.character.Action__Tile(ply.phy,Position,true);
    }

    public void Action__Objects(Vector2 Position)
    {
        mag.character.Action__Objects(ply.phy,Position,true);
    }

    public void Action__Effect(Vector2 Position)
    {
        mag.character.Action__Effect(ply.phy,Position);
    }

    public void Eat__Tile__Remove(Vector2 Position)
    {
        // Term__Eat__Tile__Key leaves the food tile's origin in
        // ply.__state._action.position.start. This is the same field the toggle uses, so eating
        // overwrites any stored toggle start.
        if(Term__Eat__Tile__Key(Position) == true)
        {
            Vector2 position = ply.__state._action.position.start;

            // tile remove
            mag.tile.record.Set(mag.tile.record._states.remove,position,mag.tile.tiles[(int)position.x,(int)position.y,_Tile.depth.front].id,string.Empty);
            mag.tile.change.Remove(position,_Tile.depth.front);
            mag.multi.passage.Tile_Remove(position,_Tile.depth.front,false_int,false);
        }
    }

    public bool Term__Eat__Tile__Key(Vector2 Position)
    {
        // Key variant: the tile in front of the player is taken from the offset. The touch variant
        // below uses Position directly as tile coordinates.
        Set(ref ply.__state._action.position.start,mag.physics.Position_Offset_Tile(ply.phy,Position,1,1));
        return Term__Eat__Tile();
    }

    public bool Term__Eat__Tile__Touch(Vector2 Position)
    {
        Set(ref ply.__state._action.position.start,Position);
        return Term__Eat__Tile();
    }

    bool Term__Eat__Tile()
    {
        // Only the y coordinate is checked against the world here. x is used as given.
        if(mag.tile.Inside__World__Y(ply.__state._action.position.start.y) == true)
        {
            int x = (int)ply.__state._action.position.start.x;
            int y = (int)ply.__state._action.position.start.y;
            int depth = _Tile.depth.front;
            if(mag.tile.tiles[x,y,depth].exist == true)
            {
                // A tile may span several cells. Origin gives the cell that owns it, and that
                // cell's id decides whether it is food.
                Tile__Manager._Origin origin = mag.tile.Origin(x,y,depth);
                if(mag.tile.term.Interact__Food(origin.id) == true)
                {
                    // start is replaced by the origin so the removal in Eat__Tile__Remove targets
                    // the owning cell and not the cell that was touched.
                    Set(ref ply.__state._action.position.start,new Vector2((float)origin.x,(float)origin.y));
                    return true;
                }
            }
        }
        return false;
    }

    public void Eat__Tile__Effect(Vector2 Position)
    {
        // The eat effect is placed at Position offset from the player and faces the same way as
        // the player.
        Vector2 position = mag.physics.Position_Offset(ply.phy,Position,1,1);
        mag.effect._Set(mag.effect._id.eat,position,ply.phy.direction);
        mag.sound.Play(_Sound._id.se.eat);
    }

    public void Kiss(Vector2 Position)
    {
        // The heart effect uses Position as given, with no player offset, unlike most effects in
        // this class.
        mag.effect._Set(mag.effect._id.heart,Position,ply.phy.direction);
        mag.sound.Play(_Sound._id.se.kiss);

        Kiss__Interact();
    }

    void Kiss__Interact()
    {
        // The guest's shy reaction, local and networked, happens only when a kiss target name has
        // been stored in the kiss state.
        if(ply.__state._kiss.id_Name != string.Empty)
        {
            mag.guest.Shy(ply.__state._kiss.id_Name);
            mag.multi.passage.Shy(ply.__state._kiss.id_Name);
        }
    }

    public void Air_Kiss(Vector2 Position)
    {
        // The air-kiss heart is created as a child of this player's network name, so it is tied to
        // the player and not placed as a free effect.
        mag.effect.Set__Parent(mag.effect._id.air_Kiss.heart,Position,mag.player.Network_Name(),ply.phy.direction);
        mag.sound.Play(_Sound._id.se.kiss);
    }

    public void Clapping__Action(int State)
    {
        // Enters the clapping state with the first clapping interval as its time. The combo flag
        // is cleared, and the new state is sent to the network at once instead of waiting for the
        // next sync.
        state._Set(State,0,mag.character.state.standard.action._clapping._time.action._1);
        False(ref ply.__state._clapping.combo);
        mag.multi.Update__State__Now();
    }

    public void Clapping__Action__Update__Effect_Sound(Vector2 Position)
    {
        Vector2 position = mag.physics.Position_Offset(ply.phy,Position,1,1);
        mag.effect._Set(mag.effect._id.clapping,position,0);
        // Unity's integer Random.Range excludes its maximum, so every index of the clapping sound
        // list can be chosen and none lies out of range.
        int random = Random.Range(0,_Sound._id.se.clappings.Length);
        mag.sound.Clapping(_Sound._id.se.clappings[random]);
    }

    public void Clapping__Action__Update__Common(int Image_State)
    {
        sprite.Image_Set(Image_State);
        // Clapping alternates two intervals. Step 2 switches the sprite time to the second
        // interval, and step 4 switches it back to the first.
        if(ply._sprite.step == 2)
        {
            Set(ref ply._sprite.time,mag.character.state.standard.action._clapping._time.action._2);
        }
        else if(ply._sprite.step == 4)
        {
            Set(ref ply._sprite.time,mag.character.state.standard.action._clapping._time.action._1);
        }
    }

    public void Clapping__End(int State)
    {
        state._Set(State,0,0);;
        // The step is reset to the start step so Term__Clapping__End__Update runs its end timer
        // first.
        Set(ref ply.__state.step,mag.character.state.standard.action._action.step.start);
    }

    public bool Term__Clapping__End__Update()
    {
        // While still on the start step, the step advances on the clapping end time. This returns
        // false even on the frame the step moves on, so the release check only starts on a later
        // call.
        if(ply.__state.step == mag.character.state.standard.action._action.step.start)
        {
            Term_Timer_Step(ref ply.__state.step,ref ply._sprite.timer,mag.character.state.standard.action._clapping._time.end,true);
        }
        else if(mag.input.action.keep == false)
        {
            return true;
        }
        return false;
    }

    public void Rock_Paper_Scissors__Ready__Step(bool From_Animation)
    {
        // from animation request step 1 -> just skip step 0 to 1
        if(From_Animation == false)
        {
            // Called normally, the step restarts at 0. When the animation asks for this, the step
            // is kept as it is.
            Zero(ref ply.__state.step);
        }
    }

    public void Rock_Paper_Scissors__Effect(Vector2 Position)
    {
        Vector2 p = mag.physics.Position_Offset(ply.phy,Position,1,1);
        mag.effect._Set(mag.effect._id.rock_Paper_Scissors,p,ply.phy.direction);
        mag.sound.Rock_Paper_Scissors();
    }

    public void Fart__Interact__Shy(int Type,Vector2 Position,int Direction)
    {
        if(mag.guest.Term_Have_Guest(0) == true)
        {
            Vector2 range = Vector2.zero;
            // The standard fart and any other type choose different tuning ranges. Only the
            // standard id is tested, so every other Type uses the charge range.
            if(Type == mag.effect._id.fart.standard)
            {
                Set(ref range,mag.character.state.standard.action._fart.interact.range.standard);
            }
            else
            {
                Set(ref range,mag.character.state.standard.action._fart.interact.range.charge);
            }
            // The centre of the area is shifted from Position along x by half the range width, in
            // the direction given by Opposite(Direction). y is unchanged.
            float x = Position.x + Half(range.x) * Opposite(Direction);
            Vector2 position = new Vector2(x,Position.y);
            // Unlike the give pickup, this does not stop at the first match. Every guest whose
            // world position lies within half the range becomes shy, locally and over the network.
            for(int i=0;i<mag.guest.guests.Count;i++)
            {
                if(Position_Inside_Range(mag.guest.guests[i].phy.position.world,position,Half(range)) == true)
                {
                    string name = mag.guest.guests[i].name;
                    mag.guest.Shy(name);
                    mag.multi.passage.Shy(name);
                }
            }
        }
    }
    
    public void Fart__Interact__Explode(Vector2 Position)
    {
        // The world position is cut down to tile coordinates. Only a front tile that the tile
        // terms mark as explodable is queued in mag.tile.explode.
        int x = (int)Position.x;
        int y = (int)Position.y;
        int id = mag.tile.tiles[x,y,_Tile.depth.front].id;
        if(mag.tile.term.Interact__Explode(id) == true)
        {
            mag.tile.explode.Add(new Vector2(x,y));
        }
    }

    public void Give__Shy__Interact(Vector2 Position)
    {
        int id = ply.dressing_Id[_Dressing._type.handheld];
        // Giving causes shyness only when the held item is a giveable flower. Every guest within
        // half the give range of Position reacts, not just the first.
        if(mag.dressing.handheld.term.Flower__Give(id) == true)
        {
            if(mag.guest.Term_Have_Guest(0) == true)
            {
                for(int i=0;i<mag.guest.guests.Count;i++)
                {
                    if(Position_Inside_Range(mag.guest.guests[i].phy.position.world,Position,Half(mag.character.state.standard.action._give.give.range)) == true)
                    {
                        string name = mag.guest.guests[i].name;
                        mag.guest.Shy(name);
                        mag.multi.passage.Shy(name);
                    }
                }
            }
        }
    }

    public bool Term__Give__Action__Update__End(int Image_State)
    {
        // Two phases. On the start step the step advances on the action sprite time and shows
        // Image_State. On the end step the result is true once the give time has passed and the
        // action key is released.
        if(ply.__state.step == mag.character.state.standard.action._action.step.start)
        {
            if(Term_Timer_Step(ref ply.__state.step,ref ply._sprite.timer,mag.character.state.standard.action._action.sprite.time,true))
            {
                sprite.Image_Set(Image_State);
            }
        }
        else if(ply.__state.step == mag.character.state.standard.action._action.step.end)
        {
            if(Term_Timer(ref ply._sprite.timer,mag.character.state.standard.action._give.times.action,false))
            {
                if(mag.input.action.keep == false)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void Smell_Flower(int State)
    {
        // The state is entered with zero speed before the head animation is set up, so the player
        // stands still while smelling.
        state.Set__Speed_Zero(State);
        // Setup writes the animation timer and head angle by ref. The update method reads the same
        // fields, so Smell_Flower must run before Smell_Flower__Update.
        mag.character.state.common.Smell_Flower__Animation__Setup(ply.image,ref ply._animation.timer,ref ply._animation.head.angle);
    }

    public void Smell_Flower__Update()
    {
        mag.character.state.common.Smell_Flower__Animation__Run(ply.image,ref ply._animation.timer,ply._animation.head.angle);
    }

    public void Drink__Update()
    {
        // The drink sound plays each time the sprite timer reports true for the current sprite
        // time, once per animation cycle.
        if(Term_Timer(ref ply._sprite.timer,ply._sprite.time,true))
        {
            mag.sound.Play(_Sound._id.se.drink);
        }
    }

    public bool Drink__Handheld__Up__Key(Vector2 Position)
    {
        // Key variant: converts the offset from the player to a tile and checks that tile.
        Vector2 p = mag.physics.Position_Offset_Tile(ply.phy,Position,1,1);
        return Drink__Handheld__Up(p);
    }

    public bool Drink__Handheld__Up(Vector2 Position)
    {
        // Picks up a drinkable tile into the hand. The tile must be within the world's y range,
        // exist on the front depth, and have an origin whose id is drinkable.
        if(mag.tile.Inside__World__Y(Position.y) == true)
        {
            int depth = _Tile.depth.front;
            if(mag.tile.tiles[(int)Position.x,(int)Position.y,depth].exist == true)
            {
                Tile__Manager._Origin origin = mag.tile.Origin(Position,depth);
                if(mag.tile.term.Id__Drink(origin.id) == true)
                {
                    // position;
                    Set(ref Position,new Vector2((float)origin.x,(float)origin.y));
                    // The tile id is kept in handheld_Tile_Id so Drink__Handheld__Down can put the
                    // very same tile back.
                    Set(ref ply.handheld_Tile_Id,origin.id);
                    mag.tile.record.Set(mag.tile.record._states.remove,Position,origin.id,string.Empty);
                    mag.tile.change.Remove(Position,depth);
                    mag.multi.passage.Tile_Remove(Position,depth,off,true);

                    // handheld;
                    int add = mag.converter.dressing.Pick_Up__Tile_To_Handheld(origin.id);
                    ply.Handheld__Change(add);
                    ply.sound.Play_Send(_Sound._id.se.pick);
                    return true;
                }
            }
        }
        return false;
    }

    public bool Drink__Handheld__Down__Key(Vector2 Position)
    {
        Vector2 p = mag.physics.Position_Offset_Tile(ply.phy,Position,1,1);
        return Drink__Handheld__Down(p);
    }

    public bool Drink__Handheld__Down__Touch(Vector2 Position)
    {
        return Drink__Handheld__Down(Position);
    }

    bool Drink__Handheld__Down(Vector2 Position)
    {
        if(mag.tile.Inside__World__Y(Position.y) == true)
        {
            // Putting down needs an empty front cell at Position and a solid or platform tile
            // directly below it (y - 1).
            if(mag.tile.tiles[(int)Position.x,(int)Position.y,_Tile.depth.front].exist == false)
            {
                if(mag.tile.Term__Position__Solid__Platform((int)Position.x,(int)Position.y-1) == true)
                {
                    int id = ply.handheld_Tile_Id;
                    // The remembered tile id is preferred. If none is stored, the converter
                    // derives a tile id from the held item and the player's facing direction.
                    if(ply.handheld_Tile_Id == _Tile.id.empty)
                    {
                        mag.converter.dressing.Pick_Down__Handheld_To_Tile(ref id,ply.dressing_Id[_Dressing._type.handheld],ply.phy.direction);
                    }
                    // The depth comes from the tile definition and is sent with the network add.
                    // The local record and add use only the position and id.
                    int depth = _Tile.tiles[id].depth;
                    mag.tile.record.Set(mag.tile.record._states.add,Position,id,string.Empty);
                    mag.tile.change.Add(Position,id,string.Empty);
                    mag.multi.passage.Tile_Add(Position,depth,id,off,string.Empty,true);
                    ply.Handheld__Change(_Dressing._id.handheld.empty.standard);
                    ply.sound.Play_Send(_Sound._id.se.pick);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Each of the three wrappers passes its own set of clink offsets to Term__Drink__Clink: the
    /// first is used for guests in a standing drink state, the second for sitting ones and the
    /// third for kneeling ones.
    /// </summary>
    public bool Term__Drink__Clink__Stand(bool Is_Interact = false)
    {
        return Term__Drink__Clink(Is_Interact,mag.character.state.standard.action._drink.clink.position.stand_Stand,
                                              mag.character.state.standard.action._drink.clink.position.stand_Sit,
                                              mag.character.state.standard.action._drink.clink.position.stand_Kneel);
    }

    public bool Term__Drink__Clink__Sit(bool Is_Interact = false)
    {
        return Term__Drink__Clink(Is_Interact,mag.character.state.standard.action._drink.clink.position.sit_Stand,
                                              mag.character.state.standard.action._drink.clink.position.sit_Sit,
                                              mag.character.state.standard.action._drink.clink.position.sit_Kneel);
    }

    public bool Term__Drink__Clink__Kneel(bool Is_Interact = false)
    {
        return Term__Drink__Clink(Is_Interact,mag.character.state.standard.action._drink.clink.position.kneel_Stand,
                                              mag.character.state.standard.action._drink.clink.position.kneel_Sit,
                                              mag.character.state.standard.action._drink.clink.position.kneel_Kneel);
    }

    /// <summary>
    /// Returns true for the first guest that is not hidden, is in a drink state, and stands within
    /// clink range of the offset matching that guest's pose. Guests are checked in list order. Only
    /// the sitting case has a side effect.
    /// </summary>
    bool Term__Drink__Clink(bool Is_Interact,Vector2 Position_Stand,Vector2 Position_Sit,Vector2 Position_Kneel)
    {
        if(mag.guest.Term_Have_Guest(0) == true)
        {
            for(int i=0;i<mag.guest.guests.Count;i++)
            {
                if(mag.character.state.term.special.Hide(mag.guest.guests[i].state) == false)
                {
                    if(Term__Guest_State__Drink__Stand(i) == true)
                    {
                        if(Term__Drink__Clink__Guest_Range(i,Position_Stand) == true)
                        {
                           return true;
                        }
                    }
                    else if(Term__Guest_State__Drink__Sit(i) == true)
                    {
                        if(Term__Drink__Clink__Guest_Range(i,Position_Sit) == true)
                        {
                            // A sitting guest facing front is turned to the side ready pose,
                            // locally and over the network, but only when the call comes from an
                            // actual interaction.
                            Guest_State__Sit_Front__Drink_Ready_Side(Is_Interact,i);
                            return true;
                        }
                    }
                    else if(Term__Guest_State__Drink__Kneel(i) == true)
                    {
                        if(Term__Drink__Clink__Guest_Range(i,Position_Kneel) == true)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    bool Term__Guest_State__Drink__Stand(int Guest_Id)
    {
        // Standing drink states: the ready states and both clink actions, standard and combo.
        if(mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.standard.ready     ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.clink.ready        ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.clink.action.standard ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.clink.action.combo)   
        {
            return true;
        }
        return false;
    }

    bool Term__Guest_State__Drink__Sit(int Guest_Id)
    {
        // Sitting drink states from both the side and the front sitting poses, including the front
        // pose's two ready directions.
        if(mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.side.drink.standard.ready     ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.side.drink.clink.ready        ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.side.drink.clink.action       ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.standard.ready.side ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.standard.ready.front ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.clink.ready        ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.clink.action        )   
        {
            return true;
        }
        return false;
    }

    bool Term__Guest_State__Drink__Kneel(int Guest_Id)
    {
        if(mag.guest.guests[Guest_Id].state == mag.character.state._id.kneel.drink.standard.ready     ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.kneel.drink.clink.ready        ||
           mag.guest.guests[Guest_Id].state == mag.character.state._id.kneel.drink.clink.action        )   
        {
            return true;
        }
        return false;
    }

    bool Term__Drink__Clink__Guest_Range(int Guest_Id,Vector2 Position)
    {
        // The guest must face a different direction from the player. Two players facing the same
        // way never clink.
        if(mag.guest.guests[Guest_Id].phy.direction != ply.phy.direction)
        {
            Vector2 p = mag.physics.Position_Offset(ply.phy,Position,1,1);
            // The guest's world position must lie within half the clink range of the player's
            // offset point.
            if(Position_Inside_Range(mag.guest.guests[Guest_Id].phy.position.world,p,Half(mag.character.state.standard.action._drink.clink.range)) == true)
            {
                return true;
            }
        }
        return false;
    }

    void Guest_State__Sit_Front__Drink_Ready_Side(bool Is_Interact,int Guest_Id)
    {
        // front -> side
        if(Is_Interact == true)
        {
            // Only the front-facing ready state is changed. Guests already in the side ready pose
            // or in a clink state are left alone.
            if(mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.standard.ready.front)
            {
                mag.guest.guests[Guest_Id]._state.special.tile.sit_Front.Drink__Ready__Side();
                mag.multi.passage.Sit_Front_Drink_Ready_Side(mag.guest.guests[Guest_Id].name);
            }
        }
    }

    public void Sneeze__Ready(int State)
    {
        // The sneeze ready state is entered with zero speed and a step and time of 0, and the
        // sneeze sound plays at once.
        state.Set__Speed_Zero(State,0,0f);
        mag.sound.Play(_Sound._id.se.sneeze);
    }

    public void Sneeze__Action(int State,int Effect_Id,Vector2 Effect_Position)
    {
        // Sneeze__End runs without its tissue sound, and the sneeze effect is placed at the offset
        // from the player.
        Sneeze__End(State,false);
        mag.effect.Position_Offset(Effect_Id,ply.phy,Effect_Position);
    }

    public void Sneeze__End(int State,bool Is_Sound = true)
    {
        state._Set(State,0,0f);
        // The handheld sprite is set to frame 2 in both the action and end paths.
        mag.character.state.standard.action.Sneeze_Handheld_Sprite(ref ply.image,2);
        if(Is_Sound == true)
        {
            mag.sound.Play(_Sound._id.se.tissue_Brush);
        }
    }

    public void Blow_Bubble__Check_Is_Continue(bool Is_Continue = false)
    {
        // A new bubble sequence resets its step to the start step and clears both timers. A
        // continued sequence keeps them so the loop carries on where it stopped.
        if(Is_Continue == false)
        {
            Set(ref ply.__state._blow_Bubble.step,mag.character.state.standard.action._blow_Bubble.step.start);
            Zero(ref ply.__state._blow_Bubble.timer.state);
            Zero(ref ply.__state._blow_Bubble.timer.sprite);
        }
    }

    public void Blow_Bubble__Effect(Vector2 Position)
    {
        // The bubble step loops between the start step and the step after it, on the bubble sprite
        // time. The handheld sprite is updated each time the step changes.
        if(Term_Timer_Step_Loop(ref ply.__state._blow_Bubble.step,mag.character.state.standard.action._blow_Bubble.step.start,mag.character.state.standard.action._blow_Bubble.step.start+1,ref ply.__state._blow_Bubble.timer.sprite,mag.character.state.standard.action._blow_Bubble.times.sprite,true))
        {
            mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image,ply.__state._blow_Bubble.step);
            // Bubbles and the bubble sound appear only when the looping step equals 3. The
            // configured number of effects are all placed at the same offset point.
            if(ply.__state._blow_Bubble.step == 3)
            {
                Vector2 position = mag.physics.Position_Offset(ply.phy,Position,1,1);
                for(int i=0;i<mag.character.state.standard.action._blow_Bubble.effect.number;i++)
                {
                    Blow_Bubble__Effect_(position);
                }
                mag.sound.Play(_Sound._id.se.bubble);
            }
        }
    }

    void Blow_Bubble__Effect_(Vector2 Position)
    {
        int id = 0;

        // Unity's integer Random.Range(0, 3) returns 0, 1 or 2.
        int random = Random.Range(0,3);
        // 0 ~ 2 => size_1 ~ size_3;

        int color = 0;
        int handheldId = ply.dressing_Id[_Dressing._type.handheld];
        
        if(handheldId == _Dressing._id.handheld.bottle_Bubble._color)
        {
            // Random.Range(0, 4) gives 0 to 3, so the multi-colour bottle chooses among yellow,
            // green, blue and pink. White (4) comes only from the white bottle.
            Set(ref color,Random.Range(0,4));
        }
        else if(handheldId == _Dressing._id.handheld.bottle_Bubble.yellow)
        {
            Set(ref color,0);
        }
        else if(handheldId == _Dressing._id.handheld.bottle_Bubble.green)
        {
            Set(ref color,1);
        }
        else if(handheldId == _Dressing._id.handheld.bottle_Bubble.blue)
        {
            Set(ref color,2);
        }
        else if(handheldId == _Dressing._id.handheld.bottle_Bubble.pink)
        {
            Set(ref color,3);
        }
        else if(handheldId == _Dressing._id.handheld.bottle_Bubble.white)
        {
            Set(ref color,4);
        }


        // A held item that is not a known bubble bottle leaves color at 0, so such bubbles are
        // yellow.
        if(random == 0)
        {
            if(color == 0)
            {
                Set(ref id,mag.effect._id.bubble.size_1.yellow);
            }
            else if(color == 1)
            {
                Set(ref id,mag.effect._id.bubble.size_1.green);
            }
            else if(color == 2)
            {
                Set(ref id,mag.effect._id.bubble.size_1.blue);
            }
            else if(color == 3)
            {
                Set(ref id,mag.effect._id.bubble.size_1.pink);
            }
            else if(color == 4)
            {
                Set(ref id,mag.effect._id.bubble.size_1.white);
            }
        }
        else if(random == 1)
        {
            
            if(color == 0)
            {
                Set(ref id,mag.effect._id.bubble.size_2.yellow);
            }
            else if(color == 1)
            {
                Set(ref id,mag.effect._id.bubble.size_2.green);
            }
            else if(color == 2)
            {
                Set(ref id,mag.effect._id.bubble.size_2.blue);
            }
            else if(color == 3)
            {
                Set(ref id,mag.effect._id.bubble.size_2.pink);
            }
            else if(color == 4)
            {
                Set(ref id,mag.effect._id.bubble.size_2.white);
            }
        }
        else if(random == 2)
        {
            
            if(color == 0)
            {
                Set(ref id,mag.effect._id.bubble.size_3.yellow);
            }
            else if(color == 1)
            {
                Set(ref id,mag.effect._id.bubble.size_3.green);
            }
            else if(color == 2)
            {
                Set(ref id,mag.effect._id.bubble.size_3.blue);
            }
            else if(color == 3)
            {
                Set(ref id,mag.effect._id.bubble.size_3.pink);
            }
            else if(color == 4)
            {
                Set(ref id,mag.effect._id.bubble.size_3.white);
            }
        }
        // Each call creates one bubble effect of the chosen size and colour, facing the player's
        // direction.
        mag.effect._Set(id,Position,ply.phy.direction);
    }

    public void Whistle__Action(int State)
    {
        // Starts the whistle: the state with step and time 0, the action step at start, and a
        // cleared whistle timer.
        state._Set(State,0,0f);
        Set(ref ply.__state.step,mag.character.state.standard.action._action.step.start);
        Zero(ref ply.__state._whistle.timer);

        // The whistle sprite starts on step 2, and the handheld frame for that step is shown at
        // once.
        Set(ref ply._sprite.step,2);
        mag.character.state.standard.action.Whistle__Handheld__Sprite(ref ply.image,ply.state,ply._sprite.step);

        // Play_Send receives separate sound ids for the player and for others.
        ply.sound.Play_Send(_Sound._id.se.whistle.self,_Sound._id.se.whistle.other);
    }

    public bool Term__Whistle__Action__Update()
    {
        // On the start step, the step moves forward by one once the whistle action time has
        // passed. On the end step, the result is true once the action key is released.
        if(ply.__state.step == mag.character.state.standard.action._action.step.start)
        {
            if(Term_Timer(ref ply.__state._whistle.timer,mag.character.state.standard.action._whistle._time.action.action,true))
            {
                ply.__state.step++;
            }
        }
        else if(ply.__state.step == mag.character.state.standard.action._action.step.end)
        {
            if(mag.input.action.keep == false)
            {
                return true;
            }
        }
        // The whistle animation runs on every call that does not end the action. On the frame that
        // returns true it is skipped.
        mag.character.state.standard.action.Whistle__Action__Run(ref ply.image,ref ply._sprite.step,ref ply._sprite.timer,ply.state,ply.phy);
        return false;
    }

    public void Whistle__End(int State)
    {
        state._Set(State,0,0f);
        // The handheld sprite goes back to frame 1, and the whistle sound is stopped when the end
        // state is entered.
        mag.character.state.standard.action.Whistle__Handheld__Sprite(ref ply.image,ply.state,1);

        ply.sound.Stop_Whistle();
    }

    public bool Term__Whistle__End__Update()
    {
        // The end state lasts for the whistle end time. After that this returns true without
        // checking input.
        if(Term_Timer(ref ply._sprite.timer,mag.character.state.standard.action._whistle._time.end,true))
        {
            return true;
        }
        return false;
    }
    
    public bool Term__Slash__Ready__Update()
    {
        // The slash is released only after the ready time has passed and the action key is let go,
        // so holding the key keeps the slash ready.
        if(Term_Timer(ref ply._sprite.timer,mag.character.state.standard.action._slash._time.ready,false))
        {
            if(mag.input.action.keep == false)
            {
                return true;
            }
        }
        return false;
    }

    public void Slash__Action(int State,int Step = 0,float Time_ = 0f)
    {
        state._Set(State,Step,Time_);
        // The action step and slash timer restart for each slash.
        Set(ref ply.__state.step,mag.character.state.standard.action._action.step.start);
        Zero(ref ply.__state._slash.timer);

        // manual set;
        False(ref ply.__state._slash.combo);
        Zero(ref ply.__state._slash.combo_Direction);

        // The swing sound depends on the held item, chosen by Slash_Sound_Swing.
        mag.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(ply.dressing_Id[_Dressing._type.handheld]));
    }

    /// <summary>
    /// Gives the facing for after a slash. A direction change from input reverses it. Otherwise it
    /// is reversed when the current facing differs from the stored combo direction. In any other
    /// case the current facing is kept.
    /// </summary>
    public int Slash__End__Direction()
    {
        int direction = ply.phy.direction;

        // keep direction change;
        if(input.Term__Direction__Change() == true)
        {
            Set(ref direction,Opposite(direction));
        }
        // combo;
        // action => action2 (direction -> opposite)
        else if(ply.phy.direction != ply.__state._slash.combo_Direction)
        {
            Set(ref direction,Opposite(direction));
        }
        return direction;
    }

    public void Gun_Shoot__Shoot(float Position_X_Offset = 0f)
    {
        // Each shot restarts the gun step and timer and clears the combo flag and direction.
        Set(ref ply.__state._gun_Shoot.step,mag.character.state.standard.action._action.step.start);
        Zero(ref ply.__state._gun_Shoot.timer);

        // manual set;
        False(ref ply.__state._gun_Shoot.combo);
        Zero(ref ply.__state._gun_Shoot.combo_Direction);

        mag.camera.Shake(mag.camera._shake.gun_Shoot.number,mag.camera._shake.gun_Shoot.position_Offset);
        // The effect point is the laser gun effect offset applied to the player, moved along x by
        // Position_X_Offset.
        Vector2 position = mag.physics.Position_Offset(ply.phy,mag.character.state.standard.action._gun_Shoot.laser_Gun.effect_Position,1,1) + new Vector2(Position_X_Offset,0f);

        mag.effect.Set__Type(mag.effect._id.gun_Shoot,position,mag.character.state.standard.action.Gun_Shoot_Effect_Type(ply.dressing_Id),ply.phy.direction);
        mag.sound.Play(_Sound._id.se.laser);

        // bullet;
        int kindId = Gun_Shoot__Bullet__Kind_Id();
        // Bullet spawn x is the player's x plus (half the collider width - 1) in the facing
        // direction, rounded to a whole number. Its y is the effect point's y, rounded. Example: x
        // 10.3, a half width of 2 and a direction of 1 give round(11.3) = 11.
        Vector2 positionWorld = new Vector2(Mathf.RoundToInt(ply.phy.position.world.x + (Half(ply.phy.collider._size.width) - 1f) * ply.phy.direction),Mathf.RoundToInt(position.y));
        int angle = Gun_Shoot__Bullet__Angle();
        int speed = Gun_Shoot__Bullet__Speed();
        string networkName = ply.Network_Name();
        // The local bullet and the networked one share kind, position, angle, speed, owner name
        // and shot id.
        mag.objects.Add__Bullet(kindId,positionWorld,angle,speed,networkName,ply.__state._gun_Shoot.id);
        mag.multi.passage.Objects_Add_Bullet(kindId,positionWorld,angle,speed,networkName,ply.__state._gun_Shoot.id);
        // The shot id increases after every shot, so later bullets from this player never reuse an
        // id sent earlier.
        ply.__state._gun_Shoot.id++;
    }

    int Gun_Shoot__Bullet__Kind_Id()
    {
        // 0 is returned when the held item is not one of the listed laser gun colours.
        int id = 0;
        int handheldId = ply.dressing_Id[_Dressing._type.handheld];

        if(handheldId == _Dressing._id.handheld.laser_Gun.red)
        {
            Set(ref id,_Objects.id.other.laser.red);
        }
        else if(handheldId == _Dressing._id.handheld.laser_Gun.yellow)
        {
            Set(ref id,_Objects.id.other.laser.yellow);
        }
        else if(handheldId == _Dressing._id.handheld.laser_Gun.green)
        {
            Set(ref id,_Objects.id.other.laser.green);
        }
        else if(handheldId == _Dressing._id.handheld.laser_Gun.blue)
        {
            Set(ref id,_Objects.id.other.laser.blue);
        }
        else if(handheldId == _Dressing._id.handheld.laser_Gun.purple)
        {
            Set(ref id,_Objects.id.other.laser.purple);
        }
        else if(handheldId == _Dressing._id.handheld.laser_Gun.pink)
        {
            Set(ref id,_Objects.id.other.laser.pink);
        }
        else if(handheldId == _Dressing._id.handheld.laser_Gun.white)
        {
            Set(ref id,_Objects.id.other.laser.white);
        }
        return id;
    }

    int Gun_Shoot__Bullet__Angle()
    {
        int direction = 0;
        int angleOffset = 0;
        int angle = 0;

        // direction;
        if(ply.phy.direction == right)
        {
            Set(ref direction,0);
        }
        else if(ply.phy.direction == left)
        {
            Set(ref direction,180);
        }

        // angle offset;
        int handheldId = ply.dressing_Id[_Dressing._type.handheld];
        if(mag.dressing.handheld.term.Laser_Gun(handheldId) == true)
        {
            Set(ref angleOffset,mag.dressing.handheld._bullet._laser_Gun.angle_Offset);
        }
        // A random spread is added to the base angle. Unity's integer Random.Range excludes its
        // maximum, so the + 1 makes angleOffset itself reachable. With no laser gun, angleOffset
        // stays 0. AnglePositive then adjusts the result by ref.
        Set(ref angle,direction + Random.Range(Opposite(angleOffset),angleOffset + 1));
        AnglePositive(ref angle);
        return angle;
    }

    int Gun_Shoot__Bullet__Speed()
    {
        // Only laser guns give a speed. Any other held item gives 0.
        int speed = 0;
        int handheldId = ply.dressing_Id[_Dressing._type.handheld];
        if(mag.dressing.handheld.term.Laser_Gun(handheldId) == true)
        {
            Set(ref speed,mag.dressing.handheld._bullet._laser_Gun.speed);
        }
        return speed;
    }

    public bool Term__Gun_Shoot__Shoot__Update__End(int Image_State)
    {
        // On the start step, the step advances on time_Interval_Action and shows Image_State. On
        // the end step, the result is true once the shoot time has passed, without any input
        // check.
        if(ply.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.start)
        {
            if(Term_Timer_Step(ref ply.__state._gun_Shoot.step,ref ply.__state._gun_Shoot.timer,time_Interval_Action,true))
            {
                sprite.Image_Set(Image_State);
            }
        }
        else if(ply.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.end)
        {
            if(Term_Timer(ref ply.__state._gun_Shoot.timer,mag.character.state.standard.action._gun_Shoot._time.shoot,true))
            {
                return true;
            }
        }
        return false;
    }

    public bool Term__Gun_Shoot__End__Update__End()
    {
        // After a shot the end phase waits for the end time and then for the action key to be
        // released before reporting true.
        if(Term_Timer(ref ply.__state._gun_Shoot.timer,mag.character.state.standard.action._gun_Shoot._time.end,false))
        {
            if(mag.input.action.keep == false)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Works the same way as Slash__End__Direction, but compares against the gun's stored combo
    /// direction.
    /// </summary>
    public int Gun_Shoot__End__Direction()
    {
        int direction = ply.phy.direction;

        // keep direction change;
        if(input.Term__Direction__Change() == true)
        {
            Set(ref direction,Opposite(direction));
        }
        // combo;
        // action => action2 (direction -> opposite)
        else if(ply.phy.direction != ply.__state._gun_Shoot.combo_Direction)
        {
            Set(ref direction,Opposite(direction));
        }
        return direction;
    }
}
