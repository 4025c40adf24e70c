using UnityEngine;

/// <summary>
/// The player's store currency, filled at the start by Init__Db__Other from the currency and IAP
/// tables: id is the column of the device's country, symbol the text around a price, and tiers
/// the candy amount and price of each purchase tier (tier 0 is the zero tier).
/// </summary>
public static class _Currency
{
	public static int id;

	/// <summary>
	/// Multiplies a table's price cell into the candy price (Init__Database.Price_Set).
	/// </summary>
	public static float price_Value = 1f;

	public static Symbol symbol = new Symbol();
	public class Symbol
	{
		public string left = string.Empty;
		public string right = string.Empty;
	}

	public static int tier_Number;
	public static Tiers[] tiers;
	public class Tiers
	{
		public int content;
		public float price;
	}
}
