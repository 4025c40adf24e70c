/*
 * Maps one tile Id from the home wallpaper group onto sprites held by the shared
 * Tile_Sprite__Manager `ts`. `_Set` tests the wallpaper pattern ranges first and the batten ranges
 * second; any other Id only triggers a refresh. Patterns get two layers: a back sprite, and a
 * shape sprite named at index 1. Each layer is tinted from a colour pair picked by hue and shade,
 * and `objs[1]` is rotated or flipped per variant. Battens first run a neighbour check that fills
 * `ts.tp.term`; `Batten__Set` then reads those flags to pick a single, middle or end piece and
 * applies one palette colour. All working state lives in `ts.tp`; this class holds only constant
 * names and stateless predicates.
 */
using UnityEngine;

/// <summary>
/// `ts` must be assigned before any public method runs, since every path reads or writes `ts` and
/// `ts.tp`. The class stores nothing per tile, so each result depends only on the Id, the grid
/// passed in and what `ts.tp` holds at the time of the call.
/// </summary>
public class Tile_Sprite__Home__Wallpaper : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Shared sprite manager for the tile being drawn. `ts.tp.sprites` is what `Wallpaper__Color_`
    /// tints, `ts.tp.objs` is what `Wallpaper` rotates and scales, and `ts.tp.term` holds the flags
    /// `Batten__Set` reads to choose a batten piece.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Holds only read-only sprite names. The instance is created with the component and this class
    /// never replaces it.
    /// </summary>
    public _Wallpaper _wallpaper = new _Wallpaper();
    public class _Wallpaper
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        /// <summary>
        /// Names handed to `ts._Set_Sprite_Name`. `back` is set with no index, while `rhombus`,
        /// `square_Four`, `half` and `triangle` are set with index 1. So each pattern tile ends up
        /// with exactly one shape name on top of the back name.
        /// </summary>
        public class Sprite_Name
        {
            /// <summary>
            /// Set at the start of `Wallpaper` for every pattern, before the shape branch is
            /// chosen, so even an Id matching no shape gets this name.
            /// </summary>
            public readonly string back = "Tile_Wallpaper_Back";
            /// <summary>
            /// Used only for the rhombus range. Rhombus is the one shape whose colour pair is
            /// applied with the depths swapped, as (1, 0).
            /// </summary>
            public readonly string rhombus = "Tile_Wallpaper_Rhombus";
            /// <summary>
            /// Used for the square_Four range, which is coloured with depths (0, 1) and gets no
            /// rotation or flip.
            /// </summary>
            public readonly string square_Four = "Tile_Wallpaper_Square_Four";
            /// <summary>
            /// Shared by all four half variants. `Wallpaper` tells horizontal a/b and vertical a/b
            /// apart by rotating `objs[1]` by 90 and setting its X scale to -1.
            /// </summary>
            public readonly string half = "Tile_Wallpaper_Half";
            /// <summary>
            /// Shared by all four triangle variants. `Wallpaper` tells a, b, c and d apart purely
            /// by X and Y scale of -1 on `objs[1]`, with no rotation.
            /// </summary>
            public readonly string triangle = "Tile_Wallpaper_Triangle";
        }
    }

    public _Batten _batten = new _Batten();
    /// <summary>
    /// Holds the base sprite name for every batten piece, horizontal or vertical.
    /// </summary>
    public class _Batten
    {
        /// <summary>
        /// `Batten__Set` sets this name first and then adds one of `str_Single`, `str_Middle` or
        /// `str_Left` through `ts._String_Add`. Vertical battens use this same base name; nothing
        /// in this class swaps it for a vertical one.
        /// </summary>
        public readonly string sprite_Name = "Tile_Batten_Horizontal";
    }

    /// <summary>
    /// Entry point for all batten predicates: `Horizontal` and `Vertical` for the range tests, and
    /// `color` for the exact per-shade matches used when tinting.
    /// </summary>
    public Term__Batten_ term__Batten = new Term__Batten_();
    /// <summary>
    /// Every colour predicate here accepts both the horizontal and the vertical Id of one shade.
    /// This lets `Batten__Set` use a single colour chain for both directions instead of one chain
    /// per direction.
    /// </summary>
    public class Term__Batten_
    {
        public Color_ color = new Color_();
        /// <summary>
        /// Grouped by hue, each nested class exposes `_1` to `_4` for four shades, except grey,
        /// which has only `_2` to `_4`. White and Black are plain methods. Each test is exact
        /// equality against two Id constants, so any other value, including a neighbouring Id,
        /// returns false.
        /// </summary>
        public class Color_
        {
            public Red red = new Red();
            /// <summary>
            /// `Batten__Set` maps these shades in step onto `_Palette._red._1` through `_red._4`.
            /// </summary>
            public class Red
            {
                /// <summary>
                /// Example: an Id equal to either the horizontal or the vertical `red._1` constant
                /// gives true. Any Id equal to neither of those two constants gives false, even if
                /// it lies inside the batten range.
                /// </summary>
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._1 || Id == _Tile.id.home.wallpaper.batten.vertical.red._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._2 || Id == _Tile.id.home.wallpaper.batten.vertical.red._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._3 || Id == _Tile.id.home.wallpaper.batten.vertical.red._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._4 || Id == _Tile.id.home.wallpaper.batten.vertical.red._4)
                        return true;

                    return false;
                }
            }

            public Orange_A orange_A = new Orange_A();
            /// <summary>
            /// `Batten__Set` maps these shades in step onto `_Palette._orange.a._1` through
            /// `_orange.a._4`.
            /// </summary>
            public class Orange_A
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._1 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._2 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._3 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._4 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._4)
                        return true;

                    return false;
                }
            }

            public Orange_B orange_B = new Orange_B();
            /// <summary>
            /// Mapped in step onto `_Palette._orange.b._1` through `_orange.b._4`, kept apart from
            /// `orange_A` only by which palette sub-entry `Batten__Set` reads.
            /// </summary>
            public class Orange_B
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._1 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._2 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._3 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._4 || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._4)
                        return true;

                    return false;
                }
            }

            public Yellow yellow = new Yellow();
            /// <summary>
            /// `Batten__Set` maps `_1` to `_4` in step onto `_Palette._yellow._1` through
            /// `_yellow._4`.
            /// </summary>
            public class Yellow
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._1 || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._2 || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._3 || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._4 || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._4)
                        return true;

                    return false;
                }
            }

            public Green_A green_A = new Green_A();
            /// <summary>
            /// Mapped in step onto `_Palette._green.a._1` through `_green.a._4`.
            /// </summary>
            public class Green_A
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._1 || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._2 || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._3 || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._4 || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._4)
                        return true;

                    return false;
                }
            }

            public Green_B green_B = new Green_B();
            /// <summary>
            /// Mapped in step onto `_Palette._green.b._1` through `_green.b._4`.
            /// </summary>
            public class Green_B
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._1 || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._2 || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._3 || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._4 || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._4)
                        return true;

                    return false;
                }
            }

            public Greenblue greenblue = new Greenblue();
            /// <summary>
            /// Greenblue has no a/b split. `Batten__Set` maps its four shades in step onto
            /// `_Palette._greenblue._1` through `_greenblue._4`.
            /// </summary>
            public class Greenblue
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._1 || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._2 || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._3 || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._4 || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._4)
                        return true;

                    return false;
                }
            }

            public Blue_A blue_A = new Blue_A();
            /// <summary>
            /// Mapped in step onto `_Palette._blue.a._1` through `_blue.a._4`.
            /// </summary>
            public class Blue_A
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._1 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._2 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._3 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._4 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._4)
                        return true;

                    return false;
                }
            }

            public Blue_B blue_B = new Blue_B();
            /// <summary>
            /// Mapped in step onto `_Palette._blue.b._1` through `_blue.b._4`.
            /// </summary>
            public class Blue_B
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._1 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._2 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._3 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._4 || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._4)
                        return true;

                    return false;
                }
            }

            public Purple_A purple_A = new Purple_A();
            /// <summary>
            /// Shades here do not map in step. `Batten__Set` sends `_1` and `_2` to `_purple.a._1`
            /// and `_purple.a._2`, but `_3` to `_purple.a._2_5` and `_4` to `_purple.a._3`.
            /// </summary>
            public class Purple_A
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._1 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._2 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._3 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._4 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._4)
                        return true;

                    return false;
                }
            }

            public Purple_B purple_B = new Purple_B();
            /// <summary>
            /// Also not in step: `_1` goes to `_purple.b._1`, `_2` to `_purple.b._2`, `_3` to
            /// `_purple.b._2_5` and `_4` to `_purple.b._3_25`.
            /// </summary>
            public class Purple_B
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._1 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._2 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._3 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._4 || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._4)
                        return true;

                    return false;
                }
            }

            public Pink_A pink_A = new Pink_A();
            /// <summary>
            /// Each shade maps half a step below its own number: `_1` to `_pink.a._0_5`, `_2` to
            /// `_1_5`, `_3` to `_2_5` and `_4` to `_3_5`.
            /// </summary>
            public class Pink_A
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._1 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._2 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._3 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._4 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._4)
                        return true;

                    return false;
                }
            }

            public Pink_B pink_B = new Pink_B();
            /// <summary>
            /// Same half-step-below rule as `Pink_A`, on the b entries: `_pink.b._0_5`, `_1_5`,
            /// `_2_5` and `_3_5`.
            /// </summary>
            public class Pink_B
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._1 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._2 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._3 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._4 || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._4)
                        return true;

                    return false;
                }
            }

            public Brown_A brown_A = new Brown_A();
            /// <summary>
            /// `_1` and `_2` map to `_brown.a._1` and `_brown.a._2`, while `_3` goes to
            /// `_brown.a._2_75` and `_4` to `_brown.a._3_5`.
            /// </summary>
            public class Brown_A
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._1 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._2 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._3 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._4 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._4)
                        return true;

                    return false;
                }
            }

            public Brown_B brown_B = new Brown_B();
            /// <summary>
            /// Unlike `Brown_A`, this class maps in step onto `_Palette._brown.b._1` through
            /// `_brown.b._4`.
            /// </summary>
            public class Brown_B
            {
                public bool _1(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._1 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._1)
                        return true;

                    return false;
                }
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._2 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._3 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._4 || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._4)
                        return true;

                    return false;
                }
            }

            /// <summary>
            /// Single shade, matched against the horizontal and the vertical white constants.
            /// `Batten__Set` tints it with `_Palette.white`.
            /// </summary>
            public bool White(int Id)
            {
                if (Id == _Tile.id.home.wallpaper.batten.horizontal.white || Id == _Tile.id.home.wallpaper.batten.vertical.white)
                    return true;

                return false;
            }

            public Grey grey = new Grey();
            /// <summary>
            /// No `_1` shade exists for grey. `_2`, `_3` and `_4` map in `Batten__Set` to
            /// `_Palette._grey._30`, `_grey._50` and `_grey._70`.
            /// </summary>
            public class Grey
            {
                public bool _2(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.grey._2 || Id == _Tile.id.home.wallpaper.batten.vertical.grey._2)
                        return true;

                    return false;
                }
                public bool _3(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.grey._3 || Id == _Tile.id.home.wallpaper.batten.vertical.grey._3)
                        return true;

                    return false;
                }
                public bool _4(int Id)
                {
                    if (Id == _Tile.id.home.wallpaper.batten.horizontal.grey._4 || Id == _Tile.id.home.wallpaper.batten.vertical.grey._4)
                        return true;

                    return false;
                }
            }

            /// <summary>
            /// `Batten__Set` tints this shade with `_Palette._grey._85` rather than a separate
            /// black entry.
            /// </summary>
            public bool Black(int Id)
            {
                if (Id == _Tile.id.home.wallpaper.batten.horizontal.black || Id == _Tile.id.home.wallpaper.batten.vertical.black)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Range test from the horizontal `red._1` constant up to the horizontal `black` constant,
        /// with the bound handling left to `MyExtension.Inside_Equal`. It stays correct only while
        /// every horizontal batten Id lies between those two constants and no other tile Id does.
        /// </summary>
        public bool Horizontal(int Id)
        {
            if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.batten.horizontal.red._1, _Tile.id.home.wallpaper.batten.horizontal.black))
                return true;

            return false;
        }
        /// <summary>
        /// Same range rule on the vertical constants. Both `Batten` and `Batten__Set` test
        /// `Horizontal` first, so an Id inside both ranges would be treated as horizontal.
        /// </summary>
        public bool Vertical(int Id)
        {
            if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.batten.vertical.red._1, _Tile.id.home.wallpaper.batten.vertical.black))
                return true;

            return false;
        }
    }







    /// <summary>
    /// Dispatcher for one tile. `Tiles`, `Depth`, `X`, `Y`, `I` and `J` reach only the batten path,
    /// because wallpaper patterns never look at neighbours. Wallpaper ranges are tested first, so
    /// an Id falling in both a wallpaper and a batten range is drawn as wallpaper.
    /// </summary>
    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // An Id outside both groups reaches only `ts._Sprite_Refresh(0, 0)` and gets no name,
        // colour or orientation from this class.
        if (Term__Wallpaper(Id)) Wallpaper(Id);
        else if (Term__Batten(Id)) Batten(Tiles, Depth, X, Y, I, J, Id);

        else ts._Sprite_Refresh(0, 0);
    }

    /// <summary>
    /// Returns true when Id is in the rhombus, square_Four, half or triangle range. The `||` tests
    /// in that order and stops at the first true.
    /// </summary>
    public bool Term__Wallpaper(int Id)
    {
        if
                (
                Term__Wallpaper__Rhombus(Id) ||
                Term__Wallpaper__Square__Four(Id) ||
                Term__Wallpaper__Half(Id) ||
                Term__Wallpaper__Triangle(Id)
                )
            return true;

        return false;
    }
    /// <summary>
    /// Range from `rhombus.red._2` to `rhombus.black`. Pattern shades start at 2, since no
    /// wallpaper colour predicate below tests a `_1`. `Wallpaper` checks this shape before any
    /// other.
    /// </summary>
    private bool Term__Wallpaper__Rhombus(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.rhombus.red._2, _Tile.id.home.wallpaper.rhombus.black))
            return true;

        return false;
    }
    /// <summary>
    /// Range from `square_Four.red._2` to `square_Four.black`. The bounds must enclose every
    /// square_Four Id and no Id of another shape, or the shape would be misread.
    /// </summary>
    private bool Term__Wallpaper__Square__Four(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.square_Four.red._2, _Tile.id.home.wallpaper.square_Four.black))
            return true;

        return false;
    }

    /// <summary>
    /// Half is four separate ranges: horizontal a and b, and vertical a and b. `Wallpaper` asks
    /// each one again afterwards to decide how `objs[1]` is oriented.
    /// </summary>
    private bool Term__Wallpaper__Half(int Id)
    {
        if
                (
                Term__Wallpaper__Horizontal__A(Id) ||
                Term__Wallpaper__Horizontal__B(Id) ||
                Term__Wallpaper__Vertical__A(Id) ||
                Term__Wallpaper__Vertical__B(Id)
                )
            return true;

        return false;
    }
    /// <summary>
    /// Horizontal half a. For this variant `Wallpaper` turns `objs[1]` by 90 and sets its X scale
    /// to -1.
    /// </summary>
    private bool Term__Wallpaper__Horizontal__A(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.horizontal.a.red._2, _Tile.id.home.wallpaper.horizontal.a.black))
            return true;

        return false;
    }
    /// <summary>
    /// Horizontal half b. `objs[1]` is turned by 90 with no scale change, so it differs from
    /// horizontal a only by the X flip.
    /// </summary>
    private bool Term__Wallpaper__Horizontal__B(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.horizontal.b.red._2, _Tile.id.home.wallpaper.horizontal.b.black))
            return true;

        return false;
    }
    /// <summary>
    /// Vertical half a. `Wallpaper` leaves `objs[1]` exactly as the reset and refresh left it.
    /// </summary>
    private bool Term__Wallpaper__Vertical__A(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.vertical.a.red._2, _Tile.id.home.wallpaper.vertical.a.black))
            return true;

        return false;
    }
    /// <summary>
    /// Vertical half b. Only the X scale of `objs[1]` is set to -1, making it the mirror of
    /// vertical a.
    /// </summary>
    private bool Term__Wallpaper__Vertical__B(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.vertical.b.red._2, _Tile.id.home.wallpaper.vertical.b.black))
            return true;

        return false;
    }

    /// <summary>
    /// Triangle is four ranges, a to d. All share the triangle sprite and differ only by X and Y
    /// scale on `objs[1]` in `Wallpaper`.
    /// </summary>
    private bool Term__Wallpaper__Triangle(int Id)
    {
        if
                (
                Term__Wallpaper__Triangle__A(Id) ||
                Term__Wallpaper__Triangle__B(Id) ||
                Term__Wallpaper__Triangle__C(Id) ||
                Term__Wallpaper__Triangle__D(Id)
                )
            return true;

        return false;
    }
    /// <summary>
    /// Triangle a gets no flip and keeps the pose left by the reset.
    /// </summary>
    private bool Term__Wallpaper__Triangle__A(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.triangle.a.red._2, _Tile.id.home.wallpaper.triangle.a.black))
            return true;

        return false;
    }
    /// <summary>
    /// Triangle b gets an X scale of -1 on `objs[1]`.
    /// </summary>
    private bool Term__Wallpaper__Triangle__B(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.triangle.b.red._2, _Tile.id.home.wallpaper.triangle.b.black))
            return true;

        return false;
    }
    /// <summary>
    /// Triangle c gets a Y scale of -1 on `objs[1]`.
    /// </summary>
    private bool Term__Wallpaper__Triangle__C(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.triangle.c.red._2, _Tile.id.home.wallpaper.triangle.c.black))
            return true;

        return false;
    }
    /// <summary>
    /// Triangle d gets both X and Y scale of -1, the combination of b and c.
    /// </summary>
    private bool Term__Wallpaper__Triangle__D(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.wallpaper.triangle.d.red._2, _Tile.id.home.wallpaper.triangle.d.black))
            return true;

        return false;
    }

    /// <summary>
    /// Picks a pair of palette colours from the Id's hue and shade; the first goes to
    /// `sprites[Depth_1]` and the second to `sprites[Depth_2]`. The shape never changes the pair,
    /// only which depth each colour lands on, because `Wallpaper` passes (1, 0) for rhombus and (0,
    /// 1) for other shapes. Example: square_Four `red._3` matches `Term__Wallpaper__Color__Red__3`,
    /// so `sprites[0]` gets `_red._2` and `sprites[1]` gets `_red._1_75`. A rhombus `red._3`
    /// instead gives `sprites[1]` `_red._2` and `sprites[0]` `_red._1_75`.
    /// </summary>
    private void Wallpaper__Color(int Id, int Depth_1, int Depth_2)
    {
        // The chain stops at the first true predicate. An Id matching none of them leaves both
        // sprites with whatever colour they already had. In every pair except white's, the first
        // colour is a higher palette step than the second, for example `_red._1` then
        // `_red._0_75`. White pairs `_grey._5` with `_Palette.white`.
        if (Term__Wallpaper__Color__Red__2(Id))
            Wallpaper__Color_(_Palette._red._1, _Palette._red._0_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Red__3(Id))
            Wallpaper__Color_(_Palette._red._2, _Palette._red._1_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Red__4(Id))
            Wallpaper__Color_(_Palette._red._3, _Palette._red._2_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Orange_A__2(Id))
            Wallpaper__Color_(_Palette._orange.a._1_25, _Palette._orange.a._1, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Orange_A__3(Id))
            Wallpaper__Color_(_Palette._orange.a._2_25, _Palette._orange.a._2, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Orange_A__4(Id))
            Wallpaper__Color_(_Palette._orange.a._3_25, _Palette._orange.a._3, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Orange_B__2(Id))
            Wallpaper__Color_(_Palette._orange.b._1_5, _Palette._orange.b._1, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Orange_B__3(Id))
            Wallpaper__Color_(_Palette._orange.b._2_5, _Palette._orange.b._2, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Orange_B__4(Id))
            Wallpaper__Color_(_Palette._orange.b._3_5, _Palette._orange.b._3_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Yellow__2(Id))
            Wallpaper__Color_(_Palette._yellow._1_5, _Palette._yellow._0_5, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Yellow__3(Id))
            Wallpaper__Color_(_Palette._yellow._2_75, _Palette._yellow._2, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Yellow__4(Id))
            Wallpaper__Color_(_Palette._yellow._3_5, _Palette._yellow._3_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Green_A__2(Id))
            Wallpaper__Color_(_Palette._green.a._1, _Palette._green.a._0_5, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Green_A__3(Id))
            Wallpaper__Color_(_Palette._green.a._2, _Palette._green.a._1_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Green_A__4(Id))
            Wallpaper__Color_(_Palette._green.a._3, _Palette._green.a._2_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Green_B__2(Id))
            Wallpaper__Color_(_Palette._green.b._1, _Palette._green.b._0_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Green_B__3(Id))
            Wallpaper__Color_(_Palette._green.b._2_25, _Palette._green.b._2, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Green_B__4(Id))
            Wallpaper__Color_(_Palette._green.b._3_5, _Palette._green.b._3_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Greenblue__2(Id))
            Wallpaper__Color_(_Palette._greenblue._0_5, _Palette._greenblue._0_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Greenblue__3(Id))
            Wallpaper__Color_(_Palette._greenblue._1_5, _Palette._greenblue._1_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Greenblue__4(Id))
            Wallpaper__Color_(_Palette._greenblue._2_75, _Palette._greenblue._2_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Blue_A__2(Id))
            Wallpaper__Color_(_Palette._blue.a._0_5, _Palette._blue.a._0_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Blue_A__3(Id))
            Wallpaper__Color_(_Palette._blue.a._1_5, _Palette._blue.a._1_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Blue_A__4(Id))
            Wallpaper__Color_(_Palette._blue.a._3, _Palette._blue.a._2_5, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Blue_B__2(Id))
            Wallpaper__Color_(_Palette._blue.b._0_25, _Palette._blue.b._0, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Blue_B__3(Id))
            Wallpaper__Color_(_Palette._blue.b._1_75, _Palette._blue.b._1_5, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Blue_B__4(Id))
            Wallpaper__Color_(_Palette._blue.b._3, _Palette._blue.b._2_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Purple_A__2(Id))
            Wallpaper__Color_(_Palette._purple.a._0_25, _Palette._purple.a._0, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Purple_A__3(Id))
            Wallpaper__Color_(_Palette._purple.a._1_25, _Palette._purple.a._1, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Purple_A__4(Id))
            Wallpaper__Color_(_Palette._purple.a._2_25, _Palette._purple.a._2, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Purple_B__2(Id))
            Wallpaper__Color_(_Palette._purple.b._0_25, _Palette._purple.b._0, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Purple_B__3(Id))
            Wallpaper__Color_(_Palette._purple.b._1_5, _Palette._purple.b._1_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Purple_B__4(Id))
            Wallpaper__Color_(_Palette._purple.b._2_5, _Palette._purple.b._2_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Pink_A__2(Id))
            Wallpaper__Color_(_Palette._pink.a._0_25, _Palette._pink.a._0, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Pink_A__3(Id))
            Wallpaper__Color_(_Palette._pink.a._1_25, _Palette._pink.a._1, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Pink_A__4(Id))
            Wallpaper__Color_(_Palette._pink.a._2_25, _Palette._pink.a._2, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Pink_B__2(Id))
            Wallpaper__Color_(_Palette._pink.b._0_25, _Palette._pink.b._0, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Pink_B__3(Id))
            Wallpaper__Color_(_Palette._pink.b._1_5, _Palette._pink.b._1_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Pink_B__4(Id))
            Wallpaper__Color_(_Palette._pink.b._2_5, _Palette._pink.b._2_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Brown_A__2(Id))
            Wallpaper__Color_(_Palette._brown.a._0_5, _Palette._brown.a._0_25, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Brown_A__3(Id))
            Wallpaper__Color_(_Palette._brown.a._1_75, _Palette._brown.a._1_5, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Brown_A__4(Id))
            Wallpaper__Color_(_Palette._brown.a._3, _Palette._brown.a._2_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Brown_B__2(Id))
            Wallpaper__Color_(_Palette._brown.b._0_25, _Palette._brown.b._0, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Brown_B__3(Id))
            Wallpaper__Color_(_Palette._brown.b._2, _Palette._brown.b._1_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Brown_B__4(Id))
            Wallpaper__Color_(_Palette._brown.b._3_25, _Palette._brown.b._2_75, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__White(Id))
            Wallpaper__Color_(_Palette._grey._5, _Palette.white, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Grey__2(Id))
            Wallpaper__Color_(_Palette._grey._35, _Palette._grey._30, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Grey__3(Id))
            Wallpaper__Color_(_Palette._grey._55, _Palette._grey._50, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Grey__4(Id))
            Wallpaper__Color_(_Palette._grey._75, _Palette._grey._70, Depth_1, Depth_2);

        else if (Term__Wallpaper__Color__Black(Id))
            Wallpaper__Color_(_Palette._grey._90, _Palette._grey._85, Depth_1, Depth_2);
    }
    /// <summary>
    /// Each tint passes its array element by `ref`, so `Sprite_Color` can write a result straight
    /// back into `ts.tp.sprites`. `Depth_1` and `Depth_2` must be valid indices of that array;
    /// `Wallpaper` only ever passes 0 and 1.
    /// </summary>
    private void Wallpaper__Color_(Color Color_1, Color Color_2, int Depth_1, int Depth_2)
    {
        Sprite_Color(ref ts.tp.sprites[Depth_1], Color_1);
        Sprite_Color(ref ts.tp.sprites[Depth_2], Color_2);
    }

    /// <summary>
    /// Matches the `red._2` Id of all ten pattern variants: rhombus, square_Four, two horizontal
    /// halves, two vertical halves and four triangles. `Wallpaper__Color` pairs it with
    /// `_Palette._red._1` and `_red._0_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Red__2(int Id)
    {
        // Exact equality on ten constants, unlike the shape range tests. An Id inside a shape
        // range that equals none of them passes `Term__Wallpaper` yet gets no tint.
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.red._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.red._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.red._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.red._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.red._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.red._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.red._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.red._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.red._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.red._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of red across the ten variants. `Wallpaper__Color` gives it `_red._2` and
    /// `_red._1_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Red__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.red._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.red._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.red._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.red._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.red._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.red._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.red._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.red._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.red._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.red._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of red, paired with `_red._3` and `_red._2_75`, a quarter step apart like the other
    /// red shades.
    /// </summary>
    private bool Term__Wallpaper__Color__Red__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.red._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.red._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.red._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.red._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.red._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.red._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.red._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.red._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.red._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.red._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of orange_A, paired with `_orange.a._1_25` and `_orange.a._1`.
    /// </summary>
    private bool Term__Wallpaper__Color__Orange_A__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.orange_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.orange_A._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of orange_A, paired with `_orange.a._2_25` and `_orange.a._2`.
    /// </summary>
    private bool Term__Wallpaper__Color__Orange_A__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.orange_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.orange_A._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of orange_A, paired with `_orange.a._3_25` and `_orange.a._3`.
    /// </summary>
    private bool Term__Wallpaper__Color__Orange_A__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.orange_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.orange_A._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of orange_B, paired with `_orange.b._1_5` and `_orange.b._1`, a half-step gap where
    /// orange_A uses a quarter step.
    /// </summary>
    private bool Term__Wallpaper__Color__Orange_B__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.orange_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.orange_B._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of orange_B, paired with `_orange.b._2_5` and `_orange.b._2`.
    /// </summary>
    private bool Term__Wallpaper__Color__Orange_B__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.orange_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.orange_B._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of orange_B, paired with `_orange.b._3_5` and `_orange.b._3_25`; the gap narrows to
    /// a quarter step at this shade.
    /// </summary>
    private bool Term__Wallpaper__Color__Orange_B__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.orange_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.orange_B._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of yellow, paired with `_yellow._1_5` and `_yellow._0_5`, a full step apart, the
    /// widest gap among the hue pairs.
    /// </summary>
    private bool Term__Wallpaper__Color__Yellow__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.yellow._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.yellow._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.yellow._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.yellow._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.yellow._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.yellow._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.yellow._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.yellow._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.yellow._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.yellow._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of yellow, paired with `_yellow._2_75` and `_yellow._2`.
    /// </summary>
    private bool Term__Wallpaper__Color__Yellow__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.yellow._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.yellow._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.yellow._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.yellow._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.yellow._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.yellow._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.yellow._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.yellow._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.yellow._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.yellow._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of yellow, paired with `_yellow._3_5` and `_yellow._3_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Yellow__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.yellow._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.yellow._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.yellow._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.yellow._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.yellow._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.yellow._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.yellow._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.yellow._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.yellow._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.yellow._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of green_A, paired with `_green.a._1` and `_green.a._0_5`.
    /// </summary>
    private bool Term__Wallpaper__Color__Green_A__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.green_A._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.green_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.green_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.green_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.green_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.green_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.green_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.green_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.green_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.green_A._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of green_A, paired with `_green.a._2` and `_green.a._1_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Green_A__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.green_A._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.green_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.green_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.green_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.green_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.green_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.green_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.green_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.green_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.green_A._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of green_A, paired with `_green.a._3` and `_green.a._2_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Green_A__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.green_A._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.green_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.green_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.green_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.green_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.green_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.green_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.green_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.green_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.green_A._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of green_B, paired with `_green.b._1` and `_green.b._0_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Green_B__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.green_B._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.green_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.green_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.green_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.green_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.green_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.green_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.green_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.green_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.green_B._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of green_B, paired with `_green.b._2_25` and `_green.b._2`.
    /// </summary>
    private bool Term__Wallpaper__Color__Green_B__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.green_B._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.green_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.green_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.green_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.green_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.green_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.green_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.green_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.green_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.green_B._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of green_B, paired with `_green.b._3_5` and `_green.b._3_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Green_B__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.green_B._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.green_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.green_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.green_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.green_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.green_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.green_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.green_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.green_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.green_B._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of greenblue, paired with `_greenblue._0_5` and `_greenblue._0_25`. Greenblue has no
    /// a/b split in the palette calls here.
    /// </summary>
    private bool Term__Wallpaper__Color__Greenblue__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.greenblue._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.greenblue._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of greenblue, paired with `_greenblue._1_5` and `_greenblue._1_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Greenblue__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.greenblue._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.greenblue._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of greenblue, paired with `_greenblue._2_75` and `_greenblue._2_25`, a half step
    /// apart.
    /// </summary>
    private bool Term__Wallpaper__Color__Greenblue__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.greenblue._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.greenblue._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of blue_A, paired with `_blue.a._0_5` and `_blue.a._0_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Blue_A__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.blue_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.blue_A._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of blue_A, paired with `_blue.a._1_5` and `_blue.a._1_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Blue_A__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.blue_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.blue_A._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of blue_A, paired with `_blue.a._3` and `_blue.a._2_5`.
    /// </summary>
    private bool Term__Wallpaper__Color__Blue_A__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.blue_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.blue_A._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of blue_B, paired with `_blue.b._0_25` and `_blue.b._0`.
    /// </summary>
    private bool Term__Wallpaper__Color__Blue_B__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.blue_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.blue_B._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of blue_B, paired with `_blue.b._1_75` and `_blue.b._1_5`.
    /// </summary>
    private bool Term__Wallpaper__Color__Blue_B__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.blue_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.blue_B._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of blue_B, paired with `_blue.b._3` and `_blue.b._2_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Blue_B__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.blue_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.blue_B._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of purple_A, paired with `_purple.a._0_25` and `_purple.a._0`.
    /// </summary>
    private bool Term__Wallpaper__Color__Purple_A__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.purple_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.purple_A._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of purple_A, paired with `_purple.a._1_25` and `_purple.a._1`.
    /// </summary>
    private bool Term__Wallpaper__Color__Purple_A__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.purple_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.purple_A._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of purple_A, paired with `_purple.a._2_25` and `_purple.a._2`.
    /// </summary>
    private bool Term__Wallpaper__Color__Purple_A__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.purple_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.purple_A._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of purple_B, paired with `_purple.b._0_25` and `_purple.b._0`.
    /// </summary>
    private bool Term__Wallpaper__Color__Purple_B__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.purple_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.purple_B._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of purple_B, paired with `_purple.b._1_5` and `_purple.b._1_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Purple_B__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.purple_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.purple_B._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of purple_B, paired with `_purple.b._2_5` and `_purple.b._2_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Purple_B__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.purple_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.purple_B._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of pink_A, paired with `_pink.a._0_25` and `_pink.a._0`. Pink_A uses the same step
    /// numbers as purple_A at every shade.
    /// </summary>
    private bool Term__Wallpaper__Color__Pink_A__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.pink_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.pink_A._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of pink_A, paired with `_pink.a._1_25` and `_pink.a._1`.
    /// </summary>
    private bool Term__Wallpaper__Color__Pink_A__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.pink_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.pink_A._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of pink_A, paired with `_pink.a._2_25` and `_pink.a._2`.
    /// </summary>
    private bool Term__Wallpaper__Color__Pink_A__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.pink_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.pink_A._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of pink_B, paired with `_pink.b._0_25` and `_pink.b._0`. Pink_B follows the same
    /// step numbers as purple_B.
    /// </summary>
    private bool Term__Wallpaper__Color__Pink_B__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.pink_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.pink_B._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of pink_B, paired with `_pink.b._1_5` and `_pink.b._1_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Pink_B__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.pink_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.pink_B._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of pink_B, paired with `_pink.b._2_5` and `_pink.b._2_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Pink_B__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.pink_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.pink_B._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of brown_A, paired with `_brown.a._0_5` and `_brown.a._0_25`.
    /// </summary>
    private bool Term__Wallpaper__Color__Brown_A__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.brown_A._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.brown_A._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of brown_A, paired with `_brown.a._1_75` and `_brown.a._1_5`.
    /// </summary>
    private bool Term__Wallpaper__Color__Brown_A__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.brown_A._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.brown_A._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of brown_A, paired with `_brown.a._3` and `_brown.a._2_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Brown_A__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.brown_A._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.brown_A._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of brown_B, paired with `_brown.b._0_25` and `_brown.b._0`.
    /// </summary>
    private bool Term__Wallpaper__Color__Brown_B__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.brown_B._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.brown_B._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of brown_B, paired with `_brown.b._2` and `_brown.b._1_75`.
    /// </summary>
    private bool Term__Wallpaper__Color__Brown_B__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.brown_B._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.brown_B._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of brown_B, paired with `_brown.b._3_25` and `_brown.b._2_75`, half a step apart.
    /// </summary>
    private bool Term__Wallpaper__Color__Brown_B__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.brown_B._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.brown_B._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Single white shade per variant, paired with `_grey._5` and `_Palette.white`. It is the only
    /// pair whose two colours are not drawn from the same palette group.
    /// </summary>
    private bool Term__Wallpaper__Color__White(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.white ||
                Id == _Tile.id.home.wallpaper.square_Four.white ||
                Id == _Tile.id.home.wallpaper.horizontal.a.white ||
                Id == _Tile.id.home.wallpaper.horizontal.b.white ||
                Id == _Tile.id.home.wallpaper.vertical.a.white ||
                Id == _Tile.id.home.wallpaper.vertical.b.white ||
                Id == _Tile.id.home.wallpaper.triangle.a.white ||
                Id == _Tile.id.home.wallpaper.triangle.b.white ||
                Id == _Tile.id.home.wallpaper.triangle.c.white ||
                Id == _Tile.id.home.wallpaper.triangle.d.white
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 2 of grey, paired with `_grey._35` and `_grey._30`. As with the battens, grey has no
    /// shade 1.
    /// </summary>
    private bool Term__Wallpaper__Color__Grey__2(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.grey._2 ||
                Id == _Tile.id.home.wallpaper.square_Four.grey._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.grey._2 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.grey._2 ||
                Id == _Tile.id.home.wallpaper.vertical.a.grey._2 ||
                Id == _Tile.id.home.wallpaper.vertical.b.grey._2 ||
                Id == _Tile.id.home.wallpaper.triangle.a.grey._2 ||
                Id == _Tile.id.home.wallpaper.triangle.b.grey._2 ||
                Id == _Tile.id.home.wallpaper.triangle.c.grey._2 ||
                Id == _Tile.id.home.wallpaper.triangle.d.grey._2
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 3 of grey, paired with `_grey._55` and `_grey._50`.
    /// </summary>
    private bool Term__Wallpaper__Color__Grey__3(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.grey._3 ||
                Id == _Tile.id.home.wallpaper.square_Four.grey._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.grey._3 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.grey._3 ||
                Id == _Tile.id.home.wallpaper.vertical.a.grey._3 ||
                Id == _Tile.id.home.wallpaper.vertical.b.grey._3 ||
                Id == _Tile.id.home.wallpaper.triangle.a.grey._3 ||
                Id == _Tile.id.home.wallpaper.triangle.b.grey._3 ||
                Id == _Tile.id.home.wallpaper.triangle.c.grey._3 ||
                Id == _Tile.id.home.wallpaper.triangle.d.grey._3
                )
            return true;

        return false;
    }
    /// <summary>
    /// Shade 4 of grey, paired with `_grey._75` and `_grey._70`.
    /// </summary>
    private bool Term__Wallpaper__Color__Grey__4(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.grey._4 ||
                Id == _Tile.id.home.wallpaper.square_Four.grey._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.a.grey._4 ||
                Id == _Tile.id.home.wallpaper.horizontal.b.grey._4 ||
                Id == _Tile.id.home.wallpaper.vertical.a.grey._4 ||
                Id == _Tile.id.home.wallpaper.vertical.b.grey._4 ||
                Id == _Tile.id.home.wallpaper.triangle.a.grey._4 ||
                Id == _Tile.id.home.wallpaper.triangle.b.grey._4 ||
                Id == _Tile.id.home.wallpaper.triangle.c.grey._4 ||
                Id == _Tile.id.home.wallpaper.triangle.d.grey._4
                )
            return true;

        return false;
    }
    /// <summary>
    /// Black in all ten variants, paired with `_grey._90` and `_grey._85`, the highest grey steps
    /// this file uses.
    /// </summary>
    private bool Term__Wallpaper__Color__Black(int Id)
    {
        if
                (
                Id == _Tile.id.home.wallpaper.rhombus.black ||
                Id == _Tile.id.home.wallpaper.square_Four.black ||
                Id == _Tile.id.home.wallpaper.horizontal.a.black ||
                Id == _Tile.id.home.wallpaper.horizontal.b.black ||
                Id == _Tile.id.home.wallpaper.vertical.a.black ||
                Id == _Tile.id.home.wallpaper.vertical.b.black ||
                Id == _Tile.id.home.wallpaper.triangle.a.black ||
                Id == _Tile.id.home.wallpaper.triangle.b.black ||
                Id == _Tile.id.home.wallpaper.triangle.c.black ||
                Id == _Tile.id.home.wallpaper.triangle.d.black
                )
            return true;

        return false;
    }

    /// <summary>
    /// Builds a two-layer pattern tile in a fixed order. It resets `ts` for the Id with count 2 and
    /// names the back sprite. Then, per shape, it names the shape sprite at index 1, refreshes,
    /// tints both sprites and finally orients `objs[1]`. It is public, so it can be called directly
    /// without the range tests in `_Set`; an Id in no shape range then gets only the reset and the
    /// back name.
    /// </summary>
    public void Wallpaper(int Id)
    {
        // Comes first so later naming, tinting and orientation build on a fresh state. Vertical
        // half a and triangle a change nothing on `objs[1]`, so their pose is whatever this reset
        // and the refresh leave.
        ts.Tile_Reset_Multi(Id, 2);
        // Set with no index, unlike the shape names below, which all target index 1.
        ts._Set_Sprite_Name(_wallpaper.sprite_Name.back);

        // Shapes are tested in the same order as in `Term__Wallpaper`: rhombus, square_Four, half,
        // triangle.
        if (Term__Wallpaper__Rhombus(Id))
        {
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.rhombus, 1);
            // The refresh follows both name calls and precedes `Wallpaper__Color`, so tinting acts
            // on the refreshed sprites.
            ts._Sprites_Refresh();

            // Depths (1, 0). Example: rhombus `green_A._2` puts `_green.a._1` on `sprites[1]` and
            // `_green.a._0_5` on `sprites[0]`, the reverse of every other shape.
            if (Term__Wallpaper__Rhombus(Id))
                Wallpaper__Color(Id, 1, 0);
        }
        else if (Term__Wallpaper__Square__Four(Id))
        {
            // Square_Four gets only name, refresh and tint, with no orientation step afterwards.
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.square_Four, 1);
            ts._Sprites_Refresh();

            // Depths (0, 1). Example: square_Four `yellow._2` puts `_yellow._1_5` on `sprites[0]`
            // and `_yellow._0_5` on `sprites[1]`.
            if (Term__Wallpaper__Square__Four(Id))
                Wallpaper__Color(Id, 0, 1);
        }

        else if (Term__Wallpaper__Half(Id))
        {
            // One sprite name serves all four half variants; the variant is read back from the Id
            // below.
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.half, 1);
            ts._Sprites_Refresh();

            // Tinting runs before the orientation chain, so the colours do not depend on which
            // half variant the Id is.
            if (Term__Wallpaper__Half(Id))
                Wallpaper__Color(Id, 0, 1);

            // Orientation table for the half sprite. Horizontal a gets angle 90 and X scale -1;
            // horizontal b gets angle 90; vertical a is left as is; vertical b gets X scale -1.
            if (Term__Wallpaper__Horizontal__A(Id))
            {
                // Both calls act on `objs[1]`, the shape layer, and never on the back layer, so
                // the back sprite keeps its pose for every variant.
                AngleSet(ts.tp.objs[1], 90);
                ScaleSetX(ts.tp.objs[1], -1);
            }
            else if (Term__Wallpaper__Horizontal__B(Id))
            {
                // Horizontal b sets the angle only, so its X scale stays as the reset left it.
                AngleSet(ts.tp.objs[1], 90);
            }
            else if (Term__Wallpaper__Vertical__A(Id))
            {

            }
            else if (Term__Wallpaper__Vertical__B(Id))
            {
                // Vertical b leaves the angle as reset and sets only the X scale.
                ScaleSetX(ts.tp.objs[1], -1);
            }
        }
        else if (Term__Wallpaper__Triangle(Id))
        {
            // The triangle sprite also goes to index 1, over the back name.
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.triangle, 1);
            ts._Sprites_Refresh();

            // Same (0, 1) depth order as square_Four and half.
            if (Term__Wallpaper__Triangle(Id))
                Wallpaper__Color(Id, 0, 1);

            // Orientation table for triangles: a is unchanged, b gets X scale -1, c gets Y scale
            // -1, and d gets both, giving four mirror images of one sprite.
            if (Term__Wallpaper__Triangle__A(Id))
            {

            }
            else if (Term__Wallpaper__Triangle__B(Id))
            {
                ScaleSetX(ts.tp.objs[1], -1);
            }
            else if (Term__Wallpaper__Triangle__C(Id))
            {
                ScaleSetY(ts.tp.objs[1], -1);
            }
            else if (Term__Wallpaper__Triangle__D(Id))
            {
                ScaleSetX(ts.tp.objs[1], -1);
                ScaleSetY(ts.tp.objs[1], -1);
            }
        }
    }

    /// <summary>
    /// True when Id is in the horizontal or the vertical batten range. `_Set` only reaches this
    /// test after `Term__Wallpaper` has returned false.
    /// </summary>
    public bool Term__Batten(int Id)
    {
        if
                (
                term__Batten.Horizontal(Id) ||
                term__Batten.Vertical(Id)
                )
            return true;

        return false;
    }
    /// <summary>
    /// Batten path that reads the tile grid. After the shared container and slot setup, it runs the
    /// neighbour check for the Id's direction with the grid position (`Depth`, `X`, `Y`, `I`, `J`).
    /// `Batten__Set` then picks the piece and colour from what that check left in `ts.tp.term`.
    /// </summary>
    private void Batten(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Same two setup calls, in the same order, as `Batten__Slot`, so both entries hand
        // `Batten__Set` the same starting setup.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        // Horizontal is tested first. If Id is in neither range, no neighbour check runs, yet
        // `Batten__Set` is still called and takes its vertical branch.
        if (term__Batten.Horizontal(Id))
            ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        else if (term__Batten.Vertical(Id))
            ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

        // Must follow the neighbour check, because `Batten__Set` reads `ts.tp.term` right away to
        // choose the suffix.
        Batten__Set(Id);
    }
    /// <summary>
    /// Public entry with no grid parameters. It runs the same setup as `Batten` but no
    /// `Check_Same_*` call, so `Batten__Set` chooses the piece from `ts.tp.term` as it stands after
    /// `Same_Container` and `Same_Slot_Omni`.
    /// </summary>
    public void Batten__Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Batten__Set(Id);
    }
    /// <summary>
    /// Builds the batten sprite name from the base name plus one suffix, refreshes, then tints. In
    /// each branch the four flag tests cover all four true/false combinations, so exactly one
    /// suffix is added. Both directions share the suffix set, with `y_Top`/`y_Bottom` standing in
    /// for `x_Left`/`x_Right`.
    /// </summary>
    private void Batten__Set(int Id)
    {
        // The base name is set before any `_String_Add`, so the suffix chosen below is added to it
        // rather than to a previous tile's name.
        ts._Set_Sprite_Name(_batten.sprite_Name);

        // Only `Horizontal` is tested. Every other Id, including one in neither batten range,
        // takes the vertical branch and reads `y_Top` and `y_Bottom`.
        if (term__Batten.Horizontal(Id))
        {
            // Horizontal table: no flag set gives `str_Single`, both set gives `str_Middle`, right
            // only gives `str_Left`, and left only gives `str_Left` with `objs[0]` flipped on X.
            // Example: three tiles whose left/right flags read (false, true), (true, true) and
            // (true, false) get `str_Left`, `str_Middle` and a flipped `str_Left`.
            if
                (
                !ts.tp.term[ts.tp.x_Left] &&
                !ts.tp.term[ts.tp.x_Right]
                )
                ts._String_Add(str_Single);

            else if
                (
                ts.tp.term[ts.tp.x_Left] &&
                ts.tp.term[ts.tp.x_Right]
                )
                ts._String_Add(str_Middle);

            else if
                (
                !ts.tp.term[ts.tp.x_Left] &&
                ts.tp.term[ts.tp.x_Right]
                )
                ts._String_Add(str_Left);

            else if
               (
               ts.tp.term[ts.tp.x_Left] &&
               !ts.tp.term[ts.tp.x_Right]
               )
            {
                // One end sprite serves both ends: this left-only case reuses `str_Left` and
                // mirrors the object instead of naming a separate piece.
                ts._String_Add(str_Left);
                // Multiplies rather than sets, so the result depends on the X scale of `objs[0]`
                // on entry. A scale of 1 becomes -1, but a scale already at -1 would go back to 1.
                ScaleMultiplyX(ts.tp.objs[0], -1);
            }
        }
        else
        {
            // Vertical table, identical in shape to the horizontal one with `y_Top` in place of
            // `x_Left` and `y_Bottom` in place of `x_Right`. Bottom only gives plain `str_Left`;
            // top only gives `str_Left` flipped on X, not on Y.
            if
                   (
                   !ts.tp.term[ts.tp.y_Top] &&
                   !ts.tp.term[ts.tp.y_Bottom]
                   )
                ts._String_Add(str_Single);

            else if
                   (
                   ts.tp.term[ts.tp.y_Top] &&
                   ts.tp.term[ts.tp.y_Bottom]
                   )
                ts._String_Add(str_Middle);

            else if
                   (
                   !ts.tp.term[ts.tp.y_Top] &&
                   ts.tp.term[ts.tp.y_Bottom]
                   )
                ts._String_Add(str_Left);

            else if
               (
               ts.tp.term[ts.tp.y_Top] &&
               !ts.tp.term[ts.tp.y_Bottom]
               )
            {
                // Same end handling as the horizontal left-only case: `str_Left` is reused, and
                // `objs[0]` is mirrored on X by multiplying its scale by -1.
                ts._String_Add(str_Left);
                ScaleMultiplyX(ts.tp.objs[0], -1);
            }
        }

        // The refresh comes after the full name is built and before tinting, the same order
        // `Wallpaper` keeps between naming and `Wallpaper__Color`.
        ts._Sprite_Refresh();

        // Colour chain: the first matching shade sets one palette colour on the batten sprite
        // through `ts._Sprite_Color`, and an Id matching no shade keeps its current colour. Most
        // shades map in step, so `red._3` gets `_red._3`. Purple, pink, brown_A and grey use their
        // own steps, listed on the colour classes; for example, pink_A `_2` gets `_pink.a._1_5`.
        if (term__Batten.color.red._1(Id))
            ts._Sprite_Color(_Palette._red._1);
        else if (term__Batten.color.red._2(Id))
            ts._Sprite_Color(_Palette._red._2);
        else if (term__Batten.color.red._3(Id))
            ts._Sprite_Color(_Palette._red._3);
        else if (term__Batten.color.red._4(Id))
            ts._Sprite_Color(_Palette._red._4);
        else if (term__Batten.color.orange_A._1(Id))
            ts._Sprite_Color(_Palette._orange.a._1);
        else if (term__Batten.color.orange_A._2(Id))
            ts._Sprite_Color(_Palette._orange.a._2);
        else if (term__Batten.color.orange_A._3(Id))
            ts._Sprite_Color(_Palette._orange.a._3);
        else if (term__Batten.color.orange_A._4(Id))
            ts._Sprite_Color(_Palette._orange.a._4);
        else if (term__Batten.color.orange_B._1(Id))
            ts._Sprite_Color(_Palette._orange.b._1);
        else if (term__Batten.color.orange_B._2(Id))
            ts._Sprite_Color(_Palette._orange.b._2);
        else if (term__Batten.color.orange_B._3(Id))
            ts._Sprite_Color(_Palette._orange.b._3);
        else if (term__Batten.color.orange_B._4(Id))
            ts._Sprite_Color(_Palette._orange.b._4);
        else if (term__Batten.color.yellow._1(Id))
            ts._Sprite_Color(_Palette._yellow._1);
        else if (term__Batten.color.yellow._2(Id))
            ts._Sprite_Color(_Palette._yellow._2);
        else if (term__Batten.color.yellow._3(Id))
            ts._Sprite_Color(_Palette._yellow._3);
        else if (term__Batten.color.yellow._4(Id))
            ts._Sprite_Color(_Palette._yellow._4);
        else if (term__Batten.color.green_A._1(Id))
            ts._Sprite_Color(_Palette._green.a._1);
        else if (term__Batten.color.green_A._2(Id))
            ts._Sprite_Color(_Palette._green.a._2);
        else if (term__Batten.color.green_A._3(Id))
            ts._Sprite_Color(_Palette._green.a._3);
        else if (term__Batten.color.green_A._4(Id))
            ts._Sprite_Color(_Palette._green.a._4);
        else if (term__Batten.color.green_B._1(Id))
            ts._Sprite_Color(_Palette._green.b._1);
        else if (term__Batten.color.green_B._2(Id))
            ts._Sprite_Color(_Palette._green.b._2);
        else if (term__Batten.color.green_B._3(Id))
            ts._Sprite_Color(_Palette._green.b._3);
        else if (term__Batten.color.green_B._4(Id))
            ts._Sprite_Color(_Palette._green.b._4);
        else if (term__Batten.color.greenblue._1(Id))
            ts._Sprite_Color(_Palette._greenblue._1);
        else if (term__Batten.color.greenblue._2(Id))
            ts._Sprite_Color(_Palette._greenblue._2);
        else if (term__Batten.color.greenblue._3(Id))
            ts._Sprite_Color(_Palette._greenblue._3);
        else if (term__Batten.color.greenblue._4(Id))
            ts._Sprite_Color(_Palette._greenblue._4);
        else if (term__Batten.color.blue_A._1(Id))
            ts._Sprite_Color(_Palette._blue.a._1);
        else if (term__Batten.color.blue_A._2(Id))
            ts._Sprite_Color(_Palette._blue.a._2);
        else if (term__Batten.color.blue_A._3(Id))
            ts._Sprite_Color(_Palette._blue.a._3);
        else if (term__Batten.color.blue_A._4(Id))
            ts._Sprite_Color(_Palette._blue.a._4);
        else if (term__Batten.color.blue_B._1(Id))
            ts._Sprite_Color(_Palette._blue.b._1);
        else if (term__Batten.color.blue_B._2(Id))
            ts._Sprite_Color(_Palette._blue.b._2);
        else if (term__Batten.color.blue_B._3(Id))
            ts._Sprite_Color(_Palette._blue.b._3);
        else if (term__Batten.color.blue_B._4(Id))
            ts._Sprite_Color(_Palette._blue.b._4);
        else if (term__Batten.color.purple_A._1(Id))
            ts._Sprite_Color(_Palette._purple.a._1);
        else if (term__Batten.color.purple_A._2(Id))
            ts._Sprite_Color(_Palette._purple.a._2);
        else if (term__Batten.color.purple_A._3(Id))
            ts._Sprite_Color(_Palette._purple.a._2_5);
        else if (term__Batten.color.purple_A._4(Id))
            ts._Sprite_Color(_Palette._purple.a._3);
        else if (term__Batten.color.purple_B._1(Id))
            ts._Sprite_Color(_Palette._purple.b._1);
        else if (term__Batten.color.purple_B._2(Id))
            ts._Sprite_Color(_Palette._purple.b._2);
        else if (term__Batten.color.purple_B._3(Id))
            ts._Sprite_Color(_Palette._purple.b._2_5);
        else if (term__Batten.color.purple_B._4(Id))
            ts._Sprite_Color(_Palette._purple.b._3_25);
        else if (term__Batten.color.pink_A._1(Id))
            ts._Sprite_Color(_Palette._pink.a._0_5);
        else if (term__Batten.color.pink_A._2(Id))
            ts._Sprite_Color(_Palette._pink.a._1_5);
        else if (term__Batten.color.pink_A._3(Id))
            ts._Sprite_Color(_Palette._pink.a._2_5);
        else if (term__Batten.color.pink_A._4(Id))
            ts._Sprite_Color(_Palette._pink.a._3_5);
        else if (term__Batten.color.pink_B._1(Id))
            ts._Sprite_Color(_Palette._pink.b._0_5);
        else if (term__Batten.color.pink_B._2(Id))
            ts._Sprite_Color(_Palette._pink.b._1_5);
        else if (term__Batten.color.pink_B._3(Id))
            ts._Sprite_Color(_Palette._pink.b._2_5);
        else if (term__Batten.color.pink_B._4(Id))
            ts._Sprite_Color(_Palette._pink.b._3_5);
        else if (term__Batten.color.brown_A._1(Id))
            ts._Sprite_Color(_Palette._brown.a._1);
        else if (term__Batten.color.brown_A._2(Id))
            ts._Sprite_Color(_Palette._brown.a._2);
        else if (term__Batten.color.brown_A._3(Id))
            ts._Sprite_Color(_Palette._brown.a._2_75);
        else if (term__Batten.color.brown_A._4(Id))
            ts._Sprite_Color(_Palette._brown.a._3_5);
        else if (term__Batten.color.brown_B._1(Id))
            ts._Sprite_Color(_Palette._brown.b._1);
        else if (term__Batten.color.brown_B._2(Id))
            ts._Sprite_Color(_Palette._brown.b._2);
        else if (term__Batten.color.brown_B._3(Id))
            ts._Sprite_Color(_Palette._brown.b._3);
        else if (term__Batten.color.brown_B._4(Id))
            ts._Sprite_Color(_Palette._brown.b._4);
        else if (term__Batten.color.White(Id))
            ts._Sprite_Color(_Palette.white);
        else if (term__Batten.color.grey._2(Id))
            ts._Sprite_Color(_Palette._grey._30);
        else if (term__Batten.color.grey._3(Id))
            ts._Sprite_Color(_Palette._grey._50);
        else if (term__Batten.color.grey._4(Id))
            ts._Sprite_Color(_Palette._grey._70);
        else if (term__Batten.color.Black(Id))
            ts._Sprite_Color(_Palette._grey._85);
    }
}
