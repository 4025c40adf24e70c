/*
 * Holds the per-type index slots, the fixed text keys for saved data, and the shared item record.
 * _Type's six dressing slots and seven color slots line up by name with the readonly strings in
 * _Data_Key; the key strings are fixed, while the int slots read zero until assigned. _Common is
 * the record whose data_Name String_To_Id_ matches against and Id_To_String writes out.
 */
using UnityEngine;

public partial class _Dressing : MyBehaviour {
    public static _Type _type = new _Type();
    public class _Type {
        public int face;
        public int head;
        public int hat;
        public int body;
        public int foot;
        public int handheld;

        /// <summary>
        /// Id_To_String sizes its output array from this value.
        /// </summary>
        public int number;

        public _Color _color = new _Color();

        public class _Color {
            public int head;
            public int body;
            public int hair;
            public int eyeball;
            public int eyelid;
            public int nose;
            public int mouth;
        }
    }

    public static _Data_Key _data_Key = new _Data_Key();
    public class _Data_Key {
        public readonly string face = "Face";
        public readonly string head = "Head";
        public readonly string hat = "Hat";
        public readonly string body = "Body";
        public readonly string foot = "Foot";
        public readonly string handheld = "Handheld";

        public _Color _color = new _Color();

        public class _Color {
            public readonly string head = "Color__Head";
            public readonly string body = "Color__Body";
            public readonly string hair = "Color__Hair";
            public readonly string eyeball = "Color__Eyeball";
            public readonly string eyelid = "Color__Eyelid";
            public readonly string nose = "Color__Nose";
            public readonly string mouth = "Color__Mouth";
        }
    }

    public static _Common _common = new _Common();
    public class _Common {
        public string data_Name;

        public int price;

        /// <summary>
        /// New items start unlocked, while price and the expand end and icon values start at zero.
        /// </summary>
        public bool unlock = true;

        public Expand expand = new Expand();
        public class Expand {
            public bool enable;

            public int end;

            public int icon;
        }
    }
}
