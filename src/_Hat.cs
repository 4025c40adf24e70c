/*
 * Shared hat constants: an int number; atlas slots for standard, accessory and four animal groups;
 * and name slots with their own number under standard and front. All of these ints read zero until
 * assigned.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Hat _hat = new _Hat();
    public class _Hat {
        public int number;

        public Altas altas = new Altas();
        public class Altas {
            public int standard;

            public int accessory;

            public Animal animal = new Animal();
            public class Animal {
                public int farm;

                public int home;

                public int wild;

                public int large;
            }
        }

        /// <summary>
        /// standard and front both have down and mouth; only standard has slide.
        /// </summary>
        public Name name = new Name();
        public class Name {
            public int number;

            public Standard standard = new Standard();
            public class Standard {
                public int down;

                public int slide;

                public int mouth;
            }

            public Front front = new Front();
            public class Front {
                public int down;

                public int mouth;
            }
        }
    }
}
