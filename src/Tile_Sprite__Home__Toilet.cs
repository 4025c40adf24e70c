/*
 * Picks and lays out the sprites for bathroom tiles from a tile id. _Set tests the id against the
 * Term__ predicates in a fixed order (closestool, cupboard, washer, exhaust fan) and hands it to
 * the matching builder. Ids that match none of these get a single default refresh. Each builder
 * first resets or refreshes the shared ts state, then passes string parts to ts and refreshes
 * sprites by layer index. Animation comes from the shared ts.animation step counters and from each
 * tile's state or toggle fields.
 */
using UnityEngine;

public class Tile_Sprite__Home__Toilet : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;

    public _Closestool _closestool = new _Closestool();
    public _Cupboard _cupboard = new _Cupboard();
    public _Washer _washer = new _Washer();

    public Tile_Sprite__Home__Toilet() { }

    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The first predicate that matches wins, so ids claimed by an earlier check never reach a
        // later branch.
        if (Term__Closestool(Id)) { Closestool(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Cupboard(Id)) { Cupboard(Id); }
        else if (Term__Washer(Id)) { Washer(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Fan_Exhaust(Id)) { Fan_Exhaust(Tiles, Depth, X, Y, I, J, Id); }
        else
        {
            ts._Sprite_Refresh(0);
        }
    }

    public bool Term__Closestool(int Id) { if (Term__Closestool__Type__Front(Id) || Term__Closestool__Type__Side(Id)) { return true; } return false; }
    bool Term__Closestool__Type__Front(int Id) { if (Id == _Tile.id.home.toilet.closestool.white.front || Id == _Tile.id.home.toilet.closestool.yellow.front) { return true; } return false; }
    bool Term__Closestool__Type__Side(int Id) { if (Term__Closestool__Type__Right(Id) || Term__Closestool__Type__Left(Id)) { return true; } return false; }
    bool Term__Closestool__Type__Right(int Id) { if (Id == _Tile.id.home.toilet.closestool.white.right || Id == _Tile.id.home.toilet.closestool.yellow.right) { return true; } return false; }
    /// <summary>
    /// Left variants come from the hide branch of the id tree, unlike the front and right variants.
    /// </summary>
    bool Term__Closestool__Type__Left(int Id) { if (Id == _Tile.id.home.toilet.hide.closestool.white.left || Id == _Tile.id.home.toilet.hide.closestool.yellow.left) { return true; } return false; }
    bool Term_Closestool_Color_White(int Id) { if (Id == _Tile.id.home.toilet.closestool.white.front || Id == _Tile.id.home.toilet.closestool.white.right || Id == _Tile.id.home.toilet.hide.closestool.white.left) { return true; } return false; }
    bool Term_Closestool_Color_Yellow(int Id) { if (Id == _Tile.id.home.toilet.closestool.yellow.front || Id == _Tile.id.home.toilet.closestool.yellow.right || Id == _Tile.id.home.toilet.hide.closestool.yellow.left) { return true; } return false; }
    void Closestool(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Sprites are built only when the tile's state id is the closestool state. Otherwise the
        // tile gets the same single default refresh as an unknown id.
        if (Tiles[X, Y, Depth].state.id == mag.tile.__state.id.closestool)
        {
            // Resets ts for two layers: layer 0 is the coloured body and layer 1 is the water.
            ts.Tile_Reset_Multi(Id, 2, _closestool.sprite_Name);

            // Any id that is not a front id, whether right or left, takes the str_Right part.
            if (Term__Closestool__Type__Front(Id)) { ts._Strings_Add(str_Front); }
            else { ts._Strings_Add(str_Right); }

            var _i = 0;
            if (Term_Closestool_Color_White(Id)) { ts._String_Add(str_White, _i); }
            else if (Term_Closestool_Color_Yellow(Id)) { ts._String_Add(str_Yellow, _i); }
            Sprite_Refresh(ref ts.tp.sprites[_i], ts.tp.sprite_Names[_i]);

            One(ref _i);
            ts._String_Add(str_Water, _i);
            // The water layer is refreshed with the tile's own state.step, not a shared animation
            // counter.
            Sprite_Refresh(ref ts.tp.sprites[_i], ts.tp.sprite_Names[_i], Tiles[X, Y, Depth].state.step);

            ts._Sprite_Color(_Palette.white, _i);
        }
        else { ts._Sprite_Refresh(0); }
    }

    public bool Term__Roll_Paper(int Id) { if (Id == _Tile.id.home.toilet.roll_Paper.right || Id == _Tile.id.home.toilet.hide.roll_Paper.left) { return true; } return false; }

    public bool Term__Cupboard(int Id) { if (Term__Cupboard__Single(Id) || Term__Cupboard__Double(Id)) { return true; } return false; }
    /// <summary>
    /// A range check from the single white id to the single brown_B id. Every id in that span
    /// counts as a single cupboard.
    /// </summary>
    bool Term__Cupboard__Single(int Id) { if (Id.Inside_Equal(_Tile.id.home.toilet.cupboard.single.white, _Tile.id.home.toilet.cupboard.single.brown_B)) { return true; } return false; }
    bool Term__Cupboard__Double(int Id) { if (Id.Inside_Equal(_Tile.id.home.toilet.cupboard._double.white, _Tile.id.home.toilet.cupboard._double.brown_B)) { return true; } return false; }
    public void Cupboard(int Id)
    {
        if (Term__Cupboard__Single(Id)) { ts.Sprite_Multi(Id, 2, _cupboard.sprite_Name + str_Single); }
        else if (Term__Cupboard__Double(Id)) { ts.Sprite_Multi(Id, 2, _cupboard.sprite_Name + str_Double); }
        // The colour is applied by the kitchen helper, so toilet and kitchen cupboards share that
        // colouring logic.
        ts._home_Kitchen.Cupboard__Color(Id);
    }

    public bool Term__Washer(int Id) { if (Id.Inside_Equal(_Tile.id.home.toilet.washer.white, _Tile.id.home.toilet.washer.grey_Dark)) { return true; } return false; }
    void Washer(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The step follows the shared washer animation only while toggle state is 1 (running). In
        // every other state it is zeroed, so the drum layer shows frame 0.
        if (Tiles[X, Y, Depth].toggle.state == 1) { Set(ref ts.tp.step, ts.animation.types[ts.animation._id.washer].step); }
        else { Zero(ref ts.tp.step); }

        Washer__Set(Id, Tiles[X, Y, Depth].toggle.state, ts.tp.step);
    }
    /// <summary>
    /// Builds a washer whose toggle state and animation step are both 0, so it always shows the
    /// off, closed look.
    /// </summary>
    public void Washer__Slot(int Id) { Washer__Set(Id, 0, 0); }
    void Washer__Set(int Id, int Toggle_State, int Animation_Step)
    {
        ts.Tile_Reset_Multi(Id, 2, _washer.sprite_Name);

        if (Id == _Tile.id.home.toilet.washer.white) { ts._Strings_Add(str_White); }
        else if (Id == _Tile.id.home.toilet.washer.grey_Light) { ts._Strings_Add(str_Grey + str_Light); }
        else if (Id == _Tile.id.home.toilet.washer.grey_Dark) { ts._Strings_Add(str_Grey + str_Dark); }
        // Two depth layers: layer 0 shows on or off, and layer 1 shows the door or drum.
        ts.Sprite_Multi_Depth(2);

        var _i = 0;
        if (Toggle_State == 1) { ts._String_Add(str_On, _i); }
        else { ts._String_Add(str_Off, _i); }
        ts._Sprite_Refresh(0, _i);

        _i++;
        // Toggle 0 and 2 show a closed door, 3 shows an open door, and 1 shows the animated drum.
        // Any other value adds no string to layer 1 but still colours it.
        if (Toggle_State == 0 || Toggle_State == 2)
        {
            ts._String_Add(str_Close, _i);
            ts._Sprite_Refresh(0, _i);
        }
        else if (Toggle_State == 3)
        {
            ts._String_Add(str_Open, _i);
            ts._Sprite_Refresh(0, _i);
        }
        else if (Toggle_State == 1)
        {
            ts._Sprite_Refresh(Animation_Step, _i);
            // Steps 1 and 3 shift the layer by position_Offset.Opposite(), and other steps shift
            // it by position_Offset. For example, step 2 moves it by the 0.25 offset.
            if (Animation_Step == 1 || Animation_Step == 3) { PosAddX(ts.tp.objs[_i], _washer.position_Offset.Opposite()); }
            else { PosAddX(ts.tp.objs[_i], _washer.position_Offset); }
        }

        ts._Sprite_Color(_Palette.white, _i);
    }

    /// <summary>
    /// Each nested class only holds the base sprite name for its fixture.
    /// </summary>
    public class _Closestool
    {
        public readonly string sprite_Name = "Tile_Closestool";

        public _Closestool() { }
    }
    public class _Cupboard
    {
        public readonly string sprite_Name = "Tile_Cupboard_Toilet";

        public _Cupboard() { }
    }
    public class _Washer
    {
        public readonly string sprite_Name = "Tile_Washer";

        /// <summary>
        /// A horizontal shift used only by the running-washer layer.
        /// </summary>
        public readonly float position_Offset = 0.25f;

        public _Washer() { }
    }

    public bool Term__Fan_Exhaust(int Id) { if (Id == _Tile.id.home.toilet.fan_Exhaust.white) { return true; } return false; }
    void Fan_Exhaust(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Sprite_Refresh(0);

        var _i = 0;
        // The fan uses the gear animation's step. Step 1 mirrors X, 2 sets the angle to 180, 3
        // sets it to 270, and any other step leaves the sprite as refreshed.
        var _Animation_Step = ts.animation.types[ts.animation._id.gear].step;
        if (_Animation_Step == 1) { ScaleMultiplyX(ts.tp.objs[_i], -1); }
        else if (_Animation_Step == 2) { AngleSet(ts.tp.objs[_i], 180); }
        else if (_Animation_Step == 3) { AngleSet(ts.tp.objs[_i], 270); }
    }

    /// <summary>
    /// A range check from the standard pink_B id to the chinese id.
    /// </summary>
    public bool Term__Potty(int Id) { if (Id.Inside_Equal(_Tile.id.home.toilet.potty.standard.pink_B, _Tile.id.home.toilet.potty.chinese)) { return true; } return false; }
}
