/*
 * Prepares portrait data: it assigns part type indexes and background color ids, sets a default id
 * for each part, and loads the background color table. Init runs first; it reads the table into
 * db.db, allocates one entry per color id and starts the shared progress counter. Progress is then
 * called repeatedly and handles rows a batch at a time, copying each row's data name and color and
 * grouping rows into expandable menu entries through the main_Menu and expand_Id state in
 * _progress. Load restores the player's chosen portrait ids from PlayerPrefs.
 */
using UnityEngine;

public class Init__Db__Portrait : MyBehaviour {
	/// <summary>
	/// Shared loader: its db.db buffer holds the background table between Init and the last
	/// Progress call, and it owns the progress counter and the row count.
	/// </summary>
	public Init__Database db;

	_Column _column = new _Column ();

	/// <summary>
	/// Grouping state carried across rows and calls: main_Menu is true when no group is open, and
	/// expand_Id is the row that opened the current group.
	/// </summary>
	Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress ();



	public Init__Db__Portrait () : base () {}





	#region Portrait
	/// <summary>
	/// Type_ has to come before Id__Default because the defaults array is sized by _type.number and
	/// indexed by the type fields, and Id_ has to come before it for the background default.
	/// </summary>
	public void Init () {
		Type_ ();
		Id_ ();
		Id__Default ();
		#region db
		// Column positions have to be set before Progress reads any row.
		Column_ ();
		_Database.Read (ref db.db, db._path.portrait.color_Background, db._headline.portrait.color_Background, _Database._split.csv);
		#region color-background
		// The color count comes from the ids in Id_, not from the table, so row Id of the table is
		// taken to describe color id Id.
		int Length = _Portrait._id._color.background.number;
		_Portrait._color_Backgrounds = new _Portrait.Types._Color.Backgrounds[Length];
		for (int a = 0; a < _Portrait._color_Backgrounds.Length; a++) {
			_Portrait._color_Backgrounds [a] = new _Portrait.Types._Color.Backgrounds ();
		}
		#endregion
		// Starts batch processing over Length rows; the rows themselves are handled later by
		// Progress.
		db.Progress__Start (Length);
		#endregion
	}

	void Type_ () {
		// Order runs on a counter from -1 in line order; number is ordered last, so it lands after
		// every part type and is used as the length of per-type arrays.
		int a = -1;
		Order (ref a, ref _Portrait._type.face);
		Order (ref a, ref _Portrait._type.head);
		Order (ref a, ref _Portrait._type.hat);
		Order (ref a, ref _Portrait._type._color.head);
		Order (ref a, ref _Portrait._type._color.hair);
		Order (ref a, ref _Portrait._type._color.eyeball);
		Order (ref a, ref _Portrait._type._color.eyelid);
		Order (ref a, ref _Portrait._type._color.nose);
		Order (ref a, ref _Portrait._type._color.mouth);
		Order (ref a, ref _Portrait._type._color.background);
		Order (ref a, ref _Portrait._type.number);
	}

	void Id_ () {
		// Eighty background color ids are given in line order, with number last as the count; this
		// order has to match the rows of the background table because Progress uses the row index
		// as the color id.
		int a = -1;
		Order (ref a, ref _Portrait._id._color.background.grey._85);
		Order (ref a, ref _Portrait._id._color.background.grey._70);
		Order (ref a, ref _Portrait._id._color.background.grey._50);
		Order (ref a, ref _Portrait._id._color.background.grey._30);
		Order (ref a, ref _Portrait._id._color.background.white);
		Order (ref a, ref _Portrait._id._color.background.red._5);
		Order (ref a, ref _Portrait._id._color.background.red._4);
		Order (ref a, ref _Portrait._id._color.background.red._3);
		Order (ref a, ref _Portrait._id._color.background.red._2);
		Order (ref a, ref _Portrait._id._color.background.red._1);
		Order (ref a, ref _Portrait._id._color.background.orange.a._5);
		Order (ref a, ref _Portrait._id._color.background.orange.a._4);
		Order (ref a, ref _Portrait._id._color.background.orange.a._3);
		Order (ref a, ref _Portrait._id._color.background.orange.a._2);
		Order (ref a, ref _Portrait._id._color.background.orange.a._1);
		Order (ref a, ref _Portrait._id._color.background.orange.b._5);
		Order (ref a, ref _Portrait._id._color.background.orange.b._4);
		Order (ref a, ref _Portrait._id._color.background.orange.b._3);
		Order (ref a, ref _Portrait._id._color.background.orange.b._2);
		Order (ref a, ref _Portrait._id._color.background.orange.b._1);
		Order (ref a, ref _Portrait._id._color.background.yellow._5);
		Order (ref a, ref _Portrait._id._color.background.yellow._4);
		Order (ref a, ref _Portrait._id._color.background.yellow._3);
		Order (ref a, ref _Portrait._id._color.background.yellow._2);
		Order (ref a, ref _Portrait._id._color.background.yellow._1);
		Order (ref a, ref _Portrait._id._color.background.green.a._5);
		Order (ref a, ref _Portrait._id._color.background.green.a._4);
		Order (ref a, ref _Portrait._id._color.background.green.a._3);
		Order (ref a, ref _Portrait._id._color.background.green.a._2);
		Order (ref a, ref _Portrait._id._color.background.green.a._1);
		Order (ref a, ref _Portrait._id._color.background.green.b._5);
		Order (ref a, ref _Portrait._id._color.background.green.b._4);
		Order (ref a, ref _Portrait._id._color.background.green.b._3);
		Order (ref a, ref _Portrait._id._color.background.green.b._2);
		Order (ref a, ref _Portrait._id._color.background.green.b._1);
		Order (ref a, ref _Portrait._id._color.background.greenblue._5);
		Order (ref a, ref _Portrait._id._color.background.greenblue._4);
		Order (ref a, ref _Portrait._id._color.background.greenblue._3);
		Order (ref a, ref _Portrait._id._color.background.greenblue._2);
		Order (ref a, ref _Portrait._id._color.background.greenblue._1);
		Order (ref a, ref _Portrait._id._color.background.blue.a._5);
		Order (ref a, ref _Portrait._id._color.background.blue.a._4);
		Order (ref a, ref _Portrait._id._color.background.blue.a._3);
		Order (ref a, ref _Portrait._id._color.background.blue.a._2);
		Order (ref a, ref _Portrait._id._color.background.blue.a._1);
		Order (ref a, ref _Portrait._id._color.background.blue.b._5);
		Order (ref a, ref _Portrait._id._color.background.blue.b._4);
		Order (ref a, ref _Portrait._id._color.background.blue.b._3);
		Order (ref a, ref _Portrait._id._color.background.blue.b._2);
		Order (ref a, ref _Portrait._id._color.background.blue.b._1);
		Order (ref a, ref _Portrait._id._color.background.purple.a._5);
		Order (ref a, ref _Portrait._id._color.background.purple.a._4);
		Order (ref a, ref _Portrait._id._color.background.purple.a._3);
		Order (ref a, ref _Portrait._id._color.background.purple.a._2);
		Order (ref a, ref _Portrait._id._color.background.purple.a._1);
		Order (ref a, ref _Portrait._id._color.background.purple.b._5);
		Order (ref a, ref _Portrait._id._color.background.purple.b._4);
		Order (ref a, ref _Portrait._id._color.background.purple.b._3);
		Order (ref a, ref _Portrait._id._color.background.purple.b._2);
		Order (ref a, ref _Portrait._id._color.background.purple.b._1);
		Order (ref a, ref _Portrait._id._color.background.pink.a._5);
		Order (ref a, ref _Portrait._id._color.background.pink.a._4);
		Order (ref a, ref _Portrait._id._color.background.pink.a._3);
		Order (ref a, ref _Portrait._id._color.background.pink.a._2);
		Order (ref a, ref _Portrait._id._color.background.pink.a._1);
		Order (ref a, ref _Portrait._id._color.background.pink.b._5);
		Order (ref a, ref _Portrait._id._color.background.pink.b._4);
		Order (ref a, ref _Portrait._id._color.background.pink.b._3);
		Order (ref a, ref _Portrait._id._color.background.pink.b._2);
		Order (ref a, ref _Portrait._id._color.background.pink.b._1);
		Order (ref a, ref _Portrait._id._color.background.brown.a._5);
		Order (ref a, ref _Portrait._id._color.background.brown.a._4);
		Order (ref a, ref _Portrait._id._color.background.brown.a._3);
		Order (ref a, ref _Portrait._id._color.background.brown.a._2);
		Order (ref a, ref _Portrait._id._color.background.brown.a._1);
		Order (ref a, ref _Portrait._id._color.background.brown.b._5);
		Order (ref a, ref _Portrait._id._color.background.brown.b._4);
		Order (ref a, ref _Portrait._id._color.background.brown.b._3);
		Order (ref a, ref _Portrait._id._color.background.brown.b._2);
		Order (ref a, ref _Portrait._id._color.background.brown.b._1);
		Order (ref a, ref _Portrait._id._color.background.number);
	}

	void Id__Default () {
		// One default per part type; face, head, hat and part colors come from _Dressing ids,
		// while the background default uses the id set in Id_.
		_Portrait._id._defaults = new int[_Portrait._type.number];
		Set (ref _Portrait._id._defaults [_Portrait._type.face], _Dressing._id.face.eyes.eyes_3);
		Set (ref _Portrait._id._defaults [_Portrait._type.head], _Dressing._id.head.standard);
		Set (ref _Portrait._id._defaults [_Portrait._type.hat], _Dressing._id.hat.miner.orange);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.head], _Dressing._id._color.head.white);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.hair], _Dressing._id._color.hair.grey._85);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.eyeball], _Dressing._id._color.eyeball.black);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.eyelid], _Dressing._id._color.eyelid.black);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.nose], _Dressing._id._color.nose.black);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.mouth], _Dressing._id._color.mouth.pink_B._1);
		Set (ref _Portrait._id._defaults [_Portrait._type._color.background], _Portrait._id._color.background.blue.a._2);
	}

	void Column_ () {
		// Column order in the background table: name, three expand flags, data name, color.
		int a = -1;
		Order (ref a, ref _column.name);
		Order (ref a, ref _column.expand.enable);
		Order (ref a, ref _column.expand.contain);
		Order (ref a, ref _column.expand.icon);
		Order (ref a, ref _column.data_Name);
		Order (ref a, ref _column._color);
	}

	class _Column {
		public int name;
		public Expand expand = new Expand ();

		public class Expand {
			public int enable;
			public int contain;
			public int icon;
		}

		public int data_Name;
		public int _color;
	}



	public void Progress () {
		// Handles up to per_Frame rows starting at db.progress, so progress 40 with per_Frame 10
		// covers rows 40 to 49, and stops early when db.Progress__Check_Length returns true after
		// a row.
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
			Progress_ (c);

			if (db.Progress__Check_Length ()) {
				return;
			}
		}
	}

	/// <summary>
	/// Sorts each row into the menu: outside a group a row becomes a top-level slot; inside one, a
	/// row that enables a group or is not contained closes the current group and starts anew, and
	/// any other row joins the group. Rows 0 plain, 1 enabling, 2 contained, 3 contained with icon,
	/// 4 plain give a group at 1 with icon 3 and end 3, and slots 0, 1, 4.
	/// </summary>
	void Progress_ (int Id) {
		if (_progress.main_Menu) {
			Progress__Check__Expand__Start (Id);
		}
		else if (db.Term_True (db.db [Id] [_column.expand.enable]) || !db.Term_True (db.db [Id] [_column.expand.contain])) {
			Progress__Check__Expand__End (Id);
			Progress__Check__Expand__Start (Id);
		}
		else {
			Progress__Check__Expand__Icon (Id);
		}

		// Runs for every row, so a group still open at the table's last row is closed on that row.
		Progress__Check__Expand__Last (Id);
		// Data name and color are copied for every row, grouped or not.
		Set (ref _Portrait._color_Backgrounds [Id].data_Name, db.db [Id] [_column.data_Name]);
		db.Color_Set (ref _Portrait._color_Backgrounds [Id].color, db.db [Id] [_column._color]);
	}

	void Progress__Check__Expand__Start (int Id) {
		// Every top-level row becomes a slot; rows that join a group never reach this.
		_Portrait.slot_Type.id.Add (Id);

		// An enabling row opens a group: it leaves main-menu mode, becomes expand_Id and is its
		// own icon until a later row with the icon flag replaces it.
		if (db.Term_True (db.db [Id] [_column.expand.enable])) {
			False (ref _progress.main_Menu);
			Set (ref _progress.expand_Id, Id);
			True (ref _Portrait._color_Backgrounds [Id].expand.enable);
			Set (ref _Portrait._color_Backgrounds [Id].expand.icon, Id);
		}
	}

	void Progress__Check__Expand__End (int Id) {
		// The group ends on the row before this one; at Id 0 there is no earlier row, so nothing
		// is closed.
		if (!_progress.main_Menu && Id > 0) {
			Set (ref _Portrait._color_Backgrounds [_progress.expand_Id].expand.end, Id - 1);
			True (ref _progress.main_Menu);
		}
	}

	void Progress__Check__Expand__Last (int Id) {
		// Closes an open group on the final row so that its end covers that row.
		if (Id == Last (db._progress.length) && !_progress.main_Menu) {
			Set (ref _Portrait._color_Backgrounds [_progress.expand_Id].expand.end, Id);
			True (ref _progress.main_Menu);
		}
	}

	void Progress__Check__Expand__Icon (int Id) {
		// Only a contained row with the icon flag changes the group's icon; with several such rows
		// the last one wins.
		if (db.Term_True (db.db [Id] [_column.expand.contain]) && db.Term_True (db.db [Id] [_column.expand.icon])) {
			Set (ref _Portrait._color_Backgrounds [_progress.expand_Id].expand.icon, Id);
		}
	}

	public void Load () {
		// One slot per part type.
		_Portrait.id = new int[_Portrait._type.number];
		string Data_Name = Global._data_Name.account.portrait;
		string String = string.Empty;

		// With no saved key the string stays empty.
		if (PlayerPrefs_HasKey (Data_Name)) {
			Set (ref String, PlayerPrefs.GetString (Data_Name));
		}

		// Term__Check__String gets the string by reference; when it returns true, the string it
		// leaves is saved back under the portrait key before it is turned into ids.
		if (_Portrait.Term__Check__String (ref String)) {
			PlayerPrefs_Save (Global._data_Name.account.portrait, String);
		}

		_Portrait.id = _Portrait.String_To_Id (String);
	}
	#endregion
}
