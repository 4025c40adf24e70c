/// <summary>
/// Drives a guest character's integer state machine. To enters a new state: it ends effects tied to
/// the old state, walks nested predicate groups from mag.character.state.term, and calls the
/// matching entry routine on the standard, special or common handlers. _Update walks a similar tree
/// over guest.state and calls per-state update routines, then a blink update. The _Set family
/// writes guest.state, resets blinking and passes the state to the sprite, optionally with a step,
/// a time and a speed reset. guest.state is the one current-state value shared by all of them, and
/// mag supplies every predicate and id.
/// </summary>
public class Guest__State : MyBehaviour {
    /// <summary>
    /// Supplies the term predicates, the state ids, physics, collider sizes, the image table and
    /// sprite parts used below. To, _Update and the private helpers all dereference it first, so it
    /// must be assigned before any of them runs.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Holds the current state and the per-guest data the handlers touch. Every method here reads
    /// or writes guest.state, and To also uses its effect, phy, image, image_State, dressing_Id and
    /// _sprite fields and its refresh methods.
    /// </summary>
    public Guest__Main guest;
    /// <summary>
    /// Receives the committed state in _Set. In the three-argument overload it first receives a
    /// step index and a time, so those are in place before the state arrives.
    /// </summary>
    public Guest__Sprite sprite;
    /// <summary>
    /// Update routines shared across several state families: action, drink, tile eating and
    /// blinking. Every _Set call resets its blink, and _Update ends with its blink update whenever
    /// the blink predicate allows it.
    /// </summary>
    public Guest__State__Common common;
    /// <summary>
    /// Entry and update handlers for the standard family. They are grouped as ground (static, squat
    /// and dynamic), interact, air, and action (hand with hand_In_Hand, handheld, objects),
    /// matching the predicate groups tested in To and _Update.
    /// </summary>
    public Guest__State__Standard standard;
    /// <summary>
    /// Entry and update handlers for the special family: tile poses and activities, instruments,
    /// ridden animals and vehicles, and handheld instruments.
    /// </summary>
    public Guest__State__Special special;

    /// <summary>
    /// Switches the guest to State in three stages. First, cleanup that depends on the previous
    /// state. Second, one dispatch walk that picks an entry routine by testing State against the
    /// term predicates in order. Third, a visibility refresh when entering or leaving the
    /// hidden-invisible state. Is_Init forces the whole sequence even when State equals the current
    /// state. The handlers get no state value, except the rock-paper-scissors static entries, which
    /// receive previous.
    /// </summary>
    public void To(int State, bool Is_Init = false) {
        // term is fetched once and then used to classify both the previous state and the requested
        // one, so every group and detail predicate below comes from the same object.
        var term = mag.character.state.term;
        // Clapping action states in any of the four poses (standing, side sit, front sit, kneel)
        // can be re-entered. A repeat request for the same clapping state is not swallowed by the
        // guard below, so its entry routine runs again.
        bool clapping = term.standard.action.Clapping__Action(State) || term.special.sit_Side.Clapping__Action(State) || term.special.sit_Front.Clapping__Action(State) || term.special.kneel.Clapping__Action(State);
        // Repeating the current state does nothing unless it is a clapping action or Is_Init is
        // set. Example: guest.state is 5 and To(5) is called. If 5 is not a clapping action, the
        // method returns before cleanup, dispatch and the visibility check, so nothing restarts.
        if (guest.state == State && !clapping && !Is_Init) {
            return;
        }
        // Captured before any handler runs. The watering and bicycle cleanup, the three
        // rock-paper-scissors static entries and the invisibility check at the end all need the
        // value from before the switch, while guest.state may differ by then.
        int previous = guest.state;
        // The watering effect ends only on a real exit from watering: previous must be a standard
        // watering state and State must not be one. A watering-to-watering request that passes the
        // guard above keeps the effect running.
        if (term.Standard(previous) && term.standard.action.Watering(previous) && !term.standard.action.Watering(State)) {
            guest.effect.End();
        }
        // Leaving a bicycle state resets the guest's physics collider to the pivot, width and
        // height stored under mag.character.collider.bicycle, with 0 as the final argument.
        // guest.phy is passed by ref so Collider__Set can update it in place. Bicycle-to-bicycle
        // transitions skip this.
        if (term.Special(previous) && term.special.Bicycle(previous) && !term.special.Bicycle(State)) {
            var bicycle = mag.character.collider.bicycle;
            mag.physics.Collider__Set(ref guest.phy, bicycle.pivot, bicycle.size.width, bicycle.size.height, 0);
        }
        // Dispatch begins. The outer tests split standard from special states, then narrow through
        // group predicates, so each inner chain only sees states from its own group. Within an
        // else-if chain the first matching predicate wins, so order decides the routine if two
        // predicates ever accept the same value.
        if (term.Standard(State)) {
            if (term.Standard__Ground(State)) {
                if (term.Standard__Ground__Static(State)) {
                    // The static ground handler is reached through three separate if statements in
                    // a row: the main pose chain, the squat chain and the look-up chain. A state
                    // accepted by predicates in more than one of them would run more than one
                    // entry routine, so new predicates must stay disjoint across these chains.
                    var ground = standard.ground._static;
                    // Main static chain: idle and carry idle in standard and shy forms, two stun
                    // variants each for standard and carry, four slap-bear variants, and handheld
                    // and object pick-up, put-down and change.
                    if (term.standard.Idle__Standard(State)) ground.Idle();
                    else if (term.standard.Idle__Shy(State)) ground.Idle_Shy();
                    else if (term.standard.Idle__Carry__Standard(State)) ground.Idle_Carry();
                    else if (term.standard.Idle__Carry__Shy(State)) ground.Idle_Carry_Shy();
                    else if (term.standard.Stun__Standard__1(State)) ground.Stun_Standard_1();
                    else if (term.standard.Stun__Standard__2(State)) ground.Stun_Standard_2();
                    else if (term.standard.Stun__Carry__1(State)) ground.Stun_Carry_1();
                    else if (term.standard.Stun__Carry__2(State)) ground.Stun_Carry_2();
                    else if (term.standard.Slap_Bear__1__1(State)) ground.Slap_Bear__1__1();
                    else if (term.standard.Slap_Bear__1__2(State)) ground.Slap_Bear__1__2();
                    else if (term.standard.Slap_Bear__2__1(State)) ground.Slap_Bear__2__1();
                    else if (term.standard.Slap_Bear__2__2(State)) ground.Slap_Bear__2__2();
                    else if (term.standard.Pick__Handheld__Up(State)) ground.Pick_Handheld_Up();
                    else if (term.standard.Pick__Handheld__Down(State)) ground.Pick_Handheld_Down();
                    else if (term.standard.Pick__Handheld__Change(State)) ground.Pick_Handheld_Change();
                    else if (term.standard.Pick__Objects__Up(State)) ground.Pick_Objects_Up();
                    else if (term.standard.Pick__Objects__Down(State)) ground.Pick_Objects_Down();

                    // Squat states are tested only when the squat group predicate holds.
                    // Squat__Rock_Paper_Scissors__Ready__Static is the only squat entry that takes
                    // an argument, and it receives previous rather than State.
                    if (term.Standard__Ground__Static__Squat(State)) {
                        var squat = ground.squat;
                        // Squat entries cover idle and shy, a plain action, fart,
                        // rock-paper-scissors ready and the three hands, kneel-give, and sneeze
                        // with six separate ending directions, each mapped to its own routine.
                        if (term.standard.Squat__Idle(State)) squat.Idle();
                        else if (term.standard.Squat__Shy(State)) squat.Idle__Shy();
                        else if (term.standard.Squat__Action(State)) squat.Action();
                        else if (term.standard.Squat__Fart__Ready(State)) squat.Fart__Ready();
                        else if (term.standard.Squat__Fart__Action(State)) squat.Fart__Action();
                        else if (term.standard.Squat__Rock_Paper_Scissors__Ready__Static(State)) squat.Rock_Paper_Scissors__Ready__Static(previous);
                        else if (term.standard.Squat__Rock_Paper_Scissors__Ready__Animation(State)) squat.Rock_Paper_Scissors__Ready__Animation();
                        else if (term.standard.Squat__Rock_Paper_Scissors__Action__Rock(State)) squat.Rock_Paper_Scissors__Rock();
                        else if (term.standard.Squat__Rock_Paper_Scissors__Action__Paper(State)) squat.Rock_Paper_Scissors__Paper();
                        else if (term.standard.Squat__Rock_Paper_Scissors__Action__Scissors(State)) squat.Rock_Paper_Scissors__Scissors();
                        else if (term.standard.Squat__Kneel_Give__Ready(State)) squat.Kneel_Give__Ready();
                        else if (term.standard.Squat__Kneel_Give__Action(State)) squat.Kneel_Give__Action();
                        else if (term.standard.Squat__Sneeze__Ready(State)) squat.Sneeze__Ready();
                        else if (term.standard.Squat__Sneeze__Action(State)) squat.Sneeze__Action();
                        else if (term.standard.Squat__Sneeze__End__Standard(State)) squat.Sneeze__End__Standard();
                        else if (term.standard.Squat__Sneeze__End__Middle(State)) squat.Sneeze__End__Middle();
                        else if (term.standard.Squat__Sneeze__End__Left(State)) squat.Sneeze__End__Left();
                        else if (term.standard.Squat__Sneeze__End__Right(State)) squat.Sneeze__End__Right();
                        else if (term.standard.Squat__Sneeze__End__Up(State)) squat.Sneeze__End__Up();
                        else if (term.standard.Squat__Sneeze__End__Down(State)) squat.Sneeze__End__Down();
                    }

                    // This look-up chain, ending with Down, is tested whether or not one of the
                    // two chains above has already matched.
                    if (term.standard.Look_Up__Standard(State)) ground.Look_Up();
                    else if (term.standard.Look_Up__Shy(State)) ground.Look_Up_Shy();
                    else if (term.standard.Look_Up__Carry__Standard(State)) ground.Look_Up_Carry();
                    else if (term.standard.Look_Up__Carry__Shy(State)) ground.Look_Up_Carry_Shy();
                    else if (term.standard.Look_Up__Throw_Charge(State)) ground.Look_Up_Throw_Charge();
                    else if (term.standard.Down(State)) ground.Down();
                } else if (term.Standard__Ground__Dynamic(State)) {
                    // Movement entries. Run, dash, dash slide, brake and slide each map to one
                    // entry routine per variant. For example, Dash__Standard calls moving.Dash,
                    // while Dash__Carry calls moving.Dash__Carry. Gun-shoot dash has separate
                    // shoot and end entries.
                    var moving = standard.ground.@dynamic;
                    if (term.standard.Run__Standard(State)) moving.Run__Standard();
                    else if (term.standard.Run__Carry(State)) moving.Run__Carry();
                    else if (term.standard.Run__Throw_Charge(State)) moving.Run__Throw_Charge();
                    else if (term.standard.Dash__Standard(State)) moving.Dash();
                    else if (term.standard.Dash__Carry(State)) moving.Dash__Carry();
                    else if (term.standard.Dash__Slash(State)) moving.Dash__Slash();
                    else if (term.standard.Dash__Gun_Shoot__Shoot(State)) moving.Dash__Gun_Shoot__Shoot();
                    else if (term.standard.Dash__Gun_Shoot__End(State)) moving.Dash__Gun_Shoot__End();
                    else if (term.standard.Dash_Slide__Standard(State)) moving.Dash_Slide();
                    else if (term.standard.Dash_Slide__Carry(State)) moving.Dash_Slide__Carry();
                    else if (term.standard.Brake__Standard(State)) moving.Brake__Standard();
                    else if (term.standard.Brake__Carry(State)) moving.Brake__Carry();
                    else if (term.standard.Brake__Slash(State)) moving.Brake__Slash();
                    else if (term.standard.Brake__Gun_Shoot(State)) moving.Brake__Gun_Shoot();
                    else if (term.standard.Slide(State)) moving.Slide();
                }
            } else if (term.Standard__Interact(State)) {
                // Interaction entries. Stair states split by direction (up or down) and pace
                // (idle, walk, run). Climb states add idle, standard and fast movement, a plain
                // action, and phased blow-bubble, slash and gun-shoot entries.
                var interact = standard.interact;
                if (term.standard.Stair__Up__Idle(State)) interact.Stair__Up__Idle();
                else if (term.standard.Stair__Up__Walk(State)) interact.Stair__Up__Walk();
                else if (term.standard.Stair__Up__Run(State)) interact.Stair__Up__Run();
                else if (term.standard.Stair__Down__Idle(State)) interact.Stair__Down__Idle();
                else if (term.standard.Stair__Down__Walk(State)) interact.Stair__Down__Walk();
                else if (term.standard.Stair__Down__Run(State)) interact.Stair__Down__Run();
                else if (term.standard.Climb__Idle(State)) interact.Climb__Idle();
                else if (term.standard.Climb__Move__Standard(State)) interact.Climb__Move__Standard();
                else if (term.standard.Climb__Move__Fast(State)) interact.Climb__Move__Fast();
                else if (term.standard.Climb__Action(State)) interact.Climb__Action();
                else if (term.standard.Climb__Blow_Bubble__Ready(State)) interact.Climb__Blow_Bubble__Ready();
                else if (term.standard.Climb__Blow_Bubble__Idle__Action(State)) interact.Climb__Blow_Bubble__Idle__Action();
                else if (term.standard.Climb__Blow_Bubble__Idle__End(State)) interact.Climb__Blow_Bubble__Idle__End();
                else if (term.standard.Climb__Blow_Bubble__Move__Action(State)) interact.Climb__Blow_Bubble__Move__Action();
                else if (term.standard.Climb__Blow_Bubble__Move__End(State)) interact.Climb__Blow_Bubble__Move__End();
                else if (term.standard.Climb__Slash__Action(State)) interact.Climb__Slash__Action();
                else if (term.standard.Climb__Slash__End(State)) interact.Climb__Slash__End();
                else if (term.standard.Climb__Gun_Shoot__Shoot(State)) interact.Climb__Gun_Shoot__Shoot();
                else if (term.standard.Climb__Gun_Shoot__End(State)) interact.Climb__Gun_Shoot__End();
            } else if (term.Standard__Air(State)) {
                var air = standard.air;
                // Air entries. Jump and fly each have standard, carry, throw-charge, slash and
                // gun-shoot variants. They are followed by the four press-down phases, tumble,
                // umbrella float and the broom-fly start, move and float entries.
                if (term.standard.Jump__Standard__Standard(State)) air.Jump();
                else if (term.standard.Jump__Carry(State)) air.Jump__Carry();
                else if (term.standard.Jump__Throw_Charge(State)) air.Jump__Throw_Charge();
                else if (term.standard.Jump__Action(State)) air.Jump__Action();
                else if (term.standard.Jump__Blow_Bubble__Action(State)) air.Jump__Blow_Bubble__Action();
                else if (term.standard.Jump__Blow_Bubble__End(State)) air.Jump__Blow_Bubble__End();
                else if (term.standard.Jump__Slash__Action(State)) air.Jump__Slash__Action();
                else if (term.standard.Jump__Slash__End(State)) air.Jump__Slash__End();
                else if (term.standard.Jump__Gun_Shoot__Shoot(State)) air.Jump__Gun_Shoot__Shoot();
                else if (term.standard.Jump__Gun_Shoot__End(State)) air.Jump__Gun_Shoot__End();
                else if (term.standard.Fly__Standard__Standard(State)) air.Fly();
                else if (term.standard.Fly__Carry(State)) air.Fly__Carry();
                else if (term.standard.Fly__Throw_Charge(State)) air.Fly__Throw_Charge();
                else if (term.standard.Fly__Slash__Action(State)) air.Fly__Slash__Action();
                else if (term.standard.Fly__Slash__End(State)) air.Fly__Slash__End();
                else if (term.standard.Fly__Gun_Shoot__Shoot(State)) air.Fly__Gun_Shoot__Shoot();
                else if (term.standard.Fly__Gun_Shoot__End(State)) air.Fly__Gun_Shoot__End();
                else if (term.standard.Press_Down__Ready(State)) air.Press_Down__Ready();
                else if (term.standard.Press_Down__Down(State)) air.Press_Down__Down();
                else if (term.standard.Press_Down__Spring(State)) air.Press_Down__Spring();
                else if (term.standard.Press_Down__End(State)) air.Press_Down__End();
                else if (term.standard.Tumble(State)) air.Tumble();
                else if (term.standard.Umberlla_Float(State)) air.Umberlla_Float();
                else if (term.standard.Broom_Fly__Start(State)) air.Broom_Fly__Start();
                else if (term.standard.Broom_Fly__Move__Standard(State)) air.Broom_Fly__Move__Standard();
                else if (term.standard.Broom_Fly__Move__Side(State)) air.Broom_Fly__Move__Side();
                else if (term.standard.Broom_Fly__Float__Standard(State)) air.Broom_Fly__Float__Standard();
                else if (term.standard.Broom_Fly__Float__Side(State)) air.Broom_Fly__Float__Side();
            } else if (term.Standard__Action(State)) {
                // Here action is the predicate set term.standard.action, not a handler. The
                // handler groups used in the three sub-branches come from standard.action instead.
                var action = term.standard.action;
                if (term.Standard__Action__Hand(State)) {
                    var hand = standard.action.hand;
                    // together is the hand_In_Hand handler nested in hand; every Hand_In_Hand
                    // predicate below routes to it rather than to hand itself.
                    var together = hand.hand_In_Hand;
                    // Hand chain. Plain actions, tile eating, kisses and air kisses go to hand.
                    // Every Hand_In_Hand state goes to together, keyed by position (Front, Middle,
                    // Back), facing and activity. Clapping, slap, rock-paper-scissors and fart go
                    // back to hand. The only Hand_In_Hand entries for Back are greet, shake, idle,
                    // run, stairs, jump and fly.
                    if (action.Action__Standard(State)) hand.Action__Standard();
                    else if (action.Action__Carry(State)) hand.Action__Carry();
                    else if (action.Action__Up(State)) hand.Action__Up();
                    else if (action.Eat__Ready(State)) hand.Eat__Tile__Ready();
                    else if (action.Eat__Action(State)) hand.Eat__Tile__Action();
                    else if (action.Kiss__Ready(State)) hand.Kiss__Ready();
                    else if (action.Kiss__Action(State)) hand.Kiss__Action();
                    else if (action.Kiss__End(State)) hand.Kiss__End();
                    else if (action.Kiss__Combo(State)) hand.Kiss__Combo();
                    else if (action.Air_Kiss__Ready(State)) hand.Air_Kiss__Ready();
                    else if (action.Air_Kiss__Action(State)) hand.Air_Kiss__Action();
                    else if (action.Air_Kiss__End(State)) hand.Air_Kiss__End();
                    else if (action.Air_Kiss__Combo(State)) hand.Air_Kiss__Combo();
                    else if (action.Hand_In_Hand__Greet(State)) together.Greet();
                    else if (action.Hand_In_Hand__Front__Front__Idle(State)) together.Idle__Front__Front();
                    else if (action.Hand_In_Hand__Front__Back__Idle(State)) together.Idle__Front__Back();
                    else if (action.Hand_In_Hand__Middle__Idle__Standard(State)) together.Idle__Middle__Standard();
                    else if (action.Hand_In_Hand__Middle__Idle__Up(State)) together.Idle__Middle__Up();
                    else if (action.Hand_In_Hand__Middle__Idle__Front(State)) together.Idle__Middle__Front();
                    else if (action.Hand_In_Hand__Middle__Idle__Back(State)) together.Idle__Middle__Back();
                    else if (action.Hand_In_Hand__Back__Idle__Standard(State)) together.Idle__Back__Standard();
                    else if (action.Hand_In_Hand__Back__Idle__Up(State)) together.Idle__Back__Up();
                    else if (action.Hand_In_Hand__Back__Idle__Front(State)) together.Idle__Back__Front();
                    else if (action.Hand_In_Hand__Back__Idle__Back(State)) together.Idle__Back__Back();
                    else if (action.Hand_In_Hand__Front__Shake__Initiative(State)) together.Shake__Front__Initiative();
                    else if (action.Hand_In_Hand__Front__Shake__Passive(State)) together.Shake__Front__Passive();
                    else if (action.Hand_In_Hand__Middle__Shake__Initiative(State)) together.Shake__Middle__Initiative();
                    else if (action.Hand_In_Hand__Middle__Shake__Passive(State)) together.Shake__Middle__Passive();
                    else if (action.Hand_In_Hand__Back__Shake__Initiative(State)) together.Shake__Back__Initiative();
                    else if (action.Hand_In_Hand__Back__Shake__Passive(State)) together.Shake__Back__Passive();
                    else if (action.Hand_In_Hand__Back__Greet(State)) together.Greet__Back();
                    else if (action.Hand_In_Hand__Front__Front__Run(State)) together.Run__Front__Front();
                    else if (action.Hand_In_Hand__Front__Back__Run(State)) together.Run__Front__Back();
                    else if (action.Hand_In_Hand__Middle__Run__Standard(State)) together.Run__Middle__Standard();
                    else if (action.Hand_In_Hand__Middle__Run__Up(State)) together.Run__Middle__Up();
                    else if (action.Hand_In_Hand__Middle__Run__Front(State)) together.Run__Middle__Front();
                    else if (action.Hand_In_Hand__Middle__Run__Back(State)) together.Run__Middle__Back();
                    else if (action.Hand_In_Hand__Back__Run__Standard(State)) together.Run__Back__Standard();
                    else if (action.Hand_In_Hand__Back__Run__Up(State)) together.Run__Back__Up();
                    else if (action.Hand_In_Hand__Back__Run__Front(State)) together.Run__Back__Front();
                    else if (action.Hand_In_Hand__Back__Run__Back(State)) together.Run__Back__Back();
                    else if (action.Hand_In_Hand__Front__Front__Action__Standard(State)) together.Action__Standard__Front__Front();
                    else if (action.Hand_In_Hand__Front__Action__Up(State)) together.Action__Up__Front();
                    else if (action.Hand_In_Hand__Front__Back__Action(State)) together.Action__Standard__Front__Back();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Up__Idle(State)) together.Stair__Up__Idle__Front();
                    else if (action.Hand_In_Hand__Middle__Stair__Up__Idle(State)) together.Stair__Up__Idle__Middle();
                    else if (action.Hand_In_Hand__Back__Stair__Up__Idle(State)) together.Stair__Up__Idle__Back();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Up__Walk(State)) together.Stair__Up__Walk__Front();
                    else if (action.Hand_In_Hand__Middle__Stair__Up__Walk(State)) together.Stair__Up__Walk__Middle();
                    else if (action.Hand_In_Hand__Back__Stair__Up__Walk(State)) together.Stair__Up__Walk__Back();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Down__Idle(State)) together.Stair__Down__Idle__Front();
                    else if (action.Hand_In_Hand__Middle__Stair__Down__Idle(State)) together.Stair__Down__Idle__Middle();
                    else if (action.Hand_In_Hand__Back__Stair__Down__Idle(State)) together.Stair__Down__Idle__Back();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Down__Walk(State)) together.Stair__Down__Walk__Front();
                    else if (action.Hand_In_Hand__Middle__Stair__Down__Walk(State)) together.Stair__Down__Walk__Middle();
                    else if (action.Hand_In_Hand__Back__Stair__Down__Walk(State)) together.Stair__Down__Walk__Back();
                    else if (action.Hand_In_Hand__Front__Front__Jump(State)) together.Jump__Front__Front();
                    else if (action.Hand_In_Hand__Front__Back__Jump(State)) together.Jump__Front__Back();
                    else if (action.Hand_In_Hand__Middle__Jump__Standard(State)) together.Jump__Middle__Standard();
                    else if (action.Hand_In_Hand__Middle__Jump__Up(State)) together.Jump__Middle__Up();
                    else if (action.Hand_In_Hand__Middle__Jump__Front(State)) together.Jump__Middle__Front();
                    else if (action.Hand_In_Hand__Middle__Jump__Back(State)) together.Jump__Middle__Back();
                    else if (action.Hand_In_Hand__Back__Jump__Standard(State)) together.Jump__Back__Standard();
                    else if (action.Hand_In_Hand__Back__Jump__Up(State)) together.Jump__Back__Up();
                    else if (action.Hand_In_Hand__Back__Jump__Front(State)) together.Jump__Back__Front();
                    else if (action.Hand_In_Hand__Back__Jump__Back(State)) together.Jump__Back__Back();
                    else if (action.Hand_In_Hand__Front__Front__Jump__Action(State)) together.Jump__Action__Front__Front();
                    else if (action.Hand_In_Hand__Front__Back__Jump__Action(State)) together.Jump__Action__Front__Back();
                    else if (action.Hand_In_Hand__Front__Front__Fly(State)) together.Fly__Front__Front();
                    else if (action.Hand_In_Hand__Front__Back__Fly(State)) together.Fly__Front__Back();
                    else if (action.Hand_In_Hand__Middle__Fly__Standard(State)) together.Fly__Middle__Standard();
                    else if (action.Hand_In_Hand__Middle__Fly__Up(State)) together.Fly__Middle__Up();
                    else if (action.Hand_In_Hand__Middle__Fly__Front(State)) together.Fly__Middle__Front();
                    else if (action.Hand_In_Hand__Middle__Fly__Back(State)) together.Fly__Middle__Back();
                    else if (action.Hand_In_Hand__Back__Fly__Standard(State)) together.Fly__Back__Standard();
                    else if (action.Hand_In_Hand__Back__Fly__Up(State)) together.Fly__Back__Up();
                    else if (action.Hand_In_Hand__Back__Fly__Front(State)) together.Fly__Back__Front();
                    else if (action.Hand_In_Hand__Back__Fly__Back(State)) together.Fly__Back__Back();
                    else if (action.Clapping__Action(State)) hand.Clapping__Action();
                    else if (action.Clapping__End(State)) hand.Clapping__End();
                    else if (action.Slap__1__Ready(State)) hand.Slap__1__Ready();
                    else if (action.Slap__2__Ready(State)) hand.Slap__2__Ready();
                    else if (action.Slap__1__Action(State)) hand.Slap__1__Action();
                    else if (action.Slap__2__Action(State)) hand.Slap__2__Action();
                    else if (action.Slap__1__End(State)) hand.Slap__1__End();
                    else if (action.Slap__2__End(State)) hand.Slap__2__End();
                    else if (action.Rock_Paper_Scissors__Ready__Static(State)) hand.Rock_Paper_Scissors__Ready__Static(previous);
                    else if (action.Rock_Paper_Scissors__Ready__Animation(State)) hand.Rock_Paper_Scissors__Ready__Animation();
                    else if (action.Rock_Paper_Scissors__Action__Rock(State)) hand.Rock_Paper_Scissors__Rock();
                    else if (action.Rock_Paper_Scissors__Action__Paper(State)) hand.Rock_Paper_Scissors__Paper();
                    else if (action.Rock_Paper_Scissors__Action__Scissors(State)) hand.Rock_Paper_Scissors__Scissors();
                    else if (action.Fart__Ready(State)) hand.Fart__Ready();
                    else if (action.Fart__Action(State)) hand.Fart__Action();
                } else if (term.Standard__Action__Handheld(State)) {
                    // Handheld-object entries. The clink action check uses the local
                    // Term__To__Clink__Action rather than a term predicate, so both the standard
                    // and the combo clink ids enter the same Clink__Action__Standard routine.
                    var handheld = standard.action.handheld;
                    // Give, flower, drink, clink, sneeze with six endings, broom sweep, umbrella
                    // handling and sharing, watering, bubbles, whistle, slash down and up with
                    // standard and forward strikes, and gun shooting each get their own entry.
                    if (action.Give__Ready(State)) handheld.Give__Ready();
                    else if (action.Give__Action(State)) handheld.Give__Action();
                    else if (action.Smell_Flower(State)) handheld.Smell_Flower();
                    else if (action.Drink__Ready(State)) handheld.Drink__Ready();
                    else if (action.Drink__Action(State)) handheld.Drink__Action();
                    else if (action.Clink__Ready(State)) handheld.Clink__Ready();
                    else if (Term__To__Clink__Action(State)) handheld.Clink__Action__Standard();
                    else if (action.Sneeze__Ready(State)) handheld.Sneeze__Ready();
                    else if (action.Sneeze__Action(State)) handheld.Sneeze__Action();
                    else if (action.Sneeze__End__Standard(State)) handheld.Sneeze__End__Standard();
                    else if (action.Sneeze__End__Middle(State)) handheld.Sneeze__End__Middle();
                    else if (action.Sneeze__End__Left(State)) handheld.Sneeze__End__Left();
                    else if (action.Sneeze__End__Right(State)) handheld.Sneeze__End__Right();
                    else if (action.Sneeze__End__Up(State)) handheld.Sneeze__End__Up();
                    else if (action.Sneeze__End__Down(State)) handheld.Sneeze__End__Down();
                    else if (action.Broom_Sweep__Action(State)) handheld.Broom_Sweep__Action();
                    else if (action.Broom_Sweep__Combo(State)) handheld.Broom_Sweep__Combo();
                    else if (action.Broom_Sweep__Idle(State)) handheld.Broom_Sweep__Idle();
                    else if (action.Umberlla__Close__Up(State)) handheld.Umberlla__Close__Up();
                    else if (action.Umberlla__Close__To__Open(State)) handheld.Umberlla__Close__Open();
                    else if (action.Umberlla__Open__Up(State)) handheld.Umberlla__Open__Up();
                    else if (action.Umberlla__Open__To__Close(State)) handheld.Umberlla__Open__Close();
                    else if (action.Umberlla__Shelter(State)) handheld.Umberlla__Shelter();
                    else if (action.Umberlla__Together__Standard(State)) handheld.Umberlla__Together__Standard();
                    else if (action.Umberlla__Together__Shy(State)) handheld.Umberlla__Together__Standard__Shy();
                    else if (action.Umberlla__Together__Down(State)) handheld.Umberlla__Together__Down();
                    else if (action.Umberlla__Together__Down_Shy(State)) handheld.Umberlla__Together__Down__Shy();
                    else if (action.Umberlla__Together__Kiss__Action(State)) handheld.Umberlla__Together__Kiss__Action();
                    else if (action.Umberlla__Together__Kiss__End(State)) handheld.Umberlla__Together__Kiss__End();
                    else if (action.Watering(State)) handheld.Watering();
                    else if (action.Blow_Bubble__Ready(State)) handheld.Blow_Bubble__Ready();
                    else if (action.Blow_Bubble__Action(State)) handheld.Blow_Bubble__Action();
                    else if (action.Blow_Bubble__End(State)) handheld.Blow_Bubble__End();
                    else if (action.Whistle__Ready(State)) handheld.Whistle__Ready();
                    else if (action.Whistle__Action(State)) handheld.Whistle__Action();
                    else if (action.Whistle__End(State)) handheld.Whistle__End();
                    else if (action.Slash__Down__Ready(State)) handheld.Slash__Down__Ready();
                    else if (action.Slash__Down__Action__Standard(State)) handheld.Slash__Down__Action__Standard();
                    else if (action.Slash__Down__Action__Forward(State)) handheld.Slash__Down__Action__Forward();
                    else if (action.Slash__Down__End(State)) handheld.Slash__Down__End();
                    else if (action.Slash__Up__Ready(State)) handheld.Slash__Up__Ready();
                    else if (action.Slash__Up__Action__Standard(State)) handheld.Slash__Up__Action__Standard();
                    else if (action.Slash__Up__Action__Forward(State)) handheld.Slash__Up__Action__Forward();
                    else if (action.Slash__Up__End(State)) handheld.Slash__Up__End();
                    else if (action.Gun_Shoot__Shoot(State)) handheld.Gun_Shoot__Shoot();
                    else if (action.Gun_Shoot__End(State)) handheld.Gun_Shoot__End();
                } else if (term.Standard__Action__Objects(State)) {
                    var objects = standard.action.objects;
                    // Thrown objects have a charge entry and two action entries, standard and up.
                    // _Update later gives only the two action phases a sprite update.
                    if (action.Throw__Charge(State)) objects.Throw__Charge();
                    else if (action.Throw__Action__Standard(State)) objects.Throw__Action__Standard();
                    else if (action.Throw__Action__Up(State)) objects.Throw__Action__Up();
                }
            }
        } else if (term.Special(State)) {
            // Special states are tested as tile-bound poses and activities first, then ridden
            // objects, then handheld instruments.
            if (term.Special__Tile(State)) {
                var tile = special.tile;
                // The side-sit, front-sit and kneel chains share one layout: check is the pose's
                // predicate set from term.special, and pose is the matching handler under
                // special.tile.
                if (term.Special__Tile__Sit_Side(State)) {
                    var check = term.special.sit_Side;
                    var pose = tile.sit_Side;
                    // Sneeze__End__Down is called with true here and in the kneel chain, but with
                    // no argument in the front-sit chain. Side sitting has only the standard, up
                    // and down sneeze endings.
                    if (check.Idle__Standard(State)) pose.Idle();
                    else if (check.Idle__Shy(State)) pose.Idle__Shy();
                    else if (check.Jump(State)) pose.Jump();
                    else if (check.Action(State)) pose.Action();
                    else if (check.Eat__Ready(State)) pose.Eat__Tile__Ready();
                    else if (check.Eat__Action(State)) pose.Eat__Tile__Action();
                    else if (check.Clapping__Action(State)) pose.Clapping__Action();
                    else if (check.Clapping__End(State)) pose.Clapping__End();
                    else if (check.Rock_Paper_Scissors__Ready__Static(State)) pose.Rock_Paper_Scissors__Ready__Static(previous);
                    else if (check.Rock_Paper_Scissors__Ready__Animation(State)) pose.Rock_Paper_Scissors__Ready__Animation();
                    else if (check.Rock_Paper_Scissors__Action__Rock(State)) pose.Rock_Paper_Scissors__Rock();
                    else if (check.Rock_Paper_Scissors__Action__Paper(State)) pose.Rock_Paper_Scissors__Paper();
                    else if (check.Rock_Paper_Scissors__Action__Scissors(State)) pose.Rock_Paper_Scissors__Scissors();
                    else if (check.Smell_Flower(State)) pose.Smell_Flower();
                    else if (check.Drink__Ready(State)) pose.Drink__Ready();
                    else if (check.Drink__Action(State)) pose.Drink__Action();
                    else if (check.Clink__Ready(State)) pose.Clink__Ready();
                    else if (check.Clink__Action(State)) pose.Clink__Action();
                    else if (check.Sneeze__Ready(State)) pose.Sneeze__Ready();
                    else if (check.Sneeze__Action(State)) pose.Sneeze__Action();
                    else if (check.Sneeze__End__Standard(State)) pose.Sneeze__End__Standard();
                    else if (check.Sneeze__End__Up(State)) pose.Sneeze__End__Up();
                    else if (check.Sneeze__End__Down(State)) pose.Sneeze__End__Down(true);
                    else if (check.Blow_Bubble__Ready(State)) pose.Blow_Bubble__Ready();
                    else if (check.Blow_Bubble__Action(State)) pose.Blow_Bubble__Action();
                    else if (check.Blow_Bubble__End(State)) pose.Blow_Bubble__End();
                    else if (check.Whistle__Action(State)) pose.Whistle__Action();
                    else if (check.Whistle__End(State)) pose.Whistle__End();
                    else if (check.Slash__Ready(State)) pose.Slash__Ready();
                    else if (check.Slash__Action(State)) pose.Slash__Action();
                    else if (check.Slash__End(State)) pose.Slash__End();
                    else if (check.Gun_Shoot__Shoot(State)) pose.Gun_Shoot__Shoot();
                    else if (check.Gun_Shoot__End(State)) pose.Gun_Shoot__End();
                } else if (term.Special__Tile__Sit_Front(State)) {
                    // Front sitting adds kiss phases and separate front and side drink-ready
                    // entries that the other poses lack. It has all six sneeze endings.
                    var check = term.special.sit_Front;
                    var pose = tile.sit_Front;
                    if (check.Idle__Standard(State)) pose.Idle();
                    else if (check.Idle__Shy(State)) pose.Idle__Shy();
                    else if (check.Jump(State)) pose.Jump();
                    else if (check.Action(State)) pose.Action();
                    else if (check.Kiss__Action(State)) pose.Kiss__Action();
                    else if (check.Kiss__End(State)) pose.Kiss__End();
                    else if (check.Kiss__Combo(State)) pose.Kiss__Combo();
                    else if (check.Clapping__Action(State)) pose.Clapping__Action();
                    else if (check.Clapping__End(State)) pose.Clapping__End();
                    else if (check.Rock_Paper_Scissors__Ready__Static(State)) pose.Rock_Paper_Scissors__Ready__Static(previous);
                    else if (check.Rock_Paper_Scissors__Ready__Animation(State)) pose.Rock_Paper_Scissors__Ready__Animation();
                    else if (check.Rock_Paper_Scissors__Action__Rock(State)) pose.Rock_Paper_Scissors__Rock();
                    else if (check.Rock_Paper_Scissors__Action__Paper(State)) pose.Rock_Paper_Scissors__Paper();
                    else if (check.Rock_Paper_Scissors__Action__Scissors(State)) pose.Rock_Paper_Scissors__Scissors();
                    else if (check.Smell_Flower(State)) pose.Smell_Flower();
                    else if (check.Drink__Ready__Front(State)) pose.Drink__Ready__Front();
                    else if (check.Drink__Ready__Side(State)) pose.Drink__Ready__Side();
                    else if (check.Drink__Action(State)) pose.Drink__Action();
                    else if (check.Clink__Ready(State)) pose.Clink__Ready();
                    else if (check.Clink__Action(State)) pose.Clink__Action();
                    else if (check.Sneeze__Ready(State)) pose.Sneeze__Ready();
                    else if (check.Sneeze__Action(State)) pose.Sneeze__Action();
                    else if (check.Sneeze__End__Standard(State)) pose.Sneeze__End__Standard();
                    else if (check.Sneeze__End__Middle(State)) pose.Sneeze__End__Middle();
                    else if (check.Sneeze__End__Left(State)) pose.Sneeze__End__Left();
                    else if (check.Sneeze__End__Right(State)) pose.Sneeze__End__Right();
                    else if (check.Sneeze__End__Up(State)) pose.Sneeze__End__Up();
                    else if (check.Sneeze__End__Down(State)) pose.Sneeze__End__Down();
                    else if (check.Blow_Bubble__Ready(State)) pose.Blow_Bubble__Ready();
                    else if (check.Blow_Bubble__Action(State)) pose.Blow_Bubble__Action();
                    else if (check.Blow_Bubble__End(State)) pose.Blow_Bubble__End();
                    else if (check.Whistle__Action(State)) pose.Whistle__Action();
                    else if (check.Whistle__End(State)) pose.Whistle__End();
                    else if (check.Slash__Ready(State)) pose.Slash__Ready();
                    else if (check.Slash__Action(State)) pose.Slash__Action();
                    else if (check.Slash__End(State)) pose.Slash__End();
                    else if (check.Gun_Shoot__Shoot(State)) pose.Gun_Shoot__Shoot();
                    else if (check.Gun_Shoot__End(State)) pose.Gun_Shoot__End();
                } else if (term.Special__Tile__Kneel(State)) {
                    // Kneeling adds Sleep and the two Kowtow states. Otherwise its entries mirror
                    // side sitting, including the three-ending sneeze set.
                    var check = term.special.kneel;
                    var pose = tile.kneel;
                    if (check.Idle__Standard(State)) pose.Idle();
                    else if (check.Idle__Shy(State)) pose.Idle__Shy();
                    else if (check.Sleep(State)) pose.Sleep();
                    else if (check.Action(State)) pose.Action();
                    else if (check.Eat__Ready(State)) pose.Eat__Tile__Ready();
                    else if (check.Eat__Action(State)) pose.Eat__Tile__Action();
                    else if (check.Clapping__Action(State)) pose.Clapping__Action();
                    else if (check.Clapping__End(State)) pose.Clapping__End();
                    else if (check.Rock_Paper_Scissors__Ready__Static(State)) pose.Rock_Paper_Scissors__Ready__Static(previous);
                    else if (check.Rock_Paper_Scissors__Ready__Animation(State)) pose.Rock_Paper_Scissors__Ready__Animation();
                    else if (check.Rock_Paper_Scissors__Action__Rock(State)) pose.Rock_Paper_Scissors__Rock();
                    else if (check.Rock_Paper_Scissors__Action__Paper(State)) pose.Rock_Paper_Scissors__Paper();
                    else if (check.Rock_Paper_Scissors__Action__Scissors(State)) pose.Rock_Paper_Scissors__Scissors();
                    else if (check.Smell_Flower(State)) pose.Smell_Flower();
                    else if (check.Drink__Ready(State)) pose.Drink__Ready();
                    else if (check.Drink__Action(State)) pose.Drink__Action();
                    else if (check.Clink__Ready(State)) pose.Clink__Ready();
                    else if (check.Clink__Action(State)) pose.Clink__Action();
                    else if (check.Sneeze__Ready(State)) pose.Sneeze__Ready();
                    else if (check.Sneeze__Action(State)) pose.Sneeze__Action();
                    else if (check.Sneeze__End__Standard(State)) pose.Sneeze__End__Standard();
                    else if (check.Sneeze__End__Up(State)) pose.Sneeze__End__Up();
                    else if (check.Sneeze__End__Down(State)) pose.Sneeze__End__Down(true);
                    else if (check.Blow_Bubble__Ready(State)) pose.Blow_Bubble__Ready();
                    else if (check.Blow_Bubble__Action(State)) pose.Blow_Bubble__Action();
                    else if (check.Blow_Bubble__End(State)) pose.Blow_Bubble__End();
                    else if (check.Whistle__Action(State)) pose.Whistle__Action();
                    else if (check.Whistle__End(State)) pose.Whistle__End();
                    else if (check.Slash__Ready(State)) pose.Slash__Ready();
                    else if (check.Slash__Action(State)) pose.Slash__Action();
                    else if (check.Slash__End(State)) pose.Slash__End();
                    else if (check.Gun_Shoot__Shoot(State)) pose.Gun_Shoot__Shoot();
                    else if (check.Gun_Shoot__End(State)) pose.Gun_Shoot__End();
                    else if (check.Kowtow__Standard(State)) pose.Kowtow();
                    else if (check.Kowtow__Action(State)) pose.Kowtow__Action();
                }

                // After the pose chains, sleep, defecate, swing and hide states are tested on the
                // tile handler itself. This is a separate if chain, so it is evaluated even when a
                // pose chain above has already matched.
                var sp = term.special;
                // Defecate states come in side and front mirrors with idle, shy, piss, action, end
                // and five tissue steps, each mapped one-to-one. Hide covers climb, ready, hidden
                // and move.
                if (sp.Sleep__Side__Standard(State)) tile.Sleep__Side();
                else if (sp.Sleep__Side__Shy(State)) tile.Sleep__Side__Shy();
                else if (sp.Sleep__Side__Action(State)) tile.Sleep__Side__Action();
                else if (sp.Sleep__Front__Front__Idle(State)) tile.Sleep__Front__Front();
                else if (sp.Sleep__Front__Front__Shy(State)) tile.Sleep__Front__Front__Shy();
                else if (sp.Sleep__Front__Front__Action(State)) tile.Sleep__Front__Front__Action();
                else if (sp.Sleep__Front__Side__Idle(State)) tile.Sleep__Front__Side();
                else if (sp.Sleep__Front__Side__Shy(State)) tile.Sleep__Front__Side__Shy();
                else if (sp.Sleep__Front__Side__Action(State)) tile.Sleep__Front__Side__Action();
                else if (sp.Sleep__Front__Roll(State)) tile.Sleep__Front__Roll();
                else if (sp.Sleep__Front__Kiss__Action(State)) tile.Sleep__Front__Kiss__Action();
                else if (sp.Sleep__Front__Kiss__End(State)) tile.Sleep__Front__Kiss__End();
                else if (sp.Sleep__Front__Kiss__Combo(State)) tile.Sleep__Front__Kiss__Combo();
                else if (sp.Defecate__Side__Idle(State)) tile.Defecate__Side();
                else if (sp.Defecate__Side__Shy(State)) tile.Defecate__Side__Shy();
                else if (sp.Defecate__Side__Piss(State)) tile.Defecate__Side__Piss();
                else if (sp.Defecate__Side__Action(State)) tile.Defecate__Side__Action();
                else if (sp.Defecate__Side__End(State)) tile.Defecate__Side__End();
                else if (sp.Defecate__Side__Tissue__Get(State)) tile.Defecate__Side__Tissue__Get();
                else if (sp.Defecate__Side__Tissue__Brush(State)) tile.Defecate__Side__Tissue__Brush();
                else if (sp.Defecate__Side__Tissue__Up(State)) tile.Defecate__Side__Tissue__Up();
                else if (sp.Defecate__Side__Tissue__Down(State)) tile.Defecate__Side__Tissue__Down();
                else if (sp.Defecate__Side__Tissue__Drop(State)) tile.Defecate__Side__Tissue__Drop();
                else if (sp.Defecate__Front__Idle(State)) tile.Defecate__Front();
                else if (sp.Defecate__Front__Shy(State)) tile.Defecate__Front__Shy();
                else if (sp.Defecate__Front__Piss(State)) tile.Defecate__Front__Piss();
                else if (sp.Defecate__Front__Action(State)) tile.Defecate__Front__Action();
                else if (sp.Defecate__Front__End(State)) tile.Defecate__Front__End();
                else if (sp.Defecate__Front__Tissue__Get(State)) tile.Defecate__Front__Tissue__Get();
                else if (sp.Defecate__Front__Tissue__Brush(State)) tile.Defecate__Front__Tissue__Brush();
                else if (sp.Defecate__Front__Tissue__Up(State)) tile.Defecate__Front__Tissue__Up();
                else if (sp.Defecate__Front__Tissue__Down(State)) tile.Defecate__Front__Tissue__Down();
                else if (sp.Defecate__Front__Tissue__Drop(State)) tile.Defecate__Front__Tissue__Drop();
                else if (sp.Swing(State)) tile.Swing();
                else if (sp.Hide__Climb(State)) tile.Hide__Climb();
                else if (sp.Hide__Ready(State)) tile.Hide__Ready();
                else if (sp.Hide__Hidden(State)) tile.Hide__Hidden();
                else if (sp.Hide__Move(State)) tile.Hide__Move();

                // The two tourist train states form their own independent if chain, tested after
                // the sleep, defecate, swing and hide chain.
                if (sp.Tourist_Train__Standard(State)) tile.Tourist_Train();
                else if (sp.Tourist_Train__Action(State)) tile.Tourist_Train__Action();

                // Instrument states are gated by their own group predicate and go to
                // tile.instrument. Piano has front and side seats, each with idle and two play
                // entries. Vibraphone, drum kit, temple block and taiko each have an idle entry
                // plus their hits.
                if (term.Special__Tile__Instrument(State)) {
                    var instrument = tile.instrument;
                    if (sp.Piano__Front__Idle(State)) instrument.Piano__Front__Idle();
                    else if (sp.Piano__Front__1(State)) instrument.Piano__Front__1();
                    else if (sp.Piano__Front__2(State)) instrument.Piano__Front__2();
                    else if (sp.Piano__Side__Idle(State)) instrument.Piano__Side__Idle();
                    else if (sp.Piano__Side__1(State)) instrument.Piano__Side__1();
                    else if (sp.Piano__Side__2(State)) instrument.Piano__Side__2();
                    else if (sp.Vibraphone__Idle(State)) instrument.Vibraphone__Idle();
                    else if (sp.Vibraphone__Hit__Right(State)) instrument.Vibraphone__Hit__Right();
                    else if (sp.Vibraphone__Hit__Left(State)) instrument.Vibraphone__Hit__Left();
                    else if (sp.Drum_Kit__Idle(State)) instrument.Drum_Kit__Idle();
                    else if (sp.Drum_Kit__Hit__Hi_Hats(State)) instrument.Drum_Kit__Hit__Hi_Hats();
                    else if (sp.Drum_Kit__Hit__Crash(State)) instrument.Drum_Kit__Hit__Cymbal_Crash();
                    else if (sp.Drum_Kit__Hit__Snare(State)) instrument.Drum_Kit__Hit__Tom_Snare();
                    else if (sp.Drum_Kit__Hit__Floor(State)) instrument.Drum_Kit__Hit__Tom_Floor();
                    else if (sp.Drum_Kit__Hit__Ride(State)) instrument.Drum_Kit__Hit__Cymbal_Ride();
                    else if (sp.Temple_Block__Idle(State)) instrument.Temple_Block__Idle();
                    else if (sp.Temple_Block__Hit__1(State)) instrument.Temple_Block__Hit__1();
                    else if (sp.Temple_Block__Hit__2(State)) instrument.Temple_Block__Hit__2();
                    else if (sp.Taiko__Idle(State)) instrument.Taiko__Idle();
                    else if (sp.Taiko__Hit__Dong__1(State)) instrument.Taiko__Dong__1();
                    else if (sp.Taiko__Hit__Dong__2(State)) instrument.Taiko__Dong__2();
                    else if (sp.Taiko__Hit__Ka__1(State)) instrument.Taiko__Ka__1();
                    else if (sp.Taiko__Hit__Ka__2(State)) instrument.Taiko__Ka__2();
                }
            } else if (term.Special__Objects(State)) {
                // Ridden objects are narrowed by animal or vehicle group and then by the specific
                // object. State is then passed straight to that object's own To, instead of naming
                // a routine here.
                if (term.special.Animal(State)) {
                    if (term.special.Horse(State)) {
                        special.objects.animal.horse.To(State);
                    }
                } else if (term.special.Vehicle(State)) {
                    if (term.special.Bicycle(State)) special.objects.vehicle.bicycle.To(State);
                    else if (term.special.Motorcycle(State)) special.objects.vehicle.motorcycle.To(State);
                    else if (term.special.Car(State)) special.objects.vehicle.car.To(State);
                }
            } else if (term.Special__Handheld(State)) {
                // Handheld special instruments: the trumpet has idle, two blow entries and a blow
                // end.
                var handheld = special.handheld;
                if (term.special.Trumpet__Idle(State)) handheld.Trumpet__Idle();
                else if (term.special.Trumpet__Blow__1(State)) handheld.Trumpet__Blow__1();
                else if (term.special.Trumpet__Blow__2(State)) handheld.Trumpet__Blow__2();
                else if (term.special.Trumpet__Blow__End(State)) handheld.Trumpet__Blow__End();
            }
        }
        // Visibility refresh runs when the previous state or the state now in guest.state is
        // hidden-invisible. It reads guest.state, not State, after dispatch, so it uses whatever
        // value the entry routine left.
        if (term.special.Hide__Invisible(previous) || term.special.Hide__Invisible(guest.state)) {
            // The image root and hat are restored only when the guest is not invisible after the
            // switch. On entry into invisibility just the name and cursor are refreshed. Example:
            // previous is hidden-invisible and the new state is idle. The root's active flag comes
            // from _images[guest.image_State].enable, the hat trilinear is reapplied, and then
            // name and cursor refresh.
            if (!term.special.Hide__Invisible(guest.state)) {
                MyBehaviour.Active(guest.image.root, mag.character._images[guest.image_State].enable);
                // The head image and the stored hat alpha are passed by ref, so
                // Hat_Trilinear_Active can update the guest's own copies using dressing_Id.
                mag.character.sprite.part.Hat_Trilinear_Active(ref guest.image.head, guest.dressing_Id, ref guest._sprite.hat_Trilinear.alpha);
            }
            // Name and cursor refresh in both directions, into and out of invisibility.
            guest.Name_Refresh();
            guest.Cursor_Refresh();
        }
    }

    /// <summary>
    /// True when State equals either the standard or the combo clink action id read from
    /// mag.character.state._id. To uses it in place of a predicate, so both ids enter the same
    /// clink entry routine.
    /// </summary>
    private bool Term__To__Clink__Action(int State) {
        var clink = mag.character.state._id.drink.clink.action;
        return State == clink.standard || State == clink.combo;
    }

    /// <summary>
    /// Runs the ongoing update for the current state. The tree mirrors To, but many entry-only
    /// states have no update and fall through without a call. Several states share one routine,
    /// such as both dash states. Whatever branch runs, the blink check at the end is always
    /// evaluated.
    /// </summary>
    public void _Update() {
        var term = mag.character.state.term;
        // guest.state is re-read for every test rather than cached. Where separate if chains
        // follow each other, a routine that changes the state steers the later chains.
        if (term.Standard(guest.state)) {
            if (term.Standard__Ground(guest.state)) {
                if (term.Standard__Ground__Static(guest.state)) {
                    var ground = standard.ground._static;
                    // Idle__Static and Idle__Carry are broader than the entry predicates, so one
                    // update serves the standard and shy variants together. Squat__Action reuses
                    // common.Action__Update, while other squat phases call squat routines.
                    if (term.standard.Idle__Static(guest.state)) ground.Idle__Update();
                    else if (term.standard.Idle__Carry(guest.state)) ground.Idle__Carry__Update();
                    else if (term.standard.Slap_Bear__1(guest.state)) ground.Slap_Bear__1__Update();
                    else if (term.standard.Look_Up__Static(guest.state)) ground.Look_Up__Update();
                    else if (term.standard.Look_Up__Carry(guest.state)) ground.Look_Up__Carry__Update();
                    else if (term.standard.Squat__Action(guest.state)) common.Action__Update();
                    else if (term.standard.Squat__Kneel_Give__Action(guest.state)) ground.squat.Kneel_Give__Action__Update();
                    else if (term.standard.Squat__Fart__Ready(guest.state)) ground.squat.Fart__Ready__Update();
                    else if (term.standard.Squat__Rock_Paper_Scissors__Ready__Animation(guest.state)) ground.squat.Rock_Paper_Scissors__Ready__Animation__Update();
                } else if (term.Standard__Ground__Dynamic(guest.state)) {
                    var moving = standard.ground.@dynamic;
                    // Both dash states share Dash__Update, and both dash slide states share
                    // Dash_Slide__Update. The standard, carry and slash brakes go through
                    // Term__Update__Brake to one Brake__Update, while the gun-shoot brake has its
                    // own routine. Run has two blow-bubble updates with no entry counterpart in
                    // To.
                    if (term.standard.Run__Standard(guest.state)) moving.Run__Standard__Update();
                    else if (term.standard.Run__Carry(guest.state)) moving.Run__Carry__Update();
                    else if (term.standard.Run__Throw_Charge(guest.state)) moving.Run__Throw_Charge__Update();
                    else if (term.standard.Run__Blow_Bubble__Action(guest.state)) moving.Run__Blow_Bubble__Action__Update();
                    else if (term.standard.Run__Blow_Bubble__End(guest.state)) moving.Run__Blow_Bubble__End__Update();
                    else if (term.standard.Dash__Standard(guest.state)) moving.Dash__Update();
                    else if (term.standard.Dash__Carry(guest.state)) moving.Dash__Update();
                    else if (term.standard.Dash__Slash(guest.state)) moving.Dash__Slash__Update();
                    else if (term.standard.Dash__Gun_Shoot__Shoot(guest.state)) moving.Dash__Gun_Shoot__Shoot__Update();
                    else if (term.standard.Dash__Gun_Shoot__End(guest.state)) moving.Dash__Gun_Shoot__End__Update();
                    else if (term.standard.Dash_Slide__Standard(guest.state)) moving.Dash_Slide__Update();
                    else if (term.standard.Dash_Slide__Carry(guest.state)) moving.Dash_Slide__Update();
                    else if (Term__Update__Brake()) moving.Brake__Update();
                    else if (term.standard.Brake__Gun_Shoot(guest.state)) moving.Brake__Gun_Shoot__Update();
                    else if (term.standard.Slide(guest.state)) moving.Slide__Update();
                }
            } else if (term.Standard__Interact(guest.state)) {
                var interact = standard.interact;
                // Stairs get an update for every direction and pace. Climbing gets updates for
                // idle, both move speeds and the active bubble, slash and gun-shoot phases.
                if (term.standard.Stair__Up__Idle(guest.state)) interact.Stair__Up__Idle__Update();
                else if (term.standard.Stair__Up__Walk(guest.state)) interact.Stair__Up__Walk__Update();
                else if (term.standard.Stair__Up__Run(guest.state)) interact.Stair__Up__Run__Update();
                else if (term.standard.Stair__Down__Idle(guest.state)) interact.Stair__Down__Idle__Update();
                else if (term.standard.Stair__Down__Walk(guest.state)) interact.Stair__Down__Walk__Update();
                else if (term.standard.Stair__Down__Run(guest.state)) interact.Stair__Down__Run__Update();
                else if (term.standard.Climb__Idle(guest.state)) interact.Climb__Idle__Update();
                else if (term.standard.Climb__Move__Standard(guest.state)) interact.Climb__Move__Standard__Update();
                else if (term.standard.Climb__Move__Fast(guest.state)) interact.Climb__Move__Fast__Update();
                else if (term.standard.Climb__Blow_Bubble__Idle__Action(guest.state)) interact.Climb__Blow_Bubble__Idle__Action__Update();
                else if (term.standard.Climb__Blow_Bubble__Move__Action(guest.state)) interact.Climb__Blow_Bubble__Move__Action__Update();
                else if (term.standard.Climb__Blow_Bubble__Move__End(guest.state)) interact.Climb__Blow_Bubble__Move__End__Update();
                else if (term.standard.Climb__Slash__Action(guest.state)) interact.Climb__Slash__Action__Update();
                else if (term.standard.Climb__Gun_Shoot__Shoot(guest.state)) interact.Climb__Gun_Shoot__Shoot__Update();
            } else if (term.Standard__Air(guest.state)) {
                var air = standard.air;
                // The end phases of jump and fly slash and gun-shoot fall back to the plain
                // Jump__Update or Fly__Update, while their action and shoot phases have dedicated
                // routines. Broom_Fly covers all broom states with one update.
                if (term.standard.Jump__Standard(guest.state)) air.Jump__Update();
                else if (term.standard.Jump__Blow_Bubble__Action(guest.state)) air.Jump__Blow_Bubble__Action__Update();
                else if (term.standard.Jump__Blow_Bubble__End(guest.state)) air.Jump__Blow_Bubble__End__Update();
                else if (term.standard.Jump__Slash__Action(guest.state)) air.Jump__Slash__Action__Update();
                else if (term.standard.Jump__Slash__End(guest.state)) air.Jump__Update();
                else if (term.standard.Jump__Gun_Shoot__Shoot(guest.state)) air.Jump__Gun_Shoot__Shoot__Update();
                else if (term.standard.Jump__Gun_Shoot__End(guest.state)) air.Jump__Update();
                else if (term.standard.Fly__Standard(guest.state)) air.Fly__Update();
                else if (term.standard.Fly__Slash__Action(guest.state)) air.Fly__Slash__Action__Update();
                else if (term.standard.Fly__Slash__End(guest.state)) air.Fly__Update();
                else if (term.standard.Fly__Gun_Shoot__Shoot(guest.state)) air.Fly__Gun_Shoot__Shoot__Update();
                else if (term.standard.Fly__Gun_Shoot__End(guest.state)) air.Fly__Update();
                else if (term.standard.Press_Down__Ready(guest.state)) air.Press_Down__Ready__Update();
                else if (term.standard.Press_Down__Down(guest.state)) air.Press_Down__Down__Update();
                else if (term.standard.Press_Down__Spring(guest.state)) air.Press_Down__Spring__Update();
                else if (term.standard.Tumble(guest.state)) air.Tumble__Update();
                else if (term.standard.Umberlla_Float(guest.state)) air.Umberlla_Float__Update();
                else if (term.standard.Broom_Fly(guest.state)) air.Broom_Fly__Update();
            } else if (term.Standard__Action(guest.state)) {
                // As in To, action is the predicate set, and the handler objects come from
                // standard.action.
                var action = term.standard.action;
                if (term.Standard__Action__Hand(guest.state)) {
                    var hand = standard.action.hand;
                    var together = hand.hand_In_Hand;
                    // Term__Update__Action is tested first. Any state it accepts goes to
                    // common.Action__Update before any eating or hand_In_Hand test. Hand_In_Hand
                    // updates then use grouped predicates, for example one Middle idle update for
                    // all four Middle idle facings.
                    if (Term__Update__Action()) common.Action__Update();
                    else if (action.Eat__Action(guest.state)) common.Term__Eat__Tile__Action__Update();
                    else if (action.Hand_In_Hand__Front__Front__Idle(guest.state)) together.Idle__Front__Front__Update();
                    else if (action.Hand_In_Hand__Front__Back__Idle(guest.state)) together.Idle__Front__Back__Update();
                    else if (action.Hand_In_Hand__Middle__Idle(guest.state)) together.Idle__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Idle(guest.state)) together.Idle__Back__Update();
                    else if (action.Hand_In_Hand__Back__Greet(guest.state)) together.Greet__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Run(guest.state)) together.Run__Front__Front__Update();
                    else if (action.Hand_In_Hand__Front__Back__Run(guest.state)) together.Run__Front__Back__Update();
                    else if (action.Hand_In_Hand__Middle__Run(guest.state)) together.Run__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Run(guest.state)) together.Run__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Action__Standard(guest.state)) together.Action__Standard__Front__Front__Update();
                    else if (action.Hand_In_Hand__Front__Action__Up(guest.state)) together.Action__Up__Front__Update();
                    else if (action.Hand_In_Hand__Front__Back__Action(guest.state)) together.Action__Standard__Front__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Up__Idle(guest.state)) together.Stair__Up__Idle__Front__Update();
                    else if (action.Hand_In_Hand__Middle__Stair__Up__Idle(guest.state)) together.Stair__Up__Idle__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Stair__Up__Idle(guest.state)) together.Stair__Up__Idle__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Up__Walk(guest.state)) together.Stair__Up__Walk__Front__Update();
                    else if (action.Hand_In_Hand__Middle__Stair__Up__Walk(guest.state)) together.Stair__Up__Walk__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Stair__Up__Walk(guest.state)) together.Stair__Up__Walk__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Down__Idle(guest.state)) together.Stair__Down__Idle__Front__Update();
                    else if (action.Hand_In_Hand__Middle__Stair__Down__Idle(guest.state)) together.Stair__Down__Idle__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Stair__Down__Idle(guest.state)) together.Stair__Down__Idle__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Stair__Down__Walk(guest.state)) together.Stair__Down__Walk__Front__Update();
                    else if (action.Hand_In_Hand__Middle__Stair__Down__Walk(guest.state)) together.Stair__Down__Walk__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Stair__Down__Walk(guest.state)) together.Stair__Down__Walk__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Jump(guest.state)) together.Jump__Front__Front__Update();
                    else if (action.Hand_In_Hand__Front__Back__Jump(guest.state)) together.Jump__Front__Back__Update();
                    else if (action.Hand_In_Hand__Middle__Jump(guest.state)) together.Jump__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Jump(guest.state)) together.Jump__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Jump__Action(guest.state)) together.Jump__Action__Front__Front__Update();
                    else if (action.Hand_In_Hand__Front__Back__Jump__Action(guest.state)) together.Jump__Action__Front__Back__Update();
                    else if (action.Hand_In_Hand__Front__Front__Fly(guest.state)) together.Fly__Front__Front__Update();
                    else if (action.Hand_In_Hand__Front__Back__Fly(guest.state)) together.Fly__Front__Back__Update();
                    else if (action.Hand_In_Hand__Middle__Fly(guest.state)) together.Fly__Middle__Update();
                    else if (action.Hand_In_Hand__Back__Fly(guest.state)) together.Fly__Back__Update();
                    else if (action.Clapping__Action(guest.state)) hand.Clapping__Action__Update();
                    else if (action.Slap__Action(guest.state)) hand.Slap__Action__Update();
                    else if (action.Rock_Paper_Scissors__Ready__Animation(guest.state)) hand.Rock_Paper_Scissors__Ready__Animation__Update();
                    else if (action.Fart__Ready(guest.state)) hand.Fart__Ready__Update();
                } else if (term.Standard__Action__Handheld(guest.state)) {
                    var handheld = standard.action.handheld;
                    // Drink actions go to common.Drink__Update through the shared helper. The
                    // clink helper accepts the standard and combo clink predicates and sends both
                    // to Clink__Action__Update.
                    if (action.Give__Action(guest.state)) handheld.Give__Action__Update();
                    else if (action.Smell_Flower(guest.state)) handheld.Smell_Flower__Update();
                    else if (Term__Update__Drink__Action()) common.Drink__Update();
                    else if (Term__Update__Clink__Action()) handheld.Clink__Action__Update();
                    else if (action.Broom_Sweep__Action(guest.state)) handheld.Broom_Sweep__Action__Update();
                    else if (action.Umberlla__Close__To__Open(guest.state)) handheld.Umberlla__Close__Open__Update();
                    else if (action.Umberlla__Open__To__Close(guest.state)) handheld.Umberlla__Open__Close__Update();
                    else if (action.Blow_Bubble__Action(guest.state)) handheld.Blow_Bubble__Action__Update();
                    else if (action.Whistle__Action(guest.state)) handheld.Whistle__Action__Update();
                    else if (action.Slash__Down__Action__Standard(guest.state)) handheld.Slash__Down__Action__Standard__Update();
                    else if (action.Slash__Down__Action__Forward(guest.state)) handheld.Slash__Down__Action__Forward__Update();
                    else if (action.Slash__Up__Action__Standard(guest.state)) handheld.Slash__Up__Action__Standard__Update();
                    else if (action.Slash__Up__Action__Forward(guest.state)) handheld.Slash__Up__Action__Forward__Update();
                    else if (action.Gun_Shoot__Shoot(guest.state)) handheld.Gun_Shoot__Shoot__Update();
                } else if (term.Standard__Action__Objects(guest.state) && Term__Update__Throw__Action()) {
                    // Throw states get a sprite-only update, and only in the two action phases.
                    // The charge phase has no update here.
                    standard.action.objects.Throw__Action__Update__Sprite();
                }
            }
        } else if (term.Special(guest.state)) {
            if (term.Special__Tile(guest.state)) {
                var tile = special.tile;
                // For tile states the shared action or drink update runs first. The pose chain
                // below is a separate if, so a state accepted by both gets both updates in this
                // order. For example, a side-sit drink action runs common.Drink__Update and then
                // finds no side-sit drink entry.
                if (Term__Update__Action()) {
                    common.Action__Update();
                } else if (Term__Update__Drink__Action()) {
                    common.Drink__Update();
                }
                if (term.Special__Tile__Sit_Side(guest.state)) {
                    var check = term.special.sit_Side;
                    var pose = tile.sit_Side;
                    // Side-sit updates cover the static idle states, tile eating, clapping, the
                    // animated rock-paper-scissors ready phase, flower smelling and the active
                    // bubble, whistle, slash and gun-shoot phases.
                    if (check.Idle__Static(guest.state)) pose.Idle__Update();
                    else if (check.Eat__Action(guest.state)) pose.Eat__Tile__Action__Update();
                    else if (check.Clapping__Action(guest.state)) pose.Clapping__Action__Update();
                    else if (check.Rock_Paper_Scissors__Ready__Animation(guest.state)) pose.Rock_Paper_Scissors__Ready__Animation__Update();
                    else if (check.Smell_Flower(guest.state)) pose.Smell_Flower__Update();
                    else if (check.Blow_Bubble__Action(guest.state)) pose.Blow_Bubble__Action__Update();
                    else if (check.Whistle__Action(guest.state)) pose.Whistle__Action__Update();
                    else if (check.Slash__Action(guest.state)) pose.Slash__Action__Update();
                    else if (check.Gun_Shoot__Shoot(guest.state)) pose.Gun_Shoot__Shoot__Update();
                } else if (term.Special__Tile__Sit_Front(guest.state)) {
                    var check = term.special.sit_Front;
                    var pose = tile.sit_Front;
                    // Front sitting has the same updates as side sitting except tile eating, which
                    // has no front-sit update here.
                    if (check.Idle__Static(guest.state)) pose.Idle__Update();
                    else if (check.Clapping__Action(guest.state)) pose.Clapping__Action__Update();
                    else if (check.Rock_Paper_Scissors__Ready__Animation(guest.state)) pose.Rock_Paper_Scissors__Ready__Animation__Update();
                    else if (check.Smell_Flower(guest.state)) pose.Smell_Flower__Update();
                    else if (check.Blow_Bubble__Action(guest.state)) pose.Blow_Bubble__Action__Update();
                    else if (check.Whistle__Action(guest.state)) pose.Whistle__Action__Update();
                    else if (check.Slash__Action(guest.state)) pose.Slash__Action__Update();
                    else if (check.Gun_Shoot__Shoot(guest.state)) pose.Gun_Shoot__Shoot__Update();
                } else if (term.Special__Tile__Kneel(guest.state)) {
                    var check = term.special.kneel;
                    var pose = tile.kneel;
                    // Kneel sleep has its own update. Kneel tile eating uses
                    // common.Term__Eat__Tile__Action__Update, while side sitting calls the pose's
                    // own eating update.
                    if (check.Sleep(guest.state)) pose.Sleep__Update();
                    else if (check.Eat__Action(guest.state)) common.Term__Eat__Tile__Action__Update();
                    else if (check.Clapping__Action(guest.state)) pose.Clapping__Action__Update();
                    else if (check.Rock_Paper_Scissors__Ready__Animation(guest.state)) pose.Rock_Paper_Scissors__Ready__Animation__Update();
                    else if (check.Smell_Flower(guest.state)) pose.Smell_Flower__Update();
                    else if (check.Blow_Bubble__Action(guest.state)) pose.Blow_Bubble__Action__Update();
                    else if (check.Whistle__Action(guest.state)) pose.Whistle__Action__Update();
                    else if (check.Slash__Action(guest.state)) pose.Slash__Action__Update();
                    else if (check.Gun_Shoot__Shoot(guest.state)) pose.Gun_Shoot__Shoot__Update();
                } else if (term.special.Sleep__Side__Standard(guest.state)) {
                    // The side sleep and front roll updates are reached only when the state
                    // belongs to none of the three pose groups, because they continue the same
                    // else-if chain.
                    tile.Sleep__Side__Update();
                } else if (term.special.Sleep__Front__Roll(guest.state)) {
                    tile.Sleep__Front__Roll__Update();
                }

                var sp = term.special;
                // An independent chain for defecate, swing, tourist train and instrument updates.
                // Defecate__Side__Static and Defecate__Front__Static each cover the resting
                // defecate states with one update, and vibraphone and drum-kit hits each share one
                // update across hit types.
                if (sp.Defecate__Side__Static(guest.state)) tile.Defecate__Side__Update();
                else if (sp.Defecate__Side__Action(guest.state)) tile.Defecate__Side__Action__Update();
                else if (sp.Defecate__Side__End(guest.state)) tile.Defecate__Side__End__Update();
                else if (sp.Defecate__Side__Tissue__Brush(guest.state)) tile.Defecate__Side__Tissue__Brush__Update();
                else if (sp.Defecate__Front__Static(guest.state)) tile.Defecate__Front__Update();
                else if (sp.Defecate__Front__Action(guest.state)) tile.Defecate__Front__Action__Update();
                else if (sp.Defecate__Front__End(guest.state)) tile.Defecate__Front__End__Update();
                else if (sp.Defecate__Front__Tissue__Brush(guest.state)) tile.Defecate__Front__Tissue__Brush__Update();
                else if (sp.Swing(guest.state)) tile.Swing__Update();
                else if (sp.Tourist_Train__Action(guest.state)) tile.Tourist_Train__Action__Update();
                else if (sp.Vibraphone__Hit(guest.state)) tile.instrument.Vibraphone__Update();
                else if (sp.Drum_Kit__Hit(guest.state)) tile.instrument.Drum_Kit__Update();
                else if (sp.Taiko__Idle(guest.state)) tile.instrument.Taiko__Idle__Update();
            } else if (term.Special__Objects(guest.state)) {
                // Ridden objects run their own _Update, chosen by the specific object predicate
                // without the animal or vehicle group test used in To.
                if (term.special.Horse(guest.state)) special.objects.animal.horse._Update();
                else if (term.special.Bicycle(guest.state)) special.objects.vehicle.bicycle._Update();
                else if (term.special.Motorcycle(guest.state)) special.objects.vehicle.motorcycle._Update();
                else if (term.special.Car(guest.state)) special.objects.vehicle.car._Update();
            } else if (term.Special__Handheld(guest.state) && term.special.Trumpet__Blow_Effect(guest.state)) {
                // Trumpet updates run only while the blow-effect predicate holds. Other trumpet
                // states have no ongoing update.
                special.handheld.Trumpet__Effect__Update();
            }
        }
        // Whether to update blinking is decided by mag.character.state.common, not by term. It is
        // checked after every branch above, including states with no update of their own.
        if (mag.character.state.common.Term_Blink_Update(guest.state)) {
            common.Blink__Update();
        }
    }

    /// <summary>
    /// True for the standard, carry and slash brake states, which share one Brake__Update. The
    /// gun-shoot brake is excluded and handled on its own.
    /// </summary>
    private bool Term__Update__Brake() {
        var check = mag.character.state.term.standard;
        return check.Brake__Standard(guest.state) || check.Brake__Carry(guest.state) || check.Brake__Slash(guest.state);
    }

    /// <summary>
    /// True when guest.state is an action phase anywhere listed: squat, standing hand action,
    /// climb, jump, the three tile poses, side sleep, or either tissue-get defecate state. _Update
    /// calls it only in the hand-action and special-tile branches.
    /// </summary>
    private bool Term__Update__Action() {
        var term = mag.character.state.term;
        return term.standard.Squat__Action(guest.state)
            || term.standard.action.Action(guest.state)
            || term.standard.Climb__Action(guest.state)
            || term.standard.Jump__Action(guest.state)
            || term.special.sit_Side.Action(guest.state)
            || term.special.sit_Front.Action(guest.state)
            || term.special.kneel.Action(guest.state)
            || term.special.Sleep__Side__Action(guest.state)
            || term.special.Defecate__Side__Tissue__Get(guest.state)
            || term.special.Defecate__Front__Tissue__Get(guest.state);
    }

    /// <summary>
    /// True for a drink action in standing, side-sit, front-sit or kneel form. Each one is routed
    /// to common.Drink__Update.
    /// </summary>
    private bool Term__Update__Drink__Action() {
        var term = mag.character.state.term;
        return term.standard.action.Drink__Action(guest.state)
            || term.special.sit_Side.Drink__Action(guest.state)
            || term.special.sit_Front.Drink__Action(guest.state)
            || term.special.kneel.Drink__Action(guest.state);
    }

    /// <summary>
    /// Predicate-based counterpart of Term__To__Clink__Action. It tests guest.state against the
    /// standard and combo clink predicates instead of comparing an argument with the clink ids.
    /// </summary>
    private bool Term__Update__Clink__Action() {
        var action = mag.character.state.term.standard.action;
        return action.Clink__Action__Standard(guest.state) || action.Clink__Action__Combo(guest.state);
    }

    /// <summary>
    /// True for the standard and up throw action phases, the two that receive the throw sprite
    /// update.
    /// </summary>
    private bool Term__Update__Throw__Action() {
        var action = mag.character.state.term.standard.action;
        return action.Throw__Action__Standard(guest.state) || action.Throw__Action__Up(guest.state);
    }

    /// <summary>
    /// Commits State without running any entry routine or cleanup. The state is written first
    /// through MyBehaviour.Set by ref, so sprite._Set then reads the stored value. Blinking
    /// restarts on every write.
    /// </summary>
    public void _Set(int State) {
        MyBehaviour.Set(ref guest.state, State);
        common.Blink__Reset();
        sprite._Set(guest.state);
    }

    /// <summary>
    /// Same as _Set(int), but Step_Set runs before sprite._Set, so the given step and time are
    /// already in place when the sprite receives the new state.
    /// </summary>
    public void _Set(int State, int Step, float Time) {
        MyBehaviour.Set(ref guest.state, State);
        common.Blink__Reset();
        sprite.Step_Set(Step, Time);
        sprite._Set(guest.state);
    }

    /// <summary>
    /// Commits State, then passes the direction already stored in guest.phy.direction to
    /// guest.Direction, then zeroes speed. The direction call comes after _Set, so it runs with the
    /// new state already written.
    /// </summary>
    public void Set__Direction__Speed_Zero(int State) {
        _Set(State);
        guest.Direction(guest.phy.direction);
        guest.Speed_Zero();
    }

    /// <summary>
    /// Commits State and stops the guest. Direction and step are left as they are.
    /// </summary>
    public void Set__Speed_Zero(int State) {
        _Set(State);
        guest.Speed_Zero();
    }

    /// <summary>
    /// Commits State with an explicit step and time, then stops the guest.
    /// </summary>
    public void Set__Speed_Zero(int State, int Step, float Time) {
        _Set(State, Step, Time);
        guest.Speed_Zero();
    }

    /// <summary>
    /// Starts an action-style state at step 0, with MyBehaviour.time_Interval_Action as the time.
    /// Speed is left untouched.
    /// </summary>
    public void Set__Action(int State) {
        _Set(State, 0, MyBehaviour.time_Interval_Action);
    }

    /// <summary>
    /// Same as Set__Action, but also zeroes speed after the state is committed.
    /// </summary>
    public void Set__Action__Speed_Zero(int State) {
        _Set(State, 0, MyBehaviour.time_Interval_Action);
        guest.Speed_Zero();
    }

    /// <summary>
    /// Exact equality with the current state. Unlike the group predicates in term, it accepts no
    /// related variants.
    /// </summary>
    public bool Term(int State) {
        return guest.state == State;
    }
}
