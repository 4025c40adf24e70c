/*
 * Draws one handheld dressing item into a UI slot made of stacked sprite layers. Set resets the
 * slot pivot, applies the item's angle and scale, and hands off to the first per-item routine
 * whose term test matches the Id. Items that match no test fall back to a single plain sprite.
 * Each routine enables a number of layers, builds their sprite names in the shared sprite_Names
 * array, loads them and tints them from _Palette or from tile-sprite colour sets. Set_Size then
 * sizes exactly as many layers as sprite_Names holds, so it has to run after the routine.
 */
using UnityEngine;
using static MyExtension;


/// <summary>
/// Holds the sprite name bases for each handheld family, plus the routines that turn an item Id
/// into enabled, named and coloured layers on a UI__Dressing_Slot__Handheld.
/// </summary>
public class UI__Item_Slot__Handheld : MyBehaviour
{
    /// <summary>
    /// Needed before Set is called: every term test that picks the routine goes through it, and the
    /// torch and umbrella colours come from its tile_Sprite sets.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// Layer names for the current Set call, one per enabled layer. Sprite_Init replaces the array
    /// each time, and Set_Size reads its length afterwards to know how many layers to size.
    /// </summary>
    private string[] sprite_Names;

    /// <summary>
    /// Sprite_Init puts this prefix in front of every base name. The trumpet constants already
    /// carry it because they are passed straight to Sprite_Refresh and never go through
    /// Sprite_Init's naming.
    /// </summary>
    private readonly string slot_Name_Root = "Dressing_Slot_";

    public _Flower _flower = new _Flower();
    /// <summary>
    /// Flower base names. Sprite_Init adds the root prefix, and Sprite_Multi_Depth adds a per-layer
    /// suffix. Flower__Single also appends a colour suffix to its front entry.
    /// </summary>
    public class _Flower
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string single = "Flower_Single";
            public readonly string step_2 = "Flower_Step_2";
            public readonly string step_1 = "Flower_Step_1";
        }
    }

    public _Rose _rose = new _Rose();
    public class _Rose
    {
        public readonly string sprite_Name = "Rose";
    }

    public _Torch _torch = new _Torch();
    public class _Torch
    {
        public readonly string sprite_Name = "Torch";
    }

    public _Cup_Glass_Long _cup_Glass_Long = new _Cup_Glass_Long();
    public class _Cup_Glass_Long
    {
        public readonly string sprite_Name = "Cup_Glass_Long";
    }

    public _Cup_Glass_Wine _cup_Glass_Wine = new _Cup_Glass_Wine();
    public class _Cup_Glass_Wine
    {
        public readonly string sprite_Name = "Cup_Glass_Wine";
    }

    public _Cup_Glass_Juice _cup_Glass_Juice = new _Cup_Glass_Juice();
    public class _Cup_Glass_Juice
    {
        public readonly string sprite_Name = "Cup_Glass_Juice";
    }

    public _Broom _broom = new _Broom();
    /// <summary>
    /// The broom bases are used without depth suffixes. Broom itself appends a two-part back/front
    /// suffix to each of its four entries.
    /// </summary>
    public class _Broom
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string hard = "Broom_Hard";
            public readonly string soft = "Broom_Soft";
            public readonly string _color = "Broom_Color";
        }
        /// <summary>
        /// Broom applies this after Set has zeroed the pivot, so the broom always ends up at
        /// exactly this offset from the origin.
        /// </summary>
        public readonly Vector2 position_Offset = Vector2.one;
    }

    public _Umberlla _umberlla = new _Umberlla();
    /// <summary>
    /// The close and open names go to two separate routines. Set tests close before open.
    /// </summary>
    public class _Umberlla
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string close = "Umberlla_Close";
            public readonly string open = "Umberlla_Open";
        }
    }

    public _Watering_Can _watering_Can = new _Watering_Can();
    public class _Watering_Can
    {
        public readonly string sprite_Name = "Watering_Can";
    }

    public _Whistle _whistle = new _Whistle();
    public class _Whistle
    {
        public readonly string sprite_Name = "Whistle";
    }

    public _Trumpet _trumpet = new _Trumpet();
    public class _Trumpet
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        /// <summary>
        /// These names are used as full sprite names, already rooted. Trumpet appends str_Back or
        /// str_Front to the output and middle parts itself.
        /// </summary>
        public class Sprite_Name
        {
            public readonly string input = "Dressing_Slot_Trumpet_Input";
            public readonly string output = "Dressing_Slot_Trumpet_Output";
            public readonly string middle = "Dressing_Slot_Trumpet_Middle";
        }
    }

    public _Light_Saber _light_Saber = new _Light_Saber();
    public class _Light_Saber
    {
        public readonly string sprite_Name = "Light_Saber";
    }

    public _Laser_Gun _laser_Gun = new _Laser_Gun();
    public class _Laser_Gun
    {
        public readonly string sprite_Name = "Laser_Gun";
    }

    /// <summary>
    /// Entry point for drawing item Id into slot Cls. Id must be valid for _Dressing.handhelds,
    /// because angle, scale, size and the fallback sprite name are all read from that entry's slot
    /// data.
    /// </summary>
    public void Set(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        // Zeroing first keeps a slot from holding on to Broom's offset after it is reused for
        // another item. Only Broom moves the pivot afterwards.
        PosZero(Cls.pivot);
        AngleSet(Cls.pivot, _Dressing.handhelds[Id].slot.angle);
        ScaleSet(Cls.pivot, _Dressing.handhelds[Id].slot.scale);

        // Only the first test that succeeds decides the routine, so moving a test changes the
        // result for any Id that more than one test accepts. Broom's hard/soft/colour split
        // happens inside Broom, not here.
        if (mag.dressing.handheld.term.Flower__Single(Id)) Flower__Single(ref Cls, Id);
        else if (mag.dressing.handheld.term.Flower__Step_2(Id)) Flower__Step_2(ref Cls, Id);
        else if (mag.dressing.handheld.term.Flower__Step_1(Id)) Flower__Step_1(ref Cls, Id);
        else if (mag.dressing.handheld.term.Rose(Id)) Rose(ref Cls, Id);
        else if (mag.dressing.handheld.term.Torch(Id)) Torch(ref Cls, Id);
        else if (mag.dressing.handheld.term.Cup_Glass__Long(Id)) Cup_Glass__Long(ref Cls, Id);
        else if (mag.dressing.handheld.term.Cup_Glass__Wine(Id)) Cup_Glass__Wine(ref Cls, Id);
        else if (mag.dressing.handheld.term.Cup_Glass__Juice(Id)) Cup_Glass__Juice(ref Cls, Id);
        else if (mag.dressing.handheld.term.Broom(Id)) Broom(ref Cls, Id);
        else if (mag.dressing.handheld.term.Umberlla__Close(Id)) Umberlla__Close(ref Cls, Id);
        else if (mag.dressing.handheld.term.Umberlla__Open(Id)) Umberlla__Open(ref Cls, Id);
        else if (mag.dressing.handheld.term.Watering_Can(Id)) Watering_Can(ref Cls, Id);
        else if (mag.dressing.handheld.term.Whistle(Id)) Whistle(ref Cls, Id);
        else if (mag.dressing.handheld.term.Trumpet(Id)) Trumpet(ref Cls, Id);
        else if (mag.dressing.handheld.term.Light_Saber(Id)) Light_Saber(ref Cls, Id);
        else if (mag.dressing.handheld.term.Laser_Gun(Id)) Laser_Gun(ref Cls, Id);
        else Set_Common(ref Cls, Id);

        // Must come after the branch. The routine it picked sets sprite_Names.Length, which is how
        // many layers get sized here: for example 1 for Set_Common, 4 for a soft broom, 5 for a
        // trumpet.
        Set_Size(ref Cls, Id);
    }

    /// <summary>
    /// Fallback, also used for hard brooms: one layer named root + the item's own slot.sprite_Name,
    /// loaded and tinted white.
    /// </summary>
    void Set_Common(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init(ref Cls, 1, _Dressing.handhelds[Id].slot.sprite_Name);

        _Sprite_Refresh(ref Cls);
        _Sprite_Color(ref Cls, _Palette.white);
    }

    /// <summary>
    /// Gives layers 0 to sprite_Names.Length - 1 the same converted size from the item's slot data.
    /// Disabled layers beyond that count keep whatever size they had.
    /// </summary>
    void Set_Size(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        for (int a = 0; a < sprite_Names.Length; a++)
            Sprite_Size(ref Cls.sprites[a], TPS(_Dressing.handhelds[Id].slot.size));
    }

    /// <summary>
    /// Used by routines that need no name edits between building the names and loading them.
    /// Flower__Single and Broom call Sprite_Init on its own so they can append suffixes before
    /// loading.
    /// </summary>
    void Sprite_Init_Refresh(ref UI__Dressing_Slot__Handheld Cls, int Number, string Sprite_Name = "", bool Is_Sprite_Name_Depth = false)
    {
        Sprite_Init(ref Cls, Number, Sprite_Name, Is_Sprite_Name_Depth);
        _Sprite_Refresh_Array(ref Cls);
    }
    /// <summary>
    /// Turns on the first Number layer objects and turns off the rest. It then rebuilds
    /// sprite_Names with Number entries based on the rooted name and, if asked, adds the depth
    /// suffixes. Cls.objs must be at least as long as Cls.sprites.
    /// </summary>
    void Sprite_Init(ref UI__Dressing_Slot__Handheld Cls, int Number, string Sprite_Name = "", bool Is_Sprite_Name_Depth = false)
    {
        // Example: Number 3 with five sprites turns on objs 0 to 2 and turns off 3 and 4. Hiding
        // the extra layers stops leftovers from a larger earlier item from staying visible.
        for (int a = 0; a < Cls.sprites.Length; a++)
            if (a < Number) True(Cls.objs[a]);
            else False(Cls.objs[a]);

        // A new array each call, so a later name edit can never reach entries from an earlier
        // item. Its length is what Set_Size reads.
        sprite_Names = new string[Number];
        Sets(ref sprite_Names, slot_Name_Root + Sprite_Name);

        // The suffixes are appended after the base name, so later _String_Add calls land after the
        // depth suffix.
        if (Is_Sprite_Name_Depth) Sprite_Multi_Depth(Number);
    }
    /// <summary>
    /// Only depths 2 (back, front) and 3 (back, middle, front) are handled, with index 0 always the
    /// back layer. Any other depth leaves the names without suffixes.
    /// </summary>
    void Sprite_Multi_Depth(int Depth)
    {
        int num; string[] s;

        if (Depth == 2)
        {
            num = 0; s = sprite_Names; s[num] = s[num] + str_Back; num++;
            s = sprite_Names; s[num] = s[num] + str_Front; num++;
        }
        else if (Depth == 3)
        {
            num = 0; s = sprite_Names; s[num] = s[num] + str_Back; num++;
            s = sprite_Names; s[num] = s[num] + str_Middle; num++;
            s = sprite_Names; s[num] = s[num] + str_Front; num++;
        }
    }
    /// <summary>
    /// Appends text to one entry of sprite_Names. It only affects what is drawn if a refresh runs
    /// afterwards.
    /// </summary>
    void _String_Add(string String, int Start = 0)
    {
        String_Add(ref sprite_Names[Start], String);
    }
    /// <summary>
    /// Loads a single layer from its matching name. Set_Common uses it because it has only layer 0.
    /// </summary>
    void _Sprite_Refresh(ref UI__Dressing_Slot__Handheld Cls, int Start = 0)
    {
        Sprite_Refresh(ref Cls.sprites[Start], sprite_Names[Start]);
    }
    /// <summary>
    /// Loads every layer from the name at the same index, so sprite_Names must not be longer than
    /// Cls.sprites.
    /// </summary>
    void _Sprite_Refresh_Array(ref UI__Dressing_Slot__Handheld Cls)
    {
        Sprites_Refresh(ref Cls.sprites, sprite_Names);
    }

    /// <summary>
    /// Each _Sprite_Color overload colours consecutive layers from Start onward, one per colour
    /// given. Start plus the colour count must not exceed the sprites array.
    /// </summary>
    void _Sprite_Color(ref UI__Dressing_Slot__Handheld Cls, Color _Color_1, int Start = 0)
    {
        Sprite_Color(ref Cls.sprites[Start], _Color_1);
    }
    /// <summary>
    /// Two colours: layers Start and Start + 1. With Start 1 this tints middle and front of a
    /// three-layer item, or only the front of a two-layer item plus layer 2.
    /// </summary>
    void _Sprite_Color(ref UI__Dressing_Slot__Handheld Cls, Color _Color_1, Color _Color_2, int Start = 0)
    {
        int num = 0;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_1); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_2); num++;
    }
    void _Sprite_Color(ref UI__Dressing_Slot__Handheld Cls, Color _Color_1, Color _Color_2, Color _Color_3, int Start = 0)
    {
        int num = 0;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_1); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_2); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_3); num++;
    }
    void _Sprite_Color(ref UI__Dressing_Slot__Handheld Cls, Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4, int Start = 0)
    {
        int num = 0;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_1); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_2); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_3); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_4); num++;
    }
    void _Sprite_Color(ref UI__Dressing_Slot__Handheld Cls, Color _Color_1, Color _Color_2, Color _Color_3, Color _Color_4, Color _Color_5, int Start = 0)
    {
        int num = 0;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_1); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_2); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_3); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_4); num++;
        Sprite_Color(ref Cls.sprites[Start + num], _Color_5); num++;
    }

    /// <summary>
    /// Three depth layers, with the colour suffix on the front name. It uses Sprite_Init and not
    /// Sprite_Init_Refresh because the suffix has to be in place before the layers load.
    /// </summary>
    void Flower__Single(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init(ref Cls, 3, _flower.sprite_Name.single, true);

        // Index 2 is the front layer, so its name ends in the front suffix followed by the colour
        // suffix. Red and white get their own front sprites, and every other Id, yellow included,
        // uses the standard one.
        if (Id == _Dressing._id.handheld.flower.single.red) _String_Add(str_Red, 2);
        else if (Id == _Dressing._id.handheld.flower.single.white) _String_Add(str_White, 2);
        else _String_Add(str_Standard, 2);

        _Sprite_Refresh_Array(ref Cls);
        // Layer 0 is always white. Layers 1 and 2 are tinted below.
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        // Example: yellow colours layer 1 yellow and layer 2 brown b3. For an Id that matches none
        // of these, only layer 0 is recoloured here.
        if (Id == _Dressing._id.handheld.flower.single.yellow) _Sprite_Color(ref Cls, _Palette.yellow, _Palette._brown.b._3, num);
        else if (Id == _Dressing._id.handheld.flower.single.red) _Sprite_Color(ref Cls, _Palette.red, _Palette.white, num);
        else if (Id == _Dressing._id.handheld.flower.single.green) _Sprite_Color(ref Cls, _Palette._green.light, _Palette._green.b._3, num);
        else if (Id == _Dressing._id.handheld.flower.single.blue) _Sprite_Color(ref Cls, _Palette._blue.light, _Palette._blue.a._3, num);
        else if (Id == _Dressing._id.handheld.flower.single.white) _Sprite_Color(ref Cls, _Palette.white, _Palette.white, num);
    }
    /// <summary>
    /// Two depth layers (back, front): the back is white and only the front, index 1, is tinted.
    /// </summary>
    void Flower__Step_2(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 2, _flower.sprite_Name.step_2, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        if (Id == _Dressing._id.handheld.flower.step_2.yellow) _Sprite_Color(ref Cls, _Palette.yellow, num);
        else if (Id == _Dressing._id.handheld.flower.step_2.red) _Sprite_Color(ref Cls, _Palette.red, num);
        else if (Id == _Dressing._id.handheld.flower.step_2.green) _Sprite_Color(ref Cls, _Palette._green.b._3, num);
        else if (Id == _Dressing._id.handheld.flower.step_2.blue) _Sprite_Color(ref Cls, _Palette._blue.a._3, num);
        else if (Id == _Dressing._id.handheld.flower.step_2.white) _Sprite_Color(ref Cls, _Palette.white, num);
    }
    /// <summary>
    /// Same layout as Flower__Step_2, white back and tinted front, and it tests against the step_1
    /// Id set.
    /// </summary>
    void Flower__Step_1(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 2, _flower.sprite_Name.step_1, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        if (Id == _Dressing._id.handheld.flower.step_1.yellow) _Sprite_Color(ref Cls, _Palette.yellow, num);
        else if (Id == _Dressing._id.handheld.flower.step_1.red) _Sprite_Color(ref Cls, _Palette.red, num);
        else if (Id == _Dressing._id.handheld.flower.step_1.green) _Sprite_Color(ref Cls, _Palette._green.b._3, num);
        else if (Id == _Dressing._id.handheld.flower.step_1.blue) _Sprite_Color(ref Cls, _Palette._blue.a._3, num);
        else if (Id == _Dressing._id.handheld.flower.step_1.white) _Sprite_Color(ref Cls, _Palette.white, num);
    }

    /// <summary>
    /// Three layers: white back, then two tints for middle and front, darker first. Red, for
    /// instance, uses red 4 then plain red.
    /// </summary>
    void Rose(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _rose.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        if (Id == _Dressing._id.handheld.rose.red) _Sprite_Color(ref Cls, _Palette._red._4, _Palette.red, num);
        else if (Id == _Dressing._id.handheld.rose.pink) _Sprite_Color(ref Cls, _Palette._pink.b._3, _Palette._pink.b._2, num);
        else if (Id == _Dressing._id.handheld.rose.yellow) _Sprite_Color(ref Cls, _Palette._orange.b._3, _Palette._yellow._3, num);
        else if (Id == _Dressing._id.handheld.rose.white) _Sprite_Color(ref Cls, _Palette._grey._30, _Palette.white, num);
    }
    /// <summary>
    /// Same three-layer shape as Rose, but the middle and front colours come from the fire colour
    /// sets in mag.tile_Sprite. The torch therefore changes with those fire colours.
    /// </summary>
    void Torch(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _torch.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        if (Id == _Dressing._id.handheld.torch.yellow) Torch_Color(ref Cls, mag.tile_Sprite._nature_Element._fire._color.yellow, num);
        else if (Id == _Dressing._id.handheld.torch.red) Torch_Color(ref Cls, mag.tile_Sprite._nature_Element._fire._color.red, num);
        else if (Id == _Dressing._id.handheld.torch.green) Torch_Color(ref Cls, mag.tile_Sprite._nature_Element._fire._color.green, num);
        else if (Id == _Dressing._id.handheld.torch.blue) Torch_Color(ref Cls, mag.tile_Sprite._nature_Element._fire._color.blue, num);
        else if (Id == _Dressing._id.handheld.torch.purple) Torch_Color(ref Cls, mag.tile_Sprite._nature_Element._fire._color.purple, num);
    }
    /// <summary>
    /// Middle layer (Start) gets the set's back._1 colour and front (Start + 1) gets its front
    /// colour.
    /// </summary>
    void Torch_Color(ref UI__Dressing_Slot__Handheld Cls, Tile_Sprite__Nature__Element._Fire_Color Color_, int Start)
    {
        _Sprite_Color(ref Cls, Color_.back._1, Color_.front, Start);
    }
    /// <summary>
    /// Three depth layers: layer 0 white, layers 1 and 2 take a darker and a lighter shade of one
    /// hue.
    /// </summary>
    void Cup_Glass__Long(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _cup_Glass_Long.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        // Example: blue_A puts blue a1 on layer 1 and blue a0 on layer 2.
        if (Id == _Dressing._id.handheld.cup.glass_Long.blue_A) _Sprite_Color(ref Cls, _Palette._blue.a._1, _Palette._blue.a._0, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.white) _Sprite_Color(ref Cls, _Palette.white, _Palette.white, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.brown_B) _Sprite_Color(ref Cls, _Palette._brown.b._3, _Palette._brown.b._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.red) _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.orange_B) _Sprite_Color(ref Cls, _Palette._orange.b._3, _Palette._orange.b._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.yellow) _Sprite_Color(ref Cls, _Palette._yellow._3, _Palette._yellow._1, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.green_A) _Sprite_Color(ref Cls, _Palette._green.a._3, _Palette._green.a._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Long.purple_B) _Sprite_Color(ref Cls, _Palette._purple.b._2, _Palette._purple.b._1, num);
    }
    /// <summary>
    /// Same three-layer layout and colouring as Cup_Glass__Long, with a different base name and
    /// colour list.
    /// </summary>
    void Cup_Glass__Wine(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _cup_Glass_Wine.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        if (Id == _Dressing._id.handheld.cup.glass_Wine.red_Dark) _Sprite_Color(ref Cls, _Palette._red._5, _Palette._red._4, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.red) _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.orange_B) _Sprite_Color(ref Cls, _Palette._orange.b._3, _Palette._orange.b._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.yellow) _Sprite_Color(ref Cls, _Palette._yellow._3, _Palette._yellow._1, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.green_A) _Sprite_Color(ref Cls, _Palette._green.a._3, _Palette._green.a._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Wine.purple_B) _Sprite_Color(ref Cls, _Palette._purple.b._2, _Palette._purple.b._1, num);
    }
    /// <summary>
    /// Same layout as the other cups, with its own colour list.
    /// </summary>
    void Cup_Glass__Juice(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _cup_Glass_Juice.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        if (Id == _Dressing._id.handheld.cup.glass_Juice.red) _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.orange_B) _Sprite_Color(ref Cls, _Palette._orange.b._3, _Palette._orange.b._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.yellow) _Sprite_Color(ref Cls, _Palette._yellow._3, _Palette._yellow._1, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.green_A) _Sprite_Color(ref Cls, _Palette._green.a._3, _Palette._green.a._2, num);
        else if (Id == _Dressing._id.handheld.cup.glass_Juice.purple_B) _Sprite_Color(ref Cls, _Palette._purple.b._2, _Palette._purple.b._1, num);
    }

    /// <summary>
    /// Hard brooms draw one plain sprite. Soft and colour brooms use four layers. Every broom, hard
    /// ones included, gets the fixed pivot offset at the end.
    /// </summary>
    void Broom(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        if (mag.dressing.handheld.term.Broom__Hard(Id)) Set_Common(ref Cls, Id);
        else
        {
            // If the Id passes neither the soft nor the colour test, Base stays empty and the four
            // names carry only the root and the suffixes.
            string Base = string.Empty;

            if (mag.dressing.handheld.term.Broom__Soft(Id)) Set(ref Base, _broom.sprite_Name.soft);
            else if (mag.dressing.handheld.term.Broom__Color(Id)) Set(ref Base, _broom.sprite_Name._color);

            // Four layers without depth suffixes, because the two-part suffixes below take their
            // place.
            Sprite_Init(ref Cls, 4, Base);

            int num = 0;
            // Layer names in index order: back-back, back-front, front-back, front-front. This
            // order decides which colour argument lands on which layer.
            _String_Add(str_Back + str_Back, num); num++;
            _String_Add(str_Back + str_Front, num); num++;
            _String_Add(str_Front + str_Back, num); num++;
            _String_Add(str_Front + str_Front, num); num++;

            _Sprite_Refresh_Array(ref Cls);

            // Soft brooms give all four layers explicit colours from index 0. The first pair
            // colours the back layers and the second pair the front layers.
            if (mag.dressing.handheld.term.Broom__Soft(Id))
            {
                if (Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B)
                    _Sprite_Color(ref Cls, _Palette._brown.b._3, _Palette._brown.b._2, _Palette._brown.b._2, _Palette._orange.b._2);
                else if (Id == _Dressing._id.handheld.broom.soft.brown_B.red)
                    _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2, _Palette._brown.b._2, _Palette._orange.b._2);
                else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B)
                    _Sprite_Color(ref Cls, _Palette._brown.b._2, _Palette._brown.b._1, _Palette._orange.b._3, _Palette._yellow._3);
                else if (Id == _Dressing._id.handheld.broom.soft.yellow.black)
                    _Sprite_Color(ref Cls, _Palette._grey._95, _Palette._grey._85, _Palette._orange.b._3, _Palette._yellow._3);
            }

            else if (mag.dressing.handheld.term.Broom__Color(Id))
            {
                // Most colour brooms go through Broom__Color. Black is the only one with four
                // explicit colours, including brown a3 on the last layer.
                if (Id == _Dressing._id.handheld.broom._color.red) Broom__Color(ref Cls, _Palette.red, _Palette._red._1_5);
                else if (Id == _Dressing._id.handheld.broom._color.orange) Broom__Color(ref Cls, _Palette._orange.a._3, _Palette._orange.b._2_5);
                else if (Id == _Dressing._id.handheld.broom._color.yellow) Broom__Color(ref Cls, _Palette._orange.b._3, _Palette._yellow._3);
                else if (Id == _Dressing._id.handheld.broom._color.green) Broom__Color(ref Cls, _Palette._green.b._3, _Palette._green.light);
                else if (Id == _Dressing._id.handheld.broom._color.blue) Broom__Color(ref Cls, _Palette._blue.a._2, _Palette._blue.light);
                else if (Id == _Dressing._id.handheld.broom._color.purple) Broom__Color(ref Cls, _Palette._purple.b._2_75, _Palette._purple.light);
                else if (Id == _Dressing._id.handheld.broom._color.pink) Broom__Color(ref Cls, _Palette._pink.a._2, _Palette._pink.a._0_75);
                else if (Id == _Dressing._id.handheld.broom._color.black) _Sprite_Color(ref Cls, _Palette._grey._95, _Palette._grey._50, _Palette._grey._85, _Palette._brown.a._3);
                else if (Id == _Dressing._id.handheld.broom._color.white) Broom__Color(ref Cls, _Palette._grey._30, _Palette.white);
            }
        }

        // Runs after the if/else, so hard brooms get the offset as well. Set zeroed the pivot
        // earlier, so the result is exactly position_Offset.
        PosSet(Cls.pivot, _broom.position_Offset);
    }
    /// <summary>
    /// Layer 0 is always grey 95. Layers 1 and 3 get Color_Front and layer 2 gets Color_Back. Red,
    /// for example, gives grey 95, red, red 1.5, red.
    /// </summary>
    void Broom__Color(ref UI__Dressing_Slot__Handheld Cls, Color Color_Back, Color Color_Front)
    {
        _Sprite_Color(ref Cls, _Palette._grey._95, Color_Front, Color_Back, Color_Front);
    }

    /// <summary>
    /// Three depth layers coloured by the home-entrance umbrella helper with the matching tile
    /// umbrella id, so slot umbrellas share the tile colours.
    /// </summary>
    void Umberlla__Close(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _umberlla.sprite_Name.close, true);

        int num = 0;
        // Layer indices 0, 1 and 2 are named so the helper gets back, middle and front in that
        // order.
        int back = num; num++; int middle = num; num++; int front = num; num++;

        // No layer is set to white here first. An Id with no branch keeps whatever tints the
        // layers already had.
        if (Id == _Dressing._id.handheld.umberlla.close.red) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.red);
        else if (Id == _Dressing._id.handheld.umberlla.close.orange_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.orange_A);
        else if (Id == _Dressing._id.handheld.umberlla.close.orange_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.orange_B);
        else if (Id == _Dressing._id.handheld.umberlla.close.yellow) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.yellow);
        else if (Id == _Dressing._id.handheld.umberlla.close.green_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.green_A);
        else if (Id == _Dressing._id.handheld.umberlla.close.green_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.green_B);
        else if (Id == _Dressing._id.handheld.umberlla.close.greenblue) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.greenblue);
        else if (Id == _Dressing._id.handheld.umberlla.close.blue_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.blue_A);
        else if (Id == _Dressing._id.handheld.umberlla.close.blue_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.blue_B);
        else if (Id == _Dressing._id.handheld.umberlla.close.purple_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.purple_B);
        else if (Id == _Dressing._id.handheld.umberlla.close.pink_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.pink_A);
        else if (Id == _Dressing._id.handheld.umberlla.close.brown_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.brown_A);
        else if (Id == _Dressing._id.handheld.umberlla.close.brown_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.brown_B);
        else if (Id == _Dressing._id.handheld.umberlla.close.black) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.black);
        else if (Id == _Dressing._id.handheld.umberlla.close.white) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.white);
    }

    /// <summary>
    /// Same as Umberlla__Close but loads the open sprites and tests the open Id set. The colours
    /// come from the same tile umbrella ids.
    /// </summary>
    void Umberlla__Open(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _umberlla.sprite_Name.open, true);

        int num = 0;
        // Back, middle and front indices 0, 1 and 2, passed to the tile helper the same way as for
        // the closed umbrella.
        int back = num; num++; int middle = num; num++; int front = num; num++;

        if (Id == _Dressing._id.handheld.umberlla.open.red) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.red);
        else if (Id == _Dressing._id.handheld.umberlla.open.orange_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.orange_A);
        else if (Id == _Dressing._id.handheld.umberlla.open.orange_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.orange_B);
        else if (Id == _Dressing._id.handheld.umberlla.open.yellow) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.yellow);
        else if (Id == _Dressing._id.handheld.umberlla.open.green_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.green_A);
        else if (Id == _Dressing._id.handheld.umberlla.open.green_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.green_B);
        else if (Id == _Dressing._id.handheld.umberlla.open.greenblue) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.greenblue);
        else if (Id == _Dressing._id.handheld.umberlla.open.blue_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.blue_A);
        else if (Id == _Dressing._id.handheld.umberlla.open.blue_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.blue_B);
        else if (Id == _Dressing._id.handheld.umberlla.open.purple_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.purple_B);
        else if (Id == _Dressing._id.handheld.umberlla.open.pink_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.pink_A);
        else if (Id == _Dressing._id.handheld.umberlla.open.brown_A) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.brown_A);
        else if (Id == _Dressing._id.handheld.umberlla.open.brown_B) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.brown_B);
        else if (Id == _Dressing._id.handheld.umberlla.open.black) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.black);
        else if (Id == _Dressing._id.handheld.umberlla.open.white) mag.tile_Sprite._home_Entrance.Umberlla__Color_(ref Cls.sprites[back], ref Cls.sprites[middle], ref Cls.sprites[front], mag.tile_Sprite._home_Entrance._umberlla.id.white);
    }

    /// <summary>
    /// Three depth layers, coloured differently from most items: the hue goes on layers 0 and 1 and
    /// the front layer stays white.
    /// </summary>
    void Watering_Can(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _watering_Can.sprite_Name, true);

        // Start keeps its default of 0, so red, for instance, puts red on the back and red 2 on
        // the middle.
        if (Id == _Dressing._id.handheld.watering_Can.red) _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2);
        else if (Id == _Dressing._id.handheld.watering_Can.orange_A) _Sprite_Color(ref Cls, _Palette._orange.a._3, _Palette._orange.a._2);
        else if (Id == _Dressing._id.handheld.watering_Can.yellow) _Sprite_Color(ref Cls, _Palette._yellow._3, _Palette._yellow._1);
        else if (Id == _Dressing._id.handheld.watering_Can.green_A) _Sprite_Color(ref Cls, _Palette._green.a._3, _Palette._green.a._2);
        else if (Id == _Dressing._id.handheld.watering_Can.blue_A) _Sprite_Color(ref Cls, _Palette._blue.a._3, _Palette._blue.a._1_5);
        else if (Id == _Dressing._id.handheld.watering_Can.purple_B) _Sprite_Color(ref Cls, _Palette._purple.b._2, _Palette._purple.b._1);
        else if (Id == _Dressing._id.handheld.watering_Can.pink_A) _Sprite_Color(ref Cls, _Palette._pink.a._2, _Palette._pink.a._1);

        // Runs for every Id after the hue branch and always sets layer 2 white.
        _Sprite_Color(ref Cls, _Palette.white, 2);
    }

    /// <summary>
    /// Two depth layers: a dark grey back and a front tinted by Id.
    /// </summary>
    void Whistle(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 2, _whistle.sprite_Name, true);

        // Layer 0 is grey 15 for every whistle. Only layer 1 changes with the Id.
        _Sprite_Color(ref Cls, _Palette._grey._15);
        int num = 1;

        if (Id == _Dressing._id.handheld.whistle.grey) _Sprite_Color(ref Cls, _Palette._grey._30, num);
        else if (Id == _Dressing._id.handheld.whistle.red) _Sprite_Color(ref Cls, _Palette._red._2_5, num);
        else if (Id == _Dressing._id.handheld.whistle.orange_A) _Sprite_Color(ref Cls, _Palette._orange.a._2_5, num);
        else if (Id == _Dressing._id.handheld.whistle.orange_B) _Sprite_Color(ref Cls, _Palette._orange.b._2, num);
        else if (Id == _Dressing._id.handheld.whistle.yellow) _Sprite_Color(ref Cls, _Palette._yellow._3, num);
        else if (Id == _Dressing._id.handheld.whistle.green_A) _Sprite_Color(ref Cls, _Palette._green.a._3, num);
        else if (Id == _Dressing._id.handheld.whistle.green_B) _Sprite_Color(ref Cls, _Palette._green.b._3, num);
        else if (Id == _Dressing._id.handheld.whistle.blue_A) _Sprite_Color(ref Cls, _Palette._blue.a._1_5, num);
        else if (Id == _Dressing._id.handheld.whistle.blue_B) _Sprite_Color(ref Cls, _Palette._blue.b._2, num);
        else if (Id == _Dressing._id.handheld.whistle.purple) _Sprite_Color(ref Cls, _Palette._purple.b._1_5, num);
        else if (Id == _Dressing._id.handheld.whistle.pink) _Sprite_Color(ref Cls, _Palette._pink.a._1, num);
        else if (Id == _Dressing._id.handheld.whistle.black) _Sprite_Color(ref Cls, _Palette._grey._70, num);
    }

    /// <summary>
    /// Five named layers: input, output back, output front, middle back, middle front.
    /// Sprite_Init_Refresh is still needed to turn on five objects and make sprite_Names five long
    /// for Set_Size.
    /// </summary>
    void Trumpet(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        // With an empty name and no depth, this first load uses just the root for each layer. The
        // lines below then load the real trumpet sprites over them.
        Sprite_Init_Refresh(ref Cls, 5, string.Empty);

        int num = 0;
        // These names go straight to Sprite_Refresh, which is why the trumpet constants already
        // include the root prefix.
        Sprite_Refresh(ref Cls.sprites[num], _trumpet.sprite_Name.input); num++;
        Sprite_Refresh(ref Cls.sprites[num], _trumpet.sprite_Name.output + str_Back); num++;
        Sprite_Refresh(ref Cls.sprites[num], _trumpet.sprite_Name.output + str_Front); num++;
        Sprite_Refresh(ref Cls.sprites[num], _trumpet.sprite_Name.middle + str_Back); num++;
        Sprite_Refresh(ref Cls.sprites[num], _trumpet.sprite_Name.middle + str_Front); num++;

        // The five colours follow the layer order above. Golden gives grey 5 input, orange b3 and
        // yellow 3 on the output pair, and the same pair on the middle. Combined Ids such as
        // yellow__White mix two schemes: silver output, golden middle.
        if (Id == _Dressing._id.handheld.trumpet.golden)
            _Sprite_Color(ref Cls, _Palette._grey._5, _Palette._orange.b._3, _Palette._yellow._3, _Palette._orange.b._3, _Palette._yellow._3);
        else if (Id == _Dressing._id.handheld.trumpet.silver)
            _Sprite_Color(ref Cls, _Palette._grey._5, _Palette._grey._40, _Palette._grey._5, _Palette._grey._40, _Palette._grey._5);
        else if (Id == _Dressing._id.handheld.trumpet.green_Light)
            _Sprite_Color(ref Cls, _Palette._green.light, _Palette._green.a._3, _Palette._green.light, _Palette._green.a._3, _Palette._green.light);
        else if (Id == _Dressing._id.handheld.trumpet.blue_Light)
            _Sprite_Color(ref Cls, _Palette._blue.light, _Palette._blue.a._2, _Palette._blue.light, _Palette._blue.a._2, _Palette._blue.light);
        else if (Id == _Dressing._id.handheld.trumpet.red)
            _Sprite_Color(ref Cls, _Palette._red._1_75, _Palette.red, _Palette._red._1_75, _Palette.red, _Palette._red._1_75);
        else if (Id == _Dressing._id.handheld.trumpet.orange_B)
            _Sprite_Color(ref Cls, _Palette._orange.b._2_25, _Palette._orange.b._3_5, _Palette._orange.b._2_25, _Palette._orange.b._3_5, _Palette._orange.b._2_25);
        else if (Id == _Dressing._id.handheld.trumpet.green_A)
            _Sprite_Color(ref Cls, _Palette._green.a._2, _Palette._green.a._3_5, _Palette._green.a._2, _Palette._green.a._3_5, _Palette._green.a._2);
        else if (Id == _Dressing._id.handheld.trumpet.blue_A)
            _Sprite_Color(ref Cls, _Palette._blue.a._0_75, _Palette._blue.a._2_25, _Palette._blue.a._0_75, _Palette._blue.a._2_25, _Palette._blue.a._0_75);
        else if (Id == _Dressing._id.handheld.trumpet.purple_B)
            _Sprite_Color(ref Cls, _Palette._purple.b._1, _Palette._purple.b._2, _Palette._purple.b._1, _Palette._purple.b._2, _Palette._purple.b._1);
        else if (Id == _Dressing._id.handheld.trumpet.pink_A)
            _Sprite_Color(ref Cls, _Palette._pink.a._0_75, _Palette._pink.a._2, _Palette._pink.a._0_75, _Palette._pink.a._2, _Palette._pink.a._0_75);
        else if (Id == _Dressing._id.handheld.trumpet.black)
            _Sprite_Color(ref Cls, _Palette._grey._75, _Palette._grey._90, _Palette._grey._75, _Palette._grey._90, _Palette._grey._75);
        else if (Id == _Dressing._id.handheld.trumpet.yellow__White)
            _Sprite_Color(ref Cls, _Palette._grey._5, _Palette._grey._40, _Palette._grey._5, _Palette._orange.b._3, _Palette._yellow._3);
        else if (Id == _Dressing._id.handheld.trumpet.yellow__Orange_B)
            _Sprite_Color(ref Cls, _Palette._orange.b._2_25, _Palette._orange.b._3_5, _Palette._orange.b._2_25, _Palette._orange.b._3, _Palette._yellow._3);
        else if (Id == _Dressing._id.handheld.trumpet.yellow__Green_Light)
            _Sprite_Color(ref Cls, _Palette._green.light, _Palette._green.a._3, _Palette._green.light, _Palette._orange.b._3, _Palette._yellow._3);
        else if (Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A)
            _Sprite_Color(ref Cls, _Palette._blue.a._0_75, _Palette._blue.a._2_25, _Palette._blue.a._0_75, _Palette._blue.a._2, _Palette._blue.light);
        else if (Id == _Dressing._id.handheld.trumpet.pink_A__Red)
            _Sprite_Color(ref Cls, _Palette._red._1_75, _Palette.red, _Palette._red._1_75, _Palette._pink.a._2, _Palette._pink.a._0_75);
        else if (Id == _Dressing._id.handheld.trumpet.black__Red)
            _Sprite_Color(ref Cls, _Palette._red._1_75, _Palette.red, _Palette._red._1_75, _Palette._grey._90, _Palette._grey._75);
    }

    /// <summary>
    /// Three depth layers: white back, then a tinted middle and front from num = 1.
    /// </summary>
    void Light_Saber(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _light_Saber.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        // Example: purple puts purple b2 on layer 1 and light purple 1 on layer 2. The laser gun
        // uses the same pairs.
        if (Id == _Dressing._id.handheld.light_Saber.red) _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2, num);
        else if (Id == _Dressing._id.handheld.light_Saber.yellow) _Sprite_Color(ref Cls, _Palette._orange.b._3, _Palette.yellow, num);
        else if (Id == _Dressing._id.handheld.light_Saber.green) _Sprite_Color(ref Cls, _Palette._green.b._3, _Palette._green.light, num);
        else if (Id == _Dressing._id.handheld.light_Saber.blue) _Sprite_Color(ref Cls, _Palette._blue.a._3, _Palette._blue.light, num);
        else if (Id == _Dressing._id.handheld.light_Saber.purple) _Sprite_Color(ref Cls, _Palette._purple.b._2, _Palette._purple._light._1, num);
        else if (Id == _Dressing._id.handheld.light_Saber.pink) _Sprite_Color(ref Cls, _Palette._pink.b._2, _Palette._pink.b._0_75, num);
        else if (Id == _Dressing._id.handheld.light_Saber.white) _Sprite_Color(ref Cls, _Palette._grey._30, _Palette.white, num);
    }

    /// <summary>
    /// Same layout and the same colour pairs as Light_Saber, tested against the laser gun Id set.
    /// </summary>
    void Laser_Gun(ref UI__Dressing_Slot__Handheld Cls, int Id)
    {
        Sprite_Init_Refresh(ref Cls, 3, _laser_Gun.sprite_Name, true);
        _Sprite_Color(ref Cls, _Palette.white);

        int num = 1;

        // An Id that matches none of these leaves layers 1 and 2 with whatever colour they had
        // before. Only layer 0 was set to white above.
        if (Id == _Dressing._id.handheld.laser_Gun.red) _Sprite_Color(ref Cls, _Palette.red, _Palette._red._2, num);
        else if (Id == _Dressing._id.handheld.laser_Gun.yellow) _Sprite_Color(ref Cls, _Palette._orange.b._3, _Palette.yellow, num);
        else if (Id == _Dressing._id.handheld.laser_Gun.green) _Sprite_Color(ref Cls, _Palette._green.b._3, _Palette._green.light, num);
        else if (Id == _Dressing._id.handheld.laser_Gun.blue) _Sprite_Color(ref Cls, _Palette._blue.a._3, _Palette._blue.light, num);
        else if (Id == _Dressing._id.handheld.laser_Gun.purple) _Sprite_Color(ref Cls, _Palette._purple.b._2, _Palette._purple._light._1, num);
        else if (Id == _Dressing._id.handheld.laser_Gun.pink) _Sprite_Color(ref Cls, _Palette._pink.b._2, _Palette._pink.b._0_75, num);
        else if (Id == _Dressing._id.handheld.laser_Gun.white) _Sprite_Color(ref Cls, _Palette._grey._30, _Palette.white, num);
    }
}
