/*
 * Turns button and touch input into state changes for a player who is in the air: jumping, flying,
 * carrying, charging a throw, slashing, shooting, pressing down, tumbling, floating under an
 * umbrella or riding a broom. _Update compares ply.state with each air state id or term predicate
 * in turn. Inside a matching branch the tests run in a fixed priority, and the method returns
 * right after calling a transition on state.standard.air, so later branches are skipped. The slash
 * and gun-shoot action branches do not return; they only set combo flags and a combo direction.
 * The touch helpers scan the touch slots in index order and act on started touches that pass their
 * position tests.
 */
using UnityEngine;

public class Player__Input__Standard__Air : MyBehaviour
{
    /// <summary>
    /// Public references that nothing in this class assigns, so each one must be wired before
    /// _Update runs.
    /// </summary>
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input input;
    public Player__Input__Common common;
    public Player__Input__Standard standard;
    public Player__Input__Standard__Ground ground;
    public Player__Input__Standard__Action action;
    // =====================================================================
    // Button Input
    // =====================================================================
    public void _Update()
    {
        // Jump state priority is press-down, then a fresh jump press, then a dash, then an air
        // action, then touch.
        if (ply.state == mag.character.state._id.jump.standard)
        {
            // Term_To_Press_Down both tests and transitions, so this return keeps a jump press
            // from also starting a fly in the same frame.
            if (Term_To_Press_Down()) return;
            else
            {
                // A second jump press while already jumping switches to flying.
                if (mag.input.jump.start)
                {
                    state.standard.air.Fly();
                    return;
                }
                else
                {
                    // A new direction input counts only together with the ground dash test, and
                    // the dash goes through the ground dynamic state with false.
                    if (input.Term__Direction__Start() && ground.Term__Dash())
                    {
                        state.standard.ground.dynamic.Dash(false);
                        return;
                    }
                    // The air action test returns true when it has acted, and the return then
                    // keeps touch handling from running too.
                    if (action.Term__To__Action__Air(ply.state)) return;
                    if (Term__Touch__Common()) return;
                }
            }
        }
        // In jump carry, an action press wins over a jump press, and touch throw handling runs
        // only when neither button was pressed.
        if (ply.state == mag.character.state._id.jump.carry)
        {
            if (mag.input.action.start)
            {
                // This is the same call the touch path makes in Term__Touch__Throw for jump carry,
                // so button and touch throws start the charge the same way.
                state.standard.air.Jump__Throw_Charge(ply.__state._jump.from.other, true);
                return;
            }
            else
            {
                if (mag.input.jump.start)
                {
                    state.standard.air.Fly__Carry();
                    return;
                }
                else
                {
                    if (Term__Touch__Carry()) return;
                }
            }
        }
        // Throw charge in a jump: a jump press turns it into a flying charge with false, and
        // otherwise releasing action throws.
        if (ply.state == mag.character.state._id.jump.throw_Charge)
        {
            if (mag.input.jump.start)
            {
                state.standard.air.Fly__Throw_Charge(false);
                return;
            }
            else
            {
                // The throw fires only once the charge is active; if action is released earlier,
                // nothing happens here and the state stays as it is.
                if (ply.__state._throw.charge.active && !mag.input.action.keep)
                {
                    action.Throw__Action();
                    return;
                }
            }
        }
        // During a slash the action only queues a combo and the branch falls through. The button
        // path stores the current facing, and a touch that continues the slash then overwrites
        // combo_Direction with its own facing times touch face.
        if (ply.state == mag.character.state._id.jump.slash.action)
        {
            if (mag.input.action.start)
            {
                True(ref ply.__state._slash.combo);
                Set(ref ply.__state._slash.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Slash__Continue()) True(ref ply.__state._slash.combo);
        }
        // At slash end, a button press or a continuing touch starts a new slash action. The touch
        // passes true, so Touch__Direction__Negative is also called for its face.
        if (ply.state == mag.character.state._id.jump.slash.end)
        {
            if (mag.input.action.start)
            {
                state.standard.air.Jump__Slash__Action();
                return;
            }
            else
            {
                if (Term__Touch__Slash__Continue(true))
                {
                    state.standard.air.Jump__Slash__Action();
                    return;
                }
            }
        }
        // Gun-shoot states are matched through a term predicate rather than a single id, and like
        // the slash action branch this one only queues a combo without returning.
        if (mag.character.state.term.standard.Jump__Gun_Shoot__Shoot(ply.state))
        {
            if (mag.input.action.start)
            {
                True(ref ply.__state._gun_Shoot.combo);
                Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Gun_Shoot__Continue()) True(ref ply.__state._gun_Shoot.combo);
        }
        // At gun-shoot end, a button press or a side touch starts another shot, in the same way as
        // slash end.
        if (mag.character.state.term.standard.Jump__Gun_Shoot__End(ply.state))
        {
            if (mag.input.action.start)
            {
                state.standard.air.Jump__Gun_Shoot__Shoot();
                return;
            }
            else
            {
                if (Term__Touch__Gun_Shoot__Continue(true))
                {
                    state.standard.air.Jump__Gun_Shoot__Shoot();
                    return;
                }
            }
        }
        // =====================================================================
        if (ply.state == mag.character.state._id.fly.standard)
        {
            // Flying lasts only while jump is held. Press-down is tested first, and releasing jump
            // drops back to a jump from fly.
            if (Term_To_Press_Down()) return;
            else
            {
                // Everything below this test therefore runs only while jump is still held.
                if (!mag.input.jump.keep)
                {
                    state.standard.air.Jump(ply.__state._jump.from.fly);
                    return;
                }
                else
                {
                    if (action.Term__To__Action__Air(ply.state)) return;
                }
                // Touch is reached either when the air action test fails or when jump is released,
                // but the release path has already returned, so touch is handled only while jump
                // is held.
                if (Term__Touch__Common()) return;
            }
        }
        // Fly carry: releasing jump returns to jump carry, and an action press starts a flying
        // throw charge with true.
        if (ply.state == mag.character.state._id.fly.carry)
        {
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump__Carry(ply.__state._jump.from.fly);
                return;
            }
            else
            {
                if (mag.input.action.start)
                {
                    state.standard.air.Fly__Throw_Charge(true);
                    return;
                }
                else
                {
                    if (Term__Touch__Carry()) return;
                }
            }
        }
        // Mirrors the jump throw charge, except that releasing jump comes first and falls back to
        // a jump throw charge with false.
        if (ply.state == mag.character.state._id.fly.throw_Charge)
        {
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump__Throw_Charge(ply.__state._jump.from.fly, false);
                return;
            }
            else
            {
                if (ply.__state._throw.charge.active && !mag.input.action.keep)
                {
                    action.Throw__Action();
                    return;
                }
            }
        }
        // Same combo queuing as the jump slash action, for the flying variant.
        if (ply.state == mag.character.state._id.fly.slash.action)
        {
            if (mag.input.action.start)
            {
                True(ref ply.__state._slash.combo);
                Set(ref ply.__state._slash.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Slash__Continue()) True(ref ply.__state._slash.combo);
        }
        // Fly slash end tests jump release first, so a release wins over a same-frame action press
        // or touch.
        if (ply.state == mag.character.state._id.fly.slash.end)
        {
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump(ply.__state._jump.from.fly);
                return;
            }
            else
            {
                if (mag.input.action.start)
                {
                    state.standard.air.Fly__Slash__Action();
                    return;
                }
                else
                {
                    if (Term__Touch__Slash__Continue(true))
                    {
                        state.standard.air.Fly__Slash__Action();
                        return;
                    }
                }
            }
        }
        // =====================================================================
        if (mag.character.state.term.standard.Fly__Gun_Shoot__Shoot(ply.state))
        {
            // Flying gun-shoot action only queues a combo, as on the jump side.
            if (mag.input.action.start)
            {
                True(ref ply.__state._gun_Shoot.combo);
                Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Gun_Shoot__Continue()) True(ref ply.__state._gun_Shoot.combo);
        }
        // Same priority as fly slash end: releasing jump lands back in jump from fly before any
        // new shot is considered.
        if (mag.character.state.term.standard.Fly__Gun_Shoot__End(ply.state))
        {
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump(ply.__state._jump.from.fly);
                return;
            }
            else
            {
                if (mag.input.action.start)
                {
                    state.standard.air.Fly__Gun_Shoot__Shoot();
                    return;
                }
                else
                {
                    if (Term__Touch__Gun_Shoot__Continue(true))
                    {
                        state.standard.air.Fly__Gun_Shoot__Shoot();
                        return;
                    }
                }
            }
        }
        // =====================================================================
        if (ply.state == mag.character.state._id.press_Down.down)
        {
            // While pressing down, a jump press counts only when down is no longer held.
            // Press-down is not re-entered from this state.
            if (!mag.input._down.keep && mag.input.jump.start)
            {
                state.standard.air.Jump(ply.__state._jump.from.jump);
                return;
            }
        }
        // In spring or end, press-down can start again, and otherwise a jump press with down
        // released starts a jump.
        if (ply.state == mag.character.state._id.press_Down.spring ||
            ply.state == mag.character.state._id.press_Down.end)
        {
            if (Term_To_Press_Down()) return;
            else
            {
                if (!mag.input._down.keep && mag.input.jump.start)
                {
                    state.standard.air.Jump(ply.__state._jump.from.jump);
                    return;
                }
            }
        }
        // =====================================================================
        if (ply.state == mag.character.state._id.tumble)
        {
            // Tumble can be left only by a jump press without top contact.
            if (Term_Input_Jump())
            {
                state.standard.air.Jump(ply.__state._jump.from.jump);
                return;
            }
        }
        // The umbrella float lasts while action is held, and releasing action drops into a jump
        // from other.
        if (ply.state == mag.character.state._id.umberlla_Float)
        {
            if (!mag.input.action.keep)
            {
                state.standard.air.Jump(ply.__state._jump.from.other);
                return;
            }
            else
            {
                // An up press caps the fall speed. For example, with fall_limit -10 and fall_Ratio
                // 0.5, f is -5: a speed of -8 becomes -5, and -2 is left unchanged.
                if (mag.input._up.start)
                {
                    float f = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
                    if (ply.phy.speed.y < f) Set(ref ply.phy.speed.y, f);
                }
            }
        }
        // Broom flight tests the down-jump input before a plain jump press. The down-jump leaves
        // through a jump from level with false.
        if (mag.character.state.term.standard.Broom_Fly(ply.state))
        {
            if (standard.Term__Down__Jump())
            {
                state.standard.air.Jump(ply.__state._jump.from.level, false);
                return;
            }
            else
            {
                if (mag.input.jump.start)
                {
                    state.standard.air.Jump(ply.__state._jump.from.jump);
                    return;
                }
            }
        }
    }
    /// <summary>
    /// True only for a jump press with no contact on the top side, so a press under a ceiling is
    /// ignored.
    /// </summary>
    public bool Term_Input_Jump()
    {
        if (!ply.phy.contact.top && mag.input.jump.start) return true;
        return false;
    }
    /// <summary>
    /// Has a side effect: when the down-jump test passes it already calls Press_Down__Ready, and
    /// callers must return on true.
    /// </summary>
    bool Term_To_Press_Down()
    {
        if (standard.Term__Down__Jump())
        {
            state.standard.air.Press_Down__Ready();
            return true;
        }
        return false;
    }
    /// <summary>
    /// Called only from the jump.standard and fly.standard branches. The first touch slot whose
    /// start test passes decides the result, because the loop returns from inside for that slot
    /// whether or not an interaction fired, so later slots are not looked at.
    /// </summary>
    bool Term__Touch__Common()
    {
        if (input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                // Both positions are reset for each slot, and the start test fills them by ref.
                Vector2 p_W = Vector2.zero, p_T_W = Vector2.zero;
                if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref p_W, ref p_T_W, i))
                {
                    // The touch face sign mirrors the action offset below, so a touch on either
                    // side reaches the matching side of the player.
                    int face = input.Touch__Direction__Face(p_W);
                    // =====================================================================
                    // Touch Player Position
                    // =====================================================================
                    Vector2 p_P_W = ground.Term__Touch__Player_Position();
                    // =====================================================================
                    // Touch Door
                    // =====================================================================
                    Tile__Manager._Origin front = mag.tile.Origin(p_T_W, _Tile.depth.front);
                    // Picking up is tested before the door and needs empty hands, so an object
                    // that can be picked up wins over a door on the same touch.
                    if (ply.Term__Handheld__Empty() && action.Term__Pick__Objects__Up(ref ply.objects.temp.kind_Id, ref ply.objects.temp.object_Id, true))
                    {
                        state.standard.ground._static.Pick__Objects__Up(true);
                        return true;
                    }
                    // The door test uses the front-depth tile origin under the touch, which is
                    // worked out above before the pick-up test.
                    if (Term__Touch__Door(p_P_W, p_T_W, front.id)) return true;
                    // =====================================================================
                    // Touch Effect Broom
                    // =====================================================================
                    if (Term__Touch__Broom(p_W)) return true;
                    // =====================================================================
                    // Touch Effect Slash
                    // =====================================================================
                    if (Term__Touch__Slash(p_W, face)) return true;
                    // =====================================================================
                    // Touch Effect Gun Shoot
                    // =====================================================================
                    if (Term__Touch__Gun_Shoot(p_W, face, i)) return true;
                    // =====================================================================
                    // Touch Action
                    // =====================================================================
                    Vector2 news_Action__Local_Position = new Vector2(mag.character.state.standard.action._action.position.toggle.standard.x * face, mag.character.state.standard.action._action.position.toggle.standard.y);
                    // The four interaction tests are not chained with else, so each one that
                    // passes calls Touch__Action, and result is true if any passed. Example:
                    // toggle.standard of (0.5, 0.2) with face -1 gives an offset of (-0.5, 0.2).
                    bool result = false;
                    if (ground.Term__Touch__Action__Interact__Toogle(news_Action__Local_Position)) { Touch__Action(face); True(ref result); }
                    if (ground.Term__Touch__Action__Interact__Action__Tile(news_Action__Local_Position)) { Touch__Action(face); True(ref result); }
                    if (ground.Term__Touch__Action__Interact__Action__Objects(news_Action__Local_Position)) { Touch__Action(face); True(ref result); }
                    if (ground.Term__Touch__Action__Interact__Action__Effect(news_Action__Local_Position)) { Touch__Action(face); True(ref result); }
                    return result;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// A touched tile counts as a door only when its origin id matches the front tile at the action
    /// offset beside the player, on the side facing the touch, and the home door sprite confirms
    /// that origin as a door. A door out of that reach is ignored.
    /// </summary>
    bool Term__Touch__Door(Vector2 Player_Position, Vector2 Touch_Position_Tile, int Touch_Origin_Id)
    {
        // The face here comes from the player position and the touch tile position, not from the
        // touch world position.
        int face = input.Touch__Direction__Face(Player_Position, Touch_Position_Tile);
        Vector2 news_Action__Local_Position = new Vector2(mag.character.state.standard.action._action.position.toggle.standard.x * face, mag.character.state.standard.action._action.position.toggle.standard.y);
        Vector2 news_Action__Local_Position__World_to__Tile_World = mag.physics.Position_Offset_Tile(ply.phy, news_Action__Local_Position, 1, 1);
        int news_Action__Origin_Id = mag.tile.Origin_Id(news_Action__Local_Position__World_to__Tile_World, _Tile.depth.front);
        // On success the touch face is passed to Touch__Direction__Negative before
        // Jump__Action(true) runs, the same order as Touch__Action but with true.
        if (Touch_Origin_Id == news_Action__Origin_Id && mag.tile_Sprite._home_Door.Term__Door(Touch_Origin_Id))
        {
            input.Touch__Direction__Negative(face);
            state.standard.air.Jump__Action(true);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Starts broom flight only when the held item has the broom action and the touch lands on the
    /// player.
    /// </summary>
    bool Term__Touch__Broom(Vector2 Touch_Position_World)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.broom) && input.Term__Touch__Player(Touch_Position_World))
        {
            state.standard.air.Broom_Fly__Start();
            return true;
        }
        return false;
    }
    /// <summary>
    /// The slash zone is centred beside the player at position_Offset_X times facing times touch
    /// face, at the collider's middle height, with half the range as its extent. Example: facing 1,
    /// face -1 and an offset of 1.5 give a centre 1.5 left of world.x.
    /// </summary>
    bool Term__Touch__Slash(Vector2 Touch_Position_World, int Direction_Face)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash))
        {
            float px_W_x = ply.phy.position.world.x + input._touch.slash.position_Offset_X * ply.phy.direction * Direction_Face;
            float px_W_y = ply.phy.position.world.y + ply.phy.collider.middle.y;
            Vector2 p_WX = new Vector2(px_W_x, px_W_y);
            if (Position_Inside_Range(Touch_Position_World, p_WX, input._touch.slash.range.Half()))
            {
                input.Touch__Direction__Negative(Direction_Face);
                // Because only jump.standard and fly.standard call this path, these two branches
                // cover every caller, yet true is still returned after the face is passed on.
                if (ply.state == mag.character.state._id.jump.standard) { state.standard.air.Jump__Slash__Action(); }
                else if (ply.state == mag.character.state._id.fly.standard) { state.standard.air.Fly__Slash__Action(); }
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// The gun-shoot range test is left to common.Term__Gun_Shoot, which gets the touch slot id as
    /// well as the position.
    /// </summary>
    bool Term__Touch__Gun_Shoot(Vector2 Touch_Position_World, int Direction_Face, int Input_Touch_Id)
    {
        if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
        {
            input.Touch__Direction__Negative(Direction_Face);
            if (ply.state == mag.character.state._id.jump.standard) { state.standard.air.Jump__Gun_Shoot__Shoot(); }
            else if (ply.state == mag.character.state._id.fly.standard) { state.standard.air.Fly__Gun_Shoot__Shoot(); }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Shared by the four interaction results: the face is passed on and then Jump__Action runs
    /// with false.
    /// </summary>
    void Touch__Action(int Direction_Face)
    {
        input.Touch__Direction__Negative(Direction_Face);
        state.standard.air.Jump__Action(false);
    }
    // =====================================================================
    // Touch Input
    // =====================================================================
    bool Term__Touch__Carry()
    {
        // Unlike Term__Touch__Common, this keeps scanning past a started touch that fails the
        // throw test.
        if (input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 p_W = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref p_W, i))
                {
                    if (Term__Touch__Throw(p_W, i)) return true;
                }
            }
        }
        return false;
    }
    bool Term__Touch__Throw(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        // Only a touch that passes the side test for its slot starts a throw, and its face is
        // passed to Touch__Direction__Negative before the transition.
        if (input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);
            input.Touch__Direction__Negative(face);
            // In jump carry the touch starts a throw charge, and in fly carry it starts a fly
            // throw charge.
            if (ply.state == mag.character.state._id.jump.carry) { state.standard.air.Jump__Throw_Charge(ply.__state._jump.from.other, true); }
            else if (ply.state == mag.character.state._id.fly.carry) { state.standard.air.Fly__Throw_Charge(true); }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Scans every touch slot until one continues the slash. The default false leaves the touch
    /// face alone, and the end-state callers pass true.
    /// </summary>
    bool Term__Touch__Slash__Continue(bool Is_Direction_Negative = false)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash) && input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 p_W = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref p_W, i)) { if (Term__Touch__Slash__Continue_(p_W, i, Is_Direction_Negative)) return true; }
            }
        }
        return false;
    }
    /// <summary>
    /// direction is the facing times the touch face, and it is used both for the zone centre and as
    /// the stored combo direction. Example: facing 1 and a touch face of -1 give -1, so the combo
    /// turns around.
    /// </summary>
    bool Term__Touch__Slash__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative = false)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.slash))
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);
            int direction = ply.phy.direction * face;
            float px_W_x = ply.phy.position.world.x + input._touch.slash.position_Offset_X * direction;
            float px_W_y = ply.phy.position.world.y + ply.phy.collider.middle.y;
            Vector2 p_WX = new Vector2(px_W_x, px_W_y);
            if (Position_Inside_Range(Touch_Position_World, p_WX, input._touch.slash.range.Half()))
            {
                if (Is_Direction_Negative) input.Touch__Direction__Negative(face);
                Set(ref ply.__state._slash.combo_Direction, direction);
                return true;
            }
        }
        return false;
    }
    bool Term__Touch__Gun_Shoot__Continue(bool Is_Direction_Negative = false)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 p_W = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref p_W, i)) { if (Term__Touch__Gun_Shoot__Continue_(p_W, i, Is_Direction_Negative)) return true; }
            }
        }
        return false;
    }
    /// <summary>
    /// Uses the side test rather than a range test. It stores facing times touch face as the combo
    /// direction before the optional call to Touch__Direction__Negative.
    /// </summary>
    bool Term__Touch__Gun_Shoot__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative = false)
    {
        if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
        {
            int face = input.Touch__Direction__Face(Touch_Position_World);
            Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction * face);
            if (Is_Direction_Negative) input.Touch__Direction__Negative(face);
            return true;
        }
        return false;
    }
}
