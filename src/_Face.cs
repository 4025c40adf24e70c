/*
 * Shared int slots for face layout: right and left, eye types and states, nose, beard direction
 * and state, mouth states and facing direction. Each of these groups ends with a number field
 * beside its named slots. All of these ints read zero until assigned, so their values depend on
 * whatever fills them. The one fixed value is the eye-part sprite count, which is read-only at 3.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Face _face = new _Face();
    public class _Face {
        public int right;
        public int left;

        public Eyes eyes = new Eyes();
        public class Eyes {
            public Type type = new Type();
            public class Type {
                public int eyeball;
                public int socket;

                public int number;
            }

            public State state = new State();
            public class State {
                public int standard;
                public int blink;
                public int tumble;
                public int kiss;
                public int defecate;
                public int sleep;
                public int shy;
                public int sneeze;
                public int tear;

                public int number;
            }
        }

        public Eyes_Parts eyes_Parts = new Eyes_Parts();
        public class Eyes_Parts {
            public Sprite sprite = new Sprite();
            public class Sprite {
                /// <summary>
                /// readonly, so it can be set only by this initializer or by a constructor of
                /// Sprite.
                /// </summary>
                public readonly int number = 3;
            }
        }

        public Nose nose = new Nose();
        public class Nose {
            public int standard;
            public int side;

            public int number;
        }

        public Beard beard = new Beard();
        public class Beard {
            public Direction direction = new Direction();
            public class Direction {
                public int standard;
                public int side;

                public int number;
            }

            public State state = new State();
            public class State {
                public int standard;
                public int horizontal;
                public int vertical;

                public int number;
            }
        }

        public Mouth mouth = new Mouth();
        public class Mouth {
            public State state = new State();
            public class State {
                public int standard;
                public int side;
                public int horizontal;
                public int vertical;
                public int sneeze;
                public int defecate;
                public int piss;
                /// <summary>
                /// An ordinary int slot like the others. The leading underscore lets it use a name
                /// that is a C# keyword.
                /// </summary>
                public int _null;

                public int number;
            }
        }

        public Direction direction = new Direction();
        public class Direction {
            public int standard;
            public int side;
            public int front;

            public int number;
        }
    }
}
