/*
 * Converts an avatar portrait between a text form and an array of integer ids, one per portrait
 * slot. The text is a list of entries split on chr_Comma, each entry a key and a name split on
 * chr_Colon. String_To_Id and Term__Check__String both parse it, pass each dressing slot to
 * _Dressing.String_To_Id_, and resolve the background themselves against _color_Backgrounds.
 * Id_To_String goes the other way, turning each id back into a key and a name through the
 * _Dressing tables and the background array, then joining the entries. All state is static:
 * _color_Backgrounds and _id._defaults are null and the _type indices are 0 until assigned, so
 * they must be set before any conversion runs.
 */
using UnityEngine;
using System.Collections.Generic;
//--------------------------------------------
public class _Portrait : MyBehaviour
{
    public static int[] id;
    /// <summary>
    /// Background table used by the lookups in this class. A stored background id is an index into
    /// it, and its data_Name is the text written into portrait strings. It is a separate field from
    /// types._color.backgrounds, which this class never reads.
    /// </summary>
    public static Types._Color.Backgrounds[] _color_Backgrounds;

    //--------------------------------------------
    public static _Type _type = new _Type();
    /// <summary>
    /// Holds the position of each slot in a portrait id array, with number as the array length.
    /// Each slot index must be distinct and below number for the parse and write-back arrays to
    /// line up.
    /// </summary>
    public class _Type
    {
        public int face;
        public int head;
        public int hat;
        public int number;
        public _Color _color = new _Color();
        public class _Color
        {
            public int head;
            public int hair;
            public int eyeball;
            public int eyelid;
            public int nose;
            public int mouth;
            /// <summary>
            /// The background slot is handled apart from the nine dressing slots: its id indexes
            /// _color_Backgrounds, not a _Dressing table.
            /// </summary>
            public int background;
        }
    }

    //--------------------------------------------
    public static _Data_Key _data_Key = new _Data_Key();
    public class _Data_Key
    {
        public _Color _color = new _Color();
        public class _Color
        {
            /// <summary>
            /// Key that marks the background entry in the portrait string. The parser compares with
            /// ==, so the match is exact and case-sensitive.
            /// </summary>
            public readonly string background = "Color__Background";
        }
    }

    //--------------------------------------------
    public static bool Term__Check__String(ref string String)
    {
        // Starts false and is passed to True after each slot lookup that returns true. The
        // background lookup returns true on every path, so its call always reaches True.
        bool Return = false;
        
        //(Data resolve)
        string[] Datas = String_Resolve(String, chr_Comma);
        string[][] Datass = new string[Datas.Length][];
        
        // Two-level split: each chr_Comma entry becomes an array of its chr_Colon parts, with the
        // key at [0] and the name at [1]. For example, an entry of key, colon and name becomes
        // {key, name}.
        for (int a = 0; a < Datas.Length; a++)		Datass[a] = String_Resolve(Datas[a], chr_Colon);
        
        // Scratch array sized by _type.number and indexed by the _type slot values. It holds the
        // parsed ids only so they can be written back as text.
        int[] Portraits = new int[_type.number];
        
        if(_Dressing.String_To_Id_(ref Portraits[_type.face], _Dressing._type.face, Datass))						True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type.head], _Dressing._type.head, Datass))						True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type.hat], _Dressing._type.hat, Datass))						True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type._color.head], _Dressing._type._color.head, Datass))		True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type._color.hair], _Dressing._type._color.hair, Datass))		True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type._color.eyeball], _Dressing._type._color.eyeball, Datass))True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type._color.eyelid], _Dressing._type._color.eyelid, Datass))	True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type._color.nose], _Dressing._type._color.nose, Datass))		True(ref Return);
        if(_Dressing.String_To_Id_(ref Portraits[_type._color.mouth], _Dressing._type._color.mouth, Datass))	True(ref Return);
        
        if(String_To_Id__Color__Background(ref Portraits[_type._color.background], Datass))						True(ref Return);
        
        // Replaces the caller's string with a form rebuilt from the parsed ids. Entry order
        // follows the _type slot order, each slot appears once, and entries that map to no slot
        // are dropped.
        String = Id_To_String(Portraits);
        
        return Return;
    }
    
    //--------------------------------------------
    public static int[] String_To_Id(string Data)
    {
        // Parses exactly as Term__Check__String does, but ignores the per-slot results and returns
        // the ids. Any change to the entry format has to be made in both methods.
        int[] Portraits = new int[_type.number];
        
        //(Data resolve)
		string[] Datas = String_Resolve(Data, chr_Comma);
		string[][] Datass = new string[Datas.Length][];
		
		for (int A = 0; A < Datas.Length; A++)		Datass[A] = String_Resolve(Datas[A], chr_Colon);
        
        //(Ids)
		_Dressing.String_To_Id_(ref Portraits[_type.face], _Dressing._type.face, Datass);
		_Dressing.String_To_Id_(ref Portraits[_type.head], _Dressing._type.head, Datass);
		
		_Dressing.String_To_Id_(ref Portraits[_type.hat], _Dressing._type.hat, Datass);
		
		_Dressing.String_To_Id_(ref Portraits[_type._color.head], _Dressing._type._color.head, Datass);
		_Dressing.String_To_Id_(ref Portraits[_type._color.hair], _Dressing._type._color.hair, Datass);
		
		_Dressing.String_To_Id_(ref Portraits[_type._color.eyeball], _Dressing._type._color.eyeball, Datass);
		_Dressing.String_To_Id_(ref Portraits[_type._color.eyelid], _Dressing._type._color.eyelid, Datass);
		_Dressing.String_To_Id_(ref Portraits[_type._color.nose], _Dressing._type._color.nose, Datass);
		
		_Dressing.String_To_Id_(ref Portraits[_type._color.mouth], _Dressing._type._color.mouth, Datass);
		
		// Resolved last, and it always writes a value, falling back to the default when no
		// background entry matches.
		String_To_Id__Color__Background(ref Portraits[_type._color.background], Datass);
        
        return Portraits;
    }
    
    //--------------------------------------------
    private static bool String_To_Id__Color__Background(ref int Color_Background_Id, string[][] Datass)
    {
        // Scans entries in order and stops at the first one whose key equals the background key
        // and whose name equals some data_Name. An entry with the right key but an unknown name
        // does not stop the scan, so a later background entry can still match.
        if(Datass.Length > 0){
            for(int a = 0; a < Datass.Length; a ++){				if(Datass[a][0] == _data_Key._color.background){
                for(int A = 0; A < _color_Backgrounds.Length; A ++){	if(Datass[a][1] == _color_Backgrounds[A].data_Name){
                    // The stored id is the match's position in the array. For example, if the name
                    // equals _color_Backgrounds[3].data_Name, the id becomes 3.
                    Set(ref Color_Background_Id, A);
                    return true;
                }}
            }}
        }
        // Reached when nothing matched, including an empty entry list, so the id falls back to
        // _id._defaults at the background slot. This path also returns true, so the result does
        // not tell a default from a match.
        Set(ref Color_Background_Id, _id._defaults[_type._color.background]);	return true;
    }

    //--------------------------------------------
    public static string Id_To_String(int[] Portraits)
    {
        // One text entry per slot, stored at the slot's _type index, so the output order is fixed
        // whatever order the ids were parsed in.
        string[] Datas = new string[_type.number];
        
		// Each call reads the dressing id from Portraits at the portrait index and writes its text
		// into Datas at that same index. The last argument picks which _Dressing table and key are
		// used.
		Id_To_String__Dressing(ref Datas, Portraits, _type.face, _Dressing._type.face);
		Id_To_String__Dressing(ref Datas, Portraits, _type.head, _Dressing._type.head);
		Id_To_String__Dressing(ref Datas, Portraits, _type.hat, _Dressing._type.hat);
		
		Id_To_String__Dressing(ref Datas, Portraits, _type._color.head, _Dressing._type._color.head);
		Id_To_String__Dressing(ref Datas, Portraits, _type._color.hair, _Dressing._type._color.hair);
		Id_To_String__Dressing(ref Datas, Portraits, _type._color.eyeball, _Dressing._type._color.eyeball);
		Id_To_String__Dressing(ref Datas, Portraits, _type._color.eyelid, _Dressing._type._color.eyelid);
		Id_To_String__Dressing(ref Datas, Portraits, _type._color.nose, _Dressing._type._color.nose);
		Id_To_String__Dressing(ref Datas, Portraits, _type._color.mouth, _Dressing._type._color.mouth);
        
		// The background bypasses the _Dressing tables: its id indexes _color_Backgrounds
		// directly, so it must lie within that array.
		Id_To_String_(ref Datas, _type._color.background, _data_Key._color.background, _color_Backgrounds[Portraits[_type._color.background]].data_Name);
        
		// String_Merge joins the entries with str_Comma. For the result to parse back into the
		// same ids, this separator must match the chr_Comma the parser splits on.
		return String_Merge(Datas, str_Comma);
    }
    
    //--------------------------------------------
    private static void Id_To_String__Dressing(ref string[] Datas, int[] Portraits, int Portrait_Id, int Dressing_Type)
    {
        // Two numbering schemes meet here. Portrait_Id indexes the portrait arrays, Dressing_Type
        // indexes the _Dressing tables, and the stored id selects an item in that table whose
        // data_Name becomes the text.
        var _Common = _Dressing._commons[Dressing_Type][Portraits[Portrait_Id]];

        //(string)
        Id_To_String_(ref Datas, Portrait_Id, _Dressing.data_Keys[Dressing_Type], _Common.data_Name);
    }
    
    //--------------------------------------------
    private static void Id_To_String_(ref string[] Datas, int Portrait_Id, string Data_Key, string Data_Name)
    {
        // Writes one entry as key, then str_Colon, then name. With the background key and a
        // data_Name of Blue, the entry is Color__Background followed by the separator and Blue.
        Set(ref Datas[Portrait_Id], Data_Key + str_Colon + Data_Name);
    }
    //--------------------------------------------

	//--------------------------------------------
	public static Types types = new Types();
	public class Types
	{
		public _Color _color = new _Color();
		public class _Color
		{
			public Backgrounds[] backgrounds;
			/// <summary>
			/// One selectable background. data_Name is the text saved in portrait strings and
			/// should be unique within the array, since lookup takes the first match.
			/// </summary>
			public class Backgrounds
			{
				public string data_Name;
				public Color color;
                public Expand expand = new Expand();
                public class Expand
                {
                    public bool enable;
                    public int end;
                    public int icon;
                }
			}
		}
	}

	//--------------------------------------------
	public static Slot_Types slot_Type = new Slot_Types();
    public class Slot_Types
    {
        public int start;
        public int end;
        public int number;
        //---
        public List<int> id = new List<int>();
    }

    //--------------------------------------------
    public static _Id _id = new _Id();
    public class _Id
    {
        /// <summary>
        /// Indexed by portrait slot, as the background fallback shows with _type._color.background.
        /// It stays null until assigned, and parsing a string without a matching background entry
        /// reads from it.
        /// </summary>
        public int[] _defaults;
        public _Color _color = new _Color();
        public class _Color
        {
            public Background background = new Background();
            public class Background
            {
                public int white;
                
                public Grey grey = new Grey();
                public class Grey
                {
                    public int _85;
                    public int _70;
                    public int _50;
                    public int _30;
                }
                
                public Red red = new Red();
                public class Red
                {
                    public int _5;
                    public int _4;
                    public int _3;
                    public int _2;
                    public int _1;
                }
                
                public Orange orange = new Orange();
                public class Orange
                {
                    public A a = new A();
                    public class A
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }

                    public B b = new B();
                    public class B
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }
                }
                
                public Yellow yellow = new Yellow();
                public class Yellow
                {
                    public int _5;
                    public int _4;
                    public int _3;
                    public int _2;
                    public int _1;
                }
                
                public Green green = new Green();
                public class Green
                {
                    public A a = new A();
                    public class A
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }

                    public B b = new B();
                    public class B
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }
                }
                
                public Greenblue greenblue = new Greenblue();
                public class Greenblue
                {
                    public int _5;
                    public int _4;
                    public int _3;
                    public int _2;
                    public int _1;
                }
                
                public Blue blue = new Blue();
                public class Blue
                {
                    public A a = new A();
                    public class A
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }

                    public B b = new B();
                    public class B
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }
                }
                
                public Purple purple = new Purple();
                public class Purple
                {
                    public A a = new A();
                    public class A
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }

                    public B b = new B();
                    public class B
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }
                }
                
                public Pink pink = new Pink();
                public class Pink
                {
                    public A a = new A();
                    public class A
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }

                    public B b = new B();
                    public class B
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }
                }
                
                public Brown brown = new Brown();
                public class Brown
                {
                    public A a = new A();
                    public class A
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }

                    public B b = new B();
                    public class B
                    {
                        public int _5;
                        public int _4;
                        public int _3;
                        public int _2;
                        public int _1;
                    }
                }
                
                public int number;
            }
        }
    }

    //--------------------------------------------
    public static bool Term__Type_Dressing(int Type)
    {
        // Passes Type, 0 and Last of the background index to MyExtension.Inside_Equal. The if and
        // the two returns amount to returning that result.
        if(MyExtension.Inside_Equal(Type, 0, Last(_type._color.background)))	return true;
        return false;
    }
    /// <summary>
    /// Maps a portrait slot index to the matching _Dressing type index. Branches are tried in
    /// order, so if two _type fields held the same value, the earlier branch would win.
    /// </summary>
    public static int Type__To__Dressing(int Type)
    {
        // Any Type not listed, including the background slot, keeps this 0. That also matches
        // whichever dressing type has index 0, so the result alone does not show that the type was
        // unmapped.
        int Dressing_Type = 0;
        
		if(Type == _type.face)						Set(ref Dressing_Type, _Dressing._type.face);
		else if(Type == _type.head)					Set(ref Dressing_Type, _Dressing._type.head);
		else if(Type == _type.hat)					Set(ref Dressing_Type, _Dressing._type.hat);
		
		else if(Type == _type._color.head)			Set(ref Dressing_Type, _Dressing._type._color.head);
		else if(Type == _type._color.hair)			Set(ref Dressing_Type, _Dressing._type._color.hair);
		else if(Type == _type._color.eyeball)		Set(ref Dressing_Type, _Dressing._type._color.eyeball);
		else if(Type == _type._color.eyelid)		Set(ref Dressing_Type, _Dressing._type._color.eyelid);
		else if(Type == _type._color.nose)			Set(ref Dressing_Type, _Dressing._type._color.nose);
		else if(Type == _type._color.mouth)			Set(ref Dressing_Type, _Dressing._type._color.mouth);
        
        return Dressing_Type;
    }
    //--------------------------------------------
}
//--------------------------------------------
