/*
 * Turns a home-furniture tile Id into the sprites and tints shown for it, handing all sprite work
 * to the Tile_Sprite__Manager held in ts. _Set tests the Id against each furniture family in turn
 * and calls that family's builder. Each builder sets up ts's sprite slots, builds sprite names
 * from a base name plus suffixes, loads the sprites, and then tints them from _Palette. Beds and
 * the hide armoire take an animation step from the tile's toggle state, while their __Slot
 * variants fix that step at 1 and need no tile grid. Inside each builder the order is fixed: names
 * are finished before sprites load, and tints come last.
 */
using UnityEngine;


/// <summary>
/// The str_ name fragments used below are not declared in this class; they are inherited through
/// MyBehaviour.
/// </summary>
public class Tile_Sprite__Home__Furniture__B : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Every builder writes into ts.tp.sprite_Names and ts.tp.sprites and colours through ts, so
    /// this must be assigned before _Set or any public builder or __Slot method runs.
    /// </summary>
    public Tile_Sprite__Manager ts;


    public _Bed _bed = new _Bed();
    /// <summary>
    /// Holds sprite base names in small nested classes, one per furniture kind, each reached
    /// through a field of this component.
    /// </summary>
    public class _Bed
    {
        /// <summary>
        /// Serves both bed views: Bed__Side__Set adds a right or left suffix after it, and
        /// Bed__Front__Set appends str_Front.
        /// </summary>
        public readonly string sprite_Name = "Tile_Bed_Standard";
    }


    public _Cabinet _cabinet = new _Cabinet();
    public class _Cabinet
    {
        /// <summary>
        /// Passed to ts.Sprite_Multi with a count of 2, so a cabinet is drawn from two sprites.
        /// </summary>
        public readonly string sprite_Name = "Tile_Cabinet_Small_Two_Tier";
    }


    public _Bookcase _bookcase = new _Bookcase();
    public class _Bookcase
    {
        /// <summary>
        /// Gets "_1_1" or "_1_2" added in Bookcase, according to which size range the Id falls in.
        /// </summary>
        public readonly string sprite_Name = "Tile_Bookcase";
    }


    public _Armoire _armoire = new _Armoire();
    public class _Armoire
    {
        /// <summary>
        /// The armoire has two base names: dressing is drawn once with no step, and hide is loaded
        /// with a toggle-driven Step.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string dressing = "Tile_Armoire_Dressing";
            public readonly string hide = "Tile_Armoire_Hide";
        }
    }


    public _Mirror _mirror = new _Mirror();
    public class _Mirror
    {
        /// <summary>
        /// Drawn as two sprites, of which Mirror tints only the second.
        /// </summary>
        public readonly string sprite_Name = "Tile_Mirror_Full";
    }



    /* -----------------------------------------------------
        Behaviours
    ----------------------------------------------------- */

    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The tests run in this order and the first match wins. Bed side, bed front and hide
        // armoire receive the grid and position because they read the tile's toggle state, and the
        // front also checks its horizontal neighbours; the other families need only the Id.
        if (Term__Bed__Side(Id)) // Bed 
        {
            Bed__Side(Tiles, Depth, X, Y, I, J, Id);
        } else if (Term__Bed__Front(Id))
        {
            Bed__Front(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term__Cabinet(Id)) // Cabinet
        {
            Cabinet(Id);
        }
        else if (Term__Bookcase(Id)) // Bookcase
        {
            Bookcase(Id);
        }
        else if (Term__Armoire__Dressing(Id))  // Armoire
        {
            Armoire__Dressing(Id);
        }
        else if (Term__Armoire__Hide(Id)) 
        {
            // Needs the grid only to read Tiles[X, Y, Depth].toggle.state for its Step.
            Armoire__Hide(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term__Mirror(Id)) // Mirror
        {
            Mirror(Id);
        }  
        
        else // Error
        {
            // An Id that no family test accepts falls through to a plain ts._Sprite_Refresh, with
            // no furniture-specific names or tints.
            ts._Sprite_Refresh();
        }
    }


    /// <summary>
    /// Appends a frame-colour word to the single name slot I; both callers pass 0, the Bottom slot.
    /// All six brown_B quilt variants map to str_Brown + str_B, so the frame sprite depends only on
    /// the frame colour, and the quilt colour is applied later as a tint in Bed__Color. Example: a
    /// light green bed with a coloured quilt gets str_Light + str_Green on slot 0, the same as its
    /// white-quilt twin. An Id in none of the groups adds nothing.
    /// </summary>
    private void Bed__String__Color(int Id, int I = 0)
    {
        if (Term__Bed__Color__Brown_B(Id))
        {
            ts._String_Add(str_Brown + str_B, I);
        }
        else if (Term__Bed__Color__Light__Orange(Id))
        {
            ts._String_Add(str_Light + str_Orange, I);
        }
        else if (Term__Bed__Color__Light_Green(Id))
        {
            ts._String_Add(str_Light + str_Green, I);
        }
        else if (Term__Bed__Color__Light_Blue(Id))
        {
            ts._String_Add(str_Light + str_Blue, I);
        }
        else if (Term__Bed__Color__Light_Pink(Id))
        {
            ts._String_Add(str_Light + str_Pink, I);
        }
    }

    /// <summary>
    /// Loads the four bed sprites from the names the caller built, then tints them. It needs at
    /// least four entries in ts.tp.sprites and ts.tp.sprite_Names, which the count 4 passed to
    /// Tile_Reset_Multi in both bed set-up methods provides.
    /// </summary>
    private void Bed__Set(int Id, int Step)
    {
        int x = 0;

        // Slot 0 (Bottom) always loads with Step 0, so the frame bottom stays the same for every
        // toggle state. Slots 1 to 3 (Top, Quilt Back, Quilt Front) follow Step.
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[x], ts.tp.sprite_Names[x], Step: 0); x++;
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[x], ts.tp.sprite_Names[x], Step: Step); x++;
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[x], ts.tp.sprite_Names[x], Step: Step); x++;
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[x], ts.tp.sprite_Names[x], Step: Step); x++;

        Bed__Color(Id);
    }

    /// <summary>
    /// Chooses the quilt tint from the Id's quilt colour, with a pair of palette shades per
    /// variant. Example: a brown_B frame with a pink_B quilt gets _pink.b._3 and _pink.b._2 from
    /// slot 2. An Id that matches no branch keeps the white from the reset.
    /// </summary>
    private void Bed__Color(int Id)
    {
        // The reset comes first, so an Id that matches no branch below ends with white sprites
        // instead of keeping earlier colours.
        ts._Sprite_Color(_Palette.white, _Palette.white); // reset

        // 2 is the start slot handed to _Sprite_Color. In the bed layout, slots 2 and 3 are Quilt
        // Back and Quilt Front, so the frame slots 0 and 1 stay white.
        int x = 2;

        if (Term__Bed__Color__Brown_B__Pink_B(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._3, _Palette._pink.b._2, x);
        }
        else if (Term__Bed__Color__Brown_B__Orange_B(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.b._3, x);
        }
        else if (Term__Bed__Color__Brown_B__Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, x);
        }
        else if (Term__Bed__Color__Brown_B__Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._3, x);
        }
        else if (Term__Bed__Color__Brown_B__Purple_B(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2, x);
        }
        else if (Term__Bed__Color__Light__Orange__Color(Id))
        {
            // Only the coloured-quilt light variants reach this group. Their white-quilt twins
            // match none of these tests and are caught by the Quilt__White branch at the end.
            ts._Sprite_Color(_Palette._orange.b._3_5, _Palette._orange.b._2, x);
        }
        else if (Term__Bed__Color__Light_Green__Color(Id))
        {
            ts._Sprite_Color(_Palette._green.a._4, _Palette._green.a._2, x);
        }
        else if (Term__Bed__Color__Light_Blue__Color(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.a._1, x);
        }
        else if (Term__Bed__Color__Light_Pink__Color(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._1, x);
        }
        else if (Term__Bed__Color__Quilt__White(Id))
        {
            // Shared by all five white-quilt variants, brown_B and light frames alike: grey 30
            // paired with white.
            ts._Sprite_Color(_Palette._grey._30, _Palette.white, x);
        }
    }

    /// <summary>
    /// Accepts 42 ids: 14 right, 14 left and 14 front.
    /// </summary>
    public bool Term__Bed(int Id)
    {
        if (Term__Bed__Side(Id) || Term__Bed__Front(Id))
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// True for 18 ids: six quilt variants, each with right, left and front ids.
    /// </summary>
    public bool Term__Bed__Color__Brown_B(int Id)
    {
        if (Term__Bed__Color__Brown_B__Pink_B(Id) ||
            Term__Bed__Color__Brown_B__Orange_B(Id) ||
            Term__Bed__Color__Brown_B__Green_B(Id) ||
            Term__Bed__Color__Brown_B__Blue_B(Id) ||
            Term__Bed__Color__Brown_B__Purple_B(Id) ||
            Term__Bed__Color__Brown_B__White(Id))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Each per-variant test matches three ids. Right and front come from furniture.b.bed, while
    /// left comes from furniture.b.hide.bed.
    /// </summary>
    public bool Term__Bed__Color__Brown_B__Pink_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.pink_B.right || Id == _Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left || Id == _Tile.id.home.furniture.b.bed.brown_B.pink_B.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Brown_B__Orange_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.orange_B.right || Id == _Tile.id.home.furniture.b.hide.bed.brown_B.orange_B.left || Id == _Tile.id.home.furniture.b.bed.brown_B.orange_B.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Brown_B__Green_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.green_B.right || Id == _Tile.id.home.furniture.b.hide.bed.brown_B.green_B.left || Id == _Tile.id.home.furniture.b.bed.brown_B.green_B.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Brown_B__Blue_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.blue_B.right || Id == _Tile.id.home.furniture.b.hide.bed.brown_B.blue_B.left || Id == _Tile.id.home.furniture.b.bed.brown_B.blue_B.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Brown_B__Purple_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.purple_B.right || Id == _Tile.id.home.furniture.b.hide.bed.brown_B.purple_B.left || Id == _Tile.id.home.furniture.b.bed.brown_B.purple_B.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Brown_B__White(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.white.right || Id == _Tile.id.home.furniture.b.hide.bed.brown_B.white.left || Id == _Tile.id.home.furniture.b.bed.brown_B.white.front)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Covers the four light hues, each with both its white and its coloured quilt variant.
    /// </summary>
    public bool Term__Bed__Color__Light(int Id)
    {
        if (Term__Bed__Color__Light__Orange(Id) ||
            Term__Bed__Color__Light_Green(Id) ||
            Term__Bed__Color__Light_Blue(Id) ||
            Term__Bed__Color__Light_Pink(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light__Orange(int Id)
    {
        if (Term__Bed__Color__Light__Orange__White(Id) ||
            Term__Bed__Color__Light__Orange__Color(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light__Orange__White(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.orange.white.right || Id == _Tile.id.home.furniture.b.hide.bed.light.orange.white.left || Id == _Tile.id.home.furniture.b.bed.light.orange.white.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light__Orange__Color(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.orange.color.right || Id == _Tile.id.home.furniture.b.hide.bed.light.orange.color.left || Id == _Tile.id.home.furniture.b.bed.light.orange.color.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Green(int Id)
    {
        if (Term__Bed__Color__Light_Green__White(Id) ||
            Term__Bed__Color__Light_Green__Color(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Green__White(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.green.white.right || Id == _Tile.id.home.furniture.b.hide.bed.light.green.white.left || Id == _Tile.id.home.furniture.b.bed.light.green.white.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Green__Color(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.green.color.right || Id == _Tile.id.home.furniture.b.hide.bed.light.green.color.left || Id == _Tile.id.home.furniture.b.bed.light.green.color.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Blue(int Id)
    {
        if (Term__Bed__Color__Light_Blue__White(Id) ||
            Term__Bed__Color__Light_Blue__Color(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Blue__White(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.blue.white.right || Id == _Tile.id.home.furniture.b.hide.bed.light.blue.white.left || Id == _Tile.id.home.furniture.b.bed.light.blue.white.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Blue__Color(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.blue.color.right || Id == _Tile.id.home.furniture.b.hide.bed.light.blue.color.left || Id == _Tile.id.home.furniture.b.bed.light.blue.color.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Pink(int Id)
    {
        if (Term__Bed__Color__Light_Pink__White(Id) ||
            Term__Bed__Color__Light_Pink__Color(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Pink__White(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.pink.white.right || Id == _Tile.id.home.furniture.b.hide.bed.light.pink.white.left || Id == _Tile.id.home.furniture.b.bed.light.pink.white.front)
        {
            return true;
        }

        return false;
    }

    public bool Term__Bed__Color__Light_Pink__Color(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.light.pink.color.right || Id == _Tile.id.home.furniture.b.hide.bed.light.pink.color.left || Id == _Tile.id.home.furniture.b.bed.light.pink.color.front)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Gathers the white-quilt variants from every frame family, so Bed__Color can give them one
    /// shared tint.
    /// </summary>
    public bool Term__Bed__Color__Quilt__White(int Id)
    {
        if (Term__Bed__Color__Brown_B__White(Id) ||
            Term__Bed__Color__Light__Orange__White(Id) ||
            Term__Bed__Color__Light_Green__White(Id) ||
            Term__Bed__Color__Light_Blue__White(Id) ||
            Term__Bed__Color__Light_Pink__White(Id))
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// The side view is either orientation. Bed__Side__Set uses the same two tests below to pick
    /// str_Right or str_Left.
    /// </summary>
    public bool Term__Bed__Side(int Id)
    {
        if (Term__Bed__Side__Right(Id) ||
            Term__Bed__Side__Left(Id))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Lists 14 right-facing ids: six brown_B variants and eight light variants.
    /// </summary>
    bool Term__Bed__Side__Right(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bed.brown_B.pink_B.right ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.orange_B.right ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.green_B.right ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.blue_B.right ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.purple_B.right ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.white.right ||
            Id == _Tile.id.home.furniture.b.bed.light.orange.white.right ||
            Id == _Tile.id.home.furniture.b.bed.light.orange.color.right ||
            Id == _Tile.id.home.furniture.b.bed.light.green.white.right ||
            Id == _Tile.id.home.furniture.b.bed.light.green.color.right ||
            Id == _Tile.id.home.furniture.b.bed.light.blue.white.right ||
            Id == _Tile.id.home.furniture.b.bed.light.blue.color.right ||
            Id == _Tile.id.home.furniture.b.bed.light.pink.white.right ||
            Id == _Tile.id.home.furniture.b.bed.light.pink.color.right)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The 14 left-facing counterparts, all taken from the hide.bed ids.
    /// </summary>
    bool Term__Bed__Side__Left(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.brown_B.orange_B.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.brown_B.green_B.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.brown_B.blue_B.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.brown_B.purple_B.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.brown_B.white.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.orange.white.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.orange.color.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.green.white.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.green.color.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.blue.white.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.blue.color.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.pink.white.left ||
            Id == _Tile.id.home.furniture.b.hide.bed.light.pink.color.left)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Step is the toggle state plus one. For example, state 0 gives Step 1 and state 1 gives Step
    /// 2.
    /// </summary>
    void Bed__Side(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Set
        Bed__Side__Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// Builds the side bed without a tile grid, with Step fixed at 1, which is what a tile with
    /// toggle state 0 also gets.
    /// </summary>
    public void Bed__Side__Slot(int Id)
    {
        // Set
        Bed__Side__Set(Id, 1);
    }

    /// <summary>
    /// Resets four name slots to the bed base and adds the side suffix. It then adds the per-slot
    /// part and puts the frame colour on slot 0, and loads the sprites last. The call order sets
    /// the suffix order: slot 0 of a right-facing bed receives str_Right, then str_Bottom, then its
    /// colour word.
    /// </summary>
    void Bed__Side__Set(int Id, int Step)
    {
        // Prep
        ts.Tile_Reset_Multi(Id, 4, _bed.sprite_Name, false);

        // An Id that is neither right nor left gets no side suffix. This can happen only through
        // the public Bed__Side__Slot, since _Set sends only side ids here.
        if (Term__Bed__Side__Right(Id))
        {
            MyBehaviour.Strings_Add(ref ts.tp.sprite_Names, str_Right);
        } else if (Term__Bed__Side__Left(Id))
        {
            MyBehaviour.Strings_Add(ref ts.tp.sprite_Names, str_Left);
        }

        // x walks the slots in order: 0 Bottom, 1 Top, 2 Quilt Back, 3 Quilt Front. Bed__Set (Step
        // 0 for slot 0) and Bed__Color (start slot 2) rely on this layout.
        int x = 0;

        ts._String_Add(str_Bottom, x); x++;
        ts._String_Add(str_Top, x); x++;

        ts._String_Add(str_Quilt + str_Back, x); x++;
        ts._String_Add(str_Quilt + str_Front, x); x++;


        // The colour word goes on slot 0 only. The other slots keep colour-free names and are told
        // apart by tint.
        Bed__String__Color(Id, 0);


        // Sprite
        Bed__Set(Id, Step);
    }


    /// <summary>
    /// Lists 14 front-view ids, one per frame and quilt variant, all taken from furniture.b.bed.
    /// </summary>
    public bool Term__Bed__Front(int Id)
    {
        if ( Id == _Tile.id.home.furniture.b.bed.brown_B.pink_B.front ||
             Id == _Tile.id.home.furniture.b.bed.brown_B.orange_B.front ||
             Id == _Tile.id.home.furniture.b.bed.brown_B.green_B.front ||
             Id == _Tile.id.home.furniture.b.bed.brown_B.blue_B.front ||
             Id == _Tile.id.home.furniture.b.bed.brown_B.purple_B.front ||
             Id == _Tile.id.home.furniture.b.bed.brown_B.white.front ||
             Id == _Tile.id.home.furniture.b.bed.light.orange.white.front ||
             Id == _Tile.id.home.furniture.b.bed.light.orange.color.front ||
             Id == _Tile.id.home.furniture.b.bed.light.green.white.front ||
             Id == _Tile.id.home.furniture.b.bed.light.green.color.front ||
             Id == _Tile.id.home.furniture.b.bed.light.blue.white.front ||
             Id == _Tile.id.home.furniture.b.bed.light.blue.color.front ||
             Id == _Tile.id.home.furniture.b.bed.light.pink.white.front ||
             Id == _Tile.id.home.furniture.b.bed.light.pink.color.front)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Before building names, it sets ts up for same-kind pieces in a container of 2, laid
    /// horizontally, and checks the neighbours.
    /// </summary>
    void Bed__Front(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Same
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        // The neighbour check receives the grid, position, depth and Id. Bed__Front__Slot does the
        // two set-up calls but skips this check, because it has no grid.
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        // Set
        Bed__Front__Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// The front bed outside a tile grid: same-kind set-up without the neighbour check, and Step
    /// fixed at 1.
    /// </summary>
    public void Bed__Front__Slot(int Id)
    {
        // Same
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        // Set
        Bed__Front__Set(Id, 1);
    }

    /// <summary>
    /// Uses the same four-slot layout and colour word as the side view, but starts from the bed
    /// base plus str_Front, with no right or left suffix.
    /// </summary>
    void Bed__Front__Set(int Id, int Step)
    {
        // Prep
        ts.Tile_Reset_Multi(Id, 4, _bed.sprite_Name + str_Front, false);


        int x = 0;

        ts._String_Add(str_Bottom, x); x++;
        ts._String_Add(str_Top, x); x++;

        ts._String_Add(str_Quilt + str_Back, x); x++;
        ts._String_Add(str_Quilt + str_Front, x); x++;


        Bed__String__Color(Id, 0);


        // Runs after the colour word and before Bed__Set loads the sprites, so whatever it changes
        // in ts.name is in place when the sprites are looked up.
        ts.name.Directions_Horizontal();


        // Sprite
        Bed__Set(Id, Step);
    }


    /// <summary>
    /// A range test through MyExtension.Inside_Equal between the brown_B and pink_B small two-tier
    /// cabinet ids.
    /// </summary>
    public bool Term__Cabinet(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
                                    _Tile.id.home.furniture.b.cabinet.brown_B.small_Two_Tier,
                                    _Tile.id.home.furniture.b.cabinet.pink_B.small_Two_Tier ))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Draws two sprites from the cabinet base, then picks a shade pair by exact Id. An Id that
    /// matches no branch gets no tint call from this method.
    /// </summary>
    public void Cabinet(int Id)
    {
        ts.Sprite_Multi(Id, 2, _cabinet.sprite_Name);


        if (Id == _Tile.id.home.furniture.b.cabinet.brown_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1_5);
        }
        else if (Id == _Tile.id.home.furniture.b.cabinet.brown_A.small_Two_Tier)
        {

            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }
        else if (Id == _Tile.id.home.furniture.b.cabinet.brown_B_Dark.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._brown.b._4_5, _Palette._brown.b._3);
        }

        else if (Id == _Tile.id.home.furniture.b.cabinet.orange_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
        }
        else if (Id == _Tile.id.home.furniture.b.cabinet.green_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }
        else if (Id == _Tile.id.home.furniture.b.cabinet.blue_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2);
        }
        else if (Id == _Tile.id.home.furniture.b.cabinet.purple_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._0_75);
        }
        else if (Id == _Tile.id.home.furniture.b.cabinet.pink_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._pink.a._1_25, _Palette._pink.a._0_75);
        }
    }



    /// <summary>
    /// An Id is a bookcase if it falls in either size's range.
    /// </summary>
    public bool Term__Bookcase(int Id)
    {
        if (Term__Bookcase__Size__1_1(Id) ||
            Term__Bookcase__Size__1_2(Id))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The range runs from size_1_1.brown_B to size_1_1.pink_B, tested through
    /// MyExtension.Inside_Equal.
    /// </summary>
    bool Term__Bookcase__Size__1_1(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
                                    _Tile.id.home.furniture.b.bookcase.size_1_1.brown_B,
                                    _Tile.id.home.furniture.b.bookcase.size_1_1.pink_B ))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The same range test for the size_1_2 ids.
    /// </summary>
    bool Term__Bookcase__Size__1_2(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
                                    _Tile.id.home.furniture.b.bookcase.size_1_2.brown_B,
                                    _Tile.id.home.furniture.b.bookcase.size_1_2.pink_B ))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Each colour test matches the hue in both sizes, so one colour table serves both sizes.
    /// </summary>
    bool Term__Bookcase__Color__Brown_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.brown_B || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.brown_B)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Brown_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.brown_A || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.brown_A)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Brown_B_Dark(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.brown_B_Dark || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.brown_B_Dark)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Orange_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.orange_B || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.orange_B)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Green_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.green_B || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.green_B)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Blue_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.blue_B || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.blue_B)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Purple_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.purple_B || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.purple_B)
        {
            return true;
        }

        return false;
    }

    bool Term__Bookcase__Color__Pink_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.bookcase.size_1_1.pink_B || Id == _Tile.id.home.furniture.b.bookcase.size_1_2.pink_B)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sets up three name slots and adds the size suffix, then sets ts to three sprites and loads
    /// them. It then tints by colour and finally whitens from slot 2 on.
    /// </summary>
    public void Bookcase(int Id)
    {
        // Prep
        ts.Tile_Reset_Multi(Id, 3, _bookcase.sprite_Name, false);


        if (Term__Bookcase__Size__1_1(Id))
        {
            // Picked by range, so an Id in neither range gets no size suffix.
            ts._Strings_Add("_1_1");
        }
        else if (Term__Bookcase__Size__1_2(Id))
        {
            ts._Strings_Add("_1_2");
        }


        // The sprite count is set to 3 before _Sprites_Refresh loads the sprites from the finished
        // names.
        ts.Sprite_Multi_Depth(3);
        ts._Sprites_Refresh();


        if (Term__Bookcase__Color__Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._1_75);
        }
        else if (Term__Bookcase__Color__Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._4, _Palette._brown.a._1_75);
        }
        else if (Term__Bookcase__Color__Brown_B_Dark(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._5, _Palette._brown.b._3);
        }
        else if (Term__Bookcase__Color__Orange_B(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._2);
        }
        else if (Term__Bookcase__Color__Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._2);
        }
        else if (Term__Bookcase__Color__Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._2);
        }
        else if (Term__Bookcase__Color__Purple_B(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._2_75, _Palette._purple.b._1);
        }
        else if (Term__Bookcase__Color__Pink_B(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._0_75);
        }


        // Runs after the colour branches, so slot 2 and later end white for every colour. Placed
        // earlier, the branch tints would overwrite it.
        ts._Sprite_Color(_Palette.white, Start: 2);
    }

    


    /// <summary>
    /// Accepts seven ids, one per colour: brown_B, brown_A, orange_B, green_B, blue_B, purple_B and
    /// pink_B.
    /// </summary>
    public bool Term__Armoire__Dressing(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.armoire.dressing.brown_B ||
            Id == _Tile.id.home.furniture.b.armoire.dressing.brown_A ||
            Id == _Tile.id.home.furniture.b.armoire.dressing.orange_B ||
            Id == _Tile.id.home.furniture.b.armoire.dressing.green_B ||
            Id == _Tile.id.home.furniture.b.armoire.dressing.blue_B ||
            Id == _Tile.id.home.furniture.b.armoire.dressing.purple_B ||
            Id == _Tile.id.home.furniture.b.armoire.dressing.pink_B)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Three sprites from the dressing base with no step, then a shade pair chosen by exact Id.
    /// </summary>
    public void Armoire__Dressing(int Id)
    {
        ts.Sprite_Multi(Id, 3, _armoire.sprite_Name.dressing);


        if (Id == _Tile.id.home.furniture.b.armoire.dressing.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1_5);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.dressing.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.dressing.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._1_5);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.dressing.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.dressing.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.dressing.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._0_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.dressing.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.a._1_25, _Palette._pink.a._0_75);
        }


        // As in Bookcase, this whitening must come after the colour branch so that slot 2 on stays
        // white.
        ts._Sprite_Color(_Palette.white, Start: 2);
    }


    /// <summary>
    /// The same seven colours as the dressing armoire, taken from the armoire.hide ids.
    /// </summary>
    public bool Term__Armoire__Hide(int Id)
    {
        if (Id == _Tile.id.home.furniture.b.armoire.hide.brown_B ||
            Id == _Tile.id.home.furniture.b.armoire.hide.brown_A ||
            Id == _Tile.id.home.furniture.b.armoire.hide.orange_B ||
            Id == _Tile.id.home.furniture.b.armoire.hide.green_B ||
            Id == _Tile.id.home.furniture.b.armoire.hide.blue_B ||
            Id == _Tile.id.home.furniture.b.armoire.hide.purple_B ||
            Id == _Tile.id.home.furniture.b.armoire.hide.pink_B)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Like Bed__Side, it turns toggle state n into Step n + 1.
    /// </summary>
    void Armoire__Hide(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Set
        Armoire__Hide__Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// Fixes Step at 1, matching a tile whose toggle state is 0, with no grid needed.
    /// </summary>
    public void Armoire__Hide__Slot(int Id)
    {
        // Set
        Armoire__Hide__Set(Id, 1);
    }

    /// <summary>
    /// Unlike the bed set-up methods, it passes true as the last argument to Tile_Reset_Multi. It
    /// also loads all three sprites with Step, so no part of the hide armoire is held at step 0.
    /// </summary>
    void Armoire__Hide__Set(int Id, int Step)
    {
        // Prep
        ts.Tile_Reset_Multi(Id, 3, _armoire.sprite_Name.hide, true);


        // Needs ts.tp.sprites and ts.tp.sprite_Names to hold at least three entries, which the
        // count 3 given to Tile_Reset_Multi provides.
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Step: Step);
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1], Step: Step);
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[2], ts.tp.sprite_Names[2], Step: Step);



        if (Id == _Tile.id.home.furniture.b.armoire.hide.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.hide.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.hide.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._1_5);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.hide.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.hide.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.hide.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_75);
        }
        else if (Id == _Tile.id.home.furniture.b.armoire.hide.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.a._1_25, _Palette._pink.a._0_75);
        }


        // Comes last so that slot 2 and later stay white whatever shade pair was chosen above.
        ts._Sprite_Color(_Palette.white, Start: 2);
    }



    /// <summary>
    /// A range test through MyExtension.Inside_Equal between the white and black mirror ids.
    /// Mirror's other colour ids are matched by exact Id inside Mirror itself.
    /// </summary>
    public bool Term__Mirror(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.b.mirror.white, _Tile.id.home.furniture.b.mirror.black))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Draws two sprites, then tints only from slot 1. Slot 0 gets no colour call from this method,
    /// and an Id that matches no branch leaves slot 1 untinted as well.
    /// </summary>
    public void Mirror(int Id)
    {
        ts.Sprite_Multi(Id, 2, _mirror.sprite_Name);


        // 1 is the slot handed to _Sprite_Color, so only the second mirror sprite takes the Id's
        // colour.
        int x = 1;

        if (Id == _Tile.id.home.furniture.b.mirror.white)
        {
            ts._Sprite_Color(_Palette.white, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.brown_B_Light)
        {
            ts._Sprite_Color(_Palette._brown.b._2, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.brown_B_Middle)
        {
            ts._Sprite_Color(_Palette._brown.b._3, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.brown_B_Dark)
        {
            ts._Sprite_Color(_Palette._brown.b._4, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._3, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._2, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.pink_A)
        {
            ts._Sprite_Color(_Palette._pink.a._1, x);
        } else if (Id == _Tile.id.home.furniture.b.mirror.black)
        {
            // Black is drawn as a very dark grey, _grey._95, not as a separate black entry.
            ts._Sprite_Color(_Palette._grey._95, x);
        }
        
    }
}
