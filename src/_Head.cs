/*
 * Shared head name slots: a number, a standard joint slot, standard and cover slots in the slim
 * side group, and a bald back slot. All of these ints read zero until assigned.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Head _head = new _Head();
    public class _Head {
        public Name name = new Name();
        public class Name {
            public int number;

            public Standard standard = new Standard();
            public class Standard {
                public int joint;
            }

            public Side side = new Side();
            public class Side {
                public Slim slim = new Slim();
                public class Slim {
                    public int standard;

                    public int cover;
                }
            }

            public Back back = new Back();
            public class Back {
                public int bald;
            }
        }
    }
}
