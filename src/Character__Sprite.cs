/*
 * Builds and refreshes a layered 2D character made of many UISprite pieces. It creates the image
 * prefabs, then reads static tables keyed by dressing ids and an image state to give each piece
 * its sprite name, position, angle, scale, color and draw depth. Pieces whose table entry is
 * disabled are hidden. _Set is the main path: Set__Head writes head, hair and hat names and face
 * depths, Set__Body handles the body, arms, hands, legs, feet and extras, and the handheld helper
 * runs last. Depths use one of two layouts: in play, _Sprite.depth.player_Images indexed by a
 * slot; in menus, _Sprite.depth.menu.player_Images tables added to a base.
 */
using UnityEngine;

/// <summary>
/// Reads prefabs and per-state tables (_images, _states) from chr, the constant codes those tables
/// are compared against from image and state, and the menu face settings from mag. These fields are
/// used without null checks, so they must be assigned before any set, depth or refresh method runs.
/// </summary>
public class Character__Sprite : MyBehaviour
{
    /// <summary>
    /// Used only by the menu head refresh, for the configured eye sprite name and blink step.
    /// </summary>
    public Manager              mag;
    /// <summary>
    /// Supplies the image prefabs and the per-state tables: _images holds the depth codes of each
    /// image state and _states holds the head, hair, hat, mouth and face states.
    /// </summary>
    public Character__Manager   chr;
    /// <summary>
    /// Holds the depth codes (hat, head, arm, leg, foot) that the image state's codes in
    /// chr._images are compared against.
    /// </summary>
    public Character__Image     image;
    /// <summary>
    /// Holds the state constants compared against chr._states: head, hair, hat and mouth states,
    /// plus the idle state id used by the menu refresh.
    /// </summary>
    public Character__State     state;

    /// <summary>
    /// Face and head part helper; in this class only Init and Menu__Head__Refresh_ call it.
    /// </summary>
    public Character__Sprite__Part part;
    /// <summary>
    /// Held-item helper. Depth__Set passes it the first handheld depth, and _Set calls it last,
    /// after Set__Body has placed the hand handheld roots.
    /// </summary>
    public Character__Sprite__Handheld handheld;

    /// <summary>
    /// Both helpers are initialised here, so Init must run before any path that reaches part or
    /// handheld, namely _Set, Depth__Set and the menu head refresh.
    /// </summary>
    public void Init()
    {
        part.Init();
        handheld.Init();
    }

    //----------

    public void Image__Instantiate(ref GameObject Image_Pivot, ref GameObject Image_Obj, ref Player__Image Image)
    {
        // Creates the full character from chr.image_Prefab under Image_Pivot, naming it "Image".
        // The call fills Image_Obj through ref, and the next line reads the Player__Image
        // component from that object.
        ObjInstantiate(ref Image_Obj, chr.image_Prefab, Image_Pivot, "Image");
        Image = Image_Obj.GetComponent<Player__Image>();

        // Init is run on the new component first. The name arrays of Image.head are sized next,
        // because later name-setting methods write into them by index.
        Image.Init();

        Image__Instantiate__Head(ref Image.head);
    }

    /// <summary>
    /// Head-only variant of Image__Instantiate. It uses chr.image_Head_Prefab, creates no
    /// Player__Image, and only prepares the head name arrays.
    /// </summary>
    public void Image_Head__Instantiate(ref GameObject Image_Head_Pivot, ref GameObject Image_Head_Obj, ref Player__Image__Head Image_Head)
    {
        ObjInstantiate(ref Image_Head_Obj, chr.image_Head_Prefab, Image_Head_Pivot, "Image_Head");
        Image_Head = Image_Head_Obj.GetComponent<Player__Image__Head>();

        Image__Instantiate__Head(ref Image_Head);
    }

    /// <summary>
    /// Sizes every sprite-name array on the head to the length of its matching object array, so
    /// that Set__Hair__Image__Name and Set__Hat can write by depth slot or hat layer. If this step
    /// is skipped, the later writes have no array to write into. New elements hold null until a
    /// name is written.
    /// </summary>
    public void Image__Instantiate__Head(ref Player__Image__Head Image_Head)
    {
        Image_Head.sprite_Name.hair.upper_Backs         = new string[Image_Head.hair_Upper_Back_Objs.Length];
        Image_Head.sprite_Name.hair.upper_Fronts        = new string[Image_Head.hair_Upper_Front_Objs.Length];
        Image_Head.sprite_Name.hair.lower_Backs         = new string[Image_Head.hair_Lower_Back_Objs.Length];
        Image_Head.sprite_Name.hair.lower_Fronts        = new string[Image_Head.hair_Lower_Front_Objs.Length];
        Image_Head.sprite_Name.hair.backs               = new string[Image_Head.hair_Back_Objs.Length];
        Image_Head.sprite_Name.hat.uppers               = new string[Image_Head.hat_Upper_Objs.Length];
        Image_Head.sprite_Name.hat.lowers               = new string[Image_Head.hat_Lower_Objs.Length];

        // The trilinear hat sprite gets alpha 0 at creation. No other method in this class changes
        // that alpha; the depth methods only reposition the sprite in the draw order.
        Sprite_Alpha(ref Image_Head.hat_Trilinear_Sprite, 0);
    }

    //----------

    public void Depth__Set(ref Player__Image Image, int[] Dressing_Id, int Image_State, int Depth_Id)
    {
        // Assigns in-play draw depths from the slot table _Sprite.depth.player_Images[Depth_Id],
        // so Depth_Id must be a valid slot. Head and face go first through their helpers, because
        // they choose back or front tables from Image_State and, for the face, from the hat id
        // taken at Dressing_Id[_Dressing._type.hat].
        Depth__Head(ref Image.head, Image_State, Depth_Id);
        Depth__Face(ref Image.head, Image_State, Dressing_Id[_Dressing._type.hat], Depth_Id);

        // Single sprites go through Sprite_Depth. Arrays go through Sprites_Depth with the two
        // extra 0 arguments, which are used unchanged throughout this method.
        Sprite_Depth(ref Image.neck_Sprite, _Sprite.depth.player_Images[Depth_Id].neck);

        // Upper and middle body layers share the jagged body_Upper_Backs table and pick their row
        // with _Image._body.upper or .middle. This method always uses the back tables; when _Set
        // runs in play, Set__Body__Upper__Depth picks back or front for each layer from the image
        // state.
        Sprites_Depth(ref Image.body_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].body_Upper_Backs[_Image._body.upper], 0, 0);
        Sprites_Depth(ref Image.body_Middle_Sprites, _Sprite.depth.player_Images[Depth_Id].body_Upper_Backs[_Image._body.middle], 0, 0);
        Sprites_Depth(ref Image.body_Lower_Sprites, _Sprite.depth.player_Images[Depth_Id].body_Lower_Backs, 0, 0);
        Sprite_Depth(ref Image.body_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].body_Back_Back);

        Sprite_Depth(ref Image.body_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].plus_Body);

        // Every right arm and hand layer gets the same value, arm_Fronts[0], and every left one
        // gets arm_Backs[0], so within one arm they share a depth here. Set__Arm__Depth later
        // gives per-piece values from the image state's codes, and hand layers are then stacked 0,
        // 1 and 2 above their base.
        Sprite_Depth(ref Image.arm_Right_Upper_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);
        Sprite_Depth(ref Image.arm_Right_Upper_Front_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);
        Sprite_Depth(ref Image.arm_Right_Lower_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);
        Sprite_Depth(ref Image.arm_Right_Lower_Front_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);
        Sprite_Depth(ref Image.hand_Right_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);
        Sprite_Depth(ref Image.hand_Right_Middle_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);
        Sprite_Depth(ref Image.hand_Right_Front_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Fronts[0]);

        // Both hand extras use plus_Front here, while the body extra uses plus_Body.
        // Set__Plus__Hand__Depth can later move a hand extra to plus_Back, depending on its table
        // entry.
        Sprite_Depth(ref Image.hand_Right_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].plus_Front);

        Sprite_Depth(ref Image.arm_Left_Upper_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);
        Sprite_Depth(ref Image.arm_Left_Upper_Front_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);
        Sprite_Depth(ref Image.arm_Left_Lower_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);
        Sprite_Depth(ref Image.arm_Left_Lower_Front_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);
        Sprite_Depth(ref Image.hand_Left_Back_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);
        Sprite_Depth(ref Image.hand_Left_Middle_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);
        Sprite_Depth(ref Image.hand_Left_Front_Sprite, _Sprite.depth.player_Images[Depth_Id].arm_Backs[0]);

        Sprite_Depth(ref Image.hand_Left_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].plus_Front);

        // Legs and feet are indexed by _Image._depth.front and .back. The right side reads the
        // middle tables and the left side the back tables. The lower foot piece takes the front
        // index and the upper foot piece the back index.
        Sprite_Depth(ref Image.leg_Right_Upper_Sprite, _Sprite.depth.player_Images[Depth_Id].leg_Middles[_Image._depth.front]);
        Sprite_Depth(ref Image.leg_Right_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].leg_Middles[_Image._depth.back]);
        Sprite_Depth(ref Image.foot_Right_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].foot_Middle_Fronts[_Image._depth.front]);
        Sprite_Depth(ref Image.foot_Right_Upper_Sprite, _Sprite.depth.player_Images[Depth_Id].foot_Middle_Fronts[_Image._depth.back]);
        Sprite_Depth(ref Image.leg_Left_Upper_Sprite, _Sprite.depth.player_Images[Depth_Id].leg_Backs[_Image._depth.front]);
        Sprite_Depth(ref Image.leg_Left_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].leg_Backs[_Image._depth.back]);
        Sprite_Depth(ref Image.foot_Left_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].foot_Back_Fronts[_Image._depth.front]);
        Sprite_Depth(ref Image.foot_Left_Upper_Sprite, _Sprite.depth.player_Images[Depth_Id].foot_Back_Fronts[_Image._depth.back]);

        // The handheld helper receives the first handheld depth. The trilinear handheld sprite
        // takes the last entry, index _Sprite._player_Image.number.handhelds - 1, so the table
        // must have at least that many entries.
        handheld.Depths(ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts[0]);
        Sprite_Depth(ref Image.handheld_Trilinear_Sprite, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts[(_Sprite._player_Image.number.handhelds - 1)]);
    }

    //----------

    public void Depth__Head(ref Player__Image__Head Image_Head, int Image_State, int Depth_Id)
    {
        // The hat layers read the back tables only when the image state's hat code equals
        // image._hat.depth.back; any other code falls to the front tables.
        if (chr._images[Image_State].depth.hat == image._hat.depth.back)
        {
            Sprites_Depth(ref Image_Head.hat_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].hat_Upper_Backs, 0, 0);
            Sprites_Depth(ref Image_Head.hat_Lower_Sprites, _Sprite.depth.player_Images[Depth_Id].hat_Lower_Backs, 0, 0);
        }
        else
        {
            Sprites_Depth(ref Image_Head.hat_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].hat_Upper_Fronts, 0, 0);
            Sprites_Depth(ref Image_Head.hat_Lower_Sprites, _Sprite.depth.player_Images[Depth_Id].hat_Lower_Fronts, 0, 0);
        }

        // The trilinear hat uses one shared depth, hat_Trilinear_Front_Of_Players, rather than a
        // per-slot entry, so its depth does not change with Depth_Id.
        Sprite_Depth(ref Image_Head.hat_Trilinear_Sprite, _Sprite.depth.hat_Trilinear_Front_Of_Players);

        // The head's depth code chooses tables for the three head sprites and the four front hair
        // sprites; any code other than back counts as front. Front hair uses fixed indices: upper
        // front slot 5, lower front slot 4, upper back slot 3, lower back slot 2.
        if (chr._images[Image_State].depth.head == image._head.depth.back)
        {
            // The upper, lower and mouth head sprites take the _Image._head.front, .middle and
            // .back entries of head_Backs in that order.
            Sprite_Depth(ref Image_Head.head_Upper_Sprite, _Sprite.depth.player_Images[Depth_Id].head_Backs[_Image._head.front]);
            Sprite_Depth(ref Image_Head.head_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].head_Backs[_Image._head.middle]);
            Sprite_Depth(ref Image_Head.head_Mouth_Sprite, _Sprite.depth.player_Images[Depth_Id].head_Backs[_Image._head.back]);

            Sprite_Depth(ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Backs[5]);
            Sprite_Depth(ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Backs[4]);
            Sprite_Depth(ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Backs[3]);
            Sprite_Depth(ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Backs[2]);
        }
        else
        {
            Sprite_Depth(ref Image_Head.head_Upper_Sprite, _Sprite.depth.player_Images[Depth_Id].head_Fronts[_Image._head.front]);
            Sprite_Depth(ref Image_Head.head_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].head_Fronts[_Image._head.middle]);
            Sprite_Depth(ref Image_Head.head_Mouth_Sprite, _Sprite.depth.player_Images[Depth_Id].head_Fronts[_Image._head.back]);

            // Front branch: the same hair index pairing as the back branch, but read from
            // hair_Middles.
            Sprite_Depth(ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Middles[5]);
            Sprite_Depth(ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Middles[4]);
            Sprite_Depth(ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Middles[3]);
            Sprite_Depth(ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Middles[2]);
        }

        // Back hair ignores the head code and always reads hair_Back_Backs. Indices 5 to 2 mirror
        // the front hair pairing. The two whole-back hair sprites take index 0 for the back slot
        // and index 1 for the front slot.
        Sprite_Depth(ref Image_Head.hair_Upper_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[5]);
        Sprite_Depth(ref Image_Head.hair_Lower_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[4]);
        Sprite_Depth(ref Image_Head.hair_Upper_Back_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[3]);
        Sprite_Depth(ref Image_Head.hair_Lower_Back_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[2]);
        Sprite_Depth(ref Image_Head.hair_Back_Sprites[_Image._depth.back], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[0]);
        Sprite_Depth(ref Image_Head.hair_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[1]);
    }

    /// <summary>
    /// Sets face part depths by a two-level choice: first the image state's head code (back versus
    /// anything else), then the hat's face depth. Example: with a back head code and a hat face
    /// depth of _Image._depth.front, the mouth, nose, eyes and beard read face_Back_Front, while
    /// the eye parts, brows and face extras still use the back-head tables. A hat face depth that
    /// is neither back nor front writes no face depth at all.
    /// </summary>
    public void Depth__Face(ref Player__Image__Head Image_Head, int Image_State, int Hat_Id, int Depth_Id)
    {
        if (chr._images[Image_State].depth.head == image._head.depth.back)
        {
            if (_Dressing.hats[Hat_Id].face.depth == _Image._depth.back)
            {
                Sprite_Depth(ref Image_Head.mouth_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.mouth);
                Sprite_Depth(ref Image_Head.nose_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.nose);
                // In both head-back branches the nose extra takes face_Plus_Upper_Back_Front, the
                // lower face extra takes face_Plus_Upper_Back_Back, and the upper face extras take
                // face_Plus_Upper_Back_Front.
                Sprite_Depth(ref Image_Head.nose_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Back_Front);
                Sprite_Depth(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.eyes_Plus);
                Sprite_Depth(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.eyes_Plus);
                Sprite_Depth(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.eye_Socket);
                Sprite_Depth(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.eye_Socket);
                Sprite_Depth(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.eyeball);
                Sprite_Depth(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.eyeball);
                Sprites_Depth(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.player_Images[Depth_Id].eyes_Part_Backs, 0, 0);

                Sprite_Depth(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Back_Back);
                Sprites_Depth(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Back_Front);

                Sprite_Depth(ref Image_Head.beard_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Back.beard);
                Sprites_Depth(ref Image_Head.brow_Sprites, _Sprite.depth.player_Images[Depth_Id].brow_Back);
            }
            else if (_Dressing.hats[Hat_Id].face.depth == _Image._depth.front)
            {
                // Hat face in front while the head is behind: only the single parts move to
                // face_Back_Front. The eye parts and brows keep eyes_Part_Backs and brow_Back, the
                // same as the branch above.
                Sprite_Depth(ref Image_Head.mouth_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.mouth);
                Sprite_Depth(ref Image_Head.nose_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.nose);
                Sprite_Depth(ref Image_Head.nose_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Back_Front);
                Sprite_Depth(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.eyes_Plus);
                Sprite_Depth(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.eyes_Plus);
                Sprite_Depth(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.eye_Socket);
                Sprite_Depth(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.eye_Socket);
                Sprite_Depth(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.eyeball);
                Sprite_Depth(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.eyeball);
                Sprites_Depth(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.player_Images[Depth_Id].eyes_Part_Backs, 0, 0);

                Sprite_Depth(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Back_Back);
                Sprites_Depth(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Back_Front);

                Sprite_Depth(ref Image_Head.beard_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Back_Front.beard);
                Sprites_Depth(ref Image_Head.brow_Sprites, _Sprite.depth.player_Images[Depth_Id].brow_Back);
            }
        }
        else
        {
            // Head in front: the hat's face depth picks face_Middle_1 or face_Front. In both cases
            // the eye parts, brows and face extras use the front-head tables.
            if (_Dressing.hats[Hat_Id].face.depth == _Image._depth.back)
            {
                Sprite_Depth(ref Image_Head.mouth_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.mouth);
                Sprite_Depth(ref Image_Head.nose_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.nose);
                Sprite_Depth(ref Image_Head.nose_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Front_Front);
                Sprite_Depth(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.eyes_Plus);
                Sprite_Depth(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.eyes_Plus);
                Sprite_Depth(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.eye_Socket);
                Sprite_Depth(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.eye_Socket);
                Sprite_Depth(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.eyeball);
                Sprite_Depth(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_1.eyeball);
                Sprites_Depth(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.player_Images[Depth_Id].eyes_Part_Fronts, 0, 0);

                Sprite_Depth(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Front_Back);
                Sprites_Depth(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Front_Front);

                // In the middle case the beard reads face_Middle_2, not face_Middle_1 like the
                // other single parts.
                Sprite_Depth(ref Image_Head.beard_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Middle_2.beard);
                Sprites_Depth(ref Image_Head.brow_Sprites, _Sprite.depth.player_Images[Depth_Id].brow_Front);
            }
            else if (_Dressing.hats[Hat_Id].face.depth == _Image._depth.front)
            {
                Sprite_Depth(ref Image_Head.mouth_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.mouth);
                Sprite_Depth(ref Image_Head.nose_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.nose);
                Sprite_Depth(ref Image_Head.nose_Plus_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Front_Front);
                Sprite_Depth(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.eyes_Plus);
                Sprite_Depth(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.eyes_Plus);
                Sprite_Depth(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.eye_Socket);
                Sprite_Depth(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.eye_Socket);
                Sprite_Depth(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.eyeball);
                Sprite_Depth(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.eyeball);
                Sprites_Depth(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.player_Images[Depth_Id].eyes_Part_Fronts, 0, 0);

                Sprite_Depth(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Front_Back);
                Sprites_Depth(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.player_Images[Depth_Id].face_Plus_Upper_Front_Front);

                Sprite_Depth(ref Image_Head.beard_Sprite, _Sprite.depth.player_Images[Depth_Id].face_Front.beard);
                Sprites_Depth(ref Image_Head.brow_Sprites, _Sprite.depth.player_Images[Depth_Id].brow_Front);
            }
        }
    }

    //----------

    public void Depth__Menu(ref Player__Image Image)
    {
        // Menu layout. Every value is an offset that the Sprite_Depth__Menu helpers add to
        // _Sprite.depth.menu.player_Image.start; there is no slot index and no image-state choice.
        // The head goes first through Depth__Menu__Head.
        Depth__Menu__Head(ref Image.head);
        
        Sprite_Depth__Menu(ref Image.neck_Sprite, _Sprite.depth.menu.player_Images.neck);

        // The body arrays use the single-depth overload, so every upper layer shares one depth,
        // every middle layer another, and every lower layer a third.
        Sprite_Depth__Menus(ref Image.body_Upper_Sprites, _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.upper]);
        Sprite_Depth__Menus(ref Image.body_Middle_Sprites, _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.middle]);
        Sprite_Depth__Menus(ref Image.body_Lower_Sprites, _Sprite.depth.menu.player_Images.body_Lower_Backs);
        Sprite_Depth__Menu(ref Image.body_Back_Sprite, _Sprite.depth.menu.player_Images.body_Back_Back);

        // In the menu the body extra uses plus_Front, where the in-play layout uses plus_Body.
        Sprite_Depth__Menu(ref Image.body_Plus_Sprite, _Sprite.depth.menu.player_Images.plus_Front);

        // Unlike the in-play layout, each arm and hand layer gets its own entry. The right side
        // reads arm_Fronts 0 to 6 in order. The left side maps upper back and front to 2 and 3,
        // lower back and front to 0 and 1, and the hand layers to 4 to 6.
        Sprite_Depth__Menu(ref Image.arm_Right_Upper_Back_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[0]);
        Sprite_Depth__Menu(ref Image.arm_Right_Upper_Front_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[1]);
        Sprite_Depth__Menu(ref Image.arm_Right_Lower_Back_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[2]);
        Sprite_Depth__Menu(ref Image.arm_Right_Lower_Front_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[3]);
        Sprite_Depth__Menu(ref Image.hand_Right_Back_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[4]);
        Sprite_Depth__Menu(ref Image.hand_Right_Middle_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[5]);
        Sprite_Depth__Menu(ref Image.hand_Right_Front_Sprite, _Sprite.depth.menu.player_Images.arm_Fronts[6]);

        Sprite_Depth__Menu(ref Image.hand_Right_Plus_Sprite, _Sprite.depth.menu.player_Images.plus_Front);

        Sprite_Depth__Menu(ref Image.arm_Left_Upper_Back_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[2]);
        Sprite_Depth__Menu(ref Image.arm_Left_Upper_Front_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[3]);
        Sprite_Depth__Menu(ref Image.arm_Left_Lower_Back_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[0]);
        Sprite_Depth__Menu(ref Image.arm_Left_Lower_Front_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[1]);
        Sprite_Depth__Menu(ref Image.hand_Left_Back_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[4]);
        Sprite_Depth__Menu(ref Image.hand_Left_Middle_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[5]);
        Sprite_Depth__Menu(ref Image.hand_Left_Front_Sprite, _Sprite.depth.menu.player_Images.arm_Backs[6]);
        
        Sprite_Depth__Menu(ref Image.hand_Left_Plus_Sprite, _Sprite.depth.menu.player_Images.plus_Front);

        // Legs and feet follow the same front and back index pairing as Depth__Set, taken from the
        // menu tables.
        Sprite_Depth__Menu(ref Image.leg_Right_Upper_Sprite, _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.front]);
        Sprite_Depth__Menu(ref Image.leg_Right_Lower_Sprite, _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.back]);
        Sprite_Depth__Menu(ref Image.foot_Right_Lower_Sprite, _Sprite.depth.menu.player_Images.foot_Middle_Fronts[_Image._depth.front]);
        Sprite_Depth__Menu(ref Image.foot_Right_Upper_Sprite, _Sprite.depth.menu.player_Images.foot_Middle_Fronts[_Image._depth.back]);
        Sprite_Depth__Menu(ref Image.leg_Left_Upper_Sprite, _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.front]);
        Sprite_Depth__Menu(ref Image.leg_Left_Lower_Sprite, _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.back]);
        Sprite_Depth__Menu(ref Image.foot_Left_Lower_Sprite, _Sprite.depth.menu.player_Images.foot_Back_Fronts[_Image._depth.front]);
        Sprite_Depth__Menu(ref Image.foot_Left_Upper_Sprite, _Sprite.depth.menu.player_Images.foot_Back_Fronts[_Image._depth.back]);
        
        // Handheld sprites are stacked one step apart starting from handheld_Middle_Middles[1]:
        // with start S and that entry H, element k gets S + H + k. The trilinear handheld takes
        // the last entry.
        Sprite_Depth__Menus_Add(ref Image.handheld_Sprites, _Sprite.depth.menu.player_Images.handheld_Middle_Middles[1]);
        Sprite_Depth__Menu(ref Image.handheld_Trilinear_Sprite, _Sprite.depth.menu.player_Images.handheld_Middle_Middles[(_Sprite._player_Image.number.handhelds - 1)]);
    }

    /// <summary>
    /// The menu head layout fixes every choice that the in-play methods make from state. Hats use
    /// the front tables, front hair uses the middle tables, and the head uses the front tables. The
    /// face uses face_Middle_1, with the beard from face_Middle_2. The two back hair sprites are
    /// stacked from hair_Back_Backs[0], each element one above the previous.
    /// </summary>
    public void Depth__Menu__Head(ref Player__Image__Head Image_Head)
    {
        Sprite_Depth__Menus(ref Image_Head.hat_Upper_Sprites, _Sprite.depth.menu.player_Images.hat_Upper_Fronts);
        Sprite_Depth__Menus(ref Image_Head.hat_Lower_Sprites, _Sprite.depth.menu.player_Images.hat_Lower_Fronts);

        Sprite_Depth__Menu(ref Image_Head.hat_Trilinear_Sprite, _Sprite.depth.menu.player_Images.hat_Trilinear_Front);
        
        Sprite_Depth__Menu(ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.front], _Sprite.depth.menu.player_Images.hair_Middles[5]);
        Sprite_Depth__Menu(ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.front], _Sprite.depth.menu.player_Images.hair_Middles[4]);
        Sprite_Depth__Menu(ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.back], _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth__Menu(ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.back], _Sprite.depth.menu.player_Images.hair_Middles[2]);

        Sprite_Depth__Menu(ref Image_Head.hair_Upper_Back_Sprites[_Image._depth.front], _Sprite.depth.menu.player_Images.hair_Back_Backs[5]);
        Sprite_Depth__Menu(ref Image_Head.hair_Lower_Back_Sprites[_Image._depth.front], _Sprite.depth.menu.player_Images.hair_Back_Backs[4]);
        Sprite_Depth__Menu(ref Image_Head.hair_Upper_Back_Sprites[_Image._depth.back], _Sprite.depth.menu.player_Images.hair_Back_Backs[3]);
        Sprite_Depth__Menu(ref Image_Head.hair_Lower_Back_Sprites[_Image._depth.back], _Sprite.depth.menu.player_Images.hair_Back_Backs[2]);
        Sprite_Depth__Menus_Add(ref Image_Head.hair_Back_Sprites, _Sprite.depth.menu.player_Images.hair_Back_Backs[0]);

        // Head sprites use the _Image._head.front, .middle and .back entries of head_Fronts, the
        // same order as in play.
        Sprite_Depth__Menu(ref Image_Head.head_Upper_Sprite, _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth__Menu(ref Image_Head.head_Lower_Sprite, _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.middle]);
        Sprite_Depth__Menu(ref Image_Head.head_Mouth_Sprite, _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.back]);

        // These face depths match the head-front, hat-face-back case of the in-play layout.
        // Set__Face can later replace them with face_Front values when the hat's face depth is
        // front.
        Sprite_Depth__Menu(ref Image_Head.mouth_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.mouth);
        Sprite_Depth__Menu(ref Image_Head.nose_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.nose);
        Sprite_Depth__Menu(ref Image_Head.nose_Plus_Sprite, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Front);
        Sprite_Depth__Menu(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyes_Plus);
        Sprite_Depth__Menu(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyes_Plus);
        Sprite_Depth__Menu(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eye_Socket);
        Sprite_Depth__Menu(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eye_Socket);
        Sprite_Depth__Menu(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyeball);
        Sprite_Depth__Menu(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyeball);
        Sprite_Depth__Menus(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.menu.player_Images.eyes_Part_Fronts);
        Sprite_Depth__Menu(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Back);
        Sprite_Depth__Menus(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Front);
        Sprite_Depth__Menu(ref Image_Head.beard_Sprite, _Sprite.depth.menu.player_Images.face_Middle_2.beard);
        Sprite_Depth__Menus(ref Image_Head.brow_Sprites, _Sprite.depth.menu.player_Images.brow_Front);
    }

    // Sprite__Depth Function
    private void Sprite_Depth__Menu(ref UISprite Sprite, int Depth)
    {
        // Turns a menu table offset into an absolute depth by adding the menu start. For a start
        // of 300 and an offset of 12, the sprite gets 312.
        Sprite_Depth(ref Sprite, (_Sprite.depth.menu.player_Image.start + Depth));
    }

    /// <summary>
    /// Gives every sprite in the array the same depth, start plus Depth. An empty array changes
    /// nothing.
    /// </summary>
    private void Sprite_Depth__Menus(ref UISprite[] Sprites, int Depth)
    {
        int a;

        for (a = 0; a < Sprites.Length; a++)
        {
            Sprite_Depth(ref Sprites[a], (_Sprite.depth.menu.player_Image.start + Depth));
        }
    }

    /// <summary>
    /// Per-element variant: sprite a gets start plus Depths[a]. Depths must be at least as long as
    /// Sprites, or the loop throws IndexOutOfRangeException.
    /// </summary>
    private void Sprite_Depth__Menus(ref UISprite[] Sprites, int[] Depths)
    {
        int a;

        for (a = 0; a < Sprites.Length; a++)
        {
            Sprite_Depth(ref Sprites[a], (_Sprite.depth.menu.player_Image.start + Depths[a]));
        }
    }

    /// <summary>
    /// Stacks the array on consecutive depths, keeping array order as draw order. With a start of
    /// 300 and Depth 20, three sprites get 320, 321 and 322.
    /// </summary>
    private void Sprite_Depth__Menus_Add(ref UISprite[] Sprites, int Depth)
    {
        int a;

        for (a = 0; a < Sprites.Length; a++)
        {
            Sprite_Depth(ref Sprites[a], (_Sprite.depth.menu.player_Image.start + Depth + a));
        }
    }

    //----------

    public void Step_Set(ref int Sprite_Step_Max, ref int Sprite_Step, ref float Sprite_Time, ref float Sprite_Timer, int Step_Max, float Time)
    {
        // Prepares a sprite animation. It stores the step count and the time per step, and resets
        // the current step and its timer through the One and Zero helpers. All four targets are
        // passed by ref, so the caller's own fields are written.
        Set(ref Sprite_Step_Max, Step_Max);
        One(ref Sprite_Step);
        Set(ref Sprite_Time, Time);
        Zero(ref Sprite_Timer);
    }

    //----------

    public void _Set(ref Player__Image Image, int Image_State, int State, int[] Dressing_Id, bool Is_Menu = false, int Depth = 0, bool Is_Dressing_Change = false)
    {
        // Main refresh order: head names and face depth first, then body pieces, then the handheld
        // helper. Is_Menu switches every depth choice below. When false, Depth is a slot index
        // into _Sprite.depth.player_Images. When true, body, arm, leg, foot and hand-extra depths
        // add Depth to the menu tables, while menu face depths add the menu start instead.
        // Is_Dressing_Change is only passed on to the handheld helper.
        Set__Head(ref Image.head, Image_State, State, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type.hat], Is_Menu, Depth);

        Set__Body(ref Image, Image_State, Dressing_Id, Is_Menu, Depth);
        handheld.Sprite__Set(ref Image, State, Dressing_Id, Is_Menu, Is_Dressing_Change);
    }

    /// <summary>
    /// Positions, names, colors and orders every piece below the head for one image state. Pivot
    /// tables are always read at row 0, because b, c and d start at 0. Sprite rows come from the
    /// body dressing a = Dressing_Id[_Dressing._type.body]; for example, the neck row is that
    /// body's neck.sprite. Dressing_Id must hold valid body, foot and body-color ids.
    /// </summary>
    public void Set__Body(ref Player__Image Image, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Id)
    {
        int a;
        int b, c, d;

        a = Dressing_Id[_Dressing._type.body];

        b = 0;
        c = 0;
        d = 0;

        // The whole image pivot follows the leg pivot table. The neck and head roots then follow
        // the body pivot table.
        PosSet(Image.pivot, _Image.leg_Pivots[b, Image_State].pivot.position);

        PosSet(Image.neck_Root, _Image.body_Pivots[c, Image_State].neck.pivot.position);
        PosSet(Image.head.head_Root, _Image.body_Pivots[c, Image_State].head.pivot.position);
        // The head has two pivots, both read from the same head_Sprites entry. The back pivot gets
        // (0, offset.y). The front pivot gets offset.x and MyExtension.Opposite of offset.y. The
        // root angle, the front pivot scale and the head angle come from that entry too.
        PosSet(Image.head.head_Pivots[_Image._depth.back], 0, _Image.head_Sprites[d, Image_State].offset.y);
        PosSet(Image.head.head_Pivots[_Image._depth.front], _Image.head_Sprites[d, Image_State].offset.x, MyExtension.Opposite(_Image.head_Sprites[d, Image_State].offset.y));
        AngleSet(Image.head.head_Root, _Image.head_Sprites[d, Image_State].root.angle);
        ScaleSet(Image.head.head_Pivots[_Image._depth.front], _Image.head_Sprites[d, Image_State].pivot.scale);
        AngleSet(Image.head.head_Angle, _Image.head_Sprites[d, Image_State].pivot.angle);

        // The body segment roots, their offsets and the arm and leg upper roots are placed here,
        // before the arm and leg methods run. Those methods only add angles and offsets to these
        // roots.
        Set__Body__Pivot(Image_State, Image.body_Upper_Root, Image.body_Upper_Offset, Image.body_Middle_Root, Image.body_Middle_Offset, Image.body_Lower_Root, Image.body_Lower_Offset, Image.arm_Right_Upper_Root, Image.arm_Left_Upper_Root, Image.leg_Right_Upper_Root, Image.leg_Left_Upper_Root);

        //----------

        d = _Dressing.bodys[a].neck.sprite;

        // The neck angle, offset and color are applied only when the neck sprite is enabled. When
        // it is disabled, Set__Image_Sprite hides the neck, and the root's angle and offset keep
        // their previous values.
        if (Set__Image_Sprite(ref Image._neck, _Image.neck_Sprites[d, Image_State].sprite, str_Neck))
        {
            AngleSet(Image.neck_Root, _Image.neck_Sprites[d, Image_State].pivot.angle);
            PosSet(Image.neck_Offset, _Image.neck_Sprites[d, Image_State].offset);

            // The neck color follows the body palette unless the body dressing gives the neck its
            // own color.
            Set__Body__Color(ref Image.neck_Sprite, Dressing_Id, _Dressing.bodys[a].neck.is_Color, _Dressing.bodys[a].neck._color);
        }

        //----------

        Set__Body__Sprite(a, Image_State, Dressing_Id, Is_Menu, Depth_Id, ref Image._body.uppers, ref Image._body.middles, ref Image._body.lowers, ref Image._body.back);

        // Both arms and hands are filled in one call. Their handheld and extra roots are placed
        // right after, at positions from the hand sprite row that the body dressing picks for each
        // side.
        Set__Arm__Sprite(a, Image_State, Dressing_Id, Is_Menu, Depth_Id, Image.arm_Right_Upper_Root, Image.arm_Right_Upper_Offset, ref Image._arm.right.upper.back, ref Image._arm.right.upper.front, Image.arm_Right_Lower_Root, Image.arm_Right_Lower_Offset, ref Image._arm.right.lower.back, ref Image._arm.right.lower.front, Image.arm_Right_Sleeve_Root, ref Image._arm.right.sleeve, Image.arm_Left_Upper_Root, Image.arm_Left_Upper_Offset, ref Image._arm.left.upper.back, ref Image._arm.left.upper.front, Image.arm_Left_Lower_Root, Image.arm_Left_Lower_Offset, ref Image._arm.left.lower.back, ref Image._arm.left.lower.front, Image.arm_Left_Sleeve_Root, ref Image._arm.left.sleeve, Image.hand_Right_Root, Image.hand_Right_Offset, ref Image._hand.right.back, ref Image._hand.right.middle, ref Image._hand.right.front, Image.hand_Left_Root, Image.hand_Left_Offset, ref Image._hand.left.back, ref Image._hand.left.middle, ref Image._hand.left.front);

        d = _Dressing.bodys[a].hand.right.sprite;

        // The right and left hands can use different rows, because d is reloaded from each side's
        // hand sprite before its roots are placed.
        PosSet(Image.hand_Right_Handheld_Root, _Image.hand_Sprites[d, Image_State].right.handheld.pivot.position);
        PosSet(Image.hand_Right_Plus_Root, _Image.hand_Sprites[d, Image_State].right.plus.pivot.position);

        d = _Dressing.bodys[a].hand.left.sprite;

        PosSet(Image.hand_Left_Handheld_Root, _Image.hand_Sprites[d, Image_State].left.handheld.pivot.position);
        PosSet(Image.hand_Left_Plus_Root, _Image.hand_Sprites[d, Image_State].left.plus.pivot.position);

        //----------

        c = Dressing_Id[_Dressing._type.foot];

        // c now carries the foot dressing id into the leg and foot method; it is no longer a pivot
        // row here.
        Set__Leg__Sprite(a, c, Image_State, Dressing_Id, Is_Menu, Depth_Id, Image.leg_Right_Upper_Root, Image.leg_Right_Upper_Offset, ref Image._leg.right.upper, Image.leg_Right_Lower_Root, Image.leg_Right_Lower_Offset, ref Image._leg.right.lower, Image.leg_Left_Upper_Root, Image.leg_Left_Upper_Offset, ref Image._leg.left.upper, Image.leg_Left_Lower_Root, Image.leg_Left_Lower_Offset, ref Image._leg.left.lower, Image.foot_Right_Root, Image.foot_Left_Root, Image.foot_Right_Lower_Root, Image.foot_Right_Upper_Root, ref Image._foot.right.lower, ref Image._foot.right.upper, Image.foot_Left_Lower_Root, Image.foot_Left_Upper_Root, ref Image._foot.left.lower, ref Image._foot.left.upper);
        
        //----------

        d = 0;

        // Extras read row 0 of _Image.plus_Sprites for this state. The body extra takes its color
        // straight from the table and bypasses the dressing palette.
        PosSet(Image.body_Plus_Root, _Image.plus_Sprites[d, Image_State].body.pivot.position);
        AngleSet(Image.body_Plus_Root, _Image.plus_Sprites[d, Image_State].body.pivot.angle);
        if (Set__Image_Sprite(ref Image._body.plus, _Image.plus_Sprites[d, Image_State].body.sprite, str_Plus))
        {
            Sprite_Color(ref Image._body.plus.sprite, _Image.plus_Sprites[d, Image_State].body._color);
        }

        // Each hand extra sets its root angle even when its sprite is disabled. Depth and color
        // follow only when the sprite is enabled.
        AngleSet(Image.hand_Right_Plus_Root, _Image.plus_Sprites[d, Image_State].hand.right.pivot.angle);
        if (Set__Image_Sprite(ref Image._hand.right.plus, _Image.plus_Sprites[d, Image_State].hand.right.sprite, str_Plus))
        {
            // The hand extra uses Set__Plus__Hand__Depth, with the same Is_Menu rule as the other
            // pieces: a slot index in play, a base in a menu.
            Set__Plus__Hand__Depth(ref Image._hand.right.plus.sprite, _Image.plus_Sprites[d, Image_State].hand.right.depth, Is_Menu, Depth_Id);

            Sprite_Color(ref Image._hand.right.plus.sprite, _Image.plus_Sprites[d, Image_State].hand.right._color);
        }

        AngleSet(Image.hand_Left_Plus_Root, _Image.plus_Sprites[d, Image_State].hand.left.pivot.angle);
        if (Set__Image_Sprite(ref Image._hand.left.plus, _Image.plus_Sprites[d, Image_State].hand.left.sprite, str_Plus))
        {
            Set__Plus__Hand__Depth(ref Image._hand.left.plus.sprite, _Image.plus_Sprites[d, Image_State].hand.left.depth, Is_Menu, Depth_Id);

            Sprite_Color(ref Image._hand.left.plus.sprite, _Image.plus_Sprites[d, Image_State].hand.left._color);
        }
    }

    /// <summary>
    /// Shared step for every table-driven piece. When the table entry is enabled, it shows the
    /// object, applies position, scale and angle to its pivot, loads the sprite named str_Player +
    /// Sprite_Name_Head + str_Underline + entry name, sizes it, and returns true. Otherwise it
    /// hides the object and returns false. Callers use the result to skip depth and color, so a
    /// hidden piece keeps its old depth and color.
    /// </summary>
    public bool Set__Image_Sprite(ref _Image._Object Object, _Image.__Sprite Image_Sprite, string Sprite_Name_Head)
    {
        if (Image_Sprite.enable)
        {
            // The object is shown before it is transformed and resized, so turning a piece back on
            // in a new state refreshes it in the same call.
            True(Object.obj);

            PosSet(Object.pivot, Image_Sprite.position);
            ScaleSet(Object.pivot, Image_Sprite.scale);
            AngleSet(Object.pivot, Image_Sprite.angle);

            string a;

            a = str_Player + Sprite_Name_Head + str_Underline + Image_Sprite.name;

            // Example for an upper body layer: Sprite_Name_Head is str_Body + str_Upper, so the
            // name reads str_Player, str_Body, str_Upper, str_Underline, then the entry's name.
            Sprite_Refresh(ref Object.sprite, a);
            Sprite_Size(Object.obj, ref Object.sprite, Image_Sprite.size);

            return true;
        }
        else
        {
            False(Object.obj);

            return false;
        }
    }

    /// <summary>
    /// Is_Color false means the piece follows the player's chosen body color: the palette row is
    /// Dressing_Id[_Dressing._type._color.body], and that row's standard color is used. Is_Color
    /// true applies Color_ as given. Every body, arm, hand, leg and foot piece is colored through
    /// this method.
    /// </summary>
    public void Set__Body__Color(ref UISprite Sprite, int[] Dressing_Id, bool Is_Color, Color Color_)
    {
        if (Is_Color == false)
        {
            int a;

            a = Dressing_Id[_Dressing._type._color.body];

            // The palette index must be valid for _Dressing._color.bodys, or the lookup throws.
            Sprite_Color(ref Sprite, _Dressing._color.bodys[a]._color.standard);
        }
        else
        {
            Sprite_Color(ref Sprite, Color_);
        }
    }

    /// <summary>
    /// Reads only row 0 of _Image.body_Pivots for this image state. The upper, middle and lower
    /// body roots get a position and angle plus an offset; the four limb upper roots get positions
    /// only. Limb angles are set later by the arm and leg methods.
    /// </summary>
    public void Set__Body__Pivot(int Image_State, GameObject Body_Upper_Root, GameObject Body_Upper_Offset, GameObject Body_Middle_Root, GameObject Body_Middle_Offset, GameObject Body_Lower_Root, GameObject Body_Lower_Offset, GameObject Arm_Right_Upper_Root, GameObject Arm_Left_Upper_Root, GameObject Leg_Right_Upper_Root, GameObject Leg_Left_Upper_Root)
    {
        int a;

        a = 0;
        
        // The three body segments are set in the same pattern: root position, root angle, then
        // offset position.
        PosSet(Body_Upper_Root, _Image.body_Pivots[a, Image_State].body.upper.pivot.position);
        AngleSet(Body_Upper_Root, _Image.body_Pivots[a, Image_State].body.upper.pivot.angle);
        PosSet(Body_Upper_Offset, _Image.body_Pivots[a, Image_State].body.upper.offset);

        PosSet(Body_Middle_Root, _Image.body_Pivots[a, Image_State].body.middle.pivot.position);
        AngleSet(Body_Middle_Root, _Image.body_Pivots[a, Image_State].body.middle.pivot.angle);
        PosSet(Body_Middle_Offset, _Image.body_Pivots[a, Image_State].body.middle.offset);

        PosSet(Body_Lower_Root, _Image.body_Pivots[a, Image_State].body.lower.pivot.position);
        AngleSet(Body_Lower_Root, _Image.body_Pivots[a, Image_State].body.lower.pivot.angle);
        PosSet(Body_Lower_Offset, _Image.body_Pivots[a, Image_State].body.lower.offset);

        // Only positions here: Set__Arm__Sprite and Set__Leg__Sprite rotate these roots
        // afterwards.
        PosSet(Arm_Right_Upper_Root, _Image.body_Pivots[a, Image_State].arm.right.pivot.position);
        PosSet(Arm_Left_Upper_Root, _Image.body_Pivots[a, Image_State].arm.left.pivot.position);
        PosSet(Leg_Right_Upper_Root, _Image.body_Pivots[a, Image_State].leg.right.pivot.position);
        PosSet(Leg_Left_Upper_Root, _Image.body_Pivots[a, Image_State].leg.left.pivot.position);
    }

    /// <summary>
    /// Walks the body dressing's upper and lower layer lists. Each enabled upper layer a picks a
    /// sprite row and fills both Uppers[a] and Middles[a] from that row's upper and middle entries,
    /// both colored by upper layer a's color setting. Disabled layers are switched off with Active.
    /// The Uppers, Middles and Lowers arrays must be at least as long as the dressing lists;
    /// entries past those lengths are left untouched.
    /// </summary>
    public void Set__Body__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, ref _Image._Object[] Uppers, ref _Image._Object[] Middles, ref _Image._Object[] Lowers, ref _Image._Object Back)
    {
        int a, b;

        for (a = 0; a < _Dressing.bodys[Body_Id].body.uppers.Length; a++)
        {
            if (_Dressing.bodys[Body_Id].body.uppers[a].enable)
            {
                b = _Dressing.bodys[Body_Id].body.uppers[a].sprite;

                // The upper and middle layers of one dressing entry share sprite row b. Their
                // depth type (_Image._body.upper or .middle) selects the row of the jagged depth
                // table.
                if (Set__Image_Sprite(ref Uppers[a], _Image.body_Upper_Sprites[b, Image_State].upper, str_Body + str_Upper))
                {
                    Set__Body__Upper__Depth(ref Uppers[a].sprite, b, Image_State, Is_Menu, Depth, _Image._body.upper, a);

                    Set__Body__Color(ref Uppers[a].sprite, Dressing_Id, _Dressing.bodys[Body_Id].body.uppers[a].color_.enable, _Dressing.bodys[Body_Id].body.uppers[a].color_.value);
                }

                if (Set__Image_Sprite(ref Middles[a], _Image.body_Upper_Sprites[b, Image_State].middle, str_Body + str_Middle))
                {
                    Set__Body__Upper__Depth(ref Middles[a].sprite, b, Image_State, Is_Menu, Depth, _Image._body.middle, a);

                    Set__Body__Color(ref Middles[a].sprite, Dressing_Id, _Dressing.bodys[Body_Id].body.uppers[a].color_.enable, _Dressing.bodys[Body_Id].body.uppers[a].color_.value);
                }
            }
            else
            {
                // A disabled dressing layer hides both its upper and middle objects without
                // touching their sprites.
                Active(Uppers[a].obj, false);
                Active(Middles[a].obj, false);
            }
        }

        for (a = 0; a < _Dressing.bodys[Body_Id].body.lowers.Length; a++)
        {
            if (_Dressing.bodys[Body_Id].body.lowers[a].enable)
            {
                b = _Dressing.bodys[Body_Id].body.lowers[a].sprite;

                // Lower layers use their own sprite table and have no middle counterpart.
                if (Set__Image_Sprite(ref Lowers[a], _Image.body_Lower_Sprites[b, Image_State].sprite, str_Body + str_Lower))
                {
                    Set__Body__Lower__Depth(ref Lowers[a].sprite, b, Image_State, Is_Menu, Depth, a);

                    Set__Body__Color(ref Lowers[a].sprite, Dressing_Id, _Dressing.bodys[Body_Id].body.lowers[a].color_.enable, _Dressing.bodys[Body_Id].body.lowers[a].color_.value);
                }
            }
            else
            {
                // Only the lower object of a disabled layer is hidden.
                Active(Lowers[a].obj, false);
            }
        }

        Set__Body__Back__Sprite(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, ref Back);
    }

    //----------

    private void Set__Body__Upper__Depth(ref UISprite Sprite, int Body_Sprite, int Image_State, bool Is_Menu, int Depth, int Type, int Id)
    {
        // Type picks the upper or middle row of the jagged tables, and Id picks the layer. In
        // play, the layer goes to body_Upper_Backs or body_Upper_Fronts of slot Depth, according
        // to the sprite row's depth code. In a menu, Depth is added to the menu table value. A
        // code that is neither back nor front leaves the depth unchanged.
        if (Is_Menu == false)
        {
            if (_Image.body_Upper_Sprites[Body_Sprite, Image_State].depth == _Image._depth.back)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Upper_Backs[Type][Id]);
            }
            else if (_Image.body_Upper_Sprites[Body_Sprite, Image_State].depth == _Image._depth.front)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Upper_Fronts[Type][Id]);
            }
        }
        else
        {
            if (_Image.body_Upper_Sprites[Body_Sprite, Image_State].depth == _Image._depth.back)
            {
                // Menu path: Depth is a base here, not a slot index; for Depth 500 and a table
                // value of 6, the depth is 506.
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Upper_Backs[Type][Id]));
            }
            else if (_Image.body_Upper_Sprites[Body_Sprite, Image_State].depth == _Image._depth.front)
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Upper_Fronts[Type][Id]));
            }
        }
    }

    /// <summary>
    /// Same rule as the upper layers, without a Type row. For a menu base of 500 and a menu
    /// body_Lower_Fronts[1] of 8, lower layer 1 with a front code gets 508.
    /// </summary>
    private void Set__Body__Lower__Depth(ref UISprite Sprite, int Body_Sprite, int Image_State, bool Is_Menu, int Depth, int Id)
    {
        if (Is_Menu == false)
        {
            if (_Image.body_Lower_Sprites[Body_Sprite, Image_State].depth == _Image._depth.back)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Lower_Backs[Id]);
            }
            else if (_Image.body_Lower_Sprites[Body_Sprite, Image_State].depth == _Image._depth.front)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Lower_Fronts[Id]);
            }
        }
        else
        {
            if (_Image.body_Lower_Sprites[Body_Sprite, Image_State].depth == _Image._depth.back)
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Lower_Backs[Id]));
            }
            else if (_Image.body_Lower_Sprites[Body_Sprite, Image_State].depth == _Image._depth.front)
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Lower_Fronts[Id]));
            }
        }
    }

    /// <summary>
    /// The back piece is drawn only when the body dressing enables it and its table entry is
    /// enabled; it then gets sprite, depth and color like the other layers.
    /// </summary>
    public void Set__Body__Back__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, ref _Image._Object Back)
    {
        int a;

        if (_Dressing.bodys[Body_Id].body.back.enable)
        {
            // The back sprite row comes from the body dressing, not from a fixed row.
            a = _Dressing.bodys[Body_Id].body.back.sprite;

            if (Set__Image_Sprite(ref Back, _Image.body_Back_Sprites[a, Image_State].sprite, str_Body + str_Back))
            {
                Set__Body__Back__Depth(ref Back.sprite, a, Image_State, Is_Menu, Depth);

                Set__Body__Color(ref Back.sprite, Dressing_Id, _Dressing.bodys[Body_Id].body.back.color_.enable, _Dressing.bodys[Body_Id].body.back.color_.value);
            }
        }
        else
        {
            Active(Back.obj, false);
        }
    }

    /// <summary>
    /// The back piece has three depth levels. Its code is read from the back sprite row for this
    /// state and compared against the _Sprite._body_Back.depth codes rather than _Image._depth. An
    /// unknown code changes nothing.
    /// </summary>
    private void Set__Body__Back__Depth(ref UISprite Sprite, int Body_Sprite, int Image_State, bool Is_Menu, int Depth)
    {
        int a;

        a = _Image.body_Back_Sprites[Body_Sprite, Image_State].depth;

        if (Is_Menu == false)
        {
            if (a == _Sprite._body_Back.depth.back)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Back_Back);
            }
            else if (a == _Sprite._body_Back.depth.middle)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Back_Middle);
            }
            else if (a == _Sprite._body_Back.depth.front)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth].body_Back_Front);
            }
        }
        else
        {
            if (a == _Sprite._body_Back.depth.back)
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Back_Back));
            }
            else if (a == _Sprite._body_Back.depth.middle)
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Back_Middle));
            }
            else if (a == _Sprite._body_Back.depth.front)
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.body_Back_Front));
            }
        }
    }

    /// <summary>
    /// Places and fills both arms in the same order: upper angle and offset, lower position and
    /// angle, sleeve and hand root positions, then the five pieces (upper back and front, lower
    /// back and front, sleeve), then the hand. Pivot and arm sprite tables are read at row 0 for
    /// both sides; only the hand rows come from the body dressing.
    /// </summary>
    public void Set__Arm__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, GameObject Arm_Right_Upper_Root, GameObject Arm_Right_Upper_Offset, ref _Image._Object Arm_Right_Upper_Back, ref _Image._Object Arm_Right_Upper_Front, GameObject Arm_Right_Lower_Root, GameObject Arm_Right_Lower_Offset, ref _Image._Object Arm_Right_Lower_Back, ref _Image._Object Arm_Right_Lower_Front, GameObject Arm_Right_Sleeve_Root, ref _Image._Object Arm_Right_Sleeve, GameObject Arm_Left_Upper_Root, GameObject Arm_Left_Upper_Offset, ref _Image._Object Arm_Left_Upper_Back, ref _Image._Object Arm_Left_Upper_Front, GameObject Arm_Left_Lower_Root, GameObject Arm_Left_Lower_Offset, ref _Image._Object Arm_Left_Lower_Back, ref _Image._Object Arm_Left_Lower_Front, GameObject Arm_Left_Sleeve_Root, ref _Image._Object Arm_Left_Sleeve, GameObject Hand_Right_Root, GameObject Hand_Right_Offset, ref _Image._Object Hand_Right_Back, ref _Image._Object Hand_Right_Middle, ref _Image._Object Hand_Right_Front, GameObject Hand_Left_Root, GameObject Hand_Left_Offset, ref _Image._Object Hand_Left_Back, ref _Image._Object Hand_Left_Middle, ref _Image._Object Hand_Left_Front)
    {
        int a;
        int b;

        a = 0;

        b = 0;

        //----------

        AngleSet(Arm_Right_Upper_Root, _Image.arm_Pivots[a, Image_State].right.upper.pivot.angle);
        // The upper root's position was already set in Set__Body__Pivot, so only its angle and the
        // sprite offset are applied here.
        PosSet(Arm_Right_Upper_Offset, _Image.arm_Pivots[a, Image_State].right.upper.offset);

        PosSet(Arm_Right_Lower_Root, _Image.arm_Pivots[a, Image_State].right.lower.pivot.position);
        AngleSet(Arm_Right_Lower_Root, _Image.arm_Pivots[a, Image_State].right.lower.pivot.angle);

        PosSet(Arm_Right_Sleeve_Root, _Image.arm_Pivots[a, Image_State].right.sleeve.pivot.position);

        PosSet(Hand_Right_Root, _Image.arm_Pivots[a, Image_State].right.hand.pivot.position);

        // Each piece passes its dressing entry, its target object, its table entry and its own
        // depth code from chr._images for this state, so every piece can sit at a different depth.
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.right.uppers[_Image._depth.back], ref Arm_Right_Upper_Back, _Image.arm_Sprites[b, Image_State].right.uppers[_Image._depth.back], chr._images[Image_State].depth.arm.right.upper.back);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.right.uppers[_Image._depth.front], ref Arm_Right_Upper_Front, _Image.arm_Sprites[b, Image_State].right.uppers[_Image._depth.front], chr._images[Image_State].depth.arm.right.upper.front);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.right.lowers[_Image._depth.back], ref Arm_Right_Lower_Back, _Image.arm_Sprites[b, Image_State].right.lowers[_Image._depth.back], chr._images[Image_State].depth.arm.right.lower.back);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.right.lowers[_Image._depth.front], ref Arm_Right_Lower_Front, _Image.arm_Sprites[b, Image_State].right.lowers[_Image._depth.front], chr._images[Image_State].depth.arm.right.lower.front);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.right.sleeve, ref Arm_Right_Sleeve, _Image.arm_Sprites[b, Image_State].right.sleeve, chr._images[Image_State].depth.arm.right.sleeve);

        // The right hand is filled after all right arm pieces, using the hand root just
        // positioned.
        Set__Hand__Right(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, Hand_Right_Root, Hand_Right_Offset, ref Hand_Right_Back, ref Hand_Right_Middle, ref Hand_Right_Front);

        //----------

        a = 0;

        b = 0;

        //----------

        AngleSet(Arm_Left_Upper_Root, _Image.arm_Pivots[a, Image_State].left.upper.pivot.angle);
        // The literal 0 is the same row as a, which is 0 on this path.
        PosSet(Arm_Left_Upper_Offset, _Image.arm_Pivots[0, Image_State].left.upper.offset);

        PosSet(Arm_Left_Lower_Root, _Image.arm_Pivots[a, Image_State].left.lower.pivot.position);
        AngleSet(Arm_Left_Lower_Root, _Image.arm_Pivots[a, Image_State].left.lower.pivot.angle);

        PosSet(Arm_Left_Sleeve_Root, _Image.arm_Pivots[a, Image_State].left.sleeve.pivot.position);

        PosSet(Hand_Left_Root, _Image.arm_Pivots[a, Image_State].left.hand.pivot.position);

        // The left arm repeats the right arm sequence with the left entries of the same rows.
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.left.uppers[_Image._depth.back], ref Arm_Left_Upper_Back, _Image.arm_Sprites[b, Image_State].left.uppers[_Image._depth.back], chr._images[Image_State].depth.arm.left.upper.back);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.left.uppers[_Image._depth.front], ref Arm_Left_Upper_Front, _Image.arm_Sprites[b, Image_State].left.uppers[_Image._depth.front], chr._images[Image_State].depth.arm.left.upper.front);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.left.lowers[_Image._depth.back], ref Arm_Left_Lower_Back, _Image.arm_Sprites[b, Image_State].left.lowers[_Image._depth.back], chr._images[Image_State].depth.arm.left.lower.back);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.left.lowers[_Image._depth.front], ref Arm_Left_Lower_Front, _Image.arm_Sprites[b, Image_State].left.lowers[_Image._depth.front], chr._images[Image_State].depth.arm.left.lower.front);
        Set__Arm__Sprite_(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, _Dressing.bodys[Body_Id].arm.left.sleeve, ref Arm_Left_Sleeve, _Image.arm_Sprites[b, Image_State].left.sleeve, chr._images[Image_State].depth.arm.left.sleeve);

        Set__Hand__Left(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth, Hand_Left_Root, Hand_Left_Offset, ref Hand_Left_Back, ref Hand_Left_Middle, ref Hand_Left_Front);
    }

    /// <summary>
    /// A piece is drawn only when both the dressing (Arm.enable) and the image table entry enable
    /// it. A disabled dressing entry is switched off with Active; a disabled table entry is hidden
    /// by Set__Image_Sprite. Only a drawn piece gets depth and color.
    /// </summary>
    private void Set__Arm__Sprite_(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, _Dressing._Arms_ Arm, ref _Image._Object Arm_Object, _Image.__Sprite Arm_Sprite, int Arm_Depth)
    {
        if (Arm.enable)
        {
            if (Set__Image_Sprite(ref Arm_Object, Arm_Sprite, str_Arm))
            {
                Set__Arm__Depth(ref Arm_Object.sprite, Arm_Depth, Is_Menu, Depth);

                Set__Body__Color(ref Arm_Object.sprite, Dressing_Id, Arm.color_.enable, Arm.color_.value);
            }
        }
        else
        {
            Active(Arm_Object.obj, false);
        }
    }

    /// <summary>
    /// Finds which arm depth group (tiles, backs, middles or fronts) and which index hold
    /// Image_Depth. It scans index by index, checking the groups in that order, writes the matching
    /// table entry for the same group and index plus Offset, and stops. All four code arrays must
    /// be at least as long as tiles. With no match, the depth is unchanged. Example: a code equal
    /// to middles[1], with no earlier match, gets arm_Middles[1] + Offset.
    /// </summary>
    private void Set__Arm__Depth(ref UISprite Sprite, int Image_Depth, bool Is_Menu, int Depth, int Offset = 0)
    {
        int a;

        if (Is_Menu == false)
        {
            for (a = 0; a < image._arm.depth.tiles.Length; a++)
            {
                if (Image_Depth == image._arm.depth.tiles[a])
                {
                    // At each index all four groups are tested before the next index, so a code
                    // found in tiles[1] wins over the same code in backs[2].
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].arm_Tiles[a] + Offset));

                    break;
                }
                else if (Image_Depth == image._arm.depth.backs[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].arm_Backs[a] + Offset));

                    break;
                }
                else if (Image_Depth == image._arm.depth.middles[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].arm_Middles[a] + Offset));

                    break;
                }
                else if (Image_Depth == image._arm.depth.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].arm_Fronts[a] + Offset));

                    break;
                }
            }
        }
        else
        {
            // Menu path: the same search, but the result is Depth plus the menu table entry plus
            // Offset.
            for (a = 0; a < image._arm.depth.tiles.Length; a++)
            {
                if (Image_Depth == image._arm.depth.tiles[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.arm_Tiles[a] + Offset));

                    break;
                }
                else if (Image_Depth == image._arm.depth.backs[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.arm_Backs[a] + Offset));

                    break;
                }
                else if (Image_Depth == image._arm.depth.middles[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.arm_Middles[a] + Offset));

                    break;
                }
                else if (Image_Depth == image._arm.depth.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.arm_Fronts[a] + Offset));

                    break;
                }
            }
        }
    }

    /// <summary>
    /// The hand row comes from the body dressing's right hand sprite; the root angle and the offset
    /// position and angle come from that row. The three layers share one depth code and add Offset
    /// 0, 1 and 2, so with a base of 40 they draw at 40, 41 and 42 from back to front.
    /// </summary>
    public void Set__Hand__Right(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, GameObject Hand_Right_Root, GameObject Hand_Right_Offset, ref _Image._Object Hand_Right_Back, ref _Image._Object Hand_Right_Middle, ref _Image._Object Hand_Right_Front)
    {
        int a;

        a = _Dressing.bodys[Body_Id].hand.right.sprite;

        AngleSet(Hand_Right_Root, _Image.hand_Sprites[a, Image_State].right.hand.pivot.angle);
        PosSet(Hand_Right_Offset, _Image.hand_Sprites[a, Image_State].right.hand.offset);
        AngleSet(Hand_Right_Offset, _Image.hand_Sprites[a, Image_State].right.hand.angle);

        // The back and front layers take the hand's clothe color setting.
        if (Set__Image_Sprite(ref Hand_Right_Back, _Image.hand_Sprites[a, Image_State].right.hand.sprites[_Image.hand.depth.back], str_Hand))
        {
            Set__Arm__Depth(ref Hand_Right_Back.sprite, chr._images[Image_State].depth.arm.right.hand, Is_Menu, Depth);

            Set__Body__Color(ref Hand_Right_Back.sprite, Dressing_Id, _Dressing.bodys[Body_Id].hand.right.clothe.color_.enable, _Dressing.bodys[Body_Id].hand.right.clothe.color_.value);
        }

        if (Set__Image_Sprite(ref Hand_Right_Middle, _Image.hand_Sprites[a, Image_State].right.hand.sprites[_Image.hand.depth.middle], str_Hand))
        {
            Set__Arm__Depth(ref Hand_Right_Middle.sprite, chr._images[Image_State].depth.arm.right.hand, Is_Menu, Depth, 1);

            // The middle layer is the only one colored by the skin setting rather than clothe.
            Set__Body__Color(ref Hand_Right_Middle.sprite, Dressing_Id, _Dressing.bodys[Body_Id].hand.right.skin.color_.enable, _Dressing.bodys[Body_Id].hand.right.skin.color_.value);
        }

        if (Set__Image_Sprite(ref Hand_Right_Front, _Image.hand_Sprites[a, Image_State].right.hand.sprites[_Image.hand.depth.front], str_Hand))
        {
            Set__Arm__Depth(ref Hand_Right_Front.sprite, chr._images[Image_State].depth.arm.right.hand, Is_Menu, Depth, 2);

            Set__Body__Color(ref Hand_Right_Front.sprite, Dressing_Id, _Dressing.bodys[Body_Id].hand.right.clothe.color_.enable, _Dressing.bodys[Body_Id].hand.right.clothe.color_.value);
        }
    }

    /// <summary>
    /// Mirror of Set__Hand__Right for the left hand: it uses the left entries of the same rows and
    /// the left hand depth code, with the same 0, 1, 2 stacking and the same clothe and skin color
    /// split.
    /// </summary>
    public void Set__Hand__Left(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, GameObject Hand_Left_Root, GameObject Hand_Left_Offset, ref _Image._Object Hand_Left_Back, ref _Image._Object Hand_Left_Middle, ref _Image._Object Hand_Left_Front)
    {
        int a;

        a = _Dressing.bodys[Body_Id].hand.left.sprite;

        AngleSet(Hand_Left_Root, _Image.hand_Sprites[a, Image_State].left.hand.pivot.angle);
        PosSet(Hand_Left_Offset, _Image.hand_Sprites[a, Image_State].left.hand.offset);
        AngleSet(Hand_Left_Offset, _Image.hand_Sprites[a, Image_State].left.hand.angle);

        if (Set__Image_Sprite(ref Hand_Left_Back, _Image.hand_Sprites[a, Image_State].left.hand.sprites[_Image.hand.depth.back], str_Hand))
        {
            Set__Arm__Depth(ref Hand_Left_Back.sprite, chr._images[Image_State].depth.arm.left.hand, Is_Menu, Depth);

            Set__Body__Color(ref Hand_Left_Back.sprite, Dressing_Id, _Dressing.bodys[Body_Id].hand.left.clothe.color_.enable, _Dressing.bodys[Body_Id].hand.left.clothe.color_.value);
        }

        if (Set__Image_Sprite(ref Hand_Left_Middle, _Image.hand_Sprites[a, Image_State].left.hand.sprites[_Image.hand.depth.middle], str_Hand))
        {
            Set__Arm__Depth(ref Hand_Left_Middle.sprite, chr._images[Image_State].depth.arm.left.hand, Is_Menu, Depth, 1);

            Set__Body__Color(ref Hand_Left_Middle.sprite, Dressing_Id, _Dressing.bodys[Body_Id].hand.left.skin.color_.enable, _Dressing.bodys[Body_Id].hand.left.skin.color_.value);
        }

        if (Set__Image_Sprite(ref Hand_Left_Front, _Image.hand_Sprites[a, Image_State].left.hand.sprites[_Image.hand.depth.front], str_Hand))
        {
            Set__Arm__Depth(ref Hand_Left_Front.sprite, chr._images[Image_State].depth.arm.left.hand, Is_Menu, Depth, 2);

            Set__Body__Color(ref Hand_Left_Front.sprite, Dressing_Id, _Dressing.bodys[Body_Id].hand.left.clothe.color_.enable, _Dressing.bodys[Body_Id].hand.left.clothe.color_.value);
        }
    }

    /// <summary>
    /// Leg pivots use row 0, while the leg sprite row b comes from the body dressing's leg sprite.
    /// The upper roots were positioned in Set__Body__Pivot, so here they only get an angle and a
    /// sprite offset. The lower and foot roots get both position and angle. Each of the four leg
    /// pieces then gets its sprite, its depth from its own code in chr._images, and its color from
    /// the body dressing's leg settings; the feet come last.
    /// </summary>
    public void Set__Leg__Sprite(int Body_Id, int Foot_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, GameObject Leg_Right_Upper_Root, GameObject Leg_Right_Upper_Offset, ref _Image._Object Leg_Right_Upper, GameObject Leg_Right_Lower_Root, GameObject Leg_Right_Lower_Offset, ref _Image._Object Leg_Right_Lower, GameObject Leg_Left_Upper_Root, GameObject Leg_Left_Upper_Offset, ref _Image._Object Leg_Left_Upper, GameObject Leg_Left_Lower_Root, GameObject Leg_Left_Lower_Offset, ref _Image._Object Leg_Left_Lower, GameObject Foot_Right_Root, GameObject Foot_Left_Root, GameObject Foot_Right_Lower_Root, GameObject Foot_Right_Upper_Root, ref _Image._Object Foot_Right_Lower, ref _Image._Object Foot_Right_Upper, GameObject Foot_Left_Lower_Root, GameObject Foot_Left_Upper_Root, ref _Image._Object Foot_Left_Lower, ref _Image._Object Foot_Left_Upper)
    {
        int a;
        int b;

        a = 0;

        // Unlike the arms, the leg sprite row follows the body dressing, so different bodies can
        // draw different legs.
        b = _Dressing.bodys[Body_Id].leg.sprite;

        // The foot roots are placed and rotated here; Set__Foot__Sprite then rotates the lower and
        // upper foot roots beneath them.
        AngleSet(Leg_Right_Upper_Root, _Image.leg_Pivots[a, Image_State].right.upper.pivot.angle);
        PosSet(Leg_Right_Upper_Offset, _Image.leg_Pivots[a, Image_State].right.upper.sprite_Offset);
        
        PosSet(Leg_Right_Lower_Root, _Image.leg_Pivots[a, Image_State].right.lower.pivot.position);
        AngleSet(Leg_Right_Lower_Root, _Image.leg_Pivots[a, Image_State].right.lower.pivot.angle);
        PosSet(Leg_Right_Lower_Offset, _Image.leg_Pivots[a, Image_State].right.lower.sprite_Offset);

        PosSet(Foot_Right_Root, _Image.leg_Pivots[a, Image_State].right.foot.pivot.position);
        AngleSet(Foot_Right_Root, _Image.leg_Pivots[a, Image_State].right.foot.pivot.angle);

        AngleSet(Leg_Left_Upper_Root, _Image.leg_Pivots[a, Image_State].left.upper.pivot.angle);
        PosSet(Leg_Left_Upper_Offset, _Image.leg_Pivots[a, Image_State].left.upper.sprite_Offset);

        PosSet(Leg_Left_Lower_Root, _Image.leg_Pivots[a, Image_State].left.lower.pivot.position);
        AngleSet(Leg_Left_Lower_Root, _Image.leg_Pivots[a, Image_State].left.lower.pivot.angle);
        PosSet(Leg_Left_Lower_Offset, _Image.leg_Pivots[a, Image_State].left.lower.sprite_Offset);

        PosSet(Foot_Left_Root, _Image.leg_Pivots[a, Image_State].left.foot.pivot.position);
        AngleSet(Foot_Left_Root, _Image.leg_Pivots[a, Image_State].left.foot.pivot.angle);

        //----------

        if (Set__Image_Sprite(ref Leg_Right_Upper, _Image.leg_Sprites[b, Image_State].right.upper, str_Leg))
        {
            // Each leg piece has its own depth code in chr._images, so the upper and lower parts
            // of one leg can sit at different depths.
            Set__Leg__Depth(ref Leg_Right_Upper.sprite, chr._images[Image_State].depth.leg.right.upper, Is_Menu, Depth);

            Set__Body__Color(ref Leg_Right_Upper.sprite, Dressing_Id, _Dressing.bodys[Body_Id].leg.right.upper.color_.enable, _Dressing.bodys[Body_Id].leg.right.upper.color_.value);
        }

        if (Set__Image_Sprite(ref Leg_Right_Lower, _Image.leg_Sprites[b, Image_State].right.lower, str_Leg))
        {
            Set__Leg__Depth(ref Leg_Right_Lower.sprite, chr._images[Image_State].depth.leg.right.lower, Is_Menu, Depth);

            Set__Body__Color(ref Leg_Right_Lower.sprite, Dressing_Id, _Dressing.bodys[Body_Id].leg.right.lower.color_.enable, _Dressing.bodys[Body_Id].leg.right.lower.color_.value);
        }

        if (Set__Image_Sprite(ref Leg_Left_Upper, _Image.leg_Sprites[b, Image_State].left.upper, str_Leg))
        {
            Set__Leg__Depth(ref Leg_Left_Upper.sprite, chr._images[Image_State].depth.leg.left.upper, Is_Menu, Depth);

            Set__Body__Color(ref Leg_Left_Upper.sprite, Dressing_Id, _Dressing.bodys[Body_Id].leg.left.upper.color_.enable, _Dressing.bodys[Body_Id].leg.left.upper.color_.value);
        }

        if (Set__Image_Sprite(ref Leg_Left_Lower, _Image.leg_Sprites[b, Image_State].left.lower, str_Leg))
        {
            Set__Leg__Depth(ref Leg_Left_Lower.sprite, chr._images[Image_State].depth.leg.left.lower, Is_Menu, Depth);

            Set__Body__Color(ref Leg_Left_Lower.sprite, Dressing_Id, _Dressing.bodys[Body_Id].leg.left.lower.color_.enable, _Dressing.bodys[Body_Id].leg.left.lower.color_.value);
        }

        Set__Foot__Sprite(Body_Id, Foot_Id, Image_State, Dressing_Id, Is_Menu, Depth, Foot_Right_Root, Foot_Left_Root, Foot_Right_Lower_Root, Foot_Right_Upper_Root, ref Foot_Right_Lower, ref Foot_Right_Upper, Foot_Left_Lower_Root, Foot_Left_Upper_Root, ref Foot_Left_Lower, ref Foot_Left_Upper);
    }

    /// <summary>
    /// Compares Image_Depth against eight codes in a fixed order (tiles, backs, middles, fronts,
    /// each back then front) and uses the first match. The entry written has the same group and
    /// index as the match. No match leaves the depth unchanged. The menu branch adds Depth to the
    /// menu entry.
    /// </summary>
    private void Set__Leg__Depth(ref UISprite Sprite, int Image_Depth, bool Is_Menu, int Depth)
    {
        if (Is_Menu == false)
        {
            if (Image_Depth == image._leg.depth.tiles[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Tiles[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.tiles[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Tiles[_Image._depth.front]));
            }
            else if (Image_Depth == image._leg.depth.backs[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Backs[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.backs[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Backs[_Image._depth.front]));
            }
            else if (Image_Depth == image._leg.depth.middles[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Middles[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.middles[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Middles[_Image._depth.front]));
            }
            else if (Image_Depth == image._leg.depth.fronts[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Fronts[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.fronts[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].leg_Fronts[_Image._depth.front]));
            }
        }
        else
        {
            if (Image_Depth == image._leg.depth.tiles[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Tiles[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.tiles[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Tiles[_Image._depth.front]));
            }
            else if (Image_Depth == image._leg.depth.backs[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.backs[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.front]));
            }
            else if (Image_Depth == image._leg.depth.middles[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.middles[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.front]));
            }
            else if (Image_Depth == image._leg.depth.fronts[_Image._depth.back])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Fronts[_Image._depth.back]));
            }
            else if (Image_Depth == image._leg.depth.fronts[_Image._depth.front])
            {
                Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.leg_Fronts[_Image._depth.front]));
            }
        }
    }

    /// <summary>
    /// Foot pivots use row 0. The foot sprite row is the foot dressing's sprite when the body
    /// dressing's foot flag is set; otherwise it is the fixed _Image.foot_Sprite.id.fly row.
    /// Color_Type picks the foot dressing's standard or motion color; any other value leaves white.
    /// All four pieces share that color and go through Set__Body__Color, so when the foot
    /// dressing's color flag is off they use the body palette and c is ignored.
    /// </summary>
    public void Set__Foot__Sprite(int Body_Id, int Foot_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth, GameObject Foot_Right_Root, GameObject Foot_Left_Root, GameObject Foot_Right_Lower_Root, GameObject Foot_Right_Upper_Root, ref _Image._Object Foot_Right_Lower, ref _Image._Object Foot_Right_Upper, GameObject Foot_Left_Lower_Root, GameObject Foot_Left_Upper_Root, ref _Image._Object Foot_Left_Lower, ref _Image._Object Foot_Left_Upper, int Color_Type = 0)
    {
        int a;
        int b;
        Color c;

        a = 0;
        b = 0;

        AngleSet(Foot_Right_Lower_Root, _Image.foot_Pivots[a, Image_State].right.lower.pivot.angle);
        AngleSet(Foot_Right_Upper_Root, _Image.foot_Pivots[a, Image_State].right.upper.pivot.angle);
        AngleSet(Foot_Left_Lower_Root, _Image.foot_Pivots[a, Image_State].left.lower.pivot.angle);
        AngleSet(Foot_Left_Upper_Root, _Image.foot_Pivots[a, Image_State].left.upper.pivot.angle);

        // Only the sprite row depends on the body's foot flag. The color below still reads
        // _Dressing.foots[Foot_Id], so Foot_Id must be valid even when the fly row is used.
        if (_Dressing.bodys[Body_Id].foot)
        {
            Set(ref b, _Dressing.foots[Foot_Id].sprite);
        }
        else
        {
            Set(ref b, _Image.foot_Sprite.id.fly);
        }

        // White is the fallback color when Color_Type matches neither the standard nor the motion
        // type.
        c = _Palette.white;

        if (Color_Type == _Dressing._foot._color.type.standard)
        {
            Set(ref c, _Dressing.foots[Foot_Id].color_.standard);
        }
        else if (Color_Type == _Dressing._foot._color.type.motion)
        {
            Set(ref c, _Dressing.foots[Foot_Id].color_.motion);
        }

        // The four foot pieces share sprite row b but each takes its own depth code from
        // chr._images.
        if (Set__Image_Sprite(ref Foot_Right_Lower, _Image.foot_Sprites[b, Image_State].right.lower, str_Foot))
        {
            Set__Foot__Depth(ref Foot_Right_Lower.sprite, chr._images[Image_State].depth.foot.right.lower, Is_Menu, Depth);

            Set__Body__Color(ref Foot_Right_Lower.sprite, Dressing_Id, _Dressing.foots[Foot_Id].color_.enable, c);
        }

        if (Set__Image_Sprite(ref Foot_Right_Upper, _Image.foot_Sprites[b, Image_State].right.upper, str_Foot))
        {
            Set__Foot__Depth(ref Foot_Right_Upper.sprite, chr._images[Image_State].depth.foot.right.upper, Is_Menu, Depth);

            Set__Body__Color(ref Foot_Right_Upper.sprite, Dressing_Id, _Dressing.foots[Foot_Id].color_.enable, c);
        }

        if (Set__Image_Sprite(ref Foot_Left_Lower, _Image.foot_Sprites[b, Image_State].left.lower, str_Foot))
        {
            Set__Foot__Depth(ref Foot_Left_Lower.sprite, chr._images[Image_State].depth.foot.left.lower, Is_Menu, Depth);

            Set__Body__Color(ref Foot_Left_Lower.sprite, Dressing_Id, _Dressing.foots[Foot_Id].color_.enable, c);
        }

        if (Set__Image_Sprite(ref Foot_Left_Upper, _Image.foot_Sprites[b, Image_State].left.upper, str_Foot))
        {
            Set__Foot__Depth(ref Foot_Left_Upper.sprite, chr._images[Image_State].depth.foot.left.upper, Is_Menu, Depth);

            Set__Body__Color(ref Foot_Left_Upper.sprite, Dressing_Id, _Dressing.foots[Foot_Id].color_.enable, c);
        }
    }

    /// <summary>
    /// Scans every index of the foot code arrays and checks eight groups per index in order: tile,
    /// back, middle and front, each backs then fronts. There is no break, so if several indices
    /// match, the last one written wins. All eight code arrays must be at least as long as
    /// tile.backs. With no match, the depth is unchanged.
    /// </summary>
    private void Set__Foot__Depth(ref UISprite Sprite, int Image_Depth, bool Is_Menu, int Depth)
    {
        int a;

        if (Is_Menu == false)
        {
            // Within one index the else-if chain takes only the first matching group; the loop
            // then continues to the next index.
            for (a = 0; a < image._foot.depth.tile.backs.Length; a++)
            {
                if (Image_Depth == image._foot.depth.tile.backs[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Tile_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.tile.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Tile_Fronts[a]));
                }
                else if (Image_Depth == image._foot.depth.back.backs[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Back_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.back.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Back_Fronts[a]));
                }
                else if (Image_Depth == image._foot.depth.middle.backs[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Middle_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.middle.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Middle_Fronts[a]));
                }
                else if (Image_Depth == image._foot.depth.front.backs[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Front_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.front.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (_Sprite.depth.player_Images[Depth].foot_Front_Fronts[a]));
                }
            }
        }
        else
        {
            // Menu path: the same scan, with Depth added to each menu table entry.
            for (a = 0; a < image._foot.depth.tile.backs.Length; a++)
            {
                if (Image_Depth == image._foot.depth.tile.backs[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Tile_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.tile.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Tile_Fronts[a]));
                }
                else if (Image_Depth == image._foot.depth.back.backs[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Back_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.back.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Back_Fronts[a]));
                }
                else if (Image_Depth == image._foot.depth.middle.backs[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Middle_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.middle.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Middle_Fronts[a]));
                }
                else if (Image_Depth == image._foot.depth.front.backs[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Front_Backs[a]));
                }
                else if (Image_Depth == image._foot.depth.front.fronts[a])
                {
                    Sprite_Depth(ref Sprite, (Depth + _Sprite.depth.menu.player_Images.foot_Front_Fronts[a]));
                }
            }
        }
    }

    /// <summary>
    /// Hand extras have two depth levels: a back or front code selects plus_Back or plus_Front, and
    /// any other code changes nothing. In a menu, Depth_Id is a base added to the menu entry rather
    /// than a slot index.
    /// </summary>
    private void Set__Plus__Hand__Depth(ref UISprite Sprite, int Image_Depth, bool Is_Menu, int Depth_Id)
    {
        if (Is_Menu == false)
        {
            if (Image_Depth == _Image._depth.back)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth_Id].plus_Back);
            }
            else if (Image_Depth == _Image._depth.front)
            {
                Sprite_Depth(ref Sprite, _Sprite.depth.player_Images[Depth_Id].plus_Front);
            }
        }
        else
        {
            if (Image_Depth == _Image._depth.back)
            {
                Sprite_Depth(ref Sprite, (Depth_Id + _Sprite.depth.menu.player_Images.plus_Back));
            }
            else if (Image_Depth == _Image._depth.front)
            {
                Sprite_Depth(ref Sprite, (Depth_Id + _Sprite.depth.menu.player_Images.plus_Front));
            }
        }
    }

    //----------

    public void Set__Head(ref Player__Image__Head Image_Head, int Image_State, int State, int Head_Id, int Hat_Id, bool Is_Menu, int Depth_Id)
    {
        // Head refresh order: head names, hair names, hat names, then face depths. The first three
        // calls only write strings into Image_Head.sprite_Name; only Set__Face changes sprites.
        Set__Head_(ref Image_Head, State, Head_Id, Hat_Id);
        Set__Hair(ref Image_Head, State, Head_Id, Hat_Id);
        Set__Hat(ref Image_Head, State, Hat_Id);
        Set__Face(ref Image_Head, Image_State, Hat_Id, Is_Menu, Depth_Id);
    }

    /// <summary>
    /// Builds three suffixes from the character state: b for the upper head, c for the lower head
    /// and d for the mouth, then appends them to the dressing's base names. Each head state picks a
    /// direction suffix, and flags on the head dressing swap in variants. A state that matches no
    /// branch leaves b and c empty, so only the base name is used.
    /// </summary>
    private void Set__Head_(ref Player__Image__Head Image_Head, int State, int Head_Id, int Hat_Id)
    {
        string b, c, d;

        b = string.Empty;
        c = string.Empty;
        d = string.Empty;

        if (chr._states[State].head.state == state._head.standard)
        {
            Set(ref b, str_Standard);
            Set(ref c, str_Standard);

            // The joint flag changes only the lower suffix, to str_Standard + str_Joint.
            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.standard.joint])
            {
                Set(ref c, str_Standard + str_Joint);
            }
        }
        else if (chr._states[State].head.state == state._head.standard_Plump)
        {
            Set(ref b, str_Standard);
            Set(ref c, str_Standard + str_Plump);

            // With plump and joint both in effect, the lower suffix is str_Standard + str_Joint +
            // str_Plump, with joint before plump.
            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.standard.joint])
            {
                Set(ref c, str_Standard + str_Joint + str_Plump);
            }
        }
        else if (chr._states[State].head.state == state._head.standard_Down)
        {
            // In standard_Down only the upper suffix gains str_Down; the lower follows the plain
            // standard and joint rules.
            Set(ref b, str_Standard + str_Down);
            Set(ref c, str_Standard);

            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.standard.joint])
            {
                Set(ref c, str_Standard + str_Joint);
            }
        }
        else if (chr._states[State].head.state == state._head.standard_Up)
        {
            // standard_Up has no joint variant: the upper suffix is str_Standard and the lower is
            // str_Standard + str_Up.
            Set(ref b, str_Standard);
            Set(ref c, str_Standard + str_Up);
        }
        else if (chr._states[State].head.state == state._head.side)
        {
            Set(ref b, str_Side);
            Set(ref c, str_Side);

            // The slim side names apply to both halves. Which slim flag counts depends on whether
            // the standard or cover hair set is in use.
            if (Term__Set__Head__Side__Slim(Head_Id, Hat_Id))
            {
                Set(ref b, str_Side + str_Slim);
                Set(ref c, str_Side + str_Slim);
            }
        }
        else if (chr._states[State].head.state == state._head.front)
        {
            Set(ref b, str_Front);
            Set(ref c, str_Front);
        }
        else if (chr._states[State].head.state == state._head.front_Down)
        {
            // In front_Down only the upper half gains str_Down.
            Set(ref b, str_Front + str_Down);
            Set(ref c, str_Front);
        }
        else if (chr._states[State].head.state == state._head.back)
        {
            Set(ref b, str_Back);
            Set(ref c, str_Back);

            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.back.bald])
            {
                Set(ref b, str_Back + str_Bald);
                Set(ref c, str_Back + str_Bald);
            }
        }
        else if (chr._states[State].head.state == state._head.back_Up)
        {
            Set(ref b, str_Back + str_Up);
            Set(ref c, str_Back);

            // The bald flag replaces both suffixes with str_Back + str_Bald, so a bald head in
            // back_Up shows no Up variant.
            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.back.bald])
            {
                Set(ref b, str_Back + str_Bald);
                Set(ref c, str_Back + str_Bald);
            }
        }

        // The mouth suffix is empty unless the mouth state is full, eat, open_2 or open_3.
        if (chr._states[State].mouth.state == state._mouth.full)
        {
            Set(ref d, str_Full);
        }
        else if (chr._states[State].mouth.state == state._mouth.eat)
        {
            Set(ref d, str_Eat);
        }
        else if (chr._states[State].mouth.state == state._mouth.open_2)
        {
            Set(ref d, str_Open + "_2");
        }
        else if (chr._states[State].mouth.state == state._mouth.open_3)
        {
            Set(ref d, str_Open + "_3");
        }

        // Each name is built as prefix, part, underline, base name, then suffix. For the lower
        // head in standard_Down, that is str_Player, str_Head, str_Lower, str_Underline, the base
        // name, then str_Standard, because the Down suffix goes only to the upper half.
        Set(ref Image_Head.sprite_Name.head.upper, (str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name + b));
        Set(ref Image_Head.sprite_Name.head.lower, (str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name + c));
        Set(ref Image_Head.sprite_Name.head.mouth, (str_Player + str_Head + str_Mouth + str_Underline + _Dressing.heads[Head_Id].sprite.mouth.sprite_Name + d));
    }

    /// <summary>
    /// Returns the slim flag of the hair set in use: slim.standard with the standard set,
    /// slim.cover with the cover set.
    /// </summary>
    private bool Term__Set__Head__Side__Slim(int Head_Id, int Hat_Id)
    {
        if (Term__Set__Hair__Standard(Head_Id, Hat_Id))
        {
            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.side.slim.standard])
            {
                return true;
            }
        }
        else
        {
            if (_Dressing.heads[Head_Id].sprite.head.names[_Dressing._head.name.side.slim.cover])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Collects base names and suffixes for the three hair groups. a and b are the upper and lower
    /// base names, c is the back hair base name, and d, e and f are the upper, lower and back
    /// suffixes from the hair state. An unmatched state leaves all three suffixes empty.
    /// </summary>
    private void Set__Hair(ref Player__Image__Head Image_Head, int State, int Head_Id, int Hat_Id)
    {
        string a, b, c;
        string d, e, f;

        a = string.Empty;
        b = string.Empty;

        c = _Dressing.heads[Head_Id].sprite.hair.back.sprite_Name;

        d = string.Empty;
        e = string.Empty;
        f = string.Empty;

        // The base names depend on the hat and the back-facing state, so they are resolved before
        // any suffix.
        Set__Hair__Name__Standard(ref a, ref b, chr._states[State].hair.state, Head_Id, Hat_Id);

        if (chr._states[State].hair.state == state._hair.standard)
        {
            Set(ref d, str_Standard);
            Set(ref e, str_Standard);
            Set(ref f, str_Standard);
        }
        else if (chr._states[State].hair.state == state._hair.standard_Up)
        {
            // In standard_Up the upper suffix always gains str_Up. The back hair gains it only
            // when its own names flag is set, and the lower stays str_Standard.
            Set(ref d, str_Standard + str_Up);
            Set(ref e, str_Standard);
            Set(ref f, str_Standard);

            if (_Dressing.heads[Head_Id].sprite.hair.back.names[_Dressing._hair.name.back.standard.up])
            {
                Set(ref f, (str_Standard + str_Up));
            }
        }
        else if (chr._states[State].hair.state == state._hair.standard_Slide)
        {
            Set(ref d, str_Standard);
            Set(ref e, str_Standard);
            Set(ref f, str_Standard);

            // Slide variants are enabled separately for each group: the upper by the names of the
            // set in use, the back hair by its own names. The lower never slides.
            if (Term__Set__Hair__Name__Add(Head_Id, Hat_Id, _Dressing._hair.name.common.standard.slide))
            {
                Set(ref d, str_Standard + str_Slide);
            }
            
            if (_Dressing.heads[Head_Id].sprite.hair.back.names[_Dressing._hair.name.back.standard.slide])
            {
                Set(ref f, str_Standard + str_Slide);
            }
        }
        else if (chr._states[State].hair.state == state._hair.side)
        {
            Set(ref d, str_Side);
            Set(ref e, str_Side);
            Set(ref f, str_Side);
        }
        else if (chr._states[State].hair.state == state._hair.front)
        {
            Set(ref d, str_Front);
            Set(ref e, str_Front);
            Set(ref f, str_Front);
        }
        else if (chr._states[State].hair.state == state._hair.front_Down)
        {
            Set(ref d, str_Front);
            Set(ref e, str_Front);
            Set(ref f, str_Front);

            // In front_Down only the upper suffix can gain str_Down, and only when the set in use
            // has that variant.
            if (Term__Set__Hair__Name__Add(Head_Id, Hat_Id, _Dressing._hair.name.common.front.down))
            {
                Set(ref d, str_Front + str_Down);
            }
        }
        else if (chr._states[State].hair.state == state._hair.back)
        {
            Set(ref d, str_Back);
            Set(ref e, str_Back);
            Set(ref f, str_Back);
        }
        else if (chr._states[State].hair.state == state._hair.back_Up)
        {
            Set(ref d, str_Back);
            Set(ref e, str_Back);
            Set(ref f, str_Back);

            // In back_Up a single flag from the set in use adds str_Up to both the upper and the
            // lower suffix.
            if (Term__Set__Hair__Name__Add(Head_Id, Hat_Id, _Dressing._hair.name.common.back.up))
            {
                Set(ref d, str_Back + str_Up);
                Set(ref e, str_Back + str_Up);
            }
        }

        // The arguments go in pairs (a with d, b with e, c with f), matching the base and suffix
        // parameters of Set__Hair__Image__Name.
        Set__Hair__Image__Name(ref Image_Head, Head_Id, Hat_Id, a, d, b, e, c, f);
    }

    /// <summary>
    /// Picks the upper and lower base names from the standard or cover hair set. In back-facing
    /// states (back, back_Up), both halves use the set's back entry; otherwise each half uses its
    /// own entry. A disabled entry yields string.Empty.
    /// </summary>
    public void Set__Hair__Name__Standard(ref string Upper, ref string Lower, int Hair_State, int Head_Id, int Hat_Id)
    {
        if (Term__Set__Hair__Standard(Head_Id, Hat_Id))
        {
            if (Term__Set__Hair__State__Back(Hair_State))
            {
                if (_Dressing.heads[Head_Id].sprite.hair.standard.back.enable)
                {
                    // In back-facing states both halves get the same back sprite name.
                    Set(ref Upper, _Dressing.heads[Head_Id].sprite.hair.standard.back.sprite_Name);
                    Set(ref Lower, _Dressing.heads[Head_Id].sprite.hair.standard.back.sprite_Name);
                }
                else
                {
                    Set(ref Upper, string.Empty);
                    Set(ref Lower, string.Empty);
                }
            }
            else
            {
                // The upper and lower entries are enabled independently, so one half can be empty
                // while the other has a name.
                if (_Dressing.heads[Head_Id].sprite.hair.standard.upper.enable)
                {
                    Set(ref Upper, _Dressing.heads[Head_Id].sprite.hair.standard.upper.sprite_Name);
                }
                else
                {
                    Set(ref Upper, string.Empty);
                }

                if (_Dressing.heads[Head_Id].sprite.hair.standard.lower.enable)
                {
                    Set(ref Lower, _Dressing.heads[Head_Id].sprite.hair.standard.lower.sprite_Name);
                }
                else
                {
                    Set(ref Lower, string.Empty);
                }
            }
        }
        else
        {
            if (Term__Set__Hair__State__Back(Hair_State))
            {
                if (_Dressing.heads[Head_Id].sprite.hair.cover.back.enable)
                {
                    Set(ref Upper, _Dressing.heads[Head_Id].sprite.hair.cover.back.sprite_Name);
                    Set(ref Lower, _Dressing.heads[Head_Id].sprite.hair.cover.back.sprite_Name);
                }
                else
                {
                    Set(ref Upper, string.Empty);
                    Set(ref Lower, string.Empty);
                }
            }
            else
            {
                if (_Dressing.heads[Head_Id].sprite.hair.cover.upper.enable)
                {
                    Set(ref Upper, _Dressing.heads[Head_Id].sprite.hair.cover.upper.sprite_Name);
                }
                else
                {
                    Set(ref Upper, string.Empty);
                }

                if (_Dressing.heads[Head_Id].sprite.hair.cover.lower.enable)
                {
                    Set(ref Lower, _Dressing.heads[Head_Id].sprite.hair.cover.lower.sprite_Name);
                }
                else
                {
                    Set(ref Lower, string.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Writes final hair names into the arrays sized at creation, indexed by _Image._depth.back and
    /// .front, so each array needs at least two entries. Upper and lower hair are written only when
    /// the hat's hair.common flag is on and that half is enabled; otherwise the whole array is
    /// cleared to empty strings. Back hair depends only on the hat's hair.back flag.
    /// </summary>
    public void Set__Hair__Image__Name(ref Player__Image__Head Image_Head, int Head_Id, int Hat_Id, string Upper_Standard, string Upper_Add, string Lower_Standard, string Lower_Add, string Back_Standard, string Back_Add)
    {
        if (_Dressing.hats[Hat_Id].hair.common)
        {
            // This checks the upper flag of whichever set, standard or cover, is in use.
            if (Term__Set__Hair__Standard(Head_Id, Hat_Id) ? _Dressing.heads[Head_Id].sprite.hair.standard.upper.enable : _Dressing.heads[Head_Id].sprite.hair.cover.upper.enable)
            {
                // Each name stacks two direction words after the part: first whether it is
                // upper_Backs or upper_Fronts, then the depth slot. For example,
                // upper_Fronts[back] reads str_Player, str_Hair, str_Underline, base, str_Upper,
                // str_Front, str_Back, then the suffix.
                Set(ref Image_Head.sprite_Name.hair.upper_Backs[_Image._depth.back], (str_Player + str_Hair + str_Underline + Upper_Standard + str_Upper + str_Back + str_Back + Upper_Add));
                Set(ref Image_Head.sprite_Name.hair.upper_Backs[_Image._depth.front], (str_Player + str_Hair + str_Underline + Upper_Standard + str_Upper + str_Back + str_Front + Upper_Add));
                Set(ref Image_Head.sprite_Name.hair.upper_Fronts[_Image._depth.back], (str_Player + str_Hair + str_Underline + Upper_Standard + str_Upper + str_Front + str_Back + Upper_Add));
                Set(ref Image_Head.sprite_Name.hair.upper_Fronts[_Image._depth.front], (str_Player + str_Hair + str_Underline + Upper_Standard + str_Upper + str_Front + str_Front + Upper_Add));
            }
            else
            {
                // Sets clears every entry of the array, not only the two depth slots.
                Sets(ref Image_Head.sprite_Name.hair.upper_Backs, string.Empty);
                Sets(ref Image_Head.sprite_Name.hair.upper_Fronts, string.Empty);
            }

            if (Term__Set__Hair__Standard(Head_Id, Hat_Id) ? _Dressing.heads[Head_Id].sprite.hair.standard.lower.enable : _Dressing.heads[Head_Id].sprite.hair.cover.lower.enable)
            {
                Set(ref Image_Head.sprite_Name.hair.lower_Backs[_Image._depth.back], (str_Player + str_Hair + str_Underline + Lower_Standard + str_Lower + str_Back + str_Back + Lower_Add));
                Set(ref Image_Head.sprite_Name.hair.lower_Backs[_Image._depth.front], (str_Player + str_Hair + str_Underline + Lower_Standard + str_Lower + str_Back + str_Front + Lower_Add));
                Set(ref Image_Head.sprite_Name.hair.lower_Fronts[_Image._depth.back], (str_Player + str_Hair + str_Underline + Lower_Standard + str_Lower + str_Front + str_Back + Lower_Add));
                Set(ref Image_Head.sprite_Name.hair.lower_Fronts[_Image._depth.front], (str_Player + str_Hair + str_Underline + Lower_Standard + str_Lower + str_Front + str_Front + Lower_Add));
            }
            else
            {
                Sets(ref Image_Head.sprite_Name.hair.lower_Backs, string.Empty);
                Sets(ref Image_Head.sprite_Name.hair.lower_Fronts, string.Empty);
            }
        }
        else
        {
            // A hat without hair.common clears all upper and lower hair names, whatever the head
            // allows.
            Sets(ref Image_Head.sprite_Name.hair.upper_Backs, string.Empty);
            Sets(ref Image_Head.sprite_Name.hair.upper_Fronts, string.Empty);
            Sets(ref Image_Head.sprite_Name.hair.lower_Backs, string.Empty);
            Sets(ref Image_Head.sprite_Name.hair.lower_Fronts, string.Empty);
        }

        //----------

        if (_Dressing.hats[Hat_Id].hair.back)
        {
            // Back hair has its own base and suffix and no part word: base, str_Back, then
            // str_Back or str_Front for the slot, then the suffix.
            Set(ref Image_Head.sprite_Name.hair.backs[_Image._depth.back], (str_Player + str_Hair + str_Underline + Back_Standard + str_Back + str_Back + Back_Add));
            Set(ref Image_Head.sprite_Name.hair.backs[_Image._depth.front], (str_Player + str_Hair + str_Underline + Back_Standard + str_Back + str_Front + Back_Add));
        }
        else
        {
            Sets(ref Image_Head.sprite_Name.hair.backs, string.Empty);
        }
    }

    /// <summary>
    /// Decides whether the standard hair set applies. The cover set is used only when the hat asks
    /// for a cover change and the head supports one; every other combination returns true.
    /// </summary>
    public bool Term__Set__Hair__Standard(int Head_Id, int Hat_Id)
    {
        if (_Dressing.hats[Hat_Id].hair.cover_Change == false)
        {
            return true;
        }

        if (_Dressing.heads[Head_Id].sprite.hair.cover.change == false)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Looks up one variant flag in the names array of the set in use. The third argument is an
    /// index into that array, for example _Dressing._hair.name.common.front.down.
    /// </summary>
    public bool Term__Set__Hair__Name__Add(int Head_Id, int Hat_Id, int Hair_State)
    {
        if (Term__Set__Hair__Standard(Head_Id, Hat_Id))
        {
            if (_Dressing.heads[Head_Id].sprite.hair.standard.names[Hair_State])
            {
                return true;
            }
        }
        else
        {
            if (_Dressing.heads[Head_Id].sprite.hair.cover.names[Hair_State])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True only for the two back-facing hair states, back and back_Up.
    /// </summary>
    public bool Term__Set__Hair__State__Back(int Hair_State)
    {
        if (Hair_State == state._hair.back || Hair_State == state._hair.back_Up)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Builds names for each hat layer a, up to hat_Upper_Sprites.Length; the hat's layer list and
    /// both name arrays must be at least that long. b is the upper suffix and c the lower suffix.
    /// Variant flags are read per layer, so one layer can use a Down or Mouth variant while another
    /// does not. Every matched state branch sets both suffixes.
    /// </summary>
    private void Set__Hat(ref Player__Image__Head Image_Head, int State, int Hat_Id)
    {
        int a;
        string b, c;

        b = string.Empty;
        c = string.Empty;

        // The hat state is tested inside the loop but does not change between layers; only the
        // per-layer flags differ.
        for (a = 0; a < Image_Head.hat_Upper_Sprites.Length; a++)
        {
            if (chr._states[State].hat.state == state._hat.standard)
            {
                if (Term__Set__Hat__Standard__Mouth(State, Hat_Id, a))
                {
                    Set(ref b, (str_Standard + str_Mouth));
                }
                else
                {
                    Set(ref b, str_Standard);
                }
                Set(ref c, str_Standard);
            }
            else if (chr._states[State].hat.state == state._hat.standard_Down)
            {
                // In standard_Down, the layer's Down variant wins over the Mouth variant, which
                // wins over plain standard. standard_Slide follows the same order with Slide.
                if (_Dressing.hats[Hat_Id].hat[a].names[_Dressing._hat.name.standard.down])
                {
                    Set(ref b, (str_Standard + str_Down));
                }
                else if (Term__Set__Hat__Standard__Mouth(State, Hat_Id, a))
                {
                    Set(ref b, (str_Standard + str_Mouth));
                }
                else
                {
                    Set(ref b, str_Standard);
                }

                Set(ref c, str_Standard);
            }
            else if (chr._states[State].hat.state == state._hat.standard_Up)
            {
                // standard_Up has no variants and adds str_Up to both halves.
                Set(ref b, (str_Standard + str_Up));
                Set(ref c, (str_Standard + str_Up));
            }
            else if (chr._states[State].hat.state == state._hat.standard_Slide)
            {
                if (_Dressing.hats[Hat_Id].hat[a].names[_Dressing._hat.name.standard.slide])
                {
                    Set(ref b, (str_Standard + str_Slide));
                }
                else if (Term__Set__Hat__Standard__Mouth(State, Hat_Id, a))
                {
                    Set(ref b, (str_Standard + str_Mouth));
                }
                else
                {
                    Set(ref b, (str_Standard));
                }
                Set(ref c, (str_Standard));
            }
            else if (chr._states[State].hat.state == state._hat.side)
            {
                Set(ref b, (str_Side));
                Set(ref c, (str_Side));
            }
            else if (chr._states[State].hat.state == state._hat.front)
            {
                Set(ref b, (str_Front));
                Set(ref c, (str_Front));

                // Front has its own mouth check: for a horizontal, vertical or sneeze mouth and a
                // layer with the front.mouth flag, the upper suffix becomes str_Front + str_Mouth.
                // The lower stays str_Front.
                if (chr._states[State].face.state.mouth == _Dressing._face.mouth.state.horizontal || chr._states[State].face.state.mouth == _Dressing._face.mouth.state.vertical || chr._states[State].face.state.mouth == _Dressing._face.mouth.state.sneeze)
                {
                    if (_Dressing.hats[Hat_Id].hat[a].names[_Dressing._hat.name.front.mouth])
                    {
                        Set(ref b, (str_Front + str_Mouth));
                    }
                }
            }
            else if (chr._states[State].hat.state == state._hat.front_Down)
            {
                if (_Dressing.hats[Hat_Id].hat[a].names[_Dressing._hat.name.front.down])
                {
                    Set(ref b, (str_Front + str_Down));
                }
                else
                {
                    Set(ref b, (str_Front));
                }

                Set(ref c, (str_Front));
            }
            else if (chr._states[State].hat.state == state._hat.back)
            {
                Set(ref b, (str_Back));
                Set(ref c, (str_Back));
            }
            else if (chr._states[State].hat.state == state._hat.back_Up)
            {
                // In back_Up only the upper half gains str_Up.
                Set(ref b, (str_Back + str_Up));
                Set(ref c, (str_Back));
            }

            // Upper hat names carry no part word (str_Player, str_Hat, str_Underline, base,
            // suffix), while lower names add str_Lower before the underline.
            Set(ref Image_Head.sprite_Name.hat.uppers[a], (str_Player + str_Hat + str_Underline + _Dressing.hats[Hat_Id].hat[a].sprite_Name + b));
            Set(ref Image_Head.sprite_Name.hat.lowers[a], (str_Player + str_Hat + str_Lower + str_Underline + _Dressing.hats[Hat_Id].hat[a].sprite_Name + c));
        }
    }

    /// <summary>
    /// True when the face state's mouth is horizontal, vertical or sneeze and hat layer Id has the
    /// standard.mouth variant.
    /// </summary>
    private bool Term__Set__Hat__Standard__Mouth(int State, int Hat_Id, int Id)
    {
        if (chr._states[State].face.state.mouth == _Dressing._face.mouth.state.horizontal || chr._states[State].face.state.mouth == _Dressing._face.mouth.state.vertical || chr._states[State].face.state.mouth == _Dressing._face.mouth.state.sneeze)
        {
            if (_Dressing.hats[Hat_Id].hat[Id].names[_Dressing._hat.name.standard.mouth])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// In play this only calls Depth__Face. In a menu, the head depth code is ignored and the hat's
    /// face depth alone chooses between face_Middle_1 (beard from face_Middle_2) and face_Front.
    /// Image_State and Depth_Id are not used there, because values come from the menu start. The
    /// nose extra is not set in the menu branch and keeps its current depth.
    /// </summary>
    private void Set__Face(ref Player__Image__Head Image_Head, int Image_State, int Hat_Id, bool Is_Menu, int Depth_Id)
    {
        if (Is_Menu == false)
        {
            Depth__Face(ref Image_Head, Image_State, Hat_Id, Depth_Id);
        }
        else
        {
            // A hat face depth that is neither back nor front leaves all menu face depths
            // unchanged.
            if (_Dressing.hats[Hat_Id].face.depth == _Image._depth.back)
            {
                Sprite_Depth__Menu(ref Image_Head.mouth_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.mouth);
                Sprite_Depth__Menu(ref Image_Head.nose_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.nose);
                Sprite_Depth__Menu(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyes_Plus);
                Sprite_Depth__Menu(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyes_Plus);
                Sprite_Depth__Menu(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eye_Socket);
                Sprite_Depth__Menu(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eye_Socket);
                Sprite_Depth__Menu(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyeball);
                Sprite_Depth__Menu(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.menu.player_Images.face_Middle_1.eyeball);
                Sprite_Depth__Menus(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.menu.player_Images.eyes_Part_Fronts);

                Sprite_Depth__Menu(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Back);
                Sprite_Depth__Menus(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Front);

                Sprite_Depth__Menu(ref Image_Head.beard_Sprite, _Sprite.depth.menu.player_Images.face_Middle_2.beard);
                Sprite_Depth__Menus(ref Image_Head.brow_Sprites, _Sprite.depth.menu.player_Images.brow_Front);
            }
            else if (_Dressing.hats[Hat_Id].face.depth == _Image._depth.front)
            {
                Sprite_Depth__Menu(ref Image_Head.mouth_Sprite, _Sprite.depth.menu.player_Images.face_Front.mouth);
                Sprite_Depth__Menu(ref Image_Head.nose_Sprite, _Sprite.depth.menu.player_Images.face_Front.nose);
                Sprite_Depth__Menu(ref Image_Head.eyes_Plus_Right_Sprite, _Sprite.depth.menu.player_Images.face_Front.eyes_Plus);
                Sprite_Depth__Menu(ref Image_Head.eyes_Plus_Left_Sprite, _Sprite.depth.menu.player_Images.face_Front.eyes_Plus);
                Sprite_Depth__Menu(ref Image_Head.eye_Socket_Right_Sprite, _Sprite.depth.menu.player_Images.face_Front.eye_Socket);
                Sprite_Depth__Menu(ref Image_Head.eye_Socket_Left_Sprite, _Sprite.depth.menu.player_Images.face_Front.eye_Socket);
                Sprite_Depth__Menu(ref Image_Head.eyeball_Right_Sprite, _Sprite.depth.menu.player_Images.face_Front.eyeball);
                Sprite_Depth__Menu(ref Image_Head.eyeball_Left_Sprite, _Sprite.depth.menu.player_Images.face_Front.eyeball);
                Sprite_Depth__Menus(ref Image_Head.eyes_Parts_Sprites, _Sprite.depth.menu.player_Images.eyes_Part_Fronts);
                
                Sprite_Depth__Menu(ref Image_Head.face_Plus_Lower_Sprite, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Back);
                Sprite_Depth__Menus(ref Image_Head.face_Plus_Upper_Sprites, _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Front);
                
                Sprite_Depth__Menu(ref Image_Head.beard_Sprite, _Sprite.depth.menu.player_Images.face_Front.beard);
                Sprite_Depth__Menus(ref Image_Head.brow_Sprites, _Sprite.depth.menu.player_Images.brow_Front);
            }
        }
    }
    
    //----------

    public void Menu__Head__Refresh(ref Player__Image__Head Image_Head, int[] Dressing_Id)
    {
        // Unpacks the face, head and hat ids and six color ids from Dressing_Id by their
        // _Dressing._type keys; each key must be within the array.
        Menu__Head__Refresh_(ref Image_Head, Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.head], Dressing_Id[_Dressing._type._color.hair], Dressing_Id[_Dressing._type._color.eyeball], Dressing_Id[_Dressing._type._color.eyelid], Dressing_Id[_Dressing._type._color.nose], Dressing_Id[_Dressing._type._color.mouth]);
    }

    /// <summary>
    /// Overload for callers that hold the ids separately; both forms end in Menu__Head__Refresh_.
    /// </summary>
    public void Menu__Head__Refresh(ref Player__Image__Head Image_Head, int Face_Id, int Head_Id, int Hat_Id, int Color_Head_Id, int Color_Hair_Id, int Color_Eyeball_Id, int Color_Eyelid_Id, int Color_Nose_Id, int Color_Mouth_Id)
    {
        Menu__Head__Refresh_(ref Image_Head, Face_Id, Head_Id, Hat_Id, Color_Head_Id, Color_Hair_Id, Color_Eyeball_Id, Color_Eyelid_Id, Color_Nose_Id, Color_Mouth_Id);
    }

    /// <summary>
    /// Refreshes a menu head portrait in a fixed pose: the standard face direction and the idle
    /// standard state. The head is refreshed first through part, then each face part is set. The
    /// eyes use the menu's eye sprite name and blink step from mag, while the mouth, beard and face
    /// extras use their standard states.
    /// </summary>
    public void Menu__Head__Refresh_(ref Player__Image__Head Image_Head, int Face_Id, int Head_Id, int Hat_Id, int Color_Head_Id, int Color_Hair_Id, int Color_Eyeball_Id, int Color_Eyelid_Id, int Color_Nose_Id, int Color_Mouth_Id)
    {
        int a;

        a = _Dressing._face.direction.standard;

        part.Head_Refresh(ref Image_Head, Head_Id, Hat_Id, Color_Head_Id, Color_Hair_Id, state._id.idle.standard, a);

        // The eye settings come from mag.ui.menu, so every menu portrait refreshed here shares the
        // same eye sprite name and blink step.
        part.Eyes_Set(ref Image_Head, Face_Id, Hat_Id, Color_Eyeball_Id, Color_Eyelid_Id, a, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.blink.step);
        part.Eyes_Parts_Set(ref Image_Head, Face_Id, Hat_Id, a);
        part.Brow_Set(ref Image_Head, Face_Id, Hat_Id, Color_Hair_Id, a, 1);
        part.Nose_Set(ref Image_Head, Face_Id, Hat_Id, Color_Nose_Id, a);
        part.Face_Plus_Lower_Set(ref Image_Head, Face_Id, Hat_Id, a, state._face_Plus.lower.standard);
        part.Face_Plus_Upper_Set(ref Image_Head, Face_Id, Hat_Id, a, state._face_Plus.upper.standard);
        part.Beard_Set(ref Image_Head, Face_Id, Hat_Id, Color_Hair_Id, a, _Dressing._face.beard.state.standard);
        part.Mouth_Set(ref Image_Head, Face_Id, Hat_Id, Color_Mouth_Id, a, _Dressing._face.mouth.state.standard);
    }
}
