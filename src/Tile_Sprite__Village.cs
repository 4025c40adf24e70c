/*
 * Turns a village tile id into configured sprites for bricks, fences, straw blocks, campfires and
 * torches, working through the shared Tile_Sprite__Manager `ts`, whose `tp` buffers hold sprite
 * names, sprites and neighbour flags. `_Set` is the entry point for tiles in the grid. It tries
 * each id predicate in turn and passes the tile to the setter of the first one that matches. Each
 * setter writes base names into `ts`, appends suffixes, refreshes the sprites and then colours
 * them. The `*__Slot` methods reuse the same builders without the tile array, so they skip
 * neighbour checks and light effects and run at animation step 1. The `Term__` predicates compare
 * ids with `_Tile.id` constants, either as a span through Inside_Equal or by exact match.
 */
using UnityEngine;

public class Tile_Sprite__Village : MyBehaviour
{
    /// <summary>
    /// `ts` supplies the buffers and helpers that every setter writes to, so it must be assigned
    /// before `_Set` or any `*__Slot` call.
    /// </summary>
    public Manager mag; public Tile_Sprite__Manager ts;

    /// <summary>
    /// Base sprite names for the two brick families, written into layer 0 with `_Set_Sprite_Name`.
    /// </summary>
    public _Brick _brick = new _Brick();
    public class _Brick
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string
            standard = "Tile_Brick",
            castle = "Tile_Brick_Castle";
        }
    }

    /// <summary>
    /// Base name that Fence hands to `ts.name.Assign`.
    /// </summary>
    public _Fence _fence = new _Fence();
    public class _Fence
    {
        public readonly string
        sprite_Name = "Tile_Fence";
    }

    /// <summary>
    /// Base name that Straw_Block__Set gives to Tile_Reset_Multi for both of its layers.
    /// </summary>
    public _Straw_Block _straw_Block = new _Straw_Block();
    public class _Straw_Block
    {
        public readonly string
        sprite_Name = "Tile_Straw_Block";
    }

    /// <summary>
    /// `wood` names layer 0 of a campfire, and `fire` names layers 1 and 2 before their size and
    /// back/front suffixes.
    /// </summary>
    public _Campfire _campfire = new _Campfire();
    public class _Campfire
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string
            wood = "Tile_Campfire_Wood",
            fire = "Tile_Campfire_Fire";
        }
    }

    /// <summary>
    /// Base name that all three torch layers share before the direction and per-layer suffixes are
    /// added.
    /// </summary>
    public _Torch _torch = new _Torch();
    public class _Torch
    {
        public readonly string
        sprite_Name = "Tile_Torch";
    }

    // Set ----------------------------------------------------------------------
    public void _Set
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
            // The first predicate that matches wins. An id that matches none falls to the final
            // else, which refreshes sprite 0 with 0. Wood-only torch ids land there too, because
            // Term__Torch__Fire excludes them.
            if (Term__Brick__Standard(Id)) { Brick__Standard(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term__Brick__Castle(Id)) { Brick__Castle(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term__Fence(Id)) { Fence(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term__Straw_Block(Id)) { Straw_Block(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term__Campfire(Id)) { Campfire(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term__Torch__Fire(Id)) { Torch(Tiles, Depth, X, Y, I, J, Id); }

        else { ts._Sprite_Refresh(0, 0); }
    }

    // Brick ----------------------------------------------------------------------
    public bool Term__Brick__Standard(int Id)
    {
            // Standard bricks are the id span from brown_B platform light to grey solid, tested
            // with Inside_Equal, so any id placed between those two constants counts as a standard
            // brick.
            if (Id.Inside_Equal(_Tile.id.village.brick.standard.brown_B.platform.light, 
                _Tile.id.village.brick.standard.grey.solid))
        { return true; }
        return false;
    }
    void Brick__Standard
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
        // The name must be in layer 0 before Sprite_Set_Horizontal runs, because that call builds
        // the sprite from this name and the tile's horizontal neighbours in `Tiles`.
        ts._Set_Sprite_Name(_brick.sprite_Name.standard, 0);

        ts.Sprite_Set_Horizontal(Tiles, Depth, X, Y, I, J, Id, 0);
    }

    public bool Term__Brick__Castle(int Id)
    {
            // Castle bricks are the span from brown_B_2 to grey_70.
            if (Id.Inside_Equal(_Tile.id.village.brick.castle.brown_B_2,
                _Tile.id.village.brick.castle.grey_70))
        { return true; }
        return false;
    }
    void Brick__Castle
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
        // This follows the same two steps as Brick__Standard, and only the base name differs.
        ts._Set_Sprite_Name(_brick.sprite_Name.castle, 0);

        ts.Sprite_Set_Horizontal(Tiles, Depth, X, Y, I, J, Id, 0);
    }

    // Fence ----------------------------------------------------------------------
    public bool Term__Fence(int Id)
    {
            // Fences are the span from brown_B platform to grey solid.
            if (Id.Inside_Equal(_Tile.id.village.fence.brown_B.platform,
                _Tile.id.village.fence.grey.solid))
        { return true; }
        return false;
    }
    void Fence
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
        // Naming and sprite choice are left entirely to `ts.name.Assign`, which receives the whole
        // tile array and the position.
        ts.name.Assign(Tiles, Depth, X, Y, I, J, Id, _fence.sprite_Name, false);
    }

    // Straw_Block ----------------------------------------------------------------------
    public bool Term__Straw_Block(int Id)
    {
            // A straw block is any id inside either of the two type spans.
            if (Term__Straw_Block__Type__Brown_B(Id) || Term__Straw_Block__Type__Red(Id))
        { return true; }
        return false;
    }
    bool Term__Straw_Block__Type__Brown_B(int Id)
    {
            // The brown_B type runs from its brown_B id to its yellow id.
            if (Id.Inside_Equal(_Tile.id.village.straw_Block.brown_B.brown_B,
                _Tile.id.village.straw_Block.brown_B.yellow))
        { return true; }
        return false;
    }
    bool Term__Straw_Block__Type__Red(int Id)
    {
            // The red type runs from its brown_B id to its yellow id.
            if (Id.Inside_Equal(_Tile.id.village.straw_Block.red.brown_B,
                _Tile.id.village.straw_Block.red.yellow))
        { return true; }
        return false;
    }
    bool Term__Straw_Block__Color__Brown_B(int Id)
    {
            // Colour is decided by exact id across both types. An id inside a type span that is
            // neither end gets no tint in the second colour pass of Straw_Block__Set.
            if (Id == _Tile.id.village.straw_Block.brown_B.brown_B ||
                Id == _Tile.id.village.straw_Block.red.brown_B)
        { return true; }
        return false;
    }
    bool Term__Straw_Block__Color__Yellow(int Id)
    {
            if (Id == _Tile.id.village.straw_Block.brown_B.yellow ||
                Id == _Tile.id.village.straw_Block.red.yellow)
        { return true; }
        return false;
    }
    void Straw_Block
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
        // The container size and horizontal slot mode are set before Check_Same_Horizontal, which
        // fills `ts.tp.term` with the neighbour matches that Straw_Block__Set reads at `x_Left`.
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Straw_Block__Set(Id);
    }
    /// <summary>
    /// This skips Check_Same_Horizontal, so the `x_Left` test in Straw_Block__Set reads whatever
    /// `ts.tp.term` already holds.
    /// </summary>
    public void Straw_Block__Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Straw_Block__Set(Id);
    }
    void Straw_Block__Set(int Id)
    {
        // Resets two layers named after the straw block, then spreads them over two depths.
        ts.Tile_Reset_Multi(Id, 2, _straw_Block.sprite_Name, false);
        ts.Sprite_Multi_Depth(2);
            
        int a; a = 0;

        // Index 0 gets Single when the left neighbour is not the same tile and Joint when it is,
        // so a row of straw blocks joins up from left to right.
        if (!ts.tp.term[ts.tp.x_Left]) { ts._String_Add(str_Single, a); }
        else { ts._String_Add(str_Joint, a); }
        One(ref a);
        // After One(ref a), the type suffix goes to index `a`: Brown+B for the brown_B type and
        // Red otherwise. Direction_Horizontal then edits that same name in place through `ref`.
        if (Term__Straw_Block__Type__Brown_B(Id)) { ts._String_Add(str_Brown + str_B, a); }
        else { ts._String_Add(str_Red, a); }
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[a]);

        // The refresh happens only after both names are complete, and before any colour is set.
        ts._Sprites_Refresh(0);

        // Index `a` stays white. Zero(ref a) then moves the tint to the other layer, which gets
        // skin for brown_B ids or yellow 3 for yellow ids.
        ts._Sprite_Color(_Palette.white, a);
        Zero(ref a);
        if (Term__Straw_Block__Color__Brown_B(Id)) { ts._Sprite_Color(_Palette.skin, a); }
        else if (Term__Straw_Block__Color__Yellow(Id)) { ts._Sprite_Color(_Palette._yellow._3, a); }
    }

    // Campfire ----------------------------------------------------------------------
    public bool Term__Campfire(int Id)
    {
            // A campfire is any id that matches one of the three size lists, which together cover
            // all five colours.
            if (Term__Campfire__Small(Id) || Term__Campfire__Middle(Id) || Term__Campfire__Large(Id))
        { return true; }
        return false;
    }
    public bool Term__Campfire__Small(int Id)
    {
            // Size is checked by exact id, one id per colour.
            if (Id == _Tile.id.village.campfire.yellow.small ||
                Id == _Tile.id.village.campfire.red.small ||
                Id == _Tile.id.village.campfire.green.small ||
                Id == _Tile.id.village.campfire.blue.small ||
                Id == _Tile.id.village.campfire.purple.small)
        { return true; }
        return false;
    }
    public bool Term__Campfire__Middle(int Id)
    {
            if (Id == _Tile.id.village.campfire.yellow.middle ||
                Id == _Tile.id.village.campfire.red.middle ||
                Id == _Tile.id.village.campfire.green.middle ||
                Id == _Tile.id.village.campfire.blue.middle ||
                Id == _Tile.id.village.campfire.purple.middle)
        { return true; }
        return false;
    }
    public bool Term__Campfire__Large(int Id)
    {
            if (Id == _Tile.id.village.campfire.yellow.large ||
                Id == _Tile.id.village.campfire.red.large ||
                Id == _Tile.id.village.campfire.green.large ||
                Id == _Tile.id.village.campfire.blue.large ||
                Id == _Tile.id.village.campfire.purple.large)
        { return true; }
        return false;
    }
    public bool Term__Campfire__Color__Yellow(int Id)
    {
            // Colour is a span from that colour's small id to its large id, so every size of a
            // colour must lie inside that span.
            if (Id.Inside_Equal(_Tile.id.village.campfire.yellow.small,
                _Tile.id.village.campfire.yellow.large))
        { return true; }
        return false;
    }
    public bool Term__Campfire__Color__Red(int Id)
    {
            if (Id.Inside_Equal(_Tile.id.village.campfire.red.small,
                _Tile.id.village.campfire.red.large))
        { return true; }
        return false;
    }
    public bool Term__Campfire__Color__Green(int Id)
    {
            if (Id.Inside_Equal(_Tile.id.village.campfire.green.small,
                _Tile.id.village.campfire.green.large))
        { return true; }
        return false;
    }
    public bool Term__Campfire__Color__Blue(int Id)
    {
            if (Id.Inside_Equal(_Tile.id.village.campfire.blue.small,
                _Tile.id.village.campfire.blue.large))
        { return true; }
        return false;
    }
    public bool Term__Campfire__Color__Purple(int Id)
    {
            if (Id.Inside_Equal(_Tile.id.village.campfire.purple.small,
                _Tile.id.village.campfire.purple.large))
        { return true; }
        return false;
    }
    void Campfire
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
        // The tile's light effect at [X, Y, Depth] is switched by Term_Light_Tile_Effect(Y). The
        // fire layers then use the current step of the shared fire animation, so every campfire in
        // the grid flickers in step.
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));
        
        Campfire__Set(Id, ts.animation.types[ts.animation._id.fire].step);
    }
    /// <summary>
    /// The slot version has no tile or effect to touch and always draws at step 1.
    /// </summary>
    public void Campfire__Slot(int Id)
    {
        Campfire__Set(Id, 1);
    }
    void Campfire__Set(int Id, int Step)
    {
        // The base name is empty because each of the three layers is named below.
        ts.Tile_Reset_Multi(Id, 3, string.Empty, false);

        int a, b;
        
        a = 0;
        // Layer 0 is wood, and layers 1 and 2 are fire.
        ts._Set_Sprite_Name(_campfire.sprite_Name.wood, a); a++;
        ts._Set_Sprite_Name(_campfire.sprite_Name.fire, a); a++;
        ts._Set_Sprite_Name(_campfire.sprite_Name.fire, a); a++;

        b = 1;
        // The size suffix goes through Strings_Add with start index `b` = 1. An id that matches no
        // size list gets no size suffix.
        if (Term__Campfire__Small(Id)) { Strings_Add(ref ts.tp.sprite_Names, str_Small, b, 0); }
        else if (Term__Campfire__Middle(Id)) { Strings_Add(ref ts.tp.sprite_Names, str_Middle, b, 0); }
        else if (Term__Campfire__Large(Id)) { Strings_Add(ref ts.tp.sprite_Names, str_Large, b, 0); }
        // Layer 1 becomes the back fire sprite and layer 2 the front one.
        ts._String_Add(str_Back, 1);
        ts._String_Add(str_Front, 2);

        a = 0;
        // Wood is always refreshed at frame 0, and only the fire layers follow `Step`.
        Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[a], 0); a++;
        Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[a], Step); a++;
        Sprite_Refresh(ref ts.tp.sprites[2], ts.tp.sprite_Names[a], Step); a++;

        // Wood is white at step 1 and grey 15 at any other step. A slot preview, which always
        // passes 1, therefore shows white wood.
        if (Step == 1) { ts._Sprite_Color(_Palette.white, 0); }
        else{ ts._Sprite_Color(_Palette._grey._15, 0); }

        // The fire colour comes from the colour span, and `Fire__Color` receives it with `Step`
        // and the first fire layer index `b`.
        if (Term__Campfire__Color__Yellow(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.yellow, b); }
        else if (Term__Campfire__Color__Red(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.red, b); }
        else if (Term__Campfire__Color__Green(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.green, b); }
        else if (Term__Campfire__Color__Blue(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.blue, b); }
        else if (Term__Campfire__Color__Purple(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.purple, b); }
    }

    // Torch ----------------------------------------------------------------------
    public bool Term__Torch(int Id)
    {
            // Any torch id, wood or coloured, in any of the three directions.
            if (Term__Torch__Front(Id) || Term__Torch__Left(Id) || Term__Torch__Right(Id))
        { return true; }
        return false;
    }
    public bool Term__Torch__Fire(int Id)
    {
            // Only coloured torches pass, and this is the test `_Set` uses to route tiles to
            // Torch.
            if (Term__Torch(Id) && !Term__Torch__Wood(Id))
        { return true; }
        return false;
    }
    bool Term__Torch__Wood(int Id)
    {
            // There is one wood id per direction, and the left one is taken from `village.hide`.
            if (Id == _Tile.id.village.torch.wood.front || 
                Id == _Tile.id.village.torch.wood.right ||
                Id == _Tile.id.village.hide.torch.wood.left)
        { return true; }
        return false;
    }
    public bool Term__Torch__Front(int Id)
    {
            if (Id == _Tile.id.village.torch.wood.front ||
                Id == _Tile.id.village.torch.yellow.front ||
                Id == _Tile.id.village.torch.red.front ||
                Id == _Tile.id.village.torch.green.front ||
                Id == _Tile.id.village.torch.blue.front ||
                Id == _Tile.id.village.torch.purple.front)
        { return true; }
        return false;
    }
    public bool Term__Torch__Left(int Id)
    {
            // All left-facing torch ids live under `village.hide`, unlike the front and right
            // ones.
            if (Id == _Tile.id.village.hide.torch.wood.left ||
                Id == _Tile.id.village.hide.torch.yellow.left ||
                Id == _Tile.id.village.hide.torch.red.left ||
                Id == _Tile.id.village.hide.torch.green.left ||
                Id == _Tile.id.village.hide.torch.blue.left ||
                Id == _Tile.id.village.hide.torch.purple.left)
        { return true; }
        return false;
    }
    public bool Term__Torch__Right(int Id)
    {
            if (Id == _Tile.id.village.torch.wood.right ||
                Id == _Tile.id.village.torch.yellow.right ||
                Id == _Tile.id.village.torch.red.right ||
                Id == _Tile.id.village.torch.green.right ||
                Id == _Tile.id.village.torch.blue.right ||
                Id == _Tile.id.village.torch.purple.right)
        { return true; }
        return false;
    }
    public bool Term__Torch__Color__Fire__Yellow(int Id)
    {
            // Colour checks match front, left and right of one colour exactly, so wood ids match
            // none of the five.
            if (Id == _Tile.id.village.torch.yellow.front ||
                Id == _Tile.id.village.hide.torch.yellow.left ||
                Id == _Tile.id.village.torch.yellow.right)
        { return true; }
        return false;
    }
    public bool Term__Torch__Color__Fire__Red(int Id)
    {
            if (Id == _Tile.id.village.torch.red.front ||
                Id == _Tile.id.village.hide.torch.red.left ||
                Id == _Tile.id.village.torch.red.right)
        { return true; }
        return false;
    }
    public bool Term__Torch__Color__Fire__Green(int Id)
    {
            if (Id == _Tile.id.village.torch.green.front ||
                Id == _Tile.id.village.hide.torch.green.left ||
                Id == _Tile.id.village.torch.green.right)
        { return true; }
        return false;
    }
    public bool Term__Torch__Color__Fire__Blue(int Id)
    {
            if (Id == _Tile.id.village.torch.blue.front ||
                Id == _Tile.id.village.hide.torch.blue.left ||
                Id == _Tile.id.village.torch.blue.right)
        { return true; }
        return false;
    }
    public bool Term__Torch__Color__Fire__Purple(int Id)
    {
            if (Id == _Tile.id.village.torch.purple.front ||
                Id == _Tile.id.village.hide.torch.purple.left ||
                Id == _Tile.id.village.torch.purple.right)
        { return true; }
        return false;
    }
    void Torch
        (Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y, int I, int J, int Id)
    {
        // This uses the same light-effect and shared fire-step pattern as Campfire.
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

        Torch__Set(Id, ts.animation.types[ts.animation._id.fire].step);
    }
    public void Torch__Slot(int Id)
    {
        Torch__Set(Id, 1);
    }
    void Torch__Set(int Id, int Step)
    {
        // All three layers start from the torch name, and `_Strings_Add` then appends the
        // direction suffix before the per-layer parts are added.
        ts.Tile_Reset_Multi(Id, 3, _torch.sprite_Name, false);

        if (Term__Torch__Front(Id)) { ts._Strings_Add(str_Front); }
        else if (Term__Torch__Left(Id)) { ts._Strings_Add(str_Left); }
        else if (Term__Torch__Right(Id)) { ts._Strings_Add(str_Right); }
            
        // Layer 0 gets Wood, fire is added from index `a` = 1, and layers 1 and 2 then get Back
        // and Front, which matches the campfire layout.
        int a; a = 1;
        ts._String_Add(str_Wood, 0);
        Strings_Add(ref ts.tp.sprite_Names, str_Fire, a, 0);
        ts._String_Add(str_Back, 1);
        ts._String_Add(str_Front, 2);

        int i; i = 0;
        // Layer 0 is refreshed at frame 0, and the two fire layers at `Step`.
        Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], 0); i++;
        Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step); i++;
        Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step); i++;

        if (Step == 1) { ts._Sprite_Color(_Palette.white, 0); }
        else { ts._Sprite_Color(_Palette._grey._15, 0); }
        // A wood torch id reaching here matches no colour branch, so `Fire__Color` is not called
        // for it.
        if (Term__Torch__Color__Fire__Yellow(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.yellow, a); }
        else if (Term__Torch__Color__Fire__Red(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.red, a); }
        else if (Term__Torch__Color__Fire__Green(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.green, a); }
        else if (Term__Torch__Color__Fire__Blue(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.blue, a); }
        else if (Term__Torch__Color__Fire__Purple(Id)) { ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.purple, a); }
    }

    // Scarecrow ----------------------------------------------------------------------
    public bool Term__Scarecrow(int Id)
    {
            // Only classifies scarecrows: the right-facing id is under `village` and the
            // left-facing one is under `village.hide`.
            if (Id == _Tile.id.village.scarecrow.right ||
                Id == _Tile.id.village.hide.scarecrow.left)
        { return true; }
        return false;
    }
}
