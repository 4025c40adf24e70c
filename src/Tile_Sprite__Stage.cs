/*
 * Builds the layered sprites for stage-instrument tiles, which are vibraphones, drum kits and
 * trumpets mounted on stands, from a numeric tile id. _Set is the entry point: it tests the id
 * against the Term_ predicates and sends it to one builder. Each builder resets a fixed number of
 * sprite slots on the shared Tile_Sprite__Manager, gives every slot a base sprite name, appends
 * suffix strings, refreshes the sprites and then tints them. Names must be in place before the
 * refresh call, and the colors are applied after it. The many Term_Trumpet predicates map an id to
 * one color variant, either exactly or by an id range.
 */
using UnityEngine;

public class Tile_Sprite__Stage : MyBehaviour
{
    /// <summary>
    /// Tile manager; Drum_Kit reads the animation state and step of a tile from its grid.
    /// </summary>
    public Manager       mag;
    /// <summary>
    /// Shared sprite builder that every method here writes slot names, suffixes, colors and
    /// transforms into.
    /// </summary>
    public Tile_Sprite__Manager      ts;
    /// <summary>
    /// Holds the base sprite names for the four vibraphone layers. The frame name is used twice,
    /// once with a back suffix and once with a front suffix.
    /// </summary>
    public _Vibraphone   _vibraphone = new _Vibraphone();
        public class _Vibraphone
        {   public Sprite_Name   sprite_Name = new Sprite_Name();
                public class Sprite_Name
                {
                    public readonly string holder   = "Tile_Vibraphone_Holder";
                    public readonly string keyboard = "Tile_Vibraphone_Keyboard";
                    public readonly string frame    = "Tile_Vibraphone_Frame";
                }
        }
    /// <summary>
    /// A drum kit has one base name for all four slots. Each slot is told apart by the suffixes
    /// that Drum_Kit_Set appends.
    /// </summary>
    public _Drum_Kit     _drum_Kit = new _Drum_Kit();
        public class _Drum_Kit
        {   public readonly string sprite_Name = "Tile_Drum_Kit";
        }
    /// <summary>
    /// Holds the trumpet's rotation and offset and the sprite names for the trumpet and its three
    /// stand types.
    /// </summary>
    public _Trumpet      _trumpet  = new _Trumpet();
        public class _Trumpet
        {   public Trumpet   trumpet = new Trumpet();
                public class Trumpet
                {
                    /// <summary>
                    /// Rotation in degrees that Trumpet_Stand_Joint applies to the trumpet slot
                    /// when it sits on a stand.
                    /// </summary>
                    public readonly float     angle    = 270f;
                    /// <summary>
                    /// Offset applied to the trumpet slot, in the same call as the angle, so it
                    /// lines up with the stand joint.
                    /// </summary>
                    public readonly Vector2   position = new Vector2(12.5f, -8f);
                }

            public Sprite_Name   sprite_Name = new Sprite_Name();
                public class Sprite_Name
                {
                    public readonly string trumpet = "Tile_Trumpet";
                    public Stand stand = new Stand();
                        public class Stand
                        {
                            public readonly string column      = "Tile_Trumpet_Stand_Column";
                            public readonly string ball_Yellow = "Tile_Trumpet_Stand_Ball_Yellow";
                            public readonly string rocket      = "Tile_Trumpet_Stand_Rocket";
                        }
                }
        }

    /// <summary>
    /// Only the vibraphone, drum kit and trumpet-on-stand ids get a builder. Any other id just has
    /// its current sprite refreshed through ts. The parameters apart from Id are used only on the
    /// drum kit path.
    /// </summary>
    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
            // The branches are tested in order and the first match wins, so an id that passed two
            // predicates would be built as the earlier instrument.
            if(Term_Vibraphone             (Id)) Vibraphone             (Id);
       else if(Term_Drum_Kit               (Id)) Drum_Kit               (Tiles, Depth, X, Y, I, J, Id);
       else if(Term_Trumpet_Stand_Joint    (Id)) Trumpet_Stand_Joint    (Id);
       else ts._Sprite_Refresh();
    }

    /// <summary>
    /// Returns true for the one exact front id or for an id inside either of two Inside_Equal
    /// spans: one runs from the standard black right piano to the triangle black right piano, and
    /// the other covers the hidden left-facing range.
    /// </summary>
    public bool Term_Piano(int Id)
    {
        if(Id == _Tile.id.stage.piano.standard_Black_Front
        || MyExtension.Inside_Equal(Id, _Tile.id.stage.piano.standard.black.right,  _Tile.id.stage.piano.triangle.black.right )
        || MyExtension.Inside_Equal(Id, _Tile.id.stage.hide.piano.standard.black.left, _Tile.id.stage.hide.piano.triangle.black.left))
        return true;
        return false;
    }
    /// <summary>
    /// Matches exactly three triangle ids: front, right and hidden left. Ids that only fall inside
    /// the Term_Piano ranges do not match.
    /// </summary>
    public bool Term_Piano_Triangle(int Id)
    {
        if(Id == _Tile.id.stage.piano.triangle.black.front
        || Id == _Tile.id.stage.piano.triangle.black.right
        || Id == _Tile.id.stage.hide.piano.triangle.black.left)
        return true;
        return false;
    }


     /// <summary>
     /// Delegates to Inside_Equal with brown_B and pink_A as the bounds, so which ids count as
     /// vibraphones depends on how the id table orders those entries.
     /// </summary>
     public bool Term_Vibraphone(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.stage.vibraphone.brown_B, _Tile.id.stage.vibraphone.pink_A))
        return true;
        return false;
    }
    /// <summary>
    /// Builds four layers: holder in slot 0, keyboard in slot 1, frame back in slot 2 and frame
    /// front in slot 3. The slot numbers are hard-coded, so they must match the count of 4 passed
    /// to Tile_Reset_Multi.
    /// </summary>
    public void Vibraphone(int Id)
    {
        // Resets four slots with an empty base name, because each slot gets its full name from
        // _Set_Sprite_Name below.
        ts.Tile_Reset_Multi(Id, 4, string.Empty, false);
        ts._Set_Sprite_Name(_vibraphone.sprite_Name.holder, 0);
        ts._Set_Sprite_Name(_vibraphone.sprite_Name.keyboard, 1);
        // The frame shares one base name, and the back and front suffixes split it into two layers
        // so the keyboard can sit between them.
        ts._Set_Sprite_Name(_vibraphone.sprite_Name.frame + str_Back,  2);
        ts._Set_Sprite_Name(_vibraphone.sprite_Name.frame + str_Front, 3);
        // Refreshes the sprites after all four names are set and before any coloring, so the
        // colors land on the new sprites.
        ts._Sprites_Refresh();

        // Sets the holder tint for slot 0. Four ids share brown b_3, white uses a lighter brown
        // and black uses dark grey. An id in the vibraphone range that none of these names leaves
        // slot 0 untinted by this method.
        if(Id == _Tile.id.stage.vibraphone.brown_B
        || Id == _Tile.id.stage.vibraphone.green_A
        || Id == _Tile.id.stage.vibraphone.blue_A
        || Id == _Tile.id.stage.vibraphone.pink_A)
        {   ts._Sprite_Color(_Palette._brown.b._3, 0);
        }
        else if(Id == _Tile.id.stage.vibraphone.white)
        {   ts._Sprite_Color(_Palette._brown.b._1, 0);
        }
        else if(Id == _Tile.id.stage.vibraphone.black)
        {   ts._Sprite_Color(_Palette._grey._90, 0);
        }
        // The keyboard in slot 1 is always white, whatever the id.
        ts._Sprite_Color(_Palette.white, 1);

        // Slot 2, the frame back, takes a two-color tint per id. For example green_A gives green
        // a_3_5 and green a_2. Slot 3, the frame front, is not tinted here.
        int I=2;
        if(Id == _Tile.id.stage.vibraphone.brown_B)
        {   ts._Sprite_Color(_Palette._brown.b._1_25, _Palette.skin, I);
        }
        else if(Id == _Tile.id.stage.vibraphone.white)
        {   ts._Sprite_Color(_Palette._grey._40, _Palette.white, I);
        }
        else if(Id == _Tile.id.stage.vibraphone.black)
        {   ts._Sprite_Color(_Palette._grey._95, _Palette._grey._80, I);
        }
        else if(Id == _Tile.id.stage.vibraphone.green_A)
        {   ts._Sprite_Color(_Palette._green.a._3_5, _Palette._green.a._2, I);
        }
        else if(Id == _Tile.id.stage.vibraphone.blue_A)
        {   ts._Sprite_Color(_Palette._blue.a._2_75, _Palette._blue.a._1, I);
        }
        else if(Id == _Tile.id.stage.vibraphone.pink_A)
        {   ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._1, I);
        }
    }
     /// <summary>
     /// Uses the same kind of range test as the vibraphone, running from red up to forest, so
     /// forest is the last id counted as a drum kit.
     /// </summary>
     public bool Term_Drum_Kit(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.stage.drum_Kit.red, _Tile.id.stage.drum_Kit.forest))
        return true;
        return false;
    }

    
    /// <summary>
    /// Lists the nine colored kits that use the standard back. Forest is deliberately not on this
    /// list, so it gets its own back suffix.
    /// </summary>
    public bool Term_Drum_Kit_Back_Standard(int Id)
    {
        if(Id == _Tile.id.stage.drum_Kit.red
        || Id == _Tile.id.stage.drum_Kit.orange_A
        || Id == _Tile.id.stage.drum_Kit.yellow
        || Id == _Tile.id.stage.drum_Kit.green_B
        || Id == _Tile.id.stage.drum_Kit.blue_B
        || Id == _Tile.id.stage.drum_Kit.purple_B
        || Id == _Tile.id.stage.drum_Kit.pink_A
        || Id == _Tile.id.stage.drum_Kit.black
        || Id == _Tile.id.stage.drum_Kit.color)
        return true;
        return false;
    }
    
    
    /// <summary>
    /// The forest kit is the only one that uses the forest back sprites.
    /// </summary>
    public bool Term_Drum_Kit_Back_Forest(int Id)
    {
        if(Id == _Tile.id.stage.drum_Kit.forest)
        return true;
        return false;
    }
    /// <summary>
    /// Reads the live state of the tile at [X,Y,Depth] in the manager's grid, not in the Tiles
    /// argument, and passes its state id and step on so the kit can show a hit animation.
    /// </summary>
    private void Drum_Kit(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Drum_Kit_Set(Id, mag.tile.tiles[X,Y,Depth].state.id, mag.tile.tiles[X,Y,Depth].state.step);
    }
    /// <summary>
    /// Builds the kit with the default state id and step of 0, so the suffix chosen for the
    /// animation slot depends on how 0 compares with the state ids.
    /// </summary>
    public void Drum_Kit_Slot(int Id)
    {
        Drum_Kit_Set(Id);
    }
    /// <summary>
    /// Builds four drum kit slots in two rounds. The first round appends the part names (Back,
    /// Middle, Front, Sit) to slots 0 to 3. The second round, one slot apart, appends a back style,
    /// a color, an animation suffix and the back style again. Every slot keeps the shared
    /// "Tile_Drum_Kit" base.
    /// </summary>
    private void Drum_Kit_Set(int Id, int State_Id=0, int Step=0)
    {
        // Resets four slots that all share the drum kit base name. Suffixes are then appended to
        // that base, not set as full names.
        ts.Tile_Reset_Multi(Id, 4, _drum_Kit.sprite_Name, false);

        
        int I=0;

        
        // First round: each of the four slots gets its part suffix.
        ts._String_Add(str_Back, I); I++;
        ts._String_Add(str_Middle, I); I++;
        ts._String_Add(str_Front, I); I++;
        ts._String_Add(str_Sit, I); I++;

        Zero(ref I);
        if(Term_Drum_Kit_Back_Standard(Id))
        ts._String_Add(str_Standard, I);
        else if(Term_Drum_Kit_Back_Forest(Id))
        ts._String_Add(str_Forest, I);
        // This increment sits outside the if/else chain, so the next suffix always goes to the
        // next slot even when no style matched.
        I++;


        // Color suffix. Two-letter variants combine strings, for example orange_A becomes
        // str_Orange + str_A. Forest has no branch here, so its color slot keeps only its part
        // name.
        if(Id == _Tile.id.stage.drum_Kit.red)
        ts._String_Add(str_Red, I);
        else if(Id == _Tile.id.stage.drum_Kit.orange_A)
        ts._String_Add(str_Orange+str_A, I);
        else if(Id == _Tile.id.stage.drum_Kit.yellow)
        ts._String_Add(str_Yellow, I);
        else if(Id == _Tile.id.stage.drum_Kit.green_B)
        ts._String_Add(str_Green+str_B, I);
        else if(Id == _Tile.id.stage.drum_Kit.blue_B)
        ts._String_Add(str_Blue+str_B, I);
        else if(Id == _Tile.id.stage.drum_Kit.purple_B)
        ts._String_Add(str_Purple+str_B, I);
        else if(Id == _Tile.id.stage.drum_Kit.pink_A)
        ts._String_Add(str_Pink+str_A, I);
        else if(Id == _Tile.id.stage.drum_Kit.black)
        ts._String_Add(str_Black, I);
        else if(Id == _Tile.id.stage.drum_Kit.color)
        ts._String_Add(str_Color, I);
        I++;


        // Step parity decides between the two frames of the alternating hits. For example step 3
        // gives 1, so hi-hats show "_3_2", and step 4 gives 0, so they show "_3_1". In C# a
        // negative step gives a remainder of -1 or 0, so an odd negative step takes the odd
        // branch.
        int Step2 = Step % 2;
        // Picks the animation suffix from the tile's state. The null state is static, the snare
        // always uses "_4" and the floor always uses "_5", whatever the step. A state id that
        // matches no branch adds nothing.
        if(State_Id == mag.tile.__state.id._null)
        ts._String_Add(str_Static, I);
        else if(State_Id == mag.tile.__state.id.drum_Kit.hi_Hats)
        {
            // Hi-hats switch between two numbered frames and are never static.
            if(Step2==0)
            ts._String_Add("_3_1", I);
            else
            ts._String_Add("_3_2", I);
        }
        else if(State_Id == mag.tile.__state.id.drum_Kit.crash)
        {
            // The crash shows its hit frame on even steps and the static sprite on odd steps,
            // which makes it flash.
            if(Step2==0)
            ts._String_Add("_1", I);
            else
            ts._String_Add(str_Static, I);
        }
        
        else if(State_Id == mag.tile.__state.id.drum_Kit.snare)
        ts._String_Add("_4", I);
        else if(State_Id == mag.tile.__state.id.drum_Kit.floor)
        ts._String_Add("_5", I);
        else if(State_Id == mag.tile.__state.id.drum_Kit.ride)
        {
            // The ride works like the crash: its hit frame on even steps and the static sprite on
            // odd steps.
            if(Step2==0)
            ts._String_Add("_2", I);
            else
            ts._String_Add(str_Static, I);
        }
        // Advances to the last slot, which gets the back style again. The standard-or-forest
        // choice therefore appears on two of the four slots.
        I++;


        // Uses the same standard-or-forest test as the first slot of this round, so both slots
        // always agree on the back style.
        if(Term_Drum_Kit_Back_Standard(Id))
        ts._String_Add(str_Standard, I);
        else if(Term_Drum_Kit_Back_Forest(Id))
        ts._String_Add(str_Forest, I);


        // Refreshes the sprites only after all suffixes are appended, because the sprite lookup
        // depends on the finished name.
        ts._Sprites_Refresh();
        // The white tint is applied starting from the slot index that One leaves in I.
        One(ref I);
        ts._Sprites_Color(_Palette.white, I);
    }
    /// <summary>
    /// Each Term_Trumpet_Color predicate accepts a color in both forms: the plain trumpet id and
    /// the trumpet-on-stand id. For example a golden trumpet on a column, a ball or a rocket stand
    /// all count as golden.
    /// </summary>
    public bool Term_Trumpet_Color__Golden(int Id)
    {
        if(Term_Trumpet__Golden(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Golden(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Silver(int Id)
    {
        if(Term_Trumpet__Silver(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Silver(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Green_Light(int Id)
    {
        if(Term_Trumpet__Green_Light(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Green_Light(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Blue_Light(int Id)
    {
        if(Term_Trumpet__Blue_Light(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Blue_Light(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Red(int Id)
    {
        if(Term_Trumpet__Red(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Red(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Orange_B(int Id)
    {
        if(Term_Trumpet__Orange_B(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Orange_B(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Green_A(int Id)
    {
        if(Term_Trumpet__Green_A(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Green_A(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Blue_A(int Id)
    {
        if(Term_Trumpet__Blue_A(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Blue_A(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Purple_B(int Id)
    {
        if(Term_Trumpet__Purple_B(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Purple_B(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Pink_A(int Id)
    {
        if(Term_Trumpet__Pink_A(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Pink_A(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Black(int Id)
    {
        if(Term_Trumpet__Black(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Black(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Yellow__White(int Id)
    {
        if(Term_Trumpet__Yellow__White(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Yellow__White(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Yellow__Orange_B(int Id)
    {
        if(Term_Trumpet__Yellow__Orange_B(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Yellow__Orange_B(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Yellow__Green_Light(int Id)
    {
        if(Term_Trumpet__Yellow__Green_Light(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Yellow__Green_Light(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Blue_Light__Blue_A(int Id)
    {
        if(Term_Trumpet__Blue_Light__Blue_A(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Blue_Light__Blue_A(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Pink_A__Red(int Id)
    {
        if(Term_Trumpet__Pink_A__Red(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Pink_A__Red(Id))
        return true;
        return false;
    }
    public bool Term_Trumpet_Color__Black__Red(int Id)
    {
        if(Term_Trumpet__Black__Red(Id)
        || Term_Trumpet_Stand_Joint_Trumpet__Black__Red(Id))
        return true;
        return false;
    }

    /// <summary>
    /// Two Inside_Equal spans, golden to black__Red, cover the right-facing trumpets and the hidden
    /// left-facing ones. These are plain trumpets; trumpets mounted on stands are matched by
    /// Term_Trumpet_Stand_Joint instead.
    /// </summary>
    public bool Term_Trumpet(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.stage.trumpet.right.golden, _Tile.id.stage.trumpet.right.black__Red)
        || MyExtension.Inside_Equal(Id, _Tile.id.stage.hide.trumpet.left.golden, _Tile.id.stage.hide.trumpet.left.black__Red))
        return true;
        return false;
    }
    /// <summary>
    /// Each single-color trumpet predicate matches exactly two ids, the right-facing one and the
    /// hidden left-facing one of that color.
    /// </summary>
    public bool Term_Trumpet__Golden(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.golden
        || Id == _Tile.id.stage.hide.trumpet.left.golden)
        return true;
        return false;
    }
    public bool Term_Trumpet__Silver(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.silver
        || Id == _Tile.id.stage.hide.trumpet.left.silver)
        return true;
        return false;
    }
    public bool Term_Trumpet__Green_Light(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.green_Light
        || Id == _Tile.id.stage.hide.trumpet.left.green_Light)
        return true;
        return false;
    }
    public bool Term_Trumpet__Blue_Light(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.blue_Light
        || Id == _Tile.id.stage.hide.trumpet.left.blue_Light)
        return true;
        return false;
    }
    public bool Term_Trumpet__Red(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.red
        || Id == _Tile.id.stage.hide.trumpet.left.red)
        return true;
        return false;
    }
    public bool Term_Trumpet__Orange_B(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.orange_B
        || Id == _Tile.id.stage.hide.trumpet.left.orange_B)
        return true;
        return false;
    }
    public bool Term_Trumpet__Green_A(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.green_A
        || Id == _Tile.id.stage.hide.trumpet.left.green_A)
        return true;
        return false;
    }
    public bool Term_Trumpet__Blue_A(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.blue_A
        || Id == _Tile.id.stage.hide.trumpet.left.blue_A)
        return true;
        return false;
    }
    public bool Term_Trumpet__Purple_B(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.purple_B
        || Id == _Tile.id.stage.hide.trumpet.left.purple_B)
        return true;
        return false;
    }
    public bool Term_Trumpet__Pink_A(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.pink_A
        || Id == _Tile.id.stage.hide.trumpet.left.pink_A)
        return true;
        return false;
    }
    public bool Term_Trumpet__Black(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.black
        || Id == _Tile.id.stage.hide.trumpet.left.black)
        return true;
        return false;
    }
    public bool Term_Trumpet__Yellow__White(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.yellow__White
        || Id == _Tile.id.stage.hide.trumpet.left.yellow__White)
        return true;
        return false;
    }
    public bool Term_Trumpet__Yellow__Orange_B(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.yellow__Orange_B
        || Id == _Tile.id.stage.hide.trumpet.left.yellow__Orange_B)
        return true;
        return false;
    }
    public bool Term_Trumpet__Yellow__Green_Light(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.yellow__Green_Light
        || Id == _Tile.id.stage.hide.trumpet.left.yellow__Green_Light)
        return true;
        return false;
    }
    public bool Term_Trumpet__Blue_Light__Blue_A(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.blue_Light__Blue_A
        || Id == _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A)
        return true;
        return false;
    }
    public bool Term_Trumpet__Pink_A__Red(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.pink_A__Red
        || Id == _Tile.id.stage.hide.trumpet.left.pink_A__Red)
        return true;
        return false;
    }
    public bool Term_Trumpet__Black__Red(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.right.black__Red
        || Id == _Tile.id.stage.hide.trumpet.left.black__Red)
        return true;
        return false;
    }


    /// <summary>
    /// Matches exactly the three bare stands (column, yellow ball and rocket), with no trumpet
    /// mounted.
    /// </summary>
    public bool Term_Trumpet_Stand(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.stand.column
        || Id == _Tile.id.stage.trumpet.stand.ball_Yellow
        || Id == _Tile.id.stage.trumpet.stand.rocket)
        return true;
        return false;
    }
    /// <summary>
    /// Matches any trumpet mounted on any of the three stand types. _Set uses this to send the id
    /// to Trumpet_Stand_Joint.
    /// </summary>
    public bool Term_Trumpet_Stand_Joint(int Id)
    {
        if(Term_Trumpet_Stand_Joint_Column    (Id)
        || Term_Trumpet_Stand_Joint_Ball_Yellow(Id)
        || Term_Trumpet_Stand_Joint_Rocket     (Id))
        return true;
        return false;
    }
    /// <summary>
    /// The golden column-mounted trumpet is an exact id outside the hidden table. The other colors
    /// are matched as the hidden range from silver to black__Red.
    /// </summary>
    public bool Term_Trumpet_Stand_Joint_Column(int Id)
    {
        // The range starts at silver because golden was already tested as an exact id just above.
        if(Id == _Tile.id.stage.trumpet.stand._column.trumpet.golden
        || MyExtension.Inside_Equal(Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.silver, _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red))
        return true;
        return false;
    }
    /// <summary>
    /// For the ball and rocket stands, every color from golden to black__Red sits inside one hidden
    /// range.
    /// </summary>
    public bool Term_Trumpet_Stand_Joint_Ball_Yellow(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red))
        return true;
        return false;
    }
    public bool Term_Trumpet_Stand_Joint_Rocket(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red))
        return true;
        return false;
    }
    /// <summary>
    /// Each per-color joint predicate checks the same color on all three stand types, so the color
    /// suffix does not depend on the stand.
    /// </summary>
    private bool Term_Trumpet_Stand_Joint_Trumpet__Golden(int Id)
    {
        if(Id == _Tile.id.stage.trumpet.stand._column.trumpet.golden
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Silver(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.silver
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.silver
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.silver)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Green_Light(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_Light
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_Light)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Blue_Light(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Red(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.red
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.red
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.red)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Orange_B(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.orange_B
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.orange_B)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Green_A(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_A
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_A)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Blue_A(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_A
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_A)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Purple_B(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.purple_B
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.purple_B)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Pink_A(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Black(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.black
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Yellow__White(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__White
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__White)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Yellow__Orange_B(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Orange_B
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Orange_B)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Yellow__Green_Light(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Green_Light
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Green_Light)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Blue_Light__Blue_A(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light__Blue_A
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light__Blue_A)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Pink_A__Red(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A__Red
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A__Red)
        return true;
        return false;
    }
    private bool Term_Trumpet_Stand_Joint_Trumpet__Black__Red(int Id)
    {
        if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red
        || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red
        || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red)
        return true;
        return false;
    }
    /// <summary>
    /// Builds two slots. Slot 0 is the trumpet, with its color suffix, rotation and offset. The
    /// next slot is the stand with a joint suffix. Only slot 0 is tinted afterwards.
    /// </summary>
    public void Trumpet_Stand_Joint(int Id)
    {
        // Resets two slots with an empty base, because both slots get their names from
        // _Set_Sprite_Name.
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
        int I=0;
        // Sets the trumpet base name first so the color suffix below is appended to it.
        ts._Set_Sprite_Name(_trumpet.sprite_Name.trumpet, I);
        // Picks the color suffix. Compound colors are built from their parts, for example
        // blue_Light__Blue_A becomes Blue + Light + Blue + A. The branches are mutually exclusive,
        // so at most one suffix is added.
        if(Term_Trumpet_Stand_Joint_Trumpet__Golden(Id))
        ts._String_Add(str_Golden, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Silver(Id))
        ts._String_Add(str_Silver, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Green_Light(Id))
        ts._String_Add(str_Green+str_Light, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Blue_Light(Id))
        ts._String_Add(str_Blue+str_Light, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Red(Id))
        ts._String_Add(str_Red, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Orange_B(Id))
        ts._String_Add(str_Orange+str_B, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Green_A(Id))
        ts._String_Add(str_Green+str_A, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Blue_A(Id))
        ts._String_Add(str_Blue+str_A, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Purple_B(Id))
        ts._String_Add(str_Purple+str_B, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Pink_A(Id))
        ts._String_Add(str_Pink+str_A, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Black(Id))
        ts._String_Add(str_Black, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Yellow__White(Id))
        ts._String_Add(str_Yellow+str_White, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Yellow__Orange_B(Id))
        ts._String_Add(str_Yellow+str_Orange+str_B, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Yellow__Green_Light(Id))
        ts._String_Add(str_Yellow+str_Green+str_Light, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Blue_Light__Blue_A(Id))
        ts._String_Add(str_Blue+str_Light+str_Blue+str_A, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Pink_A__Red(Id))
        ts._String_Add(str_Pink+str_A+str_Red, I);
        else if(Term_Trumpet_Stand_Joint_Trumpet__Black__Red(Id))
        ts._String_Add(str_Black+str_Red, I);
        // Applies the stand pose from the _Trumpet constants to the object at slot I, which is
        // still the trumpet slot.
        AngleSet(ts.tp.objs[I], _trumpet.trumpet.angle);
        PosSet(ts.tp.objs[I], _trumpet.trumpet.position);

        // The stand goes into the slot index that One leaves in I, apart from the trumpet in slot
        // 0.
        One(ref I);
        // Chooses the stand sprite from the same stand-type tests used to match the id. The Joint
        // suffix is then appended so the stand is drawn in its trumpet-holding form.
        if(Term_Trumpet_Stand_Joint_Column(Id))
        ts._Set_Sprite_Name(_trumpet.sprite_Name.stand.column, I);
        else if(Term_Trumpet_Stand_Joint_Ball_Yellow(Id))
        ts._Set_Sprite_Name(_trumpet.sprite_Name.stand.ball_Yellow, I);
        else if(Term_Trumpet_Stand_Joint_Rocket(Id))
        ts._Set_Sprite_Name(_trumpet.sprite_Name.stand.rocket, I);
        ts._String_Add(str_Joint, I);


        // Refreshes after both names are complete, then tints only slot 0, the trumpet, white. The
        // stand keeps its refreshed colors.
        ts._Sprites_Refresh();
        ts._Sprites_Color(_Palette.white, 0);
    }
}
