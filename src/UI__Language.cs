/*
 * Copies localized strings from the _Language.texts table into string fields spread across the
 * game's screens, Global and _Task, and re-lays out the gameplay UI when the text alignment side
 * changes. Loading works as a two-step protocol around the private type field: Type_ stores a
 * group number, and each following Text_ call reads _Language.texts[type][Id] and passes the
 * target field by ref to Set, so every Text_ reads from the group chosen by the most recent Type_.
 * Setup_Init fills only the mag.init strings. Setup picks the layout direction, loads every other
 * group, runs a few string helpers on fields that need them, then calls Refresh. Refresh re-runs
 * the text init methods of a fixed set of screens only when its is_Setting argument is true.
 */
using UnityEngine;

/// <summary>
/// Holds no strings of its own: every loaded string lands in a field reached through mag, Global or
/// _Task, and the only state kept here between calls is the group number in type.
/// </summary>
public class UI__Language : MyBehaviour {
	/// <summary>
	/// Root of nearly every target path in Setup_Init and Setup and of every call in Refresh. It
	/// has to be assigned before any of them run, because their first load or call goes through it
	/// and a null here throws before any text is set.
	/// </summary>
	public  Manager mag;
	/// <summary>
	/// Current group number that Text_ uses as the first index into _Language.texts. It keeps
	/// whatever the last Type_ stored after a method returns: it is left at init_Gameplay after
	/// Setup_Init and at the client disconnect group after Setup. A Text_ call placed ahead of the
	/// first Type_ in a method would therefore read from a stale group.
	/// </summary>
	private int     type;

	/// <summary>
	/// Loads only the init_Gameplay group into the seventeen fields of mag.init._text. Unlike Setup
	/// it leaves the layout direction alone and never calls Refresh, so whatever shows these
	/// strings has to read the fields after this returns. Calling it again overwrites the same
	/// seventeen fields with the same table entries.
	/// </summary>
	public void Setup_Init() {
		// Must come before every Text_ below: each id.init_Gameplay value is an index into this
		// group's table only, and Text_ picks the table from the type this call stores.
		Type_(_Language.text.type.init_Gameplay);
		// Field and id share a name on every line of this method, and each field is passed by ref
		// so it is written in place. A new entry needs its field, an id from id.init_Gameplay, and
		// a Text_ line placed after the Type_ call above.
		Text_(ref mag.init._text.resolution    , _Language.text.id.init_Gameplay.resolution    );
		Text_(ref mag.init._text.ui_First      , _Language.text.id.init_Gameplay.ui_First      );
		Text_(ref mag.init._text.input         , _Language.text.id.init_Gameplay.input          );
		Text_(ref mag.init._text.background    , _Language.text.id.init_Gameplay.background     );
		Text_(ref mag.init._text.effect        , _Language.text.id.init_Gameplay.effect         );
		Text_(ref mag.init._text.camera        , _Language.text.id.init_Gameplay.camera         );
		Text_(ref mag.init._text.collider      , _Language.text.id.init_Gameplay.collider       );
		Text_(ref mag.init._text.data_Chart    , _Language.text.id.init_Gameplay.data_Chart     );
		Text_(ref mag.init._text.data_New      , _Language.text.id.init_Gameplay.data_New       );
		Text_(ref mag.init._text.data_Container, _Language.text.id.init_Gameplay.data_Container );
		Text_(ref mag.init._text.data_Load     , _Language.text.id.init_Gameplay.data_Load      );
		Text_(ref mag.init._text.grid          , _Language.text.id.init_Gameplay.grid           );
		Text_(ref mag.init._text.standard_Tile , _Language.text.id.init_Gameplay.standard_Tile  );
		Text_(ref mag.init._text.world_Tile    , _Language.text.id.init_Gameplay.world_Tile     );
		Text_(ref mag.init._text.player        , _Language.text.id.init_Gameplay.player         );
		Text_(ref mag.init._text.display       , _Language.text.id.init_Gameplay.display        );
		Text_(ref mag.init._text.ui_Second     , _Language.text.id.init_Gameplay.ui_Second      );
	}

	/// <summary>
	/// Reloads every group except init_Gameplay for the language now in effect, in three phases.
	/// First it chooses the layout direction and re-lays out the gameplay UI if the direction
	/// changed. Then it copies every group from _Language.texts into its fields. Last it hands
	/// is_Setting to Refresh. With the default false the fields are filled but no screen init
	/// method runs again; true makes the listed screens re-apply the new strings.
	/// </summary>
	public void Setup( bool is_Setting = false ) {
		//////////////////////////////////////////////////// Layout_Direction
		int _direction = Global.layout.direction;
		// The result of Term_Language_Align_Right picks the side: true stores left and false
		// stores right. Example: the direction was right and the new language answers true, so
		// left is stored, the comparison below sees a change, and Layout runs once. A second Setup
		// for the same language stores left again, matches the saved value and skips Layout.
		if ( Term_Language_Align_Right() ) {
			Set( ref Global.layout.direction , left );
		} else {
			Set( ref Global.layout.direction , right );
		}
		// Compares against the value read before the branch, so Layout runs only on a real change.
		// Without this check every Setup call, including repeated calls for the same language,
		// would rebuild the gameplay layout.
		if ( _direction != Global.layout.direction ) {
			// Runs before any string in this method is loaded, so at this point the text fields
			// still hold the previous language's strings. Anything Layout reads from them sees the
			// old text; the new text reaches screens only through Refresh or through later reads.
			mag.ui.gameplay.Layout();
		}
		//////////////////////////////////////////////////// Main
		Type_( _Language.text.type.main );
		// Global.game_Name and Global.user_Name are overwritten from the main group on every
		// Setup, so any earlier value in them is replaced by the table entry. The same pattern
		// holds for every group below: one Type_, then Text_ lines whose ids all belong to that
		// group.
		Text_( ref Global.game_Name , _Language.text.id.main.game_Name );
		Text_( ref Global.user_Name , _Language.text.id.main.user_Name );
		//////////////////////////////////////////////////// Tutorial
		Type_( _Language.text.type.tutorial );
		// Start of the tutorial group, the largest in this method. Its fields under
		// mag.tutorial._text are nested the same way as the ids, so welcome.a._1 pairs with
		// id.tutorial.welcome.a._1. Refresh makes no call on mag.tutorial, so these strings reach
		// the tutorial only when it reads its fields.
		Text_( ref mag.tutorial._text.face.standard                , _Language.text.id.tutorial.face.standard                );
		Text_( ref mag.tutorial._text.face.hand                    , _Language.text.id.tutorial.face.hand                    );
		Text_( ref mag.tutorial._text.title                        , _Language.text.id.tutorial.title                        );
		Text_( ref mag.tutorial._text.praise                       , _Language.text.id.tutorial.praise                       );
		Text_( ref mag.tutorial._text.then                         , _Language.text.id.tutorial.then                         );
		Text_( ref mag.tutorial._text.back_To_Game                 , _Language.text.id.tutorial.back_To_Game                 );
		// Each numbered part from _1 to _4 is a separate table entry stored in its own field;
		// nothing here joins them, so their order on screen is decided wherever they are read.
		Text_( ref mag.tutorial._text.welcome.a._1                 , _Language.text.id.tutorial.welcome.a._1                 );
		Text_( ref mag.tutorial._text.welcome.a._2                 , _Language.text.id.tutorial.welcome.a._2                 );
		Text_( ref mag.tutorial._text.welcome.a._3                 , _Language.text.id.tutorial.welcome.a._3                 );
		Text_( ref mag.tutorial._text.welcome.a._4                 , _Language.text.id.tutorial.welcome.a._4                 );
		Text_( ref mag.tutorial._text.welcome.b._1                 , _Language.text.id.tutorial.welcome.b._1                 );
		Text_( ref mag.tutorial._text.welcome.b._2                 , _Language.text.id.tutorial.welcome.b._2                 );
		Text_( ref mag.tutorial._text.control.title                , _Language.text.id.tutorial.control.title                );
		Text_( ref mag.tutorial._text.control.move                 , _Language.text.id.tutorial.control.move                 );
		Text_( ref mag.tutorial._text.control.jump                 , _Language.text.id.tutorial.control.jump                 );
		Text_( ref mag.tutorial._text.control.fly                  , _Language.text.id.tutorial.control.fly                  );
		Text_( ref mag.tutorial._text.control.action               , _Language.text.id.tutorial.control.action               );
		Text_( ref mag.tutorial._text.control.end                  , _Language.text.id.tutorial.control.end                  );
		Text_( ref mag.tutorial._text.build.title                  , _Language.text.id.tutorial.build.title                  );
		Text_( ref mag.tutorial._text.build.menu                   , _Language.text.id.tutorial.build.menu                   );
		Text_( ref mag.tutorial._text.build.select                 , _Language.text.id.tutorial.build.select                 );
		Text_( ref mag.tutorial._text.build.build                  , _Language.text.id.tutorial.build.build                  );
		Text_( ref mag.tutorial._text.build.remove                 , _Language.text.id.tutorial.build.remove                 );
		Text_( ref mag.tutorial._text.build.backward               , _Language.text.id.tutorial.build.backward               );
		Text_( ref mag.tutorial._text.build.end                    , _Language.text.id.tutorial.build.end                    );
		Text_( ref mag.tutorial._text.image.title                  , _Language.text.id.tutorial.image.title                  );
		Text_( ref mag.tutorial._text.image.menu                   , _Language.text.id.tutorial.image.menu                   );
		Text_( ref mag.tutorial._text.image.select                 , _Language.text.id.tutorial.image.select                 );
		Text_( ref mag.tutorial._text.image.praise                 , _Language.text.id.tutorial.image.praise                 );
		Text_( ref mag.tutorial._text.image.final                  , _Language.text.id.tutorial.image.final                  );
		Text_( ref mag.tutorial._text.image.end                    , _Language.text.id.tutorial.image.end                    );
		Text_( ref mag.tutorial._text.save.title                   , _Language.text.id.tutorial.save.title                   );
		Text_( ref mag.tutorial._text.save.menu                    , _Language.text.id.tutorial.save.menu                    );
		Text_( ref mag.tutorial._text.save.world                   , _Language.text.id.tutorial.save.world                   );
		Text_( ref mag.tutorial._text.save.save                    , _Language.text.id.tutorial.save.save                    );
		Text_( ref mag.tutorial._text.save.slot                    , _Language.text.id.tutorial.save.slot                    );
		Text_( ref mag.tutorial._text.save.ok                      , _Language.text.id.tutorial.save.ok                      );
		Text_( ref mag.tutorial._text.save.yes                     , _Language.text.id.tutorial.save.yes                     );
		// The four save.end parts load like the welcome parts, one entry each. Only _2 is passed
		// to String_Replace further down; the other three stay exactly as loaded.
		Text_( ref mag.tutorial._text.save.end._1                  , _Language.text.id.tutorial.save.end._1                  );
		Text_( ref mag.tutorial._text.save.end._2                  , _Language.text.id.tutorial.save.end._2                  );
		Text_( ref mag.tutorial._text.save.end._3                  , _Language.text.id.tutorial.save.end._3                  );
		Text_( ref mag.tutorial._text.save.end._4                  , _Language.text.id.tutorial.save.end._4                  );
		Text_( ref mag.tutorial._text.end.candy._1                 , _Language.text.id.tutorial.end.candy._1                 );
		Text_( ref mag.tutorial._text.end.candy._2                 , _Language.text.id.tutorial.end.candy._2                 );
		Text_( ref mag.tutorial._text.end.text._1                  , _Language.text.id.tutorial.end.text._1                  );
		Text_( ref mag.tutorial._text.end.text._2                  , _Language.text.id.tutorial.end.text._2                  );
		Text_( ref mag.tutorial._text.end.text._3                  , _Language.text.id.tutorial.end.text._3                  );
		// The skip confirmation's title and content are the last tutorial entries. They are stored
		// raw, with no string helper applied afterwards.
		Text_( ref mag.tutorial._text.skip.confirm.title           , _Language.text.id.tutorial.skip.confirm.title           );
		Text_( ref mag.tutorial._text.skip.confirm.content         , _Language.text.id.tutorial.skip.confirm.content         );
		// These helpers have to come after the loads. String_Replace receives the field by ref
		// together with ";" and ",", and a later Text_ on the same field would store the raw table
		// entry again and discard the change. Five tutorial fields get this step.
		String_Replace( ref mag.tutorial._text.praise           , ";" , "," );
		// welcome.b._1 is the only welcome part passed to String_Replace; the a parts and b._2 are
		// used exactly as read from the table.
		String_Replace( ref mag.tutorial._text.welcome.b._1     , ";" , "," );
		String_Replace( ref mag.tutorial._text.image.praise     , ";" , "," );
		String_Replace( ref mag.tutorial._text.image.final      , ";" , "," );
		String_Replace( ref mag.tutorial._text.save.end._2      , ";" , "," );
		//////////////////////////////////////////////////// Candys
		Type_( _Language.text.type.candys );
		// Four status strings under mag.ui._candys.texts. None of them has a call in Refresh, so
		// after a language change they show the new text only when their reader next reads the
		// fields.
		Text_( ref mag.ui._candys.texts.get    , _Language.text.id.candys.get     );
		Text_( ref mag.ui._candys.texts.skipped, _Language.text.id.candys.skipped );
		Text_( ref mag.ui._candys.texts.failed , _Language.text.id.candys.failed  );
		Text_( ref mag.ui._candys.texts.not_Ready, _Language.text.id.candys.not_Ready  );
		//////////////////////////////////////////////////// Free_Candys
		Type_( _Language.text.type.free_Candys );
		// Four strings for mag.ui.gameplay.free_Candy._text. The confirm title, content and button
		// are separate entries, and free is a standalone label outside the confirm branch.
		Text_( ref mag.ui.gameplay.free_Candy._text.free                  , _Language.text.id.free_Candys.free                   );
		Text_( ref mag.ui.gameplay.free_Candy._text.confirm.title         , _Language.text.id.free_Candys.confirm.title          );
		Text_( ref mag.ui.gameplay.free_Candy._text.confirm.content       , _Language.text.id.free_Candys.confirm.content        );
		Text_( ref mag.ui.gameplay.free_Candy._text.confirm.button        , _Language.text.id.free_Candys.confirm.button         );
		// Only confirm.content goes through String_Replace_Newline. It runs after its load so the
		// load does not overwrite its result; free, title and button stay as read.
		String_Replace_Newline( ref mag.ui.gameplay.free_Candy._text.confirm.content );
		//////////////////////////////////////////////////// Update
		Type_( _Language.text.type.update );
		// Five update strings. The updated branch holds a title and content, and new_Version adds
		// check_Box for its checkbox label; Refresh has no call for this object.
		Text_( ref mag.ui.gameplay.update._text.updated.title           , _Language.text.id.update.updated.title           );
		Text_( ref mag.ui.gameplay.update._text.updated.content         , _Language.text.id.update.updated.content         );
		Text_( ref mag.ui.gameplay.update._text.new_Version.title       , _Language.text.id.update.new_Version.title       );
		Text_( ref mag.ui.gameplay.update._text.new_Version.content     , _Language.text.id.update.new_Version.content     );
		Text_( ref mag.ui.gameplay.update._text.new_Version.check_Box   , _Language.text.id.update.new_Version.check_Box   );
		//////////////////////////////////////////////////// Window
		Type_( _Language.text.type.window );
		// Four labels for mag.ui.gameplay.window. Refresh calls window.Init_Text when is_Setting
		// is true, which is how an already built window re-applies these four after a language
		// change.
		Text_( ref mag.ui.gameplay.window._text.background              , _Language.text.id.window.background              );
		Text_( ref mag.ui.gameplay.window._text.period                  , _Language.text.id.window.period                  );
		Text_( ref mag.ui.gameplay.window._text.weather                 , _Language.text.id.window.weather                 );
		Text_( ref mag.ui.gameplay.window._text.camera                  , _Language.text.id.window.camera                  );
		//////////////////////////////////////////////////// Message
		Type_( _Language.text.type.gp_Message );
		// Gameplay message strings come from type.gp_Message, a different table from the common
		// message group below (type.message), even though both feed message text.
		Text_( ref mag.ui.gameplay.message._text.is_Arrive              , _Language.text.id.gp_Message.is_Arrive              );
		Text_( ref mag.ui.gameplay.message._text.have_Left              , _Language.text.id.gp_Message.have_Left              );
		Text_( ref mag.ui.gameplay.message._text.host_Change            , _Language.text.id.gp_Message.host_Change            );
		// give_You is filled from the id named candy_Receive. Field and id names differ here, so a
		// search by one name will not find its partner.
		Text_( ref mag.ui.gameplay.message._text.give_You               , _Language.text.id.gp_Message.candy_Receive          );
		//////////////////////////////////////////////////// Common_Message
		Type_( _Language.text.type.message );
		// Three short labels under mag.ui.message.common.texts. Their ids come from id.message,
		// and Text_ reads them from the type.message table selected just before.
		Text_( ref mag.ui.message.common.texts.yes                      , _Language.text.id.message.yes                      );
		Text_( ref mag.ui.message.common.texts.no                       , _Language.text.id.message.no                       );
		Text_( ref mag.ui.message.common.texts.ok                       , _Language.text.id.message.ok                       );
		//////////////////////////////////////////////////// Trade
		Type_( _Language.text.type.trade );
		// Four strings for mag.ui.message.unlock.texts, loaded from the trade group. The object
		// path (unlock) and the group name (trade) differ, so both names are needed to trace an
		// entry.
		Text_( ref mag.ui.message.unlock.texts.buy_It                   , _Language.text.id.trade.buy_It                    );
		Text_( ref mag.ui.message.unlock.texts.message.buy_Items        , _Language.text.id.trade.message.buy_Items         );
		Text_( ref mag.ui.message.unlock.texts.candy_Not_Enough.title   , _Language.text.id.trade.candy_Not_Enough.title    );
		Text_( ref mag.ui.message.unlock.texts.candy_Not_Enough.content , _Language.text.id.trade.candy_Not_Enough.content  );
		//////////////////////////////////////////////////// Photo
		Type_( _Language.text.type.photo );
		// Sixteen photo menu strings under mag.ui.gameplay.photo._menu._text. Refresh calls
		// photo.Menu__Init__Localize when is_Setting is true, so an already built menu re-applies
		// them.
		Text_( ref mag.ui.gameplay.photo._menu._text.title              , _Language.text.id.photo.title                  );
		Text_( ref mag.ui.gameplay.photo._menu._text.album              , _Language.text.id.photo.album                  );
		Text_( ref mag.ui.gameplay.photo._menu._text.gallery            , _Language.text.id.photo.gallery                );
		Text_( ref mag.ui.gameplay.photo._menu._text.share              , _Language.text.id.photo.share                  );
		Text_( ref mag.ui.gameplay.photo._menu._text.share_Button       , _Language.text.id.photo.share_Button           );
		Text_( ref mag.ui.gameplay.photo._menu._text.facebook           , _Language.text.id.photo.facebook               );
		Text_( ref mag.ui.gameplay.photo._menu._text.twitter            , _Language.text.id.photo.twitter                );
		Text_( ref mag.ui.gameplay.photo._menu._text.weChat_Friend      , _Language.text.id.photo.weChat_Friend          );
		Text_( ref mag.ui.gameplay.photo._menu._text.weChat_Moments     , _Language.text.id.photo.weChat_Moments         );
		Text_( ref mag.ui.gameplay.photo._menu._text.instagram          , _Language.text.id.photo.instagram              );
		Text_( ref mag.ui.gameplay.photo._menu._text.line               , _Language.text.id.photo.line                   );
		Text_( ref mag.ui.gameplay.photo._menu._text.mail               , _Language.text.id.photo.mail                   );
		Text_( ref mag.ui.gameplay.photo._menu._text.more               , _Language.text.id.photo.more                   );
		Text_( ref mag.ui.gameplay.photo._menu._text.saved              , _Language.text.id.photo.saved                  );
		Text_( ref mag.ui.gameplay.photo._menu._text.to_Share           , _Language.text.id.photo.to_Share               );
		Text_( ref mag.ui.gameplay.photo._menu._text.share_Success      , _Language.text.id.photo.share_Success          );
		// Only album and gallery go through String_Replace_Newline, and only after all sixteen
		// loads; the other fourteen photo strings are stored as read.
		String_Replace_Newline( ref mag.ui.gameplay.photo._menu._text.album   );
		String_Replace_Newline( ref mag.ui.gameplay.photo._menu._text.gallery );
		//////////////////////////////////////////////////// Replays
		Type_( _Language.text.type.replays );
		// Two confirmation strings for mag.ui.gameplay._replays.messages; the group has no
		// matching call in Refresh.
		Text_( ref mag.ui.gameplay._replays.messages.confirm.title      , _Language.text.id.replays.confirm.title          );
		Text_( ref mag.ui.gameplay._replays.messages.confirm.content    , _Language.text.id.replays.confirm.content        );
		//////////////////////////////////////////////////// Voice
		Type_( _Language.text.type.voice );
		// Two voice status strings, sending and finish, under mag.ui.voice._text. Refresh makes no
		// call on mag.ui.voice.
		Text_( ref mag.ui.voice._text.sending                           , _Language.text.id.voice.sending                  );
		Text_( ref mag.ui.voice._text.finish                            , _Language.text.id.voice.finish                   );
		//////////////////////////////////////////////////// Calendar
		Type_( _Language.text.type.calendar );
		// Twelve month fields and seven day fields fill mag.ui.gameplay.calendar._text, and
		// Refresh calls calendar.Init_Text so a calendar already shown can re-apply them. Each
		// numbered month field is whatever the table holds for the id of the same number; nothing
		// here derives names from a date API.
		Text_( ref mag.ui.gameplay.calendar._text.month._1              , _Language.text.id.calendar.month._1            );
		Text_( ref mag.ui.gameplay.calendar._text.month._2              , _Language.text.id.calendar.month._2            );
		Text_( ref mag.ui.gameplay.calendar._text.month._3              , _Language.text.id.calendar.month._3            );
		Text_( ref mag.ui.gameplay.calendar._text.month._4              , _Language.text.id.calendar.month._4            );
		Text_( ref mag.ui.gameplay.calendar._text.month._5              , _Language.text.id.calendar.month._5            );
		Text_( ref mag.ui.gameplay.calendar._text.month._6              , _Language.text.id.calendar.month._6            );
		Text_( ref mag.ui.gameplay.calendar._text.month._7              , _Language.text.id.calendar.month._7            );
		Text_( ref mag.ui.gameplay.calendar._text.month._8              , _Language.text.id.calendar.month._8            );
		Text_( ref mag.ui.gameplay.calendar._text.month._9              , _Language.text.id.calendar.month._9            );
		Text_( ref mag.ui.gameplay.calendar._text.month._10             , _Language.text.id.calendar.month._10           );
		Text_( ref mag.ui.gameplay.calendar._text.month._11             , _Language.text.id.calendar.month._11           );
		Text_( ref mag.ui.gameplay.calendar._text.month._12             , _Language.text.id.calendar.month._12           );
		// Days load Sunday through Saturday. Line order inside the group does not change the
		// result, because each line writes its own field; what matters is that all of them follow
		// the calendar Type_ call.
		Text_( ref mag.ui.gameplay.calendar._text.day.sunday            , _Language.text.id.calendar.day.sunday          );
		Text_( ref mag.ui.gameplay.calendar._text.day.monday            , _Language.text.id.calendar.day.monday          );
		Text_( ref mag.ui.gameplay.calendar._text.day.tuesday           , _Language.text.id.calendar.day.tuesday         );
		Text_( ref mag.ui.gameplay.calendar._text.day.wednesday         , _Language.text.id.calendar.day.wednesday       );
		Text_( ref mag.ui.gameplay.calendar._text.day.thursday          , _Language.text.id.calendar.day.thursday        );
		Text_( ref mag.ui.gameplay.calendar._text.day.friday            , _Language.text.id.calendar.day.friday          );
		Text_( ref mag.ui.gameplay.calendar._text.day.saturday          , _Language.text.id.calendar.day.saturday        );
		//////////////////////////////////////////////////// Compass
		Type_( _Language.text.type.compass );
		// Eight compass direction labels, one per field from north round to north_West. Refresh
		// makes no call on the compass, so they take effect whenever the compass next reads them.
		Text_( ref mag.ui.gameplay.compass._text.north                  , _Language.text.id.compass.north                );
		Text_( ref mag.ui.gameplay.compass._text.north_East             , _Language.text.id.compass.north_East           );
		Text_( ref mag.ui.gameplay.compass._text.east                   , _Language.text.id.compass.east                 );
		Text_( ref mag.ui.gameplay.compass._text.south_East             , _Language.text.id.compass.south_East           );
		Text_( ref mag.ui.gameplay.compass._text.south                  , _Language.text.id.compass.south                );
		Text_( ref mag.ui.gameplay.compass._text.south_West             , _Language.text.id.compass.south_West           );
		Text_( ref mag.ui.gameplay.compass._text.west                   , _Language.text.id.compass.west                 );
		Text_( ref mag.ui.gameplay.compass._text.north_West             , _Language.text.id.compass.north_West           );
		//////////////////////////////////////////////////// Menu
		Type_( _Language.text.type.menu );
		// The title sits under _main._text and the thirteen button labels under
		// _main.button._text. Refresh's call to Main__Init__Text on mag.ui.menu.main is what
		// re-applies them to a menu that is already built.
		Text_( ref mag.ui.menu.main._main._text.title   , _Language.text.id.menu.title    );
		Text_( ref mag.ui.menu.main._main.button._text.world       , _Language.text.id.menu.world     );
		Text_( ref mag.ui.menu.main._main.button._text.shop        , _Language.text.id.menu.shop      );
		Text_( ref mag.ui.menu.main._main.button._text.profile     , _Language.text.id.menu.profile   );
		Text_( ref mag.ui.menu.main._main.button._text.task        , _Language.text.id.menu.task      );
		Text_( ref mag.ui.menu.main._main.button._text.setting     , _Language.text.id.menu.setting   );
		Text_( ref mag.ui.menu.main._main.button._text.rate_It     , _Language.text.id.menu.rate_It   );
		Text_( ref mag.ui.menu.main._main.button._text.download    , _Language.text.id.menu.download  );
		Text_( ref mag.ui.menu.main._main.button._text.message     , _Language.text.id.menu.message   );
		Text_( ref mag.ui.menu.main._main.button._text.contact     , _Language.text.id.menu.contact   );
		Text_( ref mag.ui.menu.main._main.button._text.about       , _Language.text.id.menu.about     );
		Text_( ref mag.ui.menu.main._main.button._text.homepage    , _Language.text.id.menu.homepage  );
		Text_( ref mag.ui.menu.main._main.button._text.tutorial    , _Language.text.id.menu.tutorial  );
		Text_( ref mag.ui.menu.main._main.button._text.quit        , _Language.text.id.menu.quit      );
		//// World
		Type_( _Language.text.type._menu.world );
		// Here the type comes from the nested type._menu branch while the ids come from
		// id.menu._world. The two trees are parallel but named differently, so a new group needs
		// both halves taken from matching branches. Refresh's Init_Main_Text on mag.ui.menu.world
		// re-applies these five.
		Text_( ref mag.ui.menu.world._main.title                   , _Language.text.id.menu._world.title           );
		Text_( ref mag.ui.menu.world._main.button.texts._new       , _Language.text.id.menu._world._new            );
		Text_( ref mag.ui.menu.world._main.button.texts.save       , _Language.text.id.menu._world.save            );
		Text_( ref mag.ui.menu.world._main.button.texts.load       , _Language.text.id.menu._world.load            );
		Text_( ref mag.ui.menu.world._main.button.texts.delete     , _Language.text.id.menu._world.delete          );
		//// World_New
		Type_( _Language.text.type._menu._world._new );
		// The ids here sit under id.menu._world.__new (double underscore) and the fields under
		// mag.ui.menu.world._new. Refresh calls Init_New_Text on the same world object.
		Text_( ref mag.ui.menu.world._new.title                    , _Language.text.id.menu._world.__new.title          );
		Text_( ref mag.ui.menu.world._new.bottom_Button.text       , _Language.text.id.menu._world.__new.bottom_Button  );
		Text_( ref mag.ui.menu.world._new.button.texts.terrain     , _Language.text.id.menu._world.__new.terrain        );
		Text_( ref mag.ui.menu.world._new.button.texts.geology     , _Language.text.id.menu._world.__new.geology        );
		Text_( ref mag.ui.menu.world._new.button.texts.size        , _Language.text.id.menu._world.__new.size           );
		Text_( ref mag.ui.menu.world._new.texts.width              , _Language.text.id.menu._world.__new.width          );
		Text_( ref mag.ui.menu.world._new.texts.height             , _Language.text.id.menu._world.__new.height         );
		Text_( ref mag.ui.menu.world._new.texts._default           , _Language.text.id.menu._world.__new._default       );
		Text_( ref mag.ui.menu.world._new.messages.confirm.title   , _Language.text.id.menu._world.__new.confirm.title   );
		Text_( ref mag.ui.menu.world._new.messages.confirm.content , _Language.text.id.menu._world.__new.confirm.content );
		// The prepareing field is filled from the id confirm.progress; the field and id names
		// differ.
		Text_( ref mag.ui.menu.world._new.messages.prepareing      , _Language.text.id.menu._world.__new.confirm.progress );
		Text_( ref mag.ui.menu.world._new._terrain.text            , _Language.text.id.menu._world.__new.select_Terrain );
		Text_( ref mag.ui.menu.world._new._geology.text            , _Language.text.id.menu._world.__new.select_Geology );
		//// World_New_Size
		Type_( _Language.text.type._menu._world.size );
		// Five labels for the world size screen under mag.ui.menu.world._size.texts. They come
		// from their own group, separate from the width and height labels loaded into _new.texts
		// just above.
		Text_( ref mag.ui.menu.world._size.texts.set_World_Size    , _Language.text.id.menu._world.size.set_World_Size );
		Text_( ref mag.ui.menu.world._size.texts.max               , _Language.text.id.menu._world.size.max            );
		Text_( ref mag.ui.menu.world._size.texts.width             , _Language.text.id.menu._world.size.width          );
		Text_( ref mag.ui.menu.world._size.texts.height            , _Language.text.id.menu._world.size.height         );
		Text_( ref mag.ui.menu.world._size.texts._new              , _Language.text.id.menu._world.size._new           );
		//// World_Files
		Type_( _Language.text.type._menu._world.worlds );
		// Eighteen strings for the save, load and delete world list. The three titles share one
		// object and the confirm and progress strings are split by action; Refresh has no call for
		// mag.ui.menu.world.worlds.
		Text_( ref mag.ui.menu.world.worlds.title.save                               , _Language.text.id.menu._world.worlds.title.save           );
		Text_( ref mag.ui.menu.world.worlds.title.load                               , _Language.text.id.menu._world.worlds.title.load           );
		Text_( ref mag.ui.menu.world.worlds.title.delete                             , _Language.text.id.menu._world.worlds.title.delete         );
		Text_( ref mag.ui.menu.world.worlds.bottom_Button.text                       , _Language.text.id.menu._world.worlds.bottom_Button        );
		// The three screenshot fields are filled from ids under the snapshot branch, so screenshot
		// and snapshot name the same three entries on the two sides.
		Text_( ref mag.ui.menu.world.worlds.screenshot._text.select_Data             , _Language.text.id.menu._world.worlds.snapshot.select_Data );
		Text_( ref mag.ui.menu.world.worlds.screenshot._text.no_Data                 , _Language.text.id.menu._world.worlds.snapshot.no_Data     );
		Text_( ref mag.ui.menu.world.worlds.screenshot._text.no_Snapshot             , _Language.text.id.menu._world.worlds.snapshot.no_Snapshot );
		Text_( ref mag.ui.menu.world.worlds._text.save.confirm.title                 , _Language.text.id.menu._world.worlds.save.title           );
		Text_( ref mag.ui.menu.world.worlds._text.save.confirm.content               , _Language.text.id.menu._world.worlds.save.content         );
		Text_( ref mag.ui.menu.world.worlds._text.save.progress                      , _Language.text.id.menu._world.worlds.save.progress        );
		Text_( ref mag.ui.menu.world.worlds._text.save.saved                         , _Language.text.id.menu._world.worlds.save.saved           );
		Text_( ref mag.ui.menu.world.worlds._text.load.confirm.title                 , _Language.text.id.menu._world.worlds.load.title           );
		Text_( ref mag.ui.menu.world.worlds._text.load.confirm.content               , _Language.text.id.menu._world.worlds.load.content         );
		Text_( ref mag.ui.menu.world.worlds._text.load.progress                      , _Language.text.id.menu._world.worlds.load.progress        );
		Text_( ref mag.ui.menu.world.worlds._text.delete.confirm.title               , _Language.text.id.menu._world.worlds.delete.title         );
		Text_( ref mag.ui.menu.world.worlds._text.delete.confirm.content             , _Language.text.id.menu._world.worlds.delete.content       );
		Text_( ref mag.ui.menu.world.worlds._text.delete.progress                    , _Language.text.id.menu._world.worlds.delete.progress      );
		Text_( ref mag.ui.menu.world.worlds._text.delete.deleted                     , _Language.text.id.menu._world.worlds.delete.deleted       );
		Text_( ref mag.ui.menu.world.worlds._text.buy_Slot                           , _Language.text.id.menu._world.worlds.buy_Slot             );
		// Of the eighteen world list strings, only screenshot.select_Data goes through
		// String_Replace_Newline.
		String_Replace_Newline( ref mag.ui.menu.world.worlds.screenshot._text.select_Data );
		//// Shop
		Type_( _Language.text.type._menu.shop );
		// Four shop strings under mag.ui.menu.main._shop. Refresh's Shop__Init__Text on
		// mag.ui.menu.main re-applies them when is_Setting is true.
		Text_( ref mag.ui.menu.main._shop._text.title                       , _Language.text.id.menu._shop.title             );
		Text_( ref mag.ui.menu.main._shop.button._text.get_Candys           , _Language.text.id.menu._shop.get_Candys        );
		Text_( ref mag.ui.menu.main._shop.button._text.unlock_Tile          , _Language.text.id.menu._shop.unlock_Tile       );
		// unlock_Dressing is filled from the id unlock_Equip; the two names differ for the same
		// entry.
		Text_( ref mag.ui.menu.main._shop.button._text.unlock_Dressing      , _Language.text.id.menu._shop.unlock_Equip      );
		//// Get_Candys
		Type_( _Language.text.type._menu.get_Candys );
		// The target object is mag.ui.menu.get_Candy (singular) while the type and ids use
		// get_Candys. message.title and message.content are filled from the iap_Closed ids.
		// Refresh re-applies this group through get_Candy.Init__Text.
		Text_( ref mag.ui.menu.get_Candy._text.title                        , _Language.text.id.menu._get_Candys.title                   );
		Text_( ref mag.ui.menu.get_Candy._text.candy                        , _Language.text.id.menu._get_Candys.candy                   );
		Text_( ref mag.ui.menu.get_Candy._text.free                         , _Language.text.id.menu._get_Candys.free                    );
		Text_( ref mag.ui.menu.get_Candy._text.message.title                , _Language.text.id.menu._get_Candys.iap_Closed.title        );
		Text_( ref mag.ui.menu.get_Candy._text.message.content              , _Language.text.id.menu._get_Candys.iap_Closed.content      );
		// The five price fields are plain strings copied from the table. Nothing in this method
		// formats a number or currency into them.
		Text_( ref mag.ui.menu.get_Candy._text.price.candies_100            , _Language.text.id.menu._get_Candys.price.candies_100       );
		Text_( ref mag.ui.menu.get_Candy._text.price.candies_405            , _Language.text.id.menu._get_Candys.price.candies_405       );
		Text_( ref mag.ui.menu.get_Candy._text.price.candies_550            , _Language.text.id.menu._get_Candys.price.candies_550       );
		Text_( ref mag.ui.menu.get_Candy._text.price.candies_1150           , _Language.text.id.menu._get_Candys.price.candies_1150      );
		Text_( ref mag.ui.menu.get_Candy._text.price.candies_2400           , _Language.text.id.menu._get_Candys.price.candies_2400      );
		// Only message.content goes through String_Replace_Newline; the title and prices stay as
		// read.
		String_Replace_Newline( ref mag.ui.menu.get_Candy._text.message.content );
		//// Unlock_Tile
		Type_( _Language.text.type._menu.unlock_Tile );
		// Seven strings for mag.ui.menu.unlock.__tile._text, with no matching call in Refresh.
		Text_( ref mag.ui.menu.unlock.__tile._text.title                 , _Language.text.id.menu._unlock.tile.title                 );
		Text_( ref mag.ui.menu.unlock.__tile._text.buy_All               , _Language.text.id.menu._unlock.tile.buy_All               );
		Text_( ref mag.ui.menu.unlock.__tile._text.buy_Type              , _Language.text.id.menu._unlock.tile.buy_Type              );
		Text_( ref mag.ui.menu.unlock.__tile._text.sold_Out              , _Language.text.id.menu._unlock.tile.sold_Out              );
		Text_( ref mag.ui.menu.unlock.__tile._text.select_Type           , _Language.text.id.menu._unlock.tile.select_Type           );
		Text_( ref mag.ui.menu.unlock.__tile._text.buy_All_Question      , _Language.text.id.menu._unlock.tile.buy_All_Question      );
		Text_( ref mag.ui.menu.unlock.__tile._text.buy_Type_Question     , _Language.text.id.menu._unlock.tile.buy_Type_Question     );
		// Both question fields go through String_Replace_Newline after the group is loaded; the
		// five shorter labels are left as read.
		String_Replace_Newline( ref mag.ui.menu.unlock.__tile._text.buy_All_Question  );
		String_Replace_Newline( ref mag.ui.menu.unlock.__tile._text.buy_Type_Question );
		//// Unlock_Dressing
		Type_( _Language.text.type._menu.unlock_Dressing );
		// The dressing group mirrors the tile group exactly: the same seven field names and the
		// same two newline calls. It reads a separate table, though, so any difference in wording
		// between the two comes only from the table.
		Text_( ref mag.ui.menu.unlock.__dressing._text.title             , _Language.text.id.menu._unlock.dressing.title             );
		Text_( ref mag.ui.menu.unlock.__dressing._text.buy_All           , _Language.text.id.menu._unlock.dressing.buy_All           );
		Text_( ref mag.ui.menu.unlock.__dressing._text.buy_Type          , _Language.text.id.menu._unlock.dressing.buy_Type          );
		Text_( ref mag.ui.menu.unlock.__dressing._text.sold_Out          , _Language.text.id.menu._unlock.dressing.sold_Out          );
		Text_( ref mag.ui.menu.unlock.__dressing._text.select_Type       , _Language.text.id.menu._unlock.dressing.select_Type       );
		Text_( ref mag.ui.menu.unlock.__dressing._text.buy_All_Question  , _Language.text.id.menu._unlock.dressing.buy_All_Question  );
		Text_( ref mag.ui.menu.unlock.__dressing._text.buy_Type_Question , _Language.text.id.menu._unlock.dressing.buy_Type_Question );
		// As in the tile group, only the two question strings get the newline helper.
		String_Replace_Newline( ref mag.ui.menu.unlock.__dressing._text.buy_All_Question  );
		String_Replace_Newline( ref mag.ui.menu.unlock.__dressing._text.buy_Type_Question );
		//// Profile
		Type_( _Language.text.type._menu.profile );
		// Seven profile labels, with no matching call in Refresh. Day, month and year are separate
		// entries rather than one date format string.
		Text_( ref mag.ui.menu.profile._text.title                                  , _Language.text.id.menu._profile.title             );
		Text_( ref mag.ui.menu.profile._text.name                                   , _Language.text.id.menu._profile.name              );
		Text_( ref mag.ui.menu.profile._text.gender                                 , _Language.text.id.menu._profile.gender            );
		Text_( ref mag.ui.menu.profile._text.birthday                               , _Language.text.id.menu._profile.birthday          );
		Text_( ref mag.ui.menu.profile._text.day                                    , _Language.text.id.menu._profile.day               );
		Text_( ref mag.ui.menu.profile._text.month                                  , _Language.text.id.menu._profile.month             );
		Text_( ref mag.ui.menu.profile._text.year                                   , _Language.text.id.menu._profile.year              );
		// Only birthday goes through String_Replace_Newline among the profile labels.
		String_Replace_Newline( ref mag.ui.menu.profile._text.birthday );
		//// Task
		Type_( _Language.text.type._menu.task );
		// Six labels for mag.ui.menu.task; Refresh's task.Init__Text re-applies them when
		// is_Setting is true.
		Text_( ref mag.ui.menu.task.title                                          , _Language.text.id.menu._task.title                   );
		Text_( ref mag.ui.menu.task.texts.incompleted                              , _Language.text.id.menu._task.incompleted             );
		Text_( ref mag.ui.menu.task.texts.completed                                , _Language.text.id.menu._task.completed               );
		Text_( ref mag.ui.menu.task.texts.reward                                   , _Language.text.id.menu._task.reward                  );
		Text_( ref mag.ui.menu.task.texts.get_Reward                               , _Language.text.id.menu._task.get_Reward              );
		Text_( ref mag.ui.menu.task.texts.acquired                                 , _Language.text.id.menu._task.acquired                );
		// These eleven entries are still read from the task table selected above, but their
		// targets are reached through _Task rather than mag. None of the Refresh calls goes
		// through _Task.
		Text_( ref _Task._text.rename                                              , _Language.text.id.menu._task.rename                  );
		Text_( ref _Task._text.gender                                              , _Language.text.id.menu._task.gender                  );
		Text_( ref _Task._text.birthday                                            , _Language.text.id.menu._task.birthday                );
		Text_( ref _Task._text.rate_It                                             , _Language.text.id.menu._task.rate_It                 );
		Text_( ref _Task._text.share_Photo                                         , _Language.text.id.menu._task.share_Photo             );
		Text_( ref _Task._text.share_Replay                                        , _Language.text.id.menu._task.share_Replay            );
		Text_( ref _Task._text.sign_Up                                             , _Language.text.id.menu._task.sign_Up                 );
		Text_( ref _Task._text.portrait                                            , _Language.text.id.menu._task.portrait                );
		Text_( ref _Task._text.email                                               , _Language.text.id.menu._task.email                   );
		Text_( ref _Task._text.add_Friend                                          , _Language.text.id.menu._task.add_Friend              );
		Text_( ref _Task._text.multiplayer                                         , _Language.text.id.menu._task.multiplayer             );
		//// Setting
		Type_( _Language.text.type._menu.setting );
		// Ten settings menu labels: the title under _main._text and nine buttons under
		// _main.button._text. Refresh's setting.Main__Init__Text re-applies them.
		Text_( ref mag.ui.menu.setting._main._text.title                , _Language.text.id.menu._setting.title      );
		Text_( ref mag.ui.menu.setting._main.button._text.sound         , _Language.text.id.menu._setting.sound      );
		Text_( ref mag.ui.menu.setting._main.button._text.ui            , _Language.text.id.menu._setting.ui         );
		Text_( ref mag.ui.menu.setting._main.button._text.graphic       , _Language.text.id.menu._setting.graphic    );
		Text_( ref mag.ui.menu.setting._main.button._text.multiplay     , _Language.text.id.menu._setting.multiplay  );
		Text_( ref mag.ui.menu.setting._main.button._text.player        , _Language.text.id.menu._setting.player     );
		Text_( ref mag.ui.menu.setting._main.button._text.language      , _Language.text.id.menu._setting.language   );
		Text_( ref mag.ui.menu.setting._main.button._text.update        , _Language.text.id.menu._setting.update     );
		Text_( ref mag.ui.menu.setting._main.button._text.advertise     , _Language.text.id.menu._setting.advertise  );
		Text_( ref mag.ui.menu.setting._main.button._text.protect       , _Language.text.id.menu._setting.protect    );
		//// Setting
		Type_( _Language.text.type._menu._setting.sound );
		// Four sound settings strings; Refresh calls Sound__Init__Text on mag.ui.menu.setting for
		// them.
		Text_( ref mag.ui.menu.setting.__sound._text.title               , _Language.text.id.menu._setting._sound.title       );
		Text_( ref mag.ui.menu.setting.__sound.button._text.music        , _Language.text.id.menu._setting._sound.music       );
		Text_( ref mag.ui.menu.setting.__sound.button._text.sound        , _Language.text.id.menu._setting._sound.sound       );
		Text_( ref mag.ui.menu.setting.__sound.button._text.noise        , _Language.text.id.menu._setting._sound.noise       );
		// All three sound button labels go through String_Replace_Newline, but the title does not.
		String_Replace_Newline( ref mag.ui.menu.setting.__sound.button._text.music );
		String_Replace_Newline( ref mag.ui.menu.setting.__sound.button._text.sound );
		String_Replace_Newline( ref mag.ui.menu.setting.__sound.button._text.noise );
		//// Setting
		Type_( _Language.text.type._menu._setting.ui );
		// Five UI settings labels, re-applied by Refresh through setting.UI__Init__Text.
		Text_( ref mag.ui.menu.setting._ui._text.title            , _Language.text.id.menu._setting._ui.title      );
		Text_( ref mag.ui.menu.setting._ui.button._text.coord     , _Language.text.id.menu._setting._ui.coord      );
		Text_( ref mag.ui.menu.setting._ui.button._text.clock     , _Language.text.id.menu._setting._ui.clock      );
		Text_( ref mag.ui.menu.setting._ui.button._text.battery   , _Language.text.id.menu._setting._ui.battery    );
		Text_( ref mag.ui.menu.setting._ui.button._text.name      , _Language.text.id.menu._setting._ui.name       );
		//// Setting
		Type_( _Language.text.type._menu._setting.graphic );
		// Four graphic settings labels, re-applied by Refresh through setting.Graphic__Init__Text.
		Text_( ref mag.ui.menu.setting._graphic._text.title                , _Language.text.id.menu._setting._graphic.title      );
		Text_( ref mag.ui.menu.setting._graphic.button._text.light         , _Language.text.id.menu._setting._graphic.light      );
		Text_( ref mag.ui.menu.setting._graphic.button._text.shadow        , _Language.text.id.menu._setting._graphic.shadow     );
		Text_( ref mag.ui.menu.setting._graphic.button._text.mask          , _Language.text.id.menu._setting._graphic.mask       );
		//// Setting_Mulitplay
		Type_( _Language.text.type._menu._setting.multiplay );
		// The field path uses _multiplayer while the type and ids use multiplay. Refresh
		// re-applies the group through setting.Multiplayer__Init__Text.
		Text_( ref mag.ui.menu.setting._multiplayer._text.title                   , _Language.text.id.menu._setting._multiplay.title               );
		Text_( ref mag.ui.menu.setting._multiplayer.button._text.guest_Name       , _Language.text.id.menu._setting._multiplay.guest_Name          );
		Text_( ref mag.ui.menu.setting._multiplayer.button._text.chat_Pop         , _Language.text.id.menu._setting._multiplay.chat_Pop            );
		Text_( ref mag.ui.menu.setting._multiplayer.button._text.voice_Auto_Play  , _Language.text.id.menu._setting._multiplay.voice_Auto_Play     );
		//// Setting_Player
		Type_( _Language.text.type._menu._setting.player );
		// Four player settings labels. Refresh has no matching call, so they reach the player
		// settings screen only when it reads them.
		Text_( ref mag.ui.menu.setting._player._text.title                 , _Language.text.id.menu._setting._player.title       );
		Text_( ref mag.ui.menu.setting._player.button._text.strong_Hand    , _Language.text.id.menu._setting._player.strong_Hand );
		Text_( ref mag.ui.menu.setting._player.button._text.left           , _Language.text.id.menu._setting._player.left        );
		Text_( ref mag.ui.menu.setting._player.button._text.right          , _Language.text.id.menu._setting._player.right       );
		//// Setting_Language
		Type_( _Language.text.type._menu._setting.language );
		// A single title under mag.ui.menu.setting.language. Unlike its sibling groups, this path
		// has no leading underscore and no _text object.
		Text_( ref mag.ui.menu.setting.language.title                      , _Language.text.id.menu._setting._language.title       );
		//// Setting_Update
		Type_( _Language.text.type._menu._setting.update );
		// The update settings button label is filled from the id show_Message into button.text;
		// Refresh has no call for this screen.
		Text_( ref mag.ui.menu.setting.__update._text.title                , _Language.text.id.menu._setting._update.title                 );
		Text_( ref mag.ui.menu.setting.__update.button.text                , _Language.text.id.menu._setting._update.show_Message          );
		//// Setting_Advertise
		Type_( _Language.text.type._menu._setting.advertise );
		// Three advertise settings strings, with no matching call in Refresh.
		Text_( ref mag.ui.menu.setting._advertise._text.title              , _Language.text.id.menu._setting._advertise.title      );
		Text_( ref mag.ui.menu.setting._advertise.button.text              , _Language.text.id.menu._setting._advertise.ad_Pop     );
		Text_( ref mag.ui.menu.setting._advertise._text.message            , _Language.text.id.menu._setting._advertise.message    );
		//// Setting_Protect
		Type_( _Language.text.type._menu._setting.protect );
		// Four protect settings strings; Refresh's Protect__Init__Text re-applies them.
		Text_( ref mag.ui.menu.setting._protect._text.title                   , _Language.text.id.menu._setting._protect.title                         );
		// The ios field is filled from the id iap and the android field from the id iab, both
		// under the _digital_Purchases branch.
		Text_( ref mag.ui.menu.setting._protect.button._text.ios              , _Language.text.id.menu._setting._protect._digital_Purchases.iap        );
		Text_( ref mag.ui.menu.setting._protect.button._text.android          , _Language.text.id.menu._setting._protect._digital_Purchases.iab        );
		Text_( ref mag.ui.menu.setting._protect._text.message                 , _Language.text.id.menu._setting._protect.message                       );
		// The protect message gets the same ";" and "," String_Replace step as the tutorial
		// fields, and it runs after its load for the same reason.
		String_Replace( ref mag.ui.menu.setting._protect._text.message , ";" , "," );
		//// Rate_It
		Type_( _Language.text.type._menu.rate_It );
		// Two confirmation strings for the rate action, stored under mag.ui.menu.main._rate_It
		// rather than in a separate menu object.
		Text_( ref mag.ui.menu.main._rate_It.messages.confirm.title        , _Language.text.id.menu._rate_It.confirm.title      );
		Text_( ref mag.ui.menu.main._rate_It.messages.confirm.content      , _Language.text.id.menu._rate_It.confirm.content    );
		//// Download
		Type_( _Language.text.type._menu.download );
		// Four download screen strings, with no matching call in Refresh.
		Text_( ref mag.ui.menu.download._text.title                        , _Language.text.id.menu._download.title             );
		Text_( ref mag.ui.menu.download._text.game_Name                    , _Language.text.id.menu._download.game_Name         );
		Text_( ref mag.ui.menu.download._text.app_Store                    , _Language.text.id.menu._download.app_Store         );
		Text_( ref mag.ui.menu.download._text.google_Play                  , _Language.text.id.menu._download.google_Play       );
		//// Message
		Type_( _Language.text.type._menu.message );
		// The menu message screen has only a title and a text field.
		Text_( ref mag.ui.menu.message.title                        , _Language.text.id.menu._message.title  );
		Text_( ref mag.ui.menu.message.text                         , _Language.text.id.menu._message.text   );
		// String_Replace with ";" and "," runs on the message text only, after it has been loaded.
		String_Replace( ref mag.ui.menu.message.text , ";" , "," );
		//// Contact
		Type_( _Language.text.type._menu.contact );
		// The content field is filled from the id named text, and only the content goes through
		// String_Replace_Newline.
		Text_( ref mag.ui.menu.contact._text.title                        , _Language.text.id.menu._contact.title        );
		Text_( ref mag.ui.menu.contact._text.content                      , _Language.text.id.menu._contact.text         );
		String_Replace_Newline( ref mag.ui.menu.contact._text.content );
		//// About
		Type_( _Language.text.type._menu.about );
		// Six about screen strings, none re-applied by Refresh.
		Text_( ref mag.ui.menu.about._text.title                        , _Language.text.id.menu._about.title                   );
		Text_( ref mag.ui.menu.about._text.version                      , _Language.text.id.menu._about.version                 );
		Text_( ref mag.ui.menu.about._text.maker                        , _Language.text.id.menu._about.maker                   );
		// The field torsavel is filled from the id lkf; a search for either name alone will not
		// find its partner.
		Text_( ref mag.ui.menu.about._text.torsavel                     , _Language.text.id.menu._about.lkf                     );
		Text_( ref mag.ui.menu.about._text.tester                       , _Language.text.id.menu._about.tester                  );
		Text_( ref mag.ui.menu.about._text.lts                          , _Language.text.id.menu._about.lts                     );
		// Only version goes through String_Replace_Newline among the about strings.
		String_Replace_Newline( ref mag.ui.menu.about._text.version );
		//// Homepage
		Type_( _Language.text.type._menu.homepage );
		// Two confirmation strings under mag.ui.menu.main._homepage.messages.
		Text_( ref mag.ui.menu.main._homepage.messages.confirm.title        , _Language.text.id.menu._homepage.confirm.title      );
		Text_( ref mag.ui.menu.main._homepage.messages.confirm.content      , _Language.text.id.menu._homepage.confirm.content    );
		//// Tutorial
		Type_( _Language.text.type._menu.tutorial );
		// confirmed is filled from the id confirm.progress. Only the content then goes through
		// String_Replace_Newline.
		Text_( ref mag.ui.menu.main._tutorial.messages.confirm.title        , _Language.text.id.menu._tutorial.confirm.title    );
		Text_( ref mag.ui.menu.main._tutorial.messages.confirm.content      , _Language.text.id.menu._tutorial.confirm.content  );
		Text_( ref mag.ui.menu.main._tutorial.messages.confirmed            , _Language.text.id.menu._tutorial.confirm.progress );
		String_Replace_Newline( ref mag.ui.menu.main._tutorial.messages.confirm.content );
		//// Quit
		Type_( _Language.text.type._menu.quit );
		// Quit follows the tutorial confirmation's shape (confirmed from confirm.progress), but
		// none of its strings goes through a newline helper.
		Text_( ref mag.ui.menu.main._quit.messages.confirm.title            , _Language.text.id.menu._quit.confirm.title     );
		Text_( ref mag.ui.menu.main._quit.messages.confirm.content          , _Language.text.id.menu._quit.confirm.content   );
		Text_( ref mag.ui.menu.main._quit.messages.confirmed                , _Language.text.id.menu._quit.confirm.progress  );
		//////////////////////////////////////////////////// Network
		//// Common
		Type_( _Language.text.type.network.common.transfer );
		// The type here is network.common.transfer while the ids sit under id.network.common.
		// These five strings go to mag.network._text and cover connect failure, connect timeout
		// and a multiplayer rule text.
		Text_( ref mag.network._text.connect.fail.title                                   , _Language.text.id.network.common.connect.fail.title         );
		Text_( ref mag.network._text.connect.fail.content                                 , _Language.text.id.network.common.connect.fail.content       );
		Text_( ref mag.network._text.connect.timeout.title                                , _Language.text.id.network.common.connect.timeout.title      );
		Text_( ref mag.network._text.connect.timeout.content                              , _Language.text.id.network.common.connect.timeout.content    );
		Text_( ref mag.network._text.multiplayer.setting.rule                             , _Language.text.id.network.common.multiplayer.setting.rule   );
		//// Network_Single_Menu
		Type_( _Language.text.type.network.single.menu );
		// Four single player network menu labels. multiplayer_Mode is filled from the id
		// multiplayer, and Refresh's network.single.Menu__Init__Text re-applies them.
		Text_( ref mag.network.single._menu._text.title                                , _Language.text.id.network.single.menu.title             );
		Text_( ref mag.network.single._menu.button._text.communication                 , _Language.text.id.network.single.menu.communication     );
		Text_( ref mag.network.single._menu.button._text.multiplayer_Mode              , _Language.text.id.network.single.menu.multiplayer       );
		Text_( ref mag.network.single._menu.button._text.world_Cloud                   , _Language.text.id.network.single.menu.world_Cloud       );
		//// Network_Single_Multiplayer
		Type_( _Language.text.type.network.single.multiplayer );
		// Three labels under mag.network.single._multiplayer, re-applied by Refresh through
		// network.single.Multiplayer__Init__Text.
		Text_( ref mag.network.single._multiplayer._text.title                        , _Language.text.id.network.single.menu._multiplayer.title                         );
		Text_( ref mag.network.single._multiplayer.button._text.world                 , _Language.text.id.network.single.menu._multiplayer.world                        );
		Text_( ref mag.network.single._multiplayer.button._text.beside                , _Language.text.id.network.single.menu._multiplayer.beside                        );
		//// Network_Single_Multiplayer_World_Create_Process
		Type_( _Language.text.type.network.single._multiplayer.create_Process );
		// These three create_Process strings are stored on the same _multiplayer object that the
		// previous group filled, but they come from their own table, so this Type_ switch is
		// needed.
		Text_( ref mag.network.single._multiplayer._text.create_Process.title         , _Language.text.id.network.single.menu._multiplayer.create_Process.title          );
		Text_( ref mag.network.single._multiplayer._text.create_Process.quick_Create  , _Language.text.id.network.single.menu._multiplayer.create_Process.quick_Create   );
		Text_( ref mag.network.single._multiplayer._text.create_Process.configure     , _Language.text.id.network.single.menu._multiplayer.create_Process.configure      );
		//// Network_Single_Multiplayer_World_Main
		Type_( _Language.text.type.network.single._multiplayer.world.main );
		// Title and the create and join button labels for the multiplayer world screen. Refresh
		// calls world.Main__Init__Text on mag.network.single.multiplayer.world to re-apply them.
		Text_( ref mag.network.single.multiplayer.world._main._text.title                        , _Language.text.id.network.single.menu._multiplayer._world.title                         );
		Text_( ref mag.network.single.multiplayer.world._main.button._text.create                , _Language.text.id.network.single.menu._multiplayer._world.create                        );
		Text_( ref mag.network.single.multiplayer.world._main.button._text.join                  , _Language.text.id.network.single.menu._multiplayer._world.join                          );
		//// Network_Single_Multiplayer_World_Region
		Type_( _Language.text.type.network.single._multiplayer.world.region );
		// Three region strings. Only the join title exists under title here.
		Text_( ref mag.network.single.multiplayer.world.region._text.title.join                 , _Language.text.id.network.single.menu._multiplayer._world._region.title.join             );
		Text_( ref mag.network.single.multiplayer.world.region._text.select_Server              , _Language.text.id.network.single.menu._multiplayer._world._region.select_Server          );
		Text_( ref mag.network.single.multiplayer.world.region._text.bottom_Button               , _Language.text.id.network.single.menu._multiplayer._world._region.bottom_Button          );
		//// Network_Single_Multiplayer_World_Create_Room_Name
		Type_( _Language.text.type.network.single._multiplayer.world.create.room_Name );
		// Three room name strings for the create configure flow, loaded from their own table.
		Text_( ref mag.network.single.multiplayer.world.create.configure._room_Name._text.room_Name                 , _Language.text.id.network.single.menu._multiplayer._world._create.room_Name.room_Name             );
		Text_( ref mag.network.single.multiplayer.world.create.configure._room_Name._text.content                   , _Language.text.id.network.single.menu._multiplayer._world._create.room_Name.content               );
		Text_( ref mag.network.single.multiplayer.world.create.configure._room_Name._text.bottom_Button             , _Language.text.id.network.single.menu._multiplayer._world._create.room_Name.bottom_Button         );
		// The room_Name label, not content, is the one passed to String_Replace_Newline.
		String_Replace_Newline( ref mag.network.single.multiplayer.world.create.configure._room_Name._text.room_Name );
		//// Network_Single_Multiplayer_World_Create_Type
		Type_( _Language.text.type.network.single._multiplayer.world.create.type );
		// Seven strings for the room type step, including two password labels that are separate
		// entries, password_1 and password_2.
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text.type                           , _Language.text.id.network.single.menu._multiplayer._world._create._type.type                       );
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text._public                        , _Language.text.id.network.single.menu._multiplayer._world._create._type._public                    );
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text.anyone                        , _Language.text.id.network.single.menu._multiplayer._world._create._type.anyone                     );
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text._private                       , _Language.text.id.network.single.menu._multiplayer._world._create._type._private                   );
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text.password_1                     , _Language.text.id.network.single.menu._multiplayer._world._create._type.password_1                 );
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text.password_2                     , _Language.text.id.network.single.menu._multiplayer._world._create._type.password_2                 );
		Text_( ref mag.network.single.multiplayer.world.create.configure._type._text.bottom_Button                  , _Language.text.id.network.single.menu._multiplayer._world._create._type.bottom_Button              );
		//// Network_Single_Multiplayer_World_Create_Setting
		Type_( _Language.text.type.network.single._multiplayer.world.create.setting );
		// Seven strings for the create setting step: the button, the confirm pair, creating,
		// success and the fail pair.
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.bottom_Button               , _Language.text.id.network.single.menu._multiplayer._world._create.setting.bottom_Button              );
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.confirm.title               , _Language.text.id.network.single.menu._multiplayer._world._create.setting.confirm.title              );
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.confirm.content             , _Language.text.id.network.single.menu._multiplayer._world._create.setting.confirm.content            );
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.creating                    , _Language.text.id.network.single.menu._multiplayer._world._create.setting.creating                   );
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.create_Success              , _Language.text.id.network.single.menu._multiplayer._world._create.setting.create_Success             );
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.create_Fail.title           , _Language.text.id.network.single.menu._multiplayer._world._create.setting.create_Fail.title          );
		Text_( ref mag.network.single.multiplayer.world.create.configure._setting._text.create_Fail.content         , _Language.text.id.network.single.menu._multiplayer._world._create.setting.create_Fail.content        );
		//// Network_Single_Multiplayer_World_Join_Process
		Type_( _Language.text.type.network.single._multiplayer.world.join.process );
		// Three join process strings. Refresh re-applies this group through
		// world.join.Process__Init__Text.
		Text_( ref mag.network.single.multiplayer.world.join._process._text.title                , _Language.text.id.network.single.menu._multiplayer._world._join.process.title          );
		Text_( ref mag.network.single.multiplayer.world.join._process.button._text.quick_Join    , _Language.text.id.network.single.menu._multiplayer._world._join.process.quick_Join     );
		Text_( ref mag.network.single.multiplayer.world.join._process.button._text.select_Server , _Language.text.id.network.single.menu._multiplayer._world._join.process.select_Server  );
		//// Network_Single_Multiplayer_World_Join_Select_Room
		Type_( _Language.text.type.network.single._multiplayer.world.join.select_Room );
		// Twelve room selection strings covering searching, failure cases, password errors,
		// joining and rejected invites. All of them come from one table, so all must stay after
		// this group's Type_ call.
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.title                                      , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.title                         );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.searching                                  , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.searching                     );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.connect_Fail                               , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.connect_Fail                  );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.no_Room                                    , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.no_Room                       );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.button                                     , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.button                        );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.password_Wrong.title                       , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.password_Wrong.title         );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.password_Wrong.content                     , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.password_Wrong.content       );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.joining                                    , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.joining                      );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.join_Fail.title                            , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.join_Fail.title              );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.join_Fail.content                          , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.join_Fail.content            );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.invite_Rejected.title                      , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.invite_Rejected.title       );
		Text_( ref mag.network.single.multiplayer.world.join.select_Room._text.invite_Rejected.content                    , _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.invite_Rejected.content     );
		//// Network_Single_Multiplayer_Beside_Main
		Type_( _Language.text.type.network.single._multiplayer.beside.main );
		// Three strings for the beside main screen under
		// mag.network.single.multiplayer._beside._main.
		Text_( ref mag.network.single.multiplayer._beside._main._text.title                       , _Language.text.id.network.single.menu._multiplayer._beside.title                         );
		Text_( ref mag.network.single.multiplayer._beside._main.button._text.create               , _Language.text.id.network.single.menu._multiplayer._beside.create                        );
		Text_( ref mag.network.single.multiplayer._beside._main.button._text.join                 , _Language.text.id.network.single.menu._multiplayer._beside.join                          );
		//// Network_Single_Multiplayer_Beside_Create
		Type_( _Language.text.type.network.single._multiplayer.beside.create );
		// Four beside create strings, all stored under _create.setting._text even though their ids
		// sit directly under _beside._create.
		Text_( ref mag.network.single.multiplayer._beside._create.setting._text.title                       , _Language.text.id.network.single.menu._multiplayer._beside._create.title                         );
		Text_( ref mag.network.single.multiplayer._beside._create.setting._text.bottom_Button               , _Language.text.id.network.single.menu._multiplayer._beside._create.bottom_Button                 );
		Text_( ref mag.network.single.multiplayer._beside._create.setting._text.confirm.title               , _Language.text.id.network.single.menu._multiplayer._beside._create.confirm.title                 );
		Text_( ref mag.network.single.multiplayer._beside._create.setting._text.confirm.content             , _Language.text.id.network.single.menu._multiplayer._beside._create.confirm.content               );
		//// Network_Single_Multiplayer_Beside_Join
		Type_( _Language.text.type.network.single._multiplayer.beside.join );
		// Beside join splits its targets: title and bottom_Button.text go to _select, the rest go
		// to _message.
		Text_( ref mag.network.single.multiplayer._beside.join._select.title                              , _Language.text.id.network.single.menu._multiplayer._beside._join.title                           );
		Text_( ref mag.network.single.multiplayer._beside.join._select.bottom_Button.text                 , _Language.text.id.network.single.menu._multiplayer._beside._join.bottom_Button                   );
		Text_( ref mag.network.single.multiplayer._beside.join._message.confirm.title                     , _Language.text.id.network.single.menu._multiplayer._beside._join.confirm.title                   );
		Text_( ref mag.network.single.multiplayer._beside.join._message.confirm.content                   , _Language.text.id.network.single.menu._multiplayer._beside._join.confirm.content                 );
		Text_( ref mag.network.single.multiplayer._beside.join._message.search_Server                     , _Language.text.id.network.single.menu._multiplayer._beside._join.search_Server                   );
		Text_( ref mag.network.single.multiplayer._beside.join._message.no_Server.title                   , _Language.text.id.network.single.menu._multiplayer._beside._join.no_Server.title                 );
		Text_( ref mag.network.single.multiplayer._beside.join._message.no_Server.content                 , _Language.text.id.network.single.menu._multiplayer._beside._join.no_Server.content               );
		Text_( ref mag.network.single.multiplayer._beside.join._message.invite                            , _Language.text.id.network.single.menu._multiplayer._beside._join.invite                          );
		// data_Transfer is written to mag.network.single.multiplayer.join._message, outside the
		// _beside branch, although its id comes from _beside._join.
		Text_( ref mag.network.single.multiplayer.join._message.data_Transfer                             , _Language.text.id.network.single.menu._multiplayer._beside._join.data_Transfer                   );
		//// Network_Single_World_Cloud_Main
		Type_( _Language.text.type.network.single.world_Cloud.main );
		// Three world cloud menu strings. The buttons use a field named text rather than _text,
		// and Refresh re-applies the group through world_Cloud.Menu__Init__Text.
		Text_( ref mag.network.single.world_Cloud._menu._text.title                    , _Language.text.id.network.single.menu._world_Cloud.title      );
		Text_( ref mag.network.single.world_Cloud._menu.button.text.share              , _Language.text.id.network.single.menu._world_Cloud.share      );
		Text_( ref mag.network.single.world_Cloud._menu.button.text.download           , _Language.text.id.network.single.menu._world_Cloud.download   );
		//// Network_Single_World_Cloud_Share_Select
		Type_( _Language.text.type.network.single.world_Cloud.share.select );
		// The title goes to share._text while the bottom button goes to share._select._text.
		Text_( ref mag.network.single.world_Cloud.share._text.title                    , _Language.text.id.network.single.menu._world_Cloud._share.select.title            );
		Text_( ref mag.network.single.world_Cloud.share._select._text.bottom_Button    , _Language.text.id.network.single.menu._world_Cloud._share.select.bottom_Button    );
		//// Network_Single_World_Cloud_Share_Detail
		Type_( _Language.text.type.network.single.world_Cloud.share.detail );
		// The detail table feeds two objects: the three detail fields here and the four upload
		// strings below.
		Text_( ref mag.network.single.world_Cloud.share._detail._text.world_Title      , _Language.text.id.network.single.menu._world_Cloud._share.detail.world_Title    );
		Text_( ref mag.network.single.world_Cloud.share._detail._text.content          , _Language.text.id.network.single.menu._world_Cloud._share.detail.content        );
		Text_( ref mag.network.single.world_Cloud.share._detail._text.bottom_Button    , _Language.text.id.network.single.menu._world_Cloud._share.detail.bottom_Button  );
		// prepare, uploading, fail and success are stored on share._upload, but their ids come
		// from the ._share.detail branch read under this same type.
		Text_( ref mag.network.single.world_Cloud.share._upload._text.prepare          , _Language.text.id.network.single.menu._world_Cloud._share.detail.prepare        );
		Text_( ref mag.network.single.world_Cloud.share._upload._text.uploading        , _Language.text.id.network.single.menu._world_Cloud._share.detail.uploading      );
		Text_( ref mag.network.single.world_Cloud.share._upload._text.fail             , _Language.text.id.network.single.menu._world_Cloud._share.detail.fail           );
		Text_( ref mag.network.single.world_Cloud.share._upload._text.success          , _Language.text.id.network.single.menu._world_Cloud._share.detail.success        );
		//// Network_Single_World_Cloud_Download_Select
		Type_( _Language.text.type.network.single.world_Cloud.download.select );
		// Six download select strings. Year, month and day are separate entries, stored alongside
		// searching and no_Data.
		Text_( ref mag.network.single.world_Cloud.download._select._text.title        , _Language.text.id.network.single.menu._world_Cloud._download.select.title      );
		Text_( ref mag.network.single.world_Cloud.download._select._text.year         , _Language.text.id.network.single.menu._world_Cloud._download.select.year       );
		Text_( ref mag.network.single.world_Cloud.download._select._text.month        , _Language.text.id.network.single.menu._world_Cloud._download.select.month      );
		Text_( ref mag.network.single.world_Cloud.download._select._text.day          , _Language.text.id.network.single.menu._world_Cloud._download.select.day        );
		Text_( ref mag.network.single.world_Cloud.download._select._text.searching    , _Language.text.id.network.single.menu._world_Cloud._download.select.searching  );
		Text_( ref mag.network.single.world_Cloud.download._select._text.no_Data      , _Language.text.id.network.single.menu._world_Cloud._download.select.no_Data    );
		//// Network_Single_World_Cloud_Download_Detail
		Type_( _Language.text.type.network.single.world_Cloud.download.detail );
		// Six download detail strings, including like, login_First and rated.
		Text_( ref mag.network.single.world_Cloud.download._detail._text.title         , _Language.text.id.network.single.menu._world_Cloud._download.detail.title         );
		Text_( ref mag.network.single.world_Cloud.download._detail._text.world_Title   , _Language.text.id.network.single.menu._world_Cloud._download.detail.world_Title   );
		Text_( ref mag.network.single.world_Cloud.download._detail._text.bottom_Button , _Language.text.id.network.single.menu._world_Cloud._download.detail.bottom_Button );
		Text_( ref mag.network.single.world_Cloud.download._detail._text.like         , _Language.text.id.network.single.menu._world_Cloud._download.detail.like         );
		Text_( ref mag.network.single.world_Cloud.download._detail._text.login_First  , _Language.text.id.network.single.menu._world_Cloud._download.detail.login_First  );
		Text_( ref mag.network.single.world_Cloud.download._detail._text.rated        , _Language.text.id.network.single.menu._world_Cloud._download.detail.rated        );
		//// Network_Single_World_Cloud_Download_Data
		Type_( _Language.text.type.network.single.world_Cloud.download.data );
		// Six download data strings; success is a title and content pair.
		Text_( ref mag.network.single.world_Cloud.download._data._text.title           , _Language.text.id.network.single.menu._world_Cloud._download.data.title             );
		Text_( ref mag.network.single.world_Cloud.download._data._text.bottom_Button   , _Language.text.id.network.single.menu._world_Cloud._download.data.bottom_Button     );
		Text_( ref mag.network.single.world_Cloud.download._data._text.downloading     , _Language.text.id.network.single.menu._world_Cloud._download.data.downloading       );
		Text_( ref mag.network.single.world_Cloud.download._data._text.fail            , _Language.text.id.network.single.menu._world_Cloud._download.data.fail              );
		Text_( ref mag.network.single.world_Cloud.download._data._text.success.title   , _Language.text.id.network.single.menu._world_Cloud._download.data.success.title     );
		Text_( ref mag.network.single.world_Cloud.download._data._text.success.content , _Language.text.id.network.single.menu._world_Cloud._download.data.success.content    );
		//// Network_Account_Common
		Type_( _Language.text.type.network.account.common );
		// Field names use elvito_Id exactly as they stand in the id enums.
		Text_( ref mag.account._text.elvito_Id                       , _Language.text.id.network.account.common.elvito_Id                              );
		// Eight common account strings under mag.account._text. The __Colon variant is its own
		// table entry; nothing here builds it from the plain label.
		Text_( ref mag.account._text.input__Elvito_Id                , _Language.text.id.network.account.common.input__Elvito_Id                       );
		Text_( ref mag.account._text.password                      , _Language.text.id.network.account.common.password                            );
		Text_( ref mag.account._text.input__Password               , _Language.text.id.network.account.common.input__Password                      );
		Text_( ref mag.account._text.email                         , _Language.text.id.network.account.common.email                               );
		Text_( ref mag.account._text.input__Email                  , _Language.text.id.network.account.common.input__Email                         );
		Text_( ref mag.account._text.characters_Limit              , _Language.text.id.network.account.common.characters_Limit                     );
		Text_( ref mag.account._text.elvito_Id__Colon                , _Language.text.id.network.account.common.elvito_Id__Colon                       );
		//// Network_Offline
		Type_( _Language.text.type.network.account.offline );
		// Three offline account menu strings, re-applied by Refresh through
		// account.offline.Init__Text.
		Text_( ref mag.account.offline._menu._text.title            , _Language.text.id.network.account.offline.title             );
		Text_( ref mag.account.offline._menu.button._text.login     , _Language.text.id.network.account.offline.login             );
		Text_( ref mag.account.offline._menu.button._text.sign_Up   , _Language.text.id.network.account.offline.sign_Up           );
		//// Network_Login
		Type_( _Language.text.type.network.account.login );
		// Login splits its targets: bottom_Button_1 goes to the _elvito_Id step, and
		// forget_Password and bottom_Button_2 go to the _password step.
		Text_( ref mag.account.login._text.title                                 , _Language.text.id.network.account.login.title                         );
		Text_( ref mag.account.login._elvito_Id._text.bottom_Button                , _Language.text.id.network.account.login.bottom_Button_1               );
		Text_( ref mag.account.login._password._text.forget_Password             , _Language.text.id.network.account.login.forget_Password               );
		Text_( ref mag.account.login._password._text.bottom_Button               , _Language.text.id.network.account.login.bottom_Button_2               );
		Text_( ref mag.account.login._login._text.logging_In                     , _Language.text.id.network.account.login.logging_In                    );
		Text_( ref mag.account.login._login._text.success                        , _Language.text.id.network.account.login.success                       );
		Text_( ref mag.account.login._login._text.fail.title                     , _Language.text.id.network.account.login.fail.title                    );
		Text_( ref mag.account.login._login._text.fail.content                   , _Language.text.id.network.account.login.fail.content                  );
		//// Network_Reset_Password
		Type_( _Language.text.type.network.account.reset_Password );
		// Reset password strings go to two objects: _email takes the first three and _reset takes
		// the remaining ten.
		Text_( ref mag.account.reset_Password._email._text.title                       , _Language.text.id.network.account.reset_Password.title                        );
		Text_( ref mag.account.reset_Password._email._text.message                     , _Language.text.id.network.account.reset_Password.message                      );
		Text_( ref mag.account.reset_Password._email._text.bottom_Button               , _Language.text.id.network.account.reset_Password.bottom_Button                );
		Text_( ref mag.account.reset_Password._reset._text.confirm.title               , _Language.text.id.network.account.reset_Password.confirm.title                );
		Text_( ref mag.account.reset_Password._reset._text.confirm.content             , _Language.text.id.network.account.reset_Password.confirm.content              );
		Text_( ref mag.account.reset_Password._reset._text.reseting                    , _Language.text.id.network.account.reset_Password.reseting                     );
		// The mail subject and message parts load from the table like any other label, so their
		// wording is fixed by the language table rather than built here.
		Text_( ref mag.account.reset_Password._reset._text.mail.subject                , _Language.text.id.network.account.reset_Password.mail.subject                 );
		Text_( ref mag.account.reset_Password._reset._text.mail.message.elvito_Id        , _Language.text.id.network.account.reset_Password.mail.message.elvito_Id         );
		Text_( ref mag.account.reset_Password._reset._text.mail.message.password       , _Language.text.id.network.account.reset_Password.mail.message.password        );
		Text_( ref mag.account.reset_Password._reset._text.success.title               , _Language.text.id.network.account.reset_Password.success.title                );
		Text_( ref mag.account.reset_Password._reset._text.success.content             , _Language.text.id.network.account.reset_Password.success.content              );
		Text_( ref mag.account.reset_Password._reset._text.fail.title                  , _Language.text.id.network.account.reset_Password.fail.title                   );
		Text_( ref mag.account.reset_Password._reset._text.fail.content                , _Language.text.id.network.account.reset_Password.fail.content                 );
		//// Network_Registration
		Type_( _Language.text.type.network.account.sign_Up );
		// Thirteen sign up strings spread across the _elvito_Id, _password and _sign_Up steps.
		// same_Id is filled from the id same_ID, which differs only in case.
		Text_( ref mag.account.sign_Up._text.title                                                , _Language.text.id.network.account.sign_Up.title                       );
		Text_( ref mag.account.sign_Up._elvito_Id._text.cant_Edit_Later                             , _Language.text.id.network.account.sign_Up.cant_Edit_Later             );
		Text_( ref mag.account.sign_Up._elvito_Id._text.same_Id                                     , _Language.text.id.network.account.sign_Up.same_ID                     );
		Text_( ref mag.account.sign_Up._elvito_Id._text.bottom_Button                               , _Language.text.id.network.account.sign_Up.bottom_Button_1             );
		Text_( ref mag.account.sign_Up._password._text.repeat.title                               , _Language.text.id.network.account.sign_Up.repeat                      );
		Text_( ref mag.account.sign_Up._password._text.repeat.input_Field                         , _Language.text.id.network.account.sign_Up.repeat_Password             );
		Text_( ref mag.account.sign_Up._password._text.not_Same                                   , _Language.text.id.network.account.sign_Up.not_Same                    );
		Text_( ref mag.account.sign_Up._password._text.bottom_Button                              , _Language.text.id.network.account.sign_Up.bottom_Button_2             );
		Text_( ref mag.account.sign_Up._sign_Up._text.registering                                 , _Language.text.id.network.account.sign_Up.registering                 );
		Text_( ref mag.account.sign_Up._sign_Up._text.fail.title                                  , _Language.text.id.network.account.sign_Up.fail.title                  );
		Text_( ref mag.account.sign_Up._sign_Up._text.fail.content                                , _Language.text.id.network.account.sign_Up.fail.content                );
		Text_( ref mag.account.sign_Up._sign_Up._text.success.title                               , _Language.text.id.network.account.sign_Up.success.title               );
		Text_( ref mag.account.sign_Up._sign_Up._text.success.content                             , _Language.text.id.network.account.sign_Up.success.content             );
		//// Network_User_Detail
		Type_( _Language.text.type.network.account.user_Detail );
		// Fourteen user detail labels, including the gender choices male, female and unknown as
		// separate entries.
		Text_( ref mag.account._user_Detail._text.title                              , _Language.text.id.network.account.user_Detail.title             );
		Text_( ref mag.account._user_Detail._text.edit                               , _Language.text.id.network.account.user_Detail.edit              );
		Text_( ref mag.account._user_Detail._text.elvito_Id                            , _Language.text.id.network.account.user_Detail.elvito_Id           );
		Text_( ref mag.account._user_Detail._text.user_Name                          , _Language.text.id.network.account.user_Detail.user_Name         );
		Text_( ref mag.account._user_Detail._text.gender                             , _Language.text.id.network.account.user_Detail.gender            );
		Text_( ref mag.account._user_Detail._text.male                               , _Language.text.id.network.account.user_Detail.male              );
		Text_( ref mag.account._user_Detail._text.female                             , _Language.text.id.network.account.user_Detail.female            );
		Text_( ref mag.account._user_Detail._text.unknown                            , _Language.text.id.network.account.user_Detail.unknown           );
		Text_( ref mag.account._user_Detail._text.birthday                           , _Language.text.id.network.account.user_Detail.birthday          );
		Text_( ref mag.account._user_Detail._text.email                              , _Language.text.id.network.account.user_Detail.email             );
		Text_( ref mag.account._user_Detail._text.last_Online                        , _Language.text.id.network.account.user_Detail.last_Online       );
		Text_( ref mag.account._user_Detail._text.register_Date                      , _Language.text.id.network.account.user_Detail.register_Date     );
		Text_( ref mag.account._user_Detail._text._introduce.title                   , _Language.text.id.network.account.user_Detail._introduce.title   );
		Text_( ref mag.account._user_Detail._text._introduce.content                 , _Language.text.id.network.account.user_Detail._introduce.content );
		//// Network_Account
		Type_( _Language.text.type.network.account.online );
		// Nine account online menu labels under mag.account.main._menu; Refresh calls
		// account.main.Init__Text to re-apply them.
		Text_( ref mag.account.main._menu._text.title                 , _Language.text.id.network.account.online.title          );
		Text_( ref mag.account.main._menu.button._text.message        , _Language.text.id.network.account.online.message        );
		Text_( ref mag.account.main._menu.button._text.friend_List    , _Language.text.id.network.account.online.friend_List    );
		Text_( ref mag.account.main._menu.button._text.friend_Verify  , _Language.text.id.network.account.online.friend_Verify  );
		Text_( ref mag.account.main._menu.button._text.add_Friend     , _Language.text.id.network.account.online.add_Friend     );
		Text_( ref mag.account.main._menu.button._text.blacklist      , _Language.text.id.network.account.online.blacklist      );
		Text_( ref mag.account.main._menu.button._text.my_Account     , _Language.text.id.network.account.online.my_Account     );
		Text_( ref mag.account.main._menu.button._text.change_Password, _Language.text.id.network.account.online.change_Password);
		Text_( ref mag.account.main._menu.button._text.logout         , _Language.text.id.network.account.online.logout         );
		//// Network_Message_List
		Type_( _Language.text.type.network.account.message.list );
		// Two message list strings: the title and no_New_Message.
		Text_( ref mag.account.message_List._text.title               , _Language.text.id.network.account.message.list.title          );
		Text_( ref mag.account.message_List._text.no_New_Message     , _Language.text.id.network.account.message.list.no_New_Message );
		//// Network_Message_Chat
		Type_( _Language.text.type.network.account.message.chat );
		// Five chat strings for mag.account.message_Chat, a different object from the multiplayer
		// chat loaded later.
		Text_( ref mag.account.message_Chat._text.input_Message		  , _Language.text.id.network.account.message.chat.input_Message );
		Text_( ref mag.account.message_Chat._text.online              , _Language.text.id.network.account.message.chat.online         );
		Text_( ref mag.account.message_Chat._text.send_Fail           , _Language.text.id.network.account.message.chat.send_Fail      );
		Text_( ref mag.account.message_Chat._text.we_Are_Friend       , _Language.text.id.network.account.message.chat.we_Are_Friend  );
		Text_( ref mag.account.message_Chat._text.not_Friend          , _Language.text.id.network.account.message.chat.not_Friend     );
		//// Network_Friend_List
		Type_( _Language.text.type.network.account.friend_List );
		// Two friend list strings, a title and the no_Friend text.
		Text_( ref mag.account.friend_List._text.title                , _Language.text.id.network.account.friend_List.title     );
		Text_( ref mag.account.friend_List._text.no_Friend            , _Language.text.id.network.account.friend_List.no_Friend );
		//// Network_Friend_Profile
		Type_( _Language.text.type.network.account.friend_Profile.main );
		// The title goes to friend_Profile._text and the three buttons go to _main.button._text.
		Text_( ref mag.account.friend_Profile._text.title                       , _Language.text.id.network.account.friend_Profile.main.title         );
		Text_( ref mag.account.friend_Profile._main.button._text.send_Message   , _Language.text.id.network.account.friend_Profile.main.send_Message );
		Text_( ref mag.account.friend_Profile._main.button._text.detail         , _Language.text.id.network.account.friend_Profile.main.detail       );
		Text_( ref mag.account.friend_Profile._main.button._text.more           , _Language.text.id.network.account.friend_Profile.main.more         );
		//// Network_Friend_Profile_More
		Type_( _Language.text.type.network.account.friend_Profile.more );
		// Twelve strings: four button labels, then confirm pairs whose ids come from the _reject,
		// _relieve and _remove branches and fill _reject_Message, _relieve_Reject and
		// _remove_Friend.
		Text_( ref mag.account.friend_Profile._more.button._text.rename                             , _Language.text.id.network.account.friend_Profile.more.rename           );
		Text_( ref mag.account.friend_Profile._more.button._text.reject_Message                     , _Language.text.id.network.account.friend_Profile.more.reject_Message   );
		Text_( ref mag.account.friend_Profile._more.button._text.relieve_Reject                     , _Language.text.id.network.account.friend_Profile.more.relieve_Reject   );
		Text_( ref mag.account.friend_Profile._more.button._text.remove_Friend                      , _Language.text.id.network.account.friend_Profile.more.remove_Friend    );
		Text_( ref mag.account.friend_Profile._more._text._reject_Message.title                     , _Language.text.id.network.account.friend_Profile.more._reject.confirm.title     );
		Text_( ref mag.account.friend_Profile._more._text._reject_Message.content                   , _Language.text.id.network.account.friend_Profile.more._reject.confirm.content   );
		Text_( ref mag.account.friend_Profile._more._text._relieve_Reject.title                     , _Language.text.id.network.account.friend_Profile.more._relieve.confirm.title     );
		Text_( ref mag.account.friend_Profile._more._text._relieve_Reject.content                   , _Language.text.id.network.account.friend_Profile.more._relieve.confirm.content   );
		Text_( ref mag.account.friend_Profile._more._text._remove_Friend.title                      , _Language.text.id.network.account.friend_Profile.more._remove.confirm.title      );
		Text_( ref mag.account.friend_Profile._more._text._remove_Friend.content                    , _Language.text.id.network.account.friend_Profile.more._remove.confirm.content    );
		Text_( ref mag.account.friend_Profile._more._text._remove_Friend.check_Box                  , _Language.text.id.network.account.friend_Profile.more._remove.confirm.check_Box  );
		Text_( ref mag.account.friend_Profile._more._text.removed                                   , _Language.text.id.network.account.friend_Profile.more.removed                    );
		//// Network_Friend_Verify_Main
		Type_( _Language.text.type.network.account.friend_Verify.main );
		// Ten verify strings split across _list (no_Verify) and _verify (the decline and add texts
		// with their confirm and fail branches).
		Text_( ref mag.account.friend_Verify._text.title                      , _Language.text.id.network.account.friend_Verify.main.title      );
		Text_( ref mag.account.friend_Verify._list._text.no_Verify            , _Language.text.id.network.account.friend_Verify.main.no_Verify  );
		Text_( ref mag.account.friend_Verify._verify._text.decline            , _Language.text.id.network.account.friend_Verify.main.decline    );
		Text_( ref mag.account.friend_Verify._verify._text.add                , _Language.text.id.network.account.friend_Verify.main.add        );
		Text_( ref mag.account.friend_Verify._verify._text._add.adding        , _Language.text.id.network.account.friend_Verify.main._add.adding );
		Text_( ref mag.account.friend_Verify._verify._text._add.fail.title    , _Language.text.id.network.account.friend_Verify.main._add.fail.title );
		Text_( ref mag.account.friend_Verify._verify._text._add.fail.content  , _Language.text.id.network.account.friend_Verify.main._add.fail.content );
		Text_( ref mag.account.friend_Verify._verify._text._decline.confirm.title   , _Language.text.id.network.account.friend_Verify.main._decline.confirm.title   );
		Text_( ref mag.account.friend_Verify._verify._text._decline.confirm.content , _Language.text.id.network.account.friend_Verify.main._decline.confirm.content );
		Text_( ref mag.account.friend_Verify._verify._text._decline.confirm.check_Box , _Language.text.id.network.account.friend_Verify.main._decline.confirm.check_Box );
		//// Network_Verify_Success
		Type_( _Language.text.type.network.account.friend_Verify.success );
		// Two strings shown after a successful add, under friend_Verify._success.
		Text_( ref mag.account.friend_Verify._success._text.add_Success                , _Language.text.id.network.account.friend_Verify.success.add_Success      );
		Text_( ref mag.account.friend_Verify._success._text.send_Message                , _Language.text.id.network.account.friend_Verify.success.send_Message      );
		//// Network_Account_Add_Friend
		Type_( _Language.text.type.network.account.add_Friend );
		// Add friend splits its targets: three search results under _search and seven submit
		// strings under _submit.
		Text_( ref mag.account.add_Friend._text.title                         , _Language.text.id.network.account.add_Friend.title                   );
		Text_( ref mag.account.add_Friend._search._text.same_Your_Id          , _Language.text.id.network.account.add_Friend.search.same_Your_Id     );
		Text_( ref mag.account.add_Friend._search._text.no_User               , _Language.text.id.network.account.add_Friend.search.no_User          );
		Text_( ref mag.account.add_Friend._search._text.add_Friend            , _Language.text.id.network.account.add_Friend.search.add_Friend       );
		Text_( ref mag.account.add_Friend._submit._text.input_Field           , _Language.text.id.network.account.add_Friend.submit.input_Field      );
		Text_( ref mag.account.add_Friend._submit._text.submit                , _Language.text.id.network.account.add_Friend.submit.submit           );
		Text_( ref mag.account.add_Friend._submit._text.submitting            , _Language.text.id.network.account.add_Friend.submit.submitting       );
		Text_( ref mag.account.add_Friend._submit._text.submitted             , _Language.text.id.network.account.add_Friend.submit.submitted        );
		Text_( ref mag.account.add_Friend._submit._text.fail.title            , _Language.text.id.network.account.add_Friend.submit.fail.title       );
		Text_( ref mag.account.add_Friend._submit._text.fail.content          , _Language.text.id.network.account.add_Friend.submit.fail.content     );
		//// Network_Blacklist
		Type_( _Language.text.type.network.account.blacklist );
		// Six blacklist strings. relieve is filled from the id relieve_Blacklist.
		Text_( ref mag.account.blacklist._text.title                          , _Language.text.id.network.account.blacklist.title          );
		Text_( ref mag.account.blacklist._list._text.no_Blacklist             , _Language.text.id.network.account.blacklist.no_Blacklist   );
		Text_( ref mag.account.blacklist._main._text.relieve                  , _Language.text.id.network.account.blacklist.relieve_Blacklist);
		Text_( ref mag.account.blacklist._main._text.confirm.title            , _Language.text.id.network.account.blacklist.confirm.title  );
		Text_( ref mag.account.blacklist._main._text.confirm.content          , _Language.text.id.network.account.blacklist.confirm.content);
		Text_( ref mag.account.blacklist._main._text.relieved                 , _Language.text.id.network.account.blacklist.relieved       );
		//// Network_My_Account
		Type_( _Language.text.type.network.account.my_Account );
		// A single title under my_Account._detail._text, loaded from its own table.
		Text_( ref mag.account.my_Account._detail._text.title              ,   _Language.text.id.network.account.my_Account.title     );
		//// Network_Change_Email
		Type_( _Language.text.type.network.account.edit_Email );
		// Ten strings for editing the email, including the upload progress and result texts.
		Text_( ref mag.account.my_Account._edit_Email._text.title                          , _Language.text.id.network.account.edit_Email.title             );
		Text_( ref mag.account.my_Account._edit_Email._text.message                        , _Language.text.id.network.account.edit_Email.message           );
		Text_( ref mag.account.my_Account._edit_Email._text.incorrect                      , _Language.text.id.network.account.edit_Email.incorrect         );
		Text_( ref mag.account.my_Account._edit_Email._text.bottom_Button                  , _Language.text.id.network.account.edit_Email.bottom_Button     );
		Text_( ref mag.account.my_Account._edit_Email._text.upload.editing                 , _Language.text.id.network.account.edit_Email.upload.editing    );
		Text_( ref mag.account.my_Account._edit_Email._text.upload.success                 , _Language.text.id.network.account.edit_Email.upload.success    );
		Text_( ref mag.account.my_Account._edit_Email._text.upload.used.title              , _Language.text.id.network.account.edit_Email.upload.used.title );
		Text_( ref mag.account.my_Account._edit_Email._text.upload.used.content            , _Language.text.id.network.account.edit_Email.upload.used.content );
		Text_( ref mag.account.my_Account._edit_Email._text.upload.fail.title              , _Language.text.id.network.account.edit_Email.upload.used.title    );
		Text_( ref mag.account.my_Account._edit_Email._text.upload.fail.content            , _Language.text.id.network.account.edit_Email.upload.fail.content  );
		//// Network_Change_Password
		Type_( _Language.text.type.network.account.change_Password );
		// Twenty change password strings across the _old_Password, _new_Password and _change
		// steps, all read from one table.
		Text_( ref mag.account.change_Password._text.title                                    , _Language.text.id.network.account.change_Password.title             );
		Text_( ref mag.account.change_Password._old_Password._text.old_Password.title         , _Language.text.id.network.account.change_Password.old_Password      );
		Text_( ref mag.account.change_Password._old_Password._text.old_Password.input_Field   , _Language.text.id.network.account.change_Password.input_Old_Password );
		Text_( ref mag.account.change_Password._old_Password._text.bottom_Button              , _Language.text.id.network.account.change_Password.bottom_Button_1);
		Text_( ref mag.account.change_Password._old_Password._text.check.checking             , _Language.text.id.network.account.change_Password.check.checking  );
		Text_( ref mag.account.change_Password._old_Password._text.check.success              , _Language.text.id.network.account.change_Password.check.success   );
		Text_( ref mag.account.change_Password._old_Password._text.check.fail.title           , _Language.text.id.network.account.change_Password.check.fail.title);
		Text_( ref mag.account.change_Password._old_Password._text.check.fail.content         , _Language.text.id.network.account.change_Password.check.fail.content);
		Text_( ref mag.account.change_Password._new_Password._text.new_Password.title         , _Language.text.id.network.account.change_Password.new_Password     );
		Text_( ref mag.account.change_Password._new_Password._text.new_Password.input_Field   , _Language.text.id.network.account.change_Password.input_New_Password);
		Text_( ref mag.account.change_Password._new_Password._text.repeat.title               , _Language.text.id.network.account.change_Password.repeat          );
		Text_( ref mag.account.change_Password._new_Password._text.repeat.input_Field         , _Language.text.id.network.account.change_Password.repeat_Password );
		Text_( ref mag.account.change_Password._new_Password._text.not_Same                   , _Language.text.id.network.account.change_Password.not_Same         );
		Text_( ref mag.account.change_Password._new_Password._text.same_As_Old                , _Language.text.id.network.account.change_Password.same_As_Old      );
		Text_( ref mag.account.change_Password._new_Password._text.bottom_Button              , _Language.text.id.network.account.change_Password.bottom_Button_2 );
		Text_( ref mag.account.change_Password._change._text.changing                         , _Language.text.id.network.account.change_Password.change.changing );
		Text_( ref mag.account.change_Password._change._text.success.title                    , _Language.text.id.network.account.change_Password.change.success.title );
		Text_( ref mag.account.change_Password._change._text.success.content                  , _Language.text.id.network.account.change_Password.change.success.content );
		Text_( ref mag.account.change_Password._change._text.fail.title                       , _Language.text.id.network.account.change_Password.change.fail.title     );
		Text_( ref mag.account.change_Password._change._text.fail.content                     , _Language.text.id.network.account.change_Password.change.fail.content   );
		//// Network_Logout
		Type_( _Language.text.type.network.account.logout );
		// Three logout strings stored under mag.account.main._logout.
		Text_( ref mag.account.main._logout._text.confirm.title       , _Language.text.id.network.account.logout.confirm.title          );
		Text_( ref mag.account.main._logout._text.confirm.content     , _Language.text.id.network.account.logout.confirm.content        );
		Text_( ref mag.account.main._logout._text.logged_Out          , _Language.text.id.network.account.logout.logged_Out             );
		//// Network_Common
		Type_( _Language.text.type.network.multiplayer.common.chat );
		// Six multiplayer chat strings under mag.multi.chat; Refresh re-applies them through
		// multi.chat.Init__Text.
		Text_( ref mag.multi.chat._text.no_Message                    , _Language.text.id.network.multiplayer.common.chat.no_Message         );
		Text_( ref mag.multi.chat._text.input_Message                 , _Language.text.id.network.multiplayer.common.chat.input_Message      );
		Text_( ref mag.multi.chat._text.recording                     , _Language.text.id.network.multiplayer.common.chat.recording          );
		Text_( ref mag.multi.chat._text.voice_Message                 , _Language.text.id.network.multiplayer.common.chat.voice_Message      );
		Text_( ref mag.multi.chat._text.voice_Message_Obsolete        , _Language.text.id.network.multiplayer.common.chat.voice_Message_Obsolete);
		Text_( ref mag.multi.chat._text.me                            , _Language.text.id.network.multiplayer.common.chat.me                 );
		//// Network_Common_Menu_Player_List
		Type_( _Language.text.type.network.multiplayer.common._menu.player_List );
		// text_Editor still takes a plain string: Text_ passes its target as ref string, which
		// compiles only for string fields and variables.
		Text_( ref mag.multi._player_List._text.title                 , _Language.text.id.network.multiplayer.common.menu.player_List.title  );
		Text_( ref mag.multi._player_List.text_Editor                 , _Language.text.id.network.multiplayer.common.menu.player_List.text   );
		//// Network_Common_Menu_Guest_Profile
		Type_( _Language.text.type.network.multiplayer.common._menu._guest_Profile.main );
		// Seven guest profile strings. The kick confirm pair comes from ids under kick_Confirm.
		Text_( ref mag.multi.guest_Profile._text.title                        , _Language.text.id.network.multiplayer.common.menu.guest_Profile.title           );
		Text_( ref mag.multi.guest_Profile._text.add_Friend                   , _Language.text.id.network.multiplayer.common.menu.guest_Profile.add_Friend      );
		Text_( ref mag.multi.guest_Profile._text.detail                       , _Language.text.id.network.multiplayer.common.menu.guest_Profile.detail          );
		Text_( ref mag.multi.guest_Profile._text.kick                         , _Language.text.id.network.multiplayer.common.menu.guest_Profile.kick            );
		Text_( ref mag.multi.guest_Profile._text.give                         , _Language.text.id.network.multiplayer.common.menu.guest_Profile.give            );
		Text_( ref mag.multi.guest_Profile._text._kick.confirm.title          , _Language.text.id.network.multiplayer.common.menu.guest_Profile.kick_Confirm.title     );
		Text_( ref mag.multi.guest_Profile._text._kick.confirm.content        , _Language.text.id.network.multiplayer.common.menu.guest_Profile.kick_Confirm.content   );
		//// Network_Common_Menu_Guest_Detail
		Type_( _Language.text.type.network.multiplayer.common._menu._guest_Profile.detail );
		// The targets are on mag.multi.guest_Detail while the ids sit under guest_Profile._detail.
		Text_( ref mag.multi.guest_Detail._text.title                         , _Language.text.id.network.multiplayer.common.menu.guest_Profile._detail.title   );
		Text_( ref mag.multi.guest_Detail._text.status                        , _Language.text.id.network.multiplayer.common.menu.guest_Profile._detail.status  );
		Text_( ref mag.multi.guest_Detail._text.offline                       , _Language.text.id.network.multiplayer.common.menu.guest_Profile._detail.offline );
		//// Network_Common_Menu_Give_Candy
		Type_( _Language.text.type.network.multiplayer.common._menu._give_Candy.main );
		// Eight strings: title and guest_Name_Editor sit directly on mag.multi.give_Candy, and the
		// rest go under its texts object.
		Text_( ref mag.multi.give_Candy.title                                 , _Language.text.id.network.multiplayer.common.menu.give_Candy.title            );
		Text_( ref mag.multi.give_Candy.guest_Name_Editor                     , _Language.text.id.network.multiplayer.common.menu.give_Candy.guest_Name       );
		Text_( ref mag.multi.give_Candy.texts.give_Candy_To                   , _Language.text.id.network.multiplayer.common.menu.give_Candy.give_Candy_To    );
		Text_( ref mag.multi.give_Candy.texts.current                         , _Language.text.id.network.multiplayer.common.menu.give_Candy.current          );
		Text_( ref mag.multi.give_Candy.texts.give                            , _Language.text.id.network.multiplayer.common.menu.give_Candy.give             );
		Text_( ref mag.multi.give_Candy.texts.remain                          , _Language.text.id.network.multiplayer.common.menu.give_Candy.remain           );
		Text_( ref mag.multi.give_Candy.texts.clear                           , _Language.text.id.network.multiplayer.common.menu.give_Candy.clear            );
		Text_( ref mag.multi.give_Candy.texts.ok                              , _Language.text.id.network.multiplayer.common.menu.give_Candy.ok               );
		//// Network_Common_Menu_Give_Candy_Confirm
		Type_( _Language.text.type.network.multiplayer.common._menu._give_Candy.confirm );
		// Five strings for the give candy confirm screen. The inner confirm pair comes from the
		// _confirm branch of the ids.
		Text_( ref mag.multi.give_Candy_Confirm._text.title                   , _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm.title         );
		Text_( ref mag.multi.give_Candy_Confirm._text.guest_Name              , _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm.guest         );
		Text_( ref mag.multi.give_Candy_Confirm._text.bottom_Button           , _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm.bottom_Button );
		Text_( ref mag.multi.give_Candy_Confirm._text.confirm.title           , _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm._confirm.title   );
		Text_( ref mag.multi.give_Candy_Confirm._text.confirm.content         , _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm._confirm.content );
		//// Network_Common_Menu_Setting
		Type_( _Language.text.type.network.multiplayer.common._menu.setting );
		// One setting label for the multiplayer menu, loaded from its own table.
		Text_( ref mag.multi._setting._text.allow_Guest_Build   , _Language.text.id.network.multiplayer.common.menu.setting.allow_Guest_Build   );
		//// Network_Common_Menu_Room
		Type_( _Language.text.type.network.multiplayer.common._menu.room );
		// Two room strings, a title and player_Numbers.
		Text_( ref mag.multi.room._text.title                   , _Language.text.id.network.multiplayer.common.menu.room.title           );
		Text_( ref mag.multi.room._text.player_Numbers          , _Language.text.id.network.multiplayer.common.menu.room.player_Numbers  );
		//// Network_Common_Menu_Disconnect
		Type_( _Language.text.type.network.multiplayer.common._menu.disconnect );
		// Three disconnect strings: a confirm pair and a progress text.
		Text_( ref mag.multi._disconnect.messages.confirm.title        , _Language.text.id.network.multiplayer.common.menu.disconnect.confirm.title        );
		Text_( ref mag.multi._disconnect.messages.confirm.content      , _Language.text.id.network.multiplayer.common.menu.disconnect.confirm.content      );
		Text_( ref mag.multi._disconnect.messages.progress             , _Language.text.id.network.multiplayer.common.menu.disconnect.progress             );
		//// Network_Server
		Type_( _Language.text.type.network.multiplayer.server.menu );
		// Seven server menu labels under mag.multi.server._menu; Refresh re-applies them through
		// multi.server.Menu__Init__Text.
		Text_( ref mag.multi.server._menu._text.title                       , _Language.text.id.network.multiplayer.server.menu.title                 );
		Text_( ref mag.multi.server._menu.button._text.communication        , _Language.text.id.network.multiplayer.server.menu.communication         );
		Text_( ref mag.multi.server._menu.button._text.player_List          , _Language.text.id.network.multiplayer.server.menu.player_List           );
		Text_( ref mag.multi.server._menu.button._text.invite_Verify        , _Language.text.id.network.multiplayer.server.menu.invite_Verify         );
		Text_( ref mag.multi.server._menu.button._text.setting              , _Language.text.id.network.multiplayer.server.menu.setting               );
		Text_( ref mag.multi.server._menu.button._text.room                 , _Language.text.id.network.multiplayer.server.menu.room                  );
		Text_( ref mag.multi.server._menu.button._text.disconnect           , _Language.text.id.network.multiplayer.server.menu.disconnect            );
		//// Network_Server_Invite_Verify
		Type_( _Language.text.type.network.multiplayer.server._menu.invite_Verify );
		// Nine invite verify strings. The confirm, progress and coming texts are stored under
		// _message, beside the screen's own title and text.
		Text_( ref mag.multi.server._invite.title                                , _Language.text.id.network.multiplayer.server.menu._invite_Verify.title                   );
		Text_( ref mag.multi.server._invite.text                                 , _Language.text.id.network.multiplayer.server.menu._invite_Verify.text                    );
		Text_( ref mag.multi.server._invite._message.confirm.title               , _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.title           );
		Text_( ref mag.multi.server._invite._message.confirm.content             , _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.content         );
		Text_( ref mag.multi.server._invite._message.confirm.check_Box           , _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.check_Box       );
		Text_( ref mag.multi.server._invite._message.progress                    , _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.progress        );
		Text_( ref mag.multi.server._invite._message.coming                      , _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.coming          );
		Text_( ref mag.multi.server._invite._message.full.title                  , _Language.text.id.network.multiplayer.server.menu._invite_Verify.full.title              );
		Text_( ref mag.multi.server._invite._message.full.content                , _Language.text.id.network.multiplayer.server.menu._invite_Verify.full.content            );
		//// Network_Server_Setting
		Type_( _Language.text.type.network.multiplayer.server._menu.setting );
		// Two server setting strings: a title and bottom_Button.text.
		Text_( ref mag.multi.server._setting.title                                , _Language.text.id.network.multiplayer.server.menu._setting.title                   );
		Text_( ref mag.multi.server._setting.bottom_Button.text                   , _Language.text.id.network.multiplayer.server.menu._setting.bottom_Button           );
		//// Network_Client_Gameplay
		Type_( _Language.text.type.network.multiplayer.client.gameplay );
		// A single client gameplay string, stored under
		// mag.ui.gameplay.network.joining.texts.is_Coming from the id joining.
		Text_( ref mag.ui.gameplay.network.joining.texts.is_Coming    , _Language.text.id.network.multiplayer.client.gameplay.joining );
		//// Network_Client
		Type_( _Language.text.type.network.multiplayer.client.menu );
		// Five client menu labels; Refresh re-applies them through multi.client.Init_Menu_Text.
		Text_( ref mag.multi.client._menu.texts.title                 , _Language.text.id.network.multiplayer.client.menu.title            );
		Text_( ref mag.multi.client._menu.texts.communication         , _Language.text.id.network.multiplayer.client.menu.communication    );
		Text_( ref mag.multi.client._menu.texts.player_List           , _Language.text.id.network.multiplayer.client.menu.player_List      );
		Text_( ref mag.multi.client._menu.texts.room                  , _Language.text.id.network.multiplayer.client.menu.room             );
		Text_( ref mag.multi.client._menu.texts.disconnect            , _Language.text.id.network.multiplayer.client.menu.disconnect       );
		//// Network_Client_Disconnect
		Type_( _Language.text.type.network.multiplayer.client.disconnect );
		// Six client disconnect strings under mag.ui._disconnect, loaded last. This group's number
		// is what type still holds when Setup returns.
		Text_( ref mag.ui._disconnect._text.server_Disconnected.title , _Language.text.id.network.multiplayer.client.disconnect.server_Disconnect.title    );
		Text_( ref mag.ui._disconnect._text.server_Disconnected.content, _Language.text.id.network.multiplayer.client.disconnect.server_Disconnect.content );
		Text_( ref mag.ui._disconnect._text.self_Disconnected.title   , _Language.text.id.network.multiplayer.client.disconnect.self_Disconnect.title     );
		Text_( ref mag.ui._disconnect._text.self_Disconnected.content , _Language.text.id.network.multiplayer.client.disconnect.self_Disconnect.content  );
		Text_( ref mag.ui._disconnect._text.kick.title                , _Language.text.id.network.multiplayer.client.disconnect.kick.title             );
		Text_( ref mag.ui._disconnect._text.kick.content              , _Language.text.id.network.multiplayer.client.disconnect.kick.content           );
		////////////////////////////////////////////////////
		Refresh( is_Setting );
	}

	/// <summary>
	/// Re-runs the text init method of a fixed list of screens so that already built UI picks up
	/// strings just loaded into their fields. Setup calls it only after every group is loaded, so
	/// each listed method sees the full new set. It is public and can be called with true alone to
	/// re-apply the current field values without reloading the table.
	/// </summary>
	public void Refresh( bool is_Setting ) {
		// With false, the value Setup passes by default, nothing runs and the new strings wait in
		// their fields. With true, all twenty-six calls below run in the order listed.
		if ( is_Setting ) {
			// Only the screens listed here are re-applied. Groups such as the tutorial, profile,
			// compass and unlock screens have no call, so the new text reaches them only when they
			// next read their fields.
			mag.ui.gameplay.window.Init_Text();
			mag.ui.gameplay.photo.Menu__Init__Localize();
			mag.ui.gameplay.calendar.Init_Text();
			mag.ui.menu.main.Main__Init__Text();
			mag.ui.menu.world.Init_Main_Text();
			mag.ui.menu.world.Init_New_Text();
			mag.ui.menu.main.Shop__Init__Text();
			mag.ui.menu.get_Candy.Init__Text();
			mag.ui.menu.task.Init__Text();
			mag.ui.menu.setting.Main__Init__Text();
			mag.ui.menu.setting.Sound__Init__Text();
			mag.ui.menu.setting.UI__Init__Text();
			mag.ui.menu.setting.Graphic__Init__Text();
			mag.ui.menu.setting.Multiplayer__Init__Text();
			mag.ui.menu.setting.Protect__Init__Text();
			mag.network.single.Menu__Init__Text();
			mag.network.single.Multiplayer__Init__Text();
			mag.network.single.multiplayer.world.Main__Init__Text();
			mag.network.single.multiplayer.world.create.Process__Init__Text();
			mag.network.single.multiplayer.world.join.Process__Init__Text();
			mag.network.single.world_Cloud.Menu__Init__Text();
			mag.multi.chat.Init__Text();
			mag.account.offline.Init__Text();
			mag.account.main.Init__Text();
			mag.multi.server.Menu__Init__Text();
			mag.multi.client.Init_Menu_Text();
		}
	}

	/// <summary>
	/// Sets the group that every following Text_ call reads from. It has to be called before each
	/// group's Text_ lines, because Text_ takes the group from type at the moment it runs.
	/// </summary>
	private void Type_( int Type ) {
		// The parameter name differs from the field only by case, so this line writes the field,
		// not the argument.
		Set( ref type , Type );
	}

	/// <summary>
	/// Looks up one string and stores it in the caller's field. The field is passed by ref, so the
	/// caller's variable itself is written, and only string fields or variables can be passed this
	/// way, not properties.
	/// </summary>
	private void Text_( ref string Text , int Id ) {
		// The group comes from type and the entry from Id. For example, if type holds 3 and Id is
		// 5, the string stored is _Language.texts[3][5]. An Id taken from a different group would
		// read whatever entry sits at that index in the current group, or fail if there is none.
		Set( ref Text , _Language.texts[type][Id] );
	}
}
