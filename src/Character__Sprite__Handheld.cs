/*
 * Builds and updates the layered sprites of the item a player image holds in its hand. Sprite__Set
 * takes the handheld id from the dressing id array, asks the dressing predicates which family the
 * id belongs to, and sends it to a builder; each builder sizes the shared object pool, names each
 * layer under one root prefix and tints it from the palette. Sprite__Set then places the item from
 * its per-state transform data, loads every layer's sprite by name and step, and switches the glow
 * (trilinear) sprite on or off. Depth and its helpers set draw order separately, either from the
 * handheld depth category of the character state or from item-specific rules for flowers, brooms
 * and open umbrellas. Torch layers keep cycling through Animation_Update, which uses the step,
 * timer and flags that Torch sets on the image. Per-image state lives in the Player__Image passed
 * by ref; the only state this component changes on itself is the umbrella type codes, which Init
 * must assign before any umbrella is built.
 */
using UnityEngine;

public class Character__Sprite__Handheld : MyBehaviour {

    /// <summary>
    /// Manager used for every lookup outside the image: the dressing predicates under
    /// mag.dressing.handheld.term, the character state predicates and state table, the tile sprite
    /// animation and colour tables, and the background period used for night glows.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Character manager; this code reads the handheld depth and pivot codes from chr.state, and
    /// the sit-front Kiss predicate when it orders open umbrella layers.
    /// </summary>
    public Character__Manager chr;

    ///<summary> [Sprite_Name] </summary>

    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class _Sprite_Name {
        public readonly string root = "Player_Handheld_";
    }

    ///<summary> [Sort] </summary>

    public _Flower _flower = new _Flower();
    public class _Flower {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public readonly string single = "Flower_Single";
            public readonly string step_2 = "Flower_Step_2";
            public readonly string step_1 = "Flower_Step_1";
            public readonly string rose = "Rose";
        }
        public Smell_Flower smell_Flower = new Smell_Flower();
        public class Smell_Flower {
            /// <summary>
            /// Vertical shift used in the smell-flower state. Flower__Single moves its two layers
            /// from i_1 by MyExtension.Opposite of this value, while Rose moves its first layer by
            /// the value itself and the next two by its Opposite.
            /// </summary>
            public readonly float sprite_Position_Offset_Y = MyDefault.f_1;
        }
    }
    /// <summary>
    /// A single base name; the torch's three layers differ only by the Back/Middle/Front suffixes
    /// that Sprite__Init adds.
    /// </summary>
    public _Torch _torch = new _Torch();
    public class _Torch {
        public readonly string sprite_Name = "Torch";
    }
    /// <summary>
    /// Base names for the three cup builders; every cup uses three layers named by depth.
    /// </summary>
    public _Cup_Glass _cup_Glass = new _Cup_Glass();
    public class _Cup_Glass {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public readonly string _long = "Cup_Glass_Long";
            public readonly string wine = "Cup_Glass_Wine";
            public readonly string juice = "Cup_Glass_Juice";
        }
    }
    /// <summary>
    /// Base names for the hard, soft and colour broom families; each builder appends a pose word
    /// such as Standard, Sweep, Fly or Turn to one of these.
    /// </summary>
    public _Broom _broom = new _Broom();
    public class _Broom {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public readonly string hard = "Broom_Hard";
            public readonly string soft = "Broom_Soft";
            public readonly string _color = "Broom_Color";
        }
        public _Color _color = new _Color();
        public class _Color {
            public Standard standard = new Standard();
            public class Standard {
                /// <summary>
                /// Used by Broom to raise the two colour-broom layers from index i_4 while
                /// standing; sideways floating puts the same layers back to zero.
                /// </summary>
                public readonly float sprite_Position_Offset_Y = MyDefault.f_1;
            }
        }
    }
    public _Umberlla _umberlla = new _Umberlla();
    public class _Umberlla {
        /// <summary>
        /// Codes for the four umbrella sprite sets. They are plain int fields, so until
        /// Umberlla__Init runs they all hold 0, and Umberlla_ would take its close branch for any
        /// of them because close is compared first.
        /// </summary>
        public Type type = new Type();
        public class Type {
            public int close;
            public int change;
            public int open_Standard;
            public int open_Back_Up;
        }
        public Sprite_Name sprite_Name = new Sprite_Name();
        /// <summary>
        /// Base names for the four umbrella sets that Umberlla_ picks by type code.
        /// </summary>
        public class Sprite_Name {
            public readonly string close = "Umberlla_Close";
            public readonly string change = "Umberlla_Change";
            public readonly string open_Standard = "Umberlla_Open_Standard";
            public readonly string open_Back_Up = "Umberlla_Open_Back_Up";
        }
    }
    public _Watering_Can _watering_Can = new _Watering_Can();
    public class _Watering_Can {
        public readonly string sprite_Name = "Watering_Can";
    }
    public _Whistle _whistle = new _Whistle();
    public class _Whistle {
        public readonly string sprite_Name = "Whistle";
    }
    /// <summary>
    /// The trumpet's piece names; Trumpet joins them to depth words and, for the output pieces, the
    /// step number.
    /// </summary>
    public _Trumpet _trumpet = new _Trumpet();
    public class _Trumpet {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public readonly string input = "Trumpet_Input";
            public readonly string output = "Trumpet_Output";
            public readonly string middle = "Trumpet_Middle";
        }
    }
    public _Light_Saber _light_Saber = new _Light_Saber();
    public class _Light_Saber {
        public readonly string sprite_Name = "Light_Saber";
    }
    public _Laser_Gun _laser_Gun = new _Laser_Gun();
    public class _Laser_Gun {
    public readonly string sprite_Name = "Laser_Gun";
    }

    /// <summary>
    /// Names and sizes for the glow sprite that the Term__Trilinear checks configure: the light
    /// circle serves glowing flowers and torches, the saber light serves light sabers.
    /// </summary>
    public _Trilinear _trilinear = new _Trilinear();
    public class _Trilinear {
        public Light_Circle light_Circle = new Light_Circle();
        public class Light_Circle {
            /// <summary>
            /// Full sprite name passed straight to Sprite_Refresh, so it does not go through the
            /// root prefix.
            /// </summary>
            public readonly string sprite_Name = "Player_Handheld_Light_Circle";
        }
        public Light_Saber light_Saber = new Light_Saber();
        public class Light_Saber {
            public readonly string sprite_Name = "Player_Handheld_Light_Saber_Light";
            public Size size = new Size();
            public class Size {
                /// <summary>
                /// This 6 by 16 size goes straight to Sprite_Size for the light saber glow, whereas
                /// the circle glow takes its size from the tile sprite light effect table.
                /// </summary>
                public readonly int width = 6;
                public readonly int height = 16;
            }
        }
    }

    ///<summary> [Init] </summary>

    //--------------------
    public void Init () {
        // Must run before any umbrella is built, because Umberlla_ tells its four sprite sets
        // apart only by the codes assigned here.
        Umberlla__Init();
    }
    //--------------------

    ///<summary> [Set] </summary>

    //--------------------
    public void Sprite__Set (ref Player__Image Image,
            int State, int[] Dressing_Id,
            bool Is_Menu = false, bool Is_Reset = false) {
        // The item id comes from the handheld slot of the full dressing array. Transform and
        // Trilinear__Refresh receive the whole array and look up the same slot themselves.
        int _Id = Dressing_Id[_Dressing._type.handheld];

        // The predicates are tried in this order and the first match wins, so an id that two
        // predicates accept gets the earlier builder. The builders lay out the pool through
        // Sprite__Init, which decides how many objects are shown and how each layer is named.
        if (mag.dressing.handheld.term.Flower__Single(_Id)) {
            // Builders that receive State use it to pick a sprite set or a position offset from
            // the character's current action.
            Flower__Single (ref Image, _Id, State);
        }
        else if (mag.dressing.handheld.term.Flower__Step_2(_Id)) {
            Flower__Step_2 (ref Image, _Id);
        }
        else if (mag.dressing.handheld.term.Flower__Step_1(_Id)) {
            Flower__Step_1 (ref Image, _Id);
        }
        else if (mag.dressing.handheld.term.Rose(_Id)) {
            Rose (ref Image, _Id, State);
        }
        else if (mag.dressing.handheld.term.Torch(_Id)) {
            // Torch is the only builder that gets Is_Reset. It restarts the flame animation only
            // when the caller asks, so a plain rebuild does not reset the running step.
            Torch (ref Image, _Id, Is_Reset);
        }

        else if (mag.dressing.handheld.term.Cup_Glass__Long(_Id)) {
            Cup_Glass__Long (ref Image, _Id);
        }
        else if (mag.dressing.handheld.term.Cup_Glass__Wine(_Id)) {
            Cup_Glass__Wine (ref Image, _Id);
        }
        else if (mag.dressing.handheld.term.Cup_Glass__Juice(_Id)) {
            Cup_Glass__Juice (ref Image, _Id);
        }

        else if (mag.dressing.handheld.term.Broom(_Id)) {
            // Brooms pick among standing, sweeping and flying sprite sets from State, so a state
            // change needs a new Sprite__Set call to swap the layers.
            Broom (ref Image, _Id, State);
        }

        else if (mag.dressing.handheld.term.Umberlla__Close(_Id)) {
            // Closed and open umbrellas are separate ids; both can still show the change set while
            // the change action runs.
            Umberlla__Close (ref Image, _Id);
        }
        else if (mag.dressing.handheld.term.Umberlla__Open(_Id)) {
            Umberlla__Open (ref Image, _Id, State);
        }

        else if (mag.dressing.handheld.term.Watering_Can(_Id)) {
            Watering_Can (ref Image, _Id);
        }
        else if (mag.dressing.handheld.term.Whistle(_Id)) {
            // Whistle and Trumpet are public and take a step; here they run with their default
            // step of i_1.
            Whistle (ref Image, _Id, State);
        }
        else if (mag.dressing.handheld.term.Trumpet(_Id)) {
            Trumpet (ref Image, _Id);
        }

        else if (mag.dressing.handheld.term.Light_Saber(_Id)) {
            Light_Saber (ref Image, _Id);
        }

        else if (mag.dressing.handheld.term.Laser_Gun(_Id)) {
            Laser_Gun (ref Image, _Id);
        }

        else {
            // Fallback for any id that no predicate claims: one layer named from the handheld's
            // own sprite_Name data and tinted white.
            Sprite__Init (ref Image, _Id, 1, _Dressing.handhelds[_Id].sprite.sprite_Name);
            _Sprite_Color (ref Image, _Palette.white);
        }

        // Transform receives the state already stored on the image, not the State argument. A
        // rebuild therefore keeps the current pose and only reapplies the new item's position,
        // angle and scale for that pose.
        Transform (ref Image, Dressing_Id, Image._handheld.state);
        // Builders write names and steps into the data array, and this Refresh loads the matching
        // sprite for each entry. It has to follow the builder, because Sprite__Init replaced the
        // data array.
        Refresh (ref Image);

        // Turning animation off for every other item stops Animation_Update from cycling layers
        // once a torch has been swapped out. Torch turned the flag on itself earlier in this call.
        if (!mag.dressing.handheld.term.Torch(_Id)) False (ref Image._handheld.animation.active);
        // The glow position and depth mode are copied from the item data onto the image.
        // Trilinear__Refresh reads the position from there, and the world path of Depth__Set reads
        // the depth mode from there.
        MyBehaviour.Set (ref Image._handheld.trilinear.position, _Dressing.handhelds[_Id].sprite.trilinear.position);
        MyBehaviour.Set (ref Image._handheld.trilinear.depth, _Dressing.handhelds[_Id].sprite.trilinear.depth);
        // Runs last, so the glow is shown or hidden for the item just built; items with no glow
        // rule get their glow pivot deactivated.
        Trilinear__Refresh (ref Image, Dressing_Id);
    }
    //--------------------

    ///<summary> [Sprite] </summary>

    //--------------------
    //Init
    void Sprite__Init (
            ref Player__Image Image, int Id,
            int Number, string Sprite_Name = "", bool Is_Sprite_Name_Depth = false) {
        // Every layer of one item shares this size, computed once from the item's sprite size
        // through MyExtension.TPS.
        int _Size = MyExtension.TPS(_Dressing.handhelds[Id].sprite.size);

        // Walks the whole pool: the first Number objects are shown, moved back to zero and
        // resized, and all others are hidden. The zeroing clears offsets, such as the smell-flower
        // or colour-broom shifts, left by an earlier build.
        for (int I = 0; I < Image.handheld_Objs.Length; I++) {
            if (I < Number) {
                Active (Image.handheld_Objs[I], true);
                PosZero (Image.handheld_Objs[I]);
                Sprite_Size (ref Image.handheld_Sprites[I], _Size);
            }
            else Active (Image.handheld_Objs[I], false);
        }
        // A new data array replaces the old one, so its length becomes Number and per-layer values
        // set for the previous item, such as is_Animation or step, are not carried over. Number
        // must not exceed the pool length, because Refresh and _Sprites_Color index
        // handheld_Sprites by positions in this array.
        Image._handheld.sprite = new Player__Image._Handheld.Sprite[Number];
        for (int I = 0; I < Image._handheld.sprite.Length; I++) {
            Image._handheld.sprite[I] = new Player__Image._Handheld.Sprite();
            // Every layer starts with the same name, root plus Sprite_Name, and callers tell the
            // layers apart with suffixes. Trumpet passes an empty Sprite_Name, so its layers start
            // as the bare root.
            MyBehaviour.Set (ref Image._handheld.sprite[I].name, _sprite_Name.root + Sprite_Name);
        }

        // With the flag set, the layer names get Back/Middle/Front suffixes by count. Builders
        // that need other suffixes leave the flag false and add their own.
        if (Is_Sprite_Name_Depth) Sprite__Multi_Depth (ref Image, Number);
    }
    /// <summary>
    /// Suffixes follow layer order from index 0. When Depth equals i_2 the layers become Back and
    /// Front. At i_3 or more, only the first three become Back, Middle and Front and any further
    /// layer is left alone, which is why the four-layer back-up umbrella adds str_Top to its fourth
    /// layer itself. Any other count adds nothing.
    /// </summary>
    void Sprite__Multi_Depth (ref Player__Image Image, int Depth) {
        int I = 0;
        if (Depth == MyDefault.i_2) {
            Image._handheld.sprite[I].name += str_Back; I++;
            Image._handheld.sprite[I].name += str_Front; I++;
        } else if (Depth >= MyDefault.i_3) {
            Image._handheld.sprite[I].name += str_Back; I++;
            Image._handheld.sprite[I].name += str_Middle; I++;
            Image._handheld.sprite[I].name += str_Front; I++;
        }
    }

    //String
    void _String_Add (
        ref Player__Image Image, string String, int Start = MyDefault.i_None) {
        // Appends to one layer's name, chosen by Start. Callers pass a running index, so
        // successive suffixes land on successive layers.
        String_Add (ref Image._handheld.sprite[Start].name, String, MyDefault.i_None);
    }
    /// <summary>
    /// Appends the same text to every layer in the data array, for example the shared frame number
    /// of a sweep.
    /// </summary>
    void _Strings_Add (ref Player__Image Image, string String) {
        for (int I = 0; I < Image._handheld.sprite.Length; I++) {
            String_Add (ref Image._handheld.sprite[I].name, String, MyDefault.i_None);
        }
    }

    //Color
    void _Sprite_Color (ref Player__Image Image,
        Color _Color_1, int Start = MyDefault.i_None) {
        // Tints only the single pool sprite at Start, which defaults to i_None. Builders call it
        // with no index to tint just the first layer, then overwrite the later layers from i_1.
        int I = Start;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_1);
    }
    /// <summary>
    /// The multi-colour overloads tint consecutive pool sprites from Start, one per argument and in
    /// argument order; with Start i_1 and two colours, the layers at i_1 and the index after it
    /// change. They index the pool directly, so Start plus the colour count must stay within
    /// handheld_Sprites.
    /// </summary>
    void _Sprite_Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2,
        int Start = MyDefault.i_None) {
        int I = Start;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_1); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_2); I++;
    }
    void _Sprite_Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3,
        int Start = MyDefault.i_None) {
        int I = Start;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_1); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_2); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_3); I++;
    }
    /// <summary>
    /// Four-colour form, used by the four-layer broom sweep, fly and turn sets starting from the
    /// default index.
    /// </summary>
    void _Sprite_Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4,
        int Start = MyDefault.i_None) {
        int I = Start;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_1); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_2); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_3); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_4); I++;
    }
    /// <summary>
    /// Five-colour form, used by the soft standing broom and the trumpet, with one colour per layer
    /// in name order.
    /// </summary>
    void _Sprite_Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4, Color _Color_5,
        int Start = MyDefault.i_None) {
        int I = Start;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_1); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_2); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_3); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_4); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_5); I++;
    }
    /// <summary>
    /// Six-colour form, used only by the colour standing broom's six layers.
    /// </summary>
    void _Sprite_Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4, Color _Color_5, Color _Color_6,
        int Start = MyDefault.i_None) {
        int I = Start;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_1); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_2); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_3); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_4); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_5); I++;
        MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color_6); I++;
    }

    /// <summary>
    /// Unlike the overloads above, tints every layer of the current data array with one colour. It
    /// is used where all layers stay white, as for hard brooms.
    /// </summary>
    void _Sprites_Color (ref Player__Image Image, Color _Color) {
        for (int I = 0; I < Image._handheld.sprite.Length; I++) {
            MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Color);
        }
    }

    //Depth
    void _Sprite_Depth (ref int I,
        ref Player__Image Image, int[] Depths, int Number = MyDefault.i_1) {
        // Same walk as _Sprite_Depth_Offset but with offset i_None, so the layer at index k reads
        // Depths[k] directly; only the smell-flower depth uses it.
        _Sprite_Depth_Offset (ref I, ref Image, Depths, Number, MyDefault.i_None);
    }
    void _Sprite_Depth_Offset (ref int I,
            ref Player__Image Image, int[] Depths, int Number = MyDefault.i_1, int Offset = MyDefault.i_1) {
        for (int _Number = 0; _Number < Number; _Number++) {
            MyBehaviour.Sprite_Depth (ref Image.handheld_Sprites[I], Depths[I + Offset]);
            I++;
        }
    }
    /// <summary>
    /// Menu variant of the same walk: every array value is shifted by the menu player image start,
    /// so handheld layers sort among the menu player layers.
    /// </summary>
    void _Sprite_Depth_Menu_Offset (ref int I,
            ref Player__Image Image, int[] Depths, int Number = MyDefault.i_1, int Offset = MyDefault.i_1) {
        for (int _Number = 0; _Number < Number; _Number++) {
            MyBehaviour.Sprite_Depth (ref Image.handheld_Sprites[I], _Sprite.depth.menu.player_Image.start + Depths[I + Offset]);
            I++;
        }
    }

    //Flower
    void Flower__Single (ref Player__Image Image, int Id, int State) {
        // Three layers named Back, Middle and Front. The layer at i_2 then gets a colour-name
        // suffix: Red for the red id, White for the white id and Standard for every other id, so
        // those two ids load their own sprites for that layer.
        Sprite__Init (ref Image, Id, MyDefault.i_3, _flower.sprite_Name.single, true);
        int I = MyDefault.i_2;
        if (Id == _Dressing._id.handheld.flower.single.red) {
            _String_Add (ref Image, str_Red, I);
        }
        else if (Id == _Dressing._id.handheld.flower.single.white) {
            _String_Add (ref Image, str_White, I);
        }
        else {
            _String_Add (ref Image, str_Standard, I);
        }
        _Sprite_Color (ref Image, _Palette.white);
        Set (ref I, MyDefault.i_1);
        if (Id == _Dressing._id.handheld.flower.single.yellow) {
            _Sprite_Color (ref Image,
                _Palette.yellow, _Palette._brown.b._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.single.red) {
            _Sprite_Color (ref Image,
                _Palette.red, _Palette.white, I);
        }
        else if (Id == _Dressing._id.handheld.flower.single.green) {
            _Sprite_Color (ref Image,
                _Palette._green.light, _Palette._green.b._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.single.blue) {
            _Sprite_Color (ref Image,
                _Palette._blue.light, _Palette._blue.a._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.single.white) {
            _Sprite_Color (ref Image,
                _Palette.white, _Palette.white, I);
        }
        //Smell_Flower
        if (mag.character.state.term.common.Smell_Flower(State)) {
            int _I = MyDefault.i_1;
            PosSetY (Image.handheld_Objs[_I],
                MyExtension.Opposite(_flower.smell_Flower.sprite_Position_Offset_Y));
            _I++;
            PosSetY (Image.handheld_Objs[_I],
                MyExtension.Opposite(_flower.smell_Flower.sprite_Position_Offset_Y));
            _I++;
        }
    }
    /// <summary>
    /// Two layers, Back and Front. The first is white and the second takes a single colour chosen
    /// by id.
    /// </summary>
    void Flower__Step_2 (ref Player__Image Image, int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_2, _flower.sprite_Name.step_2, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.flower.step_2.yellow) {
            _Sprite_Color (ref Image, _Palette.yellow, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_2.red) {
            _Sprite_Color (ref Image, _Palette.red, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_2.green) {
            _Sprite_Color (ref Image, _Palette._green.b._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_2.blue) {
            _Sprite_Color (ref Image, _Palette._blue.a._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_2.white) {
            _Sprite_Color (ref Image, _Palette.white, I);
        }
    }
    /// <summary>
    /// Same layout and colour rule as Flower__Step_2, but it loads the step_1 sprite set.
    /// </summary>
    void Flower__Step_1 (ref Player__Image Image, int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_2, _flower.sprite_Name.step_1, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.flower.step_1.yellow) {
            _Sprite_Color (ref Image, _Palette.yellow, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_1.red) {
            _Sprite_Color (ref Image, _Palette.red, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_1.green) {
            _Sprite_Color (ref Image, _Palette._green.b._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_1.blue) {
            _Sprite_Color (ref Image, _Palette._blue.a._3, I);
        }
        else if (Id == _Dressing._id.handheld.flower.step_1.white) {
            _Sprite_Color (ref Image, _Palette.white, I);
        }
    }
    /// <summary>
    /// Three layers: the first is white, and the two from i_1 take the rose colours of the id.
    /// </summary>
    void Rose (ref Player__Image Image, int Id, int State) {
        Sprite__Init (ref Image, Id, MyDefault.i_3, _flower.sprite_Name.rose, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.rose.red) {
            _Sprite_Color (ref Image,
                _Palette._red._4, _Palette.red, I);
        }
        else if (Id == _Dressing._id.handheld.rose.pink) {
            _Sprite_Color (ref Image,
                _Palette._pink.b._3, _Palette._pink.b._2, I);
        }
        else if (Id == _Dressing._id.handheld.rose.yellow) {
            _Sprite_Color (ref Image,
                _Palette._orange.b._3, _Palette._yellow._3, I);
        }
        else if (Id == _Dressing._id.handheld.rose.white) {
            _Sprite_Color (ref Image,
                _Palette._grey._30, _Palette.white, I);
        }
        //Smell_Flower
        if (mag.character.state.term.common.Smell_Flower(State)) {
            int _I = MyDefault.i_None;
            PosSetY (Image.handheld_Objs[_I],
                _flower.smell_Flower.sprite_Position_Offset_Y);
            _I++;
            PosSetY (Image.handheld_Objs[_I],
                MyExtension.Opposite(_flower.smell_Flower.sprite_Position_Offset_Y));
            _I++;
            PosSetY (Image.handheld_Objs[_I],
                MyExtension.Opposite(_flower.smell_Flower.sprite_Position_Offset_Y));
            _I++;
        }
    }

    //Torch
    void Torch (ref Player__Image Image, int Id, bool Is_Reset = false) {
        // Three layers. Only the layers at i_1 and i_2 are flagged to animate, so the first layer
        // keeps its loaded sprite while the flame layers cycle.
        Sprite__Init (ref Image, Id, MyDefault.i_3, _torch.sprite_Name, true);
        _Sprite_Color (ref Image, _Palette.white);
        //Animation
        True (ref Image._handheld.animation.active);
        MyBehaviour.Set (ref Image._handheld.animation._step.max,
            mag.tile_Sprite.animation.types[mag.tile_Sprite.animation._id.fire].step_Max);
        MyBehaviour.Set (ref Image._handheld.animation.time,
            mag.tile_Sprite.animation.types[mag.tile_Sprite.animation._id.fire].time);
        True (ref Image._handheld.sprite[MyDefault.i_1].is_Animation);
        True (ref Image._handheld.sprite[MyDefault.i_2].is_Animation);
        // On reset, One and Zero restart the step and timer, the animated layers are reloaded at
        // that step, and the flame colours are set for it. Without reset, the flame layers and
        // colours only change when Animation_Update next reports a new step.
        if (Is_Reset) {
            One (ref Image._handheld.animation.step);
            Zero (ref Image._handheld.animation.timer);
            Animation_Step_Refresh (ref Image);
            Torch_Color (ref Image, Id, Image._handheld.animation.step);
        }
    }

    //Cup_Glass
    void Cup_Glass__Long (ref Player__Image Image, int Id) {
        // Three layers: the first is white, and the two from i_1 take the cup's contents colours.
        // Ids not listed keep the previous colours on those layers.
        Sprite__Init (ref Image, Id, MyDefault.i_3, _cup_Glass.sprite_Name._long, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.cup.glass_Long.blue_A) {
            _Sprite_Color (ref Image,
                _Palette._blue.a._1, _Palette._blue.a._0, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.white) {
            _Sprite_Color (ref Image,
                _Palette.white, _Palette.white, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.brown_B) {
            _Sprite_Color (ref Image,
                _Palette._brown.b._3, _Palette._brown.b._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.red) {
            _Sprite_Color (ref Image,
                _Palette._brown.b._3, _Palette._brown.b._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.orange_B) {
            _Sprite_Color (ref Image,
                _Palette._orange.b._3, _Palette._orange.b._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.yellow) {
            _Sprite_Color (ref Image,
                _Palette._yellow._3, _Palette._yellow._1, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.green_A) {
            _Sprite_Color (ref Image,
                _Palette._green.a._3, _Palette._green.a._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Long.purple_B) {
            _Sprite_Color (ref Image,
                _Palette._purple.b._2, _Palette._purple.b._1, I);
        }
    }
    /// <summary>
    /// Same three-layer layout as the long glass with the wine sprite set; each id sets two colours
    /// from i_1.
    /// </summary>
    void Cup_Glass__Wine (ref Player__Image Image, int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_3, _cup_Glass.sprite_Name.wine, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.cup.glass_Wine.red_Dark) {
            _Sprite_Color (ref Image,
                _Palette._red._5, _Palette._red._4, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.red) {
            _Sprite_Color (ref Image,
                _Palette.red, _Palette._red._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.orange_B) {
            _Sprite_Color (ref Image,
                _Palette._orange.b._3, _Palette._orange.b._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.yellow) {
            _Sprite_Color (ref Image,
                _Palette._yellow._3, _Palette._yellow._1, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.green_A) {
            _Sprite_Color (ref Image,
                _Palette._green.a._3, _Palette._green.a._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.purple_B) {
            _Sprite_Color (ref Image,
                _Palette._purple.b._2, _Palette._purple.b._1, I);
        }
    }
    /// <summary>
    /// Same three-layer layout with the juice sprite set and its own id list.
    /// </summary>
    void Cup_Glass__Juice (ref Player__Image Image, int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_3, _cup_Glass.sprite_Name.juice, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.cup.glass_Juice.red) {
            _Sprite_Color (ref Image,
                _Palette.red, _Palette._red._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.orange_B) {
            _Sprite_Color (ref Image,
                _Palette._orange.b._3, _Palette._orange.b._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.yellow) {
            _Sprite_Color (ref Image,
                _Palette._yellow._3, _Palette._yellow._1, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.green_A) {
            _Sprite_Color (ref Image,
                _Palette._green.a._3, _Palette._green.a._2, I);
        }
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.purple_B) {
            _Sprite_Color (ref Image,
                _Palette._purple.b._2, _Palette._purple.b._1, I);
        }
    }

    //Broom
    void Broom (ref Player__Image Image, int Id, int State) {
        //Action
        if (mag.character.state.term.standard.action.Broom_Sweep(State)) {
            // Sweep frames depend on the sub-state: the action uses frame i_1, while combo and
            // idle both hold frame 4. A sweep state that matches none of these three rebuilds
            // nothing in this call.
            if (mag.character.state.term.standard.action.Broom_Sweep__Action(State)) {
                Broom__Sweep(ref Image, Id, MyDefault.i_1);
            }
            else if (mag.character.state.term.standard.action.Broom_Sweep__Combo(State) ||
                     mag.character.state.term.standard.action.Broom_Sweep__Idle(State)) {
                Broom__Sweep(ref Image, Id, 4);
            }
        }
        //Standard
        else if (mag.character.state.term.standard.Broom_Fly(State)) {
            //Side
            if (mag.character.state.term.standard.Broom_Fly__Float__Side(State)) {
                // Floating sideways reuses the standing layers, then pins the two colour-broom
                // layers from i_4 at zero instead of the raised offset used when standing.
                Broom__Standard(ref Image, Id, State);
                Broom__Fly__Float__Side(ref Image, Id);
            }
            else if (mag.character.state.term.standard.Broom_Fly__Move__Side(State)) {
                // Moving sideways swaps to the dedicated side flight sets.
                Broom__Fly__Move__Side(ref Image, Id);
            }
            //Standard
            else if (mag.character.state.term.standard.Broom_Fly__Sprite__Standard(State)) {
                // Flight toward or away from the viewer uses the turn sprite sets.
                Broom__Move__Standard(ref Image, Id);
            }
        }
        else {
            // Any state that is neither sweep nor flight shows the standing broom. Colour brooms
            // then raise their two layers from i_4 by the standing offset, which Sprite__Init had
            // just reset to zero.
            Broom__Standard(ref Image, Id, State);
            //Color
            if (mag.dressing.handheld.term.Broom__Color(Id)) {
                int I = MyDefault.i_4;
                PosSetY(Image.handheld_Objs[I],
                    _broom._color.standard.sprite_Position_Offset_Y);
                I++;
                PosSetY(Image.handheld_Objs[I],
                    _broom._color.standard.sprite_Position_Offset_Y);
                I++;
            }
        }
    }

    //Broom (Standard)
    void Broom__Standard (ref Player__Image Image, int Id, int State) {
        // Chooses among hard, soft and colour brooms by id alone.
        if (mag.dressing.handheld.term.Broom__Hard(Id)) {
            Broom__Standard__Hard (ref Image, Id);
        }
        else if (mag.dressing.handheld.term.Broom__Soft(Id)) {
            Broom__Standard__Soft (ref Image, Id);
        }
        else if (mag.dressing.handheld.term.Broom__Color(Id)) {
            Broom__Standard__Color (ref Image, Id);
        }
    }
    /// <summary>
    /// Two layers named Back and Front after the Standard suffix, all white.
    /// </summary>
    void Broom__Standard__Hard (ref Player__Image Image,
            int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_2,
            _broom.sprite_Name.hard + str_Standard, true);
        _Sprites_Color (ref Image, _Palette.white);
    }
    /// <summary>
    /// Five layers whose names are built here rather than by Sprite__Init: the first three end in
    /// Back followed by Back, Middle or Front, and the last two in Front followed by Back or Front.
    /// </summary>
    void Broom__Standard__Soft (ref Player__Image Image,
            int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_5,
            _broom.sprite_Name.soft + str_Standard);

        int I = MyDefault.i_None;
        _String_Add (ref Image, str_Back + str_Back, I); I++;
        _String_Add (ref Image, str_Back + str_Middle, I); I++;
        _String_Add (ref Image, str_Back + str_Front, I); I++;
        _String_Add (ref Image, str_Front + str_Back, I); I++;
        _String_Add (ref Image, str_Front + str_Front, I); I++;

        //Broom__1
        if (Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B) {
            Broom__Standard__Soft__Color (ref Image,
                _Palette._brown.b._3, _Palette._brown.b._2,
                _Palette._brown.b._2, _Palette._orange.b._2);
        }
        else if (Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
            Broom__Standard__Soft__Color (ref Image,
                _Palette.red, _Palette._red._2,
                _Palette._brown.b._2, _Palette._orange.b._2);
        }
        //Broom__2
        else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
            Broom__Standard__Soft__Color (ref Image,
                _Palette._brown.b._2, _Palette._brown.b._1,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.broom.soft.yellow.black) {
            Broom__Standard__Soft__Color (ref Image,
                _Palette._grey._95, _Palette._grey._85,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
    }
    /// <summary>
    /// Spreads four preset colours over the five soft-broom layers as c1, c2, c1, c3, c4, so the
    /// first and third back layers share a colour.
    /// </summary>
    void Broom__Standard__Soft__Color (
        ref Player__Image Image,
        Color _Color_1, Color _Color_2,
        Color _Color_3, Color _Color_4) {
        _Sprite_Color (ref Image,
            _Color_1, _Color_2, _Color_1, _Color_3, _Color_4);
    }
    //Broom (Standard) / Color
    void Broom__Standard__Color (ref Player__Image Image,
            int Id) {
        // Six layers: four numbered back pieces, joined by str_Underline and the digits 1 to 4,
        // then a Front-Back and a Front-Front piece.
        Sprite__Init (ref Image, Id, MyDefault.i_6,
            _broom.sprite_Name._color + str_Standard);
        int I = MyDefault.i_None;
        _String_Add (ref Image, str_Back + str_Underline + "1", I); I++;
        _String_Add (ref Image, str_Back + str_Underline + "2", I); I++;
        _String_Add (ref Image, str_Back + str_Underline + "3", I); I++;
        _String_Add (ref Image, str_Back + str_Underline + "4", I); I++;
        _String_Add (ref Image, str_Front + str_Back, I); I++;
        _String_Add (ref Image, str_Front + str_Front, I); I++;

        //Broom__1
        if (Id == _Dressing._id.handheld.broom._color.red) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette.red, _Palette._red._1_5);
        }
        else if (Id == _Dressing._id.handheld.broom._color.orange) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._orange.a._3, _Palette._orange.b._2_5);
        }
        else if (Id == _Dressing._id.handheld.broom._color.yellow) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.broom._color.green) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._green.b._3, _Palette._green.light);
        }
        else if (Id == _Dressing._id.handheld.broom._color.blue) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._blue.a._2, _Palette._blue.light);
        }
        else if (Id == _Dressing._id.handheld.broom._color.purple) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._purple.b._2_75, _Palette._purple.light);
        }
        else if (Id == _Dressing._id.handheld.broom._color.pink) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._pink.a._2, _Palette._pink.a._0_75);
        }
        else if (Id == _Dressing._id.handheld.broom._color.black) {
            // Black uses its own spread so that it can set three colours; every other colour goes
            // through the common spread.
            Broom__Standard__Color__Color_Black(ref Image,
                _Palette._grey._50, _Palette._grey._85, _Palette._brown.a._3);
        }
        else if (Id == _Dressing._id.handheld.broom._color.white) {
            Broom__Standard__Color__Color_Common(ref Image,
                _Palette._grey._30, _Palette.white);
        }
    }
    /// <summary>
    /// Maps two colours onto the six layers as grey95, c2, grey95, c2, c1, c2. The first and third
    /// back pieces stay dark grey, and c1 appears only on the Front-Back piece.
    /// </summary>
    void Broom__Standard__Color__Color_Common (ref Player__Image Image,
            Color _Color_1, Color _Color_2) {
        _Sprite_Color (ref Image,
            _Palette._grey._95, _Color_2,
            _Palette._grey._95, _Color_2, _Color_1, _Color_2);
    }
    /// <summary>
    /// Black spread: grey95, c1, grey95, c1, c2, c3, which gives the two front pieces separate
    /// colours.
    /// </summary>
    void Broom__Standard__Color__Color_Black (ref Player__Image Image,
            Color _Color_1, Color _Color_2, Color _Color_3) {
        _Sprite_Color (ref Image,
            _Palette._grey._95, _Color_1,
            _Palette._grey._95, _Color_1, _Color_2, _Color_3);
    }

    //Broom (Sweep)
    public void Broom__Sweep (ref Player__Image Image, int Id, int Step) {
        // Ends with its own Refresh, so the pool is up to date whichever caller swaps a sweep
        // frame. Hard brooms use a single layer whose name carries the frame number: Step 4 gives
        // the hard name plus Sweep, str_Underline and "4".
        if (mag.dressing.handheld.term.Broom__Hard(Id)) {
            string _Sprite_Name = _broom.sprite_Name.hard + str_Sweep + str_Underline + $"{Step}";
            Sprite__Init (ref Image, Id, MyDefault.i_1, _Sprite_Name);
            _Sprite_Color (ref Image, _Palette.white);
        }
        //Soft
        else if (mag.dressing.handheld.term.Broom__Soft(Id)) {
            // Soft and colour brooms use four layers whose names get depth and frame suffixes from
            // Broom__Sweep__Multi_Depth.
            Sprite__Init (ref Image, Id, MyDefault.i_4,
                _broom.sprite_Name.soft + str_Sweep);
            Broom__Sweep__Multi_Depth (ref Image, Step);

            //Broom__1
            if (Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B) {
                Broom__Sweep__Soft__Color(ref Image,
                    _Palette._brown.b._3, _Palette._brown.b._2,
                    _Palette._brown.b._2, _Palette._orange.b._2);
            }
            else if (Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
                Broom__Sweep__Soft__Color(ref Image,
                    _Palette.red, _Palette._red._2,
                    _Palette._brown.b._2, _Palette._orange.b._2);
            }
            //Broom__2
            else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
                Broom__Sweep__Soft__Color(ref Image,
                    _Palette._brown.b._2, _Palette._brown.b._1,
                    _Palette._orange.b._3, _Palette._yellow._3);
            }
            else if (Id == _Dressing._id.handheld.broom.soft.yellow.black) {
                Broom__Sweep__Soft__Color(ref Image,
                    _Palette._grey._95, _Palette._grey._85,
                    _Palette._orange.b._3, _Palette._yellow._3);
            }
        }
        //Color
        else if (mag.dressing.handheld.term.Broom__Color(Id)) {
            Sprite__Init (ref Image, Id, MyDefault.i_4,
                _broom.sprite_Name._color + str_Sweep);
            PosSetY (Image.handheld_Objs[MyDefault.i_4],
                _broom._color.standard.sprite_Position_Offset_Y);
            PosSetY (Image.handheld_Objs[MyDefault.i_5],
                _broom._color.standard.sprite_Position_Offset_Y);
            Broom__Sweep__Multi_Depth (ref Image, Step);

            //Broom__1
            if (Id == _Dressing._id.handheld.broom._color.red) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette.red, _Palette._red._1_5);
            }
            else if (Id == _Dressing._id.handheld.broom._color.orange) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._orange.a._3, _Palette._orange.b._2_5);
            }
            else if (Id == _Dressing._id.handheld.broom._color.yellow) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._orange.b._3, _Palette._yellow._3);
            }
            else if (Id == _Dressing._id.handheld.broom._color.green) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._green.b._3, _Palette._green.light);
            }
            else if (Id == _Dressing._id.handheld.broom._color.blue) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._blue.a._2, _Palette._blue.light);
            }
            else if (Id == _Dressing._id.handheld.broom._color.purple) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._purple.b._2_75, _Palette._purple.light);
            }
            else if (Id == _Dressing._id.handheld.broom._color.pink) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._pink.a._2, _Palette._pink.a._0_75);
            }
            else if (Id == _Dressing._id.handheld.broom._color.black) {
                Broom__Sweep__Color__Color_Black(ref Image,
                    _Palette._grey._50, _Palette._grey._85, _Palette._brown.a._3);
            }
            else if (Id == _Dressing._id.handheld.broom._color.white) {
                Broom__Sweep__Color__Color_Common(ref Image,
                    _Palette._grey._30, _Palette.white);
            }
        }
        Refresh (ref Image);
    }
    /// <summary>
    /// Names the four sweep layers Back-Back, Back-Front, Front-Back and Front-Front, then adds the
    /// frame. A step up to i_3 goes on every layer. A higher step, such as the 4 used for combo and
    /// idle, goes only on the first two layers, while the other two show frame i_2.
    /// </summary>
    void Broom__Sweep__Multi_Depth (ref Player__Image Image, int Step) {
        int I = MyDefault.i_None;
        _String_Add (ref Image, str_Back + str_Back, I); I++;
        _String_Add (ref Image, str_Back + str_Front, I); I++;
        _String_Add (ref Image, str_Front + str_Back, I); I++;
        _String_Add (ref Image, str_Front + str_Front, I); I++;

        if (Step <= MyDefault.i_3) {
            _Strings_Add (ref Image, str_Underline + $"{Step}");
        }
        else {
            I = MyDefault.i_None;
            _String_Add (ref Image, str_Underline + $"{Step}", I); I++;
            _String_Add (ref Image, str_Underline + $"{Step}", I); I++;
            string _Sprite_Name = str_Underline + $"{MyDefault.i_2}";
            _String_Add (ref Image, _Sprite_Name, I); I++;
            _String_Add (ref Image, _Sprite_Name, I); I++;
        }
    }
    /// <summary>
    /// Soft sweep spread c3, c4, c1, c2: the third and fourth preset colours go to the Back layers
    /// and the first two go to the Front layers.
    /// </summary>
    void Broom__Sweep__Soft__Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4) {
        _Sprite_Color (ref Image, _Color_3, _Color_4, _Color_1, _Color_2);
    }
    /// <summary>
    /// Colour sweep spread c1, c2, grey95, c2, with dark grey on the Front-Back layer.
    /// </summary>
    void Broom__Sweep__Color__Color_Common (ref Player__Image Image,
        Color _Color_1, Color _Color_2) {
        _Sprite_Color (ref Image, _Color_1, _Color_2, _Palette._grey._95, _Color_2);
    }
    /// <summary>
    /// Black sweep spread c2, c3, grey95, c1.
    /// </summary>
    void Broom__Sweep__Color__Color_Black (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3) {
        _Sprite_Color (ref Image, _Color_2, _Color_3, _Palette._grey._95, _Color_1);
    }

    //Broom (Fly__Side)
    void Broom__Fly__Float__Side (ref Player__Image Image, int Id) {
        //Broom__Color
        if (mag.dressing.handheld.term.Broom__Color(Id)) {
            // Zeroes the two colour-broom layers from i_4, so they do not keep a raised offset
            // while floating sideways.
            int I = MyDefault.i_4;
            PosZero (Image.handheld_Objs[I]); I++;
            PosZero (Image.handheld_Objs[I]); I++;
        }
    }
    /// <summary>
    /// Side flight sprite sets; hard brooms show a single white fly layer.
    /// </summary>
    void Broom__Fly__Move__Side (ref Player__Image Image, int Id) {
        //Broom__Hard
        if (mag.dressing.handheld.term.Broom__Hard(Id)) {
            Sprite__Init (ref Image, Id, MyDefault.i_1,
                _broom.sprite_Name.hard + str_Fly);
            _Sprite_Color (ref Image, _Palette.white);
        }

        //Soft
        else if (mag.dressing.handheld.term.Broom__Soft(Id)) {
            // Soft brooms use four layers with the same two-part suffixes as the sweep, coloured
            // in preset order.
            Sprite__Init (ref Image, Id, MyDefault.i_4,
                _broom.sprite_Name.soft + str_Fly);

            int I = MyDefault.i_None;
            _String_Add (ref Image, str_Back + str_Back, I); I++;
            _String_Add (ref Image, str_Back + str_Front, I); I++;
            _String_Add (ref Image, str_Front + str_Back, I); I++;
            _String_Add (ref Image, str_Front + str_Front, I); I++;

            //Broom__1
            if (Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B) {
                Broom__Fly__Move__Side__Soft__Color(ref Image,
                    _Palette._brown.b._3, _Palette._brown.b._2,
                    _Palette._brown.b._2, _Palette._orange.b._2);
            }
            else if (Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
                Broom__Fly__Move__Side__Soft__Color(ref Image,
                    _Palette.red, _Palette._red._2,
                    _Palette._brown.b._2, _Palette._orange.b._2);
            }
            //Broom__2
            else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
                Broom__Fly__Move__Side__Soft__Color(ref Image,
                    _Palette._brown.b._2, _Palette._brown.b._1,
                    _Palette._orange.b._3, _Palette._yellow._3);
            }
            else if (Id == _Dressing._id.handheld.broom.soft.yellow.black) {
                Broom__Fly__Move__Side__Soft__Color(ref Image,
                    _Palette._grey._95, _Palette._grey._85,
                    _Palette._orange.b._3, _Palette._yellow._3);
            }
        }
        //Color
        else if (mag.dressing.handheld.term.Broom__Color(Id)) {
            // The two layers from i_4 are zeroed before Sprite__Init hides them, because
            // Sprite__Init only resets the positions of the four layers it keeps.
            int I = MyDefault.i_4;
            PosZero (Image.handheld_Objs[I]); I++;
            PosZero (Image.handheld_Objs[I]); I++;

            Sprite__Init (ref Image, Id, MyDefault.i_4,
                _broom.sprite_Name._color + str_Fly);
            I = MyDefault.i_None;
            _String_Add (ref Image, str_Back + str_Back, I); I++;
            _String_Add (ref Image, str_Back + str_Front, I); I++;
            _String_Add (ref Image, str_Front + str_Back, I); I++;
            _String_Add (ref Image, str_Front + str_Front, I); I++;

            //Broom__1
            if (Id == _Dressing._id.handheld.broom._color.red) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette.red, _Palette._red._1_5);
            }
            else if (Id == _Dressing._id.handheld.broom._color.orange) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._orange.a._3, _Palette._orange.b._2_5);
            }
            else if (Id == _Dressing._id.handheld.broom._color.yellow) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._orange.b._3, _Palette._yellow._3);
            }
            else if (Id == _Dressing._id.handheld.broom._color.green) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._green.b._3, _Palette._green.light);
            }
            else if (Id == _Dressing._id.handheld.broom._color.blue) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._blue.a._2, _Palette._blue.light);
            }
            else if (Id == _Dressing._id.handheld.broom._color.purple) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._purple.b._2_75, _Palette._purple.light);
            }
            else if (Id == _Dressing._id.handheld.broom._color.pink) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._pink.a._2, _Palette._pink.a._0_75);
            }
            else if (Id == _Dressing._id.handheld.broom._color.black) {
                Broom__Fly__Move__Side__Color__Color_Black(ref Image,
                    _Palette._grey._50, _Palette._grey._85, _Palette._brown.a._3);
            }
            else if (Id == _Dressing._id.handheld.broom._color.white) {
                Broom__Fly__Move__Side__Color__Color_Common(ref Image,
                    _Palette._grey._30, _Palette.white);
            }
        }
    }
    /// <summary>
    /// Unlike the sweep and turn spreads, side flight keeps the preset order c1 to c4 over the four
    /// layers.
    /// </summary>
    void Broom__Fly__Move__Side__Soft__Color (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4) {
        _Sprite_Color (ref Image,
            _Color_1, _Color_2, _Color_3, _Color_4);
    }
    /// <summary>
    /// Side spread grey95, c2, c1, c2: dark grey goes on the first layer, whereas the turn and
    /// sweep spreads put it third.
    /// </summary>
    void Broom__Fly__Move__Side__Color__Color_Common (ref Player__Image Image,
        Color _Color_1, Color _Color_2) {
        _Sprite_Color (ref Image,
            _Palette._grey._95, _Color_2, _Color_1, _Color_2);
    }
    /// <summary>
    /// Black side spread grey95, c1, c2, c3.
    /// </summary>
    void Broom__Fly__Move__Side__Color__Color_Black (ref Player__Image Image,
        Color _Color_1, Color _Color_2, Color _Color_3) {
        _Sprite_Color (ref Image,
            _Palette._grey._95, _Color_1, _Color_2, _Color_3);
    }

    //Broom (Fly)
    void Broom__Move__Standard (ref Player__Image Image, int Id) {
        //Broom__Hard
        if (mag.dressing.handheld.term.Broom__Hard(Id)) {
            // Turn sprite sets for flying toward or away from the viewer, split by broom kind.
            Broom__Move__Standard__Hard (ref Image, Id);
        }
        //Soft
        else if (mag.dressing.handheld.term.Broom__Soft(Id)) {
            Broom__Move__Standard__Soft (ref Image, Id);
        }
        //Color
        else if (mag.dressing.handheld.term.Broom__Color(Id)) {
            Broom__Move__Standard__Color (ref Image, Id);
        }
    }
    /// <summary>
    /// Two layers named Back and Front under the Turn name, all white.
    /// </summary>
    void Broom__Move__Standard__Hard (ref Player__Image Image,
            int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_2,
            _broom.sprite_Name.hard + str_Turn, true);
        _Sprites_Color (ref Image, _Palette.white);
    }
    /// <summary>
    /// Four layers with two-part suffixes; colours go through the turn spread below.
    /// </summary>
    void Broom__Move__Standard__Soft (ref Player__Image Image,
            int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_4,
            _broom.sprite_Name.soft + str_Turn);

        int I = MyDefault.i_None;
        _String_Add (ref Image, str_Back + str_Back, I); I++;
        _String_Add (ref Image, str_Back + str_Front, I); I++;
        _String_Add (ref Image, str_Front + str_Back, I); I++;
        _String_Add (ref Image, str_Front + str_Front, I); I++;

        //Broom__1
        if (Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B) {
            Broom__Move__Standard__Soft__Color (ref Image,
                _Palette._brown.b._3, _Palette._brown.b._2,
                _Palette._brown.b._2, _Palette._orange.b._2);
        }
        else if (Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
            Broom__Move__Standard__Soft__Color (ref Image,
                _Palette.red, _Palette._red._2,
                _Palette._brown.b._2, _Palette._orange.b._2);
        }
        //Broom__2
        else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
            Broom__Move__Standard__Soft__Color (ref Image,
                _Palette._brown.b._2, _Palette._brown.b._1,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.broom.soft.yellow.black) {
            Broom__Move__Standard__Soft__Color (ref Image,
                _Palette._grey._95, _Palette._grey._85,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
    }
    /// <summary>
    /// Same c3, c4, c1, c2 order as the soft sweep spread.
    /// </summary>
    void Broom__Move__Standard__Soft__Color (
        ref Player__Image Image,
        Color _Color_1, Color _Color_2,
        Color _Color_3, Color _Color_4) {
        _Sprite_Color (ref Image,
            _Color_3, _Color_4, _Color_1, _Color_2);
    }
    /// <summary>
    /// Four colour-broom turn layers with the same suffixes as the soft turn set.
    /// </summary>
    void Broom__Move__Standard__Color (ref Player__Image Image,
            int Id) {
        Sprite__Init (ref Image, Id, MyDefault.i_4,
            _broom.sprite_Name._color + str_Turn);
        int I = MyDefault.i_None;
        _String_Add (ref Image, str_Back + str_Back, I); I++;
        _String_Add (ref Image, str_Back + str_Front, I); I++;
        _String_Add (ref Image, str_Front + str_Back, I); I++;
        _String_Add (ref Image, str_Front + str_Front, I); I++;

        //Broom__1
        if (Id == _Dressing._id.handheld.broom._color.red) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette.red, _Palette._red._1_5);
        }
        else if (Id == _Dressing._id.handheld.broom._color.orange) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._orange.a._3, _Palette._orange.b._2_5);
        }
        else if (Id == _Dressing._id.handheld.broom._color.yellow) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.broom._color.green) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._green.b._3, _Palette._green.light);
        }
        else if (Id == _Dressing._id.handheld.broom._color.blue) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._blue.a._2, _Palette._blue.light);
        }
        else if (Id == _Dressing._id.handheld.broom._color.purple) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._purple.b._2_75, _Palette._purple.light);
        }
        else if (Id == _Dressing._id.handheld.broom._color.pink) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._pink.a._2, _Palette._pink.a._0_75);
        }
        else if (Id == _Dressing._id.handheld.broom._color.black) {
            Broom__Move__Standard__Color__Color_Black(ref Image,
                _Palette._grey._50, _Palette._grey._85, _Palette._brown.a._3);
        }
        else if (Id == _Dressing._id.handheld.broom._color.white) {
            Broom__Move__Standard__Color__Color_Common(ref Image,
                _Palette._grey._30, _Palette.white);
        }
    }
    /// <summary>
    /// Turn spread c1, c2, grey95, c2, matching the colour sweep.
    /// </summary>
    void Broom__Move__Standard__Color__Color_Common (ref Player__Image Image,
            Color _Color_1, Color _Color_2) {
        _Sprite_Color (ref Image,
            _Color_1, _Color_2, _Palette._grey._95, _Color_2);
    }
    /// <summary>
    /// Black turn spread c2, c3, grey95, c1, matching the black sweep.
    /// </summary>
    void Broom__Move__Standard__Color__Color_Black (ref Player__Image Image,
            Color _Color_1, Color _Color_2, Color _Color_3) {
        _Sprite_Color (ref Image,
            _Color_2, _Color_3, _Palette._grey._95, _Color_1);
    }

    //Umberlla
    void Umberlla__Init () {
        // Each Order call takes its code from the shared counter I, which starts at
        // MyDefault.i_Error. Close, change, open_Standard and open_Back_Up are assigned in that
        // sequence.
        int I = MyDefault.i_Error;
        Order (ref I, ref _umberlla.type.close);
        Order (ref I, ref _umberlla.type.change);
        Order (ref I, ref _umberlla.type.open_Standard);
        Order (ref I, ref _umberlla.type.open_Back_Up);
    }
    /// <summary>
    /// Public entry that builds an umbrella from a type code. It refreshes straight away, since no
    /// Sprite__Set Refresh follows it.
    /// </summary>
    public void Umberlla (ref Player__Image Image, int Id, int Type) {
        Umberlla_ (ref Image, Id, Type);
        Refresh (ref Image);
    }
    /// <summary>
    /// Type is compared against the codes from Umberlla__Init. Three of the sets use three
    /// Back/Middle/Front layers; the back-up open set has a fourth.
    /// </summary>
    void Umberlla_ (ref Player__Image Image,
        int Id, int Type) {
        if (Type == _umberlla.type.close) {
            Sprite__Init (ref Image, Id, MyDefault.i_3, _umberlla.sprite_Name.close, true);
        }
        else if (Type == _umberlla.type.change) {
            Sprite__Init (ref Image, Id, MyDefault.i_3, _umberlla.sprite_Name.change, true);
        }
        else if (Type == _umberlla.type.open_Standard) {
            Sprite__Init (ref Image, Id, MyDefault.i_3, _umberlla.sprite_Name.open_Standard, true);
        }
        else if (Type == _umberlla.type.open_Back_Up) {
            // Depth naming only covers the first three layers, so the fourth, at i_3, gets str_Top
            // here and a fixed dark grey. Umberlla__Color then colours only the first three.
            Sprite__Init (ref Image, Id, MyDefault.i_4, _umberlla.sprite_Name.open_Back_Up, true);
            int I = MyDefault.i_3;
            Image._handheld.sprite[I].name += str_Top;
            MyBehaviour.Sprite_Color (ref Image.handheld_Sprites[I], _Palette._grey._95);
        }
        // Runs for every type, so a code that matches none of the four still recolours the layers
        // of whatever set was built before.
        Umberlla__Color(ref Image, Id);
    }
    /// <summary>
    /// A closed umbrella shows the change set while the change action runs, and the closed set
    /// otherwise.
    /// </summary>
    void Umberlla__Close (ref Player__Image Image,
            int Id, int State = MyDefault.i_None) {
        if (mag.character.state.term.standard.action.Umberlla__Change(State)) {
            Umberlla_ (ref Image, Id, _umberlla.type.change);
        }
        else {
            Umberlla_ (ref Image, Id, _umberlla.type.close);
        }
    }
    /// <summary>
    /// An open umbrella checks the change action first, then the back-up state, and falls back to
    /// the standard open set.
    /// </summary>
    void Umberlla__Open (ref Player__Image Image,
            int Id, int State = MyDefault.i_None) {
        if (mag.character.state.term.standard.action.Umberlla__Change(State)) {
            Umberlla_ (ref Image, Id, _umberlla.type.change);
        }
        else if (mag.character.state.term.standard.Umberlla__Open__Back_Up(State)) {
            Umberlla_ (ref Image, Id, _umberlla.type.open_Back_Up);
        }
        else {
            Umberlla_ (ref Image, Id, _umberlla.type.open_Standard);
        }
    }
    /// <summary>
    /// Passes the first three pool sprites, with the matching colour id, to the home-entrance
    /// umbrella colouring in the tile sprite code, so a held umbrella takes its colours from the
    /// same routine. An id that no predicate claims leaves the colours unchanged.
    /// </summary>
    void Umberlla__Color (ref Player__Image Image, int Id) {
        int I = MyDefault.i_None;
        int _I = MyDefault.i_1;
        int __I = MyDefault.i_2;
        if (mag.dressing.handheld.term.Umberlla__Color__Red(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.red);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Orange_A(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.orange_A);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Orange_B(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.orange_B);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Yellow(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.yellow);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Green_A(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.green_A);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Green_B(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.green_B);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Greenblue(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.greenblue);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Blue_A(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.blue_A);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Blue_B(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.blue_B);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Purple_B(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.purple_B);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Pink_A(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.pink_A);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Brown_A(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.brown_A);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Brown_B(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.brown_B);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__Black(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.black);
        }
        else if (mag.dressing.handheld.term.Umberlla__Color__White(Id)) {
            mag.tile_Sprite._home_Entrance.Umberlla__Color_(
                ref Image.handheld_Sprites[I],
                ref Image.handheld_Sprites[_I],
                ref Image.handheld_Sprites[__I],
                mag.tile_Sprite._home_Entrance._umberlla.id.white);
        }
    }

    //Watering_Can
    void Watering_Can (ref Player__Image Image, int Id) {
        // Three layers: the first two take the body colours from i_None, and the layer at i_2 is
        // set to white after the id checks, whatever the id.
        Sprite__Init (ref Image, Id, MyDefault.i_3, _watering_Can.sprite_Name, true);
        if (Id == _Dressing._id.handheld.watering_Can.red) {
            _Sprite_Color (ref Image,
                _Palette.red, _Palette._red._2, MyDefault.i_None);
        }
        else if (Id == _Dressing._id.handheld.watering_Can.orange_A) {
            _Sprite_Color (ref Image,
                _Palette._orange.a._3, _Palette._orange.a._2, MyDefault.i_None);
        }
        else if (Id == _Dressing._id.handheld.watering_Can.yellow) {
            _Sprite_Color (ref Image,
                _Palette._yellow._3, _Palette._yellow._1, MyDefault.i_None);
        }
        else if (Id == _Dressing._id.handheld.watering_Can.green_A) {
            _Sprite_Color (ref Image,
                _Palette._green.a._3, _Palette._green.a._2, MyDefault.i_None);
        }
        else if (Id == _Dressing._id.handheld.watering_Can.blue_A) {
            _Sprite_Color (ref Image,
                _Palette._blue.a._3, _Palette._blue.a._1_5, MyDefault.i_None);
        }
        else if (Id == _Dressing._id.handheld.watering_Can.purple_B) {
            _Sprite_Color (ref Image,
                _Palette._purple.b._2, _Palette._purple.b._1, MyDefault.i_None);
        }
        else if (Id == _Dressing._id.handheld.watering_Can.pink_A) {
            _Sprite_Color (ref Image,
                _Palette._pink.a._2, _Palette._pink.a._1, MyDefault.i_None);
        }
        _Sprite_Color (ref Image, _Palette.white, MyDefault.i_2);
    }

    //Whistle
    public void Whistle (ref Player__Image Image, int Id, int State, int Step = MyDefault.i_1) {
        // The name switches between Front and Side according to the sit-front whistle state. The
        // single layer's step is set from Step, default i_1, and both take effect on the next
        // Refresh.
        string _Sprite_Name = _whistle.sprite_Name;
        if (mag.character.state.term.special.sit_Front.Whistle(State)) {
            String_Add (ref _Sprite_Name, str_Front);
        } else {
            String_Add (ref _Sprite_Name, str_Side);
        }

        Sprite__Init(ref Image, Id, MyDefault.i_1, _Sprite_Name);
        Set (ref Image._handheld.sprite[0].step, Step);
        if (Id == _Dressing._id.handheld.whistle.grey) {
            _Sprite_Color (ref Image, _Palette._grey._30);
        }
        else if (Id == _Dressing._id.handheld.whistle.red) {
            _Sprite_Color (ref Image, _Palette._red._2_5);
        }
        else if (Id == _Dressing._id.handheld.whistle.orange_A) {
            _Sprite_Color (ref Image, _Palette._orange.a._2_5);
        }
        else if (Id == _Dressing._id.handheld.whistle.orange_B) {
            _Sprite_Color (ref Image, _Palette._orange.b._2);
        }
        else if (Id == _Dressing._id.handheld.whistle.yellow) {
            _Sprite_Color (ref Image, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.whistle.green_A) {
            _Sprite_Color (ref Image, _Palette._green.a._3);
        }
        else if (Id == _Dressing._id.handheld.whistle.green_B) {
            _Sprite_Color (ref Image, _Palette._green.b._3);
        }
        else if (Id == _Dressing._id.handheld.whistle.blue_A) {
            _Sprite_Color (ref Image, _Palette._blue.a._1_5);
        }
        else if (Id == _Dressing._id.handheld.whistle.blue_B) {
            _Sprite_Color (ref Image, _Palette._blue.b._2);
        }
        else if (Id == _Dressing._id.handheld.whistle.purple) {
            _Sprite_Color (ref Image, _Palette._purple.b._1_5);
        }
        else if (Id == _Dressing._id.handheld.whistle.pink) {
            _Sprite_Color (ref Image, _Palette._pink.a._1);
        }
        else if (Id == _Dressing._id.handheld.whistle.black) {
            _Sprite_Color (ref Image, _Palette._grey._70);
        }
    }

    //Trumpet
    public void Trumpet (ref Player__Image Image, int Id, int Step = MyDefault.i_1) {
        // An empty Sprite_Name leaves each of the five layers with the bare root, and the piece
        // names are appended per layer: input, back and front output with the step number, then
        // back and front middle. string.Empty adds nothing to the concatenation.
        Sprite__Init (ref Image, Id, MyDefault.i_5, "");
        int I = MyDefault.i_None;
        _String_Add (ref Image, _trumpet.sprite_Name.input, I); I++;
        _String_Add (ref Image, _trumpet.sprite_Name.output + str_Back + string.Empty + Step.ToString(), I); I++;
        _String_Add (ref Image, _trumpet.sprite_Name.output + str_Front + string.Empty + Step.ToString(), I); I++;
        _String_Add (ref Image, _trumpet.sprite_Name.middle + str_Back, I); I++;
        _String_Add (ref Image, _trumpet.sprite_Name.middle + str_Front, I); I++;

        // Colours go to the five layers in the same order as the names above. The two-tone ids at
        // the end reuse a base trumpet's first three colours and give the middle pieces another
        // scheme; yellow__White, for example, keeps silver's input and output colours and takes
        // golden's middle colours.
        if (Id == _Dressing._id.handheld.trumpet.golden) {
            _Sprite_Color (ref Image, _Palette._grey._5,
                _Palette._orange.b._3, _Palette._yellow._3,
                _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.trumpet.silver) {
            _Sprite_Color (ref Image,
                _Palette._grey._5, _Palette._grey._40,
                _Palette._grey._5, _Palette._grey._40, _Palette._grey._5);
        }
        else if (Id == _Dressing._id.handheld.trumpet.green_Light) {
            _Sprite_Color (ref Image,
                _Palette._green.light, _Palette._green.a._3,
                _Palette._green.light, _Palette._green.a._3, _Palette._green.light);
        }
        else if (Id == _Dressing._id.handheld.trumpet.blue_Light) {
            _Sprite_Color (ref Image,
                _Palette._blue.light, _Palette._blue.a._2,
                _Palette._blue.light, _Palette._blue.a._2, _Palette._blue.light);
        }
        else if (Id == _Dressing._id.handheld.trumpet.red) {
            _Sprite_Color (ref Image,
                _Palette._red._1_75, _Palette.red,
                _Palette._red._1_75, _Palette.red, _Palette._red._1_75);
        }
        else if (Id == _Dressing._id.handheld.trumpet.orange_B) {
            _Sprite_Color (ref Image,
                _Palette._orange.b._2_25, _Palette._orange.b._3_5,
                _Palette._orange.b._2_25, _Palette._orange.b._3_5, _Palette._orange.b._2_25);
        }
        else if (Id == _Dressing._id.handheld.trumpet.green_A) {
            _Sprite_Color (ref Image,
                _Palette._green.a._2, _Palette._green.a._3_5,
                _Palette._green.a._2, _Palette._green.a._3_5, _Palette._green.a._2);
        }
        else if (Id == _Dressing._id.handheld.trumpet.blue_A) {
            _Sprite_Color (ref Image,
                _Palette._blue.a._0_75, _Palette._blue.a._2_25,
                _Palette._blue.a._0_75, _Palette._blue.a._2_25, _Palette._blue.a._0_75);
        }
        else if (Id == _Dressing._id.handheld.trumpet.purple_B) {
            _Sprite_Color (ref Image,
                _Palette._purple.b._1, _Palette._purple.b._2,
                _Palette._purple.b._1, _Palette._purple.b._2, _Palette._purple.b._1);
        }
        else if (Id == _Dressing._id.handheld.trumpet.pink_A) {
            _Sprite_Color (ref Image,
                _Palette._pink.a._0_75, _Palette._pink.a._2,
                _Palette._pink.a._0_75, _Palette._pink.a._2, _Palette._pink.a._0_75);
        }
        else if (Id == _Dressing._id.handheld.trumpet.black) {
            _Sprite_Color (ref Image,
                _Palette._grey._75, _Palette._grey._90,
                _Palette._grey._75, _Palette._grey._90, _Palette._grey._75);
        }

        else if (Id == _Dressing._id.handheld.trumpet.yellow__White) {
            _Sprite_Color (ref Image,
                _Palette._grey._5, _Palette._grey._40,
                _Palette._grey._5, _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
            _Sprite_Color (ref Image,
                _Palette._orange.b._2_25, _Palette._orange.b._3_5,
                _Palette._orange.b._2_25, _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
            _Sprite_Color (ref Image,
                _Palette._green.light, _Palette._green.a._3,
                _Palette._green.light, _Palette._orange.b._3, _Palette._yellow._3);
        }
        else if (Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
            _Sprite_Color (ref Image,
                _Palette._blue.a._0_75, _Palette._blue.a._2_25,
                _Palette._blue.a._0_75, _Palette._blue.a._2, _Palette._blue.light);
        }
        else if (Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
            _Sprite_Color (ref Image,
                _Palette._red._1_75, _Palette.red,
                _Palette._red._1_75, _Palette._pink.a._2, _Palette._pink.a._0_75);
        }
        else if (Id == _Dressing._id.handheld.trumpet.black__Red) {
            _Sprite_Color (ref Image,
                _Palette._red._1_75, _Palette.red,
                _Palette._red._1_75, _Palette._grey._90, _Palette._grey._75);
        }
    }

    //Light_Saber
    void Light_Saber (ref Player__Image Image, int Id) {
        // Three layers: the first is dark grey, and the two from i_1 take the blade colours of the
        // id. The glow colour is set separately in Term__Trilinear__Light_Saber.
        Sprite__Init (ref Image, Id, MyDefault.i_3, _light_Saber.sprite_Name, true);
        _Sprite_Color (ref Image, _Palette._grey._95);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.light_Saber.red) {
            _Sprite_Color (ref Image, _Palette._red._2, _Palette._red._0, I);
        }
        else if (Id == _Dressing._id.handheld.light_Saber.yellow) {
            _Sprite_Color (ref Image, _Palette._orange.b._2, _Palette._yellow._0_75, I);
        }
        else if (Id == _Dressing._id.handheld.light_Saber.green) {
            _Sprite_Color (ref Image, _Palette._green.b._2, _Palette._green.a._0, I);
        }
        else if (Id == _Dressing._id.handheld.light_Saber.blue) {
            _Sprite_Color (ref Image, _Palette._blue.a._2, _Palette._blue.a._0, I);
        }
        else if (Id == _Dressing._id.handheld.light_Saber.purple) {
            _Sprite_Color (ref Image, _Palette._purple.b._1, _Palette._purple.b._0, I);
        }
        else if (Id == _Dressing._id.handheld.light_Saber.pink) {
            _Sprite_Color (ref Image, _Palette._pink.a._2, _Palette.white, I);
        }
        else if (Id == _Dressing._id.handheld.light_Saber.white) {
            _Sprite_Color (ref Image, _Palette._grey._50, _Palette.white, I);
        }
    }

    //Laser_Gun
    void Laser_Gun (ref Player__Image Image, int Id) {
        // Same layout as the light saber but with a white first layer.
        Sprite__Init (ref Image, Id, MyDefault.i_3, _laser_Gun.sprite_Name, true);
        _Sprite_Color (ref Image, _Palette.white);
        int I = MyDefault.i_1;
        if (Id == _Dressing._id.handheld.laser_Gun.red) {
            _Sprite_Color (ref Image, _Palette.red, _Palette._red._2, I);
        }
        else if (Id == _Dressing._id.handheld.laser_Gun.yellow) {
            _Sprite_Color (ref Image, _Palette._orange.b._3, _Palette.yellow, I);
        }
        else if (Id == _Dressing._id.handheld.laser_Gun.green) {
            _Sprite_Color (ref Image, _Palette._green.b._3, _Palette._green.light, I);
        }
        else if (Id == _Dressing._id.handheld.laser_Gun.blue) {
            _Sprite_Color (ref Image, _Palette._blue.a._3, _Palette._blue.light, I);
        }
        else if (Id == _Dressing._id.handheld.laser_Gun.purple) {
            _Sprite_Color (ref Image, _Palette._purple.b._3, _Palette._purple._light._1, I);
        }
        else if (Id == _Dressing._id.handheld.laser_Gun.pink) {
            _Sprite_Color (ref Image, _Palette._pink.b._2, _Palette._pink.b._0_75, I);
        }
        else if (Id == _Dressing._id.handheld.laser_Gun.white) {
            _Sprite_Color (ref Image, _Palette._grey._30, _Palette.white, I);
        }
    }

    //Depth
    public void Depth (ref Player__Image Image, int Handheld_Id, int State,
            bool Is_Menu = false, int Depth_Id = MyDefault.i_None) {
        // The handheld data decides the path. Items without depth_Custom always use the state's
        // depth category, and the custom path falls back to it in some states.
        if (!_Dressing.handhelds[Handheld_Id].sprite.depth_Custom) {
            Depth__Standard(ref Image, Handheld_Id, State, Is_Menu, Depth_Id);
        } else {
            Depth__Custom(ref Image, Handheld_Id, State, Is_Menu, Depth_Id);
        }
    }
    //--------------------

    ///<summary> [Depth] </summary>

    //--------------------
    void Depth__Standard (ref Player__Image Image,
            int Handheld_Id, int State,
            bool Is_Menu, int Depth_Id) {
        // The depth category comes from the character state table for State. Outside the menu the
        // depth arrays are chosen per Depth_Id; in the menu one shared set is used. A category
        // that matches none of the six branches leaves depths untouched.
        int _Handheld_Depth = mag.character._states[State].handheld.depth;

        //Depth__Set
        if (!Is_Menu) {
            if (_Handheld_Depth == chr.state._handheld.depth.tile) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Tiles);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.back) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.middle_Back) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Backs);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.middle_Middle) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Middles);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.middle_Front) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Fronts);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.front) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts);
            }
        } else {
            if (_Handheld_Depth == chr.state._handheld.depth.tile) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.menu.player_Images.handheld_Tiles);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.back) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.menu.player_Images.handheld_Backs);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.middle_Back) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.menu.player_Images.handheld_Middle_Backs);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.middle_Middle) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.menu.player_Images.handheld_Middle_Middles);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.middle_Front) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.menu.player_Images.handheld_Middle_Fronts);
            }
            else if (_Handheld_Depth == chr.state._handheld.depth.front) {
                Depth__Set(ref Image,
                    Handheld_Id, Is_Menu, _Sprite.depth.menu.player_Images.handheld_Fronts);
            }
        }
    }
    /// <summary>
    /// Lays out all pool sprites in consecutive depths from Depth[i_1] through Depths, so a base of
    /// 10 gives 10, 11, 12 and so on, then places the glow sprite. Outside the menu the glow uses
    /// the mode stored on the image: back takes the array entry at i_None, front takes the entry at
    /// handhelds minus one, and any other mode leaves the glow depth at i_None itself.
    /// </summary>
    void Depth__Set (ref Player__Image Image,
            int Handheld_Id, bool Is_Menu, int[] Depth) {
        if (!Is_Menu) {
            //Root
            Depths(ref Image, Depth[MyDefault.i_1]);
            ///<summary> [Trilinear - Root] </summary>
            //_Dressing#_handheld_Trilinear
            int I = MyDefault.i_None;
            if (Image._handheld.trilinear.depth == _Dressing._handheld.trilinear.depth.back) {
                Set (ref I, Depth[MyDefault.i_None]);
            }
            else if (Image._handheld.trilinear.depth == _Dressing._handheld.trilinear.depth.front) {
                Set (ref I, Depth[_Sprite._player_Image.number.handhelds - 1]);
            }
            Sprite_Depth (ref Image.handheld_Trilinear_Sprite, I);
        } else {
            //Root
            Depths(ref Image, _Sprite.depth.menu.player_Image.start + Depth[MyDefault.i_1]);
            ///<summary> [Trilinear - Root] </summary>
            int I = MyDefault.i_None;
            // In the menu the glow mode is read from the item data rather than from the image, and
            // the glow depth comes from the menu middle-middle array whatever array was passed,
            // shifted by the menu start like the layers.
            if (_Dressing.handhelds[Handheld_Id].sprite.trilinear.depth == _Dressing._handheld.trilinear.depth.back) {
                Set (ref I,
                    _Sprite.depth.menu.player_Images.handheld_Middle_Middles[MyDefault.i_None]);
            }
            else if (_Dressing.handhelds[Handheld_Id].sprite.trilinear.depth == _Dressing._handheld.trilinear.depth.front) {
                Set (ref I,
                    _Sprite.depth.menu.player_Images.handheld_Middle_Middles[_Sprite._player_Image.number.handhelds - 1]);
            }
            Sprite_Depth (ref Image.handheld_Trilinear_Sprite, _Sprite.depth.menu.player_Image.start + I);
        }
    }
    void Depth__Custom (ref Player__Image Image,
            int Handheld_Id, int State,
            bool Is_Menu, int Depth_Id) {
        //Flower
        if (mag.dressing.handheld.term.Flower__Smell_Flower(Handheld_Id)) {
            // Flowers that have a smell pose use custom depths only while smelling and otherwise
            // fall back to the standard category.
            if (mag.character.state.term.common.Smell_Flower(State)) {
                Depth__Flower__Smell_Flower (ref Image, Handheld_Id, Depth_Id);
            }
            else {
                Depth__Standard(ref Image, Handheld_Id, State, Is_Menu, Depth_Id);
            }
        }
        //Broom
        else if (mag.dressing.handheld.term.Broom(Handheld_Id)) {
            // Outside the menu the broom's layers are ordered by state. The counts in the stair
            // and default splits match the standing layer sets: hard brooms one plus one, soft two
            // plus three, colour two plus four.
            if (!Is_Menu) {
                //Stair
                if (mag.character.state.term.standard.Stair__Up(State)) {
                    // Climbing stairs reverses the usual order: the first layers take front depths
                    // and the rest take back depths.
                    int I = MyDefault.i_None;
                    //Broom__Hard
                    if (mag.dressing.handheld.term.Broom__Hard(Handheld_Id)) {
                        _Sprite_Depth_Offset (ref I,
                            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts);
                        _Sprite_Depth_Offset (ref I,
                            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
                    }
                    //Broom__Soft
                    else if (mag.dressing.handheld.term.Broom__Soft(Handheld_Id)) {
                        _Sprite_Depth_Offset (ref I, 
                            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts, MyDefault.i_2);
                        _Sprite_Depth_Offset (ref I,
                            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs, MyDefault.i_3);
                    }
                    //Broom__Color
                    else if (mag.dressing.handheld.term.Broom__Color(Handheld_Id)) {
                        _Sprite_Depth_Offset (ref I,
                            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts, MyDefault.i_2);
                        _Sprite_Depth_Offset (ref I,
                            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs, MyDefault.i_4);
                    }
                }
                //Sweep
                else if (mag.character.state.term.standard.action.Broom_Sweep(State)) {
                    // Sweeping, side flight and front flight each have their own depth routine.
                    Depth__Broom__Sweep (ref Image, Handheld_Id, Depth_Id);
                }
                //Broom__Fly
                else if (mag.character.state.term.standard.Broom_Fly__Sprite__Side(State)) {
                    Depth__Broom__Fly__Side (ref Image, Handheld_Id, Depth_Id);
                }
                else if (mag.character.state.term.standard.Broom_Fly__Sprite__Standard(State)) {
                    Depth__Broom__Fly__Standard (ref Image, Handheld_Id, Depth_Id);
                }

                
                else {
                    // In any other state, the tile and back categories use the consecutive layout
                    // of Depth__Set, and every other category splits the layers into a back group
                    // followed by a front group.
                    int _Handheld_Depth = mag.character._states[State].handheld.depth;
                    if (_Handheld_Depth == chr.state._handheld.depth.tile) {
                        Depth__Set(ref Image,
                            Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Tiles);
                    }
                    else if (_Handheld_Depth == chr.state._handheld.depth.back) {
                        Depth__Set(ref Image,
                            Handheld_Id, Is_Menu, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
                    }
                    else {
                        int I = MyDefault.i_None;
                        //Broom__Hard
                        if (mag.dressing.handheld.term.Broom__Hard(Handheld_Id)) {
                            _Sprite_Depth_Offset (ref I,
                                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
                            _Sprite_Depth_Offset (ref I,
                                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts);
                        }
                        //Broom__Soft
                        else if (mag.dressing.handheld.term.Broom__Soft(Handheld_Id)) {
                            _Sprite_Depth_Offset (ref I, 
                                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs, MyDefault.i_2);
                            _Sprite_Depth_Offset (ref I,
                                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts, MyDefault.i_3);
                        }
                        //Broom__Color
                        else if (mag.dressing.handheld.term.Broom__Color(Handheld_Id)) {
                            _Sprite_Depth_Offset (ref I,
                                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs, MyDefault.i_2);
                            _Sprite_Depth_Offset (ref I,
                                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts, MyDefault.i_4);
                        }
                    }
                }
            } else {
                // In the menu every broom uses the back-then-front split, with values shifted by
                // the menu start.
                int I = MyDefault.i_None;
                //Broom__Hard
                if (mag.dressing.handheld.term.Broom__Hard(Handheld_Id)) {
                    _Sprite_Depth_Menu_Offset (ref I,
                        ref Image, _Sprite.depth.menu.player_Images.handheld_Backs);
                    _Sprite_Depth_Menu_Offset (ref I,
                        ref Image, _Sprite.depth.menu.player_Images.handheld_Fronts);
                }
                //Broom__Soft
                else if (mag.dressing.handheld.term.Broom__Soft(Handheld_Id)) {
                    _Sprite_Depth_Menu_Offset (ref I, 
                        ref Image, _Sprite.depth.menu.player_Images.handheld_Backs, MyDefault.i_2);
                    _Sprite_Depth_Menu_Offset (ref I,
                        ref Image, _Sprite.depth.menu.player_Images.handheld_Fronts, MyDefault.i_3);
                }
                //Broom__Color
                else if (mag.dressing.handheld.term.Broom__Color(Handheld_Id)) {
                    _Sprite_Depth_Menu_Offset (ref I,
                        ref Image, _Sprite.depth.menu.player_Images.handheld_Backs, MyDefault.i_2);
                    _Sprite_Depth_Menu_Offset (ref I,
                        ref Image, _Sprite.depth.menu.player_Images.handheld_Fronts, MyDefault.i_4);
                }
            }
        }
        //Umberlla
        else if (mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) {
            // Among the remaining custom items only open umbrellas get depths here; a custom item
            // that is not a smell flower, broom or open umbrella gets none from this method.
            if (!Is_Menu) {
                //Kiss
                if (chr.state.term.special.sit_Front.Kiss(State)) {
                    // In the kiss pose the first layer sits at middle-front depth and the next
                    // three in front of players; other world states use Depth__Umberlla__Open.
                    int I = MyDefault.i_None;
                    _Sprite_Depth_Offset (ref I,
                        ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Fronts);
                    _Sprite_Depth_Offset (ref I,
                        ref Image, _Sprite.depth.handheld_Front_Of_Players, MyDefault.i_3);
                }
                else {
                    Depth__Umberlla__Open(ref Image, Depth_Id);
                }
            } else {
                // Menu: one back layer followed by three front layers.
                int I = MyDefault.i_None;
                _Sprite_Depth_Menu_Offset (ref I,
                    ref Image, _Sprite.depth.menu.player_Images.handheld_Backs);
                _Sprite_Depth_Menu_Offset (ref I,
                    ref Image, _Sprite.depth.menu.player_Images.handheld_Fronts, MyDefault.i_3);
            }
        }
    }

    //Flower
    void Depth__Flower__Smell_Flower (ref Player__Image Image,
            int Handheld_Id, int Depth_Id) {
        // With offset i_None, the first layer reads the back array at its own index, and the next
        // two read the front array at theirs.
        int I = MyDefault.i_None;
        _Sprite_Depth (ref I,
            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
        _Sprite_Depth (ref I,
            ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Fronts, MyDefault.i_2);
    }

    //Broom (Sweep)
    public void Depth__Broom__Sweep (ref Player__Image Image,
            int Handheld_Id, int Depth_Id) {
        // Sweep frames use Depth__Set with the middle-front array, so all layers run consecutively
        // from that array's i_1 entry; the false argument keeps it on the world path.
        Depth__Set(ref Image,
            Handheld_Id, false, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Fronts);
    }

    //Broom (Fly)
    public void Depth__Broom__Fly__Standard (ref Player__Image Image,
            int Handheld_Id, int Depth_Id) {
        // Front-facing flight puts back layers first, then middle-front ones: hard brooms one plus
        // one, soft and colour two plus two, matching the four-layer turn sets.
        int I = MyDefault.i_None;
        //Broom__Hard
        if (mag.dressing.handheld.term.Broom__Hard(Handheld_Id)) {
            _Sprite_Depth_Offset (ref I,
                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
            _Sprite_Depth_Offset (ref I,
                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Fronts);
        }
        //Broom__Soft
        else if (mag.dressing.handheld.term.Broom__Soft(Handheld_Id)) {
            _Sprite_Depth_Offset (ref I, 
                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs, MyDefault.i_2);
            _Sprite_Depth_Offset (ref I,
                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Fronts, MyDefault.i_2);
        }
        //Broom__Color
        else if (mag.dressing.handheld.term.Broom__Color(Handheld_Id)) {
            _Sprite_Depth_Offset (ref I,
                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Backs, MyDefault.i_2);
            _Sprite_Depth_Offset (ref I,
                ref Image, _Sprite.depth.player_Images[Depth_Id].handheld_Middle_Fronts, MyDefault.i_2);
        }
    }
    /// <summary>
    /// Side flight places all layers consecutively from the back array's i_1 entry.
    /// </summary>
    public void Depth__Broom__Fly__Side (ref Player__Image Image,
            int Handheld_Id, int Depth_Id) {
        Depth__Set(ref Image,
            Handheld_Id, false, _Sprite.depth.player_Images[Depth_Id].handheld_Backs);
    }

    //Umberlla (Open)
    public void Depth__Umberlla__Open (ref Player__Image Image,
            int Depth_Id) {
        // The first layer goes behind players and the next three in front of them, matching the
        // back-up umbrella's four layers. These arrays are shared, not chosen per Depth_Id.
        int I = MyDefault.i_None;
        _Sprite_Depth_Offset(ref I,
            ref Image, _Sprite.depth.handheld_Back_Of_Players);
        _Sprite_Depth_Offset(ref I,
            ref Image, _Sprite.depth.handheld_Front_Of_Players, MyDefault.i_3);
    }

    //Depths
    public void Depths (ref Player__Image Image, int Depth) {
        // Covers every pool sprite, active or not, so hidden layers get depths too.
        for (int I = 0; I < Image.handheld_Sprites.Length; I++) {
            MyBehaviour.Sprite_Depth(ref Image.handheld_Sprites[I], Depth + I);
        }
    }
    //--------------------

    ///<summary> [Transform] </summary>

    //--------------------
    public void Set (ref Player__Image Image,
            int[] Dressing_Id,
            bool _Enable, int _Pivot, int Handheld_State) {
        // Runs Enable, then Pivot, then Transform, so position, angle and scale are set after the
        // root has been reparented and passed through ObjReset.
        Enable (ref Image, _Enable);
        Pivot (ref Image, _Pivot);
        Transform (ref Image, Dressing_Id, Handheld_State);
    }
    public void Enable (ref Player__Image Image, bool _Enable) {
        Active (Image.handheld_Root, _Enable);
    }
    /// <summary>
    /// Reparents the root under the right hand, the left hand or the body root according to the
    /// pivot code. ObjReset is applied to the root even when no code matches.
    /// </summary>
    public void Pivot (ref Player__Image Image, int _Pivot) {
        if (_Pivot == chr.state._handheld.pivot.arm_Right) {
            Parent (Image.handheld_Root, Image.hand_Right_Handheld_Root);
        }
        else if (_Pivot == chr.state._handheld.pivot.arm_Left) {
            Parent (Image.handheld_Root, Image.hand_Left_Handheld_Root);
        }
        else if (_Pivot == chr.state._handheld.pivot.body) {
            Parent (Image.handheld_Root, Image.body_Handheld_Root);
        }
        ObjReset (Image.handheld_Root);
    }
    /// <summary>
    /// Stores Handheld_State on the image, which Sprite__Set later passes back in. It then applies
    /// the item's pivot position and that state's position, angle and X scale from the item data.
    /// </summary>
    public void Transform (ref Player__Image Image,
            int[] Dressing_Id, int Handheld_State) {
        Set (ref Image._handheld.state, Handheld_State);
        PosSet (Image.handheld_Pivot,
            _Dressing.handhelds[Dressing_Id[_Dressing._type.handheld]].pivot.position);
        Position (ref Image,
            _Dressing.handhelds[Dressing_Id[_Dressing._type.handheld]].states[Handheld_State].position);
        AngleSet (Image.handheld_Angle,
            _Dressing.handhelds[Dressing_Id[_Dressing._type.handheld]].states[Handheld_State].angle);
        ScaleSetX (Image.handheld_Root,
            _Dressing.handhelds[Dressing_Id[_Dressing._type.handheld]].states[Handheld_State].scale);
    }
    public void Position (ref Player__Image Image, Vector2 _Position) { PosSet(Image.handheld_Root, _Position); }
    //--------------------

    ///<summary> [Refresh] </summary>

    //--------------------
    public void Refresh (ref Player__Image Image) {
        // Loads a sprite for each entry of the data array by name and step. Pool sprites past its
        // length are left alone; Sprite__Init has already hidden them.
        for (int I = 0; I < Image._handheld.sprite.Length; I++) {
            MyBehaviour.Sprite_Refresh (ref Image.handheld_Sprites[I],
                Image._handheld.sprite[I].name, Image._handheld.sprite[I].step);
        }
    }
    public void Animation_Update (ref Player__Image Image, int[] Dressing_Id) {
        // Because && skips Term_Timer_Step_Loop when animation is off, the timer only advances
        // while it is active. When the call reports true, the flagged layers load the new step and
        // torches recolour their flame for it.
        if (Image._handheld.animation.active && 
            Term_Timer_Step_Loop (ref Image._handheld.animation.step, Image._handheld.animation._step.min,
                Image._handheld.animation._step.max, ref Image._handheld.animation.timer, Image._handheld.animation.time)) {
            Animation_Step_Refresh (ref Image);

            int _Id = Dressing_Id[_Dressing._type.handheld];
            if (mag.dressing.handheld.term.Torch(_Id)) {
                Torch_Color(ref Image, _Id, Image._handheld.animation.step);
            }
        }
    }
    /// <summary>
    /// Copies the shared animation step to each flagged layer and reloads only those layers;
    /// unflagged layers keep their own step.
    /// </summary>
    void Animation_Step_Refresh (ref Player__Image Image) {
        for (int I = 0; I < Image._handheld.sprite.Length; I++) {
            if (Image._handheld.sprite[I].is_Animation) {
                Set (ref Image._handheld.sprite[I].step, Image._handheld.animation.step);
                Sprite_Refresh(ref Image.handheld_Sprites[I],
                    Image._handheld.sprite[I].name,
                    Image._handheld.sprite[I].step);
            }
        }
    }
    //--------------------
    void Torch_Color (ref Player__Image Image, int Id, int Step) {
        // Picks the fire colour set of the tile sprite nature element for the torch id. Other ids
        // leave the flame colours unchanged.
        if (Id == _Dressing._id.handheld.torch.yellow) {
            Torch_Color_(ref Image, Step,
                mag.tile_Sprite._nature_Element._fire._color.yellow);
        }
        else if (Id == _Dressing._id.handheld.torch.red) {
            Torch_Color_(ref Image, Step,
                mag.tile_Sprite._nature_Element._fire._color.red);
        }
        else if (Id == _Dressing._id.handheld.torch.green) {
            Torch_Color_(ref Image, Step,
                mag.tile_Sprite._nature_Element._fire._color.green);
        }
        else if (Id == _Dressing._id.handheld.torch.blue) {
            Torch_Color_(ref Image, Step,
                mag.tile_Sprite._nature_Element._fire._color.blue);
        }
        else if (Id == _Dressing._id.handheld.torch.purple) {
            Torch_Color_(ref Image, Step,
                mag.tile_Sprite._nature_Element._fire._color.purple);
        }
    }
    /// <summary>
    /// Colours the two layers from i_1. Step i_1 uses the first back colour and any other step the
    /// second, each paired with the same front colour.
    /// </summary>
    void Torch_Color_ (ref Player__Image Image, int Step,
                Tile_Sprite__Nature__Element._Fire_Color Color_) {
        int I = MyDefault.i_1;
        if (Step == MyDefault.i_1) {
                _Sprite_Color(ref Image, Color_.back._1, Color_.front, I);
            }
            else {
                _Sprite_Color(ref Image, Color_.back._2, Color_.front, I);
            }
    }

    ///<summary> [Trilinear] </summary>

    //--------------------
    public void Trilinear__Refresh (ref Player__Image Image, int[] Dressing_Id) {
        // When no glow rule applies the pivot is hidden; a rule that matches shows and configures
        // the pivot itself.
        if (!Term__Trilinear (ref Image, Dressing_Id[_Dressing._type.handheld])) {
            Active (Image.handheld_Trilinear_Pivot, false);
        }
    }
    /// <summary>
    /// Checks flower, torch and light saber in that order and stops at the first match.
    /// </summary>
    bool Term__Trilinear (ref Player__Image Image, int Id) {
        if (Term__Trilinear__Flower(ref Image, Id)) return true;
        // else if
        if (Term__Trilinear__Torch(ref Image, Id)) return true;
        // else if
        if (Term__Trilinear__Light_Saber(ref Image, Id)) return true;
        return false;
    }
    /// <summary>
    /// Glowing flowers only glow at night: a mini light circle at the stored glow position, with
    /// the effect alpha. Only green and blue single flowers set a colour here; other glowing
    /// flowers keep the glow's previous colour.
    /// </summary>
    bool Term__Trilinear__Flower (ref Player__Image Image, int Id) {
        if (mag.dressing.handheld.term.Flower__Light(Id) &&
                mag.bg.period.Term__Night()) {
            True (Image.handheld_Trilinear_Pivot);
            MyBehaviour.PosSet (
                Image.handheld_Trilinear_Pivot, Image._handheld.trilinear.position);

            MyBehaviour.Sprite_Refresh (
                ref Image.handheld_Trilinear_Sprite, _trilinear.light_Circle.sprite_Name,
                MyDefault.i_None);
            MyBehaviour.Sprite_Size (ref Image.handheld_Trilinear_Sprite,
                mag.tile_Sprite.effect._light.circle.size.mini
            );
            if (Id == _Dressing._id.handheld.flower.single.green) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.green
                );
            }
            else if (Id == _Dressing._id.handheld.flower.single.blue) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.blue
                );
            }
            MyBehaviour.Sprite_Alpha(ref Image.handheld_Trilinear_Sprite,
                mag.tile_Sprite.effect._light.alpha);
            return true;
        } else return false;
    }
    /// <summary>
    /// Torches also glow only at night, with a small circle whose width and height are set directly
    /// and a colour chosen per torch id.
    /// </summary>
    bool Term__Trilinear__Torch (ref Player__Image Image, int Id) {
        if (mag.dressing.handheld.term.Torch(Id) &&
                mag.bg.period.Term__Night()) {
            True (Image.handheld_Trilinear_Pivot);
            MyBehaviour.PosSet (
                Image.handheld_Trilinear_Pivot, Image._handheld.trilinear.position);

            MyBehaviour.Sprite_Refresh (
                ref Image.handheld_Trilinear_Sprite, _trilinear.light_Circle.sprite_Name,
                MyDefault.i_None);
            Image.handheld_Trilinear_Sprite.width = mag.tile_Sprite.effect._light.circle.size.small;
            Image.handheld_Trilinear_Sprite.height = mag.tile_Sprite.effect._light.circle.size.small;
            if (Id == _Dressing._id.handheld.torch.yellow) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.yellow
                );
            }
            else if (Id == _Dressing._id.handheld.torch.red) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.red
                );
            }
            else if (Id == _Dressing._id.handheld.torch.green) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.green
                );
            }
            else if (Id == _Dressing._id.handheld.torch.blue) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.blue
                );
            }
            else if (Id == _Dressing._id.handheld.torch.purple) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    mag.tile_Sprite.effect._light._color.purple
                );
            }
            MyBehaviour.Sprite_Alpha(ref Image.handheld_Trilinear_Sprite,
                mag.tile_Sprite.effect._light.alpha);
            return true;
        } else return false;
    }
    /// <summary>
    /// The light saber glow has no night check, so it shows at any time of day. It uses the 6 by 16
    /// blade glow sprite and alpha MyDefault.f_1 instead of the effect alpha.
    /// </summary>
    bool Term__Trilinear__Light_Saber (ref Player__Image Image, int Id) {
        if (mag.dressing.handheld.term.Light_Saber(Id)) {
            True (Image.handheld_Trilinear_Pivot);
            MyBehaviour.PosSet (
                Image.handheld_Trilinear_Pivot, Image._handheld.trilinear.position);

            MyBehaviour.Sprite_Refresh (
                ref Image.handheld_Trilinear_Sprite, _trilinear.light_Saber.sprite_Name,
                MyDefault.i_None);
            MyBehaviour.Sprite_Size (ref Image.handheld_Trilinear_Sprite,
                _trilinear.light_Saber.size.width, _trilinear.light_Saber.size.height
            );
            // Glow colour per blade id; an unlisted id keeps the glow's previous colour.
            if (Id == _Dressing._id.handheld.light_Saber.red) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette.red
                );
            }
            else if (Id == _Dressing._id.handheld.light_Saber.yellow) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette._orange.b._3
                );
            }
            else if (Id == _Dressing._id.handheld.light_Saber.green) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette._green.light
                );
            }
            else if (Id == _Dressing._id.handheld.light_Saber.blue) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette._blue.light
                );
            }
            else if (Id == _Dressing._id.handheld.light_Saber.purple) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette._purple._light._1
                );
            }
            else if (Id == _Dressing._id.handheld.light_Saber.pink) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette._pink.a._0_75
                );
            }
            else if (Id == _Dressing._id.handheld.light_Saber.white) {
                MyBehaviour.Sprite_Color (
                    ref Image.handheld_Trilinear_Sprite,
                    _Palette._grey._30
                );
            }
            MyBehaviour.Sprite_Alpha(ref Image.handheld_Trilinear_Sprite,
                MyDefault.f_1);
            return true;
        } else return false;
    }
}
