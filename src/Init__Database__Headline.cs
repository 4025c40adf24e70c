/*
 * Declares the nested data holders Init__Database uses to run its loading stages. _Step and
 * _Step_Progress hold the stage numbers that Database__Step assigns and _Update compares with
 * step. _Path holds the table asset paths, _Headline fixed per-table counts, _Progress the length
 * of the current table, and _Text_Step the counters behind the image and dressing percentages.
 * Each nested group is created together with its parent, so every field can be reached without
 * null checks.
 */
using UnityEngine;

public partial class Init__Database
{

    /// <summary>
    /// Stage numbers for _Update. Every int is 0 until Database__Step numbers it. The field layout
    /// here mirrors the loading order but does not decide it; the order comes from the sequence of
    /// calls in Database__Step.
    /// </summary>
    public class _Step
    {

        /// <summary>
        /// array is numbered first but has no branch in _Update; it only takes the first position.
        /// </summary>
        public int array;

        public int language;

        /// <summary>
        /// A progress-type stage: an init number followed by a progress number.
        /// </summary>
        public _Step_Progress tile = new _Step_Progress();

        public Image image = new Image();
        /// <summary>
        /// Image part stages, which run after the common stage in the order Database__Step lists
        /// them.
        /// </summary>
        public class Image
        {

            public int common;

            public _Step_Progress head_Sprite = new _Step_Progress();
            public _Step_Progress neck_Sprite = new _Step_Progress();
            public _Step_Progress body_Pivot = new _Step_Progress();
            public _Step_Progress body_Upper_Sprite = new _Step_Progress();
            public _Step_Progress body_Lower_Sprite = new _Step_Progress();
            public _Step_Progress body_Back_Sprite = new _Step_Progress();

            public _Step_Progress arm_Pivot = new _Step_Progress();
            public _Step_Progress arm_Sprite = new _Step_Progress();
            public _Step_Progress hand_Sprite = new _Step_Progress();

            public _Step_Progress leg_Pivot = new _Step_Progress();
            public _Step_Progress leg_Sprite = new _Step_Progress();
            public _Step_Progress foot_Pivot = new _Step_Progress();
            public _Step_Progress foot_Sprite = new _Step_Progress();

            public _Step_Progress plus_Sprite = new _Step_Progress();
        }

        public Dressing dressing = new Dressing();
        public class Dressing
        {
            public int common;

            public _Face _face = new _Face();
            /// <summary>
            /// Face part tables; _Update runs all eight of them before the face stage itself.
            /// </summary>
            public class _Face
            {

                public _Step_Progress eyes = new _Step_Progress();
                public _Step_Progress eyes_Plus = new _Step_Progress();
                public _Step_Progress eyes_Parts = new _Step_Progress();
                public _Step_Progress brow = new _Step_Progress();
                public _Step_Progress nose = new _Step_Progress();
                public _Step_Progress face_Plus = new _Step_Progress();
                public _Step_Progress beard = new _Step_Progress();
                public _Step_Progress mouth = new _Step_Progress();
            }
            public _Step_Progress face = new _Step_Progress();

            public _Step_Progress head = new _Step_Progress();

            public _Step_Progress hat = new _Step_Progress();

            public _Step_Progress body = new _Step_Progress();

            public _Step_Progress foot = new _Step_Progress();

            public _Step_Progress handheld = new _Step_Progress();

            public _Color _color = new _Color();
            /// <summary>
            /// One init/progress pair per color table, each driven by the matching named method
            /// pair on _dressing._color.
            /// </summary>
            public class _Color
            {

                public _Step_Progress head = new _Step_Progress();
                public _Step_Progress body = new _Step_Progress();
                public _Step_Progress hair = new _Step_Progress();
                public _Step_Progress eyeball = new _Step_Progress();
                public _Step_Progress eyelid = new _Step_Progress();
                public _Step_Progress nose = new _Step_Progress();
                public _Step_Progress mouth = new _Step_Progress();
            }

            /// <summary>
            /// The trailing underscore is needed because default is a C# keyword.
            /// </summary>
            public int default_;
        }

        public Portrait portrait = new Portrait();
        /// <summary>
        /// Three single-number stages. The progress stage repeats until the portrait loader
        /// advances step, and load runs once after it.
        /// </summary>
        public class Portrait
        {

            public int init;
            public int progress;
            public int load;
        }

        public _Step_Progress objects = new _Step_Progress();

        public int sprite;
        public int string_Length;
        public int currency;
        public int name;
        public int user;
    }

    /// <summary>
    /// init and progress must be consecutive numbers, because _Update's init branch does step++ and
    /// expects to land on progress next.
    /// </summary>
    public class _Step_Progress
    {

        public int init;
        public int progress;
    }

    /// <summary>
    /// Asset paths for the table files, each a folder and a file name with no extension. The fields
    /// are readonly, so they cannot change after construction.
    /// </summary>
    public class _Path
    {

        public readonly string tile = "Common/Database__Tile";


        public Dressing dressing = new Dressing();
        public class Dressing
        {
            public readonly string face = "Dressing/Database__Dressing__Face";

            public _Face _face = new _Face();
            public class _Face
            {
                public readonly string eyes = "Dressing/Database__Dressing__Face__Eyes";
                public readonly string eyes_Plus = "Dressing/Database__Dressing__Face__Eyes_Plus";
                public readonly string eyes_Parts = "Dressing/Database__Dressing__Face__Eyes_Parts";
                public readonly string brow = "Dressing/Database__Dressing__Face__Brow";
                public readonly string nose = "Dressing/Database__Dressing__Face__Nose";
                public readonly string face_Plus = "Dressing/Database__Dressing__Face__Face_Plus";
                public readonly string beard = "Dressing/Database__Dressing__Face__Beard";
                public readonly string mouth = "Dressing/Database__Dressing__Face__Mouth";
            }

            public readonly string head = "Dressing/Database__Dressing__Head";

            public readonly string hat = "Dressing/Database__Dressing__Hat";

            public readonly string body = "Dressing/Database__Dressing__Body";

            public readonly string foot = "Dressing/Database__Dressing__Foot";

            public readonly string handheld = "Dressing/Database__Dressing__Handheld";

            public _Color _color = new _Color();
            public class _Color
            {
                public readonly string head = "Dressing/Database__Dressing__Color_Head";
                public readonly string body = "Dressing/Database__Dressing__Color_Body";
                public readonly string hair = "Dressing/Database__Dressing__Color_Hair";
                public readonly string eyeball = "Dressing/Database__Dressing__Color_Eyeball";
                public readonly string eyelid = "Dressing/Database__Dressing__Color_Eyelid";
                public readonly string nose = "Dressing/Database__Dressing__Color_Nose";
                public readonly string mouth = "Dressing/Database__Dressing__Color_Mouth";
            }
        }

        public Portrait portrait = new Portrait();
        public class Portrait
        {

            public readonly string color_Background = "Portrait/Database__Portrait__Color_Background";
        }

        public readonly string objects = "Common/Database__Objects";
        public readonly string currency = "Common/Database__Currency";
        public readonly string iap = "Common/Database__IAP";

        public Name name = new Name();
        /// <summary>
        /// Name tables per language, each split into a male and a female list.
        /// </summary>
        public class Name
        {

            public Chinese_Simplified chinese_Simplified = new Chinese_Simplified();
            public class Chinese_Simplified
            {

                public readonly string male = "Name/Database__Name__Chinese_Simplified__Male";
                public readonly string female = "Name/Database__Name__Chinese_Simplified__Female";
            }

            public Chinese_Traditional chinese_Traditional = new Chinese_Traditional();
            public class Chinese_Traditional
            {

                public readonly string male = "Name/Database__Name__Chinese_Traditional__Male";
                public readonly string female = "Name/Database__Name__Chinese_Traditional__Female";
            }

            public English english = new English();
            public class English
            {

                public readonly string male = "Name/Database__Name__English__Male";
                public readonly string female = "Name/Database__Name__English__Female";
            }

            public Japanese japanese = new Japanese();
            public class Japanese
            {

                public readonly string male = "Name/Database__Name__Japanese__Male";
                public readonly string female = "Name/Database__Name__Japanese__Female";
            }
        }
    }

    /// <summary>
    /// Fixed counts per table, readonly and set here. name has no initializer and is therefore 0.
    /// </summary>
    public class _Headline
    {

        public readonly int tile = 8;

        public Image image = new Image();
        public class Image
        {

            public readonly int head_Sprite = 3;
            public readonly int neck_Sprite = 3;
            public readonly int body_Pivot = 5;
            public readonly int body_Upper_Sprite = 4;
            public readonly int body_Lower_Sprite = 3;
            public readonly int body_Back_Sprite = 3;

            public readonly int arm_Pivot = 5;
            public readonly int arm_Sprite = 6;
            public readonly int hand_Sprite = 6;

            public readonly int leg_Pivot = 6;
            public readonly int leg_Sprite = 5;
            public readonly int foot_Pivot = 4;
            public readonly int foot_Sprite = 5;

            public readonly int plus_Sprite = 5;
        }

        public Dressing dressing = new Dressing();
        public class Dressing
        {

            public readonly int face = 3;

            public _Face _face = new _Face();
            public class _Face
            {

                public readonly int eyes = 6;
                public readonly int eyes_Plus = 3;
                public readonly int eyes_Parts = 3;
                public readonly int brow = 4;
                public readonly int nose = 3;
                public readonly int face_Plus = 3;
                public readonly int beard = 4;
                public readonly int mouth = 3;
            }

            public readonly int head = 5;

            public readonly int hat = 5;

            public readonly int body = 5;

            public readonly int foot = 2;

            public readonly int handheld = 7;

            public _Color _color = new _Color();
            public class _Color
            {
                public readonly int head = 2;
                public readonly int body = 2;
                public readonly int hair = 2;
                public readonly int eyeball = 2;
                public readonly int eyelid = 2;
                public readonly int nose = 2;
                public readonly int mouth = 2;
            }
        }

        public Portrait portrait = new Portrait();
        public class Portrait
        {

            public readonly int color_Background = 2;
        }

        public readonly int objects = 3;

        public readonly int currency = 1;

        public readonly int iAP = 1;

        public readonly int name;
    }

    /// <summary>
    /// length is the row count of the table currently being walked, written by Progress__Start;
    /// per_Frame is a fixed, readonly 1000.
    /// </summary>
    public class _Progress
    {

        public int length;

        public readonly int per_Frame = 1000;
    }

    /// <summary>
    /// Display counters for Text__Image and Text__Dressing. step starts at 1 and is incremented
    /// after each display, so the n-th call shows n / max.
    /// </summary>
    public class _Text_Step
    {
        public Image image = new Image();
        public class Image
        {
            public int step = 1;
            /// <summary>
            /// 14 equals the number of Text__Image calls in _Update, so the last call shows exactly
            /// 100 percent; adding or removing an image stage that updates the text means changing
            /// this value too.
            /// </summary>
            public readonly int max = 14;
        }

        public Dressing dressing = new Dressing();
        public class Dressing
        {
            public int step = 1;
            /// <summary>
            /// 21 equals the number of Text__Dressing calls in _Update: the common call plus twenty
            /// part and color tables.
            /// </summary>
            public readonly int max = 21;
        }
    }
}
