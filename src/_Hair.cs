/*
 * Shared hair constants: int atlas slots grouped as male, small and female, with female split into
 * short, long, other and a middle group, plus name slots under common and back. All of these ints
 * read zero until assigned.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Hair _hair = new _Hair();
    public class _Hair {
        public Altas altas = new Altas();
        public class Altas {
            public int male;

            public int small;

            public Female female = new Female();
            public class Female {
                public int _short;

                public int _long;

                public int other;

                public Middle middle = new Middle();
                public class Middle {
                    public int common;

                    public int other;
                }
            }
        }

        /// <summary>
        /// common holds its own nested back group with one up slot, separate from the top-level
        /// back group, whose standard holds up and slide. common and back each keep their own
        /// number.
        /// </summary>
        public Name name = new Name();
        public class Name {
            public Common common = new Common();
            public class Common {
                public int number;

                public Standard standard = new Standard();
                public class Standard {
                    public int slide;
                }

                public Front front = new Front();
                public class Front {
                    public int down;
                }

                public Back back = new Back();
                public class Back {
                    public int up;
                }
            }

            public Back back = new Back();
            public class Back {
                public int number;

                public Standard standard = new Standard();
                public class Standard {
                    public int up;

                    public int slide;
                }
            }
        }
    }
}
