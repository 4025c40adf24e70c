using UnityEngine;
using FirstGearGames.SmoothCameraShaker;
using UnityEngine.UI;
using static MyExtension;

public class Tile_Sprite__Park : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;
    public Tile_Sprite__Park__Playground _playground;

    public _Bench _bench = new _Bench();
    public _Bin _bin = new _Bin();
    public _Lamp _lamp = new _Lamp();
    public _Swing _swing = new _Swing();
    public _Column _column = new _Column();
    public _Pinwheel _pinwheel = new _Pinwheel();



    /// <summary>
    /// This method finds the matching method for the given tile id and sets it's visuals
    /// This is for __Park tiles
    /// </summary>
    /// <param name="Id"></param>
    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {


        // Tests run in order and the first match wins, so the id ranges are expected not to
        // overlap. An id that no test claims clears the tile to an empty sprite.
        if (Term__Bench(Id))
        { Bench(Tiles, Depth, X, Y, I, J, Id);         }
        else if (Term__Bin(Id))
        { Bin(Id); }
        else if (Term__Lamp(Id))
        { Lamp(Tiles, Depth, X, Y, I, J, Id); }


        // _Playground
        else if (_playground._term.Block(Id))
        { _playground.Block(Id); }
        else if (_playground._term.Ladder(Id)) 
        { _playground.Ladder(Tiles, Depth,  X,  Y,  I, J, Id); }
        else if (_playground._term.Railing(Id))
        { _playground.Railing(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term.Frame(Id))
        { _playground.Frame(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term.Slope(Id))
        { _playground.Slope(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term.Link(Id))
        { _playground.Link(Tiles, Depth, X, Y, I, J, Id); }


        // _Playground slide
        else if (_playground._term._slide._1._inside.bottom.Left(Id)) 
        { _playground.Slide__1__Inside__Bottom__Left(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._1._inside.bottom.Right(Id))
        { _playground.Slide__1__Inside__Bottom__Right(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._1._inside.top.Left(Id))
        { _playground.Slide__1__Inside__Top__Left(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._1._inside.top.Right(Id))
        { _playground.Slide__1__Inside__Top__Right(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._1.Outside(Id))
        { _playground.Slide__1__Outside(Id); }

        else if (_playground._term._slide._2._inside.bottom.Left(Id))
        { _playground.Slide__2__Inside__Bottom__Left(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._2._inside.bottom.Right(Id))
        { _playground.Slide__2__Inside__Bottom__Right(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._2._inside.top.Left(Id))
        { _playground.Slide__2__Inside__Top__Left(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._2._inside.top.Right(Id))
        { _playground.Slide__2__Inside__Top__Right(Tiles, Depth, X, Y, I, J, Id); }
        else if (_playground._term._slide._2.Outside(Id))
        { _playground.Slide__2__Outside(Id); }


        // _Swing
        else if (Term__Swing(Id))
        { Swing(Tiles, Depth, X, Y, I, J, Id); }


        // _Column
        else if (Term__Column__Vertical(Id))
        { Column__Vertical(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Column__Horizontal(Id))
        { Column__Horizontal(Tiles, Depth, X, Y, I, J, Id); }


        // _Pinwheel
        else if (Term__Pinwheel(Id))
        { Pinwheel(Tiles, Depth, X, Y, I, J, Id); }


        // Empty
        else { ts._Sprite_Refresh(0, 0); }
    }
    public void Init()
    {
        // Link data for the playground must be prepared before any Link tiles are drawn through
        // _Set.
        _playground.Link__Init();
    }






    #region _Bench

    /// <summary>
    /// This method searches a set of if statements that determines if an id is in a _Bench's id term
    /// Method ref = Term
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public bool Term__Bench(int Id)
    {
        // A bench id has to fall inside one of four inclusive id ranges. Each range runs from the
        // light brown or black variant up to the white one.
        if (Term__Bench__Standard__A(Id)
        || Term__Bench__Standard__B(Id)
        || Term__Bench__Standard__C(Id)
        || Term__Bench__Plank(Id)
        ) { return true; }
        return false;
    }
    private bool Term__Bench__Standard__A(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.bench.standard.a.brown_B_Light, _Tile.id.park.bench.standard.a.white)) { return true; } return false; }
    private bool Term__Bench__Standard__B(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.bench.standard.b.brown_B_Light, _Tile.id.park.bench.standard.b.white)) { return true; } return false; }
    private bool Term__Bench__Standard__C(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.bench.standard.c.brown_B_Light, _Tile.id.park.bench.standard.c.white)) { return true; } return false; }
    private bool Term__Bench__Plank(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.bench.plank.brown_B_Light__Black, _Tile.id.park.bench.plank.white)) { return true; } return false; }



    /// <summary>
    /// This holds _Bench's sprite names in public
    /// Var = _bench
    /// </summary>
    public class _Bench
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string standard = "Tile_Bench_Standard";
            public readonly string plank = "Tile_Bench_Plank";
        }
    }



    /// <summary>
    /// This method finds the tile attached to the gameObject this is attached to and determines visuals changes, 
    /// such as color swaps, solid color and image assets
    /// Useful for setting a specific sprite manually
    /// Set = _Set
    /// </summary>
    /// <param name="Id"></param>
    private void Bench(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Benches span two tiles side by side. The left and right neighbour check has to run
        // before Bench__Set so the sprite can pick the right half.
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
        Bench__Set(Id);
    }
    /// <summary>
    /// Slot previews skip the neighbour check, so the flags from an earlier check are left as they
    /// are.
    /// </summary>
    public void Bench__Slot(int Id) { ts.Same_Container(2); ts.Same_Slot_Horizontal(); Bench__Set(Id); }
    private void Bench__Set(int Id)
    {
        // The range test picks the sprite variant, and the exact id check after it picks the
        // colours. An id inside a range but not listed below keeps the sprite and gets no colour
        // change.
        if (Term__Bench__Standard__A(Id))
        { ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.standard + str_A, 0); }
        else if (Term__Bench__Standard__B(Id))
        { ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.standard + str_B, 0); }
        else if (Term__Bench__Standard__C(Id))
        { ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.standard + str_C, 0); }
        else if (Term__Bench__Plank(Id))
        { ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.plank, 0); }

        if (Id == _Tile.id.park.bench.standard.a.brown_B_Light)
        { ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75); }
        else if (Id == _Tile.id.park.bench.standard.a.brown_B_Dark)
        { ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3); }
        else if (Id == _Tile.id.park.bench.standard.a.white)
        { ts._Sprite_Color(_Palette._grey._30, _Palette.white); }

        else if (Id == _Tile.id.park.bench.standard.b.brown_B_Light)
        { ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._2); }
        else if (Id == _Tile.id.park.bench.standard.b.brown_B_Dark)
        { ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._3); }
        else if (Id == _Tile.id.park.bench.standard.b.white)
        { ts._Sprite_Color(_Palette._grey._85, _Palette.white); }

        else if (Id == _Tile.id.park.bench.standard.c.brown_B_Light)
        { ts._Sprite_Color(_Palette._brown.b._2, _Palette._grey._85); }
        else if (Id == _Tile.id.park.bench.standard.c.brown_B_Dark)
        { ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey._85); }
        else if (Id == _Tile.id.park.bench.standard.c.white)
        { ts._Sprite_Color(_Palette.white, _Palette._grey._85); }

        else if (Id == _Tile.id.park.bench.plank.brown_B_Light__Black)
        { ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._1); }
        else if (Id == _Tile.id.park.bench.plank.brown_B_Dark__Black)
        { ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._2); }
        else if (Id == _Tile.id.park.bench.plank.white)
        { ts._Sprite_Color(_Palette.white, _Palette.white); }
    }
    #endregion






    #region _Bin

    /// <summary>
    /// This method searches a set of if statements that determines if an id is in a _Bin's id term
    /// Method ref = Term
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public bool Term__Bin(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.bin.brown_B, _Tile.id.park.bin.pink_B)) { return true; } return false; }



    /// <summary>
    /// This holds _Bin's sprite name in public
    /// Var = _bin
    /// </summary>
    public class _Bin
    {
        public readonly string sprite_Name = "Tile_Park_Bin";
    }



    /// <summary>
    /// This method finds the tile attached to the gameObject this is attached to and determines visuals changes, 
    /// such as color swaps, solid color and image assets
    /// Useful for setting a specific sprite manually
    /// Set = _Set
    /// </summary>
    /// <param name="Id"></param>
    public void Bin(int Id)
    {
        // After the body colours, colour slot 2 is always set to the same grey for every bin
        // colour.
        ts.Sprite_Multi(Id, 3, _bin.sprite_Name);

        #region _Color
        if (Id == _Tile.id.park.bin.brown_B)
        { ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75); }
        else if (Id == _Tile.id.park.bin.brown_A)
        { ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._2); }
        else if (Id == _Tile.id.park.bin.orange_A)
        { ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._2); }
        else if (Id == _Tile.id.park.bin.orange_B)
        { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2); }
        else if (Id == _Tile.id.park.bin.green_B)
        { ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2); }
        else if (Id == _Tile.id.park.bin.blue_B)
        { ts._Sprite_Color(_Palette._blue.b._2_25, _Palette._blue.b._1_5); }
        else if (Id == _Tile.id.park.bin.purple_B)
        { ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1); }
        else if (Id == _Tile.id.park.bin.pink_B)
        { ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1); }

        ts._Sprite_Color(_Palette._grey._80, 2);
        #endregion
    }
    #endregion






    #region _Lamp

    /// <summary>
    /// This method searches a set of if statements that determines if an id is in a _Lamp's id term
    /// Method ref = Term
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public bool Term__Lamp(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.lamp.black.white, _Tile.id.park.lamp.black.blue)) { return true; } return false; }

    public bool Term__Lamp__White(int Id)
    { if (Id == _Tile.id.park.lamp.black.white) { return true; } return false; }
    public bool Term__Lamp__Yellow(int Id)
    { if (Id == _Tile.id.park.lamp.black.yellow) { return true; } return false; }
    public bool Term__Lamp__Green(int Id)
    { if (Id == _Tile.id.park.lamp.black.green) { return true; } return false; }
    public bool Term__Lamp__Blue(int Id)
    { if (Id == _Tile.id.park.lamp.black.blue) { return true; } return false; }




    /// <summary>
    /// This holds _Lamp's sprite name in public
    /// Var = _lamp
    /// </summary>
    public class _Lamp
    {
        public readonly string sprite_Name = "Tile_Park_Lamp";
    }



    /// <summary>
    /// This method finds the tile attached to the gameObject this is attached to and determines visuals changes, 
    /// such as color swaps, solid color and image assets
    /// Useful for setting a specific sprite manually
    /// Set = _Set
    /// </summary>
    /// <param name="Id"></param>
    public void Lamp(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Whether the lamp effect is active depends on the row Y, through the light tile effect
        // term. The toggle state then picks the lit or unlit colours.
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));
        Lamp__Set(Id, Tiles[X, Y, Depth].toggle.state);
    }
    /// <summary>
    /// The slot preview uses the default Step of 1, which is not treated as off, so the lamp shows
    /// lit.
    /// </summary>
    public void Lamp__Slot(int Id) { Lamp__Set(Id); }
    private void Lamp__Set(int Id, int Step = 1)
    {
        ts.Sprite_Multi(Id, 3, _lamp.sprite_Name);

        // The base colour is set first. The light colours that follow go into colour slot 1, so
        // they do not overwrite it.
        if (Step == off)
        {ts._Sprite_Color(_Palette._grey._85); }
        else
        { ts._Sprite_Color(_Palette._grey._80); }

        int color_Id = 1;
        if (Step == off)
        {
            if (Term__Lamp__White(Id))
            { ts._Sprite_Color(_Palette._grey._30, _Palette._grey._50, color_Id); }
            else if (Term__Lamp__Yellow(Id))
            { ts._Sprite_Color(_Palette._yellow._5, _Palette._yellow._4, color_Id); }
            else if (Term__Lamp__Green(Id))
            { ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, color_Id); }
            else if (Term__Lamp__Blue(Id))
            { ts._Sprite_Color(_Palette._blue.a._4_5, _Palette._blue.a._3_5, color_Id); }
        }
        else
        {
            if (Term__Lamp__White(Id))
            { ts._Sprite_Color(_Palette.white, _Palette._grey._30, color_Id); }
            else if (Term__Lamp__Yellow(Id))
            { ts._Sprite_Color(_Palette.yellow, _Palette._orange.b._2_5, color_Id); }
            else if (Term__Lamp__Green(Id))
            { ts._Sprite_Color(_Palette._green.light, _Palette._green.b._2_5, color_Id); }
            else if (Term__Lamp__Blue(Id))
            { ts._Sprite_Color(_Palette._blue.light, _Palette._blue.a._2_5, color_Id); }
        }
    }
    #endregion






    #region _Swing

    /// <summary>
    /// This method searches a set of if statements that determines if an id is in a _Swing's id term
    /// Method ref = Term
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public bool Term__Swing(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.swing.orange_B, _Tile.id.park.swing.black)) { return true; } return false; }



    /// <summary>
    /// This holds _Swing's sprite names in public
    /// Var = _swing
    /// </summary>
    public class _Swing
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string rope = "Tile_Swing_Rope";
            public readonly string sit = "Tile_Swing_Sit";
        }
    }



    /// <summary>
    /// This method finds the tile attached to the gameObject this is attached to and determines visuals changes, 
    /// such as color swaps, solid color and image assets
    /// Useful for setting a specific sprite manually
    /// Set = _Set
    /// </summary>
    /// <param name="Id"></param>
    private void Swing(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();


        // A swing tile with another swing tile directly below it at Y - 1 is treated as the upper
        // rope part. The in-world check keeps the row index valid at the bottom edge.
        int check_Axis_Y = Y - 1;
        if (mag.tile.Inside__World__Y(check_Axis_Y)
        && Term__Swing(Tiles[X, check_Axis_Y, Depth].id)) { True(ref ts.tp.term[ts.tp.y_Bottom]); }


        // Only the lowest swing tile of a stack stays interactable. Upper tiles have the swing
        // interaction switched off, so one swing is not driven from several tiles.
        if (ts.tp.term[ts.tp.y_Bottom])
        { False(ref Tiles[X, Y, Depth].interacts[_Tile.interact.swing]); }
        else
        { True(ref Tiles[X, Y, Depth].interacts[_Tile.interact.swing]); }

        // The step is read from mag.tile.tiles instead of the Tiles argument, so the animation
        // step comes from the manager's own grid.
        Swing__Set(Id, mag.tile.tiles[X, Y, Depth].state.step);
    }

    /// <summary>
    /// The slot preview always draws step 1, so it shows a chain of length 2 with the seat moved
    /// down by 1.
    /// </summary>
    public void Swing__Slot(int Id) { ts.Same_Container(2); ts.Same_Slot_Vertical(); Swing__Set(Id, 1); }
    private void Swing__Set(int Id, int Step)
    {
        // The swing has two parts: part 0 is the rope and part 1 is the seat. The name suffixes
        // added below rely on this order.
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);



        ts._Set_Sprite_Name(_swing.sprite_Name.rope, 0);
        ts._Set_Sprite_Name(_swing.sprite_Name.sit, 1);

            

        // An upper rope tile shows only the top rope frame, and the seat and colour steps below
        // are skipped.
        if (ts.tp.term[ts.tp.y_Bottom])
        {
            ts._String_Add(str_Top, 0);
            ts._Sprite_Refresh(0, 0);
        }
        else
        {
            ts._String_Add(str_Bottom, 0);
            

            // This sets the chain length
            int Set_Chain = 0;
            // The swing has 18 steps, 0 to 17. Chain length rises from 1 to 5 and falls back over
            // steps 0 to 9, then repeats over steps 9 to 17. For example steps 4, 5, 13 and 14 all
            // give length 5. A step outside 0 to 17 leaves Set_Chain at 0.
            if (Step == 0 || Step == 9)
            { Set(ref Set_Chain, 1); }
            else if (Step == 1 || Step == 8 || Step == 10 || Step == 17)
            { Set(ref Set_Chain, 2); }
            else if (Step == 2 || Step == 7 || Step == 11 || Step == 16)
            { Set(ref Set_Chain, 3); }
            else if (Step == 3 || Step == 6 || Step == 12 || Step == 15)
            { Set(ref Set_Chain, 4); }
            else if (Step == 4 || Step == 5 || Step == 13 || Step == 14)
            { Set(ref Set_Chain, 5); }


            // This sets the chain
            Sprite_Refresh(ref ts.tp.sprites[0],
            ts.tp.sprite_Names[0], Set_Chain);


            // This determines the z_layer of the sprite
            if (Step == 0 || Step == 1 || Step == 8 || Step == 9 || Step == 10 || Step == 17)
            { ts._String_Add(str_Middle, 1); }
            else if (Step == 2 || Step == 3 || Step == 6 || Step == 7)
            { ts._String_Add(str_Back + "_1", 1); }
            else if (Step == 4 || Step == 5)
            { ts._String_Add(str_Back + "_2", 1); }
            else if (Step == 11 || Step == 12 || Step == 15 || Step == 16)
            { ts._String_Add(str_Front + "_1", 1); }
            else if (Step == 13 || Step == 14)
            { ts._String_Add(str_Front + "_2", 1); }
            Sprite_Refresh(ref ts.tp.sprites[1],
                ts.tp.sprite_Names[1], 0);


            
            // This moves the seat down to the end of the chain
            if (Step == 1 || Step == 8 || Step == 10 || Step == 17)
            { PosAddY(ts.tp.objs[1], 1f); }
            else if (Step == 2 || Step == 7 || Step == 11 || Step == 16)
            { PosAddY(ts.tp.objs[1], 2f); }
            else if (Step == 3 || Step == 6 || Step == 12 || Step == 15)
            { PosAddY(ts.tp.objs[1], 3f); }
            else if (Step == 4 || Step == 5 || Step == 13 || Step == 14)
            { PosAddY(ts.tp.objs[1], 4f); }



            if (Id == _Tile.id.park.swing.orange_B)
            { ts._Sprite_Color(_Palette._orange.b._3, 1); }
            else if (Id == _Tile.id.park.swing.green_A)
            { ts._Sprite_Color(_Palette._green.a._3, 1); }
            else if (Id == _Tile.id.park.swing.blue_A)
            { ts._Sprite_Color(_Palette._blue.a._2_5, 1); }
            else if (Id == _Tile.id.park.swing.pink)
            { ts._Sprite_Color(_Palette._pink.a._1_75, 1); }
            else if (Id == _Tile.id.park.swing.brown_B_Light)
            { ts._Sprite_Color(_Palette._brown.b._1, 1); }
            else if (Id == _Tile.id.park.swing.brown_B)
            { ts._Sprite_Color(_Palette._brown.b._2, 1); }
            else if (Id == _Tile.id.park.swing.brown_B_Dark)
            { ts._Sprite_Color(_Palette._brown.b._3, 1); }
            else if (Id == _Tile.id.park.swing.white)
            { ts._Sprite_Color(_Palette.white, 1); }
            else if (Id == _Tile.id.park.swing.red)
            { ts._Sprite_Color(_Palette.red, 1); }
            else if (Id == _Tile.id.park.swing.black)
            { ts._Sprite_Color(_Palette._grey._85, 1); }
        }
    }
    #endregion






    #region _Column
    /// <summary>
    /// These methods determines which visual sprite the gameobject that this is attached to should use
    /// and also swaps colors and solid colors onto the sprite
    /// Var = _column
    /// </summary>
    /// <param name="Id"></param>
	private void Column__Set(int Id)
    {
        // This resets all three column parts to the shared sprite name before the end-piece suffix
        // is added. Colour slots 0 to 2 in Column__Color match these parts.
        ts.Tile_Reset_Multi(Id, 3, _column.sprite_Name, false);

        ts.Sprite_Multi_Depth(3); // This allows each column piece to appear above a block
    }
    private void Column__Color(int Id)
    {
        if (Term__Column__Color__White(Id))
        { ts._Sprite_Color(_Palette._grey._45, _Palette._grey._20, _Palette.white); }
        else if (Term__Column__Color__Grey(Id))
        { ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40, _Palette._grey._20); }
        else if (Term__Column__Color__Yellow(Id))
        { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, _Palette._yellow._3); }
        else if (Term__Column__Color__Orange_A(Id))
        { ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, _Palette._orange.b._1_5); }
        else if (Term__Column__Color__Pink_B(Id))
        { ts._Sprite_Color(_Palette._pink.b._2_5, _Palette._pink.b._2, _Palette._pink.b._1); }
        else if (Term__Column__Color__Black(Id))
        { ts._Sprite_Color(_Palette._grey._90, _Palette._grey._80, _Palette._grey._70); }
    }

    /// <summary>
    /// Vertical and horizontal columns of the same colour share one palette, so each colour test
    /// accepts either orientation.
    /// </summary>
    private bool Term__Column__Color__White(int Id)
    {
        if (Id == _Tile.id.park.column.vertical.white
            || Id == _Tile.id.park.column.horizontal.white)
        { return true; }
        return false;
    }

    private bool Term__Column__Color__Grey(int Id)
    {
        if (Id == _Tile.id.park.column.vertical.grey
            || Id == _Tile.id.park.column.horizontal.grey)
        { return true; }
        return false;
    }

    private bool Term__Column__Color__Yellow(int Id)
    {
        if (Id == _Tile.id.park.column.vertical.yellow
            || Id == _Tile.id.park.column.horizontal.yellow)
        { return true; }
        return false;
    }

    private bool Term__Column__Color__Orange_A(int Id)
    {
        if (Id == _Tile.id.park.column.vertical.orange_A
            || Id == _Tile.id.park.column.horizontal.orange_A)
        { return true; }
        return false;
    }

    private bool Term__Column__Color__Pink_B(int Id)
    {
        if (Id == _Tile.id.park.column.vertical.pink_B
            || Id == _Tile.id.park.column.horizontal.pink_B)
        { return true; }
        return false;
    }

    private bool Term__Column__Color__Black(int Id)
    {
        if (Id == _Tile.id.park.column.vertical.black
            || Id == _Tile.id.park.column.horizontal.black)
        { return true; }
        return false;
    }



	/// <summary>
	/// This holds the sprite name the column will use
	/// </summary>
	public class _Column
    {
        public readonly string sprite_Name = "Tile_Column"; // Sprite asset name
    }
    #endregion






    #region _Column
    /// <summary>
    /// These methods determines which visual sprite the gameobject that this is attached to
    /// and also swaps colors and solid colors onto the sprite
    /// Var = column
    /// </summary>
    /// <param name="Id"></param>
    public bool Term__Column__Vertical(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.park.column.vertical.white, _Tile.id.park.column.vertical.black)) { return true; }
        return false;
    }
    private void Column__Vertical(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // A vertical column stacks across tiles. The up and down neighbour flags decide whether
        // the piece is a single, middle or end piece.
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        Column__Vertical__Set(Id);
    }
    public void Column__Vertical__Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        Column__Vertical__Set(Id);
    }
    private void Column__Vertical__Set(int Id)
    {
        Column__Set(Id);

        // Both flags false gives a lone piece, and both true gives a middle piece.
        if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Single);

        }
        else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Middle);
        }
        else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Top);
        }
        else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom])
        {
            // A column end that joins only from above reuses the top sprite and flips all three
            // parts vertically through the negated Y scale. This gives a bottom cap without a
            // separate asset.
            ts._Strings_Add(str_Top);

            int x = 0;
            // Exactly three parts are flipped, matching the three sprites that Column__Set
            // creates. Changing that count means changing this list as well.
            ScaleSetY(ts.tp.objs[x], Opposite(ts.tp.scale_Y)); x++;
            ScaleSetY(ts.tp.objs[x], Opposite(ts.tp.scale_Y)); x++;
            ScaleSetY(ts.tp.objs[x], Opposite(ts.tp.scale_Y)); x++;
        }
        // The sprites are refreshed after the suffix and any flip are set, and before colouring,
        // so the colours apply to the final sprite.
        ts._Sprites_Refresh(0);

        Column__Color(Id);
    }
    #endregion





    #region _Column
    /// <summary>
    /// These methods determines which visual sprite the gameobject that this is attached to
    /// and also swaps colors and solid colors onto the sprite
    /// Var = column
    /// </summary>
    /// <param name="Id"></param>
    public bool Term__Column__Horizontal(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.park.column.horizontal.white, _Tile.id.park.column.horizontal.black)) { return true; }
        return false;
    }
    private void Column__Horizontal(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
        Column__Horizontal__Set(Id);
    }
    public void Column__Horizontal__Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        Column__Horizontal__Set(Id);
    }
    private void Column__Horizontal__Set(int Id)
    {
        Column__Set(Id);

        if (!ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
        {
            ts._Strings_Add(str_Single);

        }
        else if (ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
        {
            ts._Strings_Add(str_Middle);
        }
        else if (!ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
        {
            ts._Strings_Add(str_Top);
        }
        else if (ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
        {
            // The left and right ends map onto the same top sprite as the vertical column. The
            // right end is made by flipping Y, just as the vertical bottom end is.
            ts._Strings_Add(str_Top);

            int x = 0;
            ScaleSetY(ts.tp.objs[x], Opposite(ts.tp.scale_Y)); x++;
            ScaleSetY(ts.tp.objs[x], Opposite(ts.tp.scale_Y)); x++;
            ScaleSetY(ts.tp.objs[x], Opposite(ts.tp.scale_Y)); x++;
        }
        ts._Sprites_Refresh(0);

        Column__Color(Id);
    }
    #endregion






    #region _Pinwheel

    /// <summary>
    /// This method searches a set of if statements that determines if an id is in a _Pinwheel's id term
    /// Method ref = Term
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public bool Term__Pinwheel(int Id)
    { if (Inside_Equal(Id, _Tile.id.park.pinwheel.color, _Tile.id.park.pinwheel.pink)) { return true; } return false; }


    /// <summary>
    /// This holds _Pinwheel's sprite name in public
    /// Var = _pinwheel
    /// </summary>
    public class _Pinwheel
    {
        public readonly string sprite_Name = "Tile_Pinwheel";
    }



    /// <summary>
    /// This method finds the tile attached to the gameObject this is attached to and determines visuals changes, 
    /// such as color swaps, solid color and image assets
    /// Useful for setting a specific sprite manually
    /// Set = _Set
    /// </summary>
    /// <param name="Id"></param>
    private void Pinwheel(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The pinwheel name is a base name plus a colour suffix. An id with no matching colour
        // leaves the base name without a suffix.
        Set(ref ts.tp.sprite_Names[0], _pinwheel.sprite_Name);

        if (Id == _Tile.id.park.pinwheel.color)
        { ts._String_Add(str_Color, 0); }
        else if (Id == _Tile.id.park.pinwheel.red)
        { ts._String_Add(str_Red, 0); }
        else if (Id == _Tile.id.park.pinwheel.orange)
        { ts._String_Add(str_Orange, 0); }
        else if (Id == _Tile.id.park.pinwheel.green)
        { ts._String_Add(str_Green, 0); }
        else if (Id == _Tile.id.park.pinwheel.blue)
        { ts._String_Add(str_Blue, 0); }
        else if (Id == _Tile.id.park.pinwheel.purple)
        { ts._String_Add(str_Purple, 0); }
        else if (Id == _Tile.id.park.pinwheel.pink)
        { ts._String_Add(str_Pink, 0); }


        // Set the animation values
        Set(ref ts.tp.step, 1);


        // Setup Pinwheel animation
        if (Tiles[X, Y, Depth].toggle.state == 1)
        {
            // Only while the toggle state is 1: the shared pinwheel animation step is folded into
            // a frame of 1 to 3, with a remainder of 0 mapped to 3. For example step 4 gives 4 % 3
            // = 1, frame 1, and step 6 gives 0, which becomes frame 3.
            Set(ref ts.tp.remain, ts.animation.types[ts.animation._id.pinwheel].step % 3);
            if (ts.tp.remain == 0)
            { Set(ref ts.tp.remain, 3); }
            Set(ref ts.tp.step, ts.tp.remain);

            // Integer division by 3 happens before the cast, so the angle only changes once every
            // three steps and the sprite turns a quarter turn against Opposite(90) each time. For
            // example step 4 gives (4 - 1) / 3 = 1 quarter turn, and step 7 gives 2. Steps 1 to 3
            // give 0.
            Set(ref ts.tp.angle, (float)((ts.animation.types[ts.animation._id.pinwheel].step - 1)
            / 3 * Opposite(90)));
            AngleSet(ts.tp.objs[0], ts.tp.angle);
        }
        ts._Sprite_Refresh(ts.tp.step, 0);
    }
    #endregion
}
