/// <summary>
/// Named default values the game passes where a plain number would do: the "no value" index,
/// small counts and depths, the error marker and the unit scale.
/// </summary>
public static class MyDefault
{
	public const int i_None = 0;
	public const int i_1 = 1;
	public const int i_2 = 2;
	public const int i_3 = 3;
	public const int i_4 = 4;
	public const int i_5 = 5;
	public const int i_6 = 6;
	public const int i_Error = -1;
	public const float f_1 = 1f;
}
