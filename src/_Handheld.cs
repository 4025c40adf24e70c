/*
 * Shared table of int slots for handheld items: trilinear back and front depths, a flat list of
 * actions with give and umbrella sub-groups, and a long list of states with grouped sub-states
 * such as stun, run, walk, sit, tissue, broom, whistle and slash. None of the ints has an
 * initializer, so every slot reads zero until assigned and the named slots cannot be told apart
 * until then. Each of the two main lists has its own number field after its flat entries.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Handheld _handheld = new _Handheld();
    public class _Handheld {
        /// <summary>
        /// Only two depth slots, back and front, both ints. They are separate from the per-item
        /// trilinear depth in Types.Handhelds.Sprite.
        /// </summary>
        public Trilinear trilinear = new Trilinear();
        public class Trilinear {
            public Depth depth = new Depth();
            public class Depth {
                public int back;
                public int front;
            }
        }

        /// <summary>
        /// The first seven action names, kiss through fart, match the seven names that follow
        /// standard in _Id.Handheld.Empty.
        /// </summary>
        public _Action _action = new _Action();
        public class _Action {
            public int kiss;

            public int air_Kiss;

            public int hand_In_Hand;

            public int clapping;

            public int slap;

            public int rock_Paper_Scissors;

            public int fart;

            public int smell_Flower;

            public int drink;

            public int tissue;

            public int broom;

            public int watering;

            public int blow_Bubble;

            public int whistle;

            public int slash;

            public int gun_Shoot;

            public int trumpet;

            public int pick_Down;

            public int pick_Down_On_Border;

            /// <summary>
            /// number comes after the flat action slots. give and umberlla follow it as separate
            /// objects, each holding two slots.
            /// </summary>
            public int number;

            public Give give = new Give();
            public class Give {
                public int stand;
                public int squat;
            }

            public Umberlla umberlla = new Umberlla();
            public class Umberlla {
                public int close;
                public int open;
            }
        }

        /// <summary>
        /// Flat state slots run from idle to gun_Shoot before number. The grouped sub-states after
        /// it are nested objects created together with this one.
        /// </summary>
        public __State __state = new __State();
        public class __State {
            public int idle;

            public int pick;

            public int squat;

            public int tumble;

            public int down;

            public int dash;

            public int brake;

            public int slide;

            public int jump;

            public int fly;

            public int stand;

            public int slant;

            public int kneel;

            public int tourist_Train;

            public int watering;

            public int trumpet;

            public int gun_Shoot;

            public int number;

            public Stun stun = new Stun();
            public class Stun {
                /// <summary>
                /// Stun and run use numbered field names. Run declares _1 to _5 and _8, with no _6
                /// or _7.
                /// </summary>
                public int _1;

                public int _2;
            }

            public Run run = new Run();
            public class Run {
                public int _1;

                public int _2;

                public int _3;

                public int _4;

                public int _5;

                public int _8;
            }

            public Walk walk = new Walk();
            public class Walk {
                public int back;

                public int front;
            }

            public Press_Down press_Down = new Press_Down();
            public class Press_Down {
                public int ready;

                public int down;
            }

            /// <summary>
            /// Inside __State, Action names this nested class, so a delegate type of the same name
            /// would need its full name there.
            /// </summary>
            public Action action = new Action();
            public class Action {
                public int large;

                public int small;
            }

            /// <summary>
            /// Sit and defecate both split into side and front sub-groups. Front sit has standard
            /// and kiss, while front defecate has action and end.
            /// </summary>
            public Sit sit = new Sit();
            public class Sit {
                public Side side = new Side();
                public class Side {
                    public int standard;
                    public int jump;
                }

                public Front front = new Front();
                public class Front {
                    public int standard;
                    public int kiss;
                }
            }

            public Defecate defecate = new Defecate();
            public class Defecate {
                public Side side = new Side();
                public class Side {
                    public int action;
                }

                public Front front = new Front();
                public class Front {
                    public int action;

                    public int end;
                }   
            }

            public Give give = new Give();
            public class Give {
                public int squat_Kneel_Ready;
            }

            public Smell_Flower smell_Flower = new Smell_Flower();
            public class Smell_Flower {
                public int side;

                public int front;
            }

            public Drink drink = new Drink();
            public class Drink {
                public int ready;

                public int action;
            }

            /// <summary>
            /// Tissue states nest three levels: a standard sneeze with ready and action, a
            /// sitting-front sneeze with action only, and separate defecate side and front slots.
            /// </summary>
            public Tissue tissue = new Tissue();
            public class Tissue {
                public Sneeze sneeze = new Sneeze();
                public class Sneeze {
                    public Standard standard = new Standard();
                    public class Standard {
                        public int ready;

                        public int action;
                    }

                    public Sit_Front sit_Front = new Sit_Front();
                    public class Sit_Front {
                        public int action;
                    }
                }

                public Defecate defecate = new Defecate();
                public class Defecate {
                    public int side;

                    public int front;
                }
            }

            public Umberlla umberlla = new Umberlla();
            public class Umberlla {
                public int up;

                public int air_Float;
            }

            /// <summary>
            /// One sweep slot and a fly group with _float, move and turn. _float carries an
            /// underscore because float is a C# keyword.
            /// </summary>
            public Broom broom = new Broom();
            public class Broom {
                public int sweep;

                public Fly fly = new Fly();
                public class Fly {
                    public int _float;

                    public int move;

                    public int turn;
                }
            }

            public Blow_Bubble blow_Bubble = new Blow_Bubble();
            public class Blow_Bubble {
                public int side_Ready;
            }

            public Whistle whistle = new Whistle();
            public class Whistle {
                public int side;

                public int front;

                public Standard standard = new Standard();
                public class Standard {
                    public int ready;

                    public int action;
                }
            }

            /// <summary>
            /// brake and sit_Front_Ready sit directly on slash, and down and up each hold a ready
            /// and an action slot.
            /// </summary>
            public Slash slash = new Slash();
            public class Slash {
                public int brake;

                public int sit_Front_Ready;

                public Down down = new Down();
                public class Down {
                    public int ready;

                    public int action;
                }

                public Up up = new Up();
                public class Up {
                    public int ready;

                    public int action;
                }
            }
        }
    }
}
