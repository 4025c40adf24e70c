/// <summary>
/// The game's utility class. The files that name it only import it (using static Util;) and
/// call nothing of it, so it holds nothing.
/// </summary>
public static class Util
{
}
