/*
 * Sets per-state limb depth for the walking poses (back and front views, plain and umbrella) and
 * for the climbing poses, writing through image's Init__State__Arm_* and Init__State__Leg_*
 * helpers for each image-state index. Init drives everything. The back walk is a six-frame cycle
 * built from the frame builders 1, 2, 3, 1, 5, 6, and its plain and umbrella variants differ only
 * in which right-arm call runs last. The front walk gives every frame the same arm layout and
 * varies only the legs, while every climb pose shares Climb__Leg. Many per-limb pieces are public,
 * so a single limb of a frame can be applied without rebuilding the rest.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Photon.Pun;
public class Character__Image__Standard__Interact : MyBehaviour
{
    public Manager mag;
    public Character__Manager chr;
    /// <summary>
    /// Provides the depth arrays and the helpers that every pose in this class goes through.
    /// </summary>
    public Character__Image image;
    #region Func
    public void Init()
    {
        // The back walk is laid out once for each of its two state arrays, and the front walk's
        // array is passed in so one method serves both variants.
        Walk__Back__Standard();
        Walk__Back__Umberlla();
        Walk__Front(Manager._Image.state.walk.front.standard);
        Walk__Front(Manager._Image.state.walk.front.umberlla);

        Climb__Move();
        Climb__Action();
        // Blow-bubble ready reuses the climb move layout, and the slash action and end states
        // reuse Climb__Action_.
        Climb__Move_(Manager._Image.state.climb.blow_Bubble.ready);
        Climb__Blow_Bubble();
        Climb__Action_(Manager._Image.state.climb.slash.action);
        Climb__Action_(Manager._Image.state.climb.slash.end);
        Climb__Gun_Shoot();
    }//Func.
    #endregion
    #region Func
    /// <summary>
    /// Sets only the left arm and the legs. The right arm is supplied by the Standard or Umbrella
    /// wrapper that calls this.
    /// </summary>
    private void Walk__Back__1(int Image_State)
    {
        Walk__Back__1__Arm_Left(Image_State);
        Walk__Back__1__Leg(Image_State);
    }//Func.
    public void Walk__Back__1__Arm_Right(int Image_State)
    {
        // Frame 1's right arm uses the same back-array ordering as its left arm.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    public void Walk__Back__1__Arm_Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    /// <summary>
    /// Both legs use the middle leg array and middle-front feet, with both slots at back. This is
    /// the only back-walk frame where no foot slot is at front.
    /// </summary>
    public void Walk__Back__1__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);
    }//Func.
    /// <summary>
    /// Unlike frame 1, builders 2, 3, 5 and 6 set both arms themselves.
    /// </summary>
    private void Walk__Back__2(int Image_State)
    {
        Walk__Back__2__Arm_Right(Image_State);
        Walk__Back__2__Arm_Left(Image_State);
        Walk__Back__2__Leg(Image_State);
    }//Func.
    public void Walk__Back__2__Arm_Right(int Image_State)
    {
        // Frames 2 and 3 give the right arm 1,0,3,2,5,4 and the left arm 4,2,3,1,5,0; frames 5 and
        // 6 swap these two orderings between the arms.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
    }//Func.
    public void Walk__Back__2__Arm_Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    public void Walk__Back__2__Leg(int Image_State)
    {
        // Frame 2 moves the right foot to middle.backs with its first slot at front. Frame 5
        // applies the same change to the left leg.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, Manager._Image._depth.front, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);
    }//Func.
    private void Walk__Back__3(int Image_State)
    {
        Walk__Back__3__Arm_Right(Image_State);
        Walk__Back__3__Arm_Left(Image_State);
        Walk__Back__3__Leg(Image_State);
    }//Func.
    public void Walk__Back__3__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
    }//Func.
    public void Walk__Back__3__Arm_Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    public void Walk__Back__3__Leg(int Image_State)
    {
        // Frame 3 keeps the right foot in middle.fronts but puts its first slot at front. Frame 6
        // applies the same change to the left leg.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);
    }//Func.
    private void Walk__Back__5(int Image_State)
    {
        Walk__Back__5__Arm_Right(Image_State);
        Walk__Back__5__Arm_Left(Image_State);
        Walk__Back__5__Leg(Image_State);
    }//Func.
    public void Walk__Back__5__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    public void Walk__Back__5__Arm_Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
    }//Func.
    /// <summary>
    /// Frames 5 and 6 mirror frames 2 and 3 onto the left leg, while their right legs match frame
    /// 1.
    /// </summary>
    public void Walk__Back__5__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, Manager._Image._depth.front, Manager._Image._depth.back);
    }//Func.
    private void Walk__Back__6(int Image_State)
    {
        Walk__Back__6__Arm_Right(Image_State);
        Walk__Back__6__Arm_Left(Image_State);
        Walk__Back__6__Leg(Image_State);
    }//Func.
    public void Walk__Back__6__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    public void Walk__Back__6__Arm_Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
    }//Func.
    public void Walk__Back__6__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.back, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
    }//Func.
    /// <summary>
    /// In every umbrella back-walk frame, the right arm gets 4,2,3,1,5,0 in place of the
    /// 1,0,3,2,5,4 that frames 2 and 3 set.
    /// </summary>
    private void Walk__Back__Umberlla__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    private void Walk__Back__Standard()
    {
        // a advances once per call, so the array needs at least six entries; with fewer, indexing
        // throws IndexOutOfRangeException. The fourth entry reuses frame 1.
        int a = 0;
        Walk__Back__1__Standard(Manager._Image.state.walk.back.standard[a++]);
        Walk__Back__2__Standard(Manager._Image.state.walk.back.standard[a++]);
        Walk__Back__3__Standard(Manager._Image.state.walk.back.standard[a++]);
        Walk__Back__1__Standard(Manager._Image.state.walk.back.standard[a++]);
        Walk__Back__5__Standard(Manager._Image.state.walk.back.standard[a++]);
        Walk__Back__6__Standard(Manager._Image.state.walk.back.standard[a++]);
    }//Func.
    /// <summary>
    /// Walk__Back__1 sets no right arm, so this call supplies it. In the other standard wrappers
    /// the frame builder has already set the right arm, and the repeated call passes the same
    /// arguments.
    /// </summary>
    private void Walk__Back__1__Standard(int Image_State)
    {
        Walk__Back__1(Image_State); Walk__Back__1__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__2__Standard(int Image_State)
    {
        Walk__Back__2(Image_State); Walk__Back__2__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__3__Standard(int Image_State)
    {
        Walk__Back__3(Image_State); Walk__Back__3__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__5__Standard(int Image_State)
    {
        Walk__Back__5(Image_State); Walk__Back__5__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__6__Standard(int Image_State)
    {
        Walk__Back__6(Image_State); Walk__Back__6__Arm_Right(Image_State);
    }//Func.
    /// <summary>
    /// Runs the same 1,2,3,1,5,6 cycle over the umbrella array. Each wrapper calls
    /// Walk__Back__Umberlla__Arm_Right after the frame builder, so its arguments are the last ones
    /// given to the right arm.
    /// </summary>
    private void Walk__Back__Umberlla()
    {
        int a = 0;
        Walk__Back__1__Umberlla(Manager._Image.state.walk.back.umberlla[a++]);
        Walk__Back__2__Umberlla(Manager._Image.state.walk.back.umberlla[a++]);
        Walk__Back__3__Umberlla(Manager._Image.state.walk.back.umberlla[a++]);
        Walk__Back__1__Umberlla(Manager._Image.state.walk.back.umberlla[a++]);
        Walk__Back__5__Umberlla(Manager._Image.state.walk.back.umberlla[a++]);
        Walk__Back__6__Umberlla(Manager._Image.state.walk.back.umberlla[a++]);
    }//Func.
    private void Walk__Back__1__Umberlla(int Image_State)
    {
        Walk__Back__1(Image_State); Walk__Back__Umberlla__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__2__Umberlla(int Image_State)
    {
        Walk__Back__2(Image_State); Walk__Back__Umberlla__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__3__Umberlla(int Image_State)
    {
        Walk__Back__3(Image_State); Walk__Back__Umberlla__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__5__Umberlla(int Image_State)
    {
        Walk__Back__5(Image_State); Walk__Back__Umberlla__Arm_Right(Image_State);
    }//Func.
    private void Walk__Back__6__Umberlla(int Image_State)
    {
        Walk__Back__6(Image_State); Walk__Back__Umberlla__Arm_Right(Image_State);
    }//Func.
    /// <summary>
    /// Frames follow the order 1,2,2,1,5,5, and the array needs at least six entries. Nothing here
    /// depends on which array is passed, so the standard and umbrella front walks get identical
    /// layouts.
    /// </summary>
    private void Walk__Front(int[] Image_States)
    {
        int a = 0;
        Walk__Front__1(Image_States[a++]);
        Walk__Front__2(Image_States[a++]);
        Walk__Front__2(Image_States[a++]);
        Walk__Front__1(Image_States[a++]);
        Walk__Front__5(Image_States[a++]);
        Walk__Front__5(Image_States[a++]);
    }//Func.
    /// <summary>
    /// Every front-walk frame uses the back-array ordering 4,2,3,1,5,0 for both arms.
    /// </summary>
    private void Walk__Front__Arm(int Image_State)
    {
        Walk__Front__Arm__Right(Image_State);
        Walk__Front__Arm__Left(Image_State);
    }//Func.
    public void Walk__Front__Arm__Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    public void Walk__Front__Arm__Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
    }//Func.
    private void Walk__Front__1(int Image_State)
    {
        Walk__Front__Arm(Image_State);
        Walk__Front__1__Leg(Image_State);
    }//Func.
    /// <summary>
    /// Frame 1 keeps both feet in middle.fronts. Frame 2 moves the right foot and frame 5 moves the
    /// left foot to middle.backs. Every front-walk leg uses front for its first slot and back for
    /// its second.
    /// </summary>
    public void Walk__Front__1__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
    }//Func.
    private void Walk__Front__2(int Image_State)
    {
        Walk__Front__Arm(Image_State);
        Walk__Front__2__Leg(Image_State);
    }//Func.
    public void Walk__Front__2__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, Manager._Image._depth.front, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
    }//Func.
    private void Walk__Front__5(int Image_State)
    {
        Walk__Front__Arm(Image_State);
        Walk__Front__5__Leg(Image_State);
    }//Func.
    public void Walk__Front__5__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, Manager._Image._depth.front, Manager._Image._depth.back);
    }//Func.
    /// <summary>
    /// Every climb pose uses this layout: both legs come from the back leg array with back.fronts
    /// feet, with the first slot at front and the second at back.
    /// </summary>
    private void Climb__Leg(int Image_State)
    {
        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, Manager._Image._depth.front, Manager._Image._depth.back);
    }//Func.
    private void Climb__Move()
    {
        for (int a = 0; a < Manager._Image.state.climb.move.Length; a++) Climb__Move_(Manager._Image.state.climb.move[a]);
    }//Func.
    /// <summary>
    /// Public, and Init also calls it directly for the blow-bubble ready state.
    /// </summary>
    public void Climb__Move_(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        Climb__Leg(Image_State);
    }//Func.
    private void Climb__Action()
    {
        for (int a = 0; a < Manager._Image.state.climb.action.Length; a++) Climb__Action_(Manager._Image.state.climb.action[a]);
    }//Func.
    private void Climb__Action_(int Image_State)
    {
        // Matches by value against the first climb action entry, and that frame gets 4,5 as the
        // last two right-arm indices. Any other state, including the slash states passed in from
        // Init, gets 5,4 unless its value equals that first entry.
        if (Image_State == Manager._Image.state.climb.action[0]) image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
        else image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        Climb__Leg(Image_State);
    }//Func.
    private void Climb__Blow_Bubble()
    {
        for (int a = 0; a < Manager._Image.state.climb.blow_Bubble.move.Length; a++) Climb__Blow_Bubble__Move_(Manager._Image.state.climb.blow_Bubble.move[a]);
    }//Func.
    private void Climb__Blow_Bubble__Move_(int Image_State)
    {
        // Differs from the climb move right arm only in the second and fourth indices, which are 1
        // and 2 here instead of 2 and 1.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        Climb__Leg(Image_State);
    }//Func.
    private void Climb__Gun_Shoot()
    {
        Climb__Gun_Shoot_(Manager._Image.state.climb.gun_Shoot.shoot);
        Climb__Gun_Shoot_(Manager._Image.state.climb.gun_Shoot.end);
    }//Func.
    private void Climb__Gun_Shoot_(int Image_State)
    {
        // Gun shoot and gun end get exactly the same layout as Climb__Move_, written out
        // separately.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

        Climb__Leg(Image_State);
    }//Func.
    #endregion
}//Class.
