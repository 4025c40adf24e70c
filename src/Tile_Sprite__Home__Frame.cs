/*
 * Picks and tints the sprite for one frame tile of the home set from its numeric id, choosing the
 * variant by looking at nearby cells of the three-index Tiles grid. _Set tests Id against each
 * shape family in a fixed order and hands it to that family's handler. Most handlers first prepare
 * ts. They then run neighbour checks that raise flags in ts.tp, and call a Set method that builds
 * the sprite name from those flags, refreshes it and applies the colour pair chosen by
 * Tile__Color. The public Slot methods reach the same Set methods from Id alone, with no grid
 * scan. All results land in the shared ts object, so a Set method reads only flags written earlier
 * in the same call sequence.
 */
using UnityEngine;

/// <summary>
/// Derives from MyBehaviour, whose static helpers Set, True, False and Active write through ref
/// parameters, and whose string parts such as str_Top, str_Left, str_Slope and str_Corner are
/// joined into sprite names here.
/// </summary>
public class Tile_Sprite__Home__Frame : MyBehaviour {

    /// <summary>
    /// Gives the world bounds. The floor handlers call mag.tile.Inside__World__Y before reading the
    /// current, lower or upper row, and the horizontal plane check compares ts.tp.y_Top with
    /// mag.tile.world_Size.height.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// Shared sprite builder and flag store. Handlers write into ts.tp (the term flags, is_Joint,
    /// y_Top and the slope indices), and the Set methods read those values back. One tile's handler
    /// must therefore finish before the next tile's starts, or the two tiles' flags would mix in
    /// the same object.
    /// </summary>
    public Tile_Sprite__Manager ts;



    /// <summary>
    /// Base sprite names for each shape. The Set methods pass them to ts and then append parts from
    /// MyBehaviour, so changing one of these strings changes every variant built from it.
    /// </summary>
    public _TiLe _tiLe = new _TiLe();

    public class _TiLe {

        /// <summary>
        /// Created together with the field, so every nested name group already exists when the
        /// first handler runs.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();

        public class Sprite_Name {

            /// <summary>
            /// The floor handlers use top and bottom as they stand. The two floor slope pieces
            /// share stair and get str_Left or str_Right appended, so there is no separate left and
            /// right entry.
            /// </summary>
            public Floor floor = new Floor();

            public class Floor {

                public readonly string top = "Tile_Tile_Floor_Top";

                public readonly string bottom = "Tile_Tile_Floor_Bottom";

                public readonly string stair = "Tile_Tile_Floor_Stairs";

            }



            /// <summary>
            /// plane is given straight to Tile_Reset_Multi. stair and slope are applied afterwards
            /// through _Sets_Sprite_Name, and the choice between them depends on whether Id is a
            /// stair id or a slope id.
            /// </summary>
            public Horizontal horizontal = new Horizontal();

            public class Horizontal {

                public readonly string plane = "Tile_Tile_Horizontal";

                public readonly string stair = "Tile_Tile_Horizontal_Stair";

                public readonly string slope = "Tile_Tile_Horizontal_Slope";

            }



            /// <summary>
            /// Read only by Tile__Vertical__Set, as the base handed to ts.Sprite_Multi_Vertical.
            /// </summary>
            public readonly string vertical = "Tile_Tile_Vertical";



            /// <summary>
            /// Names for the two-cell pieces: horizontal goes to ts.Sprite_Multi_Horizontal and
            /// vertical to ts.Sprite_Multi_Vertical.
            /// </summary>
            public Two two = new Two();

            public class Two {

                public readonly string horizontal = "Tile_Tile_Two_Horizontal";

                public readonly string vertical = "Tile_Tile_Two_Vertical";

            }



            /// <summary>
            /// four and square are the only names handed to Tile__Single, which applies them
            /// without any neighbour test.
            /// </summary>
            public readonly string four = "Tile_Tile_Four";

            public readonly string square = "Tile_Tile_Square";

        }

    }



    public void _Set(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        // Example: an id equal to red._3.floor.top passes this test and goes to Tile__Floor__Top;
        // none of the later tests is evaluated for it.
        if (Term__Tile__Floor__Top(Id)) {

            Tile__Floor__Top(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Floor__Bottom(Id)) {

            // Floor bottom pieces get the same grid arguments; their handler looks at the row
            // above rather than the row below.
            Tile__Floor__Bottom(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Floor__Slope__Left(Id)) {

            // Left and right floor slope pieces share the floor stair sprite. Only the suffix
            // added in their Set methods tells them apart.
            Tile__Floor__Slope__Left(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Floor__Slope__Right(Id)) {

            Tile__Floor__Slope__Right(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Horizontal__Plane(Id)) {

            // The horizontal plane handler is the only neighbour-aware one whose colour chain has
            // no Inside__World__Y gate.
            Tile__Horizontal__Plane(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Horizontal__Slope__Left(Id)) {

            // The left test admits both horizontal stair.left and slope.left ids, so one handler
            // serves both kinds.
            Tile__Horizontal__Slope__Left(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Horizontal__Slope__Right(Id)) {

            // Mirrors the left case; this handler reads the column on the other side.
            Tile__Horizontal__Slope__Right(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Vertical(Id)) {

            // Vertical and two-cell pieces leave the neighbour scan to ts through
            // Check_Same_Vertical or Check_Same_Horizontal, with no per-colour chain.
            Tile__Vertical(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Two__Horizontal(Id)) {

            Tile__Two__Horizontal(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Two__Vertical(Id)) {

            Tile__Two__Vertical(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id

            );



        } else if (Term__Tile__Four(Id)) {

            // Four and square take only Id, because their sprite never depends on neighbours and
            // needs no grid access.
            Tile__Four(Id);



        } else if (Term__Tile__Square(Id)) {

            // Last family test; any id that fails it falls to the refresh below.
            Tile__Square(Id);



        // empty

        } else {

            // Any id outside every family only gets ts._Sprite_Refresh. No name is built and
            // Tile__Color is never reached.
            ts._Sprite_Refresh();

        }

    }



    /// <summary>
    /// Applies a two-colour pair to the current sprite through ts._Sprite_Color, chosen by the
    /// colour family that owns Id. Each test is a MyExtension.Inside_Equal call bounded by the
    /// family's floor.top id and its square id. Only ids inside that span get the family's colours,
    /// and an id outside all 28 spans leaves the colour untouched. It runs as the last step of
    /// every Set method and of Tile__Single.
    /// </summary>
    private void Tile__Color(int Id) {

        // The first matching family wins, so brown_B is tried before brown_A. Branch order would
        // matter only if two spans overlapped.
        if (Term__Tile__Color__Brown_B(Id)) {

            ts._Sprite_Color(

                _Palette._brown.b._1_25,

                _Palette._brown.b._0_5

            );



        } else if (Term__Tile__Color__Brown_A(Id)) {

            ts._Sprite_Color(

                _Palette._brown.a._1_25,

                _Palette._brown.a._0_5

            );



        // red

        } else if (Term__Tile__Color__Red__2(Id)) {

            // Example: any id from red._2.floor.top to red._2.square gets _Palette._red._2 first
            // and _Palette._red._1_5 second.
            ts._Sprite_Color(

                _Palette._red._2,

                _Palette._red._1_5

            );



        } else if (Term__Tile__Color__Red__3(Id)) {

            // Both arguments of every call come from one _Palette family. The pair for each family
            // is fixed in code here, not looked up.
            ts._Sprite_Color(

                _Palette._red._2_5,

                _Palette._red._2

            );



        // orange

        } else if (Term__Tile__Color__Orange_A__2(Id)) {

            // Orange has four families, A and B with steps _2 and _3, and each family has its own
            // span test and its own pair.
            ts._Sprite_Color(

                _Palette._orange.a._2_5,

                _Palette._orange.a._2

            );



        } else if (Term__Tile__Color__Orange_A__3(Id)) {

            ts._Sprite_Color(

                _Palette._orange.a._3,

                _Palette._orange.a._2_5

            );



        } else if (Term__Tile__Color__Orange_B__2(Id)) {

            ts._Sprite_Color(

                _Palette._orange.b._2_75,

                _Palette._orange.b._2_25

            );



        } else if (Term__Tile__Color__Orange_B__3(Id)) {

            ts._Sprite_Color(

                _Palette._orange.b._3_25,

                _Palette._orange.b._2_75

            );



        } else if (Term__Tile__Color__Yellow(Id)) {

            // Yellow has a single family, and its pair takes two steps of _Palette._yellow.
            ts._Sprite_Color(

                _Palette._yellow._3,

                _Palette._yellow._1_75

            );



        // green

        } else if (Term__Tile__Color__Green_A__2(Id)) {

            ts._Sprite_Color(

                _Palette._green.a._2_75,

                _Palette._green.a._2_25

            );



        } else if (Term__Tile__Color__Green_A__3(Id)) {

            ts._Sprite_Color(

                _Palette._green.a._3_25,

                _Palette._green.a._2_5

            );



        } else if (Term__Tile__Color__Green_B__2(Id)) {

            ts._Sprite_Color(

                _Palette._green.b._2_75,

                _Palette._green.b._2_25

            );



        } else if (Term__Tile__Color__Green_B__3(Id)) {

            ts._Sprite_Color(

                _Palette._green.b._3_25,

                _Palette._green.b._2_5

            );



        } else if (Term__Tile__Color__Greenblue__2(Id)) {

            // greenblue, like red and grey, has no A or B split. Its two families differ only by
            // the _2 or _3 step.
            ts._Sprite_Color(

                _Palette._greenblue._2,

                _Palette._greenblue._1_5

            );



        } else if (Term__Tile__Color__Greenblue__3(Id)) {

            ts._Sprite_Color(

                _Palette._greenblue._2_75,

                _Palette._greenblue._2_25

            );



        } else if (Term__Tile__Color__Blue_A__2(Id)) {

            ts._Sprite_Color(

                _Palette._blue.a._1_75,

                _Palette._blue.a._1_25

            );



        } else if (Term__Tile__Color__Blue_A__3(Id)) {

            ts._Sprite_Color(

                _Palette._blue.a._2_5,

                _Palette._blue.a._1_75

            );



        } else if (Term__Tile__Color__Blue_B__2(Id)) {

            ts._Sprite_Color(

                _Palette._blue.b._2,

                _Palette._blue.b._1_75

            );



        } else if (Term__Tile__Color__Blue_B__3(Id)) {

            ts._Sprite_Color(

                _Palette._blue.b._2_5,

                _Palette._blue.b._2

            );



        } else if (Term__Tile__Color__Purple_B__2(Id)) {

            ts._Sprite_Color(

                _Palette._purple.b._1,

                _Palette._purple.b._0_5

            );



        } else if (Term__Tile__Color__Purple_B__3(Id)) {

            ts._Sprite_Color(

                _Palette._purple.b._1_75,

                _Palette._purple.b._1_25

            );



        } else if (Term__Tile__Color__Pink_A__2(Id)) {

            ts._Sprite_Color(

                _Palette._pink.a._1_25,

                _Palette._pink.a._0_75

            );



        } else if (Term__Tile__Color__Pink_A__3(Id)) {

            ts._Sprite_Color(

                _Palette._pink.a._1_75,

                _Palette._pink.a._1_25

            );



        } else if (Term__Tile__Color__White(Id)) {

            // White is the only family whose pair mixes two palette groups: _grey._10 first and
            // _Palette.white second.
            ts._Sprite_Color(

                _Palette._grey._10,

                _Palette.white

            );



        // grey

        } else if (Term__Tile__Color__Grey__2(Id)) {

            // The three grey families and black all draw from _Palette._grey, each with a
            // different pair of steps: 30 and 20, 50 and 40, 70 and 60, 85 and 75.
            ts._Sprite_Color(

                _Palette._grey._30,

                _Palette._grey._20

            );



        } else if (Term__Tile__Color__Grey__3(Id)) {

            ts._Sprite_Color(

                _Palette._grey._50,

                _Palette._grey._40

            );



        } else if (Term__Tile__Color__Grey__4(Id)) {

            ts._Sprite_Color(

                _Palette._grey._70,

                _Palette._grey._60

            );



        } else if (Term__Tile__Color__Black(Id)) {

            // Black is the last test. An id that fails it and every earlier span ends the method
            // with no colour call.
            ts._Sprite_Color(

                _Palette._grey._85,

                _Palette._grey._75

            );

        }

    }



    /// <summary>
    /// Returns true when MyExtension.Inside_Equal places Id within brown_B's span from floor.top to
    /// square; the if and else only pass that result on. Every Term__Tile__Color method below
    /// follows this pattern for its own family.
    /// </summary>
    private bool Term__Tile__Color__Brown_B(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.brown_B.floor.top,

            _Tile.id.home.frame.brown_B.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Same span test for brown_A. In Tile__Color it decides the colour only after brown_B's test
    /// has failed.
    /// </summary>
    private bool Term__Tile__Color__Brown_A(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.brown_A.floor.top,

            _Tile.id.home.frame.brown_A.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    // red

    private bool Term__Tile__Color__Red__2(int Id) {

        // Red is split into _2 and _3 families, each bounded by its own floor.top and square ids.
        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.red._2.floor.top,

            _Tile.id.home.frame.red._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Red__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.red._3.floor.top,

            _Tile.id.home.frame.red._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    // orange

    private bool Term__Tile__Color__Orange_A__2(int Id) {

        // Orange A step 2 span. Like the others, its bounds come from _Tile.id and are not
        // restated here.
        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.orange_A._2.floor.top,

            _Tile.id.home.frame.orange_A._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Orange_A__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.orange_A._3.floor.top,

            _Tile.id.home.frame.orange_A._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Orange_B__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.orange_B._2.floor.top,

            _Tile.id.home.frame.orange_B._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Orange_B__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.orange_B._3.floor.top,

            _Tile.id.home.frame.orange_B._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Yellow(int Id) {

        // Yellow has no step index, so its span uses yellow.floor.top and yellow.square directly.
        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.yellow.floor.top,

            _Tile.id.home.frame.yellow.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    // green

    private bool Term__Tile__Color__Green_A__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.green_A._2.floor.top,

            _Tile.id.home.frame.green_A._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Green_A__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.green_A._3.floor.top,

            _Tile.id.home.frame.green_A._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Green_B__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.green_B._2.floor.top,

            _Tile.id.home.frame.green_B._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Green_B__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.green_B._3.floor.top,

            _Tile.id.home.frame.green_B._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Greenblue__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.greenblue._2.floor.top,

            _Tile.id.home.frame.greenblue._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Greenblue__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.greenblue._3.floor.top,

            _Tile.id.home.frame.greenblue._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Blue_A__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.blue_A._2.floor.top,

            _Tile.id.home.frame.blue_A._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Blue_A__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.blue_A._3.floor.top,

            _Tile.id.home.frame.blue_A._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Blue_B__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.blue_B._2.floor.top,

            _Tile.id.home.frame.blue_B._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Blue_B__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.blue_B._3.floor.top,

            _Tile.id.home.frame.blue_B._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Purple_B__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.purple_B._2.floor.top,

            _Tile.id.home.frame.purple_B._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Purple_B__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.purple_B._3.floor.top,

            _Tile.id.home.frame.purple_B._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Pink_A__2(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.pink_A._2.floor.top,

            _Tile.id.home.frame.pink_A._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Pink_A__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.pink_A._3.floor.top,

            _Tile.id.home.frame.pink_A._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__White(int Id) {

        // White's span, bounded by its own floor.top and square ids like every coloured family.
        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.white.floor.top,

            _Tile.id.home.frame.white.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    // grey

    private bool Term__Tile__Color__Grey__2(int Id) {

        // The grey families start at _2; no grey._1 span is tested.
        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.grey._2.floor.top,

            _Tile.id.home.frame.grey._2.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Grey__3(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.grey._3.floor.top,

            _Tile.id.home.frame.grey._3.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Grey__4(int Id) {

        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.grey._4.floor.top,

            _Tile.id.home.frame.grey._4.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Color__Black(int Id) {

        // Black's span is the last one Tile__Color tries.
        if (MyExtension.Inside_Equal(

            Id,

            _Tile.id.home.frame.black.floor.top,

            _Tile.id.home.frame.black.square

        )) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Compares Id for equality with the floor.top id of each of the 28 colour families, so unlike
    /// the colour tests it does not depend on ids being contiguous. Adding a colour family means
    /// adding it here, in the other shape tests, in Tile__Color and in every per-colour chain.
    /// </summary>
    public bool Term__Tile__Floor__Top(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.floor.top ||

            Id == _Tile.id.home.frame.brown_A.floor.top ||

            Id == _Tile.id.home.frame.red._2.floor.top ||

            Id == _Tile.id.home.frame.red._3.floor.top ||

            Id == _Tile.id.home.frame.orange_A._2.floor.top ||

            Id == _Tile.id.home.frame.orange_A._3.floor.top ||

            Id == _Tile.id.home.frame.orange_B._2.floor.top ||

            Id == _Tile.id.home.frame.orange_B._3.floor.top ||

            Id == _Tile.id.home.frame.yellow.floor.top ||

            Id == _Tile.id.home.frame.green_A._2.floor.top ||

            Id == _Tile.id.home.frame.green_A._3.floor.top ||

            Id == _Tile.id.home.frame.green_B._2.floor.top ||

            Id == _Tile.id.home.frame.green_B._3.floor.top ||

            Id == _Tile.id.home.frame.greenblue._2.floor.top ||

            Id == _Tile.id.home.frame.greenblue._3.floor.top ||

            Id == _Tile.id.home.frame.blue_A._2.floor.top ||

            Id == _Tile.id.home.frame.blue_A._3.floor.top ||

            Id == _Tile.id.home.frame.blue_B._2.floor.top ||

            Id == _Tile.id.home.frame.blue_B._3.floor.top ||

            Id == _Tile.id.home.frame.purple_B._2.floor.top ||

            Id == _Tile.id.home.frame.purple_B._3.floor.top ||

            Id == _Tile.id.home.frame.pink_A._2.floor.top ||

            Id == _Tile.id.home.frame.pink_A._3.floor.top ||

            Id == _Tile.id.home.frame.white.floor.top ||

            Id == _Tile.id.home.frame.grey._2.floor.top ||

            Id == _Tile.id.home.frame.grey._3.floor.top ||

            Id == _Tile.id.home.frame.grey._4.floor.top ||

            Id == _Tile.id.home.frame.black.floor.top

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Neighbour-aware path for a floor top piece. It prepares ts and looks up the neighbour
    /// columns. It then runs the per-colour check that may raise the x_Left, x_Right, slope_Left,
    /// slope_Right and y_Bottom flags, and builds the sprite in Tile__Floor__Top__Set. The set-up
    /// steps match Tile__Floor__Top__Slot, which skips only the neighbour work.
    /// </summary>
    private void Tile__Floor__Top(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        // Floor top and bottom ask for 6 here; floor slopes, horizontal planes, vertical and
        // two-cell pieces ask for 2.
        ts.Same_Container(

            6

        );



        // Omni slot for floor pieces; the slope, vertical and two-cell pieces use the vertical or
        // horizontal slot calls instead.
        ts.Same_Slot_Omni();



        // slope_Left and slope_Right are indices into ts.tp.term. Setting them to 4 and 5 gives
        // the two slope flags their own slots before any check writes ts.tp.term[ts.tp.slope_Left]
        // or ts.tp.term[ts.tp.slope_Right].
        MyBehaviour.Set(

            ref ts.tp.slope_Left,

            4

        );



        MyBehaviour.Set(

            ref ts.tp.slope_Right,

            5

        );



        // Called before the checks, because they read ts.tp.loop.x_Left._1 and
        // ts.tp.loop.x_Right._1 as the columns beside X.
        ts.Check_Same_Horizontal_Loop(X);



        // Outside the world rows the whole colour chain is skipped, but Tile__Floor__Top__Set
        // still runs afterwards with only the flags left by the set-up calls. Each branch body is
        // empty: the check does the work in its condition and returns true only for the family
        // whose floor.top equals Id, which stops the chain there.
        if (mag.tile.Inside__World__Y(Y)) {

            // brown

            if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_B

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_A

            )) {

            // red

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._3

            )) {

            // orange

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.yellow

            )) {

            // green

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.white

            )) {

            // grey

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._2

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._3

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._4

            )) {

            } else if (Term__Tile__Floor__Top__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.black

            )) {

            }

        }



        // Runs whether or not a family matched. When reached from _Set, Term__Tile__Floor__Top has
        // already ensured some family owns Id.
        Tile__Floor__Top__Set(Id);

    }



    /// <summary>
    /// Returns false at once unless Id is this Frame's floor.top. Otherwise it raises x_Left or
    /// x_Right when the neighbour column holds the same top id at Depth, or this frame's slope at
    /// the slope's depth; a slope there also raises slope_Left or slope_Right. It raises y_Bottom
    /// when the cell below at Depth is this frame's floor.bottom. After a match it returns true
    /// even if no flag was raised.
    /// </summary>
    private bool Term__Tile__Floor__Top__Check(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.floor.top) {

            // Same-layer neighbour. It is compared with Id, so only the identical top piece of
            // this colour counts as joined.
            int id = Tiles[

                ts.tp.loop.x_Left._1,

                Y,

                Depth

            ].id;



            // Slope pieces are read at the depth _Tile.tiles records for the left slope id, which
            // need not equal Depth.
            int depth = _Tile.tiles[

                Frame.floor.slope.left

            ].depth;



            int id_Loop = Tiles[

                ts.tp.loop.x_Left._1,

                Y,

                depth

            ].id;



            // Example: a top with this frame's left slope in the left column sets x_Left and
            // slope_Left; the same top with a plain matching top beside it sets x_Left only.
            if (id == Id ||

                id_Loop == Frame.floor.slope.left

            ) {

                MyBehaviour.True(

                    ref ts.tp.term[

                        ts.tp.x_Left

                    ]

                );



                if (id_Loop == Frame.floor.slope.left) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.slope_Left

                        ]

                    );

                }

            }



            // The right side repeats the steps. id, depth and id_Loop are reused variables, so
            // each side reads fresh values.
            id = Tiles[

                ts.tp.loop.x_Right._1,

                Y,

                Depth

            ].id;



            // Depth for the right slope comes from its own _Tile.tiles entry, not from the left
            // slope's.
            depth = _Tile.tiles[

                Frame.floor.slope.right

            ].depth;



            id_Loop = Tiles[

                ts.tp.loop.x_Right._1,

                Y,

                depth

            ].id;



            if (id == Id ||

                id_Loop == Frame.floor.slope.right

            ) {

                MyBehaviour.True(

                    ref ts.tp.term[

                        ts.tp.x_Right

                    ]

                );



                if (id_Loop == Frame.floor.slope.right) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.slope_Right

                        ]

                    );

                }

            }



            // Example: at Y = 0, y_Bottom is -1. If Inside__World__Y rejects it, this method
            // raises no y_Bottom flag and the Set method picks str_Bottom.
            int y_Bottom = Y - 1;



            if (mag.tile.Inside__World__Y(

                y_Bottom

            )) {

                id = Tiles[

                    X,

                    y_Bottom,

                    Depth

                ].id;



                // Only this frame's bottom piece below counts; a bottom of another colour leaves
                // the flag alone.
                if (id == Frame.floor.bottom) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.y_Bottom

                        ]

                    );

                }

            }



            // true stops the caller's else-if chain. It means this frame owns Id, not that any
            // neighbour matched.
            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Builds a floor top sprite from Id alone, without Tiles or a position. It repeats the set-up
    /// of Tile__Floor__Top but runs no neighbour check, so the name depends on whatever ts.tp.term
    /// holds after Same_Container and Same_Slot_Omni.
    /// </summary>
    public void Tile__Floor__Top__Slot(int Id) {

        ts.Same_Container(

            6

        );



        ts.Same_Slot_Omni();



        MyBehaviour.Set(

            ref ts.tp.slope_Left,

            4

        );



        MyBehaviour.Set(

            ref ts.tp.slope_Right,

            5

        );



        Tile__Floor__Top__Set(Id);

    }



    /// <summary>
    /// Last stage of both floor top paths. It starts a fresh name from the floor top sprite, adds a
    /// vertical part and then horizontal parts from the term flags, refreshes the sprite and
    /// applies the colour.
    /// </summary>
    private void Tile__Floor__Top__Set(int Id) {

        // Every Set method here passes 2 as the second argument. The last argument is true for all
        // floor pieces and false for horizontal plane and horizontal slope pieces.
        ts.Tile_Reset_Multi(

            Id,

            2,

            _tiLe.sprite_Name.floor.top,

            true

        );



        // s is the index given to every _String_Add call in this method and stays 0.
        int s = 0;



        // A matching bottom piece below gives str_Top, otherwise str_Bottom, so a top with nothing
        // of its own colour under it takes the str_Bottom part.
        if (ts.tp.term[ts.tp.y_Bottom]) {

            ts._String_Add(

                MyBehaviour.str_Top,

                s

            );



        } else {

            ts._String_Add(

                MyBehaviour.str_Bottom,

                s

            );

        }



        // Runs before the slope parts, so any Slope text below is added after what
        // Directions_Horizontal writes.
        ts.name.Directions_Horizontal();



        // With neighbours on both sides, the part added names the slope's side. Both sides give
        // Slope plus Horizontal, left only gives Slope plus Left, right only gives Slope plus
        // Right, and no slope adds nothing.
        if (ts.tp.term[ts.tp.x_Left] &&

            ts.tp.term[ts.tp.x_Right]

        ) {

            // Example: left column holds this frame's left slope and right column a plain top.
            // x_Left, x_Right and slope_Left are true and slope_Right false, so the second branch
            // appends str_Slope + str_Left.
            if (ts.tp.term[ts.tp.slope_Left] && ts.tp.term[ts.tp.slope_Right]) {

                ts._String_Add(

                    MyBehaviour.str_Slope +

                    MyBehaviour.str_Horizontal,

                    s

                );



            } else if (ts.tp.term[ts.tp.slope_Left] && !ts.tp.term[ts.tp.slope_Right]) {

                ts._String_Add(

                    MyBehaviour.str_Slope +

                    MyBehaviour.str_Left,

                    s

                );



            } else if (!ts.tp.term[ts.tp.slope_Left] && ts.tp.term[ts.tp.slope_Right]) {

                ts._String_Add(

                    MyBehaviour.str_Slope +

                    MyBehaviour.str_Right,

                    s

                );

            }



        } else if (ts.tp.term[ts.tp.slope_Left] ||

            ts.tp.term[ts.tp.slope_Right]

        ) {

            // The check raises a slope flag only together with the x flag of the same side, so
            // this branch covers a slope on one side and no neighbour on the other. It appends a
            // bare str_Slope without naming the side.
            ts._String_Add(

                MyBehaviour.str_Slope,

                s

            );

        }



        // Refresh follows the completed name, and Tile__Color then tints the refreshed sprite.
        ts._Sprites_Refresh();



        Tile__Color(Id);

    }



    /// <summary>
    /// Equality test over the 28 floor.bottom ids, built the same way as Term__Tile__Floor__Top.
    /// </summary>
    public bool Term__Tile__Floor__Bottom(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.floor.bottom ||

            Id == _Tile.id.home.frame.brown_A.floor.bottom ||

            Id == _Tile.id.home.frame.red._2.floor.bottom ||

            Id == _Tile.id.home.frame.red._3.floor.bottom ||

            Id == _Tile.id.home.frame.orange_A._2.floor.bottom ||

            Id == _Tile.id.home.frame.orange_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.orange_B._2.floor.bottom ||

            Id == _Tile.id.home.frame.orange_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.yellow.floor.bottom ||

            Id == _Tile.id.home.frame.green_A._2.floor.bottom ||

            Id == _Tile.id.home.frame.green_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.green_B._2.floor.bottom ||

            Id == _Tile.id.home.frame.green_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.greenblue._2.floor.bottom ||

            Id == _Tile.id.home.frame.greenblue._3.floor.bottom ||

            Id == _Tile.id.home.frame.blue_A._2.floor.bottom ||

            Id == _Tile.id.home.frame.blue_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.blue_B._2.floor.bottom ||

            Id == _Tile.id.home.frame.blue_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.purple_B._2.floor.bottom ||

            Id == _Tile.id.home.frame.purple_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.pink_A._2.floor.bottom ||

            Id == _Tile.id.home.frame.pink_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.white.floor.bottom ||

            Id == _Tile.id.home.frame.grey._2.floor.bottom ||

            Id == _Tile.id.home.frame.grey._3.floor.bottom ||

            Id == _Tile.id.home.frame.grey._4.floor.bottom ||

            Id == _Tile.id.home.frame.black.floor.bottom

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Works like the top handler, but it also runs ts.Check_Same_Vertical with the bottom id
    /// before the colour chain. Its per-colour check looks at the row above rather than the row
    /// below.
    /// </summary>
    private void Tile__Floor__Bottom(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        // Same container count 6 as the floor top, so both floor pieces are prepared alike before
        // their checks.
        ts.Same_Container(

            6

        );



        ts.Same_Slot_Omni();



        MyBehaviour.Set(

            ref ts.tp.slope_Left,

            4

        );



        MyBehaviour.Set(

            ref ts.tp.slope_Right,

            5

        );



        // Needed before the chain, because the check reads ts.tp.loop.x_Left._1 and x_Right._1.
        ts.Check_Same_Horizontal_Loop(X);

        // This vertical check uses Id itself; the per-colour check runs it again with the frame's
        // floor.top id.
        ts.Check_Same_Vertical(

            Tiles,

            Depth,

            X,

            Y,

            I,

            J,

            Id

        );



        // Same gate as the top handler: outside the world rows the chain is skipped, but
        // Tile__Floor__Bottom__Set still runs.
        if (mag.tile.Inside__World__Y(Y)) {

            // brown

            if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_B

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_A

            )) {

            // red

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._3

            )) {

            // orange

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.yellow

            )) {

            // green

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.white

            )) {

            // grey

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._2

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._3

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._4

            )) {

            } else if (Term__Tile__Floor__Bottom__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.black

            )) {

            }

        }



        // Always reached, so the bottom sprite is rebuilt even when no family check ran.
        Tile__Floor__Bottom__Set(Id);

    }



    /// <summary>
    /// Returns false unless Id is this Frame's floor.bottom. It raises slope_Left only when both
    /// the cell above and the left neighbour hold this frame's left slope, and slope_Right only
    /// when both hold the right slope. It then repeats the vertical check with floor.top. It never
    /// sets x_Left, x_Right or y_Bottom itself.
    /// </summary>
    private bool Term__Tile__Floor__Bottom__Check(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.floor.bottom) {

            // Example: on the top world row, y_Top is one past the last row. If Inside__World__Y
            // rejects it, no slope flag is raised, but the vertical check below still runs.
            int y_Top = Y + 1;



            if (mag.tile.Inside__World__Y(y_Top)) {

                // One depth, taken from the left slope's _Tile.tiles entry, serves both slope
                // tests, including the right one.
                int depth = _Tile.tiles[

                    Frame.floor.slope.left

                ].depth;



                // The cell above is read once and compared against both slope ids.
                int id = Tiles[

                    X,

                    y_Top,

                    depth

                ].id;



                int id_Loop = Tiles[

                    ts.tp.loop.x_Left._1,

                    Y,

                    depth

                ].id;



                // Both conditions must hold. Example: a left slope above with an empty left column
                // raises nothing.
                if (id == Frame.floor.slope.left &&

                    id_Loop == Frame.floor.slope.left

                ) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.slope_Left

                        ]

                    );

                }



                // Only id_Loop is reread, from the right column at the same depth; id still holds
                // the cell above.
                id_Loop = Tiles[

                    ts.tp.loop.x_Right._1,

                    Y,

                    depth

                ].id;



                if (id == Frame.floor.slope.right &&

                    id_Loop == Frame.floor.slope.right

                ) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.slope_Right

                        ]

                    );

                }

            }



            // Runs whether or not the row above exists, passing Frame.floor.top where the
            // handler's earlier call passed Id.
            ts.Check_Same_Vertical(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Frame.floor.top

            );



            // true ends the caller's chain at this frame.
            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Id-only path for a floor bottom. It has the same set-up as Tile__Floor__Bottom but no
    /// Check_Same_Vertical and no colour chain.
    /// </summary>
    public void Tile__Floor__Bottom__Slot(int Id) {

        ts.Same_Container(

            6

        );



        ts.Same_Slot_Omni();



        MyBehaviour.Set(

            ref ts.tp.slope_Left,

            4

        );



        MyBehaviour.Set(

            ref ts.tp.slope_Right,

            5

        );



        Tile__Floor__Bottom__Set(Id);

    }



    /// <summary>
    /// Slopes take priority. If either slope flag is set, a corner part and a top or bottom part
    /// are added; otherwise the name is finished by ts.name.Direction_Vertical(0).
    /// </summary>
    private void Tile__Floor__Bottom__Set(int Id) {

        // Fresh name from the floor bottom sprite. The true flag matches the other floor pieces.
        ts.Tile_Reset_Multi(

            Id,

            2,

            _tiLe.sprite_Name.floor.bottom,

            true

        );



        if (ts.tp.term[ts.tp.slope_Left] ||

            ts.tp.term[ts.tp.slope_Right]

        ) {

            // When both flags are set, the left corner wins. str_Corner + str_Right is used only
            // when slope_Left is false.
            if (ts.tp.term[ts.tp.slope_Left]) {

                ts._Strings_Add(

                    MyBehaviour.str_Corner +

                    MyBehaviour.str_Left

                );



            } else {

                ts._Strings_Add(

                    MyBehaviour.str_Corner +

                    MyBehaviour.str_Right

                );

            }



            // Used only when a slope is present. The bottom check never raises y_Bottom, so this
            // choice rests on the y_Bottom flag as earlier ts calls left it.
            int s = 0;



            if (ts.tp.term[ts.tp.y_Bottom]) {

                ts._String_Add(

                    MyBehaviour.str_Top,

                    s

                );



            } else {

                ts._String_Add(

                    MyBehaviour.str_Bottom,

                    s

                );

            }

        }



        else {

            // Without a slope the name gets no corner and no top or bottom part from this method.
            ts.name.Direction_Vertical(

                0

            );

        }



        // Refresh after naming; colour is applied last, as in every Set method.
        ts._Sprites_Refresh();



        Tile__Color(Id);



    }



    /// <summary>
    /// Equality test over the 28 floor.slope.left ids; _Set tries it only after the top and bottom
    /// tests fail.
    /// </summary>
    public bool Term__Tile__Floor__Slope__Left(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.floor.slope.left ||

            Id == _Tile.id.home.frame.brown_A.floor.slope.left ||

            Id == _Tile.id.home.frame.red._2.floor.slope.left ||

            Id == _Tile.id.home.frame.red._3.floor.slope.left ||

            Id == _Tile.id.home.frame.orange_A._2.floor.slope.left ||

            Id == _Tile.id.home.frame.orange_A._3.floor.slope.left ||

            Id == _Tile.id.home.frame.orange_B._2.floor.slope.left ||

            Id == _Tile.id.home.frame.orange_B._3.floor.slope.left ||

            Id == _Tile.id.home.frame.yellow.floor.slope.left ||

            Id == _Tile.id.home.frame.green_A._2.floor.slope.left ||

            Id == _Tile.id.home.frame.green_A._3.floor.slope.left ||

            Id == _Tile.id.home.frame.green_B._2.floor.slope.left ||

            Id == _Tile.id.home.frame.green_B._3.floor.slope.left ||

            Id == _Tile.id.home.frame.greenblue._2.floor.slope.left ||

            Id == _Tile.id.home.frame.greenblue._3.floor.slope.left ||

            Id == _Tile.id.home.frame.blue_A._2.floor.slope.left ||

            Id == _Tile.id.home.frame.blue_A._3.floor.slope.left ||

            Id == _Tile.id.home.frame.blue_B._2.floor.slope.left ||

            Id == _Tile.id.home.frame.blue_B._3.floor.slope.left ||

            Id == _Tile.id.home.frame.purple_B._2.floor.slope.left ||

            Id == _Tile.id.home.frame.purple_B._3.floor.slope.left ||

            Id == _Tile.id.home.frame.pink_A._2.floor.slope.left ||

            Id == _Tile.id.home.frame.pink_A._3.floor.slope.left ||

            Id == _Tile.id.home.frame.white.floor.slope.left ||

            Id == _Tile.id.home.frame.grey._2.floor.slope.left ||

            Id == _Tile.id.home.frame.grey._3.floor.slope.left ||

            Id == _Tile.id.home.frame.grey._4.floor.slope.left ||

            Id == _Tile.id.home.frame.black.floor.slope.left

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Floor slope piece leaning left. It uses container 2 and the vertical slot, clears is_Joint
    /// and looks up the neighbour columns. The per-colour check then decides y_Bottom and is_Joint
    /// before Tile__Floor__Slope__Left__Set runs.
    /// </summary>
    private void Tile__Floor__Slope__Left(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();

        // The check only ever sets is_Joint to true. Without this reset, a joint found for an
        // earlier tile would carry over in the shared ts.tp.
        MyBehaviour.False(

            ref ts.tp.is_Joint

        );



        // Must come before the chain, because the check reads both neighbour columns.
        ts.Check_Same_Horizontal_Loop(X);



        // Outside the world rows no check runs, and the Set method uses the cleared is_Joint and
        // whatever y_Bottom holds.
        if (mag.tile.Inside__World__Y(Y)) {

            // brown

            if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_B

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_A

            )) {

            // red

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._3

            )) {

            // orange

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.yellow

            )) {

            // green

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.white

            )) {

            // grey

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._2

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._3

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._4

            )) {

            } else if (Term__Tile__Floor__Slope__Left__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.black

            )) {

            }

        }



        // Always runs, so the slope sprite is rebuilt whether or not a family matched.
        Tile__Floor__Slope__Left__Set(Id);

    }



    /// <summary>
    /// Returns false unless Id is this Frame's left slope. It sets y_Bottom when the cell straight
    /// below is this frame's floor bottom and the cell below-left is the same left slope. It sets
    /// is_Joint when the right column holds this frame's floor top or right slope.
    /// </summary>
    private bool Term__Tile__Floor__Slope__Left__Check(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.floor.slope.left) {

            // The floor top's depth is used for the cell below and for the right neighbour's top
            // test; Depth is used for the slope comparisons.
            int depth = _Tile.tiles[

                Frame.floor.top

            ].depth;



            int y_Bottom = Y - 1;



            if (mag.tile.Inside__World__Y(y_Bottom)) {

                int id = Tiles[

                    X,

                    y_Bottom,

                    depth

                ].id;



                int id_Loop = Tiles[

                    ts.tp.loop.x_Left._1,

                    y_Bottom,

                    Depth

                ].id;



                // Example: slope at (5, 3), floor bottom at (5, 2) on the top's layer, and the
                // same slope at the left column on row 2 at Depth. Both hold, so y_Bottom is set
                // and the Set method adds str_Top.
                if (id == Frame.floor.bottom &&

                    id_Loop == Id

                ) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.y_Bottom

                        ]

                    );

                }

            }



            // Same column read on two layers: the top's depth for a floor top, and Depth for a
            // right slope.
            int id_ = Tiles[

                ts.tp.loop.x_Right._1,

                Y,

                depth

            ].id;



            int id_Loop_ = Tiles[

                ts.tp.loop.x_Right._1,

                Y,

                Depth

            ].id;



            // Either piece is enough for a joint. Neither one leaves is_Joint false from the
            // reset.
            if (id_ == Frame.floor.top ||

                id_Loop_ == Frame.floor.slope.right

            ) {

                MyBehaviour.True(

                    ref ts.tp.is_Joint

                );

            }



            // Returns true for the owning frame whether or not any flag was raised.
            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Id-only path. It clears is_Joint and builds the sprite, so is_Joint is always false here and
    /// y_Bottom is whatever the set-up calls left.
    /// </summary>
    public void Tile__Floor__Slope__Left__Slot(int Id) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();

        MyBehaviour.False(

            ref ts.tp.is_Joint

        );



        Tile__Floor__Slope__Left__Set(Id);

    }



    /// <summary>
    /// The base name is the floor stair sprite with str_Left appended. Then str_Top or str_Bottom
    /// is added at index s from y_Bottom, followed by whatever ts.name.Joints adds.
    /// </summary>
    private void Tile__Floor__Slope__Left__Set(int Id) {

        ts.Tile_Reset_Multi(

            Id,

            2,

            _tiLe.sprite_Name.floor.stair + MyBehaviour.str_Left,

            true

        );



        int s = 0;



        // Same top or bottom rule as the floor top: str_Top only when the y_Bottom flag is set.
        if (ts.tp.term[ts.tp.y_Bottom]) {

            ts._String_Add(

                MyBehaviour.str_Top,

                s

            );



        } else {

            ts._String_Add(

                MyBehaviour.str_Bottom,

                s

            );

        }



        // Joints runs after the top or bottom part and before the refresh.
        ts.name.Joints();



        ts._Sprites_Refresh();



        Tile__Color(Id);

    }



    /// <summary>
    /// Equality test over the 28 floor.slope.right ids.
    /// </summary>
    public bool Term__Tile__Floor__Slope__Right(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.floor.slope.right ||

            Id == _Tile.id.home.frame.brown_A.floor.slope.right ||

            Id == _Tile.id.home.frame.red._2.floor.slope.right ||

            Id == _Tile.id.home.frame.red._3.floor.slope.right ||

            Id == _Tile.id.home.frame.orange_A._2.floor.slope.right ||

            Id == _Tile.id.home.frame.orange_A._3.floor.slope.right ||

            Id == _Tile.id.home.frame.orange_B._2.floor.slope.right ||

            Id == _Tile.id.home.frame.orange_B._3.floor.slope.right ||

            Id == _Tile.id.home.frame.yellow.floor.slope.right ||

            Id == _Tile.id.home.frame.green_A._2.floor.slope.right ||

            Id == _Tile.id.home.frame.green_A._3.floor.slope.right ||

            Id == _Tile.id.home.frame.green_B._2.floor.slope.right ||

            Id == _Tile.id.home.frame.green_B._3.floor.slope.right ||

            Id == _Tile.id.home.frame.greenblue._2.floor.slope.right ||

            Id == _Tile.id.home.frame.greenblue._3.floor.slope.right ||

            Id == _Tile.id.home.frame.blue_A._2.floor.slope.right ||

            Id == _Tile.id.home.frame.blue_A._3.floor.slope.right ||

            Id == _Tile.id.home.frame.blue_B._2.floor.slope.right ||

            Id == _Tile.id.home.frame.blue_B._3.floor.slope.right ||

            Id == _Tile.id.home.frame.purple_B._2.floor.slope.right ||

            Id == _Tile.id.home.frame.purple_B._3.floor.slope.right ||

            Id == _Tile.id.home.frame.pink_A._2.floor.slope.right ||

            Id == _Tile.id.home.frame.pink_A._3.floor.slope.right ||

            Id == _Tile.id.home.frame.white.floor.slope.right ||

            Id == _Tile.id.home.frame.grey._2.floor.slope.right ||

            Id == _Tile.id.home.frame.grey._3.floor.slope.right ||

            Id == _Tile.id.home.frame.grey._4.floor.slope.right ||

            Id == _Tile.id.home.frame.black.floor.slope.right

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Mirror of the left floor slope handler: same set-up and is_Joint reset, with the right-slope
    /// per-colour check.
    /// </summary>
    private void Tile__Floor__Slope__Right(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();

        // Reset for the same reason as on the left: the check only raises is_Joint.
        MyBehaviour.False(

            ref ts.tp.is_Joint

        );



        ts.Check_Same_Horizontal_Loop(X);



        // Gated by the current row like the other floor handlers.
        if (mag.tile.Inside__World__Y(Y)) {

            // brown

            if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_B

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.brown_A

            )) {

            // red

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.red._3

            )) {

            // orange

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.orange_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.yellow

            )) {

            // green

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.green_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.greenblue._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.blue_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.purple_B._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.pink_A._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.white

            )) {

            // grey

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._2

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._3

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.grey._4

            )) {

            } else if (Term__Tile__Floor__Slope__Right__Check(

                Tiles,

                Depth,

                X,

                Y,

                I,

                J,

                Id,

                _Tile.id.home.frame.black

            )) {

            }

        }



        // Runs even when the chain was skipped.
        Tile__Floor__Slope__Right__Set(Id);

    }



    /// <summary>
    /// Returns false unless Id is this Frame's right slope. It sets y_Bottom when the cell below is
    /// this frame's floor bottom and the cell below-right is the same right slope. It sets is_Joint
    /// when the left column holds this frame's floor top or left slope.
    /// </summary>
    private bool Term__Tile__Floor__Slope__Right__Check(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.floor.slope.right) {

            // Depth of the floor top, used for the cell below and the left neighbour's top test.
            int depth = _Tile.tiles[

                Frame.floor.top

            ].depth;



            int y_Bottom = Y - 1;



            if (mag.tile.Inside__World__Y(y_Bottom)) {

                int id = Tiles[

                    X,

                    y_Bottom,

                    depth

                ].id;



                int id_Loop = Tiles[

                    ts.tp.loop.x_Right._1,

                    y_Bottom,

                    Depth

                ].id;



                // Example: slope at (5, 3), floor bottom at (5, 2) on the top's layer, and the
                // same right slope in the right column on row 2 at Depth. y_Bottom is set and Set
                // adds str_Top.
                if (id == Frame.floor.bottom &&

                    id_Loop == Id

                ) {

                    MyBehaviour.True(

                        ref ts.tp.term[

                            ts.tp.y_Bottom

                        ]

                    );

                }

            }



            int id_ = Tiles[

                ts.tp.loop.x_Left._1,

                Y,

                depth

            ].id;



            int id_Loop_ = Tiles[

                ts.tp.loop.x_Left._1,

                Y,

                Depth

            ].id;



            // A floor top or a left slope in the left column makes the joint, mirroring the left
            // slope's right-hand test.
            if (id_ == Frame.floor.top ||

                id_Loop_ == Frame.floor.slope.left

            ) {

                MyBehaviour.True(

                    ref ts.tp.is_Joint

                );

            }



            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Id-only path; is_Joint is always false here.
    /// </summary>
    public void Tile__Floor__Slope__Right__Slot(int Id) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();

        MyBehaviour.False(

            ref ts.tp.is_Joint

        );



        Tile__Floor__Slope__Right__Set(Id);

    }



    /// <summary>
    /// The base name is the floor stair sprite with str_Right appended; the rest follows the left
    /// slope's Set method.
    /// </summary>
    private void Tile__Floor__Slope__Right__Set(int Id) {

        ts.Tile_Reset_Multi(

            Id,

            2,

            _tiLe.sprite_Name.floor.stair + MyBehaviour.str_Right,

            true

        );



        int s = 0;



        // str_Top only when the y_Bottom flag is set, otherwise str_Bottom.
        if (ts.tp.term[ts.tp.y_Bottom]) {

            ts._String_Add(

                MyBehaviour.str_Top,

                s

            );



        } else {

            ts._String_Add(

                MyBehaviour.str_Bottom,

                s

            );

        }



        ts.name.Joints();



        ts._Sprites_Refresh();



        Tile__Color(Id);

    }



    /// <summary>
    /// Equality test over the 28 horizontal.plane ids.
    /// </summary>
    public bool Term__Tile__Horizontal__Plane(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.horizontal.plane ||

            Id == _Tile.id.home.frame.brown_A.horizontal.plane ||

            Id == _Tile.id.home.frame.red._2.horizontal.plane ||

            Id == _Tile.id.home.frame.red._3.horizontal.plane ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.plane ||

            Id == _Tile.id.home.frame.orange_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.plane ||

            Id == _Tile.id.home.frame.orange_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.yellow.horizontal.plane ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.plane ||

            Id == _Tile.id.home.frame.green_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.plane ||

            Id == _Tile.id.home.frame.green_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.plane ||

            Id == _Tile.id.home.frame.greenblue._3.horizontal.plane ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.plane ||

            Id == _Tile.id.home.frame.blue_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.plane ||

            Id == _Tile.id.home.frame.blue_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.plane ||

            Id == _Tile.id.home.frame.purple_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.plane ||

            Id == _Tile.id.home.frame.pink_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.white.horizontal.plane ||

            Id == _Tile.id.home.frame.grey._2.horizontal.plane ||

            Id == _Tile.id.home.frame.grey._3.horizontal.plane ||

            Id == _Tile.id.home.frame.grey._4.horizontal.plane ||

            Id == _Tile.id.home.frame.black.horizontal.plane

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Horizontal plane piece. Corner state is kept in two locals rather than in ts. They are
    /// passed by ref into the per-colour check and then by value into the Set method. This chain
    /// has no Inside__World__Y gate; the only bounds test is on the row above, inside the check.
    /// </summary>
    private void Tile__Horizontal__Plane(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        // Defaults mean no corner. corner_Direction is read only when is_Corner has become true.
        bool is_Corner = false;

        int corner_Direction = 0;



        ts.Same_Container(

            2

        );



        // Horizontal slot, as for the two-cell horizontal piece.
        ts.Same_Slot_Horizontal();

        // y_Top is stored in ts.tp rather than a local, and the check reads it back from there, so
        // it must be set before the chain.
        MyBehaviour.Set(

            ref ts.tp.y_Top,

            Y + 1

        );



        // Must come before the chain, because the check reads both neighbour columns.
        ts.Check_Same_Horizontal_Loop(X);



        // Each check receives the corner locals by ref. Only the owning frame's check can write
        // them, and the chain stops there.
        if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.brown_B

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.brown_A

        )) {

        // red

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.red._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.red._3

        )) {

        // orange

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.orange_A._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.orange_A._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.orange_B._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.orange_B._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.yellow

        )) {

        // green

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.green_A._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.green_A._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.green_B._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.green_B._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.greenblue._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.greenblue._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.blue_A._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.blue_A._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.blue_B._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.blue_B._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.purple_B._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.purple_B._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.pink_A._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.pink_A._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.white

        )) {

        // grey

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.grey._2

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.grey._3

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.grey._4

        )) {

        } else if (Term__Tile__Horizontal__Plane__Check(

            Tiles,

            Depth,

            X,

            Y,

            Id,

            ref is_Corner,

            ref corner_Direction,

            _Tile.id.home.frame.black

        )) {

        }



        // Passes the corner result on; a plane with no corner gets false and 0.
        Tile__Horizontal__Plane__Set(Id, is_Corner, corner_Direction);

    }



    /// <summary>
    /// Returns false unless Id is this Frame's plane. It looks for a corner when the row above
    /// exists, where the same slope must sit both in a side column and directly above. It raises
    /// x_Left or x_Right when the side column holds a plane, or a stair or slope leaning the
    /// matching way.
    /// </summary>
    private bool Term__Tile__Horizontal__Plane__Check(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int Id,

        ref bool Is_Corner,

        ref int Corner_Direction,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.horizontal.plane) {

            // Two depths are used: the plane's own depth for plane neighbours, and the left
            // stair's depth for every stair and slope comparison, right ones included.
            int depth = _Tile.tiles[

                Frame.horizontal.plane

            ].depth;



            int depth_Stair = _Tile.tiles[

                Frame.horizontal.stair.left

            ].depth;



            // Only the upper limit is tested, with y_Top = Y + 1. Example: height 10 and Y = 9
            // give y_Top 10, which is not below 10, so no corner can be found, though the side
            // tests below still run.
            if (ts.tp.y_Top < mag.tile.world_Size.height) {

                int id_Loop = Tiles[

                    ts.tp.loop.x_Left._1,

                    Y,

                    depth_Stair

                ].id;



                int id = Tiles[

                    X,

                    ts.tp.y_Top,

                    depth_Stair

                ].id;



                // A left corner needs the left slope both in the left column on this row and
                // directly above.
                if (id_Loop == Frame.horizontal.slope.left &&

                    id     == Frame.horizontal.slope.left

                ) {

                    MyBehaviour.True(

                        ref Is_Corner

                    );



                    MyBehaviour.Set(

                        ref Corner_Direction,

                        MyBehaviour.left

                    );

                }



                id_Loop = Tiles[

                    ts.tp.loop.x_Right._1,

                    Y,

                    depth_Stair

                ].id;



                // The cell above is read again with the same indices, so id gets the same value as
                // before.
                id = Tiles[

                    X,

                    ts.tp.y_Top,

                    depth_Stair

                ].id;



                // If both corner conditions hold, the right test runs second and leaves
                // Corner_Direction at right, with Is_Corner still true.
                if (id_Loop == Frame.horizontal.slope.right &&

                    id     == Frame.horizontal.slope.right

                ) {

                    MyBehaviour.True(

                        ref Is_Corner

                    );



                    MyBehaviour.Set(

                        ref Corner_Direction,

                        MyBehaviour.right

                    );

                }

            }



            int id_ = Tiles[

                ts.tp.loop.x_Left._1,

                Y,

                depth

            ].id;



            int id_Loop_ = Tiles[

                ts.tp.loop.x_Left._1,

                Y,

                depth_Stair

            ].id;



            // On the left, a plane on the plane's layer, or a left stair or left slope on the
            // stair layer, counts as joined; right-leaning pieces do not.
            if (id_  == Frame.horizontal.plane ||

                id_Loop_ == Frame.horizontal.stair.left ||

                id_Loop_ == Frame.horizontal.slope.left

            ) {

                MyBehaviour.True(

                    ref ts.tp.term[

                        ts.tp.x_Left

                    ]

                );

            }



            id_ = Tiles[

                ts.tp.loop.x_Right._1,

                Y,

                depth

            ].id;



            id_Loop_ = Tiles[

                ts.tp.loop.x_Right._1,

                Y,

                depth_Stair

            ].id;



            // The right side mirrors the left, accepting only right stairs and right slopes
            // besides a plane.
            if (id_  == Frame.horizontal.plane ||

                id_Loop_ == Frame.horizontal.stair.right ||

                id_Loop_ == Frame.horizontal.slope.right

            ) {

                MyBehaviour.True(

                    ref ts.tp.term[

                        ts.tp.x_Right

                    ]

                );

            }



            // Returns true for the owning frame whether or not a corner or side was found.
            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Id-only path with no corner and no grid scan, so Set falls through to
    /// ts.name.Directions_Horizontal. ts.tp.y_Top is not set here.
    /// </summary>
    public void Tile__Horizontal__Plane__Slot(int Id) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Horizontal();



        Tile__Horizontal__Plane__Set(

            Id,

            false,

            0

        );

    }



    /// <summary>
    /// Resets the name to the plane sprite, sets the depth, then adds either the corner parts or
    /// the directional parts, refreshes and colours.
    /// </summary>
    private void Tile__Horizontal__Plane__Set(int Id, bool Is_Corner, int Corner_Direction) {

        // The last argument is false here, unlike the floor pieces.
        ts.Tile_Reset_Multi(

            Id,

            2,

            _tiLe.sprite_Name.horizontal.plane,

            false

        );



        // Called after the reset and before any suffix. The horizontal slope Set methods call it
        // too, but after their Left or Right part.
        ts.Sprite_Multi_Depth(

            2

        );



        // A corner replaces the directional naming: Corner plus Slope, then the side, then Single
        // or Joint depending on the opposite side.
        if (Is_Corner) {

            ts._Strings_Add(

                MyBehaviour.str_Corner +

                MyBehaviour.str_Slope

            );



            // Example: a left corner with nothing joinable in the right column leaves x_Right
            // false, so the parts are Corner plus Slope, Left, Single.
            if (Corner_Direction == MyBehaviour.left) {

                ts._Strings_Add(

                    MyBehaviour.str_Left

                );



                if (!ts.tp.term[ts.tp.x_Right]) {

                    ts._Strings_Add(

                        MyBehaviour.str_Single

                    );



                } else {

                    ts._Strings_Add(

                        MyBehaviour.str_Joint

                    );

                }



            } else {

                // Is_Corner is only raised together with a direction, so this branch is the right
                // corner. It looks at x_Left for Single or Joint.
                ts._Strings_Add(

                    MyBehaviour.str_Right

                );



                if (!ts.tp.term[ts.tp.x_Left]) {

                    ts._Strings_Add(

                        MyBehaviour.str_Single

                    );



                } else {

                    ts._Strings_Add(

                        MyBehaviour.str_Joint

                    );

                }

            }



        } else {

            // With no corner, naming is left to the same ts.name call the floor top uses.
            ts.name.Directions_Horizontal();

        }



        ts._Sprites_Refresh();



        Tile__Color(Id);

    }



    /// <summary>
    /// Accepts both kinds of left-leaning horizontal piece, stairs and slopes. The Set method tells
    /// them apart again with the same two tests.
    /// </summary>
    public bool Term__Tile__Horizontal__Slope__Left(int Id) {

        if (Term__Tile__Horizontal__Slope__Left__Stair(Id) ||

            Term__Tile__Horizontal__Slope__Left__Slope(Id)

        ) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Horizontal__Slope__Left__Stair(int Id) {

        // Equality over the 28 horizontal.stair.left ids. The Slot method and the Set method also
        // call this on its own.
        if (Id == _Tile.id.home.frame.brown_B.horizontal.stair.left ||

            Id == _Tile.id.home.frame.brown_A.horizontal.stair.left ||

            Id == _Tile.id.home.frame.red._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.red._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.orange_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.orange_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.yellow.horizontal.stair.left ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.green_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.green_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.greenblue._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.blue_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.blue_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.purple_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.pink_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.white.horizontal.stair.left ||

            Id == _Tile.id.home.frame.grey._2.horizontal.stair.left ||

            Id == _Tile.id.home.frame.grey._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.grey._4.horizontal.stair.left ||

            Id == _Tile.id.home.frame.black.horizontal.stair.left

        ) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Horizontal__Slope__Left__Slope(int Id) {

        // Equality over the 28 horizontal.slope.left ids. The Set method uses it to pick the slope
        // sprite.
        if (Id == _Tile.id.home.frame.brown_B.horizontal.slope.left ||

            Id == _Tile.id.home.frame.brown_A.horizontal.slope.left ||

            Id == _Tile.id.home.frame.red._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.red._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.orange_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.orange_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.yellow.horizontal.slope.left ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.green_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.green_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.greenblue._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.blue_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.blue_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.purple_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.pink_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.white.horizontal.slope.left ||

            Id == _Tile.id.home.frame.grey._2.horizontal.slope.left ||

            Id == _Tile.id.home.frame.grey._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.grey._4.horizontal.slope.left ||

            Id == _Tile.id.home.frame.black.horizontal.slope.left

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Unlike the other neighbour-aware handlers, this one makes no Same_Container or slot call. It
    /// clears is_Joint, looks up the right-hand column with ts.Check_Same_Right_Loop, and asks the
    /// per-colour check whether that column joins on.
    /// </summary>
    private void Tile__Horizontal__Slope__Left(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        // The shared joint test only ever sets is_Joint to true, so it must start false for each
        // tile.
        MyBehaviour.False(

            ref ts.tp.is_Joint

        );



        // Only the right side matters for a left piece. Only that column is looked up, and the
        // chain passes ts.tp.loop.x_Right._1 as X_Loop.
        ts.Check_Same_Right_Loop(X);



        // There is no world-row gate: the shared test reads row Y in column X_Loop directly.
        if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.brown_B

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.brown_A

        )) {

        // red

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.red._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.red._3

        )) {

        // orange

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.orange_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.orange_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.orange_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.orange_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.yellow

        )) {

        // green

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.green_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.green_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.green_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.green_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.greenblue._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.greenblue._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.blue_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.blue_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.blue_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.blue_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.purple_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.purple_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.pink_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.pink_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.white

        )) {

        // grey

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.grey._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.grey._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.grey._4

        )) {

        } else if (Term__Tile__Horizontal__Slope__Left__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Right._1,

            _Tile.id.home.frame.black

        )) {

        }



        // Always runs, so a left piece is rebuilt even when no family claimed it.
        Tile__Horizontal__Slope__Left__Set(Id);

    }



    /// <summary>
    /// Returns false unless Id is this Frame's left stair or left slope. On a match it asks
    /// Tile__Horizontal__Slope__Check whether the right column holds this frame's plane, right
    /// stair or right slope.
    /// </summary>
    private bool Term__Tile__Horizontal__Slope__Left__Check(

        Tile__Manager.Tile[,,] Tiles,

        int X,

        int Y,

        int Id,

        ref bool is_Joint,

        int X_Loop,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.horizontal.stair.left ||

            Id == Frame.horizontal.slope.left

        ) {

            // Writes ts.tp.is_Joint directly, the same field every caller passes in as is_Joint.
            Tile__Horizontal__Slope__Check(

                Tiles,

                X,

                Y,

                ref ts.tp.is_Joint,

                X_Loop,

                Frame.horizontal.plane,

                Frame.horizontal.stair.right,

                Frame.horizontal.slope.right

            );



            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Id-only path. There is no grid to look at, so is_Joint is handed to MyBehaviour.Active
    /// together with whether Id is a left stair id, in place of the neighbour test.
    /// </summary>
    public void Tile__Horizontal__Slope__Left__Slot(int Id) {

        MyBehaviour.Active(

            ref ts.tp.is_Joint,

            Term__Tile__Horizontal__Slope__Left__Stair(Id)

        );



        Tile__Horizontal__Slope__Left__Set(Id);

    }



    /// <summary>
    /// Resets with an empty name, then sets the base at index 0 through _Sets_Sprite_Name, choosing
    /// the stair or slope sprite by Id. From _Set one branch always matches. From the Slot method,
    /// an id outside both lists keeps the empty name plus the parts added below.
    /// </summary>
    private void Tile__Horizontal__Slope__Left__Set(int Id) {

        ts.Tile_Reset_Multi(

            Id,

            2,

            string.Empty,

            false

        );



        if (Term__Tile__Horizontal__Slope__Left__Stair(Id)) {

            ts._Sets_Sprite_Name(

                _tiLe.sprite_Name.horizontal.stair,

                0

            );



        } else if (Term__Tile__Horizontal__Slope__Left__Slope(Id)) {

            ts._Sets_Sprite_Name(

                _tiLe.sprite_Name.horizontal.slope,

                0

            );

        }

        

        // str_Left is appended for both stairs and slopes, after the base name.
        ts._Strings_Add(

            MyBehaviour.str_Left

        );



        // Depth 2 is set after the side part; the plane sets it before its parts.
        ts.Sprite_Multi_Depth(

            2

        );



        // Joints follows the depth call, as in the floor slope Set methods.
        ts.name.Joints();



        ts._Sprites_Refresh();



        Tile__Color(Id);

    }



    /// <summary>
    /// Right-leaning counterpart: true for any right stair or right slope id.
    /// </summary>
    public bool Term__Tile__Horizontal__Slope__Right(int Id) {

        if (Term__Tile__Horizontal__Slope__Right__Stair(Id) ||

            Term__Tile__Horizontal__Slope__Right__Slope(Id)

        ) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Horizontal__Slope__Right__Stair(int Id) {

        // Equality over the 28 horizontal.stair.right ids.
        if (Id == _Tile.id.home.frame.brown_B.horizontal.stair.right ||

            Id == _Tile.id.home.frame.brown_A.horizontal.stair.right ||

            Id == _Tile.id.home.frame.red._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.red._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.orange_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.orange_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.yellow.horizontal.stair.right ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.green_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.green_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.greenblue._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.blue_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.blue_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.purple_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.pink_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.white.horizontal.stair.right ||

            Id == _Tile.id.home.frame.grey._2.horizontal.stair.right ||

            Id == _Tile.id.home.frame.grey._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.grey._4.horizontal.stair.right ||

            Id == _Tile.id.home.frame.black.horizontal.stair.right

        ) {

            return true;



        } else {

            return false;

        }

    }



    private bool Term__Tile__Horizontal__Slope__Right__Slope(int Id) {

        // Equality over the 28 horizontal.slope.right ids.
        if (Id == _Tile.id.home.frame.brown_B.horizontal.slope.right ||

            Id == _Tile.id.home.frame.brown_A.horizontal.slope.right ||

            Id == _Tile.id.home.frame.red._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.red._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.orange_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.orange_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.yellow.horizontal.slope.right ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.green_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.green_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.greenblue._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.blue_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.blue_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.purple_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.pink_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.white.horizontal.slope.right ||

            Id == _Tile.id.home.frame.grey._2.horizontal.slope.right ||

            Id == _Tile.id.home.frame.grey._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.grey._4.horizontal.slope.right ||

            Id == _Tile.id.home.frame.black.horizontal.slope.right

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Mirror of the left handler. It looks up only the left column with ts.Check_Same_Left_Loop
    /// and passes ts.tp.loop.x_Left._1 as X_Loop.
    /// </summary>
    private void Tile__Horizontal__Slope__Right(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        // Reset because the shared test can only raise the flag.
        MyBehaviour.False(

            ref ts.tp.is_Joint

        );



        // Must precede the chain, which reads ts.tp.loop.x_Left._1.
        ts.Check_Same_Left_Loop(X);



        if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.brown_B

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.brown_A

        )) {

        // red

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.red._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.red._3

        )) {

        // orange

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.orange_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.orange_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.orange_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.orange_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.yellow

        )) {

        // green

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.green_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.green_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.green_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.green_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.greenblue._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.greenblue._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.blue_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.blue_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.blue_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.blue_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.purple_B._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.purple_B._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.pink_A._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.pink_A._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.white

        )) {

        // grey

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.grey._2

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.grey._3

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.grey._4

        )) {

        } else if (Term__Tile__Horizontal__Slope__Right__Check(

            Tiles,

            X,

            Y,

            Id,

            ref ts.tp.is_Joint,

            ts.tp.loop.x_Left._1,

            _Tile.id.home.frame.black

        )) {

        }



        // Always runs, even when no family claimed Id.
        Tile__Horizontal__Slope__Right__Set(Id);

    }



    /// <summary>
    /// Returns false unless Id is this Frame's right stair or right slope. On a match it tests
    /// whether the left column holds this frame's plane, left stair or left slope.
    /// </summary>
    private bool Term__Tile__Horizontal__Slope__Right__Check(

        Tile__Manager.Tile[,,] Tiles,

        int X,

        int Y,

        int Id,

        ref bool is_Joint,

        int X_Loop,

        _Tile.Id.Home.Frame.Frame_ Frame

    ) {

        if (Id == Frame.horizontal.stair.right ||

            Id == Frame.horizontal.slope.right

        ) {

            // Passes the left-leaning ids, the opposite of the left piece's check.
            Tile__Horizontal__Slope__Check(

                Tiles,

                X,

                Y,

                ref ts.tp.is_Joint,

                X_Loop,

                Frame.horizontal.plane,

                Frame.horizontal.stair.left,

                Frame.horizontal.slope.left

            );



            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Id-only path. is_Joint is handed to MyBehaviour.Active with whether Id is a right stair id.
    /// </summary>
    public void Tile__Horizontal__Slope__Right__Slot(int Id) {

        MyBehaviour.Active(

            ref ts.tp.is_Joint,

            Term__Tile__Horizontal__Slope__Right__Stair(Id)

        );



        Tile__Horizontal__Slope__Right__Set(Id);

    }



    /// <summary>
    /// Same build as the left Set method with str_Right; an id outside both right lists keeps only
    /// the empty name and the suffixes.
    /// </summary>
    private void Tile__Horizontal__Slope__Right__Set(int Id) {

        ts.Tile_Reset_Multi(

            Id,

            2,

            string.Empty,

            false

        );



        if (Term__Tile__Horizontal__Slope__Right__Stair(Id)) {

            ts._Sets_Sprite_Name(

                _tiLe.sprite_Name.horizontal.stair,

                0

            );



        } else if (Term__Tile__Horizontal__Slope__Right__Slope(Id)) {

            ts._Sets_Sprite_Name(

                _tiLe.sprite_Name.horizontal.slope,

                0

            );

        }



        // str_Right is appended after the base name for both stairs and slopes.
        ts._Strings_Add(

            MyBehaviour.str_Right

        );



        ts.Sprite_Multi_Depth(

            2

        );



        ts.name.Joints();



        ts._Sprites_Refresh();



        Tile__Color(Id);

    }



    /// <summary>
    /// Joint test shared by both horizontal slope directions. The plane is looked up at its own
    /// depth and compared with Id_Plane, while the stair and slope are both compared at Id_Slope's
    /// depth. It only ever sets is_Joint to true and depends on the caller's earlier reset.
    /// </summary>
    private void Tile__Horizontal__Slope__Check(

        Tile__Manager.Tile[,,] Tiles,

        int X,

        int Y,

        ref bool is_Joint,

        int X_Loop,

        int Id_Plane,

        int Id_Stair,

        int Id_Slope

    ) {

        int depth = _Tile.tiles[

            Id_Plane

        ].depth;



        // Example: a left stair with a plane in X_Loop on the plane's layer makes id_Loop equal
        // Id_Plane. is_Joint becomes true even if the slope layer there is empty.
        int id_Loop = Tiles[

            X_Loop,

            Y,

            depth

        ].id;



        int depth_ = _Tile.tiles[

            Id_Slope

        ].depth;



        int id_Loop_ = Tiles[

            X_Loop,

            Y,

            depth_

        ].id;



        if (id_Loop == Id_Plane ||

            id_Loop_ == Id_Stair ||

            id_Loop_ == Id_Slope

        ) {

            MyBehaviour.True(

                ref is_Joint

            );

        }

    }



    /// <summary>
    /// Equality over the 28 vertical ids.
    /// </summary>
    public bool Term__Tile__Vertical(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.vertical ||

            Id == _Tile.id.home.frame.brown_A.vertical ||

            Id == _Tile.id.home.frame.red._2.vertical ||

            Id == _Tile.id.home.frame.red._3.vertical ||

            Id == _Tile.id.home.frame.orange_A._2.vertical ||

            Id == _Tile.id.home.frame.orange_A._3.vertical ||

            Id == _Tile.id.home.frame.orange_B._2.vertical ||

            Id == _Tile.id.home.frame.orange_B._3.vertical ||

            Id == _Tile.id.home.frame.yellow.vertical ||

            Id == _Tile.id.home.frame.green_A._2.vertical ||

            Id == _Tile.id.home.frame.green_A._3.vertical ||

            Id == _Tile.id.home.frame.green_B._2.vertical ||

            Id == _Tile.id.home.frame.green_B._3.vertical ||

            Id == _Tile.id.home.frame.greenblue._2.vertical ||

            Id == _Tile.id.home.frame.greenblue._3.vertical ||

            Id == _Tile.id.home.frame.blue_A._2.vertical ||

            Id == _Tile.id.home.frame.blue_A._3.vertical ||

            Id == _Tile.id.home.frame.blue_B._2.vertical ||

            Id == _Tile.id.home.frame.blue_B._3.vertical ||

            Id == _Tile.id.home.frame.purple_B._2.vertical ||

            Id == _Tile.id.home.frame.purple_B._3.vertical ||

            Id == _Tile.id.home.frame.pink_A._2.vertical ||

            Id == _Tile.id.home.frame.pink_A._3.vertical ||

            Id == _Tile.id.home.frame.white.vertical ||

            Id == _Tile.id.home.frame.grey._2.vertical ||

            Id == _Tile.id.home.frame.grey._3.vertical ||

            Id == _Tile.id.home.frame.grey._4.vertical ||

            Id == _Tile.id.home.frame.black.vertical

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Vertical piece: container 2, vertical slot, then ts.Check_Same_Vertical with the cell's own
    /// Id. There is no per-colour chain here.
    /// </summary>
    private void Tile__Vertical(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();



        ts.Check_Same_Vertical(

            Tiles,

            Depth,

            X,

            Y,

            I,

            J,

            Id

        );



        Tile__Vertical__Set(Id);

    }



    /// <summary>
    /// Id-only path; it skips Check_Same_Vertical.
    /// </summary>
    public void Tile__Vertical__Slot(int Id) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();



        Tile__Vertical__Set(Id);

    }



    /// <summary>
    /// The base name and index 0 go to ts.Sprite_Multi_Vertical with Id and 2, and the colour
    /// follows. No _Sprites_Refresh call appears here, unlike the floor and horizontal Set methods.
    /// </summary>
    private void Tile__Vertical__Set(int Id) {

        ts.Sprite_Multi_Vertical(

            Id,

            2,

            _tiLe.sprite_Name.vertical,

            0

        );



        Tile__Color(Id);

    }



    /// <summary>
    /// Equality over the 28 two.horizontal ids.
    /// </summary>
    public bool Term__Tile__Two__Horizontal(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.two.horizontal ||

            Id == _Tile.id.home.frame.brown_A.two.horizontal ||

            Id == _Tile.id.home.frame.red._2.two.horizontal ||

            Id == _Tile.id.home.frame.red._3.two.horizontal ||

            Id == _Tile.id.home.frame.orange_A._2.two.horizontal ||

            Id == _Tile.id.home.frame.orange_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.orange_B._2.two.horizontal ||

            Id == _Tile.id.home.frame.orange_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.yellow.two.horizontal ||

            Id == _Tile.id.home.frame.green_A._2.two.horizontal ||

            Id == _Tile.id.home.frame.green_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.green_B._2.two.horizontal ||

            Id == _Tile.id.home.frame.green_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.greenblue._2.two.horizontal ||

            Id == _Tile.id.home.frame.greenblue._3.two.horizontal ||

            Id == _Tile.id.home.frame.blue_A._2.two.horizontal ||

            Id == _Tile.id.home.frame.blue_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.blue_B._2.two.horizontal ||

            Id == _Tile.id.home.frame.blue_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.purple_B._2.two.horizontal ||

            Id == _Tile.id.home.frame.purple_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.pink_A._2.two.horizontal ||

            Id == _Tile.id.home.frame.pink_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.white.two.horizontal ||

            Id == _Tile.id.home.frame.grey._2.two.horizontal ||

            Id == _Tile.id.home.frame.grey._3.two.horizontal ||

            Id == _Tile.id.home.frame.grey._4.two.horizontal ||

            Id == _Tile.id.home.frame.black.two.horizontal

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Two-cell horizontal piece: container 2, horizontal slot, and ts.Check_Same_Horizontal with
    /// the cell's own Id.
    /// </summary>
    private void Tile__Two__Horizontal(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Horizontal();



        ts.Check_Same_Horizontal(

            Tiles,

            Depth,

            X,

            Y,

            I,

            J,

            Id

        );



        Tile__Two__Horizontal__Set(Id);

    }



    /// <summary>
    /// Id-only path; it skips Check_Same_Horizontal.
    /// </summary>
    public void Tile__Two__Horizontal__Slot(int Id) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Horizontal();



        Tile__Two__Horizontal__Set(Id);

    }



    /// <summary>
    /// Builds through ts.Sprite_Multi_Horizontal with index 0, then applies the colour.
    /// </summary>
    private void Tile__Two__Horizontal__Set(int Id) {

        ts.Sprite_Multi_Horizontal(

            Id,

            2,

            _tiLe.sprite_Name.two.horizontal,

            0

        );



        Tile__Color(Id);

    }



    /// <summary>
    /// Equality over the 28 two.vertical ids.
    /// </summary>
    public bool Term__Tile__Two__Vertical(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.two.vertical ||

            Id == _Tile.id.home.frame.brown_A.two.vertical ||

            Id == _Tile.id.home.frame.red._2.two.vertical ||

            Id == _Tile.id.home.frame.red._3.two.vertical ||

            Id == _Tile.id.home.frame.orange_A._2.two.vertical ||

            Id == _Tile.id.home.frame.orange_A._3.two.vertical ||

            Id == _Tile.id.home.frame.orange_B._2.two.vertical ||

            Id == _Tile.id.home.frame.orange_B._3.two.vertical ||

            Id == _Tile.id.home.frame.yellow.two.vertical ||

            Id == _Tile.id.home.frame.green_A._2.two.vertical ||

            Id == _Tile.id.home.frame.green_A._3.two.vertical ||

            Id == _Tile.id.home.frame.green_B._2.two.vertical ||

            Id == _Tile.id.home.frame.green_B._3.two.vertical ||

            Id == _Tile.id.home.frame.greenblue._2.two.vertical ||

            Id == _Tile.id.home.frame.greenblue._3.two.vertical ||

            Id == _Tile.id.home.frame.blue_A._2.two.vertical ||

            Id == _Tile.id.home.frame.blue_A._3.two.vertical ||

            Id == _Tile.id.home.frame.blue_B._2.two.vertical ||

            Id == _Tile.id.home.frame.blue_B._3.two.vertical ||

            Id == _Tile.id.home.frame.purple_B._2.two.vertical ||

            Id == _Tile.id.home.frame.purple_B._3.two.vertical ||

            Id == _Tile.id.home.frame.pink_A._2.two.vertical ||

            Id == _Tile.id.home.frame.pink_A._3.two.vertical ||

            Id == _Tile.id.home.frame.white.two.vertical ||

            Id == _Tile.id.home.frame.grey._2.two.vertical ||

            Id == _Tile.id.home.frame.grey._3.two.vertical ||

            Id == _Tile.id.home.frame.grey._4.two.vertical ||

            Id == _Tile.id.home.frame.black.two.vertical

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Two-cell vertical piece. It runs the same steps as Tile__Vertical and differs only in the
    /// sprite name its Set method passes.
    /// </summary>
    private void Tile__Two__Vertical(

        Tile__Manager.Tile[,,] Tiles,

        int Depth,

        int X,

        int Y,

        int I,

        int J,

        int Id



    ) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();



        ts.Check_Same_Vertical(

            Tiles,

            Depth,

            X,

            Y,

            I,

            J,

            Id

        );



        Tile__Two__Vertical__Set(Id);

    }



    /// <summary>
    /// Id-only path; it skips Check_Same_Vertical.
    /// </summary>
    public void Tile__Two__Vertical__Slot(int Id) {

        ts.Same_Container(

            2

        );



        ts.Same_Slot_Vertical();



        Tile__Two__Vertical__Set(Id);

    }



    /// <summary>
    /// Builds through ts.Sprite_Multi_Vertical with the two-cell vertical name and index 0.
    /// </summary>
    private void Tile__Two__Vertical__Set(int Id) {

        ts.Sprite_Multi_Vertical(

            Id,

            2,

            _tiLe.sprite_Name.two.vertical,

            0

        );



        Tile__Color(Id);

    }



    /// <summary>
    /// Public helper for pieces whose sprite never changes with neighbours: one ts.Sprite_Multi
    /// call with the given name and index 0, then the colour. Four and square use it, and no
    /// container or slot call runs first.
    /// </summary>
    public void Tile__Single(int Id, string Sprite_Name) {

        ts.Sprite_Multi(

            Id,

            2,

            Sprite_Name,

            0

        );



        Tile__Color(Id);

    }



    /// <summary>
    /// Equality over the 28 four ids.
    /// </summary>
    public bool Term__Tile__Four(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.four ||

            Id == _Tile.id.home.frame.brown_A.four ||

            Id == _Tile.id.home.frame.red._2.four ||

            Id == _Tile.id.home.frame.red._3.four ||

            Id == _Tile.id.home.frame.orange_A._2.four ||

            Id == _Tile.id.home.frame.orange_A._3.four ||

            Id == _Tile.id.home.frame.orange_B._2.four ||

            Id == _Tile.id.home.frame.orange_B._3.four ||

            Id == _Tile.id.home.frame.yellow.four ||

            Id == _Tile.id.home.frame.green_A._2.four ||

            Id == _Tile.id.home.frame.green_A._3.four ||

            Id == _Tile.id.home.frame.green_B._2.four ||

            Id == _Tile.id.home.frame.green_B._3.four ||

            Id == _Tile.id.home.frame.greenblue._2.four ||

            Id == _Tile.id.home.frame.greenblue._3.four ||

            Id == _Tile.id.home.frame.blue_A._2.four ||

            Id == _Tile.id.home.frame.blue_A._3.four ||

            Id == _Tile.id.home.frame.blue_B._2.four ||

            Id == _Tile.id.home.frame.blue_B._3.four ||

            Id == _Tile.id.home.frame.purple_B._2.four ||

            Id == _Tile.id.home.frame.purple_B._3.four ||

            Id == _Tile.id.home.frame.pink_A._2.four ||

            Id == _Tile.id.home.frame.pink_A._3.four ||

            Id == _Tile.id.home.frame.white.four ||

            Id == _Tile.id.home.frame.grey._2.four ||

            Id == _Tile.id.home.frame.grey._3.four ||

            Id == _Tile.id.home.frame.grey._4.four ||

            Id == _Tile.id.home.frame.black.four

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Needs no grid, so _Set passes only Id.
    /// </summary>
    public void Tile__Four(int Id) {

        Tile__Single(

            Id,

            _tiLe.sprite_Name.four

        );

    }



    /// <summary>
    /// Equality over the 28 square ids, the last family _Set tries.
    /// </summary>
    public bool Term__Tile__Square(int Id) {

        if (Id == _Tile.id.home.frame.brown_B.square ||

            Id == _Tile.id.home.frame.brown_A.square ||

            Id == _Tile.id.home.frame.red._2.square ||

            Id == _Tile.id.home.frame.red._3.square ||

            Id == _Tile.id.home.frame.orange_A._2.square ||

            Id == _Tile.id.home.frame.orange_A._3.square ||

            Id == _Tile.id.home.frame.orange_B._2.square ||

            Id == _Tile.id.home.frame.orange_B._3.square ||

            Id == _Tile.id.home.frame.yellow.square ||

            Id == _Tile.id.home.frame.green_A._2.square ||

            Id == _Tile.id.home.frame.green_A._3.square ||

            Id == _Tile.id.home.frame.green_B._2.square ||

            Id == _Tile.id.home.frame.green_B._3.square ||

            Id == _Tile.id.home.frame.greenblue._2.square ||

            Id == _Tile.id.home.frame.greenblue._3.square ||

            Id == _Tile.id.home.frame.blue_A._2.square ||

            Id == _Tile.id.home.frame.blue_A._3.square ||

            Id == _Tile.id.home.frame.blue_B._2.square ||

            Id == _Tile.id.home.frame.blue_B._3.square ||

            Id == _Tile.id.home.frame.purple_B._2.square ||

            Id == _Tile.id.home.frame.purple_B._3.square ||

            Id == _Tile.id.home.frame.pink_A._2.square ||

            Id == _Tile.id.home.frame.pink_A._3.square ||

            Id == _Tile.id.home.frame.white.square ||

            Id == _Tile.id.home.frame.grey._2.square ||

            Id == _Tile.id.home.frame.grey._3.square ||

            Id == _Tile.id.home.frame.grey._4.square ||

            Id == _Tile.id.home.frame.black.square

        ) {

            return true;



        } else {

            return false;

        }

    }



    /// <summary>
    /// Same as Tile__Four with the square name.
    /// </summary>
    public void Tile__Square(int Id) {

        Tile__Single(

            Id,

            _tiLe.sprite_Name.square

        );

    }

}
