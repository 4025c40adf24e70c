/// <summary>
/// Holds no state or behaviour; its only member is an empty public constructor.
/// </summary>
public class Locale
{
	public Locale()
	{}
}
