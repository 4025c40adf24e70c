/*
 * Declares a tree of nested data classes under _Tile.Id whose leaves are plain int fields, grouped
 * by theme, object, variant and colour. The classes here declare only fields, so every leaf starts
 * at C#'s default of 0 until other code assigns it, and a leaf set to 0 reads the same as one
 * never set. Each branch field is built by its own field initializer when its parent is
 * constructed, so a chain such as cube.size_2.red._3 on a Block meets no null unless a caller
 * reassigns a branch. Shapes reused for sibling branches (Cushion_Kneel_, Birthday_, Flappy_Disk_,
 * _Cube_Color, Color_) give each use its own separate instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Array = System.Array;

public partial class _Tile : MonoBehaviour
{
    public partial class Id{
        public partial class Japanese{
            public partial class Frame{
                public partial class Jinja{
                    public partial class Hemp_Rope {
                        public partial class Rope_Droop { }
                    }
                    /// <summary>
                    /// The leading underscore is needed because double is a C# keyword and can't be
                    /// used as a plain field name.
                    /// </summary>
                    public class Paper { public int single; public int _double; }
                    /// <summary>
                    /// This Jinja.Rope_Droop is a distinct type from the empty
                    /// Jinja.Hemp_Rope.Rope_Droop above; inside Hemp_Rope the simple name
                    /// Rope_Droop resolves to the nested empty one, so the two can't be swapped by
                    /// name alone.
                    /// </summary>
                    public class Rope_Droop { public int brown_B; public int red; }
                }
                public class Candle { public int red; public int white; }
                /// <summary>
                /// Constructing one Hide also builds twelve further objects through initializers:
                /// dojo, castle_Golden_Carp, wall, bottom and its brown_B, wall's brown_B, white,
                /// brown_A and the middle and top leaves under each of those last two.
                /// </summary>
                public class Hide{
                    public class Dojo{
                        public class Wall{
                            public class Bottom{
                                public class Brown_B{ public int left; }
                                public Brown_B brown_B = new Brown_B();
                            }
                            /// <summary>
                            /// Wall.Brown_B and Wall.Bottom.Brown_B share a name but are different
                            /// types; the first groups two colour sub-branches, the second holds a
                            /// single left value.
                            /// </summary>
                            public class Brown_B{
                                public class White{
                                    /// <summary>
                                    /// White.Middle and Brown_A.Middle are separate types with the
                                    /// same single field, so each colour branch keeps its own
                                    /// middle and top values.
                                    /// </summary>
                                    public class Middle{ public int left; }
                                    public class Top{ public int left; }
                                    public Middle middle = new Middle();
                                    public Top top = new Top();
                                }
                                public class Brown_A{
                                    public class Middle{ public int left; }
                                    public class Top{ public int left; }
                                    public Middle middle = new Middle();
                                    public Top top = new Top();
                                }
                                public White white = new White();
                                public Brown_A brown_A = new Brown_A();
                            }
                            public Bottom bottom = new Bottom();
                            public Brown_B brown_B = new Brown_B();
                        }
                        public Wall wall = new Wall();
                    }
                    public class Castle_Golden_Carp{ public int left; }
                    public Dojo dojo = new Dojo();
                    public Castle_Golden_Carp castle_Golden_Carp = new Castle_Golden_Carp();
                }
            }
            public class Object{
                public class Maneki_Neko{ public int white; public int yellow; public int black; public int tokonyann; }
                public class Daruma{ public int red; public int white; public int black; public int pink; }
                public class Zizou{ public int small; public int middle_Standard; public int middle_Hat_Bamboo; public int family; }
                /// <summary>
                /// single and stack_Up share the Cushion_Kneel_ layout but are separate instances,
                /// so setting single.red leaves stack_Up.red at 0.
                /// </summary>
                public class Cushion_Kneel{
                    public Cushion_Kneel_ single = new Cushion_Kneel_();
                    public Cushion_Kneel_ stack_Up = new Cushion_Kneel_();
                }
                public class Cushion_Kneel_{
                    public int red; public int orange_A; public int orange_B; public int green_A; public int green_B;
                    public int greenblue; public int blue_B; public int purple_B; public int pink_B; public int brown_B;
                    public int black; public int grey;
                }
                /// <summary>
                /// Each colour is its own class holding only a right value; Hide.Temple_Block below
                /// repeats the same seven colours with a left field, so red's two values live at
                /// temple_Block.red.right and hide.temple_Block.red.left.
                /// </summary>
                public class Temple_Block{
                    public class Brown_B_Light{ public int right; }
                    public class Brown_B{ public int right; }
                    public class Brown_B_Dark{ public int right; }
                    public class Black{ public int right; }
                    public class Red{ public int right; }
                    public class Golden{ public int right; }
                    public class Pink{ public int right; }
                    public Brown_B_Light brown_B_Light = new Brown_B_Light();
                    public Brown_B brown_B = new Brown_B();
                    public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                    public Black black = new Black();
                    public Red red = new Red();
                    public Golden golden = new Golden();
                    public Pink pink = new Pink();
                }
                public class Hang_Word{ public int heart; public int skill; public int body; public int patience; }
                public class Taiko{
                    /// <summary>
                    /// Standard and Soul share three field names but are distinct types, and each
                    /// has one field the other lacks: red_Orange_Red only on Standard,
                    /// black_Red_Brown_B only on Soul.
                    /// </summary>
                    public class Standard{ public int red_Orange_Red; public int red_White_Red; public int brown_B_White_Brown_B; public int black_White_Brown_B; }
                    public class Soul{ public int red_White_Red; public int brown_B_White_Brown_B; public int black_White_Brown_B; public int black_Red_Brown_B; }
                    public Standard standard = new Standard();
                    public Soul soul = new Soul();
                }
                /// <summary>
                /// kaminarimon sits directly on Lantern beside the colour group, so it is read as
                /// lantern.kaminarimon rather than through standard.
                /// </summary>
                public class Lantern{
                    public class Standard{ public int red; public int white; public int ornage_A; public int ornage_B; public int green_A; public int blue_B; public int purple_B; public int pink_B; }
                    public int kaminarimon;
                    public Standard standard = new Standard();
                }
                /// <summary>
                /// Pole holds a yellow value while _Color and each Carp colour hold a right value;
                /// Hide.Flag_Carp mirrors _Color and Carp with left fields but has no Pole
                /// counterpart.
                /// </summary>
                public class Flag_Carp{
                    public class Pole{ public int yellow; }
                    public class _Color{ public int right; }
                    public class Carp{
                        public class Black{ public int right; }
                        public class Red{ public int right; }
                        public class Orange_B{ public int right; }
                        public class Yellow{ public int right; }
                        public class Green_A{ public int right; }
                        public class Blue_A{ public int right; }
                        public class Purple_B{ public int right; }
                        public class Pink_B{ public int right; }
                        public Black black = new Black();
                        public Red red = new Red();
                        public Orange_B orange_B = new Orange_B();
                        public Yellow yellow = new Yellow();
                        public Green_A green_A = new Green_A();
                        public Blue_A blue_A = new Blue_A();
                        public Purple_B purple_B = new Purple_B();
                        public Pink_B pink_B = new Pink_B();
                    }
                    public Pole pole = new Pole();
                    public _Color _color = new _Color();
                    public Carp carp = new Carp();
                }
                /// <summary>
                /// Groups the left-side counterparts of Temple_Block, Flag_Carp and their colours,
                /// keeping them apart from the right values held on the classes above.
                /// </summary>
                public class Hide{
                    public class Temple_Block{
                        public class Brown_B_Light{ public int left; }
                        public class Brown_B{ public int left; }
                        public class Brown_B_Dark{ public int left; }
                        public class Black{ public int left; }
                        public class Red{ public int left; }
                        public class Golden{ public int left; }
                        public class Pink{ public int left; }
                        public Brown_B_Light brown_B_Light = new Brown_B_Light();
                        public Brown_B brown_B = new Brown_B();
                        public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                        public Black black = new Black();
                        public Red red = new Red();
                        public Golden golden = new Golden();
                        public Pink pink = new Pink();
                    }
                    public class Flag_Carp{
                        public class _Color{ public int left; }
                        public class Carp{
                            public class Black{ public int left; }
                            public class Red{ public int left; }
                            public class Orange_B{ public int left; }
                            public class Yellow{ public int left; }
                            public class Green_A{ public int left; }
                            public class Blue_A{ public int left; }
                            public class Purple_B{ public int left; }
                            public class Pink_B{ public int left; }
                            public Black black = new Black();
                            public Red red = new Red();
                            public Orange_B orange_B = new Orange_B();
                            public Yellow yellow = new Yellow();
                            public Green_A green_A = new Green_A();
                            public Blue_A blue_A = new Blue_A();
                            public Purple_B purple_B = new Purple_B();
                            public Pink_B pink_B = new Pink_B();
                        }
                        public _Color _color = new _Color();
                        public Carp carp = new Carp();
                    }
                    public Temple_Block temple_Block = new Temple_Block();
                    public Flag_Carp flag_Carp = new Flag_Carp();
                }
                /// <summary>
                /// Constructing an Object creates all ten of these branches and, through their
                /// initializers, every nested object beneath them.
                /// </summary>
                public Maneki_Neko maneki_Neko = new Maneki_Neko();
                public Daruma daruma = new Daruma();
                public Zizou zizou = new Zizou();
                public Cushion_Kneel cushion_Kneel = new Cushion_Kneel();
                public Temple_Block temple_Block = new Temple_Block();
                public Hang_Word hang_Word = new Hang_Word();
                public Taiko taiko = new Taiko();
                public Lantern lantern = new Lantern();
                public Flag_Carp flag_Carp = new Flag_Carp();
                public Hide hide = new Hide();
            }
        }
        public class Candy_Land{
            public class Ice_Cream{ public int brown_B; public int pink_B; public int green_A; public int orange_B; public int red; public int blue_B; public int purple_B; public int grey; public int white; }
            public class Cake{
                public class Cream{ public int white; public int brown_B; public int pink_B; public int green_A; }
                /// <summary>
                /// Bread's colour set differs from Cream's and Ice_Cream's, so a colour present on
                /// one can't be assumed present on another.
                /// </summary>
                public class Bread{ public int orange_B; public int brown_B_2; public int brown_B_3; public int red; public int orange_A; public int green_A; public int green_B; public int greenblue; public int blue_A; public int blue_B; public int purple_A; public int purple_B; public int pink_A; }
                public Cream cream = new Cream();
                public Bread bread = new Bread();
            }
            public class Candle{
                public class Birthday{
                    /// <summary>
                    /// small and large reuse Birthday_ as two independent instances with the same
                    /// four colour fields.
                    /// </summary>
                    public Birthday_ small = new Birthday_();
                    public Birthday_ large = new Birthday_();
                }
                public class Birthday_{ public int pink_B; public int orange_B; public int blue_A; public int green_B; }
                public Birthday birthday = new Birthday();
            }
            public Ice_Cream ice_Cream = new Ice_Cream();
            public Cake cake = new Cake();
            /// <summary>
            /// These two values are plain ints on Candy_Land itself, not grouped under any colour
            /// class.
            /// </summary>
            public int ice_Cream_Cone; public int chocolate;
            public Candle candle = new Candle();
        }
        public class Fantasy{
            public class Treasure_Box{
                /// <summary>
                /// Silver has eight colour fields while Golden has only red and orange_B, so the
                /// two tiers can't be read with one shared set of names.
                /// </summary>
                public class Silver{ public int brown_B; public int red; public int orange_B; public int green_B; public int blue_B; public int purple_B; public int pink_B; public int black; }
                public class Golden{ public int red; public int orange_B; }
                public Silver silver = new Silver();
                public Golden golden = new Golden();
            }
            public Treasure_Box treasure_Box = new Treasure_Box();
        }
        public class Digital{
            public class Disc{ public int white; public int yellow; public int green; public int blue; public int red; public int pink; public int purple; public int brown; public int black; }
            public class Flappy_Disk{
                /// <summary>
                /// inch_35 and inch_525 are separate Flappy_Disk_ instances with identical colour
                /// fields; an identifier can't begin with a digit, hence the prefixed names.
                /// </summary>
                public Flappy_Disk_ inch_35 = new Flappy_Disk_();
                public Flappy_Disk_ inch_525 = new Flappy_Disk_();
            }
            public class Flappy_Disk_{ public int black; public int red; public int orange; public int green; public int blue; public int purple; public int pink; public int brown; }
            public Disc disc = new Disc();
            public Flappy_Disk flappy_Disk = new Flappy_Disk();
        }
        public class Other{
            public class Sand_Clock{ public int orange_B; public int green_A; public int blue_A; public int pink; }
            /// <summary>
            /// Numeric names carry a leading underscore because C# identifiers can't start with a
            /// digit; _Cube and Color__ below follow the same rule.
            /// </summary>
            public class Life_Buoy{ public int _1; public int _2; }
            public class Helm{ public int brown_B; public int black; }
            public class Anchor{ public int black; }
            public class Cross{ public int white; public int brown_B; }
            /// <summary>
            /// The right value is kept here and its left counterpart under Hide.Barber_Roller,
            /// matching the split used for Temple_Block and Flag_Carp.
            /// </summary>
            public class Barber_Roller{ public int right; }
            public class Hide{ public class Barber_Roller{ public int left; } public Barber_Roller barber_Roller = new Barber_Roller(); }
            public Sand_Clock sand_Clock = new Sand_Clock();
            public Life_Buoy life_Buoy = new Life_Buoy();
            public Helm helm = new Helm();
            public Anchor anchor = new Anchor();
            public Cross cross = new Cross();
            public Barber_Roller barber_Roller = new Barber_Roller();
            public Hide hide = new Hide();
        }
        public class Tourist_Train{ public int station; public int track; public int stop; }
        public class Special{ public class Portal_Door{ public int blue; public int green; } public Portal_Door portal_Door = new Portal_Door(); }
        public class Block{
            public class _Block{
                /// <summary>
                /// Solid holds sixteen colours and Platform fourteen: Platform has purple_A but
                /// lacks greenblue, purple_B and brown_A, so the same colour name isn't always
                /// available on both.
                /// </summary>
                public class Solid{ public int red; public int orange_A; public int orange_B; public int yellow; public int green_A; public int green_B; public int greenblue; public int blue_A; public int blue_B; public int purple_B; public int pink_B; public int brown_A; public int brown_B; public int black; public int grey; public int white; }
                public class Platform{ public int red; public int orange_A; public int orange_B; public int yellow; public int green_A; public int green_B; public int blue_A; public int blue_B; public int purple_A; public int pink_B; public int brown_B; public int black; public int grey; public int white; }
                public Solid solid = new Solid();
                public Platform platform = new Platform();
            }
            public class Cube{
                /// <summary>
                /// Four independent _Cube_Color instances at 50 ints each make 200 int values per
                /// Cube, all built on construction.
                /// </summary>
                public _Cube_Color size_1 = new _Cube_Color();
                public _Cube_Color size_2 = new _Cube_Color();
                public _Cube_Color size_3 = new _Cube_Color();
                public _Cube_Color size_4 = new _Cube_Color();
            }
            /// <summary>
            /// white and black are single ints while the other sixteen colours each hold a _Cube of
            /// three values, so red has three entries and white one; per instance that is 2 + 16 ×
            /// 3 = 50 ints.
            /// </summary>
            public class _Cube_Color{ public int white; public int black; public _Cube red = new _Cube(); public _Cube orange_A = new _Cube(); public _Cube orange_B = new _Cube(); public _Cube yellow = new _Cube(); public _Cube green_A = new _Cube(); public _Cube green_B = new _Cube(); public _Cube greenblue = new _Cube(); public _Cube blue_A = new _Cube(); public _Cube blue_B = new _Cube(); public _Cube purple_A = new _Cube(); public _Cube purple_B = new _Cube(); public _Cube pink_A = new _Cube(); public _Cube pink_B = new _Cube(); public _Cube brown_A = new _Cube(); public _Cube brown_B = new _Cube(); public _Cube grey = new _Cube(); }
            /// <summary>
            /// Numbering starts at _2, so each coloured cube has exactly three values.
            /// </summary>
            public class _Cube{ public int _2; public int _3; public int _4; }
            public _Block _block = new _Block();
            public Cube cube = new Cube();
        }
        public class m_Color{
            /// <summary>
            /// Each Color_ holds three direct ints, fifteen Color__ groups of five, and Grey and
            /// Light with three each: 3 + 75 + 3 + 3 = 84 ints.
            /// </summary>
            public class Color_{
                public class Grey{ public int _2; public int _3; public int _4; }
                public class Light{ public int green; public int blue; public int purple; }
                public int white; public int black; public int skin;
                public Color__ red = new Color__();
                public Color__ orange_A = new Color__();
                public Color__ orange_B = new Color__();
                public Color__ yellow = new Color__();
                public Color__ green_A = new Color__();
                public Color__ green_B = new Color__();
                public Color__ greenblue = new Color__();
                public Color__ blue_A = new Color__();
                public Color__ blue_B = new Color__();
                public Color__ purple_A = new Color__();
                public Color__ purple_B = new Color__();
                public Color__ pink_A = new Color__();
                public Color__ pink_B = new Color__();
                public Color__ brown_A = new Color__();
                public Color__ brown_B = new Color__();
                public Grey grey = new Grey();
                public Light light = new Light();
            }
            /// <summary>
            /// One layout for all fifteen shaded colours in Color_, five values each.
            /// </summary>
            public class Color__{ public int _1; public int _2; public int _3; public int _4; public int _5; }
            public class Polygon{
                /// <summary>
                /// Triangle, Circle_Quarter and Rounded_Corner have the same four-slot shape (a to
                /// d) but are separate types, so code written for one doesn't accept another.
                /// </summary>
                public class Triangle{ public Color_ a = new Color_(); public Color_ b = new Color_(); public Color_ c = new Color_(); public Color_ d = new Color_(); }
                public class Circle_Quarter{ public Color_ a = new Color_(); public Color_ b = new Color_(); public Color_ c = new Color_(); public Color_ d = new Color_(); }
                public class Rounded_Corner{ public Color_ a = new Color_(); public Color_ b = new Color_(); public Color_ c = new Color_(); public Color_ d = new Color_(); }
                public Triangle triangle = new Triangle();
                /// <summary>
                /// circle is a single Color_, unlike the other shapes, which each carry four.
                /// </summary>
                public Color_ circle = new Color_();
                public Circle_Quarter circle_Quarter = new Circle_Quarter();
                public Rounded_Corner rounded_Corner = new Rounded_Corner();
            }
            /// <summary>
            /// square plus polygon's thirteen Color_ instances (4 + 1 + 4 + 4) make 14 in total, so
            /// one m_Color allocates 210 Color__ objects and 14 × 84 = 1176 int values.
            /// </summary>
            public Color_ square = new Color_();
            public Polygon polygon = new Polygon();
        }
    }
}
