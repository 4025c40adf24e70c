/*
 * Loads the head dressing table into the shared _Dressing.heads array, a few rows per call. Init
 * runs once: Id_ and Column_ set every head id and every column index through a shared counter,
 * then the CSV is read into db.db and one Heads object is created per id. Progress is then called
 * repeatedly, and each call hands up to db._progress.per_Frame rows to Progress_. Progress_ turns
 * one row's cells into floats, bools, strings and a hair atlas. Rows are handled in ascending id
 * order, and each row relies on the expand state in _progress that earlier rows left behind.
 */
using UnityEngine;
using System.Globalization;

public class Init__Db__Dressing__Head : MyBehaviour
{
	/// <summary>
	/// Shared loader: it holds the parsed rows in db.db, which are indexed as db.db[Id][column] and
	/// give cell text, along with the progress counter and the cell helpers used below.
	/// </summary>
	public Init__Database db ;
	/// <summary>
	/// Used only once, to create the common container for the head type before heads is sized.
	/// </summary>
	public Init__Db__Dressing dressing ;
	/// <summary>
	/// Column indices for every field, filled by Column_ before any row is read; every cell lookup
	/// in Progress_ goes through this object.
	/// </summary>
	private Init__Db__Dressing__Head._Column _column = new Init__Db__Dressing__Head._Column () ;
	/// <summary>
	/// Carries main_Menu and expand_Id from one row to the next and across Progress calls, so an
	/// expand group can start in one frame and be finished in a later one.
	/// </summary>
	private Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress () ;
	/// <summary>
	/// Must run before Progress. Id_ and Column_ come first because the lines below rely on the
	/// count and the column indices they set. Every heads slot gets a fresh Heads, so Progress_ can
	/// write into heads[Id] directly. Progress__Start is given the same count as the total to walk.
	/// </summary>
	public void Init ()
{
	Id_ () ;
	Column_ () ;
	// db.db is passed by ref so Read can set it. Rows are later indexed by the ids that Id_
	// assigned, so the row order in the file has to follow the order of the calls there.
	_Database.Read ( ref db.db , db._path.dressing.head , db._headline.dressing.head , _Database._split.csv ) ;
	dressing.Common__Container ( _Dressing._type.head ) ;
	// Both the array length and the loop bound come from the count slot that the last line of Id_
	// sets.
	_Dressing.heads = new _Dressing.Types.Heads [ _Dressing._id.numbers [ _Dressing._type.head ] ] ; for ( int _i = 0 ; _i < _Dressing.heads.Length ; _i ++ ) { _Dressing.heads[_i] = new _Dressing.Types.Heads () ; }
	db.Progress__Start ( _Dressing._id.numbers [ _Dressing._type.head ] ) ;
}
/// <summary>
/// Ids follow the order of the calls, through one counter that starts at -1 and is passed by ref to
/// each call. Moving, inserting or deleting a line here changes which CSV row every later id points
/// at.
/// </summary>
private void Id_ ()
{
	int _Order = - 1 ;
	Order ( ref _Order , ref _Dressing._id.head.standard ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.messy_Back ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.sapphire ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.leung_Kin_Fung ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.haibane ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.paine_Wong ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.happy_Forever ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.frontier ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.one_Dimensional ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.messy_Front ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.blend_Loose ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.undercut.back ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.undercut.up ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.hightop ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.gumby ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.japanese_Gangster.low ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.japanese_Gangster.high ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.chen_Zhi_Long ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.monk ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.mushroom ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.beryl ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.afro ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.wounded ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.oval_Bald_A ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.male.mohawk.fan ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Neat ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Sawtooth ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Skew ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.her_Best_Friend ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.nana_Osaki ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.fighter_Fringe ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.onee_San ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.fujoshi ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.yuri_Queen ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.lockheart_Special ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.viper ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.action_Girl ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.occult_Club_Member ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.hyuga_Hinata ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.villain_Secretary ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.common.karen_Choi ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.gakki ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.untrustworthy_Attendant ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.dead_Mum ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.robot_Beryl ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.little_Hemp_Police ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.loose_Even_Neck_Skew ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.eighteen ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.middle.other.jill_Valentine ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._short.eyes_Jagged_Short ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._short.childhood_Friend ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._short.tomboy_Classic ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._short.tomboy_Deluxe ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._short.ocarina ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.irovelian ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.gyaru_Fringe ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.little_Hemp_Standard ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.bitch_Curls ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.tsun_Tsun_Special ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.yanki_Mullet ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.mean_Girl_Leader ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.grudge ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.hime_Cut ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female._long.delicious_Delinquent ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.nu_Liu ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.vivian_Wong ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.eyes_Jagged_Ponytail ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.fun_Teacher ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.fantasy_Princess ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.pigtail_Double ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.twintails_Deluxe ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.meganekko ) ;
	Order ( ref _Order , ref _Dressing._id.head.hair.female.other.grandma ) ;
	Order ( ref _Order , ref _Dressing._id.head.small.hair.male.monk ) ;
	Order ( ref _Order , ref _Dressing._id.head.small.hair.male.besom_Front ) ;
	Order ( ref _Order , ref _Dressing._id.head.small.hair.female.appressed.pigtail_Double_Fringe_Left ) ;
	Order ( ref _Order , ref _Dressing._id.head.small.hair.female.appressed.mushroom_Eyes_Jagged ) ;
	Order ( ref _Order , ref _Dressing._id.head.standard_Height_9 ) ;
	Order ( ref _Order , ref _Dressing._id.head.alien_Roswell ) ;
	Order ( ref _Order , ref _Dressing._id.head.skeleton.standard ) ;
	Order ( ref _Order , ref _Dressing._id.head.skeleton.sans ) ;
	Order ( ref _Order , ref _Dressing._id.head.lego ) ;
	// This call must stay last. It stores the count slot for heads, which Init uses as the length
	// of _Dressing.heads and as the progress total. An id added below it would fall outside that
	// array.
	Order ( ref _Order , ref _Dressing._id.numbers [ _Dressing._type.head ] ) ;
}
/// <summary>
/// Gives every field of _column its column index, again following the order of the calls from a
/// counter that starts at -1. The order here therefore has to match the left-to-right column order
/// of the CSV.
/// </summary>
private void Column_ ()
{
	int _Order = - 1 ;
	Order ( ref _Order , ref _column.name ) ;
	Order ( ref _Order , ref _column.expand.enable ) ;
	Order ( ref _Order , ref _column.expand.contain ) ;
	Order ( ref _Order , ref _column.expand.icon ) ;
	Order ( ref _Order , ref _column.price ) ;
	Order ( ref _Order , ref _column.data_Name ) ;
	Order ( ref _Order , ref _column.pivot.upper.y ) ;
	Order ( ref _Order , ref _column.pivot.hair.y ) ;
	Order ( ref _Order , ref _column.pivot.hat.y ) ;
	Order ( ref _Order , ref _column.pivot.face.x.standard ) ;
	Order ( ref _Order , ref _column.pivot.face.x.side ) ;
	Order ( ref _Order , ref _column.pivot.face.x.front ) ;
	Order ( ref _Order , ref _column.pivot.eyes.x.standard_Interval ) ;
	Order ( ref _Order , ref _column.pivot.eyes.x.side ) ;
	Order ( ref _Order , ref _column.pivot.eyes.y ) ;
	Order ( ref _Order , ref _column.pivot.nose.y ) ;
	Order ( ref _Order , ref _column.pivot.lower.y ) ;
	Order ( ref _Order , ref _column.sprite.head.sprite_Name ) ;
	// The array is sized before Orders so that it has one slot per head name. Progress_ allocates
	// a bool array from the same _Dressing._head.name.number and reads column names[_Name] for
	// each element, so the two sizes stay equal.
	_column.sprite.head.names = new int [ _Dressing._head.name.number ] ;
	Orders ( ref _Order , ref _column.sprite.head.names ) ;
	Order ( ref _Order , ref _column.sprite.mouth.sprite_Name ) ;
	Order ( ref _Order , ref _column.sprite.hair.atlas ) ;
	Order ( ref _Order , ref _column.sprite.hair.standard.upper ) ;
	Order ( ref _Order , ref _column.sprite.hair.standard.lower ) ;
	Order ( ref _Order , ref _column.sprite.hair.standard.back ) ;
	// Standard and cover hair both use the common name count, and each gets its own block of
	// columns. The cover block comes after the four cover scalar columns.
	_column.sprite.hair.standard.names = new int [ _Dressing._hair.name.common.number ] ;
	Orders ( ref _Order , ref _column.sprite.hair.standard.names ) ;
	Order ( ref _Order , ref _column.sprite.hair.cover.change ) ;
	Order ( ref _Order , ref _column.sprite.hair.cover.upper ) ;
	Order ( ref _Order , ref _column.sprite.hair.cover.lower ) ;
	Order ( ref _Order , ref _column.sprite.hair.cover.back ) ;
	_column.sprite.hair.cover.names = new int [ _Dressing._hair.name.common.number ] ;
	Orders ( ref _Order , ref _column.sprite.hair.cover.names ) ;
	Order ( ref _Order , ref _column.sprite.hair.back.sprite_Name ) ;
	// Back hair uses its own name count, and Progress_ reads these columns for every row.
	_column.sprite.hair.back.names = new int [ _Dressing._hair.name.back.number ] ;
	Orders ( ref _Order , ref _column.sprite.hair.back.names ) ;
	Order ( ref _Order , ref _column.slot.head.y ) ;
	Order ( ref _Order , ref _column.portrait.sprite_Height ) ;
}
	/// <summary>
	/// Handles one frame's batch of rows, starting at db.progress and covering per_Frame ids. For
	/// example, progress 40 with per_Frame 10 gives ids 40 to 49. The loop stops early once
	/// Progress__Check_Length reports true, which is how a last, shorter batch ends at the end of
	/// the table.
	/// </summary>
	public void Progress ()
{
	int _Progress = db.progress ;
	// The bound _i is computed once, from the starting value, before the loop runs.
	for ( int _i = _Progress + db._progress.per_Frame , _Id = _Progress ; _Id < _i ; _Id ++ )
	{
		Progress_ ( _Id ) ;
		// The check comes after each row, so the row at Id is always processed before the batch
		// can stop.
		if ( db.Progress__Check_Length () ) { return ; }
	}
}
/// <summary>
/// Copies row Id into heads[Id] and into the shared common entry for heads. The expand bookkeeping
/// runs first because it depends on what the previous row left in _progress.
/// </summary>
private void Progress_ ( int Id )
{
	// When main_Menu is set, the row is checked as a possible start of an expand group. Otherwise,
	// a row whose expand.enable is true, or whose expand.contain is not true, closes the open
	// group and is then checked as a new start. Only a row with enable not true and contain true
	// goes to the icon check of the open group.
	if ( _progress.main_Menu ) { Progress__Check__Expand__Start ( Id ) ; }
	else { if ( db.Term_True ( db.db [ Id ] [ _column.expand.enable ] ) || ! db.Term_True ( db.db [ Id ] [ _column.expand.contain ] ) ) { Progress__Check__Expand__End ( Id ) ; Progress__Check__Expand__Start ( Id ) ; } else { Progress__Check__Expand__Icon ( Id ) ; } }
	// Runs for every row, after the branch above, with the expand_Id that the branch may have just
	// changed.
	db.Expand__Check__Last ( ref _progress.main_Menu , Id , _Dressing._type.head , _progress.expand_Id ) ;
	// The data name and price go into _commons at the head type, next to the entries of the other
	// dressing types, rather than into heads.
	Set ( ref _Dressing._commons [ _Dressing._type.head ] [ Id ].data_Name , db.db [ Id ] [ _column.data_Name ] ) ;
	db.Price_Set ( db.db [ Id ] [ _column.price ] , ref _Dressing._commons [ _Dressing._type.head ] [ Id ].price ) ;
	// Pivots are parsed with InvariantCulture and AllowThousands, so "1,250.5" reads as 1250.5
	// whatever the device locale is. The bool result is ignored, and a cell that fails to parse
	// leaves the field at 0.
	float.TryParse ( db.db [ Id ] [ _column.pivot.upper.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.upper.y ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.hair.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.hair.y ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.hat.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.hat.y ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.face.x.standard ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.face.x.standard ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.face.x.side ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.face.x.side ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.face.x.front ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.face.x.front ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.eyes.x.standard_Interval ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.eyes.x.standard_Interval ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.eyes.x.side ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.eyes.x.side ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.eyes.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.eyes.y ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.nose.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.nose.y ) ;
	float.TryParse ( db.db [ Id ] [ _column.pivot.lower.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].pivot.lower.y ) ;
	db.String_Set ( ref _Dressing.heads[Id].sprite.head.sprite_Name , db.db [ Id ] [ _column.sprite.head.sprite_Name ] ) ;
	// A new bool array is made for each row. Element _Name is read from the column that Column_
	// stored at the same index.
	_Dressing.heads[Id].sprite.head.names = new bool [ _Dressing._head.name.number ] ; for ( int _Name = 0 ; _Name < _Dressing.heads[Id].sprite.head.names.Length ; _Name ++ ) { db.Bool_Set ( ref _Dressing.heads[Id].sprite.head.names[_Name] , db.db [ Id ] [ _column.sprite.head.names[_Name] ] ) ; }
	db.String_Set ( ref _Dressing.heads[Id].sprite.mouth.sprite_Name , db.db [ Id ] [ _column.sprite.mouth.sprite_Name ] ) ;
	// An exact, case-sensitive match on the atlas cell. A value other than these seven leaves the
	// atlas field as it was.
	if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Male" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.male ) ; }
	else if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Female_Middle_Common" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.female.middle.common ) ; }
	else if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Female_Middle_Other" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.female.middle.other ) ; }
	else if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Female_Short" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.female._short ) ; }
	else if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Female_Long" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.female._long ) ; }
	else if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Female_Other" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.female.other ) ; }
	else if ( db.db [ Id ] [ _column.sprite.hair.atlas ] == "Small" ) { Set ( ref _Dressing.heads[Id].sprite.hair.atlas , _Dressing._hair.altas.small ) ; }
	// Enable_String_Set is given the row id and a column index instead of the cell text, and it
	// fills both the enable flag and the sprite name by ref.
	db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.standard.upper.enable , ref _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name , Id , _column.sprite.hair.standard.upper ) ;
	db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.standard.lower.enable , ref _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name , Id , _column.sprite.hair.standard.lower ) ;
	db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.standard.back.enable , ref _Dressing.heads[Id].sprite.hair.standard.back.sprite_Name , Id , _column.sprite.hair.standard.back ) ;
	// Sized from the common hair name count, the same count Column_ used for the standard names
	// columns.
	_Dressing.heads[Id].sprite.hair.standard.names = new bool [ _Dressing._hair.name.common.number ] ; for ( int _Name = 0 ; _Name < _Dressing.heads[Id].sprite.hair.standard.names.Length ; _Name ++ ) { db.Bool_Set ( ref _Dressing.heads[Id].sprite.hair.standard.names[_Name] , db.db [ Id ] [ _column.sprite.hair.standard.names[_Name] ] ) ; }
	db.Bool_Set ( ref _Dressing.heads[Id].sprite.hair.cover.change , db.db [ Id ] [ _column.sprite.hair.cover.change ] ) ;
	// Cover parts are read only when change is true. Otherwise heads[Id].sprite.hair.cover keeps
	// its constructed values, and its names array is not allocated here.
	if ( _Dressing.heads[Id].sprite.hair.cover.change )
	{
		db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.cover.upper.enable , ref _Dressing.heads[Id].sprite.hair.cover.upper.sprite_Name , Id , _column.sprite.hair.cover.upper ) ;
		db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.cover.lower.enable , ref _Dressing.heads[Id].sprite.hair.cover.lower.sprite_Name , Id , _column.sprite.hair.cover.lower ) ;
		db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.cover.back.enable , ref _Dressing.heads[Id].sprite.hair.cover.back.sprite_Name , Id , _column.sprite.hair.cover.back ) ;
		_Dressing.heads[Id].sprite.hair.cover.names = new bool [ _Dressing._hair.name.common.number ] ; for ( int _Name = 0 ; _Name < _Dressing.heads[Id].sprite.hair.cover.names.Length ; _Name ++ ) { db.Bool_Set ( ref _Dressing.heads[Id].sprite.hair.cover.names[_Name] , db.db [ Id ] [ _column.sprite.hair.cover.names[_Name] ] ) ; }
	}
	// Back hair is read for every row, whatever the cover flag says.
	db.Enable_String_Set ( ref _Dressing.heads[Id].sprite.hair.back.enable , ref _Dressing.heads[Id].sprite.hair.back.sprite_Name , Id , _column.sprite.hair.back.sprite_Name ) ;
	_Dressing.heads[Id].sprite.hair.back.names = new bool [ _Dressing._hair.name.back.number ] ; for ( int _Name = 0 ; _Name < _Dressing.heads[Id].sprite.hair.back.names.Length ; _Name ++ ) { db.Bool_Set ( ref _Dressing.heads[Id].sprite.hair.back.names[_Name] , db.db [ Id ] [ _column.sprite.hair.back.names[_Name] ] ) ; }
	// Slot and portrait values follow the same parsing rules as the pivots: invariant culture,
	// thousands separators allowed, and 0 on failure.
	float.TryParse ( db.db [ Id ] [ _column.slot.head.y ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].slot.head.y ) ;
	float.TryParse ( db.db [ Id ] [ _column.portrait.sprite_Height ] , NumberStyles.Float | NumberStyles.AllowThousands , CultureInfo.InvariantCulture , out _Dressing.heads[Id].portrait.sprite_Height ) ;
}
/// <summary>
/// These three methods are thin wrappers that pass the head type and this file's expand columns to
/// db. Start and End receive main_Menu by ref, and Start also receives expand_Id by ref, so these
/// calls can change the state that the next row reads.
/// </summary>
private void Progress__Check__Expand__Start ( int Id ) { db.Expand__Check__Start ( _Dressing._type.head , Id , _column.expand.enable , ref _progress.main_Menu , ref _progress.expand_Id , 0 ) ; }
private void Progress__Check__Expand__End ( int Id ) { db.Expand__Check__End ( ref _progress.main_Menu , Id , _Dressing._type.head , _progress.expand_Id ) ; }
private void Progress__Check__Expand__Icon ( int Id ) { db.Expand__Check__Icon ( _Dressing._type.head , _progress.expand_Id , Id , _column.expand.contain , _column.expand.icon ) ; }
/// <summary>
/// Column indices into a db.db row, nested to mirror the shape of heads[Id]. Column_ sets every int
/// and sizes every names array.
/// </summary>
private class _Column
{
	public int name ;
	public Expand expand = new Expand () ;
	public int price ;
	public int data_Name ;
	public Pivot pivot = new Pivot () ;
	public Sprite sprite = new Sprite () ;
	public Slot slot = new Slot () ;
	public Portrait portrait = new Portrait () ;
	/// <summary>
	/// The three expand columns: enable and contain choose the branch in Progress_, and icon is
	/// passed on to the icon check.
	/// </summary>
	public class Expand
	{
		public int enable ;
		public int contain ;
		public int icon ;
	}
	/// <summary>
	/// Holds one column per pivot coordinate; Progress_ parses each of these cells as a float.
	/// </summary>
	public class Pivot
	{
		public Upper upper = new Upper () ;
		public Hair hair = new Hair () ;
		public Hat hat = new Hat () ;
		public Face face = new Face () ;
		public Eyes eyes = new Eyes () ;
		public Nose nose = new Nose () ;
		public Lower lower = new Lower () ;
		public class Upper
		{
			public int y ;
		}
		public class Hair
		{
			public int y ;
		}
		public class Hat
		{
			public int y ;
		}
		public class Face
		{
			/// <summary>
			/// Three horizontal face columns, each parsed into the field of the same name.
			/// </summary>
			public X x = new X () ; public class X
			{
				public int standard ;
				public int side ;
				public int front ;
			}
		}
		public class Eyes
		{
			public int y ;
			public X x = new X () ; public class X
			{
				public int standard_Interval ;
				public int side ;
			}
		}
		public class Nose
		{
			public int y ;
		}
		public class Lower
		{
			public int y ;
		}
	}
	/// <summary>
	/// Sprite columns: plain names are copied as strings, and each names array holds the columns of
	/// a per-name bool flag.
	/// </summary>
	public class Sprite
	{
		public Head head = new Head () ;
		public Mouth mouth = new Mouth () ;
		public Hair hair = new Hair () ;
		public class Head
		{
			public int sprite_Name ; public int [ ] names ;
		}
		public class Mouth
		{
			public int sprite_Name ;
		}
		/// <summary>
		/// atlas is the column whose text selects the hair atlas. Standard and cover each have
		/// three part columns plus a block of name columns, and cover also has change, the flag
		/// that decides whether the rest of cover is read.
		/// </summary>
		public class Hair
		{
			public int atlas ;
			public Standard standard = new Standard () ;
			public Cover cover = new Cover () ;
			public Back back = new Back () ;
			public class Standard
			{
				public int upper ;
				public int lower ;
				public int back ; public int [ ] names ;
			}
			public class Cover
			{
				public int change ;
				public int upper ;
				public int lower ;
				public int back ; public int [ ] names ;
			}
			public class Back
			{
				public int sprite_Name ; public int [ ] names ;
			}
		}
	}
	/// <summary>
	/// Holds the column for the head slot height, parsed as a float.
	/// </summary>
	public class Slot
	{
		public Head head = new Head () ;
		public class Head
		{
			public int y ;
		}
	}
	/// <summary>
	/// Holds the column for the portrait sprite height, parsed as a float like the pivots.
	/// </summary>
	public class Portrait
	{
		public int sprite_Height ;
	}
}
}
