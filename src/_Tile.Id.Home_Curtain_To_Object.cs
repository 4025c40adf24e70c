/*
 * Defines a tree of plain data classes under _Tile.Id.Home that group int fields by curtain color
 * and variant, by furniture piece and color, and by object kinds such as clocks. Every reference
 * field has an initializer, so building an outer object builds its whole subtree, and a chain like
 * curtain.hide.red._2.close_Right reaches an int without null checks unless a node is later
 * replaced through its public field. No int field is assigned anywhere in these classes, so each
 * holds 0 until written. Branches named hide mirror the shape of a visible branch and swap its
 * leaf fields (open, close_Full, close_Left, or right and front) for a single close_Right or left.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public partial class _Tile : MonoBehaviour
{
    public partial class Id
    {
       
       public partial class Home
        {
            /// <summary>
            /// Keys curtain entries by color name. Sixteen colors use _Curtain_Color, with three
            /// variants _2, _3 and _4. White and black are plain _Curtain with no variant layer, so
            /// the paths are red._2.open but white.open. Constructing one Curtain allocates 134
            /// objects: itself, 16 _Curtain_Color, 48 + 2 _Curtain, then hide with its 16
            /// _Hide_Color and 48 + 2 _Hide.
            /// </summary>
            public class Curtain
            {
                /// <summary>
                /// Each _Curtain_Color initializer builds its own three _Curtain objects, so red._2
                /// and orange_A._2 are separate instances, and writing an int in one leaves the
                /// other unchanged.
                /// </summary>
                public _Curtain_Color red = new _Curtain_Color();
                public _Curtain_Color orange_A = new _Curtain_Color();
                public _Curtain_Color orange_B = new _Curtain_Color();
                public _Curtain_Color yellow = new _Curtain_Color();
                public _Curtain_Color green_A = new _Curtain_Color();
                public _Curtain_Color green_B = new _Curtain_Color();
                public _Curtain_Color greenblue = new _Curtain_Color();
                public _Curtain_Color blue_A = new _Curtain_Color();
                public _Curtain_Color blue_B = new _Curtain_Color();
                public _Curtain_Color purple_A = new _Curtain_Color();
                public _Curtain_Color purple_B = new _Curtain_Color();
                public _Curtain_Color pink_A = new _Curtain_Color();
                public _Curtain_Color pink_B = new _Curtain_Color();
                public _Curtain_Color brown_A = new _Curtain_Color();
                public _Curtain_Color brown_B = new _Curtain_Color();
                public _Curtain white = new _Curtain();
                public _Curtain_Color grey = new _Curtain_Color();
                public _Curtain black = new _Curtain();

                /// <summary>
                /// Holds a separate mirror of the color tree above. For every curtain path such as
                /// red._3 there is a matching path hide.red._3 whose only int is close_Right.
                /// </summary>
                public Hide hide = new Hide();

                /// <summary>
                /// Uses the same eighteen color keys as Curtain, with white and black again lacking
                /// the _2/_3/_4 layer, which keeps each hide path in step with its curtain path.
                /// That makes 16 × 3 + 2 = 50 _Hide leaves, one int each.
                /// </summary>
                public class Hide
                {
                    public _Hide_Color red = new _Hide_Color();
                    public _Hide_Color orange_A = new _Hide_Color();
                    public _Hide_Color orange_B = new _Hide_Color();
                    public _Hide_Color yellow = new _Hide_Color();
                    public _Hide_Color green_A = new _Hide_Color();
                    public _Hide_Color green_B = new _Hide_Color();
                    public _Hide_Color greenblue = new _Hide_Color();
                    public _Hide_Color blue_A = new _Hide_Color();
                    public _Hide_Color blue_B = new _Hide_Color();
                    public _Hide_Color purple_A = new _Hide_Color();
                    public _Hide_Color purple_B = new _Hide_Color();
                    public _Hide_Color pink_A = new _Hide_Color();
                    public _Hide_Color pink_B = new _Hide_Color();
                    public _Hide_Color brown_A = new _Hide_Color();
                    public _Hide_Color brown_B = new _Hide_Color();
                    public _Hide white = new _Hide();
                    public _Hide_Color grey = new _Hide_Color();
                    public _Hide black = new _Hide();
                }

                /// <summary>
                /// The three variants are separate named members, not array slots. There is no _0
                /// or _1 entry, and nothing here can be indexed by number or looped over without
                /// reflection.
                /// </summary>
                public class _Curtain_Color
                {
                    public _Curtain _2 = new _Curtain();
                    public _Curtain _3 = new _Curtain();
                    public _Curtain _4 = new _Curtain();
                }

                /// <summary>
                /// With 50 instances per Curtain, this shape accounts for 150 ints, all 0 until
                /// assigned.
                /// </summary>
                public class _Curtain
                {
                    public int open;
                    public int close_Full;
                    public int close_Left;
                }

                /// <summary>
                /// Has the same shape as _Curtain_Color but holds _Hide. The two are distinct
                /// types, so a _Curtain_Color can't be stored where a _Hide_Color is expected.
                /// </summary>
                public class _Hide_Color
                {
                    public _Hide _2 = new _Hide();
                    public _Hide _3 = new _Hide();
                    public _Hide _4 = new _Hide();
                }

                /// <summary>
                /// Carries only close_Right. The open, close_Full and close_Left values live on the
                /// matching _Curtain, not here.
                /// </summary>
                public class _Hide
                {
                    public int close_Right;
                }
            }
            /// <summary>
            /// Splits into branches a and b, both built eagerly. Type names such as A, B, Hide,
            /// Chair and _Bed repeat at several depths, and C# binds each use to the innermost
            /// enclosing declaration, which decides the shape a field gets.
            /// </summary>
            public class Furniture
            {
                public A a = new A();
                public B b = new B();

                public class A
                {
                    public class Table
                    {
                        /// <summary>
                        /// Holds two layouts, one and two, with different leaf shapes: four color
                        /// ints per entry in One, and one int per entry in Two.
                        /// </summary>
                        public class Standard
                        {
                            public class One
                            {
                                public class A
                                {
                                    public int brown_B;
                                    public int brown_A;
                                    public int brown_B_Dark;
                                    public int black;
                                }

                                public class B
                                {
                                    public int brown_B;
                                    public int brown_A;
                                    public int brown_B_Dark;
                                    public int black;
                                }

                                public A a = new A();
                                public B b = new B();
                            }

                            /// <summary>
                            /// Has three entries, a, b and c, each with a single int. B and C share
                            /// the field name white__Black but are separate objects, so
                            /// two.b.white__Black and two.c.white__Black can hold different values.
                            /// </summary>
                            public class Two
                            {
                                public class A
                                {
                                    public int brown_B_Light__Brown_B;
                                }

                                public class B
                                {
                                    public int white__Black;
                                }

                                public class C
                                {
                                    public int white__Black;
                                }

                                public A a = new A();
                                public B b = new B();
                                public C c = new C();
                            }

                            public One one = new One();
                            public Two two = new Two();
                        }

                        /// <summary>
                        /// Has only a wood branch, with two sizes of three ints each. Size_1 and
                        /// Size_2 declare the same fields but remain unrelated types.
                        /// </summary>
                        public class Circle
                        {
                            public class Wood
                            {
                                public class Size_1
                                {
                                    public int brown_B;
                                    public int brown_A;
                                    public int brown_B_Dark;
                                }

                                public class Size_2
                                {
                                    public int brown_B;
                                    public int brown_A;
                                    public int brown_B_Dark;
                                }

                                public Size_1 size_1 = new Size_1();
                                public Size_2 size_2 = new Size_2();
                            }

                            public Wood wood = new Wood();
                        }

                        public Standard standard = new Standard();
                        public Circle circle = new Circle();
                    }

                    /// <summary>
                    /// Each color entry holds right and front. The mirror under A.Hide holds left
                    /// for the same path, so chair.one.a.black.right pairs with
                    /// hide.chair.one.a.black.left.
                    /// </summary>
                    public class Chair
                    {
                        public class One
                        {
                            public class A
                            {
                                public class Brown_B
                                {
                                    public int right;
                                    public int front;
                                }

                                public class Brown_A
                                {
                                    public int right;
                                    public int front;
                                }

                                public class Brown_B_Dark
                                {
                                    public int right;
                                    public int front;
                                }

                                public class Black
                                {
                                    public int right;
                                    public int front;
                                }

                                public Brown_B brown_B = new Brown_B();
                                public Brown_A brown_A = new Brown_A();
                                public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                                public Black black = new Black();
                            }

                            public A a = new A();
                        }

                        /// <summary>
                        /// Has only variant b, unlike Table.Standard.Two with a, b and c, so there
                        /// is no chair.two.a path.
                        /// </summary>
                        public class Two
                        {
                            public class B
                            {
                                public class White_Black
                                {
                                    public int right;
                                    public int front;
                                }

                                public White_Black white_Black = new White_Black();
                            }

                            public B b = new B();
                        }

                        public One one = new One();
                        public Two two = new Two();
                    }

                    /// <summary>
                    /// Leather has fourteen ints, with brown_B and pink_B each split into _1 and _2
                    /// fields, so leather.pink_B alone does not exist. Fabric has three ints.
                    /// </summary>
                    public class Sofa
                    {
                        public class Leather
                        {
                            public int brown_A;
                            public int brown_B_1;
                            public int brown_B_2;
                            public int grey;
                            public int black;
                            public int red;
                            public int green_A;
                            public int green_B;
                            public int greenblue;
                            public int blue_A;
                            public int blue_B;
                            public int pink_B_1;
                            public int pink_B_2;
                            public int white;
                        }

                        public class Fabric
                        {
                            public int white__Brown_B_Light;
                            public int brown_A__Brown_B_Light;
                            public int black__Brown_B_Dark;
                        }

                        public Leather leather = new Leather();
                        public Fabric fabric = new Fabric();
                    }

                    public class Chair_Circle
                    {
                        public int brown_B;
                        public int red;
                        public int pink_B;
                    }

                    /// <summary>
                    /// Mirrors only the Chair branch. Within this class the name Chair binds to
                    /// Hide.Chair, whose leaves carry left instead of right and front.
                    /// </summary>
                    public class Hide
                    {
                        public class Chair
                        {
                            public class One
                            {
                                public class A
                                {
                                    public class Brown_B
                                    {
                                        public int left;
                                    }

                                    public class Brown_A
                                    {
                                        public int left;
                                    }

                                    public class Brown_B_Dark
                                    {
                                        public int left;
                                    }

                                    public class Black
                                    {
                                        public int left;
                                    }

                                    public Brown_B brown_B = new Brown_B();
                                    public Brown_A brown_A = new Brown_A();
                                    public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                                    public Black black = new Black();
                                }

                                public A a = new A();
                            }

                            public class Two
                            {
                                public class B
                                {
                                    public class White_Black
                                    {
                                        public int left;
                                    }

                                    public White_Black white_Black = new White_Black();
                                }

                                public B b = new B();
                            }

                            public One one = new One();
                            public Two two = new Two();
                        }

                        public Chair chair = new Chair();
                    }

                    /// <summary>
                    /// Sits directly on A as a single int, outside both Chair and Chair_Circle.
                    /// </summary>
                    public int chair_Red;
                    public Table table = new Table();
                    public Chair chair = new Chair();
                    public Sofa sofa = new Sofa();
                    public Chair_Circle chair_Circle = new Chair_Circle();
                    public Hide hide = new Hide();
                }

                /// <summary>
                /// Gathers the bed, cabinet, bookcase, armoire and mirror groups, plus a hide
                /// mirror that covers only the bed.
                /// </summary>
                public class B
                {
                    /// <summary>
                    /// brown_B keys six colors, each a _Bed with right and front. light keys four
                    /// colors, each a _Bed_Light holding two _Bed named white and color. So
                    /// light.blue.color.front is one int, and a Bed holds 6 + 8 = 14 _Bed, or 28
                    /// ints.
                    /// </summary>
                    public class Bed
                    {
                        public class Brown_B
                        {
                            public _Bed pink_B = new _Bed();
                            public _Bed orange_B = new _Bed();
                            public _Bed green_B = new _Bed();
                            public _Bed blue_B = new _Bed();
                            public _Bed purple_B = new _Bed();
                            public _Bed white = new _Bed();
                        }

                        public class Light
                        {
                            public _Bed_Light orange = new _Bed_Light();
                            public _Bed_Light green = new _Bed_Light();
                            public _Bed_Light blue = new _Bed_Light();
                            public _Bed_Light pink = new _Bed_Light();
                        }

                        /// <summary>
                        /// This is Bed._Bed. A class with the same name under B.Hide.Bed has only
                        /// left, and each Brown_B and Light binds to the _Bed of its own enclosing
                        /// Bed.
                        /// </summary>
                        public class _Bed
                        {
                            public int right;
                            public int front;
                        }

                        public class _Bed_Light
                        {
                            public _Bed white = new _Bed();
                            public _Bed color = new _Bed();
                        }

                        public Brown_B brown_B = new Brown_B();

                        public Light light = new Light();
                    }

                    /// <summary>
                    /// Eight color classes each hold one small_Two_Tier int. They are distinct
                    /// types, so cabinet.green_B and cabinet.blue_B can't be swapped or treated as
                    /// one collection without reflection.
                    /// </summary>
                    public class Cabinet
                    {
                        public class Brown_B
                        {
                            public int small_Two_Tier;
                        }

                        public class Brown_A
                        {
                            public int small_Two_Tier;
                        }

                        public class Brown_B_Dark
                        {
                            public int small_Two_Tier;
                        }

                        public class Orange_B
                        {
                            public int small_Two_Tier;
                        }

                        public class Green_B
                        {
                            public int small_Two_Tier;
                        }

                        public class Blue_B
                        {
                            public int small_Two_Tier;
                        }

                        public class Purple_B
                        {
                            public int small_Two_Tier;
                        }

                        public class Pink_B
                        {
                            public int small_Two_Tier;
                        }

                        public Brown_B brown_B = new Brown_B();
                        public Brown_A brown_A = new Brown_A();
                        public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                        public Orange_B orange_B = new Orange_B();
                        public Green_B green_B = new Green_B();
                        public Blue_B blue_B = new Blue_B();
                        public Purple_B purple_B = new Purple_B();
                        public Pink_B pink_B = new Pink_B();
                    }

                    /// <summary>
                    /// Has two sizes, each with eight color ints. Because Size_1_1 and Size_1_2 are
                    /// separate types, a value written to size_1_1.blue_B doesn't appear under
                    /// size_1_2.
                    /// </summary>
                    public class Bookcase
                    {
                        public class Size_1_1
                        {
                            public int brown_B;
                            public int brown_A;
                            public int brown_B_Dark;
                            public int orange_B;
                            public int green_B;
                            public int blue_B;
                            public int purple_B;
                            public int pink_B;
                        }

                        public class Size_1_2
                        {
                            public int brown_B;
                            public int brown_A;
                            public int brown_B_Dark;
                            public int orange_B;
                            public int green_B;
                            public int blue_B;
                            public int purple_B;
                            public int pink_B;
                        }

                        public Size_1_1 size_1_1 = new Size_1_1();
                        public Size_1_2 size_1_2 = new Size_1_2();
                    }

                    public class Armoire
                    {
                        public class Hide
                        {
                            public int brown_B;
                            public int brown_A;
                            public int orange_B;
                            public int green_B;
                            public int blue_B;
                            public int purple_B;
                            public int pink_B;
                        }

                        public class Dressing
                        {
                            public int brown_B;
                            public int brown_A;
                            public int orange_B;
                            public int green_B;
                            public int blue_B;
                            public int purple_B;
                            public int pink_B;
                        }

                        public Hide hide = new Hide();
                        public Dressing dressing = new Dressing();
                    }

                    /// <summary>
                    /// A flat set of eight ints. The brown_B entries are split into Light, Middle
                    /// and Dark fields.
                    /// </summary>
                    public class Mirror
                    {
                        public int white;
                        public int brown_B_Light;
                        public int brown_B_Middle;
                        public int brown_B_Dark;
                        public int green_A;
                        public int blue_A;
                        public int pink_A;
                        public int black;
                    }

                    /// <summary>
                    /// Mirrors only the bed, with the same color keys as Bed.brown_B and Bed.light.
                    /// Its _Bed binds to Hide.Bed._Bed with a single left, so
                    /// bed.light.pink.white.right pairs with hide.bed.light.pink.white.left.
                    /// </summary>
                    public class Hide
                    {
                        public class Bed
                        {
                            public class Brown_B
                            {
                                public _Bed pink_B = new _Bed();
                                public _Bed orange_B = new _Bed();
                                public _Bed green_B = new _Bed();
                                public _Bed blue_B = new _Bed();
                                public _Bed purple_B = new _Bed();
                                public _Bed white = new _Bed();
                            }

                            public class Light
                            {
                                public _Bed_Light orange = new _Bed_Light();
                                public _Bed_Light green = new _Bed_Light();
                                public _Bed_Light blue = new _Bed_Light();
                                public _Bed_Light pink = new _Bed_Light();
                            }

                            public class _Bed
                            {
                                public int left;
                            }

                            public class _Bed_Light
                            {
                                public _Bed white = new _Bed();
                                public _Bed color = new _Bed();
                            }

                            public Brown_B brown_B = new Brown_B();

                            public Light light = new Light();
                        }

                        public Bed bed = new Bed();
                    }

                    public Bed bed = new Bed();
                    public Cabinet cabinet = new Cabinet();
                    public Bookcase bookcase = new Bookcase();
                    public Armoire armoire = new Armoire();
                    public Mirror mirror = new Mirror();
                    public Hide hide = new Hide();
                }

            }

            public partial class Object
            {
                /// <summary>
                /// Groups clock entries into standard and old. Within Home, the name Object binds
                /// to this nested partial class, not to System.Object or UnityEngine.Object, so
                /// code inside Home that means either of those must qualify it.
                /// </summary>
                public class Clock
                {
                    /// <summary>
                    /// Holds circle, square and transparent shapes. Circle and square reuse
                    /// Clock.Standard_ for their white entries, while transparent has its own
                    /// two-int leaf.
                    /// </summary>
                    public class Standard
                    {
                        public class Circle
                        {
                            /// <summary>
                            /// Size_1 carries both a white Standard_ with twelve ints and a yellow
                            /// entry with only red. Size_2 and Square.Size_1 carry only white.
                            /// </summary>
                            public class Size_1
                            {
                                public class Yellow
                                {
                                    public int red;
                                }

                                public Yellow yellow = new Yellow();
                                /// <summary>
                                /// Standard_ with the trailing underscore is declared on Clock,
                                /// outside Standard, so the name doesn't clash with the Standard
                                /// class. Circle.Size_1, Circle.Size_2 and Square.Size_1 each get
                                /// their own Standard_ instance.
                                /// </summary>
                                public Standard_ white = new Standard_();
                            }

                            public class Size_2
                            {
                                public Standard_ white = new Standard_();
                            }

                            public Size_1 size_1 = new Size_1();
                            public Size_2 size_2 = new Size_2();
                        }

                        public class Square
                        {
                            public class Size_1
                            {
                                public Standard_ white = new Standard_();
                            }

                            public Size_1 size_1 = new Size_1();
                        }

                        /// <summary>
                        /// Both sizes use the one Transparent_ type, unlike Circle's separate
                        /// Size_1 and Size_2 types. So transparent.size_1 and transparent.size_2
                        /// can be swapped or passed to a single method.
                        /// </summary>
                        public class Transparent
                        {
                            public Transparent_ size_1 = new Transparent_();
                            public Transparent_ size_2 = new Transparent_();
                        }

                        public class Transparent_
                        {
                            public int black;
                            public int white;
                        }

                        public Circle circle = new Circle();
                        public Square square = new Square();

                        public Transparent transparent = new Transparent();
                    }

                    /// <summary>
                    /// Twelve color ints. Blue, purple and pink have a single field each here,
                    /// where the curtain colors split into _A and _B.
                    /// </summary>
                    public class Standard_
                    {
                        public int red;
                        public int orange_A;
                        public int orange_B;
                        public int yellow;
                        public int green_A;
                        public int green_B;
                        public int blue;
                        public int purple;
                        public int pink;
                        public int brown_B;
                        public int grey;
                        public int black;
                    }

                    /// <summary>
                    /// Hang and Upright declare the same three ints but are distinct types, so
                    /// values can't be copied between them by assigning the objects.
                    /// </summary>
                    public class Old
                    {
                        public class Hang
                        {
                            public int brown_B_Light;
                            public int brown_B_Dark;
                            public int brown_A_Dark;
                        }

                        public class Upright
                        {
                            public int brown_B_Light;
                            public int brown_B_Dark;
                            public int brown_A_Dark;
                        }

                        public Hang hang = new Hang();
                        public Upright upright = new Upright();
                    }

                    public Standard standard = new Standard();
                    public Old old = new Old();
                }

                /// <summary>
                /// A single int held directly on Object, outside every nested group.
                /// </summary>
                public int button_Switch;

                /// <summary>
                /// Each of these fields builds its object when Object is built. For the clock alone
                /// that is 17 allocations: Clock, Standard, Circle, two sizes, Yellow, three
                /// Standard_, Square, its Size_1, Transparent, two Transparent_, Old, Hang and
                /// Upright.
                /// </summary>
                public Clock clock = new Clock();

                public Calendar calendar = new Calendar();

                public Roll_Paper roll_Paper = new Roll_Paper();

                public Tissue_Box tissue_Box = new Tissue_Box();

                public Bed_Lamp bed_Lamp = new Bed_Lamp();

                public Fan fan = new Fan();

                public Air_Condition air_Condition = new Air_Condition();

                public Doll doll = new Doll();

                public Painting painting = new Painting();

                /// <summary>
                /// Follows the pattern of the curtain and furniture branches, keeping a hide entry
                /// as one more eagerly built field. Field initializers run in textual order within
                /// this declaration, and none of them reads another.
                /// </summary>
                public Hide hide = new Hide();
            }
        }
    }
}
