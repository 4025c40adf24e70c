/*
 * Fills in per-pose depth data for a character's squatting poses. Init walks a fixed list of squat
 * image states and, for each one, sets which depth entry every arm, hand, sleeve, leg and foot
 * part uses. Each entry is written into chr._images at the state's index, either through the
 * Init__State__ helpers on image or directly with Set. Every squat pose except kneel-give takes
 * its legs from Squat__Leg__Standard, so a change there moves the legs of all of them; the arm
 * layout varies by pose. Init reads image's depth arrays and indexes chr._images, so both must be
 * in place before it runs.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Photon.Pun;
public class Character__Image__Standard__Ground__Squat : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Holds _images, the per-state records this class writes into; an Image_State value is used
    /// directly as the index.
    /// </summary>
    public Character__Manager chr;
    /// <summary>
    /// Source of the depth arrays (_arm, _leg, _foot) and of the Init__State__ helpers that take a
    /// state, an array and six slot indices.
    /// </summary>
    public Character__Image image;
    /// <summary>
    /// Used in this class only for standard.ground.Pick, which handles the kneel-give ready state.
    /// </summary>
    public Character__Image__Standard standard;
    #region Func
    public void Init()
    {
        // Each call covers one state or loops over one array of states.
        Squat__Standard(Manager._Image.state.squat.standard);
        Squat__Action();
        Squat__Fart(Manager._Image.state.squat.fart.ready);
        Squat__Fart(Manager._Image.state.squat.fart.action);
        Squat__Rock_Paper_Scissors__Ready();
        Squat__Rock_Paper_Scissors(Manager._Image.state.squat.rock_Paper_Scissors.rock);
        Squat__Rock_Paper_Scissors(Manager._Image.state.squat.rock_Paper_Scissors.paper);
        Squat__Rock_Paper_Scissors(Manager._Image.state.squat.rock_Paper_Scissors.scissors);
        // The kneel-give ready state is handed to the ground handler instead of being set here;
        // only the kneel-give action frames are laid out in this class.
        standard.ground.Pick(Manager._Image.state.squat.kneel_Give.ready);
        Squat__Kneel_Give();
        // Sneeze ready reuses the plain squat layout rather than the sneeze action layout.
        Squat__Standard(Manager._Image.state.squat.sneeze.ready);
        Squat__Sneeze__Action(Manager._Image.state.squat.sneeze.action);
        Squat__Sneeze__Action(Manager._Image.state.squat.sneeze.end.middle);
        Squat__Sneeze__Action(Manager._Image.state.squat.sneeze.end.left);
        Squat__Sneeze__Action(Manager._Image.state.squat.sneeze.end.right);
        Squat__Sneeze__Action(Manager._Image.state.squat.sneeze.end.up);
        Squat__Sneeze__Action(Manager._Image.state.squat.sneeze.end.down);
        Squat__Umberlla(Manager._Image.state.squat.umberlla);
    }//Func.
    #endregion
    #region Func
    /// <summary>
    /// The right leg goes through the helper with the middle leg array and middle-front foot array,
    /// both slots at back. The left leg is set by hand, with its upper leg from backs and its lower
    /// leg from middles, and its two foot pieces at the back and front slots of back.fronts.
    /// </summary>
    private void Squat__Leg__Standard(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);

        Set(ref chr._images[Image_State].depth.leg.left.upper, image._leg.depth.backs[Manager._Image._depth.back]);
        Set(ref chr._images[Image_State].depth.leg.left.lower, image._leg.depth.middles[Manager._Image._depth.back]);
        Set(ref chr._images[Image_State].depth.foot.left.upper, image._foot.depth.back.fronts[Manager._Image._depth.back]);
        Set(ref chr._images[Image_State].depth.foot.left.lower, image._foot.depth.back.fronts[Manager._Image._depth.front]);
    }//Func.
    private void Squat__Standard(int Image_State)
    {
        // The right arm draws from the middle array and the left arm from the back array. The
        // right-arm ordering 1,0,3,2,5,4 recurs in most squat poses below.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        Squat__Leg__Standard(Image_State);
    }//Func.
    private void Squat__Action()
    {
        // Passes the loop position as well as the state value, so the first frame can be laid out
        // differently.
        for (int a = 0; a < Manager._Image.state.squat.action.Length; a++) Squat__Action_(Manager._Image.state.squat.action[a], a);
    }//Func.
    private void Squat__Action_(int Image_State, int I)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);

        // Only the first action frame keeps 4,5 as the last two left-arm indices; every later
        // frame swaps them, e.g. action[1] gets 3,1,2,0,5,4.
        if (I == 0) image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        else image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

        Squat__Leg__Standard(Image_State);
    }//Func.
    private void Squat__Fart(int Image_State)
    {
        // Arms are written part by part instead of through the helpers. Upper and lower pieces use
        // the same slots as the standard squat (right 1,0,3,2 from middles, left 3,1,2,0 from
        // backs), but both hands take fronts[4] and no sleeve entry is written.
        Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[1]);
        Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.middles[0]);
        Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[3]);
        Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.middles[2]);
        Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[4]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[4]);

        Squat__Leg__Standard(Image_State);
    }//Func.
    private void Squat__Rock_Paper_Scissors__Ready()
    {
        for (int a = 0; a < Manager._Image.state.squat.rock_Paper_Scissors.ready.Length; a++) Squat__Rock_Paper_Scissors(Manager._Image.state.squat.rock_Paper_Scissors.ready[a]);
    }//Func.
    private void Squat__Rock_Paper_Scissors(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);

        // The left arm keeps the standard squat's upper and lower slots, adds the sleeve from
        // backs[4] and takes the hand from fronts[5].
        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[5]);

        Squat__Leg__Standard(Image_State);
    }//Func.
    private void Squat__Kneel_Give()
    {
        for (int a = 0; a < Manager._Image.state.squat.kneel_Give.action.Length; a++) Squat__Kneel_Give_(Manager._Image.state.squat.kneel_Give.action[a]);
    }//Func.
    private void Squat__Kneel_Give_(int Image_State)
    {
        // Compares the state value, not the loop position, with the first kneel-give action entry.
        // That frame gets right-arm indices 3,0,2,1,4,5 and every other frame gets 4,1,3,2,5,0.
        if (Image_State == Manager._Image.state.squat.kneel_Give.action[0]) image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 0, 2, 1, 4, 5);
        else image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 1, 3, 2, 5, 0);

        // The right leg is written directly from middles, upper at the back slot and lower at the
        // front slot. No right foot entry is set here, unlike Squat__Leg__Standard.
        Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[Manager._Image._depth.back]);
        Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.middles[Manager._Image._depth.front]);
        
        // The left leg uses the back leg array and the back.backs foot array, with both slots at
        // front.
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, Manager._Image._depth.front, Manager._Image._depth.front);
    }//Func.
    private void Squat__Sneeze__Action(int Image_State)
    {
        // Same arm and leg layout as Squat__Rock_Paper_Scissors, kept as a separate method.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);

        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
        Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.backs[4]);
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[5]);

        Squat__Leg__Standard(Image_State);
    }//Func.
    private void Squat__Umberlla(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);

        Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
        // Unlike the rock-paper-scissors and sneeze layouts, the left hand comes from the middle
        // array at slot 4 and no left sleeve entry is written.
        Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[4]);

        Squat__Leg__Standard(Image_State);
    }//Func.
    #endregion
}//Class.
