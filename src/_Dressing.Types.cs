/*
 * Declares the data shapes that the dressing tables are built from: small sprite and color
 * records, per-category descriptors grouped under Types for faces, face parts, heads, hats,
 * bodies, feet, handhelds and color palettes, and counters for body and handheld slot types. Every
 * object-valued member is created together with its owner, so nested blocks such as a head's pivot
 * or a hat's face flags are non-null from construction. Arrays are left null until filled
 * elsewhere. Most colors start white and scales start at one, but Color fields with no initializer
 * start with all channels zero.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class _Dressing : MyBehaviour {
    //!--Altas
    public static UIAtlas[] altas_Hair;
    /// <summary>
    /// Both static atlas arrays, this one and altas_Hair above, are unallocated here, so they stay
    /// null until assigned.
    /// </summary>
    public static UIAtlas[] altas_Hat;

    /// <summary>
    /// Shared sprite record for face parts that need size, scale and position. It starts disabled
    /// with an empty name, zero size and position, and a scale of one on both axes. Face_Plus,
    /// Beard and Mouth hold arrays of it.
    /// </summary>
    public class _Face_Sprite {
        public bool enable;
        public string sprite_Name = string.Empty;
        public Vector2 size = Vector2.zero;
        public Vector2 scale = Vector2.one;
        public Vector2 position = Vector2.zero;
    }

    /// <summary>
    /// Minimal hair sprite record, a flag and a name that start disabled and empty.
    /// Heads.Sprite.Hair uses three of these, for upper, lower and back, in both its standard and
    /// its cover group.
    /// </summary>
    public class _Hairs {
        public bool enable;
        public string sprite_Name = string.Empty;
    }

    /// <summary>
    /// Pairs an int sprite value with a Part_Color of its own. Each instance gets a fresh color
    /// record, so changing one body piece's color does not change another's.
    /// </summary>
    public class _Bodys {
        public bool enable;
        public int sprite;
        public Part_Color color_ = new Part_Color();
    }

    /// <summary>
    /// The upper and lower piece arrays are null until allocated, while sleeve exists from
    /// construction. Bodys.Arm keeps separate instances for right and left.
    /// </summary>
    public class _Arms {
        public _Arms_[] uppers;
        public _Arms_[] lowers;

        public _Arms_ sleeve = new _Arms_();
    }
    public class _Arms_ {
        /// <summary>
        /// Starts true, unlike every other enable flag in this file, which has no initializer and
        /// so starts false.
        /// </summary>
        public bool enable = true;
        public Part_Color color_ = new Part_Color();
    }

    /// <summary>
    /// One int sprite value and two independent color records, one for skin and one for clothing,
    /// each created with the hand.
    /// </summary>
    public class _Hands {
        public int sprite;

        public Skin skin = new Skin();
        public class Skin {
            public Part_Color color_ = new Part_Color();
        }

        public Clothe clothe = new Clothe();
        public class Clothe {
            public Part_Color color_ = new Part_Color();
        }
    }

    /// <summary>
    /// Splits leg color into upper and lower records. Bodys.Leg holds one of these per side next to
    /// a single int sprite value.
    /// </summary>
    public class _Legs {
        public Upper upper = new Upper();
        public class Upper {
            public Part_Color color_ = new Part_Color();
        }

        public Lower lower = new Lower();
        public class Lower {
            public Part_Color color_ = new Part_Color();
        }
    }

    /// <summary>
    /// Reusable on/off color record: enable starts false and value starts white. Body, arm, hand
    /// and leg records each create their own instance.
    /// </summary>
    public class Part_Color {
        public bool enable;
        public Color value = Color.white;
    }

    /// <summary>
    /// Types declares only nested classes and no fields, so this shared instance holds no data of
    /// its own.
    /// </summary>
    public static Types types = new Types();
    /// <summary>
    /// Shared palette tables. Its arrays stay null until assigned.
    /// </summary>
    public static Types._Color _color = new Types._Color();
    public class Types {
        #region Faces
        /// <summary>
        /// Per-face selection: ids and enable flags for eyes, eye parts, nose and beard; plain ints
        /// for brow, mouth and the two plus slots; and a color for the slot head.
        /// </summary>
        public class Faces {
            public Eyes eyes = new Eyes();
            public class Eyes {
                public int id;
                
                /// <summary>
                /// Vector2 is a struct, so this offset starts at zero without an initializer.
                /// </summary>
                public Vector2 position_Offset;
            }

            public Eyes_Parts eyes_Parts = new Eyes_Parts();
            public class Eyes_Parts {
                public bool enable;

                public int id;

                public Position_Offset position_Offset = new Position_Offset();
                public class Position_Offset {
                    public float y;
                }
            }
            
            public int eyes_Plus;

            public Nose nose = new Nose();
            public class Nose {
                public bool enable;

                public int id;
            }

            public int brow;

            public Beard beard = new Beard();
            public class Beard {
                public bool enable;

                public int id;
            }

            public int face_Plus;

            public int mouth;

            public Slot slot = new Slot();
            public class Slot {
                public Head head = new Head();
                public class Head {
                    /// <summary>
                    /// Has no initializer, so it starts with every channel zero, unlike the white
                    /// defaults used by most color fields here.
                    /// </summary>
                    public Color color;
                }
            }
        }
        #endregion

        #region _Face
        /// <summary>
        /// Sprite tables for each face part, kept apart from the per-face selections in Faces. Most
        /// parts carry their own Face_Color.
        /// </summary>
        public class _Face {
            public class Eyes {
                /// <summary>
                /// Three-dimensional table of eye states; position beside it is two-dimensional.
                /// Both are null until allocated, and their bounds are fixed wherever they are
                /// created.
                /// </summary>
                public States[,,] states;

                public Vector2[,] position;
                /// <summary>
                /// One eye sprite state. color_Lock and angle sit beside the usual sprite name,
                /// white color, zero size and unit scale, and position holds separate standard and
                /// side vectors.
                /// </summary>
                public class States {
                    public bool enable;

                    public bool color_Lock;
                    public float angle;
                    public string sprite_Name = string.Empty;
                    public Color color = Color.white;
                    public Vector2 size = Vector2.zero;
                    public Vector2 scale = Vector2.one;

                    public Position position = new Position();
                    public class Position {
                        public Vector2 standard = Vector2.zero;
                        public Vector2 side = Vector2.zero;
                    }
                }
            }

            public class Eyes_Plus {
                public Sprites[] sprites;
                public class Sprites {
                    public bool enable;
                    public string sprite_Name = string.Empty;
                    public Color color = Color.white;
                    public Vector2 size = Vector2.zero;
                    public Vector2 scale = Vector2.one;
                    public Vector2 position = Vector2.zero;
                }
            }

            /// <summary>
            /// Eye-part sprites carry an array of names instead of a single name. The matching
            /// position keeps x as an array and y as one value.
            /// </summary>
            public class Eyes_Parts {
                public Sprites[] sprites;
                public class Sprites {
                    public bool enable;
                    public string[] sprite_Names;
                    public Color color = Color.white;
                }

                public Position position = new Position();
                public class Position {
                    public float[] x;
                    public float y;
                }
            }

            /// <summary>
            /// Brow y position is split into a standard value and a blink offset, both starting at
            /// zero, and a single Face_Color covers all brow sprites.
            /// </summary>
            public class Brow {
                public Sprites[] sprites;
                public class Sprites {
                    public bool enable;
                    public string sprite_Name = string.Empty;
                    public Vector2 size = Vector2.zero;
                    public Vector2 scale = Vector2.one;

                    public Position position = new Position();
                    public class Position {
                        public float x;

                        public Y y = new Y();
                        public class Y {
                            public float standard;
                            public float blink_Offset;
                        }
                    }
                }

                public Face_Color color_ = new Face_Color();
            }

            /// <summary>
            /// Nose states carry a second vector, plus, beside position. Both start at zero.
            /// </summary>
            public class Nose {
                public States[] states;
                public class States {
                    public bool enable;
                    public string sprite_Name = string.Empty;
                    public Vector2 size = Vector2.zero;
                    public Vector2 scale = Vector2.one;

                    public Vector2 position = Vector2.zero;
                    public Vector2 plus = Vector2.zero;
                }

                public Face_Color color_ = new Face_Color();
            }

            /// <summary>
            /// Unlike the other face parts, this uses a bare Color with no initializer, so it
            /// starts with all channels zero instead of white.
            /// </summary>
            public class Face_Plus {
                public _Face_Sprite[] sprites;

                public Color color;
            }

            /// <summary>
            /// Beard states form a two-dimensional table of _Face_Sprite that is null until
            /// allocated.
            /// </summary>
            public class Beard {
                public _Face_Sprite[,] states;

                public Face_Color color_ = new Face_Color();
            }

            public class Mouth {
                public _Face_Sprite[] states;

                public Face_Color color_ = new Face_Color();
            }
        }
        #endregion
        /// <summary>
        /// Color record used by several face parts: lock_ starts false and value starts white.
        /// </summary>
        public class Face_Color {
            public bool lock_;

            public Color value = Color.white;
        }

        #region Heads
        /// <summary>
        /// Head descriptor: pivot y offsets for each layer plus face and eye x offsets; sprite
        /// names and flags for head, mouth and hair; a slot head y value; and a portrait height.
        /// </summary>
        public class Heads {
            public Pivot pivot = new Pivot();
            public class Pivot {
                public Upper upper = new Upper();
                public class Upper {
                    public float y;
                }

                public Hair hair = new Hair();
                public class Hair {
                    public float y;
                }

                public Hat hat = new Hat();
                public class Hat {
                    public float y;
                }

                public Face face = new Face();
                public class Face {
                    public X x = new X();
                    public class X {
                        public float standard;
                        public float side;
                        public float front;
                    }
                }

                public Eyes eyes = new Eyes();
                public class Eyes {
                    public float y;

                    public X x = new X();
                    public class X {
                        public float standard_Interval;
                        public float side;
                    }
                }

                public Nose nose = new Nose();
                public class Nose {
                    public float y;
                }

                public Lower lower = new Lower();
                public class Lower {
                    public float y;
                }
            }

            public Sprite sprite = new Sprite();
            public class Sprite {
                public Head head = new Head();
                public class Head {
                    /// <summary>
                    /// Bool arrays called names recur here and in the hair and hat groups, and each
                    /// is null until allocated.
                    /// </summary>
                    public bool[] names;
                    public string sprite_Name = string.Empty;
                }

                public Mouth mouth = new Mouth();
                public class Mouth {
                    public string sprite_Name = string.Empty;
                }

                public Hair hair = new Hair();
                public class Hair {
                    public int atlas;

                    public Standard standard = new Standard();
                    public class Standard {
                        public bool[] names;

                        public _Hairs upper = new _Hairs();
                        public _Hairs lower = new _Hairs();
                        public _Hairs back = new _Hairs();
                    }

                    /// <summary>
                    /// Cover repeats the standard hair set and adds a change flag, so a head
                    /// carries two full sets of upper, lower and back hair records.
                    /// </summary>
                    public Cover cover = new Cover();
                    public class Cover {
                        public bool change;
                        public bool[] names;

                        public _Hairs upper = new _Hairs();
                        public _Hairs lower = new _Hairs();
                        public _Hairs back = new _Hairs();
                    }

                    /// <summary>
                    /// A separate back hair entry with its own flag, names and sprite name. It is
                    /// distinct from the back records inside standard and cover.
                    /// </summary>
                    public Back back = new Back();
                    public class Back {
                        public bool enable;
                        public bool[] names;
                        public string sprite_Name = string.Empty;
                    }
                }
            }

            public Slot slot = new Slot();
            public class Slot {
                public Head head = new Head();
                public class Head {
                    public float y;
                }
            }

            public Portrait portrait = new Portrait();
            public class Portrait {
                public float sprite_Height;
            }
        }
        #endregion

        #region Hats
        /// <summary>
        /// Hat descriptor: an int altas value, an array of hat sprite entries, hair flags, a pivot
        /// block, face depth and disable flags, a slot block and portrait values.
        /// </summary>
        public class Hats {
            public int altas;

            /// <summary>
            /// Null until allocated. Each entry starts disabled, with an empty name and a white
            /// color.
            /// </summary>
            public Hat[] hat;
            public class Hat {
                public bool enable;
                public bool[] names;
                public string sprite_Name = string.Empty;
                public Color color = Color.white;
            }

            public Hair hair = new Hair();
            public class Hair {
                public bool common;
                public bool cover_Change;

                public bool back;
            }

            public Pivot pivot = new Pivot();
            /// <summary>
            /// Has the same pivot fields as Heads.Pivot plus _lock and nose_Plus. The two are
            /// separate types, so one cannot be assigned to the other.
            /// </summary>
            public class Pivot {
                public bool _lock;

                public Upper upper = new Upper();
                public class Upper {
                    public float y;
                }

                public Hair hair = new Hair();
                public class Hair {
                    public float y;
                }

                public Hat hat = new Hat();
                public class Hat {
                    public float y;
                }

                public Face face = new Face();
                public class Face {
                    public X x = new X();
                    public class X {
                        public float standard;
                        public float side;
                        public float front;
                    }
                }

                public Eyes eyes = new Eyes();
                public class Eyes {
                    public float y;

                    public X x = new X();
                    public class X {
                        public float standard_Interval;
                        public float side;
                    }
                }

                public Nose nose = new Nose();
                public class Nose {
                    public float y;
                }

                public Lower lower = new Lower();
                public class Lower {
                    public float y;
                }

                public Nose_Plus nose_Plus = new Nose_Plus();
                public class Nose_Plus {
                    public Vector2[] position;
                }
            }

            public Face face = new Face();
            /// <summary>
            /// depth is an int, and the eight disable flags all start false. brow has its own
            /// Face_Color.
            /// </summary>
            public class Face {
                public int depth;

                public Disable disable = new Disable();
                public class Disable {
                    public bool head;
                    public bool brow;
                    public bool eyes;
                    public bool eyes_Parts;
                    public bool nose;
                    public bool beard;
                    public bool mouth;
                    public bool face_Plus;
                }

                public Brow brow = new Brow();
                public class Brow {
                    public Face_Color color_ = new Face_Color();
                }
            }

            public Slot slot = new Slot();
            /// <summary>
            /// Slot block with its own x and y position, a smaller pivot holding only upper, hair
            /// and hat y values, and sprite data for head and hair.
            /// </summary>
            public class Slot {
                public Position position = new Position();
                public class Position {
                    public float x;
                    public float y;
                }

                public Pivot pivot = new Pivot();
                public class Pivot {
                    public Upper upper = new Upper();
                    public class Upper {
                        public float y;
                    }

                    public Hair hair = new Hair();
                    public class Hair {
                        public float y;
                    }

                    public Hat hat = new Hat();
                    public class Hat {
                        public float y;
                    }
                }

                public Sprite sprite = new Sprite();
                public class Sprite {
                    public Head head = new Head();
                    public class Head {
                        public bool standard_Joint;
                        public string sprite_Name = string.Empty;
                    }

                    public Hair hair = new Hair();
                    /// <summary>
                    /// Hat-slot hair uses Hat_Hair_Sprite rather than _Hairs. The two types have
                    /// the same members but are not interchangeable.
                    /// </summary>
                    public class Hair {
                        public int atlas;

                        public Hat_Hair_Sprite upper = new Hat_Hair_Sprite();
                        public Hat_Hair_Sprite lower = new Hat_Hair_Sprite();
                        public Hat_Hair_Sprite back = new Hat_Hair_Sprite();
                    }
                }
            }

            public Portrait portrait = new Portrait();
            public class Portrait {
                public float sprite_Height;

                public float position_Offset_X;
            }
        }

        /// <summary>
        /// Same two members and defaults as _Hairs, declared as a separate type.
        /// </summary>
        public class Hat_Hair_Sprite {
            public bool enable;
            public string sprite_Name = string.Empty;
        }
        #endregion

        #region Bodys
        /// <summary>
        /// Body descriptor: a foot flag, neck, torso pieces, arms, hands and legs, with left and
        /// right kept as separate instances.
        /// </summary>
        public class Bodys {
            public bool foot;

            public Neck neck = new Neck();
            public class Neck {
                public int sprite;

                /// <summary>
                /// is_Color starts false. _color has no initializer, so it starts with all channels
                /// zero.
                /// </summary>
                public bool is_Color;
                public Color _color;
            }

            public Body body = new Body();
            /// <summary>
            /// idle is an int. uppers and lowers are null until allocated, while back exists from
            /// construction.
            /// </summary>
            public class Body {
                public int idle;

                public _Bodys[] uppers;
                public _Bodys[] lowers;
                public _Bodys back = new _Bodys();
            }

            public Arm arm = new Arm();
            public class Arm {
                public _Arms right = new _Arms();
                public _Arms left = new _Arms();
            }

            public Hand hand = new Hand();
            public class Hand {
                public _Hands right = new _Hands();
                public _Hands left = new _Hands();
            }

            public Leg leg = new Leg();
            public class Leg {
                public int sprite;

                public _Legs right = new _Legs();
                public _Legs left = new _Legs();
            }
        }
        #endregion

        #region Foots
        /// <summary>
        /// Foot descriptor: an int sprite value; a color record whose standard and motion colors
        /// start white; and a slot with depth, a color array and a sprite name.
        /// </summary>
        public class Foots {
            public int sprite;
            public Color_ color_ = new Color_();
            public class Color_ {
                public bool enable;
                public Color standard = Color.white;
                public Color motion = Color.white;
            }

            public Slot slot = new Slot();
            public class Slot {
                public int depth;
                public Color[] colors;
                public string sprite_Name = string.Empty;
            }
        } 
        #endregion

        #region Handhelds
        /// <summary>
        /// Handheld descriptor: a bool array of actions and an array of states, which stay null
        /// until allocated, plus slot, sprite and pivot blocks created with it.
        /// </summary>
        public class Handhelds {
            public bool[] actions;

            public States[] states;
            public class States {
                public float angle;
                public Vector2 position = Vector2.zero;

                /// <summary>
                /// Starts at 1, while angle starts at zero and position at the zero vector.
                /// </summary>
                public float scale = 1f;
            }

            public Slot slot = new Slot();
            public class Slot {
                public int size;
                public float angle;
                public string sprite_Name = string.Empty;
                public Vector2 scale = Vector2.one;
            }

            public Sprite sprite = new Sprite();
            public class Sprite {
                public int size;

                /// <summary>
                /// A flag beside the trilinear block, which has its own int depth and position.
                /// </summary>
                public bool depth_Custom;

                public Trilinear trilinear = new Trilinear();
                public class Trilinear {
                    public int depth;
                    public Vector2 position = Vector2.zero;
                }

                public string sprite_Name = string.Empty;
            }

            public Pivot pivot = new Pivot();
            public class Pivot {
                public Vector2 position = Vector2.zero;
            }
        }
        #endregion

        #region Color
        /// <summary>
        /// Palette tables for head, body and hair colors, plus four Color_Common arrays for
        /// eyeballs, eyelids, noses and mouths. Every array here is null until allocated.
        /// </summary>
        public class _Color {
            public Heads[] heads;
            public class Heads {
                public Color color;
            }

            /// <summary>
            /// Body entries keep a standard color and a foot_Fly color, and hair entries keep back
            /// and front colors. All of these start white.
            /// </summary>
            public Bodys[] bodys;
            public class Bodys {
                public _Color _color = new _Color();
                public class _Color {
                    public Color standard = Color.white;
                    public Color foot_Fly = Color.white;
                }
            }

            public Hairs[] hairs;
            public class Hairs {
                public _Color _color = new _Color();
                public class _Color {
                    public Color back = Color.white;
                    public Color front = Color.white;
                }
            }

            public Color_Common[] eyeballs;

            public Color_Common[] eyelids;

            public Color_Common[] noses;

            public Color_Common[] mouths;
        }

        /// <summary>
        /// Common palette entry: its own color plus a slot head color. Neither has an initializer,
        /// so both start with all channels zero.
        /// </summary>
        public class Color_Common {
            public Color color;

            public Slot slot = new Slot();
            public class Slot {
                public Head head = new Head();
                public class Head {
                    public Color color;
                }
            }
        }
        #endregion
    }

    #region Body_Slot_Type
    /// <summary>
    /// Shared counters for body slot types. All four ints read zero until assigned.
    /// </summary>
    public static Body_Slot_Type body_Slot_Type = new Body_Slot_Type();
    public class Body_Slot_Type {
        public int common;

        public int male;
        public int female;

        public int number;
    }
    #endregion

    #region Handheld_Slot_Type
    /// <summary>
    /// Shared counters for handheld slot types, ending with a number field like Body_Slot_Type.
    /// </summary>
    public static Handheld_Slot_Type handheld_Slot_Type = new Handheld_Slot_Type();
    public class Handheld_Slot_Type {
        public int hand;

        public int nature;
        public int food;
        public int daily;
        public int weapon;

        public int number;
    }
    #endregion

    #region Slot_Types
    /// <summary>
    /// Range record for one slot type. start, end and number are ints, and id begins as an empty
    /// list, so adding to it needs no null check.
    /// </summary>
    public class Slot_Types {
        public int start;
        public int end;

        public int number;

        public List<int> id = new List<int>();
    }
    #endregion
}
