/*
 * Static helpers for a Unity MonoBehaviour partial class. They cover shared integer and string
 * constants, setters that write only on change (for values, transforms, box colliders, NGUI
 * sprites and labels), frame timers, clamp and wrap-around arithmetic, fixed-width string packing
 * and parsing, PlayerPrefs, file and directory wrappers, and platform checks. The array helpers
 * that take a range share one rule: End 0 means the whole array, and any other End is an inclusive
 * last index. The timer helpers add to a float owned by the caller and report a tick; the sprite
 * animation helpers build on them to advance a step counter and rename a sprite to name_step. The
 * language helpers choose between a bitmap label in slot 0 and a dynamic label in slot 1 from the
 * current language setting, and send right-to-left text through ArabicFixer.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using ArabicSupport;
using UnityEngine;

public partial class MyBehaviour : MonoBehaviour
{
	// Constants.
	//- Axis.
	public static int axis_X = 0;
	public static int axis_Y = 1;
	//- Direction.
	public static int middle = 0;
	/// <summary>
	/// left and right are signed unit directions (-1, 0, 1) that can be used as multipliers.
	/// direction_Middle, direction_Right and direction_Left are the codes 0, 1 and 2 that are
	/// written into packed strings. String_Add_Direction_Parse and Term_Direction_Parse convert
	/// between the two forms.
	/// </summary>
	public static int right = 1;
	public static int left = -1;
	/// <summary>
	/// up and down reuse the values 1 and -1, so Label_Pivot_Vertical can compare a single int
	/// against middle, up and down.
	/// </summary>
	public static int up = 1;
	public static int down = -1;
	public static int direction_Middle = 0;
	public static int direction_Right = 1;
	public static int direction_Left = 2;
	public static int positive = 1;
	public static int negative = -1;
	public static int depth_All = 3;
	public static int forward = 1;
	public static int backward = -1;
	//- Bool.
	public static int false_int = 0;
	public static int true_int = 1;
	public static int off = 0;
	/// <summary>
	/// on and off are the 1 and 0 used by Switch(ref int), by the packed bool fields in
	/// String_Add_Bool_Parse and Term_Bool_Parse, and by Bool__To__String and String__To__Bool.
	/// </summary>
	public static int on = 1;
	//- Page.
	public static int page_Prev = 0;
	/// <summary>
	/// page_Prev and page_Next index the two-element root and object arrays passed to
	/// Layout_Page_Button.
	/// </summary>
	public static int page_Next = 1;
	/// <summary>
	/// Signed steps, unlike the 0 and 1 array indexes just above.
	/// </summary>
	public static int prev_int = -1;
	public static int next_int = 1;
	//- Color.
	public static int color_R = 0;
	public static int color_G = 1;
	public static int color_B = 2;
	//- Change.
	public static int decrease_int = -1;
	public static int increase_int = 1;
	//- Size.
	public static int width_int = 0;
	public static int height_int = 1;
	//- Time.
	public static float time_Interval_Instant = 0.025f;
	public static float time_Interval_Action = 0.05f;
	//- Display.
	public static int display_Offset_Standard = 3;
	//- Font.
	public static int bitmap = 0;
	public static int @dynamic = 1;
	//- String.
	public static string str_Key_Player_Name = "[Player_Name]";
	public static string str_Key_Number = "[Number]";
	public static string str_Number = "_Number";
	public static string str_UI = "UI";
	public static string str_Txt = ".txt";
	public static string str_Png = ".png";
	public static string str_Spacebar = " ";
	public static string str_Spacebar_Double = "  ";
	public static string str_Tab = "\t";
	public static string str_Comma = ",";
	/// <summary>
	/// Each separator comes as a string and a char, because Replace takes strings while Split and
	/// the String_Resolve defaults take a char.
	/// </summary>
	public static char chr_Comma = ',';
	public static string str_Colon = ":";
	public static char chr_Colon = ':';
	public static string str_Semicolon = ";";
	public static char chr_Semicolon = ';';
	public static string str_Dot = ".";
	public static char chr_Dot = '.';
	public static string str_Underline = "_";
	public static char chr_Underline = '_';
	public static string str_Underline_Double = "__";
	public static string str_Symbol_Slash = "/";
	public static char chr_Symbol_Slash = '/';
	public static string str_Hash = "#";
	/// <summary>
	/// str_Star and str_Partition are the two separators that String_Special_Character_Remove
	/// strips. The partition character is also the default separator for String_Merge and
	/// String_Resolve.
	/// </summary>
	public static string str_Star = "¤";
	public static char chr_Star = '¤';
	public static string str_Interval = "|";
	public static char chr_Interval = '|';
	public static string str_Partition = "¦";
	public static char chr_Partition = '¦';
	public static string str_Newline = "\n";
	/// <summary>
	/// Carriage return plus line feed, as opposed to the bare line feed in str_Newline.
	/// </summary>
	public static string str_Newline_Txt = "\r\n";
	/// <summary>
	/// Closes a colour tag in NGUI label markup.
	/// </summary>
	public static string str_BBCode_End = "[-]";
	/// <summary>
	/// From here on the strings are name fragments, most of them suffixes starting with an
	/// underscore, that are joined with String_Add or plain concatenation to build asset and sprite
	/// names.
	/// </summary>
	public static string str_Tile = "Tile";
	public static string str_Single = "_Single";
	public static string str_Middle = "_Middle";
	public static string str_Top = "_Top";
	public static string str_Bottom = "_Bottom";
	public static string str_Up = "_Up";
	public static string str_Down = "_Down";
	public static string str_Left = "_Left";
	public static string str_Right = "_Right";
	public static string str_Start = "_Start";
	public static string str_End = "_End";
	public static string str_Plane = "_Plane";
	public static string str_Slope = "_Slope";
	public static string str_Stair = "_Stair";
	public static string str_Corner = "_Corner";
	public static string str_Space = "_Space";
	public static string str_Joint = "_Joint";
	public static string str_Base = "_Base";
	public static string str_Direction = "_Direction";
	public static string str_Horizontal = "_Horizontal";
	public static string str_Vertical = "_Vertical";
	public static string str_Layer = "_Layer";
	public static string str_Step = "_Step";
	public static string str_Turn = "_Turn";
	public static string str_Small = "_Small";
	public static string str_Large = "_Large";
	public static string str_Double = "_Double";
	public static string str_Circle = "_Circle";
	public static string str_Square = "_Square";
	public static string str_Line = "_Line";
	public static string str_Stripe = "_Stripe";
	public static string str_Switch = "_Switch";
	public static string str_Add = "_Add";
	public static string str_Subtract = "_Subtract";
	public static string str_Shell = "_Shell";
	public static string str_Board = "_Board";
	public static string str_Border = "_Border";
	public static string str_Transparent = "_Transparent";
	public static string str_Pendulum = "_Pendulum";
	public static string str_Quilt = "_Quilt";
	public static string str_Graphic = "_Graphic";
	public static string str_Clothes = "_Clothes";
	public static string str_Door = "_Door";
	public static string str_Disk = "_Disk";
	public static string str_Fire = "_Fire";
	public static string str_Handle = "_Handle";
	public static string str_Glass = "_Glass";
	public static string str_Full = "_Full";
	public static string str_Half = "_Half";
	public static string str_Rope = "_Rope";
	public static string str_Furcal = "_Furcal";
	public static string str_Solid = "_Solid";
	public static string str_Platform = "_Platform";
	public static string str_Soul = "_Soul";
	public static string str_Forest = "_Forest";
	public static string str_1x = "_1x";
	public static string str_2x = "_2x";
	public static string str_3x = "_3x";
	public static string str_4x = "_4x";
	public static string str_Color = "_Color";
	public static string str_White = "_White";
	public static string str_Grey = "_Grey";
	public static string str_Black = "_Black";
	public static string str_Red = "_Red";
	public static string str_Orange = "_Orange";
	public static string str_Yellow = "_Yellow";
	public static string str_Green = "_Green";
	public static string str_Greenblue = "_Greenblue";
	public static string str_Blue = "_Blue";
	public static string str_Purple = "_Purple";
	public static string str_Pink = "_Pink";
	public static string str_Brown = "_Brown";
	public static string str_Skin = "_Skin";
	public static string str_Golden = "_Golden";
	public static string str_Silver = "_Silver";
	public static string str_Copper = "_Copper";
	public static string str_Light = "_Light";
	public static string str_Dark = "_Dark";
	public static string str_Wood = "_Wood";
	public static string str_A = "_A";
	public static string str_B = "_B";
	public static string str_C = "_C";
	public static string str_D = "_D";
	public static string str_E = "_E";
	public static string str_F = "_F";
	public static string str_Close = "_Close";
	public static string str_Open = "_Open";
	public static string str_Static = "_Static";
	public static string str_Dynamic = "_Dynamic";
	public static string str_On = "_On";
	public static string str_Off = "_Off";
	public static string str_Player = "Player";
	public static string str_Dressing = "Dressing";
	public static string str_Upper = "_Upper";
	public static string str_Lower = "_Lower";
	public static string str_Face = "_Face";
	public static string str_Eyes = "_Eyes";
	public static string str_Parts = "_Parts";
	public static string str_Brow = "_Brow";
	public static string str_Nose = "_Nose";
	public static string str_Beard = "_Beard";
	public static string str_Mouth = "_Mouth";
	public static string str_Head = "_Head";
	public static string str_Hair = "_Hair";
	public static string str_Hat = "_Hat";
	public static string str_No_Neck = "_No_Neck";
	public static string str_Neck = "_Neck";
	public static string str_Body = "_Body";
	public static string str_Costume = "_Costume";
	public static string str_Arm = "_Arm";
	public static string str_Hand = "_Hand";
	public static string str_Leg = "_Leg";
	public static string str_Foot = "_Foot";
	public static string str_Tail = "_Tail";
	public static string str_Handheld = "_Handheld";
	public static string str_Plus = "_Plus";
	public static string str_Common = "_Common";
	public static string str_Standard = "_Standard";
	public static string str_Long = "_Long";
	public static string str_Side = "_Side";
	public static string str_Back = "_Back";
	public static string str_Front = "_Front";
	public static string str_Slim = "_Slim";
	public static string str_Bald = "_Bald";
	public static string str_Plump = "_Plump";
	public static string str_Idle = "_Idle";
	public static string str_Stun = "_Stun";
	public static string str_Pick_Up = "_Pick_Up";
	public static string str_Squat = "_Squat";
	public static string str_Ready = "_Ready";
	public static string str_Carry = "_Carry";
	public static string str_Walk = "_Walk";
	public static string str_Run = "_Run";
	public static string str_Dash = "_Dash";
	public static string str_Brake = "_Brake";
	public static string str_Slide = "_Slide";
	public static string str_Climb = "_Climb";
	public static string str_Jump = "_Jump";
	public static string str_Fly = "_Fly";
	public static string str_Stretch_Front = "_Stretch_Front";
	public static string str_Press_Down_Hip = "_Press_Down_Hip";
	public static string str_Tumble = "_Tumble";
	public static string str_Swim = "_Swim";
	public static string str_Water = "_Water";
	public static string str_Action = "_Action";
	public static string str_Fart = "_Fart";
	public static string str_Stand = "_Stand";
	public static string str_Slant = "_Slant";
	public static string str_Drink = "_Drink";
	public static string str_Clink = "_Clink";
	public static string str_Kiss = "_Kiss";
	public static string str_Give = "_Give";
	public static string str_Sneeze = "_Sneeze";
	public static string str_Sweep = "_Sweep";
	public static string str_Watering = "_Watering";
	public static string str_Blow_Bubble = "_Blow_Bubble";
	public static string str_Slash = "_Slash";
	public static string str_Gun = "_Gun";
	public static string str_Shoot = "_Shoot";
	public static string str_Throw = "_Throw";
	public static string str_Charge = "_Charge";
	public static string str_Sit = "_Sit";
	public static string str_Kneel = "_Kneel";
	public static string str_Kowtow = "_Kowtow";
	public static string str_Uplift = "_Uplift";
	public static string str_Sleep = "_Sleep";
	public static string str_Defecate = "_Defecate";
	public static string str_Tissue = "_Tissue";
	public static string str_Brush = "_Brush";
	public static string str_Drop = "_Drop";
	public static string str_Swing = "_Swing";
	public static string str_Piano = "_Piano";
	public static string str_Drum_Kit = "_Drum_Kit";
	public static string str_Temple_Block = "_Temple_Block";
	public static string str_Taiko = "_Taiko";
	public static string str_Hit = "_Hit";
	public static string str_Dong = "_Dong";
	public static string str_Ka = "_Ka";
	public static string str_Tourist_Train = "_Tourist_Train";
	public static string str_Loop = "_Loop";
	public static string str_Eat = "_Eat";
	public static string str_Flounder = "_Flounder";
	public static string str_Change_Direction = "_Change_Direction";
	public static string str_Perk = "_Perk";
	public static string str_Observe = "_Observe";
	public static string str_Shrink = "_Shrink";
	public static string str_Turn_Over = "_Turn_Over";
	public static string str_Grounded = "_Grounded";
	public static string str_Claw = "_Claw";
	public static string str_Inside = "_Inside";
	public static string str_Outside = "_Outside";
	// Values.
	private static int End_(int Length, int End)
	{
		// Turns an inclusive End into an exclusive loop bound. End 0 means "up to Length"; any
		// other End becomes End + 1. Example: with Length 10, End 0 gives 10 and End 3 gives 4, so
		// a loop from Start visits up to index 3. Because 0 already means "all", index 0 can never
		// be requested as the last index.
		int End_;
		if (End == 0)
		{
			End_ = Length;
		}
		else
		{
			End_ = End + 1;
		}
		return End_;
	}
	// Set.
	public static void Set(ref bool A, bool B)
	{
		// Writes only when the values differ; the result is the same as a plain assignment.
		if (A != B)
		{
			A = B;
		}
	}
	/// <summary>
	/// Sets every element of A to B.
	/// </summary>
	public static void Sets(ref bool[] A, bool B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			Set(ref A[a], B);
		}
	}
	/// <summary>
	/// Copies element by element over the indexes that both arrays have. If B is shorter, the tail
	/// of A keeps its old values; extra elements of B are ignored.
	/// </summary>
	public static void Sets(ref bool[] A, bool[] B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			if (B.Length > a)
			{
				Set(ref A[a], B[a]);
			}
		}
	}
	/// <summary>
	/// Sets every element of every inner array; a null inner array throws.
	/// </summary>
	public static void Setss(ref bool[][] A, bool B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			for (int b = 0; b < A[a].Length; b++)
			{
				Set(ref A[a][b], B);
			}
		}
	}
	public static void Set(ref int A, int B)
	{
		if (A != B)
		{
			A = B;
		}
	}
	public static void Sets(ref int[] A, int B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			Set(ref A[a], B);
		}
	}
	public static void Sets(ref int[] A, int[] B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			if (B.Length > a)
			{
				Set(ref A[a], B[a]);
			}
		}
	}
	public static void Set(ref float A, float B)
	{
		if (A != B)
		{
			A = B;
		}
	}
	public static void Sets(ref float[] A, float[] B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			if (B.Length > a)
			{
				Set(ref A[a], B[a]);
			}
		}
	}
	public static void Set(ref string A, string B)
	{
		if (A != B)
		{
			A = B;
		}
	}
	public static void Sets(ref string[] A, string B, int Start = 0, int End = 0)
	{
		// The bound comes from End_, and the loop breaks at the first index past A.Length, so an
		// End beyond the array is harmless. Example: length 5, Start 2, End 0 sets indexes 2, 3
		// and 4.
		for (int a = End_(A.Length, End), b = Start; b < a; b++)
		{
			if (A.Length > b)
			{
				Set(ref A[b], B);
			}
			else
			{
				break;
			}
		}
	}
	public static void Sets(ref string[] A, string[] B, int Start = 0, int End = 0)
	{
		// Breaks at the first index that either array lacks. Example: A of length 5, B of length 3
		// and End 0 copies indexes 0 to 2 and then stops.
		for (int a = End_(A.Length, End), b = Start; b < a; b++)
		{
			if (A.Length > b && B.Length > b)
			{
				Set(ref A[b], B[b]);
			}
			else
			{
				break;
			}
		}
	}
	/// <summary>
	/// Same as the array-to-array copy, but reads from a List; elements of A past B.Count keep
	/// their values.
	/// </summary>
	public static void Sets(ref string[] A, List<string> B)
	{
		for (int a = 0; a < A.Length; a++)
		{
			if (B.Count > a)
			{
				Set(ref A[a], B[a]);
			}
		}
	}
	public static void Set(ref Vector2 A, Vector2 B)
	{
		// Unity's == for Vector2, Rect and Color compares within a small tolerance, so a change
		// smaller than that tolerance is not written.
		if (A != B)
		{
			A = B;
		}
	}
	public static void Set(ref Rect A, Rect B)
	{
		if (A != B)
		{
			A = B;
		}
	}
	public static void Set(ref Color A, Color B)
	{
		if (A != B)
		{
			A = B;
		}
	}
	/// <summary>
	/// Writes B into both components, e.g. 3 becomes (3, 3).
	/// </summary>
	public static void Set(ref Vector2 A, float B)
	{
		A = new Vector2(B, B);
	}
	/// <summary>
	/// Generic fallback; it assigns with no comparison.
	/// </summary>
	public static void Set<T>(ref T A, T B)
	{
		A = B;
	}
	// System - Change.
	//- Position.
	public static void Add(ref float A, float Add_)
	{
		A += Add_;
	}
	public static void Zero(ref int A)
	{
		if (A != 0)
		{
			A = 0;
		}
	}
	public static void Zero(ref float A)
	{
		if (A != 0f)
		{
			A = 0f;
		}
	}
	public static void Zero(ref Vector2 A)
	{
		// Compares each component exactly, unlike Unity's tolerant == used by Set(ref Vector2,
		// ...).
		if (A.x != 0f || A.y != 0f)
		{
			A = Vector2.zero;
		}
	}
	public static void Zeros(ref int[] A)
	{
		for (int a = 0; a < A.Length; a++)
		{
			Zero(ref A[a]);
		}
	}
	public static void Zeros(ref float[] A)
	{
		for (int a = 0; a < A.Length; a++)
		{
			Zero(ref A[a]);
		}
	}
	/// <summary>
	/// Writes 1 only when the value is not already 1.
	/// </summary>
	public static void One(ref int A)
	{
		if (A != 1)
		{
			A = 1;
		}
	}
	public static void One(ref float A)
	{
		if (A != 1f)
		{
			A = 1f;
		}
	}
	//- Bool.
	public static void True(ref bool A)
	{
		A = true;
	}
	public static void Trues(ref bool[] A)
	{
		for (int a = 0; a < A.Length; a++)
		{
			A[a] = true;
		}
	}
	/// <summary>
	/// activeSelf is the object's own flag, whatever its parents' state, so this only changes the
	/// object's own switch.
	/// </summary>
	public static void True(GameObject A)
	{
		if (!A.activeSelf)
		{
			A.SetActive(true);
		}
	}
	/// <summary>
	/// Activates objects from Start to End using the End_ rule, and stops at the array's end.
	/// </summary>
	public static void Trues(GameObject[] A, int Start = 0, int End = 0)
	{
		for (int a = End_(A.Length, End), b = Start; b < a; b++)
		{
			if (A.Length > b)
			{
				True(A[b]);
			}
			else
			{
				break;
			}
		}
	}
	public static void False(ref bool A)
	{
		A = false;
	}
	/// <summary>
	/// Clears every element from Start to the end of the array; an empty array or a Start past the
	/// end does nothing.
	/// </summary>
	public static void Falses(ref bool[] A, int Start = 0)
	{
		for (int a = Start; a < A.Length; a++)
		{
			A[a] = false;
		}
	}
	/// <summary>
	/// Clears every inner array completely; a null inner array throws.
	/// </summary>
	public static void Falsess(ref bool[][] Bool)
	{
		for (int a = 0; a < Bool.Length; a++)
		{
			Falses(ref Bool[a]);
		}
	}
	public static void False(GameObject A)
	{
		if (A.activeSelf)
		{
			A.SetActive(false);
		}
	}
	public static void Falses(GameObject[] A, int Start = 0, int End = 0)
	{
		for (int a = End_(A.Length, End), b = Start; b < a; b++)
		{
			if (A.Length > b)
			{
				False(A[b]);
			}
			else
			{
				break;
			}
		}
	}
	//- Active.
	public static void Active(GameObject Object, bool Bool = true)
	{
		// Bool picks the target state, and SetActive is called only when activeSelf differs from
		// it.
		if (Bool)
		{
			if (!Object.activeSelf)
			{
				Object.SetActive(true);
			}
		}
		else
		{
			if (Object.activeSelf)
			{
				Object.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Sets the flag to Set_, writing only on change.
	/// </summary>
	public static void Active(ref bool Bool, bool Set_ = true)
	{
		if (Set_)
		{
			if (!Bool)
			{
				Bool = true;
			}
		}
		else
		{
			if (Bool)
			{
				Bool = false;
			}
		}
	}
	/// <summary>
	/// Applies Active to Objects from Start through End (End_ rule), and breaks at the array's end.
	/// </summary>
	public static void Actives(GameObject[] Objects, bool Bool = true, int Start = 0, int End = 0)
	{
		for (int a = End_(Objects.Length, End), b = Start; b < a; b++)
		{
			if (Objects.Length > b)
			{
				Active(Objects[b], Bool);
			}
			else
			{
				break;
			}
		}
	}
	public static void Actives(ref bool[] Bool, bool Set = true, int Start = 0, int End = 0)
	{
		// Writes the same state into each flag in the range.
		for (int a = End_(Bool.Length, End), b = Start; b < a; b++)
		{
			if (Bool.Length > b)
			{
				Active(ref Bool[b], Set);
			}
			else
			{
				break;
			}
		}
	}
	public static void Actives(ref bool[] Bool_1, bool[] Bool_2, int Start = 0, int End = 0)
	{
		// The bound is computed from Bool_2's length, not Bool_1's, and the loop breaks at the
		// first index either array lacks. Bool_1[b] takes Bool_2[b].
		for (int a = End_(Bool_2.Length, End), b = Start; b < a; b++)
		{
			if (Bool_1.Length > b && Bool_2.Length > b)
			{
				Active(ref Bool_1[b], Bool_2[b]);
			}
			else
			{
				break;
			}
		}
	}
	//- Switch.
	public static void Switch(ref bool Bool)
	{
		// Toggles the flag.
		if (!Bool)
		{
			Bool = true;
		}
		else
		{
			Bool = false;
		}
	}
	public static void Switch(ref int Value)
	{
		// Only off (0) becomes on; any other value, e.g. 5, becomes off.
		if (Value == off)
		{
			Value = on;
		}
		else
		{
			Value = off;
		}
	}
	//- Game object.
	public static void Parent(GameObject Object_Child, GameObject Object_Parent)
	{
		// Assigning transform.parent keeps the child's world position, so its local values change.
		// ObjInstantiate resets them afterwards.
		Object_Child.transform.parent = Object_Parent.transform;
	}
	// Object - Change.
	//- Position.
	public static void PosSet(GameObject Object, Vector3 Position)
	{
		// Only x and y of Position are compared and written; Position.z is ignored and z is taken
		// from Object.PosZ().
		if (Object.transform.localPosition.x != Position.x || Object.transform.localPosition.y != Position.y)
		{
			Object.transform.localPosition = new Vector3(Position.x, Position.y, Object.PosZ());
		}
	}
	public static void PosSet(GameObject Object, Vector2 Position)
	{
		if (Object.transform.localPosition.x != Position.x || Object.transform.localPosition.y != Position.y)
		{
			Object.transform.localPosition = new Vector3(Position.x, Position.y, Object.PosZ());
		}
	}
	public static void PosSet(GameObject Object, float Pos_X, float Pos_Y)
	{
		if (Object.transform.localPosition.x != Pos_X || Object.transform.localPosition.y != Pos_Y)
		{
			Object.transform.localPosition = new Vector3(Pos_X, Pos_Y, Object.PosZ());
		}
	}
	/// <summary>
	/// Moves each object from index Start to the end to the same local x and y.
	/// </summary>
	public static void PosSets(GameObject[] Object, Vector2 Position, int Start = 0)
	{
		for (int a = Start; a < Object.Length; a++)
		{
			PosSet(Object[a], Position);
		}
	}
	/// <summary>
	/// Changes local x only; y and z come from the object's current PosY() and PosZ().
	/// </summary>
	public static void PosSetX(GameObject Object, float Pos_X)
	{
		if (Object.transform.localPosition.x != Pos_X)
		{
			Object.transform.localPosition = new Vector3(Pos_X, Object.PosY(), Object.PosZ());
		}
	}
	public static void PosSetsX(GameObject[] Object, float Pos_X)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			PosSetX(Object[a], Pos_X);
		}
	}
	public static void PosSetY(GameObject Object, float Pos_Y)
	{
		if (Object.transform.localPosition.y != Pos_Y)
		{
			Object.transform.localPosition = new Vector3(Object.PosX(), Pos_Y, Object.PosZ());
		}
	}
	public static void PosSetsY(GameObject[] Object, float Pos_Y)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			PosSetY(Object[a], Pos_Y);
		}
	}
	/// <summary>
	/// Plain Vector2 helpers that write through the ref with no change check.
	/// </summary>
	public static void PosSet(ref Vector2 Position, float Pos_X, float Pos_Y)
	{
		Position = new Vector2(Pos_X, Pos_Y);
	}
	public static void PosSetX(ref Vector2 Position, float Pos_X)
	{
		Position.x = Pos_X;
	}
	public static void PosSetY(ref Vector2 Position, float Pos_Y)
	{
		Position.y = Pos_Y;
	}
	/// <summary>
	/// Unlike PosSet, this clears z as well as x and y.
	/// </summary>
	public static void PosZero(GameObject Object)
	{
		if (Object.transform.localPosition != Vector3.zero)
		{
			Object.transform.localPosition = Vector3.zero;
		}
	}
	public static void PosZeros(GameObject[] Object)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			PosZero(Object[a]);
		}
	}
	/// <summary>
	/// Goes through PosSetX, so y and z are kept.
	/// </summary>
	public static void PosZeroX(GameObject Object)
	{
		if (Object.transform.localPosition.x != 0f)
		{
			PosSetX(Object, 0f);
		}
	}
	public static void PosZerosX(GameObject[] Object)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			PosZeroX(Object[a]);
		}
	}
	public static void PosZeroY(GameObject Object)
	{
		if (Object.transform.localPosition.y != 0f)
		{
			PosSetY(Object, 0f);
		}
	}
	public static void PosZerosY(GameObject[] Object)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			PosZeroY(Object[a]);
		}
	}
	/// <summary>
	/// A relative move with no change check: each call adds the offset again, so calling it once
	/// per frame moves the object by Pos every frame.
	/// </summary>
	public static void PosAdd(GameObject Object, Vector2 Pos)
	{
		Object.transform.localPosition = new Vector3(Object.PosX() + Pos.x, Object.PosY() + Pos.y, Object.PosZ());
	}
	public static void PosAdd(GameObject Object, float Pos_X, float Pos_Y)
	{
		Object.transform.localPosition = new Vector3(Object.PosX() + Pos_X, Object.PosY() + Pos_Y, Object.PosZ());
	}
	/// <summary>
	/// Adds the same offset to each object from Start to the end.
	/// </summary>
	public static void PosAdds(GameObject[] Object, Vector2 Position, int Start = 0)
	{
		for (int a = Start; a < Object.Length; a++)
		{
			PosAdd(Object[a], Position);
		}
	}
	public static void PosAddX(GameObject Object, float Pos_X)
	{
		Object.transform.localPosition = new Vector3(Object.PosX() + Pos_X, Object.PosY(), Object.PosZ());
	}
	public static void PosAddY(GameObject Object, float Pos_Y)
	{
		Object.transform.localPosition = new Vector3(Object.PosX(), Object.PosY() + Pos_Y, Object.PosZ());
	}
	/// <summary>
	/// Adds Pos to the caller's vector in place.
	/// </summary>
	public static void PosAdd(ref Vector2 Position, Vector2 Pos)
	{
		Position += Pos;
	}
	public static void PosAddY(ref Vector2 Position, float Pos_Y)
	{
		Position.y += Pos_Y;
	}
	public static void PosAddsX(GameObject[] Object, float Pos_X)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			PosAddX(Object[a], Pos_X);
		}
	}
	//- Vector.
	public static void VectorAdd(Vector2 Vector, float X, float Y)
	{
		Vector = new Vector2(Vector.x + X, Vector.y + Y);
	}
	public static void VectorAddX(ref Vector2 Vector, float X)
	{
		// Adds X to the x component through the ref; Vector_Loop uses it to wrap x.
		Vector = new Vector2(Vector.x + X, Vector.y);
	}
	public static void VectorAddY(Vector2 Vector, float Y)
	{
		Vector = new Vector2(Vector.x, Vector.y + Y);
	}
	//- Angle.
	public static void AngleSet(GameObject Object, float Angle)
	{
		// Changes only the z Euler angle; x and y are carried over from AngleX() and AngleY().
		if (Object.transform.localEulerAngles.z != Angle)
		{
			Object.transform.localEulerAngles = new Vector3(Object.AngleX(), Object.AngleY(), Angle);
		}
	}
	public static void AngleSets(GameObject[] Objects, float Angle)
	{
		for (int a = 0; a < Objects.Length; a++)
		{
			AngleSet(Objects[a], Angle);
		}
	}
	/// <summary>
	/// Adds to the z angle on every call, with no change check.
	/// </summary>
	public static void AngleAdd(GameObject Object, float Angle)
	{
		Object.transform.localEulerAngles = new Vector3(Object.AngleX(), Object.AngleY(), Object.AngleZ() + Angle);
	}
	public static float AngleToward(Vector2 Start, Vector2 Target)
	{
		// Vector2.Angle returns an unsigned angle from 0 to 180 between the offset and straight
		// up, so the side of the target picks the sign. The result is the counterclockwise angle
		// from +x in degrees. Examples: target to the right gives 0, straight up gives 90, to the
		// left gives 180, straight down gives -90 (x is equal, so the first branch applies), and
		// (-1,-1) from the origin gives 225. The range is -90 to 270; AnglePositive brings
		// negatives to 0–360.
		Vector2 Vector = Target - Start;
		float Angle = Vector2.Angle(Vector, new Vector2(0f, 1f));
		float Angle_ = 0f;
		if (Target.x >= Start.x)
		{
			Angle_ = 90f - Angle;
		}
		else
		{
			Angle_ = 90f + Angle;
		}
		return Angle_;
	}
	public static float AngleMoveAngle(float Angle)
	{
		// Adds a quarter turn short of a full turn and converts to radians, e.g. 0 degrees gives
		// 270 degrees, about 4.712 rad. The input for AngleMove.
		return (Angle + 270f) * Mathf.Deg2Rad;
	}
	public static Vector2 AngleMove(float Length, float Angle)
	{
		// With an angle from AngleMoveAngle(t), -sin(t + 270°) = cos t and cos(t + 270°) = sin t,
		// so the result is (cos t, sin t) times Length. Example: t = 0 gives (Length, 0) and t =
		// 90 gives (0, Length). Together with AngleToward, this yields a step of Length toward a
		// target.
		return new Vector2(-Mathf.Sin(Angle) * Length, Mathf.Cos(Angle) * Length);
	}
	public static void AnglePositive(ref int Angle)
	{
		// Adds one full turn only, e.g. -90 becomes 270; values below -360 stay negative.
		if (Angle < 0)
		{
			Angle += 360;
		}
	}
	public static void AnglePositive(ref float Angle)
	{
		if (Angle < 0)
		{
			Angle += 360;
		}
	}
	public static void AngleZero(GameObject Object)
	{
		// Clears all three Euler angles when any of them is not zero.
		if (Object.transform.localEulerAngles != Vector3.zero)
		{
			Object.transform.localEulerAngles = Vector3.zero;
		}
	}
	//- Scale.
	public static void ScaleSet(GameObject Object, float Scale)
	{
		// Uniform x and y scale; z is kept from ScaleZ().
		if (Object.transform.localScale.x != Scale || Object.transform.localScale.y != Scale)
		{
			Object.transform.localScale = new Vector3(Scale, Scale, Object.ScaleZ());
		}
	}
	public static void ScaleSet(GameObject Object, Vector2 Scale)
	{
		if (Object.transform.localScale.x != Scale.x || Object.transform.localScale.y != Scale.y)
		{
			Object.transform.localScale = new Vector3(Scale.x, Scale.y, Object.ScaleZ());
		}
	}
	/// <summary>
	/// Applies the same uniform x and y scale to every object.
	/// </summary>
	public static void ScaleSets(GameObject[] Object, float Scale)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			ScaleSet(Object[a], Scale);
		}
	}
	/// <summary>
	/// Separate x and y scales; z is kept from ScaleZ().
	/// </summary>
	public static void ScaleSetXY(GameObject Object, float Scale_X, float Scale_Y)
	{
		if (Object.transform.localScale.x != Scale_X || Object.transform.localScale.y != Scale_Y)
		{
			Object.transform.localScale = new Vector3(Scale_X, Scale_Y, Object.ScaleZ());
		}
	}
	public static void ScaleSetsXY(GameObject[] Objects, float Scale_X, float Scale_Y)
	{
		for (int a = 0; a < Objects.Length; a++)
		{
			ScaleSetXY(Objects[a], Scale_X, Scale_Y);
		}
	}
	/// <summary>
	/// Changes x scale only; y and z come from the object's current values.
	/// </summary>
	public static void ScaleSetX(GameObject Object, float Scale_X)
	{
		if (Object.transform.localScale.x != Scale_X)
		{
			Object.transform.localScale = new Vector3(Scale_X, Object.ScaleY(), Object.ScaleZ());
		}
	}
	public static void ScaleSetsX(GameObject[] Objects, float Scale_X)
	{
		for (int a = 0; a < Objects.Length; a++)
		{
			ScaleSetX(Objects[a], Scale_X);
		}
	}
	/// <summary>
	/// Changes y scale only; x and z come from the object's current values.
	/// </summary>
	public static void ScaleSetY(GameObject Object, float Scale_Y)
	{
		if (Object.transform.localScale.y != Scale_Y)
		{
			Object.transform.localScale = new Vector3(Object.ScaleX(), Scale_Y, Object.ScaleZ());
		}
	}
	public static void ScaleSetsY(GameObject[] Objects, float Scale_Y)
	{
		for (int a = 0; a < Objects.Length; a++)
		{
			ScaleSetY(Objects[a], Scale_Y);
		}
	}
	public static void ScaleZero(GameObject Object)
	{
		// Collapses x and y to zero but keeps z.
		if (Object.transform.localScale.x != 0f || Object.transform.localScale.y != 0f)
		{
			Object.transform.localScale = new Vector3(0f, 0f, Object.ScaleZ());
		}
	}
	public static void ScaleOne(GameObject Object)
	{
		// Resets all three axes, z included, to 1.
		if (Object.transform.localScale != Vector3.one)
		{
			Object.transform.localScale = Vector3.one;
		}
	}
	public static void ScaleMultiply(GameObject Object, float Scale)
	{
		// Multiplies the current x and y scale on every call, with no change check; z is
		// untouched.
		Object.transform.localScale = new Vector3(Object.ScaleX() * Scale, Object.ScaleY() * Scale, Object.ScaleZ());
	}
	public static void ScaleMultiplyXY(GameObject Object, float Scale_X, float Scale_Y)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX() * Scale_X, Object.ScaleY() * Scale_Y, Object.ScaleZ());
	}
	public static void ScaleMultiplyX(GameObject Object, float Scale_X)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX() * Scale_X, Object.ScaleY(), Object.ScaleZ());
	}
	/// <summary>
	/// Multiplies the x scale of every object in the array.
	/// </summary>
	public static void ScaleMultiplysX(GameObject[] Object, float Scale_X)
	{
		for (int a = 0; a < Object.Length; a++)
		{
			ScaleMultiplyX(Object[a], Scale_X);
		}
	}
	public static void ScaleMultiplyY(GameObject Object, float Scale_Y)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX(), Object.ScaleY() * Scale_Y, Object.ScaleZ());
	}
	/// <summary>
	/// Adds to x and y scale on every call; z is untouched.
	/// </summary>
	public static void ScaleAdd(GameObject Object, float Scale)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX() + Scale, Object.ScaleY() + Scale, Object.ScaleZ());
	}
	public static void ScaleAddX(GameObject Object, float Scale_X)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX() + Scale_X, Object.ScaleY(), Object.ScaleZ());
	}
	public static void ScaleAddY(GameObject Object, float Scale_Y)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX(), Object.ScaleY() + Scale_Y, Object.ScaleZ());
	}
	public static void ScaleAddXY(GameObject Object, float Scale_X, float Scale_Y)
	{
		Object.transform.localScale = new Vector3(Object.ScaleX() + Scale_X, Object.ScaleY() + Scale_Y, Object.ScaleZ());
	}
	//- Etc.
	public static void ObjReset(GameObject Object)
	{
		// Gives the object an identity local transform: position 0, rotation 0, scale 1. Each
		// property is written only if it differs.
		if (Object.transform.localPosition != Vector3.zero)
		{
			Object.transform.localPosition = Vector3.zero;
		}
		if (Object.transform.localEulerAngles != Vector3.zero)
		{
			Object.transform.localEulerAngles = Vector3.zero;
		}
		if (Object.transform.localScale != Vector3.one)
		{
			Object.transform.localScale = Vector3.one;
		}
	}
	// Collider.
	//- Enable.
	public static void Collider_Enable(ref BoxCollider Collider, bool Enable)
	{
		// Writes enabled with no change check.
		Collider.enabled = Enable;
	}
	public static void Colliders_Enable(ref BoxCollider[] Colliders, bool Enable)
	{
		for (int a = 0; a < Colliders.Length; a++)
		{
			Collider_Enable(ref Colliders[a], Enable);
		}
	}
	//- Center.
	public static void Collider_Center_X(ref BoxCollider Collider, float X)
	{
		// Rebuilds center with a new x; y and z are kept.
		if (Collider.center.x != X)
		{
			Collider.center = new Vector3(X, Collider.center.y, Collider.center.z);
		}
	}
	public static void Collider_Center_Y(ref BoxCollider Collider, float Y)
	{
		if (Collider.center.y != Y)
		{
			Collider.center = new Vector3(Collider.center.x, Y, Collider.center.z);
		}
	}
	public static void Colliders_Center_X(ref BoxCollider[] Colliders, float X)
	{
		for (int a = 0; a < Colliders.Length; a++)
		{
			Collider_Center_X(ref Colliders[a], X);
		}
	}
	public static void Colliders_Center_Y(ref BoxCollider[] Colliders, float Y)
	{
		for (int a = 0; a < Colliders.Length; a++)
		{
			Collider_Center_Y(ref Colliders[a], Y);
		}
	}
	//- Size.
	public static void Collider_Size(ref BoxCollider Collider, float X, float Y)
	{
		// Sets x and y of the box size; the z depth is kept.
		if (Collider.size.x != X || Collider.size.y != Y)
		{
			Collider.size = new Vector3(X, Y, Collider.size.z);
		}
	}
	public static void Collider_Size_X(ref BoxCollider Collider, float X)
	{
		if (Collider.size.x != X)
		{
			Collider.size = new Vector3(X, Collider.size.y, Collider.size.z);
		}
	}
	public static void Collider_Size_Y(ref BoxCollider Collider, float Y)
	{
		if (Collider.size.y != Y)
		{
			Collider.size = new Vector3(Collider.size.x, Y, Collider.size.z);
		}
	}
	// Game object.
	public static bool Term__ObjInstantiate(ref GameObject Object, GameObject Prefab, GameObject Parent, string Name = "Prefab")
	{
		// Instantiates only when the slot is empty. Unity's overloaded == also treats a destroyed
		// object as null, so a destroyed instance is recreated. Returns true only when a new
		// object was made.
		if (Object == null)
		{
			ObjInstantiate(ref Object, Prefab, Parent, Name);
			return true;
		}
		else
		{
			return false;
		}
	}
	public static void ObjInstantiate(ref GameObject Object, GameObject Prefab, GameObject Parent_, string Name = "Prefab")
	{
		// Clones Prefab, names it, parents it under Parent_, then resets its local transform.
		Object = Instantiate(Prefab) as GameObject;
		Object.name = Name;
		Parent(Object, Parent_);
		// Needed because Parent keeps the world position: without the reset the clone keeps the
		// prefab's world placement instead of sitting at the parent's origin with identity
		// rotation and unit scale.
		ObjReset(Object);
	}
	// NGUI.
	//- Sprite - Set.
	//-- Size.
	public static void Sprite_Width(ref UISprite Sprite, int Width)
	{
		// Writes the NGUI width only when it differs.
		if (Sprite.width != Width)
		{
			Sprite.width = Width;
		}
	}
	public static void Sprites_Width(ref UISprite[] Sprite, int Width)
	{
		for (int a = 0; a < Sprite.Length; a++)
		{
			Sprite_Width(ref Sprite[a], Width);
		}
	}
	public static void Sprite_Height(ref UISprite Sprite, int Size)
	{
		if (Sprite.height != Size)
		{
			Sprite.height = Size;
		}
	}
	public static void Sprites_Height(ref UISprite[] Sprite, int Height)
	{
		for (int a = 0; a < Sprite.Length; a++)
		{
			Sprite_Height(ref Sprite[a], Height);
		}
	}
	/// <summary>
	/// Square size: the same value for width and height.
	/// </summary>
	public static void Sprite_Size(ref UISprite Sprite, int Size)
	{
		Sprite_Width(ref Sprite, Size);
		Sprite_Height(ref Sprite, Size);
	}
	public static void Sprite_Size(ref UISprite Sprite, int Width, int Height)
	{
		Sprite_Width(ref Sprite, Width);
		Sprite_Height(ref Sprite, Height);
	}
	public static void Sprite_Size(ref UISprite Sprite, Vector2 Size)
	{
		// The casts truncate, so (10.9, 4.2) becomes 10 by 4.
		Sprite_Size(ref Sprite, (int)Size.x, (int)Size.y);
	}
	public static void Sprite_Size(GameObject Object, ref UISprite Sprite, Vector2 Size)
	{
		// Splits each axis into an integer pixel size and a transform scale using Sprite_Size_,
		// then puts the scale on Object. Example: (0.5, 3): width 0.5 ≤ 1 becomes size 2 with
		// scale 0.25, and height 3 is whole and stays 3 with scale 1. The sprite is 2 by 3 pixels,
		// scaled to show as 0.5 by 3. A width of 2.5 becomes size 5 with scale 0.5.
		float Width = Size.x;
		float Height = Size.y;
		float W = 1f;
		float H = 1f;
		Sprite_Size_(ref Width, ref W);
		Sprite_Size_(ref Height, ref H);
		ScaleSetXY(Object, W, H);
		Sprite_Size(ref Sprite, (int)Width, (int)Height);
	}
	public static void Sprite_Size(GameObject Object, ref UISprite Sprite, int Size)
	{
		// Square version of the same split, starting from one integer size.
		float Width = Size;
		float Height = Size;
		float W = 1f;
		float H = 1f;
		Sprite_Size_(ref Width, ref W);
		Sprite_Size_(ref Height, ref H);
		ScaleSetXY(Object, W, H);
		Sprite_Size(ref Sprite, (int)Width, (int)Height);
	}
	private static void Sprite_Size_(ref float Size, ref float Scale)
	{
		// Three cases. A Value ≤ 1 becomes size 2 with scale Value / 2, e.g. 1 gives 2 and 0.5. A
		// whole Value above 1 keeps its size with scale 1. A fractional Value above 1 is doubled
		// with scale 0.5, e.g. 2.5 gives 5 and 0.5. The caller then truncates the size to an int.
		float Value = Size;
		float Decimal = 1f;
		if (Value <= 1f)
		{
			Set(ref Size, 2f);
			Set(ref Scale, Value / Size);
		}
		else
		{
			float Decimal_ = Value % Decimal;
			if (Decimal_ == 0f)
			{
				Set(ref Size, Size);
				Set(ref Scale, 1f);
			}
			else
			{
				Set(ref Size, Size * 2f);
				Set(ref Scale, 0.5f);
			}
		}
	}
	public static void Sprites_Size(ref UISprite[] Sprite, int Width, int Height, int Start = 0, int End = 0)
	{
		// Range from Start to End with the End_ rule; breaks at the array's end.
		for (int a = End_(Sprite.Length, End), b = Start; b < a; b++)
		{
			if (Sprite.Length > b)
			{
				Sprite_Size(ref Sprite[b], Width, Height);
			}
			else
			{
				break;
			}
		}
	}
	public static void Sprites_Size(ref UISprite[] Sprite, float Width, float Height, int Start = 0, int End = 0)
	{
		// Truncates both floats to int before sizing.
		Sprites_Size(ref Sprite, (int)Width, (int)Height, Start, End);
	}
	/// <summary>
	/// Each sprite in the range gets the Vector2 size, truncated by the single-sprite overload.
	/// </summary>
	public static void Sprites_Size(ref UISprite[] Sprite, Vector2 Size, int Start = 0, int End = 0)
	{
		for (int a = End_(Sprite.Length, End), b = Start; b < a; b++)
		{
			if (Sprite.Length > b)
			{
				Sprite_Size(ref Sprite[b], Size);
			}
			else
			{
				break;
			}
		}
	}
	//-- Alpha.
	public static void Sprite_Alpha(ref UISprite Sprite, float Alpha = 1f)
	{
		// Writes alpha only on change.
		if (Sprite.alpha != Alpha)
		{
			Sprite.alpha = Alpha;
		}
	}
	public static void Sprites_Alpha(ref UISprite[] Sprites, float Alpha = 1f, int Start = 0, int End = 0)
	{
		// Same End rule as End_, but an index past the array is skipped rather than ending the
		// loop; the result is the same.
		int End_ = 0;
		if (End == 0)
		{
			End_ = Sprites.Length;
		}
		else
		{
			End_ = End + 1;
		}
		for (int a = Start; a < End_; a++)
		{
			if (Sprites.Length > a)
			{
				Sprite_Alpha(ref Sprites[a], Alpha);
			}
		}
	}
	/// <summary>
	/// Gives each sprite its own alpha; sprites past Alpha's length keep theirs.
	/// </summary>
	public static void Sprites_Alpha(ref UISprite[] Sprites, float[] Alpha)
	{
		for (int a = 0; a < Sprites.Length; a++)
		{
			if (Alpha.Length > a)
			{
				Sprite_Alpha(ref Sprites[a], Alpha[a]);
			}
		}
	}
	/// <summary>
	/// Sets every sprite in every inner array, using the default full range.
	/// </summary>
	public static void Spritess_Alpha(ref UISprite[][] Sprites, float Alpha = 1f)
	{
		for (int a = 0; a < Sprites.Length; a++)
		{
			Sprites_Alpha(ref Sprites[a], Alpha);
		}
	}
	public static void Sprite_Alpha_Add(ref UISprite Sprite, float Add)
	{
		// Adds with no clamp in this code, so repeated calls can go outside 0 to 1 as far as
		// NGUI's setter allows.
		Sprite.alpha += Add;
	}
	//-- Color.
	public static void Sprite_Color(ref UISprite Sprite, Color Color_)
	{
		// Compares with Unity's tolerant Color ==.
		if (Sprite.color != Color_)
		{
			Sprite.color = Color_;
		}
	}
	public static void Sprite_Color(ref UISprite Sprite, Color Color_, float Alpha = 1f)
	{
		// Keeps Color_'s RGB but replaces its alpha with Alpha.
		Color Color = new Color(Color_.r, Color_.g, Color_.b, Alpha);
		if (Sprite.color != Color)
		{
			Sprite.color = Color;
		}
	}
	public static void Sprite_Color(ref UISprite Sprite, float Color_, float Alpha = 1f)
	{
		// Builds a grey from one channel value, e.g. 0.5 gives (0.5, 0.5, 0.5, Alpha).
		Color Color = new Color(Color_, Color_, Color_, Alpha);
		if (Sprite.color != Color)
		{
			Sprite.color = Color;
		}
	}
	public static void Sprites_Color(ref UISprite[] Sprite, Color Color_, int Start = 0, int End = 0)
	{
		// Range rule as in Sprites_Alpha; each sprite in range gets the same colour.
		int End_ = 0;
		if (End == 0)
		{
			End_ = Sprite.Length;
		}
		else
		{
			End_ = End + 1;
		}
		for (int a = Start; a < End_; a++)
		{
			if (Sprite.Length > a)
			{
				Sprite_Color(ref Sprite[a], Color_);
			}
		}
	}
	public static void Sprites_Color(ref UISprite[] Sprite, float Color_, int Start = 0, int End = 0)
	{
		// Each sprite in range gets the grey made from Color_, with the default alpha of 1.
		int End_ = 0;
		if (End == 0)
		{
			End_ = Sprite.Length;
		}
		else
		{
			End_ = End + 1;
		}
		for (int a = Start; a < End_; a++)
		{
			if (Sprite.Length > a)
			{
				Sprite_Color(ref Sprite[a], Color_);
			}
		}
	}
	public static void Sprites_Color(ref UISprite[] Sprites, Color[] Colors)
	{
		// Pairs sprites and colours by index and stops at the end of the shorter array.
		for (int a = 0; a < Sprites.Length; a++)
		{
			if (Colors.Length > a)
			{
				Sprite_Color(ref Sprites[a], Colors[a]);
			}
			else
			{
				break;
			}
		}
	}
	public static void Spritess_Color(ref UISprite[][] Sprites, Color Color_, float Alpha = 1f)
	{
		// Every sprite in the jagged array gets Color_ with its alpha replaced by Alpha.
		for (int a = 0; a < Sprites.Length; a++)
		{
			for (int b = 0; b < Sprites[a].Length; b++)
			{
				Sprite_Color(ref Sprites[a][b], Color_, Alpha);
			}
		}
	}
	//-- Depth.
	public static void Sprite_Depth(ref UISprite Sprite, int Depth)
	{
		// Writes depth only on change.
		if (Sprite.depth != Depth)
		{
			Sprite.depth = Depth;
		}
	}
	public static void Sprites_Depth(ref UISprite[] Sprite, int Depth)
	{
		// Gives every sprite the same depth.
		for (int a = 0; a < Sprite.Length; a++)
		{
			Sprite_Depth(ref Sprite[a], Depth);
		}
	}
	public static void Sprites_Depth(ref UISprite[] Sprites, int[] Depth, int Start = 0, int End = 0)
	{
		// Pairs sprites and depths by index within the End_ range, and stops at the first index
		// either array lacks.
		int End_ = 0;
		if (End == 0)
		{
			End_ = Sprites.Length;
		}
		else
		{
			End_ = End + 1;
		}
		for (int a = Start; a < End_; a++)
		{
			if (Sprites.Length > a && Depth.Length > a)
			{
				Sprite_Depth(ref Sprites[a], Depth[a]);
			}
			else
			{
				break;
			}
		}
	}
	public static void Sprites_Depth_Add(ref UISprite[] Sprites, int Depth, int Start = 0, int End = 0)
	{
		int End_ = 0;
		if (End == 0)
		{
			End_ = Sprites.Length;
		}
		else
		{
			End_ = End + 1;
		}
		// Gives consecutive depths to the sprites in the range. Depth_ counts visited sprites, not
		// the array index. Example: Depth 10, Start 2, End 4 gives sprites 2, 3 and 4 the depths
		// 10, 11 and 12.
		int Depth_ = 0;
		for (int a = Start; a < End_; a++)
		{
			if (Sprites.Length > a)
			{
				Sprite_Depth(ref Sprites[a], Depth + Depth_);
				Depth_++;
			}
		}
	}
	public static void Spritess_Depth(ref UISprite[][] Sprite, int[][] Depth)
	{
		// Each inner array gets its matching depth array over the full range; the loop stops when
		// Depth runs out.
		for (int a = 0; a < Sprite.Length; a++)
		{
			if (Depth.Length > a)
			{
				Sprites_Depth(ref Sprite[a], Depth[a]);
			}
			else
			{
				break;
			}
		}
	}
	public static void Sprite_Depth_Refresh(ref UISprite Sprite)
	{
		// The net change is zero; only the two depth setter calls run.
		Sprite.depth += 1;
		Sprite.depth -= 1;
	}
	//-- Atlas.
	public static void Sprite_Atlas(ref UISprite Sprite, UIAtlas Atlas)
	{
		// Changes the atlas only on change; compares by reference.
		if (Sprite.atlas != Atlas)
		{
			Sprite.atlas = Atlas;
		}
	}
	public static void Sprites_Atlas(ref UISprite[] Sprites, UIAtlas Atlas)
	{
		for (int a = 0; a < Sprites.Length; a++)
		{
			Sprite_Atlas(ref Sprites[a], Atlas);
		}
	}
	//-- Type.
	public static void Sprite_Type(ref UISprite Sprite, UIBasicSprite.Type Type)
	{
		// Writes the NGUI sprite type only on change.
		if (Sprite.type != Type)
		{
			Sprite.type = Type;
		}
	}
	public static void Sprite_Fill(ref UISprite Sprite, UIBasicSprite.Flip Flip)
	{
		// Writes the sprite's flip mode.
		if (Sprite.flip != Flip)
		{
			Sprite.flip = Flip;
		}
	}
	public static void Sprite_Invert(ref UISprite Sprite, bool Bool)
	{
		if (Sprite.invert != Bool)
		{
			Sprite.invert = Bool;
		}
	}
	public static void Sprite_Fill_Direction(ref UISprite Sprite, UIBasicSprite.FillDirection Fill_Direction)
	{
		if (Sprite.fillDirection != Fill_Direction)
		{
			Sprite.fillDirection = Fill_Direction;
		}
	}
	public static void Sprite_Fill_Amount(ref UISprite Sprite, float Fill_Amount)
	{
		if (Sprite.fillAmount != Fill_Amount)
		{
			Sprite.fillAmount = Fill_Amount;
		}
	}
	//-- Pivot.
	public static void Sprite_Pivot(ref UISprite Sprite, int Pivot_Direction = -1)
	{
		// -1 picks the left-hand pivots and any other value the right-hand ones. The pivot's row
		// (top, middle or bottom) is kept, e.g. Top becomes TopLeft for -1 and TopRight otherwise.
		if (Pivot_Direction == -1)
		{
			Sprite_Pivot_(ref Sprite, UIWidget.Pivot.Left, UIWidget.Pivot.TopLeft, UIWidget.Pivot.BottomLeft);
		}
		else
		{
			Sprite_Pivot_(ref Sprite, UIWidget.Pivot.Right, UIWidget.Pivot.TopRight, UIWidget.Pivot.BottomRight);
		}
	}
	private static void Sprite_Pivot_(ref UISprite Sprite, UIWidget.Pivot Middle, UIWidget.Pivot Top, UIWidget.Pivot Bottom)
	{
		// All nine pivots fall into one of the three rows, so every pivot is remapped to the
		// chosen column.
		if (Sprite.pivot == UIWidget.Pivot.Center || Sprite.pivot == UIWidget.Pivot.Left || Sprite.pivot == UIWidget.Pivot.Right)
		{
			Sprite.pivot = Middle;
		}
		else if (Sprite.pivot == UIWidget.Pivot.Top || Sprite.pivot == UIWidget.Pivot.TopLeft || Sprite.pivot == UIWidget.Pivot.TopRight)
		{
			Sprite.pivot = Top;
		}
		else if (Sprite.pivot == UIWidget.Pivot.Bottom || Sprite.pivot == UIWidget.Pivot.BottomLeft || Sprite.pivot == UIWidget.Pivot.BottomRight)
		{
			Sprite.pivot = Bottom;
		}
	}
	public static void Sprites_Pivot(ref UISprite[] Sprites, int Pivot_Direction = -1)
	{
		// Applies the same left-or-right choice to every sprite.
		for (int a = 0; a < Sprites.Length; a++)
		{
			Sprite_Pivot(ref Sprites[a], Pivot_Direction);
		}
	}
	//- Sprite - Refresh.
	public static void Sprite_Refresh(ref UISprite Sprite)
	{
		// Toggles enabled off and on; the sprite ends up enabled even if it was disabled before.
		Sprite.enabled = false;
		Sprite.enabled = true;
	}
	public static void Sprite_Refresh(ref UISprite Sprite, string Sprite_Name, int Step = 0)
	{
		// Step 0 uses the bare name; any other step appends an underscore and the step, e.g. "Run"
		// and 3 give "Run_3", and -1 gives "Run_-1".
		if (Step == 0)
		{
			if (Sprite.spriteName != Sprite_Name)
			{
				Sprite.spriteName = Sprite_Name;
			}
		}
		else
		{
			if (Sprite.spriteName != Sprite_Name + str_Underline + Step.ToString())
			{
				Sprite.spriteName = Sprite_Name + str_Underline + Step.ToString();
			}
		}
	}
	public static void Sprites_Refresh(ref UISprite[] Sprite, string Sprite_Name, int Step = 0)
	{
		// Gives every sprite the same base name and step.
		for (int a = 0; a < Sprite.Length; a++)
		{
			Sprite_Refresh(ref Sprite[a], Sprite_Name, Step);
		}
	}
	public static void Sprites_Refresh(ref UISprite[] Sprite, string[] Sprite_Name, int Step = 0, int Start = 0, int End = 0)
	{
		// Gives each sprite its own base name within the End_ range; indexes missing from either
		// array are skipped.
		int End_ = 0;
		if (End == 0)
		{
			End_ = Sprite.Length;
		}
		else
		{
			End_ = End + 1;
		}
		for (int a = Start; a < End_; a++)
		{
			if (Sprite.Length > a && Sprite_Name.Length > a)
			{
				Sprite_Refresh(ref Sprite[a], Sprite_Name[a], Step);
			}
		}
	}
	// Sprite Animation.
	//- Set - Length.
	public static void Sprite_Set(ref int Step_Min, int Step_Min_Set, ref int Step_Max, int Step_Max_Set, ref int Step, ref float Timer, ref float TiMe, float TiMe_Set)
	{
		// Resets an animation: it sets the step bounds, puts Step at Step_Min, clears Timer and
		// stores the frame interval TiMe. The sprite is not renamed here.
		Step_Min = Step_Min_Set;
		Step_Max = Step_Max_Set;
		Step = Step_Min;
		Zero(ref Timer);
		TiMe = TiMe_Set;
	}
	public static void Sprite_Set(ref UISprite Sprite, ref string Sprite_Name, string Sprite_Name_Set, ref int Step_Min, int Step_Min_Set, ref int Step_Max, int Step_Max_Set, ref int Step, ref float Timer, ref float TiMe, float TiMe_Set)
	{
		// Same reset, but also stores the base name and shows frame Step_Min at once. If Step_Min
		// is 0, the frame shown is the bare name.
		Sprite_Name = Sprite_Name_Set;
		Step_Min = Step_Min_Set;
		Step_Max = Step_Max_Set;
		Step = Step_Min;
		Sprite_Refresh(ref Sprite, Sprite_Name, Step);
		Zero(ref Timer);
		TiMe = TiMe_Set;
	}
	//- Play.
	public static void Sprite_Play(ref float Timer, float TiMe, ref int Step, int Step_Max, ref UISprite Sprite, string Sprite_Name)
	{
		// A one-shot animation. Once Step reaches Step_Max, the && skips the timer, so Timer stops
		// accumulating and the last frame stays. Example: Step 4, Max 5: on the next tick Step
		// becomes 5 and is shown, and nothing happens after that.
		if (Step < Step_Max && Term_Timer_Step(ref Step, ref Timer, TiMe))
		{
			Sprite_Refresh(ref Sprite, Sprite_Name, Step);
		}
	}
	public static void Sprite_Loop(ref float Timer, float TiMe, ref int Step, int Step_Min, int Step_Max, ref UISprite Sprite, string Sprite_Name)
	{
		// On each tick Step goes up by one; past Step_Max it wraps to Step_Min, and the sprite is
		// renamed.
		if (Term_Timer_Step_Loop(ref Step, Step_Min, Step_Max, ref Timer, TiMe))
		{
			Sprite_Refresh(ref Sprite, Sprite_Name, Step);
		}
	}
	public static void Sprite_Loop(ref float Timer, float TiMe, int Direction, ref int Step, int Step_Min, int Step_Max, ref UISprite Sprite, string Sprite_Name)
	{
		// Direction scales the step, so -1 plays backwards: going below Step_Min wraps to
		// Step_Max.
		if (Term_Timer(ref Timer, TiMe))
		{
			Add_Loop(ref Step, Step_Min, Step_Max, Direction);
			Sprite_Refresh(ref Sprite, Sprite_Name, Step);
		}
	}
	public static void Sprites_Loop(ref float Timer, float TiMe, ref int Step, int Step_Min, int Step_Max, ref UISprite[] Sprites, string[] Sprite_Names)
	{
		// Advances one shared step and renames every sprite with its own base name.
		if (Term_Timer_Step_Loop(ref Step, Step_Min, Step_Max, ref Timer, TiMe))
		{
			Sprites_Refresh(ref Sprites, Sprite_Names, Step);
		}
	}
	//-  Label.
	//- Label - Set.
	//-- Text.
	public static void Label_Text(ref UILabel Label, string Text)
	{
		// Writes text only when it differs.
		if (Label.text != Text)
		{
			Label.text = Text;
		}
	}
	public static void Labels_Text(ref UILabel[] Label, string Text)
	{
		// Gives every label the same text.
		for (int a = 0; a < Label.Length; a++)
		{
			Label_Text(ref Label[a], Text);
		}
	}
	//-- Alpha.
	public static void Label_Alpha(ref UILabel Label, float Alpha = 1f)
	{
		// Writes alpha only on change.
		if (Label.alpha != Alpha)
		{
			Label.alpha = Alpha;
		}
	}
	public static void Labels_Alpha(ref UILabel[] Label, float Alpha = 1f)
	{
		for (int a = 0; a < Label.Length; a++)
		{
			Label_Alpha(ref Label[a], Alpha);
		}
	}
	//-- Color.
	public static void Label_Color(ref UILabel Label, Color Color)
	{
		// Compares with Unity's tolerant Color ==.
		if (Label.color != Color)
		{
			Label.color = Color;
		}
	}
	public static void Label_Color(ref UILabel Label, float Color, float Alpha = 1f)
	{
		// Grey from one value, with the given alpha.
		Color Color_ = new Color(Color, Color, Color, Alpha);
		if (Label.color != Color_)
		{
			Label.color = Color_;
		}
	}
	public static void Labels_Color(ref UILabel[] Labels, Color Color)
	{
		for (int a = 0; a < Labels.Length; a++)
		{
			Label_Color(ref Labels[a], Color);
		}
	}
	//-- Effect Color.
	public static void Label_Effect_Color(ref UILabel Label, Color Color)
	{
		// Sets the colour NGUI uses for the label's effect, only on change.
		if (Label.effectColor != Color)
		{
			Label.effectColor = Color;
		}
	}
	public static void Labels_Effect_Color(ref UILabel[] Labels, Color Color)
	{
		for (int a = 0; a < Labels.Length; a++)
		{
			Label_Effect_Color(ref Labels[a], Color);
		}
	}
	//-- Depth.
	public static void Label_Depth(ref UILabel Label, int Depth)
	{
		// Writes depth only on change.
		if (Label.depth != Depth)
		{
			Label.depth = Depth;
		}
	}
	public static void Label_Depth_Refresh(ref UILabel Label)
	{
		// The net depth is unchanged; only the two setter calls run.
		Label.depth += 1;
		Label.depth -= 1;
	}
	//-- Pivot.
	public static void Label_Pivot_Vertical(ref UILabel Label, int Pivot_Direction = 0)
	{
		// Keeps the pivot's column (centre, left or right) and picks the row from Pivot_Direction:
		// middle (0), up (1) or down (-1). Any other value leaves the pivot alone. Example:
		// TopRight with 0 becomes Right.
		if (Label.pivot == UIWidget.Pivot.Center || Label.pivot == UIWidget.Pivot.Top || Label.pivot == UIWidget.Pivot.Bottom)
		{
			if (Pivot_Direction == middle)
			{
				Label.pivot = UIWidget.Pivot.Center;
			}
			else if (Pivot_Direction == up)
			{
				Label.pivot = UIWidget.Pivot.Top;
			}
			else if (Pivot_Direction == down)
			{
				Label.pivot = UIWidget.Pivot.Bottom;
			}
		}
		else if (Label.pivot == UIWidget.Pivot.Left || Label.pivot == UIWidget.Pivot.TopLeft || Label.pivot == UIWidget.Pivot.BottomLeft)
		{
			if (Pivot_Direction == middle)
			{
				Label.pivot = UIWidget.Pivot.Left;
			}
			else if (Pivot_Direction == up)
			{
				Label.pivot = UIWidget.Pivot.TopLeft;
			}
			else if (Pivot_Direction == down)
			{
				Label.pivot = UIWidget.Pivot.BottomLeft;
			}
		}
		else if (Label.pivot == UIWidget.Pivot.Right || Label.pivot == UIWidget.Pivot.TopRight || Label.pivot == UIWidget.Pivot.BottomRight)
		{
			if (Pivot_Direction == middle)
			{
				Label.pivot = UIWidget.Pivot.Right;
			}
			else if (Pivot_Direction == up)
			{
				Label.pivot = UIWidget.Pivot.TopRight;
			}
			else if (Pivot_Direction == down)
			{
				Label.pivot = UIWidget.Pivot.BottomRight;
			}
		}
	}
	//-- Language.
	public static void Label_Language(ref UILabel Label)
	{
		// Applies both the alignment and the pivot with their default direction of -1.
		Label_Language_Alignment(ref Label);
		Label_Language_Pivot(ref Label);
	}
	public static void Label_Language_Alignment(ref UILabel Label, int Pivot_Direction = -1)
	{
		// For Arabic and Hebrew the mapping is mirrored: -1 gives right alignment and anything
		// else gives left. For other languages -1 gives left and anything else gives right.
		if (Term_Language_Align_Right())
		{
			if (Pivot_Direction == -1)
			{
				Label.alignment = NGUIText.Alignment.Right;
			}
			else
			{
				Label.alignment = NGUIText.Alignment.Left;
			}
		}
		else
		{
			if (Pivot_Direction == -1)
			{
				Label.alignment = NGUIText.Alignment.Left;
			}
			else
			{
				Label.alignment = NGUIText.Alignment.Right;
			}
		}
	}
	public static void Label_Language_Pivot(ref UILabel Label, int Pivot_Direction = -1)
	{
		// Same mirroring as the alignment: the language and Pivot_Direction choose a left or right
		// column, and the pivot's row is kept.
		if (Term_Language_Align_Right())
		{
			if (Pivot_Direction == -1)
			{
				Label_Language_Pivot_(ref Label, UIWidget.Pivot.Right, UIWidget.Pivot.TopRight, UIWidget.Pivot.BottomRight);
			}
			else
			{
				Label_Language_Pivot_(ref Label, UIWidget.Pivot.Left, UIWidget.Pivot.TopLeft, UIWidget.Pivot.BottomLeft);
			}
		}
		else
		{
			if (Pivot_Direction == -1)
			{
				Label_Language_Pivot_(ref Label, UIWidget.Pivot.Left, UIWidget.Pivot.TopLeft, UIWidget.Pivot.BottomLeft);
			}
			else
			{
				Label_Language_Pivot_(ref Label, UIWidget.Pivot.Right, UIWidget.Pivot.TopRight, UIWidget.Pivot.BottomRight);
			}
		}
	}
	private static void Label_Language_Pivot_(ref UILabel Label, UIWidget.Pivot Middle, UIWidget.Pivot Top, UIWidget.Pivot Bottom)
	{
		// All nine pivots fall into one of the three rows, so every pivot is remapped.
		if (Label.pivot == UIWidget.Pivot.Center || Label.pivot == UIWidget.Pivot.Left || Label.pivot == UIWidget.Pivot.Right)
		{
			Label.pivot = Middle;
		}
		else if (Label.pivot == UIWidget.Pivot.Top || Label.pivot == UIWidget.Pivot.TopLeft || Label.pivot == UIWidget.Pivot.TopRight)
		{
			Label.pivot = Top;
		}
		else if (Label.pivot == UIWidget.Pivot.Bottom || Label.pivot == UIWidget.Pivot.BottomLeft || Label.pivot == UIWidget.Pivot.BottomRight)
		{
			Label.pivot = Bottom;
		}
	}
	public static void Label_Language_Pivot(GameObject Object, ref UILabel Label, int Pivot_Direction = -1, float X = 0f)
	{
		// After the pivot is set, local x becomes X times Global.layout.direction; y and z are
		// kept.
		Label_Language_Pivot(ref Label, Pivot_Direction);
		PosSetX(Object, X * Global.layout.direction);
	}
	public static void Labels_Language_Pivot(GameObject[] Objects, ref UILabel[] Labels, int Pivot_Direction = -1, float X = 0f)
	{
		// Labels is indexed with Objects' length, so Labels must be at least as long as Objects.
		for (int a = 0; a < Objects.Length; a++)
		{
			Label_Language_Pivot(Objects[a], ref Labels[a], Pivot_Direction, X);
		}
	}
	public static void Labelss_Language_Pivot(GameObject[][] Objects, ref UILabel[][] Labels, int Pivot_Direction = -1, float X = 0f)
	{
		// Every inner Labels array must match the length of its Objects array.
		for (int a = 0; a < Objects.Length; a++)
		{
			for (int b = 0; b < Objects[a].Length; b++)
			{
				Label_Language_Pivot(Objects[a][b], ref Labels[a][b], Pivot_Direction, X);
			}
		}
	}
	//- Language.
	public static void Language_Combine(ref GameObject[][] Objss, ref UILabel[][] Labelss, ref GameObject[] Bitmap_Objs, ref UILabel[] Bitmap_Labels, ref GameObject[] Dynamic_Objs, ref UILabel[] Dynamic_Labels, int Length)
	{
		// Builds one two-element pair per text, [bitmap, dynamic], from four parallel arrays. Each
		// source must have at least Length entries.
		Objss = new GameObject[Length][];
		Labelss = new UILabel[Length][];
		for (int a = 0; a < Objss.Length; a++)
		{
			Objss[a] = new GameObject[2];
			Labelss[a] = new UILabel[2];
			Objss[a][bitmap] = Bitmap_Objs[a];
			Labelss[a][bitmap] = Bitmap_Labels[a];
			Objss[a][@dynamic] = Dynamic_Objs[a];
			Labelss[a][@dynamic] = Dynamic_Labels[a];
		}
		// Sets the caller's four source variables to null through their refs, so afterwards only
		// the combined arrays hold these objects.
		Bitmap_Objs = null;
		Bitmap_Labels = null;
		Dynamic_Objs = null;
		Dynamic_Labels = null;
	}
	public static void Language_Set(GameObject[] Objects, ref UILabel[] Labels, string Text, int Type = -1)
	{
		// Activates the slot first, then writes the text into that same slot.
		Language_Active(Objects, ref Labels, Type);
		Language_Text(ref Labels, Text, Type);
	}
	public static void Language_Sets(GameObject[][] Objects, ref UILabel[][] Labels, string[] Text, int Type = -1)
	{
		// Text is indexed per group, so it must have at least as many entries as Objects.
		for (int a = 0; a < Objects.Length; a++)
		{
			Language_Set(Objects[a], ref Labels[a], Text[a], Type);
		}
	}
	public static void Language_Active(GameObject[] Objects, ref UILabel[] Labels, int Type = -1)
	{
		// With the setting font type, English uses the bitmap slot and every other language the
		// dynamic slot; the explicit types force one slot. A Type that matches none of the three
		// changes nothing. Each slot's GameObject activity and its label's enabled flag are
		// switched together.
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Active(Objects[bitmap]);
				Labels[bitmap].enabled = true;
				Active(Objects[@dynamic], false);
				Labels[@dynamic].enabled = false;
			}
			else
			{
				Active(Objects[bitmap], false);
				Labels[bitmap].enabled = false;
				Active(Objects[@dynamic]);
				Labels[@dynamic].enabled = true;
			}
		}
		else if (Type == _Language.font_Type.bitmap)
		{
			Active(Objects[bitmap]);
			Labels[bitmap].enabled = true;
			Active(Objects[@dynamic], false);
			Labels[@dynamic].enabled = false;
		}
		else if (Type == _Language.font_Type.@dynamic)
		{
			Active(Objects[bitmap], false);
			Labels[bitmap].enabled = false;
			Active(Objects[@dynamic]);
			Labels[@dynamic].enabled = true;
		}
	}
	public static void Language_Text(ref UILabel[] Labels, string Text, int Type = -1)
	{
		// Only the dynamic slot's text goes through String_Language_Fix; the bitmap slot gets the
		// raw text. The slot not chosen keeps its old text, so after a language change the text
		// must be set again.
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Label_Text(ref Labels[bitmap], Text);
			}
			else
			{
				Text = String_Language_Fix(Text);
				Label_Text(ref Labels[@dynamic], Text);
			}
		}
		else if (Type == _Language.font_Type.bitmap)
		{
			Label_Text(ref Labels[bitmap], Text);
		}
		else if (Type == _Language.font_Type.@dynamic)
		{
			Text = String_Language_Fix(Text);
			Label_Text(ref Labels[@dynamic], Text);
		}
	}
	public static void Language_Alpha(ref UILabel[] Labels, float Alpha, int Type = -1)
	{
		// Alpha goes only to the slot chosen by the same rules as Language_Active.
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Label_Alpha(ref Labels[bitmap], Alpha);
			}
			else
			{
				Label_Alpha(ref Labels[@dynamic], Alpha);
			}
		}
		else if (Type == _Language.font_Type.bitmap)
		{
			Label_Alpha(ref Labels[bitmap], Alpha);
		}
		else if (Type == _Language.font_Type.@dynamic)
		{
			Label_Alpha(ref Labels[@dynamic], Alpha);
		}
	}
	public static void Language_Color(ref UILabel[] Labels, Color Color, int Type = -1)
	{
		// Colour goes only to the chosen slot.
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Label_Color(ref Labels[bitmap], Color);
			}
			else
			{
				Label_Color(ref Labels[@dynamic], Color);
			}
		}
		else if (Type == _Language.font_Type.bitmap)
		{
			Label_Color(ref Labels[bitmap], Color);
		}
		else if (Type == _Language.font_Type.@dynamic)
		{
			Label_Color(ref Labels[@dynamic], Color);
		}
	}
	public static void Language_Color(ref UILabel[] Labels, float Color, int Type = -1)
	{
		// The grey value goes only to the chosen slot, with an alpha of 1.
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Label_Color(ref Labels[bitmap], Color);
			}
			else
			{
				Label_Color(ref Labels[@dynamic], Color);
			}
		}
		else if (Type == _Language.font_Type.bitmap)
		{
			Label_Color(ref Labels[bitmap], Color);
		}
		else if (Type == _Language.font_Type.@dynamic)
		{
			Label_Color(ref Labels[@dynamic], Color);
		}
	}
	public static void Language_Effect_Color(ref UILabel[] Labels, Color Color, int Type = -1)
	{
		// Effect colour goes only to the chosen slot.
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Label_Effect_Color(ref Labels[bitmap], Color);
			}
			else
			{
				Label_Effect_Color(ref Labels[@dynamic], Color);
			}
		}
		else if (Type == _Language.font_Type.bitmap)
		{
			Label_Effect_Color(ref Labels[bitmap], Color);
		}
		else if (Type == _Language.font_Type.@dynamic)
		{
			Label_Effect_Color(ref Labels[@dynamic], Color);
		}
	}
	//-- Language - Etc
	public static bool Term_Language_Chinese()
	{
		// True for Simplified Chinese and for both Traditional variants, Hong Kong included.
		if (Global.setting.language == _Language.type.chinese_Simplified.id || Term_Language_Chinese_Traditional())
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Language_Chinese_Traditional()
	{
		if (Global.setting.language == _Language.type.chinese_Traditional.id || Global.setting.language == _Language.type.chinese_Traditional__Hong_Kong.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Language_Japanese()
	{
		// Both Japanese script variants count.
		if (Global.setting.language == _Language.type.japanese__Kanji.id || Global.setting.language == _Language.type.japanese__Hiragana.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Language_Korean()
	{
		if (Global.setting.language == _Language.type.korean.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Language_Thai()
	{
		if (Global.setting.language == _Language.type.thai.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Language_Align_Right()
	{
		// Arabic and Hebrew are the languages treated as right-to-left by the alignment, pivot and
		// combine helpers.
		if (Global.setting.language == _Language.type.arabic.id || Global.setting.language == _Language.type.hebrew.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//-- Language - Parse.
	public static int Language_Type(int Type = -1)
	{
		// Turns the setting font type into a concrete slot index: bitmap for English, dynamic
		// otherwise. Any other Type is returned unchanged.
		int Type_ = 0;
		if (Type == _Language.font_Type.setting)
		{
			if (Global.setting.language == _Language.type.english.id)
			{
				Set(ref Type_, bitmap);
			}
			else
			{
				Set(ref Type_, @dynamic);
			}
		}
		else
		{
			Set(ref Type_, Type);
		}
		return Type_;
	}
	// Layout.
	public static void Layout_Page_Button(GameObject[] Page_Roots, GameObject[] Page_Objs, float Position_X)
	{
		// The x positions and x scales of both page buttons are derived from
		// Global.layout.direction, so calling this again after the layout direction changes
		// repositions and re-mirrors them.
		int Direction = Global.layout.direction;
		PosSetX(Page_Roots[page_Prev], Position_X.Opposite() * Direction);
		ScaleSetX(Page_Objs[page_Prev], Direction);
		PosSetX(Page_Roots[page_Next], Position_X * Direction);
		ScaleSetX(Page_Objs[page_Next], Direction.Opposite());
	}
	// System.
	//- File.
	//-- PlayerPrefs.
	//--- Game.
	public static bool PlayerPrefs_HasKey(string Key)
	{
		if (PlayerPrefs.HasKey(Key))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//---- Save.
	public static void PlayerPrefs_Save(string Key, string Data)
	{
		// Every save calls PlayerPrefs.Save, which writes the preferences to disk at once.
		PlayerPrefs.SetString(Key, Data);
		PlayerPrefs.Save();
	}
	public static void PlayerPrefs_Save(string Key, ref string Data, string Value)
	{
		// Updates the caller's copy first, then stores the same value.
		Set(ref Data, Value);
		PlayerPrefs.SetString(Key, Data);
		PlayerPrefs.Save();
	}
	public static void PlayerPrefs_Save(string Key, int Data)
	{
		PlayerPrefs.SetInt(Key, Data);
		PlayerPrefs.Save();
	}
	public static void PlayerPrefs_Save(string Key, ref int Data, int Value)
	{
		Set(ref Data, Value);
		PlayerPrefs.SetInt(Key, Data);
		PlayerPrefs.Save();
	}
	public static void PlayerPrefs_Save_Bool(string Key, bool Value)
	{
		// Bools are stored as the int 1 or 0.
		int Data = 0;
		if (Value)
		{
			Set(ref Data, 1);
		}
		else
		{
			Set(ref Data, 0);
		}
		PlayerPrefs.SetInt(Key, Data);
		PlayerPrefs.Save();
	}
	public static void PlayerPrefs_Save_Bool(string Key, ref bool Data, bool Value)
	{
		// Updates the caller's flag, then stores it as 1 or 0.
		Set(ref Data, Value);
		PlayerPrefs_Save_Bool(Key, Value);
	}
	//---- Copy.
	public static void PlayerPrefs_Copy_Int(string Key_1, string Key_2)
	{
		// Copies only when the source key exists; an existing destination is overwritten.
		if (PlayerPrefs.HasKey(Key_1))
		{
			PlayerPrefs_Save(Key_2, PlayerPrefs.GetInt(Key_1));
		}
	}
	public static void PlayerPrefs_Copy_String(string Key_1, string Key_2)
	{
		// String version of the copy; it also does nothing when the source key is missing.
		if (PlayerPrefs.HasKey(Key_1))
		{
			PlayerPrefs_Save(Key_2, PlayerPrefs.GetString(Key_1));
		}
	}
	//---- Delete.
	public static void PlayerPrefs_Delete(string Key)
	{
		// Deletes only when the key exists.
		if (PlayerPrefs.HasKey(Key))
		{
			PlayerPrefs.DeleteKey(Key);
		}
	}
	// String.
	//- String - Etc.
	public static bool Is_Equal_Length(string Value_1, int Length, string Value_2)
	{
		// A prefix test: it compares Value_2 with the first Length characters of Value_1, and is
		// false when Value_1 is shorter. Example: ("Player_1", 6, "Player") gives true.
		if (Value_1.Length >= Length)
		{
			if (Value_2 == Value_1.Substring(0, Length))
			{
				return true;
			}
		}
		return false;
	}
	// Timer.
	//- Timer - Interval.
	public static bool Term_Timer(ref float Timer, float Time_, bool Is_Loop = true)
	{
		// Advances by this frame's Time.deltaTime, so the period is in seconds.
		return Term_Timer_(ref Timer, Time_, Time.deltaTime, Is_Loop);
	}
	public static bool Term_Timer(ref float Timer, float Time, float Speed, bool Is_Loop = true)
	{
		// Advances by Speed per call instead of by frame time, e.g. a fixed step per call.
		return Term_Timer_(ref Timer, Time, Speed, Is_Loop);
	}
	private static bool Term_Timer_(ref float Timer, float Time, float Speed, bool Is_Loop = true)
	{
		// In loop mode the period is subtracted, so the overshoot carries over. Example: Timer
		// 0.04, Time 0.05, add 0.02 gives 0.06, so it returns true and Timer becomes 0.01. At most
		// one tick is reported per call. Without looping, Timer stays at or above Time, so every
		// later call returns true until the caller resets it.
		Timer += Speed;
		if (Timer >= Time)
		{
			if (Is_Loop)
			{
				Timer -= Time;
			}
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Timer_Step(ref int Step, ref float Timer, float Time, bool Is_Loop = true)
	{
		// Increments Step once for each tick that Term_Timer reports.
		if (Term_Timer(ref Timer, Time, Is_Loop))
		{
			Step++;
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Timer_Step(ref int Step, ref float Timer, float Time, float Speed, bool Is_Loop = true)
	{
		// Same as the frame-time version, but the timer advances by Speed.
		if (Term_Timer(ref Timer, Time, Speed, Is_Loop))
		{
			Step++;
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Timer_Step_Loop(ref int Step, int Step_Min, int Step_Max, ref float Timer, float Time, bool Is_Loop = true)
	{
		// On a tick, Step is incremented and wrapped with Loop, so stepping past Step_Max goes
		// back to Step_Min.
		if (Term_Timer_Step(ref Step, ref Timer, Time, Is_Loop))
		{
			Loop(ref Step, Step_Min, Step_Max);
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Timer_Step_Max(ref int Step, int Step_Max, ref float Timer, float Time, bool Is_Loop = true)
	{
		// Ticks while Step ≤ Step_Max. Example with Max 3: at Step 3 a tick makes it 4 and returns
		// false. After that the outer test fails, the timer no longer runs, and Step rests at Max
		// + 1.
		if (Step <= Step_Max)
		{
			if (Term_Timer_Step(ref Step, ref Timer, Time, Is_Loop))
			{
				if (Step <= Step_Max)
				{
					return true;
				}
			}
		}
		return false;
	}
	//- Timer - Alpha.
	public static bool Term_Timer_Alpha_Down(ref float Alpha, float Decrease)
	{
		// Lowers the caller's alpha and reports true once it is at or below 0; the value is not
		// clamped.
		Alpha -= Decrease;
		if (Alpha <= 0f)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	// String.
	//- String - Etc.
	public static bool Term_String_In_List(List<string> List_, string String)
	{
		// An exact, case-sensitive match; an empty list gives false.
		if (List_.Count > 0)
		{
			for (int a = 0; a < List_.Count; a++)
			{
				if (List_[a] == String)
				{
					return true;
				}
			}
		}
		return false;
	}
	//- String - Length.
	//-- String - Edit.
	//--- Add.
	public static void String_Add(ref string String, string Str, int Step = 0)
	{
		// Appends Str, then "_" and Step only when Step is positive. Example: "Walk", "_Left", 2
		// gives "Walk_Left_2". Step 0 or a negative Step adds no suffix.
		String = String + Str;
		if (Step > 0)
		{
			String = String + str_Underline + Step.ToString();
		}
	}
	public static void Strings_Add(ref string[] String, string Str, int Start = 0, int End = 0)
	{
		// Unlike the other range helpers, the indexes are not checked against the length, so Start
		// must be at least 0 and End must be less than String.Length.
		int End_ = 0;
		if (End == 0)
		{
			End_ = String.Length;
		}
		else
		{
			End_ = End + 1;
		}
		for (int a = Start; a < End_; a++)
		{
			String[a] = String[a] + Str;
		}
	}
	public static void Stringss_Add(ref string[][] String, string Str)
	{
		// Appends Str to every element of every inner array.
		for (int a = 0; a < String.Length; a++)
		{
			Strings_Add(ref String[a], Str);
		}
	}
	//---- Sub - Add.
	public static void String_Add_Length(ref string String, int Value, int Length_Max, string Str = "0")
	{
		// Writes Value as a fixed-width field. Shorter values are left-padded with Str, e.g. 7
		// with width 3 gives "007". Longer values keep only their leading digits, e.g. 12345 with
		// width 3 gives "123".
		int Length = Value.ToString().Length;
		if (Length < Length_Max)
		{
			for (int a = Length_Max - Length, b = 0; b < a; b++)
			{
				String = String + Str;
			}
			String = String + Value.ToString();
		}
		else if (Length == Length_Max)
		{
			String = String + Value.ToString();
		}
		else if (Length > Length_Max)
		{
			String = String + Value.ToString().Substring(0, Length_Max);
		}
	}
	public static void String_Add_Direction_Parse(ref string String, int Value, string Str = "0")
	{
		// Maps a signed direction to its packed code: middle gives direction_Middle, right gives
		// direction_Right, and anything else gives direction_Left. The code is written at width
		// _StrLength.direction.
		int Value_ = 0;
		if (Value == middle)
		{
			Value_ = direction_Middle;
		}
		else if (Value == right)
		{
			Value_ = direction_Right;
		}
		else
		{
			Value_ = direction_Left;
		}
		String_Add_Length(ref String, Value_, _StrLength.direction, Str);
	}
	public static void String_Add_Bool_Parse(ref string String, bool Bool, string Str = "0")
	{
		// Writes 1 or 0 at width _StrLength._bool; Term_Bool_Parse reads it back.
		int Value = 0;
		if (!Bool)
		{
			Value = off;
		}
		else if (Bool)
		{
			Value = on;
		}
		String_Add_Length(ref String, Value, _StrLength._bool, Str);
	}
	//--- Crop.
	public static void String_Crop(ref string String, int Length)
	{
		// Removes the first Length characters, e.g. "12abc" with 2 gives "abc". A string that is
		// no longer than Length is left unchanged, even one of exactly Length characters.
		if (String.Length > Length)
		{
			String = String.Substring(Length, String.Length - Length);
		}
	}
	public static bool String_Crop_Tail(ref string String, int Length)
	{
		// Keeps the first Length characters and returns true only if something was cut.
		if (String.Length > Length)
		{
			String = String.Substring(0, Length);
			return true;
		}
		else
		{
			return false;
		}
	}
	//--- Replace.
	public static void String_Replace(ref string String, string Text_1, string Text_2)
	{
		// Replaces every occurrence of Text_1 with Text_2.
		String = String.Replace(Text_1, Text_2);
	}
	public static void String_Replace_Newline(ref string String)
	{
		// Turns the two-character sequence backslash-n into a real line break.
		String = String.Replace(@"\n", "\n");
	}
	//--- Language Edit.
	public static string String_Language_Fix(string String)
	{
		// Arabic goes through ArabicFixer with tashkeel on, Hebrew with it off; other languages
		// are returned unchanged.
		string String_ = String;
		// Language.
		if (Global.setting.language == _Language.type.arabic.id)
		{
			String_ = String_Arabic(String_, true);
		}
		else if (Global.setting.language == _Language.type.hebrew.id)
		{
			String_ = String_Arabic(String_, false);
		}
		return String_;
	}
	public static string String_Arabic(string String, bool Tashkeel, bool Hindu_Numbers = false)
	{
		// Hindu_Numbers defaults to false.
		return ArabicFixer.Fix(String, Tashkeel, Hindu_Numbers);
	}
	public static string String_Special_Character_Remove(string String, bool is_Spacebar = false)
	{
		// Removes the ¤ and ¦ separators and line feeds, and spaces only when is_Spacebar is set;
		// carriage returns stay. An empty input is returned as it is.
		string Str = String;
		if (Str != string.Empty)
		{
			Str = Str.Replace(str_Star, string.Empty);
			Str = Str.Replace(str_Partition, string.Empty);
			Str = Str.Replace("\n", string.Empty);
			if (is_Spacebar)
			{
				Str = Str.Replace(str_Spacebar, string.Empty);
			}
		}
		return Str;
	}
	//--- Combine.
	public static string String_Combine_Layout_Direction(string Back, string Middle, string Front)
	{
		// When Global.layout.direction equals right the order is Back, Middle, Front; otherwise it
		// is reversed. Example: ("A", "-", "B") gives "A-B" or "B-A".
		string String = string.Empty;
		if (Global.layout.direction == right)
		{
			Set(ref String, Back + Middle + Front);
		}
		else
		{
			Set(ref String, Front + Middle + Back);
		}
		return String;
	}
	// Color.
	//- Color - New.
	public static Color ColorNew(float A, float B, float C)
	{
		// Takes channels from 0 to 255, e.g. (255, 128, 0) gives about (1, 0.502, 0); the
		// three-argument Color constructor sets alpha to 1.
		return new Color(A / 255, B / 255, C / 255);
	}
	//- Color - Etc.
	//-- RGB.
	public static int Color_To_Int(float Color)
	{
		// The cast truncates, e.g. 0.999 gives 254.
		return (int)(Color * 255);
	}
	public static float Color_To_Float(int Color)
	{
		// The inverse scale: 255 gives 1.
		return (float)Color / 255;
	}
	// Order.
	//- Order - Value
	public static void Order(ref int Order_, ref int Value)
	{
		// Pre-increments the shared counter, so a counter at 0 hands out 1, then 2, and so on.
		Order_++;
		Value = Order_;
	}
	public static void Orders(ref int Order_, ref int[] Values)
	{
		// Gives the elements consecutive numbers that continue from the counter.
		for (int a = 0; a < Values.Length; a++)
		{
			Order(ref Order_, ref Values[a]);
		}
	}
	public static int Last(int Count)
	{
		// The last valid index for a count, e.g. 5 gives 4; 0 gives -1.
		return (Count - 1);
	}
	// Random.
	//- Random - Alternative
	public static bool Random_Alternative()
	{
		// The int Range excludes its maximum, so Polar is 0 or 1 and each result is equally
		// likely.
		int Polar = UnityEngine.Random.Range(0, 2);
		if (Polar == 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//- Random - Range
	public static float Random_Range_Offset(float Standard, float Offset)
	{
		// A float Range around Standard, from Standard - Offset to Standard + Offset, with both
		// ends possible.
		return UnityEngine.Random.Range((Standard - Offset), (Standard + Offset));
	}
	// Repeats.
	//- Term.
	//-- Positive. (Min < Value < Max)
	public static void Check_Inside_Range(ref int Value, int Min, int Max)
	{
		// Clamps into the closed range from Min to Max.
		if (Value < Min)
		{
			Value = Min;
		}
		else if (Value > Max)
		{
			Value = Max;
		}
	}
	//-- Loop.
	public static bool Add_Loop(ref int Value, int Min, int Max, int Direction = 1, int Add = 1)
	{
		// Moves by Add times Direction and then wraps to the opposite end rather than by the
		// amount of overshoot. Example: Value 3, Min 0, Max 3, +1 gives 0 and returns true; -1
		// from 0 gives 3. Adding 2 at 3 also gives 0.
		Value += Add * Direction;
		return Loop(ref Value, Min, Max);
	}
	public static bool Loop(ref int Value, int Min, int Max)
	{
		// Returns true only when a wrap happened.
		if (Value > Max)
		{
			Value = Min;
			return true;
		}
		else if (Value < Min)
		{
			Value = Max;
			return true;
		}
		return false;
	}
	//- Limit. (Not Loop Operation)
	public static void Check_Limit(ref int Value, int Limit_Small, int Limit_Big)
	{
		// Clamps into the closed range from Limit_Small to Limit_Big.
		if (Value < Limit_Small)
		{
			Value = Limit_Small;
		}
		else if (Value > Limit_Big)
		{
			Value = Limit_Big;
		}
	}
	public static void Check_Limit(ref float Value, float Limit_Small, float Limit_Big)
	{
		if (Value < Limit_Small)
		{
			Value = Limit_Small;
		}
		else if (Value > Limit_Big)
		{
			Value = Limit_Big;
		}
	}
	public static void Check_Limit_Smaller(ref int Value, int Limit)
	{
		// Enforces a lower bound only.
		if (Value < Limit)
		{
			Value = Limit;
		}
	}
	public static void Check_Limit_Smaller(ref float Value, float Limit)
	{
		if (Value < Limit)
		{
			Value = Limit;
		}
	}
	public static void Check_Limit_Bigger(ref int Value, int Limit)
	{
		// Enforces an upper bound only.
		if (Value > Limit)
		{
			Value = Limit;
		}
	}
	public static void Check_Limit_Bigger(ref float Value, float Limit)
	{
		if (Value > Limit)
		{
			Value = Limit;
		}
	}
	//- Target.
	//-- Target - Combination.
	public static void Check_Target_Inside(ref int Value, int Target, int Min, int Max)
	{
		// Value's old content is ignored; it becomes Target clamped into the range from Min to
		// Max.
		if (Target < Min)
		{
			Value = Min;
		}
		else if (Target > Max)
		{
			Value = Max;
		}
		else
		{
			Value = Target;
		}
	}
	public static void Check_Target_Inside(ref float Value, float Target, float Min, float Max)
	{
		if (Target < Min)
		{
			Value = Min;
		}
		else if (Target > Max)
		{
			Value = Max;
		}
		else
		{
			Value = Target;
		}
	}
	//-- Target - Outside.
	public static void Check_Target_Bigger(ref int Value, int Target, int Limit)
	{
		// Value becomes the larger of Target and Limit.
		if (Target >= Limit)
		{
			Value = Target;
		}
		else
		{
			Value = Limit;
		}
	}
	public static void Check_Target_Bigger(ref float Value, float Target, float Limit)
	{
		if (Target >= Limit)
		{
			Value = Target;
		}
		else
		{
			Value = Limit;
		}
	}
	public static void Check_Target_Smaller(ref int Value, int Target, int Limit)
	{
		// Value becomes the smaller of Target and Limit.
		if (Target <= Limit)
		{
			Value = Target;
		}
		else
		{
			Value = Limit;
		}
	}
	public static void Check_Target_Smaller(ref float Value, float Target, float Limit)
	{
		if (Target <= Limit)
		{
			Value = Target;
		}
		else
		{
			Value = Limit;
		}
	}
	//-- Target - Cross.
	public static void Check_Target_Across(ref float Value, float Target, float Across = 0f)
	{
		// Keeps Value on the side of Across where it already is. From below, it becomes the
		// smaller of Target and Across; from above, the larger. Example: Value -3, Target 5,
		// Across 0 gives 0; Target -1 gives -1. A Value exactly at Across is left alone.
		if (Value != Across)
		{
			if (Value < Across)
			{
				Check_Target_Smaller(ref Value, Target, Across);
			}
			else if (Value > Across)
			{
				Check_Target_Bigger(ref Value, Target, Across);
			}
		}
	}
	// Vector Repeats.
	//- Vector Repeats - Loop.
	public static void Vector_Loop(ref Vector2 Vector, int Limit)
	{
		// Wraps x by one Limit so it falls within 0 to Limit, and leaves y unchanged. Example with
		// Limit 10: 12 becomes 2 and -3 becomes 7; exactly 10 stays.
		if (Vector.x > Limit)
		{
			VectorAddX(ref Vector, Limit * negative);
		}
		else if (Vector.x < 0f)
		{
			VectorAddX(ref Vector, Limit);
		}
	}
	public static void Vector_Loop(ref Vector2 Vector, float Limit)
	{
		if (Vector.x > Limit)
		{
			VectorAddX(ref Vector, Limit * negative);
		}
		else if (Vector.x < 0f)
		{
			VectorAddX(ref Vector, Limit);
		}
	}
	// Repeats 2.
	//- Repeats 2 - Set.
	public static int Set_Loop(int Value, int Limit)
	{
		int Value_ = Value;
		Loop(ref Value, Limit);
		return Value_;
	}
	public static float Set_Loop(float Value, float Limit)
	{
		float Value_ = Value;
		Loop(ref Value, Limit);
		return Value_;
	}
	//- Repeats 2 - Loop.
	public static void Loop(ref int Value, int Limit)
	{
		// Brings the value into the half-open range [0, Limit) by one shift of Limit, e.g. with
		// Limit 4, -1 becomes 3 and 4 becomes 0.
		if (Value < 0 || Value >= Limit)
		{
			if (Value < 0)
			{
				Value = Value + Limit;
			}
			else if (Value >= Limit)
			{
				Value = Value - Limit;
			}
		}
	}
	public static void Loop(ref float Value, float Limit)
	{
		if (Value < 0 || Value >= Limit)
		{
			if (Value < 0)
			{
				Value = Value + Limit;
			}
			else if (Value >= Limit)
			{
				Value = Value - Limit;
			}
		}
	}
	// Coordinate.
	//- Coordinate - Set.
	public static void Coord(ref int Value_1, ref int Value_2, int Set_1, int Set_2)
	{
		// Writes both coordinates together.
		Value_1 = Set_1;
		Value_2 = Set_2;
	}
	//- Coordinate - Distance.
	public static int Distance(int Value_1, int Value_2)
	{
		// The absolute difference, e.g. (3, 7) and (7, 3) both give 4.
		int Distance = 0;
		if (Value_1 > Value_2)
		{
			Distance = Value_1 - Value_2;
		}
		else
		{
			Distance = Value_2 - Value_1;
		}
		return Distance;
	}
	public static float Distance(float Value_1, float Value_2)
	{
		float Distance = 0;
		if (Value_1 > Value_2)
		{
			Distance = Value_1 - Value_2;
		}
		else
		{
			Distance = Value_2 - Value_1;
		}
		return Distance;
	}
	// Position.
	//- Position - Range.
	public static bool Position_Inside_Range(Vector2 Position_Check, Vector2 Position_Range, float Range)
	{
		// A square test with both edges included, not a circle: with the centre at the origin and
		// Range 1, the corner point (1, 1) counts as inside.
		if (Position_Check.x >= (Position_Range.x - Range) && Position_Check.x <= (Position_Range.x + Range) && Position_Check.y >= (Position_Range.y - Range) && Position_Check.y <= (Position_Range.y + Range))
		{
			return true;
		}
		return false;
	}
	public static bool Position_Inside_Range(Vector2 Position_Check, Vector2 Position_Range, Vector2 Radius)
	{
		// The same inclusive box test with separate half-widths for x and y.
		if (Position_Check.x >= (Position_Range.x - Radius.x) && Position_Check.x <= (Position_Range.x + Radius.x) && Position_Check.y >= (Position_Range.y - Radius.y) && Position_Check.y <= (Position_Range.y + Radius.y))
		{
			return true;
		}
		return false;
	}
	public static bool Position_Inside_Range(float Position_Check, float Position_Range, float Radius)
	{
		// One-dimensional version: the value lies within Radius of Position_Range, both ends
		// included.
		if (Position_Check >= (Position_Range - Radius) && Position_Check <= (Position_Range + Radius))
		{
			return true;
		}
		return false;
	}
	//- Position - Contact
	public static bool Rect_Contact_Rect(Vector2 Position_1, float Radius_1, Vector2 Position_2, float Radius_2)
	{
		// Overloads with a float radius expand it to a square half-size and defer to the Vector2
		// version.
		if (Rect_Contact_Rect(Position_1, new Vector2(Radius_1, Radius_1), Position_2, new Vector2(Radius_2, Radius_2)))
		{
			return true;
		}
		return false;
	}
	public static bool Rect_Contact_Rect(Vector2 Position_1, float Radius_1, Vector2 Position_2, Vector2 Radius_2)
	{
		if (Rect_Contact_Rect(Position_1, new Vector2(Radius_1, Radius_1), Position_2, Radius_2))
		{
			return true;
		}
		return false;
	}
	public static bool Rect_Contact_Rect(Vector2 Position_1, Vector2 Radius_1, Vector2 Position_2, float Radius_2)
	{
		if (Rect_Contact_Rect(Position_1, Radius_1, Position_2, new Vector2(Radius_2, Radius_2)))
		{
			return true;
		}
		return false;
	}
	public static bool Rect_Contact_Rect(Vector2 Position_1, Vector2 Radius_1, Vector2 Position_2, Vector2 Radius_2)
	{
		// Tests whether a vertical edge of either rectangle falls within the other's x span while
		// the two y spans overlap. Both orders are tried.
		if (Rect_Contact_Rect_(Position_1.x + Radius_1.x, Position_1, Radius_1, Position_2, Radius_2))
		{
			return true;
		}
		if (Rect_Contact_Rect_(Position_1.x - Radius_1.x, Position_1, Radius_1, Position_2, Radius_2))
		{
			return true;
		}
		if (Rect_Contact_Rect_(Position_2.x + Radius_2.x, Position_2, Radius_2, Position_1, Radius_1))
		{
			return true;
		}
		if (Rect_Contact_Rect_(Position_2.x - Radius_2.x, Position_2, Radius_2, Position_1, Radius_1))
		{
			return true;
		}
		return false;
	}
	private static bool Rect_Contact_Rect_(float Position_X, Vector2 Position_1, Vector2 Radius_1, Vector2 Position_2, Vector2 Radius_2)
	{
		// Position_X is checked against the second rectangle's x span from Position_2.x -
		// Radius_2.x to Position_2.x + Radius_2.x with Inside_Equal. The y overlap is then
		// accepted if the first rectangle's top or bottom edge, or the second's top edge, lies
		// within the other's y span.
		if (Position_X.Inside_Equal(Position_2.x - Radius_2.x, Position_2.x + Radius_2.x))
		{
			if ((Position_1.y + Radius_1.y).Inside_Equal(Position_2.y - Radius_2.y, Position_2.y + Radius_2.y))
			{
				return true;
			}
			else if ((Position_1.y - Radius_1.y).Inside_Equal(Position_2.y - Radius_2.y, Position_2.y + Radius_2.y))
			{
				return true;
			}
			else if ((Position_2.y + Radius_2.y).Inside_Equal(Position_1.y - Radius_1.y, Position_1.y + Radius_1.y))
			{
				return true;
			}
		}
		return false;
	}
	// Date.
	//- Date - Check.
	public static void Date_Check(ref int Year, ref int Month, ref int Day)
	{
		// Out-of-range years and months, and negative days, are reset to 0.
		if (Year.Outside(0, 9999))
		{
			Set(ref Year, 0);
		}
		// Leap Year.
		bool Leap_Year = false;
		// The Gregorian rule: divisible by 400, or by 4 but not by 100. Year 400 is a leap year,
		// 100 is not, and 8 is.
		if ((Year % 400 == 0) || (Year % 4 == 0 && Year % 100 != 0))
		{
			True(ref Leap_Year);
		}
		if (Month.Outside(0, 12))
		{
			Set(ref Month, 0);
		}
		if (Day < 0)
		{
			Set(ref Day, 0);
		}
		// February allows 28 days, or 29 in a leap year. In every month a day over the limit is
		// reset to 0.
		if (Month == 2)
		{
			if (Leap_Year == false && Day > 28)
			{
				Set(ref Day, 0);
			}
			else if (Leap_Year && Day > 29)
			{
				Set(ref Day, 0);
			}
		}
		else if (Month == 1 || Month == 3 || Month == 5 || Month == 7 || Month == 8 || Month == 10 || Month == 12)
		{
			if (Day > 31)
			{
				Set(ref Day, 0);
			}
		}
		else if (Month == 2 || Month == 4 || Month == 6 || Month == 9 || Month == 11)
		{
			if (Day > 30)
			{
				Set(ref Day, 0);
			}
		}
	}

	//- Date - Compare.
	public static bool Term_Date_Same(int Prev_Year, int Prev_Month, int Prev_Day, int New_Year, int New_Month, int New_Day)
	{
		// True only when year, month and day all match.
		if (Prev_Year == New_Year)
		{
			if (Prev_Month == New_Month)
			{
				if (Prev_Day == New_Day)
				{
					return true;
				}
			}
		}
		return false;
	}
	// Resolve.
	//- Merge.
	public static string String_Merge(string[] Strings, string Partition = "¦")
	{
		// Puts Partition between items but not after the last. Example: {"a", "b", "c"} gives
		// "a¦b¦c"; an empty array gives an empty string. String_Add's default Step of 0 means no
		// numeric suffix.
		string String = string.Empty;
		for (int a = 0; a < Strings.Length; a++)
		{
			String_Add(ref String, Strings[a]);
			if (a < Strings.Length - 1)
			{
				String_Add(ref String, Partition);
			}
		}
		return String;
	}
	public static string String_Merge(List<string> Strings, string Partition = "¦")
	{
		// List version of the same join.
		string String = string.Empty;
		for (int a = 0; a < Strings.Count; a++)
		{
			String_Add(ref String, Strings[a]);
			if (a < Strings.Count - 1)
			{
				String_Add(ref String, Partition);
			}
		}
		return String;
	}
	//- Resolve.
	public static string[] String_Resolve(string String, char Char = '¦')
	{
		// Split always returns at least one element, so an empty string gives a single empty
		// entry. Merge and resolve round-trip only when no item contains the partition character.
		return String.Split(Char);
	}
	public static List<string> String_Resolve__List(string String, char Char = '¦')
	{
		// The same split, copied into a new List.
		string[] Strings = String.Split(Char);
		List<string> List_ = new List<string>();
		for (int a = 0; a < Strings.Length; a++)
		{
			List_.Add(Strings[a]);
		}
		return List_;
	}
	//- Convert.
	//-- Bool.
	public static string Bool__To__String(bool Bool)
	{
		// Writes "1" or "0", from on and off.
		string New = string.Empty;
		if (Bool)
		{
			int Integer = on;
			Set(ref New, Integer.ToString());
		}
		else
		{
			Set(ref New, off.ToString());
		}
		return New;
	}
	public static bool String__To__Bool(string String)
	{
		// Only the exact string "1" is true; everything else, including "true", is false.
		if (String == on.ToString())
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static int String__To__Int(string String)
	{
		int Int;
		// When TryParse fails it sets the out value to 0, so text that is not a number gives 0.
		int.TryParse(String, out Int);
		return Int;
	}
	public static float String__To__Float(string String)
	{
		float Float;
		// As with the int version, text that cannot be parsed gives 0.
		float.TryParse(String, out Float);
		return Float;
	}
	// Parse.
	//- Int.
	public static bool Term_Int_Parse(ref int Get, string Data)
	{
		// On failure Get is overwritten with 0 by TryParse.
		if (int.TryParse(Data, out Get))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Int_Parse_Length(ref int Get, ref string Data, int Length)
	{
		// Reads a fixed-width number at the front and consumes it. Example: "0071abc" with Length
		// 3 gives Get 7 and leaves Data as "1abc". When Data is exactly Length characters it is
		// parsed but not cropped. If Data is too short, TryParse is skipped and Get keeps its
		// value.
		if (Data.Length >= Length && int.TryParse(Data.Substring(0, Length), out Get))
		{
			if (Data.Length > Length)
			{
				String_Crop(ref Data, Length);
			}
			return true;
		}
		else
		{
			return false;
		}
	}
	//- String.
	public static bool Term_String_Get_Length(ref string Get, ref string Data, int Length)
	{
		// Takes the first Length characters and crops them from Data; as with the int version,
		// Data of exactly Length characters is left in place.
		if (Data.Length >= Length)
		{
			Get = Data.Substring(0, Length);
			String_Crop(ref Data, Get.Length);
			return true;
		}
		else
		{
			return false;
		}
	}
	//-- Direction.
	public static bool Term_Direction_Parse(ref int Direction, ref string Read)
	{
		// Code direction_Middle gives middle and direction_Right gives right; any other parsed
		// number, not just direction_Left, gives left.
		int Get = 0;
		if (Term_Int_Parse_Length(ref Get, ref Read, _StrLength.direction))
		{
			if (Get == direction_Middle)
			{
				Set(ref Direction, middle);
			}
			else if (Get == direction_Right)
			{
				Set(ref Direction, right);
			}
			else
			{
				Set(ref Direction, left);
			}
			return true;
		}
		else
		{
			return false;
		}
	}
	//-- Bool.
	public static bool Term_Bool_Parse(ref bool Bool, ref string Read)
	{
		int Get = 0;
		// 0 gives false and 1 gives true. Any other number leaves Bool unchanged but still returns
		// true, and the field is still consumed.
		if (Term_Int_Parse_Length(ref Get, ref Read, _StrLength._bool))
		{
			if (Get == off)
			{
				False(ref Bool);
			}
			else if (Get == on)
			{
				True(ref Bool);
			}
			return true;
		}
		else
		{
			return false;
		}
	}
	// File.
	//- File - Etc.
	//--- Bool.
	public static bool File_Exist(string Path)
	{
		// Wraps File.Exists.
		if (File.Exists(Path))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	//-- Move.
	public static void File_Move(string Path_1, string Path_2)
	{
		// Moves only when the source exists; File.Move throws if Path_2 already exists.
		if (File.Exists(Path_1))
		{
			File.Move(Path_1, Path_2);
		}
	}
	//-- Copy.
	public static void File_Copy(string Path_1, string Path_2)
	{
		if (File.Exists(Path_1))
		{
			// Overwrites an existing destination.
			File.Copy(Path_1, Path_2, true);
		}
	}
	public static void File_Copy(string[] Paths)
	{
		// Uses only the first two entries, as source and destination; extra entries are ignored.
		if (Paths.Length >= 2)
		{
			File_Copy(Paths[0], Paths[1]);
		}
	}
	//-- Delete.
	public static void File_Delete(string Path)
	{
		// Deletes only when the file exists.
		if (File.Exists(Path))
		{
			File.Delete(Path);
		}
	}
	//-- Read / Write.
	//--- Text.
	public static string File_Read_Text(string Path)
	{
		string File_Text = string.Empty;
		if (File.Exists(Path))
		{
			// A missing file gives an empty string instead of an exception.
			File_Text = File.ReadAllText(Path, Encoding.UTF8);
		}
		return File_Text;
	}
	public static byte[] File_Read_Bytes(string Path)
	{
		// Unlike File_Read_Text, a missing file throws.
		return System.IO.File.ReadAllBytes(Path);
	}
	public static void File_Write_Text(string Path, string Data)
	{
		// Encoding.UTF8 writes a byte-order mark at the start of the file.
		System.IO.File.WriteAllText(Path, Data, Encoding.UTF8);
	}
	public static void File_Write_Bytes(string Path, byte[] Data)
	{
		System.IO.File.WriteAllBytes(Path, Data);
	}
	//--- PNG.
	public static void File_Write_PNG(string Path, Texture2D Tex)
	{
		File_Delete(Path);
		// EncodeToPNG needs a texture whose pixels are readable.
		byte[] Bytes = Tex.EncodeToPNG();
		File.WriteAllBytes(Path, Bytes);
	}
	//- Directory.
	//-- Bool.
	public static bool Directory_Exist(string Path)
	{
		// Wraps Directory.Exists.
		return Directory.Exists(Path);
	}
	//-- Make.
	public static void Directory_Create(string Path)
	{
		// CreateDirectory also creates any missing parent directories.
		if (!Directory.Exists(Path))
		{
			Directory.CreateDirectory(Path);
		}
	}
	public static void Directory_Create_Array(string[] Paths)
	{
		// Creates each path in turn; paths that already exist are skipped.
		for (int a = 0; a < Paths.Length; a++)
		{
			Directory_Create(Paths[a]);
		}
	}
	//-- Delete.
	public static void Directory_Delete(string Path)
	{
		if (Directory.Exists(Path))
		{
			// Deletes the directory and everything in it.
			Directory.Delete(Path, true);
		}
	}
	// Term - Platform.
	public static bool Term_Platform_Mobile()
	{
		// Only iOS and Android count as mobile.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Platform_iOS()
	{
		// True only on iOS.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Platform_Android()
	{
		// True only on Android.
		if (Application.platform == RuntimePlatform.Android)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	// Voice.
	//- Voice - Term.
	public static bool Term_Voice_Chinese()
	{
		// Covers Simplified and Traditional Chinese; the Hong Kong variant that
		// Term_Language_Chinese accepts is not included here.
		if (Global.setting.language == _Language.type.chinese_Simplified.id)
		{
			return true;
		}
		else if (Global.setting.language == _Language.type.chinese_Traditional.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Voice_English()
	{
		// True only when the language setting is English.
		if (Global.setting.language == _Language.type.english.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public static bool Term_Voice_Japanese()
	{
		// Both Japanese script variants count.
		if (Global.setting.language == _Language.type.japanese__Kanji.id || Global.setting.language == _Language.type.japanese__Hiragana.id)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	// FPS.
	//- FPS - Term.
	public static void FPS_Stop()
	{
		// Only mobile frame rates are changed; on other platforms these calls do nothing.
		if (Term_Platform_Mobile())
		{
			Application.targetFrameRate = 1;
		}
	}
	public static void FPS_Slow()
	{
		if (Term_Platform_Mobile())
		{
			// Caps mobile at 30 frames per second.
			Application.targetFrameRate = 30;
		}
	}
	public static void FPS_Fast()
	{
		if (Term_Platform_Mobile())
		{
			// Caps mobile at 60 frames per second.
			Application.targetFrameRate = 60;
		}
	}
	// Texture.
	//- Texture 2D - Load.
	public static void Texture_Load_File(ref Texture2D _Texture, string Path)
	{
		// A missing file throws here. The 1 by 1 texture is a placeholder: LoadImage resizes it to
		// the decoded image.
		byte[] FileData = System.IO.File.ReadAllBytes(Path);
		_Texture = new Texture2D(1, 1, TextureFormat.RGB24, false);
		_Texture.LoadImage(FileData);
	}
	// UI.
	//- UI Display.
	//-- UI Display - Text.
	public static void Text_Get_Candy(ref string Text, string Text_Get_1, int Number, string Text_Get_2)
	{
		// Joins the parts with single spaces, e.g. ("You got", 5, "candies") gives "You got 5
		// candies".
		Text = Text_Get_1 + str_Spacebar + Number.ToString() + str_Spacebar + Text_Get_2;
	}
	// Object - Sound.
	//- Sound - Play.
	public static void Sound_Play(AudioSource Audio, float Volume = 1f)
	{
		// The volume is the global sound setting passed through MyExtension.Vol, multiplied by
		// Volume, and is set on every call; Play then restarts the clip from its beginning.
		Audio.volume = global::MyExtension.Vol(Global.setting.sound.volume.sound) * Volume;
		Audio.Play();
	}
}
