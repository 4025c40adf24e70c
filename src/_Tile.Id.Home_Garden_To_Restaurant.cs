/*
 * Builds a tree of plain data classes nested inside _Tile.Id, grouping public int slots by place
 * (home garden, park, street, vehicles, school, restaurant), then by object, then by color or
 * side. Every int starts at zero, and every class-typed field is filled by its own initializer, so
 * constructing any node also constructs its whole subtree. A chained path such as
 * hide.watering_Can.red.left can therefore be read or written without null checks. Some shapes are
 * declared once and reused by many fields (Mailbox_, _Platform, _Platform_Color, Playground_,
 * Beer_Case_); others repeat the same fields in separate per-color classes that are not
 * interchangeable. There are no methods, so no call order is required, and any code holding a
 * reference can change a slot at any time.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
    public partial class Id
    {
        public partial class Home
        {
            public partial class Garden
            {
                /// <summary>
                /// Shared slot set for one mailbox color: nine ints, each starting at zero. The
                /// trailing underscore keeps the name apart from Hide.Mailbox, so inside Hide both
                /// Mailbox and Mailbox_ resolve without qualification. Hide.Mailbox.Left holds
                /// three separate instances of it.
                /// </summary>
                public class Mailbox_
                {
                    public int red = 0;
                    public int orange_A = 0;
                    public int green_B = 0;
                    public int blue_B = 0;
                    public int purple_B = 0;
                    public int pink_B = 0;
                    public int brown_B = 0;
                    public int white = 0;
                    public int black = 0;
                }                
                public partial class Coat_Hanger
                {
                    public partial class Hanger
                    {
                        public partial class Brown_B
                        {
                            /// <summary>
                            /// These are type declarations, not fields, so using one means creating
                            /// it first, as in new Coat_Hanger.Hanger.Brown_B.Waistcoat(), before
                            /// setting its white slot. Unlike the rest of this file's nested types,
                            /// they are plain classes rather than MonoBehaviour components, so new
                            /// is the correct way to create them.
                            /// </summary>
                            public class Waistcoat
                            {
                                public int white = 0;
                            }                            
                            /// <summary>
                            /// Panties and Bra declare the same five color slots but remain
                            /// distinct types. A method written for one cannot accept the other
                            /// without an overload or a shared base, and adding a color to one does
                            /// not add it to the other.
                            /// </summary>
                            public class Panties
                            {
                                public int white = 0;
                                public int yellow = 0;
                                public int green_A = 0;
                                public int blue_A = 0;
                                public int pink_B = 0;
                            }
                        /// <summary>
                        /// Though indented one level out, Bra is still inside Brown_B, because the
                        /// closing brace just before it ends only Panties. Its full name is
                        /// therefore Coat_Hanger.Hanger.Brown_B.Bra, and the same holds for Socks
                        /// and Towel below.
                        /// </summary>
                        public class Bra
                        {
                            public int white = 0;
                            public int yellow = 0;
                            public int green_A = 0;
                            public int blue_A = 0;
                            public int pink_B = 0;
                        }
                        /// <summary>
                        /// Each sock slot name joins two color parts with an underscore, unlike the
                        /// single-color slots of its siblings. Callers reach these slots by exactly
                        /// these identifiers, so renaming one breaks every use of it.
                        /// </summary>
                        public class Socks
                        {
                            public int white_Grey_Light = 0;
                            public int white_Red = 0;
                            public int white_Green_B = 0;
                            public int white_Blue_B = 0;
                        }
                        /// <summary>
                        /// Towel repeats the five-slot color set of Panties and Bra in the same
                        /// order, but as its own type, so changes to one of the three do not carry
                        /// over to the others.
                        /// </summary>
                        public class Towel
                        {
                            public int white = 0;
                            public int yellow = 0;
                            public int green_A = 0;
                            public int blue_A = 0;
                            public int pink_B = 0;
                        }
                        }
                        /// <summary>
                        /// The brace just above closes Brown_B, so Quilt sits directly under Hanger
                        /// as Coat_Hanger.Hanger.Quilt. It is a sibling of Brown_B, not a child of
                        /// it.
                        /// </summary>
                        public class Quilt
                        {
                            public int white = 0;
                        }
                    }
                }
                /// <summary>
                /// Hide eagerly creates one instance of each of its three object families, so a
                /// fresh Hide already carries every nested color slot at zero. Each Hide instance
                /// owns its own subtree, and two Hide objects share nothing unless code assigns a
                /// reference from one to the other.
                /// </summary>
                public class Hide
                {
                    public Mailbox mailbox = new Mailbox();
                    public Potting potting = new Potting();
                    public Watering_Can watering_Can = new Watering_Can();                    

                    /// <summary>
                    /// Only the left side is modeled, with three colors. Each color gets its own
                    /// Mailbox_ instance, so setting left.brown_B.red leaves left.white.red and
                    /// left.black.red at zero.
                    /// </summary>
                    public class Mailbox
                    {
                        public Left left = new Left();
                        public class Left
                        {
                            public Mailbox_ brown_B = new Mailbox_();                            
                            public Mailbox_ white = new Mailbox_();
                            public Mailbox_ black = new Mailbox_();
                        }

                        
                    }

                    /// <summary>
                    /// Potting mixes two shapes. orange_A carries a nested Flower plus a rose,
                    /// while seven other colors each hold one Nature.Object.Flowers_ directly. Code
                    /// that walks every pot must therefore treat orange_A separately from the seven
                    /// flat color fields.
                    /// </summary>
                    public class Potting
                    {
                        public Orange_A orange_A = new Orange_A();
                        public class Orange_A
                        {
                            /// <summary>
                            /// Flower holds four int slots in Single plus two Nature.Object.Flower_
                            /// instances. Both are created together with Flower, so neither is null
                            /// after construction.
                            /// </summary>
                            public Flower flower = new Flower();
                            public class Flower
                            {
                                public Single single = new Single();
                                public class Single
                                {
                                    public int white = 0;
                                    public int red = 0;
                                    public int green = 0;
                                    public int blue = 0;
                                }
                                /// <summary>
                                /// step_2 is declared, and so initialized, before step_1, because
                                /// field initializers run in textual order. Only initializers with
                                /// side effects would make that order observable.
                                /// </summary>
                                public Nature.Object.Flower_ step_2 = new Nature.Object.Flower_();
                                public Nature.Object.Flower_ step_1 = new Nature.Object.Flower_();
                            }
                            public Nature.Object.Rose_ rose = new Nature.Object.Rose_();
                        }
                        public Nature.Object.Flowers_ red = new Nature.Object.Flowers_();
                        public Nature.Object.Flowers_ orange_B = new Nature.Object.Flowers_();
                        public Nature.Object.Flowers_ green_A = new Nature.Object.Flowers_();
                        public Nature.Object.Flowers_ blue_A = new Nature.Object.Flowers_();
                        public Nature.Object.Flowers_ purple_B = new Nature.Object.Flowers_();
                        public Nature.Object.Flowers_ pink_A = new Nature.Object.Flowers_();
                        public Nature.Object.Flowers_ white = new Nature.Object.Flowers_();
                    }

                    /// <summary>
                    /// Each of seven colors gets its own one-field class with a single left slot,
                    /// so watering_Can.red.left and watering_Can.pink_A.left are independent.
                    /// Because each color is a different type, adding another slot means editing
                    /// all seven classes.
                    /// </summary>
                    public class Watering_Can
                    {
                        public Red red = new Red();
                        public class Red
                        {
                            public int left = 0;
                        }
                        public Orange_A orange_A = new Orange_A();
                        public class Orange_A
                        {
                            public int left = 0;
                        }
                        public Yellow yellow = new Yellow();
                        public class Yellow
                        {
                            public int left = 0;
                        }
                        public Green_A green_A = new Green_A();
                        public class Green_A
                        {
                            public int left = 0;
                        }
                        public Blue_A blue_A = new Blue_A();
                        public class Blue_A
                        {
                            public int left = 0;
                        }
                        public Purple_B purple_B = new Purple_B();
                        public class Purple_B
                        {
                            public int left = 0;
                        }
                        public Pink_A pink_A = new Pink_A();
                        public class Pink_A
                        {
                            public int left = 0;
                        }
                    }
                }
            }
            /// <summary>
            /// Other is nested in Home, beside Garden rather than inside it. Its only field,
            /// platform, builds the full platform tree when an Other is created.
            /// </summary>
            public class Other
            {
                public Platform platform = new Platform();
                public class Platform
                {
                    /// <summary>
                    /// Each field here is a _Platform, a _Platform_Color (two _Platforms) or Grey
                    /// (three _Platforms). Counting them gives five plain _Platform fields, plus
                    /// ten _Platform_Color fields giving twenty, plus three from Grey. One Platform
                    /// therefore owns 28 _Platform objects, each with its own Stair, for 28 × 6 =
                    /// 168 int slots, all zero at start.
                    /// </summary>
                    public _Platform brown_B = new _Platform();
                    public _Platform brown_A = new _Platform();
                    public _Platform_Color red = new _Platform_Color();
                    public _Platform_Color orange_A = new _Platform_Color();
                    public _Platform_Color orange_B = new _Platform_Color();
                    public _Platform yellow = new _Platform();
                    public _Platform_Color green_A = new _Platform_Color();
                    public _Platform_Color green_B = new _Platform_Color();
                    public _Platform_Color greenblue = new _Platform_Color();
                    public _Platform_Color blue_A = new _Platform_Color();
                    public _Platform_Color blue_B = new _Platform_Color();
                    public _Platform_Color purple_B = new _Platform_Color();
                    public _Platform_Color pink_A = new _Platform_Color();
                    public _Platform white = new _Platform();
                    /// <summary>
                    /// Grey follows the _Platform_Color pattern but adds a third level, _4. Because
                    /// it is a separate class, a Grey cannot be passed where a _Platform_Color is
                    /// expected.
                    /// </summary>
                    public Grey grey = new Grey();
                    public class Grey
                    {
                        public _Platform _2 = new _Platform();
                        public _Platform _3 = new _Platform();
                        public _Platform _4= new _Platform();
                    }
                    public _Platform black = new _Platform();
                }
                /// <summary>
                /// _Platform is shared by every platform color and level. The name front appears
                /// both on the platform and on its Stair, so platform.front and
                /// platform.stair.front are separate slots that must not be confused.
                /// </summary>
                public class _Platform
                {
                    public int standard = 0;
                    public int front = 0;
                    public int bridge = 0;
                    public Stair stair = new Stair();
                    public class Stair
                    {
                        public int left = 0;
                        public int right = 0;
                        public int front = 0;
                    }
                }
                /// <summary>
                /// _Platform_Color holds levels _2 and _3 only. Among the platform colors, only
                /// Grey reaches a level _4.
                /// </summary>
                public class _Platform_Color
                {
                    public _Platform _2 = new _Platform();
                    public _Platform _3 = new _Platform();
                }
            }
            /// <summary>
            /// Cupboard_ is declared directly in Home as a flat set of nine color ints, with no
            /// nested objects.
            /// </summary>
            public class Cupboard_
            {
                public int white = 0;
                public int red = 0;
                public int green_A = 0;
                public int greenblue = 0;
                public int blue_A = 0;
                public int purple_B = 0;
                public int pink_A = 0;
                public int brown_A = 0;
                public int brown_B = 0;
            }
        }  
        
        /// <summary>
        /// Park, like Street, Vehicle, School and Restaurant, is a direct member of Id and a
        /// sibling of Home. Constructing a Park builds bench, bin, lamp, playground, swing, column
        /// and pinwheel in declaration order, each with its own nested objects.
        /// </summary>
        public class Park
        {
            public Bench bench = new Bench();
            public class Bench
            {
                public Plank plank = new Plank();
                public class Plank
                {
                    /// <summary>
                    /// The double underscore in these names joins two color parts. Callers use the
                    /// names exactly as written, so they must stay unchanged.
                    /// </summary>
                    public int brown_B_Light__Black = 0;
                    public int brown_B_Dark__Black = 0;
                    public int white = 0;
                }
                /// <summary>
                /// A, B and C carry the same three slots but are separate classes, so code cannot
                /// loop over them through a shared type. Each must be addressed on its own as
                /// standard.a, standard.b or standard.c.
                /// </summary>
                public Standard standard = new Standard();
                public class Standard
                {
                    public A a = new A();
                    public class A
                    {
                        public int brown_B_Light = 0;
                        public int brown_B_Dark = 0;
                        public int white = 0;
                    }
                    public B b = new B();
                    public class B
                    {
                        public int brown_B_Light = 0;
                        public int brown_B_Dark = 0;
                        public int white = 0;
                    }
                    public C c = new C();
                    public class C
                    {
                        public int brown_B_Light = 0;
                        public int brown_B_Dark = 0;
                        public int white = 0;
                    }
                }
            }

            /// <summary>
            /// Park.Bin and Street.Bin share a simple name but are distinct types with different
            /// color sets. Park.Bin has brown_A and purple_B, while Street.Bin has red, black and
            /// white, so code outside either class must qualify which Bin it means.
            /// </summary>
            public Bin bin = new Bin();
            public class Bin
            {
                public int brown_B = 0;
                public int brown_A = 0;
                public int orange_A = 0;
                public int orange_B = 0;
                public int green_B = 0;
                public int blue_B = 0;
                public int purple_B = 0;
                public int pink_B = 0;
            }

            public Lamp lamp = new Lamp();
            public class Lamp
            {
                public Black black = new Black();
                public class Black
                {
                    public int white = 0;
                    public int yellow = 0;
                    public int green = 0;
                    public int blue = 0;
                }
            }

            /// <summary>
            /// Each of the four colors gets its own Playground_, so their slots are independent. A
            /// Playground_ creates stair and slope, plus two slides with inside and outside halves
            /// that each hold bottom and top. That is 2 + 2 × 2 × 2 = 10 Left_Right objects per
            /// Playground_, so one Playground creates 40 of them.
            /// </summary>
            public Playground playground = new Playground();
            public class Playground
            { 

                public Playground_ orange_B = new Playground_();
                public Playground_ green_A = new Playground_();
                public Playground_ blue_A = new Playground_();
                public Playground_ pink_A = new Playground_();
            }

            /// <summary>
            /// Five flat int slots sit beside three nested objects. slide._1 and slide._2 are
            /// separate Playground_Slide_ instances, so writing to one slide never changes the
            /// other.
            /// </summary>
            public class Playground_
            {
                public int block = 0;
                public int ladder = 0;
                public int railing = 0;
                public int frame = 0;
                public int link = 0;
                public Left_Right stair = new Left_Right();
                public Left_Right slope = new Left_Right();
                public Slide slide = new Slide();
                public class Slide
                {
                    public Playground_Slide_ _1 = new Playground_Slide_();
                    public Playground_Slide_ _2 = new Playground_Slide_();
                }
            }
            /// <summary>
            /// Playground_Slide_ and Playground_Slide__ differ only by their final underscore and
            /// are separate types. The first splits a slide into inside and outside halves, and the
            /// second splits each half into bottom and top.
            /// </summary>
            public class Playground_Slide_
            {
                public Playground_Slide__ inside = new Playground_Slide__();
                public Playground_Slide__ outside = new Playground_Slide__();
            }
            public class Playground_Slide__
            {
                public Left_Right bottom = new Left_Right();
                public Left_Right top = new Left_Right();
            }

            /// <summary>
            /// Swing is a flat set of ten ints mixing colors and brown shades. pink here has no A
            /// or B suffix, so it is a different identifier from the pink_A and pink_B slots used
            /// elsewhere.
            /// </summary>
            public Swing swing = new Swing();
            public class Swing
            {
                public int orange_B = 0;
                public int green_A = 0;
                public int blue_A = 0;
                public int pink = 0;
                public int brown_B_Light = 0;
                public int brown_B = 0;
                public int brown_B_Dark = 0;
                public int white = 0;
                public int red = 0;
                public int black = 0;
            }

            /// <summary>
            /// Vertical and Horizontal list the same six colors in the same order, yet they are
            /// separate classes, so changing a color in one leaves the other untouched.
            /// </summary>
            public Column column = new Column();
            public class Column
            {
                public Vertical vertical = new Vertical();
                public class Vertical
                {
                    public int white = 0;
                    public int grey = 0;
                    public int yellow = 0;
                    public int orange_A = 0;
                    public int pink_B = 0;
                    public int black = 0;
                }
                public Horizontal horizontal = new Horizontal();
                public class Horizontal
                {
                    public int white = 0;
                    public int grey = 0;
                    public int yellow = 0;
                    public int orange_A = 0;
                    public int pink_B = 0;
                    public int black = 0;
                }
            }

            /// <summary>
            /// color is an int slot of its own, kept alongside the named colors. Setting it does
            /// not change red, orange or the other slots.
            /// </summary>
            public Pinwheel pinwheel = new Pinwheel();
            public class Pinwheel
            {
                public int color = 0;
                public int red = 0;
                public int orange = 0;
                public int green = 0;
                public int blue = 0;
                public int purple = 0;
                public int pink = 0;
            }
        }

        /// <summary>
        /// Street mixes object fields with two plain int slots at the end, traffic_Lights and
        /// traffic_Pole, which have no color breakdown. Every object field is created when a Street
        /// is.
        /// </summary>
        public class Street
        {
            public Railing railing = new Railing();
            public class Railing
            {
                public int standard = 0;
                public int right = 0;
            }

            /// <summary>
            /// Yellow and White carry identical eight-slot color sets in the same order, each as
            /// its own class. The white slot inside White is separate from the white field that
            /// holds the White object.
            /// </summary>
            public Light light = new Light();
            public class Light
            {
                public Yellow yellow = new Yellow();
                public class Yellow
                {
                    public int black = 0;
                    public int orange_A = 0;
                    public int orange_B = 0;
                    public int green_B = 0;
                    public int blue_B = 0;
                    public int purple_B = 0;
                    public int pink_B = 0;
                    public int white = 0;
                }

                public White white = new White();
                public class White
                {
                    public int black = 0;
                    public int orange_A = 0;
                    public int orange_B = 0;
                    public int green_B = 0;
                    public int blue_B = 0;
                    public int purple_B = 0;
                    public int pink_B = 0;
                    public int white = 0;
                }
            }

            /// <summary>
            /// _b has three slots and _a has two, and green exists only in _b, so code handling
            /// both must not assume they have the same fields.
            /// </summary>
            public Postbox postbox = new Postbox();
            public class Postbox
            {
                public _B _b = new _B();
                public class _B
                {
                    public int red = 0;
                    public int green = 0;
                    public int pink = 0;
                }
                public _A _a = new _A();
                public class _A
                {
                    public int red = 0;
                    public int pink = 0;
                }
            }

            public Telephone_Booth telephone_Booth = new Telephone_Booth();
            public class Telephone_Booth
            {
                public int red = 0;
                public int orange_A = 0;
                public int orange_B = 0;
                public int green_A = 0;
                public int blue_B = 0;
                public int purple_B = 0;
                public int pink_B = 0;
                public int brown_B = 0;
                public int brown_A = 0;
                public int black = 0;
                public int white = 0;
            }

            public Hydrant hydrant = new Hydrant();
            public class Hydrant
            {
                public int red = 0;
                public int orange_B = 0;
                public int orange_A = 0;
                public int green_B = 0;
                public int blue_B = 0;
                public int purple_B = 0;
                public int pink_B = 0;
                public int brown_B = 0;
                public int grey = 0;
                public int black = 0;
            }

            public Bin bin = new Bin();
            public class Bin
            {
                public int orange_A = 0;
                public int orange_B = 0;
                public int red = 0;
                public int green_B = 0;
                public int blue_B = 0;
                public int pink_B = 0;
                public int brown_B = 0;
                public int black = 0;
                public int white = 0;
            }

            public Traffic_Cone traffic_Cone = new Traffic_Cone();
            public class Traffic_Cone
            {
                public int red = 0;
                public int orange = 0;
                public int yellow = 0;
                public int pink = 0;
            }

            /// <summary>
            /// Street.Hide holds only a left railing slot, while the visible Railing above holds
            /// standard and right. The two Railing classes are distinct types despite sharing a
            /// name.
            /// </summary>
            public Hide hide = new Hide();
            public class Hide
            {
                public Railing railing = new Railing();
                public class Railing
                {
                    public int left = 0;
                }
            }

            public int traffic_Lights = 0;
            public int traffic_Pole = 0;
        }

        /// <summary>
        /// Vehicle holds three vehicle kinds, each a flat class of color ints, all created when a
        /// Vehicle is constructed.
        /// </summary>
        public class Vehicle
        {
            public Bicycle bicycle = new Bicycle();
            public class Bicycle
            {
                public int red = 0;
                public int orange_B = 0;
                public int blue_B = 0;
                public int yellow = 0;
                /// <summary>
                /// green_Light and blue_Light sit beside the suffixed colors. Among the three
                /// vehicle classes, golden appears only in Bicycle.
                /// </summary>
                public int green_Light = 0;
                public int blue_Light = 0;
                public int purple_B = 0;
                public int pink_A = 0;
                public int white = 0;
                public int golden = 0;
                public int black = 0;
            }

            public Motorcycle motorcycle = new Motorcycle();
            public class Motorcycle
            {
                public int red = 0;
                public int orange_A = 0;
                public int yellow = 0;
                public int green_B = 0;
                public int blue_B = 0;
                public int purple_B = 0;
                public int pink_A = 0;
                public int white = 0;
                public int black = 0;
            }

            public Car car = new Car();
            public class Car
            {
                public int red = 0;
                public int blue_B = 0;
                public int green_B = 0;
                public int pink_A = 0;
            }
        }
        
        /// <summary>
        /// School opens with a bare int, fan_Ceiling, followed by its object groups. A second bare
        /// int, eye_Test_Paper, sits between Chair and Compass. Initializers run in declaration
        /// order, but since each one here only creates an empty object or a zero int, the order has
        /// no visible effect.
        /// </summary>
        public class School
        {
            public int fan_Ceiling = 0;

            public Blackboard blackboard = new Blackboard();
            public class Blackboard
            {
                public int black = 0;
                public int green = 0;
            }

            /// <summary>
            /// Table declares five color classes, each with a and b slots. School.Table.Brown_B and
            /// School.Chair.Brown_B are unrelated types despite the same simple name.
            /// </summary>
            public Table table = new Table();
            public class Table
            {
                public Brown_B brown_B = new Brown_B();
                public class Brown_B
                {
                    public int a = 0;
                    public int b = 0;
                }
                public Orange_B orange_B = new Orange_B();
                public class Orange_B
                {
                    public int a = 0;
                    public int b = 0;
                }
                public Green_A green_A = new Green_A();
                public class Green_A
                {
                    public int a = 0;
                    public int b = 0;
                }
                public Blue_A blue_A = new Blue_A();
                public class Blue_A
                {
                    public int a = 0;
                    public int b = 0;
                }
                public Pink_B pink_B = new Pink_B();
                public class Pink_B
                {
                    public int a = 0;
                    public int b = 0;
                }
            }

            /// <summary>
            /// Each visible chair color has right and front slots, while the matching left slots
            /// live in School.Hide.Chair. One chair color's three sides are therefore spread over
            /// two objects, for example chair.brown_B.right and hide.chair.brown_B.left.
            /// </summary>
            public Chair chair = new Chair();
            public class Chair
            {
                public Brown_B brown_B = new Brown_B();
                public class Brown_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Orange_B orange_B = new Orange_B();
                public class Orange_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Green_A green_A = new Green_A();
                public class Green_A
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Blue_A blue_A = new Blue_A();
                public class Blue_A
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Pink_B pink_B = new Pink_B();
                public class Pink_B
                {
                    public int right = 0;
                    public int front = 0;
                }
            }

            public int eye_Test_Paper = 0;

            public Compass compass = new Compass();
            public class Compass
            {
                public int white = 0;
                public int grey = 0;
                public int black = 0;
                public int brown_B = 0;
                public int yellow = 0;
                public int red = 0;
                public int blue_A = 0;
                public int pink = 0;
            }

            /// <summary>
            /// Inertia_Ball is the largest flat color set in School: fifteen ints covering brown
            /// shades, black, white and the A and B variants.
            /// </summary>
            public Inertia_Ball inertia_Ball = new Inertia_Ball();
            public class Inertia_Ball
            {
                public int brown_B_Light = 0;
                public int brown_B = 0;
                public int brown_B_Dark = 0;
                public int black = 0;
                public int white = 0;
                public int red = 0;
                public int orange_A = 0;
                public int orange_B = 0;
                public int green_A = 0;
                public int green_B = 0;
                public int greenblue = 0;
                public int blue_A = 0;
                public int blue_B = 0;
                public int purple_B = 0;
                public int pink_A = 0;
            }

            public Hide hide = new Hide();
            public class Hide
            {
                /// <summary>
                /// This Chair mirrors the five colors of School.Chair but holds only left. Its
                /// nested classes shadow the names in School.Chair, so inside this Chair, Brown_B
                /// means Hide.Chair.Brown_B.
                /// </summary>
                public Chair chair = new Chair();
                public class Chair
                {
                    public Brown_B brown_B = new Brown_B();
                    public class Brown_B
                    {
                        public int left = 0;
                    }                    
                    public Orange_B orange_B = new Orange_B();
                    public class Orange_B
                    {
                        public int left = 0;
                    }                    
                    public Green_A green_A = new Green_A();
                    public class Green_A
                    {
                        public int left = 0;
                    }                    
                    public Blue_A blue_A = new Blue_A();
                    public class Blue_A
                    {
                        public int left = 0;
                    }                    
                    public Pink_B pink_B = new Pink_B();
                    public class Pink_B
                    {
                        public int left = 0;
                    }
                }
            }            
        }

        public partial class Restaurant
        {
            /// <summary>
            /// Three brown shades are each split into standard and _color, and each of those holds
            /// one right slot. That gives six right slots in all, each in its own object.
            /// </summary>
            public Menu_Outdoor menu_Outdoor = new Menu_Outdoor();
            public class Menu_Outdoor
            {                
                public Brown_B_Light brown_B_Light = new Brown_B_Light();
                public class Brown_B_Light
                {
                    public Standard standard = new Standard();
                    public class Standard
                    {
                        public int right = 0;
                    }
                    public _Color _color = new _Color();
                    public class _Color
                    {
                        public int right = 0;
                    }
                }                
                public Brown_B_Middle brown_B_Middle = new Brown_B_Middle();
                public class Brown_B_Middle
                {
                    public Standard standard = new Standard();                    
                    public class Standard
                    {
                        public int right = 0;
                    }                    
                    public _Color _color = new _Color();
                    public class _Color
                    {
                        public int right = 0;
                    }
                }
                public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                public class Brown_B_Dark
                {
                    public Standard standard = new Standard();                    
                    public class Standard
                    {
                        public int right = 0;
                    }                    
                    public _Color _color = new _Color();
                    public class _Color
                    {
                        public int right = 0;
                    }
                }
            }

            /// <summary>
            /// Only a japanese group exists, and its three ints are named after items rather than
            /// colors.
            /// </summary>
            public Easy_Roll_Banner easy_Roll_Banner = new Easy_Roll_Banner();
            public class Easy_Roll_Banner
            {
                public Japanese japanese = new Japanese();
                public class Japanese
                {
                    public int onigiri = 0;
                    public int salmon = 0;
                    public int flower = 0;
                }
            }

            /// <summary>
            /// Restaurant.Table is a flat nine-color set, unlike School.Table, which nests a and b
            /// slots under each color.
            /// </summary>
            public Table table = new Table();
            public class Table
            {
                public int red = 0;
                public int orange_B = 0;
                public int green_A = 0;
                public int green_B = 0;
                public int blue_B = 0;
                public int purple_B = 0;
                public int pink_B = 0;
                public int brown_B = 0;
                public int white = 0;
            }              

            /// <summary>
            /// Sofa has nine color classes, each with right and front slots, and each held in its
            /// own field so no two colors share an object.
            /// </summary>
            public Sofa sofa = new Sofa();
            public class Sofa
            {
                public Red red = new Red();
                public class Red
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Orange_B orange_B = new Orange_B();
                public class Orange_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Green_A green_A = new Green_A();
                public class Green_A
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Green_B green_B = new Green_B();
                public class Green_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Blue_B blue_B = new Blue_B();
                public class Blue_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Purple_B purple_B = new Purple_B();
                public class Purple_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Pink_B pink_B = new Pink_B();
                public class Pink_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public Brown_B brown_B = new Brown_B();
                public class Brown_B
                {
                    public int right = 0;
                    public int front = 0;
                }
                public White white = new White();
                public class White
                {
                    public int right = 0;
                    public int front = 0;
                }
            }

            /// <summary>
            /// These three int slots are named by drink rather than by color; otherwise they are
            /// plain zero-initialized counters like the rest.
            /// </summary>
            public Vending_Machine vending_Machine = new Vending_Machine();
            public class Vending_Machine
            {
                public int coca_Cola = 0;
                public int pepsi = 0;
                public int vita = 0;
            }

            /// <summary>
            /// Four colors share the one Beer_Case_ shape. Each instance owns its own Beer, so
            /// beer_Case.red.beer.green and beer_Case.blue_B.beer.green are separate slots.
            /// </summary>
            public Beer_Case beer_Case = new Beer_Case();            
            public class Beer_Case
            {
                public Beer_Case_ red = new Beer_Case_();
                public Beer_Case_ orange_B = new Beer_Case_();
                public Beer_Case_ green_B = new Beer_Case_();
                public Beer_Case_ blue_B = new Beer_Case_();
            }
            public class Beer_Case_
            {
                /// <summary>
                /// empty is an independent int slot, and nothing in this class links it to the beer
                /// counts below.
                /// </summary>
                public int empty = 0;
                public Beer beer = new Beer();
                public class Beer
                {
                    public int green = 0;
                    public int yellow = 0;
                }
            }

            /// <summary>
            /// Restaurant.Hide is partial, so its members may be spread over several declarations.
            /// The part here adds two objects, which are created whenever a Restaurant is.
            /// </summary>
            public Hide hide = new Hide();
            public partial class Hide
            {
                /// <summary>
                /// Inside this class, Menu_Outdoor and Sofa name Restaurant's nested types unless
                /// Hide declares its own. The hidden copies therefore carry the same right and
                /// front slots, held in instances separate from the visible ones.
                /// </summary>
                public Menu_Outdoor menu_Outdoor = new Menu_Outdoor();                
                public Sofa sofa = new Sofa();
            }
        }
    }
}
