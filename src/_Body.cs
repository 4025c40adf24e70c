/*
 * Shared body constants: int slots grouped under idle, with a nested droop group, that read zero
 * until assigned, and two read-only sprite counts fixed at 5 and 2.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Body _body = new _Body();
    public class _Body {
        public Idle idle = new Idle();
        public class Idle {
            public int standard;
            public int pocket;
            public int slim;

            public int kimono;

            public Droop droop = new Droop();
            public class Droop {
                public int standard;
                public int close;
            }
        }

        public Sprite sprite = new Sprite();
        /// <summary>
        /// Inside _Body this nested Sprite hides UnityEngine.Sprite, so a Unity sprite field added
        /// here has to use the qualified name.
        /// </summary>
        public class Sprite {
            public Number number = new Number();
            public class Number {
                public readonly int upper = 5;
                public readonly int lower = 2;
            }
        }
    }
}
