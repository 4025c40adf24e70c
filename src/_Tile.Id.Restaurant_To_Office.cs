/*
 * Declares a tree of plain data holders nested under _Tile.Id, grouped as restaurant furniture,
 * food, drinks, shop toys and office items, with integer fields at the leaves. There are no
 * methods: every reference-typed field creates its child object with new in a field initializer.
 * Building one root object therefore builds the whole subtree below it, so a chain such as
 * drink.hide.cup.mug.white.left can be read or written without null checks unless a field is later
 * reassigned to null. Integer leaves start at zero until something assigns them. Variants such as
 * Drink against Drink.Hide repeat the same item names with mirrored side names or extra
 * Nature.Object.Flowers_ children.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
    public partial class Id
    {
        public partial class Restaurant
        {
            public partial class Hide
            {
                /// <summary>
                /// Holds three brown shade groups, each with an identical Standard/_Color pair. The
                /// groups are separate classes, not one reused type, so a field added to one shade
                /// appears on that shade only and the other two must be edited by hand to stay in
                /// step.
                /// </summary>
                public class Menu_Outdoor
                {
                    #region Class
                    /// <summary>
                    /// Each field gets its own new instance when Menu_Outdoor is constructed, so
                    /// the three shades never share state; assigning left on brown_B_Light leaves
                    /// the other shades at zero.
                    /// </summary>
                    public Brown_B_Light brown_B_Light = new Brown_B_Light();
                    public Brown_B_Middle brown_B_Middle = new Brown_B_Middle();
                    public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();

                    /// <summary>
                    /// Standard and _Color both expose a single left integer, which gives two
                    /// independent slots per shade, six per Menu_Outdoor in total.
                    /// </summary>
                    public class Brown_B_Light
                    {
                        public Standard standard = new Standard();
                        public _Color _color = new _Color();
                        public class Standard
                        {
                            public int left;
                        }
                        public class _Color
                        {
                            public int left;
                        }
                    }
                    public class Brown_B_Middle
                    {
                        public Standard standard = new Standard();
                        public _Color _color = new _Color();
                        public class Standard
                        {
                            public int left;
                        }
                        public class _Color
                        {
                            public int left;
                        }
                    }
                    public class Brown_B_Dark
                    {
                        public Standard standard = new Standard();
                        public _Color _color = new _Color();
                        public class Standard
                        {
                            public int left;
                        }
                        public class _Color
                        {
                            public int left;
                        }
                    }
                    #endregion
                }
                /// <summary>
                /// A flat list of nine colour variants, each a separate class holding only a left
                /// integer. The #region is named Single and there is no other region here, so every
                /// variant sits at one level under Sofa.
                /// </summary>
                public class Sofa
                {
                    #region Single
                    /// <summary>
                    /// The nine instances are created eagerly with Sofa itself; a new colour needs
                    /// both a nested class and a matching initialized field, or code reaching it
                    /// through Sofa would get null.
                    /// </summary>
                    public Red red = new Red();
                    public Orange_B orange_B = new Orange_B();
                    public Green_A green_A = new Green_A();
                    public Green_B green_B = new Green_B();
                    public Blue_B blue_B = new Blue_B();
                    public Purple_B purple_B = new Purple_B();
                    public Pink_B pink_B = new Pink_B();
                    public Brown_B brown_B = new Brown_B();
                    public White white = new White();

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
                    public class Green_B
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
                    public class Brown_B
                    {
                        public int left;
                    }
                    public class White
                    {
                        public int left;
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Mixes direct integer leaves (turkey, bread and so on) with three nested groups, so some
        /// items are read one level deep and others two or three levels deep, e.g.
        /// food.japanese.sushi.salmon.
        /// </summary>
        public class Food
        {
            public int turkey;
            public int fast_Food;
            public int red_Bean_Bun;
            public int bread;
            public int watermelon;
            /// <summary>
            /// These initializers run whenever a Food is constructed, so each Food owns a distinct
            /// Rice, Cake and Japanese; two Food objects never share these children.
            /// </summary>
            public Rice rice = new Rice();
            public Cake cake = new Cake();
            public Japanese japanese = new Japanese();
            /// <summary>
            /// Rice holds three dish integers directly plus a Bowl group of five colour integers,
            /// so food.rice.curry and food.rice.bowl.pink are separate slots that both start at
            /// zero.
            /// </summary>
            public class Rice
            {
                public int curry_Omelet;
                public int tomato_Sauce;
                public int curry;
                public Bowl bowl = new Bowl();
                public class Bowl
                {
                    public int grey;
                    public int orange_B;
                    public int green_A;
                    public int blue_A;
                    public int pink;
                }
            }
            /// <summary>
            /// Cake has a single path down to one integer: food.cake.birthday.pink.
            /// </summary>
            public class Cake
            {
                public Birthday birthday = new Birthday();
                public class Birthday
                {
                    public int pink;
                }
            }
            /// <summary>
            /// Japanese keeps onigiri and the dango integer directly and puts the fifteen sushi
            /// integers one level lower in Sushi.
            /// </summary>
            public class Japanese
            {
                public int onigiri;
                public int dango_Pink_White_Green;
                public Sushi sushi = new Sushi();
                /// <summary>
                /// Each sushi variant is an independent integer; the hoso_ entries are four
                /// unrelated fields, not an indexed set, so code cannot loop over them without
                /// listing each one.
                /// </summary>
                public class Sushi
                {
                    public int salmon;
                    public int maguro;
                    public int hirame;
                    public int aobudai;
                    public int unagi;
                    public int tamago;
                    public int tako;
                    public int kanikama;
                    public int abocado;
                    public int gunkan;
                    public int flower;
                    public int hoso_Green;
                    public int hoso_Red;
                    public int hoso_Brown;
                    public int hoso_Tamago;
                }
            }
        }
        /// <summary>
        /// Drink splits into Cup, Carton and Bottle plus a Hide branch that repeats those three
        /// categories with a different shape: many integers here become objects holding a Flowers_
        /// instance there.
        /// </summary>
        public class Drink
        {
            public Cup cup = new Cup();
            public Carton carton = new Carton();
            public Bottle bottle = new Bottle();
            /// <summary>
            /// Inside Drink the name Hide resolves to the nested Drink.Hide class below, not to
            /// Restaurant.Hide, because C# binds a simple name to the closest enclosing
            /// declaration.
            /// </summary>
            public Hide hide = new Hide();
            /// <summary>
            /// Seven cup kinds, each created with the Cup; the same class names are declared again
            /// under Drink.Hide.Cup, and the two sets are unrelated types even where their members
            /// match.
            /// </summary>
            public class Cup
            {
                public Mug mug = new Mug();
                public Tea tea = new Tea();
                public Eastern eastern = new Eastern();
                public Glass_Long glass_Long = new Glass_Long();
                public Beer beer = new Beer();
                public Glass_Wine glass_Wine = new Glass_Wine();
                public Glass_Juice glass_Juice = new Glass_Juice();
                /// <summary>
                /// Mug and Tea each wrap a White class with right and hot_Right integers; the
                /// mirrored Hide versions use left and hot_Left instead.
                /// </summary>
                public class Mug
                {
                    public White white = new White();
                    public class White
                    {
                        public int right;
                        public int hot_Right;
                    }
                }
                public class Tea
                {
                    public White white = new White();
                    public class White
                    {
                        public int right;
                        public int hot_Right;
                    }
                }
                /// <summary>
                /// Eastern has no colour level, only standard and hot integers, and its Hide
                /// counterpart keeps just a Flowers_ object.
                /// </summary>
                public class Eastern
                {
                    public int standard;
                    public int hot;
                }
                /// <summary>
                /// Each colour here is a bare integer, while Drink.Hide.Cup.Glass_Long declares the
                /// same eight colour names as classes, so glass_Long.white is an int in one branch
                /// and an object in the other.
                /// </summary>
                public class Glass_Long
                {
                    public int blue_A;
                    public int white;
                    public int brown_B;
                    public int red;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int purple_B;
                }
                /// <summary>
                /// Beer carries only a right integer; the Hide version switches to left and adds
                /// _Right and _Left groups.
                /// </summary>
                public class Beer
                {
                    public int right;
                }
                /// <summary>
                /// Glass_Wine adds red_Dark to the colour set that Glass_Juice uses; otherwise the
                /// two classes list the same five colours.
                /// </summary>
                public class Glass_Wine
                {
                    public int red_Dark;
                    public int red;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int purple_B;
                }
                public class Glass_Juice
                {
                    public int red;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int purple_B;
                }
            }
            /// <summary>
            /// Carton nests one level deeper than needed for two items:
            /// drink.carton.rectangle.milk.left is the full path to a single integer.
            /// </summary>
            public class Carton
            {
                public Rectangle rectangle = new Rectangle();
                public class Rectangle
                {
                    public Milk milk = new Milk();
                    public Lemon_Tea lemon_Tea = new Lemon_Tea();
                    public class Milk
                    {
                        public int left;
                    }
                    public class Lemon_Tea
                    {
                        public int left;
                    }
                }
            }
            /// <summary>
            /// The five wine names combine two or three colour words; each is a plain integer here
            /// and becomes a class holding Flowers_ under Drink.Hide.Bottle.Wine.
            /// </summary>
            public class Bottle
            {
                public Wine wine = new Wine();
                public class Wine
                {
                    public int green_B_White;
                    public int brown_B_Brown_A;
                    public int red_Dark_Brown_B;
                    public int yellow_Black;
                    public int yellow_Black_White;
                }
            }
            /// <summary>
            /// Repeats Cup, Carton and Bottle, but these are new classes scoped to Hide, so
            /// changing Drink.Cup never changes Drink.Hide.Cup.
            /// </summary>
            public class Hide
            {
                /// <summary>
                /// Here Cup, Carton and Bottle bind to the classes nested in Hide, not to Drink.Cup
                /// and its siblings, because name lookup checks Hide's own members first.
                /// </summary>
                public Cup cup = new Cup();
                public Carton carton = new Carton();
                public Bottle bottle = new Bottle();
                public class Cup
                {
                    public Mug mug = new Mug();
                    public Tea tea = new Tea();
                    public Eastern eastern = new Eastern();

                    public Glass_Long glass_Long = new Glass_Long();
                    public Beer beer = new Beer();
                    public Glass_Wine glass_Wine = new Glass_Wine();
                    public Glass_Juice glass_Juice = new Glass_Juice();
                    /// <summary>
                    /// White keeps left and hot_Left integers and adds _Right and _Left objects,
                    /// each owning its own Flowers_, so every Mug yields two separate Flowers_
                    /// instances.
                    /// </summary>
                    public class Mug
                    {
                        public White white = new White();
                        public class White
                        {
                            public int left;
                            public int hot_Left;
                            public _Right _right = new _Right();
                            public _Left _left = new _Left();
                            public class _Right
                            {
                                /// <summary>
                                /// Every Flowers_ field in this branch is its own new object; none
                                /// are shared between sides, colours or cups.
                                /// </summary>
                                public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                            }
                            public class _Left
                            {
                                public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                            }
                        }
                    }
                    /// <summary>
                    /// Tea.White has the same members as Mug.White, but the two are distinct types,
                    /// so a value of one cannot be assigned to a field of the other.
                    /// </summary>
                    public class Tea
                    {
                        public White white = new White();
                        public class White
                        {
                            public int left;
                            public int hot_Left;
                            public _Right _right = new _Right();
                            public _Left _left = new _Left();
                            public class _Right
                            {
                                public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                            }
                            public class _Left
                            {
                                public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                            }
                        }
                    }
                    /// <summary>
                    /// Unlike the Eastern in Drink.Cup, this one has no integers at all, only a
                    /// Flowers_ object.
                    /// </summary>
                    public class Eastern
                    {
                        public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                    }
                    /// <summary>
                    /// Each of the eight colours is a class wrapping one Flowers_, so a single
                    /// Glass_Long builds eight Flowers_ instances when constructed.
                    /// </summary>
                    public class Glass_Long
                    {
                        public Blue_A blue_A = new Blue_A();
                        public White white = new White();
                        public Brown_B brown_B = new Brown_B();
                        public Red red = new Red();
                        public Orange_B orange_B = new Orange_B();
                        public Yellow yellow = new Yellow();
                        public Green_A green_A = new Green_A();
                        public Purple_B purple_B = new Purple_B();
                        public class Blue_A
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class White
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Brown_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Red
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Orange_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Yellow
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Green_A
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Purple_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                    }
                    /// <summary>
                    /// Beer mixes one left integer with side groups, so the same object holds both
                    /// a plain slot and two Flowers_ instances.
                    /// </summary>
                    public class Beer
                    {
                        public int left;
                        public _Right _right = new _Right();
                        public _Left _left = new _Left();
                        public class _Right
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class _Left
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                    }
                    /// <summary>
                    /// Six colour classes each own a Flowers_; the list matches
                    /// Drink.Cup.Glass_Wine, whose entries are integers instead.
                    /// </summary>
                    public class Glass_Wine
                    {
                        public Red_Dark red_Dark = new Red_Dark();
                        public Red red = new Red();
                        public Orange_B orange_B = new Orange_B();
                        public Yellow yellow = new Yellow();
                        public Green_A green_A = new Green_A();
                        public Purple_B purple_B = new Purple_B();
                        public class Red_Dark
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Red
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Orange_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Yellow
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Green_A
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Purple_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                    }
                    /// <summary>
                    /// Five colour classes mirror Drink.Cup.Glass_Juice, each holding a Flowers_
                    /// rather than an integer.
                    /// </summary>
                    public class Glass_Juice
                    {
                        public Red red = new Red();
                        public Orange_B orange_B = new Orange_B();
                        public Yellow yellow = new Yellow();
                        public Green_A green_A = new Green_A();
                        public Purple_B purple_B = new Purple_B();
                        public class Red
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Orange_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Yellow
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Green_A
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                        public class Purple_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                    }
                }
                /// <summary>
                /// Same path shape as Drink.Carton, but Milk and Lemon_Tea expose right where the
                /// outer version uses left.
                /// </summary>
                public class Carton
                {
                    public Rectangle rectangle = new Rectangle();
                    public class Rectangle
                    {
                        public Milk milk = new Milk();
                        public Lemon_Tea lemon_Tea = new Lemon_Tea();
                        public class Milk
                        {
                            public int right;
                        }
                        public class Lemon_Tea
                        {
                            public int right;
                        }
                    }
                }
                /// <summary>
                /// Every wine variant here holds a Flowers_ object and no integer, turning the five
                /// integers of Drink.Bottle.Wine into five objects.
                /// </summary>
                public class Bottle
                {
                    public Wine wine = new Wine();
                    public class Wine
                    {
                        public Green_B_White green_B_White = new Green_B_White();
                        public Brown_B_Brown_A brown_B_Brown_A = new Brown_B_Brown_A();
                        public Red_Dark_Brown_B red_Dark_Brown_B = new Red_Dark_Brown_B();
                        public Yellow_Black yellow_Black = new Yellow_Black();
                        public Yellow_Black_White yellow_Black_White = new Yellow_Black_White();
                        public class Green_B_White
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }

                        public class Brown_B_Brown_A
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }

                        public class Red_Dark_Brown_B
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }

                        public class Yellow_Black
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }

                        public class Yellow_Black_White
                        {
                            public Nature.Object.Flowers_ flowers = new Nature.Object.Flowers_();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shop has two branches; toy and table_Game are created with the Shop, so
        /// shop.toy.gacha.ball.red is reachable at once.
        /// </summary>
        public class Shop
        {
            public Toy toy = new Toy();
            public Table_Game table_Game = new Table_Game();
            public class Toy
            {
                public int basketball;
                public int soccer;
                public Whistle whistle = new Whistle();
                public Bottle_Bubble bottle_Bubble = new Bottle_Bubble();
                /// <summary>
                /// light_Saber and laser_Gun share the _Laser_Item type but each gets its own
                /// instance, so setting light_Saber.red leaves laser_Gun.red at zero.
                /// </summary>
                public _Laser_Item light_Saber = new _Laser_Item();
                public _Laser_Item laser_Gun = new _Laser_Item();
                public Gacha gacha = new Gacha();
                /// <summary>
                /// This Hide is Shop.Toy.Hide, declared below; it is unrelated to Drink.Hide and
                /// Restaurant.Hide despite the shared name.
                /// </summary>
                public Hide hide = new Hide();
                /// <summary>
                /// Whistle goes through a Right class holding twelve colour integers; the Hide
                /// version uses Left with the same twelve names.
                /// </summary>
                public class Whistle
                {
                    public Right right = new Right();
                    public class Right
                    {
                        public int grey;
                        public int red;
                        public int orange_A;
                        public int orange_B;
                        public int yellow;
                        public int green_A;
                        public int green_B;
                        public int blue_A;
                        public int blue_B;
                        public int purple;
                        public int pink;
                        public int black;
                    }
                }
                /// <summary>
                /// Bottle_Bubble has an integer named _color alongside five named colours, all
                /// independent fields that start at zero.
                /// </summary>
                public class Bottle_Bubble
                {
                    public int _color;
                    public int yellow;
                    public int green;
                    public int blue;
                    public int pink;
                    public int white;
                }
                /// <summary>
                /// _Laser_Item is the only type here reused by two fields; adding a colour to it
                /// adds that colour to both light_Saber and laser_Gun.
                /// </summary>
                public class _Laser_Item
                {
                    public int red;
                    public int yellow;
                    public int green;
                    public int blue;
                    public int purple;
                    public int pink;
                    public int white;
                }
                /// <summary>
                /// Machine and Ball use different colour sets: Machine has a single orange and
                /// green, while Ball splits them into _A and _B and adds greenblue, brown_B and
                /// grey.
                /// </summary>
                public class Gacha
                {
                    public Machine machine = new Machine();
                    public Ball ball = new Ball();
                    public class Machine
                    {
                        public int red;
                        public int yellow;
                        public int orange;
                        public int green;
                        public int blue;
                        public int purple;
                        public int pink;
                        public int black;
                    }
                    public class Ball
                    {
                        public int red;
                        public int orange_A;
                        public int orange_B;
                        public int yellow;
                        public int green_A;
                        public int green_B;
                        public int greenblue;
                        public int blue_A;
                        public int blue_B;
                        public int purple;
                        public int pink;
                        public int brown_B;
                        public int grey;
                        public int black;
                    }
                }
                /// <summary>
                /// Holds only a Whistle; Hide.Whistle is a separate class from Toy.Whistle even
                /// though both list the same twelve colours.
                /// </summary>
                public class Hide
                {
                    public Whistle whistle = new Whistle();
                    public class Whistle
                    {
                        public Left left = new Left();
                        public class Left
                        {
                            public int grey;
                            public int red;
                            public int orange_A;
                            public int orange_B;
                            public int yellow;
                            public int green_A;
                            public int green_B;
                            public int blue_A;
                            public int blue_B;
                            public int purple;
                            public int pink;
                            public int black;
                        }
                    }
                }
            }
            /// <summary>
            /// Two games are plain integers, and Connect_Four adds one more level with three colour
            /// integers.
            /// </summary>
            public class Table_Game
            {
                public int crocodile_Dentist;
                public int penguin_Trap;
                public Connect_Four connect_Four = new Connect_Four();
                public class Connect_Four
                {
                    public int blue;
                    public int red;
                    public int brown;
                }
            }
        }
        public partial class Office
        {
            /// <summary>
            /// Office mixes two direct integers with grouped items; every group field below is
            /// initialized when an Office is constructed.
            /// </summary>
            public int water_Bucket;
            public int whiteboard;
            public Water_Cooler water_Cooler = new Water_Cooler();
            public Chair chair = new Chair();
            public Calculator calculator = new Calculator();
            public Carton_Box carton_Box = new Carton_Box();
            public Light_Tube light_Tube = new Light_Tube();
            public Blinds blinds = new Blinds();
            public Hide hide = new Hide();
            /// <summary>
            /// Water_Cooler has a single white integer.
            /// </summary>
            public class Water_Cooler
            {
                public int white;
            }
            /// <summary>
            /// Seven colour classes, each with its own right and front integers, so one Chair
            /// exposes fourteen independent slots; adding a colour needs a class plus an
            /// initialized field here.
            /// </summary>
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
                    public int right;
                    public int front;
                }
                public class Red
                {
                    public int right;
                    public int front;
                }
                public class Orange_B
                {
                    public int right;
                    public int front;
                }
                public class Green_A
                {
                    public int right;
                    public int front;
                }
                public class Blue_B
                {
                    public int right;
                    public int front;
                }
                public class Purple_B
                {
                    public int right;
                    public int front;
                }
                public class Pink_B
                {
                    public int right;
                    public int front;
                }
            }
        }
    }
}
