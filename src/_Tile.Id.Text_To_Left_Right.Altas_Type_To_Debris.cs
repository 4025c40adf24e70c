/*
 * Declares a tree of nested holder classes under _Tile whose public int fields are named slots for
 * tile-related ids: text glyphs by color, script and case, atlas regions, draw depths, interaction
 * kinds, toggle send modes, lights, sprite modes, break kinds and debris sizes. Every nested
 * holder is built eagerly through a field initializer, so creating an outer object also creates
 * its whole subtree, and each dotted path starts out non-null. The ints start at zero, as C#
 * fields do, and nothing here assigns them. Until other code sets distinct values, lookups that
 * compare against these slots cannot tell them apart. Toggle also carries a list of saved ints.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class _Tile : MonoBehaviour {
    public partial class Id {
        /// <summary>
        /// Groups glyph ids for numbers, English letters, Japanese kana and sized strings, each
        /// split again by color or style.
        /// </summary>
        public class Text {
            
            /// <summary>
            /// Only Text owns a Number instance; the _1_to_0 and _1_to_10 shapes nested inside
            /// Number are reused by Number_ below.
            /// </summary>
            public Number number = new Number();
            public class Number {
                
                /// <summary>
                /// black and white each get their own Number_, so the two colors hold separate slot
                /// sets.
                /// </summary>
                public Number_ black = new Number_();
                public Number_ white = new Number_();

                /// <summary>
                /// Ten slots ordered one through nine and then zero; this is the digit layout
                /// Number_ uses for arabic numerals.
                /// </summary>
                public class _1_to_0 {
                    public int _1;
                    public int _2;
                    public int _3;
                    public int _4;
                    public int _5;
                    public int _6;
                    public int _7;
                    public int _8;
                    public int _9;
                    public int _0;
                }

                /// <summary>
                /// Ten slots from one to ten with no zero, used for both the roman and the chinese
                /// sets.
                /// </summary>
                public class _1_to_10 {
                    public int _1;
                    public int _2;
                    public int _3;
                    public int _4;
                    public int _5;
                    public int _6;
                    public int _7;
                    public int _8;
                    public int _9;
                    public int _10;
                }
            }

            /// <summary>
            /// Per-color numeral set: arabic uses the 1..9,0 layout, while roman and chinese share
            /// the 1..10 layout, each as its own instance.
            /// </summary>
            public class Number_ {

                public Number._1_to_0 arabic = new Number._1_to_0();

                public Number._1_to_10 roman = new Number._1_to_10();

                public Number._1_to_10 chinese = new Number._1_to_10();
            }

            /// <summary>
            /// English splits by color (black, white) into English__, which splits by case
            /// (capital, small) into English_, giving four independent 26-slot letter tables.
            /// </summary>
            public English english = new English();
            public class English {
                public English__ black = new English__();
                public English__ white = new English__();
            }

            /// <summary>
            /// One int per Latin letter, a through z.
            /// </summary>
            public class English_ {
                public int a;
                public int b;
                public int c;
                public int d;
                public int e;
                public int f;
                public int g;
                public int h;
                public int i;
                public int j;
                public int k;
                public int l;
                public int m;
                public int n;
                public int o;
                public int p;
                public int q;
                public int r;
                public int s;
                public int t;
                public int u;
                public int v;
                public int w;
                public int x;
                public int y;
                public int z;
            }

            public class English__ {
                public English_ capital = new English_();
                public English_ small = new English_();
            }

            /// <summary>
            /// Same color-then-script nesting as English: black and white each hold separate
            /// hiragana and katakana tables of the Japanese_ shape.
            /// </summary>
            public Japanese japanese = new Japanese();
            public class Japanese {
                public Japanese__ black = new Japanese__();
                public Japanese__ white = new Japanese__();
            }

            /// <summary>
            /// Kana slots come in rows of five vowels, then the voiced and semi-voiced rows and
            /// three lya/lyu/lyo slots; the ya row has three entries and the wa row only wa and n.
            /// </summary>
            public class Japanese_ {
                public int a;
                public int i;
                public int u;
                public int e;
                public int o;

                public int ka;
                public int ki;
                public int ku;
                public int ke;
                public int ko;

                public int sa;
                public int si;
                public int su;
                public int se;
                public int so;

                public int ta;
                public int chi;
                public int tsu;
                public int te;
                public int to;

                public int na;
                public int ni;
                public int nu;
                public int ne;
                public int no;

                public int ha;
                public int hi;
                public int hu;
                public int he;
                public int ho;

                public int ma;
                public int mi;
                public int mu;
                public int me;
                public int mo;

                public int ya;
                public int yu;
                public int yo;

                public int ra;
                public int ri;
                public int ru;
                public int re;
                public int ro;

                public int wa;
                public int n;

                public int ga;
                public int gi;
                public int gu;
                public int ge;
                public int go;

                public int za;
                public int zi;
                public int zu;
                public int ze;
                public int zo;

                public int da;
                public int di;
                public int du;
                public int de;
                /// <summary>
                /// do_ carries a trailing underscore because do is a C# keyword and cannot be used
                /// as a bare identifier.
                /// </summary>
                public int do_;

                public int ba;
                public int bi;
                public int bu;
                public int be;
                public int bo;

                public int pa;
                public int pi;
                public int pu;
                public int pe;
                public int po;

                public int lya;
                public int lyu;
                public int lyo;
            }

            public class Japanese__ {
                public Japanese_ hiragana = new Japanese_();
                public Japanese_ katakana = new Japanese_();
            }

            /// <summary>
            /// Sized string ids: standard is keyed by fourteen color variants, and outline is keyed
            /// by outline color and then text color.
            /// </summary>
            public String_ string_ = new String_();
            public class String_ {
                
                public Standard standard = new Standard();
                public class Standard {
                    public String__ black = new String__();
                    public String__ white = new String__();
                    public String__ red = new String__();
                    public String__ orange_A = new String__();
                    public String__ orange_B = new String__();
                    public String__ yellow = new String__();
                    public String__ green_A = new String__();
                    public String__ green_B = new String__();
                    public String__ blue_A = new String__();
                    public String__ blue_B = new String__();
                    public String__ purple = new String__();
                    public String__ pink = new String__();
                    public String__ brown_A = new String__();
                    public String__ brown_B = new String__();
                }
                
                public Outline outline = new Outline();
                /// <summary>
                /// Outline pairs are fixed: the white outline holds only black text, and the black
                /// outline holds only white text.
                /// </summary>
                public class Outline {
                    public White white = new White();
                    public class White {
                        public String__ black = new String__();
                    }
                    
                    public Black black = new Black();
                    public class Black {
                        public String__ white = new String__();
                    }
                }
            }

            /// <summary>
            /// Four size steps per string color; each String__ instance has its own independent
            /// values.
            /// </summary>
            public class String__ {
                public int size_1;
                public int size_2;
                public int size_3;
                public int size_4;
            }
        }
        
        
        /// <summary>
        /// A plain pair of left and right slots, declared inside Id next to Text.
        /// </summary>
        public class Left_Right {
            public int left;
            public int right;
        }
    }

    /// <summary>
    /// Atlas category slots. back and middle have the same two-field shape but are separate
    /// classes, while front splits home into main and room.
    /// </summary>
    public class Altas_Type {
        public int empty;
        public int objects;
        public int text;
        public int circuit;
        public int number;
        
        public Back back = new Back();
        public class Back {
            public int nature_Home;
            public int place_Other;
        }
        
        public Middle middle = new Middle();
        public class Middle {
            public int nature_Home;
            public int place_Other;
        }
        
        public Front front = new Front();
        public class Front {
            public int nature;
            public int home_Main;
            public int home_Room;
            public int place;
            public int other;
        }
    }

    /// <summary>
    /// Three content kinds; _string keeps its leading underscore because string is a C# keyword.
    /// </summary>
    public class Type {
        public int tile;
        public int objects;
        public int _string;
    }

    /// <summary>
    /// Depth slots for each layer, with two wire layers nested under wire.
    /// </summary>
    public class Depth {
        public int back;
        public int middle;
        public int front;
        public int text;
        public int collider;
        public int display;
        public int number;
        
        public Wire wire = new Wire();
        public class Wire {
            public int _1;
            public int _2;
        }
    }

    /// <summary>
    /// Interaction kind slots. Simple kinds are flat ints, while kinds with directions or variants
    /// nest in small classes whose ints name each direction or variant.
    /// </summary>
    public class Interact {
        public int explode;
        public int stair;
        public int climb;
        public int food;
        public int kiss;
        public int gacha;
        public int kneel;
        public int swing;
        public int hide;
        public int vibraphone;
        public int drum_Kit;
        public int taiko;
        public int tourist_Train;
        public int clock;
        public int calendar;
        public int compass;
        public int calculator;
        public int eye_Test_Paper;
        public int crocodile_Dentist;
        public int penguin_Trap;
        public int connect_Four;
        public int number;
        
        public Liquid liquid = new Liquid();
        public class Liquid {
            public int water;
            public int lava;
        }
        
        /// <summary>
        /// Four directions plus two extra variants, a and b.
        /// </summary>
        public Conveyor conveyor = new Conveyor();
        public class Conveyor {
            public int left;
            public int right;
            public int up;
            public int down;
            public int a;
            public int b;
        }
        
        public Pick pick = new Pick();
        public class Pick {
            public int standard;
            public int change;
        }
        
        public Tissue tissue = new Tissue();
        public class Tissue {
            public int standard;
            public int toilet;
        }

        /// <summary>
        /// Only Sit adds change_Direction next to its three facings.
        /// </summary>
        public Sit sit = new Sit();
        public class Sit {
            public int right;
            public int left;
            public int front;
            public int change_Direction;
        }

        public Sleep sleep = new Sleep();
        public class Sleep {
            public int right;
            public int left;
            public int front;
        }

        public Defecate defecate = new Defecate();
        public class Defecate {
            public int right;
            public int left;
            public int front;
        }

        public Piano piano = new Piano();
        public class Piano {
            public int front;
            public int right;
            public int left;
        }

        public Temple_Block temple_Block = new Temple_Block();
        public class Temple_Block {
            public int right;
            public int left;
        }

        public Menu menu = new Menu();
        public class Menu {
            public int dressing;
        }

        public Network network = new Network();
        public class Network {
            public int message;
            public int multiplayer;
        }
    }
    
    
    
    /// <summary>
    /// Pairs the send mode slots with a list of saved ints; each Toggle instance gets its own list,
    /// which starts empty and non-null.
    /// </summary>
    public class Toggle {
        public Send_Type send_Type = new Send_Type();
        public class Send_Type {
            /// <summary>
            /// _null and _switch keep their underscores because null and switch are C# keywords.
            /// </summary>
            public int _null;
            public int _switch;
            public int on;
            public int off;
            public int add;
            public int subtract;
        }

        public List<int> saves = new List<int>();
    }

    public class Light {
        public int small;
        public int middle;
        public int large;
        public int number;
    }
    
    public class Sprite_Type {
        public int simple;
        public int filled;
    }
    /// <summary>
    /// Break kinds: press (up, down) and hit (slash, shoot) nest beside the number slot.
    /// </summary>
    public class _Break {
        public int number;
        
        public Press press = new Press();
        public class Press {
            public int up;
            public int down;
        }
        
        public Hit hit = new Hit();
        public class Hit {
            public int slash;
            public int shoot;
        }
    }

    /// <summary>
    /// Debris size slots from empty to large, plus number.
    /// </summary>
    public class Debris {
        public int empty;
        public int small;
        public int middle;
        public int large;
        public int number;
    }
}
