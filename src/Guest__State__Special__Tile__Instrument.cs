/*
 * Drives a guest playing instruments on instrument tiles: piano, vibraphone, drum kit, temple
 * block and taiko. Each public method sets a state through the shared Guest__State and starts the
 * matching effect through the instrument helper on mag.character.state.special.tile. The
 * vibraphone and the drum kit share a timed pattern. A hit sets the state with a hit time and puts
 * the action step at start, and then the per-frame update moves the step on with Term_Timer_Step.
 * Reaching the end step swaps in the held image, its effect and a longer keep time, and passing
 * end goes back to idle. The taiko idle keeps its animation timer and arm angles on the guest
 * between setup and the per-frame run.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.Advertisements;
using Photon.Pun;
using Photon.Realtime;
using Rewired;

public class Guest__State__Special__Tile__Instrument : MyBehaviour
{
    // Component.

    public Manager mag; public Guest__Main guest; public Guest__State state; public Guest__Sprite sprite;

    #region Piano.

    /// <summary>
    /// Every numbered piano state goes through here, so each key press both sets the state and
    /// starts a sitting note effect.
    /// </summary>
    void Piano__Play(int State)
    {
        state.Set__Speed_Zero(State);

        mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(guest.phy);
    }

    public void Piano__Front__Idle()
    {
        state.Set__Speed_Zero(mag.character.state._id.piano.front.idle);
    }

    public void Piano__Front__1()
    {
        Piano__Play(mag.character.state._id.piano.front._1);
    }

    public void Piano__Front__2()
    {
        Piano__Play(mag.character.state._id.piano.front._2);
    }

    public void Piano__Side__Idle()
    {
        state.Set__Speed_Zero(mag.character.state._id.piano.side.idle);
    }

    public void Piano__Side__1()
    {
        Piano__Play(mag.character.state._id.piano.side._1);
    }

    public void Piano__Side__2()
    {
        Piano__Play(mag.character.state._id.piano.side._2);
    }

    #endregion

    #region Vibraphone.

    // Idle.

    public void Vibraphone__Idle()
    {
        // The facing is set to right before the idle state, so every return to idle after a hit
        // faces the same way.
        guest.Direction(right);
        state.Set__Speed_Zero(mag.character.state._id.vibraphone.idle);
    }

    /// <summary>
    /// The hit time becomes the sprite time that Vibraphone__Update counts against, and the step
    /// starts at start so the update can walk it to end. A note effect starts on the strike itself,
    /// separately from the directional effect that follows later.
    /// </summary>
    void Vibraphone__Hit(int State)
    {
        // State.
        state._Set(State, 0, mag.character.state.special.tile.instrument._vibraphone._time.hit);

        // Step.
        Set(ref guest.__state.step, mag.character.state.standard.action._action.step.start);

        // Effect.
        mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(guest.phy);
    }

    public void Vibraphone__Update()
    {
        // The state changes only on frames where Term_Timer_Step returns true. On the end step,
        // the sprite time becomes the longer keep time and the held image and effect for the
        // struck side are shown. On a step past end, the guest goes back to idle.
        if (Term_Timer_Step(ref guest.__state.step, ref guest._sprite.timer, guest._sprite.time))
        {
            if (guest.__state.step == mag.character.state.standard.action._action.step.end)
            {
                Set(ref guest._sprite.time, mag.character.state.special.tile.instrument._vibraphone._time.keep);

                if (guest.state == mag.character.state._id.vibraphone.right)
                {
                    // Index 1 of each image array is the frame held during the keep time, and the
                    // effect direction matches the side struck.
                    Vibraphone__Hit__Image(_Image.state.vibraphone.right[1], right);
                }

                else if (guest.state == mag.character.state._id.vibraphone.left)
                {
                    Vibraphone__Hit__Image(_Image.state.vibraphone.left[1], left);
                }
            }

            else if (guest.__state.step > mag.character.state.standard.action._action.step.end)
            {
                Vibraphone__Idle();
            }
        }
    }

    /// <summary>
    /// Image and effect are applied together, so the held frame never appears without its effect.
    /// </summary>
    void Vibraphone__Hit__Image(int Image_State, int Direction = 0)
    {
        // Image.
        sprite.Image_Set(Image_State);

        // Effect.
        mag.character.state.special.tile.instrument.Vibraphone_Effect(guest.phy, Direction);
    }

    public void Vibraphone__Hit__Right()
    {
        Vibraphone__Hit(mag.character.state._id.vibraphone.right);
    }

    public void Vibraphone__Hit__Left()
    {
        Vibraphone__Hit(mag.character.state._id.vibraphone.left);
    }

    #endregion

    #region Drum_Kit.

    // Idle.

    public void Drum_Kit__Idle()
    {
        guest.Direction(right);
        state.Set__Speed_Zero(mag.character.state._id.drum_Kit.idle);
    }

    /// <summary>
    /// Same hit setup as Vibraphone__Hit, but with the drum kit's own hit time, so Drum_Kit__Update
    /// can follow the same step pattern.
    /// </summary>
    void Drum_Kit__Hit(int State)
    {
        // State.
        state._Set(State, 0, mag.character.state.special.tile.instrument._drum_Kit._time.hit);

        // Step.
        Set(ref guest.__state.step, mag.character.state.standard.action._action.step.start);

        // Effect.
        mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(guest.phy);
    }

    public void Drum_Kit__Update()
    {
        if (Term_Timer_Step(ref guest.__state.step, ref guest._sprite.timer, guest._sprite.time))
        {
            // Each of the five pieces has its own held frame, effect position and effect type.
            // Side-type effects also get a direction (left for hi-hats and snare, right for floor
            // tom), while crash and ride use the upright type with the default direction.
            if (guest.__state.step == mag.character.state.standard.action._action.step.end)
            {
                Set(ref guest._sprite.time, mag.character.state.special.tile.instrument._drum_Kit._time.keep);

                if (guest.state == mag.character.state._id.drum_Kit.hi_Hats)
                {
                    Drum_Kit__Hit__Image(_Image.state.drum_Kit.hi_Hats[1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.hi_Hats, mag.effect._instrument._drum_Kit.type.side, left);
                }

                else if (guest.state == mag.character.state._id.drum_Kit.crash)
                {
                    Drum_Kit__Hit__Image(_Image.state.drum_Kit.crash[1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.crash, mag.effect._instrument._drum_Kit.type.upright);
                }

                else if (guest.state == mag.character.state._id.drum_Kit.snare)
                {
                    Drum_Kit__Hit__Image(_Image.state.drum_Kit.snare[1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.snare, mag.effect._instrument._drum_Kit.type.side, left);
                }

                else if (guest.state == mag.character.state._id.drum_Kit.floor)
                {
                    Drum_Kit__Hit__Image(_Image.state.drum_Kit.floor[1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.floor, mag.effect._instrument._drum_Kit.type.side, right);
                }

                else if (guest.state == mag.character.state._id.drum_Kit.ride)
                {
                    Drum_Kit__Hit__Image(_Image.state.drum_Kit.ride[1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.ride, mag.effect._instrument._drum_Kit.type.upright);
                }
            }

            else if (guest.__state.step > mag.character.state.standard.action._action.step.end)
            {
                Drum_Kit__Idle();
            }
        }
    }

    void Drum_Kit__Hit__Image(int Image_State, UnityEngine.Vector2 Position, int Type, int Direction = 0)
    {
        // Image.
        sprite.Image_Set(Image_State);

        // Effect.
        mag.character.state.special.tile.instrument.Drum_Kit_Effect(guest.phy, Position, Type, Direction);
    }

    public void Drum_Kit__Hit__Hi_Hats()
    {
        Drum_Kit__Hit(mag.character.state._id.drum_Kit.hi_Hats);
    }

    public void Drum_Kit__Hit__Cymbal_Crash()
    {
        Drum_Kit__Hit(mag.character.state._id.drum_Kit.crash);
    }

    public void Drum_Kit__Hit__Tom_Snare()
    {
        Drum_Kit__Hit(mag.character.state._id.drum_Kit.snare);
    }

    public void Drum_Kit__Hit__Tom_Floor()
    {
        Drum_Kit__Hit(mag.character.state._id.drum_Kit.floor);
    }

    public void Drum_Kit__Hit__Cymbal_Ride()
    {
        Drum_Kit__Hit(mag.character.state._id.drum_Kit.ride);
    }

    #endregion

    #region Temple_Block.

    public void Temple_Block__Idle()
    {
        state.Set__Direction__Speed_Zero(mag.character.state._id.temple_Block.idle);
    }

    public void Temple_Block__Hit__1()
    {
        // Only the first temple block hit starts the temple block effect; the second sets its
        // state alone.
        state._Set(mag.character.state._id.temple_Block.hit._1);

        mag.character.state.special.tile.instrument.Temple_Block_Effect(guest.phy);
    }

    public void Temple_Block__Hit__2()
    {
        state._Set(mag.character.state._id.temple_Block.hit._2);
    }

    #endregion

    #region Taiko.

    // Idle.

    public void Taiko__Idle()
    {
        state.Set__Direction__Speed_Zero(mag.character.state._id.taiko.idle);

        // The setup writes the idle animation choice, the animation timer and both arm root angles
        // to the guest by reference, and Taiko__Idle__Update then reads them each frame.
        mag.character.state.special.tile.instrument.Taiko_Idle_Animation_Setup(guest.image, guest.dressing_Id, ref guest.__state._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle);
    }

    public void Taiko__Idle__Update()
    {
        // Only the animation timer is passed by reference here, so the run advances time while the
        // arm angles from setup stay as they are.
        mag.character.state.special.tile.instrument.Taiko_Idle_Animation_Run(guest.image, guest.dressing_Id, guest.__state._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle);
    }

    /// <summary>
    /// A taiko hit is a plain state change with no timed step, plus an effect with the given
    /// position, type and direction.
    /// </summary>
    void Taiko__Hit(int State, UnityEngine.Vector2 Effect_Position, int Effect_Type, int Direction)
    {
        // State.
        state._Set(State);

        // Effect.
        mag.character.state.special.tile.instrument.Taiko_Effect(guest.phy, Effect_Position, Effect_Type, Direction);
    }

    public void Taiko__Dong__1()
    {
        // Dong and ka each have two states, with the _1 variant sending its effect right and the
        // _2 variant sending it left; position and type depend only on dong or ka.
        Taiko__Hit(mag.character.state._id.taiko.dong._1, mag.character.state.special.tile.instrument._taiko.effect.position.dong, mag.effect._instrument._taiko.type.dong, right);
    }

    public void Taiko__Dong__2()
    {
        Taiko__Hit(mag.character.state._id.taiko.dong._2, mag.character.state.special.tile.instrument._taiko.effect.position.dong, mag.effect._instrument._taiko.type.dong, left);
    }

    public void Taiko__Ka__1()
    {
        Taiko__Hit(mag.character.state._id.taiko.ka._1, mag.character.state.special.tile.instrument._taiko.effect.position.ka, mag.effect._instrument._taiko.type.ka, right);
    }

    public void Taiko__Ka__2()
    {
        Taiko__Hit(mag.character.state._id.taiko.ka._2, mag.character.state.special.tile.instrument._taiko.effect.position.ka, mag.effect._instrument._taiko.type.ka, left);
    }
    #endregion
}
