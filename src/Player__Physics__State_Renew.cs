/*
 * Picks the player's next state from input, the tiles it touches and its current state, and
 * rewrites the target position when a move must snap to a tile. Check runs three passes in a fixed
 * order (interactions and stair/climb/dash moves, then ground and air changes, then checks that
 * end special tile and vehicle states), and the first pass that changes state stops the rest. Most
 * checks read the player's tile lists and contact flags from ply.phy, using the _new timing slot
 * for exits and slides and the prev slot for entries and tile lookups. Position changes are
 * written into ply.phy.position.world_End, and state changes are applied through the state field.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no state of its own besides four references; every check reads them without a null test,
/// so all four must be assigned before Check is called.
/// </summary>
public class Player__Physics__State_Renew : MyBehaviour {
    
    
    /// <summary>
    /// Shared manager used for input, the tile grid, character state predicates, UI screens,
    /// account and network calls.
    /// </summary>
    public Manager mag;
    
    /// <summary>
    /// Player whose state, contact flags, tile lists and position are read and, for position,
    /// written.
    /// </summary>
    public Player__Manager ply;
    /// <summary>
    /// Target of every transition call; the checks below only decide which of its methods to call.
    /// </summary>
    public Player__State state;
    /// <summary>
    /// Player physics helper queried for contact types such as conveyor, sit, kneel, sleep and
    /// defecate.
    /// </summary>
    public Player__Physics physics;
    
    
    /// <summary>
    /// Runs the three passes in priority order and stops at the first that reports a change, so an
    /// interaction or stair exit always wins over a landing or fall check in the same call.
    /// </summary>
    public void Check () {
        if (Term__Interact ()) {
            return;
        }

        if (Term__State__Standard ()) {
            return;
        }

        if (Term__State__Special ()) {
            return;
        }
    }
    /// <summary>
    /// Returns true when it changed the state or sent the player into a UI or network screen; false
    /// lets Check go on to the standard ground and air pass.
    /// </summary>
    bool Term__Interact () {
        // The cheap gate (a fresh down press while squatting, or a fresh up press while looking up
        // or holding the umbrella up) runs first, and thanks to short-circuit evaluation the tile
        // lookup and the possible write to world_End only happen when the gate passes.
        if (Term__To_Special () && Term__To_Special_ (ref ply.phy.position.world_End)) {
            return true;
        }

        // A fresh up press in a look-up capable state opens whichever interactive object the
        // player touches; the checks run in a fixed order, so when several interact flags are set
        // the earliest listed one wins.
        if (mag.input._up.start && mag.character.state.term.standard.Look_Up (ply.state)) {
            if (ply.phy.contact.interacts[_Tile.interact.clock]) {
                // The player is forced to idle before the screen opens, so it is not left running
                // or squatting behind the UI.
                state.standard.ground._static.Idle ();
                // The depth layer is taken from one sample tile of that object, then the tile at
                // the player's locked cell on that layer is read; its id tells the clock screen
                // which variant was touched.
                int depth = _Tile.tiles[_Tile.id.home._object.clock.standard.circle.size_1.white.red].depth;
                int id_Tile = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;
                mag.ui.gameplay.clock._Start (id_Tile);
                return true;
            }
            if (ply.phy.contact.interacts[_Tile.interact.calendar]) {
                state.standard.ground._static.Idle ();
                int depth = _Tile.tiles[_Tile.id.home._object.calendar.month.blue_B].depth;
                int id_Tile = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;
                mag.ui.gameplay.calendar._Start (id_Tile);
                return true;
            }
            if (ply.phy.contact.interacts[_Tile.interact.compass]) {
                state.standard.ground._static.Idle ();
                int depth = _Tile.tiles[_Tile.id.school.compass.white].depth;
                int id_Tile = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;
                mag.ui.gameplay.compass._Start (id_Tile);
                return true;
            }
            if (ply.phy.contact.interacts[_Tile.interact.calculator]) {
                state.standard.ground._static.Idle ();
                int depth = _Tile.tiles[_Tile.id.office.calculator.grey].depth;
                int id_Tile = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;
                mag.ui.gameplay.calculator._Start (id_Tile);
                return true;
            }
            // This screen's _Start takes no tile id.
            if (ply.phy.contact.interacts[_Tile.interact.eye_Test_Paper]) {
                state.standard.ground._static.Idle ();
                int depth = _Tile.tiles[_Tile.id.school.eye_Test_Paper].depth;
                mag.ui.gameplay.eye_Test_Paper._Start ();
                return true;
            }
            // This screen receives the locked cell itself as a Vector2 rather than a tile id.
            if (ply.phy.contact.interacts[_Tile.interact.crocodile_Dentist]) {
                state.standard.ground._static.Idle ();
                mag.ui.gameplay.crocodile_Dentist._Start (new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y));
                return true;
            }
            if (ply.phy.contact.interacts[_Tile.interact.penguin_Trap]) {
                state.standard.ground._static.Idle ();
                mag.ui.gameplay.penguin_Trap._Start (new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y));
                return true;
            }
            if (ply.phy.contact.interacts[_Tile.interact.connect_Four]) {
                // Unlike the branches above, the tile id is read before idling; the order makes no
                // difference since Idle does not touch the tile grid.
                int depth = _Tile.tiles[_Tile.id.shop.table_Game.connect_Four.blue].depth;
                int id_Tile = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;
                state.standard.ground._static.Idle ();
                mag.ui.gameplay.connect_Four._Start (new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y), id_Tile);
                return true;
            }
            // Opens the dressing menu without forcing idle first.
            if (ply.phy.contact.interacts[_Tile.interact.menu.dressing]) {
                mag.ui.menu.dressing.Dressing (true);
                return true;
            }
            // When the account is not logged in, nothing happens and no value is returned here, so
            // the stair, climb and slide checks below still run.
            if (ply.phy.contact.interacts[_Tile.interact.network.message]) {
                if (Global.account.is_Logined) {
                    // A pending friend verification prompt takes precedence over the message list.
                    if (mag.account._check__Friend_Verify.prompt > 0) {
                        mag.account.friend_Verify.List (mag.account.friend_Verify._list._from.main);
                        return true;
                    } else {
                        mag.account.message_List._Start (mag.account.message_List._from.main);
                        return true;
                    }
                }
            } else if (ply.phy.contact.interacts[_Tile.interact.network.multiplayer]) {
                if (mag.multi.Term_Single_Mode ()) {
                    mag.network.single.Multiplayer ();
                }
                return true;
            }
        }

        // Ends an upward stair walk once the new tile data no longer shows stair contact in the
        // middle upper slot, i.e. the player has gone past the top.
        if (mag.character.state.term.standard.Stair__Up__Move (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Walk (ply.state)) {
            if (!ply._physics.stair.contact [mag.physics._timeing._new].middle.upper) {
                // Clamps Y to the stair's bottom margin so the player stands exactly at the stair
                // top instead of overshooting it.
                PosSetY (ref ply.phy.position.world_End, ply._physics.stair.margin_Bottom);
                // Only the plain move and the front-front hand-in-hand walk get an explicit end
                // state; other hand-in-hand stair walks keep their state, though the branch still
                // returns true.
                if (mag.character.state.term.standard.Stair__Up__Move (ply.state)) {
                    state.standard.ground._static.Idle ();
                } else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Up__Walk (ply.state)) {
                    state.standard.action.hand.hand_In_Hand.Idle__Front ();
                }
                return true;
            }
        }

        // Ends a downward stair walk once middle lower stair contact is gone; the way out depends
        // on what is under the player.
        if (mag.character.state.term.standard.Stair__Down__Move (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Stair__Down__Walk (ply.state)) {
            if (!ply._physics.stair.contact [mag.physics._timeing._new].middle.lower) {
                if (ply.phy.contact.bottom) {
                    Interact__Stair__Down__End__State ();
                    return true;
                } else if (ply.phy.contact.platform) {
                    float y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].y + 1);
                    PosSetY (ref ply.phy.position.world_End, y);
                    Interact__Stair__Down__End__State ();
                } else {
                    if (mag.character.state.term.standard.Stair__Down__Move (ply.state)) {
                        state.standard.air.Jump (ply.__state._jump.from.fall, true);
                    } else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Down__Walk (ply.state)) {
                        state.standard.action.hand.hand_In_Hand.Jump__Front (ply.__state._jump.from.fall);
                    }
                }
                return true;
            }
        }

        // A player standing on a stair with neither upper nor lower stair contact has left the
        // stair sideways.
        if (mag.character.state.term.standard.Stair (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Stair (ply.state)) {
            if (!ply._physics.stair.contact [mag.physics._timeing._new].middle.upper && !ply._physics.stair.contact [mag.physics._timeing._new].middle.lower) {
                if (!ply.phy.contact.bottom) {
                    if (mag.character.state.term.standard.Stair (ply.state)) {
                        state.standard.air.Jump (ply.__state._jump.from.fall, true);
                    } else if (mag.character.state.term.standard.action.Hand_In_Hand__Front (ply.state)) {
                        state.standard.action.hand.hand_In_Hand.Jump__Front (ply.__state._jump.from.fall);
                    }
                } else {
                    if (mag.character.state.term.standard.Stair (ply.state)) {
                        state.standard.ground._static.Idle ();
                    } else if (mag.character.state.term.standard.action.Hand_In_Hand__Front (ply.state)) {
                        state.standard.action.hand.hand_In_Hand.Idle__Front ();
                    }
                }
                return true;
            }
        }

        // Climb exits come first; the sign of the added vertical speed tells which end was left,
        // so reaching the top needs upward motion and reaching the bottom needs downward motion.
        if (mag.character.state.term.standard.Climb (ply.state)) {
            if (!ply._physics.climb.contact [mag.physics._timeing._new].middle.upper && ply.phy.speed.add.y > 0) {
                // Snaps Y to the climb surface's bottom margin so the player lands on top of it.
                PosSetY (ref ply.phy.position.world_End, ply._physics.climb.margin_Bottom);
                Climb__End__State ();
                return true;
            } else if (!ply._physics.climb.contact [mag.physics._timeing._new].middle.lower && ply.phy.speed.add.y < 0) {
                if (ply.phy.contact.bottom) {
                    Climb__End__State ();
                    return true;
                } else if (ply.phy.contact.platform) {
                    float y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].y + 1);
                    PosSetY (ref ply.phy.position.world_End, y);
                    Climb__End__State ();
                } else {
                    state.standard.air.Jump (ply.__state._jump.from.fall, true);
                }
                return true;
            } else if (!ply._physics.climb.contact [mag.physics._timeing._new].middle.upper && !ply._physics.climb.contact [mag.physics._timeing._new].middle.lower && !ply.phy.contact.bottom) {
                state.standard.air.Jump (ply.__state._jump.from.fall, true);
                return true;
            }
            
            // While holding up against a ceiling, X is nudged toward an opening: first the tile
            // straight above, then openings on the left or right end of the top tiles.
            if (mag.input.direction.vertical == up && ply.phy.contact.top) {
                // Index of the last tile in the top list, i.e. the far right one of the row above.
                int top_Tile = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.top].list.Count - 1;
                if (!mag.tile.Term__Collider__Border__Bottom__Solid (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.top.upper].list[0].colliders)) {
                    // The tile above the middle has no solid bottom, so the player is centred on
                    // it (x + 0.5 through TPS).
                    float x = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.top.upper].list[0].x + 0.5f);
                    PosSetX (ref ply.phy.position.world_End, x);
                } else if (!mag.tile.Term__Collider__Border__Bottom__Solid (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.top].list[0].colliders)) {
                    // Each collider depth of the left tile is scanned; whenever one is climbable
                    // the player is moved left by half the standard horizontal speed, and since
                    // each hit writes the same value, several climbable layers do not add up.
                    for (int i = 0; i < _Tile.depth.collider; i++) {
                        int id = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.left].list[0].id[i];
                        if (mag.tile.term.Interact__Climb (id)) {
                            PosSetX (ref ply.phy.position.world_End, ply.phy.position.world.x + MyExtension.Opposite (MyExtension.TiMe (MyExtension.Half (mag.character.speed.x.standard))));
                        }
                    }
                } else if (!mag.tile.Term__Collider__Border__Bottom__Solid (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.top].list[top_Tile].colliders)) {
                    // Same scan on the right tile, moving right by half the standard speed.
                    for (int i = 0; i < _Tile.depth.collider; i++) {
                        int id = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.right].list[0].id[i];
                        if (mag.tile.term.Interact__Climb (id)) {
                            PosSetX (ref ply.phy.position.world_End, ply.phy.position.world.x + MyExtension.TiMe (MyExtension.Half (mag.character.speed.x.standard)));
                        }
                    }
                }
            }
            // Holding down on the ground: with no top border on the tile below, the player is
            // recentred and keeps climbing down; with one, the climb ends.
            if (mag.input.direction.vertical == down && ply.phy.contact.bottom) {
                if (!ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.border.top.enable]) {
                    Position__Tile__Middle ();
                } else {
                    Climb__End__State ();
                    return true;
                }
            }
        }

        // Dash slides are checked after stair and climb handling, so a player on stairs or a
        // ladder never starts one in the same call.
        if (Term__To__Dash_Slide ()) {
            return true;
        }
        
        // From these standing, running or braking states, holding down on a smooth slope starts a
        // slide.
        if (mag.character.state.term.standard.Idle__Static (ply.state) || mag.character.state.term.standard.Squat__Static (ply.state) || mag.character.state.term.standard.Look_Up__Static (ply.state) || ply.Term_State (mag.character.state._id.down) || ply.Term_State (mag.character.state._id.run.standard) || mag.character.state.term.standard.Brake__Common (ply.state)) {
            if (mag.physics.Term_Contact_Slope_Smooth (ply.phy) && mag.input.direction.vertical == mag.input.directions.down) {
                state.standard.ground.dynamic.Slide (true);
                return true;
            }
        }

        // States from which a stair or climb can be entered; the four entry tests run in order
        // stair up, stair down, climb up, climb down, and each test snaps X onto the chosen tile
        // column as a side effect before the state changes.
        if (mag.character.state.term.standard.Idle__Static (ply.state) || mag.character.state.term.standard.Squat__Static (ply.state) || mag.character.state.term.standard.Look_Up__Static (ply.state) || ply.Term_State (mag.character.state._id.down) || ply.Term_State (mag.character.state._id.run.standard) || ply.Term_State (mag.character.state._id.run.blow_Bubble.action) || ply.Term_State (mag.character.state._id.run.blow_Bubble.end) || mag.character.state.term.standard.Brake (ply.state) || ply.Term_State (mag.character.state._id.slide) || mag.character.state.term.standard.Stair__Static (ply.state) || ply.Term_State (mag.character.state._id.jump.standard) || ply.Term_State (mag.character.state._id.fly.standard) || ply.Term_State (mag.character.state._id.tumble) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Run (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Idle (ply.state) || ply.Term_State (mag.character.state._id.blow_Bubble.action) || ply.Term_State (mag.character.state._id.blow_Bubble.end)) {
            if (Term__Stair__Up ()) {
                // Hand-in-hand pairs use their own front stair walk instead of the normal walk or
                // run choice.
                if (mag.character.state.term.standard.action.Hand_In_Hand (ply.state)) {
                    state.standard.action.hand.hand_In_Hand.Stair__Up__Walk__Front ();
                } else {
                    Stair__Up ();
                }
                return true;
            } else if (Term__Stair__Down ()) {
                if (mag.character.state.term.standard.action.Hand_In_Hand (ply.state)) {
                    state.standard.action.hand.hand_In_Hand.Stair__Down__Walk__Front ();
                } else {
                    Stair__Down ();
                }
                return true;
            } else if (Term__Climb__Up ()) {
                To_Climb__State ();
                return true;
            } else if (Term__Climb__Down ()) {
                To_Climb__State ();
                return true;
            }
        }
        
        // No interaction or stair, climb or slide transition applied.
        return false;
    }
    /// <summary>
    /// Picks the end state of a downward stair walk; hand-in-hand variants other than front-front
    /// keep their current state.
    /// </summary>
    void Interact__Stair__Down__End__State () {
        if (mag.character.state.term.standard.Stair__Down__Move (ply.state)) {
            state.standard.ground._static.Idle ();
        } else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Down__Walk (ply.state)) {
            state.standard.action.hand.hand_In_Hand.Idle__Front ();
        }
    }
    
    /// <summary>
    /// Handles moves between ground and air: falls when ground contact is lost and landings when it
    /// returns, with a variant for each carried item or action.
    /// </summary>
    bool Term__State__Standard () {
        // Ground-bound states that must react when the floor disappears.
        if (mag.character.state.term.standard.Idle__Static (ply.state) || mag.character.state.term.standard.Slap_Bear (ply.state) || mag.character.state.term.standard.Squat (ply.state) || mag.character.state.term.standard.Look_Up__Static (ply.state) || mag.character.state.term.standard.Brake__Common (ply.state) || mag.character.state.term.standard.Down (ply.state) || mag.character.state.term.standard.Press_Down__End (ply.state) || mag.character.state.term.standard.action.Action (ply.state) || mag.character.state.term.standard.action.Eat (ply.state) || mag.character.state.term.standard.action.Drink (ply.state) || mag.character.state.term.standard.action.Kiss (ply.state) || mag.character.state.term.standard.action.Air_Kiss (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Greet (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Ground (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Stair (ply.state) || mag.character.state.term.standard.action.Clapping (ply.state) || mag.character.state.term.standard.action.Slap (ply.state) || mag.character.state.term.standard.action.Rock_Paper_Scissors (ply.state) || mag.character.state.term.standard.action.Fart (ply.state) || mag.character.state.term.standard.action.Give (ply.state) || mag.character.state.term.standard.action.Smell_Flower (ply.state) || mag.character.state.term.standard.action.Sneeze (ply.state) || mag.character.state.term.standard.action.Broom_Sweep (ply.state) || mag.character.state.term.standard.action.Umberlla__Ground (ply.state) || mag.character.state.term.standard.action.Watering (ply.state) || mag.character.state.term.standard.action.Blow_Bubble (ply.state) || mag.character.state.term.standard.action.Whistle (ply.state) || mag.character.state.term.standard.action.Slash (ply.state) || mag.character.state.term.standard.action.Gun_Shoot (ply.state) || mag.character.state.term.special.Trumpet (ply.state)) {
            // Ground lost, and no stair tile sits in the left or right slot; stair edges would
            // otherwise make a walker fall off stairs.
            if (!ply.phy.contact.bottom && !Term__Bottom__Stair ()) {
                // Hand-in-hand jumps depend on the player's place in the chain: front, middle or
                // back.
                if (mag.character.state.term.standard.action.Hand_In_Hand__Ground (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Stair (ply.state)) {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Front (ply.state)) {
                        state.standard.action.hand.hand_In_Hand.Jump__Front (ply.__state._jump.from.level);
                    } else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle (ply.state)) {
                        state.standard.action.hand.hand_In_Hand.Jump__Middle__Input ();
                    } else {
                        state.standard.action.hand.hand_In_Hand.Jump__Back__Input ();
                    }
                } else if (mag.character.state.term.special.Trumpet (ply.state)) {
                    state.special.handheld.Trumpet__End ();
                    state.standard.air.Tumble (true, true);
                } else if (mag.input._down.keep) {
                    state.standard.air.Jump (ply.__state._jump.from.fall, true);
                } else if (mag.character.state.term.standard.action.Slash__Action (ply.state) || mag.character.state.term.standard.action.Slash__End (ply.state) || mag.character.state.term.standard.Run__Standard (ply.prev.state)) {
                    state.standard.air.Jump (ply.__state._jump.from.level, false);
                } else if (mag.character.state.term.standard.Brake__Standard (ply.state)) {
                    state.standard.air.Tumble (false, true);
                } else if (mag.character.state.term.standard.Brake__Slash (ply.state)) {
                    state.standard.air.Jump (ply.__state._jump.from.fall, false);
                } else {
                    state.standard.air.Tumble (true, true);
                }
                return true;
            } else if (ply.phy.contact.bottom && physics.Term__Contact__Type__Conveyor__New () && mag.input._down.start) {
                state.standard.air.Jump (ply.__state._jump.from.fall, true);
                return true;
            }
        }

        // Running states: losing ground makes a jump, with the bubble blowing action kept when it
        // is active.
        if (ply.Term_State (mag.character.state._id.run.standard) || mag.character.state.term.standard.Run__Blow_Bubble (ply.state)) {
            if (!ply.phy.contact.bottom) {
                // Next to a stair tile no jump starts, yet true is still returned, so the state
                // holds and the later checks are skipped this call.
                if (!Term__Bottom__Stair ()) {
                    if (mag.character.state.term.standard.Run__Blow_Bubble__Action (ply.state)) {
                        state.standard.air.Jump__Blow_Bubble__Action ();
                    } else {
                        state.standard.air.Jump (ply.__state._jump.from.fall, true);
                    }
                }
                return true;
            } else if (physics.Term__Contact__Type__Conveyor__New () && mag.input._down.start) {
                if (mag.character.state.term.standard.Run__Blow_Bubble__Action (ply.state)) {
                    state.standard.air.Jump__Blow_Bubble__Action ();
                } else {
                    state.standard.air.Jump (ply.__state._jump.from.fall, true);
                }
                return true;
            }
        }

        // Carrying states fall or leave a conveyor with the carry jump so the item stays held.
        if (mag.character.state.term.standard.Idle__Carry (ply.state) || mag.character.state.term.standard.Look_Up__Carry (ply.state) || ply.Term_State (mag.character.state._id.run.carry) || mag.character.state.term.standard.Brake__Carry (ply.state) || mag.character.state.term.standard.action.Action__Carry (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true);
                return true;
            } else if (physics.Term__Contact__Type__Conveyor__New () && mag.input._down.start) {
                state.standard.air.Jump__Carry (ply.__state._jump.from.fall, true);
                return true;
            }
        }
        
        // Throw charge states keep the charge through the jump; the second argument is false here,
        // unlike the plain fall jumps.
        if (ply.Term_State (mag.character.state._id.look_Up.throw_Charge) || ply.Term_State (mag.character.state._id.run.throw_Charge) || ply.Term_State (mag.character.state._id._throw.charge)) {
            if (!ply.phy.contact.bottom) {
                state.standard.air.Jump__Throw_Charge (ply.__state._jump.from.fall, false);
                return true;
            } else if (physics.Term__Contact__Type__Conveyor__New () && mag.input._down.start) {
                state.standard.air.Jump__Throw_Charge (ply.__state._jump.from.fall, false);
                return true;
            }
        }

        // A horse ride that can fall switches to its falling jump when ground contact is lost.
        if (mag.character.state.term.special.Horse__Ground__To__Fall (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.special.objects.animal.horse.Ride_State__Jump__Fall ();
                return true;
            }
        }
        // A jumping horse ride lands as soon as ground contact returns.
        if (mag.character.state.term.special.Horse__Jump (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.animal.horse.State__Jump__Grounded ();
                return true;
            }
        }

        // Landing from a standard, bubble end, slash or gun jump.
        if (ply.Term_State (mag.character.state._id.jump.standard) || ply.Term_State (mag.character.state._id.jump.blow_Bubble.end) || mag.character.state.term.standard.Jump__Slash (ply.state) || mag.character.state.term.standard.Jump__Gun_Shoot (ply.state)) {
            // Runs before the landing test so that hitting a ceiling this call resets vertical
            // speed whether or not the player also lands.
            Air__Contact__Top ();
            if (ply.phy.contact.bottom) {
                // Landing order: a gun shot ends first, then a held direction runs, up looks up,
                // down squats, and anything else idles.
                if (mag.character.state.term.standard.Jump__Gun_Shoot (ply.state)) {
                    state.standard.action.handheld.Gun_Shoot__End ();
                    return true;
                }
                if (ply.input.Term__Direction__Keep ()) {
                    state.standard.ground.dynamic.Run__Standard ();
                    return true;
                }
                if (mag.input.direction.vertical == mag.input.directions.up) {
                    state.standard.ground._static.Look_Up ();
                    return true;
                }
                if (mag.input.direction.vertical == mag.input.directions.down) {
                    state.standard.ground._static.squat.Idle ();
                    return true;
                }
                state.standard.ground._static.Idle ();
                return true;
            } else if (Term__Air__To_Conveyor ()) {
                if (mag.character.state.term.standard.Jump__Gun_Shoot (ply.state)) {
                    state.standard.action.handheld.Gun_Shoot__End ();
                    return true;
                }
                state.standard.ground._static.Idle ();
                return true;
            }
        }

        // Carry jump lands to running or idle while carrying, depending on the held direction.
        if (ply.Term_State (mag.character.state._id.jump.carry)) {
            Air__Contact__Top ();
            if (ply.phy.contact.bottom) {
                if (ply.input.Term__Direction__Keep ()) {
                    state.standard.ground.dynamic.Run__Carry ();
                } else {
                    state.standard.ground._static.Idle__Carry ();
                }
                return true;
            } else if (Term__Air__To_Conveyor ()) {
                state.standard.ground._static.Idle__Carry ();
                return true;
            }
        }
        
        // Throw charge jump lands still charging: running if a direction is held, otherwise the
        // standing charge.
        if (ply.Term_State (mag.character.state._id.jump.throw_Charge)) {
            Air__Contact__Top ();
            if (ply.phy.contact.bottom) {
                if (ply.input.Term__Direction__Keep ()) {
                    state.standard.ground.dynamic.Run__Throw_Charge ();
                } else {
                    state.standard.action.objects.Throw__Charge__Sprite ();
                }
                return true;
            } else if (Term__Air__To_Conveyor ()) {
                state.standard.action.objects.Throw__Charge__Sprite ();
                return true;
            }
        }

        // An action jump lands straight back into its ground action.
        if (ply.Term_State (mag.character.state._id.jump.action)) {
            Air__Contact__Top ();
            if (ply.phy.contact.bottom) {
                state.standard.air.Jump__Action__To_Action ();
                return true;
            }
        }

        // Bubble jump lands into running while blowing, or blowing in place.
        if (ply.Term_State (mag.character.state._id.jump.blow_Bubble.action)) {
            Air__Contact__Top ();
            if (ply.phy.contact.bottom) {
                if (ply.input.Term__Direction__Keep ()) {
                    state.standard.ground.dynamic.Run__Blow_Bubble__Action (true, false);
                } else {
                    state.standard.action.handheld.Blow_Bubble__Action (true);
                }
                return true;
            }
        }
        
        // Hand-in-hand front jumps land into the front idle; this block returns nothing, so the
        // tumble and umbrella checks below still run and the method can end with false after
        // changing state.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Standard (ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Action (ply.state)) {
            Air__Contact__Top ();
            if (ply.phy.contact.bottom || Term__Air__To_Conveyor ()) {
                state.standard.action.hand.hand_In_Hand.Idle__Front ();
            }
        }

        // Tumble landing: idle only if the tumble allows it and the player landed at exactly the Y
        // recorded for the tumble, so a tumble from Y 3.0 landing at 3.0 idles while one landing
        // at 2.0 goes down.
        if (ply.Term_State (mag.character.state._id.tumble)) {
            if (ply.phy.contact.bottom) {
                if (ply.__state._tumble.can_Idle && ply.__state._tumble.position_Y == ply.phy.position.world.y) {
                    state.standard.ground._static.Idle ();
                } else {
                    state.standard.ground._static.Down ();
                }
                return true;
            }
        }
        
        // Floating with the umbrella ends as soon as the feet touch ground.
        if (mag.character.state.term.standard.Umberlla_Float (ply.state) && ply.phy.contact.bottom) {
            state.standard.ground._static.Idle ();
            return true;
        }

        return false;
    }
    /// <summary>
    /// Ends special states when the object they rely on is no longer under the player, and handles
    /// vehicle ground/air changes; nearly every tile check reads the tile id in the middle bottom
    /// upper slot of the prev tile list, on the depth layer of a sample tile for that object.
    /// </summary>
    bool Term__State__Special () {
        if (mag.character.state.term.special.Sit (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.home.furniture.a.chair.one.a.brown_B.front].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            // The seat is gone or no longer allows sitting, so the player tumbles off.
            if (!mag.tile.term.Interact__Sit (id)) {
                state.standard.air.Tumble (true, true);
                return true;
            } else {
                // While still seated, a valid side piano for the current facing turns sitting into
                // playing.
                if (state.special.tile.instrument.Term__Piano__Side (ply.phy.direction)) {
                    state.special.tile.instrument.Piano__Side (ply.phy.direction);
                    return true;
                }
            }
        }
        
        // Kneel and kowtow both depend on the kneeling cushion layer.
        if (mag.character.state.term.special.kneel.Kneel (ply.state) || mag.character.state.term.special.kneel.Kowtow (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.japanese._object.cushion_Kneel.single.red].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!mag.tile.term.Interact__Kneel (id)) {
                state.standard.air.Tumble (true, true);
                return true;
            }
        }
        
        if (mag.character.state.term.special.Sleep__Side (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            // Side sleep checks the bed side matching the facing; facing right needs the right
            // sleep flag and facing left the left one.
            if (ply.phy.direction == right) {
                if (!_Tile.tiles[id].interacts[_Tile.interact.sleep.right]) {
                    state.standard.air.Tumble (true, true);
                    return true;
                }
            }
            if (ply.phy.direction == left) {
                if (!_Tile.tiles[id].interacts[_Tile.interact.sleep.left]) {
                    state.standard.air.Tumble (true, true);
                    return true;
                }
            }
        }
        if (mag.character.state.term.special.Sleep__Front (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.home.furniture.b.bed.brown_B.pink_B.front].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            // Front sleep only needs the tile's front sleep flag.
            if (!_Tile.tiles[id].interacts[_Tile.interact.sleep.front]) {
                state.standard.air.Tumble (true, true);
                return true;
            }
        }

        // Every toilet posture, static, piss or action, side or front, is checked against the same
        // toilet layer.
        if (mag.character.state.term.special.Defecate__Side__Static (ply.state) || ply.Term_State (mag.character.state._id.defecate.side.piss) || ply.Term_State (mag.character.state._id.defecate.side.action) || mag.character.state.term.special.Defecate__Front__Static (ply.state) || ply.Term_State (mag.character.state._id.defecate.front.piss) || ply.Term_State (mag.character.state._id.defecate.front.action)) {
            int depth = _Tile.tiles[_Tile.id.home.toilet.closestool.white.front].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!mag.tile.term.Interact__Defecate (id)) {
                state.standard.air.Tumble (true, true);
                return true;
            }
        }

        if (mag.character.state.term.special.Swing (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!mag.tile.term.Interact__Swing (id)) {
                state.standard.air.Tumble (true, true);
                return true;
            }
        }

        // Visible hiding ends when the tile is no longer a hiding spot or its toggle at the locked
        // cell is off; a climbing-in player drops down and a ready one tumbles, while other
        // visible states just end.
        if (mag.character.state.term.special.Hide__Visible (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.home.furniture.b.armoire.hide.brown_B].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!_Tile.tiles[id].interacts[_Tile.interact.hide] || mag.tile.toggle.Term_On_Toggle (ply._physics._lock.position.x, ply._physics._lock.position.y, depth, off)) {
                state.special.tile.Hide__End ();
                if (mag.character.state.term.special.Hide__Climb (ply.state)) {
                    state.standard.ground._static.Down ();
                } else if (mag.character.state.term.special.Hide__Ready (ply.state)) {
                    state.standard.air.Tumble (true, true);
                }
                return true;
            }
        } else if (mag.character.state.term.special.Hide__Invisible (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.home.furniture.b.armoire.hide.brown_B].depth;
            int id = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;
            if (!_Tile.tiles[id].interacts[_Tile.interact.hide] || mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, depth].toggle.state == on) {
                state.special.tile.Hide__End ();
                state.standard.air.Tumble (true, true);
                return true;
            }
        }
        
        // Front piano ends and the player tumbles when the tile loses its front piano flag.
        if (mag.character.state.term.special.Piano__Front (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.stage.piano.standard_Black_Front].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!_Tile.tiles[id].interacts[_Tile.interact.piano.front]) {
                state.special.tile.instrument.Piano__End ();
                state.standard.air.Tumble (true, true);
                return true;
            }
        }
        // Side piano is checked twice: a missing seat throws the player off, while a facing that
        // no longer fits the piano only stops playing and leaves the player seated on the side.
        if (mag.character.state.term.special.Piano__Side (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.stage.hide.piano.standard.black.left].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!mag.tile.term.Interact__Sit (id)) {
                state.special.tile.instrument.Piano__End ();
                state.standard.air.Tumble (true, true);
                return true;
            }
            if (!state.special.tile.instrument.Term__Piano__Side (ply.phy.direction)) {
                state.special.tile.instrument.Piano__End ();
                state.special.tile.sit_Side.Idle (ply.phy.direction);
                return true;
            }
        }
        // Each instrument state ends its instrument before tumbling once the tile no longer
        // carries its flag.
        if (mag.character.state.term.special.Vibraphone (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.stage.vibraphone.brown_B].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!_Tile.tiles[id].interacts[_Tile.interact.vibraphone]) {
                state.special.tile.instrument.Vibraphone__End ();
                state.standard.air.Tumble (true, true);
                return true;
            }
        }
        if (mag.character.state.term.special.Drum_Kit (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.stage.drum_Kit.red].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!_Tile.tiles[id].interacts[_Tile.interact.drum_Kit]) {
                state.special.tile.instrument.Drum_Kit__End ();
                state.standard.air.Tumble (true, true);
                return true;
            }
        }

        // Temple block playing sits on the kneeling cushion; losing the cushion tumbles, while a
        // failed block check for the facing falls back to kneeling idle.
        if (mag.character.state.term.special.Temple_Block (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.japanese._object.cushion_Kneel.single.red].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!mag.tile.term.Interact__Kneel (id)) {
                state.standard.air.Tumble (true, true);
                return true;
            }
            if (!state.special.tile.instrument.Term__Check__Temple_Block (ply.phy.direction)) {
                state.special.tile.instrument.Temple_Block__End ();
                state.special.tile.kneel.Idle ();
                return true;
            }
        }

        if (mag.character.state.term.special.Taiko (ply.state)) {
            int depth = _Tile.tiles[_Tile.id.japanese._object.taiko.standard.red_Orange_Red].depth;
            int id = ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].id[depth];
            if (!_Tile.tiles[id].interacts[_Tile.interact.taiko]) {
                state.special.tile.instrument.Taiko__End ();
                state.standard.air.Tumble (true, true);
                return true;
            }
        }

        // Bicycle idle changes to its fall state off the ground, and a bicycle jump lands on
        // contact.
        if (mag.character.state.term.special.Bicycle__Idle (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.special.objects.vehicle.bicycle.Idle__Fall ();
                return true;
            }
        }
        if (mag.character.state.term.special.Bicycle__Jump (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.bicycle.Ground ();
                return true;
            }
        }
        
        
        // Motorcycle: ground states switch to air states when contact is lost, and air or jump
        // states land through Ground followed by the matching idle or operate state.
        if (mag.character.state.term.special.Motorcycle__Idle__Ground (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.special.objects.vehicle.motorcycle.Idle__Air ();
                return true;
            }
        }
        // Braking in the air has no air form, so it switches to normal operation.
        if (mag.character.state.term.special.Motorcycle__Brake (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.special.objects.vehicle.motorcycle.Operate__Normal ();
                return true;
            }
        }
        // The three landing cases form one else-if chain, keeping the operate mode of the jump:
        // idle stays idle, normal stays normal, turbo stays turbo.
        if (mag.character.state.term.special.Motorcycle__Idle__Air (ply.state) || mag.character.state.term.special.Motorcycle__Jump__Idle (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.motorcycle.Ground ();
                state.special.objects.vehicle.motorcycle.Idle__Ground ();
                return true;
            }
        } else if (mag.character.state.term.special.Motorcycle__Jump__Normal (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.motorcycle.Ground ();
                state.special.objects.vehicle.motorcycle.Operate__Normal ();
                return true;
            }
        } else if (mag.character.state.term.special.Motorcycle__Jump__Turbo (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.motorcycle.Ground ();
                state.special.objects.vehicle.motorcycle.Operate__Turbo ();
                return true;
            }
        }
        
        // Car follows the same pattern as the motorcycle, with forward operation in place of plain
        // operation.
        if (mag.character.state.term.special.Car__Idle__Ground (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.special.objects.vehicle.car.Idle__Air ();
                return true;
            }
        }
        if (mag.character.state.term.special.Car__Brake (ply.state)) {
            if (!ply.phy.contact.bottom) {
                state.special.objects.vehicle.car.Operate__Forward__Normal ();
                return true;
            }
        }
        if (mag.character.state.term.special.Car__Idle__Air (ply.state) || mag.character.state.term.special.Car__Jump__Idle (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.car.Ground ();
                state.special.objects.vehicle.car.Idle__Ground ();
                return true;
            }
        } else if (mag.character.state.term.special.Car__Jump__Normal (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.car.Ground ();
                state.special.objects.vehicle.car.Operate__Forward__Normal ();
                return true;
            }
        } else if (mag.character.state.term.special.Car__Jump__Turbo (ply.state)) {
            if (ply.phy.contact.bottom) {
                state.special.objects.vehicle.car.Ground ();
                state.special.objects.vehicle.car.Operate__Forward__Turbo ();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Gate for entering a special tile state: a fresh down press from a static squat or a fresh up
    /// press from a static look up or umbrella up.
    /// </summary>
    bool Term__To_Special () {
        if (Term__To_Special__Down ()) {
            return true;
        }
        if (Term__To_Special__Up ()) {
            return true;
        }
        return false;
    }
    bool Term__To_Special__Down () {
        if (mag.input._down.start && mag.character.state.term.standard.Squat__Static (ply.state)) {
            return true;
        }
        return false;
    }
    bool Term__To_Special__Up () {
        if (mag.input._up.start) {
            if (mag.character.state.term.standard.Look_Up__Static (ply.state) || mag.character.state.term.standard.action.Umberlla__Up (ply.state)) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Puts the player into a sit, kneel, sleep, toilet, swing, hide, instrument or tourist train
    /// state and writes the snapped position into Position; Is_Touch lets a caller skip the up
    /// press, and the return value tells whether anything was entered.
    /// </summary>
    public bool Term__To_Special_ (ref Vector2 Position, bool Is_Touch = false) {
        // All tile interactions except the tourist train require the front layer tile at the
        // locked cell not to be locked.
        if (!mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front]._lock) {
            if (physics.Term__Contact__Type__Sit ()) {
                if (Is_Touch || mag.input._up.start) {
                    int id_Tile = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front].id;
                    // A seat that allows right, left and front keeps the current facing; otherwise
                    // the first set contact flag among right, left and front decides.
                    if (_Tile.tiles[id_Tile].interacts[_Tile.interact.sit.right] && _Tile.tiles[id_Tile].interacts[_Tile.interact.sit.left] && _Tile.tiles[id_Tile].interacts[_Tile.interact.sit.front]) {
                        state.special.tile.sit_Side.Idle (ply.phy.direction);
                    } else if (ply.phy.contact.interacts[_Tile.interact.sit.right]) {
                        state.special.tile.sit_Side.Idle (right);
                    } else if (ply.phy.contact.interacts[_Tile.interact.sit.left]) {
                        state.special.tile.sit_Side.Idle (left);
                    } else if (ply.phy.contact.interacts[_Tile.interact.sit.front]) {
                        state.special.tile.sit_Front.Idle ();
                    }
                    // Seated position: horizontal centre of the tile under the player (x + 0.5
                    // through TPS) and its row through TPS plus the sit Y offset.
                    float position_World_X = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
                    float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.sit.position_Y_Offset;
                    PosSet (ref Position, position_World_X, position_World_Y);
                    ply.sound.Play_Send (_Sound._id.se.sit);
                    return true;
                }
            } else {
                // Kneeling needs neither Is_Touch nor an up press, so it is the branch a down
                // press from a squat reaches.
                if (physics.Term__Contact__Type__Kneel ()) {
                    state.special.tile.kneel.Idle ();
                    float position_World_X = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
                    float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.kneel.position_Y_Offset;
                    PosSet (ref Position, position_World_X, position_World_Y);
                    ply.sound.Play_Send (_Sound._id.se.sit);
                    return true;
                } else if (physics.Term__Contact__Type__Sleep ()) {
                    if (Is_Touch || mag.input._up.start) {
                        if (ply.phy.contact.interacts[_Tile.interact.sleep.right]) {
                            state.special.tile.Sleep__Side (right);
                            // Sleep positions come from the shared helpers below so other callers
                            // get the same spot.
                            Set (ref Position, Position__Sleep__Side ());
                        } else if (ply.phy.contact.interacts[_Tile.interact.sleep.left]) {
                            state.special.tile.Sleep__Side (left);
                            Set (ref Position, Position__Sleep__Side ());
                        } else if (ply.phy.contact.interacts[_Tile.interact.sleep.front]) {
                            state.special.tile.Sleep__Front__Front (true);
                            Set (ref Position, Position__Sleep__Front ());
                        }
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (physics.Term__Contact__Type__Defecate ()) {
                    if (Is_Touch || mag.input._up.start) {
                        if (ply.phy.contact.interacts[_Tile.interact.defecate.right]) {
                            state.special.tile.Defecate__Side (right);
                        } else if (ply.phy.contact.interacts[_Tile.interact.defecate.left]) {
                            state.special.tile.Defecate__Side (left);
                        } else if (ply.phy.contact.interacts[_Tile.interact.defecate.front]) {
                            state.special.tile.Defecate__Front ();
                        }
                        // The position is set even if no side flag matched, so the player still
                        // snaps onto the toilet.
                        float position_World_X = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
                        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.defecate.position_Y_Offset;
                        PosSet (ref Position, position_World_X, position_World_Y); 
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (ply.phy.contact.interacts[_Tile.interact.swing]) {
                    if (Is_Touch || mag.input._up.start) {
                        state.special.tile.Swing ();
                        float position_World_X = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
                        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.swing.position_Y_Offset;
                        PosSet (ref Position, position_World_X, position_World_Y);
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (ply.phy.contact.interacts[_Tile.interact.hide]) {
                    if (Is_Touch || mag.input._up.start) {
                        state.special.tile.Hide__Climb ();
                        // Hide and the instruments place the player at TPS of the locked cell x
                        // plus one rather than at the tile centre.
                        float position_World_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        PosSetX (ref Position, position_World_X);
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (ply.phy.contact.interacts[_Tile.interact.piano.front]) {
                    if (Is_Touch || mag.input._up.start) {
                        state.special.tile.instrument.Piano__Front ();
                        float position_World_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.sit.position_Y_Offset;
                        PosSet (ref Position, position_World_X, position_World_Y);
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (ply.phy.contact.interacts[_Tile.interact.vibraphone]) {
                    if (Is_Touch || mag.input._up.start) {
                        state.special.tile.instrument.Vibraphone ();
                        float position_World_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.vibraphone.position_Y_Offset;
                        PosSet (ref Position, position_World_X, position_World_Y);
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (ply.phy.contact.interacts[_Tile.interact.drum_Kit]) {
                    if (Is_Touch || mag.input._up.start) {
                        state.special.tile.instrument.Drum_Kit ();
                        float position_World_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.drum_Kit.position_Y_Offset;
                        PosSet (ref Position, position_World_X, position_World_Y);
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                } else if (ply.phy.contact.interacts[_Tile.interact.taiko]) {
                    if (Is_Touch || mag.input._up.start) {
                        state.special.tile.instrument.Taiko ();
                        float position_World_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.taiko.position_Y_Offset;
                        PosSet (ref Position, position_World_X, position_World_Y);
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
            }
        }
        // Checked outside the lock test, so a locked front tile does not block the train.
        if (ply.phy.contact.interacts[_Tile.interact.tourist_Train]) {
            if (Is_Touch || mag.input._up.start) {
                // The train receives the grid cell of the tile under the player; the player is
                // placed at its horizontal centre with no Y offset.
                state.special.tile.tourist_Train._Start (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x, ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y);
                float position_World_X = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
                float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y);
                PosSet (ref Position, position_World_X, position_World_Y);
                ply.sound.Play_Send (_Sound._id.se.sit);
                return true;
            }
        }
        // No interactive tile matched, or the needed press or touch was missing.
        return false;
    }
    /// <summary>
    /// Side sleeping spot: TPS of locked cell x plus one, and the row of the tile under the player
    /// plus the bed Y offset.
    /// </summary>
    public Vector2 Position__Sleep__Side () {
        float position_World_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.bed.position_Y_Offset;
        return (new Vector2 (position_World_X, position_World_Y));
    }
    /// <summary>
    /// Front sleeping spot: centre of the tile under the player, with the same bed Y offset.
    /// </summary>
    public Vector2 Position__Sleep__Front () {
        float position_World_X = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
        float position_World_Y = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].y) + mag.physics._interact.bed.position_Y_Offset;
        return (new Vector2 (position_World_X, position_World_Y));
    }
    
    /// <summary>
    /// Picks the state after a climb ends; an active bubble action carries on standing, while a
    /// plain climb or a finished bubble goes to idle.
    /// </summary>
    void Climb__End__State () {
        if (mag.character.state.term.standard.Climb__Standard (ply.state) || ply.Term_State (mag.character.state._id.climb.blow_Bubble.idle.end) || ply.Term_State (mag.character.state._id.climb.blow_Bubble.move.end)) {
            state.standard.ground._static.Idle ();
        } else if (ply.Term_State (mag.character.state._id.climb.blow_Bubble.idle.action) || ply.Term_State (mag.character.state._id.climb.blow_Bubble.move.action)) {
            state.standard.action.handheld.Blow_Bubble__Action (true);
        }
    }
    /// <summary>
    /// Centres world_End X on the tile under the player using the prev tile list; Y is untouched.
    /// </summary>
    void Position__Tile__Middle () {
        float x = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list[0].x + 0.5f);
        PosSetX (ref ply.phy.position.world_End, x);
    }
    /// <summary>
    /// Centres X on the first tile of the left column.
    /// </summary>
    void Position__Tile__Left () {
        float x = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.left].list[0].x + 0.5f);
        PosSetX (ref ply.phy.position.world_End, x);
    }
    /// <summary>
    /// Centres X on the first tile of the right column.
    /// </summary>
    void Position__Tile__Right () {
        float x = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.right].list[0].x + 0.5f);
        PosSetX (ref ply.phy.position.world_End, x);
    }
    /// <summary>
    /// A fresh up press with stair contact enters the stair, preferring the middle column, then
    /// left, then right, and snaps X to that column.
    /// </summary>
    bool Term__Stair__Up () {
        if (mag.input._up.start) {
            if (ply._physics.stair.contact [mag.physics._timeing.prev].middle.upper) {
                Position__Tile__Middle ();
                return true;
            } else if (ply._physics.stair.contact [mag.physics._timeing.prev].left.upper) {
                Position__Tile__Left ();
                return true;
            } else if (ply._physics.stair.contact [mag.physics._timeing.prev].right.upper) {
                Position__Tile__Right ();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Down entry also needs the tile below to have a pass-through top border; without it the press
    /// is ignored even with stair contact.
    /// </summary>
    bool Term__Stair__Down () {
        if (mag.input._down.start) {
            if (ply._physics.stair.contact [mag.physics._timeing.prev].middle.lower) {
                if (mag.tile.Term__Collider__Border__Top__Through (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.lower].list[0].colliders)) {
                    Position__Tile__Middle ();
                    return true;
                }
            } else if (ply._physics.stair.contact [mag.physics._timeing.prev].left.lower) {
                if (mag.tile.Term__Collider__Border__Top__Through (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list[0].colliders)) {
                    Position__Tile__Left ();
                    return true;
                }
            } else if (ply._physics.stair.contact [mag.physics._timeing.prev].right.lower) {
                // The right column uses the tile at the index Last gives for the bottom lower list
                // count, the left column the first tile.
                int last = Last (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list.Count);
                if (mag.tile.Term__Collider__Border__Top__Through (ply.phy.tiles[mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list[last].colliders)) {
                    Position__Tile__Right ();
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Climbing up only needs up held, while climbing down needs a fresh down press, so a held down
    /// does not keep re-entering the climb.
    /// </summary>
    bool Term__Climb__Up () {
        if (mag.input.direction.vertical == mag.input.directions.up) {
            if (ply._physics.climb.contact [mag.physics._timeing.prev].middle.upper) {
                Position__Tile__Middle ();
                return true;
            } else if (ply._physics.climb.contact [mag.physics._timeing.prev].left.upper) {
                Position__Tile__Left ();
                return true;
            } else if (ply._physics.climb.contact [mag.physics._timeing.prev].right.upper) {
                Position__Tile__Right ();
                return true;
            }
        }
        return false;
    }
    bool Term__Climb__Down () {
        if (mag.input._down.start) {
            if (ply._physics.climb.contact [mag.physics._timeing.prev].middle.lower) {
                Position__Tile__Middle ();
                return true;
            } else if (ply._physics.climb.contact [mag.physics._timeing.prev].left.lower) {
                Position__Tile__Left ();
                return true;
            } else if (ply._physics.climb.contact [mag.physics._timeing.prev].right.lower) {
                Position__Tile__Right ();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A dash becomes a slide only when the player is flush on the floor (no bottom margin left)
    /// and, facing right, either the upper middle tile has a left-bottom slope collider or the
    /// lower middle tile has a right-bottom one; mirrored when facing left.
    /// </summary>
    bool Term__To__Dash_Slide () {
        if (mag.character.state.term.standard.Dash (ply.state) && ply.phy.margin[mag.physics._timeing._new].remain.bottom == 0) {
            if (ply.phy.direction == right) {
                if (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0].colliders[mag.tile._collider.slide._1.inside.bottom.left.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0].colliders[mag.tile._collider.slide._2.inside.bottom.left._1.enable]) {
                    if (Term__Dash_Slide__Direction__Right ()) {
                        // Passes the tile and the collider indices that made it qualify so
                        // Dash_Slide can name the direction from the first enabled one.
                        Dash_Slide (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0], mag.tile._collider.slide._1.inside.bottom.left.enable, mag.tile._collider.slide._2.inside.bottom.left._1.enable);
                        return true;
                    }
                } else if (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._1.inside.bottom.right.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._2.inside.bottom.right._3.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._1.outside.bottom.right.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._2.outside.bottom.right._3.enable]) {
                    if (Term__Dash_Slide__Direction__Right ()) {
                        Dash_Slide (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0], mag.tile._collider.slide._1.inside.bottom.right.enable, mag.tile._collider.slide._2.inside.bottom.right._3.enable, mag.tile._collider.slide._1.outside.bottom.right.enable, mag.tile._collider.slide._2.outside.bottom.right._3.enable);
                        return true;
                    }
                }
            } else {
                if (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0].colliders[mag.tile._collider.slide._1.inside.bottom.right.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0].colliders[mag.tile._collider.slide._2.inside.bottom.right._1.enable]) {
                    if (Term__Dash_Slide__Direction__Left ()) {
                        Dash_Slide (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0], mag.tile._collider.slide._1.inside.bottom.right.enable, mag.tile._collider.slide._2.inside.bottom.right._1.enable);
                        return true;
                    }
                } else if (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._1.inside.bottom.left.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._2.inside.bottom.left._3.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._1.outside.bottom.left.enable] || ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0].colliders[mag.tile._collider.slide._2.outside.bottom.left._3.enable]) {
                    if (Term__Dash_Slide__Direction__Left ()) {
                        Dash_Slide (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0], mag.tile._collider.slide._1.inside.bottom.left.enable, mag.tile._collider.slide._2.inside.bottom.left._3.enable, mag.tile._collider.slide._1.outside.bottom.left.enable, mag.tile._collider.slide._2.outside.bottom.left._3.enable);
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Fires only on the step the player crosses the tile's left edge (TPS of its x) moving right:
    /// with the edge at 10, going from 9.8 to 10.1 passes, going from 10.1 to 10.3 does not.
    /// </summary>
    bool Term__Dash_Slide__Direction__Right () {
        float x = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0].x);
        if (ply.phy.position.world_Prev.x < x && ply.phy.position.world_New.x >= x) {
            if (Term__Dash_Slide ()) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Mirror of the right test, using the tile's right edge (x + 1) and leftward motion.
    /// </summary>
    bool Term__Dash_Slide__Direction__Left () {
        float x = MyExtension.TPS (ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0].x + 1);
        if (ply.phy.position.world_Prev.x > x && ply.phy.position.world_New.x <= x) {
            if (Term__Dash_Slide ()) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Tries the three slope shapes in order for the current facing; the first that has room wins.
    /// </summary>
    bool Term__Dash_Slide () {
        if (ply.phy.direction == right) {
            if (Term__Dash_Slide__Right__1__Inside__Bottom__Left ()) {
                return true;
            }
            if (Term__Dash_Slide__Right__2__Inside__Bottom__Left__1 ()) {
                return true;
            }
            if (Term__Dash_Slide__Right__Bottom__Right ()) {
                return true;
            }
        } else {
            if (Term__Dash_Slide__Left__1__Inside__Bottom__Right ()) {
                return true;
            }
            if (Term__Dash_Slide__Left__2__Inside__Bottom__Right__1 ()) {
                return true;
            }
            if (Term__Dash_Slide__Left__Bottom__Left ()) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// One-tile slope: there is room only if the cell above exists in the world and has no solid
    /// bottom border; a slope in the top row never slides.
    /// </summary>
    bool Term__Dash_Slide__Right__1__Inside__Bottom__Left () {
        Physics__Manager._Tiles Tile_Check = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0];
        if (Tile_Check.colliders[mag.tile._collider.slide._1.inside.bottom.left.enable]) {
            int x = Tile_Check.x;
            int y = Tile_Check.y + 1;
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Two-tile slope: besides the cell above, the next column (X__Loop wraps x + 1) must have no
    /// solid left border on this row and neither a solid bottom nor left border one row up.
    /// </summary>
    bool Term__Dash_Slide__Right__2__Inside__Bottom__Left__1 () {
        Physics__Manager._Tiles Tile_Check = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0];
        if (Tile_Check.colliders[mag.tile._collider.slide._2.inside.bottom.left._1.enable]) {
            int x = Tile_Check.x;
            int y = Tile_Check.y + 1;
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            }
            else {
                return false;
            }
            Set (ref x, mag.tile.X__Loop (Tile_Check.x + 1));
            Set (ref y, Tile_Check.y);
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Left__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            Set (ref y, Tile_Check.y + 1);
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[x, y]) || mag.tile.Term__Collider__Border__Left__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Slope in the lower tile: both this cell and the next column (wrapped) must lack a solid top
    /// border, so a wall on either blocks the slide.
    /// </summary>
    bool Term__Dash_Slide__Right__Bottom__Right () {
        Physics__Manager._Tiles Tile_Check = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0];
        if (Tile_Check.colliders[mag.tile._collider.slide._1.inside.bottom.right.enable] || Tile_Check.colliders[mag.tile._collider.slide._2.inside.bottom.right._3.enable] || Tile_Check.colliders[mag.tile._collider.slide._1.outside.bottom.right.enable] || Tile_Check.colliders[mag.tile._collider.slide._2.outside.bottom.right._3.enable]) {
            int x = Tile_Check.x;
            int y = Tile_Check.y;
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Top__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
                Set (ref x, mag.tile.X__Loop (Tile_Check.x + 1));
                if (mag.tile.Term__Collider__Border__Top__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mirror of the one-tile check for a dash to the left.
    /// </summary>
    bool Term__Dash_Slide__Left__1__Inside__Bottom__Right () {
        Physics__Manager._Tiles Tile_Check = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0];
        if (Tile_Check.colliders[mag.tile._collider.slide._1.inside.bottom.right.enable]) {
            int x = Tile_Check.x;
            int y = Tile_Check.y + 1;
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mirror of the two-tile check; the neighbour is x - 1 (wrapped) and must have no solid right
    /// border.
    /// </summary>
    bool Term__Dash_Slide__Left__2__Inside__Bottom__Right__1 () {
        Physics__Manager._Tiles Tile_Check = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.upper].list[0];
        if (Tile_Check.colliders[mag.tile._collider.slide._2.inside.bottom.right._1.enable]) {
            int x = Tile_Check.x;
            int y = Tile_Check.y + 1;
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            Set (ref x, mag.tile.X__Loop (Tile_Check.x - 1));
            Set (ref y, Tile_Check.y);
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Right__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            Set (ref y, Tile_Check.y + 1);
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[x, y]) || mag.tile.Term__Collider__Border__Right__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mirror of the lower tile check, looking at the wrapped column to the left.
    /// </summary>
    bool Term__Dash_Slide__Left__Bottom__Left () {
        Physics__Manager._Tiles Tile_Check = ply.phy.tiles[mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list[0];
        if (Tile_Check.colliders[mag.tile._collider.slide._1.inside.bottom.left.enable] || Tile_Check.colliders[mag.tile._collider.slide._2.inside.bottom.left._3.enable] || Tile_Check.colliders[mag.tile._collider.slide._1.outside.bottom.left.enable] || Tile_Check.colliders[mag.tile._collider.slide._2.outside.bottom.left._3.enable]) {
            int x = Tile_Check.x;
            int y = Tile_Check.y;
            if (mag.tile.Inside__World__Y (y)) {
                if (mag.tile.Term__Collider__Border__Top__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
                Set (ref x, mag.tile.X__Loop (Tile_Check.x - 1));
                if (mag.tile.Term__Collider__Border__Top__Solid (mag.tile.colliders[x, y])) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Direction becomes the first enabled collider index among those passed, defaulting to
    /// Collider_1; the wrapped x and the row of the tile go to the slide, with a carry variant for
    /// carrying states.
    /// </summary>
    void Dash_Slide (Physics__Manager._Tiles Tile, int Collider_1 = 0, int Collider_2 = 0, int Collider_3 = 0, int Collider_4 = 0) {
        int Direction = Collider_1;
        if (Tile.colliders[Collider_1]) {
            Set (ref Direction, Collider_1);
        } else if (Tile.colliders[Collider_2]) {
            Set (ref Direction, Collider_2);
        } else if (Tile.colliders[Collider_3]) {
            Set (ref Direction, Collider_3);
        } else if (Tile.colliders[Collider_4]) {
            Set (ref Direction, Collider_4);
        }
        int X = Tile.x_Loop;
        int Y = Tile.y;
        if (mag.character.state.term.standard.Dash__Not__Carry (ply.state)) {
            state.standard.ground.dynamic.Dash_Slide (Direction, X, Y);
        } else {
            state.standard.ground.dynamic.Dash_Slide__Carry (Direction, X, Y);
        }
    }
    /// <summary>
    /// A running stair combo timer (above zero) turns the stair entry into a run instead of a walk.
    /// </summary>
    void Stair__Up () {
       if (ply.input.move_Combo.stair.up.timer > 0) {
            state.standard.interact.Stair__Up__Run ();
        } else {
            state.standard.interact.Stair__Up__Walk ();
        }
    }
    void Stair__Down () {
        if (ply.input.move_Combo.stair.down.timer > 0) {
            state.standard.interact.Stair__Down__Run ();
        } else {
            state.standard.interact.Stair__Down__Walk ();
        }
    }
    /// <summary>
    /// A player blowing bubbles, running or standing, enters the climb still blowing.
    /// </summary>
    void To_Climb__State () {
        if (ply.Term_State (mag.character.state._id.run.blow_Bubble.action) || ply.Term_State (mag.character.state._id.blow_Bubble.action)) {
            state.standard.interact.Climb__Blow_Bubble__Move__Action ();
        } else {
            state.standard.interact.Climb__Move__Standard ();
        }
    }
    /// <summary>
    /// On ceiling contact the vertical speed is replaced by the jump's heading speed, so the jump
    /// stops rising instead of pushing into the ceiling.
    /// </summary>
    void Air__Contact__Top () {
        if (ply.phy.contact.top) {
            Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.heading);
        }
    }
    /// <summary>
    /// Counts as a conveyor landing when the previous contact was a conveyor and up is held.
    /// </summary>
    public bool Term__Air__To_Conveyor () {
        if (physics.Term__Contact__Type__Conveyor__Prev () && mag.input.direction.vertical == mag.input.directions.up) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when a stair tile sits in the left or right column, letting ground states ignore lost
    /// floor contact next to stairs.
    /// </summary>
    bool Term__Bottom__Stair () {
        if (Term__Bottom__Stair__Check (mag.physics.tile.left)) {
            return true;
        }
        if (Term__Bottom__Stair__Check (mag.physics.tile.right)) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Scans every collider depth of the first tile in the given column of the new tile list and
    /// stops at the first stair id.
    /// </summary>
    bool Term__Bottom__Stair__Check (int Tile) {
        for (int i = 0; i < _Tile.depth.collider; i ++) {
            int id = ply.phy.tiles[mag.physics._timeing._new] [Tile].list[0].id[i];
            if (mag.tile.term.Interact__Stair (id)) {
                return true;
            }
        }
        return false;
    }
}
