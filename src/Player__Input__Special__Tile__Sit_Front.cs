/*
 * Runs once per call of _Update as the input layer for a player sitting at the front of a tile. It
 * reads the current sit-front state from the player and the key, direction and touch input from
 * the manager, then picks at most one transition on the sit-front state object. Each state region
 * tests its own state and returns after the first transition it starts, so the order of the checks
 * is the priority order. Touch handling turns each started touch into world and tile positions and
 * compares them with the player's locked tile position through the private Term helpers. Some of
 * those helpers also turn the player around.
 */
using UnityEngine;

/// <summary>
/// Dispatcher with no state of its own beyond the references below. Everything it decides comes
/// from ply.state, the manager's input and the sit-front terms.
/// </summary>
public class Player__Input__Special__Tile__Sit_Front : MyBehaviour
{
    /// <summary>
    /// Shared references used without null checks, so each must be assigned before _Update runs.
    /// </summary>
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input input;
    public Player__Input__Common common;
    public Player__Input__Standard standard;
    public Player__Input__Special special;
    public Player__Input__Special__Tile tile;

    /// <summary>
    /// Tests the state regions in a fixed order: idle, drink clink, kiss, clapping, rock paper
    /// scissors, smell flower, drink control, sneeze control, blow bubble, whistle, slash and gun
    /// shoot. A region that starts a transition returns, so later regions never see the changed
    /// state in the same call. Regions whose state test fails are skipped without effect.
    /// </summary>
    public void _Update()
    {
        #region Idle

        // Idle: an action press is handled first, and touches are examined only when no action
        // press started this call.
        if (mag.character.state.term.special.sit_Front.Idle__Static(ply.state) == true)
        {
            // With the action press, the branches below run in priority order. A held direction
            // tries kiss, then jump. Then come the handheld actions, an empty-hand pickup,
            // clapping and rock paper scissors. Plain Action is the fallback when nothing else
            // matches.
            if (mag.input.action.start == true)
            {
                // Kiss and jump are only offered while a direction is held. Otherwise the code
                // goes straight to the handheld checks.
                if (input.Term__Direction__Keep() == true)
                {
                    // The kiss target is the sit-front kiss interact offset applied to the
                    // player's physics, on the side the player faces. The no-sign overload is used
                    // here, unlike the negative one in the kiss regions below.
                    Vector2 kiss_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position);

                    // Kiss beats jump, so an adjacent kiss target blocks a jump in the same
                    // direction.
                    if (standard.action.Term__Kiss(kiss_Position) == true)
                    {
                        state.special.tile.sit_Front.Kiss__Action();
                        return;
                    }

                    // Jump is asked of the state object with the current facing, so it jumps
                    // toward the side the player already faces.
                    if (state.special.tile.sit_Front.Term__Jump(ply.phy.direction) == true)
                    {
                        state.special.tile.sit_Front.Jump();
                        return;
                    }
                }

                #region Handheld

                // Each handheld action picks its own sit-front transition. The first one the
                // player holds wins, and the return stops further checks.
                if (ply.Term__Handheld__Action(_Dressing._handheld._action.smell_Flower) == true)
                {
                    state.special.tile.sit_Front.Smell_Flower();
                    return;
                }

                // Drink has three outcomes in order. A clink is possible while sitting. A held
                // direction plus a successful Drink__Handheld__Down__Key puts the drink down and
                // runs Action. Otherwise the drink is raised to the front-ready pose.
                if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink) == true)
                {
                    // Term__Drink__Clink__Sit is passed false here and in every other call in this
                    // method.
                    if (state.common.Term__Drink__Clink__Sit(false) == true)
                    {
                        state.special.tile.sit_Front.Clink__Ready();
                        return;
                    }

                    // The down-key step only runs when a direction is held, because of the
                    // short-circuit &&. It gets the sit side eat interact position.
                    if (input.Term__Direction__Keep() == true && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position) == true)
                    {
                        state.special.tile.sit_Front.Action();
                        return;
                    }

                    // Reached whenever a drink is held and neither clink nor put-down applied, so
                    // an action press with a drink never falls through to the later checks.
                    state.special.tile.sit_Front.Drink__Ready__Front();
                    return;
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.tissue) == true)
                {
                    state.special.tile.sit_Front.Sneeze__Ready();
                    return;
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.blow_Bubble) == true)
                {
                    state.special.tile.sit_Front.Blow_Bubble__Ready();
                    return;
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.whistle) == true)
                {
                    state.special.tile.sit_Front.Whistle__Action();
                    return;
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash) == true)
                {
                    state.special.tile.sit_Front.Slash__Ready(ply.phy.direction);
                    return;
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) == true)
                {
                    state.special.tile.sit_Front.Gun_Shoot__Shoot(ply.phy.direction);
                    return;
                }

                #endregion

                // With empty hands and the same direction held, the item is picked up first and
                // then Action runs. Clapping and rock paper scissors are only reached if this does
                // not apply.
                if (ply.Term__Handheld__Empty() == true)
                {
                    if (input.Term__Direction__Same__Keep() == true)
                    {
                        // The pick-up result is ignored. Action is started whether or not
                        // Drink__Handheld__Up__Key picked anything up.
                        state.common.Drink__Handheld__Up__Key(mag.character.state.special.tile._sit.side.eat.interact.position);

                        state.special.tile.sit_Front.Action();
                        return;
                    }
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.clapping) == true)
                {
                    state.special.tile.sit_Front.Clapping__Action();
                    return;
                }

                if (ply.Term__Handheld__Action(_Dressing._handheld._action.rock_Paper_Scissors) == true)
                {
                    state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static(false);
                    return;
                }

                // Fallback for an action press that matched no other case, including a held
                // handheld action not listed above.
                state.special.tile.sit_Front.Action();
                return;
            }

            // Touch path for idle. Each touch index is checked in turn, and the first touch that
            // triggers a transition returns out of _Update.
            if (input.Term__Touch() == true)
            {
                // Loops over mag.input._touch.number entries. A touch that did not start this
                // frame, or has no valid position, is skipped by the test below.
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    Vector2 touch_Position_Tile = Vector2.zero;

                    // Fills both the world position and the tile-aligned position of touch i
                    // through the ref arguments. Both start at zero, and only a true return lets
                    // them be used.
                    if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref touch_Position_World, ref touch_Position_Tile, i) == true)
                    {
                        // The player's locked position is compared directly with tile positions in
                        // the Term helpers, using exact equality and offsets of one.
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);

                        int move_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);

                        int sit_Tile_Id = mag.tile.Origin_Id(touch_Position_Tile, _Tile.depth.front);

                        // Same priority as the key path: kiss, jump, clapping, drink down, tissue,
                        // slash and gun shoot. The empty-hand checks come last.
                        if (Term__Touch__Kiss(player_Position, touch_Position_World, touch_Position_Tile) == true)
                        {
                            state.special.tile.sit_Front.Kiss__Action();
                            return;
                        }

                        if (Term__Touch__Jump(player_Position, touch_Position_Tile) == true)
                        {
                            state.special.tile.sit_Front.Jump();
                            return;
                        }

                        // Clapping is tested before drink-down and tissue, so a touch accepted by
                        // both starts clapping.
                        if (common.Term__Touch__Clapping(touch_Position_World) == true)
                        {
                            state.special.tile.sit_Front.Clapping__Action();
                            return;
                        }

                        // Only true while holding a drink. A touch one row above and beside the
                        // player puts it down and runs Action.
                        if (Term__Touch__Drink_Handheld_Down(player_Position, touch_Position_Tile) == true)
                        {
                            state.special.tile.sit_Front.Action();
                            return;
                        }

                        if (common.Term__Touch__Tissue(touch_Position_World) == true)
                        {
                            state.special.tile.sit_Front.Sneeze__Ready();
                            return;
                        }

                        if (Term__Touch__Slash(touch_Position_World) == true)
                        {
                            state.special.tile.sit_Front.Slash__Ready(ply.phy.direction);
                            return;
                        }

                        if (Term__Touch__Gun_Shoot(touch_Position_World, i) == true)
                        {
                            state.special.tile.sit_Front.Gun_Shoot__Shoot(ply.phy.direction);
                            return;
                        }

                        // Pickup, plain action and the look gesture are only considered with empty
                        // hands.
                        if (ply.Term__Handheld__Empty() == true)
                        {
                            if (Term__Touch__Drink__Handheld__Up(player_Position, touch_Position_Tile) == true)
                            {
                                state.special.tile.sit_Front.Action();
                                return;
                            }

                            if (Term__Touch__Action(player_Position, touch_Position_Tile) == true)
                            {
                                state.special.tile.sit_Front.Action();
                                return;
                            }

                            // A touch accepted as a gameplay look consumes input for this call
                            // without changing the sit-front state.
                            if (input.Term__Touch__UI_Gameplay__Look(player_Position, touch_Position_Tile) == true)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #region Drink Clink

        // While the action pose runs with a drink in hand, Up starts drinking. A fresh
        // same-direction press starts a clink if one is possible.
        if (ply.state == mag.character.state._id.sit.front.action)
        {
            if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink) == true)
            {
                if (mag.input._up.start == true)
                {
                    state.special.tile.sit_Front.Drink__Action();
                    return;
                }

                // Term__Drink__Clink__Sit is only evaluated after a same-direction press has
                // started, because of the short-circuit &&.
                if (input.Term__Direction__Same__Start() == true && state.common.Term__Drink__Clink__Sit(false) == true)
                {
                    state.special.tile.sit_Front.Clink__Action();
                    return;
                }
            }
        }

        #endregion
        #region Kiss

        // Kiss input is ignored until the sprite timer reaches the standard kiss action time, so a
        // press early in the animation is dropped.
        if (ply.state == mag.character.state._id.sit.front.kiss.action && ply._sprite.timer >= mag.character.state.standard.action._kiss._time.action)
        {
            if (mag.input.action.start == true)
            {
                Vector2 kiss_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position);

                if (standard.action.Term__Kiss(kiss_Position) == true)
                {
                    state.special.tile.sit_Front.Kiss__Combo();
                    return;
                }
            }

            // A press toward the other side checks for a kiss target mirrored to the back. The
            // player is turned only if one exists, and then a fresh Kiss__Action starts instead of
            // a combo.
            if (input.Term__Direction__Change__Start() == true)
            {
                // Passing negative mirrors the interact offset, so the target is looked up on the
                // side behind the player.
                Vector2 kiss_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, negative);

                if (standard.action.Term__Kiss(kiss_Position) == true)
                {
                    ply.Direction_Opposite();

                    state.special.tile.sit_Front.Kiss__Action();
                    return;
                }
            }

            if (input.Term__Touch() == true)
            {
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    Vector2 touch_Position_Tile = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref touch_Position_World, ref touch_Position_Tile, i) == true)
                    {
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);

                        if (Term__Touch__Kiss(player_Position, touch_Position_World, touch_Position_Tile) == true)
                        {
                            state.special.tile.sit_Front.Kiss__Combo();
                            return;
                        }
                    }
                }
            }
        }

        // Kiss end: pressing the facing direction again restarts the kiss, and pressing the other
        // direction kisses a target behind after turning. A touch restarts it as well.
        if (ply.state == mag.character.state._id.sit.front.kiss.end)
        {
            if (input.Term__Direction__Same__Start() == true)
            {
                Vector2 kiss_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position);

                if (standard.action.Term__Kiss(kiss_Position) == true)
                {
                    state.special.tile.sit_Front.Kiss__Action();

                    // Only this restart path calls mag.multi.passage.Update_State_Now after
                    // Kiss__Action. The mirrored and touch restarts do not.
                    mag.multi.passage.Update_State_Now();
                    return;
                }
            }

            if (input.Term__Direction__Change__Start() == true)
            {
                Vector2 kiss_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, negative);

                if (standard.action.Term__Kiss(kiss_Position) == true)
                {
                    ply.Direction_Opposite();
                    state.special.tile.sit_Front.Kiss__Action();
                    return;
                }
            }

            if (input.Term__Touch() == true)
            {
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    Vector2 touch_Position_Tile = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref touch_Position_World, ref touch_Position_Tile, i) == true)
                    {
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);

                        if (Term__Touch__Kiss(player_Position, touch_Position_World, touch_Position_Tile) == true)
                        {
                            state.special.tile.sit_Front.Kiss__Action();
                            return;
                        }
                    }
                }
            }
        }

        #endregion
        #region Clapping

        // During clapping, each action press or clapping touch sets the combo flag. The state
        // object reads it, and no state change happens here.
        if (ply.state == mag.character.state._id.sit.front.clapping.action)
        {
            // Both checks can run in the same call. Setting the flag twice has the same effect as
            // once.
            if (mag.input.action.start == true)
                True(ref ply.__state._clapping.combo);

            if (common.Term__Touchs__Clapping() == true)
                True(ref ply.__state._clapping.combo);
        }

        // After clapping ends, a fresh press or clapping touch starts another clapping action.
        if (ply.state == mag.character.state._id.sit.front.clapping.end)
        {
            if (mag.input.action.start == true)
            {
                state.special.tile.sit_Front.Clapping__Action();
                return;
            }

            if (common.Term__Touchs__Clapping() == true)
            {
                state.special.tile.sit_Front.Clapping__Action();
                return;
            }
        }

        #endregion
        #region Rock Paper Scissors

        // Rock paper scissors states are handled as a group. The ready check comes first, then the
        // specific sub-states in order.
        if (mag.character.state.term.special.sit_Front.Rock_Paper_Scissors(ply.state) == true)
        {
            // In a ready state, releasing action returns to idle. Otherwise the first newly
            // pressed input picks the hand: same direction for rock, up for paper, down for
            // scissors.
            if (mag.character.state.term.special.sit_Front.Rock_Paper_Scissors__Ready(ply.state) == true)
            {
                if (mag.input.action.keep == false)
                {
                    state.special.tile.sit_Front.Idle();
                    return;
                }

                if (input.Term__Direction__Same__Start() == true)
                {
                    state.special.tile.sit_Front.Rock_Paper_Scissors__Rock();
                    return;
                }

                if (mag.input._up.start == true)
                {
                    state.special.tile.sit_Front.Rock_Paper_Scissors__Paper();
                    return;
                }

                if (mag.input._down.start == true)
                {
                    state.special.tile.sit_Front.Rock_Paper_Scissors__Scissors();
                    return;
                }
            }

            // A held opposite direction moves the static ready pose into its animated variant.
            if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static)
            {
                if (input.Term__Direction__Opposite__Keep() == true)
                {
                    state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Animation();
                    return;
                }
            }

            // Releasing the opposite direction sends the animated ready back to static, passing
            // true instead of the false used from idle.
            if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation)
            {
                if (input.Term__Direction__Opposite__Keep() == false)
                {
                    state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static(true);
                    return;
                }
            }

            // Each hand shape lasts only while its key stays held. On release,
            // Rock_Paper_Scissors__Action_End picks idle or ready again.
            if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.rock)
            {
                if (input.Term__Direction__Same__Keep() == false)
                {
                    Rock_Paper_Scissors__Action_End();
                    return;
                }
            }

            if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.paper)
            {
                if (mag.input._up.keep == false)
                {
                    Rock_Paper_Scissors__Action_End();
                    return;
                }
            }

            if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.scissors)
            {
                if (mag.input._down.keep == false)
                {
                    Rock_Paper_Scissors__Action_End();
                    return;
                }
            }
        }

        #endregion
        #region Smell_Flower

        // The flower smell lasts while action is held. Releasing it returns to idle.
        if (mag.character.state.term.special.sit_Front.Smell_Flower(ply.state) == true)
        {
            if (mag.input.action.keep == false)
            {
                state.special.tile.sit_Front.Idle();
                return;
            }
        }

        #endregion
        #region Drink Control

        // In drink-ready, releasing action returns to idle first, so Up, Down or a clink only
        // count while action is still held.
        if (mag.character.state.term.special.sit_Front.Drink__Ready(ply.state) == true)
        {
            if (mag.input.action.keep == false)
            {
                state.special.tile.sit_Front.Idle();
                return;
            }

            if (mag.input._up.start == true)
            {
                state.special.tile.sit_Front.Drink__Action();
                return;
            }

            // Down only puts the drink away when Drink__Handheld__Down__Key succeeds. Otherwise
            // the check moves on to the clink test.
            if (mag.input._down.start == true && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position) == true)
            {
                state.special.tile.sit_Front.Action();
                return;
            }

            if (input.Term__Direction__Same__Start() == true)
            {
                if (state.common.Term__Drink__Clink__Sit(false) == true)
                {
                    state.special.tile.sit_Front.Clink__Action();
                    return;
                }
            }
        }

        // Drinking lasts while Up is held. On release, a still-held action goes back to the
        // front-ready pose, and otherwise to idle.
        if (ply.state == mag.character.state._id.sit.front.drink.standard.action)
        {
            if (mag.input._up.keep == false)
            {
                if (mag.input.action.keep == true)
                {
                    state.special.tile.sit_Front.Drink__Ready__Front();
                    return;
                }
                else
                {
                    state.special.tile.sit_Front.Idle();
                    return;
                }
            }
        }

        #endregion
        #region Sneeze Control

        // In the sneeze end states, the action key must stay held. Each newly pressed arrow picks
        // the matching sneeze end direction.
        if (mag.character.state.term.special.sit_Front.Sneeze__End__Control(ply.state) == true)
        {
            if (mag.input.action.keep == false)
            {
                state.special.tile.sit_Front.Idle();
                return;
            }

            if (mag.input._left.start == true)
            {
                state.special.tile.sit_Front.Sneeze__End__Left();
                return;
            }

            if (mag.input._right.start == true)
            {
                state.special.tile.sit_Front.Sneeze__End__Right();
                return;
            }

            if (mag.input._up.start == true)
            {
                state.special.tile.sit_Front.Sneeze__End__Up();
                return;
            }

            if (mag.input._down.start == true)
            {
                state.special.tile.sit_Front.Sneeze__End__Down();
                return;
            }

            // The check against the middle state stops Sneeze__End__Middle from restarting every
            // call while no direction is given.
            if (ply.state != mag.character.state._id.sit.front.sneeze.end.middle)
            {
                if (input.Term__Orientation__Null() == true)
                {
                    state.special.tile.sit_Front.Sneeze__End__Middle();
                    return;
                }
            }
        }

        #endregion
        #region Blow_Bubble

        // Bubble blowing in its action and end states lasts while action is held.
        if (mag.character.state.term.special.sit_Front.Blow_Bubble__Action_And_End(ply.state) == true)
        {
            if (mag.input.action.keep == false)
            {
                state.special.tile.sit_Front.Idle();
                return;
            }
        }

        #endregion
        #region Whistle

        // Only the whistle end state accepts a new press, which starts the whistle again.
        if (ply.state == mag.character.state._id.sit.front.whistle.end)
        {
            if (mag.input.action.start == true)
            {
                state.special.tile.sit_Front.Whistle__Action();
                return;
            }
        }

        #endregion
        #region Slash

        // During a slash, a press sets the combo flag and records the combo direction. A slash
        // touch sets the flag, and its helper records the direction.
        if (mag.character.state.term.special.sit_Front.Slash__Action(ply.state) == true)
        {
            if (mag.input.action.start == true)
            {
                True(ref ply.__state._slash.combo);

                // With no horizontal input, the current facing is recorded. Otherwise the
                // horizontal input is recorded.
                Combo_Direction
                (
                    ref ply.__state._slash.combo_Direction
                );
            }

            // The loop stops at the first touch that counts as a combo. Later touches in the same
            // call are not examined.
            if (input.Term__Touch() == true)
            {
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    if (mag.input._touch._default[i].start == true)
                    {
                        Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

                        if (Term__Touch__Slash__Action__Combo(touch_Position_World) == true)
                        {
                            True(ref ply.__state._slash.combo);
                            break;
                        }
                    }
                }
            }
        }

        // After a slash ends, a press starts a new slash. A touch on the slash area does the same
        // after turning the player toward it.
        if (mag.character.state.term.special.sit_Front.Slash__End(ply.state) == true)
        {
            if (mag.input.action.start == true)
            {
                // The combo direction is stored before Slash__Ready is called with
                // state.common.Slash__End__Direction.
                Combo_Direction(ref ply.__state._slash.combo_Direction);

                state.special.tile.sit_Front.Slash__Ready(state.common.Slash__End__Direction());
                return;
            }

            if (input.Term__Touch() == true)
            {
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    if (mag.input._touch._default[i].start == true)
                    {
                        Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

                        if (Term__Touch__Slash(touch_Position_World) == true)
                        {
                            // Term__Touch__Slash may already have turned the player, so
                            // ply.phy.direction here is the direction after that turn.
                            state.special.tile.sit_Front.Slash__Ready(ply.phy.direction);
                            return;
                        }
                    }
                }
            }
        }

        #endregion
        #region Gun_Shoot

        // Gun shooting mirrors the slash combo. A press sets the combo flag and direction, and a
        // valid shooting touch sets the flag.
        if (mag.character.state.term.special.sit_Front.Gun_Shoot__Shoot(ply.state) == true)
        {
            if (mag.input.action.start == true)
            {
                True(ref ply.__state._gun_Shoot.combo);

                Combo_Direction
                (
                    ref ply.__state._gun_Shoot.combo_Direction
                );
            }

            if (input.Term__Touch() == true)
            {
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    if (mag.input._touch._default[i].start == true)
                    {
                        Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

                        // The combo helper stores direction times face as the combo direction. The
                        // flag is set here, and the loop stops at the first match.
                        if (Term__Touch__Gun_Shoot__Shoot__Combo(touch_Position_World, i) == true)
                        {
                            True(ref ply.__state._gun_Shoot.combo);
                            break;
                        }
                    }
                }
            }
        }

        // After shooting ends, a press fires again in the direction given by
        // state.common.Gun_Shoot__End__Direction. A touch fires toward the current facing after
        // Term__Touch__Gun_Shoot has run.
        if (mag.character.state.term.special.sit_Front.Gun_Shoot__End(ply.state) == true)
        {
            if (mag.input.action.start == true)
            {
                Combo_Direction
                (
                    ref ply.__state._gun_Shoot.combo_Direction
                );

                // The combo direction is recorded before the end direction is read, matching the
                // order used in the slash region.
                state.special.tile.sit_Front.Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction());
                return;
            }

            if (input.Term__Touch() == true)
            {
                for (int i = 0; i < mag.input._touch.number; i = i + 1)
                {
                    if (mag.input._touch._default[i].start == true)
                    {
                        Vector2 touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

                        // Term__Touch__Gun_Shoot hands face to input.Touch__Direction__Negative
                        // before this call reads ply.phy.direction.
                        if (Term__Touch__Gun_Shoot(touch_Position_World, i) == true)
                        {
                            state.special.tile.sit_Front.Gun_Shoot__Shoot(ply.phy.direction);
                            return;
                        }
                    }
                }
            }
        }

        #endregion
    }

    #region Rock Paper Scissors

    /// <summary>
    /// Called when a hand-shape key is released. If action is also released the player goes idle.
    /// Otherwise they return to the static ready pose with false.
    /// </summary>
    void Rock_Paper_Scissors__Action_End()
    {
        if (mag.input.action.keep == false)
        {
            state.special.tile.sit_Front.Idle();
        }
        else
        {
            state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static(false);
        }
    }

    #endregion
    #region Combo Direction

    /// <summary>
    /// Writes into the combo direction field passed by ref, so slash and gun shoot share this
    /// logic. A horizontal value of middle falls back to the player's facing.
    /// </summary>
    void Combo_Direction(ref int Combo_Direction_)
    {
        if (mag.input.direction.horizontal == middle)
            Set(ref Combo_Direction_, ply.phy.direction);
        else
            Set(ref Combo_Direction_, mag.input.direction.horizontal);
    }

    #endregion



    #region Term

    /// <summary>
    /// True when the touched tile is one column to the left or right of the player and its row
    /// passes MyExtension.Inside_Equal between the player's row and the row above. A kiss target
    /// must also exist at the interact offset on the touched side. For example, a player at (5, 3)
    /// accepts (4, 3) and (6, 4), but not (7, 3) or (5, 4).
    /// </summary>
    bool Term__Touch__Kiss(Vector2 Player_Position, Vector2 Touch_Position_World, Vector2 Touch_Position_Tile)
    {
        // Exact float equality, which relies on both positions being tile-aligned values.
        if (Touch_Position_Tile.x == (Player_Position.x - 1) || Touch_Position_Tile.x == (Player_Position.x + 1))
        {
            // Bounds are player y and player y + 1, so at most two rows are accepted.
            if (MyExtension.Inside_Equal(Touch_Position_Tile.y, Player_Position.y, Player_Position.y + 1) == true)
            {
                int face = input.Touch__Direction__Face(Player_Position, Touch_Position_Tile);

                Vector2 kiss_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, face);

                if (standard.action.Term__Kiss(kiss_Position) == true)
                {
                    // Accepting the touch turns the player when the touched side is behind. This
                    // side effect happens inside the term itself.
                    if (face == negative)
                        ply.Direction_Opposite();

                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// True only for a touch on the same row and exactly one column beside the player, when a jump
    /// is possible on that side.
    /// </summary>
    bool Term__Touch__Jump(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y)
        {
            if (Touch_Position.x == (Player_Position.x - 1) || Touch_Position.x == (Player_Position.x + 1))
            {
                int face = input.Touch__Direction__Face(Player_Position, Touch_Position);

                // ply.phy.direction times face gives the side of the touch, so a touch behind asks
                // whether a jump toward the back is possible.
                if (state.special.tile.sit_Front.Term__Jump(ply.phy.direction * face) == true)
                {
                    if (face == negative)
                        ply.Direction_Opposite();

                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Only with a drink in hand. The touch must be one row above and one column beside the player,
    /// and Drink__Handheld__Down__Touch must succeed on that tile.
    /// </summary>
    bool Term__Touch__Drink_Handheld_Down(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.drink) == true)
        {
            if (Touch_Position.y == (Player_Position.y + 1))
            {
                if (Touch_Position.x == (Player_Position.x - 1) || Touch_Position.x == (Player_Position.x + 1))
                {
                    int face = input.Touch__Direction__Face(Player_Position, Touch_Position);

                    if
                    (
                        state.common.Drink__Handheld__Down__Touch(Touch_Position) == true
                    )
                    {
                        // Unlike the other helpers, this one compares face with left before
                        // turning the player.
                        if (face == left)
                            ply.Direction_Opposite();

                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Builds a slash point at the player's world x plus position_Offset_X on the touched side, at
    /// the height of the collider middle. The touch counts when it is within half of the slash
    /// range of that point, as judged by Position_Inside_Range. Public, and turns the player toward
    /// a touch behind.
    /// </summary>
    public bool Term__Touch__Slash(Vector2 Touch_Position_World)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash) == true)
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);

            // face flips the offset when the touch is behind. For example, with direction 1, face
            // negative and offset 2, the point is at x minus 2.
            float x = ply.phy.position.world.x + (input._touch.slash.position_Offset_X * ply.phy.direction * face);
            float y = ply.phy.position.world.y + ply.phy.collider.middle.y;

            Vector2 slash_Position = new Vector2(x, y);

            // MyExtension.Half(range) is used as the reach, so the range value covers both sides
            // of the slash point.
            if (Position_Inside_Range(Touch_Position_World, slash_Position, MyExtension.Half(input._touch.slash.range)) == true)
            {
                if (face == negative)
                    ply.Direction_Opposite();

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Accepts any touch that common.Term__Gun_Shoot approves for touch id Input_Touch_Id. The
    /// facing side is handed to input.Touch__Direction__Negative rather than turning the player
    /// here.
    /// </summary>
    bool Term__Touch__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id) == true)
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);

            // The touch side is still passed on when it matches the facing. What happens with it
            // is left to the input helper.
            input.Touch__Direction__Negative(face);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Pickup touch: one row above the player and exactly one column on the touched side, and
    /// state.common.Drink__Handheld__Up must succeed on that tile.
    /// </summary>
    bool Term__Touch__Drink__Handheld__Up(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == (Player_Position.y + 1))
        {
            int face = input.Touch__Direction__Face(Player_Position, Touch_Position);

            // The x test uses player x plus direction times face. For example, with direction 1
            // and face negative, only player x minus 1 matches. Drink__Handheld__Up runs only if
            // that test passes.
            if (Touch_Position.x == Player_Position.x + ply.phy.direction * face && state.common.Drink__Handheld__Up(Touch_Position) == true)
            {
                if (face == negative)
                    ply.Direction_Opposite();

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Plain action touch: the same row or the row above, exactly one column on the touched side.
    /// The player turns when the touch is behind.
    /// </summary>
    bool Term__Touch__Action(Vector2 Player_Position, Vector2 Touch_Position)
    {
        // Unlike the kiss check, this tests the two rows with explicit equality rather than
        // Inside_Equal.
        if (Touch_Position.y == Player_Position.y || Touch_Position.y == (Player_Position.y + 1))
        {
            int face = input.Touch__Direction__Face(Player_Position, Touch_Position);

            if (Touch_Position.x == Player_Position.x + ply.phy.direction * face)
            {
                if (face == negative)
                    ply.Direction_Opposite();

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same slash-point geometry as Term__Touch__Slash, but it never turns the player. Instead it
    /// records the touched side as the slash combo direction.
    /// </summary>
    public bool Term__Touch__Slash__Action__Combo(Vector2 Touch_Position_World)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash) == true)
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);

            int direction = ply.phy.direction * face;

            float x = ply.phy.position.world.x + (input._touch.slash.position_Offset_X * direction);
            float y = ply.phy.position.world.y + ply.phy.collider.middle.y;

            Vector2 slash_Position = new Vector2(x, y);

            if (Position_Inside_Range(Touch_Position_World, slash_Position, MyExtension.Half(input._touch.slash.range)) == true)
            {
                // The stored value is direction times face, so a touch behind records the opposite
                // of the current facing for the next slash.
                Set(ref ply.__state._slash.combo_Direction, direction);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gun shooting combo touch: same approval as Term__Touch__Gun_Shoot. It records direction
    /// times face as the gun combo direction instead of changing the facing.
    /// </summary>
    bool Term__Touch__Gun_Shoot__Shoot__Combo(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id) == true)
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);

            // Only the combo direction is written here. The combo flag is set by the caller.
            Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction * face);

            return true;
        }

        return false;
    }

    #endregion
}
