/*
 * Declares a tree of plain data holders nested under _Tile.Id. Every leaf is a public int that
 * stays zero until a caller assigns it. Every branch field is built by its own field initializer,
 * so a full dotted path such as workshop.ladder.broken.grey can be read or written as soon as the
 * owning object is constructed. No class here has methods or logic; they only fix names and
 * layout. Small leaf types such as Blinds_, Ladder_, Button__, Conveyor_, Object_, Trumpet_, Wall_
 * and Roof_ are reused by sibling fields so that variants share one layout. Same-named nested
 * classes in different branches, such as the Hide classes of Office, Factory and Stage, are
 * unrelated types, and C# binds each unqualified type name to the innermost enclosing declaration.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
    public partial class Id
    {
        public partial class Office
        {
            /// <summary>
            /// A flat record of fourteen int slots, one per colour name, with no nesting, so a new
            /// Calculator is fourteen zeros until its fields are assigned.
            /// </summary>
            public class Calculator
            {
                public int grey;
                public int brown_A;
                public int black;
                public int brown_B;
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int blue_A;
                public int purple_B;
                public int pink_A;
                public int white;
            }

            /// <summary>
            /// Carton_Box and Light_Tube are two-slot flat records; they share no type with
            /// Calculator even where field names match, so a colour added to one is not added to
            /// the others.
            /// </summary>
            public class Carton_Box
            {
                public int brown_B;
                public int white;
            }

            public class Light_Tube
            {
                public int white;
                public int yellow;
            }

            /// <summary>
            /// Fifteen colour branches are built on construction: fourteen hold a Blinds_ directly,
            /// and brown_B splits into three more. One new Blinds therefore allocates 17 Blinds_
            /// objects, which gives 34 int slots.
            /// </summary>
            public class Blinds
            {
                public Blinds_ white = new Blinds_();
                public Blinds_ grey = new Blinds_();
                /// <summary>
                /// Typed as the nested Brown_B rather than Blinds_, so a brown path needs one more
                /// step than the other colours, for example blinds.brown_B.dark.open against
                /// blinds.red.open.
                /// </summary>
                public Brown_B brown_B = new Brown_B();
                public Blinds_ red = new Blinds_();
                public Blinds_ orange_A = new Blinds_();
                public Blinds_ orange_B = new Blinds_();
                public Blinds_ yellow = new Blinds_();
                public Blinds_ green_A = new Blinds_();
                public Blinds_ green_B = new Blinds_();
                public Blinds_ greenblue = new Blinds_();
                public Blinds_ blue_A = new Blinds_();
                public Blinds_ blue_B = new Blinds_();
                public Blinds_ purple_A = new Blinds_();
                public Blinds_ pink_A = new Blinds_();
                public Blinds_ black = new Blinds_();

                /// <summary>
                /// Three shade slots, each with its own close and open pair, built when the
                /// enclosing Blinds is built.
                /// </summary>
                public class Brown_B
                {
                    public Blinds_ light = new Blinds_();
                    public Blinds_ middle = new Blinds_();
                    public Blinds_ dark = new Blinds_();
                }
            }

            /// <summary>
            /// The close and open pair is shared by every Blinds colour and shade, so adding a
            /// field here adds it to all 17 instances inside a Blinds.
            /// </summary>
            public class Blinds_
            {
                public int close;
                public int open;
            }

            /// <summary>
            /// Reached only through chair. Each colour below is a separate class with one left
            /// slot; the seven classes have the same shape, but they are distinct types, so a Grey
            /// cannot be stored in the red field.
            /// </summary>
            public class Hide
            {
                public Chair chair = new Chair();

                public class Chair
                {
                    public Grey grey = new Grey();
                    public Red red = new Red();
                    public Orange_B orange_B = new Orange_B();
                    public Green_A green_A = new Green_A();
                    public Blue_B blue_B = new Blue_B();
                    public Purple_B purple_B = new Purple_B();
                    public Pink_B pink_B = new Pink_B();

                    public class Grey
                    {
                        public int left;
                    }

                    public class Red
                    {
                        public int left;
                    }

                    public class Orange_B
                    {
                        public int left;
                    }

                    public class Green_A
                    {
                        public int left;
                    }

                    public class Blue_B
                    {
                        public int left;
                    }

                    public class Purple_B
                    {
                        public int left;
                    }

                    public class Pink_B
                    {
                        public int left;
                    }
                }
            }
        }

        /// <summary>
        /// The eight branches are built eagerly, so constructing a Workshop also constructs every
        /// ladder, case, hogshead, drum and pole holder below it.
        /// </summary>
        public class Workshop
        {
            public Ladder ladder = new Ladder();
            public Case_ case_ = new Case_();
            public Hogshead hogshead = new Hogshead();
            public Pot pot = new Pot();
            public Gasoline_Drum gasoline_Drum = new Gasoline_Drum();
            public Light_Fire light_Fire = new Light_Fire();
            public Chain chain = new Chain();
            public Pole pole = new Pole();

            /// <summary>
            /// broken uses the same Ladder_ layout as a, b and c, so each of the four holds a
            /// brown_B and a grey slot.
            /// </summary>
            public class Ladder
            {
                public Ladder_ a = new Ladder_();
                public Ladder_ b = new Ladder_();
                public Ladder_ c = new Ladder_();
                public Ladder_ broken = new Ladder_();
            }

            public class Ladder_
            {
                public int brown_B;
                public int grey;
            }

            /// <summary>
            /// Two materials, each with a vertical and a horizontal slot, which gives four ints per
            /// Case_.
            /// </summary>
            public class Case_
            {
                public Case__ brown_B = new Case__();
                public Case__ grey = new Case__();
            }

            public class Case__
            {
                public int vertical;
                public int horizontal;
            }

            /// <summary>
            /// Mixes a flat red slot with two nested holders. Brown_B carries two brown shades plus
            /// black and grey; Brown_A carries one brown plus black and grey. Inner field names
            /// repeat their container's colour, so the path is hogshead.brown_A.brown_A.
            /// </summary>
            public class Hogshead
            {
                public int red;
                public Brown_B brown_B = new Brown_B();
                public Brown_A brown_A = new Brown_A();

                public class Brown_B
                {
                    public int brown_B_Light;
                    public int brown_B_Dark;
                    public int black;
                    public int grey;
                }

                public class Brown_A
                {
                    public int brown_A;
                    public int black;
                    public int grey;
                }
            }

            public class Pot
            {
                public int brown_2;
                public int grey_30;
            }

            /// <summary>
            /// Ten flat colour slots with no nested holders; every value is reached in one step
            /// from gasoline_Drum.
            /// </summary>
            public class Gasoline_Drum
            {
                public int red;
                public int orange_A;
                public int orange_B;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_B;
                public int brown_B;
                public int black;
                public int white;
            }

            /// <summary>
            /// Each identifier joins two colour names with a double underscore, and each is still a
            /// single int slot. Trumpet_ uses the same naming.
            /// </summary>
            public class Light_Fire
            {
                public int brown_B_Light__Yellow;
                public int brown_B_Dark__Yellow;
                public int grey__Blue;
            }

            public class Chain
            {
                public int brown_B;
                public int grey;
                public int black;
                public int red;
            }

            public class Pole
            {
                public int brown_B_2;
                public int brown_B_3;
                public int grey;
            }
        }

        /// <summary>
        /// Two flat slots, trigger and vent, sit beside eleven built branches. Factory.trigger and
        /// tnt.trigger are separate fields, so setting one leaves the other at zero.
        /// </summary>
        public class Factory
        {
            public int trigger;
            public int vent;
            public Wire wire = new Wire();
            public Bulb bulb = new Bulb();
            public Tnt tnt = new Tnt();
            public Button button = new Button();
            /// <summary>
            /// Named _switch because switch is a reserved C# keyword and cannot be a plain
            /// identifier.
            /// </summary>
            public Switch _switch = new Switch();
            public Gear gear = new Gear();
            public Conveyor conveyor = new Conveyor();
            /// <summary>
            /// ball and square share the Object_ layout, so both expose the same twelve colour
            /// slots and each keeps its own values.
            /// </summary>
            public Object_ ball = new Object_();
            public Object_ square = new Object_();
            public Wheel wheel = new Wheel();
            public Hide hide = new Hide();

            public class Wire
            {
                public int red;
                public int blue;
            }

            /// <summary>
            /// Two colours, each with bottom, top and right slots, which gives six ints. The left
            /// variants live under Factory.Hide.Bulb instead.
            /// </summary>
            public class Bulb
            {
                public Bulb_ white = new Bulb_();
                public Bulb_ yellow = new Bulb_();
            }

            public class Bulb_
            {
                public int bottom;
                public int top;
                public int right;
            }

            /// <summary>
            /// trigger here is independent of Factory.trigger; explosive adds a white and a yellow
            /// slot.
            /// </summary>
            public class Tnt
            {
                public int trigger;
                public Explosive explosive = new Explosive();

                public class Explosive
                {
                    public int white;
                    public int yellow;
                }
            }

            /// <summary>
            /// Holds only a Standard branch. Its two Button__ objects each carry on and off plus
            /// three add and subtract pairs, so one Button builds 16 int slots.
            /// </summary>
            public class Button
            {
                public Standard standard = new Standard();

                public class Standard
                {
                    public Button__ white = new Button__();
                    public Button__ orange_B = new Button__();
                }
            }

            public class Button_
            {
                public int add;
                public int subtract;
            }

            /// <summary>
            /// Each instance builds three Button_ children, so a change to Button_ alters six
            /// objects under one Factory.Button.
            /// </summary>
            public class Button__
            {
                public int on;
                public int off;

                public Button_ green_B = new Button_();
                public Button_ blue_B = new Button_();
                public Button_ red = new Button_();
            }

            /// <summary>
            /// Inside Switch, the unqualified Button binds to the nested Switch.Button, not
            /// Factory.Button. factory._switch.button.white_Red therefore exists, while
            /// factory._switch.button.standard does not.
            /// </summary>
            public class Switch
            {
                public Pull pull = new Pull();
                public Button button = new Button();

                /// <summary>
                /// Four Pull_ holders with three slots each, twelve ints in all. The brown entries
                /// carry a shade in their names, while white and orange_B do not.
                /// </summary>
                public class Pull
                {
                    public Pull_ white = new Pull_();
                    public Pull_ orange_B = new Pull_();
                    public Pull_ brown_A_Light = new Pull_();
                    public Pull_ brown_B_Light = new Pull_();
                }

                public class Pull_
                {
                    public int red;
                    public int green_B;
                    public int blue_B;
                }
                /// <summary>
                /// This nested Button hides the outer Factory.Button for every use of the name
                /// inside Switch.
                /// </summary>
                public class Button
                {
                    public int white_Red;
                    public int black_Red;
                }
            }

            /// <summary>
            /// Holds only the Small branch.
            /// </summary>
            public class Gear
            {
                public Small small = new Small();

                /// <summary>
                /// Mixes depths. blue_B, purple_B and pink_B are flat ints. grey, brown and orange
                /// hold light and dark pairs, except that orange._b is a flat int while orange._a
                /// is a holder. Both green slots are flat. So gear.small.orange._b and
                /// gear.small.orange._a.light are paths of different length.
                /// </summary>
                public class Small
                {
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;

                    public Grey grey = new Grey();
                    public Brown brown = new Brown();
                    public Orange orange = new Orange();
                    public Green green = new Green();
                    public class Grey
                    {
                        public int light;
                        public int dark;
                    }
                    /// <summary>
                    /// Splits into _b and _a, each with a light and a dark slot.
                    /// </summary>
                    public class Brown
                    {
                        public _B _b = new _B();
                        public _A _a = new _A();
                        public class _B
                        {
                            public int light;
                            public int dark;
                        }
                        public class _A
                        {
                            public int light;
                            public int dark;
                        }
                    }
                    public class Orange
                    {
                        public int _b;
                        public _A _a = new _A();
                        public class _A
                        {
                            public int light;
                            public int dark;
                        }
                    }
                    public class Green
                    {
                        public int _a;
                        public int _b;
                    }
                }
            }
            /// <summary>
            /// Two independent Conveyor_ sets, a and b, which gives 24 int slots.
            /// </summary>
            public class Conveyor
            {
                public Conveyor_ a = new Conveyor_();
                public Conveyor_ b = new Conveyor_();
            }

            /// <summary>
            /// Four single-direction slots plus eight two-direction slots. The eight cover every
            /// ordered pair of perpendicular directions, so up_Right and right_Up are separate
            /// fields that each hold their own value.
            /// </summary>
            public class Conveyor_
            {
                public int left;
                public int right;
                public int up;
                public int down;
                public int up_Right;
                public int right_Down;
                public int left_Up;
                public int down_Left;
                public int left_Down;
                public int up_Left;
                public int down_Right;
                public int right_Up;
            }

            /// <summary>
            /// Twelve colour slots. Unlike Calculator, blue, purple and pink carry no A or B suffix
            /// here.
            /// </summary>
            public class Object_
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
                public int black;
                public int white;
            }

            /// <summary>
            /// small and middle appear both here and in Tank, so wheel.small and wheel.tank.small
            /// are separate slots.
            /// </summary>
            public class Wheel
            {
                public int small;
                public int middle;
                public Tank tank = new Tank();

                public class Tank
                {
                    public int small;
                    public int middle;
                }
            }
            /// <summary>
            /// Inside Hide, Bulb binds to the nested Hide.Bulb, which shadows Factory.Bulb.
            /// hide.bulb.white therefore has only a left slot and none of the Bulb_ fields.
            /// </summary>
            public class Hide
            {
                public Bulb bulb = new Bulb();
                public class Bulb
                {
                    public White white = new White();
                    public Yellow yellow = new Yellow();

                    public class White
                    {
                        public int left;
                    }

                    public class Yellow
                    {
                        public int left;
                    }
                }
            }
        }
        /// <summary>
        /// Five branches, each built on construction. hide holds Stage's own Hide type, which is
        /// unrelated to Office.Hide and Factory.Hide.
        /// </summary>
        public class Stage
        {
            public Piano piano = new Piano();
            public Vibraphone vibraphone = new Vibraphone();
            public Drum_Kit drum_Kit = new Drum_Kit();
            public Trumpet trumpet = new Trumpet();
            public Hide hide = new Hide();

            /// <summary>
            /// standard_Black_Front is a flat slot, while the other black values sit in nested
            /// holders: standard.black.right, plus triangle.black.front and triangle.black.right.
            /// </summary>
            public class Piano
            {
                public int standard_Black_Front;
                public int chair_Black;
                public Standard standard = new Standard();
                public Triangle triangle = new Triangle();

                public class Standard
                {
                    public Black black = new Black();
                    public class Black
                    {
                        public int right;
                    }
                }

                public class Triangle
                {
                    public Black black = new Black();
                    public class Black
                    {
                        public int front;
                        public int right;
                    }
                }
            }
            /// <summary>
            /// Six flat colour slots with no nested holders.
            /// </summary>
            public class Vibraphone
            {
                public int brown_B;
                public int white;
                public int black;
                public int green_A;
                public int blue_A;
                public int pink_A;
            }

            /// <summary>
            /// Eight colour slots plus two slots named color and forest, all flat.
            /// </summary>
            public class Drum_Kit
            {
                public int red;
                public int orange_A;
                public int yellow;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_A;
                public int black;
                public int color;
                public int forest;
            }
            /// <summary>
            /// right is a full Trumpet_. stand holds three flat slots plus the _column holder, so
            /// the int column and the object _column are different members.
            /// </summary>
            public class Trumpet
            {
                public Trumpet_ right = new Trumpet_();
                public Stand stand = new Stand();

                public class Stand
                {
                    public int column;
                    public int ball_Yellow;
                    public int rocket;

                    public _Column _column = new _Column();

                    public class _Column
                    {
                        /// <summary>
                        /// Trumpet here binds to _Column.Trumpet just below, not to Stage.Trumpet,
                        /// so this holder has only a golden slot.
                        /// </summary>
                        public Trumpet trumpet = new Trumpet();
                        public class Trumpet
                        {
                            public int golden;
                        }
                    }
                }
            }
            /// <summary>
            /// Seventeen slots: eleven single colours and six double-underscore combinations. The
            /// layout is shared by Trumpet.right, Hide.Trumpet.left and the yellow-ball and rocket
            /// holders under Hide.
            /// </summary>
            public class Trumpet_
            {
                public int golden;
                public int silver;
                public int green_Light;
                public int blue_Light;
                public int red;
                public int orange_B;
                public int green_A;
                public int blue_A;
                public int purple_B;
                public int pink_A;
                public int black;
                public int yellow__White;
                public int yellow__Orange_B;
                public int yellow__Green_Light;
                public int blue_Light__Blue_A;
                public int pink_A__Red;
                public int black__Red;
            }
            /// <summary>
            /// Inside Hide, Piano and Trumpet bind to Hide's own nested classes. stage.hide.piano
            /// is therefore a Hide.Piano whose holders carry only left slots.
            /// </summary>
            public class Hide
            {
                public Piano piano = new Piano();
                public Trumpet trumpet = new Trumpet();

                public class Piano
                {
                    public Standard standard = new Standard();
                    public Triangle triangle = new Triangle();
                    public class Standard
                    {
                        public Black black = new Black();

                        public class Black
                        {
                            public int left;
                        }
                    }
                    public class Triangle
                    {
                        public Black black = new Black();

                        public class Black
                        {
                            public int left;
                        }
                    }
                }

                public class Trumpet
                {
                    /// <summary>
                    /// Hide defines no Trumpet_ of its own, so this binds to Stage.Trumpet_ and
                    /// mirrors the right field of the visible trumpet.
                    /// </summary>
                    public Trumpet_ left = new Trumpet_();
                    public Stand stand = new Stand();
                    public class Stand
                    {
                        public _Column _column = new _Column();
                        public _Ball_Yellow _ball_Yellow = new _Ball_Yellow();
                        public _Rocket _rocket = new _Rocket();

                        public class _Column
                        {
                            /// <summary>
                            /// Again binds to the innermost Trumpet, the nested class below, rather
                            /// than Hide.Trumpet.
                            /// </summary>
                            public Trumpet trumpet = new Trumpet();

                            /// <summary>
                            /// Sixteen slots: the Trumpet_ layout minus golden. The non-hidden
                            /// _Column.Trumpet has only golden, so the two column holders carry
                            /// complementary sets.
                            /// </summary>
                            public class Trumpet
                            {
                                public int silver;
                                public int green_Light;
                                public int blue_Light;
                                public int red;
                                public int orange_B;
                                public int green_A;
                                public int blue_A;
                                public int purple_B;
                                public int pink_A;
                                public int black;
                                public int yellow__White;
                                public int yellow__Orange_B;
                                public int yellow__Green_Light;
                                public int blue_Light__Blue_A;
                                public int pink_A__Red;
                                public int black__Red;
                            }
                        }
                        /// <summary>
                        /// _Ball_Yellow and _Rocket each wrap a complete Trumpet_, so each carries
                        /// all seventeen slots including golden.
                        /// </summary>
                        public class _Ball_Yellow
                        {
                            public Trumpet_ trumpet = new Trumpet_();
                        }
                        public class _Rocket
                        {
                            public Trumpet_ trumpet = new Trumpet_();
                        }
                    }
                }
            }
        }
        public partial class Japanese
        {
            /// <summary>
            /// Both branches are built when a Japanese instance is constructed.
            /// </summary>
            public Frame frame = new Frame();
            public Object _object = new Object();
            public partial class Frame
            {
                /// <summary>
                /// Eight branches built eagerly; each is reached as frame followed by the branch
                /// name.
                /// </summary>
                public Brick_Base brick_Base = new Brick_Base();
                public Dojo dojo = new Dojo();
                public Roof roof = new Roof();
                public Castle_Golden_Carp castle_Golden_Carp = new Castle_Golden_Carp();
                public Torii torii = new Torii();
                public Jinja jinja = new Jinja();
                public Candle candle = new Candle();
                public Hide hide = new Hide();

                public class Brick_Base
                {
                    public Grey_Dark grey_Dark = new Grey_Dark();

                    /// <summary>
                    /// One flat plane slot. slope and stair share one type, so any field added to
                    /// that type appears on both.
                    /// </summary>
                    public class Grey_Dark
                    {
                        public int plane;
                        public Left_Right slope = new Left_Right();
                        public Left_Right stair = new Left_Right();
                    }
                }

                /// <summary>
                /// Paths run up to six steps deep, for example dojo.wall.brown_B.white.top.right;
                /// bottom has only a brown_B holder.
                /// </summary>
                public class Dojo
                {
                    public Wall wall = new Wall();

                    public class Wall
                    {
                        public Bottom bottom = new Bottom();
                        public Brown_B brown_B = new Brown_B();

                        public class Bottom
                        {
                            public Wall_ brown_B = new Wall_();
                        }
                        public class Brown_B
                        {
                            public White white = new White();
                            public Brown_A brown_A = new Brown_A();

                            public class White
                            {
                                public Wall_ middle = new Wall_();
                                public Wall_ top = new Wall_();
                            }
                            public class Brown_A
                            {
                                public Wall_ middle = new Wall_();
                                public Wall_ top = new Wall_();
                            }
                        }
                    }
                    /// <summary>
                    /// Used by five fields under Dojo (bottom.brown_B plus middle and top under
                    /// both white and brown_A), which gives ten int slots.
                    /// </summary>
                    public class Wall_
                    {
                        public int standard;
                        public int right;
                    }
                }

                /// <summary>
                /// One bamboo holder, six standard tile colours and three steeple variants, all
                /// Roof_, which gives 30 int slots.
                /// </summary>
                public class Roof
                {
                    public Bamboo bamboo = new Bamboo();
                    public Tile tile = new Tile();

                    public class Bamboo
                    {
                        public Roof_ brown_B = new Roof_();
                    }

                    public class Tile
                    {
                        public Standard standard = new Standard();
                        public Steeple steeple = new Steeple();
                        public class Standard
                        {
                            public Roof_ black = new Roof_();
                            public Roof_ red = new Roof_();
                            public Roof_ green_B = new Roof_();
                            public Roof_ greenblue = new Roof_();
                            public Roof_ blue_B = new Roof_();
                            public Roof_ purple_B = new Roof_();
                        }
                        public class Steeple
                        {
                            public Black black = new Black();
                            public class Black
                            {
                                public Roof_ standard = new Roof_();
                                public Roof_ black_Golden = new Roof_();
                                public Roof_ white_Golden = new Roof_();
                            }
                        }
                    }
                }

                /// <summary>
                /// Three slots per roof variant: left slope, plane and right slope.
                /// </summary>
                public class Roof_
                {
                    public int slope_Left;
                    public int plane;
                    public int slope_Right;
                }

                public class Castle_Golden_Carp
                {
                    public int right;
                }

                /// <summary>
                /// foot_Black and foot_Grey are flat. Red and Brown_A have the same shape but are
                /// distinct types, each with its own Top class, so values cannot be assigned across
                /// them.
                /// </summary>
                public class Torii
                {
                    public int foot_Black;
                    public int foot_Grey;
                    public Red red = new Red();
                    public Brown_A brown_A = new Brown_A();

                    public class Red
                    {
                        public int column;
                        public int beam;
                        public int forehead;
                        public Top top = new Top();
                        public class Top
                        {
                            public int black;
                        }
                    }

                    public class Brown_A
                    {
                        public int column;
                        public int beam;
                        public int forehead;
                        public Top top = new Top();
                        public class Top
                        {
                            public int black;
                        }
                    }
                }

                public partial class Jinja
                {
                    /// <summary>
                    /// This slot is separate from hemp_Rope.hemp_Scatter; the two share a name but
                    /// are unrelated fields.
                    /// </summary>
                    public int hemp_Scatter;
                    public Card card = new Card();
                    public Stone_Light stone_Light = new Stone_Light();
                    public Board board = new Board();
                    public Hurdle hurdle = new Hurdle();
                    public Hemp_Rope hemp_Rope = new Hemp_Rope();
                    public Paper paper = new Paper();
                    public Rope_Droop rope_Droop = new Rope_Droop();

                    /// <summary>
                    /// Five flat colour slots with no A or B suffixes.
                    /// </summary>
                    public class Card
                    {
                        public int red;
                        public int green;
                        public int blue;
                        public int purple;
                        public int black;
                    }

                    /// <summary>
                    /// Only a grey holder, which carries an orange and a blue slot.
                    /// </summary>
                    public class Stone_Light
                    {
                        public Grey grey = new Grey();

                        public class Grey
                        {
                            public int orange;
                            public int blue;
                        }
                    }

                    public class Board
                    {
                        public int brown_B;
                    }

                    /// <summary>
                    /// Board and Hurdle are flat; Hurdle adds a red slot beside brown_B.
                    /// </summary>
                    public class Hurdle
                    {
                        public int brown_B;
                        public int red;
                    }

                    public partial class Hemp_Rope
                    {
                        /// <summary>
                        /// standard and hemp_Scatter are flat slots beside the nested Paper and
                        /// Rope_Droop holders declared inside Hemp_Rope.
                        /// </summary>
                        public int standard;
                        public int hemp_Scatter;
                        public Paper paper = new Paper();
                        public Rope_Droop rope_Droop = new Rope_Droop();

                        public class Paper
                        {
                            public int single;
                            /// <summary>
                            /// Prefixed with an underscore because double is a reserved C# keyword.
                            /// </summary>
                            public int _double;
                        }

                        public partial class Rope_Droop
                        {
                            /// <summary>
                            /// Two flat slots reached as hemp_Rope.rope_Droop.brown_B and
                            /// hemp_Rope.rope_Droop.red.
                            /// </summary>
                            public int brown_B;
                            public int red;
                        }
                    }
                }
            }
        }
    }
}
