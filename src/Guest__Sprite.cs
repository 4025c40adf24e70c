/*
 * Drives a guest's image through the shared mag.character.sprite helpers, always passing the
 * guest's own image, dressing ids, image state and depth slot. Init must run first: it creates the
 * image and picks the slot that every later call draws on. _Set is the entry point when the
 * guest's state changes: it works out the image state, shows or hides the image, and, if shown,
 * rebuilds the handheld, sprites, head, hat and face. _Update runs each frame and only advances
 * the hat and handheld animations. Face values are stored in guest._sprite.face.state, so Refresh
 * can reapply them later without the state table.
 */
using UnityEngine;

/// <summary>
/// Builds and layers a guest's image, as Player__Sprite does for the player; the guest's depth id,
/// image state and dressing ids drive every call.
/// </summary>
public class Guest__Sprite : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;

    #region Setup
    /// <summary>
    /// Depth slot 1 is the player's and slot 0 is kept for a guest being kissed, so guest Id takes
    /// slot Id + 2 (player_Images holds guest_Number_Limit + 2 slots).
    /// </summary>
    public void Init(int Id)
    {
        // The helper fills the pivot, object and image by ref, so guest.image exists before
        // Depth_Set lays it out.
        mag.character.sprite.Image__Instantiate(ref guest.image_Pivot, ref guest.image_Obj, ref guest.image);
        // For example, guest 0 takes slot 2 and guest 3 takes slot 5.
        Set(ref guest._sprite.depth_Id, Id + 2);
        // An offset of 0 lays out the base layout on the guest's own slot.
        Depth_Set(0);
    }
    /// <summary>
    /// Lays the guest's sprites out again on its own depth slot moved by Depth_Offset; the kiss
    /// calls it with 0 to put back the base layout its pose changed.
    /// </summary>
    public void Depth_Set(int Depth_Offset)
    {
        // The offset is added for this call only and is not stored, so a later call with 0 returns
        // the guest to its own slot.
        mag.character.sprite.Depth__Set(ref guest.image, guest.dressing_Id, guest.image_State, guest._sprite.depth_Id + Depth_Offset);
        // The name label always gets the fixed player_Name depth, whatever the guest's slot.
        Label_Depth(ref guest.name_Label, _Sprite.depth.player_Name);
    }
    #endregion

    #region Update
    /// <summary>
    /// Pose changes arrive through _Set. Only the looping hat and handheld animations advance here,
    /// each frame.
    /// </summary>
    public void _Update()
    {
        Hat_Trilinear_Update();
        Handheld_Animation_Update();
    }
    #endregion

    #region Action
    public void _Set(int State)
    {
        // This must come first: every step below reads guest.image_State, and it also lays out the
        // head and face depths again for the new image state.
        Image_State_Refresh(State);
        // The pivot follows the image state's enable flag. When that flag is off, the rest is
        // skipped and the hidden parts keep their old sprites.
        Active(guest.image.pivot, mag.character._images[guest.image_State].enable);
        if (mag.character._images[guest.image_State].enable)
        {
            // The face direction is stored first because the eye, brow, nose, beard and mouth
            // setters below all read it.
            Set(ref guest._sprite.face.direction, mag.character._states[State].face.direction);
            Handheld_Set(mag.character._states[State].handheld.enable, mag.character._states[State].handheld.pivot, mag.character._states[State].handheld.state);
            Sprite_Name_Set();
            Head_Refresh();
            // The hair-back depth comes from the state table and is placed relative to the guest's
            // own slot.
            mag.character.sprite.part.Hair_Back_Depth(ref guest.image.head.hair_Back_Sprites, mag.character._states[State].hair.back.depth, guest._sprite.depth_Id);
            Hat_Trilinear_Set(State);
            // Both face roots follow the state's face flag, and Face_Set runs only when the face
            // is shown.
            Active(guest.image.head.face_Lower_Root, mag.character._states[State].face.enable);
            Active(guest.image.head.face_Upper_Root, mag.character._states[State].face.enable);
            if (mag.character._states[State].face.enable)
            {
                Face_Set(State);
            }
            // The nose extra is hidden again on every state set.
            False(guest.image.head.nose_Plus_Obj);
            // Handheld depth is set last, from the state passed in and the handheld dressing id.
            mag.character.sprite.handheld.Depth(ref guest.image, guest.dressing_Id[_Dressing._type.handheld], State, false, guest._sprite.depth_Id);
        }
    }
    public void Step_Set(int Step_Max, float Time)
    {
        // The step, time and timer fields go by ref, so the shared helper writes this guest's own
        // step counters.
        mag.character.sprite.Step_Set(ref guest._sprite.step_Max, ref guest._sprite.step, ref guest._sprite.time, ref guest._sprite.timer, Step_Max, Time);
    }
    public void Image_State_Refresh(int State)
    {
        // The image state depends on the body and handheld dressing as well as on State, so one
        // state can give different image states for different guests.
        Set(ref guest.image_State, mag.character.image.state.Image(State, guest.dressing_Id[_Dressing._type.body], guest.dressing_Id[_Dressing._type.handheld]));

        // The face depth also takes the hat id, so the same image state can layer the face
        // differently under different hats.
        mag.character.sprite.Depth__Head(ref guest.image.head, guest.image_State, guest._sprite.depth_Id);
        mag.character.sprite.Depth__Face(ref guest.image.head, guest.image_State, guest.dressing_Id[_Dressing._type.hat], guest._sprite.depth_Id);
    }
    public void Image_Set(int Image_State)
    {
        // This draws the body for the given image state only; guest.image_State is left unchanged.
        mag.character.sprite.Set__Body(ref guest.image, Image_State, guest.dressing_Id, false, guest._sprite.depth_Id);
    }
    public void Image__Set(int[] Image_States, int Step)
    {
        // A step outside the array leaves the image as it was instead of indexing past the end.
        // For example, with three image states, steps 0 to 2 draw and step 3 does nothing.
        if (MyExtension.Inside_Equal(Step, 0, Last(Image_States.Length)))
        {
            Image_Set(Image_States[Step]);
        }
    }
    public void Image_Foot(int Image_State, int Color_Type = 0)
    {
        // The foot sprites are picked from the body and foot dressing. Color_Type defaults to 0
        // when a caller leaves it out.
        mag.character.sprite.Set__Foot__Sprite(guest.dressing_Id[_Dressing._type.body], guest.dressing_Id[_Dressing._type.foot], Image_State, guest.dressing_Id, false, guest._sprite.depth_Id,
            guest.image.foot_Right_Root, guest.image.foot_Left_Root,
            guest.image.foot_Right_Lower_Root, guest.image.foot_Right_Upper_Root, ref guest.image._foot.right.lower, ref guest.image._foot.right.upper,
            guest.image.foot_Left_Lower_Root, guest.image.foot_Left_Upper_Root, ref guest.image._foot.left.lower, ref guest.image._foot.left.upper, Color_Type);
    }
    public void Sprite_Name_Set(bool Is_Dressing_Change = false)
    {
        mag.character.sprite._Set(ref guest.image, guest.image_State, guest.state, guest.dressing_Id, false, guest._sprite.depth_Id, Is_Dressing_Change);
    }
    #endregion

    /// <summary>
    /// Reapplies the stored face values, whereas Face_Set takes them from the state table.
    /// </summary>
    public void Refresh()
    {
        // Eyes_Set writes the stored eyes value back to itself, and the same holds for the other
        // stored face values below.
        Eyes_Set(guest._sprite.face.state.eyes);
        Eyes_Parts_Set();
        Brow_Set();
        Nose_Set();
        Face_Plus_Lower_Set(guest._sprite.face.state.face_Plus.lower);
        Face_Plus_Upper_Set(guest._sprite.face.state.face_Plus.upper);
        Beard_Set(guest._sprite.face.state.beard);
        Mouth_Set(guest._sprite.face.state.mouth);
        // Refresh also redraws the head and the handheld. Face_Set leaves these out because _Set
        // already does them around it.
        Head_Refresh();
        Handheld_Refresh();
    }
    void Face_Set(int State)
    {
        // Each setter copies the state-table value into the stored face state, which Refresh later
        // reads.
        Eyes_Set(mag.character._states[State].face.state.eyes);
        Eyes_Parts_Set();
        Brow_Set();
        Nose_Set();
        Face_Plus_Lower_Set(mag.character._states[State].face.state.face_Plus.lower);
        Face_Plus_Upper_Set(mag.character._states[State].face.state.face_Plus.upper);
        Beard_Set(mag.character._states[State].face.state.beard);
        Mouth_Set(mag.character._states[State].face.state.mouth);
    }

    #region Head
    void Eyes_Set(int State)
    {
        // Setup picks the eye parts from the face and hat dressing and the direction. The refresh
        // then applies the eyes state, the blink step and the eyeball and eyelid colours.
        mag.character.sprite.part.Eyes_Setup(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest._sprite.face.direction);
        Set(ref guest._sprite.face.state.eyes, State);
        mag.character.sprite.part.Eyes_Refresh(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest._sprite.face.direction, guest._sprite.face.state.eyes, guest._sprite.blink.step, guest.dressing_Id[_Dressing._type._color.eyeball], guest.dressing_Id[_Dressing._type._color.eyelid]);
    }
    void Eyes_Parts_Set()
    {
        mag.character.sprite.part.Eyes_Parts_Setup(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest._sprite.face.direction);
        mag.character.sprite.part.Eyes_Parts_Refresh(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest._sprite.face.direction);
    }
    void Brow_Set()
    {
        // The brow takes the blink step, so it follows each blink.
        mag.character.sprite.part.Brow_Set(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest.dressing_Id[_Dressing._type._color.hair], guest._sprite.face.direction, guest._sprite.blink.step);
    }
    void Nose_Set()
    {
        mag.character.sprite.part.Nose_Set(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest.dressing_Id[_Dressing._type._color.nose], guest._sprite.face.direction);
    }
    void Face_Plus_Lower_Set(int State)
    {
        Set(ref guest._sprite.face.state.face_Plus.lower, State);
        mag.character.sprite.part.Face_Plus_Lower_Set(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest._sprite.face.direction, guest._sprite.face.state.face_Plus.lower);
    }
    void Face_Plus_Upper_Set(int State)
    {
        Set(ref guest._sprite.face.state.face_Plus.upper, State);
        mag.character.sprite.part.Face_Plus_Upper_Set(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest._sprite.face.direction, guest._sprite.face.state.face_Plus.upper);
    }
    void Beard_Set(int State)
    {
        Set(ref guest._sprite.face.state.beard, State);
        mag.character.sprite.part.Beard_Set(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest.dressing_Id[_Dressing._type._color.hair], guest._sprite.face.direction, guest._sprite.face.state.beard);
    }
    void Mouth_Set(int State)
    {
        Set(ref guest._sprite.face.state.mouth, State);
        mag.character.sprite.part.Mouth_Set(ref guest.image.head, guest.dressing_Id[_Dressing._type.face], guest.dressing_Id[_Dressing._type.hat], guest.dressing_Id[_Dressing._type._color.mouth], guest._sprite.face.direction, guest._sprite.face.state.mouth);
    }
    void Head_Refresh()
    {
        // The head is refreshed from guest.state, not from a state passed in.
        mag.character.sprite.part.Head_Refresh(ref guest.image.head, guest.dressing_Id, guest.state, guest._sprite.face.direction);
    }
    void Hat_Trilinear_Set(int State)
    {
        // Step and timer go by value here, while scale type and alpha come back by ref. Only
        // Hat_Trilinear_Update advances the step, timer and time.
        mag.character.sprite.part.Hat_Trilinear_Set(ref guest.image.head, guest.dressing_Id, guest._sprite.depth_Id, State,
            guest._sprite.hat_Trilinear.step, guest._sprite.hat_Trilinear.timer, ref guest._sprite.hat_Trilinear.scale_Type, ref guest._sprite.hat_Trilinear.alpha, guest.phy.position.world);
    }
    public void Hat_Trilinear_Refresh()
    {
        // This re-runs the hat setup for the guest's current state without a full _Set.
        Hat_Trilinear_Set(guest.state);
    }
    void Hat_Trilinear_Update()
    {
        mag.character.sprite.part.Hat_Trilinear_Update(ref guest.image.head, guest.dressing_Id, ref guest._sprite.hat_Trilinear.step, ref guest._sprite.hat_Trilinear.timer, ref guest._sprite.hat_Trilinear.time,
            guest._sprite.hat_Trilinear.scale_Type, ref guest._sprite.hat_Trilinear.alpha, guest.phy.position.world);
    }
    #endregion

    #region Body
    public void Arm_Right_Root_Angle(float Angle)
    {
        // AngleSet sets the upper-arm root to this angle outright; it is not added to the current
        // angle.
        AngleSet(guest.image.arm_Right_Upper_Root, Angle);
    }
    public void Arm_Left_Root_Angle(float Angle)
    {
        AngleSet(guest.image.arm_Left_Upper_Root, Angle);
    }
    void Handheld_Set(bool Enable, int Pivot, int Handheld_State)
    {
        mag.character.sprite.handheld.Set(ref guest.image, guest.dressing_Id, Enable, Pivot, Handheld_State);
    }
    void Handheld_Refresh()
    {
        mag.character.sprite.handheld.Refresh(ref guest.image);
        // After the refresh, the handheld depth is set again from the current guest.state on the
        // guest's slot.
        mag.character.sprite.handheld.Depth(ref guest.image, guest.dressing_Id[_Dressing._type.handheld], guest.state, false, guest._sprite.depth_Id);
    }
    void Handheld_Animation_Update()
    {
        mag.character.sprite.handheld.Animation_Update(ref guest.image, guest.dressing_Id);
    }
    public void Handheld_Trilinear_Refresh()
    {
        mag.character.sprite.handheld.Trilinear__Refresh(ref guest.image, guest.dressing_Id);
    }
    #endregion

    /// <summary>
    /// Moves the object the guest holds and sets its sprite depths; does nothing when no object of
    /// this kind is attached to the guest.
    /// </summary>
    public void Objects_Position_Depth(Vector2 Position, int[] Depth)
    {
        // The lookup uses the guest's object kind, parent name and parent id. A negative result
        // means no such object is attached, and nothing is moved.
        int _Id = mag.objects.Object_Id__By__Kind_Parent(guest.objects.kind_Id, guest.objects.parent_Name, guest.objects.parent_Id);
        if (_Id >= 0)
        {
            // kinds is indexed by the guest's kind id, and objects within that kind by the id just
            // found.
            Objects__Main _objects = mag.objects.kinds[guest.objects.kind_Id].objects[_Id];
            PosSet(_objects.root, Position);
            _objects._Sprites_Depth(Depth);
        }
    }
}
