/*
 * Turns queued explosion points into sets of tile cells to destroy, then breaks those tiles and
 * plays effects, camera shakes and sounds. Init must run first: it numbers the step indices and
 * precomputes one row-by-row cell pattern per step in superpositions. Add queues up to four
 * distinct points. Each _Update then sizes the blast, merges the pattern cells into ranges without
 * duplicates, removes tiles at every depth, fires small effects for ordinary cells and large ones
 * for centre cells, and empties its per-update lists. Outside single/server mode the range work is
 * handed to mag.multi.passage, and the receive methods apply incoming results locally.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tile__Explode : MyBehaviour
{
    /// <summary>
    /// Gives access to the other subsystems used here: tiles, objects, player, effects, camera,
    /// sound and multiplayer passage.
    /// </summary>
    public Manager mag; // + Tile-Explode Multi-Passaging.

    public Tile__Manager tile;

    /// <summary>
    /// Precomputed cell patterns, one per step index, built by Init_Range with step.number entries
    /// and indexed by the step value chosen in Update_Range.
    /// </summary>
    public Superpositions[] superpositions;                     // Superposition.

    public _Superposition _superposition = new _Superposition();

    public _Core _core = new _Core();

    /// <summary>
    /// Cells collected for the current update in world tile coordinates: one entry per distinct
    /// row, each row holding distinct X columns; emptied by Update_Clear.
    /// </summary>
    public List<_Range> ranges = new List<_Range>();            // Superposed Range.

    /// <summary>
    /// World positions of centre cells, gathered by Update_Tile_Remove for the large effects in
    /// Update_Core and emptied each update.
    /// </summary>
    public List<Vector2> effect_Cores = new List<Vector2>();    // Explosion Effect : Large Type.

    public _Shake _shake = new _Shake();



    public void Init()
    {
        // Step numbering must come first, because Init_Range sizes and indexes superpositions with
        // those step values.
        Init_Step(); Init_Range();
    }

    private void Init_Step()
    {
        // Each Order call takes the running counter. standard and _1 to _4 serve as indices into
        // superpositions and number sizes that array, so number is ordered last and the other
        // indices must all stay below it.
        int Step = -1;

        Order(ref Step, ref _superposition.step.standard); Order(ref Step, ref _superposition.step._1); Order(ref Step, ref _superposition.step._2);
        Order(ref Step, ref _superposition.step._3);       Order(ref Step, ref _superposition.step._4); Order(ref Step, ref _superposition.step.number);
    }

    private void Init_Range()
    {
        // Every slot gets an empty pattern before the per-step builders fill the five indices they
        // use.
        superpositions = new Superpositions[_superposition.step.number];
        for (int Step = 0; Step < superpositions.Length; Step++) { superpositions[Step] = new Superpositions(); }

        Init_Range_Step_Standard(); Init_Range_Step_1(); Init_Range_Step_2(); Init_Range_Step_3(); Init_Range_Step_4();
    }

    // Standard.

    private void Init_Range_Step_Standard()
    {
        // Radius 3: rows at offsets 0 to 2, their mirrors and the middle give widths 3, 5, 7, 7,
        // 7, 5, 3 across the 7 rows.
        Init_Range_Container   (_superposition.step.standard, _superposition.step_Standard.radius); 
        Init_Range_Set_Standard(_superposition.step.standard, _superposition.step_Standard.radius, 0, _superposition.step_Standard.length._1);
        Init_Range_Set_Standard(_superposition.step.standard, _superposition.step_Standard.radius, 1, _superposition.step_Standard.length._2);
        Init_Range_Set_Standard(_superposition.step.standard, _superposition.step_Standard.radius, 2, _superposition.step_Standard.length._3);
        Init_Range_Set_Middle  (_superposition.step.standard, _superposition.step_Standard.radius,    _superposition.step_Standard.length._3);
    }

    // _1.

    private void Init_Range_Step_1()
    {
        // Radius 4 gives 9 rows with widths 3, 7, 7, 9, 9, 9, 7, 7, 3.
        Init_Range_Container   (_superposition.step._1, _superposition.step_1.radius); 
        Init_Range_Set_Standard(_superposition.step._1, _superposition.step_1.radius, 0, _superposition.step_1.length._1);
        Init_Range_Set_Standard(_superposition.step._1, _superposition.step_1.radius, 1, _superposition.step_1.length._2);
        Init_Range_Set_Standard(_superposition.step._1, _superposition.step_1.radius, 2, _superposition.step_1.length._3);
        Init_Range_Set_Standard(_superposition.step._1, _superposition.step_1.radius, 3, _superposition.step_1.length._4);
        Init_Range_Set_Middle  (_superposition.step._1, _superposition.step_1.radius,    _superposition.step_1.length._4);
    }

    // _2.

    private void Init_Range_Step_2()
    {
        // Radius 5 gives 11 rows with widths 5, 9, 9, 11, 11, 11, 11, 11, 9, 9, 5.
        Init_Range_Container   (_superposition.step._2, _superposition.step_2.radius);
        Init_Range_Set_Standard(_superposition.step._2, _superposition.step_2.radius, 0, _superposition.step_2.length._1);
        Init_Range_Set_Standard(_superposition.step._2, _superposition.step_2.radius, 1, _superposition.step_2.length._2);
        Init_Range_Set_Standard(_superposition.step._2, _superposition.step_2.radius, 2, _superposition.step_2.length._3);
        Init_Range_Set_Standard(_superposition.step._2, _superposition.step_2.radius, 3, _superposition.step_2.length._4);
        Init_Range_Set_Standard(_superposition.step._2, _superposition.step_2.radius, 4, _superposition.step_2.length._5);
        Init_Range_Set_Middle  (_superposition.step._2, _superposition.step_2.radius,    _superposition.step_2.length._5);
    }

    // _3.

    private void Init_Range_Step_3()
    {
        // Same rule with radius 6: each Length field covers one offset row and its mirror, and the
        // last field also sets the middle row.
        Init_Range_Container(_superposition.step._3, _superposition.step_3.radius);
        Init_Range_Set_Standard(_superposition.step._3, _superposition.step_3.radius, 0, _superposition.step_3.length._1);
        Init_Range_Set_Standard(_superposition.step._3, _superposition.step_3.radius, 1, _superposition.step_3.length._2);
        Init_Range_Set_Standard(_superposition.step._3, _superposition.step_3.radius, 2, _superposition.step_3.length._3);
        Init_Range_Set_Standard(_superposition.step._3, _superposition.step_3.radius, 3, _superposition.step_3.length._4);
        Init_Range_Set_Standard(_superposition.step._3, _superposition.step_3.radius, 4, _superposition.step_3.length._5);
        Init_Range_Set_Standard(_superposition.step._3, _superposition.step_3.radius, 5, _superposition.step_3.length._6);
        Init_Range_Set_Middle  (_superposition.step._3, _superposition.step_3.radius,    _superposition.step_3.length._6);
    }

    // _4.

    private void Init_Range_Step_4()
    {
        // Radius 7 needs seven Length fields, one for each offset from 0 to 6; without one of
        // them, a row of the 15 would get no cells and keep its default y.
        Init_Range_Container   (_superposition.step._4, _superposition.step_4.radius);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 0, _superposition.step_4.length._1);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 1, _superposition.step_4.length._2);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 2, _superposition.step_4.length._3);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 3, _superposition.step_4.length._4);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 4, _superposition.step_4.length._5);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 5, _superposition.step_4.length._6);
        Init_Range_Set_Standard(_superposition.step._4, _superposition.step_4.radius, 6, _superposition.step_4.length._7);
        Init_Range_Set_Middle  (_superposition.step._4, _superposition.step_4.radius,    _superposition.step_4.length._7);
    }

    // _Set.

    private void Init_Range_Container(int Step, int Radius)
    {
        // The row count is 2 * Radius + 1, so radius 3 yields rows 0 to 6 with the middle at index
        // Radius. Rows are only allocated here; the Set methods give them their y and their cells.
        Set(ref superpositions[Step].radius, Radius);

        for (int Y = Radius * 2 + 1, Basis = 0; Basis < Y; Basis++) { superpositions[Step].ranges.Add(new _Range()); }
    }

    private void Init_Range_Set_Standard(int Step, int Radius, int Y_Offset, int X_Length)
    {
        // Row index Y_Offset and its mirror 2 * Radius - Y_Offset share the vertical distance
        // Radius - Y_Offset from the middle. For radius 3 and offset 0, Calculation is 3, the top
        // row is index 0 and the bottom row is index 6.
        int Calculation = Radius - Y_Offset;

        // Y_Top simplifies to Y_Offset. The top row stores the distance as its y and the bottom
        // row stores MyExtension.Opposite of it, which places the two rows on either side of the
        // explosion row.
        int Y_Top = Radius - Calculation; int Y_Bottom = Radius + Calculation; Set(ref superpositions[Step].ranges[Y_Top].y, Calculation);
        Set(ref superpositions[Step].ranges[Y_Bottom].y, MyExtension.Opposite(Calculation));

        // Lengths are odd so the cells centre on zero: length 5 gives a middle of 2 and
        // coordinates -2 to 2.
        int X_Middle = X_Length / 2;

        // Both mirrored rows get identical X cells, and none of them is marked core.
        for (int Basis = 0; Basis < X_Length; Basis++) { superpositions[Step].ranges[Y_Top   ].x.Add(new _Range.X()); superpositions[Step].ranges[Y_Bottom].x.Add(new _Range.X());

            int Coordinate = Basis - X_Middle; Set(ref superpositions[Step].ranges[Y_Top   ].x[Basis].coordinate, Coordinate);
                                               Set(ref superpositions[Step].ranges[Y_Bottom].x[Basis].coordinate, Coordinate);
        }
    }

    private void Init_Range_Set_Middle(int Step, int Radius, int X_Length)
    {
        // The middle row lies on the explosion row itself, with y 0, and takes the widest length
        // passed in.
        Zero(ref superpositions[Step].ranges[Radius].y); int X_Middle = X_Length / 2;

        for (int Basis = 0; Basis < X_Length; Basis++) { superpositions[Step].ranges[Radius].x.Add(new _Range.X());

            int Coordinate = Basis - X_Middle; Set(ref superpositions[Step].ranges[Radius].x[Basis].coordinate, Coordinate);

            // Only the cell at coordinate 0 is flagged core, so Update_Tile_Remove gives it a
            // large effect instead of a small one.
            if (Basis == X_Middle) { True(ref superpositions[Step].ranges[Radius].x[Basis].core); }
        }
    }



    // Add.

    public void Add(Vector2 Position)
    {
        // Accepted points are appended; rejected ones are dropped without notice.
        if (Term_Add(Position)) { _core.positions.Add(new Vector2()); int Last = _core.positions.Count - 1; _core.positions[Last] = Position; }
    }

    // Term : Add.

    private bool Term_Add(Vector2 Position)
    {
        // At most _core.max points, four, are queued per update; further calls are ignored until
        // Update_Clear empties the list.
        if (_core.positions.Count >= _core.max) { return false; }

        // Exact Vector2 equality rejects a second request at the same point.
        for (int Basis = 0; Basis < _core.positions.Count; Basis++) { if (_core.positions[Basis] == Position) { return false; } }

        return true;
    }

    // Step.

    private int Single_Step(Vector2 Position)
    {
        // Step starts at 0 and rises by one for each explodable tile found under the standard
        // pattern around Position. The total is used directly as an index into superpositions, so
        // more explodable tiles nearby select a later pattern.
        int Step = 0;

        // Rows are scanned from the outermost pair inward and then the middle row; the first call
        // that reaches the cap returns at once.
        if (Single_Step_Standard(ref Step, Position, 0, _superposition.step_Standard.length._1)) { return Step; }
        if (Single_Step_Standard(ref Step, Position, 1, _superposition.step_Standard.length._2)) { return Step; }
        if (Single_Step_Standard(ref Step, Position, 2, _superposition.step_Standard.length._3)) { return Step; }

        if (Single_Step_Middle(ref Step, Position, _superposition.step_Standard.length._3)) { return Step; }

        // Below the cap, the count of all matches is returned.
        return Step;
    }

    private bool Single_Step_Standard(ref int Step, Vector2 Position, int Y_Offset, int X_Length)
    {
        // Same offset rule as Init_Range_Set_Standard: offset 0 checks rows Position.y + 3 and
        // Position.y - 3, both at the outermost width.
        int Calculation = _superposition.step_Standard.radius - Y_Offset;

        int Y_1 = (int)Position.y + Calculation; int Y_2 = (int)Position.y - Calculation;

        if (Single_Step_Y(ref Step, Position, Y_1, X_Length)) { return true; }
        if (Single_Step_Y(ref Step, Position, Y_2, X_Length)) { return true; }

        return false;
    }

    private bool Single_Step_Middle(ref int Step, Vector2 Position, int X_Length)
    {
        // The middle row is the row of Position itself.
        return Single_Step_Y(ref Step, Position, (int)Position.y, X_Length, Is_Middle : true);
    }

    // Step : Term.

    private bool Single_Step_Y(ref int Step, Vector2 Position, int Y, int X_Length, bool Is_Middle = false)
    {
        // Rows outside the world are skipped entirely, and column indices pass through X__Loop
        // before the lookup.
        if (tile.Inside__World__Y(Y))   { int Middle = X_Length / 2;

            for (int Basis = 0; Basis < X_Length; Basis++)
            {
                int X_Loop = tile.X__Loop((int)Position.x + (Basis - Middle));

                // The cell is resolved to its tile origin on the front depth, and the origin's
                // coordinates and id are what get tested.
                Tile__Manager._Origin _ = mag.tile.Origin(X_Loop, Y, _Tile.depth.front);

                // Once Step reaches step.number - 1, the last index of superpositions, the scan
                // stops, which keeps the result a valid index.
                if (Term_Single_Step_Y(Position, Is_Middle, _.x, _.y))  { if (tile.term.Interact__Explode(_.id))  { Step++; if (Step >= _superposition.step.number - 1) { return true; } } }
            }
        }

        return false;
    }

    // Term : Single-Step, Y.

    private bool Term_Single_Step_Y(Vector2 Position, bool Is_Middle, int X, int Y)
    {
        // Outer rows count every matching tile.
        if (Is_Middle == false) { return true; }

        // In the middle row, the tile whose origin is the explosion point itself does not count
        // toward the step.
        if ((int)Position.x == X && (int)Position.y == Y) { return false; }

        return true;
    }

    // Range.

    private void Range(Vector2 Position, int Step)
    {
        // An out-of-range step adds nothing.
        if (MyExtension.Inside_Equal(Step, 0, superpositions.Length - 1))
        {
            for (int Y = 0; Y < superpositions[Step].ranges.Count; Y++)
            {
                // Pattern offsets are added to the explosion point to get world rows, and rows
                // outside the world are dropped.
                int List_Y = (int)Position.y + superpositions[Step].ranges[Y].y;

                if (tile.Inside__World__Y(List_Y)) { for (int X = 0; X < superpositions[Step].ranges[Y].x.Count; X++)

                    {
                        // Columns are wrapped through X__Loop, as in the step scan.
                        int List_X = tile.X__Loop((int)Position.x + superpositions[Step].ranges[Y].x[X].coordinate);

                        Range_Add(List_X, List_Y, superpositions[Step].ranges[Y].x[X].core);
                    }
                }
            }
        }
    }

    private void Range_Add(int X, int Y, bool Core)
    {
        // Merges cells from several explosions into ranges. It finds or appends the row for Y,
        // then appends X only if that row lacks it, so a cell covered twice is removed once and
        // keeps the core flag of the first pattern that added it.
        int List_Y = 0;

        // Y.

        if (Term_Range_Add_Y(ref List_Y, Y))  { ranges.Add(new _Range()); Set(ref List_Y, Last(ranges.Count)); Set(ref ranges[List_Y].y, Y); }

        // X.

        if (Term_Range_Add_X(List_Y, X))  { ranges[List_Y].x.Add(new _Range.X()); int Last_ = Last(ranges[List_Y].x.Count);

                                                                    Set(ref ranges[List_Y].x[Last_].coordinate, X);

                                                                    Active(ref ranges[List_Y].x[Last_].core, Core); }
    }

    // Term : Range Add, Y.

    private bool Term_Range_Add_Y(ref int List_Y, int Y)
    {
        // List Count Plus.

        if (ranges.Count > 0) { for (int Basis = 0; Basis < ranges.Count; Basis++) { if (ranges[Basis].y == Y) { Set(ref List_Y, Basis); return false; } } }

        return true;
    }

    // Term : Range Add, X.

    private bool Term_Range_Add_X(int List_Y, int X)
    {
        // List Count Plus.

        if (ranges[List_Y].x.Count > 0) { for (int Basis = 0; Basis < ranges[List_Y].x.Count; Basis++) { if (ranges[List_Y].x[Basis].coordinate == X) { return false; } } }

        return true;
    }

    // Update.

    public void _Update()
    {
        // Order matters. Update_Range fills ranges, Update_Tile_Remove consumes it and fills
        // effect_Cores, and Update_Core consumes those. Update_Clear empties all three lists last,
        // so the next update starts fresh.
        Update_Range(); Update_Tile_Remove(); Update_Core(); Update_Clear();
    }

    // Update : Range.

    private void Update_Range()
    {
        if (_core.positions.Count > 0)
        {
            // A lone point gets a step computed from its surroundings. With two to four points,
            // each one uses the standard pattern and no counting is done.
            if (_core.positions.Count == 1) { Vector2 Position = _core.positions[0];

                int Step = Single_Step(Position);

                // In single/server mode the blast is applied here. Otherwise only the point and
                // step are passed to mag.multi.passage, and nothing is added to ranges at this
                // point.
                if (mag.multi.Term_Single_Server_Mode()) { Range(Position, Step); Update_Objects_Remove(Position, Step);
                                                                                   Update_Player_Tumble(Position, Step); }
                else                                     { mag.multi.passage.Explosion_Range(Position, Step); }
            }
            else
            {
                for (int Basis = 0; Basis < _core.positions.Count; Basis++)   { if (mag.multi.Term_Single_Server_Mode()) {
         
                        Range(_core.positions[Basis], _superposition.step.standard); Update_Objects_Remove(_core.positions[Basis], _superposition.step.standard);
                                                                                     Update_Player_Tumble(_core.positions[Basis], _superposition.step.standard); }
                        else { mag.multi.passage.Explosion_Range(_core.positions[Basis], _superposition.step.standard); }
                }
            }
        }
    }

    private void Update_Objects_Remove(Vector2 Position, int Step)
    {
        // Tile coordinates are converted with MyExtension.TPS and shifted by half a tile in x and
        // minus half a tile in y, the same shift Update_Tile_Remove uses for effect positions.
        Vector2 Position_ = MyExtension.TPS(Position) + new Vector2(MyExtension.TPS(0.5f), -MyExtension.TPS(0.5f));

        // Plus 1.

        float Range = MyExtension.TPS(superpositions[Step].radius + 1);

        // Objects are reached within the pattern radius plus one tile, converted by TPS; for the
        // standard radius 3 that is TPS(4).
        mag.objects.Explode(Position_, Range);
    }

    private void Update_Player_Tumble(Vector2 Position, int Step)
    {
        // The tumble runs locally, and the same point and step are also sent through passage.
        mag.player._state.standard.air.Tumble__Explode(Position, Step);

        mag.multi.passage.Explosion_Player(Position, Step);
    }

    // Update : Tile-Remove.

    private void Update_Tile_Remove()
    {
        // Every collected cell is processed at each depth from 0 to depth.number - 1, and
        // non-empty tiles are removed through Change_Check_Remove with the break effect type.
        if (ranges.Count > 0) {
        for (int Y =    0; Y < ranges.Count;         Y++) 
        for (int X =    0; X < ranges[Y].x.Count;    X++) {

            int _X =        ranges[Y].x[X].coordinate; int _Y = ranges[Y].y; for (int Depth = 0; Depth < _Tile.depth.number; Depth++) {

            int Id =   tile.tiles[_X, _Y, Depth].id;

            if (tile.Term__Tile__Empty(_X, _Y, Depth) == false) { Vector2 Coordinate = new Vector2(_X, _Y); tile.change.Change_Check_Remove(Coordinate, Depth, mag.tile.change._remove.effect_Type._break); } }

            // The effect position is the cell's TPS position with the same half-tile shift as in
            // Update_Objects_Remove.
            Vector2 Position = MyExtension.TPS(new Vector2(_X, _Y)) + new Vector2(MyExtension.TPS(0.5f), -MyExtension.TPS(0.5f));

            // Effect.

            if (ranges[Y].x[X].core == false) { mag.effect.Set__Type(mag.effect._id.explode, Position, mag.effect._tile._explode.type.small, 0); mag.multi.passage.Effect(mag.effect._id.explode, Position, 0, mag.effect._tile._explode.type.small); }

            else { effect_Cores.Add(new Vector2()); int Last_ = Last(effect_Cores.Count); effect_Cores[Last_] = Position; }
        }    } 
    }

    // Update : Core.

    private void Update_Core()
    {
        // Runs only when centre cells were collected; if there are none, no large effect, shake or
        // sound plays this update.
        if (effect_Cores.Count > 0) {

            // Each centre gets a large effect locally and through passage. The two sounds after
            // the loop play once per update, however many centres there are.
            for (int Basis = 0; Basis < effect_Cores.Count; Basis++) { mag.effect.Set__Type(mag.effect._id.explode, effect_Cores[Basis], mag.effect._tile._explode.type.large, 0);
                                                                       mag.multi.passage.Effect(mag.effect._id.explode, effect_Cores[Basis], 0, mag.effect._tile._explode.type.large);

            // The local shake depends on Term__Display with camera_Offset, but the shake message
            // is sent for every centre regardless.
            if   (mag.camera.Term__Display(effect_Cores[Basis], _shake.camera_Offset)) { mag.camera.Shake(_shake.number, _shake.position_Offset); }

                                                                       mag.multi.passage.Explosion_Camera_Shake(effect_Cores[Basis]); }

            // Sound.

            mag.sound.Tile__Break(); mag.sound.Explosion(); mag.multi.passage.Sound(_Sound._id.se.tile_Break); mag.multi.passage.Sound(_Sound._id.se.explosion);
        }
    }

    // Update : Clear.

    private void Update_Clear()
    {
        // Queued points are dropped after one update, whether the blast was applied here or handed
        // to passage.
        if (_core.positions.Count > 0) { _core.positions.Clear(); }

        if (     ranges.Count > 0) {      ranges.Clear(); }
        if (effect_Cores.Count > 0) { effect_Cores.Clear(); }
    }

    // Receives.

    /// <返却> 受信処理 : Range. </返却>
    public void Receive__Range(Vector2 Position, int Step)
    {
        // Repeats the single/server branch of Update_Range. The cells it adds to ranges wait for
        // Update_Tile_Remove and are emptied by Update_Clear.
        Range(Position, Step); Update_Objects_Remove(Position, Step); Update_Player_Tumble(Position, Step);
    }

    /// <返却> 受信処理 : Camera-Shake. </返却>
    public void Receive_Camera_Shake(string Data)
    {
                                               // X and then Y are read from a working copy, each
                                               // with width _StrLength.world_Size; if either read
                                               // fails, the message is ignored and no shake
                                               // happens.
                                               string Data_ = Data; int X = 0; int Y = 0;

        if (Term_Int_Parse_Length(ref X, ref Data_, _StrLength.world_Size)) { }

        else { return; }

        if (Term_Int_Parse_Length(ref Y, ref Data_, _StrLength.world_Size)) { }

        else { return; }

        Vector2   Position = new Vector2(X, Y);

        Receive_Camera_Shake_(Position);
    }

    /// <返却> 受信処理 : Camera-Shake. </返却>
    public void Receive_Camera_Shake_(Vector2 Position)
    {
        // Shakes only when the point passes Term__Display with camera_Offset.
        if   (mag.camera.Term__Display(Position, _shake.camera_Offset))  { mag.camera.Shake(_shake.number, _shake.position_Offset); }
    }



    [System.Serializable]
    public class _Superposition
    {
        /// <summary>
        /// Step indices are assigned by Init_Step, and Init overwrites any values set elsewhere.
        /// </summary>
        public Step step = new Step();      // Step.

        [System.Serializable]
        public class Step
        {
            public int standard;

            public int _1;
            public int _2;
            public int _3;
            public int _4;

            public int number;
        }

        // Standard.

        public Step_Standard step_Standard = new Step_Standard();

        public class Step_Standard
        {
            /// <summary>
            /// Length field n sets the width of the row n - 1 in from the outer edge and of its
            /// mirror, and the last field also sets the middle row. The number of fields must equal
            /// radius so that all 2 * radius + 1 rows get cells.
            /// </summary>
            public readonly int radius = 3;     // Radius.

            public Length length = new Length();

            public class Length
            {
                /// <summary>
                /// Widths are odd so the cells centre on the explosion column.
                /// </summary>
                public readonly int _1 = 3;
                public readonly int _2 = 5;
                public readonly int _3 = 7;
            }
        }

        // _1.

        public Step_1 step_1 = new Step_1();

        public class Step_1
        {
            public readonly int radius = 4;     // Radius.

            public Length length = new Length();

            public class Length
            {
                public readonly int _1 = 3;
                public readonly int _2 = 7;
                public readonly int _3 = 7;
                public readonly int _4 = 9;
            }
        }

        // _2.

        public Step_2 step_2 = new Step_2();

        public class Step_2
        {
            public readonly int radius = 5;     // Radius.

            public Length length = new Length();

            public class Length
            {
                public readonly int _1 =  5;
                public readonly int _2 =  9;
                public readonly int _3 =  9;
                public readonly int _4 = 11;
                public readonly int _5 = 11;
            }
        }

        // _3.

        public Step_3 step_3 = new Step_3();

        public class Step_3
        {
            public readonly int radius = 6;     // Radius.

            public Length length = new Length();

            public class Length
            {
                public readonly int _1 =  5;
                public readonly int _2 =  9;
                public readonly int _3 = 11;
                public readonly int _4 = 11;
                public readonly int _5 = 13;
                public readonly int _6 = 13;
            }
        }

        // _4.

        public Step_4 step_4 = new Step_4();

        public class Step_4
        {
            public readonly int radius = 7;    // Radius.

            public Length length = new Length();

            public class Length
            {
                public readonly int _1 =  5;
                public readonly int _2 =  9;
                public readonly int _3 = 11;
                public readonly int _4 = 13;
                public readonly int _5 = 13;
                public readonly int _6 = 15;
                public readonly int _7 = 15;
            }
        }
    }

    [System.Serializable]
    public class Superpositions
    {
        /// <summary>
        /// radius is stored from the step's own radius and read by Update_Objects_Remove; ranges
        /// holds 2 * radius + 1 rows of offsets from the explosion point.
        /// </summary>
        public int radius; public List<_Range> ranges = new List<_Range>();
    }

    [System.Serializable]
    public class _Core
    {
        /// <summary>
        /// The cap checked by Term_Add.
        /// </summary>
        public readonly int max = 4;

        public List<Vector2> positions = new List<Vector2>();
    }

    [System.Serializable]
    public class _Range
    {
        /// <summary>
        /// Used two ways: in superpositions, y and coordinate are offsets, while in the ranges
        /// field they are world tile coordinates.
        /// </summary>
        public int y; public List<X> x = new List<X>();

        [System.Serializable]
        public class X
        {
            /// <summary>
            /// core marks the centre cell that receives a large effect.
            /// </summary>
            public int coordinate; public bool core;
        }
    }

    [System.Serializable]
    public class _Shake
    {
        /// <summary>
        /// number and position_Offset are passed to mag.camera.Shake, and camera_Offset is passed
        /// to Term__Display.
        /// </summary>
        public readonly int number = 8;

        public readonly float position_Offset = 1;

        public readonly int camera_Offset = 20;
    }
}
