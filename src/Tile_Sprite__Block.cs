/*
 * Picks the sprite name and tint for a tile from its integer Id, covering three families: solid
 * blocks, platform blocks and cubes in four sizes. _Set is the entry point: it tests the Id
 * against the bounds held in _Tile.id and passes it to the first family whose test passes, or
 * calls ts._Sprite_Refresh(0, 0) when none passes. Every visible change goes through the ts
 * reference, and each handler does it in the same order: set or build the sprite name first, then
 * call _Sprite_Color. Blocks get two palette colours and cubes get one. Only the platform path in
 * _Set receives the tile grid and coordinates, which it hands to ts.Check_Same_Ninebox.
 * Block_Platform_Slot and Cube_Slot are public variants for callers that have only an Id.
 */
using UnityEngine;

/// <summary>
/// Apart from the two nested name holders, the class keeps no per-tile state, so each call depends
/// only on the Id, the arguments and the current state of ts.
/// </summary>
public class Tile_Sprite__Block : MyBehaviour
{
    public Manager   mag;
    /// <summary>
    /// Every path through _Set, including the fallback, dereferences ts. It must be assigned before
    /// any handler runs, or the first call throws a NullReferenceException.
    /// </summary>
    public Tile_Sprite__Manager   ts;
    /// <summary>
    /// Built in the field initializer, so each component instance gets its own _Block and never
    /// sees a null reference.
    /// </summary>
    public _Block _block = new _Block();
    /// <summary>
    /// Built the same way as _block. Cube and Cube_Slot read the size-specific names through this
    /// field.
    /// </summary>
    public _Cube _cube   = new _Cube();
    
    /// <summary>
    /// Holds only the base name. The solid and platform names are formed at call time by appending
    /// str_Solid or str_Platform to it, so one base string serves both block kinds.
    /// </summary>
    public class _Block
    {
        /// <summary>
        /// The field is readonly, so it cannot be reassigned after construction. It is still an
        /// instance field, so each _Block object carries its own copy.
        /// </summary>
        public readonly string   sprite_Name = "Tile_Block";
    }
    /// <summary>
    /// Groups the cube sprite names by size. The outer Sprite_Name holds the names Cube uses, and
    /// the nested Slot holds the names Cube_Slot uses for sizes 2 to 4.
    /// </summary>
    public class _Cube
    {
        public class Sprite_Name
        {
            /// <summary>
            /// The only size-1 name in either class. Cube_Slot uses it too, because Slot defines no
            /// size_1.
            /// </summary>
            public readonly string size_1 = "Tile_Cube";
            /// <summary>
            /// Sizes 2 to 4 each have their own sprite. Cube picks one by which size range the Id
            /// falls in, not by any count stored with the tile.
            /// </summary>
            public readonly string size_2 = "Tile_Cube_2x";
            public readonly string size_3 = "Tile_Cube_3x";
            public readonly string size_4 = "Tile_Cube_4x";
            /// <summary>
            /// Covers sizes 2, 3 and 4 only. A size-1 cube shown through Cube_Slot therefore looks
            /// the same as an in-grid size-1 cube.
            /// </summary>
            public class Slot
            {
                /// <summary>
                /// Each Slot name differs from the matching in-grid name, so the sprite a size 2 to
                /// 4 cube shows depends on whether Cube or Cube_Slot drew it.
                /// </summary>
                public readonly string size_2  = "Tile_Cube_2x_Slot";
                public readonly string size_3  = "Tile_Cube_3x_Slot";
                public readonly string size_4  = "Tile_Cube_4x_Slot";
            }
            /// <summary>
            /// Created with its parent, so _cube.sprite_Name.slot is always reachable once the
            /// component exists.
            /// </summary>
            public Slot slot = new Slot();
        }
    
        /// <summary>
        /// Access path is _cube.sprite_Name.size_N for in-grid cubes and
        /// _cube.sprite_Name.slot.size_N for slot cubes.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
    }
    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The tests run in a fixed order: solid, then platform, then cube. If two families' bounds
        // ever overlapped, the earlier test would claim the Id, so reordering these branches can
        // change which sprite a tile gets.
        if (Term_Block_Solid   (Id)) Block_Solid   (Id);
        else
        if (Term_Block_Platform(Id)) Block_Platform(Tiles, Depth, X, Y, I, J, Id);
        else
        if (Term_Cube          (Id)) Cube          (Id);
        else
        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// Classifies by the solid.red and solid.white bounds via Inside_Equal. It is public, so code
    /// outside _Set can ask the same question without drawing anything.
    /// </summary>
    public bool Term_Block_Solid(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.block._block.solid.red, _Tile.id.block._block.solid.white))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Builds the sprite with Sprite_Multi and then tints it. The tint call comes second, after the
    /// sprite name has been set.
    /// </summary>
    public void Block_Solid(int Id)
    {
        // Passes the Id, the literal 2 and the composed name "Tile_Block" + str_Solid. How ts uses
        // the 2 is decided inside Sprite_Multi, not here.
        ts.Sprite_Multi(Id, 2, _block.sprite_Name + str_Solid);
        
        // Each listed Id maps to a pair of palette entries. For example, black gives _grey._85 and
        // _grey._75, and white gives _grey._15 and _Palette.white. An Id that passes
        // Term_Block_Solid but matches none of these constants still gets its sprite but no
        // _Sprite_Color call in this method.
        if      (Id == _Tile.id.block._block.solid.red     ) ts._Sprite_Color(_Palette._red._2_5,     _Palette._red._1_5);
        else if (Id == _Tile.id.block._block.solid.orange_A) ts._Sprite_Color(_Palette._orange.a._2_5, _Palette._orange.a._1_5);
        else if (Id == _Tile.id.block._block.solid.orange_B) ts._Sprite_Color(_Palette._orange.b._3,   _Palette._orange.b._2);
        else if (Id == _Tile.id.block._block.solid.yellow  ) ts._Sprite_Color(_Palette._yellow._3,    _Palette._yellow._1);
        else if (Id == _Tile.id.block._block.solid.green_A ) ts._Sprite_Color(_Palette._green.a._3_25, _Palette._green.a._2_25);
        else if (Id == _Tile.id.block._block.solid.green_B ) ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25);
        else if (Id == _Tile.id.block._block.solid.greenblue ) ts._Sprite_Color(_Palette._greenblue._2_5, _Palette._greenblue._1_5);
        else if (Id == _Tile.id.block._block.solid.blue_A  ) ts._Sprite_Color(_Palette._blue.a._2,    _Palette._blue.a._1);
        else if (Id == _Tile.id.block._block.solid.blue_B  ) ts._Sprite_Color(_Palette._blue.b._2_25, _Palette._blue.b._1_25);
        else if (Id == _Tile.id.block._block.solid.purple_B) ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_75);
        else if (Id == _Tile.id.block._block.solid.pink_B  ) ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75);
        else if (Id == _Tile.id.block._block.solid.brown_A ) ts._Sprite_Color(_Palette._brown.a._2_5, _Palette._brown.a._1_5);
        else if (Id == _Tile.id.block._block.solid.brown_B ) ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
        else if (Id == _Tile.id.block._block.solid.black   ) ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75);
        else if (Id == _Tile.id.block._block.solid.grey    ) ts._Sprite_Color(_Palette._grey._55, _Palette._grey._40);
        else if (Id == _Tile.id.block._block.solid.white   ) ts._Sprite_Color(_Palette._grey._15, _Palette.white      );
    }
    
    /// <summary>
    /// Same shape as Term_Block_Solid, using the platform.red and platform.white bounds.
    /// </summary>
    public bool Term_Block_Platform(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.block._block.platform.red, _Tile.id.block._block.platform.white))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Reached only from _Set, so the grid and position are always available here. The three ts
    /// calls run before Block_Platform_Set, so the sprite is built after ts has been prepared.
    /// </summary>
    private void Block_Platform(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Block_Platform_Slot repeats this call and the next one in the same order before
        // building, so ts is prepared identically on both paths.
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();
        // This is the only place in the class where the tile grid and the Depth, X, Y, I, J
        // coordinates are used. Block_Platform_Slot skips this step because it receives no grid.
        ts.Check_Same_Ninebox(Tiles, Depth, X, Y, I, J, Id);
        
        // Sprite building and tinting are shared with the slot path, so any colour change made in
        // Block_Platform_Set affects both.
        Block_Platform_Set(Id);
    }

    /// <summary>
    /// Public entry for drawing a platform from an Id alone. It is the same as Block_Platform minus
    /// the Check_Same_Ninebox step.
    /// </summary>
    public void Block_Platform_Slot(int Id)
    {
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();
        Block_Platform_Set(Id);
    }
    
    /// <summary>
    /// The shared tail of both platform paths: build the ninebox sprite, then apply a two-colour
    /// tint chosen by Id.
    /// </summary>
    private void Block_Platform_Set(int Id)
    {
        // Uses Sprite_Multi_Ninebox, whereas Block_Solid uses Sprite_Multi, with the same Id, the
        // same literal 2 and the str_Platform suffix instead of str_Solid.
        ts.Sprite_Multi_Ninebox(Id, 2, _block.sprite_Name + str_Platform);
        
        // The same colour name can map to a different pair in each block family. Yellow here gives
        // _yellow._2_5 and _yellow._0_75, while a solid yellow block gets _yellow._3 and
        // _yellow._1. A platform Id that matches no branch gets no tint from this method.
        if      (Id == _Tile.id.block._block.platform.white) ts._Sprite_Color(_Palette._grey._15, _Palette.white);    
        else if (Id == _Tile.id.block._block.platform.red) ts._Sprite_Color(_Palette._red._2_25,_Palette._red._1_5);
        else if (Id == _Tile.id.block._block.platform.orange_A) ts._Sprite_Color(_Palette._orange.a._2_25,_Palette._orange.a._1_5);
        else if (Id == _Tile.id.block._block.platform.orange_B) ts._Sprite_Color(_Palette._orange.b._2_75,_Palette._orange.b._1_75);
        else if (Id == _Tile.id.block._block.platform.yellow  ) ts._Sprite_Color(_Palette._yellow._2_5,_Palette._yellow._0_75);
        else if (Id == _Tile.id.block._block.platform.green_A ) ts._Sprite_Color(_Palette._green.a._3_25,_Palette._green.a._2_25);
        else if (Id == _Tile.id.block._block.platform.green_B ) ts._Sprite_Color(_Palette._green.b._3_25,_Palette._green.b._2_25);
        else if (Id == _Tile.id.block._block.platform.blue_A ) ts._Sprite_Color(_Palette._blue.a._1_5,_Palette._blue.a._0_75);
        else if (Id == _Tile.id.block._block.platform.blue_B ) ts._Sprite_Color(_Palette._blue.b._2_25,_Palette._blue.b._1_25);
        else if (Id == _Tile.id.block._block.platform.purple_A ) ts._Sprite_Color(_Palette._purple.a._1_25,_Palette._purple.a._0_5);
        else if (Id == _Tile.id.block._block.platform.pink_B ) ts._Sprite_Color(_Palette._pink.b._1_25,_Palette._pink.b._0_5);
        else if (Id == _Tile.id.block._block.platform.brown_B  ) ts._Sprite_Color(_Palette._brown.b._2,_Palette._brown.b._1);
        else if (Id == _Tile.id.block._block.platform.grey  ) ts._Sprite_Color(_Palette._grey._55,_Palette._grey._40);
        else if (Id == _Tile.id.block._block.platform.black  ) ts._Sprite_Color(_Palette._grey._85,_Palette._grey._75);
    }
    
    /// <summary>
    /// True when the Id lies in any of the four size ranges. The || chain stops at the first range
    /// that matches.
    /// </summary>
    public bool Term_Cube(int Id)
    {
        if (Term_Cube_Size_1(Id) || Term_Cube_Size_2(Id) || Term_Cube_Size_3(Id) || Term_Cube_Size_4(Id))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Each cube size is bounded by its white and black constants. Every shade predicate below
    /// therefore tests values between those two ends of a size band.
    /// </summary>
    private bool Term_Cube_Size_1(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_1.white, _Tile.id.block.cube.size_1.black))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Same check as size 1 over the size_2 bounds. Cube and Cube_Slot test the sizes in order 1 to
    /// 4 and act on the first that matches.
    /// </summary>
    private bool Term_Cube_Size_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_2.white, _Tile.id.block.cube.size_2.black))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Size-3 band check. It is private, so outside callers go through Term_Cube, which cannot tell
    /// the sizes apart.
    /// </summary>
    private bool Term_Cube_Size_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_3.white, _Tile.id.block.cube.size_3.black))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Last size band. An Id past size_4.black fails every size test and is not treated as a cube.
    /// </summary>
    private bool Term_Cube_Size_4(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_4.white, _Tile.id.block.cube.size_4.black))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Each colour predicate ignores size and compares the Id against the same shade in all four
    /// size bands. This lets Cube_Color use one branch per shade for every cube size.
    /// </summary>
    private bool Term_Cube_Color_White(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.white ||
            Id == _Tile.id.block.cube.size_2.white ||
            Id == _Tile.id.block.cube.size_3.white ||
            Id == _Tile.id.block.cube.size_4.white)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Shade _2 of red in any size. Shades _2, _3 and _4 each get their own palette entry in
    /// Cube_Color.
    /// </summary>
    private bool Term_Cube_Color_Red_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.red._2 ||
            Id == _Tile.id.block.cube.size_2.red._2 ||
            Id == _Tile.id.block.cube.size_3.red._2 ||
            Id == _Tile.id.block.cube.size_4.red._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// For red shade 3, Cube_Color uses _Palette.red rather than a numbered _red entry.
    /// </summary>
    private bool Term_Cube_Color_Red_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.red._3 ||
            Id == _Tile.id.block.cube.size_2.red._3 ||
            Id == _Tile.id.block.cube.size_3.red._3 ||
            Id == _Tile.id.block.cube.size_4.red._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Red shade 4 maps to _Palette._red._4 in Cube_Color.
    /// </summary>
    private bool Term_Cube_Color_Red_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.red._4 ||
            Id == _Tile.id.block.cube.size_2.red._4 ||
            Id == _Tile.id.block.cube.size_3.red._4 ||
            Id == _Tile.id.block.cube.size_4.red._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Orange A shades 2, 3 and 4 map in Cube_Color to _orange.a._1_75, _2_75 and _3_75
    /// respectively, one step of 1 apart.
    /// </summary>
    private bool Term_Cube_Color_Orange_A_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.orange_A._2 ||
            Id == _Tile.id.block.cube.size_2.orange_A._2 ||
            Id == _Tile.id.block.cube.size_3.orange_A._2 ||
            Id == _Tile.id.block.cube.size_4.orange_A._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Orange A shade 3 in any size, which Cube_Color tints _orange.a._2_75.
    /// </summary>
    private bool Term_Cube_Color_Orange_A_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.orange_A._3 ||
            Id == _Tile.id.block.cube.size_2.orange_A._3 ||
            Id == _Tile.id.block.cube.size_3.orange_A._3 ||
            Id == _Tile.id.block.cube.size_4.orange_A._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Orange A shade 4, tinted _orange.a._3_75.
    /// </summary>
    private bool Term_Cube_Color_Orange_A_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.orange_A._4 ||
            Id == _Tile.id.block.cube.size_2.orange_A._4 ||
            Id == _Tile.id.block.cube.size_3.orange_A._4 ||
            Id == _Tile.id.block.cube.size_4.orange_A._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Orange B shades map one-to-one to same-numbered palette entries: _2 to _orange.b._2, and
    /// likewise for _3 and _4.
    /// </summary>
    private bool Term_Cube_Color_Orange_B_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.orange_B._2 ||
            Id == _Tile.id.block.cube.size_2.orange_B._2 ||
            Id == _Tile.id.block.cube.size_3.orange_B._2 ||
            Id == _Tile.id.block.cube.size_4.orange_B._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Orange B shade 3, tinted _orange.b._3.
    /// </summary>
    private bool Term_Cube_Color_Orange_B_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.orange_B._3 ||
            Id == _Tile.id.block.cube.size_2.orange_B._3 ||
            Id == _Tile.id.block.cube.size_3.orange_B._3 ||
            Id == _Tile.id.block.cube.size_4.orange_B._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Orange B shade 4, tinted _orange.b._4.
    /// </summary>
    private bool Term_Cube_Color_Orange_B_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.orange_B._4 ||
            Id == _Tile.id.block.cube.size_2.orange_B._4 ||
            Id == _Tile.id.block.cube.size_3.orange_B._4 ||
            Id == _Tile.id.block.cube.size_4.orange_B._4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Yellow shades also map to same-numbered palette entries, _yellow._2 to _yellow._4.
    /// </summary>
    private bool Term_Cube_Color_Yellow_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.yellow._2 ||
            Id == _Tile.id.block.cube.size_2.yellow._2 ||
            Id == _Tile.id.block.cube.size_3.yellow._2 ||
            Id == _Tile.id.block.cube.size_4.yellow._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Yellow shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Yellow_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.yellow._3 ||
            Id == _Tile.id.block.cube.size_2.yellow._3 ||
            Id == _Tile.id.block.cube.size_3.yellow._3 ||
            Id == _Tile.id.block.cube.size_4.yellow._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Yellow shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Yellow_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.yellow._4 ||
            Id == _Tile.id.block.cube.size_2.yellow._4 ||
            Id == _Tile.id.block.cube.size_3.yellow._4 ||
            Id == _Tile.id.block.cube.size_4.yellow._4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Green A uses same-numbered palette entries, _green.a._2 to _green.a._4.
    /// </summary>
    private bool Term_Cube_Color_Green_A_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.green_A._2 ||
            Id == _Tile.id.block.cube.size_2.green_A._2 ||
            Id == _Tile.id.block.cube.size_3.green_A._2 ||
            Id == _Tile.id.block.cube.size_4.green_A._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Green A shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Green_A_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.green_A._3 ||
            Id == _Tile.id.block.cube.size_2.green_A._3 ||
            Id == _Tile.id.block.cube.size_3.green_A._3 ||
            Id == _Tile.id.block.cube.size_4.green_A._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Green A shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Green_A_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.green_A._4 ||
            Id == _Tile.id.block.cube.size_2.green_A._4 ||
            Id == _Tile.id.block.cube.size_3.green_A._4 ||
            Id == _Tile.id.block.cube.size_4.green_A._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Green B follows the same pattern with _green.b._2 to _green.b._4.
    /// </summary>
    private bool Term_Cube_Color_Green_B_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.green_B._2 ||
            Id == _Tile.id.block.cube.size_2.green_B._2 ||
            Id == _Tile.id.block.cube.size_3.green_B._2 ||
            Id == _Tile.id.block.cube.size_4.green_B._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Green B shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Green_B_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.green_B._3 ||
            Id == _Tile.id.block.cube.size_2.green_B._3 ||
            Id == _Tile.id.block.cube.size_3.green_B._3 ||
            Id == _Tile.id.block.cube.size_4.green_B._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Green B shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Green_B_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.green_B._4 ||
            Id == _Tile.id.block.cube.size_2.green_B._4 ||
            Id == _Tile.id.block.cube.size_3.green_B._4 ||
            Id == _Tile.id.block.cube.size_4.green_B._4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Greenblue shades are shifted down one step in Cube_Color: shade 2 is tinted _greenblue._1,
    /// shade 3 _greenblue._2 and shade 4 _greenblue._3.
    /// </summary>
    private bool Term_Cube_Color_Greenblue_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.greenblue._2 ||
            Id == _Tile.id.block.cube.size_2.greenblue._2 ||
            Id == _Tile.id.block.cube.size_3.greenblue._2 ||
            Id == _Tile.id.block.cube.size_4.greenblue._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Greenblue shade 3, tinted _greenblue._2.
    /// </summary>
    private bool Term_Cube_Color_Greenblue_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.greenblue._3 ||
            Id == _Tile.id.block.cube.size_2.greenblue._3 ||
            Id == _Tile.id.block.cube.size_3.greenblue._3 ||
            Id == _Tile.id.block.cube.size_4.greenblue._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Greenblue shade 4, tinted _greenblue._3.
    /// </summary>
    private bool Term_Cube_Color_Greenblue_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.greenblue._4 ||
            Id == _Tile.id.block.cube.size_2.greenblue._4 ||
            Id == _Tile.id.block.cube.size_3.greenblue._4 ||
            Id == _Tile.id.block.cube.size_4.greenblue._4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Blue A shade 2 is tinted _blue.a._1, shade 3 _blue.a._2 and shade 4 _blue.a._3_25, so the
    /// steps between shades are not uniform.
    /// </summary>
    private bool Term_Cube_Color_Blue_A_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.blue_A._2 ||
            Id == _Tile.id.block.cube.size_2.blue_A._2 ||
            Id == _Tile.id.block.cube.size_3.blue_A._2 ||
            Id == _Tile.id.block.cube.size_4.blue_A._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Blue A shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Blue_A_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.blue_A._3 ||
            Id == _Tile.id.block.cube.size_2.blue_A._3 ||
            Id == _Tile.id.block.cube.size_3.blue_A._3 ||
            Id == _Tile.id.block.cube.size_4.blue_A._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Blue A shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Blue_A_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.blue_A._4 ||
            Id == _Tile.id.block.cube.size_2.blue_A._4 ||
            Id == _Tile.id.block.cube.size_3.blue_A._4 ||
            Id == _Tile.id.block.cube.size_4.blue_A._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Blue B maps shades 2, 3 and 4 to _blue.b._1_5, _2_5 and _3_5.
    /// </summary>
    private bool Term_Cube_Color_Blue_B_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.blue_B._2 ||
            Id == _Tile.id.block.cube.size_2.blue_B._2 ||
            Id == _Tile.id.block.cube.size_3.blue_B._2 ||
            Id == _Tile.id.block.cube.size_4.blue_B._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Blue B shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Blue_B_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.blue_B._3 ||
            Id == _Tile.id.block.cube.size_2.blue_B._3 ||
            Id == _Tile.id.block.cube.size_3.blue_B._3 ||
            Id == _Tile.id.block.cube.size_4.blue_B._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Blue B shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Blue_B_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.blue_B._4 ||
            Id == _Tile.id.block.cube.size_2.blue_B._4 ||
            Id == _Tile.id.block.cube.size_3.blue_B._4 ||
            Id == _Tile.id.block.cube.size_4.blue_B._4)
            return true;
        else
            return false;
    }
    
    /// <summary>
    /// Purple A maps shades 2, 3 and 4 to _purple.a._0_75, _1_75 and _2_5.
    /// </summary>
    private bool Term_Cube_Color_Purple_A_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.purple_A._2 ||
            Id == _Tile.id.block.cube.size_2.purple_A._2 ||
            Id == _Tile.id.block.cube.size_3.purple_A._2 ||
            Id == _Tile.id.block.cube.size_4.purple_A._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Purple A shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Purple_A_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.purple_A._3 ||
            Id == _Tile.id.block.cube.size_2.purple_A._3 ||
            Id == _Tile.id.block.cube.size_3.purple_A._3 ||
            Id == _Tile.id.block.cube.size_4.purple_A._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Purple A shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Purple_A_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.purple_A._4 ||
            Id == _Tile.id.block.cube.size_2.purple_A._4 ||
            Id == _Tile.id.block.cube.size_3.purple_A._4 ||
            Id == _Tile.id.block.cube.size_4.purple_A._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Purple B maps to _purple.b._0_75, _1_75 and _2_75.
    /// </summary>
    private bool Term_Cube_Color_Purple_B_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.purple_B._2 ||
            Id == _Tile.id.block.cube.size_2.purple_B._2 ||
            Id == _Tile.id.block.cube.size_3.purple_B._2 ||
            Id == _Tile.id.block.cube.size_4.purple_B._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Purple B shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Purple_B_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.purple_B._3 ||
            Id == _Tile.id.block.cube.size_2.purple_B._3 ||
            Id == _Tile.id.block.cube.size_3.purple_B._3 ||
            Id == _Tile.id.block.cube.size_4.purple_B._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Purple B shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Purple_B_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.purple_B._4 ||
            Id == _Tile.id.block.cube.size_2.purple_B._4 ||
            Id == _Tile.id.block.cube.size_3.purple_B._4 ||
            Id == _Tile.id.block.cube.size_4.purple_B._4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Pink A maps shades 2, 3 and 4 to _pink.a._0_25, _1_25 and _2_25.
    /// </summary>
    private bool Term_Cube_Color_Pink_A_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.pink_A._2 ||
            Id == _Tile.id.block.cube.size_2.pink_A._2 ||
            Id == _Tile.id.block.cube.size_3.pink_A._2 ||
            Id == _Tile.id.block.cube.size_4.pink_A._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Pink A shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Pink_A_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.pink_A._3 ||
            Id == _Tile.id.block.cube.size_2.pink_A._3 ||
            Id == _Tile.id.block.cube.size_3.pink_A._3 ||
            Id == _Tile.id.block.cube.size_4.pink_A._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Pink A shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Pink_A_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.pink_A._4 ||
            Id == _Tile.id.block.cube.size_2.pink_A._4 ||
            Id == _Tile.id.block.cube.size_3.pink_A._4 ||
            Id == _Tile.id.block.cube.size_4.pink_A._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Pink B mirrors pink A with _pink.b._0_25, _1_25 and _2_25.
    /// </summary>
    private bool Term_Cube_Color_Pink_B_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.pink_B._2 ||
            Id == _Tile.id.block.cube.size_2.pink_B._2 ||
            Id == _Tile.id.block.cube.size_3.pink_B._2 ||
            Id == _Tile.id.block.cube.size_4.pink_B._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Pink B shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Pink_B_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.pink_B._3 ||
            Id == _Tile.id.block.cube.size_2.pink_B._3 ||
            Id == _Tile.id.block.cube.size_3.pink_B._3 ||
            Id == _Tile.id.block.cube.size_4.pink_B._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Pink B shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Pink_B_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.pink_B._4 ||
            Id == _Tile.id.block.cube.size_2.pink_B._4 ||
            Id == _Tile.id.block.cube.size_3.pink_B._4 ||
            Id == _Tile.id.block.cube.size_4.pink_B._4)
            return true;
        else
            return false;
    }
    
    /// <summary>
    /// Brown A uses same-numbered palette entries, _brown.a._2 to _brown.a._4.
    /// </summary>
    private bool Term_Cube_Color_Brown_A_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.brown_A._2 ||
            Id == _Tile.id.block.cube.size_2.brown_A._2 ||
            Id == _Tile.id.block.cube.size_3.brown_A._2 ||
            Id == _Tile.id.block.cube.size_4.brown_A._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Brown A shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Brown_A_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.brown_A._3 ||
            Id == _Tile.id.block.cube.size_2.brown_A._3 ||
            Id == _Tile.id.block.cube.size_3.brown_A._3 ||
            Id == _Tile.id.block.cube.size_4.brown_A._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Brown A shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Brown_A_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.brown_A._4 ||
            Id == _Tile.id.block.cube.size_2.brown_A._4 ||
            Id == _Tile.id.block.cube.size_3.brown_A._4 ||
            Id == _Tile.id.block.cube.size_4.brown_A._4)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Brown B uses _brown.b._2 to _brown.b._4.
    /// </summary>
    private bool Term_Cube_Color_Brown_B_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.brown_B._2 ||
            Id == _Tile.id.block.cube.size_2.brown_B._2 ||
            Id == _Tile.id.block.cube.size_3.brown_B._2 ||
            Id == _Tile.id.block.cube.size_4.brown_B._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Brown B shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Brown_B_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.brown_B._3 ||
            Id == _Tile.id.block.cube.size_2.brown_B._3 ||
            Id == _Tile.id.block.cube.size_3.brown_B._3 ||
            Id == _Tile.id.block.cube.size_4.brown_B._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Brown B shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Brown_B_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.brown_B._4 ||
            Id == _Tile.id.block.cube.size_2.brown_B._4 ||
            Id == _Tile.id.block.cube.size_3.brown_B._4 ||
            Id == _Tile.id.block.cube.size_4.brown_B._4)
            return true;
        else
            return false;
    }
    
    /// <summary>
    /// Grey shades 2, 3 and 4 map to _grey._30, _grey._50 and _grey._70.
    /// </summary>
    private bool Term_Cube_Color_Grey_2(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.grey._2 ||
            Id == _Tile.id.block.cube.size_2.grey._2 ||
            Id == _Tile.id.block.cube.size_3.grey._2 ||
            Id == _Tile.id.block.cube.size_4.grey._2)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Grey shade 3 in any size.
    /// </summary>
    private bool Term_Cube_Color_Grey_3(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.grey._3 ||
            Id == _Tile.id.block.cube.size_2.grey._3 ||
            Id == _Tile.id.block.cube.size_3.grey._3 ||
            Id == _Tile.id.block.cube.size_4.grey._3)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Grey shade 4 in any size.
    /// </summary>
    private bool Term_Cube_Color_Grey_4(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.grey._4 ||
            Id == _Tile.id.block.cube.size_2.grey._4 ||
            Id == _Tile.id.block.cube.size_3.grey._4 ||
            Id == _Tile.id.block.cube.size_4.grey._4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Black is the upper bound of each size band, which Term_Cube_Size_N checks against.
    /// Cube_Color tints it _grey._85, the same value solid and platform black blocks use as their
    /// first colour.
    /// </summary>
    private bool Term_Cube_Color_Black(int Id)
    {
        if (Id == _Tile.id.block.cube.size_1.black ||
            Id == _Tile.id.block.cube.size_2.black ||
            Id == _Tile.id.block.cube.size_3.black ||
            Id == _Tile.id.block.cube.size_4.black)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Reached from _Set only after Term_Cube passed, so exactly one size branch below sets the
    /// name. Sizing, refresh and colouring must stay in this order.
    /// </summary>
    private void Cube(int Id)
    {
        // Sizes are tested smallest first and the first match wins. For an Id in the size_3 band,
        // sizes 1 and 2 fail and size_3 sets "Tile_Cube_3x".
        if      (Term_Cube_Size_1(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.size_1);
        else if (Term_Cube_Size_2(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.size_2);
        else if (Term_Cube_Size_3(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.size_3);
        else if (Term_Cube_Size_4(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.size_4);
        
        // Runs after the name is set, so the refresh sees the new name. The tint is applied only
        // after the refresh.
        ts._Sprite_Refresh();
        
        // Colouring depends only on the shade part of the Id, so it is shared with Cube_Slot.
        Cube_Color(Id);
    }
    
    /// <summary>
    /// Public, so it can receive any Id. If the Id lies in no size band, no name is set, but the
    /// refresh and the Cube_Color lookup still run.
    /// </summary>
    public void Cube_Slot(int Id)
    {
        // Only this first branch uses an in-grid name. Sizes 2 to 4 switch to the Slot names.
        if      (Term_Cube_Size_1(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.size_1);
        else if (Term_Cube_Size_2(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.slot.size_2);
        else if (Term_Cube_Size_3(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.slot.size_3);
        else if (Term_Cube_Size_4(Id)) ts._Set_Sprite_Name(_cube.sprite_Name.slot.size_4);
        
        // Same order as Cube: name, then refresh, then colour.
        ts._Sprite_Refresh();
        
        Cube_Color(Id);
    }
    
    /// <summary>
    /// Passes a single colour to _Sprite_Color, unlike the two-colour block calls. The branches are
    /// tested top to bottom and stop at the first matching shade predicate. An Id matching no
    /// predicate gets no colour call.
    /// </summary>
    private void Cube_Color(int Id)
    {
        // Example: an Id equal to size_2.greenblue._3 fails the white, red, orange, yellow and
        // green predicates, then fails Greenblue_2 and passes Greenblue_3, so the cube is tinted
        // _Palette._greenblue._2.
        if      (Term_Cube_Color_White(Id))  ts._Sprite_Color(_Palette.white);
        else if (Term_Cube_Color_Red_2(Id))  ts._Sprite_Color(_Palette._red._2);
        else if (Term_Cube_Color_Red_3(Id))  ts._Sprite_Color(_Palette.red);
        else if (Term_Cube_Color_Red_4(Id))  ts._Sprite_Color(_Palette._red._4);
        else if (Term_Cube_Color_Orange_A_2(Id))  ts._Sprite_Color(_Palette._orange.a._1_75);
        else if (Term_Cube_Color_Orange_A_3(Id))  ts._Sprite_Color(_Palette._orange.a._2_75);
        else if (Term_Cube_Color_Orange_A_4(Id))  ts._Sprite_Color(_Palette._orange.a._3_75);
        else if (Term_Cube_Color_Orange_B_2(Id))  ts._Sprite_Color(_Palette._orange.b._2);
        else if (Term_Cube_Color_Orange_B_3(Id))  ts._Sprite_Color(_Palette._orange.b._3);
        else if (Term_Cube_Color_Orange_B_4(Id))  ts._Sprite_Color(_Palette._orange.b._4);
        else if (Term_Cube_Color_Yellow_2(Id))  ts._Sprite_Color(_Palette._yellow._2);
        else if (Term_Cube_Color_Yellow_3(Id))  ts._Sprite_Color(_Palette._yellow._3);
        else if (Term_Cube_Color_Yellow_4(Id))  ts._Sprite_Color(_Palette._yellow._4);
        else if (Term_Cube_Color_Green_A_2(Id))  ts._Sprite_Color(_Palette._green.a._2);
        else if (Term_Cube_Color_Green_A_3(Id))  ts._Sprite_Color(_Palette._green.a._3);
        else if (Term_Cube_Color_Green_A_4(Id))  ts._Sprite_Color(_Palette._green.a._4);
        else if (Term_Cube_Color_Green_B_2(Id))  ts._Sprite_Color(_Palette._green.b._2);
        else if (Term_Cube_Color_Green_B_3(Id))  ts._Sprite_Color(_Palette._green.b._3);
        else if (Term_Cube_Color_Green_B_4(Id))  ts._Sprite_Color(_Palette._green.b._4);
        else if (Term_Cube_Color_Greenblue_2(Id))  ts._Sprite_Color(_Palette._greenblue._1);
        else if (Term_Cube_Color_Greenblue_3(Id))  ts._Sprite_Color(_Palette._greenblue._2);
        else if (Term_Cube_Color_Greenblue_4(Id))  ts._Sprite_Color(_Palette._greenblue._3);
        else if (Term_Cube_Color_Blue_A_2(Id))  ts._Sprite_Color(_Palette._blue.a._1);
        else if (Term_Cube_Color_Blue_A_3(Id))  ts._Sprite_Color(_Palette._blue.a._2);
        else if (Term_Cube_Color_Blue_A_4(Id))  ts._Sprite_Color(_Palette._blue.a._3_25);
        else if (Term_Cube_Color_Blue_B_2(Id))  ts._Sprite_Color(_Palette._blue.b._1_5);
        else if (Term_Cube_Color_Blue_B_3(Id))  ts._Sprite_Color(_Palette._blue.b._2_5);
        else if (Term_Cube_Color_Blue_B_4(Id))  ts._Sprite_Color(_Palette._blue.b._3_5);
        else if (Term_Cube_Color_Purple_A_2(Id))  ts._Sprite_Color(_Palette._purple.a._0_75);
        else if (Term_Cube_Color_Purple_A_3(Id))  ts._Sprite_Color(_Palette._purple.a._1_75);
        else if (Term_Cube_Color_Purple_A_4(Id))  ts._Sprite_Color(_Palette._purple.a._2_5);
        else if (Term_Cube_Color_Purple_B_2(Id))  ts._Sprite_Color(_Palette._purple.b._0_75);
        else if (Term_Cube_Color_Purple_B_3(Id))  ts._Sprite_Color(_Palette._purple.b._1_75);
        else if (Term_Cube_Color_Purple_B_4(Id))  ts._Sprite_Color(_Palette._purple.b._2_75);
        else if (Term_Cube_Color_Pink_A_2(Id))  ts._Sprite_Color(_Palette._pink.a._0_25);
        else if (Term_Cube_Color_Pink_A_3(Id))  ts._Sprite_Color(_Palette._pink.a._1_25);
        else if (Term_Cube_Color_Pink_A_4(Id))  ts._Sprite_Color(_Palette._pink.a._2_25);
        else if (Term_Cube_Color_Pink_B_2(Id))  ts._Sprite_Color(_Palette._pink.b._0_25);
        else if (Term_Cube_Color_Pink_B_3(Id))  ts._Sprite_Color(_Palette._pink.b._1_25);
        else if (Term_Cube_Color_Pink_B_4(Id))  ts._Sprite_Color(_Palette._pink.b._2_25);
        else if (Term_Cube_Color_Brown_A_2(Id))  ts._Sprite_Color(_Palette._brown.a._2);
        else if (Term_Cube_Color_Brown_A_3(Id))  ts._Sprite_Color(_Palette._brown.a._3);
        else if (Term_Cube_Color_Brown_A_4(Id))  ts._Sprite_Color(_Palette._brown.a._4);
        else if (Term_Cube_Color_Brown_B_2(Id))  ts._Sprite_Color(_Palette._brown.b._2);
        else if (Term_Cube_Color_Brown_B_3(Id))  ts._Sprite_Color(_Palette._brown.b._3);
        else if (Term_Cube_Color_Brown_B_4(Id))  ts._Sprite_Color(_Palette._brown.b._4);
        else if (Term_Cube_Color_Grey_2(Id))  ts._Sprite_Color(_Palette._grey._30);
        else if (Term_Cube_Color_Grey_3(Id))  ts._Sprite_Color(_Palette._grey._50);
        else if (Term_Cube_Color_Grey_4(Id))  ts._Sprite_Color(_Palette._grey._70);
        else if (Term_Cube_Color_Black(Id))  ts._Sprite_Color(_Palette._grey._85);
    }
}
