/*
 * Holds one shared instance, _id, whose nested groups name int slots for each dressing category:
 * face presets, single face parts, heads and hair, hats, bodies, feet, handhelds and color shades.
 * Each nested group object is created together with its parent when _id is initialized, so a long
 * path such as one through body, female and casual never meets null. None of the int slots has an
 * initializer, and each reads zero until assigned. Of the two arrays at the top, _defaults is read
 * by String_To_Id_ as the fallback index for a type whose saved name is not found.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Id _id = new _Id();
    public class _Id {
        /// <summary>
        /// Both arrays are null until assigned. _defaults needs an entry for every type index that
        /// String_To_Id_ can fall back on, up to the length of the Dressings array it is given;
        /// otherwise the lookup throws IndexOutOfRangeException.
        /// </summary>
        public int[] numbers;
        public int[] _defaults;

        #region Face
        /// <summary>
        /// Face presets. The group opens with an empty slot and then holds sub-groups for eyes,
        /// mouth, nose, beard, plus and other, each created when the Face object is built. Unlike
        /// the _Face group further down, none of these groups has a number field.
        /// </summary>
        public Face face = new Face();
        public class Face {
            /// <summary>
            /// An ordinary int, zero until assigned. Nothing here reserves zero for it, so until
            /// the table is filled this slot and every other preset slot hold the same value.
            /// </summary>
            public int empty;

            public Eyes eyes = new Eyes();
            /// <summary>
            /// Eye presets: 25 flat slots followed by two sub-groups. eyes_Ring holds small and
            /// large ints, and glasses holds one direct slot plus frameless and framed pairs.
            /// </summary>
            public class Eyes {
                public int eyes_3;

                public int eyes_2_5;

                public int eyes_Dot;

                public int eyes_Circle;

                public int eyes_Smile_A;

                public int eyes_Smile_B;

                public int eyes_Close;

                public int eyes_Helpless_A;

                public int eyes_Hostility;

                public int eyes_Cross;

                public int eyes_Crossover;

                public int brow_Dot__Eyes_2;

                public int brow_2_5__Eyes_1_5;

                public int brow_3__Eyes_Dot;

                public int brow_3_Outside__Eyes_Dot;

                public int brow_2__Eyes_Dot_Back;

                public int brow_3__Eyes_Dot_Back;

                public int eyes_Cat_3_2;

                public int eyes_Cat_4_3;

                public int eyes_Panda;

                public int eyes_Dot__Tear;

                public int eyes_Close__Tear;

                public int mario;

                public int brow_Dot_Pink__Eyes_3;

                public int fire;

                /// <summary>
                /// Two ring slots, small and large, as plain ints.
                /// </summary>
                public Eyes_Ring eyes_Ring = new Eyes_Ring();
                public class Eyes_Ring {
                    public int small;

                    public int large;
                }

                /// <summary>
                /// One direct slot and two nested pairs. No_Frame and Frame declare the same two
                /// slot names but are separate types, so code written against one does not compile
                /// against the other.
                /// </summary>
                public Glasses glasses = new Glasses();
                public class Glasses {
                    public int flat_Upper_Black;

                    public No_Frame no_Frame = new No_Frame();
                    public class No_Frame {
                        public int black_Blue;

                        public int black_Grey;
                    }

                    public Frame frame = new Frame();
                    public class Frame {
                        public int black_Blue;

                        public int black_Grey;
                    }
                }
            }

            public Mouth mouth = new Mouth();
            /// <summary>
            /// Mouth presets: 32 flat slots, then eyes_Smile, eyes_Ring and glasses sub-groups.
            /// These reuse class names from the Eyes group above but are nested in Mouth and have
            /// different members; for example, eyes_Ring here holds small and large objects rather
            /// than ints.
            /// </summary>
            public class Mouth {
                public int eyes_3__Mouth_Dot;

                public int eyes_2_5__Mouth_2__1_5;

                public int eyes_Dot__Mouth_Dot_A;

                public int eyes_Dot__Mouth_Dot_B;

                public int eyes_Dot__Mouth_3_1;

                public int eyes_Dot__Mouth_3_2;

                public int eyes_Circle__Mouth_Dot;

                public int eyes_Close_2__Mouth_2_1;

                public int eyes_Close_2_5__Mouth_2_1;

                public int eyes_Close_2__Mouth_3_2;

                public int eyes_Helpless_A__Mouth_3_1;

                public int eyes_Helpless_A__Mouth_3_2;

                public int eyes_Dot__Mouth_Notch_Right_3_2;

                public int eyes_Dot_Right_Squint__Mouth_Smile_5__1_5;

                public int eyes_2__Mouth_Smile_7_2;

                public int eyes_Dot__Mouth_Smile_7_2;

                public int eyes_2__Mouth_Sad_5_2;

                public int eyes_Hostility__Mouth_1_2;

                public int eyes_Emoji_Small__Mouth_Smile_Side_4_2;

                public int eyes_Emoji_Large__Mouth_Notch_Right_3_2;

                public int eyes_Alien__Mouth_Dot;

                public int brow_Dot__Eyes_2__Mouth_Dot;

                public int brow_Slant_2_2__Eyes_2__Mouth_Dot;

                public int eyes_Cat_3_2__Mouth_Cat_3_5__1;

                public int eyes_Cat_4_3__Mouth_Dot;

                public int brow_Arc_3_2_2_1_Inside__Eyes_Cat_4_3__Mouth_Dot;

                public int eyes_Dot__Brow_3_1_Sp1_High__Mouth_Dot;

                public int eyes_Dot_Back__Brow_3_1_Sp1_High__Mouth_Dot;

                public int eyes_Evil__Mouth_Evil_5_1;

                public int eyes_Slant_2_2_Monocle_Grey_Grey__Mouth_Asymmetry;

                public int eyes_Dot__Face_Dot;

                public int eyes_Dot__Face_2_1;

                /// <summary>
                /// eyes_Smile splits into a and b, each with two mouth slots: a holds mouth_Dot and
                /// mouth_1_2, and b holds mouth_1_1 and mouth_2_1.
                /// </summary>
                public Eyes_Smile eyes_Smile = new Eyes_Smile();
                public class Eyes_Smile {
                    public A a = new A();
                    public class A {
                        public int mouth_Dot;

                        public int mouth_1_2;
                    }

                    public B b = new B();
                    public class B {
                        public int mouth_1_1;

                        public int mouth_2_1;
                    }
                }

                /// <summary>
                /// small and large each have a mouth_Dot slot; small adds mouth_2_1 and large adds
                /// mouth_3_1.
                /// </summary>
                public Eyes_Ring eyes_Ring = new Eyes_Ring();
                public class Eyes_Ring {
                    public Small small = new Small();
                    public class Small {
                        public int mouth_Dot;

                        public int mouth_2_1;
                    }

                    public Large large = new Large();
                    public class Large {
                        public int mouth_Dot;

                        public int mouth_3_1;
                    }
                }

                /// <summary>
                /// Each pair here holds two ints named by color with a mouth suffix. The frameless
                /// entries end in Mouth_2_1 and the framed ones in Mouth_1_2.
                /// </summary>
                public Glasses glasses = new Glasses();
                public class Glasses {
                    public No_Frame no_Frame = new No_Frame();
                    public class No_Frame {
                        public int black_Blue__Mouth_2_1;

                        public int black_Grey__Mouth_2_1;
                    }

                    public Frame frame = new Frame();
                    public class Frame {
                        public int black_Blue__Mouth_1_2;

                        public int black_Grey__Mouth_1_2;
                    }
                }
            }

            public Nose nose = new Nose();
            /// <summary>
            /// Four nose presets, all flat ints with no sub-groups.
            /// </summary>
            public class Nose {
                public int eyes_3__Nose_Dot;

                public int eyes_Helpless_B__Nose_2_2;

                public int eyes_Skull__Nose_Dot_Black;

                public int eyes_Sans__Nose_Dot_Black__Mouth_Sans;
            }

            public Beard beard = new Beard();
            /// <summary>
            /// Two beard presets, both flat ints.
            /// </summary>
            public class Beard {
                public int eyes_Dot__Beard_n_Solid_5_2_1_1;

                public int eyes_Dot__Brow_Slant_3_2_Sp3__Beard_n_Dent_5_3_1_2;
            }

            public Plus plus = new Plus();
            /// <summary>
            /// Three presets whose names all end with a face segment and Narrow; flat ints.
            /// </summary>
            public class Plus {
                public int eyes_Dot__Mouth_Dot_Pink__Face_Dot_Narrow;

                public int eyes_Dot__Mouth_Dot_Pink__Face_2_1_Narrow;

                public int brow_Dot__Eyes_2__Mouth_Dot__Face_2_1_Narrow;
            }

            public Other other = new Other();
            /// <summary>
            /// Eight presets, each naming a socket variant; flat ints with no sub-groups.
            /// </summary>
            public class Other {
                public int eyes_2_Socket;

                public int eyes_Dot_Socket_2;

                public int eyes_Dot_Socket_2_3;

                public int eyes_2_Down_Socket_2_3;

                public int eyes_Dot_Socket_Sharp;

                public int eyes_Dot_Right_Socket;

                public int brow_Arc_3_2_1_2_Inside__Eyes_Dot_Socket_2;

                public int brow_Arc_3_2_2_2_Inside__Eyes_Dot_Socket_2;
            }
        }
        #endregion

        #region _Face
        public _Face _face = new _Face();
        /// <summary>
        /// Single face-part slots, as opposed to the combined presets in Face. Every group here has
        /// a number field; Eyes, Eyes_Plus, Brow and Face_Plus also have an empty slot, and the
        /// mouth keeps its empty slot in a nested Empty group. Inside _Id, this nested _Face hides
        /// _Dressing._Face, so code here must qualify the outer type.
        /// </summary>
        public class _Face {
            public Eyes eyes = new Eyes();
            /// <summary>
            /// Eye-part slots run from empty through the rectangle and shape variants and a socket
            /// region to the named styles, with number declared last.
            /// </summary>
            public class Eyes {
                /// <summary>
                /// Nothing in this class computes number from the slots declared with it, so number
                /// holds only what is assigned to it.
                /// </summary>
                public int empty;

                public int eyeball__Rect__1_1;

                public int eyeball__Rect__1_1__Right_Squint;

                public int eyeball__Rect__1_2;

                public int eyeball__Rect__1__2_5;

                public int eyeball__Rect__1_3;

                public int eyeball__Rect__2_1;

                public int eyeball__Rect__2_5__1;

                public int eyeball__Circle__2;

                public int eyeball__Smile_A;

                public int eyeball__Smile_B;

                public int eyeball__Helpless_A;

                public int eyeball__Helpless_B;

                public int eyeball__Hostility;

                public int eyeball__Cross;

                public int eyeball__Crossover;

                #region Socket
                /// <summary>
                /// Most slots in this region put a triple underscore between the eyeball part of
                /// the name and what follows. The region also holds the named styles from
                /// emoji_Small to its end.
                /// </summary>
                public int eyeball__Right__Slant_Inside__2_2;

                public int eyeball__Rect__1_2___Socket__Top__Rect__1_1;

                public int eyeball__Rect__1_3___Socket__Top__Rect__1_1;

                public int eyeball__Rect__1_1___Socket__Top__Rect__3_1;

                public int eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside;

                public int eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1;

                public int eyeball__Rect__1_2___Socket__Slant_Outside__2_2;

                public int eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1;

                public int eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1;

                public int eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left;

                public int eyeball__Rect__1_2___Socket__Outside__Rect__1_2;

                public int eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2;

                public int eyeball__Rect__1_1___Socket__Large__Rect__2_3;

                public int eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3;

                public int eyeball__Rect__1_1___Socket__Sharp__3_2;

                public int eyeball__Rect__1_1___Socket__Circle__2;

                public int eyeball__Rect__1_1___Socket__Circle__3;

                public int eyeball__Rect__1_1___Tear;

                public int eyeball__Rect__2_1___Tear;

                public int emoji_Small;

                public int emoji_Large;

                public int mario;

                public int fire;

                public int cat_3_2;

                public int cat_4_3;

                public int panda;

                public int alien;

                public int evil;

                public int skull;

                public int sans;
                #endregion

                public int number;
            }

            public Eyes_Plus eyes_Plus = new Eyes_Plus();
            /// <summary>
            /// Only an empty slot and a count; no named variants are declared here.
            /// </summary>
            public class Eyes_Plus {
                public int empty;

                public int number;
            }

            public Eyes_Parts eyes_Parts = new Eyes_Parts();
            /// <summary>
            /// Count first, then glasses with frameless, framed and flat groups, and a separate
            /// monocle group. Frameless and framed share the same two slot names but are distinct
            /// types.
            /// </summary>
            public class Eyes_Parts {
                public int number;

                public Glasses glasses = new Glasses();
                public class Glasses {
                    public No_Frame no_Frame = new No_Frame();
                    public class No_Frame {
                        public int blue_Light;

                        public int grey;
                    }

                    public Frame frame = new Frame();
                    public class Frame {
                        public int blue_Light;

                        public int grey;
                    }

                    public Flat flat = new Flat();
                    public class Flat {
                        public int black;
                    }
                }

                public Monocle monocle = new Monocle();
                public class Monocle {
                    public int grey;
                }
            }

            public Brow brow = new Brow();
            /// <summary>
            /// Empty and count, then one rect slot and arc slots split into inside and outside
            /// groups. The numeric field names start with an underscore because C# identifiers
            /// cannot start with a digit.
            /// </summary>
            public class Brow {
                public int empty;

                public int number;

                /// <summary>
                /// Each nested Rect class in this tree hides UnityEngine.Rect within its enclosing
                /// class, so a Unity Rect used there must be written with its namespace.
                /// </summary>
                public Rect rect = new Rect();
                public class Rect {
                    public int _3_1__High_2;
                }

                public Arc arc = new Arc();
                /// <summary>
                /// inside holds three arc slots and outside holds one.
                /// </summary>
                public class Arc {
                    public Inside inside = new Inside();
                    public class Inside {
                        public int _3_2__1_2;

                        public int _3_2__2_1;

                        public int _3_2__2_2;
                    }

                    public Outside outside = new Outside();
                    public class Outside {
                        public int _3_2__2_1__Space_3;
                    }
                }
            }

            public Nose nose = new Nose();
            /// <summary>
            /// Count plus four rect slots, three of which share the _1_1 prefix.
            /// </summary>
            public class Nose {
                public int number;

                public Rect rect = new Rect();
                public class Rect {
                    public int _1_1;
                    
                    public int _1_1__Black;

                    public int _1_1__Skull;
                    
                    public int _2_2;
                }
            }

            public Face_Plus face_Plus = new Face_Plus();
            /// <summary>
            /// Empty and count, then two rect slots.
            /// </summary>
            public class Face_Plus {
                public int empty;

                public int number;

                public Rect rect = new Rect();
                public class Rect {
                    public int _1_1__Pink;

                    public int _2_1__Pink;
                }
            }

            public Beard beard = new Beard();
            /// <summary>
            /// Two named slots and then the count, which comes last here as it does in Eyes.
            /// </summary>
            public class Beard {
                public int n_Solid__5_2;
                public int n_Dent__5_3;

                public int number;
            }

            public Mouth mouth = new Mouth();
            /// <summary>
            /// The largest part group: count first, then the empty, rect, smile, sad, notch_Right
            /// and cat groups and further shape groups, each created with the mouth.
            /// </summary>
            public class Mouth {
                public int number;

                public Empty empty = new Empty();
                /// <summary>
                /// The mouth keeps its empty slot in this nested group beside a standard slot, so
                /// the path is mouth.empty.empty rather than mouth.empty.
                /// </summary>
                public class Empty {
                    public int empty;

                    public int standard;
                }

                public Rect rect = new Rect();
                /// <summary>
                /// Seven rect slots, named by size with optional suffixes.
                /// </summary>
                public class Rect {
                    public int _1_1;
                    
                    public int _1_1__Upper;

                    public int _1_2;

                    public int _2_1;

                    public int _2__1_5;

                    public int _3_1;
                    
                    public int _3_2;
                }

                public Smile smile = new Smile();
                /// <summary>
                /// Two direct slots plus an asymmetry group with two more.
                /// </summary>
                public class Smile {
                    public int _5__1_5;

                    public int _7_2;

                    public Asymmetry asymmetry = new Asymmetry();
                    public class Asymmetry {
                        public int _3__1_5;

                        public int _4__1_5;
                    }
                }

                public Sad sad = new Sad();
                public class Sad {
                    public int _5_2;
                }

                public Notch_Right notch_Right = new Notch_Right();
                public class Notch_Right {
                    public int _3_2;

                    public int _3_5__2;
                }

                public Cat cat = new Cat();
                public class Cat {
                    public int _3_5__1;
                }

                public Evil evil = new Evil();
                public class Evil {
                    public int _5_1;
                }

                public Sans sans = new Sans();
                public class Sans {
                    public int _7_2;
                }
            }
        }
        #endregion

        #region Head
        public Head head = new Head();
        /// <summary>
        /// Head shape and hair slots: four direct head slots, a large hair tree split into male and
        /// female, a small group with its own hair tree, and a skeleton pair. The male and female
        /// split matches the grouping of _hair.altas, which also has male, small, and female with
        /// short, long, other and middle.
        /// </summary>
        public class Head {
            public int standard;

            public int standard_Height_9;

            public int alien_Roswell;

            public int lego;

            public Hair hair = new Hair();
            /// <summary>
            /// Male and female hair trees. Every leaf is an int slot and every branch is created
            /// eagerly, so the female middle groups are reachable without null checks.
            /// </summary>
            public class Hair {
                public Male male = new Male();
                /// <summary>
                /// Nineteen flat slots followed by three small groups: undercut and
                /// japanese_Gangster with two slots each, and mohawk with one.
                /// </summary>
                public class Male {
                    public int messy_Back;

                    public int sapphire;

                    public int leung_Kin_Fung;

                    public int haibane;

                    public int paine_Wong;

                    public int happy_Forever;

                    public int frontier;

                    public int one_Dimensional;

                    public int messy_Front;

                    public int blend_Loose;

                    public int hightop;

                    public int gumby;

                    public int chen_Zhi_Long;

                    public int monk;

                    public int mushroom;

                    public int beryl;

                    public int afro;

                    public int wounded;

                    public int oval_Bald_A;

                    public Undercut undercut = new Undercut();
                    public class Undercut {
                        public int back;

                        public int up;
                    }

                    public Japanese_Gangster japanese_Gangster = new Japanese_Gangster();
                    public class Japanese_Gangster {
                        public int low;

                        public int high;
                    }

                    public Mohawk mohawk = new Mohawk();
                    public class Mohawk {
                        public int fan;
                    }
                }

                public Female female = new Female();
                /// <summary>
                /// Female hair is split into middle, _short, _long and other. The underscore in
                /// _short and _long lets them use names that are C# keywords.
                /// </summary>
                public class Female {
                    public Middle middle = new Middle();
                    /// <summary>
                    /// Middle has its own common and other groups, separate from Female.Other
                    /// below, so two different classes named Other exist in this tree.
                    /// </summary>
                    public class Middle {
                        public Common common = new Common();
                        /// <summary>
                        /// Sixteen slots.
                        /// </summary>
                        public class Common {
                            public int eyes_Jagged_Neck_Neat;

                            public int eyes_Jagged_Neck_Sawtooth;

                            public int eyes_Jagged_Neck_Skew;

                            public int her_Best_Friend;

                            public int nana_Osaki;

                            public int fighter_Fringe;

                            public int onee_San;

                            public int fujoshi;

                            public int yuri_Queen;

                            public int lockheart_Special;

                            public int viper;

                            public int action_Girl;

                            public int occult_Club_Member;

                            public int hyuga_Hinata;

                            public int villain_Secretary;

                            public int karen_Choi;
                        }

                        public Other other = new Other();
                        /// <summary>
                        /// Eight slots.
                        /// </summary>
                        public class Other {
                            public int gakki;

                            public int untrustworthy_Attendant;

                            public int dead_Mum;

                            public int robot_Beryl;

                            public int little_Hemp_Police;

                            public int loose_Even_Neck_Skew;

                            public int eighteen;

                            public int jill_Valentine;
                        }
                    }

                    public _Short _short = new _Short();
                    /// <summary>
                    /// Five slots.
                    /// </summary>
                    public class _Short {
                        public int eyes_Jagged_Short;

                        public int childhood_Friend;

                        public int tomboy_Classic;

                        public int tomboy_Deluxe;

                        public int ocarina;
                    }

                    public _Long _long = new _Long();
                    /// <summary>
                    /// Ten slots.
                    /// </summary>
                    public class _Long {
                        public int irovelian;

                        public int gyaru_Fringe;

                        public int little_Hemp_Standard;

                        public int bitch_Curls;

                        public int tsun_Tsun_Special;

                        public int yanki_Mullet;

                        public int mean_Girl_Leader;

                        public int grudge;

                        public int hime_Cut;

                        public int delicious_Delinquent;
                    }

                    public Other other = new Other();
                    /// <summary>
                    /// Nine slots. This is Female.Other, a different type from Middle.Other above.
                    /// </summary>
                    public class Other {
                        public int nu_Liu;

                        public int vivian_Wong;

                        public int eyes_Jagged_Ponytail;

                        public int fun_Teacher;

                        public int fantasy_Princess;

                        public int pigtail_Double;

                        public int twintails_Deluxe;

                        public int meganekko;

                        public int grandma;
                    }
                }
            }

            public Small small = new Small();
            /// <summary>
            /// A second hair tree under small: male with two slots, and female with an appressed
            /// group of two. The class names Hair, Male and Female are reused, but these are new
            /// types nested here.
            /// </summary>
            public class Small {
                public Hair hair = new Hair();
                public class Hair {
                    public Male male = new Male();
                    public class Male {
                        public int monk;

                        public int besom_Front;
                    }

                    public Female female = new Female();
                    public class Female {
                        public Appressed appressed = new Appressed();
                        public class Appressed {
                            public int mushroom_Eyes_Jagged;

                            public int pigtail_Double_Fringe_Left;
                        }
                    }
                }
            }

            public Skeleton skeleton = new Skeleton();
            /// <summary>
            /// Two skeleton head slots.
            /// </summary>
            public class Skeleton {
                public int standard;

                public int sans;
            }
        }
        #endregion

        #region Hat
        public Hat hat = new Hat();
        /// <summary>
        /// Hat slots: an empty slot and one leaf slot at the top, then groups by hat kind, most
        /// holding one slot per color name. Color names with letter or number suffixes are separate
        /// slots; for example, miner has six plain color names, while duckbill caps have twelve
        /// mixing plain and suffixed names.
        /// </summary>
        public class Hat {
            /// <summary>
            /// Reads zero until assigned, like every hat slot below, so an unfilled table cannot
            /// tell empty apart from any other hat.
            /// </summary>
            public int empty;

            public int leaf_Green_A;

            public Miner miner = new Miner();
            /// <summary>
            /// Six color slots.
            /// </summary>
            public class Miner {
                public int orange;

                public int red;

                public int blue;

                public int green;

                public int brown;

                public int pink;
            }

            public Safety_Helmet safety_Helmet = new Safety_Helmet();
            /// <summary>
            /// Five color slots. Declaration order sets no values, since each field is assigned
            /// separately.
            /// </summary>
            public class Safety_Helmet {
                public int yellow;

                public int orange_B;

                public int orange_A;

                public int red;

                public int pink_B;
            }

            public Cap cap = new Cap();
            /// <summary>
            /// Caps split into duckbill, baseball, peak and painter. Baseball nests one group per
            /// main color, each holding its secondary colors.
            /// </summary>
            public class Cap {
                public Duckbill duckbill = new Duckbill();
                public class Duckbill {
                    public int red;

                    public int orange_B;

                    public int yellow;

                    public int green_A;

                    public int green_B;

                    public int greenblue;

                    public int blue_B;

                    public int purple_B;

                    public int pink_B;

                    public int brown_B;

                    public int brown_A;

                    public int black;
                }

                public Baseball baseball = new Baseball();
                /// <summary>
                /// Nine main-color groups from red to white. Black has eight slots and white seven,
                /// while the others have one to three.
                /// </summary>
                public class Baseball {
                    public Red red = new Red();
                    public class Red {
                        public int yellow;

                        public int white;
                    }

                    public Yellow yellow = new Yellow();
                    public class Yellow {
                        public int orange_A;
                    }

                    public Green_A green_A = new Green_A();
                    public class Green_A {
                        public int yellow;
                    }

                    public Blue_B blue_B = new Blue_B();
                    public class Blue_B {
                        public int yellow;
                    }

                    public Purple_B purple_B = new Purple_B();
                    public class Purple_B {
                        public int green_A;
                    }

                    public Pink_A pink_A = new Pink_A();
                    public class Pink_A {
                        public int yellow;

                        public int green_A;

                        public int white;
                    }

                    public Brown_A brown_A = new Brown_A();
                    public class Brown_A {
                        public int yellow;
                    }

                    public Black black = new Black();
                    public class Black {
                        public int red;
                            
                        public int orange_A;

                        public int yellow;

                        public int green_A;

                        public int blue_B;

                        public int purple_B;

                        public int pink_A;

                        public int white;
                    }

                    public White white = new White();
                    public class White {
                        public int red;

                        public int orange_A;

                        public int yellow;

                        public int green_A;

                        public int blue_B;

                        public int purple_B;

                        public int pink_A;
                    }
                }

                public Peak peak = new Peak();
                public class Peak {
                    public int brown_A;

                    public int brown_B;
                }

                public Painter painter = new Painter();
                /// <summary>
                /// Fourteen slots, including brown_B_2 and brown_B_3 as two separate brown entries.
                /// </summary>
                public class Painter {
                    public int red;

                    public int orange_A;

                    public int orange_B;

                    public int green_B;

                    public int greenblue;

                    public int blue_B;

                    public int purple_B;

                    public int pink_A;

                    public int pink_B;

                    public int brown_A;

                    public int brown_B_2;

                    public int brown_B_3;

                    public int black;

                    public int white;
                }
            }

            public Cowboy cowboy = new Cowboy();
            public class Cowboy {
                public int brown_B;
            }

            public Top_Hat top_Hat = new Top_Hat();
            public class Top_Hat {
                public int black_Line_Red;

                public int black_Line_Grey;
            }

            public Rucker rucker = new Rucker();
            public class Rucker {
                public int black_Chain;
            }

            public Police police = new Police();
            /// <summary>
            /// Man and woman groups with four and three slots; the woman group has no green_A.
            /// </summary>
            public class Police {
                public Man man = new Man();
                public class Man {
                    public int blue_B;

                    public int green_A;

                    public int black;

                    public int pink_B;
                }

                public Woman woman = new Woman();
                public class Woman {
                    public int blue_B;

                    public int black;

                    public int pink_B;
                }
            }

            public Fireman fireman = new Fireman();
            public class Fireman {
                public int red;

                public int orange_B;

                public int pink_A;

                public int black;
            }

            public Kitchen kitchen = new Kitchen();
            public class Kitchen {
                public int chef;

                public int pot;
            }

            public Motorcycle motorcycle = new Motorcycle();
            /// <summary>
            /// Seven color slots. This group declares green_Blue where sibling groups declare
            /// greenblue, and the two are different identifiers.
            /// </summary>
            public class Motorcycle {
                public int red;

                public int orange_B;

                public int green_A;

                public int green_Blue;

                public int blue_B;

                public int purple_B;

                public int pink_B;
            }

            public Virtual_Reality virtual_Reality = new Virtual_Reality();
            /// <summary>
            /// Five slots.
            /// </summary>
            public class Virtual_Reality {
                public int red;

                public int yellow;

                public int green_Light;

                public int blue_Light;

                public int pink_B;
            }

            public Medieval medieval = new Medieval();
            /// <summary>
            /// crown nests a king group with small and large slots, and helmet has one slot.
            /// </summary>
            public class Medieval {
                public Crown crown = new Crown();
                public class Crown {
                    public King king = new King();
                    public class King {
                        public int small;

                        public int large;
                    }
                }

                public Helmet helmet = new Helmet();
                public class Helmet {
                    public int cover_Face_Arrow;
                }
            }

            public Chinese chinese = new Chinese();
            public class Chinese {
                public Longevity longevity = new Longevity();
                public class Longevity {
                    public int black_Ball_Red;
                }
            }

            public Farmer farmer = new Farmer();
            public class Farmer {
                public int triangle;
            }

            public Japanese japanese = new Japanese();
            /// <summary>
            /// Two direct slots, ninja with three, and two hat groups each with a light and a dark
            /// brown slot.
            /// </summary>
            public class Japanese {
                public int asigaru;

                public int headband_Carnival;

                public Ninja ninja = new Ninja();
                public class Ninja {
                    public int blue_B__Red;

                    public int red__Black;

                    public int black__Red;
                }

                public Fuuraibou_Straw_Hat fuuraibou_Straw_Hat = new Fuuraibou_Straw_Hat();
                public class Fuuraibou_Straw_Hat {
                    public int brown_B_Light;

                    public int brown_B_Dark;
                }

                public Japanese_Monk_Bamboo_Barrel japanese_Monk_Bamboo_Barrel = new Japanese_Monk_Bamboo_Barrel();
                public class Japanese_Monk_Bamboo_Barrel {
                    public int brown_B_Light;

                    public int brown_B_Dark;
                }
            }

            public Accessory accessory = new Accessory();
            /// <summary>
            /// One direct slot, then groups for flowers and hearts in small and large sizes, autumn
            /// leaves, a seashell, a hairband bowknot, a robot color set and a bandage.
            /// </summary>
            public class Accessory {
                public int ocarina;

                public Flower flower = new Flower();
                /// <summary>
                /// small and large carry the same five color names, declared as separate types.
                /// </summary>
                public class Flower {
                    public Small small = new Small();
                    public class Small {
                        public int yellow;

                        public int white;

                        public int red;

                        public int green;

                        public int blue;
                    }

                    public Large large = new Large();
                    public class Large {
                        public int yellow;

                        public int white;

                        public int red;

                        public int green;

                        public int blue;
                    }
                }

                public Heart heart = new Heart();
                /// <summary>
                /// small and large each hold red and pink.
                /// </summary>
                public class Heart {
                    public Small small = new Small();
                    public class Small {
                        public int red;

                        public int pink;
                    }

                    public Large large = new Large();
                    public class Large {
                        public int red;

                        public int pink;
                    }
                }

                public Autumn_Leaves autumn_Leaves = new Autumn_Leaves();
                public class Autumn_Leaves {
                    public int orange_A;
                }

                public Seashell seashell = new Seashell();
                public class Seashell {
                    public int white;
                }

                public Hairband hairband = new Hairband();
                public class Hairband {
                    /// <summary>
                    /// Only a right group exists, with nine two-color slots that all end in White.
                    /// </summary>
                    public Bowknot bowknot = new Bowknot();
                    public class Bowknot {
                        public Right right = new Right();
                        public class Right {
                            public int red__White;

                            public int orange_A__White;

                            public int orange_B__White;

                            public int green_A__White;

                            public int blue_A__White;

                            public int purple_B__White;

                            public int pink_A__White;

                            public int brown_B__White;

                            public int black__White;
                        }
                    }
                }

                public Robot_Beryl robot_Beryl = new Robot_Beryl();
                public class Robot_Beryl {
                    public int green_Light;

                    public int blue_Light;

                    public int red;

                    public int yellow;
                }

                public Bandage bandage = new Bandage();
                public class Bandage {
                    public int right;
                }
            }

            public Leaf leaf = new Leaf();
            /// <summary>
            /// Three groups with one slot each.
            /// </summary>
            public class Leaf {
                public Standard standard = new Standard();
                public class Standard {
                    public int green_A_Brown_B;
                }

                public Crown crown = new Crown();
                public class Crown {
                    public int green_A_Brown_B;
                }

                public Barbaric barbaric = new Barbaric();
                public class Barbaric {
                    public int red;
                }
            }

            public Animal animal = new Animal();
            /// <summary>
            /// Everything sits under head, with panda as a direct slot and one group per animal;
            /// dog nests two breed groups.
            /// </summary>
            public class Animal {
                public Head head = new Head();
                public class Head {
                    public int panda;

                    public Hen hen = new Hen();
                    public class Hen {
                        public int white;

                        public int yellow;
                    }

                    public Duck duck = new Duck();
                    public class Duck {
                        public int white;

                        public int yellow;
                    }

                    public Rabbit rabbit = new Rabbit();
                    public class Rabbit {
                        public int white;
                    }

                    public Pig pig = new Pig();
                    public class Pig {
                        public int skin;

                        public int black;
                    }

                    public Cat cat = new Cat();
                    /// <summary>
                    /// Twelve color slots, the largest animal group.
                    /// </summary>
                    public class Cat {
                        public int brown_B_Light;

                        public int brown_B_Dark;

                        public int black;

                        public int grey;

                        public int white;

                        public int red;

                        public int yellow;

                        public int green;

                        public int greenblue;

                        public int blue;

                        public int purple;

                        public int pink;
                    }

                    public Mouse mouse = new Mouse();
                    public class Mouse {
                        public int grey;

                        public int brown_B;
                    }

                    public Dog dog = new Dog();
                    /// <summary>
                    /// beagle with three slots and doge with two.
                    /// </summary>
                    public class Dog {
                        public Beagle beagle = new Beagle();
                        public class Beagle {
                            public int brown_B;

                            public int grey;

                            public int black;
                        }

                        public Doge doge = new Doge();
                        public class Doge {
                            public int brown_B;

                            public int brown_A;
                        }
                    }

                    public Monkey monkey = new Monkey();
                    /// <summary>
                    /// Ten slots.
                    /// </summary>
                    public class Monkey {
                        public int brown_B;

                        public int grey;

                        public int red;

                        public int orange_A;

                        public int green_B;

                        public int greenblue;

                        public int blue_B;

                        public int purple_B;

                        public int pink_A;

                        public int black;
                    }

                    public Squirrel squirrel = new Squirrel();
                    public class Squirrel {
                        public int brown_B;

                        public int grey;
                    }

                    public Penguin penguin = new Penguin();
                    public class Penguin {
                        public int black;

                        public int blue;
                    }

                    public Cow cow = new Cow();
                    public class Cow {
                        public int brown_B;

                        public int black;
                    }

                    public Horse horse = new Horse();
                    public class Horse {
                        public int brown_B;

                        public int black;
                    }

                    public Bear bear = new Bear();
                    public class Bear {
                        public int brown_B;

                        public int black;

                        public int pink;
                    }

                    public Dinosaur dinosaur = new Dinosaur();
                    public class Dinosaur {
                        public int brown_B;

                        public int black;

                        public int green_A;
                    }
                }
            }
        }
        #endregion

        #region Body
        public Body body = new Body();
        /// <summary>
        /// Body outfits, split into common, male and female trees. Leaf names join several color
        /// names with double underscores, and every leaf is an int slot that reads zero until
        /// assigned.
        /// </summary>
        public class Body {
            public Common common = new Common();
            /// <summary>
            /// Outfits not split into male and female: a skeleton slot, then thirteen groups.
            /// </summary>
            public class Common {
                public int skeleton;

                public Worker worker = new Worker();
                /// <summary>
                /// Cape overalls and plain overalls share the same six color names, and the
                /// overalls-with-shirt group has four two-color slots.
                /// </summary>
                public class Worker {
                    public Cape_Overalls cape_Overalls = new Cape_Overalls();
                    public class Cape_Overalls {
                        public int orange;

                        public int red;

                        public int blue;

                        public int green;

                        public int brown;

                        public int pink;
                    }

                    public Overalls overalls = new Overalls();
                    public class Overalls {
                        public int orange;

                        public int red;

                        public int blue;

                        public int green;

                        public int brown;

                        public int pink;
                    }

                    public Overalls__Shirt_Long overalls__Shirt_Long = new Overalls__Shirt_Long();
                    public class Overalls__Shirt_Long {
                        public int blue_B__Red;

                        public int blue_B__Green_B;

                        public int white__Red;

                        public int red__Orange_B;
                    }
                }

                public Researcher researcher = new Researcher();
                /// <summary>
                /// Short gowns have three slots and middle gowns have five.
                /// </summary>
                public class Researcher {
                    public Gown_Short gown_Short = new Gown_Short();
                    public class Gown_Short {
                        public int white__Blue_A__Blue_B;

                        public int white__Pink__Blue_B;

                        public int white__Brown_B__Brown_B;
                    }

                    public Gown_Middle gown_Middle = new Gown_Middle();
                    public class Gown_Middle {
                        public int white__Red__Black;
                            
                        public int white__Green_A__Black;

                        public int white__Blue_A__Black;

                        public int white__Pink__Black;

                        public int white__Brown_A__Black;
                    }
                }

                public Police police = new Police();
                public class Police {
                    public Man man = new Man();
                    public class Man {
                        public int blue_B__Blue_B__Blue_B__Grey__Blue_B;

                        public int green_A__Green_A__Green_A__Grey__Green_B;

                        public int black__Grey__Grey__Grey__Black;
                    }

                    public Woman woman = new Woman();
                    public class Woman {
                        public int blue_B__Blue_B__Blue_B__Grey__Blue_B;

                        public int black__Grey__Grey__Grey__Black;

                        public int pink_B__Pink_B__Pink_B__Grey__Pink_B;
                    }
                }

                public Fireman fireman = new Fireman();
                /// <summary>
                /// Eight three-color slots.
                /// </summary>
                public class Fireman {
                    public int red__Black__Black;

                    public int orange_A__Black__Red;

                    public int orange_B__Black__Red;
                    
                    public int blue_B__Black__Red;
                    
                    public int brown_B__Black__Red;

                    public int grey__Black__Red;
                    
                    public int black__Yellow__Red;
                    
                    public int pink_A__Black__Red;
                }

                public Chef chef = new Chef();
                public class Chef {
                    public Apron_Short_Shirt_Long apron_Short_Shirt_Long = new Apron_Short_Shirt_Long();
                    public class Apron_Short_Shirt_Long {
                        public int white__Red__Red;
                        
                        public int white__Blue__Blue;
                    }
                }

                public Motorcycle motorcycle = new Motorcycle();
                public class Motorcycle {
                    /// <summary>
                    /// The field is named jacket_Cover_Belt while its type is
                    /// Jacket_Cover_Shirt_Belt, so these slots are reached through
                    /// body.common.motorcycle.jacket_Cover_Belt.
                    /// </summary>
                    public Jacket_Cover_Shirt_Belt jacket_Cover_Belt = new Jacket_Cover_Shirt_Belt();
                    public class Jacket_Cover_Shirt_Belt {
                        public int red__Red__Black__Red;              
                        
                        public int orange_B__Orange_B__Black__Orange_B;
                        
                        public int green_A__Green_A__Black__Green_A;

                        public int greenblue__Greenblue__Black__Greenblue;

                        public int blue_B__Blue_B__Black__Blue_B;

                        public int purple_B__Purple_B__Black__Purple_B;
                        
                        public int pink_B__Pink_B__Black__Pink_B;
                    }
                }

                public Western western = new Western();
                public class Western {
                    public Neckerchief_Coat_Cover_Shirt_Trousers neckerchief_Coat_Cover_Shirt_Trousers = new Neckerchief_Coat_Cover_Shirt_Trousers();
                    public class Neckerchief_Coat_Cover_Shirt_Trousers {
                        public int red__Brown_B__Brown_B__Blue_B;
                    }
                }

                public Medieval medieval = new Medieval();
                public class Medieval {
                    public Jacket_Cover_Shirt_Belt_Buckle_Trousers jacket_Cover_Shirt_Belt_Buckle_Trousers = new Jacket_Cover_Shirt_Belt_Buckle_Trousers();
                    public class Jacket_Cover_Shirt_Belt_Buckle_Trousers {
                        public int grey__Grey__Brown_B__Yellow_4__Grey;
                    }
                }

                public Chinese chinese = new Chinese();
                public class Chinese {
                    public Farmer farmer = new Farmer();
                    public class Farmer {
                        public Waistcoat_Trousers waistcoat_Trousers = new Waistcoat_Trousers();
                        public class Waistcoat_Trousers {
                            /// <summary>
                            /// Starts with a capital B, unlike its sibling leaves. C# names are
                            /// case-sensitive, so it must be written exactly this way.
                            /// </summary>
                            public int Black__Brown_B;
                        }
                    }
                }

                public Japanese japanese = new Japanese();
                public class Japanese {
                    public Ninja ninja = new Ninja();
                    public class Ninja {
                        public int blue_B;

                        public int red;

                        public int black;
                    }

                    public Samurai samurai = new Samurai();
                    public class Samurai {
                        public Overalls_Shirt_Long_Cover_Trousers overalls_Shirt_Long_Cover_Trousers = new Overalls_Shirt_Long_Cover_Trousers();
                        public class Overalls_Shirt_Long_Cover_Trousers {
                            public int brown_A__Red__Red;
                        }
                    }
                }

                public Primeval primeval = new Primeval();
                /// <summary>
                /// One leaf slot and a hide group of seven colors.
                /// </summary>
                public class Primeval {
                    public int leaf;

                    public Hide hide = new Hide();
                    public class Hide {
                        public int orange;

                        public int brown_B;

                        public int yellow;

                        public int green_A;

                        public int greenblue;

                        public int purple_B;

                        public int pink_A;
                    }
                }

                public Future future = new Future();
                public class Future {
                    public int red;

                    public int yellow;

                    public int green_Light;

                    public int blue_Light;

                    public int pink_B;
                }

                public Nude nude = new Nude();
                /// <summary>
                /// standard, slim and a droop group with standard and close, the same names as
                /// _body.idle, which also has pocket and kimono. The two are separate classes.
                /// </summary>
                public class Nude {
                    public int standard;

                    public int slim;

                    public Droop droop = new Droop();
                    public class Droop {
                        public int standard;

                        public int close;
                    }
                }
            }

            public Male male = new Male();
            /// <summary>
            /// Male outfits: casual, sport, business, swim and two regional groups. Garment layers
            /// nest deeply, so a leaf can sit six levels below body, as in
            /// body.male.casual.common.shirt._short.trousers.
            /// </summary>
            public class Male {
                public Casual casual = new Casual();
                public class Casual {
                    public Common common = new Common();
                    public class Common {
                        public Shirt shirt = new Shirt();
                        public class Shirt {
                            public _Short _short = new _Short();
                            public class _Short {
                                public Trousers trousers = new Trousers();
                                /// <summary>
                                /// Twenty-six two-color slots, the largest leaf group in the male
                                /// tree.
                                /// </summary>
                                public class Trousers {
                                    public int red__Red;

                                    public int red__Blue;

                                    public int orange__Orange;

                                    public int orange__Blue;

                                    public int orange__Brown_B;

                                    public int yellow__Orange;

                                    public int yellow__Blue;

                                    public int green_A__Green_A;

                                    public int green_A__Blue;

                                    public int green_B__Green_B;

                                    public int green_B__Blue;

                                    public int greenblue__Greenblue;

                                    public int greenblue__Blue;

                                    public int greenblue_Light__Blue;

                                    public int blue__Blue;

                                    public int blue__Red;

                                    public int purple__Purple;

                                    public int purple__Blue;

                                    public int purple__Red;

                                    public int brown_A__brown_A;

                                    public int brown_A__brown_B;

                                    public int brown_B__Black;

                                    public int brown_B__Blue;

                                    public int black__Brown_A;

                                    public int black__Brown_B;
                                    
                                    public int black__Blue;
                                }
                            }
                        }

                        public Jacket jacket = new Jacket();
                        /// <summary>
                        /// Ten three-color slots under a poloneck shirt.
                        /// </summary>
                        public class Jacket {
                            public Poloneck poloneck = new Poloneck();
                            public class Poloneck {
                                public Shirt shirt = new Shirt();
                                public class Shirt {
                                    public Trousers trousers = new Trousers();
                                    public class Trousers {
                                        public int red__White__Blue_B;

                                        public int red__Orange_B__Black;

                                        public int blue_B_3__White__Blue_B_4;

                                        public int blue_B_2__White__Blue_B_3;

                                        public int brown_B__White__Blue_B;

                                        public int brown_B__Orange_B__Blue_B;

                                        public int brown_B__Orange_A__Blue_B;

                                        public int black__White__Blue_B;

                                        public int black__Orange_B__Blue_B;

                                        public int black__Red__Blue_B;
                                    }
                                }
                            }
                        }
                    }

                    public Old old = new Old();
                    /// <summary>
                    /// waistcoat holds six trousers slots directly and two more under a long shirt
                    /// group.
                    /// </summary>
                    public class Old {
                        public Waistcoat waistcoat = new Waistcoat();
                        public class Waistcoat {
                            public Trousers trousers = new Trousers();
                            public class Trousers {
                                public int orange_B__Blue_B;

                                public int orange_B__Brown_B;

                                public int brown_B__Brown_A;

                                public int grey__Grey;

                                public int black__Red;

                                public int black__Brown_B;
                            }

                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public _Long _long = new _Long();
                                public class _Long {
                                    public Trousers trousers = new Trousers();
                                    public class Trousers {
                                        public int orange_B__Orange_A__Blue_B;

                                        public int grey__Black__Brown_B;
                                    }
                                }
                            }
                        }
                    }
                    
                    public Children children = new Children();
                    /// <summary>
                    /// Six slots under waistcoat shorts.
                    /// </summary>
                    public class Children {
                        public Waistcoat waistcoat = new Waistcoat();
                        public class Waistcoat {
                            public Shorts shorts = new Shorts();
                            public class Shorts {
                                public int orange_B__Orange_A;
                                
                                public int red__Red;

                                public int green_B__Green_B;

                                public int blue__Blue;

                                public int purple_B__Purple_B;

                                public int pink__Pink;
                            }
                        }
                    }
                }

                public Sport sport = new Sport();
                /// <summary>
                /// Two branches under the poloneck jacket: cover leads through collar, waistcoat
                /// and shirt to three trousers slots, and pocket leads to eleven shorts slots.
                /// </summary>
                public class Sport {
                    public Jacket jacket = new Jacket();
                    public class Jacket {
                        public Poloneck poloneck = new Poloneck();
                        public class Poloneck {
                            public Cover cover = new Cover();
                            public class Cover {
                                public Collar collar = new Collar();
                                public class Collar {
                                    public Waistcoat waistcoat = new Waistcoat();
                                    public class Waistcoat {
                                        public Shirt shirt = new Shirt();
                                        public class Shirt {
                                            public Trousers trousers = new Trousers();
                                            public class Trousers {
                                                /// <summary>
                                                /// These three names start with a capital W, unlike
                                                /// most leaves, and must be written exactly since C#
                                                /// is case-sensitive.
                                                /// </summary>
                                                public int White__Blue_A__Grey__Blue_B__Blue_B;

                                                public int White__Red__Grey__Red__Red;

                                                public int White__Pink__Grey__Pink__Pink;
                                            }
                                        }
                                    }
                                }
                            }
                                
                            public Pocket pocket = new Pocket();
                            public class Pocket {
                                public Shirt shirt = new Shirt();
                                public class Shirt {
                                    public Shorts shorts = new Shorts();
                                    public class Shorts {
                                        public int white__Red__White__Black;

                                        public int yellow__Orange_A__Yellow__Black;

                                        public int yellow__Orange_B__Yellow__Black;

                                        public int white__Green_A__White__Black;

                                        public int yellow__Green_B__Yellow__Black;

                                        public int white__Blue_B__White__Black;

                                        public int white__Purple_B__White__Black;

                                        public int white__Pink_A__White__Black;

                                        public int white__Brown_B__White__Black;

                                        public int red__Black__Red__Black;

                                        public int red__White__Red__Black;
                                    }
                                }
                            }
                        }
                    }
                }

                public Business business = new Business();
                /// <summary>
                /// Jacket, shirt and waistcoat branches. jacket splits into standard, with trousers
                /// and collar-waistcoat leaves, and poloneck.
                /// </summary>
                public class Business {
                    public Jacket jacket = new Jacket();
                    public class Jacket {
                        public Standard standard = new Standard();
                        public class Standard {
                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int white__Red__Black;

                                    public int white__Blue_A__Black;

                                    public int white__Purple__Black;

                                    public int blue_A__Red__Black;

                                    public int greenblue__Red__Black;

                                    public int purple_B__Red__Black;
                                    
                                    public int black__Red__Black;
                                }
                            }

                            /// <summary>
                            /// Three four-color slots under a waistcoat, reached through the
                            /// standard jacket's collar.
                            /// </summary>
                            public Collar collar = new Collar();
                            public class Collar {
                                public Waistcoat waistcoat = new Waistcoat();
                                public class Waistcoat {
                                    public Trousers trousers = new Trousers();
                                    public class Trousers {
                                        public int black__Green_B__Green_B__Black;

                                        public int black__Blue_B__Blue_B__Black;

                                        public int black__Purple_B__Purple_B__Black;
                                    }
                                }
                            }
                        }

                        public Poloneck poloneck = new Poloneck();
                        public class Poloneck {
                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int black__White__Black;

                                    public int black__Red__Black;

                                    public int black__Black__Black;
                                }
                            }
                        }
                    }

                    public Shirt shirt = new Shirt();
                    /// <summary>
                    /// Seven slots under a lower tie, each starting and ending with black.
                    /// </summary>
                    public class Shirt {
                        public Poloneck poloneck = new Poloneck();
                        public class Poloneck {
                            public Tie_Lower tie_Lower = new Tie_Lower();
                            public class Tie_Lower {
                                public Trousers trousers = new Trousers(); 
                                public class Trousers {
                                    public int black__Red__Black;

                                    public int black__Orange_B__Black;
                                    
                                    public int black__Yellow__Black;

                                    public int black__Green_A__Black;

                                    public int black__Blue_A__Black;

                                    public int black__Purple__Black;

                                    public int black__Pink__Black;
                                }
                            }
                        }
                    }

                    public Waistcoat waistcoat = new Waistcoat();
                    public class Waistcoat {
                        public Shirt_Long shirt_Long = new Shirt_Long();
                        public class Shirt_Long {
                            public Trousers trousers = new Trousers();
                            public class Trousers {
                                public int white__Black__Black;
                            }
                        }
                    }
                }

                public Swim swim = new Swim();
                /// <summary>
                /// Thirteen single-color slots. The female swimsuit standard, lower and bikini
                /// groups use the same thirteen names as separate types.
                /// </summary>
                public class Swim {
                    public Trunks trunks = new Trunks();
                    public class Trunks {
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

                        public int white;

                        public int black;
                    }
                }

                public Chinese chinese = new Chinese();
                /// <summary>
                /// Three branches that end in single slots: a long-shirt poloneck, a coat with two
                /// sub-branches, and a scarf outfit.
                /// </summary>
                public class Chinese {
                    public Shirt shirt = new Shirt();
                    public class Shirt {
                        public _Long _long = new _Long();
                        public class _Long {
                            public Poloneck poloneck = new Poloneck();
                            public class Poloneck {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int black__Black;
                                }
                            }
                        }
                    }

                    public Coat coat = new Coat();
                    public class Coat {
                        public Poloneck poloneck = new Poloneck();
                        public class Poloneck {
                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int white__Red__Red__Black;
                                }
                            }
                        }

                        public _Long _long = new _Long();
                        public class _Long {
                            public Shirt_Bikini shirt_Bikini = new Shirt_Bikini();
                            public class Shirt_Bikini {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int blue_A__White__Grey__Black;
                                }
                            }
                        }
                    }

                    public Scarf_Shirt_Cover_Robe scarf_Shirt_Cover_Robe = new Scarf_Shirt_Cover_Robe();
                    public class Scarf_Shirt_Cover_Robe {
                        public int red__Black__Black;
                    }
                }

                public Japanese japanese = new Japanese();
                /// <summary>
                /// Four slots for the coat outfit and five for the robe outfit.
                /// </summary>
                public class Japanese {
                    public Coat_Cover_Belt_Shorts coat_Cover_Belt_Shorts = new Coat_Cover_Belt_Shorts();
                    public class Coat_Cover_Belt_Shorts {
                        public int red__Black;
                        
                        public int blue_A__Black;
                        
                        public int blue_B__Black;
                        
                        public int black__Red;
                    }

                    public Robe_Cover_Belt_Dress_Middle robe_Cover_Belt_Dress_Middle = new Robe_Cover_Belt_Dress_Middle();
                    public class Robe_Cover_Belt_Dress_Middle {
                        public int red__Black;

                        public int blue_A__Black;

                        public int blue_B__Black;

                        public int black__Red;

                        public int black__Brown_A;
                    }
                }
            }

            public Female female = new Female();
            /// <summary>
            /// Female outfits: casual, sport, business, school, swim and a regional group.
            /// </summary>
            public class Female {
                public Casual casual = new Casual();
                public class Casual {
                    public Dress dress = new Dress();
                    /// <summary>
                    /// _short holds seven color slots directly plus a shirt branch ending in ten
                    /// slots; _long holds a belt group and a coat group.
                    /// </summary>
                    public class Dress {
                        public _Short _short = new _Short();
                        public class _Short {
                            public int red;
                            
                            public int blue_A;

                            public int blue_B;

                            public int green_A;
                            
                            public int greenblue;

                            public int purple_B;
                            
                            public int pink_B;

                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Middle middle = new Middle();
                                public class Middle {
                                    public Collar collar = new Collar();
                                    public class Collar {
                                        public Bowtie_Lower bowtie_Lower = new Bowtie_Lower();
                                        public class Bowtie_Lower {
                                            public int red__White__Red__Red;

                                            public int orange_A__White__Orange_A__Orange_A;

                                            public int orange_B__White__Orange_B__Orange_B;

                                            public int green_A__White__Green_A__Green_A;

                                            public int blue_A__White__Blue_A__Blue_A;

                                            public int purple_B__White__Purple_B__Purple_B;

                                            public int pink_A__White__Pink_A__Pink_A;

                                            public int brown_B__White__Brown_B__Brown_B;
                                            
                                            public int grey__White__Grey__Grey;

                                            public int black__White__Black__Grey;
                                        }
                                    }
                                }
                            }
                        }

                        public _Long _long = new _Long();
                        public class _Long {
                            public Belt belt = new Belt();
                            /// <summary>
                            /// standard is nested inside belt beside thin_Rope_Side, so its path is
                            /// dress._long.belt.standard.shirt._short. Both leaf groups hold
                            /// fifteen two-color slots.
                            /// </summary>
                            public class Belt {
                                public Thin_Rope_Side thin_Rope_Side = new Thin_Rope_Side();
                                public class Thin_Rope_Side {
                                    public int red__Pink;
                                        
                                    public int orange_A__Orange_B;

                                    public int orange_B__Orange_A;

                                    public int yellow__Green_A;

                                    public int green_A__Yellow;

                                    public int green_B__Green_A;

                                    public int greenblue__Blue_A;

                                    public int blue_A__Greenblue;

                                    public int blue_B__Blue_A;

                                    public int purple__Pink;

                                    public int pink__White;

                                    public int brown_A__White;

                                    public int brown_B__Orange_B;
                                    
                                    public int grey__White;

                                    public int black__White;
                                }

                                public Standard standard = new Standard();
                                public class Standard {
                                    public Shirt shirt = new Shirt();
                                    public class Shirt {
                                        public _Short _short = new _Short();
                                        public class _Short {
                                            public int red__White;

                                            public int orange_A__White;

                                            public int orange_B__White;

                                            public int yellow__White;

                                            public int green_A__White;

                                            public int green_B__White;

                                            public int greenblue__White;

                                            public int blue_A__White;

                                            public int blue_B__White;

                                            public int purple__White;

                                            public int pink__White;

                                            public int brown_A__White;

                                            public int brown_B__White;

                                            public int grey__White;

                                            public int black__White;
                                        }
                                    }
                                }

                            }

                            public Coat coat = new Coat();
                            public class Coat {
                                public int pink__Pink;

                                public int blue_B__Blue_A;

                                public int green_A__green_A;

                                public int purple_B__purple_B;
                            }
                        }
                    }

                    public Shirt shirt = new Shirt();
                    /// <summary>
                    /// A short shirt with seven shorts slots and seven collar-trousers slots.
                    /// </summary>
                    public class Shirt {
                        public _Short _short = new _Short();
                        public class _Short {
                            public Shorts shorts = new Shorts();
                            public class Shorts {
                                public int red__Pink;

                                public int orange_A__Green_A;

                                public int green_A__Green_B;

                                public int blue_A__Blue_B;

                                public int purple__Pink;
                                
                                public int pink__Pink;

                                public int pink__Blue;
                            }

                            public Collar collar = new Collar();
                            public class Collar {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int red__White__Brown_A;

                                    public int orange_A__White__Brown_A;
                                        
                                    public int orange_B__White__Brown_A;
                                        
                                    public int green_A__White__Brown_B;
                                        
                                    public int blue_A__White__Brown_A;

                                    public int purple_B__White__Brown_A;

                                    public int pink__White__Brown_A;
                                }
                            }
                        }
                    }

                    public Shirt_Cover__Collar__Skirt shirt_Cover__Collar__Skirt = new Shirt_Cover__Collar__Skirt();
                    public class Shirt_Cover__Collar__Skirt {
                        public int white__Grey__White__Pink;
                    }

                    public Skirt skirt = new Skirt();
                    /// <summary>
                    /// A single chain of nested classes ending in two slots.
                    /// </summary>
                    public class Skirt {
                        public Jacket jacket = new Jacket();
                        public class Jacket {
                            public Standard standard = new Standard();
                            public class Standard {
                                public Cover cover = new Cover();
                                public class Cover {
                                    public Shirt shirt = new Shirt();
                                    public class Shirt {
                                        public Low low = new Low();
                                        public class Low {
                                            public int pink__Pink__Black;
                                            
                                            public int blue_B__Blue_B__Black;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    public Jacket jacket = new Jacket();
                    /// <summary>
                    /// Two chains, each ending in one slot.
                    /// </summary>
                    public class Jacket {
                        public Shirt shirt = new Shirt();
                        public class Shirt {
                            public Trousers trousers = new Trousers();
                            public class Trousers {
                                public int purple_B__Purple_B__Black;
                            }
                        }

                        public Poloneck poloneck = new Poloneck();
                        public class Poloneck {
                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Dress dress = new Dress();
                                public class Dress {
                                    public Tight tight = new Tight();
                                    public class Tight {
                                        public int brown_B__Red;
                                    }
                                }
                            }
                        }
                    }
                }

                public Sport sport = new Sport();
                /// <summary>
                /// Five four-color slots at the end of a coat, poloneck and shirt chain.
                /// </summary>
                public class Sport {
                    public Coat coat = new Coat();
                    public class Coat {
                        public Poloneck poloneck = new Poloneck();
                        public class Poloneck {
                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int red__Red__Black__Brown_A;

                                    public int orange_B__Yellow__Black__Brown_A;

                                    public int blue_A__Blue_A__Black__Brown_A;

                                    public int green_A__Green_A__Black__Brown_A;

                                    public int pink_A__Pink_A__Black__Brown_A;
                                }
                            }
                        }
                    }
                }

                public Business business = new Business();
                /// <summary>
                /// Two slots at the end of the standard jacket chain.
                /// </summary>
                public class Business {
                    public Jacket jacket = new Jacket();
                    public class Jacket {
                        public Standard standard = new Standard();
                        public class Standard {
                            public Shirt shirt = new Shirt();
                            public class Shirt {
                                public Trousers trousers = new Trousers();
                                public class Trousers {
                                    public int black__White__Black;

                                    public int black__Black__Black;
                                }
                            }
                        }
                    }
                }

                public School school = new School();
                /// <summary>
                /// The coat chain ends in one skirt slot, and the long-shirt chain ends in four
                /// trousers slots.
                /// </summary>
                public class School {
                    public Coat coat = new Coat();
                    public class Coat {
                        public Shirt shirt = new Shirt();
                        public class Shirt {
                            public Collar collar = new Collar();
                            public class Collar {
                                public Skirt skirt = new Skirt();
                                public class Skirt {
                                    public int blue_B__White__Red__Grey;
                                }
                            }
                        }
                    }

                    public Shirt shirt = new Shirt();
                    public class Shirt {
                        public _Long _long = new _Long();
                        public class _Long {
                            public Collar collar = new Collar();
                            public class Collar {
                                public Tie_Upper tie_Upper = new Tie_Upper();
                                public class Tie_Upper {
                                    public Trousers trousers = new Trousers();
                                    public class Trousers {
                                        public int black__Red__White__Red__Black;

                                        public int black__Green_B__White__Green_B__Black;

                                        public int black__Blue_B__White__Blue_B__Black;

                                        public int black__Purple__White__Purple__Black;
                                    }
                                }
                            }
                        }
                    }
                }

                public Swim swim = new Swim();
                /// <summary>
                /// suit splits into standard and lower, and bikini sits beside suit. All three hold
                /// the same thirteen color names.
                /// </summary>
                public class Swim {
                    public Suit suit = new Suit();
                    public class Suit {
                        public Standard standard = new Standard();
                        public class Standard {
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

                            public int white;

                            public int black;
                        }

                        public Lower lower = new Lower();
                        public class Lower {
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

                            public int white;

                            public int black;
                        }
                    }

                    public Bikini bikini = new Bikini();
                    public class Bikini {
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

                        public int white;

                        public int black;
                    }
                }

                public Japanese japanese = new Japanese();
                public class Japanese {
                    public Robe_Kimono_Belt_Bowknot_Long robe_Kimono_Belt_Bowknot_Long = new Robe_Kimono_Belt_Bowknot_Long();
                    /// <summary>
                    /// Groups by first color, each listing second colors. Group sizes range from
                    /// one slot to eight, with white the largest.
                    /// </summary>
                    public class Robe_Kimono_Belt_Bowknot_Long {
                        public Pink_A pink_A = new Pink_A();
                        public class Pink_A {
                            public int pink_B;
                        }

                        public Red red = new Red();
                        public class Red {
                            public int orange_B;

                            public int pink_A;
                        }

                        public Orange_A orange_A = new Orange_A();
                        public class Orange_A {
                            public int orange_B;
                        }

                        public Orange_B orange_B = new Orange_B();
                        public class Orange_B {
                            public int red;

                            public int purple_B;
                        }

                        public Green_A green_A = new Green_A();
                        public class Green_A {
                            public int red;

                            public int orange_A;

                            public int yellow;

                            public int pink_A;
                        }

                        public Greenblue greenblue = new Greenblue();
                        public class Greenblue {
                            public int red;

                            public int orange_B;

                            public int yellow;

                            public int blue_A;

                            public int blue_B;

                            public int pink_A;
                        }

                        public Blue_A blue_A = new Blue_A();
                        public class Blue_A {
                            public int red;

                            public int orange_B;

                            public int yellow;

                            public int blue_A;

                            public int blue_B;

                            public int purple_B;

                            public int pink_A;
                        }

                        public Purple_B purple_B = new Purple_B();
                        public class Purple_B {
                            public int purple_B;

                            public int pink_A;
                        }   

                        public White white = new White();
                        public class White {
                            public int red;

                            public int orange_A;

                            public int orange_B;

                            public int green_A;

                            public int blue_A;

                            public int blue_B;

                            public int purple_B;

                            public int pink_A;
                        }
                    }
                }
            }
        }
        #endregion

        #region Foot
        public Foot foot = new Foot();
        /// <summary>
        /// Foot slots: barefoot; three color sets of type Color_ for shoes, boots and large; a geta
        /// group; and the helper classes Color_1, Color_2 and Color_3. Because shoes, boots and
        /// large.color_ are separate Color_ instances, the same leaf path under each is a separate
        /// slot.
        /// </summary>
        public class Foot {
            public int barefoot;

            public Color_ shoes = new Color_();

            public Color_ boots = new Color_();

            public Geta geta = new Geta();
            /// <summary>
            /// Black plus three color groups with different numbered ranges: brown_B from _5 to _1,
            /// brown_A from _4 to _1, and red from _5 to _3.
            /// </summary>
            public class Geta {
                public int black;

                public Brown_B brown_B = new Brown_B();
                public class Brown_B {
                    public int _5;

                    public int _4;

                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Brown_A brown_A = new Brown_A();
                public class Brown_A {
                    public int _4;

                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Red red = new Red();
                public class Red {
                    public int _5;

                    public int _4;

                    public int _3;
                }
            }
        
            public Large large = new Large();
            /// <summary>
            /// Has its own barefoot slot, separate from Foot.barefoot, plus a third Color_ set.
            /// </summary>
            public class Large {
                public int barefoot;

                public Color_ color_ = new Color_();
            }

            /// <summary>
            /// Per-footwear color set: four direct slots, red and yellow groups that add a color_
            /// slot among their numbered ones, and shared helper shapes for the other colors.
            /// </summary>
            public class Color_ {
                public int green_Light;

                public int blue_Light;

                public int black;

                public int white;

                public Red red = new Red();
                public class Red {
                    public int _4;

                    public int _3;

                    public int color_;

                    public int _2;
                }

                /// <summary>
                /// Color_1 has _4, _3 and _2; the orange, green and blue pairs use it.
                /// </summary>
                public Color_1 orange_A = new Color_1();
                public Color_1 orange_B = new Color_1();

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _4;

                    public int _3;

                    public int color_;
                }

                public Color_1 green_A = new Color_1();
                public Color_1 green_B = new Color_1();

                /// <summary>
                /// Color_3 has _4 to _1 and serves greenblue and both browns. Color_2, with _3 to
                /// _1, serves both purples and both pinks.
                /// </summary>
                public Color_3 greenblue = new Color_3();

                public Color_1 blue_A = new Color_1();
                public Color_1 blue_B = new Color_1();

                public Color_2 purple_A = new Color_2();
                public Color_2 purple_B = new Color_2();

                public Color_2 pink_A = new Color_2();
                public Color_2 pink_B = new Color_2();

                public Color_3 brown_A = new Color_3();
                public Color_3 brown_B = new Color_3();

                public Grey grey = new Grey();
                
                /// <summary>
                /// Grey numbers its slots _70, _50 and _30.
                /// </summary>
                public class Grey {
                    public int _70;
                    
                    public int _50;
                    
                    public int _30;
                }
            }
            
            public class Color_1 {
                public int _4;

                public int _3;

                public int _2;
            }
        
            public class Color_2 {
                public int _3;

                public int _2;

                public int _1;
            }
        
            public class Color_3 {
                public int _4;

                public int _3;

                public int _2;

                public int _1;
            }
        }
        #endregion

        #region Handheld
        public Handheld handheld = new Handheld();
        /// <summary>
        /// Handheld item slots: an empty-hand group with a slot per gesture, then item groups, most
        /// listing one slot per color. Some items split by state or style, such as umbrellas into
        /// close and open, or flowers into single and two step groups.
        /// </summary>
        public class Handheld {
            public Empty empty = new Empty();
            /// <summary>
            /// Eight slots. After standard, the seven names from kiss to fart match the first seven
            /// action slots in _handheld._action.
            /// </summary>
            public class Empty {
                public int standard;

                public int kiss;

                public int air_Kiss;

                public int hand_In_Hand;

                public int clapping;

                public int slap;

                public int rock_Paper_Scissors;

                public int fart;
            }

            public Flower flower = new Flower();
            /// <summary>
            /// single, step_2 and step_1 share the same five colors, and step_2 is declared before
            /// step_1.
            /// </summary>
            public class Flower {
                public Single single = new Single();
                public class Single {
                    public int yellow;

                    public int red;

                    public int green;

                    public int blue;

                    public int white;
                }

                public Step_2 step_2 = new Step_2();
                public class Step_2 {
                    public int yellow;

                    public int red;

                    public int green;

                    public int blue;

                    public int white;
                }

                public Step_1 step_1 = new Step_1();
                public class Step_1 {
                    public int yellow;

                    public int red;

                    public int green;

                    public int blue;

                    public int white;
                }
            }

            public Rose rose = new Rose();
            /// <summary>
            /// Four slots.
            /// </summary>
            public class Rose {
                public int red;

                public int pink;

                public int yellow;

                public int white;
            }

            public Torch torch = new Torch();
            /// <summary>
            /// Five slots.
            /// </summary>
            public class Torch {
                public int yellow;

                public int red;

                public int green;

                public int blue;

                public int purple;
            }

            public Cup cup = new Cup();
            /// <summary>
            /// Two direct slots and five cup groups; the long-glass group is the largest, with
            /// eight slots.
            /// </summary>
            public class Cup {
                public int eastern;

                public int beer;

                public Mug mug = new Mug();
                public class Mug {
                    public int white;
                }

                public Tea tea = new Tea();
                public class Tea {
                    public int white;
                }

                public Glass_Long glass_Long = new Glass_Long();
                public class Glass_Long {
                    public int blue_A;

                    public int white;

                    public int brown_B;

                    public int red;

                    public int orange_B;

                    public int yellow;

                    public int green_A;

                    public int purple_B;
                }

                public Glass_Wine glass_Wine = new Glass_Wine();
                public class Glass_Wine {
                    public int red_Dark;

                    public int red;

                    public int orange_B;

                    public int yellow;

                    public int green_A;

                    public int purple_B;
                }

                public Glass_Juice glass_Juice = new Glass_Juice();
                public class Glass_Juice {
                    public int red;

                    public int orange_B;

                    public int yellow;

                    public int green_A;

                    public int purple_B;
                }
            }

            /// <summary>
            /// One rectangle group with two slots.
            /// </summary>
            public Carton carton = new Carton();
            public class Carton {
                public Rectangle rectangle = new Rectangle();
                public class Rectangle {
                    public int milk;

                    public int lemon_Tea;
                }
            }

            public Bottle bottle = new Bottle();
            /// <summary>
            /// Five wine bottle slots, each named by two or three colors.
            /// </summary>
            public class Bottle {
                public Wine wine = new Wine();
                public class Wine {
                    public int green_B_White;

                    public int brown_B_Brown_A;

                    public int red_Dark_Brown_B;

                    public int yellow_Black;

                    public int yellow_Black_White;
                }
            }

            public Tissue tissue = new Tissue();
            public class Tissue {
                public int white;
            }

            public Umberlla umberlla = new Umberlla();
            /// <summary>
            /// close and open list the same fifteen colors as separate types, so each umbrella
            /// color has two slots, one per state.
            /// </summary>
            public class Umberlla {
                public Close close = new Close();
                public class Close {
                    public int red;

                    public int orange_A;
                        
                    public int orange_B;
                        
                    public int yellow;
                        
                    public int green_A;

                    public int green_B;

                    public int greenblue;

                    public int blue_A;

                    public int blue_B;

                    public int purple_B;

                    public int pink_A;

                    public int brown_A;

                    public int brown_B;

                    public int black;
                        
                    public int white;
                }

                public Open open = new Open();
                public class Open {
                    public int red;

                    public int orange_A;
                        
                    public int orange_B;
                        
                    public int yellow;
                        
                    public int green_A;

                    public int green_B;

                    public int greenblue;

                    public int blue_A;

                    public int blue_B;

                    public int purple_B;

                    public int pink_A;

                    public int brown_A;

                    public int brown_B;

                    public int black;
                        
                    public int white;
                }
            }

            public Broom broom = new Broom();
            /// <summary>
            /// Hard and soft broom groups plus a _color group of nine plain colors. soft splits
            /// into brown_B and yellow groups with two slots each.
            /// </summary>
            public class Broom {
                public Hard hard = new Hard();
                public class Hard {
                    public int brown_B;
                }

                public Soft soft = new Soft();
                public class Soft {
                    public Brown_B brown_B = new Brown_B();
                    public class Brown_B {
                        public int brown_B;

                        public int red;
                    }

                    public Yellow yellow = new Yellow();
                    public class Yellow {
                        public int brown_B;

                        public int black;
                    }
                }

                public _Color _color = new _Color();
                public class _Color {
                    public int red;

                    public int orange;

                    public int yellow;

                    public int green;

                    public int blue;
                        
                    public int purple;

                    public int pink;

                    public int black;
                        
                    public int white;
                }
            }

            public Watering_Can watering_Can = new Watering_Can();
            /// <summary>
            /// Seven slots.
            /// </summary>
            public class Watering_Can {
                public int red;

                public int orange_A;

                public int yellow;

                public int green_A;

                public int blue_A;

                public int purple_B;

                public int pink_A;
            }

            public Bottle_Bubble bottle_Bubble = new Bottle_Bubble();
            /// <summary>
            /// _color is an int slot beside the five color slots, not a color value.
            /// </summary>
            public class Bottle_Bubble {
                public int _color;

                public int yellow;

                public int green;

                public int blue;

                public int pink;

                public int white;
            }

            public Whistle whistle = new Whistle();
            /// <summary>
            /// Twelve slots, starting with grey.
            /// </summary>
            public class Whistle {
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

            public Trumpet trumpet = new Trumpet();
            /// <summary>
            /// Seventeen slots: eleven single colors, then six two-color entries.
            /// </summary>
            public class Trumpet {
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
            /// Both laser items use _Laser_Item, so they expose the same seven colors as two
            /// independent instances.
            /// </summary>
            public _Laser_Item light_Saber = new _Laser_Item();

            public _Laser_Item laser_Gun = new _Laser_Item();
            
            public class _Laser_Item {
                public int red;

                public int yellow;

                public int green;

                public int blue;

                public int purple;

                public int pink;

                public int white;
            }
        }
        #endregion

        #region Color
        public _Color _color = new _Color();
        /// <summary>
        /// Shade slots for seven targets, head, body, hair, eyeball, eyelid, nose and mouth: the
        /// same seven names as _type._color and the keys in _data_Key._color. Shades are numbered
        /// fields inside color groups, and the numbering differs by target, so a path that exists
        /// for one target may not exist for another.
        /// </summary>
        public class _Color {
            public Head head = new Head();
            /// <summary>
            /// Head shades: white, skin, four greys, and color groups with two or more numbered
            /// shades. Body below declares the same layout as a separate class.
            /// </summary>
            public class Head {
                public int white;
                
                public int skin;

                public Grey grey = new Grey();
                
                public class Grey {
                    /// <summary>
                    /// Grey shades are _85, _70, _50 and _30; the leading underscore is needed
                    /// because identifiers cannot start with a digit.
                    /// </summary>
                    public int _85;

                    public int _70;

                    public int _50;

                    public int _30;
                }

                public Red red = new Red();
                public class Red {
                    public int _2;

                    public int _1;
                }

                public Orange orange = new Orange();
                public class Orange {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _2;

                        public int _1;
                    }
                }

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _3;

                    public int _1;
                }

                public Green green = new Green();
                public class Green {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Greenblue greenblue = new Greenblue();
                public class Greenblue {
                    public int _2;

                    public int _1;
                }

                public Blue blue = new Blue();
                public class Blue {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _2;

                        public int _1;
                    }
                }

                public Purple_B purple_B = new Purple_B();
                public class Purple_B {
                    public int _2;

                    public int _1;
                }
                
                public Pink_A pink_A = new Pink_A();
                /// <summary>
                /// Numbers its shades _1 and _0; in head and in body this is the only group with
                /// _0.
                /// </summary>
                public class Pink_A {
                    public int _1;

                    public int _0;
                }
                
                /// <summary>
                /// brown b has four shades, _4 to _1, while brown a has two.
                /// </summary>
                public Brown brown = new Brown();
                public class Brown {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _4;

                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }
            }

            public Body body = new Body();
            /// <summary>
            /// Same members as Head: white, skin, greys and identical color groups. The types are
            /// distinct, so head and body shade objects cannot be swapped by assignment.
            /// </summary>
            public class Body {
                public int white;
                
                public int skin;

                public Grey grey = new Grey();
                
                public class Grey {
                    public int _85;

                    public int _70;

                    public int _50;

                    public int _30;
                }

                public Red red = new Red();
                public class Red {
                    public int _2;

                    public int _1;
                }

                public Orange orange = new Orange();
                public class Orange {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _2;

                        public int _1;
                    }
                }

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _3;

                    public int _1;
                }

                public Green green = new Green();
                public class Green {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Greenblue greenblue = new Greenblue();
                public class Greenblue {
                    public int _2;

                    public int _1;
                }

                public Blue blue = new Blue();
                public class Blue {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _2;

                        public int _1;
                    }
                }

                public Purple_B purple_B = new Purple_B();
                public class Purple_B {
                    public int _2;

                    public int _1;
                }
                
                public Pink_A pink_A = new Pink_A();
                public class Pink_A {
                    public int _1;

                    public int _0;
                }
                
                public Brown brown = new Brown();
                public class Brown {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _4;

                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }
            }

            public Hair hair = new Hair();
            /// <summary>
            /// Hair shades have no skin slot and use longer ranges: red runs from _4 to _1, brown_B
            /// from _5 to _2, and orange, green and greenblue from _4 to _2, while blue b has only
            /// _3 and _2.
            /// </summary>
            public class Hair {
                public int white;

                public Grey grey = new Grey();
                public class Grey {
                    public int _85;

                    public int _70;

                    public int _50;

                    public int _30;
                }

                public Brown_B brown_B = new Brown_B();
                public class Brown_B {
                    public int _5;

                    public int _4;

                    public int _3;

                    public int _2;
                }

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Red red = new Red();
                public class Red {
                    public int _4;

                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Orange orange = new Orange();
                public class Orange {
                    public A a = new A();
                    public class A {
                        public int _4;

                        public int _3;

                        public int _2;
                    }

                    public B b = new B();
                    public class B {
                        public int _4;

                        public int _3;

                        public int _2;
                    }
                }

                public Green green = new Green();
                public class Green {
                    public A a = new A();
                    public class A {
                        public int _4;

                        public int _3;

                        public int _2;
                    }

                    public B b = new B();
                    public class B {
                        public int _4;

                        public int _3;

                        public int _2;
                    }
                }

                public Greenblue greenblue = new Greenblue();
                public class Greenblue {
                    public int _4;

                    public int _3;

                    public int _2;
                }

                public Blue blue = new Blue();
                public class Blue {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;
                    }
                }

                public Purple_B purple_B = new Purple_B();
                public class Purple_B {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Pink_B pink_B = new Pink_B();
                public class Pink_B {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Brown_A brown_A = new Brown_A();
                public class Brown_A {
                    public int _3;

                    public int _2;

                    public int _1;
                }
            }

            public Eyeball eyeball = new Eyeball();
            /// <summary>
            /// Eyeball shades: black and white, three-step groups for most colors, a light slot in
            /// green and blue beside their a and b groups, and greys _70 to _30. The eyelid group
            /// below repeats this layout as its own class.
            /// </summary>
            public class Eyeball {
                public int black;

                public int white;

                public Red red = new Red();
                public class Red {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Orange orange = new Orange();
                public class Orange {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Green green = new Green();
                /// <summary>
                /// light is a direct slot of green, next to the a and b shade groups.
                /// </summary>
                public class Green {
                    public int light;
                    
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Greenblue greenblue = new Greenblue();
                public class Greenblue {
                    public int _2;

                    public int _1;
                }

                public Blue blue = new Blue();
                public class Blue {
                    public int light;

                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Purple_B purple_B = new Purple_B();
                public class Purple_B {
                    public int _2;

                    public int _1;
                }

                public Pink_A pink_A = new Pink_A();
                public class Pink_A {
                    public int _2;

                    public int _1;
                }
                
                public Brown brown = new Brown();
                public class Brown {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }
                
                public Grey grey = new Grey();
                public class Grey {
                    public int _70;
                    
                    public int _50;
                    
                    public int _30;
                }
            }

            public Eyelid eyelid = new Eyelid();
            public class Eyelid {
                public int black;

                public int white;

                public Red red = new Red();
                public class Red {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Orange orange = new Orange();
                public class Orange {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _3;

                    public int _2;

                    public int _1;
                }

                public Green green = new Green();
                public class Green {
                    public int light;
                    
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Greenblue greenblue = new Greenblue();
                public class Greenblue {
                    public int _2;

                    public int _1;
                }

                public Blue blue = new Blue();
                public class Blue {
                    public int light;

                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }

                public Purple_B purple_B = new Purple_B();
                public class Purple_B {
                    public int _2;

                    public int _1;
                }

                public Pink_A pink_A = new Pink_A();
                public class Pink_A {
                    public int _2;

                    public int _1;
                }
                
                public Brown brown = new Brown();
                public class Brown {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;

                        public int _1;
                    }
                }
                
                public Grey grey = new Grey();
                public class Grey {
                    public int _70;
                    
                    public int _50;
                    
                    public int _30;
                }
            }

            public Nose nose = new Nose();
            /// <summary>
            /// Nose colors are flat: sixteen slots with no shade groups, including a single
            /// grey_50.
            /// </summary>
            public class Nose {
                public int black;

                public int red;

                public int orange_A;
                
                public int orange_B;
                
                public int yellow;
                
                public int green_A;

                public int green_B;

                public int greenblue;

                public int blue_A;

                public int blue_B;

                public int purple_B;

                public int pink_A;

                public int brown_A;

                public int brown_B;

                public int grey_50;

                public int white;
            }

            public Mouth mouth = new Mouth();
            /// <summary>
            /// Mouth shades use their own ranges: pink_B has only _1, red has _4 and _3, orange b
            /// and both greens use _3 and _2, yellow has _3 and _1, and most others use _2 and _1.
            /// </summary>
            public class Mouth {
                public int black;

                public int white;

                public Pink_B pink_B = new Pink_B();
                public class Pink_B {
                    public int _1;
                }

                public Red red = new Red();
                public class Red {
                    public int _4;

                    public int _3;
                }

                public Orange orange = new Orange();
                public class Orange {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;
                    }
                }

                public Yellow yellow = new Yellow();
                public class Yellow {
                    public int _3;

                    public int _1;
                }

                public Green green = new Green();
                public class Green {
                    public A a = new A();
                    public class A {
                        public int _3;

                        public int _2;
                    }

                    public B b = new B();
                    public class B {
                        public int _3;

                        public int _2;
                    }
                }

                public Greenblue greenblue = new Greenblue();
                public class Greenblue {
                    public int _2;

                    public int _1;
                }

                public Blue blue = new Blue();
                public class Blue {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _2;

                        public int _1;
                    }
                }

                public Purple_B purple_B = new Purple_B();
                public class Purple_B {
                    public int _2;

                    public int _1;
                }

                public Brown brown = new Brown();
                public class Brown {
                    public A a = new A();
                    public class A {
                        public int _2;

                        public int _1;
                    }

                    public B b = new B();
                    public class B {
                        public int _2;

                        public int _1;
                    }
                }

                public Grey grey = new Grey();
                public class Grey {
                    public int _70;
                    
                    public int _50;
                    
                    public int _30;
                }
            }
        }
        #endregion
    }
}
