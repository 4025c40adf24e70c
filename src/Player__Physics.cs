/*
 * Advances the player's physics each frame and records which tiles the player touches. The stair
 * and climb contact flags are cleared, and the conveyor's effect is applied to the previous
 * position. A collision pass then runs only when something could move the player: previous-tile
 * interactions, speed limit, slide, slope, border checks, the new position, new-tile interactions,
 * state renewal and the final commit. After that pass it handles ceiling-hit feedback and guests
 * walking hand in hand, and then auto save, liquid splashes and guest release run on every frame.
 * Position snapshots, tile lists and contact arrays live in ply.phy and ply._physics and are
 * indexed by the timing slots prev, check and _new. Init must run before _Update.
 */
using UnityEngine;

public class Player__Physics : MyBehaviour
{
    /// <summary>
    /// Nothing here assigns these references; Init and _Update dereference mag, ply, slide and
    /// state_Renew directly, so they must be set before either runs.
    /// </summary>
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Physics__Slide slide;
    public Player__Physics__State_Renew state_Renew;

    // Main
    public void Init() // Init
    {
        // Creates the physics body from the standard character collider (pivot, width, height). It
        // then allocates one stair and one climb contact record per timing slot, because
        // Prev__Clear and Contact__Interact__Common index these arrays by mag.physics._timeing
        // values.
        mag.physics._New(ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);

        // The array length must equal mag.physics._timeing.number; a smaller array would throw
        // when Prev__Clear loops over every slot.
        ply._physics.stair.contact = new Player__Manager._Physics.Stair.Contact[mag.physics._timeing.number];
        for (int i = 0; i < ply._physics.stair.contact.Length; i++) { ply._physics.stair.contact[i] = new Player__Manager._Physics.Stair.Contact(); }

        ply._physics.climb.contact = new Player__Manager._Physics.Climb.Contact[mag.physics._timeing.number];
        for (int i = 0; i < ply._physics.climb.contact.Length; i++) { ply._physics.climb.contact[i] = new Player__Manager._Physics.Climb.Contact(); }
    }

    public void _Update() // Update
    {
        // While hide-moving or riding the tourist train the whole step is skipped, including auto
        // save, liquid splash and guest relieve. Position and contact flags stay exactly as they
        // were.
        if (mag.character.state.term.special.Hide__Move(ply.state) || mag.character.state.term.special.Tourist_Train(ply.state))
        {
            return;
        }

        // Process Previous
        Prev__Clear();                                                                              // Clear
        // Fills the prev-slot tile lists around last frame's position; Prev__Interact and
        // Contact__Interact__Tile read them later in this frame.
        mag.physics.Margin_Tiles_Get(ref ply.phy, mag.physics._timeing.prev, ply.phy.position.world_Prev); // Margin Tiles

        // Runs before the collide test, so a conveyor can move the previous position even on
        // frames when the collision pass is skipped.
        Prev__Conveyor(); // Conveyor

        // Term -> Collide
        if (Term__Collide__Check())
        {
            // Reached only when Term__Collide__Check is true. Otherwise the player's world
            // position is not touched this frame, although the contact flags cleared by
            // Prev__Clear stay cleared.
            Prev__Interact();     // Interact
            // The speed limit is applied after the previous-slot interactions, so liquid contact
            // found there can affect the clamp before slide and slope use the speed.
            mag.physics.Speed_Limit(ref ply.phy); // Speed Limit

            // Slide and Slope set ply.phy.slide.movement and ply.phy.slope.movement, and these
            // decide whether the regular border pass below runs.
            slide.Check(); // Slide

            Slope(); // Slope

            // No Slide && Slope
            if (!ply.phy.slide.movement && !ply.phy.slope.movement)
            {
                // The check-slot position and all four border tests are skipped when a slide or
                // slope move has already placed the player, so those moves are not corrected
                // twice.
                mag.physics.Clear_Check(ref ply.phy);                                                                   // Clear Check
                mag.physics.Position_Check(ref ply.phy);                                                                // Position Check
                // The check-slot tiles must be refreshed after Position_Check and before the
                // border calls, which test against the candidate position.
                mag.physics.Margin_Tiles_Get(ref ply.phy, mag.physics._timeing.check, ply.phy.position.world_Check); // Margin Tiles Check

                mag.physics.Border_Left(ref ply.phy);       // Left
                mag.physics.Border_Right(ref ply.phy);      // Right
                mag.physics.Border_Top(ref ply.phy);        // Top
                // The bottom border uses this class's own version, which adds platform
                // drop-through, broom skip and conveyor handling to the plane and slope tests.
                Border__Bottom(); // Bottom
            }

            // Runs whether or not the border pass ran, so the _new slot always holds the result of
            // either slide/slope or borders.
            mag.physics.Position_New(ref ply.phy);                                                                 // Position New
            // New-slot tiles are gathered before New__Interact, which reads stair and climb
            // contacts from them.
            mag.physics.Margin_Tiles_Get(ref ply.phy, mag.physics._timeing._new, ply.phy.position.world_New); // Margin Tiles New
            New__Interact();                                                                          // Interact

            // State renewal sees both the prev and _new contact flags, because End has not yet
            // copied the result into position.world.
            state_Renew.Check(); // State New

            // Commits world_End to world; everything after this line uses the committed position.
            End(); // End

            mag.physics.Covered__Check(ref ply.phy); // Covered
            Heading__Check();          // Heading
            Guest__Movement();           // Guest Movement
        }

        // Auto save, splash and relieve run even when the collision pass was skipped, for example
        // while standing still with no input.
        Auto_Save();               // Auto Save
        mag.character.physics.Liquid__Splash__Across(ref ply.phy); // Liquid Splash Across

        Guest__Check__Relieve(); // Guest Relieve
    }

    private void Prev__Clear() // Prev >> Clear
    {
        // Snapshots the current world position before any step in this frame moves the player.
        MyBehaviour.Set(ref ply.prev.position.physics, ply.phy.position.world);

        // Cleared every frame, so is_Auto_Save is true only on a frame where Auto_Save itself
        // decided to save.
        MyBehaviour.False(ref ply._physics.is_Auto_Save);

        // Every stair and climb flag in every timing slot starts false. Contact__Interact__Stair
        // and Contact__Interact__Climb only ever set them true, so without this reset a contact
        // would persist after leaving the tile.
        for (int i = 0; i < mag.physics._timeing.number; i++)
        {
            // Stair
            MyBehaviour.False(ref ply._physics.stair.contact[i].middle.upper);
            MyBehaviour.False(ref ply._physics.stair.contact[i].middle.lower);

            MyBehaviour.False(ref ply._physics.stair.contact[i].left.upper);
            MyBehaviour.False(ref ply._physics.stair.contact[i].left.lower);

            MyBehaviour.False(ref ply._physics.stair.contact[i].right.upper);
            MyBehaviour.False(ref ply._physics.stair.contact[i].right.lower);

            // Climb
            MyBehaviour.False(ref ply._physics.climb.contact[i].middle.upper);
            MyBehaviour.False(ref ply._physics.climb.contact[i].middle.lower);

            MyBehaviour.False(ref ply._physics.climb.contact[i].left.upper);
            MyBehaviour.False(ref ply._physics.climb.contact[i].left.lower);

            MyBehaviour.False(ref ply._physics.climb.contact[i].right.upper);
            MyBehaviour.False(ref ply._physics.climb.contact[i].right.lower);
        }

        // Bottom
        MyBehaviour.Active(ref ply.phy.contact.bottom_Prev, ply.phy.contact.bottom);

        mag.physics.Clear_Prev(ref ply.phy);
    }

    private void Prev__Conveyor() // Prev >> Conveyor
    {
        // The two conveyor directions are tested separately, so a state that satisfies both gets
        // both horizontal and vertical adjustments.
        if (mag.character.physics.Term__Conveyor__State__Horizontal(ply.state)) { mag.physics.Conveyor_Prev_Horizontal(ref ply.phy); } // Horizontal
        if (mag.character.physics.Term__Conveyor__State__Vertical(ply.state)) { mag.physics.Conveyor_Prev_Vertical(ref ply.phy); } // Vertical

        // Always called, whatever the conveyor state terms returned.
        mag.physics.Conveyor_Prev_Speed_Add(ref ply.phy); // Speed Add for Previous Position
    }

    private bool Term__Collide__Check() // Term >> Collide >> Check
    {
        // Any one of these is enough: player input, a non-zero added speed on either axis, a
        // conveyor end event or the is_Refresh flag. is_Refresh is cleared again in End, so it
        // forces a single pass.
        if (mag.input.is_Input || ply.phy.speed.add.x != 0 || ply.phy.speed.add.y != 0 || ply.phy.interact.conveyor.is_End || ply.phy.is_Refresh)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the prev timing slot only. New__Interact repeats the stair and climb scan for the _new
    /// slot but does not repeat the tile interactions.
    /// </summary>
    private void Prev__Interact() // Interact >> Previous
    {
        // Liquid
        Prev__Interact__Liquid();

        // Contact
        Contact__Interact__Common(mag.physics._timeing.prev);
        Contact__Interact__Tile();
    }
    private void Prev__Interact__Liquid()
    {
        mag.character.physics.Prev__Interact__Liquid(ref ply.phy, ply.state); // Character
    }
    private void Contact__Interact__Common(int Timeing)
    {
        // Scans every collider depth layer from 0 to _Tile.depth.collider - 1. Because each flag
        // is only set when still false, the first layer that holds a stair or climb tile decides
        // that contact and its margin_Bottom.
        for (int i = 0; i < _Tile.depth.collider; i++)
        {
            // Top
            int middle__upper = ply.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].id[i];
            int left__upper = ply.phy.tiles[Timeing][mag.physics.tile.bottom.upper].list[0].id[i];
            int right__upper = ply.phy.tiles[Timeing][mag.physics.tile.bottom.upper].list.Count - 1;
            int right_middle__upper = ply.phy.tiles[Timeing][mag.physics.tile.bottom.upper].list[right__upper].id[i];
            {
                // Stair
                Contact__Interact__Stair(ref ply._physics.stair.contact[Timeing].middle.upper, middle__upper, Timeing, mag.physics.tile.middle.bottom.upper);
                // The tile index passed is always the middle-bottom one, even for the left and
                // right contacts, so margin_Bottom is taken from the middle column's row.
                Contact__Interact__Stair(ref ply._physics.stair.contact[Timeing].left.upper, left__upper, Timeing, mag.physics.tile.middle.bottom.upper);
                Contact__Interact__Stair(ref ply._physics.stair.contact[Timeing].right.upper, right_middle__upper, Timeing, mag.physics.tile.middle.bottom.upper);

                // Climb
                Contact__Interact__Climb(ref ply._physics.climb.contact[Timeing].middle.upper, middle__upper, Timeing, mag.physics.tile.middle.bottom.upper);
                Contact__Interact__Climb(ref ply._physics.climb.contact[Timeing].left.upper, left__upper, Timeing, mag.physics.tile.middle.bottom.upper);
                Contact__Interact__Climb(ref ply._physics.climb.contact[Timeing].right.upper, right_middle__upper, Timeing, mag.physics.tile.middle.bottom.upper);
            }

            // Lower
            int middle__lower = ply.phy.tiles[Timeing][mag.physics.tile.middle.bottom.lower].list[0].id[i];
            int left__lower = ply.phy.tiles[Timeing][mag.physics.tile.bottom.lower].list[0].id[i];
            int right__lower = ply.phy.tiles[Timeing][mag.physics.tile.bottom.lower].list.Count - 1;
            int right_middle__lower = ply.phy.tiles[Timeing][mag.physics.tile.bottom.lower].list[right__lower].id[i];
            {
                // Stair
                Contact__Interact__Stair(ref ply._physics.stair.contact[Timeing].middle.lower, middle__lower, Timeing, mag.physics.tile.middle.bottom.lower);
                Contact__Interact__Stair(ref ply._physics.stair.contact[Timeing].left.lower, left__lower, Timeing, mag.physics.tile.middle.bottom.lower);
                Contact__Interact__Stair(ref ply._physics.stair.contact[Timeing].right.lower, right_middle__lower, Timeing, mag.physics.tile.middle.bottom.lower);

                // Climb
                Contact__Interact__Climb(ref ply._physics.climb.contact[Timeing].middle.lower, middle__lower, Timeing, mag.physics.tile.middle.bottom.lower);
                Contact__Interact__Climb(ref ply._physics.climb.contact[Timeing].left.lower, left__lower, Timeing, mag.physics.tile.middle.bottom.lower);
                Contact__Interact__Climb(ref ply._physics.climb.contact[Timeing].right.lower, right_middle__lower, Timeing, mag.physics.tile.middle.bottom.lower);
            }
        }
    }
    private void Contact__Interact__Stair(ref bool Contact, int Id, int Timeing, int Tile)
    {
        // The !Contact guard stops a later depth layer or a later column from overwriting
        // margin_Bottom once an earlier match has set it.
        if (!Contact && mag.tile.term.Interact__Stair(Id))
        {
            MyBehaviour.True(ref Contact);
            // The margin is row y + 1 of the given tile converted with MyExtension.TPS; for a tile
            // at y 5 that is TPS(6).
            MyBehaviour.Set(ref ply._physics.stair.margin_Bottom, MyExtension.TPS(ply.phy.tiles[Timeing][Tile].list[0].y + 1));
        }
    }
    private void Contact__Interact__Climb(ref bool Contact, int Id, int Timeing, int Tile)
    {
        if (!Contact && mag.tile.term.Interact__Climb(Id))
        {
            MyBehaviour.True(ref Contact);
            // Same rule as the stair margin: the first matching contact fixes climb.margin_Bottom
            // at TPS(y + 1) of the middle tile row.
            MyBehaviour.Set(ref ply._physics.climb.margin_Bottom, MyExtension.TPS(ply.phy.tiles[Timeing][Tile].list[0].y + 1)); // Bottom Margin
        }
    }
    public void Contact__Interact__Tile()
    {
        // Object interactions are only detected while the player is not hide-moving and the
        // prev-slot bottom remain margin is exactly 0. Any leftover bottom distance skips the
        // whole scan.
        if (mag.character.state.term.special.Hide__Move(ply.state) || ply.phy.margin[mag.physics._timeing.prev].remain.bottom != 0) { return; }

        // Only layers from _Tile.depth.middle up to, but excluding, _Tile.depth.collider are
        // checked. Each layer runs its own chain, so several layers can each set an interact flag.
        for (int i = _Tile.depth.middle; i < _Tile.depth.collider; i++)
        {
            // Lock marks interactions that pin the player to the object's origin tile; it is reset
            // for each layer.
            bool Lock = false;

            int id = ply.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].id[i];
            int x_Loop = ply.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
            int y = ply.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].y;
            // origin is the anchor tile of the (possibly multi-tile) object that the tile under
            // the player's middle bottom belongs to. Its x comes from x_Loop, while the
            // Equal_Origin checks compare against the list's x.
            Tile__Manager._Origin origin = mag.tile.Origin(x_Loop, y, i);

            // Sit
            if (Term__Contact__Interact(ref Lock, id, _Tile.interact.sit.right)) { } // Right 
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.sit.left)) { } // Left 
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.sit.front)) { } // Front 

            // Kneel
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.kneel)) { }

            // Sleep
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.sleep.right)) { } // Right 
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.sleep.left)) { } // Left
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.sleep.front)) { } // Front 

            // Defecate
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.defecate.right)) { } // Right 
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.defecate.left)) { } // Left
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.defecate.front)) { } // Front 

            // Swing
            else if (mag.tile.tiles[origin.x, origin.y, i].interacts[_Tile.interact.swing])
            {
                // Swing is read from the placed tile at the origin (mag.tile.tiles) rather than
                // from the tile definition _Tile.tiles[id] used by the other branches.
                MyBehaviour.True(ref ply.phy.contact.interacts[_Tile.interact.swing]);
                MyBehaviour.True(ref Lock);
            }

            // Hide
            else if (_Tile.tiles[id].interacts[_Tile.interact.hide])
            {
                // A hide tile only counts when its placed instance at the origin is toggled on;
                // when it is off the chain still stops here, because the else-if already matched.
                if (mag.tile.tiles[origin.x, origin.y, i].toggle.state == MyBehaviour.on)
                {
                    MyBehaviour.True(ref ply.phy.contact.interacts[_Tile.interact.hide]);
                    MyBehaviour.True(ref Lock);
                }
            }

            // Piano
            else if (_Tile.tiles[id].interacts[_Tile.interact.piano.front])
            {
                // The player must stand on the object's lowest row. The lowest row is origin.y -
                // (height - 1), so an origin at y 10 with height 3 requires tile y 8. The check
                // repeats the interact test on the origin tile's definition.
                int half_Height = _Tile.tiles[origin.id].size.height;
                int bottom_Y_Origin = origin.y - (half_Height - 1);
                if (_Tile.tiles[origin.id].interacts[_Tile.interact.piano.front] && ply.phy.position.tile.y == bottom_Y_Origin)
                {
                    MyBehaviour.True(ref ply.phy.contact.interacts[_Tile.interact.piano.front]);
                    MyBehaviour.True(ref Lock);
                }
            }

            // Vibraphone
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.vibraphone)) { }

            // Drum
            else if (_Tile.tiles[id].interacts[_Tile.interact.drum_Kit])
            {
                // Same bottom-row rule as the piano: with origin y 10 and height 2 the player's
                // tile y must be 9.
                int half_Height = _Tile.tiles[origin.id].size.height;
                int bottom_Y_Origin = origin.y - (half_Height - 1);
                if (_Tile.tiles[origin.id].interacts[_Tile.interact.drum_Kit] && ply.phy.position.tile.y == bottom_Y_Origin)
                {
                    MyBehaviour.True(ref ply.phy.contact.interacts[_Tile.interact.drum_Kit]);
                    MyBehaviour.True(ref Lock);
                }
            }

            // Taiko
            else if (_Tile.tiles[id].interacts[_Tile.interact.taiko])
            {
                // Same bottom-row rule as the piano and drum, applied to the taiko origin tile.
                int half_Height = _Tile.tiles[origin.id].size.height;
                int bottom_Y_Origin = origin.y - (half_Height - 1);
                if (_Tile.tiles[origin.id].interacts[_Tile.interact.taiko] && ply.phy.position.tile.y == bottom_Y_Origin)
                {
                    MyBehaviour.True(ref ply.phy.contact.interacts[_Tile.interact.taiko]);
                    MyBehaviour.True(ref Lock);
                }
            }

            // Tourist Train
            else if (Term__Contact__Interact(id, _Tile.interact.tourist_Train)) { }

            // Activity Board (Clock / Calendar / Compass)
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.clock, origin)) { }
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.calendar, origin)) { }
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.compass, origin)) { }

            // Activity Board (Calculator / Eye_Test_Paper)
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.calculator, origin)) { }
            else if (Term__Contact__Interact(ref Lock, id, _Tile.interact.eye_Test_Paper)) { }

            // Party Room
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.crocodile_Dentist, origin)) { }
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.penguin_Trap, origin)) { }

            // Connect Four
            else if (Term__Contact__Interact__Equal_Origin(ref Lock, id, _Tile.interact.connect_Four, origin)) { }

            // Other (Dressing / Multiplayer / Message)
            else if (Term__Contact__Interact(id, _Tile.interact.menu.dressing)) { }
            else if (Term__Contact__Interact(id, _Tile.interact.network.message)) { }
            else if (Term__Contact__Interact(id, _Tile.interact.network.multiplayer)) { }

            // Update for Lock
            if (Lock)
            {
                // When several layers lock, the last one in loop order decides the lock position,
                // because each overwrites both coordinates.
                MyBehaviour.Set(ref ply._physics._lock.position.x, origin.x);
                MyBehaviour.Set(ref ply._physics._lock.position.y, origin.y);
            }
        }
    }

    private bool Term__Contact__Interact(int Tile_Id, int Interact)
    {
        // This overload marks the contact without locking; it is used for the tourist train,
        // dressing, message and multiplayer tiles.
        if (_Tile.tiles[Tile_Id].interacts[Interact])
        {
            MyBehaviour.True(ref ply.phy.contact.interacts[Interact]);
            return true;
        }

        return false;
    }
    private bool Term__Contact__Interact(ref bool Lock, int Tile_Id, int Interact)
    {
        // Sets both the interact flag and Lock, so the caller stores the origin as the lock
        // position.
        if (_Tile.tiles[Tile_Id].interacts[Interact])
        {
            MyBehaviour.True(ref ply.phy.contact.interacts[Interact]);
            MyBehaviour.True(ref Lock);
            return true;
        }

        return false;
    }
    private bool Term__Contact__Interact__Equal_Origin(ref bool Lock, int Tile_Id, int Interact, Tile__Manager._Origin Origin)
    {
        // Besides the tile flag, the player's middle-bottom tile must be the object's origin tile
        // itself. Standing on any other tile of a multi-tile board or game does not count.
        if (_Tile.tiles[Tile_Id].interacts[Interact] && ply.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].x == Origin.x && ply.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].y == Origin.y)
        {
            MyBehaviour.True(ref ply.phy.contact.interacts[Interact]);
            MyBehaviour.True(ref Lock);
            return true;
        }

        return false;
    }

    private void Slope() // Slope
    {
        if (Term__Slope())
        {
            // Term -> Align Slope
            bool Align_Slope = true; // Default
            // Broom flight still runs slope processing but without aligning to the slope.
            if (mag.character.state.term.standard.Broom_Fly(ply.state)) { MyBehaviour.False(ref Align_Slope); }

            // Process
            mag.physics.Slope(ref ply.phy, Align_Slope);
        }
    }
    private bool Term__Slope()
    {
        // Slope handling applies only to grounded movement states such as run, brake, slide, broom
        // flight, hand-in-hand idle and run, riding and driving, and to dash when the dash
        // condition allows it.
        if (mag.character.state.term.standard.Run(ply.state) || Term__Slope__Dash() || mag.character.state.term.standard.Brake(ply.state) || mag.character.state.term.standard.Slide(ply.state) || mag.character.state.term.standard.Broom_Fly(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Run(ply.state) || Term__Slope__Horse() || Term__Slope__Bicycle() || Term__Slope__Motorcycle() || Term__Slope__Car())
        {
            return true;
        }

        return false;
    }
    private bool Term__Slope__Dash() // Dash
    {
        if (mag.character.state.term.standard.Dash(ply.state) && Term__Slope__Dash_()) { return true; }

        return false;
    }
    private bool Term__Slope__Dash_() // Dash (_)
    {
        // While moving upward, a dash leaving the slope is excluded: rising with positive x on a
        // right slope, or negative x on a left slope, returns false. Right contact is tested
        // first, so the left test is skipped whenever right is touched.
        if (ply.phy.speed.add.y > 0) // Jump
        {
            if (ply.phy.slope.right.contact) // Right
            {
                if (ply.phy.speed.add.x > 0) { return false; }
            }
            else if (ply.phy.slope.left.contact) // Left
            {
                if (ply.phy.speed.add.x < 0) { return false; }
            }
        }

        return true;
    }
    private bool Term__Slope__Horse() // Horse
    {
        if (mag.character.state.term.special.Horse__Trot(ply.state) || mag.character.state.term.special.Horse__Gallop(ply.state))
        {
            return true;
        }

        return false;
    }
    private bool Term__Slope__Bicycle() // Bicycle
    {
        if (mag.character.state.term.special.Bicycle__Normal(ply.state) || mag.character.state.term.special.Bicycle__Lean(ply.state) || mag.character.state.term.special.Bicycle__Brake(ply.state))
        {
            return true;
        }

        return false;
    }
    private bool Term__Slope__Motorcycle() // Motorcycle
    {
        if (mag.character.state.term.special.Motorcycle__Brake(ply.state) || mag.character.state.term.special.Motorcycle__Operate(ply.state))
        {
            return true;
        }

        return false;
    }
    private bool Term__Slope__Car() // Car
    {
        if (mag.character.state.term.special.Car__Brake(ply.state) || mag.character.state.term.special.Car__Operate(ply.state))
        {
            return true;
        }

        return false;
    }

    private void Border__Bottom() // Border >> Bottom
    {
        // When the prev-slot conveyor contact is down, the plane and slope floor tests are
        // skipped, but the conveyor steps below still run.
        if (!ply.phy.interact.conveyor.contacts[mag.physics._timeing.prev].down) // Prevent
        {
            mag.physics.Border_Bottom_Plane(ref ply.phy); // Plane
            // Called after each floor test, because the slope test can set bottom contact again
            // after the plane result was cleared.
            Platform__Down(); // Platform Down

            mag.physics.Border_Bottom_Slope(ref ply.phy); // Slope
            Platform__Down(); // Platform Down
            // Broom skip is checked only once, after both floor tests have had their say.
            Platform__Skip(); // Platform Skip
        }

        mag.physics.Conveyor_Check(ref ply.phy);        // Conveyor Check
        Border__Bottom__Conveyor();                       // Conveyor
        mag.physics.Border_Conveyor_Offset(ref ply.phy); // Conveyor (Offset)
    }
    private void Platform__Down() // Platform Down
    {
        // The player drops through a platform only when it stands on one, is in one of the listed
        // jump, stair-down, climb or hand-in-hand states, and holds down. Clearing both bottom
        // contact and bottom offset leaves nothing holding the player on the platform.
        if (ply.phy.contact.platform)
        {
            if (mag.character.state.term.standard.Jump(ply.state) || mag.character.state.term.standard.Stair__Down(ply.state) || mag.character.state.term.standard.Climb__Movement(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Down(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump(ply.state))
            {
                if (mag.input.direction.vertical == mag.input.directions.down)
                {
                    MyBehaviour.False(ref ply.phy.contact.bottom);
                    MyBehaviour.False(ref ply.phy.offset.bottom);
                }
            }
        }
    }
    private void Platform__Skip() // Platform Skip // Broom
    {
        // A flying broom always passes through platforms; clearing bounce also stops the bottom
        // border from rebounding the player.
        if (ply.phy.contact.platform && mag.character.state.term.standard.Broom_Fly(ply.state))
        {
            MyBehaviour.False(ref ply.phy.contact.bottom);
            MyBehaviour.False(ref ply.phy.offset.bottom);
            MyBehaviour.False(ref ply.phy.border.bottom.bounce); // Bounce
        }
    }
    private void Border__Bottom__Conveyor() // Conveyor
    {
        // Vertical conveyor borders apply only in states allowed by
        // Term__Conveyor__State__Vertical. Conveyor_Check and the offset step run regardless.
        if (mag.character.physics.Term__Conveyor__State__Vertical(ply.state)) { mag.physics.Border_Conveyor(ref ply.phy); }
    }

    private void New__Interact() // Interact >> New
    {
        // Liquid for the _new slot goes through mag.physics.Liquid, while the prev slot used the
        // character-level liquid check in Prev__Interact__Liquid.
        mag.physics.Liquid(ref ply.phy, mag.physics._timeing._new);       // Liquid

        // Fills the _new slot's stair and climb flags; the prev slot's flags from earlier in the
        // frame are kept, so both are available to state renewal.
        Contact__Interact__Common(mag.physics._timeing._new);             // Contact
    }

    private void End() // End
    {
        // Wraps the final x into the world width converted with MyExtension.TPS, so walking off
        // one edge continues from the other.
        MyBehaviour.PosSetX(ref ply.phy.position.world_End, MyBehaviour.Set_Loop(ply.phy.position.world_End.x, MyExtension.TPS(mag.tile.world_Size.width)));
        MyBehaviour.Set(ref ply.phy.position.world, ply.phy.position.world_End);
        // Clearing is_Refresh here means a refresh request forces exactly one collision pass.
        MyBehaviour.False(ref ply.phy.is_Refresh);
    }

    private void Heading__Check() // Heading
    {
        if (Term__Heading())
        {
            // Shake
            mag.camera.Shake(mag.camera._shake.common.number, mag.camera._shake.common.position_Offset);

            // Position
            Vector2 position = ply.phy.position.world + new Vector2(ply.phy.collider.pivot.x, ply.phy.collider.top);

            // Effect
            mag.effect._Set(mag.effect._id.press_Down.hit, position, 0);
            // The same hit effect is played locally and passed to mag.multi.passage with the same
            // id and position.
            mag.multi.passage.Effect(mag.effect._id.press_Down.hit, position, 0, 0);

            // Sound
            ply.sound.Play_Send(_Sound._id.se.heavy);
        }
    }
    private bool Term__Heading()
    {
        // A bump only counts when the top border bounced. On land it counts for dash, jump, fly,
        // front hand-in-hand jump or fly, and non-floating broom flight. In liquid, plain jump and
        // broom flight are excluded.
        if (ply.phy.border.top.bounce)
        {
            if (!mag.physics.Term__Liquid__Contact__Middle_Upper(ply.phy)) // Land
            {
                // Standard
                if (mag.character.state.term.standard.Dash(ply.state) || mag.character.state.term.standard.Jump(ply.state) || mag.character.state.term.standard.Fly(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Fly(ply.state))
                {
                    return true;
                }
                else if (mag.character.state.term.standard.Broom_Fly(ply.state) && !mag.character.state.term.standard.Broom_Fly__Float(ply.state)) { return true; }
            }
            else if (mag.character.state.term.standard.Dash(ply.state) || mag.character.state.term.standard.Fly(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Fly(ply.state)) // Liquid
            {
                return true;
            }
        }

        return false;
    }

    private void Guest__Movement() // Guest Movement
    {
        // Only the front of a hand-in-hand chain drives the guests, starting with the one recorded
        // as its back user.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front(ply.state)) { Guest__Movement__Hand_In_Hand(ply.__state._hand_In_Hand.user.back, ply.phy); } // Hand In Hand
    }
    private void Guest__Movement__Hand_In_Hand(string User, Physics__Manager.Physics Phy)
    {
        int guest_Id = 0;
        // The method calls itself with each guest's own back user and physics, so every guest
        // follows the one in front of it. The walk stops when Term_Have_Guest finds no guest for
        // the name.
        if (mag.guest.Term_Have_Guest(ref guest_Id, User))
        {
            int guest_State = mag.guest.guests[guest_Id].state;

            // Both added speeds start at zero; any branch that does not set them leaves that axis
            // unchanged in Guest__Movement__Hand_In_Hand__Update.
            float speed_Add_X = 0, speed_Add_Y = 0;

            // Speed X
            Guest__Movement__Hand_In_Hand__Speed_X(ref speed_Add_X, Phy, mag.guest.guests[guest_Id].phy);

            // Speed Y
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Run(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Standard(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Up(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair(ply.state)) // Ground
            {
                // Bottom -> False
                Guest__Movement__Hand_In_Hand__Bottom_False(User, guest_Id, guest_State);

                // Speed Y
                Guest__Movement__Hand_In_Hand__Speed_Y__Ground__Jump(User, guest_Id, guest_State);       // Jump
                // On stairs the guest is lifted or lowered to the leader's height, in either the
                // previous or the current frame's stair-walk state.
                Guest__Movement__Hand_In_Hand__Speed_Y__Ground__Stair__Walk(ref speed_Add_Y, guest_Id); // Stair >> Walk
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump(ply.state)) // Air (Jump)
            {
                // Airborne guests standing in a passive ground state are switched into a jump
                // state first, then matched to the leader's height.
                Guest__Movement__Hand_In_Hand__Bottom_False(User, guest_Id, guest_State);         // Bottom -> False
                Guest__Movement__Hand_In_Hand__Speed_Y__Jump(ref speed_Add_Y, guest_Id, guest_State); // Speed Y
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Fly(ply.state)) // Air (Fly)
            {
                // While flying, the guest's height is matched only when the leader is above it.
                Guest__Movement__Hand_In_Hand__Speed_Y__Fly(ref speed_Add_Y, guest_Id); // Speed Y
            }

            // Update
            Guest__Movement__Hand_In_Hand__Update(speed_Add_X, speed_Add_Y, guest_Id);

            // Recursive
            Guest__Movement__Hand_In_Hand(mag.guest.guests[guest_Id].__state._hand_In_Hand.user.back, mag.guest.guests[guest_Id].phy); // Recursive
        }
    }
    private void Guest__Movement__Hand_In_Hand__Speed_X(ref float Speed_Add_X, Physics__Manager.Physics Phy_1, Physics__Manager.Physics Phy_2)
    {
        // The guest is pulled only by the distance beyond the joined offset. With join offset 16
        // and distance 20 the excess is 4. That is +4 when the leader is further along x,
        // otherwise MyExtension.Opposite(4).
        float distance = MyBehaviour.Distance(Phy_1.position.world.x, Phy_2.position.world.x);
        if (distance > mag.character.state.standard.action._hand_In_Hand.join._join.position.x)
        {
            float max_X = distance - mag.character.state.standard.action._hand_In_Hand.join._join.position.x;
            if (Phy_1.position.world.x > Phy_2.position.world.x) // Left
            {
                MyBehaviour.Set(ref Speed_Add_X, max_X);
            }
            else // Right
            {
                MyBehaviour.Set(ref Speed_Add_X, MyExtension.Opposite(max_X));
            }
        }
    }
    private void Guest__Movement__Hand_In_Hand__Speed_Y__Ground__Jump(string User, int Guest_Id, int State)
    {
        // When the leader was jumping in the previous frame and is now in a ground state, a guest
        // still in passive jump gets the leader's previous vertical speed.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump(ply.prev.state)) // Self >> Jump
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Passive__Jump(State))
            {
                Guest__Movement__Speed_Y__Set(User, Guest_Id, ply.prev.speed.y);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Passive__Jump(State) && mag.guest.guests[Guest_Id].phy.speed.y >= 0) // Guest >> Jump
        {
            // A guest in passive jump that is not falling, with speed y of 0 or more, is given the
            // standard jump speed level. The value is also sent over the network by
            // Guest__Movement__Speed_Y__Set.
            Guest__Movement__Speed_Y__Set(User, Guest_Id, mag.character.state.standard.air._jump.speed.level);
        }
    }
    private void Guest__Movement__Hand_In_Hand__Speed_Y__Ground__Stair__Walk(ref float Speed_Add_Y, int Guest_Id)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Walk(ply.prev.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Walk(ply.state)) // Stair >> Walk
        {
            Guest__Movement__Speed_Y__Air(ref Speed_Add_Y, Guest_Id); // Speed Y
        }
    }
    private void Guest__Movement__Hand_In_Hand__Bottom_False(string User, int Guest_Id, int State)
    {
        // Applies only to a guest in a passive ground state that has lost bottom contact and is
        // not touching a downward stair. The guest changes to the jump state matching its position
        // in the chain, and its new state is sent to mag.multi.passage under the user name.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Passive__Ground(State) && mag.guest.guests[Guest_Id].phy.contact.bottom == false && mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Down() == false)
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State)) { mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Middle__Standard(); } // Middle
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(State)) { mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Standard(); } // Back

            mag.multi.passage.State__To(User, mag.guest.guests[Guest_Id].state);
        }
    }
    private void Guest__Movement__Hand_In_Hand__Speed_Y__Jump(ref float Speed_Add_Y, int Guest_Id, int State)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Passive__Jump(State)) { Guest__Movement__Speed_Y__Air(ref Speed_Add_Y, Guest_Id); } // Speed Y
    }
    private void Guest__Movement__Hand_In_Hand__Speed_Y__Fly(ref float Speed_Add_Y, int Guest_Id)
    {
        if (ply.phy.position.world.y > mag.guest.guests[Guest_Id].phy.position.world.y) { Guest__Movement__Speed_Y__Air(ref Speed_Add_Y, Guest_Id); } // Speed Y
    }
    private void Guest__Movement__Hand_In_Hand__Update(float Speed_Add_X, float Speed_Add_Y, int Guest_Id)
    {
        // The guest's physics update runs only when there is something to apply. Afterwards the
        // guest's added speed is zeroed, so the pull does not carry into its next update.
        if (Speed_Add_X != 0 || Speed_Add_Y != 0)
        {
            MyBehaviour.Set(ref mag.guest.guests[Guest_Id].phy.speed.add.x, Speed_Add_X);
            MyBehaviour.Set(ref mag.guest.guests[Guest_Id].phy.speed.add.y, Speed_Add_Y);

            mag.guest.guests[Guest_Id].physics._Update();
            mag.guest.guests[Guest_Id].Speed_Add_Zero();
        }
    }
    private void Guest__Movement__Speed_Y__Set(string User, int Guest_Id, float Speed_Y)
    {
        // Sets the guest's vertical speed directly rather than adding to it, then passes the
        // stored value to the network under the same user name.
        MyBehaviour.Set(ref mag.guest.guests[Guest_Id].phy.speed.y, Speed_Y);
        mag.multi.passage.Speed_Y(User, mag.guest.guests[Guest_Id].phy.speed.y);
    }
    private void Guest__Movement__Speed_Y__Air(ref float Speed_Add_Y, int Guest_Id)
    {
        Guest__Movement__Speed_Y__Air_(ref Speed_Add_Y, ply.phy, mag.guest.guests[Guest_Id].phy);
    }
    private void Guest__Movement__Speed_Y__Air_(ref float Speed_Add_Y, Physics__Manager.Physics Phy_1, Physics__Manager.Physics Phy_2)
    {
        // The result is the full height gap, leader y minus guest y, so a single update moves the
        // guest level with the leader.
        MyBehaviour.Set(ref Speed_Add_Y, Phy_1.position.world.y - Phy_2.position.world.y);
    }
    private void Guest__Check__Relieve() // Guest >> Check >> Relieve
    {
        // Unlike Guest__Movement, release is also checked for a middle link, which has its own
        // back guest.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Middle(ply.state))
        {
            int guest_Id = 0;
            // Uses straight-line distance in both axes. Beyond the configured relieve distance the
            // player's own state handler breaks the hand hold.
            if (mag.guest.Term_Have_Guest(ref guest_Id, ply.__state._hand_In_Hand.user.back) && Vector2.Distance(ply.phy.position.world, mag.guest.guests[guest_Id].phy.position.world) > mag.character.state.standard.action._hand_In_Hand.relieve.distance)
            {
                ply._state.standard.action.hand.hand_In_Hand.Relieve__Distance();
            }
        }
    }

    private void Auto_Save() // Auto Save
    {
        // The flag is overwritten every frame, so at most one save request is made per qualifying
        // frame.
        MyBehaviour.Active(ref ply._physics.is_Auto_Save, Term__Auto_Save());
        if (ply._physics.is_Auto_Save) { mag.data.Auto_Save__Player_Position(); }
    }
    private bool Term__Auto_Save()
    {
        // No save happens while airborne, whatever else changes.
        if (ply.phy.contact.bottom)
        {
            // Landing is true ground contact now after none on the frame before, as recorded in
            // Prev__Clear.
            if (ply.phy.contact.bottom_Prev == false) { return true; } // Land

            // Check if new platform to prevent [Back] to reconnect multiple times on the same platform
            int tile_X_Previous = (int)(ply.phy.position.world.x / _Tile.pixel_Size); MyBehaviour.Loop(ref tile_X_Previous, mag.tile.world_Size.width);
            // The tile position is derived from the committed world position. If _Tile.pixel_Size
            // were 16, an x of 40 would give tile 2, and x is wrapped to the world width.
            int tile_Y_Previous = (int)(ply.phy.position.world.y / _Tile.pixel_Size);
            // A save is also requested when this derived tile differs from the stored
            // position.tile, not only on landing.
            if (ply.phy.position.tile != new Vector2(tile_X_Previous, tile_Y_Previous)) { return true; }
        }

        return false;
    }

    public bool Term__Contact__Type__Sit()
    {
        // These queries read the interact flags set by Contact__Interact__Tile, so their result
        // reflects the most recent scan of the prev-slot tiles.
        if (ply.phy.contact.interacts[_Tile.interact.sit.right] || ply.phy.contact.interacts[_Tile.interact.sit.left] || ply.phy.contact.interacts[_Tile.interact.sit.front]) { return true; }

        return false;
    }
    public bool Term__Contact__Type__Kneel()
    {
        if (ply.phy.contact.interacts[_Tile.interact.kneel]) { return true; }

        return false;
    }
    public bool Term__Contact__Type__Sleep()
    {
        if (ply.phy.contact.interacts[_Tile.interact.sleep.right] || ply.phy.contact.interacts[_Tile.interact.sleep.left] || ply.phy.contact.interacts[_Tile.interact.sleep.front]) { return true; }

        return false;
    }
    public bool Term__Contact__Type__Defecate()
    {
        if (ply.phy.contact.interacts[_Tile.interact.defecate.right] || ply.phy.contact.interacts[_Tile.interact.defecate.left] || ply.phy.contact.interacts[_Tile.interact.defecate.front]) { return true; }

        return false;
    }

    public bool Term__Contact__Type__Conveyor__Prev()
    {
        // Either direction counts; Border__Bottom uses the down flag of the prev slot to skip its
        // floor tests.
        if (ply.phy.interact.conveyor.contacts[mag.physics._timeing.prev].up || ply.phy.interact.conveyor.contacts[mag.physics._timeing.prev].down) { return true; }

        return false;
    }
    public bool Term__Contact__Type__Conveyor__New()
    {
        // Same test on the _new slot, which is filled during the current frame's collision pass.
        if (ply.phy.interact.conveyor.contacts[mag.physics._timeing._new].up || ply.phy.interact.conveyor.contacts[mag.physics._timeing._new].down) { return true; }

        return false;
    }
}
