/*
 * Loads the colour lists of seven dressing categories (head, body, hair, eyeball, eyelid, nose and
 * mouth) into the static _Dressing store, all in one pattern. X__Init numbers the colour ids and
 * CSV columns with chained Order calls, reads the category's CSV into db.db, builds the common
 * containers and a colour array sized by the id count, then passes that count to
 * db.Progress__Start. X__Progress is then called repeatedly, each call handling a batch of rows:
 * expand-group checks first, then name, price and colours. db.db and db.progress are shared by
 * every category, so one category's rows should be finished before the next Init reloads them.
 */
using UnityEngine;


/// <summary>
/// Each category owns a _Progress object holding its expand state (main_Menu, expand_Id) and a
/// column map. Everything else it reads or writes lives in db, dressing or the static _Dressing
/// classes.
/// </summary>
public class Init__Db__Dressing__Color : MyBehaviour {
	/// <summary>
	/// Shared reader. It supplies the parsed table db.db, each CSV's path and headline, the row
	/// counter db.progress and its per_Frame batch size. It also provides the cell helpers
	/// Term_True, Price_Set, Color_Set and the Expand__Check__ family.
	/// </summary>
	public Init__Database    db;
	/// <summary>
	/// Used only for Common__Container, which each Init calls before any row is handled. The
	/// Progress methods then index _Dressing._commons[type][Id].
	/// </summary>
	public Init__Db__Dressing dressing;
	//------------------------------------------[ Head ]
	Init__Db__Dressing._Progress head_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Head expand state and head column indexes. Both are created once with the component and
	/// nothing in this file resets them, so the state carries from one Head__Progress batch to the
	/// next.
	/// </summary>
	Head_Column                  head_Column   = new Head_Column();
	//------------------------------------------[ Body ]
	Init__Db__Dressing._Progress body_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Same pairing for body rows. The body column map has two colour columns where head has one.
	/// </summary>
	Body_Column                  body_Column   = new Body_Column();
	//------------------------------------------[ Hair ]
	Init__Db__Dressing._Progress hair_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Hair rows also read two colour columns, back and front.
	/// </summary>
	Hair_Column                  hair_Column   = new Hair_Column();
	//------------------------------------------[ Eyeball ]
	Init__Db__Dressing._Progress eyeball_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Eyeball, eyelid, nose and mouth share one row layout: a colour plus a head-slot colour.
	/// </summary>
	Eyeball_Column                eyeball_Column   = new Eyeball_Column();
	//------------------------------------------[ Eyelid ]
	Init__Db__Dressing._Progress eyelid_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Eyelid state. Its column map has the eyeball shape but is a separate class.
	/// </summary>
	Eyelid_Column                eyelid_Column   = new Eyelid_Column();
	//------------------------------------------[ Nose ]
	Init__Db__Dressing._Progress nose_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Nose state and column map.
	/// </summary>
	Nose_Column                  nose_Column   = new Nose_Column();
	//------------------------------------------[ Mouth ]
	Init__Db__Dressing._Progress mouth_Progress = new Init__Db__Dressing._Progress();
	/// <summary>
	/// Mouth state and column map.
	/// </summary>
	Mouth_Column                  mouth_Column   = new Mouth_Column();
	//------------------------------------------[ Head ]
	public void Head__Init() {
		//---------------
		Head__Id();
		// Ids and columns are numbered before anything else. The count that Head__Id leaves in
		// _Dressing._id.numbers sizes the array and the progress run below. The column indexes
		// must be in place before Head__Progress looks up any cell.
		Head__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.head, db._headline.dressing._color.head, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.head );
		//---------------
		_Dressing._color.heads = new _Dressing.Types._Color.Heads[ _Dressing._id.numbers[ _Dressing._type._color.head ] ];
		// Allocates one entry per head colour id, so Head__Progress_ can write heads[Id].color for
		// each row id. The same count goes to Progress__Start next, so the rows handled and the
		// array length come from one value.
		for ( int i = 0; i < _Dressing._color.heads.Length; i++ ) {
			_Dressing._color.heads[ i ] = new _Dressing.Types._Color.Heads();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.head ] );
		///----------
	}
	/// <summary>
	/// Assigns every head colour id through one counter that starts at -1 and is passed by ref to
	/// each Order call. An id therefore depends on its place in this list, not on its name.
	/// Inserting, removing or moving a line changes the value of every later id. Those ids index
	/// the same arrays that row Id of the head CSV fills, so this list has to stay in step with the
	/// file.
	/// </summary>
	void Head__Id() {
		// Starts below zero so that the counter's first use yields the first position.
		int i = -1;
		Order( ref i, ref _Dressing._id._color.head.white      );
		Order( ref i, ref _Dressing._id._color.head.grey._85   );
		Order( ref i, ref _Dressing._id._color.head.grey._70   );
		Order( ref i, ref _Dressing._id._color.head.grey._50   );
		Order( ref i, ref _Dressing._id._color.head.grey._30   );
		Order( ref i, ref _Dressing._id._color.head.skin       );
		Order( ref i, ref _Dressing._id._color.head.red._2     );
		Order( ref i, ref _Dressing._id._color.head.red._1     );
		Order( ref i, ref _Dressing._id._color.head.orange.a._2);
		Order( ref i, ref _Dressing._id._color.head.orange.a._1);
		Order( ref i, ref _Dressing._id._color.head.orange.b._2);
		Order( ref i, ref _Dressing._id._color.head.orange.b._1);
		Order( ref i, ref _Dressing._id._color.head.yellow._3  );
		Order( ref i, ref _Dressing._id._color.head.yellow._1  );
		Order( ref i, ref _Dressing._id._color.head.green.a._3 );
		Order( ref i, ref _Dressing._id._color.head.green.a._2 );
		Order( ref i, ref _Dressing._id._color.head.green.a._1 );
		Order( ref i, ref _Dressing._id._color.head.green.b._3 );
		Order( ref i, ref _Dressing._id._color.head.green.b._2 );
		Order( ref i, ref _Dressing._id._color.head.green.b._1 );
		Order( ref i, ref _Dressing._id._color.head.greenblue._2 );
		Order( ref i, ref _Dressing._id._color.head.greenblue._1 );
		Order( ref i, ref _Dressing._id._color.head.blue.a._2  );
		Order( ref i, ref _Dressing._id._color.head.blue.a._1  );
		Order( ref i, ref _Dressing._id._color.head.blue.b._2  );
		Order( ref i, ref _Dressing._id._color.head.blue.b._1  );
		Order( ref i, ref _Dressing._id._color.head.purple_B._2);
		Order( ref i, ref _Dressing._id._color.head.purple_B._1);
		Order( ref i, ref _Dressing._id._color.head.pink_A._1  );
		Order( ref i, ref _Dressing._id._color.head.pink_A._0  );
		Order( ref i, ref _Dressing._id._color.head.brown.a._2 );
		Order( ref i, ref _Dressing._id._color.head.brown.a._1 );
		Order( ref i, ref _Dressing._id._color.head.brown.b._4 );
		Order( ref i, ref _Dressing._id._color.head.brown.b._3 );
		Order( ref i, ref _Dressing._id._color.head.brown.b._2 );
		Order( ref i, ref _Dressing._id._color.head.brown.b._1 );
		// Filled last, after the 36 colour calls, so it ends up as the head colour count.
		// Head__Init uses it both as the array length and as the number of rows to process.
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type._color.head ] );
	}
	/// <summary>
	/// Column indexes into each db.db row, numbered the same way as the ids. The order of these
	/// calls has to match the column order of the head CSV, or prices and colours are read from the
	/// wrong cells.
	/// </summary>
	void Head__Column() {
		int i = -1;
		Order( ref i, ref head_Column.name             );
		Order( ref i, ref head_Column.expand.enable    );
		Order( ref i, ref head_Column.expand.contain   );
		Order( ref i, ref head_Column.expand.icon      );
		Order( ref i, ref head_Column.price            );
		Order( ref i, ref head_Column.data_Name        );
		Order( ref i, ref head_Column.color            );
	}
	/// <summary>
	/// Processes one batch of head rows, starting at db.progress. This method only reads
	/// db.progress and never writes it, so each call resumes wherever db's counter stands.
	/// </summary>
	public void Head__Progress() {
		int frame_Start = db.progress;
		// Example: with db.progress at 20 and per_Frame 10, frame_End is 30 and rows 20 through 29
		// are handled in this call.
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Head__Progress_( i );
			// Checked after every row, so the last batch can end before frame_End once db reports
			// the run complete.
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Handles one CSV row: first the expand grouping, then the row's own values. While
	/// head_Progress.main_Menu is set, the row goes straight to the start check. Otherwise, a row
	/// whose enable cell is true, or whose contain cell is not true, closes the current group and
	/// is then tried as a new start. Any other row (contain true, enable not true) counts as a
	/// member of the group led by expand_Id and gets the icon check.
	/// </summary>
	void Head__Progress_( int Id ) {
		//------[ Expand ]
		if ( head_Progress.main_Menu ) {
			Head__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ head_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ head_Column.expand.contain ] ) ) {
			// End runs before Start so that the current group, passed by expand_Id value, is
			// closed before Start can overwrite expand_Id and main_Menu by ref with the new row's
			// state.
			db.Expand__Check__End  ( ref head_Progress.main_Menu, Id, _Dressing._type._color.head, head_Progress.expand_Id );
			Head__Progress__Check__Expand__Start( Id );
		} else {
			// Example: main_Menu is clear and a group started at row 3. Rows 4 and 5 (contain
			// true, enable false) each reach this branch with that expand_Id. A row 6 with contain
			// false takes the branch above and closes the group.
			db.Expand__Check__Icon ( _Dressing._type._color.head, head_Progress.expand_Id, Id, head_Column.expand.contain, head_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref head_Progress.main_Menu, Id, _Dressing._type._color.head, head_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.head ][ Id ].data_Name, db.db[ Id ][ head_Column.data_Name ] );
		// Runs for every row, whatever expand branch was taken. Price_Set writes by ref straight
		// into the common entry for this row, so that entry must already exist; this is why
		// Head__Init calls Common__Container before the run.
		db.Price_Set( db.db[ Id ][ head_Column.price ], ref _Dressing._commons[ _Dressing._type._color.head ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.heads[ Id ].color, db.db[ Id ][ head_Column.color ] );
	}
	/// <summary>
	/// Wraps the start check so both branches above pass the same arguments: the head type, the
	/// row, the enable column, and main_Menu and expand_Id by ref so db can update the group state.
	/// </summary>
	void Head__Progress__Check__Expand__Start( int Id ) {
		db.Expand__Check__Start( _Dressing._type._color.head, Id, head_Column.expand.enable, ref head_Progress.main_Menu, ref head_Progress.expand_Id );
	}
	//------------------------------------------[ Body ]
	public void Body__Init() {
		//---------------
		Body__Id();
		// Same sequence as Head__Init, against the body CSV and _Dressing._color.bodys. Only the
		// column map and the colour entry type differ.
		Body__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.body, db._headline.dressing._color.body, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.body );
		//---------------
		_Dressing._color.bodys = new _Dressing.Types._Color.Bodys[ _Dressing._id.numbers[ _Dressing._type._color.body ] ];
		// One Bodys entry per body colour id. Each entry is later given a standard colour and a
		// foot_Fly colour.
		for ( int i = 0; i < _Dressing._color.bodys.Length; i++ ) {
			_Dressing._color.bodys[ i ] = new _Dressing.Types._Color.Bodys();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.body ] );
		///----------
	}
	/// <summary>
	/// The same 36 colour calls in the same order as Head__Id, applied to the body id fields. The
	/// two lists are separate, so editing one does not change the other's ids.
	/// </summary>
	void Body__Id() {
		int i = -1;
		Order( ref i, ref _Dressing._id._color.body.white      );
		Order( ref i, ref _Dressing._id._color.body.grey._85   );
		Order( ref i, ref _Dressing._id._color.body.grey._70   );
		Order( ref i, ref _Dressing._id._color.body.grey._50   );
		Order( ref i, ref _Dressing._id._color.body.grey._30   );
		Order( ref i, ref _Dressing._id._color.body.skin       );
		Order( ref i, ref _Dressing._id._color.body.red._2     );
		Order( ref i, ref _Dressing._id._color.body.red._1     );
		Order( ref i, ref _Dressing._id._color.body.orange.a._2);
		Order( ref i, ref _Dressing._id._color.body.orange.a._1);
		Order( ref i, ref _Dressing._id._color.body.orange.b._2);
		Order( ref i, ref _Dressing._id._color.body.orange.b._1);
		Order( ref i, ref _Dressing._id._color.body.yellow._3  );
		Order( ref i, ref _Dressing._id._color.body.yellow._1  );
		Order( ref i, ref _Dressing._id._color.body.green.a._3 );
		Order( ref i, ref _Dressing._id._color.body.green.a._2 );
		Order( ref i, ref _Dressing._id._color.body.green.a._1 );
		Order( ref i, ref _Dressing._id._color.body.green.b._3 );
		Order( ref i, ref _Dressing._id._color.body.green.b._2 );
		Order( ref i, ref _Dressing._id._color.body.green.b._1 );
		Order( ref i, ref _Dressing._id._color.body.greenblue._2 );
		Order( ref i, ref _Dressing._id._color.body.greenblue._1 );
		Order( ref i, ref _Dressing._id._color.body.blue.a._2  );
		Order( ref i, ref _Dressing._id._color.body.blue.a._1  );
		Order( ref i, ref _Dressing._id._color.body.blue.b._2  );
		Order( ref i, ref _Dressing._id._color.body.blue.b._1  );
		Order( ref i, ref _Dressing._id._color.body.purple_B._2);
		Order( ref i, ref _Dressing._id._color.body.purple_B._1);
		Order( ref i, ref _Dressing._id._color.body.pink_A._1  );
		Order( ref i, ref _Dressing._id._color.body.pink_A._0  );
		Order( ref i, ref _Dressing._id._color.body.brown.a._2 );
		Order( ref i, ref _Dressing._id._color.body.brown.a._1 );
		Order( ref i, ref _Dressing._id._color.body.brown.b._4 );
		Order( ref i, ref _Dressing._id._color.body.brown.b._3 );
		Order( ref i, ref _Dressing._id._color.body.brown.b._2 );
		Order( ref i, ref _Dressing._id._color.body.brown.b._1 );
		// Body colour count, used as the array length and row count in Body__Init.
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type._color.body ] );
	}
	/// <summary>
	/// Two colour columns follow data_Name where head has one. Their order here must match the body
	/// CSV.
	/// </summary>
	void Body__Column() {
		int i = -1;
		Order( ref i, ref body_Column.name                 );
		Order( ref i, ref body_Column.expand.enable        );
		Order( ref i, ref body_Column.expand.contain       );
		Order( ref i, ref body_Column.expand.icon          );
		Order( ref i, ref body_Column.price                );
		Order( ref i, ref body_Column.data_Name            );
		Order( ref i, ref body_Column._color.standard      );
		Order( ref i, ref body_Column._color.foot_Fly      );
	}
	/// <summary>
	/// Same batching as Head__Progress, over body rows.
	/// </summary>
	public void Body__Progress() {
		int frame_Start = db.progress;
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Body__Progress_( i );
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Same three-way expand handling as Head__Progress_, using body_Progress state and body
	/// columns.
	/// </summary>
	void Body__Progress_( int Id ) {
		//------[ Expand ]
		if ( body_Progress.main_Menu ) {
			Body__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ body_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ body_Column.expand.contain ] ) ) {
			// End before Start, for the same reason as in the head rows: the closing group's
			// expand_Id is read before Start may replace it.
			db.Expand__Check__End  ( ref body_Progress.main_Menu, Id, _Dressing._type._color.body, body_Progress.expand_Id );
			Body__Progress__Check__Expand__Start( Id );
		} else {
			db.Expand__Check__Icon ( _Dressing._type._color.body, body_Progress.expand_Id, Id, body_Column.expand.contain, body_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref body_Progress.main_Menu, Id, _Dressing._type._color.body, body_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.body ][ Id ].data_Name, db.db[ Id ][ body_Column.data_Name ] );
		db.Price_Set( db.db[ Id ][ body_Column.price ], ref _Dressing._commons[ _Dressing._type._color.body ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.bodys[ Id ]._color.standard, db.db[ Id ][ body_Column._color.standard ] );
		// Each body row yields two colours, read from separate columns into the standard and
		// foot_Fly slots of its Bodys entry.
		db.Color_Set( ref _Dressing._color.bodys[ Id ]._color.foot_Fly, db.db[ Id ][ body_Column._color.foot_Fly ] );
	}
	/// <summary>
	/// Start check for body rows; it updates body_Progress by ref.
	/// </summary>
	void Body__Progress__Check__Expand__Start( int Id ) {
		db.Expand__Check__Start( _Dressing._type._color.body, Id, body_Column.expand.enable, ref body_Progress.main_Menu, ref body_Progress.expand_Id );
	}
	//------------------------------------------[ Hair ]
	public void Hair__Init() {
		//---------------
		Hair__Id();
		// Same sequence again, for the hair CSV and _Dressing._color.hairs.
		Hair__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.hair, db._headline.dressing._color.hair, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.hair );
		//---------------
		_Dressing._color.hairs = new _Dressing.Types._Color.Hairs[ _Dressing._id.numbers[ _Dressing._type._color.hair ] ];
		// One Hairs entry per hair colour id.
		for ( int i = 0; i < _Dressing._color.hairs.Length; i++ ) {
			_Dressing._color.hairs[ i ] = new _Dressing.Types._Color.Hairs();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.hair ] );
		///----------
	}
	/// <summary>
	/// Hair uses its own list of 45 colours, beginning with the greys and then white rather than
	/// with white. The suffixes are only field names; the values come from call order.
	/// </summary>
	void Hair__Id() {
		int i = -1;
		Order( ref i, ref _Dressing._id._color.hair.grey._85   );
		Order( ref i, ref _Dressing._id._color.hair.grey._70   );
		Order( ref i, ref _Dressing._id._color.hair.grey._50   );
		Order( ref i, ref _Dressing._id._color.hair.grey._30   );
		Order( ref i, ref _Dressing._id._color.hair.white      );
		Order( ref i, ref _Dressing._id._color.hair.brown_B._5 );
		Order( ref i, ref _Dressing._id._color.hair.brown_B._4 );
		Order( ref i, ref _Dressing._id._color.hair.brown_B._3 );
		Order( ref i, ref _Dressing._id._color.hair.brown_B._2 );
		Order( ref i, ref _Dressing._id._color.hair.yellow._3  );
		Order( ref i, ref _Dressing._id._color.hair.yellow._2  );
		Order( ref i, ref _Dressing._id._color.hair.yellow._1  );
		Order( ref i, ref _Dressing._id._color.hair.red._4     );
		Order( ref i, ref _Dressing._id._color.hair.red._3     );
		Order( ref i, ref _Dressing._id._color.hair.red._2     );
		Order( ref i, ref _Dressing._id._color.hair.red._1     );
		Order( ref i, ref _Dressing._id._color.hair.orange.a._4);
		Order( ref i, ref _Dressing._id._color.hair.orange.a._3);
		Order( ref i, ref _Dressing._id._color.hair.orange.a._2);
		Order( ref i, ref _Dressing._id._color.hair.orange.b._4);
		Order( ref i, ref _Dressing._id._color.hair.orange.b._3);
		Order( ref i, ref _Dressing._id._color.hair.orange.b._2);
		Order( ref i, ref _Dressing._id._color.hair.green.a._4 );
		Order( ref i, ref _Dressing._id._color.hair.green.a._3 );
		Order( ref i, ref _Dressing._id._color.hair.green.a._2 );
		Order( ref i, ref _Dressing._id._color.hair.green.b._4 );
		Order( ref i, ref _Dressing._id._color.hair.green.b._3 );
		Order( ref i, ref _Dressing._id._color.hair.green.b._2 );
		Order( ref i, ref _Dressing._id._color.hair.greenblue._4 );
		Order( ref i, ref _Dressing._id._color.hair.greenblue._3 );
		Order( ref i, ref _Dressing._id._color.hair.greenblue._2 );
		Order( ref i, ref _Dressing._id._color.hair.blue.a._3  );
		Order( ref i, ref _Dressing._id._color.hair.blue.a._2  );
		Order( ref i, ref _Dressing._id._color.hair.blue.a._1  );
		Order( ref i, ref _Dressing._id._color.hair.blue.b._3  );
		Order( ref i, ref _Dressing._id._color.hair.blue.b._2  );
		Order( ref i, ref _Dressing._id._color.hair.purple_B._3);
		Order( ref i, ref _Dressing._id._color.hair.purple_B._2);
		Order( ref i, ref _Dressing._id._color.hair.purple_B._1);
		Order( ref i, ref _Dressing._id._color.hair.pink_B._3  );
		Order( ref i, ref _Dressing._id._color.hair.pink_B._2  );
		Order( ref i, ref _Dressing._id._color.hair.pink_B._1  );
		Order( ref i, ref _Dressing._id._color.hair.brown_A._3 );
		Order( ref i, ref _Dressing._id._color.hair.brown_A._2 );
		Order( ref i, ref _Dressing._id._color.hair.brown_A._1 );
		// Hair colour count, filled after all 45 colour calls.
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type._color.hair ] );
	}
	/// <summary>
	/// The colour columns are back, then front. Swapping these two lines would swap which CSV
	/// column feeds each slot.
	/// </summary>
	void Hair__Column() {
		int i = -1;
		Order( ref i, ref hair_Column.name                 );
		Order( ref i, ref hair_Column.expand.enable        );
		Order( ref i, ref hair_Column.expand.contain       );
		Order( ref i, ref hair_Column.expand.icon          );
		Order( ref i, ref hair_Column.price                );
		Order( ref i, ref hair_Column.data_Name            );
		Order( ref i, ref hair_Column._color.back          );
		Order( ref i, ref hair_Column._color.front         );
	}
	/// <summary>
	/// Batch loop for hair rows, same limits as the head loop.
	/// </summary>
	public void Hair__Progress() {
		int frame_Start = db.progress;
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Hair__Progress_( i );
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Hair row handling, following the same flow as the head rows.
	/// </summary>
	void Hair__Progress_( int Id ) {
		//------[ Expand ]
		if ( hair_Progress.main_Menu ) {
			Hair__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ hair_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ hair_Column.expand.contain ] ) ) {
			// Closes the running hair group before this row is tried as a new start.
			db.Expand__Check__End  ( ref hair_Progress.main_Menu, Id, _Dressing._type._color.hair, hair_Progress.expand_Id );
			Hair__Progress__Check__Expand__Start( Id );
		} else {
			db.Expand__Check__Icon ( _Dressing._type._color.hair, hair_Progress.expand_Id, Id, hair_Column.expand.contain, hair_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref hair_Progress.main_Menu, Id, _Dressing._type._color.hair, hair_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.hair ][ Id ].data_Name, db.db[ Id ][ hair_Column.data_Name ] );
		db.Price_Set( db.db[ Id ][ hair_Column.price ], ref _Dressing._commons[ _Dressing._type._color.hair ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.hairs[ Id ]._color.back, db.db[ Id ][ hair_Column._color.back ] );
		// Back and front colours are read from their own columns into the matching slots of the
		// Hairs entry.
		db.Color_Set( ref _Dressing._color.hairs[ Id ]._color.front, db.db[ Id ][ hair_Column._color.front ] );
	}
	/// <summary>
	/// Start check for hair rows; it updates hair_Progress by ref.
	/// </summary>
	void Hair__Progress__Check__Expand__Start( int Id ) {
		db.Expand__Check__Start( _Dressing._type._color.hair, Id, hair_Column.expand.enable, ref hair_Progress.main_Menu, ref hair_Progress.expand_Id );
	}
	//------------------------------------------[ Eyeball ]
	public void Eyeball__Init() {
		//---------------
		Eyeball__Id();
		// Same sequence for eyeballs. Unlike head, body and hair, the array uses the shared
		// Color_Common type, which eyelid, nose and mouth also use.
		Eyeball__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.eyeball, db._headline.dressing._color.eyeball, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.eyeball );
		//---------------
		_Dressing._color.eyeballs = new _Dressing.Types.Color_Common[ _Dressing._id.numbers[ _Dressing._type._color.eyeball ] ];
		// One Color_Common entry per eyeball colour id.
		for ( int i = 0; i < _Dressing._color.eyeballs.Length; i++ ) {
			_Dressing._color.eyeballs[ i ] = new _Dressing.Types.Color_Common();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.eyeball ] );
		///----------
	}
	/// <summary>
	/// 43 eyeball colours, starting with black and ending with the greys and white. Green and blue
	/// each add a light entry after their numbered shades.
	/// </summary>
	void Eyeball__Id() {
		int i = -1;
		Order( ref i, ref _Dressing._id._color.eyeball.black         );
		Order( ref i, ref _Dressing._id._color.eyeball.red._3        );
		Order( ref i, ref _Dressing._id._color.eyeball.red._2        );
		Order( ref i, ref _Dressing._id._color.eyeball.red._1        );
		Order( ref i, ref _Dressing._id._color.eyeball.orange.a._3   );
		Order( ref i, ref _Dressing._id._color.eyeball.orange.a._2   );
		Order( ref i, ref _Dressing._id._color.eyeball.orange.a._1   );
		Order( ref i, ref _Dressing._id._color.eyeball.orange.b._3   );
		Order( ref i, ref _Dressing._id._color.eyeball.orange.b._2   );
		Order( ref i, ref _Dressing._id._color.eyeball.orange.b._1   );
		Order( ref i, ref _Dressing._id._color.eyeball.yellow._3     );
		Order( ref i, ref _Dressing._id._color.eyeball.yellow._2     );
		Order( ref i, ref _Dressing._id._color.eyeball.yellow._1     );
		Order( ref i, ref _Dressing._id._color.eyeball.green.a._3    );
		Order( ref i, ref _Dressing._id._color.eyeball.green.a._2    );
		Order( ref i, ref _Dressing._id._color.eyeball.green.a._1    );
		Order( ref i, ref _Dressing._id._color.eyeball.green.b._3    );
		Order( ref i, ref _Dressing._id._color.eyeball.green.b._2    );
		Order( ref i, ref _Dressing._id._color.eyeball.green.b._1    );
		Order( ref i, ref _Dressing._id._color.eyeball.green.light   );
		Order( ref i, ref _Dressing._id._color.eyeball.greenblue._2  );
		Order( ref i, ref _Dressing._id._color.eyeball.greenblue._1  );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.a._3     );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.a._2     );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.a._1     );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.b._3     );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.b._2     );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.b._1     );
		Order( ref i, ref _Dressing._id._color.eyeball.blue.light    );
		Order( ref i, ref _Dressing._id._color.eyeball.purple_B._2   );
		Order( ref i, ref _Dressing._id._color.eyeball.purple_B._1   );
		Order( ref i, ref _Dressing._id._color.eyeball.pink_A._2     );
		Order( ref i, ref _Dressing._id._color.eyeball.pink_A._1     );
		Order( ref i, ref _Dressing._id._color.eyeball.brown.a._3    );
		Order( ref i, ref _Dressing._id._color.eyeball.brown.a._2    );
		Order( ref i, ref _Dressing._id._color.eyeball.brown.a._1    );
		Order( ref i, ref _Dressing._id._color.eyeball.brown.b._3    );
		Order( ref i, ref _Dressing._id._color.eyeball.brown.b._2    );
		Order( ref i, ref _Dressing._id._color.eyeball.brown.b._1    );
		Order( ref i, ref _Dressing._id._color.eyeball.grey._70      );
		Order( ref i, ref _Dressing._id._color.eyeball.grey._50      );
		Order( ref i, ref _Dressing._id._color.eyeball.grey._30      );
		Order( ref i, ref _Dressing._id._color.eyeball.white         );
		// Eyeball colour count, filled after the 43 colour calls.
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type._color.eyeball ] );
	}
	/// <summary>
	/// The colour columns are the colour, then the head-slot colour. Both must follow data_Name in
	/// the eyeball CSV in this order.
	/// </summary>
	void Eyeball__Column() {
		int i = -1;
		Order( ref i, ref eyeball_Column.name                 );
		Order( ref i, ref eyeball_Column.expand.enable        );
		Order( ref i, ref eyeball_Column.expand.contain       );
		Order( ref i, ref eyeball_Column.expand.icon          );
		Order( ref i, ref eyeball_Column.price                );
		Order( ref i, ref eyeball_Column.data_Name            );
		Order( ref i, ref eyeball_Column.color                );
		Order( ref i, ref eyeball_Column.slot_Head_Color      );
	}
	/// <summary>
	/// Batch loop for eyeball rows.
	/// </summary>
	public void Eyeball__Progress() {
		int frame_Start = db.progress;
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Eyeball__Progress_( i );
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Eyeball row handling, following the same flow as the head rows.
	/// </summary>
	void Eyeball__Progress_( int Id ) {
		//------[ Expand ]
		if ( eyeball_Progress.main_Menu ) {
			Eyeball__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ eyeball_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ eyeball_Column.expand.contain ] ) ) {
			// Closes the running eyeball group before the start check.
			db.Expand__Check__End  ( ref eyeball_Progress.main_Menu, Id, _Dressing._type._color.eyeball, eyeball_Progress.expand_Id );
			Eyeball__Progress__Check__Expand__Start( Id );
		} else {
			db.Expand__Check__Icon ( _Dressing._type._color.eyeball, eyeball_Progress.expand_Id, Id, eyeball_Column.expand.contain, eyeball_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref eyeball_Progress.main_Menu, Id, _Dressing._type._color.eyeball, eyeball_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.eyeball ][ Id ].data_Name, db.db[ Id ][ eyeball_Column.data_Name ] );
		db.Price_Set( db.db[ Id ][ eyeball_Column.price ], ref _Dressing._commons[ _Dressing._type._color.eyeball ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.eyeballs[ Id ].		   color, db.db[ Id ][ eyeball_Column.color           ] );
		// The second colour goes into the nested slot.head.color of the same entry, fed from the
		// slot_Head_Color column.
		db.Color_Set( ref _Dressing._color.eyeballs[ Id ].slot.head.color, db.db[ Id ][ eyeball_Column.slot_Head_Color ] );
	}
	/// <summary>
	/// Start check for eyeball rows; it updates eyeball_Progress by ref.
	/// </summary>
	void Eyeball__Progress__Check__Expand__Start( int Id ) {
		db.Expand__Check__Start( _Dressing._type._color.eyeball, Id, eyeball_Column.expand.enable, ref eyeball_Progress.main_Menu, ref eyeball_Progress.expand_Id );
	}
	//------------------------------------------[ Eyelid ]
	public void Eyelid__Init() {
		//---------------
		Eyelid__Id();
		// Same sequence for eyelids, also into Color_Common entries.
		Eyelid__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.eyelid, db._headline.dressing._color.eyelid, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.eyelid );
		//---------------
		_Dressing._color.eyelids = new _Dressing.Types.Color_Common[ _Dressing._id.numbers[ _Dressing._type._color.eyelid ] ];
		// One Color_Common entry per eyelid colour id.
		for ( int i = 0; i < _Dressing._color.eyelids.Length; i++ ) {
			_Dressing._color.eyelids[ i ] = new _Dressing.Types.Color_Common();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.eyelid ] );
		///----------
	}
	/// <summary>
	/// Eyelid ids follow the same 43-entry sequence as Eyeball__Id but fill the eyelid fields. The
	/// two sets get matching values only while the lists stay in step.
	/// </summary>
	void Eyelid__Id() {
		int i = -1;
		Order( ref i, ref _Dressing._id._color.eyelid.black         );
		Order( ref i, ref _Dressing._id._color.eyelid.red._3        );
		Order( ref i, ref _Dressing._id._color.eyelid.red._2        );
		Order( ref i, ref _Dressing._id._color.eyelid.red._1        );
		Order( ref i, ref _Dressing._id._color.eyelid.orange.a._3   );
		Order( ref i, ref _Dressing._id._color.eyelid.orange.a._2   );
		Order( ref i, ref _Dressing._id._color.eyelid.orange.a._1   );
		Order( ref i, ref _Dressing._id._color.eyelid.orange.b._3   );
		Order( ref i, ref _Dressing._id._color.eyelid.orange.b._2   );
		Order( ref i, ref _Dressing._id._color.eyelid.orange.b._1   );
		Order( ref i, ref _Dressing._id._color.eyelid.yellow._3     );
		Order( ref i, ref _Dressing._id._color.eyelid.yellow._2     );
		Order( ref i, ref _Dressing._id._color.eyelid.yellow._1     );
		Order( ref i, ref _Dressing._id._color.eyelid.green.a._3    );
		Order( ref i, ref _Dressing._id._color.eyelid.green.a._2    );
		Order( ref i, ref _Dressing._id._color.eyelid.green.a._1    );
		Order( ref i, ref _Dressing._id._color.eyelid.green.b._3    );
		Order( ref i, ref _Dressing._id._color.eyelid.green.b._2    );
		Order( ref i, ref _Dressing._id._color.eyelid.green.b._1    );
		Order( ref i, ref _Dressing._id._color.eyelid.green.light   );
		Order( ref i, ref _Dressing._id._color.eyelid.greenblue._2  );
		Order( ref i, ref _Dressing._id._color.eyelid.greenblue._1  );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.a._3     );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.a._2     );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.a._1     );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.b._3     );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.b._2     );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.b._1     );
		Order( ref i, ref _Dressing._id._color.eyelid.blue.light    );
		Order( ref i, ref _Dressing._id._color.eyelid.purple_B._2   );
		Order( ref i, ref _Dressing._id._color.eyelid.purple_B._1   );
		Order( ref i, ref _Dressing._id._color.eyelid.pink_A._2     );
		Order( ref i, ref _Dressing._id._color.eyelid.pink_A._1     );
		Order( ref i, ref _Dressing._id._color.eyelid.brown.a._3    );
		Order( ref i, ref _Dressing._id._color.eyelid.brown.a._2    );
		Order( ref i, ref _Dressing._id._color.eyelid.brown.a._1    );
		Order( ref i, ref _Dressing._id._color.eyelid.brown.b._3    );
		Order( ref i, ref _Dressing._id._color.eyelid.brown.b._2    );
		Order( ref i, ref _Dressing._id._color.eyelid.brown.b._1    );
		Order( ref i, ref _Dressing._id._color.eyelid.grey._70      );
		Order( ref i, ref _Dressing._id._color.eyelid.grey._50      );
		Order( ref i, ref _Dressing._id._color.eyelid.grey._30      );
		Order( ref i, ref _Dressing._id._color.eyelid.white         );
		// Eyelid colour count.
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type._color.eyelid ] );
	}
	/// <summary>
	/// Same column layout as the eyeball map: the colour, then the head-slot colour.
	/// </summary>
	void Eyelid__Column() {
		int i = -1;
		Order( ref i, ref eyelid_Column.name                 );
		Order( ref i, ref eyelid_Column.expand.enable        );
		Order( ref i, ref eyelid_Column.expand.contain       );
		Order( ref i, ref eyelid_Column.expand.icon          );
		Order( ref i, ref eyelid_Column.price                );
		Order( ref i, ref eyelid_Column.data_Name            );
		Order( ref i, ref eyelid_Column.color                );
		Order( ref i, ref eyelid_Column.slot_Head_Color      );
	}
	/// <summary>
	/// Batch loop for eyelid rows.
	/// </summary>
	public void Eyelid__Progress() {
		int frame_Start = db.progress;
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Eyelid__Progress_( i );
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Eyelid row handling, following the same flow as the head rows.
	/// </summary>
	void Eyelid__Progress_( int Id ) {
		//------[ Expand ]
		if ( eyelid_Progress.main_Menu ) {
			Eyelid__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ eyelid_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ eyelid_Column.expand.contain ] ) ) {
			// Closes the running eyelid group before the start check.
			db.Expand__Check__End  ( ref eyelid_Progress.main_Menu, Id, _Dressing._type._color.eyelid, eyelid_Progress.expand_Id );
			Eyelid__Progress__Check__Expand__Start( Id );
		} else {
			db.Expand__Check__Icon ( _Dressing._type._color.eyelid, eyelid_Progress.expand_Id, Id, eyelid_Column.expand.contain, eyelid_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref eyelid_Progress.main_Menu, Id, _Dressing._type._color.eyelid, eyelid_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.eyelid ][ Id ].data_Name, db.db[ Id ][ eyelid_Column.data_Name ] );
		db.Price_Set( db.db[ Id ][ eyelid_Column.price ], ref _Dressing._commons[ _Dressing._type._color.eyelid ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.eyelids[ Id ].		   color, db.db[ Id ][ eyelid_Column.color           ] );
		// The head-slot colour is written into slot.head.color of the eyelid entry.
		db.Color_Set( ref _Dressing._color.eyelids[ Id ].slot.head.color, db.db[ Id ][ eyelid_Column.slot_Head_Color ] );
	}
	void Eyelid__Progress__Check__Expand__Start( int Id ) {
		// Start check for eyelid rows; it updates eyelid_Progress by ref.
		db.Expand__Check__Start( _Dressing._type._color.eyelid, Id, eyelid_Column.expand.enable, ref eyelid_Progress.main_Menu, ref eyelid_Progress.expand_Id );
	}
	//------------------------------------------[ Nose ]
	public void Nose__Init() {
		//---------------
		Nose__Id();
		// Same sequence for noses, into Color_Common entries.
		Nose__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.nose, db._headline.dressing._color.nose, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.nose );
		//---------------
		_Dressing._color.noses = new _Dressing.Types.Color_Common[ _Dressing._id.numbers[ _Dressing._type._color.nose ] ];
		// One Color_Common entry per nose colour id.
		for ( int i = 0; i < _Dressing._color.noses.Length; i++ ) {
			_Dressing._color.noses[ i ] = new _Dressing.Types.Color_Common();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.nose ] );
		///----------
	}
	/// <summary>
	/// Nose ids are flat fields, one per hue, 16 in all, ending with grey_50 and white.
	/// </summary>
	void Nose__Id() {
		int i = -1;
		Order( ref i,   ref _Dressing._id._color.nose.black   );
		Order( ref i,   ref _Dressing._id._color.nose.red     );
		Order( ref i,   ref _Dressing._id._color.nose.orange_A);
		Order( ref i,   ref _Dressing._id._color.nose.orange_B);
		Order( ref i,   ref _Dressing._id._color.nose.yellow  );
		Order( ref i,   ref _Dressing._id._color.nose.green_A );
		Order( ref i,   ref _Dressing._id._color.nose.green_B );
		Order( ref i,   ref _Dressing._id._color.nose.greenblue );
		Order( ref i,   ref _Dressing._id._color.nose.blue_A  );
		Order( ref i,   ref _Dressing._id._color.nose.blue_B  );
		Order( ref i,   ref _Dressing._id._color.nose.purple_B);
		Order( ref i,   ref _Dressing._id._color.nose.pink_A  );
		Order( ref i,   ref _Dressing._id._color.nose.brown_A );
		Order( ref i,   ref _Dressing._id._color.nose.brown_B );
		Order( ref i,   ref _Dressing._id._color.nose.grey_50 );
		Order( ref i,   ref _Dressing._id._color.nose.white   );
		// Nose colour count, filled after the 16 colour calls.
		Order( ref i,   ref _Dressing._id.numbers[ _Dressing._type._color.nose ] );
	}
	/// <summary>
	/// Same column layout as the eyeball map.
	/// </summary>
	void Nose__Column() {
		int i = -1;
		Order( ref i, ref nose_Column.name                 );
		Order( ref i, ref nose_Column.expand.enable        );
		Order( ref i, ref nose_Column.expand.contain       );
		Order( ref i, ref nose_Column.expand.icon          );
		Order( ref i, ref nose_Column.price                );
		Order( ref i, ref nose_Column.data_Name            );
		Order( ref i, ref nose_Column.color                );
		Order( ref i, ref nose_Column.slot_Head_Color      );
	}
	/// <summary>
	/// Batch loop for nose rows.
	/// </summary>
	public void Nose__Progress() {
		int frame_Start = db.progress;
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Nose__Progress_( i );
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Nose row handling, following the same flow as the head rows.
	/// </summary>
	void Nose__Progress_( int Id ) {
		//------[ Expand ]
		if ( nose_Progress.main_Menu ) {
			Nose__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ nose_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ nose_Column.expand.contain ] ) ) {
			// Closes the running nose group before the start check.
			db.Expand__Check__End  ( ref nose_Progress.main_Menu, Id, _Dressing._type._color.nose, nose_Progress.expand_Id );
			Nose__Progress__Check__Expand__Start( Id );
		} else {
			db.Expand__Check__Icon ( _Dressing._type._color.nose, nose_Progress.expand_Id, Id, nose_Column.expand.contain, nose_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref nose_Progress.main_Menu, Id, _Dressing._type._color.nose, nose_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.nose ][ Id ].data_Name, db.db[ Id ][ nose_Column.data_Name ] );
		db.Price_Set( db.db[ Id ][ nose_Column.price ], ref _Dressing._commons[ _Dressing._type._color.nose ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.noses[ Id ].		   color, db.db[ Id ][ nose_Column.color           ] );
		// The head-slot colour is written into slot.head.color of the nose entry.
		db.Color_Set( ref _Dressing._color.noses[ Id ].slot.head.color, db.db[ Id ][ nose_Column.slot_Head_Color ] );
	}
	void Nose__Progress__Check__Expand__Start( int Id ) {
		// Start check for nose rows; it updates nose_Progress by ref.
		db.Expand__Check__Start( _Dressing._type._color.nose, Id, nose_Column.expand.enable, ref nose_Progress.main_Menu, ref nose_Progress.expand_Id );
	}
	//------------------------------------------[ Mouth ]
	public void Mouth__Init() {
		//---------------
		Mouth__Id();
		// Same sequence for mouths, into Color_Common entries.
		Mouth__Column();
		//---------------
		_Database.Read( ref db.db, db._path.dressing._color.mouth, db._headline.dressing._color.mouth, _Database._split.csv );
		//---------------
		dressing.Common__Container( _Dressing._type._color.mouth );
		//---------------
		_Dressing._color.mouths = new _Dressing.Types.Color_Common[ _Dressing._id.numbers[ _Dressing._type._color.mouth ] ];
		// One Color_Common entry per mouth colour id.
		for ( int i = 0; i < _Dressing._color.mouths.Length; i++ ) {
			_Dressing._color.mouths[ i ] = new _Dressing.Types.Color_Common();
		}
		//---------------
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type._color.mouth ] );
		///----------
	}
	/// <summary>
	/// 30 mouth colours, starting with black and a pink_B entry before the reds, and ending with
	/// the greys and white.
	/// </summary>
	void Mouth__Id() {
		int i = -1;
		Order( ref i, ref _Dressing._id._color.mouth.black         );
		Order( ref i, ref _Dressing._id._color.mouth.pink_B._1     );
		Order( ref i, ref _Dressing._id._color.mouth.red._4        );
		Order( ref i, ref _Dressing._id._color.mouth.red._3        );
		Order( ref i, ref _Dressing._id._color.mouth.orange.a._2   );
		Order( ref i, ref _Dressing._id._color.mouth.orange.a._1   );
		Order( ref i, ref _Dressing._id._color.mouth.orange.b._3   );
		Order( ref i, ref _Dressing._id._color.mouth.orange.b._2   );
		Order( ref i, ref _Dressing._id._color.mouth.yellow._3     );
		Order( ref i, ref _Dressing._id._color.mouth.yellow._1     );
		Order( ref i, ref _Dressing._id._color.mouth.green.a._3    );
		Order( ref i, ref _Dressing._id._color.mouth.green.a._2    );
		Order( ref i, ref _Dressing._id._color.mouth.green.b._3    );
		Order( ref i, ref _Dressing._id._color.mouth.green.b._2    );
		Order( ref i, ref _Dressing._id._color.mouth.greenblue._2  );
		Order( ref i, ref _Dressing._id._color.mouth.greenblue._1  );
		Order( ref i, ref _Dressing._id._color.mouth.blue.a._2     );
		Order( ref i, ref _Dressing._id._color.mouth.blue.a._1     );
		Order( ref i, ref _Dressing._id._color.mouth.blue.b._2     );
		Order( ref i, ref _Dressing._id._color.mouth.blue.b._1     );
		Order( ref i, ref _Dressing._id._color.mouth.purple_B._2   );
		Order( ref i, ref _Dressing._id._color.mouth.purple_B._1   );
		Order( ref i, ref _Dressing._id._color.mouth.brown.a._2    );
		Order( ref i, ref _Dressing._id._color.mouth.brown.a._1    );
		Order( ref i, ref _Dressing._id._color.mouth.brown.b._2    );
		Order( ref i, ref _Dressing._id._color.mouth.brown.b._1    );
		Order( ref i, ref _Dressing._id._color.mouth.grey._70      );
		Order( ref i, ref _Dressing._id._color.mouth.grey._50      );
		Order( ref i, ref _Dressing._id._color.mouth.grey._30      );
		Order( ref i, ref _Dressing._id._color.mouth.white         );
		// Mouth colour count, filled after the 30 colour calls.
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type._color.mouth ] );
	}
	/// <summary>
	/// Same column layout as the eyeball map.
	/// </summary>
	void Mouth__Column() {
		int i = -1;
		Order( ref i, ref mouth_Column.name                 );
		Order( ref i, ref mouth_Column.expand.enable        );
		Order( ref i, ref mouth_Column.expand.contain       );
		Order( ref i, ref mouth_Column.expand.icon          );
		Order( ref i, ref mouth_Column.price                );
		Order( ref i, ref mouth_Column.data_Name            );
		Order( ref i, ref mouth_Column.color                );
		Order( ref i, ref mouth_Column.slot_Head_Color      );
	}
	/// <summary>
	/// Batch loop for mouth rows.
	/// </summary>
	public void Mouth__Progress() {
		int frame_Start = db.progress;
		int frame_End   = frame_Start + db._progress.per_Frame;
		for ( int i = frame_Start; i < frame_End; i++ ) {
			Mouth__Progress_( i );
			if ( db.Progress__Check_Length() ) return;
		}
	}
	/// <summary>
	/// Mouth row handling, following the same flow as the head rows.
	/// </summary>
	void Mouth__Progress_( int Id ) {
		//------[ Expand ]
		if ( mouth_Progress.main_Menu ) {
			Mouth__Progress__Check__Expand__Start( Id );
		} else 
		if ( db.Term_True( db.db[ Id ][ mouth_Column.expand.enable  ] ) ||
		    !db.Term_True( db.db[ Id ][ mouth_Column.expand.contain ] ) ) {
			// Closes the running mouth group before the start check.
			db.Expand__Check__End  ( ref mouth_Progress.main_Menu, Id, _Dressing._type._color.mouth, mouth_Progress.expand_Id );
			Mouth__Progress__Check__Expand__Start( Id );
		} else {
			db.Expand__Check__Icon ( _Dressing._type._color.mouth, mouth_Progress.expand_Id, Id, mouth_Column.expand.contain, mouth_Column.expand.icon );
		}
		///---------- Save !!
		db.Expand__Check__Last( ref mouth_Progress.main_Menu, Id, _Dressing._type._color.mouth, mouth_Progress.expand_Id );
		//------[ DB ]
		Set( ref _Dressing._commons[ _Dressing._type._color.mouth ][ Id ].data_Name, db.db[ Id ][ mouth_Column.data_Name ] );
		db.Price_Set( db.db[ Id ][ mouth_Column.price ], ref _Dressing._commons[ _Dressing._type._color.mouth ][ Id ].price );
		//------
		db.Color_Set( ref _Dressing._color.mouths[ Id ].		   color, db.db[ Id ][ mouth_Column.color           ] );
		// The head-slot colour is written into slot.head.color of the mouth entry.
		db.Color_Set( ref _Dressing._color.mouths[ Id ].slot.head.color, db.db[ Id ][ mouth_Column.slot_Head_Color ] );
	}
	void Mouth__Progress__Check__Expand__Start( int Id ) {
		// Start check for mouth rows; it updates mouth_Progress by ref.
		db.Expand__Check__Start( _Dressing._type._color.mouth, Id, mouth_Column.expand.enable, ref mouth_Progress.main_Menu, ref mouth_Progress.expand_Id );
	}
	//------------------------------------------[ Tmp Column ]
	public class Expand {
		/// <summary>
		/// Column indexes used by the expand checks. enable is passed to the start check and, when
		/// true, closes the current group. A true contain with enable not true keeps a row inside
		/// the group. icon is passed only to Expand__Check__Icon.
		/// </summary>
		public int enable;
		public int contain;
		public int icon;
	}
	/// <summary>
	/// Head column map with a single colour column. Its fields stay 0 until Head__Column runs, so
	/// any lookup before Head__Init would read column 0.
	/// </summary>
	class Head_Column {
		public int name;
		public int price;
		public int data_Name;
		public int color;
		public Expand expand = new Expand();
	}
	/// <summary>
	/// Body column map, with a nested pair of colour columns.
	/// </summary>
	class Body_Column {
		public int name;
		public int price;
		public int data_Name;
		public Expand expand = new Expand();
		public _Color _color = new _Color();
		/// <summary>
		/// standard and foot_Fly feed the matching colour slots of a Bodys entry.
		/// </summary>
		public class _Color {
			public int standard;
			public int foot_Fly;
		}
	}
	/// <summary>
	/// Hair column map, with a nested pair of colour columns.
	/// </summary>
	class Hair_Column {
		public int name;
		public int price;
		public int data_Name;
		public Expand expand = new Expand();
		public _Color _color = new _Color();
		/// <summary>
		/// back and front are numbered in that order by Hair__Column.
		/// </summary>
		public class _Color {
			public int back;
			public int front;
		}
	}
	/// <summary>
	/// Eyeball column map. slot_Head_Color feeds slot.head.color of a Color_Common entry.
	/// </summary>
	class Eyeball_Column {
		public int name;
		public int price;
		public int data_Name;
		public int color;
		public int slot_Head_Color;
		public Expand expand = new Expand();
	}
	/// <summary>
	/// Same fields as Eyeball_Column, kept as its own class.
	/// </summary>
	class Eyelid_Column {
		public int name;
		public int price;
		public int data_Name;
		public int color;
		public int slot_Head_Color;
		public Expand expand = new Expand();
	}
	/// <summary>
	/// Same fields as Eyeball_Column, for nose rows.
	/// </summary>
	class Nose_Column {
		public int name;
		public int price;
		public int data_Name;
		public int color;
		public int slot_Head_Color;
		public Expand expand = new Expand();
	}
	/// <summary>
	/// Same fields as Eyeball_Column, for mouth rows.
	/// </summary>
	class Mouth_Column {
		public int name;
		public int price;
		public int data_Name;
		public int color;
		public int slot_Head_Color;
		public Expand expand = new Expand();
	}
}
