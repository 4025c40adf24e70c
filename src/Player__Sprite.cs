/*
 * Builds and drives the player's character image by passing fields of ply (image, dressing_Id,
 * image_State, _sprite) to mag.character.sprite, which writes many of them back by ref. Init
 * creates the image objects and then applies a depth. _Set applies a character state: it
 * recomputes the image state, toggles visibility, and if the image is enabled sets face direction,
 * handheld, sprites, head, hat and face parts. Face setters store their values in
 * ply._sprite.face.state, so Refresh can later rebuild the face from them. _Update advances the
 * hat trilinear and handheld animation. Objects_Position moves a linked object found by kind and
 * parent.
 */
using UnityEngine;

public class Player__Sprite : MyBehaviour
{
    public Manager mag;
    public Player__Manager ply;
    #region Data

    #endregion

    #region Setup
    /// <summary>
    /// Image__Instantiate fills ply.image_Pivot, image_Obj and image by ref, and Init_Depth then
    /// works on that ply.image, so these two calls must stay in this order.
    /// </summary>
    public void Init()
    {
        mag.character.sprite.Image__Instantiate(ref ply.image_Pivot, ref ply.image_Obj, ref ply.image);
        Init_Depth();
    }
    /// <summary>
    /// The depth id passes through One before it is applied, and it is kept in ply._sprite.depth_Id
    /// for the many later calls that take it.
    /// </summary>
    void Init_Depth()
    {
        One(ref ply._sprite.depth_Id);
        Depth_Set(ply._sprite.depth_Id);
    }
    /// <summary>
    /// The body image takes the depth for Depth_Id. The arrow sprite copies the first depth of the
    /// middle upper-body front layer from player_Images[Depth_Id], so Depth_Id must be a valid
    /// index there. The name label gets the fixed player_Name depth whatever Depth_Id is.
    /// </summary>
    void Depth_Set(int Depth_Id)
    {
        mag.character.sprite.Depth__Set(ref ply.image, ply.dressing_Id, ply.image_State, Depth_Id);
        Sprite_Depth(ref ply.arrow_Sprite, _Sprite.depth.player_Images[Depth_Id].body_Upper_Fronts[_Image._body.middle][0]);
        Label_Depth(ref ply.name_Label, _Sprite.depth.player_Name);
    }
    #endregion

    #region Set
    #endregion

    #region Refresh
    #endregion

    #region Update
    public void _Update()
    {
        Hat_Trilinear_Update();
        Handheld_Animation_Update();
    }
    #region Image
    #endregion
    #endregion

    #region Action
    /// <summary>
    /// The image state is refreshed first, so the enable check below reads the new ply.image_State.
    /// When the image is disabled, only the pivot is hidden; face direction, handheld and all other
    /// parts keep their previous values.
    /// </summary>
    public void _Set(int State)
    {
        Image_State_Refresh(State);
        Active(ply.image.pivot, mag.character._images[ply.image_State].enable);
        if (mag.character._images[ply.image_State].enable)
        {
            // Direction is stored before the calls below because Head_Refresh, the hat and the
            // face part setters all read ply._sprite.face.direction.
            Set(ref ply._sprite.face.direction, mag.character._states[State].face.direction);
            Handheld_Set(mag.character._states[State].handheld.enable, mag.character._states[State].handheld.pivot, mag.character._states[State].handheld.state);
            Sprite_Name_Set();
            Head_Refresh();
            mag.character.sprite.part.Hair_Back_Depth(ref ply.image.head.hair_Back_Sprites, mag.character._states[State].hair.back.depth, ply._sprite.depth_Id);
            Hat_Trilinear_Set(State);
            Active(ply.image.head.face_Lower_Root, mag.character._states[State].face.enable);
            Active(ply.image.head.face_Upper_Root, mag.character._states[State].face.enable);
            if (mag.character._states[State].face.enable)
            {
                Face_Set(State);
            }
            // Inside the enabled branch the nose-plus object is hidden on every call, whatever the
            // state.
            False(ply.image.head.nose_Plus_Obj);
            mag.character.sprite.handheld.Depth(ref ply.image, ply.dressing_Id[_Dressing._type.handheld], State, false, ply._sprite.depth_Id);
        }
    }
    /// <summary>
    /// The step fields are passed by ref so mag.character.sprite.Step_Set can write step_Max, step,
    /// time and timer from Step_Max and Time.
    /// </summary>
    public void Step_Set(int Step_Max, float Time)
    {
        mag.character.sprite.Step_Set(ref ply._sprite.step_Max, ref ply._sprite.step, ref ply._sprite.time, ref ply._sprite.timer, Step_Max, Time);
    }
    #region Image
    /// <summary>
    /// _Image_State is seeded from the state table's image_State, then passed to Set with the value
    /// computed from State and the body and handheld dressing ids. The result goes into
    /// ply.image_State, which the head and face depth calls then use.
    /// </summary>
    public void Image_State_Refresh(int State)
    {
        int _Image_State = mag.character._states[State].image_State;
        Set(ref _Image_State, mag.character.image.state.Image(State, ply.dressing_Id[_Dressing._type.body], ply.dressing_Id[_Dressing._type.handheld]));
        Set(ref ply.image_State, _Image_State);

        mag.character.sprite.Depth__Head(ref ply.image.head, ply.image_State, ply._sprite.depth_Id);
        mag.character.sprite.Depth__Face(ref ply.image.head, ply.image_State, ply.dressing_Id[_Dressing._type.hat], ply._sprite.depth_Id);
    }
    public void Image_Set(int Image_State)
    {
        mag.character.sprite.Set__Body(ref ply.image, Image_State, ply.dressing_Id, false, ply._sprite.depth_Id);
    }
    /// <summary>
    /// A Step outside 0 to Last(Image_States.Length), both bounds included, leaves the image
    /// unchanged instead of indexing the array.
    /// </summary>
    public void Image__Set(int[] Image_States, int Step)
    {
        if (MyExtension.Inside_Equal(Step, 0, Last(Image_States.Length)))
        {
            Image_Set(Image_States[Step]);
        }
    }
    /// <summary>
    /// Passes the right hand's root and offset transforms and gets back its back, middle and front
    /// sprites by ref. Image_Hand_Left mirrors this for the left hand.
    /// </summary>
    public void Image_Hand_Right(int Image_State)
    {
        mag.character.sprite.Set__Hand__Right(ply.dressing_Id[_Dressing._type.body], Image_State, ply.dressing_Id, false, ply._sprite.depth_Id,
            ply.image.hand_Right_Root, ply.image.hand_Right_Offset, ref ply.image._hand.right.back, ref ply.image._hand.right.middle, ref ply.image._hand.right.front);
    }
    public void Image_Hand_Left(int Image_State)
    {
        mag.character.sprite.Set__Hand__Left(ply.dressing_Id[_Dressing._type.body], Image_State, ply.dressing_Id, false, ply._sprite.depth_Id,
            ply.image.hand_Left_Root, ply.image.hand_Left_Offset, ref ply.image._hand.left.back, ref ply.image._hand.left.middle, ref ply.image._hand.left.front);
    }
    /// <summary>
    /// Color_Type defaults to 0 and is passed through unchanged as the last argument.
    /// </summary>
    public void Image_Foot(int Image_State, int Color_Type = 0)
    {
        mag.character.sprite.Set__Foot__Sprite(ply.dressing_Id[_Dressing._type.body], ply.dressing_Id[_Dressing._type.foot], Image_State, ply.dressing_Id, false, ply._sprite.depth_Id,
            ply.image.foot_Right_Root, ply.image.foot_Left_Root,
            ply.image.foot_Right_Lower_Root, ply.image.foot_Right_Upper_Root, ref ply.image._foot.right.lower, ref ply.image._foot.right.upper,
            ply.image.foot_Left_Lower_Root, ply.image.foot_Left_Upper_Root, ref ply.image._foot.left.lower, ref ply.image._foot.left.upper, Color_Type);
    }
    public void Sprite_Name_Set(bool Is_Dressing_Change = false)
    {
        mag.character.sprite._Set(ref ply.image, ply.image_State, ply.state, ply.dressing_Id, false, ply._sprite.depth_Id, Is_Dressing_Change);
    }
    #endregion

    /// <summary>
    /// Rebuilds the face from the values stored in ply._sprite.face.state instead of the state
    /// table, then refreshes head and handheld. It does not recompute image state or hat trilinear.
    /// </summary>
    public void Refresh()
    {
        Eyes_Set(ply._sprite.face.state.eyes);
        Eyes_Parts_Set();
        Brow_Set();
        Nose_Set();
        Face_Plus_Lower_Set(ply._sprite.face.state.face_Plus.lower);
        Face_Plus_Upper_Set(ply._sprite.face.state.face_Plus.upper);
        Beard_Set(ply._sprite.face.state.beard);
        Mouth_Set(ply._sprite.face.state.mouth);
        Head_Refresh();
        Handheld_Refresh();
    }
    /// <summary>
    /// Same sequence as Refresh, but with values from _states[State]. The eyes, face-plus, beard
    /// and mouth setters store these values, so a later Refresh reproduces them; brow and nose take
    /// no state value.
    /// </summary>
    void Face_Set(int State)
    {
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
    #region Eyes
    /// <summary>
    /// Setup runs before refresh, so the refresh works on parts prepared for the current face
    /// dressing, hat and direction.
    /// </summary>
    void Eyes_Set(int State)
    {
        Eyes_Setup();
        Eyes_Refresh(State);
    }
    void Eyes_Setup()
    {
        mag.character.sprite.part.Eyes_Setup(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply._sprite.face.direction);
    }
    /// <summary>
    /// The state is stored first; the part call then reads it back along with the blink step and
    /// the eyeball and eyelid colour ids.
    /// </summary>
    void Eyes_Refresh(int State = 0)
    {
        Set(ref ply._sprite.face.state.eyes, State);
        mag.character.sprite.part.Eyes_Refresh(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply._sprite.face.direction, ply._sprite.face.state.eyes, ply._sprite.blink.step, ply.dressing_Id[_Dressing._type._color.eyeball], ply.dressing_Id[_Dressing._type._color.eyelid]);
    }
    void Eyes_Parts_Set()
    {
        Eyes_Parts_Setup();
        Eyes_Parts_Refresh();
    }
    void Eyes_Parts_Setup()
    {
        mag.character.sprite.part.Eyes_Parts_Setup(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply._sprite.face.direction);
    }
    void Eyes_Parts_Refresh()
    {
        mag.character.sprite.part.Eyes_Parts_Refresh(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply._sprite.face.direction);
    }
    #endregion
    #region Brow
    void Brow_Set()
    {
        // The brow also depends on the blink step and uses the hair colour id.
        mag.character.sprite.part.Brow_Set(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply.dressing_Id[_Dressing._type._color.hair], ply._sprite.face.direction, ply._sprite.blink.step);
    }
    #endregion
    #region Nose
    void Nose_Set()
    {
        mag.character.sprite.part.Nose_Set(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply.dressing_Id[_Dressing._type._color.nose], ply._sprite.face.direction);
    }
    #endregion
    #region Face+
    #region Lower
    void Face_Plus_Lower_Set(int State)
    {
        Set(ref ply._sprite.face.state.face_Plus.lower, State);
        mag.character.sprite.part.Face_Plus_Lower_Set(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply._sprite.face.direction, ply._sprite.face.state.face_Plus.lower);
    }
    #endregion
    #region Upper
    void Face_Plus_Upper_Set(int State)
    {
        Set(ref ply._sprite.face.state.face_Plus.upper, State);
        mag.character.sprite.part.Face_Plus_Upper_Set(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply._sprite.face.direction, ply._sprite.face.state.face_Plus.upper);
    }
    #endregion
    #endregion
    #region Beard
    void Beard_Set(int State)
    {
        Set(ref ply._sprite.face.state.beard, State);
        mag.character.sprite.part.Beard_Set(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply.dressing_Id[_Dressing._type._color.hair], ply._sprite.face.direction, ply._sprite.face.state.beard);
    }
    #endregion
    #region Mouth
    void Mouth_Set(int State)
    {
        Set(ref ply._sprite.face.state.mouth, State);
        mag.character.sprite.part.Mouth_Set(ref ply.image.head, ply.dressing_Id[_Dressing._type.face], ply.dressing_Id[_Dressing._type.hat], ply.dressing_Id[_Dressing._type._color.mouth], ply._sprite.face.direction, ply._sprite.face.state.mouth);
    }
    #endregion
    void Head_Angle(float Angle)
    {
        AngleSet(ply.image.head.head_Angle, Angle);
    }
    void Head_Refresh()
    {
        mag.character.sprite.part.Head_Refresh(ref ply.image.head, ply.dressing_Id, ply.state, ply._sprite.face.direction);
    }
    /// <summary>
    /// Uses the State argument, while Hat_Trilinear_Refresh passes ply.state. Both pass step and
    /// timer by value and get scale_Type and alpha back by ref.
    /// </summary>
    void Hat_Trilinear_Set(int State)
    {
        mag.character.sprite.part.Hat_Trilinear_Set(ref ply.image.head, ply.dressing_Id, ply._sprite.depth_Id, State,
            ply._sprite.hat_Trilinear.step, ply._sprite.hat_Trilinear.timer, ref ply._sprite.hat_Trilinear.scale_Type, ref ply._sprite.hat_Trilinear.alpha, ply.phy.position.world);
    }
    public void Hat_Trilinear_Refresh()
    {
        mag.character.sprite.part.Hat_Trilinear_Set(ref ply.image.head, ply.dressing_Id, ply._sprite.depth_Id, ply.state,
            ply._sprite.hat_Trilinear.step, ply._sprite.hat_Trilinear.timer, ref ply._sprite.hat_Trilinear.scale_Type, ref ply._sprite.hat_Trilinear.alpha, ply.phy.position.world);
    }
    /// <summary>
    /// Here step, timer, time and alpha are written back by ref, while scale_Type is only read.
    /// </summary>
    void Hat_Trilinear_Update()
    {
        mag.character.sprite.part.Hat_Trilinear_Update(ref ply.image.head, ply.dressing_Id, ref ply._sprite.hat_Trilinear.step, ref ply._sprite.hat_Trilinear.timer, ref ply._sprite.hat_Trilinear.time,
            ply._sprite.hat_Trilinear.scale_Type, ref ply._sprite.hat_Trilinear.alpha, ply.phy.position.world);
    }
    #endregion

    #region Body
    #region Root
    public void Arm_Right_Root_Angle(float Angle)
    {
        AngleSet(ply.image.arm_Right_Upper_Root, Angle);
    }
    public void Arm_Left_Root_Angle(float Angle)
    {
        AngleSet(ply.image.arm_Left_Upper_Root, Angle);
    }
    #endregion
    public void Handheld_Set(bool Enable, int Pivot, int Handheld_State)
    {
        mag.character.sprite.handheld.Set(ref ply.image, ply.dressing_Id, Enable, Pivot, Handheld_State);
    }
    /// <summary>
    /// The handheld depth uses ply.state, where _Set passes the State argument it was given.
    /// </summary>
    public void Handheld_Refresh()
    {
        mag.character.sprite.handheld.Refresh(ref ply.image);
        mag.character.sprite.handheld.Depth(ref ply.image, ply.dressing_Id[_Dressing._type.handheld], ply.state, false, ply._sprite.depth_Id);
    }
    void Handheld_Animation_Update()
    {
        mag.character.sprite.handheld.Animation_Update(ref ply.image, ply.dressing_Id);
    }
    public void Handheld_Trilinear_Refresh()
    {
        mag.character.sprite.handheld.Trilinear__Refresh(ref ply.image, ply.dressing_Id);
    }
    #endregion
    #endregion

    #region FX
    #endregion

    #region DressingFX
    #endregion

    #region SP
    #endregion
    /// <summary>
    /// The object is looked up by kind id, parent name and parent id. A negative id means none was
    /// found: nothing moves and false is returned; otherwise its root is moved and true is
    /// returned.
    /// </summary>
    public bool Objects_Position(Vector2 Position)
    {
        int _Id;
        _Id = mag.objects.Object_Id__By__Kind_Parent(ply.objects.kind_Id, ply.objects.parent_Name, ply.objects.parent_Id);
        if (_Id >= 0)
        {
            Objects__Main _objects;
            _objects = mag.objects.kinds[ply.objects.kind_Id].objects[_Id];
            PosSet(_objects.root, Position);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same lookup as Objects_Position, with no result returned. When found, it also applies Depth
    /// to the object's sprites after moving the root.
    /// </summary>
    public void Objects_Position_Depth(Vector2 Position, int[] Depth)
    {
        int _Id;
        _Id = mag.objects.Object_Id__By__Kind_Parent(ply.objects.kind_Id, ply.objects.parent_Name, ply.objects.parent_Id);
        if (_Id >= 0)
        {
            Objects__Main _objects;
            _objects = mag.objects.kinds[ply.objects.kind_Id].objects[_Id];
            PosSet(_objects.root, Position);
            _objects._Sprites_Depth(Depth);
        }
    }
    #region Snatch
    #endregion
    #region Throw
    #endregion
}
