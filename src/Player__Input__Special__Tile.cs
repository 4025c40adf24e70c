/*
 * Turns the player's per-frame input, while it is held by an interactive tile, into state changes:
 * sitting, kneeling, sleeping, using a toilet, swinging, hiding in furniture, riding a tourist
 * train or playing an instrument. _Update calls one handler per activity in a fixed order, and
 * each handler reads ply.state afresh. A handler only acts when one of the predicates under
 * mag.character.state.term matches that state, and only then does it look at presses, held buttons
 * or touches in mag.input. A return leaves only the current handler, so the later handlers still
 * run in the same frame. Most exits share one pattern: a down press lowers the world Y by the
 * activity's offset and drops to ground idle, a jump press starts a jump, and both re-enable the
 * UI. Touch handling mostly compares each touch's tile coordinates with the player's locked tile
 * position.
 */
using UnityEngine;

public class Player__Input__Special__Tile : MyBehaviour
{
    /// <summary>
    /// References to the shared manager and to the player's other components. Nothing shown assigns
    /// them, so each must be set before _Update is first called.
    /// </summary>
    public Manager                              mag;
    public Player__Manager                      ply;
    public Player__State                        state;
    public Player__Input                        input;
    public Player__Input__Common                common;
    public Player__Input__Standard              standard;
    public Player__Input__Special               special;
    public Player__Input__Special__Tile__Sit_Side   sit_Side;
    public Player__Input__Special__Tile__Sit_Front  sit_Front;
    public Player__Input__Special__Tile__Kneel  kneel;
    public Player__Input__Special__Tile__Instrument instrument;

    public Player__Input__Special__Tile() : base() { }

    /// <summary>
    /// The order of calls matters. Each handler re-reads ply.state, so a transition made by an
    /// earlier handler can let a later handler act in the same frame.
    /// </summary>
    public void _Update()
    {
        Sit__Update();

        // Kneeling has no handler here. Its input goes to the kneel component, and only while
        // ply.state is a kneel state.
        if (mag.character.state.term.Special__Tile__Kneel(ply.state))
        {
            kneel._Update();
        }

        Sleep__Update();
        Defecate__Update();
        Swing__Update();
        Hide__Update();
        Tourist_Train__Update();

        // The instrument component runs last, after every other activity has had its chance this
        // frame.
        if (mag.character.state.term.Special__Tile__Instrument(ply.state))
        {
            instrument._Update();
        }
    }

    /// <summary>
    /// Handles both sit orientations in three steps. The first block lets the player stand up or
    /// jump off from settled or ending sit states. The second turns a fresh left, right or up press
    /// into a change of seat orientation when the seat tile allows it. The last hands the remaining
    /// input to the side or front sit component.
    /// </summary>
    private void Sit__Update()
    {
        if (mag.character.state.term.special.sit_Side.Idle__Static(ply.state) || mag.character.state.term.special.sit_Side.Action(ply.state) || mag.character.state.term.special.sit_Side.Clapping__End(ply.state) || mag.character.state.term.special.sit_Side.Blow_Bubble__Action_And_End(ply.state) || mag.character.state.term.special.sit_Side.Whistle__End(ply.state)
            ||
            mag.character.state.term.special.sit_Front.Idle__Static(ply.state) || mag.character.state.term.special.sit_Front.Action(ply.state) || mag.character.state.term.special.sit_Front.Clapping__End(ply.state) || mag.character.state.term.special.sit_Front.Blow_Bubble__Action_And_End(ply.state) || mag.character.state.term.special.sit_Front.Whistle__End(ply.state))
        {
            // Standing up moves the player down by the seat's Y offset. The down press is then
            // cleared, so handlers later in this frame that also test _down.start do not treat the
            // same press as a new command.
            if (mag.input._down.start)
            {
                float local_Position_Y = ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, local_Position_Y));

                Sit__Down();
                state.special.UI_Enable(true);
                MyBehaviour.False(ref mag.input._down.start);
                state.special.Tile_Lock__End();
                return;
            }
            else if (mag.input.jump.start)
            {
                // Jumping off ends the tile lock before the jump starts. The UI is re-enabled
                // after the jump has begun.
                state.special.Tile_Lock__End();
                state.standard.air.Jump(ply.__state._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
        }

        if (mag.character.state.term.special.sit_Side.Idle__Static(ply.state) || mag.character.state.term.special.sit_Side.Clapping(ply.state) || mag.character.state.term.special.sit_Side.Blow_Bubble__Action_And_End(ply.state) || mag.character.state.term.special.sit_Side.Whistle(ply.state)
            ||
            mag.character.state.term.special.sit_Front.Idle__Static(ply.state) || mag.character.state.term.special.sit_Front.Clapping(ply.state) || mag.character.state.term.special.sit_Front.Blow_Bubble__Action_And_End(ply.state) || mag.character.state.term.special.sit_Front.Whistle(ply.state))
        {
            // Term__Sit__Direction_Change has already dropped presses that would leave the
            // orientation as it is. The tile at the locked position, read at front depth, then
            // decides whether turning is allowed.
            if (Term__Sit__Direction_Change())
            {
                int current_Tile_Id = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front].id;
                // Seats flagged for all sit interactions qualify, and so do seats flagged only for
                // direction change.
                if (mag.tile.term.Interact__Sit__All(current_Tile_Id) || mag.tile.term.Interact__Sit__Change_Direction(current_Tile_Id))
                {
                    // The new orientation comes from the press with left taking priority over
                    // right, and right over up. This is the same order Term__Sit__Direction_Change
                    // used.
                    state.special.tile.Sit__Change_Direction(current_Tile_Id, Sit__Input_Direction__Start());
                }
            }
        }

        // Remaining sit input goes to the component for the current orientation. At most one of
        // the two runs per frame.
        if (mag.character.state.term.Special__Tile__Sit_Side(ply.state))
        {
            sit_Side._Update();
        }
        else if (mag.character.state.term.Special__Tile__Sit_Front(ply.state))
        {
            sit_Front._Update();
        }
    }
    /// <summary>
    /// Maps the direction pressed this frame to MyBehaviour.left, right or middle, where up means
    /// facing front. Left is checked first, so left and right pressed together yield left. A result
    /// of 0 means no direction was pressed.
    /// </summary>
    private int Sit__Input_Direction__Start()
    {
        if (mag.input._left.start)
        {
            return MyBehaviour.left;
        }
        else if (mag.input._right.start)
        {
            return MyBehaviour.right;
        }
        else if (mag.input._up.start)
        {
            return MyBehaviour.middle;
        }

        return 0;
    }
    /// <summary>
    /// Same mapping as Sit__Input_Direction__Start, but it reads held buttons. The defecate
    /// direction change uses this version, so holding a direction is enough there.
    /// </summary>
    private int Sit__Input_Direction__Keep()
    {
        if (mag.input._left.keep)
        {
            return MyBehaviour.left;
        }
        else if (mag.input._right.keep)
        {
            return MyBehaviour.right;
        }
        else if (mag.input._up.keep)
        {
            return MyBehaviour.middle;
        }

        return 0;
    }
    /// <summary>
    /// Chooses the standing state after leaving a seat. A player who was blowing a bubble while
    /// sitting moves to the handheld bubble action. Any other player goes to ground idle.
    /// </summary>
    private void Sit__Down()
    {
        if (ply.state == mag.character.state._id.sit.side.blow_Bubble.action || ply.state == mag.character.state._id.sit.front.blow_Bubble.action)
        {
            state.standard.action.handheld.Blow_Bubble__Action(true);
        }
        else
        {
            state.standard.ground._static.Idle(false, 0);
        }
    }
    /// <summary>
    /// Returns true only when the pressed direction would change the seat orientation. Left or
    /// right is ignored when the player already sits sideways, idle or blowing a bubble, facing
    /// that way. From other sit states the press always counts. Right is only looked at when left
    /// was not pressed. Up counts unless the player is already idle facing front. Example: sitting
    /// sideways, idle and facing right, a right press returns false and a left press returns true.
    /// </summary>
    private bool Term__Sit__Direction_Change()
    {
        if (mag.input._left.start || mag.input._right.start || mag.input._up.start)
        {
            if (mag.input._left.start)
            {
                if (mag.character.state.term.special.sit_Side.Idle__Static(ply.state) || mag.character.state.term.special.sit_Side.Blow_Bubble__Action_And_End(ply.state))
                {
                    if (ply.phy.direction != MyBehaviour.left)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (mag.input._right.start)
            {
                if (mag.character.state.term.special.sit_Side.Idle__Static(ply.state) || mag.character.state.term.special.sit_Side.Blow_Bubble__Action_And_End(ply.state))
                {
                    if (ply.phy.direction != MyBehaviour.right)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (mag.input._up.start)
            {
                if (!mag.character.state.term.special.sit_Front.Idle__Static(ply.state))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Runs the leave check, then side-bed input, then front-bed input. Each sub-handler returns on
    /// its own, so all three can run in one frame.
    /// </summary>
    private void Sleep__Update()
    {
        Sleep__Update__Common();
        Sleep__Update__Side();
        Sleep__Update__Front();
    }
    /// <summary>
    /// Leaves the bed from any sleep state. Sleep__End is called before either the idle or the jump
    /// transition. Only the down path also calls Tile_Lock_State__End.
    /// </summary>
    private void Sleep__Update__Common()
    {
        if (mag.character.state.term.special.Sleep(ply.state))
        {
            if (mag.input._down.start)
            {
                // The down exit uses the bed's Y offset. The press is cleared for the same reason
                // as when standing up from a seat.
                float local_Position_Y = ply.phy.position.world.y - mag.physics._interact.bed.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, local_Position_Y));

                state.special.tile.Sleep__End();
                state.standard.ground._static.Idle(false, 0);
                state.special.UI_Enable(true);
                MyBehaviour.False(ref mag.input._down.start);
                state.special.Tile_Lock_State__End();
                return;
            }
            else if (mag.input.jump.start)
            {
                state.special.tile.Sleep__End();
                state.standard.air.Jump(ply.__state._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
        }
    }
    /// <summary>
    /// In the static side-sleep state, the action button starts the side action. A touch on the
    /// tile beside the head does the same. Touches are scanned in index order; for each one, the
    /// action test runs first and the gameplay look test second, and the first hit ends the
    /// handler.
    /// </summary>
    private void Sleep__Update__Side()
    {
        if (mag.character.state.term.special.Sleep__Side__Static(ply.state))
        {
            if (mag.input.action.start)
            {
                state.special.tile.Sleep__Side__Action();
                return;
            }
            else if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World(ref touch_Position_World, i))
                    {
                        // The locked tile coordinates become floats so they can be compared for
                        // exact equality with touch tile positions.
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);
                        if (Term__Touch__Sleep__Side__Action(player_Position, touch_Position_World))
                        {
                            state.special.tile.Sleep__Side__Action();
                            return;
                        }
                        else if (input.Term__Touch__UI_Gameplay__Look(player_Position, touch_Position_World))
                        {
                            return;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Handles front-bed states in independent blocks, run top to bottom. The blocks cover: turning
    /// between facing front and lying sideways; rolling or kissing from the static state;
    /// continuing or ending a kiss; and the held-action poses. Most blocks end the method with a
    /// return once they trigger.
    /// </summary>
    private void Sleep__Update__Front()
    {
        if (mag.character.state.term.special.Sleep__Front__Front__Static(ply.state))
        {
            // From lying facing front, holding a horizontal direction turns the player to that
            // side.
            if (input.Term__Direction__Keep())
            {
                state.special.tile.Sleep__Front__Side(mag.input.direction.horizontal);
                return;
            }
        }
        if (mag.character.state.term.special.Sleep__Front__Side__Static(ply.state))
        {
            // From lying sideways, up turns the player back to face front. The false argument is
            // passed on unchanged to Sleep__Front__Front.
            if (mag.input.direction.vertical == mag.input.directions.up)
            {
                state.special.tile.Sleep__Front__Front(false);
                return;
            }
        }

        if (mag.character.state.term.special.Sleep__Front__Static(ply.state))
        {
            if (input.Term__Direction__Keep())
            {
                // With a held direction, an action press first tries to roll that way.
                // Sleep__Front__Roll__Check also fills is_Sleep and is_Toggle, and those flags
                // choose the fallback. When is_Sleep is set, a guest kiss also needs is_Toggle.
                // When it is not set, the tile kiss test is used instead.
                if (mag.input.action.start)
                {
                    int direction = mag.input.direction.horizontal;
                    bool is_Sleep = false, is_Toggle = false;
                    // The kiss point is the kiss interact offset applied to the player's physics.
                    // It is computed before the roll check so that both fallbacks test the same
                    // point.
                    Vector2 kiss_Position_Offset = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sleep.front.kiss.interact.position);

                    if (state.special.tile.Sleep__Front__Roll__Check(ref is_Sleep, ref is_Toggle, direction))
                    {
                        state.special.tile.Sleep__Front__Roll(direction);
                        return;
                    }
                    else
                    {
                        if (is_Sleep)
                        {
                            if (is_Toggle && standard.action.Term__Kiss__Guest(kiss_Position_Offset))
                            {
                                state.special.tile.Sleep__Front__Kiss__Action(direction);
                                return;
                            }
                        }
                        else if (standard.action.Term__Kiss__Tile(kiss_Position_Offset))
                        {
                            state.special.tile.Sleep__Front__Kiss__Action(direction);
                            return;
                        }
                    }
                }
            }
            if (input.Term__Touch())
            {
                // is_Sleep and is_Toggle are declared outside the loop.
                // Term__Touch__Sleep__Front__Roll writes them only for a touch beside the player.
                // A later kiss test therefore reuses the last values written on this or an earlier
                // touch, or false if none were written.
                bool is_Sleep = false, is_Toggle = false;
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 touch_Position_World__Start = Vector2.zero, touch_Position_World__Input = Vector2.zero;
                    // Each touch gives a start position in world units and an input position in
                    // tile-world units. The roll and look tests use the tile position; the kiss
                    // test uses the start position.
                    if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref touch_Position_World__Start, ref touch_Position_World__Input, i))
                    {
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);
                        // Each touch is tried as a roll first, then as a kiss, then as a look. The
                        // first success ends the handler.
                        if (Term__Touch__Sleep__Front__Roll(ref is_Sleep, ref is_Toggle, player_Position, touch_Position_World__Input))
                        {
                            return;
                        }
                        else if (Term__Touch__Sleep__Front__Kiss(is_Sleep, is_Toggle, touch_Position_World__Start))
                        {
                            return;
                        }
                        else if (input.Term__Touch__UI_Gameplay__Look(player_Position, touch_Position_World__Input))
                        {
                            return;
                        }
                    }
                }
            }
        }

        // During a kiss, new input is accepted only once the sprite timer has reached the kiss
        // action time. This keeps a kiss from being chained during its first frames.
        if (ply.state == mag.character.state._id.sleep.front.kiss.action)
        {
            if (ply._sprite.timer >= mag.character.state.standard.action._kiss._time.action)
            {
                // Another action press on the kiss point in the facing direction turns the kiss
                // into a combo.
                if (mag.input.action.start)
                {
                    Vector2 kiss_Position_Offset = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sleep.front.kiss.interact.position);

                    if (standard.action.Term__Kiss(kiss_Position_Offset))
                    {
                        state.special.tile.Sleep__Front__Kiss__Combo();
                        return;
                    }
                }
                if (input.Term__Direction__Change__Start())
                {
                    // Turning around tests the mirrored kiss point, given by the -1 argument,
                    // before anything changes. The player is flipped only if Term__Kiss finds a
                    // target there; otherwise the turn press is ignored.
                    Vector2 kiss_Position_Offset = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sleep.front.kiss.interact.position, -1);
                    if (standard.action.Term__Kiss(kiss_Position_Offset))
                    {
                        ply.Direction_Opposite();
                        state.special.tile.Sleep__Front__Kiss__Action(ply.phy.direction);
                        return;
                    }
                }
                // A touch to either side of the player can also continue the kiss, through
                // Term__Touch__Sleep__Front__Kiss__End.
                if (input.Term__Touch())
                {
                    for (int i = 0; i < mag.input._touch.number; i++)
                    {
                        Vector2 touch_Position_World = Vector2.zero;
                        if (input.Term__Touch__Start__Position_World(ref touch_Position_World, i))
                        {
                            if (Term__Touch__Sleep__Front__Kiss__End(touch_Position_World))
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        // After a kiss ends, pressing the facing direction kisses forward, and a direction change
        // kisses behind after flipping. Only the forward case pushes state to multiplayer at once
        // through Update_State_Now.
        if (ply.state == mag.character.state._id.sleep.front.kiss.end)
        {
            if (input.Term__Direction__Same__Start() || input.Term__Direction__Change__Start())
            {
                // positive, but negative if dir is changed.
                int kiss_Position_Offset_Direction = MyBehaviour.positive;

                if (input.Term__Direction__Change__Start())
                {
                    MyBehaviour.Set(ref kiss_Position_Offset_Direction, MyBehaviour.negative);
                }

                Vector2 kiss_Position_Offset = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sleep.front.kiss.interact.position, kiss_Position_Offset_Direction);
                // Both cases require Term__Kiss to hit at the kiss point. When a direction change
                // was pressed, that point is mirrored to the other side of the player; if nothing
                // is there, the press does nothing.
                if (standard.action.Term__Kiss(kiss_Position_Offset))
                {
                    if (kiss_Position_Offset_Direction == MyBehaviour.positive)
                    {
                        state.special.tile.Sleep__Front__Kiss__Action(ply.phy.direction);
                        mag.multi.passage.Update_State_Now();
                    }
                    else
                    {
                        ply.Direction_Opposite();
                        state.special.tile.Sleep__Front__Kiss__Action(ply.phy.direction);
                    }

                    return;
                }
            }
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    if (input.Term__Touch__Start__Position_World(ref touch_Position_World, i))
                    {
                        if (Term__Touch__Sleep__Front__Kiss__End(touch_Position_World))
                        {
                            return;
                        }
                    }
                }
            }
        }

        // Holding action while lying facing front or sideways enters the matching action pose.
        // These blocks test action.keep, while the roll-and-kiss block above needs action.start
        // with a held direction and runs earlier.
        if (mag.character.state.term.special.Sleep__Front__Front__Static(ply.state))
        {
            if (mag.input.action.keep)
            {
                state.special.tile.Sleep__Front__Front__Action();
                return;
            }
        }
        if (mag.character.state.term.special.Sleep__Front__Side__Static(ply.state))
        {
            if (mag.input.action.keep)
            {
                state.special.tile.Sleep__Front__Side__Action(ply.phy.direction);
                return;
            }
        }

        // In the front action pose, releasing action returns to lying facing front, and a held
        // direction switches to the side action pose toward it. In the side pose, release returns
        // to lying sideways in the current facing. Up switches to the front pose, and a direction
        // change moves the pose to the other side without leaving it.
        if (ply.state == mag.character.state._id.sleep.front._front.action)
        {
            if (!mag.input.action.keep)
            {
                state.special.tile.Sleep__Front__Front(false);
                return;
            }
            else if (input.Term__Direction__Keep())
            {
                state.special.tile.Sleep__Front__Side__Action(mag.input.direction.horizontal);
                return;
            }
        }
        else if (ply.state == mag.character.state._id.sleep.front.side.action)
        {
            if (!mag.input.action.keep)
            {
                state.special.tile.Sleep__Front__Side(ply.phy.direction);
                return;
            }
            else if (mag.input.direction.vertical == mag.input.directions.up)
            {
                state.special.tile.Sleep__Front__Front__Action();
                return;
            }
            else if (input.Term__Direction__Change())
            {
                state.special.tile.Sleep__Front__Side__Action(mag.input.direction.horizontal);
                return;
            }
        }
    }
    /// <summary>
    /// Hit test for the side-sleep action touch. The touch must be one tile above the locked tile.
    /// It must be one column to the right when facing right, or in the player's own column
    /// otherwise. Example: a player at (10,5) facing right accepts (11,6); facing left, it accepts
    /// (10,6).
    /// </summary>
    private bool Term__Touch__Sleep__Side__Action(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y + 1)
        {
            if (ply.phy.direction == MyBehaviour.right)
            {
                if (Touch_Position.x == Player_Position.x + 1)
                {
                    return true;
                }
            }
            else
            {
                if (Touch_Position.x == Player_Position.x)
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Roll hit test: the touch must be on the player's row and exactly one tile to the left or
    /// right. The Touch__Direction__Face result is multiplied by ply.phy.direction, and that
    /// product goes to both the check and the roll. When true is returned, the roll has already
    /// started. The check has also filled Is_Sleep and Is_Toggle for the caller's kiss fallback.
    /// </summary>
    private bool Term__Touch__Sleep__Front__Roll(ref bool Is_Sleep, ref bool Is_Toggle, Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y)
        {
            if (Touch_Position.x == Player_Position.x - 1f || Touch_Position.x == Player_Position.x + 1f)
            {
                int player_Direction__Touch_Position = input.Touch__Direction__Face(Player_Position, Touch_Position);
                if (state.special.tile.Sleep__Front__Roll__Check(ref Is_Sleep, ref Is_Toggle, ply.phy.direction * player_Direction__Touch_Position))
                {
                    state.special.tile.Sleep__Front__Roll(ply.phy.direction * player_Direction__Touch_Position);

                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Kiss fallback for touches, using the flags from the roll check. When Is_Sleep is set,
    /// Is_Toggle must also be set and the guest test must hit the touch start position. Otherwise
    /// the tile test is used. The kiss direction is the touch side multiplied by the facing, the
    /// same form the roll uses.
    /// </summary>
    private bool Term__Touch__Sleep__Front__Kiss(bool Is_Sleep, bool Is_Toggle, Vector2 Touch_Position_World)
    {
        int player_Direction__Touch_Position = ply.phy.direction * input.Touch__Direction__Face(Touch_Position_World);

        if (Is_Sleep)
        {
            if (Is_Toggle && standard.action.Term__Kiss__Guest(Touch_Position_World))
            {
                state.special.tile.Sleep__Front__Kiss__Action(player_Direction__Touch_Position);
                return true;
            }
        }
        else if (standard.action.Term__Kiss__Tile(Touch_Position_World))
        {
            state.special.tile.Sleep__Front__Kiss__Action(player_Direction__Touch_Position);
            return true;
        }

        return false;
    }
    /// <summary>
    /// Touch form of the kiss-continue logic. A touch whose world x exactly equals the player's
    /// world x is skipped. A hit on the positive side kisses forward and pushes state with
    /// Update_State_Now. A hit on the other side flips the player first, then kisses.
    /// </summary>
    private bool Term__Touch__Sleep__Front__Kiss__End(Vector2 Touch_Position_World)
    {
        if (Touch_Position_World.x != ply.phy.position.world.x)
        {
            int player_Direction__Touch_Position = input.Touch__Direction__Face(Touch_Position_World);

            if (standard.action.Term__Kiss(Touch_Position_World))
            {
                if (player_Direction__Touch_Position == MyBehaviour.positive)
                {
                    state.special.tile.Sleep__Front__Kiss__Action(ply.phy.direction);
                    mag.multi.passage.Update_State_Now();
                }
                else
                {
                    ply.Direction_Opposite();
                    state.special.tile.Sleep__Front__Kiss__Action(ply.phy.direction);
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Runs the leave-and-turn checks, then side-toilet input, then front-toilet input, in that
    /// order every frame.
    /// </summary>
    private void Defecate__Update()
    {
        Defecate__Update__Common();
        Defecate__Update__Side();
        Defecate__Update__Front();
    }
    /// <summary>
    /// A jump leaves from any defecate state, but down leaves only from a static one. Turning reads
    /// held directions. The locked tile must allow every defecate interaction, and the new
    /// orientation comes from Sit__Input_Direction__Keep.
    /// </summary>
    private void Defecate__Update__Common()
    {
        // Jump.
        if (mag.character.state.term.special.Defecate(ply.state))
        {
            if (mag.input.jump.start)
            {
                state.special.Tile_Lock__End();
                state.standard.air.Jump(ply.__state._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
        }

        if (mag.character.state.term.special.Defecate__Static(ply.state))
        {
            if (mag.input._down.start)
            {
                // Same exit as the other activities, using the toilet's Y offset. The down press
                // is cleared so later handlers in this frame ignore it.
                float local_Position_Y = ply.phy.position.world.y - mag.physics._interact.defecate.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, local_Position_Y));

                state.standard.ground._static.Idle(false, 0);
                state.special.UI_Enable(true);
                MyBehaviour.False(ref mag.input._down.start);
                state.special.Tile_Lock__End();
                return;
            }
            // Direction change.
            else if (Term__Defecate__Direction_Change())
            {
                int current_Tile_Id = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front].id;
                if (mag.tile.term.Interact__Defecate__All(current_Tile_Id))
                {
                    state.special.tile.Defecate__Change_Direction(Sit__Input_Direction__Keep());
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Side-toilet input. Tissue pickup and brushing are tested first. With a tissue in hand, an
    /// action press therefore brushes instead of reaching the side action or jump further down.
    /// </summary>
    private void Defecate__Update__Side()
    {
        if (mag.character.state.term.special.Defecate__Side__Static(ply.state))
        {
            if (Term__Defecate__Tissue__Get())
            {
                state.special.tile.Defecate__Side__Tissue__Get();
                return;
            }
            else if (ply.Term__Handheld__Action(_Dressing._handheld._action.tissue))
            {
                if (mag.input.action.start)
                {
                    state.special.tile.Defecate__Side__Tissue__Brush();
                    return;
                }
                else if (common.Term__Touchs__Tissue())
                {
                    state.special.tile.Defecate__Side__Tissue__Brush();
                    return;
                }
            }
        }

        if (mag.character.state.term.special.Defecate__Side__Static(ply.state) || ply.state == mag.character.state._id.defecate.side.action)
        {
            if (mag.input.action.start)
            {
                // An action press with a held direction jumps sideways when sit_Side.Term__Jump
                // allows it. Any other action press plays the side action.
                if (input.Term__Direction__Keep() && state.special.tile.sit_Side.Term__Jump(ply.phy.direction))
                {
                    state.special.tile.sit_Side.Jump();
                    return;
                }
                else
                {
                    state.special.tile.Defecate__Side__Action();
                    return;
                }
            }
            else if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World(ref touch_Position_World , i))
                    {
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);

                        // The tile under the player decides whether a touch behind may turn the
                        // player around. The touched tile's origin id decides whether the target
                        // is a seat or a toilet.
                        int current_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                        bool is_Direction_Change = Term__Defecate__Tile__Direction_Change(current_Tile_Id);

                        Tile__Manager._Origin touch = mag.tile.Origin(touch_Position_World, _Tile.depth.front);
                        if (Term__Touch__Defecate__Jump(player_Position, touch_Position_World, touch.id, is_Direction_Change))
                        {
                            state.special.tile.sit_Side.Jump();
                            return;
                        }
                        else if (input.Term__Touch__UI_Gameplay__Look(player_Position, touch_Position_World))
                        {
                            return;
                        }
                    }
                }
            }
        }

        // The side action becomes peeing on a down press. Peeing continues while either down or
        // action is held. It stops, together with its sound, only when both are released.
        if (ply.state == mag.character.state._id.defecate.side.action)
        {
            if (mag.input._down.start)
            {
                state.special.tile.Defecate__Side__Piss();
                return;
            }
        }
        else if (ply.state == mag.character.state._id.defecate.side.piss)
        {
            if (!mag.input._down.keep && !mag.input.action.keep)
            {
                state.special.tile.Defecate__Side(ply.phy.direction);
                ply.sound.Stop_Piss();
                return;
            }
        }

        // While brushing with the tissue, releasing action drops it. Otherwise an up or down press
        // moves into the matching tissue state when Term__Input_To_State allows it, with up tested
        // first.
        if (mag.character.state.term.special.Defecate__Side__Tissue__Brush__Control(ply.state))
        {
            if (!mag.input.action.keep)
            {
                state.special.tile.Defecate__Side__Tissue__Drop();
                return;
            }
            else if (input.Term__Input_To_State(mag.character.state._id.defecate.side.tissue.up, mag.input._up.start))
            {
                state.special.tile.Defecate__Side__Tissue__Up(true);
                return;
            }
            else if (input.Term__Input_To_State(mag.character.state._id.defecate.side.tissue.down, mag.input._down.start))
            {
                state.special.tile.Defecate__Side__Tissue__Down();
                return;
            }
        }
    }
    /// <summary>
    /// Front-toilet input, shaped like the side version. Jump, tissue pickup and brush are tried
    /// first. The jump and brush helpers start their own transitions, while the pickup is started
    /// here. A true result from any of them ends the method.
    /// </summary>
    private void Defecate__Update__Front()
    {
        if (mag.character.state.term.special.Defecate__Front__Static(ply.state))
        {
            if (Term__Defecate__Front__Jump())
            {
                return;
            }
            else if (Term__Defecate__Tissue__Get())
            {
                state.special.tile.Defecate__Front__Tissue__Get();
                return;
            }
            else if (Term__Defecate__Tissue__Brush())
            {
                return;
            }
        }

        if (mag.character.state.term.special.Defecate__Front__Static(ply.state) || ply.state == mag.character.state._id.defecate.front.action)
        {
            if (mag.input.action.start)
            {
                state.special.tile.Defecate__Front__Action();
                return;
            }
        }

        // Same pee rules as the side version. Defecate__Front takes no direction argument.
        if (ply.state == mag.character.state._id.defecate.front.action)
        {
            if (mag.input._down.start)
            {
                state.special.tile.Defecate__Front__Piss();
                return;
            }
        }
        else if (ply.state == mag.character.state._id.defecate.front.piss)
        {
            if (!mag.input._down.keep && !mag.input.action.keep)
            {
                state.special.tile.Defecate__Front();
                ply.sound.Stop_Piss();
                return;
            }
        }

        // Tissue brush control mirrors the side version, using the front tissue states.
        if (mag.character.state.term.special.Defecate__Front__Tissue__Brush__Control(ply.state))
        {
            if (!mag.input.action.keep)
            {
                state.special.tile.Defecate__Front__Tissue__Drop();
                return;
            }
            else if (input.Term__Input_To_State(mag.character.state._id.defecate.front.tissue.up, mag.input._up.start))
            {
                state.special.tile.Defecate__Front__Tissue__Up(true);
                return;
            }
            else if (input.Term__Input_To_State(mag.character.state._id.defecate.front.tissue.down, mag.input._down.start))
            {
                state.special.tile.Defecate__Front__Tissue__Down();
                return;
            }
        }
    }

    /// <summary>
    /// True when a held direction asks for an orientation the player is not already in. Left or
    /// right counts unless the player is already side-static facing that way. Up counts unless the
    /// player is already front-static. The directions are tested independently in the order left,
    /// right, up, so a second held direction can still return true.
    /// </summary>
    private bool Term__Defecate__Direction_Change()
    {
        if (mag.input._left.keep)
        {
            if (!mag.character.state.term.special.Defecate__Side__Static(ply.state) || ply.phy.direction != MyBehaviour.left)
            {
                return true;
            }
        }
        if (mag.input._right.keep)
        {
            if (!mag.character.state.term.special.Defecate__Side__Static(ply.state) || ply.phy.direction != MyBehaviour.right)
            {
                return true;
            }
        }
        if (mag.input._up.keep)
        {
            if (!mag.character.state.term.special.Defecate__Front__Static(ply.state))
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Only wraps Interact__Defecate__All. The touch jump helpers use it to decide whether a touch
    /// behind the player may turn it around.
    /// </summary>
    private bool Term__Defecate__Tile__Direction_Change(int Tile_Id)
    {
        if (mag.tile.term.Interact__Defecate__All(Tile_Id))
        {
            return true;
        }

        return false;
    }
    // Defecate Front Jump.

    private bool Term__Defecate__Front__Jump()
    {
        // Key path: an action press, with the held direction matching the facing, jumps when
        // sit_Front.Term__Jump finds a target. Touch path: the tile rules of
        // Term__Touch__Defecate__Jump apply, but the jump itself is the front one.
        if (mag.input.action.start && input.Term__Direction__Same__Keep() && state.special.tile.sit_Front.Term__Jump(ply.phy.direction))
        {
            state.special.tile.sit_Front.Jump();
            return true;
        }
        else if (input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 touch_Position_World = Vector2.zero;
                if (input.Term__Touch__Start__Position_Tile_World(ref touch_Position_World , i))
                {
                    Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);

                    int current_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                    bool is_Direction_Change = Term__Defecate__Tile__Direction_Change(current_Tile_Id);

                    int touch_Tile_Id = mag.tile.Origin_Id(touch_Position_World, _Tile.depth.front);
                    if (Term__Touch__Defecate__Jump(player_Position, touch_Position_World, touch_Tile_Id, is_Direction_Change))
                    {
                        state.special.tile.sit_Front.Jump();
                        return true;
                    }
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Touch jump test toward a neighbouring seat or toilet. The touched tile must allow sit or
    /// defecate interaction and lie directly left or right on the player's row. On the positive
    /// side, only sit_Side.Term__Jump in the current facing is asked. On the other side, turning
    /// must be allowed and the opposite facing must have a jump target. In that case the player is
    /// flipped before true is returned.
    /// </summary>
    private bool Term__Touch__Defecate__Jump(Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id, bool Is_Direction_Change)
    {
        if (mag.tile.term.Interact__Sit__All(Touch_Tile_Id) || mag.tile.term.Interact__Defecate__All(Touch_Tile_Id))
        {
            if (Touch_Position.y == Player_Position.y)
            {
                if (Touch_Position.x == Player_Position.x - 1f || Touch_Position.x == Player_Position.x + 1f)
                {
                    int player_Direction__Touch_Position = input.Touch__Direction__Face(Player_Position, Touch_Position);
                    if (player_Direction__Touch_Position == MyBehaviour.positive)
                    {
                        if (state.special.tile.sit_Side.Term__Jump(ply.phy.direction))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (Is_Direction_Change)
                        {
                            if (state.special.tile.sit_Side.Term__Jump(MyExtension.Opposite(ply.phy.direction)))
                            {
                                ply.Direction_Opposite();
                                return true;
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    // Defecate Tissue Get.

    private bool Term__Defecate__Tissue__Get()
    {
        // Works only with empty hands or a tissue already held. The key path reads the tile at the
        // standard toggle action offset from the player. The touch path tests an adjacent touched
        // tile. Either way, the toilet sprite helper must report roll paper. A true result changes
        // no state; the caller starts the pickup.
        if (ply.Term__Handheld__Empty() || ply.Term__Handheld__Action(_Dressing._handheld._action.tissue))
        {
            if (mag.input.action.start && input.Term__Direction__Same__Keep())
            {
                Vector2 action_Position = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard);

                // The lookup depth comes from the right roll-paper tile definition. The (int)
                // casts truncate the action position to grid indices.
                int _roll_Paper_Depth = _Tile.tiles[_Tile.id.home.toilet.roll_Paper.right].depth;
                int action_Tile_Id = mag.tile.tiles[(int)action_Position.x, (int)action_Position.y, _roll_Paper_Depth].id;

                if (mag.tile_Sprite._home_Toilet.Term__Roll_Paper(action_Tile_Id))
                {
                    return true;
                }
            }
            else if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World(ref touch_Position_World , i))
                    {
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);
                        if (Term__Touch__Defecate__Tissue__Get(player_Position, touch_Position_World))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }
    /// <summary>
    /// The touch must be directly left or right on the player's row and hold roll paper. A touch on
    /// the negative side flips the player toward the paper before the caller starts the pickup.
    /// </summary>
    private bool Term__Touch__Defecate__Tissue__Get(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y)
        {
            if (Touch_Position.x == Player_Position.x - 1f || Touch_Position.x == Player_Position.x + 1f)
            {
                int _roll_Paper_Depth = _Tile.tiles[_Tile.id.home.toilet.roll_Paper.right].depth;
                int touch_Position_Tile_Id = mag.tile.tiles[(int)Touch_Position.x, (int)Touch_Position.y, _roll_Paper_Depth].id;

                if (mag.tile_Sprite._home_Toilet.Term__Roll_Paper(touch_Position_Tile_Id))
                {
                    int player_Direction__Touch_Position = input.Touch__Direction__Face(Player_Position, Touch_Position);
                    if (player_Direction__Touch_Position == MyBehaviour.negative)
                    {
                        ply.Direction_Opposite();
                    }

                    return true;
                }
            }
        }

        return false;
    }

    // Defecate Tissue Brush.

    private bool Term__Defecate__Tissue__Brush()
    {
        // Brushing starts when a tissue is held and either action is pressed or
        // common.Term__Touchs__Tissue reports a touch. True is returned once the brush has
        // started.
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.tissue))
        {
            if (mag.input.action.start)
            {
                state.special.tile.Defecate__Front__Tissue__Brush();
                return true;
            }
            else if (common.Term__Touchs__Tissue())
            {
                state.special.tile.Defecate__Front__Tissue__Brush();
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Leaving the swing. Swing__Leave__Idle or Swing__Leave__Jump runs before the tile lock ends
    /// and the idle or jump state is entered.
    /// </summary>
    private void Swing__Update()
    {
        if (mag.character.state.term.special.Swing(ply.state))
        {
            if (mag.input._down.start)
            {
                float local_Position_Y = ply.phy.position.world.y - mag.physics._interact.swing.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, local_Position_Y));

                state.special.tile.Swing__Leave__Idle();
                state.special.Tile_Lock__End();
                state.standard.ground._static.Idle(false, 0);
                state.special.UI_Enable(true);
                return;
            }
            else if (mag.input.jump.start)
            {
                state.special.tile.Swing__Leave__Jump();
                state.special.Tile_Lock__End();
                state.standard.air.Jump(ply.__state._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
        }
    }

    /// <summary>
    /// Input while hidden in furniture. An action press tries to move to the neighbouring hiding
    /// spot in the held direction. If no spot accepts, the player knocks, which sets down_Lock.
    /// </summary>
    private void Hide__Update()
    {
        if (mag.character.state.term.special.Hide__Hidden(ply.state))
        {
            if (mag.input.action.start)
            {
                // The knock path does not return, so touches, the down exit and jump are still
                // checked in the same frame.
                if (Term__Hide__Move__Key())
                {
                    state.special.tile.Hide__Move();
                    return;
                }
                else
                {
                    MyBehaviour.True(ref ply.__state._hide.hidden.down_Lock);
                    ply.sound.Play_Send(_Sound._id.se.knock_Wood);
                }
            }
            // A touch two tiles away in a free direction moves the player. A touch on the player's
            // own area knocks.
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 touch_Position_World = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World(ref touch_Position_World , i))
                    {
                        Vector2 player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);

                        if (Term__Touch__Hide__Move(player_Position, touch_Position_World))
                        {
                            state.special.tile.Hide__Move();
                            return;
                        }
                        else if (Term__Touch__Hide__Knock(player_Position, touch_Position_World))
                        {
                            MyBehaviour.True(ref ply.__state._hide.hidden.down_Lock);
                            ply.sound.Play_Send(_Sound._id.se.knock_Wood);
                        }
                    }
                }
            }

            // down_Lock blocks the down-release exit until down is no longer held. On the frame it
            // is cleared, the else branch is skipped. Releasing a down that was held during a
            // knock therefore does not leave the hiding spot.
            if (ply.__state._hide.hidden.down_Lock)
            {
                if (!mag.input._down.keep)
                {
                    MyBehaviour.False(ref ply.__state._hide.hidden.down_Lock);
                }
            }
            else if (mag.input._down.end)
            {
                // The exit fires on the release of down, not on the press. Tile_State__On runs
                // before the lock ends and the player drops to idle.
                float local_Position_Y = ply.phy.position.world.y - mag.physics._interact.hide.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, local_Position_Y));

                state.special.Tile_State__On();
                state.special.Tile_Lock__End();
                state.standard.ground._static.Idle(false, 0);
                state.special.UI_Enable(true);
                return;
            }

            if (mag.input.jump.start)
            {
                state.special.Tile_State__On();
                state.special.Tile_Lock__End();
                state.standard.air.Jump(ply.__state._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
        }
    }
    /// <summary>
    /// Key-driven move direction. Horizontal input wins, and vertical is looked at only when no
    /// horizontal direction is held. Within an axis, right beats left and up beats down. False
    /// means the chosen direction has no free spot, which the caller turns into a knock.
    /// </summary>
    private bool Term__Hide__Move__Key()
    {
        if (mag.input.direction.horizontal != mag.input.directions._null)
        {
            if (mag.input._right.keep)
            {
                if (Term__Hide__Move__Horizontal(MyBehaviour.right))
                {
                    return true;
                }
            }
            else if (mag.input._left.keep)
            {
                if (Term__Hide__Move__Horizontal(MyBehaviour.left))
                {
                    return true;
                }
            }
        }
        else if (mag.input.direction.vertical != mag.input.directions._null)
        {
            if (mag.input._up.keep)
            {
                if (Term__Hide__Move__Vertical(MyBehaviour.up))
                {
                    return true;
                }
            }
            else if (mag.input._down.keep)
            {
                if (Term__Hide__Move__Vertical(MyBehaviour.down))
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Touch regions for moving, relative to the locked position. Right is columns x+2 to x+3 and
    /// left is x-2 to x-1, both on rows y-1 to y. Up is rows y+1 to y+2 and down is rows y-3 to
    /// y-2, both in columns x to x+1. Example: locked at (10,5), a touch at (12,4) moves right and
    /// a touch at (11,2) moves down.
    /// </summary>
    private bool Term__Touch__Hide__Move(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (MyExtension.Inside_Equal(Touch_Position.y, Player_Position.y - 1, Player_Position.y))
        {
            if (MyExtension.Inside_Equal(Touch_Position.x, Player_Position.x + 2, Player_Position.x + 3))
            {
                // Right.

                if (Term__Hide__Move__Horizontal(MyBehaviour.right))
                {
                    return true;
                }
            }
            else if (MyExtension.Inside_Equal(Touch_Position.x, Player_Position.x - 2, Player_Position.x - 1))
            {
                // Left.

                if (Term__Hide__Move__Horizontal(MyBehaviour.left))
                {
                    return true;
                }
            }
        }

        if (MyExtension.Inside_Equal(Touch_Position.x, Player_Position.x, Player_Position.x + 1))
        {
            if (MyExtension.Inside_Equal(Touch_Position.y, Player_Position.y + 1, Player_Position.y + 2))
            {
                // Up.

                if (Term__Hide__Move__Vertical(MyBehaviour.up))
                {
                    return true;
                }
            }
            else if (MyExtension.Inside_Equal(Touch_Position.y, Player_Position.y - 3, Player_Position.y - 2))
            {
                // Down.

                if (Term__Hide__Move__Vertical(MyBehaviour.down))
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// The target column is the lock x plus the move distance times Direction, passed through
    /// mag.tile.X__Loop. That tile, read at the depth of the brown_B armoire hide tile, must allow
    /// hiding and have its toggle off. On success the old lock ends before lock x moves. The move
    /// is then recorded as a type, a world-x target converted with MyExtension.TPS, and a linear
    /// curve from the current world x at time 0 to that target at the move time.
    /// </summary>
    private bool Term__Hide__Move__Horizontal(int Direction)
    {
        int _hide__brown_B__depth = _Tile.tiles[_Tile.id.home.furniture.b.armoire.hide.brown_B].depth;

        int target_Position_X = mag.tile.X__Loop(ply._physics._lock.position.x + mag.character.state.special.tile._hide.move.distance * Direction);
        int target_Position_Tile_Id = mag.tile.tiles[target_Position_X, ply._physics._lock.position.y, _hide__brown_B__depth].id;

        if (_Tile.tiles[target_Position_Tile_Id].interacts[_Tile.interact.hide] && mag.tile.tiles[target_Position_X, ply._physics._lock.position.y, _hide__brown_B__depth].toggle.state == MyBehaviour.off)
        {
            ply._state.special.Tile_Lock__End();

            MyBehaviour.Set(ref ply._physics._lock.position.x, target_Position_X);
            MyBehaviour.Set(ref ply.__state._hide.move.type, mag.character.state.special.tile._hide.move.type.horizontal);
            MyBehaviour.Set(ref ply.__state._hide.move.position, ply.phy.position.world.x + MyExtension.TPS(mag.character.state.special.tile._hide.move.distance) * Direction);
            ply.__state._hide.move.anim = AnimationCurve.Linear(0f, ply.phy.position.world.x, mag.character.state.special.tile._hide.move.time, ply.__state._hide.move.position);

            return true;
        }

        return false;
    }
    private bool Term__Hide__Move__Vertical(int Direction)
    {
        int _hide__brown_B__depth = _Tile.tiles[_Tile.id.home.furniture.b.armoire.hide.brown_B].depth;

        // Unlike columns, the target row is not wrapped. It is checked with Inside__World__Y
        // before any tile lookup, and the rest of the move matches the horizontal one.
        int target_Position_Y = ply._physics._lock.position.y + mag.character.state.special.tile._hide.move.distance * Direction;
        if (mag.tile.Inside__World__Y(target_Position_Y))
        {
            int target_Position_Tile_Id = mag.tile.tiles[ply._physics._lock.position.x, target_Position_Y, _hide__brown_B__depth].id;

            if (_Tile.tiles[target_Position_Tile_Id].interacts[_Tile.interact.hide] && mag.tile.tiles[ply._physics._lock.position.x, target_Position_Y, _hide__brown_B__depth].toggle.state == MyBehaviour.off)
            {
                ply._state.special.Tile_Lock__End();

                MyBehaviour.Set(ref ply._physics._lock.position.y, target_Position_Y);
                MyBehaviour.Set(ref ply.__state._hide.move.type, mag.character.state.special.tile._hide.move.type.vertical);
                MyBehaviour.Set(ref ply.__state._hide.move.position, ply.phy.position.world.y + MyExtension.TPS(mag.character.state.special.tile._hide.move.distance) * Direction);
                ply.__state._hide.move.anim = AnimationCurve.Linear(0f, ply.phy.position.world.y, mag.character.state.special.tile._hide.move.time, ply.__state._hide.move.position);
                
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// The knock region is columns x to x+1 and rows y-1 to y around the locked position.
    /// </summary>
    private bool Term__Touch__Hide__Knock(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (MyExtension.Inside_Equal(Touch_Position.x, Player_Position.x, Player_Position.x + 1) && MyExtension.Inside_Equal(Touch_Position.y, Player_Position.y - 1, Player_Position.y))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Tourist train input. Jumping off from any train state, or pressing down once the train is
    /// ready, hides the arrow pivot. It also zeroes the toggle state of the station tile recorded
    /// in ply.__state and forces an immediate graphics refresh.
    /// </summary>
    private void Tourist_Train__Update()
    {
        if (mag.character.state.term.special.Tourist_Train(ply.state))
        {
            if (mag.input.jump.start)
            {
                state.standard.air.Jump(ply.__state._jump.from.jump, true);
                MyBehaviour.False(ply.arrow_Pivot);

                int station_Position_X = ply.__state._tourist_Train.position.station.x;
                int station_Position_Y = ply.__state._tourist_Train.position.station.y;

                int tourist_Train__Station_Depth = _Tile.tiles[_Tile.id.tourist_Train.station].depth;

                // The station tile is found at the saved station position, at the depth of the
                // station tile definition.
                MyBehaviour.Zero(ref mag.tile.tiles[station_Position_X, station_Position_Y, tourist_Train__Station_Depth].toggle.state);
                mag.graphic.Refresh_Now();

                state.special.UI_Enable(true);
                return;
            }
        }
        if (state.special.tile.tourist_Train.Term_Ready())
        {
            if (mag.input._down.start)
            {
                state.standard.ground._static.Idle(false, 0);
                MyBehaviour.Active(ply.arrow_Pivot, false);

                int station_Position_X = ply.__state._tourist_Train.position.station.x;
                int station_Position_Y = ply.__state._tourist_Train.position.station.y;

                int tourist_Train__Station_Depth = _Tile.tiles[_Tile.id.tourist_Train.station].depth;

                MyBehaviour.Zero(ref mag.tile.tiles[station_Position_X, station_Position_Y, tourist_Train__Station_Depth].toggle.state);
                mag.graphic.Refresh_Now();

                state.special.UI_Enable(true);
                // The down press is cleared, as in the other down exits.
                MyBehaviour.False(ref mag.input._down.start);
                return;
            }
        }

        if (ply.state == mag.character.state._id.tourist_Train.standard)
        {
            // In the standard train state, an action press runs the train only when it is ready,
            // but always plays the action. In the action state, a press replays the action.
            if (mag.input.action.start)
            {
                if (ply._state.special.tile.tourist_Train.Term_Ready())
                {
                    state.special.tile.tourist_Train.Run();
                }

                state.special.tile.tourist_Train.Action();
                return;
            }
        }
        else if (ply.state == mag.character.state._id.tourist_Train.action)
        {
            if (mag.input.action.start)
            {
                state.special.tile.tourist_Train.Action();
                return;
            }
        }
    }
}
