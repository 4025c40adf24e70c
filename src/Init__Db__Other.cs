/*
 * Loads the currency, in-app purchase tier and name tables and copies what it needs into the
 * static _Currency and _Name holders. Every table is read into the shared db.db buffer of the
 * Init__Database, so each read replaces the previous table and values must be copied out before
 * the next Read. Currency__Update is called repeatedly and runs one stage per call: first it picks
 * a currency column by matching the device country, then it reads symbols and tier prices from
 * that column of the IAP table and advances db.step. Field positions in the tables are assigned
 * through chains of Order calls on a shared counter, so the order of those lines decides the
 * indexes.
 */
using UnityEngine;

public class Init__Db__Other : MyBehaviour {
	/// <summary>
	/// Shared loader state: it holds the db.db buffer that every _Database.Read here overwrites,
	/// the file paths and headlines, and the step counter that Currency__Update advances.
	/// </summary>
	public Init__Database db;

	/// <summary>
	/// Readonly with no initializer and not set by the constructor here, so it stays 0 and Name_
	/// reads the first column of each name file.
	/// </summary>
	readonly int database_Name_Column;
	__Currency __currency = new __Currency ();
	Currency_Column currency_Column = new Currency_Column ();
	IAP_Row iAP_Row = new IAP_Row ();



	public Init__Db__Other () : base () {}



	public void String_Length () {
		// Hands Set the number of characters in the decimal text of _Tile.id.number; for example
		// 1234 gives 4, and -56 gives 3 because the minus sign counts.
		Set (ref _StrLength.tile_Id, _Tile.id.number.ToString ().Length);
	}

	/// <summary>
	/// Meant to be called repeatedly; each call runs at most one stage and does nothing once
	/// __currency.step reaches 2. The currency stage has to come first because Currency__IAP reads
	/// its columns by _Currency.id.
	/// </summary>
	public void Currency__Update () {
		if (__currency.step == 0) {
			Currency__Currency ();
			__currency.step++;
		}
		else if (__currency.step == 1) {
			Currency__IAP ();
			__currency.step++;
			// Bumping db.step only after the second stage hands control to the next loading step
			// once both currency tables are done.
			db.step++;
		}
	}

	void Currency__Currency () {
		// Column positions and currency_Column.number have to be set before the loop below uses
		// them.
		Currency__Order ();
		_Database.Read (ref db.db, db._path.currency, db._headline.currency, _Database._split.csv);

		// Currency a sits in column start + interval * a, so with start 1 and interval 2, currency
		// 0 is column 1 and currency 3 is column 7; the columns in between are not read here.
		for (int a = 0; a < currency_Column.number; a++) {
			int Column = currency_Column.start + currency_Column.interval * a;

			// Each column is scanned down at most row_Length rows for a cell equal to the device
			// country; the first match fixes _Currency.id to that currency's position and ends the
			// search, so an earlier column wins when a country appears twice.
			for (int c = 0; c < __currency.row_Length; c++) {
				if (db.db [c] [Column] == Global.device.country) {
					_Currency.id = a;
					return;
				}
				else if (db.db [c] [Column] == str_Underline) {
					break;
				}
			}
		}

		// No column listed the country, so the currency at position 0 is used.
		_Currency.id = 0;
	}

	void Currency__Order () {
		// The counter a goes by reference through all 61 Order calls, so the line order here fixes
		// each currency's position and therefore its column; moving a line moves that country to
		// another column.
		int a = -1;
		Order (ref a, ref currency_Column.USD__United_States);
		Order (ref a, ref currency_Column.CAD__Canada);
		Order (ref a, ref currency_Column.MXN__Mexico);
		Order (ref a, ref currency_Column.AUD__Australia);
		Order (ref a, ref currency_Column.NZD__New_Zealand);
		Order (ref a, ref currency_Column.JPY__Japan);
		Order (ref a, ref currency_Column.CNY__China);
		Order (ref a, ref currency_Column.SGD__Singapore);
		Order (ref a, ref currency_Column.HKD__Hong_Kong);
		Order (ref a, ref currency_Column.TWD__Taiwan);
		Order (ref a, ref currency_Column.IDR__Indonesia);
		Order (ref a, ref currency_Column.INR__India);
		Order (ref a, ref currency_Column.RUB__Russia);
		Order (ref a, ref currency_Column.TRY__Turkey);
		Order (ref a, ref currency_Column.ILS__Israel);
		Order (ref a, ref currency_Column.ZAR__South_Africa);
		Order (ref a, ref currency_Column.SAR__Saudi_Arabia);
		Order (ref a, ref currency_Column.AED__UAE);
		Order (ref a, ref currency_Column.GBP__Bahamas);
		Order (ref a, ref currency_Column.DKK__Denmark);
		Order (ref a, ref currency_Column.SEK__Sweden);
		Order (ref a, ref currency_Column.CHF__Switzerland);
		Order (ref a, ref currency_Column.NOK__Norway);
		Order (ref a, ref currency_Column.EUR__Luxembourg);
		Order (ref a, ref currency_Column.EUR__Malta);
		Order (ref a, ref currency_Column.EUR__Cyprus);
		Order (ref a, ref currency_Column.EUR__Germany);
		Order (ref a, ref currency_Column.EUR__France);
		Order (ref a, ref currency_Column.EUR__Austria);
		Order (ref a, ref currency_Column.EUR__Bulgaria);
		Order (ref a, ref currency_Column.EUR__Estonia);
		Order (ref a, ref currency_Column.EUR__Slovakia);
		Order (ref a, ref currency_Column.EUR__Belgium);
		Order (ref a, ref currency_Column.EUR__Czech_Republic);
		Order (ref a, ref currency_Column.EUR__Latvia);
		Order (ref a, ref currency_Column.EUR__Lithuania);
		Order (ref a, ref currency_Column.EUR__Netherlands);
		Order (ref a, ref currency_Column.EUR__Spain);
		Order (ref a, ref currency_Column.EUR__Italy);
		Order (ref a, ref currency_Column.EUR__Slovenia);
		Order (ref a, ref currency_Column.EUR__Greece);
		Order (ref a, ref currency_Column.EUR__Ireland);
		Order (ref a, ref currency_Column.EUR__Poland);
		Order (ref a, ref currency_Column.EUR__Portugal);
		Order (ref a, ref currency_Column.EUR__Finland);
		Order (ref a, ref currency_Column.EUR__Romania);
		Order (ref a, ref currency_Column.EUR__Hungary);
		Order (ref a, ref currency_Column.USD__Korea_Republic_Of);
		Order (ref a, ref currency_Column.THB__Thailand);
		Order (ref a, ref currency_Column.USD__Iceland);
		Order (ref a, ref currency_Column.USD__Croatia);
		Order (ref a, ref currency_Column.USD__Albania);
		Order (ref a, ref currency_Column.MYR__Malaysia);
		Order (ref a, ref currency_Column.PHP__Philippines);
		Order (ref a, ref currency_Column.VND__Vietnam);
		Order (ref a, ref currency_Column.EGP__Egypt);
		Order (ref a, ref currency_Column.KZT__Kazakhstan);
		Order (ref a, ref currency_Column.QAR__Qatar);
		Order (ref a, ref currency_Column.NGN__Nigeria);
		Order (ref a, ref currency_Column.PKR__Pakistan);
		Order (ref a, ref currency_Column.TZS__Tanzania);
		// Turns the counter's final value into the count of currencies that the loop in
		// Currency__Currency runs over.
		a++;
		currency_Column.number = a;
	}



	/// <summary>
	/// step selects the Currency__Update stage; row_Length is how many rows of each currency column
	/// are searched for the country.
	/// </summary>
	class __Currency {
		public int step;
		public int row_Length = 21;
	}



	/// <summary>
	/// Holds each currency's position as set by Currency__Order, plus number, the count of them;
	/// start and interval map a position to its table column.
	/// </summary>
	class Currency_Column {
		public int USD__United_States;
		public int CAD__Canada;
		public int MXN__Mexico;
		public int AUD__Australia;
		public int NZD__New_Zealand;
		public int JPY__Japan;
		public int CNY__China;
		public int SGD__Singapore;
		public int HKD__Hong_Kong;
		public int TWD__Taiwan;
		public int IDR__Indonesia;
		public int INR__India;
		public int RUB__Russia;
		public int TRY__Turkey;
		public int ILS__Israel;
		public int ZAR__South_Africa;
		public int SAR__Saudi_Arabia;
		public int AED__UAE;
		public int GBP__Bahamas;
		public int DKK__Denmark;
		public int SEK__Sweden;
		public int CHF__Switzerland;
		public int NOK__Norway;
		public int EUR__Luxembourg;
		public int EUR__Malta;
		public int EUR__Cyprus;
		public int EUR__Germany;
		public int EUR__France;
		public int EUR__Austria;
		public int EUR__Bulgaria;
		public int EUR__Estonia;
		public int EUR__Slovakia;
		public int EUR__Belgium;
		public int EUR__Czech_Republic;
		public int EUR__Latvia;
		public int EUR__Lithuania;
		public int EUR__Netherlands;
		public int EUR__Spain;
		public int EUR__Italy;
		public int EUR__Slovenia;
		public int EUR__Greece;
		public int EUR__Ireland;
		public int EUR__Poland;
		public int EUR__Portugal;
		public int EUR__Finland;
		public int EUR__Romania;
		public int EUR__Hungary;
		public int USD__Korea_Republic_Of;
		public int THB__Thailand;
		public int USD__Iceland;
		public int USD__Croatia;
		public int USD__Albania;
		public int MYR__Malaysia;
		public int PHP__Philippines;
		public int VND__Vietnam;
		public int EGP__Egypt;
		public int KZT__Kazakhstan;
		public int QAR__Qatar;
		public int NGN__Nigeria;
		public int PKR__Pakistan;
		public int TZS__Tanzania;
		public int number;

		public readonly int start = 1;
		public readonly int interval = 2;
	}

	void Currency__IAP () {
		// Row positions have to be assigned before the reads below.
		Currency__IAP_ ();
		_Database.Read (ref db.db, db._path.iap, db._headline.iAP, _Database._split.txt);

		// The currency's column in the IAP table is _Currency.id + 1. An underline cell leaves the
		// existing left or right symbol as it was.
		if (db.db [iAP_Row.currency_Symbol.left] [_Currency.id + 1] != str_Underline) {
			_Currency.symbol.left = db.db [iAP_Row.currency_Symbol.left] [_Currency.id + 1];
		}

		if (db.db [iAP_Row.currency_Symbol.right] [_Currency.id + 1] != str_Underline) {
			_Currency.symbol.right = db.db [iAP_Row.currency_Symbol.right] [_Currency.id + 1];
		}

		// Counts the rows from tier.start to the end of the table as tiers.
		_Currency.tier_Number = db.db.Length - iAP_Row.tier.start;
		// The array size comes from Tier.number (88), not from the table, and slot 0 is a zero
		// tier, so at most 87 table rows are used.
		_Currency.tiers = new _Currency.Tiers[iAP_Row.tier.number];

		for (int a = 0; a < _Currency.tiers.Length; a++) {
			_Currency.tiers [a] = new _Currency.Tiers ();
		}

		_Currency.tiers [0].content = 0;
		_Currency.tiers [0].price = 0;
		// Tier a (from 1) reads row tier.start + a - 1; with tier.start 2, tier 1 is row 2 and
		// tier 5 is row 6. Since a never exceeds tier_Number the row check holds here, and the
		// loop returns once a reaches the array length; with 100 tier rows only tiers 1 to 87 are
		// filled.
		for (int a = 1; a <= _Currency.tier_Number; a++) {
			int Row = iAP_Row.tier.start + (a - 1);
			if (_Currency.tiers.Length > a && db.db.Length > Row) {
				float Content = 0;
				// Column 1 holds the content amount; it is parsed as a float and rounded, and a
				// cell that fails to parse gives 0.
				float.TryParse (db.db [Row] [1], out Content);
				_Currency.tiers [a].content = Mathf.RoundToInt (Content);
				// A price that fails to parse is stored as 0, since float.TryParse writes 0 on
				// failure.
				float.TryParse (db.db [Row] [_Currency.id + 1], out _Currency.tiers [a].price);
			} else {
				return;
			}
		}
	}

	void Currency__IAP_ () {
		// Row order in the IAP table: left symbol, right symbol, then the first tier row.
		int a = -1;
		Order (ref a, ref iAP_Row.currency_Symbol.left);
		Order (ref a, ref iAP_Row.currency_Symbol.right);
		Order (ref a, ref iAP_Row.tier.start);
	}

	/// <summary>
	/// Row positions in the IAP table, set by Currency__IAP_; Tier.number is the fixed size of the
	/// tiers array, zero slot included.
	/// </summary>
	class IAP_Row {
		public Currency_Symbol currency_Symbol = new Currency_Symbol ();

		public class Currency_Symbol {
			public int left;
			public int right;
		}

		public Tier tier = new Tier ();

		public class Tier {
			public readonly int number = 88;
			public int start;
		}
	}

	public void Name () {
		// Each call reads one file into the shared buffer and copies the names out before the next
		// read, so each language and gender array gets its own file's rows.
		Name_ (db._path.name.chinese_Simplified.male, ref _Name.chinese_Simplified [_Name.gender.male]);
		Name_ (db._path.name.chinese_Simplified.female, ref _Name.chinese_Simplified [_Name.gender.female]);
		Name_ (db._path.name.chinese_Traditional.male, ref _Name.chinese_Traditional [_Name.gender.male]);
		Name_ (db._path.name.chinese_Traditional.female, ref _Name.chinese_Traditional [_Name.gender.female]);
		Name_ (db._path.name.english.male, ref _Name.english [_Name.gender.male]);
		Name_ (db._path.name.english.female, ref _Name.english [_Name.gender.female]);
		Name_ (db._path.name.japanese.male, ref _Name.japanese [_Name.gender.male]);
		Name_ (db._path.name.japanese.female, ref _Name.japanese [_Name.gender.female]);
	}

	void Name_ (string Path, ref string[] Name) {
		_Database.Read (ref db.db, Path, db._headline.name, _Database._split.txt);
		// One name per table row, taken from database_Name_Column; the array is replaced, not
		// appended to.
		Name = new string[db.db.Length];

		for (int a = 0; a < Name.Length; a++) {
			Name [a] = db.db [a] [database_Name_Column];
		}
	}

	public void User () {
		// Gives the male, female and unknown gender ids in that order from a counter starting at
		// -1.
		int a = -1;
		Order (ref a, ref _User.gender._id.male);
		Order (ref a, ref _User.gender._id.female);
		Order (ref a, ref _User.gender._id.unknown);
	}
}
