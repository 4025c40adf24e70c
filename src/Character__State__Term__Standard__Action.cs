/*
 * Sorts a character's integer state id into named groups of actions, such as kissing, hand-in-hand
 * movement, slapping, umbrella poses, sneezing and slashing. Every method takes one id and
 * compares it against ids read from the nested _id tables of the assigned Character__State,
 * returning true on a match. Leaf predicates test one id or a fixed pair. Group predicates combine
 * leaves and smaller groups with short-circuit OR, so one id can satisfy several levels at once.
 * Nothing is stored or changed, so once state is assigned the methods can be called in any order
 * and as often as needed.
 */
using UnityEngine;
using UnityEngine.Events;
using Character;
using Character.Setting;

/// <summary>
/// The only stored data is the state reference. Each answer depends on the id passed in and on the
/// current values in state._id, which are read again on every call and never cached here.
/// </summary>
public class Character__State__Term__Standard__Action : MyBehaviour
{
    /// <summary>
    /// Must be assigned before any predicate runs. Every method dereferences state._id, so a null
    /// reference throws NullReferenceException on the first comparison.
    /// </summary>
    public Character__State state;

    /// <summary>
    /// Accepts the standard and up action ids but not carry, which only Action__Carry reports. An
    /// id equal to state._id.action.carry therefore returns false here.
    /// </summary>
    public bool Action(int State)
    {
        // Two separate equality tests; the id matches when it equals either field.
        if (State == state._id.action.standard || State == state._id.action.up)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Leaf test for the standard action id alone. Unlike Action, it rejects the up id.
    /// </summary>
    public bool Action__Standard(int State)
    {
        if (State == state._id.action.standard)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Carry is kept out of the Action group, so a caller that needs any action including carry has
    /// to call both Action and Action__Carry.
    /// </summary>
    public bool Action__Carry(int State)
    {
        if (State == state._id.action.carry)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Leaf for the up action id; Action also accepts it.
    /// </summary>
    public bool Action__Up(int State)
    {
        if (State == state._id.action.up)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Covers both eating phases. It is true while the id is the ready id or the action id, so a
    /// caller can detect eating without knowing the phase.
    /// </summary>
    public bool Eat(int State)
    {
        if (Eat__Ready(State) || Eat__Action(State))
        {
            return true;
        }

        return false;
    }

    public bool Eat__Ready(int State)
    {
        if (State == state._id.eat.ready)
        {
            return true;
        }

        return false;
    }

    public bool Eat__Action(int State)
    {
        if (State == state._id.eat.action)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Groups the four kiss phases: ready, action, end and combo. Each phase has its own leaf
    /// below, so a caller can branch on the phase after this group test succeeds.
    /// </summary>
    public bool Kiss(int State)
    {
        // Operands are evaluated left to right and stop at the first true. Each is a pure
        // comparison, so their order only changes how many comparisons run, not the result.
        if (Kiss__Ready(State) || Kiss__Action(State) || Kiss__End(State) || Kiss__Combo(State))
        {
            return true;
        }

        return false;
    }

    public bool Kiss__Ready(int State)
    {
        if (State == state._id.kiss.ready)
        {
            return true;
        }

        return false;
    }

    public bool Kiss__Action(int State)
    {
        if (State == state._id.kiss.action)
        {
            return true;
        }

        return false;
    }

    public bool Kiss__End(int State)
    {
        if (State == state._id.kiss.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Combo is a separate id from action, so code that checks only Kiss__Action misses a kiss that
    /// has moved into combo.
    /// </summary>
    public bool Kiss__Combo(int State)
    {
        if (State == state._id.kiss.combo)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the same four-phase pattern as Kiss, but reads the air_Kiss table, whose fields are
    /// separate from those of the kiss table.
    /// </summary>
    public bool Air_Kiss(int State)
    {
        if (Air_Kiss__Ready(State) || Air_Kiss__Action(State) || Air_Kiss__End(State) || Air_Kiss__Combo(State))
        {
            return true;
        }

        return false;
    }

    public bool Air_Kiss__Ready(int State)
    {
        if (State == state._id.air_Kiss.ready)
        {
            return true;
        }

        return false;
    }

    public bool Air_Kiss__Action(int State)
    {
        if (State == state._id.air_Kiss.action)
        {
            return true;
        }

        return false;
    }

    public bool Air_Kiss__End(int State)
    {
        if (State == state._id.air_Kiss.end)
        {
            return true;
        }

        return false;
    }

    public bool Air_Kiss__Combo(int State)
    {
        if (State == state._id.air_Kiss.combo)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Narrower than Air_Kiss: only action and end count, so the ready and combo ids return false.
    /// For example, an id equal to air_Kiss.end is true here and in Air_Kiss, while air_Kiss.combo
    /// is true only in Air_Kiss.
    /// </summary>
    public bool Air_Kiss__Image__Action(int State)
    {
        if (Air_Kiss__Action(State) || Air_Kiss__End(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Top of the hand-in-hand tree. It accepts the single greet id under hand_In_Hand or anything
    /// in the chain subtree. Trace: an id equal to middle.run.up makes Middle__Run__Up true, then
    /// Middle__Run, Run, Ground and Chain, and finally this method.
    /// </summary>
    public bool Hand_In_Hand(int State)
    {
        if (Hand_In_Hand__Greet(State) || Hand_In_Hand__Chain(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Tests hand_In_Hand.greet. This is a different field from hand_In_Hand.back.greet, which
    /// Hand_In_Hand__Back__Greet tests and which belongs to Ground, not here.
    /// </summary>
    public bool Hand_In_Hand__Greet(int State)
    {
        if (State == state._id.hand_In_Hand.greet)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Chain(int State)
    {
        if (Hand_In_Hand__Ground(State) || Hand_In_Hand__Stair(State) || Hand_In_Hand__Air(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ground covers idle, shake, run, the back greet and the front action states. Stair, jump and
    /// fly ids are reached only through Stair and Air, so they return false here.
    /// </summary>
    public bool Hand_In_Hand__Ground(int State)
    {
        if (Hand_In_Hand__Idle(State) || Hand_In_Hand__Shake(State) || Hand_In_Hand__Back__Greet(State) || Hand_In_Hand__Run(State) || Hand_In_Hand__Front__Action(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Idle spans the three positions: front (with its _front and back sub-roles), middle and back.
    /// </summary>
    public bool Hand_In_Hand__Idle(int State)
    {
        if (Hand_In_Hand__Front__Idle(State) || Hand_In_Hand__Middle__Idle(State) || Hand_In_Hand__Back__Idle(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The front position has two sub-roles, _front and back, each with its own idle id; either one
    /// counts.
    /// </summary>
    public bool Hand_In_Hand__Front__Idle(int State)
    {
        if (Hand_In_Hand__Front__Front__Idle(State) || Hand_In_Hand__Front__Back__Idle(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The field is named _front, with a leading underscore, inside hand_In_Hand.front; the sibling
    /// sub-role is plain back.
    /// </summary>
    public bool Hand_In_Hand__Front__Front__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.idle)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Back__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.idle)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The middle and back positions each have four idle variants: standard, up, front and back.
    /// The same four names are used later for run, jump and fly.
    /// </summary>
    public bool Hand_In_Hand__Middle__Idle(int State)
    {
        if (Hand_In_Hand__Middle__Idle__Standard(State) || Hand_In_Hand__Middle__Idle__Up(State) || Hand_In_Hand__Middle__Idle__Front(State) || Hand_In_Hand__Middle__Idle__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Idle__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.middle.idle.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Idle__Up(int State)
    {
        if (State == state._id.hand_In_Hand.middle.idle.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Idle__Front(int State)
    {
        if (State == state._id.hand_In_Hand.middle.idle.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Idle__Back(int State)
    {
        if (State == state._id.hand_In_Hand.middle.idle.back)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same four-variant layout as Middle__Idle, read from hand_In_Hand.back.idle.
    /// </summary>
    public bool Hand_In_Hand__Back__Idle(int State)
    {
        if (Hand_In_Hand__Back__Idle__Standard(State) || Hand_In_Hand__Back__Idle__Up(State) || Hand_In_Hand__Back__Idle__Front(State) || Hand_In_Hand__Back__Idle__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Idle__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.back.idle.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Idle__Up(int State)
    {
        if (State == state._id.hand_In_Hand.back.idle.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Idle__Front(int State)
    {
        if (State == state._id.hand_In_Hand.back.idle.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Idle__Back(int State)
    {
        if (State == state._id.hand_In_Hand.back.idle.back)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Shake(int State)
    {
        // Accepts any shake in any position. Shake__Initiative and Shake__Passive split the same
        // six ids by role instead of by position.
        if (Hand_In_Hand__Front__Shake(State) || Hand_In_Hand__Middle__Shake(State) || Hand_In_Hand__Back__Shake(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Both front shake leaves read from hand_In_Hand.front.back.shake. So the front shake is
    /// reached only through the back sub-role of the front position; no _front shake id is tested
    /// in this class.
    /// </summary>
    public bool Hand_In_Hand__Front__Shake(int State)
    {
        if (Hand_In_Hand__Front__Shake__Initiative(State) || Hand_In_Hand__Front__Shake__Passive(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Middle shake reads hand_In_Hand.middle.shake directly, with no sub-role level.
    /// </summary>
    public bool Hand_In_Hand__Middle__Shake(int State)
    {
        if (Hand_In_Hand__Middle__Shake__Initiative(State) || Hand_In_Hand__Middle__Shake__Passive(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Shake(int State)
    {
        if (Hand_In_Hand__Back__Shake__Initiative(State) || Hand_In_Hand__Back__Shake__Passive(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Cuts across the position split: true for an initiative shake at front, middle or back.
    /// Together with Shake__Passive it covers every id that Hand_In_Hand__Shake accepts.
    /// </summary>
    public bool Hand_In_Hand__Shake__Initiative(int State)
    {
        if (Hand_In_Hand__Front__Shake__Initiative(State) || Hand_In_Hand__Middle__Shake__Initiative(State) || Hand_In_Hand__Back__Shake__Initiative(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Passive counterpart of Shake__Initiative, over the same three positions.
    /// </summary>
    public bool Hand_In_Hand__Shake__Passive(int State)
    {
        if (Hand_In_Hand__Front__Shake__Passive(State) || Hand_In_Hand__Middle__Shake__Passive(State) || Hand_In_Hand__Back__Shake__Passive(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads front.back.shake.initiative, not a field directly under front.
    /// </summary>
    public bool Hand_In_Hand__Front__Shake__Initiative(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.shake.initiative)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Pairs with the initiative leaf above and uses the same front.back.shake path.
    /// </summary>
    public bool Hand_In_Hand__Front__Shake__Passive(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.shake.passive)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Shake__Initiative(int State)
    {
        if (State == state._id.hand_In_Hand.middle.shake.initiative)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Shake__Passive(int State)
    {
        if (State == state._id.hand_In_Hand.middle.shake.passive)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Shake__Initiative(int State)
    {
        if (State == state._id.hand_In_Hand.back.shake.initiative)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Shake__Passive(int State)
    {
        if (State == state._id.hand_In_Hand.back.shake.passive)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The back greet is part of Ground and of Back. It is left out of both Chain_Arm methods and
    /// of Passive__Jump and Passive__Fly.
    /// </summary>
    public bool Hand_In_Hand__Back__Greet(int State)
    {
        if (State == state._id.hand_In_Hand.back.greet)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Run(int State)
    {
        // Run is grouped by position. The front position splits into its _front and back
        // sub-roles, while middle and back each have four variants.
        if (Hand_In_Hand__Front__Run(State) || Hand_In_Hand__Middle__Run(State) || Hand_In_Hand__Back__Run(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Front run is true for either sub-role's run id.
    /// </summary>
    public bool Hand_In_Hand__Front__Run(int State)
    {
        if (Hand_In_Hand__Front__Front__Run(State) || Hand_In_Hand__Front__Back__Run(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Run(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.run)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Back__Run(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.run)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Middle run variants match the idle ones: standard, up, front and back.
    /// </summary>
    public bool Hand_In_Hand__Middle__Run(int State)
    {
        if (Hand_In_Hand__Middle__Run__Standard(State) || Hand_In_Hand__Middle__Run__Up(State) || Hand_In_Hand__Middle__Run__Front(State) || Hand_In_Hand__Middle__Run__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Run__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.middle.run.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Run__Up(int State)
    {
        if (State == state._id.hand_In_Hand.middle.run.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Run__Front(int State)
    {
        if (State == state._id.hand_In_Hand.middle.run.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Run__Back(int State)
    {
        if (State == state._id.hand_In_Hand.middle.run.back)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Back run uses the same four variant names under hand_In_Hand.back.run.
    /// </summary>
    public bool Hand_In_Hand__Back__Run(int State)
    {
        if (Hand_In_Hand__Back__Run__Standard(State) || Hand_In_Hand__Back__Run__Up(State) || Hand_In_Hand__Back__Run__Front(State) || Hand_In_Hand__Back__Run__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Run__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.back.run.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Run__Up(int State)
    {
        if (State == state._id.hand_In_Hand.back.run.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Run__Front(int State)
    {
        if (State == state._id.hand_In_Hand.back.run.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Run__Back(int State)
    {
        if (State == state._id.hand_In_Hand.back.run.back)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    private bool Hand_In_Hand__Front__Action(int State)
    {
        if (Hand_In_Hand__Front__Action__Standard(State) || Hand_In_Hand__Front__Action__Up(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Accepts the _front standard action and the front.back action, so it spans both front
    /// sub-roles. The _front up action is tested separately by Front__Action__Up.
    /// </summary>
    public bool Hand_In_Hand__Front__Action__Standard(int State)
    {
        if (Hand_In_Hand__Front__Front__Action__Standard(State) || Hand_In_Hand__Front__Back__Action(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Leaf for front._front.action.standard. Front__Front and Chain_Arm__Right call this leaf
    /// directly rather than the two-id group above.
    /// </summary>
    public bool Hand_In_Hand__Front__Front__Action__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.action.standard)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The back sub-role of the front position has a single action id, with no standard or up
    /// split.
    /// </summary>
    public bool Hand_In_Hand__Front__Back__Action(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.action)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads front._front.action.up. Chain_Arm__Left lists it, while Chain_Arm__Right lists only
    /// the _front standard action.
    /// </summary>
    public bool Hand_In_Hand__Front__Action__Up(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.action.up)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Stair(int State)
    {
        if (Hand_In_Hand__Stair__Up(State) || Hand_In_Hand__Stair__Down(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Collects the walking stair states in both directions across all positions, leaving out the
    /// standing ones.
    /// </summary>
    public bool Hand_In_Hand__Stair__Walk(int State)
    {
        if (Hand_In_Hand__Stair__Up__Walk(State) || Hand_In_Hand__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Private, so outside callers use Stair or the Stair__Up__Idle and Stair__Up__Walk groups;
    /// Stair__Down, by contrast, is public.
    /// </summary>
    private bool Hand_In_Hand__Stair__Up(int State)
    {
        if (Hand_In_Hand__Stair__Up__Idle(State) || Hand_In_Hand__Stair__Up__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// For up-stair idle, the front position is represented only by its _front sub-role.
    /// </summary>
    public bool Hand_In_Hand__Stair__Up__Idle(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up__Idle(State) || Hand_In_Hand__Middle__Stair__Up__Idle(State) || Hand_In_Hand__Back__Stair__Up__Idle(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Up__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.stair.up.idle)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Up__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.middle.stair.up.idle)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Stair__Up__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.back.stair.up.idle)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Walking counterpart of Stair__Up__Idle, over the same three positions.
    /// </summary>
    public bool Hand_In_Hand__Stair__Up__Walk(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up__Walk(State) || Hand_In_Hand__Middle__Stair__Up__Walk(State) || Hand_In_Hand__Back__Stair__Up__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Up__Walk(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.stair.up.walk)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Up__Walk(int State)
    {
        if (State == state._id.hand_In_Hand.middle.stair.up.walk)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Stair__Up__Walk(int State)
    {
        if (State == state._id.hand_In_Hand.back.stair.up.walk)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Descending branch, with the same three positions and the same idle and walk split as the up
    /// branch.
    /// </summary>
    public bool Hand_In_Hand__Stair__Down(int State)
    {
        if (Hand_In_Hand__Stair__Down__Idle(State) || Hand_In_Hand__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Stair__Down__Idle(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Down__Idle(State) || Hand_In_Hand__Middle__Stair__Down__Idle(State) || Hand_In_Hand__Back__Stair__Down__Idle(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Down__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.stair.down.idle)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Down__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.middle.stair.down.idle)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Stair__Down__Idle(int State)
    {
        if (State == state._id.hand_In_Hand.back.stair.down.idle)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Stair__Down__Walk(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Down__Walk(State) || Hand_In_Hand__Middle__Stair__Down__Walk(State) || Hand_In_Hand__Back__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Down__Walk(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.stair.down.walk)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Down__Walk(int State)
    {
        if (State == state._id.hand_In_Hand.middle.stair.down.walk)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Stair__Down__Walk(int State)
    {
        if (State == state._id.hand_In_Hand.back.stair.down.walk)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The methods from here on regroup the same twelve stair leaves by position first, then by
    /// direction or motion. They add no new ids.
    /// </summary>
    public bool Hand_In_Hand__Front__Front__Stair__Idle(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up__Idle(State) || Hand_In_Hand__Front__Front__Stair__Down__Idle(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Used by Hand_In_Hand__Front and Front__Front to take in all four _front stair ids at once.
    /// </summary>
    public bool Hand_In_Hand__Front__Front__Stair(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up(State) || Hand_In_Hand__Front__Front__Stair__Down(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Up(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up__Idle(State) || Hand_In_Hand__Front__Front__Stair__Up__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Down(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Down__Idle(State) || Hand_In_Hand__Front__Front__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Stair__Walk(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up__Walk(State) || Hand_In_Hand__Front__Front__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Lists all four middle stair leaves directly instead of going through Middle__Stair__Up and
    /// Middle__Stair__Down; the result is the same.
    /// </summary>
    public bool Hand_In_Hand__Middle__Stair(int State)
    {
        if (Hand_In_Hand__Middle__Stair__Up__Idle(State) || Hand_In_Hand__Middle__Stair__Up__Walk(State) || Hand_In_Hand__Middle__Stair__Down__Idle(State) || Hand_In_Hand__Middle__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Up(int State)
    {
        if (Hand_In_Hand__Middle__Stair__Up__Idle(State) || Hand_In_Hand__Middle__Stair__Up__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Down(int State)
    {
        if (Hand_In_Hand__Middle__Stair__Down__Idle(State) || Hand_In_Hand__Middle__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Stair__Walk(int State)
    {
        if (Hand_In_Hand__Middle__Stair__Up__Walk(State) || Hand_In_Hand__Middle__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Used by Back and Passive__Ground. It includes both directions, idle and walk.
    /// </summary>
    public bool Hand_In_Hand__Back__Stair(int State)
    {
        if (Hand_In_Hand__Back__Stair__Up__Idle(State) || Hand_In_Hand__Back__Stair__Up__Walk(State) || Hand_In_Hand__Back__Stair__Down__Idle(State) || Hand_In_Hand__Back__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Stair__Walk(int State)
    {
        if (Hand_In_Hand__Back__Stair__Up__Walk(State) || Hand_In_Hand__Back__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Assigns stair ids to the right-arm side: _front descending and back ascending. Middle stair
    /// ids appear in neither this list nor the left one, so Chain_Arm__Right and Chain_Arm__Left
    /// both return false for them.
    /// </summary>
    private bool Hand_In_Hand__Stair__Chain_Arm__Right(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Down__Idle(State) || Hand_In_Hand__Front__Front__Stair__Down__Walk(State) || Hand_In_Hand__Back__Stair__Up__Idle(State) || Hand_In_Hand__Back__Stair__Up__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Mirror of the right-side list: _front ascending and back descending. Changing a direction
    /// here without changing the right list would leave a stair id on both sides or on neither.
    /// </summary>
    private bool Hand_In_Hand__Stair__Chain_Arm__Left(int State)
    {
        if (Hand_In_Hand__Front__Front__Stair__Up__Idle(State) || Hand_In_Hand__Front__Front__Stair__Up__Walk(State) || Hand_In_Hand__Back__Stair__Down__Idle(State) || Hand_In_Hand__Back__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Air(int State)
    {
        if (Hand_In_Hand__Jump(State) || Hand_In_Hand__Front__Jump__Action(State) || Hand_In_Hand__Fly(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Jump(int State)
    {
        if (Hand_In_Hand__Front__Jump__Standard(State) || Hand_In_Hand__Middle__Jump(State) || Hand_In_Hand__Back__Jump(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Both leaves read jump.standard: front._front.jump.standard and front.back.jump.standard.
    /// </summary>
    public bool Hand_In_Hand__Front__Jump__Standard(int State)
    {
        if (Hand_In_Hand__Front__Front__Jump(State) || Hand_In_Hand__Front__Back__Jump(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Jump(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.jump.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Back__Jump(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.jump.standard)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same four-variant pattern as middle idle and run, read from middle.jump.
    /// </summary>
    public bool Hand_In_Hand__Middle__Jump(int State)
    {
        if (Hand_In_Hand__Middle__Jump__Standard(State) || Hand_In_Hand__Middle__Jump__Up(State) || Hand_In_Hand__Middle__Jump__Front(State) || Hand_In_Hand__Middle__Jump__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Jump__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.middle.jump.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Jump__Up(int State)
    {
        if (State == state._id.hand_In_Hand.middle.jump.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Jump__Front(int State)
    {
        if (State == state._id.hand_In_Hand.middle.jump.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Jump__Back(int State)
    {
        if (State == state._id.hand_In_Hand.middle.jump.back)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Back jump uses the four variants under back.jump.
    /// </summary>
    public bool Hand_In_Hand__Back__Jump(int State)
    {
        if (Hand_In_Hand__Back__Jump__Standard(State) || Hand_In_Hand__Back__Jump__Up(State) || Hand_In_Hand__Back__Jump__Front(State) || Hand_In_Hand__Back__Jump__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Jump__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.back.jump.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Jump__Up(int State)
    {
        if (State == state._id.hand_In_Hand.back.jump.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Jump__Front(int State)
    {
        if (State == state._id.hand_In_Hand.back.jump.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Jump__Back(int State)
    {
        if (State == state._id.hand_In_Hand.back.jump.back)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Jump action exists only for the front position, with one id per sub-role. Middle and back
    /// have no jump action id in this class.
    /// </summary>
    public bool Hand_In_Hand__Front__Jump__Action(int State)
    {
        if (Hand_In_Hand__Front__Front__Jump__Action(State) || Hand_In_Hand__Front__Back__Jump__Action(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Jump__Action(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.jump.action)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Back__Jump__Action(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.jump.action)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Fly(int State)
    {
        if (Hand_In_Hand__Front__Fly(State) || Hand_In_Hand__Middle__Fly(State) || Hand_In_Hand__Back__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Front fly is true for either sub-role's single fly id.
    /// </summary>
    public bool Hand_In_Hand__Front__Fly(int State)
    {
        if (Hand_In_Hand__Front__Front__Fly(State) || Hand_In_Hand__Front__Back__Fly(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Front__Fly(int State)
    {
        if (State == state._id.hand_In_Hand.front._front.fly)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Front__Back__Fly(int State)
    {
        if (State == state._id.hand_In_Hand.front.back.fly)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Middle fly uses the same four variant names as middle idle, run and jump.
    /// </summary>
    public bool Hand_In_Hand__Middle__Fly(int State)
    {
        if (Hand_In_Hand__Middle__Fly__Standard(State) || Hand_In_Hand__Middle__Fly__Up(State) || Hand_In_Hand__Middle__Fly__Front(State) || Hand_In_Hand__Middle__Fly__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Fly__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.middle.fly.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Fly__Up(int State)
    {
        if (State == state._id.hand_In_Hand.middle.fly.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Fly__Front(int State)
    {
        if (State == state._id.hand_In_Hand.middle.fly.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Fly__Back(int State)
    {
        if (State == state._id.hand_In_Hand.middle.fly.back)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Back fly reads the four variants under back.fly.
    /// </summary>
    public bool Hand_In_Hand__Back__Fly(int State)
    {
        if (Hand_In_Hand__Back__Fly__Standard(State) || Hand_In_Hand__Back__Fly__Up(State) || Hand_In_Hand__Back__Fly__Front(State) || Hand_In_Hand__Back__Fly__Back(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Fly__Standard(int State)
    {
        if (State == state._id.hand_In_Hand.back.fly.standard)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Fly__Up(int State)
    {
        if (State == state._id.hand_In_Hand.back.fly.up)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Fly__Front(int State)
    {
        if (State == state._id.hand_In_Hand.back.fly.front)
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Fly__Back(int State)
    {
        if (State == state._id.hand_In_Hand.back.fly.back)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Edge(int State)
    {
        if (Hand_In_Hand__Front(State) || Hand_In_Hand__Back(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Passive is middle or back, meaning every position except front. Trace: back.fly.up passes
    /// Back__Fly__Up, Back__Fly and Back, so this returns true; front._front.fly passes neither
    /// Middle nor Back, so it returns false.
    /// </summary>
    public bool Hand_In_Hand__Passive(int State)
    {
        if (Hand_In_Hand__Middle(State) || Hand_In_Hand__Back(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Covers passive states on the ground: the middle and back groups for idle, shake, run and
    /// stair, plus the back greet. Jump and fly are excluded, so an id that is true for
    /// Passive__Jump or Passive__Fly is false here.
    /// </summary>
    public bool Hand_In_Hand__Passive__Ground(int State)
    {
        if (Hand_In_Hand__Middle__Idle(State) || Hand_In_Hand__Middle__Shake(State) || Hand_In_Hand__Middle__Run(State) || Hand_In_Hand__Middle__Stair(State) || Hand_In_Hand__Back__Idle(State) || Hand_In_Hand__Back__Shake(State) || Hand_In_Hand__Back__Greet(State) || Hand_In_Hand__Back__Run(State) || Hand_In_Hand__Back__Stair(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only the descending stair ids of the passive positions, idle or walking; ascending ids
    /// return false.
    /// </summary>
    public bool Hand_In_Hand__Passive__Stair__Down(int State)
    {
        if (Hand_In_Hand__Middle__Stair__Down__Idle(State) || Hand_In_Hand__Middle__Stair__Down__Walk(State) || Hand_In_Hand__Back__Stair__Down__Idle(State) || Hand_In_Hand__Back__Stair__Down__Walk(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Passive jumps are the four middle and four back variants; the front jump ids are left out.
    /// </summary>
    public bool Hand_In_Hand__Passive__Jump(int State)
    {
        if (Hand_In_Hand__Middle__Jump(State) || Hand_In_Hand__Back__Jump(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Flying counterpart of Passive__Jump, with the same eight-variant shape.
    /// </summary>
    public bool Hand_In_Hand__Passive__Fly(int State)
    {
        if (Hand_In_Hand__Middle__Fly(State) || Hand_In_Hand__Back__Fly(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Front(int State)
    {
        if (Hand_In_Hand__Front__Idle(State) || Hand_In_Hand__Front__Shake(State) || Hand_In_Hand__Front__Run(State) || Hand_In_Hand__Front__Action(State) || Hand_In_Hand__Front__Front__Stair(State) || Hand_In_Hand__Front__Jump(State) || Hand_In_Hand__Front__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Covers the _front sub-role only. It includes Front__Action__Up, whose leaf reads
    /// front._front.action.up, and Front__Front__Stair. Shake is not listed, since the front shake
    /// ids sit under front.back.
    /// </summary>
    public bool Hand_In_Hand__Front__Front(int State)
    {
        if (Hand_In_Hand__Front__Front__Idle(State) || Hand_In_Hand__Front__Front__Run(State) || Hand_In_Hand__Front__Front__Action__Standard(State) || Hand_In_Hand__Front__Action__Up(State) || Hand_In_Hand__Front__Front__Stair(State) || Hand_In_Hand__Front__Front__Jump(State) || Hand_In_Hand__Front__Front__Jump__Action(State) || Hand_In_Hand__Front__Front__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Covers the back sub-role of the front position. The shake ids read from front.back.shake are
    /// not listed here, so a front shake id is true in Hand_In_Hand__Front but false in this
    /// method.
    /// </summary>
    public bool Hand_In_Hand__Front__Back(int State)
    {
        if (Hand_In_Hand__Front__Back__Idle(State) || Hand_In_Hand__Front__Back__Run(State) || Hand_In_Hand__Front__Back__Action(State) || Hand_In_Hand__Front__Back__Jump(State) || Hand_In_Hand__Front__Back__Jump__Action(State) || Hand_In_Hand__Front__Back__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Used by Hand_In_Hand__Front. It combines the standard jumps and jump actions of both front
    /// sub-roles.
    /// </summary>
    public bool Hand_In_Hand__Front__Jump(int State)
    {
        if (Hand_In_Hand__Front__Jump__Standard(State) || Hand_In_Hand__Front__Jump__Action(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Middle(int State)
    {
        if (Hand_In_Hand__Middle__Idle(State) || Hand_In_Hand__Middle__Shake(State) || Hand_In_Hand__Middle__Run(State) || Hand_In_Hand__Middle__Stair(State) || Hand_In_Hand__Middle__Jump(State) || Hand_In_Hand__Middle__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Regroups the middle position by variant instead of by motion: standard across idle, run,
    /// jump and fly. Shake and stair have no variants and are left out. The next three methods do
    /// the same for up, front and back.
    /// </summary>
    public bool Hand_In_Hand__Middle__Standard(int State)
    {
        if (Hand_In_Hand__Middle__Idle__Standard(State) || Hand_In_Hand__Middle__Run__Standard(State) || Hand_In_Hand__Middle__Jump__Standard(State) || Hand_In_Hand__Middle__Fly__Standard(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Up variant of middle across the four motions, for example middle.jump.up.
    /// </summary>
    public bool Hand_In_Hand__Middle__Up(int State)
    {
        if (Hand_In_Hand__Middle__Idle__Up(State) || Hand_In_Hand__Middle__Run__Up(State) || Hand_In_Hand__Middle__Jump__Up(State) || Hand_In_Hand__Middle__Fly__Up(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Front(int State)
    {
        if (Hand_In_Hand__Middle__Idle__Front(State) || Hand_In_Hand__Middle__Run__Front(State) || Hand_In_Hand__Middle__Jump__Front(State) || Hand_In_Hand__Middle__Fly__Front(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Middle__Back(int State)
    {
        if (Hand_In_Hand__Middle__Idle__Back(State) || Hand_In_Hand__Middle__Run__Back(State) || Hand_In_Hand__Middle__Jump__Back(State) || Hand_In_Hand__Middle__Fly__Back(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Back(int State)
    {
        if (Hand_In_Hand__Back__Idle(State) || Hand_In_Hand__Back__Shake(State) || Hand_In_Hand__Back__Greet(State) || Hand_In_Hand__Back__Run(State) || Hand_In_Hand__Back__Stair(State) || Hand_In_Hand__Back__Jump(State) || Hand_In_Hand__Back__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Variant regrouping for back, matching the four middle variant methods above.
    /// </summary>
    public bool Hand_In_Hand__Back__Standard(int State)
    {
        if (Hand_In_Hand__Back__Idle__Standard(State) || Hand_In_Hand__Back__Run__Standard(State) || Hand_In_Hand__Back__Jump__Standard(State) || Hand_In_Hand__Back__Fly__Standard(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Up(int State)
    {
        if (Hand_In_Hand__Back__Idle__Up(State) || Hand_In_Hand__Back__Run__Up(State) || Hand_In_Hand__Back__Jump__Up(State) || Hand_In_Hand__Back__Fly__Up(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Front(int State)
    {
        if (Hand_In_Hand__Back__Idle__Front(State) || Hand_In_Hand__Back__Run__Front(State) || Hand_In_Hand__Back__Jump__Front(State) || Hand_In_Hand__Back__Fly__Front(State))
        {
            return true;
        }

        return false;
    }

    public bool Hand_In_Hand__Back__Back(int State)
    {
        if (Hand_In_Hand__Back__Idle__Back(State) || Hand_In_Hand__Back__Run__Back(State) || Hand_In_Hand__Back__Jump__Back(State) || Hand_In_Hand__Back__Fly__Back(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Hand_In_Hand__Chain_Arm__Right(int State)
    {
        if (Hand_In_Hand__Front__Front__Idle(State) || Hand_In_Hand__Front__Front__Run(State) || Hand_In_Hand__Front__Front__Action__Standard(State) || Hand_In_Hand__Stair__Chain_Arm__Right(State) || Hand_In_Hand__Front__Front__Jump(State) || Hand_In_Hand__Front__Front__Jump__Action(State) || Hand_In_Hand__Front__Front__Fly(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Left arm: every shake, the front.back sub-role states, the _front up action, back idle, run,
    /// jump and fly, and the left-side stair ids. The back greet and middle idle, run, stair, jump
    /// and fly appear in neither arm list.
    /// </summary>
    public bool Hand_In_Hand__Chain_Arm__Left(int State)
    {
        if (Hand_In_Hand__Shake(State) || Hand_In_Hand__Front__Back__Idle(State) || Hand_In_Hand__Front__Back__Run(State) || Hand_In_Hand__Front__Back__Action(State) || Hand_In_Hand__Front__Action__Up(State) || Hand_In_Hand__Front__Back__Jump(State) || Hand_In_Hand__Front__Back__Jump__Action(State) || Hand_In_Hand__Front__Back__Fly(State) || Hand_In_Hand__Back__Idle(State) || Hand_In_Hand__Back__Run(State) || Hand_In_Hand__Stair__Chain_Arm__Left(State) || Hand_In_Hand__Back__Jump(State) || Hand_In_Hand__Back__Fly(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Clapping(int State)
    {
        if (Clapping__Action(State) || Clapping__End(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Clapping__Action(int State)
    {
        if (State == state._id.clapping.action)
        {
            return true;
        }

        return false;
    }

    public bool Clapping__End(int State)
    {
        if (State == state._id.clapping.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Slap has two numbered variants, _1 and _2, each with ready, action and end, and this group
    /// accepts all six ids.
    /// </summary>
    public bool Slap(int State)
    {
        if (Slap__Ready(State) || Slap__Action(State) || Slap__End(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Phase tests span both variants. Use the Slap__1__ and Slap__2__ leaves below when the
    /// variant matters.
    /// </summary>
    public bool Slap__Ready(int State)
    {
        if (State == state._id.slap._1.ready || State == state._id.slap._2.ready)
        {
            return true;
        }

        return false;
    }

    public bool Slap__Action(int State)
    {
        if (State == state._id.slap._1.action || State == state._id.slap._2.action)
        {
            return true;
        }

        return false;
    }

    public bool Slap__End(int State)
    {
        if (State == state._id.slap._1.end || State == state._id.slap._2.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The variant-specific leaves each test a single id. For example, slap._2.ready is true in
    /// Slap__2__Ready and Slap__Ready but false in Slap__1__Ready.
    /// </summary>
    public bool Slap__1__Ready(int State)
    {
        if (State == state._id.slap._1.ready)
        {
            return true;
        }

        return false;
    }

    public bool Slap__1__Action(int State)
    {
        if (State == state._id.slap._1.action)
        {
            return true;
        }

        return false;
    }

    public bool Slap__1__End(int State)
    {
        if (State == state._id.slap._1.end)
        {
            return true;
        }

        return false;
    }

    public bool Slap__2__Ready(int State)
    {
        if (State == state._id.slap._2.ready)
        {
            return true;
        }

        return false;
    }

    public bool Slap__2__Action(int State)
    {
        if (State == state._id.slap._2.action)
        {
            return true;
        }

        return false;
    }

    public bool Slap__2__End(int State)
    {
        if (State == state._id.slap._2.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ready has a static and an animation form. Action is rock, paper or scissors, whose ids sit
    /// directly under rock_Paper_Scissors rather than under an action table.
    /// </summary>
    public bool Rock_Paper_Scissors(int State)
    {
        if (Rock_Paper_Scissors__Ready(State) || Rock_Paper_Scissors__Action(State))
        {
            return true;
        }

        return false;
    }

    public bool Rock_Paper_Scissors__Ready(int State)
    {
        if (Rock_Paper_Scissors__Ready__Static(State) || Rock_Paper_Scissors__Ready__Animation(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The field is named _static, with a leading underscore, inside rock_Paper_Scissors.ready.
    /// </summary>
    public bool Rock_Paper_Scissors__Ready__Static(int State)
    {
        if (State == state._id.rock_Paper_Scissors.ready._static)
        {
            return true;
        }

        return false;
    }

    public bool Rock_Paper_Scissors__Ready__Animation(int State)
    {
        if (State == state._id.rock_Paper_Scissors.ready.animation)
        {
            return true;
        }

        return false;
    }

    public bool Rock_Paper_Scissors__Action(int State)
    {
        if (Rock_Paper_Scissors__Action__Rock(State) || Rock_Paper_Scissors__Action__Paper(State) || Rock_Paper_Scissors__Action__Scissors(State))
        {
            return true;
        }

        return false;
    }

    public bool Rock_Paper_Scissors__Action__Rock(int State)
    {
        if (State == state._id.rock_Paper_Scissors.rock)
        {
            return true;
        }

        return false;
    }

    public bool Rock_Paper_Scissors__Action__Paper(int State)
    {
        if (State == state._id.rock_Paper_Scissors.paper)
        {
            return true;
        }

        return false;
    }

    public bool Rock_Paper_Scissors__Action__Scissors(int State)
    {
        if (State == state._id.rock_Paper_Scissors.scissors)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Two phases, ready and action, with no end id.
    /// </summary>
    public bool Fart(int State)
    {
        if (Fart__Ready(State) || Fart__Action(State))
        {
            return true;
        }

        return false;
    }

    public bool Fart__Ready(int State)
    {
        if (State == state._id.fart.ready)
        {
            return true;
        }

        return false;
    }

    public bool Fart__Action(int State)
    {
        if (State == state._id.fart.action)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same ready and action pair as Fart, read from the give table.
    /// </summary>
    public bool Give(int State)
    {
        if (Give__Ready(State) || Give__Action(State))
        {
            return true;
        }

        return false;
    }

    public bool Give__Ready(int State)
    {
        if (State == state._id.give.ready)
        {
            return true;
        }

        return false;
    }

    public bool Give__Action(int State)
    {
        if (State == state._id.give.action)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A single id, with no phases.
    /// </summary>
    public bool Smell_Flower(int State)
    {
        if (State == state._id.smell_Flower)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Drink includes clinking: the standard ready and action plus the clink ready and both clink
    /// actions. An id equal to drink.clink.action.combo is true here by way of Clink__Action.
    /// </summary>
    public bool Drink(int State)
    {
        if (Drink__Ready(State) || Drink__Action(State) || Clink__Ready(State) || Clink__Action(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads drink.standard.ready; clink has its own ready under drink.clink.
    /// </summary>
    public bool Drink__Ready(int State)
    {
        if (State == state._id.drink.standard.ready)
        {
            return true;
        }

        return false;
    }

    public bool Drink__Action(int State)
    {
        if (State == state._id.drink.standard.action)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Clink__Ready(int State)
    {
        if (State == state._id.drink.clink.ready)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Clink__Action(int State)
    {
        if (Clink__Action__Standard(State) || Clink__Action__Combo(State))
        {
            return true;
        }

        return false;
    }

    public bool Clink__Action__Standard(int State)
    {
        if (State == state._id.drink.clink.action.standard)
        {
            return true;
        }

        return false;
    }

    public bool Clink__Action__Combo(int State)
    {
        if (State == state._id.drink.clink.action.combo)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sneeze phases are ready, action, and an end that is either standard or one of five control
    /// forms.
    /// </summary>
    public bool Sneeze(int State)
    {
        if (Sneeze__Ready(State) || Sneeze__Action(State) || Sneeze__End__Standard(State) || Sneeze__End__Control(State))
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__Ready(int State)
    {
        if (State == state._id.sneeze.ready)
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__Action(int State)
    {
        if (State == state._id.sneeze.action)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Sneeze__End__Standard(int State)
    {
        if (State == state._id.sneeze.end.standard)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The five control ends are middle, left, right, up and down. Sneeze__End__Standard is kept
    /// out, so these two end methods divide the end ids between them.
    /// </summary>
    public bool Sneeze__End__Control(int State)
    {
        if (Sneeze__End__Middle(State) || Sneeze__End__Left(State) || Sneeze__End__Right(State) || Sneeze__End__Up(State) || Sneeze__End__Down(State))
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__End__Middle(int State)
    {
        if (State == state._id.sneeze.end.middle)
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__End__Left(int State)
    {
        if (State == state._id.sneeze.end.left)
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__End__Right(int State)
    {
        if (State == state._id.sneeze.end.right)
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__End__Up(int State)
    {
        if (State == state._id.sneeze.end.up)
        {
            return true;
        }

        return false;
    }

    public bool Sneeze__End__Down(int State)
    {
        if (State == state._id.sneeze.end.down)
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Broom_Sweep(int State)
    {
        if (Broom_Sweep__Action(State) || Broom_Sweep__Combo(State) || Broom_Sweep__Idle(State))
        {
            return true;
        }

        return false;
    }

    public bool Broom_Sweep__Action(int State)
    {
        if (State == state._id.broom_Sweep.action)
        {
            return true;
        }

        return false;
    }

    public bool Broom_Sweep__Combo(int State)
    {
        if (State == state._id.broom_Sweep.combo)
        {
            return true;
        }

        return false;
    }

    public bool Broom_Sweep__Idle(int State)
    {
        if (State == state._id.broom_Sweep.idle)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Joins three groups: the up image (held up closed or open, or changing between the two),
    /// shelter and together.
    /// </summary>
    public bool Umberlla__Ground(int State)
    {
        if (Umberlla__Up__Image(State) || Umberlla__Shelter(State) || Umberlla__Together(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The up image combines the two held-up ids with the two change ids, close.open and
    /// open.close.
    /// </summary>
    public bool Umberlla__Up__Image(int State)
    {
        if (Umberlla__Up(State) || Umberlla__Change(State))
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Up(int State)
    {
        if (Umberlla__Close__Up(State) || Umberlla__Open__Up(State))
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Close__Up(int State)
    {
        if (State == state._id.umberlla.close.up)
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Open__Up(int State)
    {
        if (State == state._id.umberlla.open.up)
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Change(int State)
    {
        if (Umberlla__Close__To__Open(State) || Umberlla__Open__To__Close(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads close.open, which sits in the close table; Umberlla__Open__To__Close reads open.close
    /// from the open table.
    /// </summary>
    public bool Umberlla__Close__To__Open(int State)
    {
        if (State == state._id.umberlla.close.open)
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Open__To__Close(int State)
    {
        if (State == state._id.umberlla.open.close)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shelter is stored under the open table.
    /// </summary>
    public bool Umberlla__Shelter(int State)
    {
        if (State == state._id.umberlla.open.shelter)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Together covers two static pairs (standard and down, each with a shy form) and the kiss
    /// action and end.
    /// </summary>
    public bool Umberlla__Together(int State)
    {
        if (Umberlla__Together__Standard__Static(State) || Umberlla__Together__Down__Static(State) || Umberlla__Together__Kiss(State))
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Standard__Static(int State)
    {
        if (Umberlla__Together__Standard(State) || Umberlla__Together__Shy(State))
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Standard(int State)
    {
        if (State == state._id.umberlla.together.standard)
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Shy(int State)
    {
        if (State == state._id.umberlla.together.standard_Shy)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The down pose and its shy form; the shy id field is down_Shy.
    /// </summary>
    public bool Umberlla__Together__Down__Static(int State)
    {
        if (Umberlla__Together__Down(State) || Umberlla__Together__Down_Shy(State))
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Down(int State)
    {
        if (State == state._id.umberlla.together.down)
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Down_Shy(int State)
    {
        if (State == state._id.umberlla.together.down_Shy)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Kiss inside together has only action and end, unlike Kiss, which also has ready and combo.
    /// </summary>
    public bool Umberlla__Together__Kiss(int State)
    {
        if (Umberlla__Together__Kiss__Action(State) || Umberlla__Together__Kiss__End(State))
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Kiss__Action(int State)
    {
        if (State == state._id.umberlla.together.kiss.action)
        {
            return true;
        }

        return false;
    }

    public bool Umberlla__Together__Kiss__End(int State)
    {
        if (State == state._id.umberlla.together.kiss.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A single id, with no phases.
    /// </summary>
    public bool Watering(int State)
    {
        if (State == state._id.watering)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Blow bubble is split into ready and action-with-end, the same two-part shape Whistle uses.
    /// </summary>
    public bool Blow_Bubble(int State)
    {
        if (Blow_Bubble__Ready(State) || Blow_Bubble__Action_And_End(State))
        {
            return true;
        }

        return false;
    }

    public bool Blow_Bubble__Ready(int State)
    {
        if (State == state._id.blow_Bubble.ready)
        {
            return true;
        }

        return false;
    }

    public bool Blow_Bubble__Action(int State)
    {
        if (State == state._id.blow_Bubble.action)
        {
            return true;
        }

        return false;
    }

    public bool Blow_Bubble__End(int State)
    {
        if (State == state._id.blow_Bubble.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Used by Blow_Bubble; true for action or end but not for ready.
    /// </summary>
    public bool Blow_Bubble__Action_And_End(int State)
    {
        if (Blow_Bubble__Action(State) || Blow_Bubble__End(State))
        {
            return true;
        }

        return false;
    }

    public bool Whistle(int State)
    {
        if (Whistle__Ready(State) || Whistle__Action_And_End(State))
        {
            return true;
        }

        return false;
    }

    public bool Whistle__Ready(int State)
    {
        if (State == state._id.whistle.ready)
        {
            return true;
        }

        return false;
    }

    public bool Whistle__Action(int State)
    {
        if (State == state._id.whistle.action)
        {
            return true;
        }

        return false;
    }

    public bool Whistle__End(int State)
    {
        if (State == state._id.whistle.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Used by Whistle; it pairs action and end the same way Blow_Bubble__Action_And_End does.
    /// </summary>
    public bool Whistle__Action_And_End(int State)
    {
        if (Whistle__Action(State) || Whistle__End(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Slash has down and up directions, each with ready, standard and forward actions, and end.
    /// Slash__Ready, Slash__Action and Slash__End regroup those eight ids by phase.
    /// </summary>
    public bool Slash(int State)
    {
        if (Slash__Down(State) || Slash__Up(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Down direction: four ids, all read from slash.down.
    /// </summary>
    public bool Slash__Down(int State)
    {
        if (Slash__Down__Ready(State) || Slash__Down__Action__Standard(State) || Slash__Down__Action__Forward(State) || Slash__Down__End(State))
        {
            return true;
        }

        return false;
    }

    public bool Slash__Down__Ready(int State)
    {
        if (State == state._id.slash.down.ready)
        {
            return true;
        }

        return false;
    }

    public bool Slash__Down__Action__Standard(int State)
    {
        if (State == state._id.slash.down.action.standard)
        {
            return true;
        }

        return false;
    }

    public bool Slash__Down__Action__Forward(int State)
    {
        if (State == state._id.slash.down.action.forward)
        {
            return true;
        }

        return false;
    }

    public bool Slash__Down__End(int State)
    {
        if (State == state._id.slash.down.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Up direction, mirroring the down branch under slash.up.
    /// </summary>
    public bool Slash__Up(int State)
    {
        if (Slash__Up__Ready(State) || Slash__Up__Action__Standard(State) || Slash__Up__Action__Forward(State) || Slash__Up__End(State))
        {
            return true;
        }

        return false;
    }

    public bool Slash__Up__Ready(int State)
    {
        if (State == state._id.slash.up.ready)
        {
            return true;
        }

        return false;
    }

    public bool Slash__Up__Action__Standard(int State)
    {
        if (State == state._id.slash.up.action.standard)
        {
            return true;
        }

        return false;
    }

    public bool Slash__Up__Action__Forward(int State)
    {
        if (State == state._id.slash.up.action.forward)
        {
            return true;
        }

        return false;
    }

    public bool Slash__Up__End(int State)
    {
        if (State == state._id.slash.up.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ready phase across both directions.
    /// </summary>
    public bool Slash__Ready(int State)
    {
        if (Slash__Down__Ready(State) || Slash__Up__Ready(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Combines both directions' standard and forward actions through the two private helpers
    /// below.
    /// </summary>
    public bool Slash__Action(int State)
    {
        if (Slash__Action__Down(State) || Slash__Action__Up(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    private bool Slash__Action__Down(int State)
    {
        if (Slash__Down__Action__Standard(State) || Slash__Down__Action__Forward(State))
        {
            return true;
        }

        return false;
    }

    private bool Slash__Action__Up(int State)
    {
        if (Slash__Up__Action__Standard(State) || Slash__Up__Action__Forward(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// End phase across both directions.
    /// </summary>
    public bool Slash__End(int State)
    {
        if (Slash__Down__End(State) || Slash__Up__End(State))
        {
            return true;
        }

        return false;
    }

    //--------------------------------//

    public bool Gun_Shoot(int State)
    {
        if (Gun_Shoot__Shoot(State) || Gun_Shoot__End(State))
        {
            return true;
        }

        return false;
    }

    public bool Gun_Shoot__Shoot(int State)
    {
        if (State == state._id.gun_Shoot.shoot)
        {
            return true;
        }

        return false;
    }

    public bool Gun_Shoot__End(int State)
    {
        if (State == state._id.gun_Shoot.end)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Throw has a charge followed by a standard or up action; no end id is tested.
    /// </summary>
    public bool Throw(int State)
    {
        if (Throw__Charge(State) || Throw__Action__Standard(State) || Throw__Action__Up(State))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The table field is named _throw, with a leading underscore, under state._id.
    /// </summary>
    public bool Throw__Charge(int State)
    {
        if (State == state._id._throw.charge)
        {
            return true;
        }

        return false;
    }

    public bool Throw__Action__Standard(int State)
    {
        if (State == state._id._throw.action.standard)
        {
            return true;
        }

        return false;
    }

    public bool Throw__Action__Up(int State)
    {
        if (State == state._id._throw.action.up)
        {
            return true;
        }

        return false;
    }
}
