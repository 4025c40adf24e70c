/*
 * Classifies an integer character state by comparing it with the ids held under state._id,
 * answering yes or no for a single state or for a family of states. The leaf methods each test
 * equality with one id. The grouping methods OR leaves and other groups together, so one call can
 * fan out into a tree of comparisons. Three groups also ask members of action about states this
 * class does not list itself. Nothing is cached: every call reads the ids afresh through state, so
 * both references must be set before the first query, and answers follow whatever values the ids
 * hold at that moment.
 */
using UnityEngine;
public class Character__State__Term__Standard : MyBehaviour
{
    /// <summary>
    /// Source of every id the leaf predicates compare against. It is read through _id on each call,
    /// so a change to it or to its ids changes the answers at once, with no refresh step.
    /// </summary>
    public Character__State state;
    /// <summary>
    /// Only Carry__Objects, Give__Action__Common and To__Slap_Bear__1 read this field; every other
    /// predicate works from state alone.
    /// </summary>
    public Character__State__Term__Standard__Action action;
    /// <summary>
    /// Collects the carry-family states: the carrying idles, stuns, look-ups, dash and brake, the
    /// carry and throw-charge forms of run, jump and fly, and picking objects up. That makes
    /// fifteen local ids, after which action.Action__Carry and then action.Throw__Charge are asked.
    /// With distinct ids, state._id.jump.throw_Charge fails the first seven tests (eleven ids), and
    /// then Jump__Carry__Objects matches it, so neither action member is called. Of the pick states
    /// only objects-up is counted here.
    /// </summary>
    public bool Carry__Objects (int State)
    {
        if
            (
            Idle__Carry (State)
            ||
            Stun__Carry (State)
            ||
            Pick__Objects__Up (State)
            ||

            Look_Up__Carry (State)
            ||
            Run__Carry__Objects (State)
            ||
            Dash__Carry (State)
            ||
            Brake__Carry (State)

            ||
            Jump__Carry__Objects (State)
            ||
            Fly__Carry__Objects (State)
            ||
            action.Action__Carry (State)
            ||
            action.Throw__Charge (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True for the squatting kneel-give action, or for anything action.Give__Action accepts. The
    /// local id is tested first, so the action member is consulted only when it misses.
    /// </summary>
    public bool Give__Action__Common (int State)
    {
        if
            (
            Squat__Kneel_Give__Action (State)
            ||
            action.Give__Action (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Wider than Idle: it adds the static and carrying look-ups. That gives eight ids: idle
    /// standard, shy, carry and carry-shy, and look-up standard, shy, carry and carry-shy. The
    /// throw-charge look-up is not part of it.
    /// </summary>
    public bool Image__Idle (int State)
    {
        if
            (
            Idle (State)
            ||
            Look_Up__Static (State)
            ||
            Look_Up__Carry (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Four ids: the two static idles from Idle__Static and the two carrying idles from
    /// Idle__Carry.
    /// </summary>
    public bool Idle (int State)
    {
        if
            (
            Idle__Static (State)
            ||
            Idle__Carry (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The non-carrying idles only. To__Slap_Bear__1 calls this rather than Idle, so the carrying
    /// idles do not qualify there.
    /// </summary>
    public bool Idle__Static (int State)
    {
        if
            (
            Idle__Standard (State)
            ||
            Idle__Shy (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Leaf test with a single equality. Like every leaf here, it returns false for any number
    /// other than its id, including numbers no state uses. If two ids held the same number, both of
    /// their predicates would be true for it, because nothing here checks that ids are distinct.
    /// </summary>
    public bool Idle__Standard (int State)
    {
        if
        (
            State == this.state._id.idle.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Idle__Shy (int State)
    {
        if
        (
            State == this.state._id.idle.shy
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Both carrying idles, standard and shy. Idle and Carry__Objects both pull this group in.
    /// </summary>
    public bool Idle__Carry (int State)
    {
        if
            (
            Idle__Carry__Standard (State)
            ||
            Idle__Carry__Shy (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Idle__Carry__Standard (int State)
    {
        if
        (
            State == this.state._id.idle.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Idle__Carry__Shy (int State)
    {
        if
        (
            State == this.state._id.idle.carry_Shy
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Four ids: the two standard stun phases and the two carrying ones, indexed _1 and _2 in the
    /// id tree.
    /// </summary>
    public bool Stun (int State)
    {
        if
            (
            Stun__Standard (State)
            ||
            Stun__Carry (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The non-carrying stun pair. This is the stun test To__Slap_Bear__1 accepts, while
    /// Carry__Objects takes the carrying pair instead.
    /// </summary>
    public bool Stun__Standard (int State)
    {
        if
            (
            Stun__Standard__1 (State)
            ||
            Stun__Standard__2 (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stun__Standard__1 (int State)
    {
        if
        (
            State == this.state._id.stun.standard._1
        )
        {
            return true;
        }
        return false;
    }
    public bool Stun__Standard__2 (int State)
    {
        if
        (
            State == this.state._id.stun.standard._2
        )
        {
            return true;
        }
        return false;
    }
    public bool Stun__Carry (int State)
    {
        if
            (
            Stun__Carry__1 (State)
            ||
            Stun__Carry__2 (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stun__Carry__1 (int State)
    {
        if
        (
            State == this.state._id.stun.carry._1
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Written as state rather than this.state. Both name the same field, because the parameter is
    /// State with a capital letter and C# names are case-sensitive.
    /// </summary>
    public bool Stun__Carry__2 (int State)
    {
        if
        (
            State == state._id.stun.carry._2
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Accepts the non-carrying idles, the non-carrying stuns, every slap-bear state, the
    /// non-carrying look-ups and down, then asks action.Kiss and action.Hand_In_Hand__Greet in that
    /// order. No locally listed id is a carrying variant. For example, state._id.slap_Bear._2._1
    /// fails the idle and stun tests and is then accepted by Slap_Bear, so neither action member is
    /// called.
    /// </summary>
    public bool To__Slap_Bear__1 (int State)
    {
        if
        (
            Idle__Static (State)
            ||
            Stun__Standard (State)
            ||
            Slap_Bear (State)
            ||
            Look_Up__Static (State)
            ||
            Down (State)
            ||
            action.Kiss (State)
            ||
            action.Hand_In_Hand__Greet (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Two-level tree: _1 and _2 each hold their own _1 and _2 ids, so four ids match in total.
    /// </summary>
    public bool Slap_Bear (int State)
    {
        if
            (
            Slap_Bear__1 (State)
            ||
            Slap_Bear__2 (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Slap_Bear__1 (int State)
    {
        if
            (
            Slap_Bear__1__1 (State)
            ||
            Slap_Bear__1__2 (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The id path slap_Bear._1._1 works like this: the outer index selects the Slap_Bear__1 or
    /// Slap_Bear__2 group, and the inner index selects the leaf within it.
    /// </summary>
    public bool Slap_Bear__1__1 (int State)
    {
        if
        (
            State == state._id.slap_Bear._1._1
        )
        {
            return true;
        }
        return false;
    }
    public bool Slap_Bear__1__2 (int State)
    {
        if
        (
            State == state._id.slap_Bear._1._2
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Second outer branch, built the same way as Slap_Bear__1 from its own two leaves.
    /// </summary>
    public bool Slap_Bear__2 (int State)
    {
        if
            (
            Slap_Bear__2__1 (State)
            ||
            Slap_Bear__2__2 (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Slap_Bear__2__1 (int State)
    {
        if
        (
            State == state._id.slap_Bear._2._1
        )
        {
            return true;
        }
        return false;
    }
    public bool Slap_Bear__2__2 (int State)
    {
        if
        (
            State == state._id.slap_Bear._2._2
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five ids: handheld up, down and change, and objects up and down. Both sub-groups are
    /// private, so outside code reaches them only through Pick or through the public leaves.
    /// </summary>
    public bool Pick (int State)
    {
        if
            (
            Pick__Handheld (State)
            ||
            Pick__Objects (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private grouping whose only caller is Pick. Callers that need one handheld phase use the
    /// public leaf methods.
    /// </summary>
    bool Pick__Handheld (int State)
    {
        if
            (
            Pick__Handheld__Up (State)
            ||
            Pick__Handheld__Down (State)
            ||
            Pick__Handheld__Change (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Pick__Handheld__Up (int State)
    {
        if
        (
            State == state._id.pick.handheld.up
        )
        {
            return true;
        }
        return false;
    }
    public bool Pick__Handheld__Down (int State)
    {
        if
        (
            State == state._id.pick.handheld.down
        )
        {
            return true;
        }
        return false;
    }
    public bool Pick__Handheld__Change (int State)
    {
        if
        (
            State == state._id.pick.handheld.change
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private grouping whose only caller is Pick. Carry__Objects bypasses it and calls
    /// Pick__Objects__Up directly.
    /// </summary>
    bool Pick__Objects (int State)
    {
        if
            (
            Pick__Objects__Up (State)
            ||
            Pick__Objects__Down (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The one pick leaf that Carry__Objects calls directly.
    /// </summary>
    public bool Pick__Objects__Up (int State)
    {
        if
        (
            State == state._id.pick.objects.up
        )
        {
            return true;
        }
        return false;
    }
    public bool Pick__Objects__Down (int State)
    {
        if
        (
            State == state._id.pick.objects.down
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Union of all six squat families, twenty ids in all. A State matching none of them is
    /// compared against all twenty before false comes back. A sneeze directional end sits three
    /// calls deep: Squat__Sneeze, then Squat__Sneeze__End__Control, then the direction leaf.
    /// </summary>
    public bool Squat (int State)
    {
        if
            (
            Squat__Static (State)
            ||
            Squat__Action (State)
            ||
            Squat__Fart (State)
            ||
            Squat__Rock_Paper_Scissors (State)
            ||
            Squat__Kneel_Give (State)
            ||
            Squat__Sneeze (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Static (int State)
    {
        if
            (
            Squat__Idle (State)
            ||
            Squat__Shy (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Compares against squat.standard; the method and the id have different names. Squat__Static
    /// pairs it with the shy squat.
    /// </summary>
    public bool Squat__Idle (int State)
    {
        if
        (
            State == state._id.squat.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Shy (int State)
    {
        if
        (
            State == state._id.squat.shy
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The flat id squat.action, separate from the action nodes inside the fart, kneel-give and
    /// sneeze families. Those families do not match it.
    /// </summary>
    public bool Squat__Action (int State)
    {
        if
        (
            State == state._id.squat.action
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The ready and action phases under squat.fart.
    /// </summary>
    public bool Squat__Fart (int State)
    {
        if
            (
            Squat__Fart__Ready (State)
            ||
            Squat__Fart__Action (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Fart__Ready (int State)
    {
        if
        (
            State == state._id.squat.fart.ready
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Fart__Action (int State)
    {
        if
        (
            State == state._id.squat.fart.action
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five ids: the two ready forms, static and animation, plus the three hand choices grouped by
    /// Squat__Rock_Paper_Scissors__Action.
    /// </summary>
    public bool Squat__Rock_Paper_Scissors (int State)
    {
        if
            (
            Squat__Rock_Paper_Scissors__Ready (State)
            ||
            Squat__Rock_Paper_Scissors__Action (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The static and animation ready forms, both read from the ready node.
    /// </summary>
    public bool Squat__Rock_Paper_Scissors__Ready (int State)
    {
        if
            (
            Squat__Rock_Paper_Scissors__Ready__Static (State)
            ||
            Squat__Rock_Paper_Scissors__Ready__Animation (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Ready__Static (int State)
    {
        if
        (
            State == state._id.squat.rock_Paper_Scissors.ready._static
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Ready__Animation (int State)
    {
        if
        (
            State == state._id.squat.rock_Paper_Scissors.ready.animation
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The three hand ids sit directly under rock_Paper_Scissors rather than under a nested node,
    /// unlike the ready pair, which sits under ready.
    /// </summary>
    public bool Squat__Rock_Paper_Scissors__Action (int State)
    {
        if
        (
            Squat__Rock_Paper_Scissors__Action__Rock (State)
            ||
            Squat__Rock_Paper_Scissors__Action__Paper (State)
            ||
            Squat__Rock_Paper_Scissors__Action__Scissors (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Action__Rock (int State)
    {
        if
        (
            State == state._id.squat.rock_Paper_Scissors.rock
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Action__Paper (int State)
    {
        if
        (
            State == state._id.squat.rock_Paper_Scissors.paper
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Action__Scissors (int State)
    {
        if
        (
            State == state._id.squat.rock_Paper_Scissors.scissors
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The ready and action phases. Only the action leaf is reused elsewhere, by
    /// Give__Action__Common.
    /// </summary>
    public bool Squat__Kneel_Give (int State)
    {
        if
            (
            Squat__Kneel_Give__Ready (State)
            ||
            Squat__Kneel_Give__Action (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Kneel_Give__Ready (int State)
    {
        if
        (
            State == state._id.squat.kneel_Give.ready
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Kneel_Give__Action (int State)
    {
        if
        (
            State == state._id.squat.kneel_Give.action
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Eight ids: ready, action, the standard end, and the five directional ends grouped by
    /// Squat__Sneeze__End__Control.
    /// </summary>
    public bool Squat__Sneeze (int State)
    {
        if
            (
            Squat__Sneeze__Ready (State)
            ||
            Squat__Sneeze__Action (State)
            ||
            Squat__Sneeze__End__Standard (State)
            ||
            Squat__Sneeze__End__Control (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__Ready (int State)
    {
        if
        (
            State == state._id.squat.sneeze.ready
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__Action (int State)
    {
        if
        (
            State == state._id.squat.sneeze.action
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// end.standard is tested on its own here and is kept apart from the five directional ends in
    /// Squat__Sneeze__End__Control.
    /// </summary>
    public bool Squat__Sneeze__End__Standard (int State)
    {
        if
        (
            State == state._id.squat.sneeze.end.standard
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five directional end ids under sneeze.end: middle, left, right, up and down. A State equal
    /// to end.standard fails all five and returns false here.
    /// </summary>
    public bool Squat__Sneeze__End__Control (int State)
    {
        if
            (
            Squat__Sneeze__End__Middle (State)
            ||
            Squat__Sneeze__End__Left (State)
            ||
            Squat__Sneeze__End__Right (State)
            ||
            Squat__Sneeze__End__Up (State)
            ||
            Squat__Sneeze__End__Down (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__End__Middle (int State)
    {
        if
        (
            State == state._id.squat.sneeze.end.middle
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__End__Left (int State)
    {
        if
        (
            State == state._id.squat.sneeze.end.left
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__End__Right (int State)
    {
        if
        (
            State == state._id.squat.sneeze.end.right
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__End__Up (int State)
    {
        if
        (
            State == state._id.squat.sneeze.end.up
        )
        {
            return true;
        }
        return false;
    }
    public bool Squat__Sneeze__End__Down (int State)
    {
        if
        (
            State == state._id.squat.sneeze.end.down
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five ids: static standard and shy, carrying standard and shy, and the throw-charge look-up.
    /// </summary>
    public bool Look_Up (int State)
    {
        if
            (
            Look_Up__Static (State)
            ||
            Look_Up__Carry (State)
            ||
            Look_Up__Throw_Charge (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Shared by Look_Up, Image__Idle and To__Slap_Bear__1, so changing its members changes all
    /// three.
    /// </summary>
    public bool Look_Up__Static (int State)
    {
        if
            (
            Look_Up__Standard (State)
            ||
            Look_Up__Shy (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Look_Up__Standard (int State)
    {
        if
        (
            State == state._id.look_Up.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Look_Up__Shy (int State)
    {
        if
        (
            State == state._id.look_Up.shy
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Shared by Look_Up, Carry__Objects and Image__Idle.
    /// </summary>
    public bool Look_Up__Carry (int State)
    {
        if
            (
            Look_Up__Carry__Standard (State)
            ||
            Look_Up__Carry__Shy (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Look_Up__Carry__Standard (int State)
    {
        if
        (
            State == state._id.look_Up.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Look_Up__Carry__Shy (int State)
    {
        if
        (
            State == state._id.look_Up.carry_Shy
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Among the groups in this class, only Look_Up refers to it.
    /// </summary>
    public bool Look_Up__Throw_Charge (int State)
    {
        if
        (
            State == state._id.look_Up.throw_Charge
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Leaf on a flat id with no sub-tree. To__Slap_Bear__1 is its only caller in this class.
    /// </summary>
    public bool Down (int State)
    {
        if
        (
            State == this.state._id.down
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five ids: standard, carry, throw-charge and the two bubble-blowing phases.
    /// </summary>
    public bool Run (int State)
    {
        if
            (
            Run__Standard (State)
            ||
            Run__Carry (State)
            ||
            Run__Throw_Charge (State)
            ||
            Run__Blow_Bubble (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Run__Standard (int State)
    {
        if
        (
            State == state._id.run.standard
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reached both through Run and through the private Run__Carry__Objects.
    /// </summary>
    public bool Run__Carry (int State)
    {
        if
        (
            State == this.state._id.run.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Run__Throw_Charge (int State)
    {
        if
        (
            State == state._id.run.throw_Charge
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private helper for Carry__Objects. It holds the run states counted as carrying: carry and
    /// throw-charge, but not standard or bubble-blowing.
    /// </summary>
    bool Run__Carry__Objects (int State)
    {
        if
            (
            Run__Carry (State)
            ||
            Run__Throw_Charge (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The action and end phases under run.blow_Bubble.
    /// </summary>
    public bool Run__Blow_Bubble (int State)
    {
        if
            (
            Run__Blow_Bubble__Action (State)
            ||
            Run__Blow_Bubble__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Run__Blow_Bubble__Action (int State)
    {
        if
        (
            State == state._id.run.blow_Bubble.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Run__Blow_Bubble__End (int State)
    {
        if
        (
            State == state._id.run.blow_Bubble.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five ids: standard, carry, slash and the two gun-shoot phases.
    /// </summary>
    public bool Dash (int State)
    {
        if
            (
            Dash__Standard (State)
            ||
            Dash__Carry (State)
            ||
            Dash__Slash (State)
            ||
            Dash__Gun_Shoot (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Dash with Dash__Carry left out, which gives four ids. When a dash state is added, the two
    /// lists have to be kept in step by hand.
    /// </summary>
    public bool Dash__Not__Carry (int State)
    {
        if
            (
            Dash__Standard (State)
            ||
            Dash__Slash (State)
            ||
            Dash__Gun_Shoot (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Dash__Standard (int State)
    {
        if
        (
            State == state._id.dash.standard
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The only dash id Carry__Objects accepts, and the only one Dash__Not__Carry drops.
    /// </summary>
    public bool Dash__Carry (int State)
    {
        if
        (
            State == state._id.dash.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Dash__Slash (int State)
    {
        if
        (
            State == state._id.dash.slash
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The shoot and end phases, shared by Dash and Dash__Not__Carry.
    /// </summary>
    public bool Dash__Gun_Shoot (int State)
    {
        if
            (
            Dash__Gun_Shoot__Shoot (State)
            ||
            Dash__Gun_Shoot__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Dash__Gun_Shoot__Shoot (int State)
    {
        if
        (
            State == state._id.dash.gun_Shoot.shoot
        )
        {
            return true;
        }
        return false;
    }
    public bool Dash__Gun_Shoot__End (int State)
    {
        if
        (
            State == state._id.dash.gun_Shoot.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A separate id family under dash_Slide, so Dash does not match slide states and Dash_Slide
    /// does not match dash states.
    /// </summary>
    public bool Dash_Slide (int State)
    {
        if
            (
            Dash_Slide__Standard (State)
            ||
            Dash_Slide__Carry (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Dash_Slide__Standard (int State)
    {
        if
        (
            State == state._id.dash_Slide.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Dash_Slide__Carry (int State)
    {
        if
        (
            State == state._id.dash_Slide.carry
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Four ids: Brake__Common holds the three non-carrying ones and Brake__Carry holds the fourth,
    /// which Carry__Objects also uses.
    /// </summary>
    public bool Brake (int State)
    {
        if
            (
            Brake__Common (State)
            ||
            Brake__Carry (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Standard, slash and gun-shoot brakes, meaning every brake id except the carrying one.
    /// </summary>
    public bool Brake__Common (int State)
    {
        if
            (
            Brake__Standard (State)
            ||
            Brake__Slash (State)
            ||
            Brake__Gun_Shoot (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Brake__Standard (int State)
    {
        if
        (
            State == state._id.brake.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Brake__Carry (int State)
    {
        if
        (
            State == state._id.brake.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Brake__Slash (int State)
    {
        if
        (
            State == state._id.brake.slash
        )
        {
            return true;
        }
        return false;
    }
    public bool Brake__Gun_Shoot (int State)
    {
        if
        (
            State == state._id.brake.gun_Shoot
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A single flat id, distinct from the dash_Slide family. No other method in this class calls
    /// it.
    /// </summary>
    public bool Slide (int State)
    {
        if
        (
            State == state._id.slide
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the upward stair states (idle, walk and run) and climbing idle and movement.
    /// Climbing action, stair descent and the climb bubble, slash and gun-shoot states are left
    /// out. With distinct ids, state._id.climb.move.fast passes through Climb__Move, while
    /// state._id.climb.action fails every test and returns false.
    /// </summary>
    public bool Umberlla__Open__Back_Up (int State)
    {
        if
            (
            Stair__Up__Idle (State)
            ||
            Stair__Up__Walk (State)
            ||
            Stair__Up__Run (State)
            ||
            Climb__Idle (State)
            ||
            Climb__Move (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Six ids: idle, walk and run for each of up and down.
    /// </summary>
    public bool Stair (int State)
    {
        if
            (
            Stair__Up (State)
            ||
            Stair__Down (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Groups across direction: the idle of both up and down. Stair__Run does the same for run, and
    /// walk has no cross-direction group.
    /// </summary>
    public bool Stair__Static (int State)
    {
        if
            (
            Stair__Up__Idle (State)
            ||
            Stair__Down__Idle (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Run (int State)
    {
        if
            (
            Stair__Up__Run (State)
            ||
            Stair__Down__Run (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle plus the moving pair from Stair__Up__Move.
    /// </summary>
    public bool Stair__Up (int State)
    {
        if
            (
            Stair__Up__Idle (State)
            ||
            Stair__Up__Move (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Up__Idle (int State)
    {
        if
        (
            State == state._id.stair.up.idle
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Walk and run upward. Both are also accepted by Umberlla__Open__Back_Up, which tests them as
    /// separate leaves.
    /// </summary>
    public bool Stair__Up__Move (int State)
    {
        if
            (
            Stair__Up__Walk (State)
            ||
            Stair__Up__Run (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Up__Walk (int State)
    {
        if
        (
            State == state._id.stair.up.walk
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Up__Run (int State)
    {
        if
        (
            State == state._id.stair.up.run
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mirrors Stair__Up for the down branch: idle plus the moving pair from Stair__Down__Move.
    /// </summary>
    public bool Stair__Down (int State)
    {
        if
            (
            Stair__Down__Idle (State)
            ||
            Stair__Down__Move (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Down__Idle (int State)
    {
        if
        (
            State == state._id.stair.down.idle
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Walk and run downward. Stair__Run takes the run leaf from here together with its upward
    /// twin.
    /// </summary>
    public bool Stair__Down__Move (int State)
    {
        if
            (
            Stair__Down__Walk (State)
            ||
            Stair__Down__Run (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Down__Walk (int State)
    {
        if
        (
            State == state._id.stair.down.walk
        )
        {
            return true;
        }
        return false;
    }
    public bool Stair__Down__Run (int State)
    {
        if
        (
            State == state._id.stair.down.run
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Thirteen ids: four from Climb__Standard, five bubble-blowing, two slash and two gun-shoot.
    /// The last three groups are private, so outside code reaches them only through these unions or
    /// through the public leaves.
    /// </summary>
    public bool Climb (int State)
    {
        if
            (
            Climb__Standard (State)
            ||
            Climb__Blow_Bubble (State)
            ||

            Climb__Slash (State)
            ||
            Climb__Gun_Shoot (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Climb minus slash and gun-shoot, which leaves the nine standard and bubble-blowing ids.
    /// </summary>
    public bool Climb__Movable (int State)
    {
        if
            (
            Climb__Standard (State)
            ||
            Climb__Blow_Bubble (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The static pair (idle and action) plus the movement pair (standard and fast).
    /// </summary>
    public bool Climb__Standard (int State)
    {
        if
            (
            Climb__Static (State)
            ||
            Climb__Move (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle and action. Of these two, only idle is accepted by Umberlla__Open__Back_Up.
    /// </summary>
    public bool Climb__Static (int State)
    {
        if
            (
            Climb__Idle (State)
            ||
            Climb__Action (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Idle (int State)
    {
        if
        (
            State == state._id.climb.idle
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Action (int State)
    {
        if
        (
            State == state._id.climb.action
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Called by Climb__Standard, Climb__Movement and Umberlla__Open__Back_Up.
    /// </summary>
    public bool Climb__Move (int State)
    {
        if
            (
            Climb__Move__Standard (State)
            ||
            Climb__Move__Fast (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Move__Standard (int State)
    {
        if
        (
            State == state._id.climb.move.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Move__Fast (int State)
    {
        if
        (
            State == state._id.climb.move.fast
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Ready has no idle or move split, while the idle and move phases each have action and end.
    /// The idle pair is tested as two separate leaves, because it has no grouping method of its
    /// own.
    /// </summary>
    bool Climb__Blow_Bubble (int State)
    {
        if
            (
            Climb__Blow_Bubble__Ready (State)
            ||
            Climb__Blow_Bubble__Idle__Action (State)
            ||
            Climb__Blow_Bubble__Idle__End (State)
            ||
            Climb__Blow_Bubble__Move (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Blow_Bubble__Ready (int State)
    {
        if
        (
            State == state._id.climb.blow_Bubble.ready
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Blow_Bubble__Idle__Action (int State)
    {
        if
        (
            State == state._id.climb.blow_Bubble.idle.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Blow_Bubble__Idle__End (int State)
    {
        if
        (
            State == state._id.climb.blow_Bubble.idle.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Public, and also reached by Climb__Movement, unlike its private parent group.
    /// </summary>
    public bool Climb__Blow_Bubble__Move (int State)
    {
        if
            (
            Climb__Blow_Bubble__Move__Action (State)
            ||
            Climb__Blow_Bubble__Move__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Blow_Bubble__Move__Action (int State)
    {
        if
        (
            State == state._id.climb.blow_Bubble.move.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Blow_Bubble__Move__End (int State)
    {
        if
        (
            State == state._id.climb.blow_Bubble.move.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private; reached only through Climb.
    /// </summary>
    bool Climb__Slash (int State)
    {
        if
            (
            Climb__Slash__Action (State)
            ||
            Climb__Slash__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Slash__Action (int State)
    {
        if
        (
            State == state._id.climb.slash.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Slash__End (int State)
    {
        if
        (
            State == state._id.climb.slash.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private; reached only through Climb, like Climb__Slash.
    /// </summary>
    bool Climb__Gun_Shoot (int State)
    {
        if
            (
            Climb__Gun_Shoot__Shoot (State)
            ||
            Climb__Gun_Shoot__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Gun_Shoot__Shoot (int State)
    {
        if
        (
            State == state._id.climb.gun_Shoot.shoot
        )
        {
            return true;
        }
        return false;
    }
    public bool Climb__Gun_Shoot__End (int State)
    {
        if
        (
            State == state._id.climb.gun_Shoot.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The four moving climb ids: standard and fast movement plus the bubble-blowing move action
    /// and end. The idle and ready variants do not match.
    /// </summary>
    public bool Climb__Movement (int State)
    {
        if
            (
            Climb__Move (State)
            ||
            Climb__Blow_Bubble__Move (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Ten ids: four from Jump__Standard, then two each for bubble, slash and gun-shoot.
    /// </summary>
    public bool Jump (int State)
    {
        if
            (
            Jump__Standard (State)
            ||
            Jump__Blow_Bubble (State)
            ||
            Jump__Slash (State)
            ||
            Jump__Gun_Shoot (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// This group includes carry, throw-charge and action alongside jump.standard. The plain jump
    /// id alone is tested by Jump__Standard__Standard.
    /// </summary>
    public bool Jump__Standard (int State)
    {
        if
            (
            Jump__Standard__Standard (State)
            ||
            Jump__Carry (State)
            ||
            Jump__Throw_Charge (State)
            ||
            Jump__Action (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Standard__Standard (int State)
    {
        if
        (
            State == state._id.jump.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Carry (int State)
    {
        if
        (
            State == state._id.jump.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Throw_Charge (int State)
    {
        if
        (
            State == state._id.jump.throw_Charge
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Action (int State)
    {
        if
        (
            State == state._id.jump.action
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private helper for Carry__Objects that matches only the carry and throw-charge jumps.
    /// </summary>
    bool Jump__Carry__Objects (int State)
    {
        if
            (
            Jump__Carry (State)
            ||
            Jump__Throw_Charge (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The action and end phases under jump.blow_Bubble.
    /// </summary>
    public bool Jump__Blow_Bubble (int State)
    {
        if
            (
            Jump__Blow_Bubble__Action (State)
            ||
            Jump__Blow_Bubble__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Blow_Bubble__Action (int State)
    {
        if
        (
            State == state._id.jump.blow_Bubble.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Blow_Bubble__End (int State)
    {
        if
        (
            State == state._id.jump.blow_Bubble.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The action and end phases under jump.slash.
    /// </summary>
    public bool Jump__Slash (int State)
    {
        if
            (
            Jump__Slash__Action (State)
            ||
            Jump__Slash__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Slash__Action (int State)
    {
        if
        (
            State == state._id.jump.slash.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Slash__End (int State)
    {
        if
        (
            State == state._id.jump.slash.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The shoot and end phases under jump.gun_Shoot.
    /// </summary>
    public bool Jump__Gun_Shoot (int State)
    {
        if
            (
            Jump__Gun_Shoot__Shoot (State)
            ||
            Jump__Gun_Shoot__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Gun_Shoot__Shoot (int State)
    {
        if
        (
            State == state._id.jump.gun_Shoot.shoot
        )
        {
            return true;
        }
        return false;
    }
    public bool Jump__Gun_Shoot__End (int State)
    {
        if
        (
            State == state._id.jump.gun_Shoot.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Seven ids: three from Fly__Standard, two slash and two gun-shoot. Fly has no bubble family.
    /// </summary>
    public bool Fly (int State)
    {
        if
            (
            Fly__Standard (State)
            ||
            Fly__Slash (State)
            ||
            Fly__Gun_Shoot (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Like Jump__Standard, it folds carry and throw-charge in with fly.standard, though fly has no
    /// action id.
    /// </summary>
    public bool Fly__Standard (int State)
    {
        if
            (
            Fly__Standard__Standard (State)
            ||
            Fly__Carry (State)
            ||
            Fly__Throw_Charge (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Standard__Standard (int State)
    {
        if
        (
            State == state._id.fly.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Carry (int State)
    {
        if
        (
            State == state._id.fly.carry
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Throw_Charge (int State)
    {
        if
        (
            State == state._id.fly.throw_Charge
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private helper for Carry__Objects. It compares fly.carry inline instead of calling
    /// Fly__Carry, which gives the same answer, since that method is the same single comparison.
    /// </summary>
    bool Fly__Carry__Objects (int State)
    {
        if
            (
            State == state._id.fly.carry
            ||
            Fly__Throw_Charge (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The action and end phases under fly.slash.
    /// </summary>
    public bool Fly__Slash (int State)
    {
        if
            (
            Fly__Slash__Action (State)
            ||
            Fly__Slash__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Slash__Action (int State)
    {
        if
        (
            State == state._id.fly.slash.action
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Slash__End (int State)
    {
        if
        (
            State == state._id.fly.slash.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The shoot and end phases under fly.gun_Shoot.
    /// </summary>
    public bool Fly__Gun_Shoot (int State)
    {
        if
            (
            Fly__Gun_Shoot__Shoot (State)
            ||
            Fly__Gun_Shoot__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Gun_Shoot__Shoot (int State)
    {
        if
        (
            State == state._id.fly.gun_Shoot.shoot
        )
        {
            return true;
        }
        return false;
    }
    public bool Fly__Gun_Shoot__End (int State)
    {
        if
        (
            State == state._id.fly.gun_Shoot.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Four ids under press_Down: ready, down, spring and end.
    /// </summary>
    public bool Press_Down (int State)
    {
        if
            (
            Press_Down__Ready (State)
            ||
            Press_Down__Down (State)
            ||
            Press_Down__Spring (State)
            ||
            Press_Down__End (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Press_Down__Ready (int State)
    {
        if
        (
            State == state._id.press_Down.ready
        )
        {
            return true;
        }
        return false;
    }
    public bool Press_Down__Down (int State)
    {
        if
        (
            State == state._id.press_Down.down
        )
        {
            return true;
        }
        return false;
    }
    public bool Press_Down__Spring (int State)
    {
        if
        (
            State == state._id.press_Down.spring
        )
        {
            return true;
        }
        return false;
    }
    public bool Press_Down__End (int State)
    {
        if
        (
            State == state._id.press_Down.end
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Flat leaf. No group in this class includes it, so callers test it directly.
    /// </summary>
    public bool Tumble (int State)
    {
        if
        (
            State == state._id.tumble
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Flat leaf like Tumble, outside every group in this class.
    /// </summary>
    public bool Umberlla_Float (int State)
    {
        if
        (
            State == state._id.umberlla_Float
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five ids: start, standard and side move, and standard and side float.
    /// </summary>
    public bool Broom_Fly (int State)
    {
        if
            (
            Broom_Fly__Start (State)
            ||
            Broom_Fly__Move (State)
            ||
            Broom_Fly__Float (State)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Has no side form. Broom_Fly__Sprite__Standard counts it with the standard variants.
    /// </summary>
    public bool Broom_Fly__Start (int State)
    {
        if
        (
            State == state._id.broom_Fly.start
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Standard and side move. Each of the two is also split out by one of the sprite groups below.
    /// </summary>
    public bool Broom_Fly__Move (int State)
    {
        if
            (
            Broom_Fly__Move__Standard (State)
            ||
            Broom_Fly__Move__Side (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Move__Standard (int State)
    {
        if
        (
            State == state._id.broom_Fly.move.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Move__Side (int State)
    {
        if
        (
            State == state._id.broom_Fly.move.side
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Standard and side float, read through the _float node.
    /// </summary>
    public bool Broom_Fly__Float (int State)
    {
        if
            (
            Broom_Fly__Float__Standard (State)
            ||
            Broom_Fly__Float__Side (State)
        )
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Float__Standard (int State)
    {
        if
        (
            State == state._id.broom_Fly._float.standard
        )
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Float__Side (int State)
    {
        if
        (
            State == state._id.broom_Fly._float.side
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Splits the broom states by the standard or side variant instead of by phase: start, standard
    /// move and standard float. It compares the three ids inline, which is equivalent to
    /// Broom_Fly__Start || Broom_Fly__Move__Standard || Broom_Fly__Float__Standard.
    /// </summary>
    public bool Broom_Fly__Sprite__Standard (int State)
    {
        if
        (
            State == state._id.broom_Fly.start
            ||
            State == state._id.broom_Fly.move.standard
            ||
            State == state._id.broom_Fly._float.standard
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The side move and the side float. Together with Broom_Fly__Sprite__Standard, it covers
    /// exactly the five ids Broom_Fly matches, and with distinct ids each of them falls in only one
    /// of the two groups.
    /// </summary>
    public bool Broom_Fly__Sprite__Side (int State)
    {
        if
            (
            Broom_Fly__Move__Side (State)
            ||
            Broom_Fly__Float__Side (State)
        )
        {
            return true;
        }
        return false;
    }
}
