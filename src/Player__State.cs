/*
 * Runs the player's per-frame behaviour as a state machine keyed by the integer ply.state. _Update
 * first refreshes move-combo input. It then walks a tree of predicates from
 * mag.character.state.term (standard or special, then ground, interact, air, action, tile, objects
 * or handheld) and calls the matching update handler(s) on the standard, special or common
 * component, ending with a blink check. State changes go through the _Set family, which writes
 * ply.state, resets the blink, pushes the state to the sprite, clears the client jump-start flag
 * and stops the fly sound unless the new state keeps it. Init sets up the order values and
 * initialises the standard and special components.
 */
using UnityEngine;

/// <summary>
/// Set, False, Order and time_Interval_Action are called here without being declared in this class,
/// so they are inherited from MyBehaviour or one of its bases. All per-player data lives on ply;
/// this class holds no state fields of its own, only references to its collaborators.
/// </summary>
public class Player__State : MyBehaviour
{
    /// <summary>
    /// Central access point used throughout: mag.character.state.term supplies the boolean state
    /// predicates, mag.character.state._id supplies the raw state id constants,
    /// mag.character.state.common supplies the blink test, and mag.sound supplies the fly sound
    /// control.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Owns everything this class reads and writes: the current state id (ply.state), the per-state
    /// scratch data in ply.__state (step, timer, time, jump flags, order slots), the physics
    /// direction in ply.phy.direction, and the Direction and Speed_Zero operations.
    /// </summary>
    public Player__Manager ply;
    /// <summary>
    /// Receives every new state through _Set, and optionally a step and time through Step_Set, so
    /// the displayed animation follows ply.state.
    /// </summary>
    public Player__Sprite sprite;
    /// <summary>
    /// Only Move_Combo__Update is called from this class, once at the very start of each _Update.
    /// </summary>
    public Player__Input input;
    /// <summary>
    /// Shared handlers used across branches: drinking from several poses, blink update and blink
    /// reset on every state change.
    /// </summary>
    public Player__State__Common common;
    /// <summary>
    /// Holds the handlers for every standard branch (ground static and dynamic, interact, air,
    /// action hand, handheld and objects); its sub-object layout mirrors the predicate tree in
    /// _Update, with a few crossings noted there.
    /// </summary>
    public Player__State__Standard standard;
    /// <summary>
    /// Holds the handlers for special states: tile poses and props, ridden objects (horse and
    /// vehicles) and special handheld items.
    /// </summary>
    public Player__State__Special special;

    /// <summary>
    /// Entry point for setup. Order values are assigned before the standard and special components
    /// are initialised, so those Init calls run after ply.__state.standard and ply.__state.special
    /// have been through Order.
    /// </summary>
    public void Init()
    {
        // Runs first so the order slots on ply.__state are already filled when the sub-components
        // initialise.
        Init__Order();
        // Standard is initialised before special; swapping these changes which component's Init
        // runs first.
        standard.Init();
        special.Init();
    }

    /// <summary>
    /// Passes one running counter through Order for each state group. The call sequence, standard
    /// then special, decides which group is processed with the counter first.
    /// </summary>
    private void Init__Order()
    {
        // The counter starts at -1 and is passed by reference, so whatever the first Order call
        // leaves in it is what the second call receives.
        int order = -1;

        // Both the counter and the standard order slot on ply.__state are passed by reference, so
        // Order can write to either of them.
        Order(ref order, ref ply.__state.standard);
        // Runs after the standard call and reuses the same counter, so adding another group means
        // adding another call in the position its order should take.
        Order(ref order, ref ply.__state.special);
    }

    /// <summary>
    /// Per-frame driver. The first-level split is Standard versus Special. Each level below is an
    /// else-if chain in which the first true predicate wins, so the order of tests matters wherever
    /// two predicates could both hold. If no predicate matches, no state handler runs that frame,
    /// but the blink check at the end still does.
    /// </summary>
    public void _Update()
    {
        // Runs every frame before any state handler, whatever the state, so combo input is already
        // up to date when the handlers below read it.
        input.Move_Combo__Update();

        // Each predicate takes the current ply.state and is evaluated again at every level, so a
        // handler that changes ply.state only affects tests that come after it within this same
        // call.
        if (mag.character.state.term.Standard(ply.state) == true)
        {
            // Standard splits into four mutually exclusive branches in this order: ground,
            // interact, air, action. A state in none of them runs nothing in the Standard branch.
            if(mag.character.state.term.Standard__Ground(ply.state) == true)
            {
                // Ground further splits into static (standing, squatting, looking up) and dynamic
                // (running, dashing, braking, sliding).
                if(mag.character.state.term.Standard__Ground__Static(ply.state) == true)
                {
                    // First of three separate if chains inside the static branch (idle and
                    // similar, squat, look up). They are plain ifs rather than else-ifs, so a
                    // state matched by more than one chain runs each matching handler in the same
                    // frame.
                    if(mag.character.state.term.standard.Idle__Standard(ply.state) == true)
                    {
                        // Idle variants are split by two axes, standard versus shy and carrying
                        // versus not, giving four separate handlers.
                        standard.ground._static.Idle__Update();
                    }
                    else if(mag.character.state.term.standard.Idle__Shy(ply.state) == true)
                    {
                        standard.ground._static.Idle__Shy__Update();
                    }
                    else if(mag.character.state.term.standard.Idle__Carry__Standard(ply.state) == true)
                    {
                        standard.ground._static.Idle__Carry__Update();
                    }
                    else if(mag.character.state.term.standard.Idle__Carry__Shy(ply.state) == true)
                    {
                        standard.ground._static.Idle__Carry__Shy__Update();
                    }
                    else if(mag.character.state.term.standard.Stun(ply.state) == true)
                    {
                        // Stun is grouped with the static idle states and handled in this same
                        // chain.
                        standard.ground._static.Stun__Update();
                    }
                    else if(mag.character.state.term.standard.Slap_Bear__1(ply.state) == true)
                    {
                        // Only reached when none of the four idle variants or Stun matched.
                        standard.ground._static.Slap_Bear__1__Update();
                    }
                    else if(Term__Update__Pick() == true)
                    {
                        // Uses the local Term__Update__Pick helper instead of a term predicate: it
                        // is true for the handheld up, down and change pick ids and the objects
                        // down pick id, all routed to the same Pick__Update handler.
                        standard.ground._static.Pick__Update();
                    }
                    else if(mag.character.state.term.standard.Pick__Objects__Up(ply.state) == true)
                    {
                        // Object pick-up is not covered by Term__Update__Pick and gets its own
                        // handler here, after the helper has been checked.
                        standard.ground._static.Pick__Objects__Up__Update();
                    }

                    // Independent of the chain above. The squat group is checked on its own and
                    // then narrowed to one squat sub-state, so the idle chain and this one can
                    // both run in one frame if their predicates overlap.
                    if(mag.character.state.term.Standard__Ground__Static__Squat(ply.state) == true)
                    {
                        // Squat sub-states run as ready then action (and an end phase for sneeze);
                        // each phase has its own predicate and handler, and only the first match
                        // in this list runs.
                        if(mag.character.state.term.standard.Squat__Action(ply.state) == true)
                        {
                            standard.ground._static.squat.Action__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Fart__Ready(ply.state) == true)
                        {
                            standard.ground._static.squat.Fart__Ready__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Fart__Action(ply.state) == true)
                        {
                            standard.ground._static.squat.Fart__Action__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Rock_Paper_Scissors__Ready__Animation(ply.state) == true)
                        {
                            // Squat has its own rock-paper-scissors ready animation handler under
                            // squat, separate from the hand-action and tile-pose versions of the
                            // same animation further down.
                            standard.ground._static.squat.Rock_Paper_Scissors__Ready__Animation__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Kneel_Give__Ready(ply.state) == true)
                        {
                            standard.ground._static.squat.Kneel_Give__Ready__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Kneel_Give__Action(ply.state) == true)
                        {
                            standard.ground._static.squat.Kneel_Give__Action__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Sneeze__Ready(ply.state) == true)
                        {
                            standard.ground._static.squat.Sneeze__Ready__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Sneeze__Action(ply.state) == true)
                        {
                            standard.ground._static.squat.Sneeze__Action__Update();
                        }
                        else if(mag.character.state.term.standard.Squat__Sneeze__End__Standard(ply.state) == true)
                        {
                            // Only the standard sneeze end has a squat handler; there is no shy or
                            // carry sneeze end in this chain.
                            standard.ground._static.squat.Sneeze__End__Standard__Update();
                        }
                    }

                    // Third independent chain in the static branch: looking up, again split by
                    // standard, shy and carry.
                    if(mag.character.state.term.standard.Look_Up__Standard(ply.state) == true)
                    {
                        standard.ground._static.Look_Up__Update();
                    }
                    else if(mag.character.state.term.standard.Look_Up__Shy(ply.state) == true)
                    {
                        standard.ground._static.Look_Up__Shy__Update();
                    }
                    else if(mag.character.state.term.standard.Look_Up__Carry__Standard(ply.state) == true)
                    {
                        standard.ground._static.Look_Up__Carry__Update();
                    }
                    else if(mag.character.state.term.standard.Look_Up__Carry__Shy(ply.state) == true)
                    {
                        standard.ground._static.Look_Up__Carry__Shy__Update();
                    }
                    else if(mag.character.state.term.standard.Look_Up__Throw_Charge(ply.state) == true)
                    {
                        // A look-up throw charge is routed to the objects action handler
                        // Throw__Charge__Update, the same one used by the action Throw__Charge
                        // state, rather than to a ground static handler.
                        standard.action.objects.Throw__Charge__Update();
                    }
                }
                else if(mag.character.state.term.Standard__Ground__Dynamic(ply.state) == true)
                {
                    // Dynamic ground states, tested in this fixed order: run, dash, dash slide,
                    // brake, slide. Run and dash each have several variants for carrying,
                    // throwing, slashing, shooting or blowing bubbles.
                    if(mag.character.state.term.standard.Run__Standard(ply.state) == true)
                    {
                        standard.ground.dynamic.Run__Standard__Update();
                    }
                    else if(mag.character.state.term.standard.Run__Carry(ply.state) == true)
                    {
                        standard.ground.dynamic.Run__Carry__Update();
                    }
                    else if(mag.character.state.term.standard.Run__Throw_Charge(ply.state) == true)
                    {
                        // Charging a throw while running has its own run handler, unlike the
                        // look-up charge, which reuses the objects one.
                        standard.ground.dynamic.Run__Throw_Charge__Update();
                    }
                    else if(mag.character.state.term.standard.Run__Blow_Bubble__Action(ply.state) == true)
                    {
                        standard.ground.dynamic.Run__Blow_Bubble__Action__Update();
                    }
                    else if(mag.character.state.term.standard.Run__Blow_Bubble__End(ply.state) == true)
                    {
                        standard.ground.dynamic.Run__Blow_Bubble__End__Update();
                    }
                    else if(mag.character.state.term.standard.Dash__Standard(ply.state) == true)
                    {
                        // Dash standard and dash carry share Dash__Update, so any difference
                        // between them must come from inside that handler.
                        standard.ground.dynamic.Dash__Update();
                    }
                    else if(mag.character.state.term.standard.Dash__Carry(ply.state) == true)
                    {
                        // Same handler as the plain dash above.
                        standard.ground.dynamic.Dash__Update();
                    }
                    else if(mag.character.state.term.standard.Dash__Slash(ply.state) == true)
                    {
                        standard.ground.dynamic.Dash__Slash__Update();
                    }
                    else if(mag.character.state.term.standard.Dash__Gun_Shoot__Shoot(ply.state) == true)
                    {
                        standard.ground.dynamic.Dash__Gun_Shoot__Shoot__Update();
                    }
                    else if(mag.character.state.term.standard.Dash__Gun_Shoot__End(ply.state) == true)
                    {
                        standard.ground.dynamic.Dash__Gun_Shoot__End__Update();
                    }
                    else if(mag.character.state.term.standard.Dash_Slide__Standard(ply.state) == true)
                    {
                        // Dash slide standard and carry also share one handler,
                        // Dash_Slide__Update.
                        standard.ground.dynamic.Dash_Slide__Update();
                    }
                    else if(mag.character.state.term.standard.Dash_Slide__Carry(ply.state) == true)
                    {
                        // Same handler as the plain dash slide above.
                        standard.ground.dynamic.Dash_Slide__Update();
                    }
                    else if(mag.character.state.term.standard.Brake__Standard(ply.state) == true)
                    {
                        standard.ground.dynamic.Brake__Standard__Update();
                    }
                    else if(mag.character.state.term.standard.Brake__Carry(ply.state) == true)
                    {
                        standard.ground.dynamic.Brake__Carry__Update();
                    }
                    else if(mag.character.state.term.standard.Brake__Slash(ply.state) == true)
                    {
                        // Brake has separate handlers for slash and gun shoot, which lets a brake
                        // entered from those attacks run its own update.
                        standard.ground.dynamic.Brake__Slash__Update();
                    }
                    else if(mag.character.state.term.standard.Brake__Gun_Shoot(ply.state) == true)
                    {
                        standard.ground.dynamic.Brake__Gun_Shoot__Update();
                    }
                    else if(mag.character.state.term.standard.Slide(ply.state) == true)
                    {
                        // Last in the dynamic chain, so it only runs when no run, dash, dash slide
                        // or brake state matched.
                        standard.ground.dynamic.Slide__Update();
                    }
                }
            }
            else if(mag.character.state.term.Standard__Interact(ply.state) == true)
            {
                // Interact covers stairs and climbing. Stair states are split into up and down and
                // then into idle, walk and run; each has a distinct handler.
                if(mag.character.state.term.standard.Stair__Up__Idle(ply.state) == true)
                {
                    standard.interact.Stair__Up__Idle__Update();
                }
                else if(mag.character.state.term.standard.Stair__Up__Walk(ply.state) == true)
                {
                    standard.interact.Stair__Up__Walk__Update();
                }
                else if(mag.character.state.term.standard.Stair__Up__Run(ply.state) == true)
                {
                    standard.interact.Stair__Up__Run__Update();
                }
                else if(mag.character.state.term.standard.Stair__Down__Idle(ply.state) == true)
                {
                    standard.interact.Stair__Down__Idle__Update();
                }
                else if(mag.character.state.term.standard.Stair__Down__Walk(ply.state) == true)
                {
                    standard.interact.Stair__Down__Walk__Update();
                }
                else if(mag.character.state.term.standard.Stair__Down__Run(ply.state) == true)
                {
                    standard.interact.Stair__Down__Run__Update();
                }
                else if(mag.character.state.term.standard.Climb__Idle(ply.state) == true)
                {
                    // Climbing adds idle, two move speeds, an action, and climb versions of bubble
                    // blowing, slashing and shooting, each with its own phase handlers.
                    standard.interact.Climb__Idle__Update();
                }
                else if(mag.character.state.term.standard.Climb__Move__Standard(ply.state) == true)
                {
                    standard.interact.Climb__Move__Standard__Update();
                }
                else if(mag.character.state.term.standard.Climb__Move__Fast(ply.state) == true)
                {
                    standard.interact.Climb__Move__Fast__Update();
                }
                else if(mag.character.state.term.standard.Climb__Action(ply.state) == true)
                {
                    standard.interact.Climb__Action__Update();
                }
                else if(mag.character.state.term.standard.Climb__Blow_Bubble__Ready(ply.state) == true)
                {
                    // Bubble blowing while climbing has a single ready handler but separate idle
                    // and move action handlers; only the move form has an end handler here.
                    standard.interact.Climb__Blow_Bubble__Ready__Update();
                }
                else if(mag.character.state.term.standard.Climb__Blow_Bubble__Idle__Action(ply.state) == true)
                {
                    standard.interact.Climb__Blow_Bubble__Idle__Action__Update();
                }
                else if(mag.character.state.term.standard.Climb__Blow_Bubble__Move__Action(ply.state) == true)
                {
                    standard.interact.Climb__Blow_Bubble__Move__Action__Update();
                }
                else if(mag.character.state.term.standard.Climb__Blow_Bubble__Move__End(ply.state) == true)
                {
                    standard.interact.Climb__Blow_Bubble__Move__End__Update();
                }
                else if(mag.character.state.term.standard.Climb__Slash__Action(ply.state) == true)
                {
                    // Slash and gun shoot while climbing both run as action or shoot followed by
                    // an end phase, each handled separately.
                    standard.interact.Climb__Slash__Action__Update();
                }
                else if(mag.character.state.term.standard.Climb__Slash__End(ply.state) == true)
                {
                    standard.interact.Climb__Slash__End__Update();
                }
                else if(mag.character.state.term.standard.Climb__Gun_Shoot__Shoot(ply.state) == true)
                {
                    standard.interact.Climb__Gun_Shoot__Shoot__Update();
                }
                else if(mag.character.state.term.standard.Climb__Gun_Shoot__End(ply.state) == true)
                {
                    standard.interact.Climb__Gun_Shoot__End__Update();
                }
            }
            else if(mag.character.state.term.Standard__Air(ply.state) == true)
            {
                // Air states, tested in this order: jump variants, fly variants, press down,
                // tumble, umbrella float, broom fly.
                if(mag.character.state.term.standard.Jump__Standard__Standard(ply.state) == true)
                {
                    standard.air.Jump__Standard__Update();
                }
                else if(mag.character.state.term.standard.Jump__Carry(ply.state) == true)
                {
                    standard.air.Jump__Carry__Update();
                }
                else if(mag.character.state.term.standard.Jump__Throw_Charge(ply.state) == true)
                {
                    standard.air.Jump__Throw_Charge__Update();
                }
                else if(mag.character.state.term.standard.Jump__Action(ply.state) == true)
                {
                    // Jump__Action is checked before the bubble, slash and gun shoot jump states,
                    // so it only runs when it matches ahead of them.
                    standard.air.Jump__Action__Update();
                }
                else if(mag.character.state.term.standard.Jump__Blow_Bubble__Action(ply.state) == true)
                {
                    standard.air.Jump__Blow_Bubble__Action__Update();
                }
                else if(mag.character.state.term.standard.Jump__Blow_Bubble__End(ply.state) == true)
                {
                    standard.air.Jump__Blow_Bubble__End__Update();
                }
                else if(mag.character.state.term.standard.Jump__Slash__Action(ply.state) == true)
                {
                    standard.air.Jump__Slash__Action__Update();
                }
                else if(mag.character.state.term.standard.Jump__Slash__End(ply.state) == true)
                {
                    standard.air.Jump__Slash__End__Update();
                }
                else if(mag.character.state.term.standard.Jump__Gun_Shoot__Shoot(ply.state) == true)
                {
                    standard.air.Jump__Gun_Shoot__Shoot__Update();
                }
                else if(mag.character.state.term.standard.Jump__Gun_Shoot__End(ply.state) == true)
                {
                    standard.air.Jump__Gun_Shoot__End__Update();
                }
                else if(Term__Update__Fly() == true)
                {
                    // Uses the local Term__Update__Fly helper, true only for the fly standard and
                    // fly carry ids, both routed to Fly__Update; the remaining fly attack states
                    // follow.
                    standard.air.Fly__Update();
                }
                else if(mag.character.state.term.standard.Fly__Throw_Charge(ply.state) == true)
                {
                    standard.air.Fly__Throw_Charge__Update();
                }
                else if(mag.character.state.term.standard.Fly__Slash__Action(ply.state) == true)
                {
                    standard.air.Fly__Slash__Action__Update();
                }
                else if(mag.character.state.term.standard.Fly__Slash__End(ply.state) == true)
                {
                    standard.air.Fly__Slash__End__Update();
                }
                else if(mag.character.state.term.standard.Fly__Gun_Shoot__Shoot(ply.state) == true)
                {
                    standard.air.Fly__Gun_Shoot__Shoot__Update();
                }
                else if(mag.character.state.term.standard.Fly__Gun_Shoot__End(ply.state) == true)
                {
                    standard.air.Fly__Gun_Shoot__End__Update();
                }
                else if(mag.character.state.term.standard.Press_Down__Ready(ply.state) == true)
                {
                    // Press down runs in four phases, each a separate state and handler: ready,
                    // down, spring, end.
                    standard.air.Press_Down__Ready__Update();
                }
                else if(mag.character.state.term.standard.Press_Down__Down(ply.state) == true)
                {
                    standard.air.Press_Down__Down__Update();
                }
                else if(mag.character.state.term.standard.Press_Down__Spring(ply.state) == true)
                {
                    standard.air.Press_Down__Spring__Update();
                }
                else if(mag.character.state.term.standard.Press_Down__End(ply.state) == true)
                {
                    standard.air.Press_Down__End__Update();
                }
                else if(mag.character.state.term.standard.Tumble(ply.state) == true)
                {
                    // Only reached when no jump, fly or press down state matched.
                    standard.air.Tumble__Update();
                }
                else if(mag.character.state.term.standard.Umberlla_Float(ply.state) == true)
                {
                    // The predicate and handler names keep the spelling Umberlla used throughout
                    // this project, so searches for the item must use that spelling.
                    standard.air.Umberlla_Float__Update();
                }
                else if(mag.character.state.term.standard.Broom_Fly(ply.state) == true)
                {
                    standard.air.Broom_Fly__Update();
                }
            }
            else if(mag.character.state.term.Standard__Action(ply.state) == true)
            {
                // Standard action splits into hand (bare-hand and hand-in-hand actions), handheld
                // (items held in hand) and objects (throwing), in that order.
                if(mag.character.state.term.Standard__Action__Hand(ply.state) == true)
                {
                    // Hand actions. Plain action, eating, kissing and air kissing come first, then
                    // the long hand-in-hand group, then clapping, slap, rock-paper-scissors and
                    // fart.
                    if(mag.character.state.term.standard.action.Action(ply.state) == true)
                    {
                        standard.action.hand.Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Action__Carry(ply.state) == true)
                    {
                        standard.action.hand.Action__Carry__Update();
                    }
                    else if(mag.character.state.term.standard.action.Eat__Ready(ply.state) == true)
                    {
                        // The predicate is Eat__Ready but the handler is Eat__Tile__Ready__Update;
                        // the names differ, and the pairing here is what links them.
                        standard.action.hand.Eat__Tile__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Eat__Action(ply.state) == true)
                    {
                        standard.action.hand.Eat__Tile__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Kiss__Ready(ply.state) == true)
                    {
                        standard.action.hand.Kiss__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Kiss__Action(ply.state) == true)
                    {
                        standard.action.hand.Kiss__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Kiss__End(ply.state) == true)
                    {
                        standard.action.hand.Kiss__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Kiss__Combo(ply.state) == true)
                    {
                        // Kiss and air kiss each have ready, action, end and combo phases, and
                        // each phase has its own state and handler.
                        standard.action.hand.Kiss__Combo__Update();
                    }
                    else if(mag.character.state.term.standard.action.Air_Kiss__Ready(ply.state) == true)
                    {
                        standard.action.hand.Air_Kiss__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Air_Kiss__Action(ply.state) == true)
                    {
                        standard.action.hand.Air_Kiss__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Air_Kiss__End(ply.state) == true)
                    {
                        standard.action.hand.Air_Kiss__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Air_Kiss__Combo(ply.state) == true)
                    {
                        standard.action.hand.Air_Kiss__Combo__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Idle(ply.state) == true)
                    {
                        // Hand-in-hand handlers are named by position (front, middle, back), with
                        // front split again into front-front and front-back. The term predicates
                        // put the position first, while the handlers put the activity first, so
                        // each pairing here has to be kept in step by hand.
                        standard.action.hand.hand_In_Hand.Idle__Front__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Idle__Front__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Idle__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Idle__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Initiative(ply.state) == true)
                    {
                        // Shake states are split by position and by initiative versus passive,
                        // giving six handlers; the pairs are tested initiative first.
                        standard.action.hand.hand_In_Hand.Shake__Front__Initiative__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Passive(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Shake__Front__Passive__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake__Initiative(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Shake__Middle__Initiative__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake__Passive(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Shake__Middle__Passive__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake__Initiative(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Shake__Back__Initiative__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake__Passive(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Shake__Back__Passive__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(ply.state) == true)
                    {
                        // The greet state exists only for the back position in this chain.
                        standard.action.hand.hand_In_Hand.Greet__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Run(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Run__Front__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Run(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Run__Front__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Run__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Run(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Run__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Action__Standard(ply.state) == true)
                    {
                        // Hand-in-hand actions are front only here: standard front-front, up
                        // front, and standard front-back; no middle or back action is dispatched.
                        standard.action.hand.hand_In_Hand.Action__Standard__Front__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Up(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Action__Up__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Action(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Action__Standard__Front__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Up__Idle(ply.state) == true)
                    {
                        // Stair states for hand in hand use the plain Front predicate name for the
                        // front-front position; there is no front-back stair case in this chain.
                        standard.action.hand.hand_In_Hand.Stair__Up__Idle__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Up__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Up__Idle__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Up__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Up__Idle__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Up__Walk(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Up__Walk__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Up__Walk(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Up__Walk__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Up__Walk(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Up__Walk__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Down__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Down__Idle__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Down__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Down__Idle__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Down__Idle(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Down__Idle__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Stair__Down__Walk(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Down__Walk__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Down__Walk(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Down__Walk__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Down__Walk(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Stair__Down__Walk__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Jump(ply.state) == true)
                    {
                        // Jump has four positions, but the jump action that follows has only the
                        // two front ones.
                        standard.action.hand.hand_In_Hand.Jump__Front__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Jump(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Jump__Front__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Jump__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Jump__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Jump__Action(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Jump__Action__Front__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Jump__Action(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Jump__Action__Front__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Fly(ply.state) == true)
                    {
                        // Fly has the same four positions as jump and run.
                        standard.action.hand.hand_In_Hand.Fly__Front__Front__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Fly(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Fly__Front__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Fly__Middle__Update();
                    }
                    else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly(ply.state) == true)
                    {
                        standard.action.hand.hand_In_Hand.Fly__Back__Update();
                    }
                    else if(mag.character.state.term.standard.action.Clapping__Action(ply.state) == true)
                    {
                        // Clapping and slap follow the action then end pattern; each is placed
                        // after the whole hand-in-hand block, so they are only tested once none of
                        // those states matched.
                        standard.action.hand.Clapping__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Clapping__End(ply.state) == true)
                    {
                        standard.action.hand.Clapping__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slap__Action(ply.state) == true)
                    {
                        standard.action.hand.Slap__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slap__End(ply.state) == true)
                    {
                        standard.action.hand.Slap__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Rock_Paper_Scissors__Ready__Animation(ply.state) == true)
                    {
                        standard.action.hand.Rock_Paper_Scissors__Ready__Animation__Update();
                    }
                    else if(mag.character.state.term.standard.action.Fart__Ready(ply.state) == true)
                    {
                        // Fart is only a ready and action pair here, with no end state in this
                        // chain.
                        standard.action.hand.Fart__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Fart__Action(ply.state) == true)
                    {
                        standard.action.hand.Fart__Action__Update();
                    }
                }
                else if(mag.character.state.term.Standard__Action__Handheld(ply.state) == true)
                {
                    // Handheld item actions, grouped by item: give, flower, drink, clink, sneeze,
                    // broom, umbrella, watering, bubble, whistle, slash and gun.
                    if(mag.character.state.term.standard.action.Give__Ready(ply.state) == true)
                    {
                        standard.action.handheld.Give__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Give__Action(ply.state) == true)
                    {
                        standard.action.handheld.Give__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Smell_Flower(ply.state) == true)
                    {
                        standard.action.handheld.Smell_Flower__Update();
                    }
                    else if(mag.character.state.term.standard.action.Drink__Action(ply.state) == true)
                    {
                        // Drinking is routed to the shared common component instead of a handheld
                        // handler; the sit side, sit front and kneel tile poses route their drink
                        // states to this same method.
                        common.Drink__Update();
                    }
                    else if(mag.character.state.term.standard.action.Clink__Ready(ply.state) == true)
                    {
                        standard.action.handheld.Clink__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Clink__Action(ply.state) == true)
                    {
                        standard.action.handheld.Clink__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Sneeze__Ready(ply.state) == true)
                    {
                        standard.action.handheld.Sneeze__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Sneeze__Action(ply.state) == true)
                    {
                        standard.action.handheld.Sneeze__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Sneeze__End__Standard(ply.state) == true)
                    {
                        // Handheld sneeze has only a standard end phase, matching the squat and
                        // tile versions.
                        standard.action.handheld.Sneeze__End__Standard__Update();
                    }
                    else if(mag.character.state.term.standard.action.Broom_Sweep__Action(ply.state) == true)
                    {
                        standard.action.handheld.Broom_Sweep__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Broom_Sweep__Combo(ply.state) == true)
                    {
                        // Broom sweep has an action and a combo state with separate handlers.
                        standard.action.handheld.Broom_Sweep__Combo__Update();
                    }
                    else if(mag.character.state.term.standard.action.Umberlla__Close__To__Open(ply.state) == true)
                    {
                        // Umbrella open and close are separate states for each direction; the
                        // handler names shorten the predicate names by dropping To.
                        standard.action.handheld.Umberlla__Close__Open__Update();
                    }
                    else if(mag.character.state.term.standard.action.Umberlla__Open__To__Close(ply.state) == true)
                    {
                        standard.action.handheld.Umberlla__Open__Close__Update();
                    }
                    else if(mag.character.state.term.standard.action.Umberlla__Together__Shy(ply.state) == true)
                    {
                        // The Together__Shy predicate maps to
                        // Umbrella__Together__Standard__Shy__Update; the Standard in the handler
                        // name comes only from this pairing.
                        standard.action.handheld.Umberlla__Together__Standard__Shy__Update();
                    }
                    else if(mag.character.state.term.standard.action.Umberlla__Together__Down_Shy(ply.state) == true)
                    {
                        standard.action.handheld.Umberlla__Together__Down__Shy__Update();
                    }
                    else if(mag.character.state.term.standard.action.Umberlla__Together__Kiss__Action(ply.state) == true)
                    {
                        standard.action.handheld.Umberlla__Together__Kiss__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Umberlla__Together__Kiss__End(ply.state) == true)
                    {
                        standard.action.handheld.Umberlla__Together__Kiss__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Watering(ply.state) == true)
                    {
                        standard.action.handheld.Watering__Update();
                    }
                    else if(mag.character.state.term.standard.action.Blow_Bubble__Ready(ply.state) == true)
                    {
                        standard.action.handheld.Blow_Bubble__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Blow_Bubble__Action(ply.state) == true)
                    {
                        standard.action.handheld.Blow_Bubble__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Whistle__Ready(ply.state) == true)
                    {
                        standard.action.handheld.Whistle__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Whistle__Action(ply.state) == true)
                    {
                        standard.action.handheld.Whistle__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Whistle__End(ply.state) == true)
                    {
                        standard.action.handheld.Whistle__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Down__Ready(ply.state) == true)
                    {
                        // Slash is split into down and up, each with ready, standard action,
                        // forward action and end phases, so eight states and eight handlers.
                        standard.action.handheld.Slash__Down__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Down__Action__Standard(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Down__Action__Standard__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Down__Action__Forward(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Down__Action__Forward__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Down__End(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Down__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Up__Ready(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Up__Ready__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Up__Action__Standard(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Up__Action__Standard__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Up__Action__Forward(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Up__Action__Forward__Update();
                    }
                    else if(mag.character.state.term.standard.action.Slash__Up__End(ply.state) == true)
                    {
                        standard.action.handheld.Slash__Up__End__Update();
                    }
                    else if(mag.character.state.term.standard.action.Gun_Shoot__Shoot(ply.state) == true)
                    {
                        // Gun shoot as a handheld action has only shoot and end phases, with no
                        // ready phase in this chain.
                        standard.action.handheld.Gun_Shoot__Shoot__Update();
                    }
                    else if(mag.character.state.term.standard.action.Gun_Shoot__End(ply.state) == true)
                    {
                        standard.action.handheld.Gun_Shoot__End__Update();
                    }
                }
                else if(mag.character.state.term.Standard__Action__Objects(ply.state) == true)
                {
                    // Objects action: throwing. Throw__Charge shares its handler with the look-up
                    // throw charge in the ground static chain.
                    if(mag.character.state.term.standard.action.Throw__Charge(ply.state) == true)
                    {
                        standard.action.objects.Throw__Charge__Update();
                    }
                    else if(mag.character.state.term.standard.action.Throw__Action__Standard(ply.state) == true)
                    {
                        // Standard throw and upward throw both run Throw__Action__Update; any
                        // difference between them is left to that handler.
                        standard.action.objects.Throw__Action__Update();
                    }
                    else if(mag.character.state.term.standard.action.Throw__Action__Up(ply.state) == true)
                    {
                        // Same handler as the standard throw above.
                        standard.action.objects.Throw__Action__Update();
                    }
                }
            }
        }
        else if(mag.character.state.term.Special(ply.state) == true)
        {
            // Special splits into tile, objects and handheld. Tile itself has two independent
            // parts: a pose chain for sit side, sit front and kneel, and a separate prop chain for
            // sleep, defecate, swing, hide, train and instruments.
            if(mag.character.state.term.Special__Tile(ply.state) == true)
            {
                // Pose chain. Sit side, sit front and kneel each list their states in much the
                // same order: idle, shy, a jump or sleep state, action, then item actions.
                if(mag.character.state.term.Special__Tile__Sit_Side(ply.state) == true)
                {
                    if(mag.character.state.term.special.sit_Side.Idle__Standard(ply.state) == true)
                    {
                        special.tile.sit_Side.Idle__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Idle__Shy(ply.state) == true)
                    {
                        special.tile.sit_Side.Idle__Shy__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Jump(ply.state) == true)
                    {
                        special.tile.sit_Side.Jump__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Eat__Ready(ply.state) == true)
                    {
                        // As in the standard hand chain, Eat__Ready and Eat__Action go to the
                        // Eat__Tile handlers.
                        special.tile.sit_Side.Eat__Tile__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Eat__Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Eat__Tile__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Clapping__Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Clapping__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Clapping__End(ply.state) == true)
                    {
                        special.tile.sit_Side.Clapping__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Rock_Paper_Scissors__Ready__Animation(ply.state) == true)
                    {
                        special.tile.sit_Side.Rock_Paper_Scissors__Ready__Animation__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Smell_Flower(ply.state) == true)
                    {
                        special.tile.sit_Side.Smell_Flower__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Drink__Action(ply.state) == true)
                    {
                        // Drinking in the sit side pose goes to the shared common handler, not a
                        // sit side one.
                        common.Drink__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Clink__Ready(ply.state) == true)
                    {
                        special.tile.sit_Side.Clink__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Clink__Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Clink__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Sneeze__Ready(ply.state) == true)
                    {
                        special.tile.sit_Side.Sneeze__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Sneeze__Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Sneeze__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Sneeze__End__Standard(ply.state) == true)
                    {
                        special.tile.sit_Side.Sneeze__End__Standard__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Blow_Bubble__Ready(ply.state) == true)
                    {
                        special.tile.sit_Side.Blow_Bubble__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Blow_Bubble__Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Blow_Bubble__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Whistle__Action(ply.state) == true)
                    {
                        // Sit poses have whistle action and end but no whistle ready; the handheld
                        // standard chain does have a ready phase.
                        special.tile.sit_Side.Whistle__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Whistle__End(ply.state) == true)
                    {
                        special.tile.sit_Side.Whistle__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Slash__Ready(ply.state) == true)
                    {
                        // Slash while seated is a single ready, action and end sequence with no up
                        // or down split.
                        special.tile.sit_Side.Slash__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Slash__Action(ply.state) == true)
                    {
                        special.tile.sit_Side.Slash__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Slash__End(ply.state) == true)
                    {
                        special.tile.sit_Side.Slash__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Gun_Shoot__Shoot(ply.state) == true)
                    {
                        special.tile.sit_Side.Gun_Shoot__Shoot__Update();
                    }
                    else if(mag.character.state.term.special.sit_Side.Gun_Shoot__End(ply.state) == true)
                    {
                        special.tile.sit_Side.Gun_Shoot__End__Update();
                    }
                }
                else if(mag.character.state.term.Special__Tile__Sit_Front(ply.state) == true)
                {
                    // Sit front mirrors sit side but replaces eating with kiss action, end and
                    // combo; it has no eat states.
                    if(mag.character.state.term.special.sit_Front.Idle__Standard(ply.state) == true)
                    {
                        special.tile.sit_Front.Idle__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Idle__Shy(ply.state) == true)
                    {
                        special.tile.sit_Front.Idle__Shy__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Jump(ply.state) == true)
                    {
                        special.tile.sit_Front.Jump__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Kiss__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Kiss__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Kiss__End(ply.state) == true)
                    {
                        special.tile.sit_Front.Kiss__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Kiss__Combo(ply.state) == true)
                    {
                        special.tile.sit_Front.Kiss__Combo__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Clapping__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Clapping__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Clapping__End(ply.state) == true)
                    {
                        special.tile.sit_Front.Clapping__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Rock_Paper_Scissors__Ready__Animation(ply.state) == true)
                    {
                        special.tile.sit_Front.Rock_Paper_Scissors__Ready__Animation__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Smell_Flower(ply.state) == true)
                    {
                        special.tile.sit_Front.Smell_Flower__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Drink__Action(ply.state) == true)
                    {
                        // Same shared drink handler as the standard handheld and sit side
                        // branches.
                        common.Drink__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Clink__Ready(ply.state) == true)
                    {
                        special.tile.sit_Front.Clink__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Clink__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Clink__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Sneeze__Ready(ply.state) == true)
                    {
                        special.tile.sit_Front.Sneeze__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Sneeze__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Sneeze__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Sneeze__End__Standard(ply.state) == true)
                    {
                        special.tile.sit_Front.Sneeze__End__Standard__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Blow_Bubble__Ready(ply.state) == true)
                    {
                        special.tile.sit_Front.Blow_Bubble__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Blow_Bubble__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Blow_Bubble__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Whistle__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Whistle__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Whistle__End(ply.state) == true)
                    {
                        special.tile.sit_Front.Whistle__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Slash__Ready(ply.state) == true)
                    {
                        special.tile.sit_Front.Slash__Ready__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Slash__Action(ply.state) == true)
                    {
                        special.tile.sit_Front.Slash__Action__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Slash__End(ply.state) == true)
                    {
                        special.tile.sit_Front.Slash__End__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Gun_Shoot__Shoot(ply.state) == true)
                    {
                        special.tile.sit_Front.Gun_Shoot__Shoot__Update();
                    }
                    else if(mag.character.state.term.special.sit_Front.Gun_Shoot__End(ply.state) == true)
                    {
                        special.tile.sit_Front.Gun_Shoot__End__Update();
                    }
                }
                else if(mag.character.state.term.Special__Tile__Kneel(ply.state) == true)
                {
                    // Kneel mirrors sit side but has Sleep in place of Jump.
                    if(mag.character.state.term.special.kneel.Idle__Standard(ply.state) == true)
                    {
                        special.tile.kneel.Idle__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Idle__Shy(ply.state) == true)
                    {
                        special.tile.kneel.Idle__Shy__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Sleep(ply.state) == true)
                    {
                        // A kneel-specific sleep, separate from the Sleep__Side and Sleep__Front
                        // states in the prop chain below.
                        special.tile.kneel.Sleep__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Action(ply.state) == true)
                    {
                        special.tile.kneel.Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Eat__Ready(ply.state) == true)
                    {
                        special.tile.kneel.Eat__Tile__Ready__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Eat__Action(ply.state) == true)
                    {
                        special.tile.kneel.Eat__Tile__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Clapping__Action(ply.state) == true)
                    {
                        special.tile.kneel.Clapping__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Clapping__End(ply.state) == true)
                    {
                        special.tile.kneel.Clapping__End__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Rock_Paper_Scissors__Ready__Animation(ply.state) == true)
                    {
                        special.tile.kneel.Rock_Paper_Scissors__Ready__Animation__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Smell_Flower(ply.state) == true)
                    {
                        special.tile.kneel.Smell_Flower__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Drink__Action(ply.state) == true)
                    {
                        // Same shared drink handler as the other poses.
                        common.Drink__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Clink__Ready(ply.state) == true)
                    {
                        special.tile.kneel.Clink__Ready__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Clink__Action(ply.state) == true)
                    {
                        special.tile.kneel.Clink__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Sneeze__Ready(ply.state) == true)
                    {
                        special.tile.kneel.Sneeze__Ready__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Sneeze__Action(ply.state) == true)
                    {
                        special.tile.kneel.Sneeze__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Sneeze__End__Standard(ply.state) == true)
                    {
                        special.tile.kneel.Sneeze__End__Standard__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Blow_Bubble__Ready(ply.state) == true)
                    {
                        special.tile.kneel.Blow_Bubble__Ready__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Blow_Bubble__Action(ply.state) == true)
                    {
                        special.tile.kneel.Blow_Bubble__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Whistle__Action(ply.state) == true)
                    {
                        special.tile.kneel.Whistle__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Whistle__End(ply.state) == true)
                    {
                        special.tile.kneel.Whistle__End__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Slash__Ready(ply.state) == true)
                    {
                        special.tile.kneel.Slash__Ready__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Slash__Action(ply.state) == true)
                    {
                        special.tile.kneel.Slash__Action__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Slash__End(ply.state) == true)
                    {
                        special.tile.kneel.Slash__End__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Gun_Shoot__Shoot(ply.state) == true)
                    {
                        special.tile.kneel.Gun_Shoot__Shoot__Update();
                    }
                    else if(mag.character.state.term.special.kneel.Gun_Shoot__End(ply.state) == true)
                    {
                        special.tile.kneel.Gun_Shoot__End__Update();
                    }
                }

                // Separate from the pose chain above (a new if, not an else-if), so if a state
                // matched both a pose predicate and one of these, both handlers would run this
                // frame. Tested in order: sleep, defecate, swing, hide, tourist train,
                // instruments.
                if(mag.character.state.term.special.Sleep__Side__Standard(ply.state) == true)
                {
                    special.tile.Sleep__Side__Update();
                }
                else if(mag.character.state.term.special.Sleep__Side__Shy(ply.state) == true)
                {
                    special.tile.Sleep__Side__Shy__Update();
                }
                else if(mag.character.state.term.special.Sleep__Side__Action(ply.state) == true)
                {
                    special.tile.Sleep__Side__Action__Update();
                }
                else if(mag.character.state.term.special.Sleep__Front__Front__Shy(ply.state) == true)
                {
                    // Front sleep has two shy variants, front-front and front-side, plus a roll
                    // and a kiss sequence.
                    special.tile.Sleep__Front__Front__Shy__Update();
                }
                else if(mag.character.state.term.special.Sleep__Front__Side__Shy(ply.state) == true)
                {
                    special.tile.Sleep__Front__Side__Shy__Update();
                }
                else if(mag.character.state.term.special.Sleep__Front__Roll(ply.state) == true)
                {
                    special.tile.Sleep__Front__Roll__Update();
                }
                else if(mag.character.state.term.special.Sleep__Front__Kiss__Action(ply.state) == true)
                {
                    special.tile.Sleep__Front__Kiss__Action__Update();
                }
                else if(mag.character.state.term.special.Sleep__Front__Kiss__End(ply.state) == true)
                {
                    special.tile.Sleep__Front__Kiss__End__Update();
                }
                else if(mag.character.state.term.special.Sleep__Front__Kiss__Combo(ply.state) == true)
                {
                    special.tile.Sleep__Front__Kiss__Combo__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__Idle(ply.state) == true)
                {
                    // The Defecate__Side__Idle predicate maps to Defecate__Side__Update; side and
                    // front each run idle, shy, action, end and three tissue phases (get, brush,
                    // drop).
                    special.tile.Defecate__Side__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__Shy(ply.state) == true)
                {
                    special.tile.Defecate__Side__Shy__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__Action(ply.state) == true)
                {
                    special.tile.Defecate__Side__Action__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__End(ply.state) == true)
                {
                    special.tile.Defecate__Side__End__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__Tissue__Get(ply.state) == true)
                {
                    special.tile.Defecate__Side__Tissue__Get__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__Tissue__Brush(ply.state) == true)
                {
                    special.tile.Defecate__Side__Tissue__Brush__Update();
                }
                else if(mag.character.state.term.special.Defecate__Side__Tissue__Drop(ply.state) == true)
                {
                    special.tile.Defecate__Side__Tissue__Drop__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__Idle(ply.state) == true)
                {
                    // Front defecate repeats the side sequence with front handlers.
                    special.tile.Defecate__Front__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__Shy(ply.state) == true)
                {
                    special.tile.Defecate__Front__Shy__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__Action(ply.state) == true)
                {
                    special.tile.Defecate__Front__Action__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__End(ply.state) == true)
                {
                    special.tile.Defecate__Front__End__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__Tissue__Get(ply.state) == true)
                {
                    special.tile.Defecate__Front__Tissue__Get__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__Tissue__Brush(ply.state) == true)
                {
                    special.tile.Defecate__Front__Tissue__Brush__Update();
                }
                else if(mag.character.state.term.special.Defecate__Front__Tissue__Drop(ply.state) == true)
                {
                    special.tile.Defecate__Front__Tissue__Drop__Update();
                }
                else if(mag.character.state.term.special.Swing(ply.state) == true)
                {
                    // Swing is one state with one handler.
                    special.tile.Swing__Update();
                }
                else if(mag.character.state.term.special.Hide__Climb(ply.state) == true)
                {
                    // Hide runs as climb, ready and move, each a separate state and handler.
                    special.tile.Hide__Climb__Update();
                }
                else if(mag.character.state.term.special.Hide__Ready(ply.state) == true)
                {
                    special.tile.Hide__Ready__Update();
                }
                else if(mag.character.state.term.special.Hide__Move(ply.state) == true)
                {
                    special.tile.Hide__Move__Update();
                }
                else if(mag.character.state.term.special.Tourist_Train__Standard(ply.state) == true)
                {
                    // The standard tourist train state runs only the train's general update.
                    special.tile.tourist_Train._Update();
                }
                else if(mag.character.state.term.special.Tourist_Train__Action(ply.state) == true)
                {
                    // The action state goes through a local helper that runs the general train
                    // update and then the action update, so both parts run in that state.
                    Update__Tourist_Train__Action();
                }
                else if(mag.character.state.term.special.Piano__Hand_Up(ply.state) == true)
                {
                    // Instrument handlers are named by instrument; the predicate names add the
                    // motion (hand up, hit), and those suffixes are dropped in the handler names.
                    special.tile.instrument.Piano__Update();
                }
                else if(mag.character.state.term.special.Vibraphone__Hit(ply.state) == true)
                {
                    special.tile.instrument.Vibraphone__Update();
                }
                else if(mag.character.state.term.special.Drum_Kit__Hit(ply.state) == true)
                {
                    special.tile.instrument.Drum_Kit__Update();
                }
                else if(mag.character.state.term.special.Temple_Block__Hit__1(ply.state) == true)
                {
                    // Temple block has two hit states with separate handlers.
                    special.tile.instrument.Temple_Block__Hit__1__Update();
                }
                else if(mag.character.state.term.special.Temple_Block__Hit__2(ply.state) == true)
                {
                    special.tile.instrument.Temple_Block__Hit__2__Update();
                }
                else if(mag.character.state.term.special.Taiko__Idle(ply.state) == true)
                {
                    // Taiko is the only instrument here with an idle state of its own; its hit
                    // state maps to Taiko__Update.
                    special.tile.instrument.Taiko__Idle__Update();
                }
                else if(mag.character.state.term.special.Taiko__Hit(ply.state) == true)
                {
                    special.tile.instrument.Taiko__Update();
                }
            }
            else if(mag.character.state.term.Special__Objects(ply.state) == true)
            {
                // Ridden objects. The horse climb up and climb down states are tested before the
                // general Horse predicate, so even if Horse were also true for them, the climb
                // handlers would win.
                if(mag.character.state.term.special.Horse__Climb__Up(ply.state) == true)
                {
                    special.objects.animal.horse.State__Climb__Up__Update();
                }
                else if(mag.character.state.term.special.Horse__Climb__Down(ply.state) == true)
                {
                    special.objects.animal.horse.State__Climb__Down__Update();
                }
                else if(mag.character.state.term.special.Horse(ply.state) == true)
                {
                    // Only reached when neither horse climb state matched.
                    special.objects.animal.horse._Update();
                }
                else if(mag.character.state.term.special.Bicycle__Idle(ply.state) == true)
                {
                    // Bicycle states are idle, normal, lean, brake and jump, each with its own
                    // handler; unlike the motorcycle and car, there is no ground or air split for
                    // idle.
                    special.objects.vehicle.bicycle.Idle__Update();
                }
                else if(mag.character.state.term.special.Bicycle__Normal(ply.state) == true)
                {
                    special.objects.vehicle.bicycle.Normal__Update();
                }
                else if(mag.character.state.term.special.Bicycle__Lean(ply.state) == true)
                {
                    special.objects.vehicle.bicycle.Lean__Update();
                }
                else if(mag.character.state.term.special.Bicycle__Brake(ply.state) == true)
                {
                    special.objects.vehicle.bicycle.Brake__Update();
                }
                else if(mag.character.state.term.special.Bicycle__Jump(ply.state) == true)
                {
                    special.objects.vehicle.bicycle.Jump__Update();
                }
                else if(mag.character.state.term.special.Motorcycle__Idle__Ground(ply.state) == true)
                {
                    // Motorcycle and car share the same shape: idle on ground, idle in air, brake,
                    // operate, jump.
                    special.objects.vehicle.motorcycle.Idle__Ground__Update();
                }
                else if(mag.character.state.term.special.Motorcycle__Idle__Air(ply.state) == true)
                {
                    special.objects.vehicle.motorcycle.Idle__Air__Update();
                }
                else if(mag.character.state.term.special.Motorcycle__Brake(ply.state) == true)
                {
                    special.objects.vehicle.motorcycle.Brake__Update();
                }
                else if(mag.character.state.term.special.Motorcycle__Operate(ply.state) == true)
                {
                    special.objects.vehicle.motorcycle.Operate__Update();
                }
                else if(mag.character.state.term.special.Motorcycle__Jump(ply.state) == true)
                {
                    special.objects.vehicle.motorcycle.Jump__Update();
                }
                else if(mag.character.state.term.special.Car__Idle__Ground(ply.state) == true)
                {
                    // Car handlers follow the motorcycle layout on the car component.
                    special.objects.vehicle.car.Idle__Ground__Update();
                }
                else if(mag.character.state.term.special.Car__Idle__Air(ply.state) == true)
                {
                    special.objects.vehicle.car.Idle__Air__Update();
                }
                else if(mag.character.state.term.special.Car__Brake(ply.state) == true)
                {
                    special.objects.vehicle.car.Brake__Update();
                }
                else if(mag.character.state.term.special.Car__Operate(ply.state) == true)
                {
                    special.objects.vehicle.car.Operate__Update();
                }
                else if(mag.character.state.term.special.Car__Jump(ply.state) == true)
                {
                    special.objects.vehicle.car.Jump__Update();
                }
            }
            else if(mag.character.state.term.Special__Handheld(ply.state) == true)
            {
                // Special handheld covers only the trumpet: two blow states and an end state.
                if(mag.character.state.term.special.Trumpet__Blow__1(ply.state) == true)
                {
                    special.handheld.Trumpet__Blow__1__Update();
                }
                else if(mag.character.state.term.special.Trumpet__Blow__2(ply.state) == true)
                {
                    special.handheld.Trumpet__Blow__2__Update();
                }
                else if(mag.character.state.term.special.Trumpet__Blow__End(ply.state) == true)
                {
                    special.handheld.Trumpet__Blow__End__Update();
                }
            }
        }
        
        // Sits outside the Standard and Special chain, so it is tested every frame whatever branch
        // ran, including frames where no state matched.
        if(mag.character.state.common.Term_Blink_Update(ply.state) == true)
        {
            // Runs after all state handlers, so it sees any change of ply.state those handlers
            // made this frame.
            common.Blink__Update();
        }
    }

    /// <summary>
    /// Groups four pick ids that share a handler. It compares ply.state directly with the id table
    /// instead of using a term predicate.
    /// </summary>
    bool Term__Update__Pick()
    {
        // For example, if ply.state equals the pick handheld change id, the third comparison
        // succeeds and Pick__Update runs; the pick objects up id matches none of the four and
        // falls through to the next branch.
        if(ply.state == mag.character.state._id.pick.handheld.up || ply.state == mag.character.state._id.pick.handheld.down || ply.state == mag.character.state._id.pick.handheld.change || ply.state == mag.character.state._id.pick.objects.down)
        {
            return true;
        }

        // Any state outside the four ids returns false, so the dispatch chain carries on to the
        // next test.
        return false;
    }

    /// <summary>
    /// Groups the two plain fly states (standard and carry) that share Fly__Update; attack fly
    /// states are not included and have their own handlers.
    /// </summary>
    bool Term__Update__Fly()
    {
        // Direct id comparison against ply.state, as in Term__Update__Pick.
        if(ply.state == mag.character.state._id.fly.standard || ply.state == mag.character.state._id.fly.carry)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Used only for the tourist train action state, so that state gets the general train update
    /// followed by the action update in the same frame.
    /// </summary>
    void Update__Tourist_Train__Action()
    {
        // Runs first, so the action update below sees whatever the general update changed.
        special.tile.tourist_Train._Update();
        special.tile.tourist_Train.Action_Update();
    }

    /// <summary>
    /// Base state change used by every other setter in this class. The order is fixed: write the
    /// state, reset the blink, give the sprite the stored state, then run the jump-flag and
    /// fly-sound checks on the new id.
    /// </summary>
    public void _Set(int State)
    {
        // Set receives ply.state by reference, so it can write the new id straight into the
        // player.
        Set(ref ply.state, State);
        // Every state change restarts blinking, whatever the old and new states are.
        common.Blink__Reset();
        // Reads ply.state after Set, so it must stay after the line above to receive the stored
        // value.
        sprite._Set(ply.state);

        // These two checks use the State argument, not ply.state.
        Client_Start_Jump_Disable(State);
        // Runs on every state change, so each switch into a state outside dash, dash slide and fly
        // goes through the fly sound stop.
        Set_Check_Sound_Fly(State);
    }

    /// <summary>
    /// Same as the one-argument _Set, but also sets the sprite's step and time before handing over
    /// the new state.
    /// </summary>
    public void _Set(int State, int Step, float Time)
    {
        Set(ref ply.state, State);
        common.Blink__Reset();
        // Called before sprite._Set, so the step and time are already set when the sprite takes
        // the new state.
        sprite.Step_Set(Step, Time);
        sprite._Set(ply.state);

        Client_Start_Jump_Disable(State);
        Set_Check_Sound_Fly(State);
    }

    /// <summary>
    /// Changes state, then reapplies the player's current physics direction through ply.Direction.
    /// </summary>
    public void Set__Direction(int State)
    {
        _Set(State);
        // Runs after _Set, so the direction is applied once the state and sprite have been
        // updated.
        ply.Direction(ply.phy.direction);
    }

    /// <summary>
    /// Like the overload above, but takes the direction from the caller instead of
    /// ply.phy.direction.
    /// </summary>
    public void Set__Direction(int State, int Direction)
    {
        _Set(State);
        ply.Direction(Direction);
    }

    /// <summary>
    /// Step and time version of Set__Direction using the physics direction.
    /// </summary>
    public void Set__Direction(int State, int Step, float Time)
    {
        _Set(State, Step, Time);
        ply.Direction(ply.phy.direction);
    }

    /// <summary>
    /// Step and time version that applies an explicit direction.
    /// </summary>
    public void Set__Direction(int State, int Step, float Time, int Direction)
    {
        _Set(State, Step, Time);
        ply.Direction(Direction);
    }

    /// <summary>
    /// Changes state and then calls ply.Speed_Zero.
    /// </summary>
    public void Set__Speed_Zero(int State)
    {
        _Set(State);
        // Runs after the state and sprite change.
        ply.Speed_Zero();
    }

    /// <summary>
    /// Step and time version of Set__Speed_Zero.
    /// </summary>
    public void Set__Speed_Zero(int State, int Step, float Time)
    {
        _Set(State, Step, Time);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Applies the physics direction first and then zeroes speed, both after the state change.
    /// </summary>
    public void Set__Direction__Speed_Zero(int State, int Step, float Time)
    {
        _Set(State, Step, Time);
        ply.Direction(ply.phy.direction);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Same as above, but with an explicit direction in place of ply.phy.direction.
    /// </summary>
    public void Set__Direction__Speed_Zero(int State, int Step, float Time, int Direction)
    {
        _Set(State, Step, Time);
        ply.Direction(Direction);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Entry used for action states: the sprite gets step 0 with time_Interval_Action as its time,
    /// and the state step on ply.__state is set to the action start step.
    /// </summary>
    public void Set__Action(int State)
    {
        // The 0 here goes to the sprite's Step_Set; the state step on ply.__state is set
        // separately on the next line.
        _Set(State, 0, time_Interval_Action);
        // Runs after _Set, so the start step is written once the new state is in place.
        Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
    }

    /// <summary>
    /// Action entry followed by reapplying the physics direction.
    /// </summary>
    public void Set__Action__Direction(int State)
    {
        Set__Action(State);
        ply.Direction(ply.phy.direction);
    }

    /// <summary>
    /// Action entry followed by zeroing speed.
    /// </summary>
    public void Set__Action__Speed_Zero(int State)
    {
        Set__Action(State);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Action entry, then direction, then speed zero, in the same order as
    /// Set__Direction__Speed_Zero.
    /// </summary>
    public void Set__Action__Direction__Speed_Zero(int State)
    {
        Set__Action(State);
        ply.Direction(ply.phy.direction);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Resets the state timer and picks a random duration for it. For example, Timer__Random(1f,
    /// 3f) sets timer to 0 and time to a value from 1 to 3; passing 0.5f as Timer_Set starts the
    /// timer at 0.5 instead.
    /// </summary>
    public void Timer__Random(float Min, float Max, float Timer_Set = 0)
    {
        // Timer_Set defaults to 0, so callers that omit it start counting from zero.
        Set(ref ply.__state.timer, Timer_Set);
        // UnityEngine.Random.Range with float arguments returns a value between Min and Max
        // inclusive; when Min equals Max it returns that value.
        Set(ref ply.__state.time, Random.Range(Min, Max));
    }

    /// <summary>
    /// Called from each _Set overload with the incoming state.
    /// </summary>
    void Client_Start_Jump_Disable(int State)
    {
        // Any state other than jump standard clears the client start flag. Entering jump standard
        // leaves the flag as it was; it is never set to true here.
        if(State != mag.character.state._id.jump.standard)
        {
            False(ref ply.__state._jump.is_Client_Start);
        }
    }

    /// <summary>
    /// Keeps the fly sound only while the new state is a dash, dash slide or fly state; any other
    /// state triggers Fly__Stop.
    /// </summary>
    void Set_Check_Sound_Fly(int State)
    {
        // All three predicates must be false for the sound to stop; for example, moving from a fly
        // state to a dash state leaves the sound playing.
        if(mag.character.state.term.standard.Dash(State) == false &&
        mag.character.state.term.standard.Dash_Slide(State) == false &&
        mag.character.state.term.standard.Fly(State) == false)
        {
            // Called on every qualifying state change, even when the sound is not playing.
            mag.sound.Fly__Stop();
        }
    }

    /// <summary>
    /// Returns true only when ply.state equals the given id exactly; it does not check state groups
    /// the way the term predicates do.
    /// </summary>
    public bool Term(int State)
    {
        if(ply.state == State)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Maps a given state id, not ply.state, to a call on the hand-in-hand component. Only middle
    /// and back position states are covered, each by idle, run, stair, jump and fly variants. A
    /// state matching none of them produces no call.
    /// </summary>
    public void To__Receive(int State)
    {
        // Middle cases are tested before back cases; within each position the order is idle, run,
        // stair up, stair down, jump, fly, and each has standard, up, front and back variants
        // where they exist.
        if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Middle__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Middle__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Middle__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Middle__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Middle__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Middle__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Middle__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Middle__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Up__Idle(State) == true)
        {
            // Stair cases have idle and walk for up and down only, with no standard, up, front or
            // back variants.
            standard.action.hand.hand_In_Hand.Stair__Up__Idle__Middle();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Up__Walk(State) == true)
        {
            standard.action.hand.hand_In_Hand.Stair__Up__Walk__Middle();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Down__Idle(State) == true)
        {
            standard.action.hand.hand_In_Hand.Stair__Down__Idle__Middle();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Stair__Down__Walk(State) == true)
        {
            standard.action.hand.hand_In_Hand.Stair__Down__Walk__Middle();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Standard(State) == true)
        {
            // Jump and fly cases have the same four variants as idle and run.
            standard.action.hand.hand_In_Hand.Jump__Middle__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Middle__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Middle__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Middle__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Middle__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Middle__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Middle__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Middle__Fly__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Middle__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Back__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Back__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Back__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Idle__Back__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Back__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Back__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Back__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Run__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Run__Back__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Up__Idle(State) == true)
        {
            // Back stair cases mirror the middle ones: up and down, idle and walk.
            standard.action.hand.hand_In_Hand.Stair__Up__Idle__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Up__Walk(State) == true)
        {
            standard.action.hand.hand_In_Hand.Stair__Up__Walk__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Down__Idle(State) == true)
        {
            standard.action.hand.hand_In_Hand.Stair__Down__Idle__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Down__Walk(State) == true)
        {
            standard.action.hand.hand_In_Hand.Stair__Down__Walk__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Back__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Back__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Back__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump__Back(State) == true)
        {
            standard.action.hand.hand_In_Hand.Jump__Back__Back();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Standard(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Back__Standard();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Up(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Back__Up();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Front(State) == true)
        {
            standard.action.hand.hand_In_Hand.Fly__Back__Front();
        }
        else if(mag.character.state.term.standard.action.Hand_In_Hand__Back__Fly__Back(State) == true)
        {
            // Last case; a back fly state with the back variant ends the chain.
            standard.action.hand.hand_In_Hand.Fly__Back__Back();
        }
    }
}
