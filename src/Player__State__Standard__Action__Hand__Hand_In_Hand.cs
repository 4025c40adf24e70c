/*
 * Runs the local player's side of a hand-in-hand chain of networked characters.
 * ply.__state._hand_In_Hand.user.front and user.back hold the network names of the linked
 * partners, and each state is a front edge (back partner only), a middle link (both partners) or a
 * back edge (front partner only). Every state has an entry method that sets the state id and arm
 * pose, and an Update method that checks the partners still exist, then animates, re-poses the
 * arms and adjusts facing. The front player pulls idle, run, jump, fly and stair states down the
 * chain by recursing through each guest's user.back, switching the guest's local copy and sending
 * mag.multi.passage.State__To. The Relieve and Receive methods turn each side into the matching
 * edge or single state and clear the partner names.
 */
using UnityEngine;

public class Player__State__Standard__Action__Hand__Hand_In_Hand : MyBehaviour
{
    /// <summary>
    /// Shared manager. Every guest lookup (mag.guest), character constant table, effect, sound and
    /// network passage message in this class goes through it.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// The local player. Its __state._hand_In_Hand.user.front and user.back names, phy (position,
    /// speed, direction, contact) and image are read and written throughout.
    /// </summary>
    public Player__Manager ply;
    /// <summary>
    /// State setter used to enter the hand-in-hand states. Some fallbacks also reach single states
    /// through state.standard.
    /// </summary>
    public Player__State state;
    /// <summary>
    /// Shared helpers for the interaction toggle and action timing, used by the front-edge action
    /// and jump-action states.
    /// </summary>
    public Player__State__Common common;
    /// <summary>
    /// Ordinary single-character states (ground idle and run, stairs, jump, fly). The player falls
    /// back to these when it is left with no partner.
    /// </summary>
    public Player__State__Standard standard;
    /// <summary>
    /// Parent hand action. Its Action__Standard and Action__Up end a front-edge action when hands
    /// are released.
    /// </summary>
    public Player__State__Standard__Action__Hand hand;

    /// <summary>
    /// Puts the player in the standalone greet state. Join__Receive tests for this state and turns
    /// the lone greeter into a front edge facing back when someone joins.
    /// </summary>
    public void Greet()
    {
        state._Set(mag.character.state._id.hand_In_Hand.greet);
    }

    /// <summary>
    /// Attaches this player behind the guest already named in user.front. It snaps the player next
    /// to that guest, shows the join effect locally and for peers, and tells the guest's local
    /// handler and the network about the join. If no guest has that name, nothing happens.
    /// </summary>
    public void Join__Interact()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.front))
        {
            // The join spot lies on the side the guest faces while the guest is greeting, and on
            // the opposite side otherwise. Guest_Direction scales the configured join offset so
            // the spot follows that choice.
            int Guest_Direction = right;
            if (mag.character.state.term.standard.action.Hand_In_Hand__Greet(mag.guest.guests[Guest_Id].state))
            {
                Set(ref Guest_Direction, mag.guest.guests[Guest_Id].phy.direction);
            }
            else
            {
                Set(ref Guest_Direction, mag.guest.guests[Guest_Id].phy.direction.Opposite());
            }

            // Example: guest at x 10 with a join offset x of 0.5 and a direction multiplier of 1
            // gives X = 10.5. A multiplier of -1 gives 9.5.
            float X = mag.guest.guests[Guest_Id].phy.position.world.x + mag.character.state.standard.action._hand_In_Hand.join._join.position.x * Guest_Direction;

            Vector2 Middle = new Vector2(X, ply.phy.position.world.y);
            // Enters the back-edge idle variant picked from input, with speed.x set to the gap
            // between the player and X. Idle__Back__Update moves that gap into speed.add.x once,
            // so the player slides onto the join spot. Example: player at 10.2 and X at 10.5 gives
            // a 0.3 shift.
            Idle__Back__Input(X - ply.phy.position.world.x);

            // The effect spot is Middle offset by the configured join effect offset relative to
            // the player's physics. The same position goes into the passage message so peers draw
            // the effect in the same place.
            Vector2 Position = mag.physics.Position_Offset(ply.phy, Middle, mag.character.state.standard.action._hand_In_Hand.join.effect.position);
            mag.effect._Set(mag.effect._id.hand_In_Hand__Join, Position);
            mag.multi.passage.Effect(mag.effect._id.hand_In_Hand__Join, Position);

            mag.sound.Play(_Sound._id.se.pick);

            // The guest's own handler is told about the join by this player's network name.
            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Join__Interact(ply.Network_Name());
            // The passage message carries the front user's name so remote peers can link the pair
            // as well.
            mag.multi.passage.Hand_In_Hand__Join(ply.__state._hand_In_Hand.user.front);
        }
    }

    /// <summary>
    /// Handles User joining behind this player. User is stored in user.back, and then the state is
    /// upgraded: a lone greeter becomes a front edge facing back toward the newcomer, and a
    /// back-edge greeter becomes a middle link in standard idle. In any other state the state id is
    /// kept and only the name changes.
    /// </summary>
    public void Join__Receive(string User)
    {
        Set(ref ply.__state._hand_In_Hand.user.back, User);

        if (mag.character.state.term.standard.action.Hand_In_Hand__Greet(ply.state))
        {
            Idle__Front__Back();
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(ply.state))
        {
            Idle__Middle__Standard();
        }

        // Mirrors the link on the guest's local copy, so its user.front names this player. Both
        // ends of the pair then agree before any network reply arrives.
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, ply.Network_Name());
        }

        mag.sound.Play(_Sound._id.se.pick);
    }

    /// <summary>
    /// Moves this player out of its current hand-in-hand state after a release. Sender is the
    /// partner who let go; the empty default means this player released everyone. Each state group
    /// drops to its single state when Sender is empty or the player is at an edge. It becomes the
    /// front edge when the front partner left, or the back edge otherwise, clearing only the
    /// departed name.
    /// </summary>
    void Relieve__Self__State(string Sender = "")
    {
        // Grounded idle, shake, back greet and run all fall back to ground idle variants.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Idle(ply.state) ||
            mag.character.state.term.standard.action.Hand_In_Hand__Shake(ply.state) ||
            mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(ply.state) ||
            mag.character.state.term.standard.action.Hand_In_Hand__Run(ply.state))
        {
            // The single-state check also clears both names before returning true. The branch body
            // therefore only has to choose the plain state.
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                // Plain ground idle. ply.phy.is_Refresh is set here and in every front-partner
                // branch, but not in the branches that only lose the back partner.
                standard.ground._static.Idle(false);
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                // The front partner left, so this player now leads. It takes the front idle that
                // faces away from the chain, keeps user.back and forgets user.front.
                Idle__Front__Front();
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                // Otherwise the back partner left. The player becomes the back edge with the
                // variant picked from current input and keeps its front partner.
                Idle__Back__Input();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Standard(ply.state))
        {
            // Front-edge ground actions are never left half-linked. Whoever sent the release, they
            // end through the parent hand action and both names are cleared.
            hand.Action__Standard(false);

            Relieve__Self__User__Clear();
            True(ref ply.phy.is_Refresh);
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Up(ply.state))
        {
            hand.Action__Up(false);

            Relieve__Self__User__Clear();
            True(ref ply.phy.is_Refresh);
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Idle(ply.state))
        {
            // The stair, jump and fly groups below repeat the same three-way split, each with its
            // own single, front and back entry methods.
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                standard.interact.Stair__Up__Idle(false);
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                Stair__Up__Idle__Front();
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                Stair__Up__Idle__Back();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Walk(ply.state))
        {
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                standard.interact.Stair__Up__Walk();
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                Stair__Up__Walk__Front();
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                Stair__Up__Idle__Back();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Down__Idle(ply.state))
        {
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                standard.interact.Stair__Down__Idle(false);
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                Stair__Down__Idle__Front();
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                Stair__Down__Idle__Back();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Down__Walk(ply.state))
        {
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                standard.interact.Stair__Down__Walk();
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                Stair__Down__Walk__Front();
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                Stair__Down__Idle__Back();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Jump(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Action(ply.state))
        {
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                // With no partner left the player continues as a plain jump from the 'other'
                // origin.
                standard.air.Jump(ply.__state._jump.from.other, true);
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                // The front branch re-enters the front jump with from.other.
                // Term__Jump__Front__Start matches none of its cases for that origin, so speed.y
                // is kept and the arc continues.
                Jump__Front(ply.__state._jump.from.other);
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                Jump__Back__Input();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Fly(ply.state))
        {
            if (Term__Relieve__Self__State__To__Single(Sender))
            {
                standard.air.Fly();
                True(ref ply.phy.is_Refresh);
            }
            else if (Sender == ply.__state._hand_In_Hand.user.front)
            {
                Fly__Front();
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
                True(ref ply.phy.is_Refresh);
            }
            else
            {
                Fly__Back__Input();
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
        }
    }

    /// <summary>
    /// True when the player should drop to a single state: either this player let go itself (Sender
    /// empty) or it sits at an edge, where losing one partner leaves none. Both names are cleared
    /// before true is returned, so callers only have to pick the single state. A middle link with a
    /// named Sender gets false.
    /// </summary>
    bool Term__Relieve__Self__State__To__Single(string Sender)
    {
        if (Sender == string.Empty)
        {
            Relieve__Self__User__Clear();
            return true;
        }

        if (mag.character.state.term.standard.action.Hand_In_Hand__Edge(ply.state))
        {
            Relieve__Self__User__Clear();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Forgets both partners. Without this, a later Update could find a stale name and re-pose arms
    /// to a guest that is no longer linked.
    /// </summary>
    void Relieve__Self__User__Clear()
    {
        Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
        Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
    }

    /// <summary>
    /// Applies a release started by this player to its linked guests. A front edge has only a back
    /// partner, a back edge only a front partner, and the final branch (a middle link or any other
    /// state) releases both.
    /// </summary>
    void Relieve__Guest()
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front(ply.state))
        {
            Relieve__Guest_(ply.__state._hand_In_Hand.user.back, ply.Network_Name());
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(ply.state))
        {
            Relieve__Guest_(ply.__state._hand_In_Hand.user.front, ply.Network_Name());
        }
        else
        {
            // Both guests are released with this player as Sender, so each of them sees this
            // player as the partner who left.
            Relieve__Guest_(ply.__state._hand_In_Hand.user.front, ply.Network_Name());
            Relieve__Guest_(ply.__state._hand_In_Hand.user.back, ply.Network_Name());
        }
    }

    /// <summary>
    /// Releases one guest, named User, on this machine and then broadcasts Hand_In_Hand__Relieve
    /// for that user. It mirrors Relieve__Self__State on the guest's local copy: the guest drops to
    /// single if it is an edge, becomes the front edge if Sender was its front partner, or the back
    /// edge otherwise. If no guest has the name, nothing is changed or sent.
    /// </summary>
    public void Relieve__Guest_(string User, string Sender)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            // The guest's state is read once before any change, so every test below sees the state
            // as it was before the release.
            int State = mag.guest.guests[Guest_Id].state;

            if (mag.character.state.term.standard.action.Hand_In_Hand__Idle(State) ||
            mag.character.state.term.standard.action.Hand_In_Hand__Shake(State) ||
            mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(State) ||
            mag.character.state.term.standard.action.Hand_In_Hand__Run(State))
            {
                // For a guest, only the edge test decides the single state. There is no
                // empty-sender case here, since the callers in this class always pass this
                // player's name.
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.ground._static.Idle();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    // A match on the guest's user.front means this player stood in front of the
                    // guest. The guest now leads, so it turns front-front idle and forgets
                    // user.front.
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Front__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Standard(State))
            {
                // Guest actions end through the guest's parent hand action with both names
                // cleared, the same as on the self side.
                mag.guest.guests[Guest_Id]._state.standard.action.hand.Action__Standard();

                Relieve__Guest__User__Clear(Guest_Id);
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Action__Up(State))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.Action__Up();

                Relieve__Guest__User__Clear(Guest_Id);
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Idle(State))
            {
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.interact.Stair__Up__Idle();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Up__Idle__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Up__Idle__Back();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Walk(State))
            {
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.interact.Stair__Up__Walk();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Up__Walk__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Up__Walk__Back();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Down__Idle(State))
            {
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.interact.Stair__Down__Idle();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Down__Idle__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Down__Idle__Back();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Down__Walk(State))
            {
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.interact.Stair__Down__Walk();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Down__Walk__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Down__Walk__Back();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Jump(State) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Action(State))
            {
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.air.Jump();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Front__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Standard();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Fly(State))
            {
                if (Term__Relieve__Guest__State__To__Single(Guest_Id, State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.air.Fly();
                }
                else if (Sender == mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front)
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Front__Front();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
                }
                else
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Back__Standard();
                    Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
                }
            }

            // Sent after whichever branch ran, including when the guest was in none of these
            // states and kept its state.
            mag.multi.passage.Hand_In_Hand__Relieve(User);
        }
    }

    /// <summary>
    /// An edge guest has only one partner, this player, so releasing it leaves the guest alone.
    /// Both of its names are cleared before true is returned.
    /// </summary>
    bool Term__Relieve__Guest__State__To__Single(int Guest_Id, int State)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Edge(State))
        {
            Relieve__Guest__User__Clear(Guest_Id);
            return true;
        }
        return false;
    }

    void Relieve__Guest__User__Clear(int Guest_Id)
    {
        Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.front, string.Empty);
        Set(ref mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, string.Empty);
    }

    /// <summary>
    /// Entry point for a release message from User. The self state changes only when User really is
    /// a partner on a side this state has, so a message that names someone else is ignored.
    /// </summary>
    public void Relieve__Receive(string User)
    {
        if (Term__Relieve__Receive(User))
        {
            Relieve__Self__State(User);
        }
    }

    /// <summary>
    /// Example: a back-edge player with user.front 'A' accepts a release from 'A' but not from 'B'.
    /// A middle link accepts either of its two names.
    /// </summary>
    bool Term__Relieve__Receive(string User)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front(ply.state))
        {
            if (ply.__state._hand_In_Hand.user.back == User)
            {
                return true;
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(ply.state))
        {
            if (ply.__state._hand_In_Hand.user.front == User)
            {
                return true;
            }
        }
        else
        {
            if (ply.__state._hand_In_Hand.user.front == User || ply.__state._hand_In_Hand.user.back == User)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Full release started by this player. Guests are updated first while the partner names are
    /// still set. Relieve__Self__State, called with its empty default Sender, then clears them; in
    /// the other order, Relieve__Guest would find empty names.
    /// </summary>
    public void Relieve()
    {
        Relieve__Guest();
        Relieve__Self__State();
    }

    /// <summary>
    /// Release by distance. An edge player lets go completely. A middle link drops only its back
    /// partner and keeps holding the front one.
    /// </summary>
    public void Relieve__Distance()
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Edge(ply.state))
        {
            Relieve();
        }
        else
        {
            // user.back is passed as Sender, so Relieve__Self__State takes the back-edge branch
            // and clears only user.back. If user.back is already empty, Sender is empty and the
            // player drops to single instead.
            Relieve__Guest_(ply.__state._hand_In_Hand.user.back, ply.Network_Name());
            Relieve__Self__State(ply.__state._hand_In_Hand.user.back);
        }
    }

    /// <summary>
    /// Poses the arm link between this player and the guest named User. Both images and both
    /// physics go to the shared chain-arm routine, together with the arm side of each, the vertical
    /// offset and the arm direction (default 1). Nothing happens when no guest has that name.
    /// </summary>
    void Arm(string User, int Arm_Self, int Arm_Other, float Position_Offset_Y, int Arm_Direction = 1)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            mag.character.state.standard.action.Hand_In_Hand__Chain__Arm(ref ply.image, ply.phy, Arm_Self, mag.guest.guests[Guest_Id].image, mag.guest.guests[Guest_Id].phy, Arm_Other, Position_Offset_Y, Arm_Direction);
        }
    }

    /// <summary>
    /// Which arm the front partner holds with, derived from that guest's current state. The value
    /// is right when the guest is absent.
    /// </summary>
    int Front__Arm(string User)
    {
        int Arm_Direction = right;

        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            Set(ref Arm_Direction, mag.character.state.standard.action.Hand_In_Hand__Chain__Front__State__To__Arm(mag.guest.guests[Guest_Id].state));
        }

        return Arm_Direction;
    }

    /// <summary>
    /// True when the named partner is no longer among the guests. In that case the matching link,
    /// user.front checked first, is cleared so the caller can switch to an edge or single state.
    /// Returns false and changes nothing while the guest is present.
    /// </summary>
    bool Term__Check__Guest(string User)
    {
        int Guest_Id = 0;
        if (!mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            if (User == ply.__state._hand_In_Hand.user.front)
            {
                Set(ref ply.__state._hand_In_Hand.user.front, string.Empty);
            }
            else if (User == ply.__state._hand_In_Hand.user.back)
            {
                Set(ref ply.__state._hand_In_Hand.user.back, string.Empty);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Edge states have just one partner, so losing it clears both names and tells the caller to
    /// fall back to the single state.
    /// </summary>
    bool Term__Edge__Update__Check__Guest(string User)
    {
        if (Term__Check__Guest(User))
        {
            Relieve__Self__User__Clear();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Whether a front-edge player faces away from its back partner: true when facing right and
    /// standing right of the guest, or facing left and standing left of it. Example: facing right
    /// at x 5 with the guest at x 3 gives true (front-front); at x 2 it gives false (front-back).
    /// Equal x gives false either way.
    /// </summary>
    bool Term__Front__Front(int Guest_Id)
    {
        if (ply.phy.direction == right)
        {
            if (ply.phy.position.world.x > mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                return true;
            }
        }
        else
        {
            if (ply.phy.position.world.x < mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For a front edge facing back toward its partner, true once the player has passed to the far
    /// side and so now faces away. Callers then re-pick the front variant. Returns false in every
    /// other state.
    /// </summary>
    bool Term__Front__Update__Direction__Across__Guest(int Guest_Id)
    {
        if (ply.phy.direction == right)
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back(ply.state))
            {
                if (ply.phy.position.world.x > mag.guest.guests[Guest_Id].phy.position.world.x)
                {
                    return true;
                }
            }
        }
        else
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back(ply.state))
            {
                if (ply.phy.position.world.x < mag.guest.guests[Guest_Id].phy.position.world.x)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when the player stands ahead of its back partner in its own facing but the partner
    /// faces the opposite way. Example: player facing right at x 5 and guest at x 3 facing left
    /// gives true, and callers then turn the guest with Guest__Direction.
    /// </summary>
    bool Term__Front__Update__Guest__Direction__Change(int Guest_Id)
    {
        if (ply.phy.direction == right)
        {
            if (ply.phy.position.world.x > mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                if (mag.guest.guests[Guest_Id].phy.direction == left)
                {
                    return true;
                }
            }
        }
        else
        {
            if (ply.phy.position.world.x < mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                if (mag.guest.guests[Guest_Id].phy.direction == right)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Middle-link version of the guest-turn check. It looks only at the back partner, since the
    /// front partner is steered by whoever leads.
    /// </summary>
    void Middle__Update__Direction()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Update__Guest__Direction__Change(Guest_Id))
            {
                Guest__Direction(Guest_Id);
            }
        }
    }

    /// <summary>
    /// Turns the back guest through its own handler, passing this player's name. It then broadcasts
    /// the guest's resulting facing so peers match.
    /// </summary>
    void Guest__Direction(int Guest_Id)
    {
        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Back__Direction(ply.Network_Name());

        mag.multi.passage.Direction(ply.__state._hand_In_Hand.user.back, mag.guest.guests[Guest_Id].phy.direction);
    }

    /// <summary>
    /// Mirrors the front-depth head pivot along X so the head points the other way. Every 'back'
    /// input variant calls this after entering its state.
    /// </summary>
    void Passive__Back__Head()
    {
        ScaleSetX(ply.image.head.head_Pivots[_Image._depth.front], left);
    }

    /// <summary>
    /// Enters front-edge idle, facing away from the back partner (front-front) or toward it
    /// (front-back). It then pulls the chain behind into idle. If the back partner is missing, no
    /// front state is set here.
    /// </summary>
    public void Idle__Front()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Front(Guest_Id))
            {
                Idle__Front__Front();
            }
            else
            {
                Idle__Front__Back();
            }
        }

        Idle__Back_Guest__To__Idle();
    }

    /// <summary>
    /// Shared front idle entry. Speed is zeroed with the new state id before the arm is posed to
    /// the back partner.
    /// </summary>
    void Idle__Front_(int State, int Arm_Self)
    {
        state.Set__Speed_Zero(State);

        Idle__Front__Arm(Arm_Self);
    }

    /// <summary>
    /// A front edge holds only its back partner. Arm_Self picks which of this player's arms holds;
    /// the partner always uses its left.
    /// </summary>
    void Idle__Front__Arm(int Arm_Self)
    {
        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// Repeated by each front idle update so the arm follows both bodies and grounded guests keep
    /// settling into idle.
    /// </summary>
    void Idle__Front__Update(int Arm_Self)
    {
        Idle__Front__Arm(Arm_Self);

        Idle__Back_Guest__To__Idle();
    }

    void Idle__Back_Guest__To__Idle()
    {
        Idle__Back_Guest__To__Idle_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Walks down the chain from User through each guest's user.back. A grounded guest in a
    /// non-idle middle or back state is switched to the matching idle variant (standard, up, front
    /// or back, else standard), and peers get State__To. The walk stops at the first guest that
    /// needs no change or is not grounded.
    /// </summary>
    void Idle__Back_Guest__To__Idle_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            if (Term__Idle__Back_Guest__To__Idle(Guest_Id))
            {
                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(mag.guest.guests[Guest_Id].state))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Standard(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Middle__Standard();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Up(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Middle__Up();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Front(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Middle__Front();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Back(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Middle__Back();
                    }
                    else
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Middle__Standard();
                    }
                }
                else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(mag.guest.guests[Guest_Id].state))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Standard(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Up(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Up();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Front(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Front();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Back(mag.guest.guests[Guest_Id].state))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Back();
                    }
                    else
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();
                    }
                }

                // The guest's state id after the switch is sent, so peers see the same variant
                // that was picked locally.
                mag.multi.passage.State__To(User, mag.guest.guests[Guest_Id].state);

                // The recursion sits inside the change branch. Unlike the run, jump, fly and stair
                // walks, an unchanged link ends the idle walk.
                Idle__Back_Guest__To__Idle_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
            }
        }
    }

    /// <summary>
    /// True for a middle guest that is not yet idle, or a back guest that is neither idle nor
    /// greeting, provided it is grounded. A back greeter keeps its greet state.
    /// </summary>
    bool Term__Idle__Back_Guest__To__Idle(int Guest_Id)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(mag.guest.guests[Guest_Id].state) && !mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(mag.guest.guests[Guest_Id].state))
        {
            if (Term__Idle__Back_Guest__To__Idle_(Guest_Id))
            {
                return true;
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(mag.guest.guests[Guest_Id].state) && !mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(mag.guest.guests[Guest_Id].state) && !mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(mag.guest.guests[Guest_Id].state))
        {
            if (Term__Idle__Back_Guest__To__Idle_(Guest_Id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Grounded means bottom contact or contact with a downward stair.
    /// </summary>
    bool Term__Idle__Back_Guest__To__Idle_(int Guest_Id)
    {
        if (mag.guest.guests[Guest_Id].phy.contact.bottom || mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Down())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Front-edge idle facing away: the right arm holds the partner, and the left-arm idle
    /// animation is set up for Idle__Front__Front__Update to run.
    /// </summary>
    public void Idle__Front__Front()
    {
        Idle__Front_(mag.character.state._id.hand_In_Hand.front._front.idle, right);

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Left__Setup(ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.left.root.angle, ref ply._animation.arm.left.lower.angle);
    }

    /// <summary>
    /// If the back partner vanished, drops to single ground idle and returns. Otherwise it runs the
    /// left-arm animation, re-poses the arm and keeps pulling the chain into idle.
    /// </summary>
    public void Idle__Front__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            state.standard.ground._static.Idle(false);
            return;
        }

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Left__Run(ply.image, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.left.root.angle, ply._animation.arm.left.lower.angle);

        Idle__Front__Update(right);
    }

    /// <summary>
    /// Front-edge idle facing back toward the chain: the left arm holds and the right arm is the
    /// animated one.
    /// </summary>
    public void Idle__Front__Back()
    {
        Idle__Front_(mag.character.state._id.hand_In_Hand.front.back.idle, left);

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Setup(ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.right.lower.angle);
    }

    /// <summary>
    /// Same as the front-front update but animates the right arm and holds with the left.
    /// </summary>
    public void Idle__Front__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            state.standard.ground._static.Idle(false);
            return;
        }

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Run(ply.image, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.right.lower.angle);

        Idle__Front__Update(left);
    }

    /// <summary>
    /// Middle links hold both sides. Their left arm goes to the front partner, using the arm that
    /// partner's state calls for, and their right arm to the back partner's left.
    /// </summary>
    public void Idle__Middle__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// Input picks the variant: held look-up wins, then no direction, then a held direction that
    /// matches the facing, and otherwise the look-back variant.
    /// </summary>
    void Idle__Middle__Input()
    {
        if (ply.input.standard.ground.Term__Look_Up__Keep())
        {
            Idle__Middle__Up();
        }
        else if (ply.input.Term__Direction__Null())
        {
            Idle__Middle__Standard();
        }
        else if (ply.input.Term__Direction__Same__Keep())
        {
            Idle__Middle__Front();
        }
        else
        {
            Idle__Middle__Back();
        }
    }

    /// <summary>
    /// Middle idle entry, shared by the four variants: zero speed with the state id, then pose both
    /// arms.
    /// </summary>
    void Idle__Middle_(int State)
    {
        state.Set__Speed_Zero(State);

        Idle__Middle__Arm();
    }

    public void Idle__Middle__Standard()
    {
        Idle__Middle_(mag.character.state._id.hand_In_Hand.middle.idle.standard);
    }

    public void Idle__Middle__Up()
    {
        Idle__Middle_(mag.character.state._id.hand_In_Hand.middle.idle.up);
    }

    public void Idle__Middle__Front()
    {
        Idle__Middle_(mag.character.state._id.hand_In_Hand.middle.idle.front);
    }

    /// <summary>
    /// The look-back variant also mirrors the head.
    /// </summary>
    public void Idle__Middle__Back()
    {
        Idle__Middle_(mag.character.state._id.hand_In_Hand.middle.idle.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// If a partner is gone, the check has already switched the state and the arm update is
    /// skipped.
    /// </summary>
    public void Idle__Middle__Update()
    {
        if (Term__Idle__Middle__Update__Check__Guest())
        {
            return;
        }

        Idle__Middle__Arm();
    }

    /// <summary>
    /// Handles a middle link losing a partner. Losing the front partner makes this player the
    /// leader through Idle__Front, since it still holds the back. Losing the back partner makes it
    /// a back edge in the variant matching its middle idle. Returns true in both cases so callers
    /// skip their own pose.
    /// </summary>
    bool Term__Idle__Middle__Update__Check__Guest()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Idle__Front();
            return true;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            // A middle state that is none of the four idle variants gets no new state here, yet
            // true is still returned and user.back stays cleared.
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Standard(ply.state))
            {
                Idle__Back__Standard();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Up(ply.state))
            {
                Idle__Back__Up();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Front(ply.state))
            {
                Idle__Back__Front();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle__Back(ply.state))
            {
                Idle__Back__Back();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Back edges hold only their front partner, with their left arm and the partner's state-chosen
    /// arm.
    /// </summary>
    void Idle__Back__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// Speed_X is passed straight through so Join__Interact can request a one-time slide. Other
    /// callers leave it at zero.
    /// </summary>
    void Idle__Back__Input(float Speed_X = 0)
    {
        if (ply.input.standard.ground.Term__Look_Up__Keep())
        {
            Idle__Back__Up(Speed_X);
        }
        else if (ply.input.Term__Direction__Null())
        {
            Idle__Back__Standard(Speed_X);
        }
        else if (ply.input.Term__Direction__Same__Keep())
        {
            Idle__Back__Front(Speed_X);
        }
        else
        {
            Idle__Back__Back(Speed_X);
        }
    }

    /// <summary>
    /// Back-edge idle entry shared by the four variants. It also sets up the right-arm idle
    /// animation that Idle__Back__Update runs.
    /// </summary>
    void Idle__Back_(int State, float Speed_X = 0)
    {
        state.Set__Speed_Zero(State);

        // Must follow Set__Speed_Zero. In the other order the requested slide would be wiped.
        Set(ref ply.phy.speed.x, Speed_X);

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Setup(ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.right.lower.angle);

        Idle__Back__Arm();
    }

    public void Idle__Back__Standard(float Speed_X = 0)
    {
        Idle__Back_(mag.character.state._id.hand_In_Hand.back.idle.standard, Speed_X);
    }

    public void Idle__Back__Up(float Speed_X = 0)
    {
        Idle__Back_(mag.character.state._id.hand_In_Hand.back.idle.up, Speed_X);
    }

    public void Idle__Back__Front(float Speed_X = 0)
    {
        Idle__Back_(mag.character.state._id.hand_In_Hand.back.idle.front, Speed_X);
    }

    public void Idle__Back__Back(float Speed_X = 0)
    {
        Idle__Back_(mag.character.state._id.hand_In_Hand.back.idle.back, Speed_X);
        Passive__Back__Head();
    }

    /// <summary>
    /// Drops to single ground idle if the front partner vanished. Otherwise it applies any pending
    /// slide, animates and re-poses.
    /// </summary>
    public void Idle__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            state.standard.ground._static.Idle(false);
            return;
        }

        // A pending speed.x from Idle__Back_ is added to speed.add.x once and then zeroed, so it
        // acts as a single nudge rather than steady motion. Example: 0.3 is added once, and on the
        // next update speed.x is already 0.
        if (ply.phy.speed.x != 0)
        {
            ply.phy.speed.add.x += ply.phy.speed.x;
            ply.Speed_Zero_X();
        }

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Run(ply.image, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.right.lower.angle);

        Idle__Back__Arm();
    }

    /// <summary>
    /// Edge shake pose for whichever partner User names. Both sides use their left arm with the
    /// shake vertical offset.
    /// </summary>
    void Shake__Edge(int State, string User)
    {
        state.Set__Speed_Zero(State);

        Arm(User, left, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
    }

    /// <summary>
    /// The front edge starts a shake with its back partner and always uses the facing-back shake
    /// state. If the partner exists and is idle, it is switched to the passive shake of its kind.
    /// </summary>
    public void Shake__Front__Initiative()
    {
        // The sound plays only when starting from front idle, so entering from another state (such
        // as front shake passive in Shake__Front__Initiative__End) is silent.
        if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(ply.state))
        {
            mag.sound.Play(_Sound._id.se.pick);
        }

        Shake__Edge(mag.character.state._id.hand_In_Hand.front.back.shake.initiative, ply.__state._hand_In_Hand.user.back);

        int Guest_Id = 0;
        // The start message is sent whenever the partner exists, even if it was not idle and so
        // kept its state locally.
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(mag.guest.guests[Guest_Id].state))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Shake__Middle__Passive();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(mag.guest.guests[Guest_Id].state))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Shake__Back__Passive();
            }

            mag.multi.passage.Hand_In_Hand__Shake__Front__Start__Initiative(ply.__state._hand_In_Hand.user.back);
        }
    }

    public void Shake__Front__Initiative__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            state.standard.ground._static.Idle(false);
            return;
        }
    }

    /// <summary>
    /// When the front edge's shake ends, it hands over if the back partner is itself starting a
    /// shake. Otherwise it returns to front-back idle and resets the partner.
    /// </summary>
    public void Shake__Front__Initiative__End()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            int State = mag.guest.guests[Guest_Id].state;
            // The partner is itself a shake initiator, so this player becomes passive instead of
            // ending the exchange.
            if (Term__Shake__Front__Initiative__End__To__Passive(State))
            {
                Shake__Front__Passive();
            }
            else
            {
                // The end message is sent only when the partner is a middle link or a non-greeting
                // back edge and was reset to standard idle.
                Idle__Front__Back();

                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Middle__Standard();

                    mag.multi.passage.Hand_In_Hand__Shake__Front__End__Initiative(ply.__state._hand_In_Hand.user.back);
                }
                else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(State) && !mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(State))
                {
                    mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Back__Standard();

                    mag.multi.passage.Hand_In_Hand__Shake__Front__End__Initiative(ply.__state._hand_In_Hand.user.back);
                }
            }
        }
    }

    /// <summary>
    /// True only for a middle or back partner that is in its shake-initiative state.
    /// </summary>
    bool Term__Shake__Front__Initiative__End__To__Passive(int State)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State))
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake__Initiative(State))
            {
                return true;
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(State))
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake__Initiative(State))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reacts to the front partner starting a shake. Only a middle or back player in idle enters
    /// the passive shake of its kind, with a sound. Messages from anyone other than user.front are
    /// ignored.
    /// </summary>
    public void Shake__Front__Initiative__Start__Receive(string User)
    {
        if (ply.__state._hand_In_Hand.user.front == User)
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(ply.state) || mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(ply.state))
            {
                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(ply.state))
                {
                    Shake__Middle__Passive();
                }
                else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(ply.state))
                {
                    Shake__Back__Passive();
                }

                mag.sound.Play(_Sound._id.se.pick);
            }
        }
    }

    /// <summary>
    /// The front partner ended its shake, so a passive middle or back shaker returns to the idle
    /// variant picked by current input. Other states are left alone.
    /// </summary>
    public void Shake__Front__Initiative__End__Receive(string User)
    {
        if (ply.__state._hand_In_Hand.user.front == User)
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake__Passive(ply.state))
            {
                Idle__Middle__Input();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake__Passive(ply.state))
            {
                Idle__Back__Input();
            }
        }
    }

    public void Shake__Front__Passive()
    {
        Shake__Edge(mag.character.state._id.hand_In_Hand.front.back.shake.passive, ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Only watches for a lost partner; the pose set on entry is not refreshed on later updates.
    /// </summary>
    public void Shake__Front__Passive__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.ground._static.Idle(false);
            return;
        }
    }

    /// <summary>
    /// Middle shake entry: the front arm uses the shake offset while the back arm keeps the
    /// standard offset, so only the front pair shakes.
    /// </summary>
    public void Shake__Middle_(int State)
    {
        state.Set__Speed_Zero(State);

        Arm(ply.__state._hand_In_Hand.user.front, left, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// Repeats the Shake__Middle_ arm pose on each update without touching the state.
    /// </summary>
    void Shake__Middle__Arm()
    {
        Arm(ply.__state._hand_In_Hand.user.front, left, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// A middle link starts a shake with its front partner, which is switched locally to the front
    /// passive shake.
    /// </summary>
    public void Shake__Middle__Initiative()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.front))
        {
            // Requires the front partner to be in front idle and facing the opposite direction to
            // this player, so the two face each other. Otherwise nothing happens.
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(mag.guest.guests[Guest_Id].state) && ply.phy.direction != mag.guest.guests[Guest_Id].phy.direction)
            {
                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(ply.state))
                {
                    mag.sound.Play(_Sound._id.se.pick);
                }

                Shake__Middle_(mag.character.state._id.hand_In_Hand.middle.shake.initiative);

                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Shake__Front__Passive();

                // The same Shake__Back start message as in Shake__Back__Initiative is sent to the
                // front partner, whose handler only accepts it from its user.back.
                mag.multi.passage.Hand_In_Hand__Shake__Back__Start__Initiative(ply.__state._hand_In_Hand.user.front);
            }
        }
    }

    public void Shake__Middle__Initiative__Update()
    {
        if (Term__Idle__Middle__Update__Check__Guest())
        {
            return;
        }

        Shake__Middle__Arm();
    }

    /// <summary>
    /// If the front partner is also starting a shake, this player hands over and becomes passive.
    /// Otherwise it returns to input-chosen middle idle, sets the partner to front-back idle and
    /// sends the end message.
    /// </summary>
    public void Shake__Middle__Initiative__End()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.front))
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Initiative(mag.guest.guests[Guest_Id].state))
            {
                Shake__Middle__Passive();
            }
            else
            {

                Idle__Middle__Input();

                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Front__Back();

                mag.multi.passage.Hand_In_Hand__Shake__Back__End__Initiative(ply.__state._hand_In_Hand.user.front);
            }
        }
    }

    public void Shake__Middle__Passive()
    {
        Shake__Middle_(mag.character.state._id.hand_In_Hand.middle.shake.passive);
    }

    public void Shake__Middle__Passive__Update()
    {
        if (Term__Idle__Middle__Update__Check__Guest())
        {
            return;
        }

        Shake__Middle__Arm();
    }

    /// <summary>
    /// Back-edge counterpart of Shake__Middle__Initiative, with the same facing test on the front
    /// partner, using the edge shake pose instead of the middle one.
    /// </summary>
    public void Shake__Back__Initiative()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.front))
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(mag.guest.guests[Guest_Id].state) && ply.phy.direction != mag.guest.guests[Guest_Id].phy.direction)
            {
                if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(ply.state))
                {
                    mag.sound.Play(_Sound._id.se.pick);
                }

                Shake__Edge(mag.character.state._id.hand_In_Hand.back.shake.initiative, ply.__state._hand_In_Hand.user.front);

                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Shake__Front__Passive();

                mag.multi.passage.Hand_In_Hand__Shake__Back__Start__Initiative(ply.__state._hand_In_Hand.user.front);
            }
        }
    }

    /// <summary>
    /// Only watches for a lost front partner; the shake pose is not refreshed.
    /// </summary>
    public void Shake__Back__Initiative__Update()
    {

        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.ground._static.Idle(false);
            return;
        }
    }

    public void Shake__Back__Initiative__End()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.front))
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Initiative(mag.guest.guests[Guest_Id].state))
            {
                Shake__Back__Passive();
            }
            else
            {
                Idle__Back__Input();

                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Idle__Front__Back();

                mag.multi.passage.Hand_In_Hand__Shake__Back__End__Initiative(ply.__state._hand_In_Hand.user.front);
            }
        }
    }

    /// <summary>
    /// A shake request from the back partner is taken only while this player is in front idle,
    /// which turns it into front passive shake.
    /// </summary>
    public void Shake__Back__Initiative__Start__Receive(string User)
    {
        if (ply.__state._hand_In_Hand.user.back == User)
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Idle(ply.state))
            {
                Shake__Front__Passive();

                mag.sound.Play(_Sound._id.se.pick);
            }
        }
    }

    /// <summary>
    /// The back partner ended its shake, so a front passive shaker returns to front-back idle.
    /// </summary>
    public void Shake__Back__Initiative__End__Receive(string User)
    {
        if (ply.__state._hand_In_Hand.user.back == User)
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Shake__Passive(ply.state))
            {
                Idle__Front__Back();
            }
        }
    }

    public void Shake__Back__Passive()
    {
        Shake__Edge(mag.character.state._id.hand_In_Hand.back.shake.passive, ply.__state._hand_In_Hand.user.front);
    }

    public void Shake__Back__Passive__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.ground._static.Idle(false);
            return;
        }
    }

    /// <summary>
    /// Back-edge greet holds only the front partner, with the arm that partner's state calls for.
    /// </summary>
    void Greet__Back__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// Back-edge greet. Join__Receive later turns this state into a middle link when someone joins
    /// behind, and the idle walk leaves it alone.
    /// </summary>
    public void Greet__Back()
    {
        state.Set__Speed_Zero(mag.character.state._id.hand_In_Hand.back.greet);

        Greet__Back__Arm();
    }

    public void Greet__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            state.standard.ground._static.Idle(false);
            return;
        }

        Greet__Back__Arm();
    }

    /// <summary>
    /// Run feedback run on each run update: footstep sound timing and the hand-in-hand run sprite
    /// stepping, both kept in the player's own step and timer fields.
    /// </summary>
    void Run__Update()
    {
        mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ply.state, ref ply.__state._run.step, ref ply.__state._run.timer, mag.character.state.standard.ground._run.sound.footstep.time);
        mag.character.state.standard.action.Hand_In_Hand__Run__Sprite__Run(ref ply.image, ply.state, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
    }

    /// <summary>
    /// Enters front-edge run facing away from or toward the back partner, then pulls the chain
    /// behind into running.
    /// </summary>
    public void Run__Front()
    {
        Run__Front__Direction();

        Run__Back_Guest__To__Run();
    }

    void Run__Front__Direction()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Front(Guest_Id))
            {
                Run__Front__Front();
            }
            else
            {
                Run__Front__Back();
            }
        }
    }

    void Run__Back_Guest__To__Run()
    {
        Run__Back_Guest__To__Run_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Walks the chain from User through each guest's user.back. A qualifying guest switches to the
    /// run variant that matches its current sub-state (standard, up, front or back, else standard),
    /// and peers get State__To.
    /// </summary>
    void Run__Back_Guest__To__Run_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            // Guests already running, and those in other states such as jumping, are left as they
            // are.
            if (Term__Run__Back_Guest__To__Run(Guest_Id))
            {
                int Guest_State = mag.guest.guests[Guest_Id].state;
                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(Guest_State))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Standard(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Middle__Standard();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Up(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Middle__Up();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Front(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Middle__Front();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Back(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Middle__Back();
                    }
                    else
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Middle__Standard();
                    }
                }
                else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(Guest_State))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Standard(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Back__Standard();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Up(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Back__Up();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Front(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Back__Front();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Back(Guest_State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Back__Back();
                    }
                    else
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Run__Back__Standard();
                    }
                }

                mag.multi.passage.State__To(User, mag.guest.guests[Guest_Id].state);
            }

            // The recursion is outside the change branch, so an unchanged link does not stop
            // guests further back from catching up.
            Run__Back_Guest__To__Run_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    bool Term__Run__Back_Guest__To__Run(int Guest_Id)
    {
        int Guest_State = mag.guest.guests[Guest_Id].state;
        if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(Guest_State))
        {
            if (!mag.character.state.term.standard.action.Hand_In_Hand__Middle__Run(Guest_State))
            {
                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Idle(Guest_State) || mag.character.state.term.standard.action.Hand_In_Hand__Middle__Shake(Guest_State) || mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Down())
                {
                    return true;
                }
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(Guest_State) && !mag.character.state.term.standard.action.Hand_In_Hand__Back__Run(Guest_State))
        {
            // Back greeters do join a run, unlike the idle walk, which skips them.
            if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Idle(Guest_State) || mag.character.state.term.standard.action.Hand_In_Hand__Back__Shake(Guest_State) || mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet(Guest_State) || mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Down())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the ordinary dynamic run entry for the state id and timers, then poses the arm to the
    /// back partner.
    /// </summary>
    void Run__Front_(int State, int Arm_Self)
    {
        standard.ground.dynamic.Run_(State);

        Run__Front__Arm(Arm_Self);
    }

    void Run__Front__Arm(int Arm_Self)
    {
        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// On each update: if the back partner vanished, drops to plain standard run. Otherwise the
    /// front edge pushes itself forward, updates sprite and sound, re-poses, checks facing, and
    /// keeps pulling the chain into running.
    /// </summary>
    void Run__Front__Update(int Arm_Self)
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.ground.dynamic.Run__Standard();
            return;
        }

        // The facing value scales the standard run speed, so the push follows whichever way the
        // leader faces.
        ply.phy.speed.add.x += mag.character.speed.x.standard.TiMe() * ply.phy.direction;
        Run__Update();
        Run__Front__Arm(Arm_Self);
        Run__Front__Update__Direction();

        Run__Back_Guest__To__Run();
    }

    /// <summary>
    /// If the player turned since the last update (mag.player.prev.direction), the front variant is
    /// re-picked. Otherwise, passing the back partner re-picks the variant and turns the guest, and
    /// a partner facing the wrong way is turned on its own.
    /// </summary>
    void Run__Front__Update__Direction()
    {
        if (mag.player.prev.direction != ply.phy.direction)
        {
            Run__Front__Direction();
        }
        else
        {

            int Guest_Id = 0;
            if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
            {
                if (Term__Front__Update__Direction__Across__Guest(Guest_Id))
                {
                    Run__Front__Direction();
                    Guest__Direction(Guest_Id);
                }
                else if (Term__Front__Update__Guest__Direction__Change(Guest_Id))
                {
                    Guest__Direction(Guest_Id);
                }
            }
        }
    }

    /// <summary>
    /// Front-front uses the right arm; front-back, below, uses the left.
    /// </summary>
    public void Run__Front__Front()
    {
        Run__Front_(mag.character.state._id.hand_In_Hand.front._front.run, right);
    }

    public void Run__Front__Front__Update()
    {
        Run__Front__Update(right);
    }

    public void Run__Front__Back()
    {
        Run__Front_(mag.character.state._id.hand_In_Hand.front.back.run, left);
    }

    public void Run__Front__Back__Update()
    {
        Run__Front__Update(left);
    }

    /// <summary>
    /// Same two-sided pose as middle idle, with the standard offset.
    /// </summary>
    void Run__Middle__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    void Run__Middle_(int State)
    {
        standard.ground.dynamic.Run_(State);

        Run__Middle__Arm();
    }

    public void Run__Middle__Standard()
    {
        Run__Middle_(mag.character.state._id.hand_In_Hand.middle.run.standard);
    }

    public void Run__Middle__Up()
    {
        Run__Middle_(mag.character.state._id.hand_In_Hand.middle.run.up);
    }

    public void Run__Middle__Front()
    {
        Run__Middle_(mag.character.state._id.hand_In_Hand.middle.run.front);
    }

    public void Run__Middle__Back()
    {
        Run__Middle_(mag.character.state._id.hand_In_Hand.middle.run.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// Losing the front partner makes this player run as the front edge. Losing the back partner
    /// makes it the back edge with input-chosen run.
    /// </summary>
    public void Run__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Run__Front();
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Run__Back__Input();
            return;
        }

        // With both partners present, a middle runner animates, re-poses and turns its back
        // partner if needed. This method adds no speed of its own.
        Run__Update();
        Run__Middle__Arm();
        Middle__Update__Direction();
    }

    void Run__Back__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// Same input priority as the idle variants: look-up, no direction, same direction, else look
    /// back.
    /// </summary>
    void Run__Back__Input()
    {
        if (ply.input.standard.ground.Term__Look_Up__Keep())
        {
            Run__Back__Up();
        }
        else if (ply.input.Term__Direction__Null())
        {
            Run__Back__Standard();
        }
        else if (ply.input.Term__Direction__Same__Keep())
        {
            Run__Back__Front();
        }
        else
        {
            Run__Back__Back();
        }
    }

    void Run__Back_(int State)
    {
        standard.ground.dynamic.Run_(State);

        Run__Back__Arm();
    }

    public void Run__Back__Standard()
    {
        Run__Back_(mag.character.state._id.hand_In_Hand.back.run.standard);
    }

    public void Run__Back__Up()
    {
        Run__Back_(mag.character.state._id.hand_In_Hand.back.run.up);
    }

    public void Run__Back__Front()
    {
        Run__Back_(mag.character.state._id.hand_In_Hand.back.run.front);
    }

    public void Run__Back__Back()
    {
        Run__Back_(mag.character.state._id.hand_In_Hand.back.run.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// Back-edge run falls back to plain standard run when the front partner vanishes. Otherwise it
    /// only animates and re-poses.
    /// </summary>
    public void Run__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.ground.dynamic.Run__Standard();
            return;
        }

        Run__Update();
        Run__Back__Arm();
    }

    /// <summary>
    /// Runs the shared interaction steps at Position, in this order: start the toggle, then act on
    /// tiles, objects and effects.
    /// </summary>
    void Action__Interact(Vector2 Position)
    {
        common.Toogle__Start(Position);
        common.Action__Tile(Position);
        common.Action__Objects(Position);
        common.Action__Effect(Position);
    }

    /// <summary>
    /// Front-edge action: the facing-away or facing-back variant is chosen from the back partner's
    /// position, then the chain is pulled into idle. No action state is set when the back partner
    /// is missing.
    /// </summary>
    public void Action__Standard__Front()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Front(Guest_Id))
            {
                Action__Standard__Front__Front();
            }
            else
            {
                Action__Standard__Front__Back();
            }
        }

        Idle__Back_Guest__To__Idle();
    }

    void Action__Standard__Front_()
    {
        Vector2 Position = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard);

        Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
    }

    /// <summary>
    /// Repeated on each action update: the arm pose with the standard offset, plus idle propagation
    /// down the chain.
    /// </summary>
    void Action__Standard__Front__Update(int Arm_Self)
    {
        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);

        Idle__Back_Guest__To__Idle();
    }

    /// <summary>
    /// Facing away: entered with Set__Action__Speed_Zero, and the right arm holds the back partner.
    /// </summary>
    public void Action__Standard__Front__Front()
    {
        state.Set__Action__Speed_Zero(mag.character.state._id.hand_In_Hand.front._front.action.standard);

        Action__Standard__Front_();

        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
    }

    /// <summary>
    /// If the back partner vanished, drops to ground idle. Otherwise the action ends into
    /// front-front idle once the common check reports it has finished.
    /// </summary>
    public void Action__Standard__Front__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.ground._static.Idle(false);
            return;
        }

        // Returns right after the switch so the arm is not posed for a state that has just been
        // left.
        if (common.Term__Action__Hand__Update__End())
        {
            Idle__Front__Front();
            return;
        }

        Action__Standard__Front__Update(right);
    }

    /// <summary>
    /// Facing back: entered with Set__Speed_Zero and given the right-arm idle animation.
    /// </summary>
    public void Action__Standard__Front__Back()
    {
        state.Set__Speed_Zero(mag.character.state._id.hand_In_Hand.front.back.action);

        Action__Standard__Front_();

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Setup(ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.right.lower.angle);

        // The entry pose uses the shake offset, while each following update poses with the
        // standard offset through Action__Standard__Front__Update.
        Arm(ply.__state._hand_In_Hand.user.back, left, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
    }

    /// <summary>
    /// This variant drives the toggle itself. It steps it on each update and ends it when
    /// common.Term__Action__End reports completion, then returns to front-back idle.
    /// </summary>
    public void Action__Standard__Front__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.ground._static.Idle(false);
            return;
        }

        mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Run(ply.image, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.right.lower.angle);

        Action__Standard__Front__Update(left);

        common.Toogle__Update();
        if (common.Term__Action__End())
        {
            common.Toogle__End();

            Idle__Front__Back();
        }
    }

    /// <summary>
    /// Up-action pose: both left arms, the standard offset and the negative arm direction.
    /// </summary>
    void Action__Up__Front__Arm()
    {
        Arm(ply.__state._hand_In_Hand.user.back, left, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard, negative);
    }

    /// <summary>
    /// Up action for the front edge: the facing is set from the back partner's position before
    /// interacting at the up toggle position.
    /// </summary>
    public void Action__Up__Front()
    {
        state.Set__Action__Speed_Zero(mag.character.state._id.hand_In_Hand.front._front.action.up);

        // Facing is forced away from the back partner before the up interaction.
        ply.Direction(Action__Up__Front__Direction());

        Vector2 Position = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.up);
        Action__Interact(mag.character.state.standard.action._action.position.toggle.up);

        Action__Up__Front__Arm();
    }

    /// <summary>
    /// Right when this player is at or right of the back partner, left otherwise, and right when
    /// the partner is missing. Example: player x 4 and guest x 4 gives right.
    /// </summary>
    int Action__Up__Front__Direction()
    {
        int Direction = right;
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (ply.phy.position.world.x >= mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                Set(ref Direction, right);
            }
            else
            {
                Set(ref Direction, left);
            }
        }
        return Direction;
    }

    /// <summary>
    /// The action ends into front-front idle, matching the away-facing set on entry.
    /// </summary>
    public void Action__Up__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.ground._static.Idle(false);
            return;
        }

        if (common.Term__Action__Hand__Update__End())
        {
            Idle__Front__Front();
            return;
        }

        Action__Up__Front__Arm();

        Idle__Back_Guest__To__Idle();
    }

    /// <summary>
    /// Common stair entry: zero speed with the stair step count and action time interval, then
    /// start footsteps through the dynamic ground state.
    /// </summary>
    void Stair_(int State)
    {
        state.Set__Speed_Zero(State, mag.character.state.standard.interact._stair.step, time_Interval_Action);

        state.standard.ground.dynamic.Footstep_Start(false);
    }

    /// <summary>
    /// Enters the stair state and poses in one call. Arm_Direction defaults to 1, and the stair-up
    /// poses pass negative.
    /// </summary>
    void Stair__Set__Arm(int State, string User, int Arm_Self, int Arm_Other, int Arm_Direction = 1)
    {
        Stair_(State);

        Stair__Arm(User, Arm_Self, Arm_Other, Arm_Direction);
    }

    void Stair__Arm(string User, int Arm_Self, int Arm_Other, int Arm_Direction = 1)
    {
        Arm(User, Arm_Self, Arm_Other, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard, Arm_Direction);
    }

    /// <summary>
    /// Faces the front edge away from the back partner: right if strictly right of it, otherwise
    /// left. The whole chain is then given that same facing.
    /// </summary>
    void Stair__Front__Direction()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (ply.phy.position.world.x > mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                Stair__Front__Direction_(Guest_Id, right);
            }
            else
            {
                Stair__Front__Direction_(Guest_Id, left);
            }
        }
    }

    /// <summary>
    /// Sets this player and the first guest, broadcasts the guest's new facing, then continues down
    /// the chain.
    /// </summary>
    void Stair__Front__Direction_(int Guest_Id, int Direction)
    {
        ply.Direction(Direction);
        mag.guest.guests[Guest_Id].Direction(Direction);

        mag.multi.passage.Direction(ply.__state._hand_In_Hand.user.back, Direction);

        Stair__Front__Direction__(Guest_Id, Direction);
    }

    /// <summary>
    /// Recursive step: each further guest gets the same facing and a broadcast. The walk ends at
    /// the first name with no guest.
    /// </summary>
    void Stair__Front__Direction__(int Guest_Id, int Direction)
    {
        int Guest_Id_ = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id_, mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back))
        {
            mag.guest.guests[Guest_Id_].Direction(Direction);

            mag.multi.passage.Direction(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back, Direction);

            Stair__Front__Direction__(Guest_Id_, Direction);
        }
    }

    /// <summary>
    /// Re-faces the chain only when the player crosses the back partner's x between the last update
    /// and this one. Example: previous x 2.9, guest 3.0 and current x 3.1 is a left-to-right
    /// crossing, so everyone faces right. Staying at 2.95 changes nothing.
    /// </summary>
    void Stair__Front__Update__Direction__Change()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (mag.player.prev.position.world.x < mag.guest.guests[Guest_Id].phy.position.world.x && ply.phy.position.world.x >= mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                Stair__Front__Direction_(Guest_Id, right);
            }
            else if (mag.player.prev.position.world.x > mag.guest.guests[Guest_Id].phy.position.world.x && ply.phy.position.world.x <= mag.guest.guests[Guest_Id].phy.position.world.x)
            {
                Stair__Front__Direction_(Guest_Id, left);
            }
        }
    }

    /// <summary>
    /// Vertical scales the stair x rate, and the stair-down walk passes negative to reverse it. The
    /// sprite and footstep update follow the physics step.
    /// </summary>
    void Stair__Walk__Front__Update(int[] Image_States, float Vertical = 1f)
    {
        standard.interact.Stair__Update__Physics(mag.character.state.standard.interact._stair.speed.x_Rate * Vertical);

        Stair__Walk__Update(Image_States);
    }

    /// <summary>
    /// The sprite runner is chosen from this player's own state, so the up or down animation
    /// matches the stair direction.
    /// </summary>
    void Stair__Walk__Update(int[] Image_States)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Walk(ply.state))
        {
            mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Sprite__Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, Image_States, ply.dressing_Id, ply._sprite.depth_Id);
        }
        else
        {
            mag.character.state.standard.action.Hand_In_Hand__Stair__Down__Sprite__Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, Image_States, ply.dressing_Id, ply._sprite.depth_Id);
        }

        mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ply.state, ref ply.__state._run.step, ref ply.__state._run.timer, mag.character.state.standard.ground._run.sound.footstep.time);
    }

    /// <summary>
    /// Stair-up middle pose: the right arm goes to the front partner and the left to the back, both
    /// with negative direction. The stair-down middle pose swaps the sides and keeps the default
    /// direction.
    /// </summary>
    void Stair__Up__Middle__Arm()
    {
        Stair__Arm(ply.__state._hand_In_Hand.user.front, right, left, negative);
        Stair__Arm(ply.__state._hand_In_Hand.user.back, left, right, negative);
    }

    void Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle()
    {
        Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Chain walk for stair-up idle. Each guest on an upward stair contact that is not already in
    /// back stair-up idle is switched by its handler, and peers receive the back stair-up idle id.
    /// The walk continues through all linked guests.
    /// </summary>
    void Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            if (Term__Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle(Guest_Id))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Up__Idle__Back();

                // The id is given explicitly instead of reading the guest's state back, as the run
                // and idle walks do.
                mag.multi.passage.State__To(User, mag.character.state._id.hand_In_Hand.back.stair.up.idle);
            }

            Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    bool Term__Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle(int Guest_Id)
    {
        if (!mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Up__Idle(mag.guest.guests[Guest_Id].state))
        {
            if (mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Up())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Enter and pose to the back partner, face the chain away, set up the right-arm idle
    /// animation, then pull guests on the stair into idle.
    /// </summary>
    public void Stair__Up__Idle__Front()
    {
        Stair__Set__Arm(mag.character.state._id.hand_In_Hand.front._front.stair.up.idle, ply.__state._hand_In_Hand.user.back, left, right, negative);
        Stair__Front__Direction();

        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Right(ply.image, ply.dressing_Id, ref ply._animation.timer, ref ply._animation.arm.right.root.angle);

        Stair__Up__Idle__Front__Guest__To__Stair__Up__Idle();
    }

    /// <summary>
    /// If the partner vanished, drops to single stair-up idle. Otherwise it animates, re-poses, and
    /// re-faces only on a crossing. Unlike the walk update, the chain is not pulled again here.
    /// </summary>
    public void Stair__Up__Idle__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.interact.Stair__Up__Idle(false);
            return;
        }

        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Right(ply.image, ply.dressing_Id, ref ply._animation.timer, ply._animation.arm.right.root.angle);
        Stair__Arm(ply.__state._hand_In_Hand.user.back, left, right, negative);

        Stair__Front__Update__Direction__Change();
    }

    /// <summary>
    /// Middle stair-up idle holds both partners with the stair-up middle pose.
    /// </summary>
    public void Stair__Up__Idle__Middle()
    {
        Stair_(mag.character.state._id.hand_In_Hand.middle.stair.up.idle);

        Stair__Up__Middle__Arm();
    }

    /// <summary>
    /// Losing the front partner makes this player the stair-up front edge; losing the back one
    /// makes it the back edge.
    /// </summary>
    public void Stair__Up__Idle__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Stair__Up__Idle__Front();
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Stair__Up__Idle__Back();
            return;
        }

        Stair__Up__Middle__Arm();
    }

    /// <summary>
    /// Back stair-up idle holds the front partner with its right arm and animates its left arm.
    /// </summary>
    public void Stair__Up__Idle__Back()
    {
        Stair__Set__Arm(mag.character.state._id.hand_In_Hand.back.stair.up.idle, ply.__state._hand_In_Hand.user.front, right, left, negative);

        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Left(ply.image, ply.dressing_Id, ref ply._animation.timer, ref ply._animation.arm.left.root.angle);
    }

    public void Stair__Up__Idle__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.interact.Stair__Up__Idle(false);
            return;
        }

        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Left(ply.image, ply.dressing_Id, ref ply._animation.timer, ply._animation.arm.left.root.angle);
        Stair__Arm(ply.__state._hand_In_Hand.user.front, right, left, negative);
    }

    void Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk()
    {
        Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Same chain walk as stair-up idle, for walking up: guests touching an upward stair and not
    /// yet in back stair-up walk are switched and announced.
    /// </summary>
    void Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            if (Term__Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk(Guest_Id))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Up__Walk__Back();

                mag.multi.passage.State__To(User, mag.character.state._id.hand_In_Hand.back.stair.up.walk);
            }

            Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    bool Term__Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk(int Guest_Id)
    {
        if (!mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Up__Walk(mag.guest.guests[Guest_Id].state))
        {
            if (mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Up())
            {
                return true;
            }
        }

        return false;
    }

    public void Stair__Up__Walk__Front()
    {
        Stair__Set__Arm(mag.character.state._id.hand_In_Hand.front._front.stair.up.walk, ply.__state._hand_In_Hand.user.back, left, right, negative);
        Stair__Front__Direction();

        Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk();
    }

    /// <summary>
    /// If the partner vanished, drops to plain stair-up walk. Otherwise it moves and animates.
    /// </summary>
    public void Stair__Up__Walk__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.interact.Stair__Up__Walk();
            return;
        }

        // The chain is pulled on every walk update before moving, so guests that reach the stair
        // later still join the walk.
        Stair__Up__Walk__Front__Guest__To__Stair__Up__Walk();

        Stair__Walk__Front__Update(_Image.state.hand_In_Hand.front.walk.back);
        Stair__Arm(ply.__state._hand_In_Hand.user.back, left, right, negative);

        Stair__Front__Update__Direction__Change();
    }

    public void Stair__Up__Walk__Middle()
    {
        Stair_(mag.character.state._id.hand_In_Hand.middle.stair.up.walk);

        Stair__Up__Middle__Arm();
    }

    /// <summary>
    /// Middle walkers only animate and re-pose here. The stair physics step is applied only by the
    /// front edge's walk update.
    /// </summary>
    public void Stair__Up__Walk__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Stair__Up__Walk__Front();
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Stair__Up__Walk__Back();
            return;
        }

        Stair__Walk__Update(_Image.state.hand_In_Hand.middle.walk.back);

        Stair__Up__Middle__Arm();
    }

    public void Stair__Up__Walk__Back()
    {
        Stair__Set__Arm(mag.character.state._id.hand_In_Hand.back.stair.up.walk, ply.__state._hand_In_Hand.user.front, right, left, negative);
    }

    public void Stair__Up__Walk__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.interact.Stair__Up__Walk();
            return;
        }

        Stair__Walk__Update(_Image.state.hand_In_Hand.back.walk.back);
        Stair__Arm(ply.__state._hand_In_Hand.user.front, right, left, negative);
    }

    /// <summary>
    /// Stair-down pose: the front partner gets the left arm and the back partner the right, with
    /// the default arm direction.
    /// </summary>
    void Stair__Down__Middle__Arm()
    {
        Stair__Arm(ply.__state._hand_In_Hand.user.front, left, right);
        Stair__Arm(ply.__state._hand_In_Hand.user.back, right, left);
    }

    /// <summary>
    /// Stair-down idle also refreshes the stair-down sprite to a fixed frame of the given image
    /// states, since no walk animation runs while standing.
    /// </summary>
    void Stair__Down__Idle_(int State, int[] Image_States)
    {
        Stair_(State);

        mag.character.state.standard.action.Hand_In_Hand__Stair__Down__Sprite__Refresh(ref ply.image, 3, Image_States, ply.dressing_Id, ply._sprite.depth_Id);
    }

    void Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle()
    {
        Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Same chain walk for downward stair contact, announcing the back stair-down idle id.
    /// </summary>
    void Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            if (Term__Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle(Guest_Id))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Down__Idle__Back();

                mag.multi.passage.State__To(User, mag.character.state._id.hand_In_Hand.back.stair.down.idle);
            }

            Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    bool Term__Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle(int Guest_Id)
    {
        if (!mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Down__Idle(mag.guest.guests[Guest_Id].state))
        {
            if (mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Down())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Front-edge stair-down idle: refresh the sprite, face the chain away, hold the back partner
    /// with the right arm, set up the left-arm idle animation, then pull guests into idle.
    /// </summary>
    public void Stair__Down__Idle__Front()
    {
        Stair__Down__Idle_(mag.character.state._id.hand_In_Hand.front._front.stair.down.idle, _Image.state.hand_In_Hand.front.walk.front);
        Stair__Front__Direction();
        Stair__Arm(ply.__state._hand_In_Hand.user.back, right, left);

        // Stair-down idle reuses the stair-up idle arm animation helpers for its arm motion.
        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Left(ply.image, ply.dressing_Id, ref ply._animation.timer, ref ply._animation.arm.left.root.angle);

        Stair__Down__Idle__Front__Guest__To__Stair__Down__Idle();
    }

    public void Stair__Down__Idle__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.interact.Stair__Down__Idle(false);
            return;
        }
        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Left(ply.image, ply.dressing_Id, ref ply._animation.timer, ply._animation.arm.left.root.angle);
        Stair__Arm(ply.__state._hand_In_Hand.user.back, right, left);

        Stair__Front__Update__Direction__Change();
    }

    public void Stair__Down__Idle__Middle()
    {
        Stair__Down__Idle_(mag.character.state._id.hand_In_Hand.middle.stair.down.idle, _Image.state.hand_In_Hand.middle.walk.front);

        Stair__Down__Middle__Arm();
    }

    public void Stair__Down__Idle__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Stair__Down__Idle__Front();
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Stair__Down__Idle__Back();
            return;
        }

        Stair__Down__Middle__Arm();
    }

    void Stair__Down__Idle__Back__Arm()
    {
        Stair__Arm(ply.__state._hand_In_Hand.user.front, left, right);
    }

    /// <summary>
    /// Back-edge stair-down idle holds the front partner with its left arm and animates the right
    /// arm.
    /// </summary>
    public void Stair__Down__Idle__Back()
    {
        Stair__Down__Idle_(mag.character.state._id.hand_In_Hand.back.stair.down.idle, _Image.state.hand_In_Hand.back.walk.front);

        Stair__Down__Idle__Back__Arm();

        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Right(ply.image, ply.dressing_Id, ref ply._animation.timer, ref ply._animation.arm.right.root.angle);
    }

    public void Stair__Down__Idle__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.interact.Stair__Down__Idle(false);
            return;
        }

        mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Right(ply.image, ply.dressing_Id, ref ply._animation.timer, ply._animation.arm.right.root.angle);

        Stair__Down__Idle__Back__Arm();
    }

    void Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk()
    {
        Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Same chain walk for stair-down walking.
    /// </summary>
    void Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            if (Term__Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk(Guest_Id))
            {
                mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Stair__Down__Walk__Back();

                mag.multi.passage.State__To(User, mag.character.state._id.hand_In_Hand.back.stair.down.walk);
            }

            Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    bool Term__Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk(int Guest_Id)
    {
        if (!mag.character.state.term.standard.action.Hand_In_Hand__Back__Stair__Down__Walk(mag.guest.guests[Guest_Id].state))
        {
            if (mag.guest.guests[Guest_Id].physics.Term__Contact__Stair__Down())
            {
                return true;
            }
        }

        return false;
    }

    public void Stair__Down__Walk__Front()
    {
        Stair__Set__Arm(mag.character.state._id.hand_In_Hand.front._front.stair.down.walk, ply.__state._hand_In_Hand.user.back, right, left);
        Stair__Front__Direction();

        Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk();
    }

    /// <summary>
    /// If the partner vanished, drops to plain stair-down walk. Otherwise it pulls the chain,
    /// moves, animates and checks for a crossing.
    /// </summary>
    public void Stair__Down__Walk__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.interact.Stair__Down__Walk();
            return;
        }

        Stair__Down__Walk__Front__Guest__To__Stair__Down__Walk();


        // Negative Vertical reverses the x rate for the descent.
        Stair__Walk__Front__Update(_Image.state.hand_In_Hand.front.walk.front, negative);
        Stair__Arm(ply.__state._hand_In_Hand.user.back, right, left);

        Stair__Front__Update__Direction__Change();
    }

    public void Stair__Down__Walk__Middle()
    {
        Stair_(mag.character.state._id.hand_In_Hand.middle.stair.down.walk);

        Stair__Down__Middle__Arm();
    }

    public void Stair__Down__Walk__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Stair__Down__Walk__Front();
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Stair__Down__Walk__Back();
            return;
        }

        Stair__Walk__Update(_Image.state.hand_In_Hand.middle.walk.front);

        Stair__Down__Middle__Arm();
    }

    public void Stair__Down__Walk__Back()
    {
        Stair__Set__Arm(mag.character.state._id.hand_In_Hand.back.stair.down.walk, ply.__state._hand_In_Hand.user.front, left, right);
    }

    public void Stair__Down__Walk__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.interact.Stair__Down__Walk();
            return;
        }

        Stair__Walk__Update(_Image.state.hand_In_Hand.back.walk.front);
        Stair__Arm(ply.__state._hand_In_Hand.user.front, left, right);
    }

    /// <summary>
    /// Enters the front-edge jump facing away from or toward the back partner, then offers the jump
    /// to the chain behind.
    /// </summary>
    public void Jump__Front(int Jump_State)
    {
        Jump__Front__Direction(Jump_State);

        Jump__Back_Guest__To__Jump();
    }

    void Jump__Front__Direction(int Jump_State)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Front(Guest_Id))
            {
                Jump__Front__Front(Jump_State);
            }
            else
            {
                Jump__Front__Back(Jump_State);
            }
        }
    }

    void Jump__Back_Guest__To__Jump()
    {
        Jump__Back_Guest__To__Jump_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Chain walk for jumping. A middle or back guest not yet jumping switches to the matching jump
    /// variant only when it is level with or past this player along the current vertical travel.
    /// </summary>
    void Jump__Back_Guest__To__Jump_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            int State = mag.guest.guests[Guest_Id].state;
            // Only middle or back guests that are not already jumping can switch.
            if (Term__Jump__Back_Guest__To__Jump(State))
            {
                if (Term__Jump__Back_Guest__To__Jump_(Guest_Id))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State))
                    {
                        if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Standard(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Middle__Standard();
                        }
                        else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Up(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Middle__Up();
                        }
                        else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Front(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Middle__Front();
                        }
                        else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Back(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Middle__Back();
                        }
                        else
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Middle__Standard();
                        }
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(State))
                    {
                        if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Standard(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Standard();
                        }
                        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Up(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Up();
                        }
                        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Front(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Front();
                        }
                        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Back(State))
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Back();
                        }
                        else
                        {
                            mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Jump__Back__Standard();
                        }
                    }

                    mag.multi.passage.State__To(User, mag.guest.guests[Guest_Id].state);
                }
            }

            // The recursion is outside both checks, so guests further back are still offered the
            // jump when a nearer one is skipped.
            Jump__Back_Guest__To__Jump_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    bool Term__Jump__Back_Guest__To__Jump(int State)
    {
        if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State))
        {
            if (!mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump(State))
            {
                return true;
            }
        }
        else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(State))
        {
            if (!mag.character.state.term.standard.action.Hand_In_Hand__Back__Jump(State))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Rising (speed.y &gt; 0) needs the guest at or below this player, and falling needs it at or
    /// above. Zero vertical speed never qualifies. Example: player rising at y 5 with a guest at y
    /// 4.8 qualifies; the same guest at y 5.2 does not.
    /// </summary>
    bool Term__Jump__Back_Guest__To__Jump_(int Guest_Id)
    {
        if (ply.phy.speed.y > 0)
        {
            if (mag.guest.guests[Guest_Id].phy.position.world.y <= ply.phy.position.world.y)
            {
                return true;
            }
        }
        else if (ply.phy.speed.y < 0)
        {
            if (mag.guest.guests[Guest_Id].phy.position.world.y >= ply.phy.position.world.y)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Sets the front jump state, reapplies the current facing, zeroes horizontal speed, applies a
    /// launch speed that depends on the origin, and poses with the jump offset.
    /// </summary>
    void Jump__Front_(int State, int Arm_Self, int Jump_State)
    {
        state._Set(State);

        // Reapplying the facing the player already has refreshes whatever ply.Direction sets from
        // it after the state change.
        ply.Direction(ply.phy.direction);

        Zero(ref ply.phy.speed.x);
        // Speed lines start only when a launch speed was applied, not for the 'other' origin used
        // when re-picking facing in mid-air.
        if (Term__Jump__Front__Start(Jump_State))
        {
            mag.effect._movement.Speed_Line__Instantiate__Start();
        }

        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    /// <summary>
    /// Maps the jump origin to a vertical launch speed: jump (also plays the jump sound), level,
    /// fall, or fly, which uses the input-out speed. Any other origin returns false and keeps
    /// speed.y.
    /// </summary>
    bool Term__Jump__Front__Start(int Jump_State)
    {
        if (Jump_State == ply.__state._jump.from.jump)
        {
            Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
            mag.sound.Play(_Sound._id.se.jump);
            return true;
        }
        else if (Jump_State == ply.__state._jump.from.level)
        {
            Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.level);
            return true;
        }
        else if (Jump_State == ply.__state._jump.from.fall)
        {
            Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
            return true;
        }
        else if (Jump_State == ply.__state._jump.from.fly)
        {
            Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
            return true;
        }
        return false;
    }

    /// <summary>
    /// If the back partner vanished, falls back to a plain jump from 'other'. Otherwise it runs air
    /// physics, re-poses, checks facing and offers the jump down the chain.
    /// </summary>
    void Jump__Front__Update(int Arm_Self)
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.air.Jump(ply.__state._jump.from.other, true);
            return;
        }

        standard.air.Jump__Update();
        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);

        Jump__Front__Update__Direction();
        Jump__Front__Update__Guest__To__Jump();
    }

    /// <summary>
    /// Same turn handling as the run update. Re-picking with from.other keeps the current vertical
    /// speed.
    /// </summary>
    void Jump__Front__Update__Direction()
    {
        if (mag.player.prev.direction != ply.phy.direction)
        {
            Jump__Front__Direction(ply.__state._jump.from.other);
        }
        else
        {
            int Guest_Id = 0;
            if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
            {
                if (Term__Front__Update__Direction__Across__Guest(Guest_Id))
                {
                    Jump__Front__Direction(ply.__state._jump.from.other);
                    Guest__Direction(Guest_Id);
                }
                else if (Term__Front__Update__Guest__Direction__Change(Guest_Id))
                {
                    Guest__Direction(Guest_Id);
                }
            }
        }
    }

    /// <summary>
    /// Checks only the first back partner. When it is below this player, the whole chain behind is
    /// offered the jump.
    /// </summary>
    void Jump__Front__Update__Guest__To__Jump()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (mag.guest.guests[Guest_Id].phy.position.world.y < ply.phy.position.world.y)
            {
                Jump__Back_Guest__To__Jump();
            }
        }
    }

    public void Jump__Front__Front(int Jump_State)
    {
        Jump__Front_(mag.character.state._id.hand_In_Hand.front._front.jump.standard, right, Jump_State);
    }

    public void Jump__Front__Front__Update()
    {
        Jump__Front__Update(right);
    }

    public void Jump__Front__Back(int Jump_State)
    {
        Jump__Front_(mag.character.state._id.hand_In_Hand.front.back.jump.standard, left, Jump_State);
    }

    public void Jump__Front__Back__Update()
    {
        Jump__Front__Update(left);
    }

    void Jump__Middle__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    public void Jump__Middle__Input()
    {
        if (ply.input.standard.ground.Term__Look_Up__Keep())
        {
            Jump__Middle__Up();
        }
        else if (ply.input.Term__Direction__Null())
        {
            Jump__Middle__Standard();
        }
        else if (ply.input.Term__Direction__Same__Keep())
        {
            Jump__Middle__Front();
        }
        else
        {
            Jump__Middle__Back();
        }
    }

    /// <summary>
    /// Unlike the front edge, middle and back jumps set no launch speed.
    /// </summary>
    void Jump__Middle_(int State)
    {
        state._Set(State);

        Jump__Middle__Arm();

        // Each middle and back jump entry calls mag.multi.Update__State__Reset after posing.
        mag.multi.Update__State__Reset();
    }

    public void Jump__Middle__Standard()
    {
        Jump__Middle_(mag.character.state._id.hand_In_Hand.middle.jump.standard);
    }

    public void Jump__Middle__Up()
    {
        Jump__Middle_(mag.character.state._id.hand_In_Hand.middle.jump.up);
    }

    public void Jump__Middle__Front()
    {
        Jump__Middle_(mag.character.state._id.hand_In_Hand.middle.jump.front);
    }

    public void Jump__Middle__Back()
    {
        Jump__Middle_(mag.character.state._id.hand_In_Hand.middle.jump.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// Losing a partner turns this player into a front jump from 'other' or an input-chosen back
    /// jump. Otherwise it re-poses, turns the back partner if needed and watches for landing.
    /// </summary>
    public void Jump__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Jump__Front(ply.__state._jump.from.other);
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Jump__Back__Input();
            return;
        }

        Jump__Middle__Arm();
        Middle__Update__Direction();

        // On landing, returns to the idle variant that matches the current middle jump sub-state.
        if (Term__Jump__Back__Grounded())
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Standard(ply.state))
            {
                Idle__Middle__Standard();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Up(ply.state))
            {
                Idle__Middle__Up();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Front(ply.state))
            {
                Idle__Middle__Front();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Back(ply.state))
            {
                Idle__Middle__Back();
            }
        }
    }

    void Jump__Back__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    public void Jump__Back__Input()
    {
        if (ply.input.standard.ground.Term__Look_Up__Keep())
        {
            Jump__Back__Up();
        }
        else if (ply.input.Term__Direction__Null())
        {
            Jump__Back__Standard();
        }
        else if (ply.input.Term__Direction__Same__Keep())
        {
            Jump__Back__Front();
        }
        else
        {
            Jump__Back__Back();
        }
    }

    /// <summary>
    /// Back jump entry: same as the middle entry, but it poses only toward the front partner.
    /// </summary>
    void Jump__Back_(int State)
    {
        state._Set(State);

        Jump__Back__Arm();

        mag.multi.Update__State__Reset();
    }

    public void Jump__Back__Standard()
    {
        Jump__Back_(mag.character.state._id.hand_In_Hand.back.jump.standard);
    }

    public void Jump__Back__Up()
    {
        Jump__Back_(mag.character.state._id.hand_In_Hand.back.jump.up);
    }

    public void Jump__Back__Front()
    {
        Jump__Back_(mag.character.state._id.hand_In_Hand.back.jump.front);
    }

    public void Jump__Back__Back()
    {
        Jump__Back_(mag.character.state._id.hand_In_Hand.back.jump.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// If the front partner vanished, falls back to a plain jump from 'other'. On landing, returns
    /// to the matching back idle.
    /// </summary>
    public void Jump__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.air.Jump(ply.__state._jump.from.other, true);
            return;
        }

        Jump__Back__Arm();

        if (Term__Jump__Back__Grounded())
        {
            if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Standard(ply.state))
            {
                Idle__Back__Standard();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Up(ply.state))
            {
                Idle__Back__Up();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Front(ply.state))
            {
                Idle__Back__Front();
            }
            else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Back(ply.state))
            {
                Idle__Back__Back();
            }
        }
    }

    /// <summary>
    /// Landing needs both bottom contact and downward speed. Example: bottom contact with speed.y 0
    /// is not a landing.
    /// </summary>
    bool Term__Jump__Back__Grounded()
    {
        if (ply.phy.contact.bottom && ply.phy.speed.y < 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Air action for the front edge, facing away from or toward the back partner. Nothing is
    /// entered without a back partner.
    /// </summary>
    public void Jump__Action__Front()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Front(Guest_Id))
            {
                Jump__Action__Front__Front();
            }
            else
            {
                Jump__Action__Front__Back();
            }
        }
    }

    void Jump__Action__Front__Arm(int Arm_Self, float Position_Offset_Y)
    {
        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, Position_Offset_Y);
    }

    /// <summary>
    /// Reuses the ground action's interaction step, then poses the arm with the given offset.
    /// </summary>
    void Jump__Action__Front_(int Arm_Self, float Position_Offset_Y)
    {
        Action__Standard__Front_();

        Jump__Action__Front__Arm(Arm_Self, Position_Offset_Y);
    }

    /// <summary>
    /// Shared by both jump-action variants: air physics, the arm pose and the chain jump check run
    /// on each update.
    /// </summary>
    void Jump__Action__Front__Update(int Arm_Self, float Position_Offset_Y)
    {
        standard.air.Jump__Update();
        Jump__Action__Front__Arm(Arm_Self, Position_Offset_Y);

        Jump__Front__Update__Guest__To__Jump();
    }

    /// <summary>
    /// Facing away: entered through Set__Action and posed with the jump offset.
    /// </summary>
    void Jump__Action__Front__Front()
    {
        state.Set__Action(mag.character.state._id.hand_In_Hand.front._front.jump.action);

        Jump__Action__Front_(right, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    /// <summary>
    /// If the back partner vanished, falls back to a plain jump. Once the action ends, it continues
    /// into flight or back into the jump.
    /// </summary>
    public void Jump__Action__Front__Front__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.air.Jump(ply.__state._jump.from.other, true);
            return;
        }

        Jump__Action__Front__Update(right, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);

        if (Term__Jump__Action__Front__Front__Update__End())
        {
            // If jump is held when the action ends, the player goes into front flight. Otherwise
            // it resumes the front-front jump with from.other and keeps its vertical speed.
            if (mag.input.jump.keep)
            {
                Fly__Front();
            }
            else
            {
                Jump__Front__Front(ply.__state._jump.from.other);
            }
        }
    }

    /// <summary>
    /// Steps the toggle and runs the action on every update until the state step passes the
    /// configured action end step. Then the toggle is ended.
    /// </summary>
    bool Term__Jump__Action__Front__Front__Update__End()
    {
        common.Toogle__Update();
        common.Action__Run();

        // Example: with an end step of 3, the action ends once the state step reaches 4.
        if (ply.__state.step > mag.character.state.standard.action._action.step.end)
        {
            common.Toogle__End();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Facing back: entered at step 0 with the jump-action time and posed with the jump_Action
    /// offset.
    /// </summary>
    void Jump__Action__Front__Back()
    {
        state._Set(mag.character.state._id.hand_In_Hand.front.back.jump.action, 0, mag.character.state.standard.action._hand_In_Hand._time.jump_Action);

        Jump__Action__Front_(left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump_Action);
    }

    public void Jump__Action__Front__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            standard.air.Jump(ply.__state._jump.from.other, true);
            return;
        }

        Jump__Action__Front__Update(left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump_Action);

        if (Term__Jump__Action__Front__Back__Update__End())
        {
            Jump__Front__Back(ply.__state._jump.from.other);
        }
    }

    /// <summary>
    /// Ends on the sprite timer rather than the action step, closing the toggle when the timer
    /// fires.
    /// </summary>
    bool Term__Jump__Action__Front__Back__Update__End()
    {
        common.Toogle__Update();

        if (MyBehaviour.Term_Timer(ref ply._sprite.timer, ply._sprite.time, true))
        {
            common.Toogle__End();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shared flight entry: set the state with the fly sprite step count and action interval,
    /// refresh the foot sprite, restart the effect timer and play the fly sound.
    /// </summary>
    void Fly_(int State)
    {
        state._Set(State, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);

        standard.air.Fly__Update__Foot_Sprite();

        mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.air._fly.effect.interval);
        mag.sound.Fly();
    }

    /// <summary>
    /// Enters front-edge flight facing away from or toward the back partner, then brings the chain
    /// behind into flight.
    /// </summary>
    public void Fly__Front()
    {
        Fly__Front__Direction();

        Fly__Back_Guest__To__Fly();
    }

    void Fly__Front__Direction()
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
        {
            if (Term__Front__Front(Guest_Id))
            {
                Fly__Front__Front();
            }
            else
            {
                Fly__Front__Back();
            }
        }
    }

    void Fly__Back_Guest__To__Fly()
    {
        Fly__Back_Guest__To__Fly_(ply.__state._hand_In_Hand.user.back);
    }

    /// <summary>
    /// Chain walk for flight. Every middle or back guest not yet flying switches to the matching
    /// fly variant and is announced. There is no position check, unlike the jump walk, and the walk
    /// continues through all linked guests.
    /// </summary>
    void Fly__Back_Guest__To__Fly_(string User)
    {
        int Guest_Id = 0;
        if (mag.guest.Term_Have_Guest(ref Guest_Id, User))
        {
            int State = mag.guest.guests[Guest_Id].state;
            // Guests already flying are skipped, but the walk still carries on to their back
            // partners.
            if (!mag.character.state.term.standard.action.Hand_In_Hand__Fly(State))
            {
                if (mag.character.state.term.standard.action.Hand_In_Hand__Middle(State))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Standard(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Middle__Standard();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Up(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Middle__Up();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Front(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Middle__Front();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Middle__Back(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Middle__Back();
                    }
                    else
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Middle__Standard();
                    }
                }
                else if (mag.character.state.term.standard.action.Hand_In_Hand__Back(State))
                {
                    if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Standard(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Back__Standard();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Up(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Back__Up();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Front(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Back__Front();
                    }
                    else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Back(State))
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Back__Back();
                    }
                    else
                    {
                        mag.guest.guests[Guest_Id]._state.standard.action.hand.hand_In_Hand.Fly__Back__Standard();
                    }
                }

                mag.multi.passage.State__To(User, mag.guest.guests[Guest_Id].state);
            }

            Fly__Back_Guest__To__Fly_(mag.guest.guests[Guest_Id].__state._hand_In_Hand.user.back);
        }
    }

    /// <summary>
    /// Only the front edge sets the upward fly speed. Middle and back fly entries leave speed.y
    /// alone.
    /// </summary>
    void Fly__Front_(int State, int Arm_Self)
    {
        Fly_(State);

        Set(ref ply.phy.speed.y, mag.character.state.standard.air._fly.speed);

        Fly__Front__Arm(Arm_Self);
    }

    void Fly__Front__Arm(int Arm_Self)
    {
        Arm(ply.__state._hand_In_Hand.user.back, Arm_Self, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    /// <summary>
    /// If the partner vanished, drops to plain flight. Otherwise it runs movement, the foot sprite
    /// on each step of the looping sprite timer, the arm pose, facing and effects.
    /// </summary>
    void Fly__Front__Update(int Arm_Self)
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            state.standard.air.Fly();
            return;
        }

        standard.air.Air__Transform__Movement();

        // The foot sprite is refreshed only when the looping sprite timer reports a step, not on
        // every update.
        if (Term_Timer_Step_Loop(ref ply._sprite.step, 1, ply._sprite.step_Max, ref ply._sprite.timer, ply._sprite.time))
        {
            standard.air.Fly__Update__Foot_Sprite();
        }

        Fly__Front__Arm(Arm_Self);

        Fly__Front__Update__Direction();
        standard.air.Fly__Update__Effect();
    }

    void Fly__Front__Update__Direction()
    {
        if (mag.player.prev.direction != ply.phy.direction)
        {
            Fly__Front__Direction();
        }
        else
        {
            int Guest_Id = 0;
            if (mag.guest.Term_Have_Guest(ref Guest_Id, ply.__state._hand_In_Hand.user.back))
            {
                if (Term__Front__Update__Direction__Across__Guest(Guest_Id))
                {
                    Fly__Front__Direction();
                    Guest__Direction(Guest_Id);
                }
                else if (Term__Front__Update__Guest__Direction__Change(Guest_Id))
                {
                    Guest__Direction(Guest_Id);
                }
            }
        }
    }

    public void Fly__Front__Front()
    {
        Fly__Front_(mag.character.state._id.hand_In_Hand.front._front.fly, right);
    }

    public void Fly__Front__Front__Update()
    {
        Fly__Front__Update(right);
    }

    public void Fly__Front__Back()
    {
        Fly__Front_(mag.character.state._id.hand_In_Hand.front.back.fly, left);
    }

    public void Fly__Front__Back__Update()
    {
        Fly__Front__Update(left);
    }

    void Fly__Middle__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
        Arm(ply.__state._hand_In_Hand.user.back, right, left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    /// <summary>
    /// Middle flight entry, shared by the four variants: the flight entry followed by the two-sided
    /// pose with the jump offset.
    /// </summary>
    void Fly__Middle_(int State)
    {
        Fly_(State);

        Fly__Middle__Arm();
    }

    public void Fly__Middle__Standard()
    {
        Fly__Middle_(mag.character.state._id.hand_In_Hand.middle.fly.standard);
    }

    public void Fly__Middle__Up()
    {
        Fly__Middle_(mag.character.state._id.hand_In_Hand.middle.fly.up);
    }

    public void Fly__Middle__Front()
    {
        Fly__Middle_(mag.character.state._id.hand_In_Hand.middle.fly.front);
    }

    public void Fly__Middle__Back()
    {
        Fly__Middle_(mag.character.state._id.hand_In_Hand.middle.fly.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// Losing the front partner makes this player fly as the front edge, and losing the back
    /// partner makes it an input-chosen back flyer.
    /// </summary>
    public void Fly__Middle__Update()
    {
        if (Term__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            Fly__Front();
            return;
        }
        else if (Term__Check__Guest(ply.__state._hand_In_Hand.user.back))
        {
            Fly__Back__Input();
            return;
        }

        // With both partners present: sprite steps, the two-sided pose, the back partner's facing
        // and flight effects. The movement transform is not applied here.
        if (MyBehaviour.Term_Timer_Step_Loop(ref ply._sprite.step, 1, ply._sprite.step_Max, ref ply._sprite.timer, ply._sprite.time))
        {
            standard.air.Fly__Update__Foot_Sprite();
        }

        Fly__Middle__Arm();

        Middle__Update__Direction();
        standard.air.Fly__Update__Effect();
    }

    void Fly__Back__Arm()
    {
        int Arm_Direction = Front__Arm(ply.__state._hand_In_Hand.user.front);

        Arm(ply.__state._hand_In_Hand.user.front, left, Arm_Direction, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
    }

    /// <summary>
    /// Same input priority as the other back variants: look-up, no direction, same direction, else
    /// look back.
    /// </summary>
    void Fly__Back__Input()
    {
        if (ply.input.standard.ground.Term__Look_Up__Keep())
        {
            Fly__Back__Up();
        }
        else if (ply.input.Term__Direction__Null())
        {
            Fly__Back__Standard();
        }
        else if (ply.input.Term__Direction__Same__Keep())
        {
            Fly__Back__Front();
        }
        else
        {
            Fly__Back__Back();
        }
    }

    /// <summary>
    /// Back flight entry: the flight entry followed by the pose toward the front partner.
    /// </summary>
    void Fly__Back_(int State)
    {
        Fly_(State);

        Fly__Back__Arm();
    }

    public void Fly__Back__Standard()
    {
        Fly__Back_(mag.character.state._id.hand_In_Hand.back.fly.standard);
    }

    public void Fly__Back__Up()
    {
        Fly__Back_(mag.character.state._id.hand_In_Hand.back.fly.up);
    }

    public void Fly__Back__Front()
    {
        Fly__Back_(mag.character.state._id.hand_In_Hand.back.fly.front);
    }

    public void Fly__Back__Back()
    {
        Fly__Back_(mag.character.state._id.hand_In_Hand.back.fly.back);
        Passive__Back__Head();
    }

    /// <summary>
    /// The back edge falls back to plain flight without its front partner. Otherwise it only
    /// animates, poses and spawns effects: it turns no guests and runs no movement transform here.
    /// </summary>
    public void Fly__Back__Update()
    {
        if (Term__Edge__Update__Check__Guest(ply.__state._hand_In_Hand.user.front))
        {
            standard.air.Fly();
            return;
        }

        if (MyBehaviour.Term_Timer_Step_Loop(ref ply._sprite.step, 1, ply._sprite.step_Max, ref ply._sprite.timer, ply._sprite.time))
        {
            standard.air.Fly__Update__Foot_Sprite();
        }

        Fly__Back__Arm();

        standard.air.Fly__Update__Effect();
    }
}
