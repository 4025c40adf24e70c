/*
 * Classifies an integer state ID into the character's special activities: sitting, sleeping,
 * defecating, hiding, instruments, the horse and vehicles such as bicycles, motorcycles and cars.
 * Each leaf predicate compares the argument with one or more ID fields reached through the shared
 * state reference. Each wider predicate ORs narrower ones, so a family-level question resolves by
 * walking down to those leaf equality checks. Animal, Horse and Vehicle instead test the argument
 * against start and end bounds that state.types holds for a special type. Nothing here writes any
 * state, so the predicates can be called in any order and as often as needed.
 */
using UnityEngine;
/// <summary>
/// Holds only references. Every answer depends on the State argument and on the values state
/// exposes at the moment of the call. No ID is cached here, so any change to those IDs shows up on
/// the next call.
/// </summary>
public class Character__State__Term__Special : MyBehaviour
{
    /// <summary>
    /// The source of every ID and type range used below. If it is unassigned, any predicate that
    /// reads through it throws NullReferenceException on its first member access. If two ID fields
    /// hold the same number, a State with that number satisfies every predicate that lists either
    /// field.
    /// </summary>
    public Character__State state;
    /// <summary>
    /// Sit and Sit__Whistle pass their argument straight to this helper's All and Whistle methods.
    /// The rules that decide those answers live in the helper, not in this class.
    /// </summary>
    public Character__State__Term__Special__Sit_Side sit_Side;
    public Character__State__Term__Special__Sit_Front sit_Front;
    public Character__State__Term__Special__Kneel kneel;
    /// <summary>
    /// True when either helper accepts State. The side helper is asked first, and the front helper
    /// is consulted only when the side helper refuses, because || short-circuits.
    /// </summary>
    public bool Sit(int State)
    {
        if (sit_Side.All(State) || sit_Front.All(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Unlike Sit, this does not consult the helper components. It compares State directly with the
    /// blow-bubble action IDs under _id.sit, one for the side pose and one for the front pose.
    /// </summary>
    public bool Sit__Blow_Bubble__Action(int State)
    {
        if (State == this.state._id.sit.side.blow_Bubble.action ||
            State == this.state._id.sit.front.blow_Bubble.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same two-helper pattern as Sit, but it asks each helper's Whistle instead of All. The side
    /// helper again goes first.
    /// </summary>
    public bool Sit__Whistle(int State)
    {
        if (sit_Side.Whistle(State) || sit_Front.Whistle(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The full sleep family is the union of the side and front groups. For example, a State equal
    /// to _id.sleep.front.kiss.combo fails Sleep__Side. It then passes through Sleep__Front and
    /// Sleep__Front__Kiss down to Sleep__Front__Kiss__Combo, so the result is true.
    /// </summary>
    public bool Sleep(int State)
    {
        if (Sleep__Side(State) ||
            Sleep__Front(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The side sleep group is split into static poses (standard, shy) and a single action ID.
    /// Callers that only want the still poses use Sleep__Side__Static instead.
    /// </summary>
    public bool Sleep__Side(int State)
    {
        if (Sleep__Side__Static(State) ||
            Sleep__Side__Action(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Groups the two non-action side sleep IDs. The action ID is deliberately left to
    /// Sleep__Side__Action, so a State equal to _id.sleep.side.action returns false here.
    /// </summary>
    public bool Sleep__Side__Static(int State)
    {
        if (Sleep__Side__Standard(State) ||
            Sleep__Side__Shy(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The standard side sleep pose. Shy and action each have their own leaf below.
    /// </summary>
    public bool Sleep__Side__Standard(int State)
    {
        if (State == this.state._id.sleep.side.standard)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Side__Shy(int State)
    {
        if (State == this.state._id.sleep.side.shy)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The only side sleep ID outside the static group, so it sits directly under Sleep__Side.
    /// </summary>
    public bool Sleep__Side__Action(int State)
    {
        if (State == this.state._id.sleep.side.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Covers four front sub-groups: the _front poses, the side poses under front, roll and kiss.
    /// Roll and kiss IDs return true here but false from Sleep__Front__Static, which takes only the
    /// still poses of the first two sub-groups.
    /// </summary>
    public bool Sleep__Front(int State)
    {
        if (Sleep__Front__Front(State) ||
            Sleep__Front__Side(State) ||
            Sleep__Front__Roll(State) ||
            Sleep__Front__Kiss(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Cuts across the two private front sub-groups and keeps only their idle and shy IDs. Action,
    /// roll and kiss states are excluded.
    /// </summary>
    public bool Sleep__Front__Static(int State)
    {
        if (Sleep__Front__Front__Static(State) ||
            Sleep__Front__Side__Static(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private, so outside code reaches these IDs only through Sleep__Front or the public leaves
    /// below. It ORs the static pair with the single action ID held under _id.sleep.front._front.
    /// </summary>
    private bool Sleep__Front__Front(int State)
    {
        if (Sleep__Front__Front__Static(State) ||
            Sleep__Front__Front__Action(State))
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Front__Static(int State)
    {
        if (Sleep__Front__Front__Idle(State) ||
            Sleep__Front__Front__Shy(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Although named Idle, it matches the field called standard under _id.sleep.front._front.
    /// </summary>
    public bool Sleep__Front__Front__Idle(int State)
    {
        if (State == this.state._id.sleep.front._front.standard)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Front__Shy(int State)
    {
        if (State == this.state._id.sleep.front._front.shy)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Front__Action(int State)
    {
        if (State == this.state._id.sleep.front._front.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private counterpart of Sleep__Front__Front for the IDs under _id.sleep.front.side. It is
    /// likewise reachable from outside only via Sleep__Front or its public leaves.
    /// </summary>
    private bool Sleep__Front__Side(int State)
    {
        if (Sleep__Front__Side__Static(State) ||
            Sleep__Front__Side__Action(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The still poses of the side sub-group under front sleep. The action ID is excluded,
    /// mirroring Sleep__Front__Front__Static.
    /// </summary>
    public bool Sleep__Front__Side__Static(int State)
    {
        if (Sleep__Front__Side__Idle(State) ||
                    Sleep__Front__Side__Shy(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the field named standard, as the front-front Idle leaf does.
    /// </summary>
    public bool Sleep__Front__Side__Idle(int State)
    {
        if (State == this.state._id.sleep.front.side.standard)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Side__Shy(int State)
    {
        if (State == this.state._id.sleep.front.side.shy)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Side__Action(int State)
    {
        if (State == this.state._id.sleep.front.side.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Roll is a single ID with no sub-states. It belongs to Sleep__Front but to neither static
    /// group.
    /// </summary>
    public bool Sleep__Front__Roll(int State)
    {
        if (State == this.state._id.sleep.front.roll)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The kiss group holds three IDs: action, end and combo. Any one of them makes this,
    /// Sleep__Front and Sleep true.
    /// </summary>
    public bool Sleep__Front__Kiss(int State)
    {
        if (Sleep__Front__Kiss__Action(State) ||
            Sleep__Front__Kiss__End(State) ||
            Sleep__Front__Kiss__Combo(State))
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Kiss__Action(int State)
    {
        if (State == this.state._id.sleep.front.kiss.action)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Kiss__End(int State)
    {
        if (State == this.state._id.sleep.front.kiss.end)
        {
            return true;
        }
        return false;
    }
    public bool Sleep__Front__Kiss__Combo(int State)
    {
        if (State == this.state._id.sleep.front.kiss.combo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The full defecate family is the union of the side and front groups. Each group lists static,
    /// piss, action, end and tissue states.
    /// </summary>
    public bool Defecate(int State)
    {
        if (Defecate__Side(State) ||
            Defecate__Front(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Cuts across both poses and keeps only the idle and shy IDs. For example,
    /// _id.defecate.front.shy is true here, while _id.defecate.side.piss is false because piss sits
    /// outside the static pair.
    /// </summary>
    public bool Defecate__Static(int State)
    {
        if (Defecate__Side__Static(State) ||
            Defecate__Front__Static(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five sub-checks are tried in order and the first match stops the chain. Because the result
    /// is a plain OR, the order only affects which calls run, not the answer.
    /// </summary>
    public bool Defecate__Side(int State)
    {
        if (Defecate__Side__Static(State) ||
            Defecate__Side__Piss(State) ||
            Defecate__Side__Action(State) ||
            Defecate__Side__End(State) ||
            Defecate__Side__Tissue(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The non-action side pair: the sit ID and the shy ID.
    /// </summary>
    public bool Defecate__Side__Static(int State)
    {
        if (Defecate__Side__Idle(State) ||
            Defecate__Side__Shy(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Although named Idle, it compares State with the field called sit under _id.defecate.side.
    /// </summary>
    public bool Defecate__Side__Idle(int State)
    {
        if (State == this.state._id.defecate.side.sit)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Shy(int State)
    {
        if (State == this.state._id.defecate.side.shy)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Piss(int State)
    {
        if (State == this.state._id.defecate.side.piss)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Action(int State)
    {
        if (State == this.state._id.defecate.side.action)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__End(int State)
    {
        if (State == this.state._id.defecate.side.end)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The tissue group has four parts: get, brush, brush control (the up and down IDs) and drop.
    /// The plain brush ID and the up and down IDs are separate values, so each one passes a
    /// different leaf.
    /// </summary>
    public bool Defecate__Side__Tissue(int State)
    {
        if (Defecate__Side__Tissue__Get(State) ||
            Defecate__Side__Tissue__Brush(State) ||
            Defecate__Side__Tissue__Brush__Control(State) ||
            Defecate__Side__Tissue__Drop(State))
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Tissue__Get(int State)
    {
        if (State == this.state._id.defecate.side.tissue.get)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Tissue__Brush(int State)
    {
        if (State == this.state._id.defecate.side.tissue.brush)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Brush control means either the up ID or the down ID. It does not include the brush ID
    /// itself, which is checked by Defecate__Side__Tissue__Brush.
    /// </summary>
    public bool Defecate__Side__Tissue__Brush__Control(int State)
    {
        if (Defecate__Side__Tissue__Up(State) ||
            Defecate__Side__Tissue__Down(State))
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Tissue__Up(int State)
    {
        if (State == this.state._id.defecate.side.tissue.up)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Side__Tissue__Down(int State)
    {
        if (State == this.state._id.defecate.side.tissue.down)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The last of the side tissue leaves. It is reached from Defecate__Side__Tissue after get,
    /// brush and brush control have failed.
    /// </summary>
    public bool Defecate__Side__Tissue__Drop(int State)
    {
        if (State == this.state._id.defecate.side.tissue.drop)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mirrors Defecate__Side field for field, reading from _id.defecate.front instead of
    /// _id.defecate.side. A change to one pose's grouping must be repeated in the other to keep
    /// them aligned.
    /// </summary>
    public bool Defecate__Front(int State)
    {
        if (Defecate__Front__Static(State) ||
            Defecate__Front__Piss(State) ||
            Defecate__Front__Action(State) ||
            Defecate__Front__End(State) ||
            Defecate__Front__Tissue(State))
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Static(int State)
    {
        if (Defecate__Front__Idle(State) ||
            Defecate__Front__Shy(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// As on the side, the Idle leaf compares State with the sit field.
    /// </summary>
    public bool Defecate__Front__Idle(int State)
    {
        if (State == this.state._id.defecate.front.sit)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Shy(int State)
    {
        if (State == this.state._id.defecate.front.shy)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Piss(int State)
    {
        if (State == this.state._id.defecate.front.piss)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Action(int State)
    {
        if (State == this.state._id.defecate.front.action)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__End(int State)
    {
        if (State == this.state._id.defecate.front.end)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Front tissue group with the same four parts and the same order as the side version.
    /// </summary>
    public bool Defecate__Front__Tissue(int State)
    {
        if (Defecate__Front__Tissue__Get(State) ||
            Defecate__Front__Tissue__Brush(State) ||
            Defecate__Front__Tissue__Brush__Control(State) ||
            Defecate__Front__Tissue__Drop(State))
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Tissue__Get(int State)
    {
        if (State == this.state._id.defecate.front.tissue.get)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Tissue__Brush(int State)
    {
        if (State == this.state._id.defecate.front.tissue.brush)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only the up and down IDs under the front tissue, not the front brush ID.
    /// </summary>
    public bool Defecate__Front__Tissue__Brush__Control(int State)
    {
        if (Defecate__Front__Tissue__Up(State) ||
            Defecate__Front__Tissue__Down(State))
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Tissue__Up(int State)
    {
        if (State == this.state._id.defecate.front.tissue.up)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Tissue__Down(int State)
    {
        if (State == this.state._id.defecate.front.tissue.down)
        {
            return true;
        }
        return false;
    }
    public bool Defecate__Front__Tissue__Drop(int State)
    {
        if (State == this.state._id.defecate.front.tissue.drop)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Swing has exactly one ID and no sub-states.
    /// </summary>
    public bool Swing(int State)
    {
        if (State == this.state._id.swing)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The four hide IDs are split into two pairs. Climb and ready count as visible, and hidden and
    /// move count as invisible. Each pair is tested by its own predicate, and this method ORs the
    /// two pairs.
    /// </summary>
    public bool Hide(int State)
    {
        if (Hide__Visible(State) ||
            Hide__Invisible(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The visible pair: climb and ready. A State equal to _id.hide.move returns false here but
    /// true from Hide__Invisible.
    /// </summary>
    public bool Hide__Visible(int State)
    {
        if (Hide__Climb(State) ||
            Hide__Ready(State))
        {
            return true;
        }
        return false;
    }
    public bool Hide__Climb(int State)
    {
        if (State == this.state._id.hide.climb)
        {
            return true;
        }
        return false;
    }
    public bool Hide__Ready(int State)
    {
        if (State == this.state._id.hide.ready)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The invisible pair: hidden and move.
    /// </summary>
    public bool Hide__Invisible(int State)
    {
        if (Hide__Hidden(State) ||
            Hide__Move(State))
        {
            return true;
        }
        return false;
    }
    public bool Hide__Hidden(int State)
    {
        if (State == this.state._id.hide.hidden)
        {
            return true;
        }
        return false;
    }
    public bool Hide__Move(int State)
    {
        if (State == this.state._id.hide.move)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Two IDs, standard and action, and either one counts.
    /// </summary>
    public bool Tourist_Train(int State)
    {
        if (Tourist_Train__Standard(State) ||
            Tourist_Train__Action(State))
        {
            return true;
        }
        return false;
    }
    public bool Tourist_Train__Standard(int State)
    {
        if (State == this.state._id.tourist_Train.standard)
        {
            return true;
        }
        return false;
    }
    public bool Tourist_Train__Action(int State)
    {
        if (State == this.state._id.tourist_Train.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Piano states are grouped by pose (front, side) and, across poses, by hand position. Idle and
    /// _1 are the hand-down states and _2 is the hand-up state.
    /// </summary>
    public bool Piano(int State)
    {
        if (Piano__Front(State) ||
            Piano__Side(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Cuts across both poses and keeps only the _2 IDs. For example, _id.piano.side._2 passes here
    /// and in Piano__Side, while _id.piano.side._1 passes Piano__Side__Hand_Down instead.
    /// </summary>
    public bool Piano__Hand_Up(int State)
    {
        if (Piano__Front__2(State) ||
            Piano__Side__2(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The front pose is its hand-down pair (idle, _1) plus the _2 ID.
    /// </summary>
    public bool Piano__Front(int State)
    {
        if (Piano__Front__Hand_Down(State) ||
            Piano__Front__2(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The front idle and _1 IDs together.
    /// </summary>
    public bool Piano__Front__Hand_Down(int State)
    {
        if (Piano__Front__Idle(State) ||
            Piano__Front__1(State))
        {
            return true;
        }
        return false;
    }
    public bool Piano__Front__Idle(int State)
    {
        if (State == this.state._id.piano.front.idle)
        {
            return true;
        }
        return false;
    }
    public bool Piano__Front__1(int State)
    {
        if (State == this.state._id.piano.front._1)
        {
            return true;
        }
        return false;
    }
    public bool Piano__Front__2(int State)
    {
        if (State == this.state._id.piano.front._2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The side counterpart of Piano__Front, built from the IDs under _id.piano.side.
    /// </summary>
    public bool Piano__Side(int State)
    {
        if (Piano__Side__Hand_Down(State) ||
            Piano__Side__2(State))
        {
            return true;
        }
        return false;
    }
    public bool Piano__Side__Hand_Down(int State)
    {
        if (Piano__Side__Idle(State) ||
            Piano__Side__1(State))
        {
            return true;
        }
        return false;
    }
    public bool Piano__Side__Idle(int State)
    {
        if (State == this.state._id.piano.side.idle)
        {
            return true;
        }
        return false;
    }
    public bool Piano__Side__1(int State)
    {
        if (State == this.state._id.piano.side._1)
        {
            return true;
        }
        return false;
    }
    public bool Piano__Side__2(int State)
    {
        if (State == this.state._id.piano.side._2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle, or a hit with either the right or the left ID.
    /// </summary>
    public bool Vibraphone(int State)
    {
        if (Vibraphone__Idle(State) ||
            Vibraphone__Hit(State))
        {
            return true;
        }
        return false;
    }
    public bool Vibraphone__Idle(int State)
    {
        if (State == this.state._id.vibraphone.idle)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The right and left IDs. Idle is excluded, so this is true only while one of the two hit
    /// states is current.
    /// </summary>
    public bool Vibraphone__Hit(int State)
    {
        if (Vibraphone__Hit__Right(State) ||
            Vibraphone__Hit__Left(State))
        {
            return true;
        }
        return false;
    }
    public bool Vibraphone__Hit__Right(int State)
    {
        if (State == this.state._id.vibraphone.right)
        {
            return true;
        }
        return false;
    }
    public bool Vibraphone__Hit__Left(int State)
    {
        if (State == this.state._id.vibraphone.left)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle, or any of the five hit IDs.
    /// </summary>
    public bool Drum_Kit(int State)
    {
        if (Drum_Kit__Idle(State) ||
            Drum_Kit__Hit(State))
        {
            return true;
        }
        return false;
    }
    public bool Drum_Kit__Idle(int State)
    {
        if (State == this.state._id.drum_Kit.idle)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Five hit IDs: hi-hats, crash, snare, floor and ride. They are checked in that order, and the
    /// first match ends the chain.
    /// </summary>
    public bool Drum_Kit__Hit(int State)
    {
        if (Drum_Kit__Hit__Hi_Hats(State) ||
            Drum_Kit__Hit__Crash(State) ||
            Drum_Kit__Hit__Snare(State) ||
            Drum_Kit__Hit__Floor(State) ||
            Drum_Kit__Hit__Ride(State))
        {
            return true;
        }
        return false;
    }
    public bool Drum_Kit__Hit__Hi_Hats(int State)
    {
        if (State == this.state._id.drum_Kit.hi_Hats)
        {
            return true;
        }
        return false;
    }
    public bool Drum_Kit__Hit__Crash(int State)
    {
        if (State == this.state._id.drum_Kit.crash)
        {
            return true;
        }
        return false;
    }
    public bool Drum_Kit__Hit__Snare(int State)
    {
        if (State == this.state._id.drum_Kit.snare)
        {
            return true;
        }
        return false;
    }
    public bool Drum_Kit__Hit__Floor(int State)
    {
        if (State == this.state._id.drum_Kit.floor)
        {
            return true;
        }
        return false;
    }
    public bool Drum_Kit__Hit__Ride(int State)
    {
        if (State == this.state._id.drum_Kit.ride)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle or either numbered hit. The two hits are read from _id.temple_Block.hit rather than
    /// from _id.temple_Block directly.
    /// </summary>
    public bool Temple_Block(int State)
    {
        if (Temple_Block__Idle(State) ||
            Temple_Block__Hit__1(State) || Temple_Block__Hit__2(State))
        {
            return true;
        }
        return false;
    }
    public bool Temple_Block__Idle(int State)
    {
        if (State == this.state._id.temple_Block.idle)
        {
            return true;
        }
        return false;
    }
    public bool Temple_Block__Hit__1(int State)
    {
        if (State == this.state._id.temple_Block.hit._1)
        {
            return true;
        }
        return false;
    }
    public bool Temple_Block__Hit__2(int State)
    {
        if (State == this.state._id.temple_Block.hit._2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle, or any of the four hit IDs, which come from two sub-groups (dong and ka), each with _1
    /// and _2.
    /// </summary>
    public bool Taiko(int State)
    {
        if (Taiko__Idle(State) ||
            Taiko__Hit(State))
        {
            return true;
        }
        return false;
    }
    public bool Taiko__Idle(int State)
    {
        if (State == this.state._id.taiko.idle)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Combines both numbered IDs from _id.taiko.dong and both from _id.taiko.ka.
    /// </summary>
    public bool Taiko__Hit(int State)
    {
        if (Taiko__Hit__Dong__1(State) ||
            Taiko__Hit__Dong__2(State) ||
            Taiko__Hit__Ka__1(State) ||
            Taiko__Hit__Ka__2(State))
        {
            return true;
        }
        return false;
    }
    public bool Taiko__Hit__Dong__1(int State)
    {
        if (State == this.state._id.taiko.dong._1)
        {
            return true;
        }
        return false;
    }
    public bool Taiko__Hit__Dong__2(int State)
    {
        if (State == this.state._id.taiko.dong._2)
        {
            return true;
        }
        return false;
    }
    public bool Taiko__Hit__Ka__1(int State)
    {
        if (State == this.state._id.taiko.ka._1)
        {
            return true;
        }
        return false;
    }
    public bool Taiko__Hit__Ka__2(int State)
    {
        if (State == this.state._id.taiko.ka._2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Unlike the ID-list checks, this asks the Inside_Equal extension whether State fits between
    /// the start and end values of the state.types entry at index state._type._special.animal. The
    /// index must be valid for state.types, or the lookup fails before Inside_Equal runs.
    /// </summary>
    public bool Animal(int State)
    {
        if (State.Inside_Equal(
            state.types[state._type._special.animal].start,
            state.types[state._type._special.animal].end))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The same bounds test as Animal, using the state.types entry at index
    /// state._type._special.horse. Any ID that Inside_Equal accepts against those bounds counts,
    /// whether or not a named horse ID holds it.
    /// </summary>
    public bool Horse(int State)
    {
        if (State.Inside_Equal(
            state.types[state._type._special.horse].start,
            state.types[state._type._special.horse].end))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The horse range minus the two climb IDs. For example, _id.horse.climb.up passes Horse
    /// (assuming it lies within the range), then Horse__Climb returns true, so the result is false.
    /// _id.horse.look, if within the range, returns true.
    /// </summary>
    public bool Horse__Input(int State)
    {
        if (Horse(State) &&
            Horse__Climb(State) == false)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Either climb direction. These are the only IDs that Horse__Input removes from the horse
    /// range.
    /// </summary>
    public bool Horse__Climb(int State)
    {
        if (Horse__Climb__Up(State) ||
            Horse__Climb__Down(State))
        {
            return true;
        }
        return false;
    }
    public bool Horse__Climb__Up(int State)
    {
        if (State == this.state._id.horse.climb.up)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Climb__Down(int State)
    {
        if (State == this.state._id.horse.climb.down)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The idle, hold, trot and gallop leaves each accept the side variant or the standard variant
    /// of one gait. So a caller can ask about the gait without knowing the pose.
    /// </summary>
    public bool Horse__Idle(int State)
    {
        if (State == this.state._id.horse.side.idle ||
            State == this.state._id.horse.standard.idle)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Hold(int State)
    {
        if (State == this.state._id.horse.side.hold ||
            State == this.state._id.horse.standard.hold)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Trot(int State)
    {
        if (State == this.state._id.horse.side.trot ||
            State == this.state._id.horse.standard.trot)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Gallop(int State)
    {
        if (State == this.state._id.horse.side.gallop ||
            State == this.state._id.horse.standard.gallop)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Look is a single ID with no side or standard variant.
    /// </summary>
    public bool Horse__Look(int State)
    {
        if (State == this.state._id.horse.look)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Start of the leg sequence. The loop ID is tested separately below.
    /// </summary>
    public bool Horse__Leg__Start(int State)
    {
        if (State == this.state._id.horse.leg.start)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Leg__Loop(int State)
    {
        if (State == this.state._id.horse.leg.loop)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The roar sequence has start, loop and end IDs, and each has its own leaf. No method in this
    /// class ORs them together.
    /// </summary>
    public bool Horse__Roar__Start(int State)
    {
        if (State == this.state._id.horse.roar.start)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Roar__Loop(int State)
    {
        if (State == this.state._id.horse.roar.loop)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Roar__End(int State)
    {
        if (State == this.state._id.horse.roar.end)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// An explicit list of 15 IDs: the side and standard idle, hold, trot and gallop IDs, look, leg
    /// start, loop and end, and roar start, loop and end. Climb, swim and jump IDs are not listed,
    /// so a horse in any of those states returns false.
    /// </summary>
    public bool Horse__Ground__To__Fall(int State)
    {
        if (State == this.state._id.horse.side.idle ||
            State == this.state._id.horse.side.hold ||
            State == this.state._id.horse.side.trot ||
            State == this.state._id.horse.side.gallop ||
            State == this.state._id.horse.standard.idle ||
            State == this.state._id.horse.standard.hold ||
            State == this.state._id.horse.standard.trot ||
            State == this.state._id.horse.standard.gallop ||
            State == this.state._id.horse.look ||
            State == this.state._id.horse.leg.start ||
            State == this.state._id.horse.leg.loop ||
            State == this.state._id.horse.leg.end ||
            State == this.state._id.horse.roar.start ||
            State == this.state._id.horse.roar.loop ||
            State == this.state._id.horse.roar.end)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle, normal or fast swimming. These three IDs are disjoint from Horse__Ground__To__Fall's
    /// list and from the jump IDs.
    /// </summary>
    public bool Horse__Swim(int State)
    {
        if (Horse__Swim__Idle(State) ||
            Horse__Swim__Normal(State) ||
            Horse__Swim__Fast(State))
        {
            return true;
        }
        return false;
    }
    public bool Horse__Swim__Idle(int State)
    {
        if (State == this.state._id.horse.swim.idle)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Swim__Normal(int State)
    {
        if (State == this.state._id.horse.swim.normal)
        {
            return true;
        }
        return false;
    }
    public bool Horse__Swim__Fast(int State)
    {
        if (State == this.state._id.horse.swim.fast)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The three jump phases (up, middle and down) are listed inline rather than through separate
    /// leaves.
    /// </summary>
    public bool Horse__Jump(int State)
    {
        if (State == this.state._id.horse.jump.up ||
            State == this.state._id.horse.jump.middle ||
            State == this.state._id.horse.jump.down)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The same bounds test as Animal and Horse, using the state.types entry at index
    /// state._type._special.vehicle.
    /// </summary>
    public bool Vehicle(int State)
    {
        if (State.Inside_Equal(
            state.types[state._type._special.vehicle].start,
            state.types[state._type._special.vehicle].end))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each pose lists five IDs (idle, normal, lean, brake, jump). The cross-pose leaves below pair
    /// the side and standard copy of each.
    /// </summary>
    public bool Bicycle(int State)
    {
        if (Bicycle__Side(State) ||
            Bicycle__Standard(State))
        {
            return true;
        }
        return false;
    }
    public bool Bicycle__Side(int State)
    {
        if (State == this.state._id.bicycle.side.idle ||
            State == this.state._id.bicycle.side.normal ||
            State == this.state._id.bicycle.side.lean ||
            State == this.state._id.bicycle.side.brake ||
            State == this.state._id.bicycle.side.jump)
        {
            return true;
        }
        return false;
    }
    public bool Bicycle__Standard(int State)
    {
        if (State == this.state._id.bicycle.standard.idle ||
            State == this.state._id.bicycle.standard.normal ||
            State == this.state._id.bicycle.standard.lean ||
            State == this.state._id.bicycle.standard.brake ||
            State == this.state._id.bicycle.standard.jump)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The idle, normal, lean, brake and jump leaves each accept the side copy or the standard copy
    /// of one action. This lets callers ignore the pose.
    /// </summary>
    public bool Bicycle__Idle(int State)
    {
        if (State == this.state._id.bicycle.side.idle ||
            State == this.state._id.bicycle.standard.idle)
        {
            return true;
        }
        return false;
    }
    public bool Bicycle__Normal(int State)
    {
        if (State == this.state._id.bicycle.side.normal ||
            State == this.state._id.bicycle.standard.normal)
        {
            return true;
        }
        return false;
    }
    public bool Bicycle__Lean(int State)
    {
        if (State == this.state._id.bicycle.side.lean ||
            State == this.state._id.bicycle.standard.lean)
        {
            return true;
        }
        return false;
    }
    public bool Bicycle__Brake(int State)
    {
        if (State == this.state._id.bicycle.side.brake ||
            State == this.state._id.bicycle.standard.brake)
        {
            return true;
        }
        return false;
    }
    public bool Bicycle__Jump(int State)
    {
        if (State == this.state._id.bicycle.side.jump ||
            State == this.state._id.bicycle.standard.jump)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// One of two sprite groups. This one takes idle and normal. Together with
    /// Bicycle__Sprite__Lean, the two groups list all ten bicycle IDs, and no ID field appears in
    /// both.
    /// </summary>
    public bool Bicycle__Sprite__Normal(int State)
    {
        if (State == this.state._id.bicycle.side.idle ||
                    State == this.state._id.bicycle.side.normal ||
                    State == this.state._id.bicycle.standard.idle ||
                    State == this.state._id.bicycle.standard.normal)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The other sprite group: lean, brake and jump for both poses. For example,
    /// _id.bicycle.standard.brake selects this group, not the normal one.
    /// </summary>
    public bool Bicycle__Sprite__Lean(int State)
    {
        if (State == this.state._id.bicycle.side.lean ||
                    State == this.state._id.bicycle.side.brake ||
                    State == this.state._id.bicycle.side.jump ||
                    State == this.state._id.bicycle.standard.lean ||
                    State == this.state._id.bicycle.standard.brake ||
                    State == this.state._id.bicycle.standard.jump)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each pose lists eight IDs: idle on the ground or in the air, brake, normal or turbo
    /// operation, and jump idle, normal or turbo.
    /// </summary>
    public bool Motorcycle(int State)
    {
        if (Motorcycle__Side(State) ||
            Motorcycle__Standard(State))
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Side(int State)
    {
        if (State == this.state._id.motorcycle.side.idle.ground ||
            State == this.state._id.motorcycle.side.idle.air ||
            State == this.state._id.motorcycle.side.brake ||
            State == this.state._id.motorcycle.side.operate.normal ||
            State == this.state._id.motorcycle.side.operate.turbo ||
            State == this.state._id.motorcycle.side.jump.idle ||
            State == this.state._id.motorcycle.side.jump.normal ||
            State == this.state._id.motorcycle.side.jump.turbo)
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Standard(int State)
    {
        if (State == this.state._id.motorcycle.standard.idle.ground ||
            State == this.state._id.motorcycle.standard.idle.air ||
            State == this.state._id.motorcycle.standard.brake ||
            State == this.state._id.motorcycle.standard.operate.normal ||
            State == this.state._id.motorcycle.standard.operate.turbo ||
            State == this.state._id.motorcycle.standard.jump.idle ||
            State == this.state._id.motorcycle.standard.jump.normal ||
            State == this.state._id.motorcycle.standard.jump.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Operate normal or jump normal, in either pose. Jump idle is in neither Motorcycle__Normal
    /// nor Motorcycle__Turbo, so an idle jump returns false from both.
    /// </summary>
    public bool Motorcycle__Normal(int State)
    {
        if (Motorcycle__Operate__Normal(State) ||
            Motorcycle__Jump__Normal(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The turbo counterpart of Motorcycle__Normal: operate turbo or jump turbo, in either pose.
    /// </summary>
    public bool Motorcycle__Turbo(int State)
    {
        if (Motorcycle__Operate__Turbo(State) ||
            Motorcycle__Jump__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Ground or air idle. The air idle ID is distinct from the jump idle field, which is matched
    /// only by Motorcycle__Jump__Idle and Motorcycle__Jump.
    /// </summary>
    public bool Motorcycle__Idle(int State)
    {
        if (Motorcycle__Idle__Ground(State) ||
            Motorcycle__Idle__Air(State))
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Idle__Ground(int State)
    {
        if (State == this.state._id.motorcycle.side.idle.ground ||
            State == this.state._id.motorcycle.standard.idle.ground)
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Idle__Air(int State)
    {
        if (State == this.state._id.motorcycle.side.idle.air ||
            State == this.state._id.motorcycle.standard.idle.air)
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Brake(int State)
    {
        if (State == this.state._id.motorcycle.side.brake ||
            State == this.state._id.motorcycle.standard.brake)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Normal or turbo operation in either pose, with no jump IDs.
    /// </summary>
    public bool Motorcycle__Operate(int State)
    {
        if (Motorcycle__Operate__Normal(State) ||
            Motorcycle__Operate__Turbo(State))
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Operate__Normal(int State)
    {
        if (State == this.state._id.motorcycle.side.operate.normal ||
            State == this.state._id.motorcycle.standard.operate.normal)
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Operate__Turbo(int State)
    {
        if (State == this.state._id.motorcycle.side.operate.turbo ||
            State == this.state._id.motorcycle.standard.operate.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The three jump IDs (idle, normal, turbo) in either pose.
    /// </summary>
    public bool Motorcycle__Jump(int State)
    {
        if (Motorcycle__Jump__Idle(State) ||
            Motorcycle__Jump__Normal(State) ||
            Motorcycle__Jump__Turbo(State))
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Jump__Idle(int State)
    {
        if (State == this.state._id.motorcycle.side.jump.idle ||
            State == this.state._id.motorcycle.standard.jump.idle)
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Jump__Normal(int State)
    {
        if (State == this.state._id.motorcycle.side.jump.normal ||
            State == this.state._id.motorcycle.standard.jump.normal)
        {
            return true;
        }
        return false;
    }
    public bool Motorcycle__Jump__Turbo(int State)
    {
        if (State == this.state._id.motorcycle.side.jump.turbo ||
            State == this.state._id.motorcycle.standard.jump.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side and standard car IDs differ in shape. Side splits operate and jump into forward and
    /// backward, each with normal and turbo, while standard has only normal and turbo.
    /// </summary>
    public bool Car(int State)
    {
        if (Car__Side(State) ||
            Car__Standard(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Twelve side IDs: two idle, brake, four operate (forward and backward, each normal and
    /// turbo), jump idle and four directional jumps.
    /// </summary>
    public bool Car__Side(int State)
    {
        if (State == this.state._id.car.side.idle.ground ||
            State == this.state._id.car.side.idle.air ||
            State == this.state._id.car.side.brake ||
            State == this.state._id.car.side.operate.forward.normal ||
            State == this.state._id.car.side.operate.forward.turbo ||
            State == this.state._id.car.side.operate.backward.normal ||
            State == this.state._id.car.side.operate.backward.turbo ||
            State == this.state._id.car.side.jump.idle ||
            State == this.state._id.car.side.jump.forward.normal ||
            State == this.state._id.car.side.jump.forward.turbo ||
            State == this.state._id.car.side.jump.backward.normal ||
            State == this.state._id.car.side.jump.backward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side pose only. Car__Forward, by contrast, also counts the standard operate and jump IDs as
    /// forward.
    /// </summary>
    public bool Car__Side__Forward(int State)
    {
        if (State == this.state._id.car.side.operate.forward.normal ||
            State == this.state._id.car.side.operate.forward.turbo ||
            State == this.state._id.car.side.jump.forward.normal ||
            State == this.state._id.car.side.jump.forward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side pose only. The standard pose has no backward IDs to check.
    /// </summary>
    public bool Car__Side__Backward(int State)
    {
        if (State == this.state._id.car.side.operate.backward.normal ||
            State == this.state._id.car.side.operate.backward.turbo ||
            State == this.state._id.car.side.jump.backward.normal ||
            State == this.state._id.car.side.jump.backward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side operate IDs in either direction at normal speed. For example,
    /// _id.car.side.operate.backward.normal returns true here.
    /// </summary>
    public bool Car__Side__Operate__Normal(int State)
    {
        if (State == this.state._id.car.side.operate.forward.normal ||
            State == this.state._id.car.side.operate.backward.normal)
        {
            return true;
        }
        return false;
    }
    public bool Car__Side__Operate__Turbo(int State)
    {
        if (State == this.state._id.car.side.operate.forward.turbo ||
            State == this.state._id.car.side.operate.backward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side jump IDs in either direction at normal speed. The side jump idle ID is excluded.
    /// </summary>
    public bool Car__Side__Jump__Normal(int State)
    {
        if (State == this.state._id.car.side.jump.forward.normal ||
            State == this.state._id.car.side.jump.backward.normal)
        {
            return true;
        }
        return false;
    }
    public bool Car__Side__Jump__Turbo(int State)
    {
        if (State == this.state._id.car.side.jump.forward.turbo ||
            State == this.state._id.car.side.jump.backward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Eight standard IDs, with no forward or backward split.
    /// </summary>
    public bool Car__Standard(int State)
    {
        if (State == this.state._id.car.standard.idle.ground ||
            State == this.state._id.car.standard.idle.air ||
            State == this.state._id.car.standard.brake ||
            State == this.state._id.car.standard.operate.normal ||
            State == this.state._id.car.standard.operate.turbo ||
            State == this.state._id.car.standard.jump.idle ||
            State == this.state._id.car.standard.jump.normal ||
            State == this.state._id.car.standard.jump.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The four forward leaves each include the matching standard ID. So a standard car that is
    /// operating or jumping at normal or turbo speed always counts as forward. For example,
    /// _id.car.standard.jump.turbo passes Car__Jump__Forward__Turbo, which makes this true.
    /// </summary>
    public bool Car__Forward(int State)
    {
        if (Car__Operate__Forward__Normal(State) ||
            Car__Operate__Forward__Turbo(State) ||
            Car__Jump__Forward__Normal(State) ||
            Car__Jump__Forward__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Every backward leaf checks only a side ID, so no standard car state returns true here.
    /// </summary>
    public bool Car__Backward(int State)
    {
        if (Car__Operate__Backward__Normal(State) ||
            Car__Operate__Backward__Turbo(State) ||
            Car__Jump__Backward__Normal(State) ||
            Car__Jump__Backward__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Normal speed while operating or jumping, in any direction and either pose. Jump idle is not
    /// included.
    /// </summary>
    public bool Car__Normal(int State)
    {
        if (Car__Operate__Normal(State) ||
            Car__Jump__Normal(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The turbo counterpart of Car__Normal.
    /// </summary>
    public bool Car__Turbo(int State)
    {
        if (Car__Operate__Turbo(State) ||
                    Car__Jump__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Ground or air idle for either pose. The jump idle IDs are handled separately under
    /// Car__Jump.
    /// </summary>
    public bool Car__Idle(int State)
    {
        if (Car__Idle__Ground(State) ||
            Car__Idle__Air(State))
        {
            return true;
        }
        return false;
    }
    public bool Car__Idle__Ground(int State)
    {
        if (State == this.state._id.car.side.idle.ground ||
            State == this.state._id.car.standard.idle.ground)
        {
            return true;
        }
        return false;
    }
    public bool Car__Idle__Air(int State)
    {
        if (State == this.state._id.car.side.idle.air ||
            State == this.state._id.car.standard.idle.air)
        {
            return true;
        }
        return false;
    }
    public bool Car__Brake(int State)
    {
        if (State == this.state._id.car.side.brake ||
            State == this.state._id.car.standard.brake)
        {
            return true;
        }
        return false;
    }
    public bool Car__Operate(int State)
    {
        if (Car__Operate__Normal(State) ||
            Car__Operate__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Forward or backward operation at normal speed. Because of the leaves, this means the side
    /// forward, side backward or standard operate.normal ID.
    /// </summary>
    public bool Car__Operate__Normal(int State)
    {
        if (Car__Operate__Forward__Normal(State) ||
            Car__Operate__Backward__Normal(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Maps the standard operate.normal ID to forward alongside the side forward one. This is what
    /// makes Car__Forward include standard driving.
    /// </summary>
    public bool Car__Operate__Forward__Normal(int State)
    {
        if (State == this.state._id.car.side.operate.forward.normal ||
            State == this.state._id.car.standard.operate.normal)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side only, because standard has no backward operate ID.
    /// </summary>
    public bool Car__Operate__Backward__Normal(int State)
    {
        if (State == this.state._id.car.side.operate.backward.normal)
        {
            return true;
        }
        return false;
    }
    public bool Car__Operate__Turbo(int State)
    {
        if (Car__Operate__Forward__Turbo(State) ||
            Car__Operate__Backward__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Pairs the side forward turbo ID with the standard operate.turbo ID, as the normal-speed leaf
    /// does.
    /// </summary>
    public bool Car__Operate__Forward__Turbo(int State)
    {
        if (State == this.state._id.car.side.operate.forward.turbo ||
            State == this.state._id.car.standard.operate.turbo)
        {
            return true;
        }
        return false;
    }
    public bool Car__Operate__Backward__Turbo(int State)
    {
        if (State == this.state._id.car.side.operate.backward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Jump idle, or a jump in either direction at normal or turbo speed. Only this method and
    /// Car__Jump__Idle accept the jump idle IDs.
    /// </summary>
    public bool Car__Jump(int State)
    {
        if (Car__Jump__Idle(State) ||
            Car__Jump__Normal(State) ||
            Car__Jump__Turbo(State))
        {
            return true;
        }
        return false;
    }
    public bool Car__Jump__Idle(int State)
    {
        if (State == this.state._id.car.side.jump.idle ||
            State == this.state._id.car.standard.jump.idle)
        {
            return true;
        }
        return false;
    }
    public bool Car__Jump__Normal(int State)
    {
        if (Car__Jump__Forward__Normal(State) ||
            Car__Jump__Backward__Normal(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Pairs the side forward jump normal ID with the standard jump.normal ID.
    /// </summary>
    public bool Car__Jump__Forward__Normal(int State)
    {
        if (State == this.state._id.car.side.jump.forward.normal ||
            State == this.state._id.car.standard.jump.normal)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Side only, since standard jumps carry no direction.
    /// </summary>
    public bool Car__Jump__Backward__Normal(int State)
    {
        if (State == this.state._id.car.side.jump.backward.normal)
        {
            return true;
        }
        return false;
    }
    public bool Car__Jump__Turbo(int State)
    {
        if (Car__Jump__Forward__Turbo(State) ||
            Car__Jump__Backward__Turbo(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The turbo counterpart of Car__Jump__Forward__Normal.
    /// </summary>
    public bool Car__Jump__Forward__Turbo(int State)
    {
        if (State == this.state._id.car.side.jump.forward.turbo ||
            State == this.state._id.car.standard.jump.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The last backward leaf. Like the others, it reads a side ID only.
    /// </summary>
    public bool Car__Jump__Backward__Turbo(int State)
    {
        if (State == this.state._id.car.side.jump.backward.turbo)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Idle, the two blowing IDs, or the end ID under _id.trumpet.blow.
    /// </summary>
    public bool Trumpet(int State)
    {
        if (Trumpet__Idle(State) ||
            Trumpet__Blow_Effect(State)||Trumpet__Blow__End(State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only _1 and _2. The end ID lives under the same blow group but is excluded here, so
    /// _id.trumpet.blow.end passes Trumpet and fails this check.
    /// </summary>
    public bool Trumpet__Blow_Effect(int State)
    {
        if (Trumpet__Blow__1(State) ||
                Trumpet__Blow__2(State))
        {
            return true;
        }
        return false;
    }
    public bool Trumpet__Idle(int State)
    {
        if (State == this.state._id.trumpet.idle)
        {
            return true;
        }
        return false;
    }
    public bool Trumpet__Blow__1(int State)
    {
        if (State == this.state._id.trumpet.blow._1)
        {
            return true;
        }
        return false;
    }
    public bool Trumpet__Blow__2(int State)
    {
        if (State == this.state._id.trumpet.blow._2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matched by Trumpet but not by Trumpet__Blow_Effect.
    /// </summary>
    public bool Trumpet__Blow__End(int State)
    {
        if (State == this.state._id.trumpet.blow.end)
        {
            return true;
        }
        return false;
    }
}
