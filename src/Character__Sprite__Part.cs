/*
 * Builds a character's head image by positioning, naming, colouring, showing and hiding its sprite
 * pieces: head, hair, hat, eyes, brows, nose, face extras, beard and mouth. The values come from
 * the _Dressing tables and the per-state data in chr._states, and the class also runs a four-step
 * pulsing light on the hat. Init must run first, because it fills the id fields and
 * AnimationCurves in _hat_Trilinear that the hat-light methods compare against and evaluate. The
 * direction entry points Head_Side, Head_Front, Head_Front_Down and Head_Back write sprite names
 * into the Player__Image, call the shared Head_Sprite_Refresh, Hair_Refresh and Hat_Refresh (which
 * read those names), and then call Face_Set for every view except the back, which fans out to one
 * setter per facial feature. Throughout, the hat id can replace the head's pivots or disable whole
 * features, and the hat-light loop keeps its Step, Timer, duration and Alpha in caller-owned
 * variables passed by ref.
 */
using UnityEngine;

public class Character__Sprite__Part : MyBehaviour 
{
    /// <summary>
    /// Used only for three lookups: the dressing catalogue's hat-light test, the background
    /// period's night test and the tile world size used by the hat-light visibility check.
    /// </summary>
    public Manager             mag;
    /// <summary>
    /// Supplies the per-state tables in _states (head and face offsets, face direction, hat-light
    /// layout) and the mouth sprite offset under part, which every mouth-pivot placement adds to
    /// the side face x.
    /// </summary>
    public Character__Manager  chr;
    /// <summary>
    /// Read only for its id sets: hair layout and back-hair depth, plus-sprite depth, and the
    /// face-plus states. The setters compare the incoming ints against these ids to choose a
    /// branch.
    /// </summary>
    public Character__State    state;
    /// <summary>
    /// Builds the hair sprite names that the Head_Side, Head_Front, Head_Front_Down and Head_Back
    /// methods store in the image before they call Hair_Refresh.
    /// </summary>
    public Character__Sprite   sprite;

    /// <summary>
    /// Holds the hat-light ids, timings and curves. Init fills the id fields and the curves, and
    /// every Hat_Trilinear method reads them afterwards, so this instance is shared state for the
    /// whole light loop.
    /// </summary>
    public Character__Sprite__Part._Hat_Trilinear _hat_Trilinear = new Character__Sprite__Part._Hat_Trilinear();
    /// <summary>
    /// Fixed layout for the shy and handprint face extras. When those states are active, these
    /// values are used in place of the _Dressing face tables.
    /// </summary>
    public Character__Sprite__Part._Face_Plus     _face_Plus     = new Character__Sprite__Part._Face_Plus();


    /// <summary>
    /// Must run before any Hat_Trilinear method, because those methods evaluate the curves and
    /// compare against the depth and scale ids that the steps below set up.
    /// </summary>
    public void Init()
    {
        Init__Hat__Trilinear();
    }

    void Init__Hat__Trilinear()
    {
        // Each step below writes a separate part of _hat_Trilinear, and none reads what another
        // writes. The colour step reads only the colours it sets itself, and the curve steps read
        // only readonly constants, so the order of these four calls carries no dependency.
        Init__Hat__Trilinear__Depth__Type();
        Init__Hat__Trilinear__Animation__Standard();
        Init__Hat__Trilinear__Animation__Scale_Type();
        Init__Hat__Trilinear__Animation__Color();
    }
    void Init__Hat__Trilinear__Depth__Type()
    {
        int id;

        // Back and front are handed to Order with one shared counter that starts at -1, in call
        // order. Hat_Trilinear_Depth_Set compares a state's depth_Type only with back, so any
        // other value takes the front-of-players depth.
        id = -1;
        Order(ref id, ref _hat_Trilinear.depth_Type.back);
        Order(ref id, ref _hat_Trilinear.depth_Type.front);
    }
    void Init__Hat__Trilinear__Animation__Standard()
    {
        // Scale falls linearly from 1 at time 0 to scale_Min (0.8) at time fade (1.5); halfway,
        // Evaluate(0.75) gives 0.9. Step 2 of Hat_Trilinear_Refresh_Animation reads this curve at
        // Timer, and step 4 reads it at fade minus Timer, which runs it backwards.
        _hat_Trilinear.animation.anim_Scale = AnimationCurve.Linear(0, 1,                        _hat_Trilinear.animation._time.fade, _hat_Trilinear.animation.scale_Min);
        // The alpha multiplier runs from 1 at time 0 to alpha_Min (0.7) at 1.5, that is 1 − 0.2 ×
        // t. Step 2 reads it mirrored, so the multiplier climbs from 0.7 to 1, and step 4 reads it
        // forward, so it falls back to 0.7.
        _hat_Trilinear.animation.anim_Alpha = AnimationCurve.Linear(0, 1, _hat_Trilinear.animation._time.fade, _hat_Trilinear.animation.alpha_Min);
    }
    void Init__Hat__Trilinear__Animation__Scale_Type()
    {
        int id;

        id = -1;
        // The four scale modes share one counter. Hat_Trilinear_Refresh_ has branches for full, x
        // and y only, so a state whose scale_Type equals _null keeps the unit scale that
        // Hat_Trilinear_State applies.
        Order(ref id, ref _hat_Trilinear.animation.scale_Type._null );
        Order(ref id, ref _hat_Trilinear.animation.scale_Type.full  );
        Order(ref id, ref _hat_Trilinear.animation.scale_Type.x     );
        Order(ref id, ref _hat_Trilinear.animation.scale_Type.y     );
    }
    void Init__Hat__Trilinear__Animation__Color()
    {
        // The start and end colours are stored before the curves are built, because
        // AnimationCurve.Linear takes the channel values as plain floats. Steps 1 and 3 read these
        // colour fields directly while steps 2 and 4 read the curves, so changing the colours
        // later without rerunning Init makes the held and blending steps disagree.
        _hat_Trilinear.animation._color_Start = _Palette._yellow._1;
        _hat_Trilinear.animation._color_End   = _Palette._yellow._2;

        int id;

        // Builds one curve per RGB channel, at index 0 for r, 1 for g and 2 for b. Each curve runs
        // from the start channel at time 0 to the end channel at fade.
        // Hat_Trilinear_Refresh_Animation walks the same three indices in the same order with its
        // own counter, and the array has exactly three slots.
        id = 0;
          _hat_Trilinear.animation.anim_Color[id    ] = AnimationCurve.Linear(0, _hat_Trilinear.animation._color_Start.r,  _hat_Trilinear.animation._time.fade, _hat_Trilinear.animation._color_End.r  );
        id++;
          _hat_Trilinear.animation.anim_Color[id    ] = AnimationCurve.Linear(0, _hat_Trilinear.animation._color_Start.g,  _hat_Trilinear.animation._time.fade, _hat_Trilinear.animation._color_End.g  );
        id++;
          _hat_Trilinear.animation.anim_Color[id    ] = AnimationCurve.Linear(0, _hat_Trilinear.animation._color_Start.b,  _hat_Trilinear.animation._time.fade, _hat_Trilinear.animation._color_End.b  );
        id++;
    }



    /// <summary>
    /// Array form of the head refresh: it picks the head, hat, head-colour and hair-colour ids out
    /// of Dressing_Id by their _Dressing._type slots and runs the same sequence as the overload
    /// below. Pivots are placed first, then the head, hair and hat sprites. The sprite steps read
    /// names already stored in Image_Head.sprite_Name, so a caller must write those names
    /// beforehand or the previous names are drawn again.
    /// </summary>
    public void Head_Refresh(ref Player__Image__Head Image_Head, int[] Dressing_Id, int State, int Direction)
    {
        Head_Pivot                  ( ref Image_Head, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type.hat], State                                            );
        Head_Sprite_Refresh         ( ref Image_Head, Dressing_Id[_Dressing._type.hat]                         , Dressing_Id[_Dressing._type._color.head]        , Direction );
        Hair_Refresh                ( ref Image_Head, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type._color.hair]                                           );
        Hat_Refresh                 ( ref Image_Head, Dressing_Id[_Dressing._type.hat]                                                                            );
    }
    /// <summary>
    /// Same four steps with each id passed directly. State indexes chr._states and sets the face
    /// direction used for pivot placement, while Direction only decides whether the head's mouth
    /// piece is shown, so the two are independent inputs.
    /// </summary>
    public void Head_Refresh(ref Player__Image__Head Image_Head, int Head_Id, int Hat_Id, int Color_Head_Id, int Color_Hair_Id, int State, int Direction)
    {
        Head_Pivot                  ( ref Image_Head, Head_Id, Hat_Id, State                   );
        Head_Sprite_Refresh         ( ref Image_Head, Hat_Id, Color_Head_Id       , Direction  );
        Hair_Refresh                ( ref Image_Head, Head_Id, Color_Hair_Id                   );
        Hat_Refresh                 ( ref Image_Head, Hat_Id                                   );
    }

    /// <summary>
    /// Places every anchor of the head image. When the hat's pivot is not locked, positions come
    /// from the head's own pivot table; when it is locked, the same fields are read from the hat's
    /// pivot table instead, so a hat can move the face and hair anchors as a set. In both cases the
    /// character state's vertical offsets are added on top.
    /// </summary>
    void Head_Pivot(ref Player__Image__Head Image_Head, int Head_Id, int Hat_Id, int State)
    {
        if(!_Dressing.hats[Hat_Id].pivot._lock)
        {
            // The upper head height is the table height plus the state's offset; for example, a
            // pivot.upper.y of 10 with an upper_Position_Y_Offset of -2 puts head_Upper_Root at y
            // 8.
            float   _position_Y = _Dressing.heads[Head_Id].pivot.upper.y +chr._states[State].head.upper_Position_Y_Offset;
            PosSetY             ( Image_Head.head_Upper_Root , _position_Y                                                                  );
            PosSetY             ( Image_Head.hair_Pivot      , _Dressing.heads[Head_Id].pivot.hair.y                                        );
            PosSetY             ( Image_Head.hat_Pivot       , _Dressing.heads[Head_Id].pivot.hat.y                                         );
            // The mouth pivot always uses the side face x plus the mouth sprite offset, whatever
            // the face direction; with a side x of 3 and an offset of 1 it lands at x 4.
            PosSetX             ( Image_Head.head_Mouth_Pivot, _Dressing.heads[Head_Id].pivot.face.x.side +chr.part.mouth.sprite_Offset     );
            PosSetY             ( Image_Head.face_Upper_Root , chr._states[State].face.upper_Position_Y_Offset                              );

            // The face direction here comes from the character state, not from a Direction
            // argument. A value that matches none of the three branches leaves the lower face, eye
            // and nose roots where they already were.
            if(chr._states[State].face.direction == _Dressing._face.direction.standard)
            {
                // The lower face height combines the table's lower y with the state's own lower
                // offset, in the same way that the upper root is built above.
                PosSet          ( Image_Head.face_Lower_Root , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.standard, _Dressing.heads[Head_Id].pivot.lower.y +chr._states[State].face.lower_Position_Y_Offset));
                // The eyes root and the eye-parts root share one position, which keeps the eye
                // parts aligned with the eye pair in the standard view.
                Vector2 _eyes_Position = new Vector2(_Dressing.heads[Head_Id].pivot.face.x.standard, _Dressing.heads[Head_Id].pivot.eyes.y);
                PosSet          ( Image_Head.eyes_Root       , _eyes_Position                                                               );
                // Both eye roots are set from the single standard_Interval value, the right one
                // after MyExtension.Opposite, so one number places the pair about the eyes root.
                PosSetX         ( Image_Head.eyes_Right_Root , MyExtension.Opposite(_Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval));
                PosSetX         ( Image_Head.eyes_Left_Root  ,                      _Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval );
                PosSet          ( Image_Head.eyes_Parts_Root , _eyes_Position                                                               );
                PosSet          ( Image_Head.nose_Root       , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.standard, _Dressing.heads[Head_Id].pivot.nose.y));
            }
            else if(chr._states[State].face.direction == _Dressing._face.direction.side)
            {
                // The side view uses the side x values. The right-eye root is zeroed onto the eyes
                // root and the left-eye root is not moved here; for this direction Eyes_Setup_
                // hides the left-eye roots and Eyes_Refresh_ hides the left-eye objects.
                PosSet          ( Image_Head.face_Lower_Root , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.side    , _Dressing.heads[Head_Id].pivot.lower.y +chr._states[State].face.lower_Position_Y_Offset));
                // Unlike the standard view, the eyes root takes its own eyes.x.side value rather
                // than the face x, while the eye parts and nose still use the face side x.
                PosSet          ( Image_Head.eyes_Root       , new Vector2(_Dressing.heads[Head_Id].pivot.eyes.x.side    , _Dressing.heads[Head_Id].pivot.eyes.y));
                PosZero         ( Image_Head.eyes_Right_Root                                                                                );
                PosSet          ( Image_Head.eyes_Parts_Root , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.side    , _Dressing.heads[Head_Id].pivot.eyes.y));
                PosSet          ( Image_Head.nose_Root       , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.side    , _Dressing.heads[Head_Id].pivot.nose.y));
            }
            else if(chr._states[State].face.direction == _Dressing._face.direction.front)
            {
                // The front view matches the standard layout except that every x comes from
                // face.x.front.
                PosSet          ( Image_Head.face_Lower_Root , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.front   , _Dressing.heads[Head_Id].pivot.lower.y +chr._states[State].face.lower_Position_Y_Offset));
                Vector2 _eyes_Position = new Vector2(_Dressing.heads[Head_Id].pivot.face.x.front, _Dressing.heads[Head_Id].pivot.eyes.y);
                PosSet          ( Image_Head.eyes_Root       , _eyes_Position                                                               );
                PosSetX         ( Image_Head.eyes_Right_Root , MyExtension.Opposite(_Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval));
                PosSetX         ( Image_Head.eyes_Left_Root  ,                      _Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval );
                PosSet          ( Image_Head.eyes_Parts_Root , _eyes_Position                                                               );
                PosSet          ( Image_Head.nose_Root       , new Vector2(_Dressing.heads[Head_Id].pivot.face.x.front   , _Dressing.heads[Head_Id].pivot.nose.y));
            }
        }
        else
        {
            // Locked-pivot branch: the same placement as above, with every table value read from
            // _Dressing.hats[Hat_Id].pivot. The state offsets and the mouth sprite offset are
            // still added.
            float   _position_Y = _Dressing.hats[Hat_Id].pivot.upper.y +chr._states[State].head.upper_Position_Y_Offset;
            PosSetY             ( Image_Head.head_Upper_Root , _position_Y                                                                  );
            PosSetY             ( Image_Head.hair_Pivot      , _Dressing.hats[Hat_Id].pivot.hair.y                                          );
            PosSetY             ( Image_Head.hat_Pivot       , _Dressing.hats[Hat_Id].pivot.hat.y                                           );
            PosSetX             ( Image_Head.head_Mouth_Pivot, _Dressing.hats[Hat_Id].pivot.face.x.side +chr.part.mouth.sprite_Offset       );
            PosSetY             ( Image_Head.face_Upper_Root , chr._states[State].face.upper_Position_Y_Offset                              );

            // Each direction case repeats its counterpart in the unlocked branch, with hat values
            // in place of head values.
            if(chr._states[State].face.direction == _Dressing._face.direction.standard)
            {
                PosSet          ( Image_Head.face_Lower_Root , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.standard, _Dressing.hats[Hat_Id].pivot.lower.y +chr._states[State].face.lower_Position_Y_Offset));
                Vector2 _eyes_Position = new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.standard, _Dressing.hats[Hat_Id].pivot.eyes.y);
                PosSet          ( Image_Head.eyes_Root       , _eyes_Position                                                               );
                PosSetX         ( Image_Head.eyes_Right_Root , MyExtension.Opposite(_Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval)  );
                PosSetX         ( Image_Head.eyes_Left_Root  ,                      _Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval   );
                PosSet          ( Image_Head.eyes_Parts_Root , _eyes_Position                                                               );
                PosSet          ( Image_Head.nose_Root       , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.standard, _Dressing.hats[Hat_Id].pivot.nose.y));
            }
            else if(chr._states[State].face.direction == _Dressing._face.direction.side)
            {
                PosSet          ( Image_Head.face_Lower_Root , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.side    , _Dressing.hats[Hat_Id].pivot.lower.y +chr._states[State].face.lower_Position_Y_Offset));
                PosSet          ( Image_Head.eyes_Root       , new Vector2(_Dressing.hats[Hat_Id].pivot.eyes.x.side    , _Dressing.hats[Hat_Id].pivot.eyes.y));
                PosZero         ( Image_Head.eyes_Right_Root                                                                                );
                PosSet          ( Image_Head.eyes_Parts_Root , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.side    , _Dressing.hats[Hat_Id].pivot.eyes.y));
                PosSet          ( Image_Head.nose_Root       , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.side    , _Dressing.hats[Hat_Id].pivot.nose.y));
            }
            else if(chr._states[State].face.direction == _Dressing._face.direction.front)
            {
                PosSet          ( Image_Head.face_Lower_Root , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.front   , _Dressing.hats[Hat_Id].pivot.lower.y +chr._states[State].face.lower_Position_Y_Offset));
                Vector2 _eyes_Position = new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.front, _Dressing.hats[Hat_Id].pivot.eyes.y);
                PosSet          ( Image_Head.eyes_Root       , _eyes_Position                                                               );
                PosSetX         ( Image_Head.eyes_Right_Root , MyExtension.Opposite(_Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval)  );
                PosSetX         ( Image_Head.eyes_Left_Root  ,                      _Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval   );
                PosSet          ( Image_Head.eyes_Parts_Root , _eyes_Position                                                               );
                PosSet          ( Image_Head.nose_Root       , new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.front   , _Dressing.hats[Hat_Id].pivot.nose.y));
            }
        }
    }
    
        
    /// <summary>
    /// Shows or hides the head's own sprites. If the hat disables the head, all three head objects
    /// are hidden and nothing else is touched. Otherwise the upper and lower sprites take the names
    /// already stored in sprite_Name.head and the chosen head colour.
    /// </summary>
    void Head_Sprite_Refresh(ref Player__Image__Head Image_Head, int Hat_Id, int Color_Head_Id, int Direction)
    {
        if(!_Dressing.hats[Hat_Id].face.disable.head)
        {
            True                ( Image_Head.head_Upper_Obj );
            True                ( Image_Head.head_Lower_Obj );
            // Sprite names are not built here. Head_Side, Head_Front, Head_Front_Down and
            // Head_Back write sprite_Name.head before calling this, and any other caller gets
            // whatever name was stored last.
            Sprite_Refresh      ( ref Image_Head.head_Upper_Sprite       , Image_Head.sprite_Name.head.upper );
            Sprite_Refresh      ( ref Image_Head.head_Lower_Sprite       , Image_Head.sprite_Name.head.lower );
            Sprite_Color        ( ref Image_Head.head_Upper_Sprite       , _Dressing._color.heads[Color_Head_Id].color );
            Sprite_Color        ( ref Image_Head.head_Lower_Sprite       , _Dressing._color.heads[Color_Head_Id].color );
            // Only the side direction draws the separate mouth piece; standard, front and any
            // other value hide it. Head_Back passes the front direction, so the mouth piece is
            // hidden in the back view as well.
            if(Direction == _Dressing._face.direction.side)
            {
                True            ( Image_Head.head_Mouth_Obj );
                Sprite_Refresh  ( ref Image_Head.head_Mouth_Sprite       , Image_Head.sprite_Name.head.mouth );
                Sprite_Color    ( ref Image_Head.head_Mouth_Sprite       , _Dressing._color.heads[Color_Head_Id].color );
            }
            else
            {
                False           ( Image_Head.head_Mouth_Obj );
            }
        }
        else
        {
            False               ( Image_Head.head_Upper_Obj );
            False               ( Image_Head.head_Lower_Obj );
            False               ( Image_Head.head_Mouth_Obj );
        }
    }


    /// <summary>
    /// Refreshes the hair layers. The four upper/lower, back/front groups are pointed at the head's
    /// hair atlas, all five groups take the names stored in sprite_Name.hair, and in each group the
    /// back sprite gets the hair colour's back shade and the front sprite its front shade.
    /// </summary>
    void Hair_Refresh(ref Player__Image__Head Image_Head, int Head_Id, int Color_Hair_Id)
    {
        // The atlas index comes from the head entry, not from the hair colour, so changing the
        // colour keeps the atlas. hair_Back_Sprites gets names and colours but no atlas call here,
        // so it keeps whatever atlas it already has.
        Sprites_Atlas     ( ref Image_Head.hair_Upper_Back_Sprites   , _Dressing.altas_Hair[_Dressing.heads[Head_Id].sprite.hair.atlas]);
        Sprites_Atlas     ( ref Image_Head.hair_Upper_Front_Sprites  , _Dressing.altas_Hair[_Dressing.heads[Head_Id].sprite.hair.atlas]);
        Sprites_Atlas     ( ref Image_Head.hair_Lower_Back_Sprites   , _Dressing.altas_Hair[_Dressing.heads[Head_Id].sprite.hair.atlas]);
        Sprites_Atlas     ( ref Image_Head.hair_Lower_Front_Sprites  , _Dressing.altas_Hair[_Dressing.heads[Head_Id].sprite.hair.atlas]);

        // Names are read from Image_Head.sprite_Name.hair, which callers must fill beforehand; the
        // Head_* direction methods do this through sprite.Set__Hair__Image__Name.
        Sprites_Refresh   ( ref Image_Head.hair_Upper_Back_Sprites   , Image_Head.sprite_Name.hair.upper_Backs);
        Sprites_Refresh   ( ref Image_Head.hair_Upper_Front_Sprites  , Image_Head.sprite_Name.hair.upper_Fronts);
        Sprites_Refresh   ( ref Image_Head.hair_Lower_Back_Sprites   , Image_Head.sprite_Name.hair.lower_Backs);
        Sprites_Refresh   ( ref Image_Head.hair_Lower_Front_Sprites  , Image_Head.sprite_Name.hair.lower_Fronts);
        Sprites_Refresh   ( ref Image_Head.hair_Back_Sprites         , Image_Head.sprite_Name.hair.backs );

        // Each group is indexed by _Image._depth.back and _Image._depth.front, so every group must
        // hold both of those slots. Back slots take _color.back and front slots take _color.front.
        Sprite_Color      ( ref Image_Head.hair_Upper_Back_Sprites [_Image._depth.back  ], _Dressing._color.hairs[Color_Hair_Id]._color.back );
        Sprite_Color      ( ref Image_Head.hair_Upper_Back_Sprites [_Image._depth.front ], _Dressing._color.hairs[Color_Hair_Id]._color.front );
        Sprite_Color      ( ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.back  ], _Dressing._color.hairs[Color_Hair_Id]._color.back );
        Sprite_Color      ( ref Image_Head.hair_Upper_Front_Sprites[_Image._depth.front ], _Dressing._color.hairs[Color_Hair_Id]._color.front );
        Sprite_Color      ( ref Image_Head.hair_Lower_Back_Sprites [_Image._depth.back  ], _Dressing._color.hairs[Color_Hair_Id]._color.back );
        Sprite_Color      ( ref Image_Head.hair_Lower_Back_Sprites [_Image._depth.front ], _Dressing._color.hairs[Color_Hair_Id]._color.front );
        Sprite_Color      ( ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.back  ], _Dressing._color.hairs[Color_Hair_Id]._color.back );
        Sprite_Color      ( ref Image_Head.hair_Lower_Front_Sprites[_Image._depth.front ], _Dressing._color.hairs[Color_Hair_Id]._color.front );
        Sprite_Color      ( ref Image_Head.hair_Back_Sprites       [_Image._depth.back  ], _Dressing._color.hairs[Color_Hair_Id]._color.back );
        Sprite_Color      ( ref Image_Head.hair_Back_Sprites       [_Image._depth.front ], _Dressing._color.hairs[Color_Hair_Id]._color.front );
    }
    
   
    /// <summary>
    /// Handles hat upper and lower sprites together with one index. The loop length comes from
    /// hat_Upper_Sprites, so hat_Lower_Sprites, both name arrays and the hat entry's hat array must
    /// each be at least that long.
    /// </summary>
    void Hat_Refresh(ref Player__Image__Head Image_Head, int Hat_Id)
    {   
        for(int i =0; i < Image_Head.hat_Upper_Sprites.Length; i++)
        {
            // Every slot of the hat uses the single atlas chosen by the hat entry's atlas index.
            Sprite_Atlas     ( ref Image_Head.hat_Upper_Sprites[i]     , _Dressing.altas_Hat[_Dressing.hats[Hat_Id].altas]);
            Sprite_Atlas     ( ref Image_Head.hat_Lower_Sprites[i]     , _Dressing.altas_Hat[_Dressing.hats[Hat_Id].altas]);
           
            Sprite_Refresh   ( ref Image_Head.hat_Upper_Sprites[i]     , Image_Head.sprite_Name.hat.uppers[i]);
            Sprite_Refresh   ( ref Image_Head.hat_Lower_Sprites[i]     , Image_Head.sprite_Name.hat.lowers[i]);

            // The upper and lower sprite of a slot share that slot's colour from the hat entry.
            Sprite_Color      ( ref Image_Head.hat_Upper_Sprites[i]     , _Dressing.hats[Hat_Id].hat[i].color );
            Sprite_Color      ( ref Image_Head.hat_Lower_Sprites[i]     , _Dressing.hats[Hat_Id].hat[i].color );
        }
    }




        /// <summary>
        /// Prepares the hat light when it is first shown: it applies the state's layout, decides
        /// visibility and draws the first frame. Step and Timer arrive by value and are not
        /// advanced here; Scale_Type and Alpha return to the caller, which keeps them and passes
        /// them to Hat_Trilinear_Update each frame.
        /// </summary>
        public void Hat_Trilinear_Set(ref Player__Image__Head Image_Head, int[] Dressing_Id, int Depth_Id, int State, int Step, float Timer,    ref int Scale_Type , ref float Alpha, Vector2 Position)
        {
             // Order matters here. Hat_Trilinear_State always switches the light root on, and only
             // Hat_Trilinear_Active, which runs after it, hides the root again and zeroes Alpha
             // for hats that are not lights.
             Hat_Trilinear_State(ref Image_Head, Dressing_Id, Depth_Id, State,        ref Scale_Type             );
             Hat_Trilinear_Active(ref Image_Head, Dressing_Id,           ref Alpha            );
             Hat_Trilinear_Refresh(ref Image_Head, Dressing_Id, Step, Timer, Scale_Type, ref Alpha, Position);
        }

        /// <summary>
        /// Lays the light out from chr._states[State].hat_Trilinear: root position, object
        /// position, angle, base scale, sprite name, depth and size. The animated object is reset
        /// to scale one so that per-frame scaling starts from a known base, and the state's scale
        /// mode is copied out to the caller.
        /// </summary>
        void Hat_Trilinear_State(ref Player__Image__Head Image_Head, int[] Dressing_Id, int Depth_Id, int State,   ref int Scale_Type)
        {
            True                               (      Image_Head.hat_Trilinear_Root );
            PosSet                             (      Image_Head.hat_Trilinear_Root, chr._states[State].hat_Trilinear.position_Root); 
            PosSet                             (      Image_Head.hat_Trilinear_Obj, chr._states[State].hat_Trilinear.position_Obj);
            AngleSet                           (      Image_Head.hat_Trilinear_Angle, chr._states[State].hat_Trilinear.angle);
            ScaleSetXY                         (      Image_Head.hat_Trilinear_Scale, chr._states[State].hat_Trilinear.scale.x, chr._states[State].hat_Trilinear.scale.y);
            // Hat_Trilinear_Refresh_ has no branch for the _null mode, so for that mode this reset
            // is the scale that stays on the animated object.
            ScaleOne                           (      Image_Head.hat_Trilinear_Obj);
            Set                                ( ref Scale_Type                  , chr._states[State].hat_Trilinear.animation.scale_Type);
            Sprite_Refresh                     ( ref Image_Head.hat_Trilinear_Sprite      , chr._states[State].hat_Trilinear.sprite_Name);
            Hat_Trilinear_Depth_Set            ( ref Image_Head, Depth_Id, State);
            Sprite_Size                        ( ref Image_Head.hat_Trilinear_Sprite      , chr._states[State].hat_Trilinear.sprite.size.width, chr._states[State].hat_Trilinear.sprite.size.height);
        }

        /// <summary>
        /// A state whose depth_Type equals the back id draws the light at this character's own back
        /// depth from player_Images[Depth_Id]. Any other value, front included, uses the single
        /// depth shared in front of all players.
        /// </summary>
        void Hat_Trilinear_Depth_Set(ref Player__Image__Head Image_Head, int Depth_Id, int State)
        {
            if(chr._states[State].hat_Trilinear.sprite.depth_Type == _hat_Trilinear.depth_Type.back )
            {
                Sprite_Depth                     ( ref Image_Head.hat_Trilinear_Sprite    , _Sprite.depth.player_Images[Depth_Id].hat_Trilinear_Back);                            
            }
            else                                                                       
            {                                                                          
                Sprite_Depth                     ( ref Image_Head.hat_Trilinear_Sprite    , _Sprite.depth.hat_Trilinear_Front_Of_Players);                            
            }
        }



        /// <summary>
        /// Only hats that pass mag.dressing.Term__Hat__Light keep the light root visible. For any
        /// other hat the root is hidden and the caller's Alpha is forced to 0, so a later switch to
        /// a light hat fades in from nothing. The sprite alpha is written in both cases.
        /// </summary>
        public void Hat_Trilinear_Active(ref Player__Image__Head Image_Head, int[] Dressing_Id,    ref float Alpha)
        {
            if(mag.dressing.Term__Hat__Light                                  ( Dressing_Id[_Dressing._type.hat])){                
                True                               (     Image_Head.hat_Trilinear_Root                );
            }
            else
            {
                False                              (     Image_Head.hat_Trilinear_Root                );
                Zero                               ( ref Alpha                                           );
            }
            Sprite_Alpha                       ( ref Image_Head.hat_Trilinear_Sprite, Alpha        );
        }


        /// <summary>
        /// Per-frame driver. For a hat that is not a light it does nothing, leaving Step, Timer,
        /// Time_ and Alpha unchanged. Otherwise it advances the step timer, picks the next duration
        /// when told to, and redraws the light from the current Step and Timer.
        /// </summary>
        public void Hat_Trilinear_Update(ref Player__Image__Head Image_Head, int[] Dressing_Id,    ref int Step, ref float Timer, ref float Time_, int Scale_Type, ref float Alpha, Vector2 Position)
        {
            if(mag.dressing.Term__Hat__Light(Dressing_Id[_Dressing._type.hat]))
            {
                   // Term_Timer_Step_Loop gets the step and timer by ref, together with 1,
                   // step_Max (4) and the current duration Time_. When it reports true, Time_ is
                   // chosen from the resulting Step: stay (1) for the held steps 1 and 3, and fade
                   // (1.5) for the blending steps 2 and 4. The fade value is also the end time of
                   // every curve built in Init, so a blending step spans its whole curve.
                   if(Term_Timer_Step_Loop                 ( ref Step, 1, _hat_Trilinear.animation.step_Max, ref Timer, Time_, true))
                {
                        if(Step == 1 || Step == 3)
                    {
                        Set                                ( ref Time_             , _hat_Trilinear.animation._time.stay);
                    }
                    else
                    {
                        Set                                ( ref Time_             , _hat_Trilinear.animation._time.fade);
                    }
                }

                Hat_Trilinear_Refresh(ref Image_Head, Dressing_Id, Step, Timer, Scale_Type, ref Alpha, Position);
            }
        }

        /// <summary>
        /// Moves the light's overall Alpha toward 1 while the display test passes and toward 0
        /// while it fails, redrawing in both cases. Once Alpha is 0 and the test fails, nothing is
        /// drawn or changed. Alpha lives in the caller's variable between frames.
        /// </summary>
        void Hat_Trilinear_Refresh(ref Player__Image__Head Image_Head, int[] Dressing_Id, int Step, float Timer, int Scale_Type,    ref float Alpha, Vector2 Position)
        {
            if(Term_Hat_Trilinear_Display                 ( Dressing_Id, Position))
            {
                   // The rise per call is alpha.speed (2) passed through MyExtension.TiMe, and
                   // Check_Target_Smaller is given 1 as the cap. Once Alpha reaches 1 this block
                   // is skipped and the frame is only redrawn.
                   if(Alpha <1){
                    float   Alpha__Max = Alpha + MyExtension.TiMe( _hat_Trilinear.alpha.speed);
                    Check_Target_Smaller               ( ref Alpha             , Alpha__Max , 1                              );
                }

                Hat_Trilinear_Refresh_               (    ref Image_Head                       , Step, Timer, Scale_Type, Alpha);
            }
            else if(Alpha > 0)
            {
                // Fading out still redraws so that the fall is visible. The floor passed to
                // Check_Target_Bigger is 0, which matches the Alpha > 0 test that stops further
                // redraws.
                float   Alpha__Min = Alpha - MyExtension.TiMe( _hat_Trilinear.alpha.speed);
                Check_Target_Bigger                ( ref Alpha             , Alpha__Min , 0                              );
                Hat_Trilinear_Refresh_               (    ref Image_Head                       , Step, Timer, Scale_Type, Alpha);
            }
        }

        /// <summary>
        /// Draws one frame: it gets the scale, the RGB and a step-dependent alpha multiplier from
        /// the animation, applies the scale only on the axes named by Scale_Type, and sets the
        /// sprite colour. The final alpha is Alpha × alpha.offset (0.85) × the multiplier; at full
        /// Alpha this is 1 × 0.85 × 1 = 0.85 in step 3 and 1 × 0.85 × 0.7 = 0.595 in step 1.
        /// </summary>
        void Hat_Trilinear_Refresh_(ref Player__Image__Head Image_Head, int Step, float Timer, int Scale_Type, float Alpha)
        {
            // These defaults survive when Step is outside 1 to 4: unit scale, RGB of 0,0,0 from
            // the fresh array, and a multiplier of 1.
            float   _scale          = 1                                  ;
            float[] _color          = new float[3]                       ;
            float   _alpha_Hardware = 1                                  ;
        
            Hat_Trilinear_Refresh_Animation( ref _scale, ref _color, ref _alpha_Hardware                     , Step  , Timer                 );

            // No branch matches _null, so that mode leaves the object at the scale
            // Hat_Trilinear_State reset it to; x and y scale only the named axis.
            if(      Scale_Type == _hat_Trilinear.animation.scale_Type.full)
            {
                        ScaleSet                         (      Image_Head.hat_Trilinear_Obj  , _scale                  );
            }
            else if( Scale_Type == _hat_Trilinear.animation.scale_Type.x   )
            {
                        ScaleSetX                        (      Image_Head.hat_Trilinear_Obj  , _scale                  );
            }
            else if( Scale_Type == _hat_Trilinear.animation.scale_Type.y   )
            {
                        ScaleSetY                        (      Image_Head.hat_Trilinear_Obj  , _scale                  );
            }

                        // The RGB comes from the animation, while the alpha combines the fade
                        // level, the fixed offset and the step multiplier.
                        Sprite_Color                     ( ref Image_Head.hat_Trilinear_Sprite, new Color(     _color[0] ,        _color[1] ,        _color[2] ,        Alpha *_hat_Trilinear.alpha.offset *_alpha_Hardware));
        }

        /// <summary>
        /// Returns scale, colour and alpha multiplier for the current step: step 1 holds the start
        /// look, step 2 blends from start to end, step 3 holds the end look and step 4 blends back.
        /// Each blending step meets the held steps at its ends. Step 2 at Timer 0 gives scale 1,
        /// the start colour and alpha 0.7, like step 1, and at Timer 1.5 gives scale 0.8, the end
        /// colour and alpha 1, like step 3; step 4 runs the same values the other way.
        /// </summary>
        void Hat_Trilinear_Refresh_Animation(ref float Scale, ref float[] Color_, ref float Alpha, int Step, float Timer)
        {
            // Held start: full size, the start colour and the lowest multiplier, alpha_Min (0.7).
            if(Step == 1)
            {
                One          ( ref Scale                                            );
                int id = 0;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation._color_Start.r );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation._color_Start.g );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation._color_Start.b );
                id++;
                
                    Set                                ( ref Alpha             , _hat_Trilinear.animation.alpha_Min      );
             }
            else if(Step == 2)
            {
                            // Scale and colour read their curves directly at Timer; for example,
                            // Timer 0.75 gives scale 0.9 and each channel halfway between start
                            // and end.
                            Set                                ( ref Scale             , _hat_Trilinear.animation.anim_Scale.Evaluate(Timer )    );
                int id = 0;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation.anim_Color[id].Evaluate(Timer )  );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation.anim_Color[id].Evaluate(Timer )  );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation.anim_Color[id].Evaluate(Timer )  );
                id++;
                
                   // Alpha reads its curve mirrored, at fade − Timer, so it rises while the scale
                   // shrinks. Timer 0.3 gives Evaluate(1.2) = 1 − 0.2 × 1.2 = 0.76.
                   float   Time_               =  _hat_Trilinear.animation._time.fade -Timer                   ;
                    Set                                ( ref Alpha             , _hat_Trilinear.animation.anim_Alpha.Evaluate(Time_ )                         );
            }
            else if(Step == 3)
            {
                            // Held end: the smallest scale, the end colour and the full multiplier
                            // of 1.
                            Set                                ( ref Scale             , _hat_Trilinear.animation.scale_Min     );
                  int id = 0;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation._color_End.r  );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation._color_End.g  );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation._color_End.b  );
                id++;
            
                    Set                                ( ref Alpha             , 1                                      );
            }
            else if(Step == 4)
            {
               // The mirrored time makes scale and colour travel back from end to start: Timer 0
               // gives Evaluate(1.5) = 0.8 and Timer 1.5 gives Evaluate(0) = 1.
               float    Time_               =  _hat_Trilinear.animation._time.fade -Timer                                      ;
                    Set                                ( ref Scale             , _hat_Trilinear.animation.anim_Scale.Evaluate(Time_    ));

                int id = 0;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation.anim_Color[id].Evaluate(Time_ )    );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation.anim_Color[id].Evaluate(Time_ )    );
                id++;
                    Set                                ( ref Color_[id]        , _hat_Trilinear.animation.anim_Color[id].Evaluate(Time_ )    );
                id++;
            
            
                    // Here alpha reads its curve forward, falling from 1 at Timer 0 to 0.7 at
                    // Timer 1.5, the reverse of step 2.
                    Set                                ( ref Alpha             , _hat_Trilinear.animation.anim_Alpha.Evaluate(Timer   )      );
            }
        }

        /// <summary>
        /// True only for a light hat that is either at night, according to
        /// mag.bg.period.Term__Night, or at a Position.y below MyExtension.TPS of one less than the
        /// world horizon. Any other hat returns false whatever the time or place.
        /// </summary>
        bool Term_Hat_Trilinear_Display(int[] Dressing_Id, Vector2 Position)
        {
            if(mag.dressing.Term__Hat__Light(Dressing_Id[_Dressing._type.hat]))
            {
                   if(mag.bg.period.Term__Night())
                {
                    return  true;
                }
                else if(Position.y < MyExtension.TPS(mag.tile.world_Size.horizon -1))
                {
                    return  true;
                }
            }

            return  false;
        }


        /// <summary>
        /// Sets the back-hair depth for one of three layers, all from this character's
        /// player_Images[Depth_Id]: back uses the first hair_Back_Backs slot, middle uses
        /// hair_Middles slot 6 and front uses the first hair_Fronts slot. Any other Depth value
        /// leaves the sprites unchanged.
        /// </summary>
        public void Hair_Back_Depth(ref UISprite[] Sprites, int Depth, int Depth_Id)
        {
            if(Depth == chr.state._hair._back._depth.back)
            {
                Sprites_Depth_Add( ref Sprites, _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[0], 0, 0);
            }
            else if(Depth == chr.state._hair._back._depth.middle)
            {
                Sprites_Depth_Add( ref Sprites, _Sprite.depth.player_Images[Depth_Id].hair_Middles [6], 0, 0);
            }
            else if(Depth == chr.state._hair._back._depth.front)
            {
                Sprites_Depth_Add( ref Sprites, _Sprite.depth.player_Images[Depth_Id].hair_Fronts [0], 0, 0);
            }
        }


        /// <summary>
        /// Sets the whole face in a fixed order. Each feature reads its face entry together with
        /// the hat id, because a hat can disable or recolour features. Eyes and brows both receive
        /// Blink_Step so that they blink together, and brows and beard share the hair colour.
        /// </summary>
        public void Face_Set(ref Player__Image__Head Image_Head, int[] Dressing_Id, int Direction, int Eyes_State, int Blink_Step, int Nose_State, int Face_Plus_Lower_State, int Face_Plus_Upper_State, int Beard_State, int Mouth_State)
        {
            Eyes_Set                       ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.eyeball], Dressing_Id[_Dressing._type._color.eyelid], Direction, Eyes_State, Blink_Step);
            Eyes_Parts_Set                 ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat],                                                    Direction                                  );
            Brow_Set                       ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.hair   ], Direction, Blink_Step);
            Nose_Set                       ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.nose   ], Direction);
            Face_Plus_Lower_Set            ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat],                                                    Direction, Face_Plus_Lower_State);
            Face_Plus_Upper_Set            ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat],                                                    Direction, Face_Plus_Upper_State);
            Beard_Set                      ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.hair   ], Direction, Beard_State  );
            Mouth_Set                      ( ref Image_Head,  Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.mouth  ], Direction, Mouth_State  );
        }

        /// <summary>
        /// Common steps for a single face sprite: show the object, set its name as root plus the
        /// table tail, size it, and apply scale and position to the pivot rather than the object.
        /// Because it always switches Object on, an object hidden on an earlier call reappears as
        /// soon as its entry is enabled again.
        /// </summary>
        void Face_Sprite_Refresh(GameObject Pivot, GameObject Object, ref UISprite Sprite, string Sprite_Name_Root, string Sprite_Name_Tail,    Vector2 Size, Vector2 Scale, Vector2 Position)
        {
            True                    (      Object);
            Sprite_Refresh          ( ref Sprite                    ,  Sprite_Name_Root + Sprite_Name_Tail );
            Sprite_Size             (      Object,        ref Sprite                    ,  Size                     );
            ScaleSet                (      Pivot                    ,  Scale                                        );
            PosSet                  (      Pivot                    ,  Position                                     );
        }

        /// <summary>
        /// Places and enables the eye roots (Eyes_Setup) before refreshing the eye sprites
        /// (Eyes_Refresh). The refresh can then hide single objects under roots that the setup has
        /// just enabled.
        /// </summary>
        public void Eyes_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Color_Eyeball_Id, int Color_Eyelid_Id, int Direction, int Eyes_State, int Blink_Step)
        {
            Eyes_Setup             ( ref Image_Head, Face_Id, Hat_Id, Direction                                               );
            Eyes_Refresh           ( ref Image_Head, Face_Id, Direction, Eyes_State, Blink_Step, Color_Eyeball_Id, Color_Eyelid_Id);
        }

        /// <summary>
        /// A hat that disables eyes hides all six eye roots, on both sides. Otherwise Eyes_Setup_
        /// decides which side's roots are shown and where they go.
        /// </summary>
        public void Eyes_Setup(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Direction)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.eyes)
            {
                Eyes_Setup_           (      Image_Head.eyeball_Right_Root , Image_Head.eye_Socket_Right_Root , Image_Head.eyes_Plus_Right_Root,
                                             Image_Head.eyeball_Left_Root  , Image_Head.eye_Socket_Left_Root  , Image_Head.eyes_Plus_Left_Root,
                                             Face_Id, Direction                                                                               );
            }
            else
            {
                Active            (      Image_Head.eyeball_Right_Root , false      );
                Active            (      Image_Head.eye_Socket_Right_Root , false   );
                Active            (      Image_Head.eyes_Plus_Right_Root, false     );
                                  
                Active            (      Image_Head.eyeball_Left_Root  , false      );
                Active            (      Image_Head.eye_Socket_Left_Root  , false   );
                Active            (      Image_Head.eyes_Plus_Left_Root, false      );
            }
        }
        /// <summary>
        /// Turns on the right-eye roots and places the right eyeball and socket from the face's
        /// eyes entry plus its offset. For standard and front, the left roots are shown and placed
        /// as well. For every other direction the left roots are hidden and only the right side is
        /// placed. No position is given to the eyes-plus roots here.
        /// </summary>
        public void Eyes_Setup_(GameObject Eyeball_Right_Root, GameObject Eye_Socket_Right_Root, GameObject Eyes_Plus_Right_Root,
                                           GameObject Eyeball_Left_Root, GameObject Eye_Socket_Left_Root, GameObject Eyes_Plus_Left_Root, int Face_Id, int Direction)
        {
            Active             (      Eyeball_Right_Root , true          );
            Active             (      Eye_Socket_Right_Root , true       );
            Active             (      Eyes_Plus_Right_Root , true     );   

            int Eyes_Id      = _Dressing.faces[Face_Id].eyes.id; 
            Vector2 Offset  = _Dressing.faces[Face_Id].eyes.position_Offset;
            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
                Active             ( Eyeball_Left_Root           , true        );                 
                Active             ( Eye_Socket_Left_Root           , true     );                    
                Active             ( Eyes_Plus_Left_Root            , true     );   
                
                // Each position is looked up by side and by part (eyeball or socket) and shifted
                // by the face's position_Offset; for example, a table eyeball at (2, 1) with an
                // offset of (0, -1) gives (2, 0).
                PosSet             ( Eyeball_Right_Root                         , _Dressing.face_Eyess[Eyes_Id].position[_Dressing._face.right, _Dressing._face.eyes.type.eyeball] + Offset);
                PosSet             ( Eye_Socket_Right_Root                      , _Dressing.face_Eyess[Eyes_Id].position[_Dressing._face.right, _Dressing._face.eyes.type.socket] + Offset);

                PosSet             ( Eyeball_Left_Root                          , _Dressing.face_Eyess[Eyes_Id].position[ _Dressing._face.left, _Dressing._face.eyes.type.eyeball] + Offset);
                PosSet             ( Eye_Socket_Left_Root                       , _Dressing.face_Eyess[Eyes_Id].position[ _Dressing._face.left, _Dressing._face.eyes.type.socket] + Offset);
            }
            else
            {
                Active             ( Eyeball_Left_Root           , false               );
                Active             ( Eye_Socket_Left_Root           , false            );
                Active             ( Eyes_Plus_Left_Root            , false            );   

                PosSet             ( Eyeball_Right_Root                         , _Dressing.face_Eyess[Eyes_Id].position[_Dressing._face.right, _Dressing._face.eyes.type.eyeball] + Offset);
                PosSet             ( Eye_Socket_Right_Root                      , _Dressing.face_Eyess[Eyes_Id].position[_Dressing._face.right, _Dressing._face.eyes.type.socket] + Offset);
            }
        }

        public void Eyes_Refresh(ref Player__Image__Head Image_Head, int Face_Id, int Direction, int Eyes_State, int Blink_Step, int Color_Eyeball_Id, int Color_Eyelid_Id)
        {
            // The caller's eye state may be swapped for the blink state before any sprite is
            // chosen.
            int     _eyes_State   = Eyes_State_Blink_Check( Eyes_State, Blink_Step );
            Eyes_Refresh_                                          (      Image_Head.eyeball_Right_Pivot   , Image_Head.eyeball_Right_Obj   , ref Image_Head.eyeball_Right_Sprite,
                                                                                                              Image_Head.eye_Socket_Right_Pivot, Image_Head.eye_Socket_Right_Obj, ref Image_Head.eye_Socket_Right_Sprite,
                                                                                                              Image_Head.eyes_Plus_Right_Pivot, Image_Head.eyes_Plus_Right_Obj, ref Image_Head.eyes_Plus_Right_Sprite,
                                                                                                              Image_Head.eyeball_Left_Pivot   , Image_Head.eyeball_Left_Obj   , ref Image_Head.eyeball_Left_Sprite,
                                                                                                              Image_Head.eye_Socket_Left_Pivot, Image_Head.eye_Socket_Left_Obj, ref Image_Head.eye_Socket_Left_Sprite,
                                                                                                              Image_Head.eyes_Plus_Left_Pivot, Image_Head.eyes_Plus_Left_Obj, ref Image_Head.eyes_Plus_Left_Sprite,
                                                                                                              Face_Id, Direction, _eyes_State, Color_Eyeball_Id, Color_Eyelid_Id);
        }

        /// <summary>
        /// Only the standard state blinks: it becomes the blink state whenever Blink_Step is not 1,
        /// for example on step 2 or 3. Any other state, such as sleep, passes through unchanged, so
        /// step 1 is the open-eyes step.
        /// </summary>
        int Eyes_State_Blink_Check(int Eyes_State, int Blink_Step)
        {
            if(Eyes_State == _Dressing._face.eyes.state.standard   &&  Blink_Step != 1)
            {
                return _Dressing._face.eyes.state.blink;
            }

            return  Eyes_State;  
        }

        /// <summary>
        /// Refreshes the eyeball, socket and eyes-plus sprites for each visible side. Standard and
        /// front refresh both sides, and any other direction refreshes the right side and hides the
        /// three left objects. Eyeball and socket names start with the player-eyes root, and
        /// eyes-plus names start with the player-plus root.
        /// </summary>
        public void Eyes_Refresh_(GameObject Eyeball_Right_Pivot   , GameObject Eyeball_Right_Obj   , ref UISprite Eyeball_Right_Sprite,
                                  GameObject Eye_Socket_Right_Pivot, GameObject Eye_Socket_Right_Obj, ref UISprite Eye_Socket_Right_Sprite,
                                  GameObject Eyes_Plus_Right_Pivot,  GameObject Eyes_Plus_Right_Obj,  ref UISprite Eyes_Plus_Right_Sprite,
                                  GameObject Eyeball_Left_Pivot ,    GameObject Eyeball_Left_Obj   ,  ref UISprite Eyeball_Left_Sprite,
                                  GameObject Eye_Socket_Left_Pivot , GameObject Eye_Socket_Left_Obj,  ref UISprite Eye_Socket_Left_Sprite,
                                  GameObject Eyes_Plus_Left_Pivot,   GameObject Eyes_Plus_Left_Obj,   ref UISprite Eyes_Plus_Left_Sprite,
                                  int Face_Id, int Direction, int Eyes_State, int Color_Eyeball_Id, int Color_Eyelid_Id)
        {
            string Sprite_Name_Root      =                  str_Player + str_Eyes + str_Underline;
            string Eyes_Plus_sprite_Name_Root = str_Player + str_Plus  + str_Underline;

            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
               Eyes_Main_Refresh           (    Eyeball_Right_Pivot, Eyeball_Right_Obj, ref Eyeball_Right_Sprite, Face_Id, Direction, Eyes_State, _Dressing._face.right, _Dressing._face.eyes.type.eyeball, Sprite_Name_Root, Color_Eyeball_Id, Color_Eyelid_Id);
               Eyes_Main_Refresh           (    Eye_Socket_Right_Pivot                                              , Eye_Socket_Right_Obj                                     , ref Eye_Socket_Right_Sprite                                     , Face_Id, Direction, Eyes_State, _Dressing._face.right, _Dressing._face.eyes.type.socket , Sprite_Name_Root, Color_Eyeball_Id, Color_Eyelid_Id); 
               Eyes_Plus_Refresh           (    Eyes_Plus_Right_Pivot                                               , Eyes_Plus_Right_Obj                                     , ref Eyes_Plus_Right_Sprite                                     , Face_Id                   , _Dressing._face.right                               , Eyes_Plus_sprite_Name_Root);

               Eyes_Main_Refresh           (    Eyeball_Left_Pivot, Eyeball_Left_Obj, ref Eyeball_Left_Sprite , Face_Id, Direction, Eyes_State,  _Dressing._face.left, _Dressing._face.eyes.type.eyeball, Sprite_Name_Root, Color_Eyeball_Id, Color_Eyelid_Id);                       
               Eyes_Main_Refresh           (    Eye_Socket_Left_Pivot                                               ,  Eye_Socket_Left_Obj                                    , ref Eye_Socket_Left_Sprite                                      , Face_Id, Direction, Eyes_State,  _Dressing._face.left, _Dressing._face.eyes.type.socket , Sprite_Name_Root, Color_Eyeball_Id, Color_Eyelid_Id);   
               Eyes_Plus_Refresh           (    Eyes_Plus_Left_Pivot                                                ,  Eyes_Plus_Left_Obj                                     , ref Eyes_Plus_Left_Sprite                                       , Face_Id                   ,  _Dressing._face.left                               , Eyes_Plus_sprite_Name_Root);
            }
            else
            {
               Eyes_Main_Refresh           (    Eyeball_Right_Pivot, Eyeball_Right_Obj, ref Eyeball_Right_Sprite, Face_Id, Direction, Eyes_State,  _Dressing._face.right, _Dressing._face.eyes.type.eyeball, Sprite_Name_Root, Color_Eyeball_Id, Color_Eyelid_Id);                        
               Eyes_Main_Refresh           (    Eye_Socket_Right_Pivot                                              , Eye_Socket_Right_Obj                                     , ref Eye_Socket_Right_Sprite                                     , Face_Id, Direction, Eyes_State,  _Dressing._face.right, _Dressing._face.eyes.type.socket , Sprite_Name_Root, Color_Eyeball_Id, Color_Eyelid_Id);    
               Eyes_Plus_Refresh           (    Eyes_Plus_Right_Pivot                                               , Eyes_Plus_Right_Obj                                     , ref Eyes_Plus_Right_Sprite                                     , Face_Id                   ,  _Dressing._face.right                              , Eyes_Plus_sprite_Name_Root);

               Active                      (    Eyeball_Left_Obj                , false   );
               Active                      (    Eye_Socket_Left_Obj             , false   );
               Active                      (    Eyes_Plus_Left_Obj              , false   );
            }
        }

        /// <summary>
        /// Draws one eyeball or socket from the face's eyes entry at states[Eyes_State, Part,
        /// Type]. A disabled entry hides only the object and leaves its pivot and root as they
        /// were. The position uses the standard value for standard and front and the side value for
        /// any other direction.
        /// </summary>
        void Eyes_Main_Refresh(GameObject Pivot, GameObject Object, ref  UISprite  Sprite, int Face_Id, int Direction, int Eyes_State, int Part , int Type , string  Sprite_Name_Root, int Color_Eyeball_Id, int Color_Eyelid_Id)
        {
            int Eyes_Id     = _Dressing.faces[Face_Id].eyes.id;
            if(_Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].enable)
            {
                Vector2 _position= Vector2.zero;                                                                                                                                                         
                if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)                                                              
                {                                                                                                                                                    
                    Set                                    ( ref _position                                                  , _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].position.standard                                    );
                }
                else                                                                                                                                                 
                {                                                                                                                                                    
                    Set                                    ( ref _position                                                  , _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].position.side                                        );
                }

                Face_Sprite_Refresh                        (      Pivot, Object, ref  Sprite,  Sprite_Name_Root,  _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].sprite_Name         ,
                                                                  _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].size, _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].scale     , _position);    

                // The angle goes on the pivot after Face_Sprite_Refresh, which sets only scale and
                // position there.
                AngleSet                                   (      Pivot                                                   , _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].angle  );                                                               

                // Colour rule: eyeballs take the player's eyeball colour and sockets the eyelid
                // colour, unless the entry's color_Lock is set, in which case the entry's own
                // colour is used. Any other type always uses the entry colour.
                if(Type == _Dressing._face.eyes.type.eyeball)
                {
                    if(!_Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].color_Lock)
                    {
                        Sprite_Color                       ( ref  Sprite                                                  , _Dressing._color.eyeballs[Color_Eyeball_Id].color                                  );
                    }
                    else
                    {
                        Sprite_Color                       ( ref  Sprite                                                   , _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].color);
                    }
                }
                else if(Type == _Dressing._face.eyes.type.socket)
                {
                       if(!_Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].color_Lock)
                    {
                        Sprite_Color                       ( ref  Sprite                                                   , _Dressing._color.eyelids[Color_Eyelid_Id].color );
                    }
                    else
                    {
                        Sprite_Color                       ( ref  Sprite                                                  , _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].color);
                    }
                }
                else
                {
                    Sprite_Color                           ( ref  Sprite                                                  , _Dressing.face_Eyess[Eyes_Id].states[Eyes_State, Part, Type].color);
                }
            }
            else
            {
                Active                                     (      Object                                                  , false                                                                                );
            }
        }
        
        /// <summary>
        /// Draws the eyes-plus sprite for one side from the face's eyes_Plus entry. It always uses
        /// the entry's own colour, and a disabled side hides only the object.
        /// </summary>
        void Eyes_Plus_Refresh(GameObject Pivot, GameObject Object, ref UISprite  Sprite, int Face_Id, int Part, string Sprite_Name_Root)
        {
            if(_Dressing.face_Eyes_Pluss[_Dressing.faces[Face_Id].eyes_Plus].sprites[Part].enable)
            {
                Face_Sprite_Refresh                        ( Pivot, Object, ref  Sprite, Sprite_Name_Root , _Dressing.face_Eyes_Pluss[_Dressing.faces[Face_Id].eyes_Plus].sprites[Part].sprite_Name, 
                                                            _Dressing.face_Eyes_Pluss[_Dressing.faces[Face_Id].eyes_Plus].sprites[Part].size, _Dressing.face_Eyes_Pluss[_Dressing.faces[Face_Id].eyes_Plus].sprites[Part].scale, _Dressing.face_Eyes_Pluss[_Dressing.faces[Face_Id].eyes_Plus].sprites[Part].position);
                Sprite_Color                               ( ref  Sprite                   ,_Dressing.face_Eyes_Pluss[_Dressing.faces[Face_Id].eyes_Plus].sprites[Part].color);
            }
            else
            {
                Active                                     (Object                                                                                                  , false);
            }
        }

        /// <summary>
        /// Positions the eye-part pivots first and then refreshes each part's sprite.
        /// </summary>
        public void Eyes_Parts_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Direction)
        {
            Eyes_Parts_Setup                    ( ref Image_Head, Face_Id, Hat_Id, Direction);
            Eyes_Parts_Refresh                  ( ref Image_Head, Face_Id, Direction        );
        }

        /// <summary>
        /// A hat that disables eye parts hides every part pivot; otherwise the face entry decides.
        /// </summary>
        public void Eyes_Parts_Setup(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Direction)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.eyes_Parts)
            {
                Eyes_Parts_Setup_                    (      Image_Head.eyes_Parts_Pivots                    , Face_Id, Direction);
            }
            else
            {
                Actives                              (      Image_Head.eyes_Parts_Pivots, false, 0          , 0                 );
            }
        }
        /// <summary>
        /// When the face has eye parts, every pivot is shown and each part is moved to the same
        /// spot: x from position.x indexed by Direction, and y from the entry's y plus the face's
        /// offset. Direction is used as an array index here, so it must be a valid index into
        /// position.x. The loop runs over the entry's sprite count, so the pivot array must be at
        /// least that long.
        /// </summary>
        public void Eyes_Parts_Setup_(GameObject[] Eyes_Parts_Pivots, int Face_Id, int Direction)
        {
            if(_Dressing.faces[Face_Id].eyes_Parts.enable)
            {
                Actives                              (     Eyes_Parts_Pivots, true                                     , 0                              , 0);

                int _id                 =  _Dressing.faces[Face_Id].eyes_Parts.id;

                for(int part  = 0; part < _Dressing.face_Eyes_Partss[_id].sprites.Length; part++)
                {
                    // Every part gets the same position; for example, a table y of 2 with an
                    // offset of -1 and an x[Direction] of 3 gives (3, 1).
                    float Position_Y    =  _Dressing.face_Eyes_Partss[_id].position.y + _Dressing.faces[Face_Id].eyes_Parts.position_Offset.y;
                    Vector2 Position    =  new Vector2( _Dressing.face_Eyes_Partss[_id].position.x[Direction], Position_Y);
                    PosSet                               (     Eyes_Parts_Pivots[part]                         , Position                       );
                }
            }
            else
            {
                Actives                              (     Eyes_Parts_Pivots, false                                    , 0                              , 0);
            }
        }

        public void Eyes_Parts_Refresh(ref Player__Image__Head Image_Head, int Face_Id, int Direction)
        {
            Eyes_Parts_Refresh_                     ( Image_Head.eyes_Parts_Objs, ref Image_Head.eyes_Parts_Sprites, Face_Id, Direction);
        }
        /// <summary>
        /// Shows each enabled part with its name for the current Direction and its colour, and
        /// hides disabled parts. It does not check the face's eyes_Parts.enable flag; when that
        /// flag is off, visibility rests on the pivots handled by Eyes_Parts_Setup_.
        /// </summary>
        public void Eyes_Parts_Refresh_(GameObject[] Objects, ref UISprite[] Sprites, int Face_Id, int Direction)
        {
            int Eyes_Id = _Dressing.faces[Face_Id].eyes_Parts.id;
            for(int part = 0; part < _Dressing.face_Eyes_Partss[Eyes_Id].sprites.Length; part++)
            {
                if(_Dressing.face_Eyes_Partss[Eyes_Id].sprites[part].enable)
                {
                    Active                               (      Objects[part]                   , true           );

                    // The name is the player, eyes and parts prefixes joined with the part's name
                    // for this Direction, so Direction is again used as an index.
                    string Sprite_Name = str_Player + str_Eyes + str_Parts + str_Underline + _Dressing.face_Eyes_Partss[Eyes_Id].sprites[part].sprite_Names[Direction];
                    Sprite_Refresh                       ( ref  Sprites[part]                    ,       Sprite_Name     );
                    Sprite_Color                         ( ref  Sprites[part]                    ,     _Dressing.face_Eyes_Partss[Eyes_Id].sprites[part].color);
                }
                else
                {
                    Active                               (      Objects[part]                   , false          );
                }
            }
        }

        /// <summary>
        /// A hat that disables brows hides every brow root; otherwise Brow_Set_ draws them.
        /// </summary>
        public void Brow_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Color_Hair_Id, int Direction, int Blink_Step)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.brow)
            {
                Brow_Set_                      (     Image_Head.brow_Roots, Image_Head.brow_Objs, Image_Head.brow_Sprites, Face_Id, Hat_Id, Color_Hair_Id, Direction, Blink_Step);
            }
            else
            {
                Actives                        (     Image_Head.brow_Roots, false, 0              , 0                                                                     );
            }
        }
        /// <summary>
        /// Standard and front draw each brow sprite listed for the face; other directions draw only
        /// the right part and hide the left root. Parts are addressed by _Dressing._face.right and
        /// _Dressing._face.left, so those ids must be valid indices into the root, object and
        /// sprite arrays.
        /// </summary>
        public void Brow_Set_(GameObject[] Roots, GameObject[] Objects, UISprite[] Sprites, int Face_Id, int Hat_Id, int Color_Hair_Id, int Direction, int Blink_Step)
        {
            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
                for(int part = 0; part < _Dressing.face_Brows[_Dressing.faces[Face_Id].brow].sprites.Length; part++)
                {
                    Brow_Set__                (    Roots, Objects, Sprites, part, Face_Id, Hat_Id, Color_Hair_Id, Blink_Step);
                }
            }
            else
            {
                Brow_Set__                (    Roots, Objects, Sprites ,_Dressing._face.right, Face_Id, Hat_Id, Color_Hair_Id, Blink_Step);

                Active                    (    Roots[_Dressing._face.left]                                  , false           );
            }
        }
        /// <summary>
        /// Draws one brow part and then positions it for the current blink step. A disabled part
        /// hides its root.
        /// </summary>
        void Brow_Set__(GameObject[] Roots, GameObject[] Objects, UISprite[] Sprites, int Part, int Face_Id, int Hat_Id, int Color_Hair_Id, int Blink_Step)
        {
            int Brow_Id = _Dressing.faces[Face_Id].brow;
            if(_Dressing.face_Brows[Brow_Id].sprites[Part].enable)
            {
                Active                (       Roots[Part]                               , true                                                    );

                string Sprite_Name   =  str_Player + str_Brow + str_Underline + _Dressing.face_Brows[Brow_Id].sprites[Part].sprite_Name;
                Sprite_Refresh        ( ref   Sprites[Part]                         ,    Sprite_Name                       );
                Sprite_Size           (       Objects[Part]     ,   ref Sprites[Part],    _Dressing.face_Brows[Brow_Id].sprites[Part].size);
                ScaleSet              (       Roots[Part]                             ,    _Dressing.face_Brows[Brow_Id].sprites[Part].scale);

                // Colour precedence: a hat brow lock wins, then a lock on the face's brow entry,
                // and only when neither is set does the brow take the hair colour's front shade.
                if(!_Dressing.hats[Hat_Id].face.brow.color_.lock_)
                {
                    if(!_Dressing.face_Brows[Brow_Id].color_.lock_)
                    {
                        Sprite_Color  ( ref   Sprites[Part]                        ,     _Dressing._color.hairs[Color_Hair_Id]._color.front);
                    }
                    else
                    {
                        Sprite_Color  ( ref   Sprites[Part]                        ,     _Dressing.face_Brows[Brow_Id].color_.value);
                    }
                }
                else
                {
                    Sprite_Color      ( ref   Sprites[Part]                        ,     _Dressing.hats[Hat_Id].face.brow.color_.value);
                }

                // Placed last so that the position follows the same blink rule as Brow_Position.
                Brow_Position_        (       Roots, Part, Face_Id, Blink_Step);
            }
            else
            {
                Active                (       Roots[Part]                               , false                                                   );
            }
        }

        /// <summary>
        /// Moves the brows for the current blink step without touching names, sizes or colours. It
        /// selects parts the same way as Brow_Set_: every listed part for standard and front, and
        /// only the right part otherwise.
        /// </summary>
        public void Brow_Position(ref Player__Image__Head Image_Head, int Face_Id, int Direction, int Blink_Step)
        {
            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
                for(int part = 0; part < _Dressing.face_Brows[_Dressing.faces[Face_Id].brow].sprites.Length; part++)
                {
                    Brow_Position_    (    Image_Head.brow_Roots , part , Face_Id               , Blink_Step);
                }
            }
            else
            {
                Brow_Position_    (     Image_Head.brow_Roots,    _Dressing._face.right,  Face_Id               , Blink_Step);
            }
        }
        /// <summary>
        /// Y is the standard height, plus blink_Offset whenever Blink_Step is not 1, which is the
        /// same rule that turns standard eyes into blink. For example, a standard of 4 with an
        /// offset of -1 gives 3 on step 2 and 4 on step 1.
        /// </summary>
        private void Brow_Position_(GameObject[] Roots, int Part, int Face_Id, int Blink_Step)
        {
            int Brow_Id= _Dressing.faces[Face_Id].brow;

            float Poition_Y   = _Dressing.face_Brows[Brow_Id].sprites[Part].position.y.standard;
            if(Blink_Step != 1)
            {
                Poition_Y += _Dressing.face_Brows[Brow_Id].sprites[Part].position.y.blink_Offset;
            }
            Vector2 _position = new Vector2(_Dressing.face_Brows[Brow_Id].sprites[Part].position.x, Poition_Y);

            PosSet            (        Roots[Part]                             , _position);                       
        }



        /// <summary>
        /// The nose state comes from Direction. A hat that disables the nose hides it and places
        /// the nose-plus pivot at the hat's own position for that state. Otherwise the nose is
        /// drawn only if the face has a nose and that state is enabled, with the nose-plus pivot
        /// taking the state's plus offset; in the remaining cases the nose is hidden and the
        /// nose-plus pivot goes to zero.
        /// </summary>
        public void Nose_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Color_Nose_Id, int Direction)
        { 
            int Nose_State = Nose_State_(Direction);
            if(!_Dressing.hats[Hat_Id].face.disable.nose)
            {
                if(_Dressing.faces[Face_Id].nose.enable)
                {
                    int Nose_Id = _Dressing.faces[Face_Id].nose.id;
                    if(_Dressing.face_Noses[Nose_Id].states[Nose_State].enable)
                    {
                        Active               (     Image_Head.nose_Pivot                                                                      , true                                                                                                                 );
                        Face_Sprite_Refresh  (     Image_Head.nose_Pivot, Image_Head.nose_Obj, ref Image_Head.nose_Sprite                      , str_Player + str_Nose + str_Underline, _Dressing.face_Noses[Nose_Id].states[Nose_State].sprite_Name,
                                                  _Dressing.face_Noses[Nose_Id].states[Nose_State].size, _Dressing.face_Noses[Nose_Id].states[Nose_State].scale , _Dressing.face_Noses[Nose_Id].states[Nose_State].position                                                             );

                        // The nose uses the player's nose colour unless the nose entry is
                        // colour-locked.
                        if(!_Dressing.face_Noses[Nose_Id].color_.lock_)
                        {
                            Sprite_Color     ( ref  Image_Head.nose_Sprite                                                                     , _Dressing._color.noses[Color_Nose_Id].color                                                                          );
                        }
                        else
                        {
                            Sprite_Color     ( ref  Image_Head.nose_Sprite                                                                     , _Dressing.face_Noses[Nose_Id].color_.value                                                                           );
                        }

                        PosSet               (     Image_Head.nose_Plus_Pivot                                                                 , _Dressing.face_Noses[Nose_Id].states[Nose_State].plus                                                                );
                    }
                    else
                    {
                        Active               (     Image_Head.nose_Pivot                                                                      , false                                                                                                                );
                        PosZero              (     Image_Head.nose_Plus_Pivot                                                                                                                                                                                                );
                    }
                }
                else
                {
                    Active                   (     Image_Head.nose_Pivot                                                                      , false                                                                                                                 );
                    PosZero                  (     Image_Head.nose_Plus_Pivot                                                                                                                                                                                                 );
                } 
            }
            else
            {
                Active              (     Image_Head.nose_Pivot                                                                                , false                                                                                                               );
                // Even with the nose hidden, the nose-plus pivot still gets a position, taken from
                // the hat and indexed by nose state.
                PosSet              (     Image_Head.nose_Plus_Pivot                                                                           , _Dressing.hats[Hat_Id].pivot.nose_Plus.position[Nose_State]                                                         );
            }
        }    

        /// <summary>
        /// Variant for a caller-supplied pivot, object and sprite. It applies the same face and
        /// state checks and the same colour rule as Nose_Set, with no hat check and no nose-plus
        /// pivot.
        /// </summary>
        public void Nose_Set_(GameObject Pivot, GameObject Object, ref UISprite Sprite, int Face_Id, int Direction, int Color_Nose_Id)    
        {
            if(_Dressing.faces[Face_Id].nose.enable)
            {
                int     Nose_Id = _Dressing.faces[Face_Id].nose.id;
                int     Nose_State = Nose_State_(Direction);
                if(_Dressing.face_Noses[Nose_Id].states[Nose_State].enable)
                {
                    Active               (      Pivot                                                      , true                                                                                                                );
                    Face_Sprite_Refresh  (      Pivot, Object, ref Sprite          , str_Player + str_Nose + str_Underline, _Dressing.face_Noses[Nose_Id].states[Nose_State].sprite_Name, _Dressing.face_Noses[Nose_Id].states[Nose_State].size,
                                                  _Dressing.face_Noses[Nose_Id].states[Nose_State].scale , _Dressing.face_Noses[Nose_Id].states[Nose_State].position                                                                           );
                    
                    if(!_Dressing.face_Noses[Nose_Id].color_.lock_)
                    {
                        Sprite_Color     ( ref  Sprite                    ,_Dressing._color.noses[Color_Nose_Id].color                                                                                                 );
                    }
                    else
                    {
                        Sprite_Color     ( ref  Sprite                    ,_Dressing.face_Noses[Nose_Id].color_.value                                                                                                  );
                    }
                }
                else
                {
                    Active                   (      Pivot                                               , false                                                                                                               );
                }
            }
            else
            {
                Active                      (      Pivot                                               , false                                                                                                                );
            }
        }
        /// <summary>
        /// Standard and front share the standard nose, side gets the side nose, and any other value
        /// falls back to standard.
        /// </summary>
        int Nose_State_(int Direction)
        {
            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
                return  _Dressing._face.nose.standard;
            }
            else if(Direction == _Dressing._face.direction.side)
            {
                return  _Dressing._face.nose.side;
            }

            return  _Dressing._face.nose.standard;
        }

        /// <summary>
        /// A hat that disables face extras hides the lower extra; otherwise its state decides.
        /// </summary>
        public void Face_Plus_Lower_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Direction, int Face_Plus_Lower_State)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.face_Plus)
            {   
                Face_Plus_Lower_Set_            (      Image_Head.face_Plus_Lower_Root, Image_Head.face_Plus_Lower_Obj, ref Image_Head.face_Plus_Lower_Sprite, Face_Id, Direction, Face_Plus_Lower_State);
            }
            else
            {
                False                           (      Image_Head.face_Plus_Lower_Root);
            }
        }
        /// <summary>
        /// The lower extra is drawn only for the handprint state, using the fixed
        /// _face_Plus.handprint layout and a fixed pink rather than the face tables; any other
        /// state hides it. The position depends on direction: standard gives (-4.5, 1.5), side
        /// gives (-5, 1.5), and front or any other direction keeps the initial Vector2.zero.
        /// </summary>
        public void Face_Plus_Lower_Set_(GameObject Root, GameObject Object, ref UISprite Sprite, int Face_Id, int Direction, int Face_Plus_Lower_State)
        {
            if(Face_Plus_Lower_State == state._face_Plus.lower.handprint)
            {
                True                                   (      Root);

                Vector2 Position = Vector2.zero;
                   if(Direction == _Dressing._face.direction.standard)
                    {
                    Set                                ( ref  Position                                                , _face_Plus.handprint.position.standard    );
                }
                else if(Direction == _Dressing._face.direction.side)
                    {
                    Set                                ( ref  Position                                                , _face_Plus.handprint.position.side    );
                }
                


                Face_Sprite_Refresh                    (      Root, Object, ref  Sprite,  str_Player + str_Face + str_Plus + str_Underline   ,
                                                                                                                                 _face_Plus.handprint.sprite_Name, _face_Plus.handprint.size, _face_Plus.handprint.scale, Position          );

                Sprite_Color               ( ref  Sprite                                 ,    _Palette._pink.b._1                           );
            }
            else
            {
                False                                  (      Root);
            }
        }

        /// <summary>
        /// A hat that disables face extras hides every upper-extra root; otherwise
        /// Face_Plus_Upper_Set_ draws them.
        /// </summary>
        public void Face_Plus_Upper_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Direction, int Face_Plus_Upper_State)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.face_Plus)
            {
                Face_Plus_Upper_Set_                              (     Image_Head.face_Plus_Upper_Roots, Image_Head.face_Plus_Upper_Objs, ref  Image_Head.face_Plus_Upper_Sprites, Face_Id, Direction, Face_Plus_Upper_State);
            }
            else
            {
                Falses                                            (     Image_Head.face_Plus_Upper_Roots,    0                 ,    0                   );
            }
        }
        /// <summary>
        /// Standard and front draw every part listed for the face's face_Plus entry; other
        /// directions draw only the right part and hide the left root. The part count comes from
        /// the face entry even when the shy state replaces the sprites.
        /// </summary>
        public void Face_Plus_Upper_Set_(GameObject[] Roots, GameObject[] Objects, ref  UISprite[] Sprites, int Face_Id, int Direction, int Face_Plus_Upper_State)
        {
            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
                for(int part = 0; part < _Dressing.face_Face_Pluss[_Dressing.faces[Face_Id].face_Plus].sprites.Length; part++)
                {
                    Face_Plus_Upper_Set_Sprite                    (    Roots, Objects, ref Sprites, part, Face_Id, Face_Plus_Upper_State);
                }
            }
            else
            {
                    Face_Plus_Upper_Set_Sprite                    (    Roots, Objects, ref Sprites,    _Dressing._face.right   , Face_Id, Face_Plus_Upper_State);
                False                                             (    Roots[_Dressing._face.left]);
            }
        }
        /// <summary>
        /// The shy state replaces the face's own extra with the fixed shy layout and a pink colour.
        /// Otherwise the face's face_Plus entry is used when the part is enabled, and the root is
        /// hidden when it is not.
        /// </summary>
        void Face_Plus_Upper_Set_Sprite(GameObject[] Roots, GameObject[] Objects, ref UISprite[] Sprites, int Part, int Face_Id, int Face_Plus_Upper_State)
        {
            if(Face_Plus_Upper_State == state._face_Plus.upper.shy)
            {
                True                          (        Roots[Part]  );

                // The shy layout stores one x for the right part, -1.5; the left part takes
                // MyExtension.Opposite of it, and both parts use y -1.
                float Position_X            = _face_Plus.shy.position.x;
                if(Part == _Dressing._face.left){
                    Set                       ( ref    Position_X    , MyExtension.Opposite(Position_X));
                }
                Vector2 Position            = new Vector2(Position_X, _face_Plus.shy.position.y);

                Face_Sprite_Refresh           (        Roots[Part]                  ,    Objects[Part]  ,   ref   Sprites[Part],   str_Player + str_Face + str_Plus + str_Underline,
                                                                                                                                 _face_Plus.shy.sprite_Name, _face_Plus.shy.size, _face_Plus.shy.scale, Position     );
                Sprite_Color                  (        ref    Sprites[Part]     ,_Palette._pink.b._1);
            }
            else
            {
                int Plus_Id = _Dressing.faces[Face_Id].face_Plus;
                if(_Dressing.face_Face_Pluss[Plus_Id].sprites[Part].enable)
                {
                    True                                      (        Roots[Part]     );

                    Face_Sprite_Refresh                       (        Roots[Part]                  ,    Objects[Part]     ,        ref   Sprites[Part]  ,                 str_Player + str_Face + str_Plus + str_Underline,
                                                                    _Dressing.face_Face_Pluss[Plus_Id].sprites[Part].sprite_Name,  _Dressing.face_Face_Pluss[Plus_Id].sprites[Part].size, _Dressing.face_Face_Pluss[Plus_Id].sprites[Part].scale, _Dressing.face_Face_Pluss[Plus_Id].sprites[Part].position);
                    // Face-table extras use one colour for the whole entry rather than one per
                    // part.
                    Sprite_Color                              (        ref   Sprites[Part]    ,           _Dressing.face_Face_Pluss[Plus_Id].color);
                }
                else
                {
                    False                                     (        Roots[Part]     );
                }
            }
        }


        /// <summary>
        /// A hat that disables beards hides the beard root; otherwise Beard_Set_ draws it.
        /// </summary>
        public void Beard_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Color_Hair_Id, int Direction, int Beard_State)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.beard)
            {
                Beard_Set_              (     Image_Head.beard_Root, Image_Head.beard_Obj, ref Image_Head.beard_Sprite, Face_Id, Color_Hair_Id, Direction, Beard_State);
            }
            else
            {
                Active                  (     Image_Head.beard_Root, false                                                                                          );
            }
        }
        /// <summary>
        /// Draws the beard when the face has one and the state table enables that pairing of
        /// direction group and Beard_State; sprite, size, scale and position all come from that
        /// entry. The colour is the hair colour's front shade unless the beard entry is
        /// colour-locked.
        /// </summary>
        public void Beard_Set_(GameObject Root, GameObject Object, ref UISprite Sprite, int Face_Id, int Color_Hair_Id, int Direction, int Beard_State)
        {
            if(_Dressing.faces[Face_Id].beard.enable)
            {
                int Beard_Id = _Dressing.faces[Face_Id].beard.id;
                // Directions are folded into two groups before indexing the [direction, state]
                // table.
                int index_Direction = Beard_Direction_(Direction);
                if(_Dressing.face_Beards[Beard_Id].states[index_Direction, Beard_State].enable)
                {
                    Active                 (      Root                                                                                                , true                                                     );
                    Face_Sprite_Refresh    (      Root, Object, ref Sprite    , str_Player + str_Beard + str_Underline, _Dressing.face_Beards[Beard_Id].states[index_Direction, Beard_State].sprite_Name,
                                                                  _Dressing.face_Beards[Beard_Id].states[index_Direction, Beard_State].size, _Dressing.face_Beards[Beard_Id].states[index_Direction, Beard_State].scale ,   _Dressing.face_Beards[Beard_Id].states[index_Direction, Beard_State].position);

                    if(!_Dressing.face_Beards[Beard_Id].color_.lock_)
                    {
                        Sprite_Color       ( ref  Sprite                       ,         _Dressing._color.hairs[Color_Hair_Id]._color.front          );
                    }
                    else
                    {
                        Sprite_Color       ( ref  Sprite                       ,         _Dressing.face_Beards[Beard_Id].color_.value                );
                    }
                }
                else
                {
                    Active                (      Root                                                                                                , false                  );
                }
            }
            else
            {
                Active                    (      Root                                                                                                , false                  );                                
            }
        }
        /// <summary>
        /// Standard and front share the standard column; every other direction, side included, uses
        /// the side column.
        /// </summary>
        int Beard_Direction_(int Direction)
        {
            if(Direction == _Dressing._face.direction.standard || Direction == _Dressing._face.direction.front)
            {
                return  _Dressing._face.beard.direction.standard;
            }

            return   _Dressing._face.beard.direction.side;
        }

        /// <summary>
        /// A hat that disables the mouth hides its root; otherwise Mouth_Set_ draws it. Direction
        /// is not passed on, so the mouth state alone selects the sprite.
        /// </summary>
        public void Mouth_Set(ref Player__Image__Head Image_Head, int Face_Id, int Hat_Id, int Color_Mouth_Id, int Direction, int Mouth_State)
        {
            if(!_Dressing.hats[Hat_Id].face.disable.mouth)
            {
                Mouth_Set_               (    Image_Head.mouth_Root                       , Image_Head.mouth_Obj, ref Image_Head.mouth_Sprite           , Face_Id, Mouth_State, Color_Mouth_Id);
            }
            else
            {
                Active                   (    Image_Head.mouth_Root                       , false                                          );
            }
        }
        public void Mouth_Set_(GameObject Root, GameObject Object, ref UISprite Sprite, int Face_Id, int Mouth_State, int Color_Mouth_Id)
        {
            int Mouth_Id = _Dressing.faces[Face_Id].mouth;
            // The _null test comes first and short-circuits, so states is never indexed with the
            // _null state. Either a _null state or a disabled entry hides the root.
            if(Mouth_State != _Dressing._face.mouth.state._null   &&   _Dressing.face_Mouths[Mouth_Id].states[Mouth_State].enable)
            {
                Active                (       Root                                    , true                                ); 
                Face_Sprite_Refresh   (       Root                          , Object , ref Sprite      , str_Player + str_Mouth + str_Underline ,                                                                        
                                                                                                                                          _Dressing.face_Mouths[Mouth_Id].states[Mouth_State].sprite_Name,
                                                                                                                                         _Dressing.face_Mouths[Mouth_Id].states[Mouth_State].size          ,
                                                                                                                                       _Dressing.face_Mouths[Mouth_Id].states[Mouth_State].scale           ,
                                                                                                                                       _Dressing.face_Mouths[Mouth_Id].states[Mouth_State].position        );
                if(!_Dressing.face_Mouths[Mouth_Id].color_.lock_)
                {
                    // The mouth uses the player's mouth colour unless the mouth entry is
                    // colour-locked.
                    Sprite_Color      (   ref   Sprite                        ,       _Dressing._color.mouths[Color_Mouth_Id].color);                                     
                }
                else
                {
                    Sprite_Color      (   ref   Sprite                        ,       _Dressing.face_Mouths[Mouth_Id].color_.value);
                }
            }
            else
            {
                Active                (         Root                                     , false                                           );
            }
        }




        /// <summary>
        /// Shows the pivot and the first Number objects and hides the rest; for example, Number 2
        /// with four objects shows 0 and 1 and hides 2 and 3. A Number of 0 or less hides every
        /// object while keeping the pivot on, and a Number past the array length shows them all.
        /// </summary>
        public void Plus_Active(GameObject Pivot, GameObject[] Objs, int Number = 1)
        {
            True      ( Pivot          );
            for(int id = 0; id < Objs.Length; id++)
            {
                if(id <Number)
                {
                    True      ( Objs[id]       );
                }
                else
                {
                    False     ( Objs[id]       );
                }
            }
        }


        /// <summary>
        /// Puts one sprite of the array at this character's back or front plus depth; any other
        /// Depth value leaves it unchanged.
        /// </summary>
        public void Plus_Depth(UISprite[] Sprites, int Depth_Id, int Obj_Id, int Depth = 0)
        {
            if(Depth == state._plus.depth.back)
            {
                Sprite_Depth(ref Sprites[Obj_Id], _Sprite.depth.player_Images[Depth_Id].plus_Back);                     
            }
            else if(Depth == state._plus.depth.front)
            {
                Sprite_Depth(ref Sprites[Obj_Id], _Sprite.depth.player_Images[Depth_Id].plus_Front);                     
            }
        }
        /// <summary>
        /// Array form of Plus_Depth: every sprite gets the same back or front plus depth, or
        /// nothing for any other Depth value.
        /// </summary>
        public void Plus_Depth_Array(UISprite[] Sprites, int Depth_Id, int Depth = 0)
        {
            if(Depth == state._plus.depth.back)
            {
                Sprites_Depth(ref Sprites, _Sprite.depth.player_Images[Depth_Id].plus_Back);                     
            }
            else if(Depth == state._plus.depth.front)
            {
                Sprites_Depth(ref Sprites, _Sprite.depth.player_Images[Depth_Id].plus_Front);                     
            }
        }

        
        /// <summary>
        /// Builds a complete side-facing head in a fixed order: mirror the root, place the face
        /// anchors, write head names and refresh the head, build and refresh the hair, write hat
        /// names and refresh the hat, then set the face. Each refresh reads names written just
        /// before it, so the steps cannot be reordered.
        /// </summary>
        public void Head_Side(ref Player__Image Image, int[] Dressing_Id, int Depth_Id, int Direction_Standard, int Direction_Offset = 1)
        {
            // The root's x scale is the product of the two arguments; for example, a
            // Direction_Standard of 1 with a Direction_Offset of -1 gives -1, and the default
            // offset of 1 keeps the standard sign.
            ScaleSetX(Image.root, Direction_Standard * Direction_Offset);
            
            int Head_Id               =  Dressing_Id[_Dressing._type.head];
            int Hat_Id                =  Dressing_Id[_Dressing._type.hat ];
            int Color_Head_Id         =  Dressing_Id[_Dressing._type._color.head ];

            // The face roots are switched on here because Head_Back switches them off, so calling
            // this after a back view brings the face back.
            Active( Image.head.face_Lower_Root, true);
            Active( Image.head.face_Upper_Root, true);

            if(!_Dressing.hats[Hat_Id].pivot._lock)
            {
                // Side placement as in Head_Pivot's side case, but only the x of the lower face
                // root is set and no vertical roots or state offsets are applied. The hat's pivot
                // table replaces the head's when the hat's pivot is locked.
                PosSetX( Image.head.head_Mouth_Pivot      ,   _Dressing.heads[Head_Id].pivot.face.x.side + chr.part.mouth.sprite_Offset   );
                PosSetX( Image.head.face_Lower_Root       ,   _Dressing.heads[Head_Id].pivot.face.x.side                                  );
                PosSet( Image.head.eyes_Root              ,   _Dressing.heads[Head_Id].pivot.eyes.x.side, _Dressing.heads[Head_Id].pivot.eyes.y    );
                PosZero( Image.head.eyes_Right_Root                                                                                        );
                PosSet( Image.head.eyes_Parts_Root        ,   _Dressing.heads[Head_Id].pivot.face.x.side, _Dressing.heads[Head_Id].pivot.eyes.y    );
                PosSet( Image.head.nose_Root              ,   _Dressing.heads[Head_Id].pivot.face.x.side, _Dressing.heads[Head_Id].pivot.nose.y    );

            }
            else
            {
                PosSetX( Image.head.head_Mouth_Pivot      ,   _Dressing.hats[Hat_Id].pivot.face.x.side +  chr.part.mouth.sprite_Offset    );
                PosSetX( Image.head.face_Lower_Root       ,   _Dressing.hats[Hat_Id].pivot.face.x.side                                    );
                PosSet( Image.head.eyes_Root              ,   _Dressing.hats[Hat_Id].pivot.eyes.x.side, _Dressing.hats[Hat_Id].pivot.eyes.y        );
                PosZero( Image.head.eyes_Right_Root                                                                                        );
                PosSet( Image.head.eyes_Parts_Root        ,   _Dressing.hats[Hat_Id].pivot.face.x.side, _Dressing.hats[Hat_Id].pivot.eyes.y        );
                PosSet( Image.head.nose_Root              ,   _Dressing.hats[Hat_Id].pivot.face.x.side, _Dressing.hats[Hat_Id].pivot.nose.y        );
            }
        
        
            // Side names append str_Side to the head's sprite name. The mouth piece, drawn only in
            // the side view, uses the head's mouth sprite name with str_Full.
            Set(ref Image.head.sprite_Name.head.upper, str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Side);
            Set(ref Image.head.sprite_Name.head.lower, str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Side);
            Set(ref Image.head.sprite_Name.head.mouth, str_Player + str_Head + str_Mouth + str_Underline + _Dressing.heads[Head_Id].sprite.mouth.sprite_Name +str_Full);
            Head_Sprite_Refresh(ref Image.head, Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.head], _Dressing._face.direction.side);
        
            string Hair_Back_Name   = string.Empty                         ;
            string Hair_Middle_Name = string.Empty                         ;
            // The front hair name comes from the head's hair.back sprite name, while the back and
            // middle names start empty and are filled by Set__Hair__Name__Standard for the side
            // layout. All three share the side tail.
            string Hair_Front_Name  = _Dressing.heads[Head_Id].sprite.hair.back.sprite_Name ;
            string Tail             = str_Side                             ;
            sprite.Set__Hair__Name__Standard(ref Hair_Back_Name, ref Hair_Middle_Name, state._hair.side, Head_Id, Hat_Id);
            sprite.Set__Hair__Image__Name(ref Image.head, Head_Id, Hat_Id, Hair_Back_Name, Tail, Hair_Middle_Name, Tail, Hair_Front_Name, Tail);  
        
            Hair_Refresh(ref Image.head, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type._color.hair]);
            // The side view places the back-hair pair at hair_Middles slots 4 and 5, while
            // Head_Front and Head_Front_Down use hair_Back_Backs slots 0 and 1.
            Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.back ], _Sprite.depth.player_Images[Depth_Id].hair_Middles[4]);
            Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Middles[5]);

            for(int i = 0; i < Image.head.hat_Upper_Sprites.Length; i++)
            {
                // Each hat slot's name is the player-hat prefix, the slot's sprite name and the
                // side tail; lower sprites add str_Lower to the prefix.
                Set(ref Image.head.sprite_Name.hat.uppers[i], str_Player + str_Hat + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Side);

                Set(ref Image.head.sprite_Name.hat.lowers[i], str_Player + str_Hat  + str_Lower + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Side);
            }
            Hat_Refresh(ref Image.head, Hat_Id);
                    
            // The side view shows the sleep eye state with Blink_Step 1, the side nose and mouth,
            // and the standard beard and face extras.
            Face_Set(ref Image.head, Dressing_Id, _Dressing._face.direction.side, _Dressing._face.eyes.state.sleep, 1, _Dressing._face.nose.side, state._face_Plus.lower.standard, state._face_Plus.upper.standard, _Dressing._face.beard.state.standard, _Dressing._face.mouth.state.side);  
        }
        /// <summary>
        /// Front-facing counterpart of Head_Side, with the same order of steps. The root's x scale
        /// is Direction itself, and the face anchors use the front x values except for the mouth
        /// pivot, which keeps the side x plus the mouth offset.
        /// </summary>
        public void Head_Front(ref Player__Image Image, int[] Dressing_Id, int Depth_Id, int Direction)
        {
            ScaleSetX(Image.root, Direction);
                 
            int Head_Id               =  Dressing_Id[_Dressing._type.head];
            int Hat_Id                =  Dressing_Id[_Dressing._type.hat];
            int Color_Head_Id         =  Dressing_Id[_Dressing._type._color.head ];

            Active(Image.head.face_Lower_Root, true);
            Active(Image.head.face_Upper_Root, true);

            if(!_Dressing.hats[Hat_Id].pivot._lock)
            {
                PosSetX(       Image.head.head_Mouth_Pivot   ,   _Dressing.heads[Head_Id].pivot.face.x.side + chr.part.mouth.sprite_Offset     );
                PosSetX(       Image.head.face_Lower_Root    ,   _Dressing.heads[Head_Id].pivot.face.x.front                                   );
                Vector2        _position    =  new Vector2(      _Dressing.heads[Head_Id].pivot.face.x.front , _Dressing.heads[Head_Id].pivot.eyes.y       ); 
                PosSet(        Image.head.eyes_Root             , _position                          );
                PosSetX(       Image.head.eyes_Right_Root        , MyExtension.Opposite(_Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval)          );
                PosSetX(       Image.head.eyes_Left_Root          ,           _Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval          );
                PosSet(        Image.head.eyes_Parts_Root         , _position                                                         );
                PosSet(        Image.head.nose_Root               , _Dressing.heads[Head_Id].pivot.face.x.front, _Dressing.heads[Head_Id].pivot.nose.y  );
            }
            else
            {
                PosSetX(       Image.head.head_Mouth_Pivot        ,    _Dressing.hats[Hat_Id].pivot.face.x.side + chr.part.mouth.sprite_Offset    );
                PosSetX(       Image.head.face_Lower_Root         ,    _Dressing.hats[Hat_Id].pivot.face.x.front                                  );
                Vector2        _position    =  new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.front , _Dressing.hats[Hat_Id].pivot.eyes.y);
                PosSet(        Image.head.eyes_Root                   , _position                                                         );
                PosSetX(       Image.head.eyes_Right_Root         , MyExtension.Opposite(_Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval)            );
                PosSetX(       Image.head.eyes_Left_Root          ,           _Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval            );
                PosSet(        Image.head.eyes_Parts_Root             , _position);
                PosSet(        Image.head.nose_Root                   , _Dressing.hats[Hat_Id].pivot.face.x.front, _Dressing.hats[Hat_Id].pivot.nose.y      );
            }

            // Front names use str_Front. No mouth name is written, because Head_Sprite_Refresh
            // hides the mouth piece for the front direction.
            Set(ref Image.head.sprite_Name.head.upper, str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Front);
            Set(ref Image.head.sprite_Name.head.lower, str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Front);
            Head_Sprite_Refresh(ref Image.head, Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.head], _Dressing._face.direction.front);
        
            string Hair_Back_Name   = string.Empty                         ;
            string Hair_Middle_Name = string.Empty                         ;
            string Hair_Front_Name  = _Dressing.heads[Head_Id].sprite.hair.back.sprite_Name ;
            string Tail             = str_Front                             ;
            sprite.Set__Hair__Name__Standard(ref Hair_Back_Name, ref Hair_Middle_Name, state._hair.front, Head_Id, Hat_Id);
            sprite.Set__Hair__Image__Name(ref Image.head, Head_Id, Hat_Id, Hair_Back_Name, Tail, Hair_Middle_Name, Tail, Hair_Front_Name, Tail);  
        
            Hair_Refresh(ref Image.head, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type._color.hair]);
                  // The front view places the back-hair pair at hair_Back_Backs slots 0 and 1,
                  // where the side and back views use hair_Middles slots 4 and 5.
                  Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.back ], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[0]);
                  Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[1]);

            for(int i = 0; i < Image.head.hat_Upper_Sprites.Length; i++)
            {
                Set(ref Image.head.sprite_Name.hat.uppers[i], str_Player + str_Hat + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Front);

                Set(ref Image.head.sprite_Name.hat.lowers[i], str_Player + str_Hat  + str_Lower + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Front);
            }
            Hat_Refresh(ref Image.head, Hat_Id);
          
                  // The front view uses standard eyes with Blink_Step 1, so Eyes_State_Blink_Check
                  // keeps them open.
                  Face_Set(ref Image.head, Dressing_Id, _Dressing._face.direction.front, _Dressing._face.eyes.state.standard, 1, _Dressing._face.nose.standard, state._face_Plus.lower.standard, state._face_Plus.upper.standard, _Dressing._face.beard.state.standard, _Dressing._face.mouth.state.standard);
            }
        /// <summary>
        /// Front view with the head looking down. It matches Head_Front except that the upper head,
        /// and the upper hat sprites where the hat supports it, take a down variant of their name,
        /// and the eye state comes from the caller.
        /// </summary>
        public void Head_Front_Down(ref Player__Image Image, int[] Dressing_Id, int Depth_Id, int Direction, int Eyes_State)
        {
            ScaleSetX(Image.root, Direction);
                 
            int Head_Id               =  Dressing_Id[_Dressing._type.head];
            int Hat_Id                =  Dressing_Id[_Dressing._type.hat];
            int Color_Head_Id         =  Dressing_Id[_Dressing._type._color.head ];

            Active(Image.head.face_Lower_Root, true);
            Active(Image.head.face_Upper_Root, true);

            if(!_Dressing.hats[Hat_Id].pivot._lock)
            {
                PosSetX(       Image.head.head_Mouth_Pivot   ,   _Dressing.heads[Head_Id].pivot.face.x.side + chr.part.mouth.sprite_Offset     );
                PosSetX(       Image.head.face_Lower_Root    ,   _Dressing.heads[Head_Id].pivot.face.x.front                                   );
                Vector2        _position    =  new Vector2(      _Dressing.heads[Head_Id].pivot.face.x.front , _Dressing.heads[Head_Id].pivot.eyes.y       ); 
                PosSet(        Image.head.eyes_Root             , _position                          );
                PosSetX(       Image.head.eyes_Right_Root        , MyExtension.Opposite(_Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval)          );
                PosSetX(       Image.head.eyes_Left_Root          ,           _Dressing.heads[Head_Id].pivot.eyes.x.standard_Interval          );
                PosSet(        Image.head.eyes_Parts_Root         , _position                                                         );
                PosSet(        Image.head.nose_Root               , _Dressing.heads[Head_Id].pivot.face.x.front, _Dressing.heads[Head_Id].pivot.nose.y  );
            }
            else
            {
                PosSetX(       Image.head.head_Mouth_Pivot        ,    _Dressing.hats[Hat_Id].pivot.face.x.side + chr.part.mouth.sprite_Offset    );
                PosSetX(       Image.head.face_Lower_Root         ,    _Dressing.hats[Hat_Id].pivot.face.x.front                                  );
                Vector2        _position    =  new Vector2(_Dressing.hats[Hat_Id].pivot.face.x.front , _Dressing.hats[Hat_Id].pivot.eyes.y);
                PosSet(        Image.head.eyes_Root                   , _position                                                         );
                PosSetX(       Image.head.eyes_Right_Root         , MyExtension.Opposite(_Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval)            );
                PosSetX(       Image.head.eyes_Left_Root          ,           _Dressing.hats[Hat_Id].pivot.eyes.x.standard_Interval            );
                PosSet(        Image.head.eyes_Parts_Root             , _position);
                PosSet(        Image.head.nose_Root                   , _Dressing.hats[Hat_Id].pivot.face.x.front, _Dressing.hats[Hat_Id].pivot.nose.y      );
            }

            // Only the upper head gets str_Down; the lower head keeps the plain front name.
            Set(ref Image.head.sprite_Name.head.upper, str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Front + str_Down);
            Set(ref Image.head.sprite_Name.head.lower, str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Front);
            Head_Sprite_Refresh(ref Image.head, Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.head], _Dressing._face.direction.front);
        
            string Hair_Back_Name   = string.Empty                         ;
            string Hair_Middle_Name = string.Empty                         ;
            string Hair_Front_Name  = _Dressing.heads[Head_Id].sprite.hair.back.sprite_Name ;
            string Tail             = str_Front                             ;
            sprite.Set__Hair__Name__Standard(ref Hair_Back_Name, ref Hair_Middle_Name, state._hair.front_Down, Head_Id, Hat_Id);
            sprite.Set__Hair__Image__Name(ref Image.head, Head_Id, Hat_Id, Hair_Back_Name, Tail, Hair_Middle_Name, Tail, Hair_Front_Name, Tail);  
        
            Hair_Refresh(ref Image.head, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type._color.hair]);
                  Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.back ], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[0]);
                  Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Back_Backs[1]);

            for(int i = 0; i < Image.head.hat_Upper_Sprites.Length; i++)
            {
                string hat_Uppper_Additional = string.Empty;
                // A hat slot gets the down name only if its names flag for front.down is set;
                // otherwise it falls back to the front name. Lower hat sprites always use the
                // front name.
                if(_Dressing.hats[Hat_Id].hat[i].names[_Dressing._hat.name.front.down])
                {
                    Set(ref hat_Uppper_Additional, str_Front + str_Down);
                }
                else
                {
                    Set(ref hat_Uppper_Additional, str_Front);
                }

                Set(ref Image.head.sprite_Name.hat.uppers[i], str_Player + str_Hat + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + hat_Uppper_Additional);

                Set(ref Image.head.sprite_Name.hat.lowers[i], str_Player + str_Hat  + str_Lower + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Front);
            }
            Hat_Refresh(ref Image.head, Hat_Id);
          
                  // Eyes_State is passed through as given; a standard state with Blink_Step 1
                  // stays open.
                  Face_Set(ref Image.head, Dressing_Id, _Dressing._face.direction.front, Eyes_State, 1, _Dressing._face.nose.standard, state._face_Plus.lower.standard, state._face_Plus.upper.standard, _Dressing._face.beard.state.standard, _Dressing._face.mouth.state.standard);
            }
        /// <summary>
        /// Back view: it hides both face roots, places only the mouth pivot from the head table,
        /// and writes back-facing head, hair and hat names before refreshing them. No face setter
        /// runs, and the hat's pivot lock is not consulted here.
        /// </summary>
        public void Head_Back(ref Player__Image Image, int[] Dressing_Id, int Depth_Id, int Direction)
        {
            ScaleSetX(Image.root, Direction);
                 
            int Head_Id               =  Dressing_Id[_Dressing._type.head];
            int Hat_Id                =  Dressing_Id[_Dressing._type.hat];
            int Color_Head_Id         =  Dressing_Id[_Dressing._type._color.head ];

            Active(Image.head.face_Lower_Root, false);
            Active(Image.head.face_Upper_Root, false);

            PosSetX(Image.head.head_Mouth_Pivot, _Dressing.heads[Head_Id].pivot.face.x.side + chr.part.mouth.sprite_Offset           );
        
            Set(ref Image.head.sprite_Name.head.upper, str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Back);
            Set(ref Image.head.sprite_Name.head.lower, str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Head_Id].sprite.head.sprite_Name +str_Back);
            // Passing the front direction hides the head's mouth piece; the names drawn are the
            // back ones just written.
            Head_Sprite_Refresh(ref Image.head, Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.head], _Dressing._face.direction.front);
        
            string Hair_Back_Name   = string.Empty                         ;
            string Hair_Middle_Name = string.Empty                         ;
            string Hair_Front_Name  = _Dressing.heads[Head_Id].sprite.hair.back.sprite_Name ;
            string Tail             = str_Back                             ;
            sprite.Set__Hair__Name__Standard(ref Hair_Back_Name, ref Hair_Middle_Name, state._hair.back, Head_Id, Hat_Id);
            sprite.Set__Hair__Image__Name(ref Image.head, Head_Id, Hat_Id, Hair_Back_Name, Tail, Hair_Middle_Name, Tail, Hair_Front_Name, Tail);  
        
            Hair_Refresh(ref Image.head, Dressing_Id[_Dressing._type.head], Dressing_Id[_Dressing._type._color.hair]);
                // The back view uses the same back-hair depths as the side view, hair_Middles
                // slots 4 and 5.
                Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.back ], _Sprite.depth.player_Images[Depth_Id].hair_Middles[4]);
                Sprite_Depth(ref Image.head.hair_Back_Sprites[_Image._depth.front], _Sprite.depth.player_Images[Depth_Id].hair_Middles[5]);

            for(int i = 0; i < Image.head.hat_Upper_Sprites.Length; i++)
            {
                Set(ref Image.head.sprite_Name.hat.uppers[i], str_Player + str_Hat + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Back);

                Set(ref Image.head.sprite_Name.hat.lowers[i], str_Player + str_Hat  + str_Lower + str_Underline + _Dressing.hats[Hat_Id].hat[i].sprite_Name + str_Back);
            }
            Hat_Refresh(ref Image.head, Hat_Id);
        }

        /// <summary>
        /// Settings and runtime data for the hat light: depth ids, alpha fade constants, sprite
        /// names and the looping animation.
        /// </summary>
        [System.Serializable] public class _Hat_Trilinear                                                                                                            
        {
            public Character__Sprite__Part._Hat_Trilinear.Depth_Type    depth_Type    = new Character__Sprite__Part._Hat_Trilinear.Depth_Type   ();
            public Character__Sprite__Part._Hat_Trilinear.Alpha         alpha         = new Character__Sprite__Part._Hat_Trilinear.Alpha        ();
            public Character__Sprite__Part._Hat_Trilinear.Sprite_Name   sprite_Name   = new Character__Sprite__Part._Hat_Trilinear.Sprite_Name    ();
            public Character__Sprite__Part._Hat_Trilinear.Animation     animation     = new Character__Sprite__Part._Hat_Trilinear.Animation    ();

            /// <summary>
            /// Ids filled by Init; a state's depth_Type is compared with back to choose between the
            /// per-character depth and the shared depth.
            /// </summary>
            [System.Serializable] public class Depth_Type                                                                                                                           
            {
                public int back;
                public int front;
            }

            /// <summary>
            /// speed is the per-call alpha change before MyExtension.TiMe, and offset scales the
            /// final sprite alpha, so full Alpha with a multiplier of 1 gives 0.85. Both are
            /// readonly and take their values from these initialisers.
            /// </summary>
            [System.Serializable] public class Alpha                                                                                                                                
            {
                public readonly float speed    =  2;
                public readonly float offset   =  0.85f;
            }

            [System.Serializable] public class Sprite_Name                                                                                                                          
            {
                public readonly string light_Circle    = "Player_Hat_Light_Circle";
                public readonly string light_Spot      = "Player_Hat_Light_Spot";
            }

            /// <summary>
            /// Loop data: step_Max bounds the step cycle, _time holds the held and blending
            /// durations, and the curves built by Init map blend time to scale, alpha and RGB.
            /// </summary>
            [System.Serializable] public class Animation                                                                                                                            
            {
                public readonly int        step_Max        =  4;
                public Character__Sprite__Part._Hat_Trilinear.Animation._Time        _time = new Character__Sprite__Part._Hat_Trilinear.Animation._Time();
                public readonly float      scale_Min       =  0.8f;

                public Character__Sprite__Part._Hat_Trilinear.Animation.Scale_Type  scale_Type  = new Character__Sprite__Part._Hat_Trilinear.Animation.Scale_Type();

                /// <summary>
                /// Built by Init from scale_Min and _time.fade; Init overwrites whatever this
                /// public field held before.
                /// </summary>
                public AnimationCurve anim_Scale;

                public readonly float alpha_Min = 0.7f;
                public AnimationCurve anim_Alpha;

                public Color      _color_Start;
                public Color      _color_End;
                /// <summary>
                /// Three curves, one per RGB channel, in the order r, g, b.
                /// </summary>
                public AnimationCurve[] anim_Color = new AnimationCurve[3];
                [System.Serializable] public class _Time                                                                                                                                 
                {
                    /// <summary>
                    /// stay is the duration of the held steps 1 and 3. fade is the duration of the
                    /// blending steps 2 and 4 and also the end time of every curve.
                    /// </summary>
                    public readonly float stay = 1;
                    public readonly float fade = 1.5f;
                }

                /// <summary>
                /// Ids filled by Init. Hat_Trilinear_Refresh_ scales both axes for full, one axis
                /// for x or y, and none for _null.
                /// </summary>
                [System.Serializable] public class Scale_Type                                                                                                                           
                {
                    public int _null;
                    public int full;
                    public int x;
                    public int y;
                }
            }
        }

        /// <summary>
        /// Fixed layouts for two face extras that do not use the _Dressing face tables.
        /// </summary>
        [System.Serializable] public class _Face_Plus                                                                                                                                
        {

            public Character__Sprite__Part._Face_Plus.Shy       shy       = new Character__Sprite__Part._Face_Plus.Shy     ();
            public Character__Sprite__Part._Face_Plus.Handprint handprint = new Character__Sprite__Part._Face_Plus.Handprint();

            /// <summary>
            /// position.x is for the right part; the left part uses MyExtension.Opposite of it.
            /// </summary>
            [System.Serializable] public class Shy                                                                                                                                  
            {
                public string  sprite_Name =  "Plane";
                public Vector2 size        =  new Vector2(2   , 1);
                public Vector2 scale       =  Vector2.one        ;
                public Vector2 position    =  new Vector2(-1.5f , -1);
            }

            /// <summary>
            /// Drawn under the lower face root in a fixed pink; its scale has a negative x.
            /// </summary>
            [System.Serializable] public class Handprint                                                                                                                            
            {
                public string  sprite_Name =  "Handprint";
                public Vector2 size        =  new Vector2 (   4, 3   ) ;
                public Vector2 scale       =  new Vector2 ( -1 , 1   ) ;

                public Character__Sprite__Part._Face_Plus.Handprint.Position  position      =  new Character__Sprite__Part._Face_Plus.Handprint.Position ();
            
                /// <summary>
                /// Positions exist for standard and side only; the front direction leaves the
                /// handprint at zero.
                /// </summary>
                [System.Serializable] public class Position                                                                                                                             
                {
                    public Vector2 standard    =  new Vector2( -4.5f , 1.5f);
                    public Vector2 side        =  new Vector2( -5    , 1.5f);
                }
            }
        }
    }
