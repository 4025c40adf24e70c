/*
 * Fills in, for each pose state of a character, which depth slot every arm, leg and foot part
 * takes, writing into chr._images[state].depth. Init drives the rest: it walks the pose families
 * under _Image.state and hands each state index to a small helper. A helper either passes image
 * one of its _arm, _leg or _foot depth arrays with six indices, or writes single parts through
 * Set. Limb setups shared with other stances come from ground, standard.air and interact, so a
 * pocket, slim or close-leg variant takes part of its setup from there and the rest from here.
 * Where one state receives several calls, Init's order decides which write comes last.
 */
using UnityEngine;

/// <summary>
/// Each pose method here takes an int state from _Image.state and uses it directly as an index into
/// chr._images, so every state value must fall inside that array.
/// </summary>
public class Character__Image__Standard__Action : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Its _images array is indexed by state value, and the Set calls below write into each entry's
    /// depth.arm, depth.leg and depth.foot fields.
    /// </summary>
    public Character__Manager chr;
    /// <summary>
    /// Supplies the _arm, _leg and _foot depth arrays (fronts, middles, backs and the foot
    /// back/middle variants) and the Init__State__ calls, which each take a single array plus
    /// indices for one limb.
    /// </summary>
    public Character__Image image;
    /// <summary>
    /// Only its air member is used here, for jump and fly arms and legs.
    /// </summary>
    public Character__Image__Standard standard;
    /// <summary>
    /// Supplies the shared idle pocket, slim and close-leg setups and the numbered run legs and run
    /// arms.
    /// </summary>
    public Character__Image__Standard__Ground ground;
    /// <summary>
    /// Supplies the walk-back and walk-front legs and walk arms used by the hand-in-hand walk
    /// frames.
    /// </summary>
    public Character__Image__Standard__Interact interact;

    /// <summary>
    /// Every state array and index read below must already be populated, and chr._images must cover
    /// every state value, since nothing here checks bounds. Within a family the variant (standard,
    /// droop, pocket, slim, kimono, close) picks the helper that adds the matching ground arm or
    /// leg setup.
    /// </summary>
    public void Init()
    {
        // Standard and kimono action states get the same left-arm setup, and the pocket states
        // also get ground's pocket right arm.
        Action__Standard(_Image.state.action.standard.standard);
        Action__Pocket();
        Action__Standard(_Image.state.action.standard.kimono);

        Action__Carry__Standard(_Image.state.action.carry.standard);
        Action__Carry__Pocket(_Image.state.action.carry.pocket);
        Action__Carry__Standard(_Image.state.action.carry.kimono);

        // The up states get both arms and both legs here, unlike the other action states, which
        // get one arm.
        Action__Up();

        // The eat, kiss, give and blow_Bubble ready states all share Stand__Side, which sets only
        // the right sleeve, right hand and right leg.
        Stand__Side(_Image.state.eat.ready);
        Eat__Action();

        Stand__Side(_Image.state.kiss.ready);
        Kiss__Action(_Image.state.kiss.action);
        Kiss__Action(_Image.state.kiss.end);

        // Every air-kiss variant gets the same left arm from Air_Kiss__Arm_Left. Variants differ
        // in the right arm (their own fronts order, ground's pocket or slim arm, or none for
        // kimono) and in whether ground closes the legs.
        Air_Kiss__Standard__Ready(_Image.state.air_Kiss.standard.ready);
        Air_Kiss__Standard__Action(_Image.state.air_Kiss.standard.action);
        Air_Kiss__Standard__Action(_Image.state.air_Kiss.standard.combo);

        Air_Kiss__Standard__Ready(_Image.state.air_Kiss.droop.standard.ready);
        Air_Kiss__Standard__Action(_Image.state.air_Kiss.droop.standard.action);
        Air_Kiss__Standard__Action(_Image.state.air_Kiss.droop.standard.combo);

        Air_Kiss__Droop_Close__Ready(_Image.state.air_Kiss.droop.close.ready);
        Air_Kiss__Standard__Action(_Image.state.air_Kiss.droop.close.action);
        Air_Kiss__Standard__Action(_Image.state.air_Kiss.droop.close.combo);

        Air_Kiss__Pocket(_Image.state.air_Kiss.pocket.ready);
        Air_Kiss__Pocket(_Image.state.air_Kiss.pocket.action);
        Air_Kiss__Pocket(_Image.state.air_Kiss.pocket.combo);

        Air_Kiss__Slim(_Image.state.air_Kiss.slim.ready);
        Air_Kiss__Slim(_Image.state.air_Kiss.slim.action);
        Air_Kiss__Slim(_Image.state.air_Kiss.slim.combo);

        Air_Kiss__Kimono(_Image.state.air_Kiss.kimono.ready);
        Air_Kiss__Kimono(_Image.state.air_Kiss.kimono.action);
        Air_Kiss__Kimono(_Image.state.air_Kiss.kimono.combo);

        Hand_In_Hand__Greet__Standard(_Image.state.hand_In_Hand.greet.standard);
        Hand_In_Hand__Greet__Standard(_Image.state.hand_In_Hand.greet.droop);
        Hand_In_Hand__Greet__Pocket();

        // In the idle, run, jump, fly and action states, the front group fixes the right arm with
        // Hand_In_Hand__Front__Arm_Right. The back group fixes the left arm with
        // Hand_In_Hand__Back__Arm_Left, and the middle group applies both.
        Hand_In_Hand__Front__Idle__Standard(_Image.state.hand_In_Hand.front.idle.standard);
        Hand_In_Hand__Front__Idle__Standard(_Image.state.hand_In_Hand.front.idle.droop.standard);
        Hand_In_Hand__Front__Idle__Droop__Close(_Image.state.hand_In_Hand.front.idle.droop.close);
        Hand_In_Hand__Front__Idle__Pocket();
        Hand_In_Hand__Front__Idle__Slim();
        Hand_In_Hand__Front__Idle__Droop__Close(_Image.state.hand_In_Hand.front.idle.kimono);
        Hand_In_Hand__Front__Run();
        Hand_In_Hand__Front__Walk__Back();
        Hand_In_Hand__Front__Walk__Front();
        Hand_In_Hand__Front__Jump();
        Hand_In_Hand__Front__Jump__Action(_Image.state.hand_In_Hand.front.jump.action);
        Hand_In_Hand__Front__Fly__Standard();
        Hand_In_Hand__Front__Fly__Pocket();
        Hand_In_Hand__Front__Action__Standard(_Image.state.hand_In_Hand.front.action.standard);
        Hand_In_Hand__Front__Action__Up();

        Hand_In_Hand__Middle__Idle__Standard();
        Hand_In_Hand__Middle__Idle__Close();
        Hand_In_Hand__Middle__Run();
        Hand_In_Hand__Middle__Walk__Back();
        Hand_In_Hand__Middle__Walk__Front();
        Hand_In_Hand__Middle__Jump();
        Hand_In_Hand__Middle__Fly();

        Hand_In_Hand__Back__Idle__Standard();
        Hand_In_Hand__Back__Idle__Droop__Standard();
        Hand_In_Hand__Back__Idle__Droop__Close();
        Hand_In_Hand__Back__Idle__Pocket();
        Hand_In_Hand__Back__Idle__Slim();
        Hand_In_Hand__Back__Idle__Kimono();
        Hand_In_Hand__Back__Greet__Standard(_Image.state.hand_In_Hand.back.greet.standard);
        Hand_In_Hand__Back__Greet__Close(_Image.state.hand_In_Hand.back.greet.close);
        Hand_In_Hand__Back__Run();
        Hand_In_Hand__Back__Walk__Back();
        Hand_In_Hand__Back__Walk__Front();
        Hand_In_Hand__Back__Jump();
        Hand_In_Hand__Back__Fly__Standard();
        Hand_In_Hand__Back__Fly__Pocket();

        // Start and End receive the same array: Start writes only element 0 and End writes
        // elements 1 onward, so each clapping state is set once.
        Clapping__Start__Standard(_Image.state.clapping.standard);
        Clapping__End__Standard(_Image.state.clapping.standard);
        Clapping__Start__Close(_Image.state.clapping.close);
        Clapping__End__Close(_Image.state.clapping.close);

        Slap__1__Ready();
        Slap__1__Action();
        Slap__2__Ready();
        Slap__2__Action();

        // The kimono rock-paper-scissors states reuse the standard helpers, so they receive the
        // same arm and leg setup as the standard ones.
        Rock_Paper_Scissors__Ready__Standard(_Image.state.rock_Paper_Scissors.standard.ready);
        Rock_Paper_Scissors__Action__Standard(_Image.state.rock_Paper_Scissors.standard.rock);
        Rock_Paper_Scissors__Action__Standard(_Image.state.rock_Paper_Scissors.standard.paper);
        Rock_Paper_Scissors__Action__Standard(_Image.state.rock_Paper_Scissors.standard.scissors);

        Rock_Paper_Scissors__Ready__Pocket(_Image.state.rock_Paper_Scissors.pocket.ready);
        Rock_Paper_Scissors__Action__Pocket(_Image.state.rock_Paper_Scissors.pocket.rock);
        Rock_Paper_Scissors__Action__Pocket(_Image.state.rock_Paper_Scissors.pocket.paper);
        Rock_Paper_Scissors__Action__Pocket(_Image.state.rock_Paper_Scissors.pocket.scissors);

        Rock_Paper_Scissors__Ready__Standard(_Image.state.rock_Paper_Scissors.kimono.ready);
        Rock_Paper_Scissors__Action__Standard(_Image.state.rock_Paper_Scissors.kimono.rock);
        Rock_Paper_Scissors__Action__Standard(_Image.state.rock_Paper_Scissors.kimono.paper);
        Rock_Paper_Scissors__Action__Standard(_Image.state.rock_Paper_Scissors.kimono.scissors);

        Fart__Ready(_Image.state.fart.standard.ready);
        Fart__Action(_Image.state.fart.standard.action);
        Fart__Ready(_Image.state.fart.close.ready);
        Fart__Action(_Image.state.fart.close.action);
        ground.Idle__Leg_Close(_Image.state.fart.close.ready);
        ground.Idle__Leg_Close(_Image.state.fart.close.action);

        Stand__Side(_Image.state.give.ready);
        Give__Action();

        Smell_Flower__Close();
        Smell_Flower__Pocket();

        // The drink states form ready, action and clink groups, each split by variant. Every
        // variant shares Drink__Arm_Left and adds ground's pocket arm, slim arm or close legs to
        // match.
        Drink__Standard(_Image.state.drink.standard.ready.standard);
        Drink__Standard(_Image.state.drink.standard.ready.droop.standard);
        Drink__Leg_Close(_Image.state.drink.standard.ready.droop.close);
        Drink__Arm_Pocket(_Image.state.drink.standard.ready.pocket);
        Drink__Slim(_Image.state.drink.standard.ready.slim);
        Drink__Leg_Close(_Image.state.drink.standard.ready.kimono);

        Drink__Standard(_Image.state.drink.standard.action.standard);
        Drink__Standard(_Image.state.drink.standard.action.droop.standard);
        Drink__Leg_Close(_Image.state.drink.standard.action.droop.close);
        Drink__Arm_Pocket(_Image.state.drink.standard.action.pocket);
        Drink__Slim(_Image.state.drink.standard.action.slim);
        Drink__Leg_Close(_Image.state.drink.standard.action.kimono);

        Drink__Standard(_Image.state.drink.clink.ready.standard);
        Drink__Standard(_Image.state.drink.clink.ready.droop.standard);
        Drink__Leg_Close(_Image.state.drink.clink.ready.droop.close);
        Drink__Arm_Pocket(_Image.state.drink.clink.ready.pocket);
        Drink__Slim(_Image.state.drink.clink.ready.slim);
        Drink__Leg_Close(_Image.state.drink.clink.ready.kimono);

        // The clink action entries are arrays of frames, so these helpers loop and give each frame
        // the variant's setup.
        Drink__Clink__Action__Standard(_Image.state.drink.clink.action.standard);
        Drink__Clink__Action__Standard(_Image.state.drink.clink.action.droop.standard);
        Drink__Clink__Action__Leg_Close(_Image.state.drink.clink.action.droop.close);
        Drink__Clink__Action__Pocket(_Image.state.drink.clink.action.pocket);
        Drink__Clink__Action__Slim(_Image.state.drink.clink.action.slim);
        Drink__Clink__Action__Leg_Close(_Image.state.drink.clink.action.kimono);

        Sneeze__Ready(_Image.state.sneeze.ready);
        Sneeze__Action();

        Broom__Sweep();

        // The umberlla states get only ground's close-leg or pocket right-arm setup. No arm order
        // from this class is applied to them.
        ground.Idle__Leg_Close(_Image.state.umberlla.up.droop.close);
        ground.Idle__Pocket__Arm_Right(_Image.state.umberlla.up.pocket);
        ground.Idle__Leg_Close(_Image.state.umberlla.up.slim);
        ground.Idle__Leg_Close(_Image.state.umberlla.up.kimono);

        ground.Idle__Pocket__Arm_Right(_Image.state.umberlla.shelter.pocket);

        ground.Idle__Leg_Close(_Image.state.umberlla.together.standard.droop.close);
        ground.Idle__Pocket__Arm_Right(_Image.state.umberlla.together.standard.pocket);
        ground.Idle__Leg_Close(_Image.state.umberlla.together.standard.slim);
        ground.Idle__Leg_Close(_Image.state.umberlla.together.standard.kimono);

        ground.Idle__Pocket__Arm_Right(_Image.state.umberlla.together.down.pocket);

        Umberlla__Together__Kiss__Pocket(_Image.state.umberlla.together.kiss.pocket.action);
        Umberlla__Together__Kiss__Pocket(_Image.state.umberlla.together.kiss.pocket.end);

        Watering(_Image.state.watering);

        Stand__Side(_Image.state.blow_Bubble.ready);
        Slant__Side__Hand__Back(_Image.state.blow_Bubble.action);

        Whistle__Ready__Standard();
        Whistle__Action__Standard();
        Whistle__Ready__Close();
        Whistle__Action__Close();

        // The slash end states reuse the action helpers, so each end looks like its action in
        // depth order.
        Slash__Down__Ready(_Image.state.slash.down.ready);
        Slash__Down__Action(_Image.state.slash.down.action);
        Slash__Down__Action(_Image.state.slash.down.end);
        Slash__Up__Ready(_Image.state.slash.up.ready);
        Slash__Up__Action(_Image.state.slash.up.action);
        Slash__Up__Action(_Image.state.slash.up.end);

        Gun_Shoot(_Image.state.gun_Shoot.shoot);
        Gun_Shoot(_Image.state.gun_Shoot.end);

        // The standard throw array needs at least two entries: element 0 gets the right arm
        // written part by part, and element 1 gets the single-call version.
        Throw__Charge(_Image.state._throw.charge);
        Throw__Action__Standard__Motion(_Image.state._throw.action.standard[0]);
        Throw__Action__Standard__Action(_Image.state._throw.action.standard[1]);
        Throw__Action__Up();
    }

    /// <summary>
    /// Passes the position along so that frame 0 can differ. Example with a three-frame array:
    /// frame 0 gets the final pair 4, 5 and frames 1 and 2 get 5, 4. An empty array writes nothing.
    /// </summary>
    void Action__Standard(int[] Image_States)
    {
        for (int a = 0; a < Image_States.Length; a++)
        {
            Action__Standard_(Image_States, a);
        }
    }
    void Action__Standard_(int[] Image_States, int I)
    {
        // Only the last two indices swap between the first frame and the rest. The first four (3,
        // 1, 2, 0) and the backs array are the same for every frame.
        if (I == 0)
        {
            image.Init__State__Arm_Left(Image_States[I], image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        }
        else
        {
            image.Init__State__Arm_Left(Image_States[I], image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
        }
    }
    void Action__Pocket()
    {
        // Reads the pocket array from _Image.state itself rather than taking it as a parameter,
        // unlike the standard and kimono calls.
        for (int a = 0; a < _Image.state.action.standard.pocket.Length; a++)
        {
            Action__Pocket_(_Image.state.action.standard.pocket, a);
        }
    }
    void Action__Pocket_(int[] Image_States, int I)
    {
        // Ground's pocket right arm goes first, then the shared left arm at position I, so the
        // first-frame rule of Action__Standard_ still applies to pocket frames.
        ground.Idle__Pocket__Arm_Right(Image_States[I]);
        Action__Standard_(Image_States, I);
    }

    void Action__Carry__Standard(int Image_State)
    {
        // Uses 4, 2, 3, 1, 5, 0 on backs. This is the same left-arm order given by Action__Up_,
        // clapping start, sneeze ready, whistle ready and Throw__Action__Common.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }
    void Action__Carry__Pocket(int Image_State)
    {
        ground.Idle__Pocket__Arm_Right(Image_State);
        Action__Carry__Standard(Image_State);
    }

    void Action__Up()
    {
        for (int a = 0; a < _Image.state.action.up.Length; a++)
        {
            Action__Up_(_Image.state.action.up[a]);
        }
    }
    void Action__Up_(int Image_State)
    {
        // The first-frame test compares the value with up[0] rather than the loop position, so any
        // later entry whose value equals up[0] also takes the 4, 5 branch.
        if (Image_State == _Image.state.action.up[0])
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        }
        else
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
        }

        // The left arm and both legs are the same for every up frame, and only the right arm's
        // last two indices vary.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        // Both legs use leg backs and foot back.fronts with _Image._depth.front and back.
        // Stand__Side makes the same call for the right leg only.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }

    /// <summary>
    /// Public, so it can be called from outside this class. It sets the right sleeve to fronts[5]
    /// and the right hand to fronts[0], plus the right leg. It leaves the right arm's upper and
    /// lower parts and the whole left side to other writes on that state.
    /// </summary>
    public void Stand__Side(int Image_State)
    {
        Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.fronts[5]);
        Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }
    /// <summary>
    /// Front uses middles with 3, 1, 2, 0, 5, 4, while Back uses backs with 4, 2, 3, 1, 5, 0. The
    /// eat and kiss actions take the front version and the blow_Bubble action takes the back
    /// version.
    /// </summary>
    public void Slant__Side__Hand__Front(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
    }
    public void Slant__Side__Hand__Back(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }

    private void Eat__Action()
    {
        // Every eat action frame gets the same right arm, with no first-frame rule.
        for (int a = 0; a < _Image.state.eat.action.Length; a++)
        {
            Slant__Side__Hand__Front(_Image.state.eat.action[a]);
        }
    }

    /// <summary>
    /// Called for both the kiss action and kiss end states, so the two share one right-arm setup.
    /// </summary>
    private void Kiss__Action(int Image_State)
    {
        Slant__Side__Hand__Front(Image_State);
    }

    /// <summary>
    /// Besides the droop close ready state, the standard and droop air-kiss action and combo states
    /// also use this order (2, 0, 3, 1, 4, 5 on fronts).
    /// </summary>
    void Air_Kiss__Droop__Ready__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 2, 0, 3, 1, 4, 5);
    }
    /// <summary>
    /// Written part by part because the hand takes fronts[5] while the other parts take backs 2, 0,
    /// 3, 1, 4. Each Init__State__Arm_ call here is given a single array. Fart__Ready and
    /// Fart__Action write the same left arm.
    /// </summary>
    void Air_Kiss__Arm_Left(int Image_State)
    {
        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[5]);
    }

    void Air_Kiss__Standard__Ready(int Image_State)
    {
        // The ready right arm uses 1, 0, 3, 2, 4, 5, while action and combo use 2, 0, 3, 1, 4, 5,
        // so the first and third indices move.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 1, 0, 3, 2, 4, 5);
        Air_Kiss__Arm_Left(Image_State);
    }

    void Air_Kiss__Standard__Action(int Image_State)
    {
        Air_Kiss__Droop__Ready__Arm_Right(Image_State);
        Air_Kiss__Arm_Left(Image_State);
    }
    void Air_Kiss__Droop_Close__Ready(int Image_State)
    {
        Air_Kiss__Droop__Ready__Arm_Right(Image_State);
        Air_Kiss__Arm_Left(Image_State);
        // Close legs are added after both arms, and only the droop close ready state gets them
        // from this helper.
        ground.Idle__Leg_Close(Image_State);
    }

    /// <summary>
    /// Ready, action and combo pocket states all receive this identical setup.
    /// </summary>
    void Air_Kiss__Pocket(int Image_State)
    {
        ground.Idle__Pocket__Arm_Right(Image_State);
        Air_Kiss__Arm_Left(Image_State);
    }
    void Air_Kiss__Slim(int Image_State)
    {
        // The slim right arm and close legs come from ground. Only the left arm is this class's
        // air-kiss setup.
        ground.Idle__Slim__Arm_Right(Image_State);
        Air_Kiss__Arm_Left(Image_State);
        ground.Idle__Leg_Close(Image_State);
    }
    void Air_Kiss__Kimono(int Image_State)
    {
        // The kimono states get no right-arm call here.
        Air_Kiss__Arm_Left(Image_State);
        ground.Idle__Leg_Close(Image_State);
    }

    void Hand_In_Hand__Greet__Standard(int Image_State)
    {
        // The right arm matches Hand_In_Hand__Front__Arm_Right (middles 2, 0, 3, 1, 4, 5). The
        // left arm uses backs 3, 1, 4, 2, 5, 0, which the slap states also use.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 2, 0, 3, 1, 4, 5);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
    }
    void Hand_In_Hand__Greet__Pocket()
    {
        // The pocket greet gets ground's pocket right arm in place of the middles right arm used
        // by the standard and droop greets.
        ground.Idle__Pocket__Arm_Right(_Image.state.hand_In_Hand.greet.pocket);
        image.Init__State__Arm_Left(_Image.state.hand_In_Hand.greet.pocket, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
    }

    void Hand_In_Hand__Front__Arm_Right(int Image_State)
    {
        // Shared by the front idle, run, jump, fly and action frames and, through
        // Hand_In_Hand__Middle__Arms, by the middle group.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 2, 0, 3, 1, 4, 5);
    }
    void Hand_In_Hand__Back__Arm_Left(int Image_State)
    {
        // Same index order as the front right arm but on backs. It is shared by the back group,
        // the middle group and the front action up frames.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 2, 0, 3, 1, 4, 5);
    }
    void Hand_In_Hand__Walk__Arm_Left(int Image_State)
    {
        // The two walk arms use backs with 2, 0, 3, 1, 5, 4, so they differ from the idle holds in
        // the array and in the final pair.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 2, 0, 3, 1, 5, 4);
    }
    void Hand_In_Hand__Walk__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 2, 0, 3, 1, 5, 4);
    }

    void Hand_In_Hand__Front__Idle__Standard(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
    }
    void Hand_In_Hand__Front__Idle__Droop__Close(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        // Used for the droop close and kimono front idle states, which both add ground's close
        // legs after the held arm.
        ground.Idle__Leg_Close(Image_State);
    }

    void Hand_In_Hand__Front__Idle__Pocket()
    {
        // Only the held right arm is set. Ground's pocket arm is not applied to this state, unlike
        // the back pocket idle.
        Hand_In_Hand__Front__Arm_Right(_Image.state.hand_In_Hand.front.idle.pocket);
    }

    void Hand_In_Hand__Front__Idle__Slim()
    {
        // Order: held right arm, then ground's slim left arm, then close legs.
        Hand_In_Hand__Front__Arm_Right(_Image.state.hand_In_Hand.front.idle.slim);
        ground.Idle__Slim__Arm_Left(_Image.state.hand_In_Hand.front.idle.slim);
        ground.Idle__Leg_Close(_Image.state.hand_In_Hand.front.idle.slim);
    }

    void Hand_In_Hand__Front__Run()
    {
        // Reads run[0] through run[7] by fixed position, so the array needs at least eight entries
        // or indexing throws IndexOutOfRangeException. Entries past the eighth are ignored, and
        // each frame pairs the held arm with ground's run leg of the same number.
        Hand_In_Hand__Front__Run__1(_Image.state.hand_In_Hand.front.run[0]);
        Hand_In_Hand__Front__Run__2(_Image.state.hand_In_Hand.front.run[1]);
        Hand_In_Hand__Front__Run__3(_Image.state.hand_In_Hand.front.run[2]);
        Hand_In_Hand__Front__Run__4(_Image.state.hand_In_Hand.front.run[3]);
        Hand_In_Hand__Front__Run__5(_Image.state.hand_In_Hand.front.run[4]);
        Hand_In_Hand__Front__Run__6(_Image.state.hand_In_Hand.front.run[5]);
        Hand_In_Hand__Front__Run__7(_Image.state.hand_In_Hand.front.run[6]);
        Hand_In_Hand__Front__Run__8(_Image.state.hand_In_Hand.front.run[7]);
    }
    void Hand_In_Hand__Front__Run__1(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__1(Image_State);
    }
    void Hand_In_Hand__Front__Run__2(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__2(Image_State);
    }
    void Hand_In_Hand__Front__Run__3(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__3(Image_State);
    }
    void Hand_In_Hand__Front__Run__4(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__4(Image_State);
    }
    void Hand_In_Hand__Front__Run__5(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__5(Image_State);
    }
    void Hand_In_Hand__Front__Run__6(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__6(Image_State);
    }
    void Hand_In_Hand__Front__Run__7(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        ground.Run__Leg__7(Image_State);
    }
    void Hand_In_Hand__Front__Run__8(int Image_State)
    {
        Hand_In_Hand__Front__Arm_Right(Image_State);
        // Frame 8 alone also gets ground's standard run-8 left arm.
        ground.Run__Standard__8__Arm_Left(Image_State);
        ground.Run__Leg__8(Image_State);
    }

    void Hand_In_Hand__Front__Walk__Back()
    {
        int I = 0;
        // Six fixed positions map to helpers 1, 2, 3, 1, 5, 6. Position 3 reuses the frame-1
        // helper and no helper numbered 4 exists. The array needs at least six entries.
        Hand_In_Hand__Front__Walk__Back__1(_Image.state.hand_In_Hand.front.walk.back[I]); I++;
        Hand_In_Hand__Front__Walk__Back__2(_Image.state.hand_In_Hand.front.walk.back[I]); I++;
        Hand_In_Hand__Front__Walk__Back__3(_Image.state.hand_In_Hand.front.walk.back[I]); I++;
        Hand_In_Hand__Front__Walk__Back__1(_Image.state.hand_In_Hand.front.walk.back[I]); I++;
        Hand_In_Hand__Front__Walk__Back__5(_Image.state.hand_In_Hand.front.walk.back[I]); I++;
        Hand_In_Hand__Front__Walk__Back__6(_Image.state.hand_In_Hand.front.walk.back[I]); I++;
    }
    void Hand_In_Hand__Front__Walk__Back__1(int Image_State)
    {
        // In front walk-back frames the right arm comes from interact's numbered walk arm and the
        // left from the hand-in-hand walk order.
        interact.Walk__Back__1__Arm_Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Back__1__Leg(Image_State);
    }
    void Hand_In_Hand__Front__Walk__Back__2(int Image_State)
    {
        interact.Walk__Back__2__Arm_Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Back__2__Leg(Image_State);
    }
    void Hand_In_Hand__Front__Walk__Back__3(int Image_State)
    {
        interact.Walk__Back__3__Arm_Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Back__3__Leg(Image_State);
    }
    void Hand_In_Hand__Front__Walk__Back__5(int Image_State)
    {
        interact.Walk__Back__5__Arm_Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Back__5__Leg(Image_State);
    }
    void Hand_In_Hand__Front__Walk__Back__6(int Image_State)
    {
        interact.Walk__Back__6__Arm_Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Back__6__Leg(Image_State);
    }

    void Hand_In_Hand__Front__Walk__Front()
    {
        int I = 0;
        // Six fixed positions map to helpers 1, 2, 2, 1, 5, 5, so several frames share a setup. At
        // least six entries are needed.
        Hand_In_Hand__Front__Walk__Front__1(_Image.state.hand_In_Hand.front.walk.front[I]); I++;
        Hand_In_Hand__Front__Walk__Front__2(_Image.state.hand_In_Hand.front.walk.front[I]); I++;
        Hand_In_Hand__Front__Walk__Front__2(_Image.state.hand_In_Hand.front.walk.front[I]); I++;
        Hand_In_Hand__Front__Walk__Front__1(_Image.state.hand_In_Hand.front.walk.front[I]); I++;
        Hand_In_Hand__Front__Walk__Front__5(_Image.state.hand_In_Hand.front.walk.front[I]); I++;
        Hand_In_Hand__Front__Walk__Front__5(_Image.state.hand_In_Hand.front.walk.front[I]); I++;
    }
    void Hand_In_Hand__Front__Walk__Front__1(int Image_State)
    {
        // Every front walk-front helper sets the same two arms, and only the interact leg call
        // differs between 1, 2 and 5.
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Front__Arm__Left(Image_State);
        interact.Walk__Front__1__Leg(Image_State);
    }
    void Hand_In_Hand__Front__Walk__Front__2(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Front__Arm__Left(Image_State);
        interact.Walk__Front__2__Leg(Image_State);
    }
    void Hand_In_Hand__Front__Walk__Front__5(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Front__Arm__Left(Image_State);
        interact.Walk__Front__5__Leg(Image_State);
    }

    void Hand_In_Hand__Front__Jump()
    {
        Hand_In_Hand__Front__Arm_Right(_Image.state.hand_In_Hand.front.jump.standard);
        // The left arm and jump legs come from standard.air, while the right arm stays the held
        // one.
        standard.air.Air__Arm_Left(_Image.state.hand_In_Hand.front.jump.standard);
        standard.air.Jump__Leg(_Image.state.hand_In_Hand.front.jump.standard);
    }
    void Hand_In_Hand__Front__Jump__Action(int[] Image_States)
    {
        for (int a = 0; a < Image_States.Length; a++)
        {
            Hand_In_Hand__Front__Jump__Action_(Image_States, a);
        }
    }
    /// <summary>
    /// Repeats the first-frame rule of Action__Standard_ for the left arm, adds the held right arm
    /// and gives every frame standard.air's jump legs.
    /// </summary>
    void Hand_In_Hand__Front__Jump__Action_(int[] Image_States, int I)
    {
        Hand_In_Hand__Front__Arm_Right(Image_States[I]);

        if (I == 0)
        {
            image.Init__State__Arm_Left(Image_States[I], image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        }
        else
        {
            image.Init__State__Arm_Left(Image_States[I], image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
        }

        standard.air.Jump__Leg(Image_States[I]);
    }

    void Hand_In_Hand__Front__Fly__Standard()
    {
        Hand_In_Hand__Front__Arm_Right(_Image.state.hand_In_Hand.front.fly.standard);
        standard.air.Air__Arm_Left(_Image.state.hand_In_Hand.front.fly.standard);
        standard.air.Fly__Leg(_Image.state.hand_In_Hand.front.fly.standard);
    }
    /// <summary>
    /// The pocket fly state gets no left-arm call, only the held right arm and fly legs.
    /// </summary>
    void Hand_In_Hand__Front__Fly__Pocket()
    {
        Hand_In_Hand__Front__Arm_Right(_Image.state.hand_In_Hand.front.fly.pocket);
        standard.air.Fly__Leg(_Image.state.hand_In_Hand.front.fly.pocket);
    }

    void Hand_In_Hand__Front__Action__Standard(int[] Image_States)
    {
        for (int a = 0; a < Image_States.Length; a++)
        {
            Hand_In_Hand__Front__Action__Standard_(Image_States, a);
        }
    }
    /// <summary>
    /// Same first-frame left-arm rule as Action__Standard_ (4, 5 for frame 0, then 5, 4), with the
    /// held right arm on every frame.
    /// </summary>
    void Hand_In_Hand__Front__Action__Standard_(int[] Image_States, int I)
    {
        Hand_In_Hand__Front__Arm_Right(Image_States[I]);

        if (I == 0)
        {
            image.Init__State__Arm_Left(Image_States[I], image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        }
        else
        {
            image.Init__State__Arm_Left(Image_States[I], image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
        }
    }

    void Hand_In_Hand__Front__Action__Up()
    {
        for (int a = 0; a < _Image.state.hand_In_Hand.front.action.up.Length; a++)
        {
            Hand_In_Hand__Front__Action__Up_(_Image.state.hand_In_Hand.front.action.up[a]);
        }
    }
    void Hand_In_Hand__Front__Action__Up_(int Image_State)
    {
        // As in Action__Up_, the branch is chosen by comparing the value with up[0], not by
        // position.
        if (Image_State == _Image.state.hand_In_Hand.front.action.up[0])
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        }
        else
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
        }

        // The left arm takes the back-group hold, where Action__Up_ used backs 4, 2, 3, 1, 5, 0.
        Hand_In_Hand__Back__Arm_Left(Image_State);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }

    void Hand_In_Hand__Middle__Arms(int Image_State)
    {
        // Both held arms are applied together for every middle idle, run, jump and fly state.
        Hand_In_Hand__Front__Arm_Right(Image_State);
        Hand_In_Hand__Back__Arm_Left(Image_State);
    }

    void Hand_In_Hand__Middle__Idle__Standard()
    {
        Hand_In_Hand__Middle__Arms(_Image.state.hand_In_Hand.middle.idle.standard);
    }
    void Hand_In_Hand__Middle__Idle__Close()
    {
        Hand_In_Hand__Middle__Arms(_Image.state.hand_In_Hand.middle.idle.close);
        // Close legs from ground are added after both held arms.
        ground.Idle__Leg_Close(_Image.state.hand_In_Hand.middle.idle.close);
    }

    void Hand_In_Hand__Middle__Run()
    {
        // Needs at least eight run entries, read by fixed position. Unlike the front run, frame 8
        // gets no extra ground arm.
        Hand_In_Hand__Middle__Run__1(_Image.state.hand_In_Hand.middle.run[0]);
        Hand_In_Hand__Middle__Run__2(_Image.state.hand_In_Hand.middle.run[1]);
        Hand_In_Hand__Middle__Run__3(_Image.state.hand_In_Hand.middle.run[2]);
        Hand_In_Hand__Middle__Run__4(_Image.state.hand_In_Hand.middle.run[3]);
        Hand_In_Hand__Middle__Run__5(_Image.state.hand_In_Hand.middle.run[4]);
        Hand_In_Hand__Middle__Run__6(_Image.state.hand_In_Hand.middle.run[5]);
        Hand_In_Hand__Middle__Run__7(_Image.state.hand_In_Hand.middle.run[6]);
        Hand_In_Hand__Middle__Run__8(_Image.state.hand_In_Hand.middle.run[7]);
    }
    void Hand_In_Hand__Middle__Run__1(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__1(Image_State);
    }
    void Hand_In_Hand__Middle__Run__2(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__2(Image_State);
    }
    void Hand_In_Hand__Middle__Run__3(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__3(Image_State);
    }
    void Hand_In_Hand__Middle__Run__4(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__4(Image_State);
    }
    void Hand_In_Hand__Middle__Run__5(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__5(Image_State);
    }
    void Hand_In_Hand__Middle__Run__6(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__6(Image_State);
    }
    void Hand_In_Hand__Middle__Run__7(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__7(Image_State);
    }
    void Hand_In_Hand__Middle__Run__8(int Image_State)
    {
        Hand_In_Hand__Middle__Arms(Image_State);
        ground.Run__Leg__8(Image_State);
    }

    void Hand_In_Hand__Middle__Walk__Arms(int Image_State)
    {
        // Both arms take the hand-in-hand walk order on backs, with 5, 4 as the final pair.
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Back()
    {
        int I = 0;
        // Same 1, 2, 3, 1, 5, 6 position mapping as the front group. Arms are fixed and only
        // interact's leg call changes per frame.
        Hand_In_Hand__Middle__Walk__Back__1(_Image.state.hand_In_Hand.middle.walk.back[I]); I++;
        Hand_In_Hand__Middle__Walk__Back__2(_Image.state.hand_In_Hand.middle.walk.back[I]); I++;
        Hand_In_Hand__Middle__Walk__Back__3(_Image.state.hand_In_Hand.middle.walk.back[I]); I++;
        Hand_In_Hand__Middle__Walk__Back__1(_Image.state.hand_In_Hand.middle.walk.back[I]); I++;
        Hand_In_Hand__Middle__Walk__Back__5(_Image.state.hand_In_Hand.middle.walk.back[I]); I++;
        Hand_In_Hand__Middle__Walk__Back__6(_Image.state.hand_In_Hand.middle.walk.back[I]); I++;
    }
    void Hand_In_Hand__Middle__Walk__Back__1(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Back__1__Leg(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Back__2(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Back__2__Leg(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Back__3(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Back__3__Leg(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Back__5(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Back__5__Leg(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Back__6(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Back__6__Leg(Image_State);
    }

    void Hand_In_Hand__Middle__Walk__Front()
    {
        int I = 0;
        // Same 1, 2, 2, 1, 5, 5 mapping as the front walk-front sequence, with both walk arms.
        Hand_In_Hand__Middle__Walk__Front__1(_Image.state.hand_In_Hand.middle.walk.front[I]); I++;
        Hand_In_Hand__Middle__Walk__Front__2(_Image.state.hand_In_Hand.middle.walk.front[I]); I++;
        Hand_In_Hand__Middle__Walk__Front__2(_Image.state.hand_In_Hand.middle.walk.front[I]); I++;
        Hand_In_Hand__Middle__Walk__Front__1(_Image.state.hand_In_Hand.middle.walk.front[I]); I++;
        Hand_In_Hand__Middle__Walk__Front__5(_Image.state.hand_In_Hand.middle.walk.front[I]); I++;
        Hand_In_Hand__Middle__Walk__Front__5(_Image.state.hand_In_Hand.middle.walk.front[I]); I++;
    }
    void Hand_In_Hand__Middle__Walk__Front__1(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Front__1__Leg(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Front__2(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Front__2__Leg(Image_State);
    }
    void Hand_In_Hand__Middle__Walk__Front__5(int Image_State)
    {
        Hand_In_Hand__Middle__Walk__Arms(Image_State);
        interact.Walk__Front__5__Leg(Image_State);
    }

    void Hand_In_Hand__Middle__Jump()
    {
        Hand_In_Hand__Middle__Arms(_Image.state.hand_In_Hand.middle.jump);
        // The single middle jump state gets both held arms plus standard.air's jump legs.
        standard.air.Jump__Leg(_Image.state.hand_In_Hand.middle.jump);
    }

    void Hand_In_Hand__Middle__Fly()
    {
        Hand_In_Hand__Middle__Arms(_Image.state.hand_In_Hand.middle.fly);
        standard.air.Fly__Leg(_Image.state.hand_In_Hand.middle.fly);
    }

    void Hand_In_Hand__Back__Idle__Standard()
    {
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.idle.standard);
    }
    void Hand_In_Hand__Back__Idle__Droop__Standard()
    {
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.idle.droop.standard);
    }
    void Hand_In_Hand__Back__Idle__Droop__Close()
    {
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.idle.droop.close);
        // The droop close, slim and kimono back idle states add ground's close legs after the left
        // hold.
        ground.Idle__Leg_Close(_Image.state.hand_In_Hand.back.idle.droop.close);
    }

    void Hand_In_Hand__Back__Idle__Pocket()
    {
        // Ground's pocket right arm is applied first, then the held left arm.
        ground.Idle__Pocket__Arm_Right(_Image.state.hand_In_Hand.back.idle.pocket);
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.idle.pocket);
    }
    void Hand_In_Hand__Back__Idle__Slim()
    {
        ground.Idle__Slim__Arm_Right(_Image.state.hand_In_Hand.back.idle.slim);
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.idle.slim);
        ground.Idle__Leg_Close(_Image.state.hand_In_Hand.back.idle.slim);
    }
    void Hand_In_Hand__Back__Idle__Kimono()
    {
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.idle.kimono);
        ground.Idle__Leg_Close(_Image.state.hand_In_Hand.back.idle.kimono);
    }

    void Hand_In_Hand__Back__Greet__Arm(int Image_State)
    {
        // The right arm uses middles 1, 2, 3, 0, 4, 5, an order no other helper here passes.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 2, 3, 0, 4, 5);
        Hand_In_Hand__Back__Arm_Left(Image_State);
    }
    void Hand_In_Hand__Back__Greet__Standard(int Image_State)
    {
        Hand_In_Hand__Back__Greet__Arm(Image_State);
    }
    void Hand_In_Hand__Back__Greet__Close(int Image_State)
    {
        Hand_In_Hand__Back__Greet__Arm(Image_State);
        // The close greet adds ground's close legs after both arms.
        ground.Idle__Leg_Close(Image_State);
    }

    void Hand_In_Hand__Back__Run()
    {
        // Needs at least eight entries, read by fixed position. Only frame 5 gets an extra ground
        // right arm (Run__Standard__5__Arm_Right), set before the held left arm.
        Hand_In_Hand__Back__Run__1(_Image.state.hand_In_Hand.back.run[0]);
        Hand_In_Hand__Back__Run__2(_Image.state.hand_In_Hand.back.run[1]);
        Hand_In_Hand__Back__Run__3(_Image.state.hand_In_Hand.back.run[2]);
        Hand_In_Hand__Back__Run__4(_Image.state.hand_In_Hand.back.run[3]);
        Hand_In_Hand__Back__Run__5(_Image.state.hand_In_Hand.back.run[4]);
        Hand_In_Hand__Back__Run__6(_Image.state.hand_In_Hand.back.run[5]);
        Hand_In_Hand__Back__Run__7(_Image.state.hand_In_Hand.back.run[6]);
        Hand_In_Hand__Back__Run__8(_Image.state.hand_In_Hand.back.run[7]);
    }
    void Hand_In_Hand__Back__Run__1(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__1(Image_State);
    }
    void Hand_In_Hand__Back__Run__2(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__2(Image_State);
    }
    void Hand_In_Hand__Back__Run__3(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__3(Image_State);
    }
    void Hand_In_Hand__Back__Run__4(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__4(Image_State);
    }
    void Hand_In_Hand__Back__Run__5(int Image_State)
    {
        ground.Run__Standard__5__Arm_Right(Image_State);
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__5(Image_State);
    }
    void Hand_In_Hand__Back__Run__6(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__6(Image_State);
    }
    void Hand_In_Hand__Back__Run__7(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__7(Image_State);
    }
    void Hand_In_Hand__Back__Run__8(int Image_State)
    {
        Hand_In_Hand__Back__Arm_Left(Image_State);
        ground.Run__Leg__8(Image_State);
    }

    void Hand_In_Hand__Back__Walk__Back()
    {
        int I = 0;
        // Same 1, 2, 3, 1, 5, 6 mapping. Here the right arm is the hand-in-hand walk order and the
        // left comes from interact's numbered walk-back arm.
        Hand_In_Hand__Back__Walk__Back__1(_Image.state.hand_In_Hand.back.walk.back[I]); I++;
        Hand_In_Hand__Back__Walk__Back__2(_Image.state.hand_In_Hand.back.walk.back[I]); I++;
        Hand_In_Hand__Back__Walk__Back__3(_Image.state.hand_In_Hand.back.walk.back[I]); I++;
        Hand_In_Hand__Back__Walk__Back__1(_Image.state.hand_In_Hand.back.walk.back[I]); I++;
        Hand_In_Hand__Back__Walk__Back__5(_Image.state.hand_In_Hand.back.walk.back[I]); I++;
        Hand_In_Hand__Back__Walk__Back__6(_Image.state.hand_In_Hand.back.walk.back[I]); I++;
    }
    void Hand_In_Hand__Back__Walk__Back__1(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Back__1__Arm_Left(Image_State);
        interact.Walk__Back__1__Leg(Image_State);
    }
    void Hand_In_Hand__Back__Walk__Back__2(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Back__2__Arm_Left(Image_State);
        interact.Walk__Back__2__Leg(Image_State);
    }
    void Hand_In_Hand__Back__Walk__Back__3(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Back__3__Arm_Left(Image_State);
        interact.Walk__Back__3__Leg(Image_State);
    }
    void Hand_In_Hand__Back__Walk__Back__5(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Back__5__Arm_Left(Image_State);
        interact.Walk__Back__5__Leg(Image_State);
    }
    void Hand_In_Hand__Back__Walk__Back__6(int Image_State)
    {
        Hand_In_Hand__Walk__Arm_Right(Image_State);
        interact.Walk__Back__6__Arm_Left(Image_State);
        interact.Walk__Back__6__Leg(Image_State);
    }

    void Hand_In_Hand__Back__Walk__Front()
    {
        int I = 0;
        // Same 1, 2, 2, 1, 5, 5 mapping, with interact's walk-front right arm and the hand-in-hand
        // walk left arm.
        Hand_In_Hand__Back__Walk__Front__1(_Image.state.hand_In_Hand.back.walk.front[I]); I++;
        Hand_In_Hand__Back__Walk__Front__2(_Image.state.hand_In_Hand.back.walk.front[I]); I++;
        Hand_In_Hand__Back__Walk__Front__2(_Image.state.hand_In_Hand.back.walk.front[I]); I++;
        Hand_In_Hand__Back__Walk__Front__1(_Image.state.hand_In_Hand.back.walk.front[I]); I++;
        Hand_In_Hand__Back__Walk__Front__5(_Image.state.hand_In_Hand.back.walk.front[I]); I++;
        Hand_In_Hand__Back__Walk__Front__5(_Image.state.hand_In_Hand.back.walk.front[I]); I++;
    }
    void Hand_In_Hand__Back__Walk__Front__1(int Image_State)
    {
        interact.Walk__Front__Arm__Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Front__1__Leg(Image_State);
    }
    void Hand_In_Hand__Back__Walk__Front__2(int Image_State)
    {
        interact.Walk__Front__Arm__Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Front__2__Leg(Image_State);
    }
    void Hand_In_Hand__Back__Walk__Front__5(int Image_State)
    {
        interact.Walk__Front__Arm__Right(Image_State);
        Hand_In_Hand__Walk__Arm_Left(Image_State);
        interact.Walk__Front__5__Leg(Image_State);
    }

    void Hand_In_Hand__Back__Jump()
    {
        // The right arm comes from standard.air and the left is the back-group hold, mirroring the
        // front jump.
        standard.air.Air__Arm_Right(_Image.state.hand_In_Hand.back.jump);
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.jump);
        standard.air.Jump__Leg(_Image.state.hand_In_Hand.back.jump);
    }

    void Hand_In_Hand__Back__Fly__Standard()
    {
        standard.air.Air__Arm_Right(_Image.state.hand_In_Hand.back.fly.standard);
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.fly.standard);
        standard.air.Fly__Leg(_Image.state.hand_In_Hand.back.fly.standard);
    }
    void Hand_In_Hand__Back__Fly__Pocket()
    {
        // The pocket fly state takes ground's pocket right arm rather than an air arm.
        ground.Idle__Pocket__Arm_Right(_Image.state.hand_In_Hand.back.fly.pocket);
        Hand_In_Hand__Back__Arm_Left(_Image.state.hand_In_Hand.back.fly.pocket);
        standard.air.Fly__Leg(_Image.state.hand_In_Hand.back.fly.pocket);
    }

    void Clapping__Start__Arm(int Image_State)
    {
        // Right arm middles 3, 1, 2, 0, 4, 5; left arm backs 4, 2, 3, 1, 5, 0.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 4, 5);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }
    /// <summary>
    /// The right arm matches the start arm. The left arm is written part by part: upper, lower and
    /// sleeve take backs 3, 1, 2, 0, 4, but the hand takes middles[4], which one single-array call
    /// cannot pass.
    /// </summary>
    void Clapping__End__Arm(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 4, 5);
        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[4]);
    }

    void Clapping__Start__Standard(int[] Image_States)
    {
        int Count = 0;
        // Only element 0 is written, and an empty array throws IndexOutOfRangeException here.
        Clapping__Start__Arm(Image_States[Count]); Count++;
    }
    void Clapping__Start__Close(int[] Image_States)
    {
        int Count = 0;
        Clapping__Start__Arm(Image_States[Count]);
        // The close start state gets ground's close legs after the arm setup.
        ground.Idle__Leg_Close(Image_States[Count]); Count++;
    }
    void Clapping__End__Standard(int[] Image_States)
    {
        // Starts at 1 so it never rewrites element 0, which Start handles. Example: with four
        // states, elements 1, 2 and 3 get the end arm. With one state the loop body never runs.
        for (int a = (1); a < Image_States.Length; a++)
        {
            Clapping__End__Arm(Image_States[a]);
        }
    }
    void Clapping__End__Close(int[] Image_States)
    {
        for (int a = (1); a < Image_States.Length; a++)
        {
            Clapping__End__Arm(Image_States[a]);
            // Every close end frame also gets ground's close legs.
            ground.Idle__Leg_Close(Image_States[a]);
        }
    }

    void Slap__1__Ready()
    {
        // Right arm fronts 1, 0, 3, 2, 4, 5, the same as the air-kiss standard ready and fart
        // ready right arms.
        image.Init__State__Arm_Right(_Image.state.slap._1.ready, image._arm.depth.fronts, 1, 0, 3, 2, 4, 5);
        image.Init__State__Arm_Left(_Image.state.slap._1.ready, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
    }
    void Slap__1__Action()
    {
        for (int a = 0; a < _Image.state.slap._1.action.Length; a++)
        {
            Slap__1__Action_(_Image.state.slap._1.action[a]);
        }
    }
    void Slap__1__Action_(int Image_State)
    {
        // The right arm is written part by part: the upper pair takes backs 1 and 0, while lower,
        // sleeve and hand take fronts 3, 2, 4 and 5. A single-array call cannot express that mix.
        Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.fronts[3]);
        Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.fronts[2]);
        Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.fronts[4]);
        Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[5]);

        // Every slap state in both slaps gets this left arm (backs 3, 1, 4, 2, 5, 0).
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
    }
    void Slap__2__Ready()
    {
        // The slap 2 ready right arm is the middles hold order, and its action frames switch to
        // fronts 1, 0, 3, 2, 4, 5.
        image.Init__State__Arm_Right(_Image.state.slap._2.ready, image._arm.depth.middles, 2, 0, 3, 1, 4, 5);
        image.Init__State__Arm_Left(_Image.state.slap._2.ready, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
    }
    void Slap__2__Action()
    {
        for (int a = 0; a < _Image.state.slap._2.action.Length; a++)
        {
            Slap__2__Action_(_Image.state.slap._2.action[a]);
        }
    }
    void Slap__2__Action_(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 1, 0, 3, 2, 4, 5);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
    }

    void Rock_Paper_Scissors__Ready(int Image_State)
    {
        // Left arm backs 3, 1, 2, 0, 5, 4, which the action frames share.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

        // The right leg and foot are written directly. The leg takes middles[front] and
        // backs[back], while the foot takes middle.fronts with back for the upper part and front
        // for the lower, the reverse of the leg's pairing.
        Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.front]);
        Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
        Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back]);
        Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.fronts[_Image._depth.front]);
    }
    void Rock_Paper_Scissors__Action(int Image_State)
    {
        // Action frames get only the left arm, so the ready frames' right leg setup is not applied
        // to rock, paper or scissors.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
    }
    void Rock_Paper_Scissors__Ready__Standard(int[] Image_States)
    {
        // Each ready entry gets the same setup, with no first-frame rule.
        for (int a = 0; a < Image_States.Length; a++)
        {
            Rock_Paper_Scissors__Ready__Standard_(Image_States[a]);
        }
    }
    void Rock_Paper_Scissors__Ready__Standard_(int Image_State)
    {
        // The standard right arm uses middles 1, 0, 3, 2, 5, 4 for ready and action alike.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
        Rock_Paper_Scissors__Ready(Image_State);
    }
    void Rock_Paper_Scissors__Action__Standard(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
        Rock_Paper_Scissors__Action(Image_State);
    }
    void Rock_Paper_Scissors__Ready__Pocket(int[] Image_States)
    {
        for (int a = 0; a < Image_States.Length; a++)
        {
            Rock_Paper_Scissors__Ready__Pocket_(Image_States[a]);
        }
    }
    void Rock_Paper_Scissors__Ready__Pocket_(int Image_State)
    {
        // The pocket variant replaces that right arm with ground's pocket arm, then applies the
        // shared ready setup.
        ground.Idle__Pocket__Arm_Right(Image_State);
        Rock_Paper_Scissors__Ready(Image_State);
    }
    void Rock_Paper_Scissors__Action__Pocket(int Image_State)
    {
        ground.Idle__Pocket__Arm_Right(Image_State);
        Rock_Paper_Scissors__Action(Image_State);
    }

    /// <summary>
    /// Fart ready and action differ in the right-arm order; Init gives the close ones close legs.
    /// </summary>
    void Fart__Ready(int Image_State)
    {
        // Right arm fronts 1, 0, 3, 2, 4, 5. The left arm below is written exactly as
        // Air_Kiss__Arm_Left writes it.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 1, 0, 3, 2, 4, 5);
        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[5]);
    }
    void Fart__Action(int Image_State)
    {
        // The action uses 2, 0, 3, 1, 4, 5, so only the first and third right-arm indices differ
        // from ready.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 2, 0, 3, 1, 4, 5);
        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[5]);
    }

    void Give__Action()
    {
        for (int a = 0; a < _Image.state.give.action.Length; a++)
        {
            // Passes the loop position so that frame 0 can take a different right arm.
            Give__Action_(_Image.state.give.action[a], a);
        }
    }
    void Give__Action_(int Image_State, int I)
    {
        // Unlike the action helpers, all six indices change after frame 0. Example with three
        // frames: frame 0 gets 3, 1, 2, 0, 4, 5 and frames 1 and 2 get 4, 2, 3, 1, 5, 0, all on
        // middles.
        if (I == 0)
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 4, 5);
        }
        else
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 3, 1, 5, 0);
        }
    }

    void Smell_Flower__Close()
    {
        // The smell-flower states get only ground setups here: close legs, or the pocket right
        // arm.
        ground.Idle__Leg_Close(_Image.state.smell_Flower.close);
    }
    void Smell_Flower__Pocket()
    {
        ground.Idle__Pocket__Arm_Right(_Image.state.smell_Flower.pocket);
    }

    void Drink__Arm_Left(int Image_State)
    {
        // Every drink state, whatever its variant, gets this left arm (backs 3, 1, 2, 0, 4, 5).
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
    }
    void Drink__Standard(int Image_State)
    {
        Drink__Arm_Left(Image_State);
    }
    void Drink__Leg_Close(int Image_State)
    {
        Drink__Arm_Left(Image_State);
        ground.Idle__Leg_Close(Image_State);
    }
    void Drink__Arm_Pocket(int Image_State)
    {
        ground.Idle__Pocket__Arm_Right(Image_State);
        Drink__Arm_Left(Image_State);
    }
    void Drink__Slim(int Image_State)
    {
        ground.Idle__Slim__Arm_Right(Image_State);
        Drink__Arm_Left(Image_State);
        // The slim variant adds ground's slim right arm and close legs around the shared left arm.
        ground.Idle__Leg_Close(Image_State);
    }

    void Drink__Clink__Action__Standard(int[] Image_State)
    {
        // Each clink action frame gets the standard drink setup, and an empty array writes
        // nothing.
        for (int a = 0; a < Image_State.Length; a++)
        {
            Drink__Standard(Image_State[a]);
        }
    }
    void Drink__Clink__Action__Leg_Close(int[] Image_State)
    {
        for (int a = 0; a < Image_State.Length; a++)
        {
            Drink__Leg_Close(Image_State[a]);
        }
    }
    void Drink__Clink__Action__Pocket(int[] Image_State)
    {
        for (int a = 0; a < Image_State.Length; a++)
        {
            Drink__Arm_Pocket(Image_State[a]);
        }
    }
    void Drink__Clink__Action__Slim(int[] Image_State)
    {
        for (int a = 0; a < Image_State.Length; a++)
        {
            Drink__Slim(Image_State[a]);
        }
    }

    void Sneeze__Ready(int Image_State)
    {
        // Right middles 3, 1, 2, 0, 5, 4 and left backs 4, 2, 3, 1, 5, 0, the same pair
        // Whistle__Ready__Arm uses.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }
    void Sneeze__Action()
    {
        // The action and all five end states receive one shared left-arm setup.
        Sneeze__Action_(_Image.state.sneeze.action);
        Sneeze__Action_(_Image.state.sneeze.end.middle);
        Sneeze__Action_(_Image.state.sneeze.end.left);
        Sneeze__Action_(_Image.state.sneeze.end.right);
        Sneeze__Action_(_Image.state.sneeze.end.up);
        Sneeze__Action_(_Image.state.sneeze.end.down);
    }
    void Sneeze__Action_(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
    }

    void Broom__Sweep()
    {
        for (int a = 0; a < _Image.state.broom_Sweep.Length; a++)
        {
            Broom__Sweep_(_Image.state.broom_Sweep[a]);
        }
    }
    void Broom__Sweep_(int Image_State)
    {
        // Only the two hands are set, both to fronts[0]; the other parts of each arm are not
        // touched here.
        Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[0]);
    }

    void Umberlla__Together__Kiss__Pocket(int Image_State)
    {
        // The umberlla together kiss action and end states both get only ground's pocket right
        // arm.
        ground.Idle__Pocket__Arm_Right(Image_State);
    }

    void Watering(int Image_State)
    {
        // The same left-arm order as the gun-shoot states and the rock-paper-scissors helpers.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
    }

    void Whistle__Ready__Arm(int Image_State)
    {
        // The whistle ready arms, shared by the standard and close states, match the sneeze ready
        // pair.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }
    void Whistle__Action__Arm(int Image_State)
    {
        // The whistle action sets only the left arm, so the right arm set for ready is not applied
        // to action states.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
    }
    void Whistle__Ready__Standard()
    {
        Whistle__Ready__Arm(_Image.state.whistle.standard.ready);
    }
    void Whistle__Ready__Close()
    {
        Whistle__Ready__Arm(_Image.state.whistle.close.ready);
        // Close legs are added after the arms, for both the close ready and close action states.
        ground.Idle__Leg_Close(_Image.state.whistle.close.ready);
    }
    void Whistle__Action__Standard()
    {
        Whistle__Action__Arm(_Image.state.whistle.standard.action);
    }
    void Whistle__Action__Close()
    {
        Whistle__Action__Arm(_Image.state.whistle.close.action);
        ground.Idle__Leg_Close(_Image.state.whistle.close.action);
    }

    void Slash__Down__Ready(int Image_State)
    {
        // Both arms use backs 4, 2, 3, 1, 5, 0.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        // The right leg takes middles[front] and backs[back], and the foot takes back.backs with
        // front for the upper part and back for the lower. The left leg gets the common backs
        // setup.
        Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.front]);
        Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
        Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.back.backs[_Image._depth.front]);
        Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.back.backs[_Image._depth.back]);

        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }
    void Slash__Down__Action(int Image_State)
    {
        // The right arm moves to middles while the left stays on backs, with 5, 4 as the final
        // pair.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

        Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.front]);
        Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
        // The foot here takes middle.backs with back for the upper part and front for the lower,
        // the reverse of the ready state's pairing.
        Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.backs[_Image._depth.back]);
        Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.backs[_Image._depth.front]);

        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }
    void Slash__Up__Ready(int Image_State)
    {
        // The right arm uses backs 4, 2, 3, 1, 5, 0 and the left uses middles 1, 0, 3, 2, 5, 4, so
        // the up ready swaps which arm is on middles relative to the down action.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }
    void Slash__Up__Action(int Image_State)
    {
        // Right arm middles 3, 0, 2, 1, 5, 4: the second and fourth indices differ from the 3, 1,
        // 2, 0 order used elsewhere.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 0, 2, 1, 5, 4);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        // The right leg moves to middles and foot middle.fronts, while the left leg stays on
        // backs.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }

    void Gun_Shoot(int Image_State)
    {
        // The gun-shoot shoot and end states both get only this left arm.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
    }

    void Throw__Charge(int Image_State)
    {
        // The charge places the right leg on backs and the left on middles, the mirror of
        // Throw__Action__Common.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 4, 5);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
    }
    void Throw__Action__Common(int Image_State)
    {
        // Shared by every throw action frame: left arm backs 4, 2, 3, 1, 5, 0, right leg middles,
        // left leg backs.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }
    void Throw__Action__Standard__Motion(int Image_State)
    {
        // The right arm is written part by part: upper, lower and sleeve take backs 3, 1, 2, 0, 4
        // while the hand takes middles[0]. The shared left arm and legs follow.
        Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.middles[0]);

        Throw__Action__Common(Image_State);
    }
    void Throw__Action__Standard__Action(int Image_State)
    {
        // The second standard frame sets the right arm with one backs call (4, 2, 3, 1, 5, 0)
        // before the shared part.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
        Throw__Action__Common(Image_State);
    }
    void Throw__Action__Up()
    {
        // Every up frame is handled alike, with no first-frame rule.
        for (int a = 0; a < _Image.state._throw.action.up.Length; a++)
        {
            Throw__Action__Up_(_Image.state._throw.action.up[a]);
        }
    }
    void Throw__Action__Up_(int Image_State)
    {
        // Right arm fronts 3, 1, 2, 0, 4, 5, followed by the shared left arm and legs.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 3, 1, 2, 0, 4, 5);
        Throw__Action__Common(Image_State);
    }
}
