/*
 * Shared foot constants: int standard and motion color-type slots that read zero until assigned,
 * and a read-only slot depth limit of 5.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Foot _foot = new _Foot();
    public class _Foot {
        public _Color _color = new _Color();
        public class _Color {
            public Type type = new Type();
            public class Type {
                public int standard;
                public int motion;
            }
        }

        public Slot slot = new Slot();
        public class Slot {
            public readonly int depth_Max = 5;
        }
    }
}
