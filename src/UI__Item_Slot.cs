/*
 * Fills reusable slot widgets in place. A tile slot shows either a sprite, picked, placed and
 * tinted from one depth-indexed group, or a text label. A dressing slot shows one part of a
 * character preview, such as face, head, hat, body, foot, handheld or a color swatch, chosen by a
 * type index. Init must run before Tile, because Init sets the menu and gameplay values that Tile
 * compares its State against. Dressing__Instantiate creates a dressing slot and gives every part
 * sprite a depth relative to a start value; Dressing or Portrait then switch the visible root and
 * redraw it. Most part drawing reads the player's current menu choices from
 * mag.ui.menu.dressing.dressing_Id, so a preview of one part reflects the colors and items chosen
 * for the others.
 */
using UnityEngine;

/// <summary>
/// Keeps no per-slot state of its own: callers pass the slot component, a Tile__Prefab or a
/// UI__Dressing_Slot, into each method, and the method changes that component in place.
/// </summary>
public class UI__Item_Slot : MyBehaviour {
    /// <summary>
    /// Gives access to the shared systems read here: tile sprite handling, the gameplay toolbar
    /// slots, the menu dressing choices and the character sprite builders.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Dressing hands the handheld type to this object's Set method instead of drawing it here.
    /// </summary>
    public UI__Item_Slot__Handheld handheld;
    /// <summary>
    /// Cloned by Dressing__Instantiate, which calls GetComponent&lt;UI__Dressing_Slot&gt; on the
    /// clone and then uses the result without a null check.
    /// </summary>
    public GameObject dressing_Slot_Prefab;

    /// <summary>
    /// Grey with equal red, green and blue and full alpha, applied through Bg_Color.
    /// </summary>
    public readonly Color bg_Color = new Color(0.5372549f, 0.5372549f, 0.5372549f, 1);
    public readonly Vector2 lock_Position = new Vector2(5.5f, 7.25f);

    /// <summary>
    /// Integer ids for the two contexts a tile slot is drawn in. Tile takes its label text from the
    /// tile data when State equals menu, and from the gameplay toolbar otherwise.
    /// </summary>
    public __State __state = new __State();
    public class __State {
        /// <summary>
        /// Filled by Init__State; stays 0 until then.
        /// </summary>
        public int menu;
        public int gameplay;
    }

    /// <summary>
    /// Holds a reference sprite position for tiles.
    /// </summary>
    public _Position _position = new _Position();
    public class _Position {
        /// <summary>
        /// String-type tiles put their label here, after TPS conversion, instead of at the tile's
        /// own sprite position.
        /// </summary>
        public readonly Vector2 standard = new Vector2(0.5f, -0.5f);
    }

    /// <summary>
    /// Constants and one stored id used while building dressing slots.
    /// </summary>
    public __Dressing __dressing = new __Dressing();
    public class __Dressing {
        public Color_Hair color_Hair = new Color_Hair();
        public class Color_Hair {
            /// <summary>
            /// Set by Dressing__Init to a fixed hair-style id from the dressing id tables.
            /// </summary>
            public int head_Id;
        }
        public Body body = new Body();
        public class Body {
            /// <summary>
            /// Added to the leg pivot y in Dressing__Body. For example, a leg pivot y of 2 places
            /// the body pivot at y -1.
            /// </summary>
            public readonly float pivot_Position_Offset_Y = -3;
        }
        public Foot foot = new Foot();
        public class Foot {
            /// <summary>
            /// Prefix that Dressing__Foot joins with a foot's slot sprite_Name to build each foot
            /// layer's sprite name.
            /// </summary>
            public readonly string sprite_Name_Root = "UI_Dressing_Slot_Foot_";
        }
    }
    
    /// <summary>
    /// Call once before drawing. Until Init__State runs, menu and gameplay are both 0, so a Tile
    /// call with the default State of 0 counts as the menu state either way.
    /// </summary>
    public void Init () {
        Init__State();
        Dressing__Init();
    }
    private void Init__State () {
        // Order receives the same counter by reference for both fields, starting at -1. Keep the
        // two calls in this order, because the values they produce are what Tile compares State
        // against.
        int i = -1;
        Order(ref i, ref __state.menu);
        Order(ref i, ref __state.gameplay);
    }
    /// <summary>
    /// Hands the sprite array and bg_Color to Sprites_Color together with two zero arguments.
    /// </summary>
    public void Bg_Color (ref UISprite[] Sprite) {
        Sprites_Color(ref Sprite, bg_Color, 0, 0);
    }

    ///////////////////////////////////////////////////////   Depth   ///////////////////////////////////////////////////////
    
    private void Depths(ref UISprite[] Sprites, int Depth_Start, int[] Depth_Offsets) {
        // Sets each sprite's depth to Depth_Start plus the offset at the same index. For example,
        // start 100 with offsets {3, 5} gives depths 103 and 105. Depth_Offsets must be at least
        // as long as Sprites, or the indexing throws.
        for (int i = 0; i < Sprites.Length; i++) {
            Sprite_Depth(ref Sprites[i], Depth_Start + Depth_Offsets[i]);
        }
    }
    /// <summary>
    /// Works like Depths on jagged arrays: each inner offset array must be at least as long as the
    /// inner sprite array at the same outer index.
    /// </summary>
    private void Depthss(ref UISprite[][] Sprites, int Depth_Start, int[][] Depth_Offsets) {
        for (int large = 0; large < Sprites.Length; large++) {
            for (int medium = 0; medium < Sprites[large].Length; medium++) {
                Sprite_Depth(ref Sprites[large][medium], Depth_Start + Depth_Offsets[large][medium]);
            }
        }
    }

    ///////////////////////////////////////////////////////   Tile   ///////////////////////////////////////////////////////

    public void Tile (GameObject Object, Tile__Prefab Cls, int Id, float Alpha = 1, int State = 0, int Slot = 0) {
        // Shows the slot root, then scales and places it from the tile's slot data before choosing
        // how to draw the content by tile type. A type that is neither tile, objects nor _string
        // leaves the depth groups and the label as they were.
        True(Object);
        ScaleSet(Object, _Tile.tiles[Id].slot.scale);
        PosSet(Object, _Tile.tiles[Id].slot.position.x, _Tile.tiles[Id].slot.position.y);
        int type = _Tile.tiles[Id].type;
        if (type == _Tile.type.tile || type == _Tile.type.objects) {
            // Cls.objs holds one group of objects per depth. Only the group whose index equals the
            // tile's depth is shown and drawn, and the rest are hidden. For example, depth 1 with
            // three groups shows objs[1] and hides objs[0] and objs[2].
            int current = _Tile.tiles[Id].depth;
            for (int medium = 0; medium < Cls.objs.Length; medium++) {
                if (current == medium) {
                    Trues(Cls.objs[medium]);
                    float f = 0, p = 0;
                    if (_Tile.tiles[Id].sprite.position.x != _position.standard.x) Set(ref f, MyExtension.TPS(MyExtension.Opposite(_Tile.tiles[Id].sprite.position.x - _position.standard.x)));
                    if (_Tile.tiles[Id].sprite.position.y != _position.standard.y) Set(ref p, MyExtension.TPS(MyExtension.Opposite(_Tile.tiles[Id].sprite.position.y - _position.standard.y)));
                    // Every object in the chosen group gets the tile sprite's position, angle and
                    // scale, and every sprite gets its width and height. The position and size
                    // values pass through TPS first; angle and scale are used as stored.
                    for (int small = 0; small < Cls.objs[medium].Length; small++) {
                        PosSet(Cls.objs[medium][small], MyExtension.TPS(_Tile.tiles[Id].sprite.position.x), MyExtension.TPS(_Tile.tiles[Id].sprite.position.y));
                        AngleSet(Cls.objs[medium][small], _Tile.tiles[Id].sprite.angle);
                        ScaleSetXY(Cls.objs[medium][small], _Tile.tiles[Id].sprite.scale.x, _Tile.tiles[Id].sprite.scale.y);
                        // Every sprite in the group except the first is made fully transparent
                        // here. The first sprite alone gets the tile color and the caller's Alpha
                        // below.
                        if (small != 0) Sprite_Alpha(ref Cls.sprites[medium][small], 0);
                        Cls.sprites[medium][small].width = MyExtension.TPS(_Tile.tiles[Id].sprite.size.width);
                        Cls.sprites[medium][small].height = MyExtension.TPS(_Tile.tiles[Id].sprite.size.height);
                    }
                    int small2 = 0;
                    Sprite_Color(ref Cls.sprites[medium][small2], _Tile.tiles[Id].sprite.color);
                    Sprite_Alpha(ref Cls.sprites[medium][small2], Alpha);
                    // Points tile_Sprite.tp at this group before the atlas and sprite-type calls
                    // below. The atlas call passes tp.sprites, and Term_Sprite_Set_Type receives
                    // only the Id.
                    mag.tile_Sprite.tp.objs = Cls.objs[medium];
                    mag.tile_Sprite.tp.sprites = Cls.sprites[medium];
                    // The tile's atlas is assigned only to groups below the collider depth. Groups
                    // at or above it keep whatever atlas they already hold.
                    if (medium < _Tile.depth.collider) Sprites_Atlas(ref mag.tile_Sprite.tp.sprites, _Tile.altas[_Tile.tiles[Id].altas]);
                    // When Term_Sprite_Set_Type returns false, the first sprite is refreshed with
                    // the tile's own sprite_Name instead.
                    if (!mag.tile_Sprite.Term_Sprite_Set_Type(Id)) Sprite_Refresh(ref Cls.sprites[medium][small2], _Tile.tiles[Id].sprite_Name);
                }
                else {
                    Falses(Cls.objs[medium]);
                }
            }
            // Hides the label object, so a slot that earlier showed a string tile does not keep
            // its text visible.
            False(Cls.string_Obj);
        }
        else if (type == _Tile.type._string) {
            // String tiles hide every depth group and show the label object instead.
            for (int small2 = 0; small2 < Cls.objs.Length; small2++) {
                Falses(Cls.objs[small2]);
            }
            True(Cls.string_Obj);
            // Places the label at the TPS-converted standard position, with y shifted by the
            // string position offset from tile_Sprite.
            PosSet(Cls.string_Obj, MyExtension.TPS(_position.standard.x), MyExtension.TPS(_position.standard.y) + mag.tile_Sprite.sprite.string_Position_Y_Offset);
            AngleSet(Cls.string_Obj, _Tile.tiles[Id].sprite.angle);
            // The label scale is the tile scale divided by 10. For example, a sprite scale of (2,
            // 3) gives a label scale of (0.2, 0.3).
            ScaleSetXY(Cls.string_Obj, _Tile.tiles[Id].sprite.scale.x / 10, _Tile.tiles[Id].sprite.scale.y / 10);
            // String_Slot sets up the label for this Id before its alpha and text are applied.
            mag.tile_Sprite._text_String.String_Slot(ref Cls.string_Label, Id);
            Label_Alpha(ref Cls.string_Label, Alpha);
            string s;
            // In the menu state the label shows the tile's sprite_Name. In any other state it
            // shows the text stored on toolbar slot Slot, so Slot must then be a valid toolbar
            // index.
            if (State == __state.menu) {
                s = _Tile.tiles[Id].sprite_Name;
            }
            else {
                s = mag.ui.gameplay.toolbar.slots[Slot]._string;
            }
            Label_Text(ref Cls.string_Label, s);
        }
    }

    ///////////////////////////////////////////////////////   Dressing   ///////////////////////////////////////////////////////
    
    public void Dressing__Init () {
        // Stores a fixed hair-style id in __dressing.color_Hair.head_Id.
        Set(ref __dressing.color_Hair.head_Id, _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Sawtooth);
    }
    public void Dressing__Instantiate (GameObject Parent, ref GameObject Object, ref UI__Dressing_Slot Cls, UISprite Border, UISprite Bg, int Depth_Start) {
        // Creates the slot under Parent with the name "Dressing". Object and Cls are ref
        // parameters, so the caller receives the new object and its component.
        ObjInstantiate(ref Object, dressing_Slot_Prefab, Parent, "Dressing");
        Cls = Object.GetComponent<UI__Dressing_Slot>();
        
        // Cls.body.Init runs before any of the body's sprites get depths below; keep this order
        // when moving the depth setup.
        Cls.body.Init();
        
        // Each depth in this method is Depth_Start plus a fixed offset from the shared depth
        // tables. For example, start 200 with a border offset of 4 gives depth 204.
        Border.depth = Depth_Start + _Sprite.depth.menu.dressing.slot.border;
        Bg.depth = Depth_Start + _Sprite.depth.menu.dressing.slot.bg;
        
        // Face preview: the right and left copies of each eye part take the same offset. The upper
        // head uses the front head offset and the lower head the middle one.
        Sprite_Depth(ref Cls.face.head_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.face.head_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.middle]);
        Sprite_Depth(ref Cls.face.mouth_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.mouth);
        Sprite_Depth(ref Cls.face.nose_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.nose);
        Sprite_Depth(ref Cls.face.eyes_Plus_Right_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.eyes_Plus);
        Sprite_Depth(ref Cls.face.eyes_Plus_Left_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.eyes_Plus);
        Sprite_Depth(ref Cls.face.eye_Socket_Right_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.eye_Socket);
        Sprite_Depth(ref Cls.face.eye_Socket_Left_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.eye_Socket);
        Sprite_Depth(ref Cls.face.eyeball_Right_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.eyeball);
        Sprite_Depth(ref Cls.face.eyeball_Left_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.eyeball);
        // Eye parts and brows go through the array helpers, starting from eyes_Part_Fronts[0] and
        // brow_Front respectively.
        Sprites_Depth_Add(ref Cls.face.eyes_Parts_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.eyes_Part_Fronts[0]);
        Sprites_Depth(ref Cls.face.face_Plus_Upper_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.face_Plus_Upper_Front_Front);
        Sprite_Depth(ref Cls.face.beard_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_2.beard);
        Sprites_Depth(ref Cls.face.brow_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.brow_Front);
        
        // Head preview hair: the front groups take hair_Middles entries 5, 4, 3 and 2, and the
        // back groups take hair_Back_Backs entries 5, 4, 3 and 2. The entries go to upper-front,
        // lower-front, upper-back and lower-back depth in that order.
        Sprite_Depth(ref Cls.head.head_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.head.head_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.middle]);
        Sprite_Depth(ref Cls.head.hair_Upper_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[5]);
        Sprite_Depth(ref Cls.head.hair_Lower_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[4]);
        Sprite_Depth(ref Cls.head.hair_Upper_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth(ref Cls.head.hair_Lower_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[2]);
        Sprite_Depth(ref Cls.head.hair_Upper_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[5]);
        Sprite_Depth(ref Cls.head.hair_Lower_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[4]);
        Sprite_Depth(ref Cls.head.hair_Upper_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[3]);
        Sprite_Depth(ref Cls.head.hair_Lower_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[2]);
        // The back hair array goes through Sprites_Depth_Add, starting from hair_Back_Backs[0].
        Sprites_Depth_Add(ref Cls.head.hair_Back_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[0]);
        
        Sprite_Depth(ref Cls.hat.head_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        // The hat preview's lower head takes the back head offset, while the face and head
        // previews use the middle one.
        Sprite_Depth(ref Cls.hat.head_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.back]);
        Sprite_Depth(ref Cls.hat.hair_Upper_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[5]);
        Sprite_Depth(ref Cls.hat.hair_Lower_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[4]);
        Sprite_Depth(ref Cls.hat.hair_Upper_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth(ref Cls.hat.hair_Lower_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[2]);
        Sprite_Depth(ref Cls.hat.hair_Upper_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[5]);
        Sprite_Depth(ref Cls.hat.hair_Lower_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[4]);
        Sprite_Depth(ref Cls.hat.hair_Upper_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[3]);
        Sprite_Depth(ref Cls.hat.hair_Lower_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[2]);
        Sprites_Depth_Add(ref Cls.hat.hair_Back_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[0]);
        // Hat layers take one offset per index, so the hat offset tables must be at least as long
        // as the hat sprite arrays.
        Depths(ref Cls.hat.hat_Lower_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.hat_Lower_Fronts);
        Depths(ref Cls.hat.hat_Upper_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.hat_Upper_Fronts);
        
        // The body's upper and middle rows come from body_Upper_Backs and its lower row from
        // body_Lower_Backs. The right arm and hand use arm_Fronts 0 to 6. The left arm uses
        // arm_Backs with the lower parts at 0 and 1 and the upper parts at 2 and 3.
        Depths(ref Cls.body.body_Upper_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.upper]);
        Depths(ref Cls.body.body_Middle_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.middle]);
        Depths(ref Cls.body.body_Lower_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.body_Lower_Backs);
        Sprite_Depth(ref Cls.body.body_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.body_Back_Back);
        Sprite_Depth(ref Cls.body.arm_Right_Upper_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[0]);
        Sprite_Depth(ref Cls.body.arm_Right_Upper_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[1]);
        Sprite_Depth(ref Cls.body.arm_Right_Lower_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[2]);
        Sprite_Depth(ref Cls.body.arm_Right_Lower_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[3]);
        Sprite_Depth(ref Cls.body.hand_Right_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[4]);
        Sprite_Depth(ref Cls.body.hand_Right_Middle_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[5]);
        Sprite_Depth(ref Cls.body.hand_Right_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[6]);
        Sprite_Depth(ref Cls.body.arm_Left_Upper_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[2]);
        Sprite_Depth(ref Cls.body.arm_Left_Upper_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[3]);
        Sprite_Depth(ref Cls.body.arm_Left_Lower_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[0]);
        Sprite_Depth(ref Cls.body.arm_Left_Lower_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[1]);
        Sprite_Depth(ref Cls.body.hand_Left_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[4]);
        Sprite_Depth(ref Cls.body.hand_Left_Middle_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[5]);
        Sprite_Depth(ref Cls.body.hand_Left_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[6]);
        // The right leg takes leg_Middles and the left leg leg_Backs. On both feet the upper
        // sprite takes the back entry and the lower sprite the front entry.
        Sprite_Depth(ref Cls.body.leg_Right_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.front]);
        Sprite_Depth(ref Cls.body.leg_Right_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.back]);
        Sprite_Depth(ref Cls.body.foot_Right_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Middle_Fronts[_Image._depth.back]);
        Sprite_Depth(ref Cls.body.foot_Right_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Middle_Fronts[_Image._depth.front]);
        Sprite_Depth(ref Cls.body.leg_Left_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.front]);
        Sprite_Depth(ref Cls.body.leg_Left_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.back]);
        Sprite_Depth(ref Cls.body.foot_Left_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Back_Fronts[_Image._depth.back]);
        Sprite_Depth(ref Cls.body.foot_Left_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Back_Fronts[_Image._depth.front]);
        
        // Foot layers start from the front head offset.
        Sprites_Depth_Add(ref Cls.foot.sprites, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        
        // Only sprites that have a matching entry in handheld_Backs get a depth. Extra handheld
        // sprites keep the depth they already had.
        for (int large = 0; large < Cls.handheld.sprites.Length; large++) {
            if (_Sprite.depth.menu.player_Images.handheld_Backs.Length > large) {
                Sprite_Depth(ref Cls.handheld.sprites[large], Depth_Start + _Sprite.depth.menu.player_Images.handheld_Backs[large]);
            }
        }
        
        // Each color swatch's head sprite takes the front head offset. Its colored part takes the
        // offset of the matching character part, such as hair, eyeball, eye socket, nose or mouth.
        Sprite_Depth(ref Cls.color_Head.sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.color_Body.sprite, Depth_Start + _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.middle][0]);
        Sprite_Depth(ref Cls.color_Hair.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.color_Hair.hair_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.hair_Back_Backs[2]);
        Sprite_Depth(ref Cls.color_Hair.hair_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[2]);
        Sprite_Depth(ref Cls.color_Hair.hair_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth(ref Cls.color_Eyeball.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.color_Eyeball.eyes_Eyeball_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Front.eyeball);
        Sprite_Depth(ref Cls.color_Eyelid.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.color_Eyelid.eyes_Eyeball_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Front.eyeball);
        Sprite_Depth(ref Cls.color_Eyelid.eyes_Socket_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Front.eye_Socket);
        Sprite_Depth(ref Cls.color_Nose.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.color_Nose.nose_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.nose);
        Sprite_Depth(ref Cls.color_Mouth.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth(ref Cls.color_Mouth.mouth_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Middle_1.mouth);
        Sprite_Depth(ref Cls.color_Background.background_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
    }
    public void Dressing (ref UI__Dressing_Slot Cls, int Type, int Id, int Depth_Start) {
        // Shows only roots[Type]. Dressing type values double as root indices, so roots must
        // follow the order of the _Dressing._type values. A Type with no branch below still
        // switches the roots but draws nothing.
        for (int small = 0; small < Cls.roots.Length; small++) {
            if (Type == small) {
                True(Cls.roots[small]);
            }
            else {
                False(Cls.roots[small]);
            }
        }
        if (Type == _Dressing._type.face) {
            Dressing__Face(ref Cls.face, Id);
        }
        else if (Type == _Dressing._type.head) {
            Dressing__Head(ref Cls.head, Id);
        }
        else if (Type == _Dressing._type.hat) {
            Dressing__Hat(ref Cls.hat, Id);
        }
        else if (Type == _Dressing._type.body) {
            // Only the body branch takes Depth_Start, because its sprite setters receive it. The
            // other parts keep the depths given at instantiation.
            Dressing__Body(ref Cls.body, Id, Depth_Start);
        }
        else if (Type == _Dressing._type.foot) {
            Dressing__Foot(ref Cls.foot, Id);
        }
        else if (Type == _Dressing._type.handheld) {
            // Handheld previews are drawn by the handheld helper, not by a method in this class.
            handheld.Set(ref Cls.handheld, Id);
        }
        else if (Type == _Dressing._type._color.head) {
            Dressing__Color__Head(ref Cls.color_Head, Id);
        }
        else if (Type == _Dressing._type._color.body) {
            Dressing__Color__Body(ref Cls.color_Body, Id);
        }
        else if (Type == _Dressing._type._color.hair) {
            Dressing__Color__Hair(ref Cls.color_Hair, Id);
        }
        else if (Type == _Dressing._type._color.eyeball) {
            Dressing__Color__Eyeball(ref Cls.color_Eyeball, Id);
        }
        else if (Type == _Dressing._type._color.eyelid) {
            Dressing__Color__Eyelid(ref Cls.color_Eyelid, Id);
        }
        else if (Type == _Dressing._type._color.nose) {
            Dressing__Color__Nose(ref Cls.color_Nose, Id);
        }
        else if (Type == _Dressing._type._color.mouth) {
            Dressing__Color__Mouth(ref Cls.color_Mouth, Id);
        }
    }
    private void Dressing__Face (ref UI__Dressing_Slot__Face Cls, int Id) {
        // Draws the face in the standard direction with the player's chosen eyeball, eyelid, nose
        // and mouth colors. These colors are read at draw time, so a changed choice shows only
        // after the face slot is redrawn.
        int direction = _Dressing._face.direction.standard;
        int color_Eyeball = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.eyeball];
        int color_Eyelid = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.eyelid];
        int color_Nose = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.nose];
        int color_Mouth = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.mouth];
        // The head behind the face is tinted from the face entry's own slot color, not from the
        // player's head color.
        Sprite_Color(ref Cls.head_Lower_Sprite, _Dressing.faces[Id].slot.head.color);
        Sprite_Color(ref Cls.head_Upper_Sprite, _Dressing.faces[Id].slot.head.color);
        
        // Eye setup runs before eye refresh, and eye-parts setup before eye-parts refresh, each
        // with the same Id and direction.
        mag.character.sprite.part.Eyes_Setup_(
            Cls.eyeball_Right_Root,
            Cls.eye_Socket_Right_Root, 
            Cls.eyes_Plus_Right_Root, 
            Cls.eyeball_Left_Root,
            Cls.eye_Socket_Left_Root,
            Cls.eyes_Plus_Left_Root,
            Id, direction
        );
        mag.character.sprite.part.Eyes_Refresh_(
            Cls.eyeball_Right_Pivot,
            Cls.eyeball_Right_Obj,
            ref Cls.eyeball_Right_Sprite,
            Cls.eye_Socket_Right_Pivot,
            Cls.eye_Socket_Right_Obj,
            ref Cls.eye_Socket_Right_Sprite,
            Cls.eyes_Plus_Right_Pivot,
            Cls.eyes_Plus_Right_Obj,
            ref Cls.eyes_Plus_Right_Sprite,
            Cls.eyeball_Left_Pivot,
            Cls.eyeball_Left_Obj,
            ref Cls.eyeball_Left_Sprite,
            Cls.eye_Socket_Left_Pivot,
            Cls.eye_Socket_Left_Obj,
            ref Cls.eye_Socket_Left_Sprite,
            Cls.eyes_Plus_Left_Pivot,
            Cls.eyes_Plus_Left_Obj,
            ref Cls.eyes_Plus_Left_Sprite,
            Id, direction, _Dressing._face.eyes.state.standard, color_Eyeball, color_Eyelid
        );
        mag.character.sprite.part.Eyes_Parts_Setup_(
            Cls.eyes_Parts_Pivots,
            Id, direction
        );
        mag.character.sprite.part.Eyes_Parts_Refresh_(
            Cls.eyes_Parts_Objs,
            ref Cls.eyes_Parts_Sprites,
            Id, direction
        );

        // Brows take the current hat and hair-color choices as well as the face Id.
        mag.character.sprite.part.Brow_Set_(
            Cls.brow_Roots,
            Cls.brow_Objs,
            Cls.brow_Sprites,
            Id,
            mag.ui.menu.dressing.dressing_Id[_Dressing._type.hat], 
            mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair],
            direction, 1
        );
        mag.character.sprite.part.Nose_Set_(
            Cls.nose_Pivot,
            Cls.nose_Obj,
            ref Cls.nose_Sprite,
            Id, direction, color_Nose
        );
        mag.character.sprite.part.Face_Plus_Lower_Set_(
            Cls.face_Plus_Lower_Root,
            Cls.face_Plus_Lower_Obj,
            ref Cls.face_Plus_Lower_Sprite,
            Id, direction, mag.character.state._face_Plus.lower.standard
        );
        mag.character.sprite.part.Face_Plus_Upper_Set_(
            Cls.face_Plus_Upper_Roots,
            Cls.face_Plus_Upper_Objs,
            ref Cls.face_Plus_Upper_Sprites,
            Id, direction, mag.character.state._face_Plus.upper.standard
        );
        // The beard takes the chosen hair color, so beard and brows follow the hair selection.
        mag.character.sprite.part.Beard_Set_(
            Cls.beard_Root,
            Cls.beard_Obj,
            ref Cls.beard_Sprite,
            Id, mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair], direction, _Dressing._face.beard.state.standard
        );
        // The mouth call takes no direction, unlike the other face parts.
        mag.character.sprite.part.Mouth_Set_(
            Cls.mouth_Root,
            Cls.mouth_Obj,
            ref Cls.mouth_Sprite,
            Id, _Dressing._face.mouth.state.standard, color_Mouth
        );
    }
    private void Dressing__Head (ref UI__Dressing_Slot__Head Cls, int Id) {
        // Reads the chosen head and hair colors, places the slot, head and hair pivots from
        // heads[Id], then builds, refreshes and tints the head and hair sprites.
        int color_Head = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.head];
        int color_Hair = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair];
        PosSetY(Cls.pivot, _Dressing.heads[Id].slot.head.y);
        PosSetY(Cls.head_Upper_Root, _Dressing.heads[Id].pivot.upper.y);
        PosSetY(Cls.hair_Pivot, _Dressing.heads[Id].pivot.hair.y);
        // Head sprite names are built by concatenation: the player and head prefixes, upper or
        // lower, an underscore, the head's sprite_Name and the standard suffix. The lower name
        // also gets the joint suffix when the head's joint flag is set.
        string sprite = str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Id].sprite.head.sprite_Name + str_Standard;
        string joint = str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Id].sprite.head.sprite_Name + str_Standard;
        if (_Dressing.heads[Id].sprite.head.names[_Dressing._head.name.standard.joint]) String_Add(ref joint, str_Joint);
        Sprite_Refresh(ref Cls.head_Upper_Sprite, sprite);
        Sprite_Refresh(ref Cls.head_Lower_Sprite, joint);
        Sprite_Color(ref Cls.head_Upper_Sprite, _Dressing._color.heads[color_Head].color);
        Sprite_Color(ref Cls.head_Lower_Sprite, _Dressing._color.heads[color_Head].color);
        // Ten hair names: upper and lower hair, each in a back and a front group and each of those
        // at back and front depth, plus back hair at back and front depth. Every name ends in the
        // standard suffix.
        string sprite2 = str_Standard;
        string upper_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Back + str_Back + sprite2;
        string upper_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Back + str_Front + sprite2;
        string upper_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Front + str_Back + sprite2;
        string upper_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Front + str_Front + sprite2;
        string lower_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Back + str_Back + sprite2;
        string lower_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Back + str_Front + sprite2;
        string lower_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Front + str_Back + sprite2;
        string lower_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Front + str_Front + sprite2;
        string back_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.back.sprite_Name + str_Back + str_Back + sprite2;
        string back_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.back.sprite_Name + str_Back + str_Front + sprite2;
        // The head's hair atlas is set on the upper and lower hair groups before their names are
        // refreshed below, so the new names are looked up in that atlas.
        Sprites_Atlas(ref Cls.hair_Upper_Back_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprites_Atlas(ref Cls.hair_Upper_Front_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprites_Atlas(ref Cls.hair_Lower_Back_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprites_Atlas(ref Cls.hair_Lower_Front_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprite_Refresh(ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], upper_Back_Back); 
        Sprite_Refresh(ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], upper_Back_Front);
        Sprite_Refresh(ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], upper_Front_Back);
        Sprite_Refresh(ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], upper_Front_Front);
        Sprite_Refresh(ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], lower_Back_Back);
        Sprite_Refresh(ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], lower_Back_Front);
        Sprite_Refresh(ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], lower_Front_Back);
        Sprite_Refresh(ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], lower_Front_Front);
        Sprite_Refresh(ref Cls.hair_Back_Sprites[_Image._depth.back], back_Back);
        Sprite_Refresh(ref Cls.hair_Back_Sprites[_Image._depth.front], back_Front);
        // Back-depth sprites take the chosen hair color's back shade, and front-depth sprites take
        // its front shade.
        Sprite_Color(ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
    }
    private void Dressing__Hat (ref UI__Dressing_Slot__Hat Cls, int Id) {
        // Follows the same steps as Dressing__Head. Positions, names and the joint flag come from
        // hats[Id].slot instead, the slot pivot is set in both x and y, and a separate hat pivot
        // is placed as well.
        int color_Head = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.head];
        int color_Hair = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair];
        PosSet(Cls.pivot, _Dressing.hats[Id].slot.position.x, _Dressing.hats[Id].slot.position.y);
        PosSetY(Cls.head_Upper_Root, _Dressing.hats[Id].slot.pivot.upper.y);
        PosSetY(Cls.hair_Pivot, _Dressing.hats[Id].slot.pivot.hair.y);
        PosSetY(Cls.hat_Pivot, _Dressing.hats[Id].slot.pivot.hat.y);
        string sprite = str_Player + str_Head + str_Upper + str_Underline + _Dressing.hats[Id].slot.sprite.head.sprite_Name + str_Standard;
        string joint = str_Player + str_Head + str_Lower + str_Underline + _Dressing.hats[Id].slot.sprite.head.sprite_Name + str_Standard;
        if (_Dressing.hats[Id].slot.sprite.head.standard_Joint) String_Add(ref joint, str_Joint);
        Sprite_Refresh(ref Cls.head_Upper_Sprite, sprite);
        Sprite_Refresh(ref Cls.head_Lower_Sprite, joint);
        Sprite_Color(ref Cls.head_Upper_Sprite, _Dressing._color.heads[color_Head].color);
        Sprite_Color(ref Cls.head_Lower_Sprite, _Dressing._color.heads[color_Head].color);
        string sprite2 = str_Standard;
        string upper_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Back + str_Back + sprite2;
        string upper_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Back + str_Front + sprite2;
        string upper_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Front + str_Back + sprite2;
        string upper_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Front + str_Front + sprite2;
        string lower_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Back + str_Back + sprite2;
        string lower_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Back + str_Front + sprite2;
        string lower_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Front + str_Back + sprite2;
        string lower_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Front + str_Front + sprite2;
        string back_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.back.sprite_Name + str_Back + str_Back + sprite2;
        string back_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.back.sprite_Name + str_Back + str_Front + sprite2;
        Sprites_Atlas(ref Cls.hair_Upper_Back_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprites_Atlas(ref Cls.hair_Upper_Front_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprites_Atlas(ref Cls.hair_Lower_Back_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprites_Atlas(ref Cls.hair_Lower_Front_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprite_Refresh(ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], upper_Back_Back); 
        Sprite_Refresh(ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], upper_Back_Front);
        Sprite_Refresh(ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], upper_Front_Back);
        Sprite_Refresh(ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], upper_Front_Front);
        Sprite_Refresh(ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], lower_Back_Back);
        Sprite_Refresh(ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], lower_Back_Front);
        Sprite_Refresh(ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], lower_Front_Back);
        Sprite_Refresh(ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], lower_Front_Front);
        Sprite_Refresh(ref Cls.hair_Back_Sprites[_Image._depth.back], back_Back);
        Sprite_Refresh(ref Cls.hair_Back_Sprites[_Image._depth.front], back_Front);
        Sprite_Color(ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        Sprite_Color(ref Cls.hair_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[color_Hair]._color.back);
        Sprite_Color(ref Cls.hair_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[color_Hair]._color.front);
        // Each index pairs an upper and a lower hat sprite with hats[Id].hat[small], so
        // hat_Lower_Sprites and the hat data must be at least as long as hat_Upper_Sprites. Both
        // sprites get the hat atlas before their names are refreshed, and the lower name adds the
        // lower prefix.
        for (int small = 0; small < Cls.hat_Upper_Sprites.Length; small++) {
            Sprite_Atlas(ref Cls.hat_Upper_Sprites[small], _Dressing.altas_Hat[_Dressing.hats[Id].altas]);
            Sprite_Atlas(ref Cls.hat_Lower_Sprites[small], _Dressing.altas_Hat[_Dressing.hats[Id].altas]);
            string sprite3 = str_Player + str_Hat + str_Underline + _Dressing.hats[Id].hat[small].sprite_Name + str_Standard;
            string sprite4 = str_Player + str_Hat + str_Lower + str_Underline + _Dressing.hats[Id].hat[small].sprite_Name + str_Standard;
            Sprite_Refresh(ref Cls.hat_Upper_Sprites[small], sprite3);
            Sprite_Refresh(ref Cls.hat_Lower_Sprites[small], sprite4);
            Sprite_Color(ref Cls.hat_Upper_Sprites[small], _Dressing.hats[Id].hat[small].color);
            Sprite_Color(ref Cls.hat_Lower_Sprites[small], _Dressing.hats[Id].hat[small].color);
        }
    }
    private void Dressing__Body (ref UI__Dressing_Slot__Body Cls, int Id, int Depth_Start) {
        // The foot choice is read from the current menu selection, because the leg setter below
        // draws feet together with the legs.
        int foot = mag.ui.menu.dressing.dressing_Id[_Dressing._type.foot];
        // The preview pose is the idle standard image for this body Id. That image index selects
        // the leg pivot and every body, arm and leg sprite below.
        int image = mag.character.image.state.Image(mag.character.state._id.idle.standard, Id);
        int large = 0;
        // Uses row 0 of leg_Pivots. For example, a pivot at (1, 4) places the body pivot at (1, 1)
        // after the -3 offset.
        PosSet(Cls.pivot, _Image.leg_Pivots[large, image].pivot.position.x, __dressing.body.pivot_Position_Offset_Y + _Image.leg_Pivots[large, image].pivot.position.y);
        
        // Pivots and offsets are placed before the sprites are set. Each sprite setter then
        // receives the whole current selection array, true and Depth_Start.
        mag.character.sprite.Set__Body__Pivot(
            image,
            Cls.body_Upper_Root,
            Cls.body_Upper_Offset,
            Cls.body_Middle_Root,
            Cls.body_Middle_Offset,
            Cls.body_Lower_Root,
            Cls.body_Lower_Offset,
            Cls.arm_Right_Upper_Root,
            Cls.arm_Left_Upper_Root,
            Cls.leg_Right_Upper_Root,
            Cls.leg_Left_Upper_Root
        );
        mag.character.sprite.Set__Body__Sprite(
            Id, image, 
            mag.ui.menu.dressing.dressing_Id, true,
            Depth_Start,
            ref Cls._body.uppers, ref Cls._body.middles, ref Cls._body.lowers, ref Cls._body.back
        );
        mag.character.sprite.Set__Arm__Sprite(
            Id, image, mag.ui.menu.dressing.dressing_Id, true,
            Depth_Start,
            Cls.arm_Right_Upper_Root, Cls.arm_Right_Upper_Offset, ref Cls._arm.right.upper.back, ref Cls._arm.right.upper.front,
            Cls.arm_Right_Lower_Root, Cls.arm_Right_Lower_Offset, ref Cls._arm.right.lower.back, ref Cls._arm.right.lower.front,
            Cls.arm_Right_Sleeve_Root, ref Cls._arm.right.sleeve,
            Cls.arm_Left_Upper_Root, Cls.arm_Left_Upper_Offset, ref Cls._arm.left.upper.back, ref Cls._arm.left.upper.front,
            Cls.arm_Left_Lower_Root, Cls.arm_Left_Lower_Offset, ref Cls._arm.left.lower.back, ref Cls._arm.left.lower.front,
            Cls.arm_Left_Sleeve_Root, ref Cls._arm.left.sleeve,
            Cls.hand_Right_Root, Cls.hand_Right_Offset, ref Cls._hand.right.back, ref Cls._hand.right.middle, ref Cls._hand.right.front,
            Cls.hand_Left_Root, Cls.hand_Left_Offset, ref Cls._hand.left.back, ref Cls._hand.left.middle, ref Cls._hand.left.front
        );
        mag.character.sprite.Set__Leg__Sprite(
            Id, foot, image, mag.ui.menu.dressing.dressing_Id, true, 
            Depth_Start,
            Cls.leg_Right_Upper_Root, Cls.leg_Right_Upper_Offset, ref Cls._leg.right.upper,
            Cls.leg_Right_Lower_Root, Cls.leg_Right_Lower_Offset, ref Cls._leg.right.lower,
            Cls.leg_Left_Upper_Root, Cls.leg_Left_Upper_Offset, ref Cls._leg.left.upper,
            Cls.leg_Left_Lower_Root, Cls.leg_Left_Lower_Offset, ref Cls._leg.left.lower,
            Cls.foot_Right_Root, Cls.foot_Left_Root, 
            Cls.foot_Right_Lower_Root, Cls.foot_Right_Upper_Root,
            ref Cls._foot.right.lower, ref Cls._foot.right.upper,
            Cls.foot_Left_Lower_Root, Cls.foot_Left_Upper_Root,
            ref Cls._foot.left.lower, ref Cls._foot.left.upper
        );
    }
    private void Dressing__Foot (ref UI__Dressing_Slot__Foot Cls, int Id) {
        int color_Body = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.body];
        // Layer small is shown only while it is below the foot's slot depth. For example, depth 2
        // with three layers shows layers 0 and 1 and hides layer 2. Each shown layer is refreshed
        // with the prefix plus the foot's slot sprite_Name, and small + 1 is passed as the extra
        // argument, so layer 0 passes 1.
        for (int small = 0; small < Cls.objs.Length; small++) {
            if (_Dressing.foots[Id].slot.depth > small) {
                True(Cls.objs[small]);
                Sprite_Refresh(ref Cls.sprites[small], __dressing.foot.sprite_Name_Root + _Dressing.foots[Id].slot.sprite_Name, small + 1);
                // Feet with their own colors enabled tint each shown layer from slot.colors, which
                // needs an entry for every shown layer. Otherwise every layer takes the standard
                // shade of the chosen body color.
                if (_Dressing.foots[Id].color_.enable) {
                    Sprite_Color(ref Cls.sprites[small], _Dressing.foots[Id].slot.colors[small]);
                }
                else {
                    Sprite_Color(ref Cls.sprites[small], _Dressing._color.bodys[color_Body]._color.standard);
                }
            }
            else {
                False(Cls.objs[small]);
            }
        }
    }
    private void Dressing__Color__Head (ref UI__Dressing_Slot__Color__Head Cls, int Id) {
        // Color swatches tint their sprites straight from the color tables, indexed by Id.
        Sprite_Color(ref Cls.sprite, _Dressing._color.heads[Id].color);
    }
    private void Dressing__Color__Body (ref UI__Dressing_Slot__Color__Body Cls, int Id) {
        Sprite_Color(ref Cls.sprite, _Dressing._color.bodys[Id]._color.standard);
    }
    private void Dressing__Color__Hair (ref UI__Dressing_Slot__Color__Hair Cls, int Id) {
        // The hair swatch's head uses the player's chosen head color. The back sprite and the
        // back-depth front sprite take the back shade of hair color Id, and the front-depth sprite
        // takes its front shade.
        Sprite_Color(ref Cls.head_Sprite, _Dressing._color.heads[mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.head]].color);
        Sprite_Color(ref Cls.hair_Back_Sprite, _Dressing._color.hairs[Id]._color.back);
        Sprite_Color(ref Cls.hair_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[Id]._color.back);
        Sprite_Color(ref Cls.hair_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[Id]._color.front);
    }
    private void Dressing__Color__Eyeball (ref UI__Dressing_Slot__Color__Eyeball Cls, int Id) {
        // The eyeball swatch's head takes the head color stored on the eyeball entry itself.
        Sprite_Color(ref Cls.head_Sprite, _Dressing._color.eyeballs[Id].slot.head.color);
        Sprite_Color(ref Cls.eyes_Eyeball_Sprite, _Dressing._color.eyeballs[Id].color);
    }
    private void Dressing__Color__Eyelid (ref UI__Dressing_Slot__Color__Eyelid Cls, int Id) {
        Sprite_Color(ref Cls.head_Sprite, _Dressing._color.eyelids[Id].slot.head.color);
        // The eyelid swatch shows the chosen eyeball color inside a socket tinted with eyelid
        // color Id.
        Sprite_Color(ref Cls.eyes_Eyeball_Sprite, _Dressing._color.eyeballs[mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.eyeball]].color);
        Sprite_Color(ref Cls.eyes_Socket_Sprite, _Dressing._color.eyelids[Id].color);
    }
    private void Dressing__Color__Nose (ref UI__Dressing_Slot__Color__Nose Cls, int Id) {
        // The nose and mouth swatches each tint their head from the head color stored on their own
        // color entry.
        Sprite_Color(ref Cls.head_Sprite, _Dressing._color.noses[Id].slot.head.color);
        Sprite_Color(ref Cls.nose_Sprite, _Dressing._color.noses[Id].color);
    }
    private void Dressing__Color__Mouth (ref UI__Dressing_Slot__Color__Mouth Cls, int Id) {
        Sprite_Color(ref Cls.head_Sprite, _Dressing._color.mouths[Id].slot.head.color);
        Sprite_Color(ref Cls.mouth_Sprite, _Dressing._color.mouths[Id].color);
    }
    public void Portrait (ref UI__Dressing_Slot Cls, int Type, int Id) {
        // Portrait types that map to a dressing type reuse that part's drawing. Every other type
        // becomes _Dressing._type.number, which selects the background root and tints it from the
        // portrait background colors. Body, foot and handheld have no branch here, so a portrait
        // type that maps to one of them only switches the roots.
        int type = 0;
        if (_Portrait.Term__Type_Dressing(Type)) {
            Set(ref type, _Portrait.Type__To__Dressing(Type));
        }
        else {
            Set(ref type, _Dressing._type.number);
        }
        // Switches roots the same way as Dressing. The background is shown only if roots has an
        // entry at index _Dressing._type.number.
        for (int small = 0; small < Cls.roots.Length; small++) {
            if (type == small) {
                True(Cls.roots[small]);
            }
            else {
                False(Cls.roots[small]);
            }
        }
        if (type == _Dressing._type.face) {
            Dressing__Face(ref Cls.face, Id);
        }
        else if (type == _Dressing._type.head) {
            Dressing__Head(ref Cls.head, Id);
        }
        else if (type == _Dressing._type.hat) {
            Dressing__Hat(ref Cls.hat, Id);
        }
        else if (type == _Dressing._type._color.head) {
            Dressing__Color__Head(ref Cls.color_Head, Id);
        }
        else if (type == _Dressing._type._color.hair) {
            Dressing__Color__Hair(ref Cls.color_Hair, Id);
        }
        else if (type == _Dressing._type._color.eyeball) {
            Dressing__Color__Eyeball(ref Cls.color_Eyeball, Id);
        }
        else if (type == _Dressing._type._color.eyelid) {
            Dressing__Color__Eyelid(ref Cls.color_Eyelid, Id);
        }
        else if (type == _Dressing._type._color.nose) {
            Dressing__Color__Nose(ref Cls.color_Nose, Id);
        }
        else if (type == _Dressing._type._color.mouth) {
            Dressing__Color__Mouth(ref Cls.color_Mouth, Id);
        }
        else if (type == _Dressing._type.number) {
            Portrait__Color__Background(ref Cls.color_Background, Id);
        }
    }
    private void Portrait__Color__Background (ref UI__Dressing_Slot__Color__Background Cls, int Id) {
        // Here Id indexes the portrait background color table, not a dressing table.
        Sprite_Color(ref Cls.background_Sprite, _Portrait._color_Backgrounds[Id].color);
    }
}
