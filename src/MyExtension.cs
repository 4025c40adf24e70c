using System.Globalization;
using UnityEngine;

/// <summary>
/// The game's small rules on numbers, vectors and objects, called by name
/// (MyExtension.TPS(x)) or, with using static MyExtension, bare (TPS(x)); MyExtension__Method
/// below gives the same rules as extensions (x.TPS()).
/// Positions, angles and scales are the object's local ones, as MyBehaviour sets them.
/// </summary>
public static class MyExtension
{
	// Sign and size.
	public static int Opposite(int Value) { return -Value; }
	public static float Opposite(float Value) { return -Value; }
	public static Vector2 Opposite(Vector2 Value) { return -Value; }

	public static float Half(int Value) { return Value / 2f; }
	public static float Half(float Value) { return Value / 2f; }
	public static Vector2 Half(Vector2 Value) { return Value / 2f; }

	public static int Double(int Value) { return Value * 2; }
	public static float Double(float Value) { return Value * 2f; }

	public static float Abs(float Value) { return Mathf.Abs(Value); }

	/// <summary>
	/// A per-second amount scaled to this frame: Value times Time.deltaTime.
	/// </summary>
	public static float TiMe(float Value) { return Value * Time.deltaTime; }
	public static Vector2 TiMe(Vector2 Value) { return Value * Time.deltaTime; }

	/// <summary>
	/// Tiles to position: a tile count or tile coordinate in pixels, times _Tile.pixel_Size.
	/// Tile 4 starts at TPS(4) and ends at TPS(5).
	/// </summary>
	public static int TPS(int Tile) { return Tile * _Tile.pixel_Size; }
	public static float TPS(float Tile) { return Tile * _Tile.pixel_Size; }
	public static Vector2 TPS(Vector2 Tile) { return Tile * _Tile.pixel_Size; }

	/// <summary>
	/// A volume setting step (0 to 10, the sound slider's steps) as a volume from 0 to 1.
	/// </summary>
	public static float Vol(int Step) { return Step / 10f; }

	// Ranges.
	/// <summary> Min &lt;= Value &lt;= Max, both ends included. </summary>
	public static bool Inside_Equal(int Value, int Min, int Max) { return Min <= Value && Value <= Max; }
	public static bool Inside_Equal(float Value, float Min, float Max) { return Min <= Value && Value <= Max; }
	/// <summary> Min &lt; Value &lt; Max, both ends left out. </summary>
	public static bool Inside(int Value, int Min, int Max) { return Min < Value && Value < Max; }
	public static bool Inside(float Value, float Min, float Max) { return Min < Value && Value < Max; }
	/// <summary> Value &lt; Min or Value &gt; Max: not Inside_Equal. </summary>
	public static bool Outside(int Value, int Min, int Max) { return Value < Min || Value > Max; }
	public static bool Outside(float Value, float Min, float Max) { return Value < Min || Value > Max; }
	/// <summary> 0 &lt;= Id &lt; Length: Id indexes an array of that length. </summary>
	public static bool Inside_Id_Length(int Id, int Length) { return 0 <= Id && Id < Length; }
	/// <summary> Value &lt;= Min or Value &gt;= Max: not Inside. </summary>
	public static bool Outside_Equal(float Value, float Min, float Max) { return Value <= Min || Value >= Max; }

	// Object - local position, angle and scale.
	public static Vector3 Pos(GameObject Object) { return Object.transform.localPosition; }
	public static Vector2 PosXY(GameObject Object) { return Object.transform.localPosition; }
	public static float PosX(GameObject Object) { return Object.transform.localPosition.x; }
	public static float PosY(GameObject Object) { return Object.transform.localPosition.y; }
	public static float PosZ(GameObject Object) { return Object.transform.localPosition.z; }

	public static float AngleX(GameObject Object) { return Object.transform.localEulerAngles.x; }
	public static float AngleY(GameObject Object) { return Object.transform.localEulerAngles.y; }
	public static float AngleZ(GameObject Object) { return Object.transform.localEulerAngles.z; }

	public static float ScaleX(GameObject Object) { return Object.transform.localScale.x; }
	public static float ScaleY(GameObject Object) { return Object.transform.localScale.y; }
	public static float ScaleZ(GameObject Object) { return Object.transform.localScale.z; }

	// String.
	public static string String_Replace(string String, string Old, string New) { return String.Replace(Old, New); }

	/// <summary>
	/// A whole number with its thousands separated by commas: 1234567 gives "1,234,567".
	/// </summary>
	public static string Value_Separate(int Value) { return Value.ToString("#,0", CultureInfo.InvariantCulture); }

	/// <summary>
	/// A whole number shortened by the largest of Global.value_Abb's suffixes its digits reach:
	/// with "K" from 4 digits and "M" from 7, 999 gives "999", 12345 gives "12K", 3456789 "3M".
	/// </summary>
	public static string Value_Abb(int Value)
	{
		string digits = System.Math.Abs((long)Value).ToString(CultureInfo.InvariantCulture);
		Global.Value_Abbreviate abb = Global.value_Abb;
		int unit = -1;
		for (int i = 0; i < abb.lengths.Length; i++)
		{
			if (abb.names[i] != null && digits.Length >= abb.lengths[i]) unit = i;
		}
		if (unit < 0) return Value.ToString(CultureInfo.InvariantCulture);
		string head = digits.Substring(0, digits.Length - (abb.lengths[unit] - 1));
		return (Value < 0 ? "-" : string.Empty) + head + abb.names[unit];
	}
}

/// <summary>
/// The same rules as extension methods (width.Half(), Id.Inside_Equal(Min, Max)). They stand in
/// their own class so that MyExtension's plain methods can be called bare through
/// using static MyExtension, which does not import extension methods as plain ones.
/// </summary>
public static class MyExtension__Method
{
	public static int Opposite(this int Value) { return MyExtension.Opposite(Value); }
	public static float Opposite(this float Value) { return MyExtension.Opposite(Value); }
	public static float Half(this int Value) { return MyExtension.Half(Value); }
	public static float Half(this float Value) { return MyExtension.Half(Value); }
	public static Vector2 Half(this Vector2 Value) { return MyExtension.Half(Value); }
	public static float TiMe(this float Value) { return MyExtension.TiMe(Value); }
	public static Vector2 TiMe(this Vector2 Value) { return MyExtension.TiMe(Value); }
	public static int TPS(this int Tile) { return MyExtension.TPS(Tile); }
	public static float TPS(this float Tile) { return MyExtension.TPS(Tile); }
	public static Vector2 TPS(this Vector2 Tile) { return MyExtension.TPS(Tile); }
	public static bool Inside_Equal(this int Value, int Min, int Max) { return MyExtension.Inside_Equal(Value, Min, Max); }
	public static bool Inside_Equal(this float Value, float Min, float Max) { return MyExtension.Inside_Equal(Value, Min, Max); }
	public static bool Inside(this int Value, int Min, int Max) { return MyExtension.Inside(Value, Min, Max); }
	public static bool Outside(this int Value, int Min, int Max) { return MyExtension.Outside(Value, Min, Max); }
	public static bool Outside(this float Value, float Min, float Max) { return MyExtension.Outside(Value, Min, Max); }
	public static bool Outside_Equal(this float Value, float Min, float Max) { return MyExtension.Outside_Equal(Value, Min, Max); }
	public static Vector2 PosXY(this GameObject Object) { return MyExtension.PosXY(Object); }
	public static float PosX(this GameObject Object) { return MyExtension.PosX(Object); }
	public static float PosY(this GameObject Object) { return MyExtension.PosY(Object); }
	public static float PosZ(this GameObject Object) { return MyExtension.PosZ(Object); }
	public static float AngleX(this GameObject Object) { return MyExtension.AngleX(Object); }
	public static float AngleY(this GameObject Object) { return MyExtension.AngleY(Object); }
	public static float AngleZ(this GameObject Object) { return MyExtension.AngleZ(Object); }
	public static float ScaleX(this GameObject Object) { return MyExtension.ScaleX(Object); }
	public static float ScaleY(this GameObject Object) { return MyExtension.ScaleY(Object); }
	public static float ScaleZ(this GameObject Object) { return MyExtension.ScaleZ(Object); }
	public static void ScaleSetXY(this GameObject Object, float Scale_X, float Scale_Y) { MyBehaviour.ScaleSetXY(Object, Scale_X, Scale_Y); }
	public static string Value_Separate(this int Value) { return MyExtension.Value_Separate(Value); }
	public static string Value_Abb(this int Value) { return MyExtension.Value_Abb(Value); }

	// On any engine object, the rule applied to the value alone (mag.tile.TPS(x), obj.Half(w)).
	public static float Half(this Object Any, float Value) { return MyExtension.Half(Value); }
	public static float TPS(this Object Any, float Value) { return MyExtension.TPS(Value); }
}
