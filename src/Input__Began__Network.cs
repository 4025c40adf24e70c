/*
 * Routes a touch that began on a network, account or multiplayer screen to the handler for the
 * object it hit. Term__Input walks one long else-if chain of screen states, tested mostly through
 * mag.main.Term__State, so at most one state branch runs per call. Inside that branch, Hit_Object
 * is compared in a fixed order with the screen's close object, bottom button, panel buttons and
 * input fields. The first match calls its handler and returns true. The shared Input__Manager
 * supplies list indices, page directions and touch positions, and Input__Began supplies the
 * message-box OK and No tests.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond three references. Every routing decision reads live state from
/// mag when the touch arrives, so the same object can lead to a different handler once an earlier
/// handler has moved the screen state on.
/// </summary>
public class Input__Began__Network : MyBehaviour {
	/// <summary>
	/// Root of every state test, UI object and handler reached below. The first test dereferences
	/// mag.main, so this must be assigned before Term__Input is called.
	/// </summary>
	public    Manager    mag;
	
	/// <summary>
	/// Supplies the array hit tests Term__Inputs and Term__Input__Page, whose results are read back
	/// from object_Id and page_Direction. It also supplies the per-touch positions in
	/// _touch._default and the is_Buy_Item flag.
	/// </summary>
	public Input__Manager input;
	/// <summary>
	/// Used only for its message-box tests Term__UI_Message__Button_Ok and
	/// Term__UI_Message__Button_No. Yes buttons are compared here directly against
	/// mag.ui.message.button_Yes instead.
	/// </summary>
	public Input__Began   began;
	
	//	↓	Public methods	━━━━━━━━━━━━━━━━━━━━━━

	public bool Term__Input (GameObject Hit_Object, int Touch_Id, ref bool Is_Effect) {
		//	Network.Single
		if (mag.main.Term__State (_State.network.single.menu)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				// On the top single-network menu the close object calls Menu__Close. This match,
				// like every other, returns true straight after its handler, so no later test in
				// the chain can also fire for the same touch.
				mag.network.single.Menu__Close();
				return true;
			}
			//	Communication
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single._menu.button._id.communication]) {
				// The menu buttons are found by indexing button_3_Button_Objs with ids from
				// network.single._menu.button._id. The order of that shared array and these ids
				// must agree; otherwise a tap reaches the wrong handler. The Communication entry
				// is routed to mag.account._Start rather than to a network.single method.
				mag.account._Start();
				return true;
			}
			//	Multiplayer Mode
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single._menu.button._id.multiplayer_Mode]) {
				// Multiplayer Mode is the third id into the same three-button array. Its state,
				// next in the chain, switches to the two-button array, so each state must index
				// the array its own screen shows.
				mag.network.single.Multiplayer();
				return true;
			}
			//	World Cloud
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single._menu.button._id.world_Cloud]) {
				// World Cloud opens through the world_Cloud object's Menu. The World Cloud states
				// further down return here through network.single.Menu.
				mag.network.single.world_Cloud.Menu();
				return true;
			}
		}
		else if (mag.main.Term__State (_State.network.single.multiplayer)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// In the multiplayer state the close object acts as Back and calls Menu, the same
				// call the World Cloud screen's Back makes. The top menu's close calls Menu__Close
				// instead.
				mag.network.single.Menu();
				return true;
			}
			//	Fever World
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.network.single._multiplayer.button._id.world]) {
				// This screen has two buttons, so button_2_Button_Objs is indexed with
				// _multiplayer.button._id.world. Its handler Main_ is also what the create and
				// join Back buttons call later.
				mag.network.single.multiplayer.world.Main_();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Main
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back from the world main screen uses Main__Back. Back from the create and join
				// process screens below calls Main_ directly, so those two return paths come back
				// to this screen's handler object.
				mag.network.single.multiplayer.world.Main__Back();
				return true;
			}
			//	Create Room
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.network.single.multiplayer.world._main.button._id.create]) {
				// Create and Join each start their own Process. The matching process states follow
				// in the chain, and each of their Back buttons calls Main_ to return here.
				mag.network.single.multiplayer.world.create.Process();
				return true;
			}
			//	Join Room
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.network.single.multiplayer.world._main.button._id.join]) {
				mag.network.single.multiplayer.world.join.Process();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Process
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.process.main)) {
			//	Create > Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// The Create process screen's close object goes back through Main_, the same
				// target the Join process Back uses.
				mag.network.single.multiplayer.world.Main_();
				return true;
			}
			//	Quick Create
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.create._process.button._id.quick_Create]) {
				// Quick Create and Configure are indexed through create._process.button._id into
				// the three-button array. Quick Create leads on to the quick_Create creating and
				// create_Fail message states handled right after.
				mag.network.single.multiplayer.world.create.Process__Input__Quick_Create();
				return true;
			}
			//	Configure
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.create._process.button._id.configure]) {
				// Configure starts the room name, type, region and setting screens. Each of those
				// screens has its own state branch below.
				mag.network.single.multiplayer.world.create.Process__Input__Configure();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Process.QC.Message
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.process.quick_Create.creating)) {
			//	Close
			if (Hit_Object == mag.ui.message.button_Close_Root) {
				// While a quick room is being created, the only object tested is the message box
				// close root. Every other tap in this state falls through to the final false.
				mag.network.single.multiplayer.world.create.Quick_Create__Creating__Close();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Process.QC.Message > Create Fail
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.process.quick_Create.create_Fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// The hit object is handed to began.Term__UI_Message__Button_Ok, and a true result
				// routes to the quick-create fail handler. Every fail, timeout and success message
				// state in this method uses the same helper.
				mag.network.single.multiplayer.world.create.Quick_Create__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Room Name
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.room_Name.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// The room name, type and setting screens share mag.ui.menu.close__Root for Back
				// and button_Bottom for their confirming action. Which handler runs depends only
				// on the state matched above.
				mag.network.single.multiplayer.world.create.configure.Room_Name__Back();
				return true;
			}
			//	Enter
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.network.single.multiplayer.world.create.configure.Room_Name__Input__Button_Bottom();
				return true;
			}
			//	Input Field
			if (Hit_Object == mag.network.single.multiplayer.world.create.configure.room_Name_Cls.input_Obj) {
				// The input field belongs to configure.room_Name_Cls. It is read without a null
				// check, so room_Name_Cls must exist whenever this state is active.
				mag.network.single.multiplayer.world.create.configure.Room_Name__Input__Column();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Type
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.type.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.network.single.multiplayer.world.create.configure.Type__Back();
				return true;
			}
			//	Apply
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.network.single.multiplayer.world.create.configure.Type__Input__Button_Bottom();
				return true;
			}
			//	Lock
			if (Hit_Object == mag.network.single.multiplayer.world.create.configure.type_Cls.button_Lock_Obj) {
				// Lock is tested after Back and Apply, so a tap reaches Type__Input__Button_Lock
				// only when it hit neither of the two shared menu objects.
				mag.network.single.multiplayer.world.create.configure.Type__Input__Button_Lock();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Region
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.region)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// The create flow's region state calls the world-level region object, not anything
				// under create.configure. The join flow's region state further down calls the same
				// three handlers, so a change to region behaviour affects both flows.
				mag.network.single.multiplayer.world.region.Back();
				return true;
			}
			//	Confirm
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.network.single.multiplayer.world.region.Input__Bottom_Button();
				return true;
			}
			//	Region Button
			if (input.Term__Inputs (Hit_Object, mag.network.single.multiplayer.world.region.cls.region_Objs)) {
				// The id passed on is whatever Term__Inputs left in input.object_Id after matching
				// the hit against region_Objs. The read must follow that call directly, before any
				// other Term__Inputs call can overwrite it; every list hit in this method keeps
				// that order.
				mag.network.single.multiplayer.world.region.Input__Region (input.object_Id);
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Setting
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.setting.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Setting Back and OK go to create.configure handlers. OK leads to the confirm
				// state handled next.
				mag.network.single.multiplayer.world.create.configure.Setting__Back();
				return true;
			}
			//	OK
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.network.single.multiplayer.world.create.configure.Setting__Confirm();
				return true;
			}
			//	Toggle
			if (Hit_Object == mag.multi.setting_Cls.toggle_Obj) {
				// The allow toggle lives on mag.multi.setting_Cls and calls
				// mag.multi.Setting__Input__Allow_Toggle. The in-room server Setting state later
				// uses the same pair, so the create-time setting screen and the server setting
				// screen share one toggle handler.
				mag.multi.Setting__Input__Allow_Toggle();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Setting > Confirm
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.setting.confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				// No is tested through began, while Yes is a direct comparison with
				// mag.ui.message.button_Yes. Every confirm state in this method tests No before
				// Yes.
				mag.network.single.multiplayer.world.create.configure.Setting__Confirm__Input__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				// Yes leads on to Setting__Confirm__Input__Yes. The creating and create_Fail
				// states that follow accept only the message close object and the OK button
				// respectively.
				mag.network.single.multiplayer.world.create.configure.Setting__Confirm__Input__Yes();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Setting > Creating
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.setting.creating)) {
			//	Close
			if (Hit_Object == mag.ui.message.button_Close_Root) {
				// While the configured room is being created, only the message close root is
				// tested, as in the quick-create creating state above.
				mag.network.single.multiplayer.world.create.configure.Connect__Creating__Close();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Create.Configure.Setting > Creating > Fail
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.create.setting.create_Fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// OK on the configured create failure goes to Connect__Fail__Input__Ok. The
				// quick-create failure above has its own handler.
				mag.network.single.multiplayer.world.create.configure.Connect__Fail__Input__Ok();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Process
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.process)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back from the join process calls Main_, the same call the Create process Back
				// makes, so both flows return to the world main screen.
				mag.network.single.multiplayer.world.Main_();
				return true;
			}
			//	Quick Join
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.join._process.button._id.quick_Join]) {
				// Quick Join and Select Server index the three-button array through
				// join._process.button._id. Select Server leads to the region and room selection
				// states below.
				mag.network.single.multiplayer.world.join.Process__Input__Quick_Join();
				return true;
			}
			//	Select Server
			if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.join._process.button._id.select_Server]) {
				mag.network.single.multiplayer.world.join.Process__Input__Select_Server();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Region_Select
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.region)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// The join region screen runs the same three tests and the same region handlers as
				// the create region screen above.
				mag.network.single.multiplayer.world.region.Back();
				return true;
			}
			//	Confirm
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.network.single.multiplayer.world.region.Input__Bottom_Button();
				return true;
			}
			//	Region Button
			if (input.Term__Inputs (Hit_Object, mag.network.single.multiplayer.world.region.cls.region_Objs)) {
				mag.network.single.multiplayer.world.region.Input__Region (input.object_Id);
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Select_Room
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.select_Room)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Room selection tests its own cls objects for back-related controls without a
				// null check, so select_Room.cls must exist in this state.
				mag.network.single.multiplayer.world.join.select_Room.Back();
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.network.single.multiplayer.world.join.select_Room.cls.button__Page__Roots)) {
				// Term__Input__Page tests the hit against this screen's page buttons. The
				// direction it leaves in input.page_Direction is read at once and handed to
				// Input_Page, the pattern every paged list in this method follows.
				mag.network.single.multiplayer.world.join.select_Room.Input_Page (input.page_Direction);
				return true;
			}
			//	Search
			if (Hit_Object == mag.network.single.multiplayer.world.join.select_Room.cls.button_Search_Root) {
				// Search and Keyword Close are single objects on select_Room.cls and are tested
				// before the row join buttons.
				mag.network.single.multiplayer.world.join.select_Room.Input_Search();
				return true;
			}
			//	Close Search Keyword
			if (Hit_Object == mag.network.single.multiplayer.world.join.select_Room.cls.keyword_Close_Obj) {
				mag.network.single.multiplayer.world.join.select_Room.Input_Keyword_Close();
				return true;
			}
			//	Join
			if (input.Term__Inputs (Hit_Object, mag.network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs)) {
				// Join matches any row's join button. The row comes from input.object_Id, so the
				// order of column_Button_Join_Objs must match the order Input_Join expects.
				mag.network.single.multiplayer.world.join.select_Room.Input_Join (input.object_Id);
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Select_Room > Select_Room Password_Wrong
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.password_Wrong)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// Each outcome of a join attempt has its own message state. The password-wrong,
				// join-fail and invite-rejected states accept only OK, each with its own
				// select_Room handler.
				mag.network.single.multiplayer.world.join.select_Room.Input_Password_Wrong_Ok();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Select_Room > Select_Room Join_Wait_Host
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.invite)) {
			//	Close
			if (Hit_Object == mag.ui.message.button_Close_Root) {
				// While waiting on the host, the message close root calls Input_Join_Cancel. This
				// is the only way out offered from this state.
				mag.network.single.multiplayer.world.join.select_Room.Input_Join_Cancel();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Select_Room > Select_Room Join_Fail
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.join_Fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.network.single.multiplayer.world.join.select_Room.Input_Join_Room_Fail_Ok();
				return true;
			}
		}
		//	Network.Single.Multiplayer.World.Join.Select_Room > Select_Room Join_Wait_Host_Fail
		else if (mag.main.Term__State (_State.network.single._multiplayer.world.join.invite_Rejected)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.network.single.multiplayer.world.join.select_Room.Input_Invite_Rejected_Ok();
				return true;
			}
		}
		//	Network.Single.World_Cloud
		else if (mag.main.Term__State (_State.network.single.world_Cloud.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// World Cloud Back calls network.single.Menu, the same target as the multiplayer
				// screen's Back.
				mag.network.single.Menu();
			    return true;
			}
			//	Share
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.network.single.world_Cloud._menu.button._id.share]) {
				// Share and Download both call Select with false. They index the two-button array
				// through world_Cloud._menu.button._id.
				mag.network.single.world_Cloud.share.Select (false);
			    return true;
			}
			//	Download
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.network.single.world_Cloud._menu.button._id.download]) {
				mag.network.single.world_Cloud.download.Select (false);
			    return true;
			}
		}
		//	Network.Single.World_Cloud.Share.List
		else if (mag.main.Term__State (_State.network.single.world_Cloud.share.select)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Closing the share list goes one level up, to world_Cloud.Menu.
				mag.network.single.world_Cloud.Menu();
				return true;
			}
			//	Snapshot
			if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root) {
				// Each snapshot zoom passes a distinct mag.ui.texture.__state value for its own
				// screen: share select here, then share detail, download detail and download data
				// below.
				mag.ui.texture._Start (mag.ui.texture.__state.world_Cloud.share.select);
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.world.data__Button__Page__Roots)) {
				// Input_Data_Page takes share._select.page by reference, so the shared world-data
				// menu changes the share flow's page field in place. The download data screen
				// passes _data.page the same way, keeping the two page counters separate.
				mag.ui.menu.world.Input_Data_Page (ref mag.network.single.world_Cloud.share._select.page, input.page_Direction, true);
				return true;
			}
			//	Enter
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.network.single.world_Cloud.share.Select__Input__Button();
				return true;
			}
			//	Slot
			if (input.Term__Inputs (Hit_Object, mag.ui.menu.world.data_Slot_Objs)) {
				// The data slots data_Slot_Objs belong to the shared world-data menu and are
				// reused by the download data screen. Both pass input.object_Id to the same
				// Input_Data_Slot.
				mag.ui.menu.world.Input_Data_Slot (input.object_Id);
				return true;
			}
		}
		//	Network.Single.World_Cloud.Share.Detail
		else if (mag.main.Term__State (_State.network.single.world_Cloud.share.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.network.single.world_Cloud.share.Detail__Back();
				return true;
			}
			//	Snapshot Zoom
			if (Hit_Object == mag.network.single.world_Cloud.detail_Cls.snapshot__Zoom__Root) {
				// The zoom and title objects come from world_Cloud.detail_Cls, which the download
				// detail screen also uses for its zoom and like button.
				mag.ui.texture._Start (mag.ui.texture.__state.world_Cloud.share.detail);
				return true;
			}
			//	World Soft Name
			if (Hit_Object == mag.network.single.world_Cloud.detail_Cls.title_Input_Obj) {
				mag.network.single.world_Cloud.share.Detail__Input__World_Title();
				return true;
			}
			//	Share
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// The bottom button on share detail starts the share through Detail__Input__Share.
				// An upload timeout then lands in the timeout state handled next.
				mag.network.single.world_Cloud.share.Detail__Input__Share();
				return true;
			}
		}
		//	Network.Single.World_Cloud.Share.Upload.Timeout
		else if (mag.main.Term__State (_State.network.single.world_Cloud.share.upload.timeout)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.network.single.world_Cloud.share.Upload__Input__Timeout__OK();
				return true;
			}
		}
		//	Network.Single.World_Cloud.Download.Select
		else if (mag.main.Term__State (_State.network.single.world_Cloud.download.select)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.network.single.world_Cloud.download.Select__Back();
			    return true;
			}
			//	Snapshot
			if (input.Term__Inputs (Hit_Object, mag.network.single.world_Cloud.download.browse_Cls.snapshot__Zoom__Roots)) {
				// Snapshot zoom on the browse list matches any of snapshot__Zoom__Roots and passes
				// which one through input.object_Id.
				mag.network.single.world_Cloud.download.Select__Input__Screenshot__Zoom (input.object_Id);
			    return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.network.single.world_Cloud.download.browse_Cls.button__Page__Roots)) {
				mag.network.single.world_Cloud.download.Select__Input__Page (input.page_Direction);
			    return true;
			}
			//	Search
			if (Hit_Object == mag.network.single.world_Cloud.download.browse_Cls.button__Search__Root) {
				mag.network.single.world_Cloud.download.Select__Input__Keyword();
			    return true;
			}
			//	Date ＝ Day
			if (Hit_Object == mag.network.single.world_Cloud.download.browse_Cls.button_Day_Obj) {
				// The three date buttons call one Select__Input__Date and differ only in the _type
				// value they pass: day, month or year.
				mag.network.single.world_Cloud.download.Select__Input__Date (mag.network.single.world_Cloud.download._select.filter.date._type.day);
			    return true;
			}
			//	Date ＝ Month
			if (Hit_Object == mag.network.single.world_Cloud.download.browse_Cls.button_Month_Obj) {
				mag.network.single.world_Cloud.download.Select__Input__Date (mag.network.single.world_Cloud.download._select.filter.date._type.month);
			    return true;
			}
			//	Date ＝ Year
			if (Hit_Object == mag.network.single.world_Cloud.download.browse_Cls.button_Year_Obj) {
				mag.network.single.world_Cloud.download.Select__Input__Date (mag.network.single.world_Cloud.download._select.filter.date._type.year);
			    return true;
			}
			//	Sort ＝ Rate
			if (Hit_Object == mag.network.single.world_Cloud.download.browse_Cls.button__Sort__Rate__Root) {
				// Sort by rate is a separate single button and takes no argument.
				mag.network.single.world_Cloud.download.Select__Input__Sort__Rate();
			    return true;
			}
			//	Snapshot Collider ＝n 1
			if (input.Term__Inputs (Hit_Object, mag.network.single.world_Cloud.download.browse_Cls.snapshot__Colliders_1)) {
				// Each collider group maps to a fixed argument 0, 1 or 2. Only which group matched
				// is passed, not input.object_Id, so a hit on any collider in
				// snapshot__Colliders_2 calls Select__Input__To__Detail(1).
				mag.network.single.world_Cloud.download.Select__Input__To__Detail (0);
			    return true;
			}
			//	Snapshot Collider ＝n 2
			if (input.Term__Inputs (Hit_Object, mag.network.single.world_Cloud.download.browse_Cls.snapshot__Colliders_2)) {
				mag.network.single.world_Cloud.download.Select__Input__To__Detail (1);
			    return true;
			}
			//	Snapshot Collider ＝n 3
			if (input.Term__Inputs (Hit_Object, mag.network.single.world_Cloud.download.browse_Cls.snapshot__Colliders_3)) {
				mag.network.single.world_Cloud.download.Select__Input__To__Detail (2);
			    return true;
			}
		}
		//	Network.Single.World_Cloud.Download.Detail
		else if (mag.main.Term__State (_State.network.single.world_Cloud.download.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.network.single.world_Cloud.download.Detail__Back();
				return true;
			}
			//	Snapshot Zoom
			if (Hit_Object == mag.network.single.world_Cloud.detail_Cls.snapshot__Zoom__Root) {
				// Snapshot zoom, Like and the bottom Download button are each a single object, and
				// Back goes to Detail__Back.
				mag.ui.texture._Start (mag.ui.texture.__state.world_Cloud.download.detail);
				return true;
			}
			//	Like
			if (Hit_Object == mag.network.single.world_Cloud.detail_Cls.button__Rate__Root) {
				mag.network.single.world_Cloud.download.Input__Detail__Like();
				return true;
			}
			//	Download
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// The bottom button moves from detail to the data screen. That screen's Back below
				// calls Detail to return here.
				mag.network.single.world_Cloud.download.Input__Detail__To__Data();
				return true;
			}
		}
		//	Network.Single.World_Cloud.Download.Data
		else if (mag.main.Term__State (_State.network.single.world_Cloud.download.data)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back from the data screen calls Detail directly and returns to the detail
				// screen, not to the browse list.
				mag.network.single.world_Cloud.download.Detail();
				return true;
			}
			//	Snapshot Zoom
			if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root) {
				mag.ui.texture._Start (mag.ui.texture.__state.world_Cloud.download.data);
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.world.data__Button__Page__Roots)) {
				mag.ui.menu.world.Input_Data_Page (ref mag.network.single.world_Cloud.download._data.page, input.page_Direction, true);
				return true;
			}
			//	Download All
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// Only this call receives Is_Effect, by reference from Term__Input's caller.
				// Whatever Data__Input__Button writes there goes back to that caller, and every
				// other branch leaves the value untouched.
				mag.network.single.world_Cloud.download.Data__Input__Button (ref Is_Effect);
			    return true;
			}
			//	Slot
			if (input.Term__Inputs (Hit_Object, mag.ui.menu.world.data_Slot_Objs)) {
				mag.ui.menu.world.Input_Data_Slot (input.object_Id);
				return true;
			}
		}
		//	Network.Single.World_Cloud.Download.Data > Confirm
		else if (mag.main.Term__State (_State.network.single.world_Cloud.download.data_Confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				// The confirm after Download All follows the usual order of No through began, then
				// Yes by direct comparison.
				mag.network.single.world_Cloud.download.Data__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.network.single.world_Cloud.download.Data__Confirm__Yes();
			    return true;
			}
		}
		//	Network.Single.World_Cloud.Download.Download Timeout
		else if (mag.main.Term__State (_State.network.single.world_Cloud.download.timeout)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// A download timeout accepts only OK.
				mag.network.single.world_Cloud.download.Download__Input__Timeout__OK();
				return true;
			}
		}
		//	Network.Single.World_Cloud.Download.Down_Success
		else if (mag.main.Term__State (_State.network.single.world_Cloud.download.data_Success)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				// The success message is itself a yes/no choice, with handlers separate from the
				// earlier confirm.
				mag.network.single.world_Cloud.download.Download__Success__Confirm__No();
				return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.network.single.world_Cloud.download.Download__Success__Confirm__Yes();
				return true;
			}
		}
		//	Network.Account.Offline
		else if (mag.main.Term__State (_State.network.account.offline)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// The offline account screen closes through offline.Close. Its two buttons are
				// indexed by offline._menu.button._id.
				mag.account.offline.Close();
				return true;
			}
			//	Login
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.account.offline._menu.button._id.login]) {
				// Login and Sign_Up each begin at their id entry screen, handled by the next
				// states.
				mag.account.login.Elvito_Id();
				return true;
			}
			//	Sign_Up
			if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.account.offline._menu.button._id.sign_Up]) {
				mag.account.sign_Up.Elvito_Id();
			    return true;
			}
		}
		//	Network.Account.Login.Type-Elvito-Id
		else if (mag.main.Term__State (_State.network.account.login.elvito_Id.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back and Enter use shared menu objects and are tested before the input-field
				// guard below.
				mag.account.login.Elvito_Id__Back();
				return true;
			}
			//	Enter
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.account.login.Elvito_Id__Input__Next();
				return true;
			}
			// The account input fields live on the shared _input_Field.cls, which may be null.
			// Back and Enter still work without it, while the field test is skipped when it is
			// null; the same guard appears on every account entry screen.
			if (mag.account._input_Field.cls != null) {
				//	Input Field
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.login._elvito_Id._id.elvito_Id]) {
					// The field index comes from login._elvito_Id._id. The login, sign-up, reset
					// and change-password screens each pick their own slot in the same
					// input_Field__Roots array.
					mag.account.login.Elvito_Id__Input__Input_Field();
					return true;
				}
			}
		}
		//	Network.Account.Login.Type-Password
		else if (mag.main.Term__State (_State.network.account.login.password.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.login.Password__Back();
				return true;
			}
			//	Enter
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// Enter on the password screen attempts the login. A failure lands in the login
				// fail state, which accepts only OK.
				mag.account.login.Password__Input__Login();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.login._password._id.password]) {
					mag.account.login.Password__Input__Input_Field();
					return true;
				}
				//	Forget Password
				if (Hit_Object == mag.account._input_Field.cls.button__Forget_Password__Root) {
					// Forget Password sits inside the guard because its object belongs to
					// _input_Field.cls. It leads to the reset password states below.
					mag.account.login.Password__Input__Forget_Password();
					return true;
				}
			}
		}
		//	Network.Account.Login > Login Fail
		else if (mag.main.Term__State (_State.network.account.login._login.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.login.Login__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Login > Reset Password > Type-Email
		else if (mag.main.Term__State (_State.network.account.reset_Password.email.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.reset_Password.Back();
				return true;
			}
			//	Reset
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// Reset leads to a confirm state, then a success or fail state. Each accepts only
				// its own message buttons.
				mag.account.reset_Password.Input__Reset();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.reset_Password._email._id.email]) {
					// The reset screen reads its field slot through
					// reset_Password._email._id.email.
					mag.account.reset_Password.Input__Input_Field();
					return true;
				}
			}
		}
		//	Network.Account.Login > Reset Password > Reset > Confirm
		else if (mag.main.Term__State (_State.network.account.reset_Password.reset.confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.reset_Password.Reset__Confirm__Input__No();
				return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.account.reset_Password.Reset__Confirm__Input__Yes();
				return true;
			}
		}
		//	Network.Account.Login > Reset Password > Reset > Success
		else if (mag.main.Term__State (_State.network.account.reset_Password.reset.success)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.reset_Password.Reset__Success__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Login > Reset Password > Reset > Fail
		else if (mag.main.Term__State (_State.network.account.reset_Password.reset.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.reset_Password.Reset__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Login > Sign_Up
		else if (mag.main.Term__State (_State.network.account.sign_Up.elvito_Id.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.sign_Up.Elvito_Id__Back();
				return true;
			}
			//	Confirm
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// Sign-up entry mirrors login entry: the same shared close and bottom objects,
				// then a guarded field at sign_Up._elvito_Id._id.
				mag.account.sign_Up.Elvito_Id__Input__Next();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.sign_Up._elvito_Id._id.elvito_Id]) {
					mag.account.sign_Up.Elvito_Id__Input__Input_Field();
					return true;
				}
			}
		}
		//	Network.Account.Login > Sign_Up
		else if (mag.main.Term__State (_State.network.account.sign_Up.password.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.sign_Up.Password__Back();
				return true;
			}
			//	Confirm
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.account.sign_Up.Password__Input__Sign_Up();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field > Original
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.sign_Up._password._id.password]) {
					// The password screen has two fields, password and repeat, at separate ids
					// into input_Field__Roots. Each has its own handler so the two entries stay
					// apart.
					mag.account.sign_Up.Password__Input__Input_Field__Password();
					return true;
				}
				//	Input Field > Repeat
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.sign_Up._password._id.repeat]) {
					mag.account.sign_Up.Password__Input__Input_Field__Repeat();
					return true;
				}
			}
		}
		//	Network.Account.Login > Sign_Up > Success
		else if (mag.main.Term__State (_State.network.account.sign_Up._sign_Up.success)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// The sign-up outcomes success, same id and fail each accept only OK, through
				// three separate handlers.
				mag.account.sign_Up.Sign_Up__Success__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Login > Sign_Up > Duplicate
		else if (mag.main.Term__State (_State.network.account.sign_Up._sign_Up.same_Id)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.sign_Up.Sign_Up__Same_Id__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Login > Sign_Up > Fail
		else if (mag.main.Term__State (_State.network.account.sign_Up._sign_Up.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.sign_Up.Sign_Up__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Main
		else if (mag.main.Term__State (_State.network.account.main)) {
			//	Button 3 > Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.main.Menu__Back();
			}
			else {
				//	Button 3 > Page
				if (input.Term__Input__Page (Hit_Object, mag.ui.menu.button_3__Button__Page__Roots)) {
					// Page buttons are tested before any menu button. A page turn returns at once,
					// so buttons on the new page are tested only on a later touch.
					mag.account.main.Input__Menu__Page (input.page_Direction);
				    return true;
				}
				// The page is read once into page_ and passed to each Term__Button_3__Hit_Object
				// call along with a button id. Page 1 offers message, friend list and friend
				// verify; page 2 add friend, blacklist and my account; page 3 change password and
				// logout. Any other page value tests no button.
				int page_ = mag.account.main._menu.page;
				//	Button 3
				//	Page ＝ 1
				if (page_ == 1) {
					//	Message
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.message)) {
						// Message list, friend list, friend verify and blacklist are each started
						// with a _from value from their own class that names the main menu. Add
						// Friend passes its _search._from.menu.
						mag.account.message_List._Start (mag.account.message_List._from.main);
					    return true;
					}
					//	Friend List
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.friend_List)) {
						mag.account.friend_List._Start (mag.account.friend_List._from.main);
					    return true;
					}
					//	Friend Verify
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.friend_Verify)) {
						mag.account.friend_Verify.List (mag.account.friend_Verify._list._from.main);
					    return true;
					}
				}
				//	Page ＝ 2
				else if (page_ == 2) {
					//	Add Friend
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.add_Friend)) {
						mag.account.add_Friend.Search (mag.account.add_Friend._search._from.menu);
					    return true;
					}
					//	Blacklist
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.blacklist)) {
						mag.account.blacklist.List (mag.account.blacklist._list._from.main);
					    return true;
					}
					//	My Account
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.my_Account)) {
						// My Account opens its detail with true, and Change Password opens its
						// old-password step with false. Both arguments are fixed at this call
						// site.
						mag.account.my_Account.Detail (true);
					    return true;
					}
				}
				//	Page ＝ 3
				else if (page_ == 3) {
					//	Change Password
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.change_Password)) {
						mag.account.change_Password.Old_Password (false);
					    return true;
					}
					//	Logout
					if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.account.main._menu.button._id.logout)) {
						mag.account.main.Input__Logout();
					    return true;
					}
				}
			}
		}
		//	Network.Account.Main > Message > List
		else if (mag.main.Term__State (_State.network.account.message.list)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back on the message list is tested before the _user_List.cls guard, so it works
				// even when the list panel is null.
				mag.account.message_List.Back();
				return true;
			}
			if (mag.account._user_List.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_List.cls.button__Page__Roots)) {
					// The message, friend, friend verify and blacklist lists all share
					// _user_List.cls. Each list state passes the page direction to its own
					// Input__Page handler.
					mag.account.message_List.Input__Page (input.page_Direction);
					return true;
				}
				// Row a is checked against both user__Roots[a] and user__Close__Roots[a], so the
				// close array must be at least as long as user__Roots. For instance, a hit on
				// user__Close__Roots[2] calls Input__User__Close(2) after rows 0 and 1 failed both
				// tests.
				for (int a = 0; a < mag.account._user_List.cls.user__Roots.Length; a ++) {
					//	User Of Request ID
					if (Hit_Object == mag.account._user_List.cls.user__Roots[a]) {
						mag.account.message_List.Input__User (a);
						return true;
					}
					//	User Of Request ID > Close
					if (Hit_Object == mag.account._user_List.cls.user__Close__Roots[a]) {
						mag.account.message_List.Input__User__Close (a);
						return true;
					}
				}
			}
		}
		//	Network.Account.Main > Message > Chat
		else if (mag.main.Term__State (_State.network.account.message.chat.main)) {
			// Back here is a chat panel object rather than close__Root, so it sits inside the cls
			// null guard with every other chat control.
			if (mag.account.message_Chat.cls != null) {
				//	Back
				if (Hit_Object == mag.account.message_Chat.cls.button__Back__Root) {
					mag.account.message_Chat.Back();
					return true;
				}
				//	Portrait
				if (Hit_Object == mag.account.message_Chat.cls.portrait__Root) {
					mag.account.message_Chat.Input__Portrait();
					return true;
				}
				//	More
				if (Hit_Object == mag.account.message_Chat.cls.button__More__Root) {
					mag.account.message_Chat.Input__More();
					return true;
				}
				//	Input_Field
				if (Hit_Object == mag.account.message_Chat.cls.input_Field__Root) {
					mag.account.message_Chat.Input__Input_Field();
					return true;
				}
				//	Send
				if (Hit_Object == mag.account.message_Chat.cls.button__Send__Root) {
					mag.account.message_Chat.Input__Send();
					return true;
				}
				//	Message > Down
				if (Hit_Object == mag.account.message_Chat.cls.message__Pivot__Root) {
					// Only the first touch starts a drag of the message pivot. This branch never
					// returns, so a press on the pivot ends the method with false, and the retry
					// search in the else part is skipped.
					if (Touch_Id == 0) {
						// The y position comes from input._touch._default at Touch_Id, which is 0
						// here.
						mag.account.message_Chat.Message__Input__Began (input._touch._default[Touch_Id].position.y);
					}
				}
				else {
					//	Retry
					//	Of The Subtitle
					float border_Line_Y = MyExtension.Opposite (_Screen._anchor.height_Half) + 18f;
					// Retry buttons are searched only when the touch lies above border_Line_Y,
					// which is MyExtension.Opposite applied to half the screen height, plus 18. If
					// that call returned -400, the line would sit at -382: a touch at y -390 skips
					// the search and one at -300 runs it. _touch._default must hold an entry for
					// every Touch_Id passed in.
					if (input._touch._default[Touch_Id].position.y > border_Line_Y) {
						//	At Lest One
						if (mag.account.message_Chat.messages.Count > 0) {
							//	Indicate
							if (mag.account.message_Chat.Term__Message__Display__Refresh()) {
								//	Display
								for (int a = mag.account.message_Chat._message.display._id.min; a <= mag.account.message_Chat._message.display._id.max; a ++) {
									// The loop walks the displayed range inclusively from min to
									// max. With min 4 and max 8 it tests five messages and skips
									// any whose cls is null. It runs only when the list is
									// non-empty and Term__Message__Display__Refresh returns true,
									// and messages must hold an entry at every index up to max.
									if (mag.account.message_Chat.messages[a].cls != null) {
										if (Hit_Object == mag.account.message_Chat.messages[a].cls.content__Button__Retry__Root) {
											// The index a is the message's position in messages,
											// not its row on screen, and that list index is what
											// Input__Message__Retry receives.
											mag.account.message_Chat.Input__Message__Retry (a);
											return true;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		//	Network.Account.Friend.List
		else if (mag.main.Term__State (_State.network.account.friend.list)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_List.Back();
				return true;
			}
			if (mag.account._user_List.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_List.cls.button__Page__Roots)) {
					mag.account.friend_List.Input__Page (input.page_Direction);
				    return true;
				}
				//	User Of Request ID
				if (input.Term__Inputs (Hit_Object, mag.account._user_List.cls.user__Roots)) {
					// Friend list rows are matched through Term__Inputs instead of the explicit
					// loop the message list uses, since each row has no separate close button.
					mag.account.friend_List.Input__User (input.object_Id);
				    return true;
				}
			}
		}
		//	Network.Account.Friend.User
		else if (mag.main.Term__State (_State.network.account.friend.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back is tested before the friend_Profile.cls guard. The main and More screens
				// both read buttons from the same cls.button__Roots.
				mag.account.friend_Profile.Main__Back();
				return true;
			}
			if (mag.account.friend_Profile.cls != null) {
				//	Portrait
				if (Hit_Object == mag.account.friend_Profile.cls.portrait__Pivot) {
					mag.account.friend_Profile.Main__Input__Portrait();
					return true;
				}
				//	Send Message
				if (Hit_Object == mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._main.button._id.send_Message]) {
					// Send Message, Detail and More are picked from cls.button__Roots by
					// _main.button._id. The More screen indexes the same array with
					// _more.button._id, so the ids of the two screens must suit one array.
					mag.account.friend_Profile.Main__Input__Send_Message();
					return true;
				}
				//	Detail
				if (Hit_Object == mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._main.button._id.detail]) {
					mag.account.friend_Profile.Main__Input__Detail();
					return true;
				}
				//	More
				if (Hit_Object == mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._main.button._id.more]) {
					mag.account.friend_Profile.Main__Input__More();
					return true;
				}
			}
		}
		//	Network.Account.Friend.Detail
		else if (mag.main.Term__State (_State.network.account.friend.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_Profile.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_Detail.cls.button__Page__Roots)) {
					// Friend detail uses the shared _user_Detail.cls, as the friend verify, add
					// friend, blacklist, my account and guest detail screens do.
					mag.account.friend_Profile.Detail__Input__Page (input.page_Direction);
				    return true;
				}
				//	Page ＝ Intro
				if (mag.account.friend_Profile._detail.page == 1) {
					//	Name Of Intro
					if (Hit_Object == mag.account._user_Detail.cls.button__Edit__Roots[mag.account._user_Detail.line._id.other.user_Name]) {
						// Rename is offered only on page 1 of the friend detail, at the user_Name
						// line through _user_Detail.line._id.other.
						mag.account.friend_Profile.Detail__Input__Rename();
						return true;
					}
				}
			}
		}
		//	Network.Account.Friend.More
		else if (mag.main.Term__State (_State.network.account.friend.more)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_Profile.More__Back();
				return true;
			}
			if (mag.account.friend_Profile.cls != null) {
				//	Portrait
				if (Hit_Object == mag.account.friend_Profile.cls.portrait__Pivot) {
					mag.account.friend_Profile.More__Input__Portrait();
					return true;
				}
				//	Rename
				if (Hit_Object == mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._more.button._id.rename]) {
					// Rename, Reject Message and Remove Friend each lead to their own handler.
					// Reject and Remove open the confirm states below.
					mag.account.friend_Profile.More__Input__Rename();
					return true;
				}
				//	Reject Message
				if (Hit_Object == mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._more.button._id.reject_Message]) {
					mag.account.friend_Profile.More__Input__Reject();
					return true;
				}
				//	Remove Friend
				if (Hit_Object == mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._more.button._id.remove_Friend]) {
					mag.account.friend_Profile.More__Input__Remove_Friend();
					return true;
				}
			}
		}
		//	Network.Account.Friend.More > Reject Message > Confirm
		else if (mag.main.Term__State (_State.network.account.friend._more.confirm.reject_Message)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.friend_Profile.More__Input__Reject_Message__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				// Reject Message and Relieve Reject have separate confirm states, each with its
				// own No and Yes handlers.
				mag.account.friend_Profile.More__Input__Reject_Message__Confirm__Yes();
				return true;
			}
		}
		//	Network.Account.Friend.More > Relieve Reject > Confirm
		else if (mag.main.Term__State (_State.network.account.friend._more.confirm.relieve_Reject)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.friend_Profile.More__Input__Relieve_Reject__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.account.friend_Profile.More__Input__Relieve_Reject__Confirm__Yes();
				return true;
			}
		}
		//	Network.Account.Friend.More > Remove Friend > Confirm > Remove
		else if (mag.main.Term__State (_State.network.account.friend._more.confirm.remove_Friend)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__Yes();
				return true;
			}
			//	Check Of Yes
			if (Hit_Object == mag.ui.message.check_Box__Yes__Root) {
				// Remove Friend's confirm adds a check box next to Yes. It is tested after Yes and
				// routed to its own handler.
				mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__Check_Box();
				return true;
			}
		}
		//	Network.Account.Friend_Verify.List
		else if (mag.main.Term__State (_State.network.account.friend_Verify.list)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_Verify.List__Back();
				return true;
			}
			if (mag.account._user_List.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_List.cls.button__Page__Roots)) {
					mag.account.friend_Verify.List__Input__Page (input.page_Direction);
				    return true;
				}
				//	User
				if (input.Term__Inputs (Hit_Object, mag.account._user_List.cls.user__Roots)) {
					// Friend verify rows pass input.object_Id to List__Input__User, the same
					// pattern as the friend and blacklist lists.
					mag.account.friend_Verify.List__Input__User (input.object_Id);
				    return true;
				}
			}
		}
		//	Network.Account.Friend_Verify.Verify
		else if (mag.main.Term__State (_State.network.account.friend_Verify.verify.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_Verify.Verify__Back();
				return true;
			}
			// Portrait, Decline and Agree are on verify_Cls and sit behind its null guard. Decline
			// leads to the decline confirm state, and a failed add leads to the fail state that
			// accepts only OK.
			if (mag.account.friend_Verify.verify_Cls != null) {
				//	Portrait
				if (Hit_Object == mag.account.friend_Verify.verify_Cls.portrait__Pivot) {
					mag.account.friend_Verify.Verify__Input__Portrait();
					return true;
				}
				//	Decline
				if (Hit_Object == mag.account.friend_Verify.verify_Cls.button__Decline__Root) {
					mag.account.friend_Verify.Verify__Input__Decline();
					return true;
				}
				//	Agree
				if (Hit_Object == mag.account.friend_Verify.verify_Cls.button__Add__Root) {
					mag.account.friend_Verify.Verify__Input__Add();
					return true;
				}
			}
		}
		//	Network.Account.Friend_Verify.Verify > Add Fail
		else if (mag.main.Term__State (_State.network.account.friend_Verify.verify.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.friend_Verify.Verify__Add__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Friend_Verify.Decline Confirm
		else if (mag.main.Term__State (_State.network.account.friend_Verify.decline_Confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.friend_Verify.Input__Verify__Confirm__Decline__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.account.friend_Verify.Input__Verify__Confirm__Decline__Yes();
				return true;
			}
			//	Check Of Yes
			if (Hit_Object == mag.ui.message.check_Box__Yes__Root) {
				// The decline confirm repeats the check box beside Yes, as in the remove-friend
				// confirm.
				mag.account.friend_Verify.Input__Verify__Confirm__Decline__Check_Box();
				return true;
			}
		}
		//	Network.Account.Friend_Verify.Detail
		else if (mag.main.Term__State (_State.network.account.friend_Verify.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_Verify.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_Detail.cls.button__Page__Roots)) {
					mag.account.friend_Verify.Detail__Input__Page (input.page_Direction);
				    return true;
				}
			}
		}
		//	Network.Account.Friend_Verify.Success
		else if (mag.main.Term__State (_State.network.account.friend_Verify.success)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.friend_Verify.Success__Back();
				return true;
			}
			// After a request is accepted, the success screen offers its portrait and a Send
			// Message button on success_Cls. Back is tested before the guard.
			if (mag.account.friend_Verify.success_Cls != null) {
				//	Portrait
				if (Hit_Object == mag.account.friend_Verify.success_Cls.portrait__Pivot) {
					mag.account.friend_Verify.Input__Success__Portrait();
					return true;
				}
				//	Send Message
				if (Hit_Object == mag.account.friend_Verify.success_Cls.button__Send_Message__Root) {
					mag.account.friend_Verify.Input__Success__Send_Message();
					return true;
				}
			}
		}
		//	Network.Account.Add_Friend.Search.Idle
		else if (mag.main.Term__State (_State.network.account.add_Friend.search.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.add_Friend.Search__Back();
				return true;
			}
			// The add-friend search panel's field, Search, Add Friend and portrait are on
			// search_Cls. A null search_Cls leaves only Back active.
			if (mag.account.add_Friend.search_Cls != null) {
				//	Id
				if (Hit_Object == mag.account.add_Friend.search_Cls.input_Field__Root) {
					mag.account.add_Friend.Search__Input__Input_Field();
					return true;
				}
				//	Search
				if (Hit_Object == mag.account.add_Friend.search_Cls.button__Search__Root) {
					mag.account.add_Friend.Search__Input__Search();
					return true;
				}
				//	Add Friend
				if (Hit_Object == mag.account.add_Friend.search_Cls.button__Add_Friend__Root) {
					mag.account.add_Friend.Search__Input__Add_Friend();
					return true;
				}
				//	Portrait
				if (Hit_Object == mag.account.add_Friend.search_Cls.portrait__Pivot) {
					mag.account.add_Friend.Search__Input__Portrait();
					return true;
				}
			}
		}
		//	Network.Account.Add_Friend.Search.Search
		else if (mag.main.Term__State (_State.network.account.add_Friend.search.search)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// While a search is running, the state accepts only Back. It calls the same
				// Search__Back as the idle search screen.
				mag.account.add_Friend.Search__Back();
				return true;
			}
		}
		//	Network.Account.Add_Friend.Submit.Main
		else if (mag.main.Term__State (_State.network.account.add_Friend.submit.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.add_Friend.Submit__Back();
				return true;
			}
			// Submit's field, button and portrait live on submit_Cls. A failed submit lands in the
			// fail state, which accepts only OK.
			if (mag.account.add_Friend.submit_Cls != null) {
				//	Input_Field
				if (Hit_Object == mag.account.add_Friend.submit_Cls.input_Field__Root) {
					mag.account.add_Friend.Submit__Input__Input_Field();
					return true;
				}
				//	Submit
				if (Hit_Object == mag.account.add_Friend.submit_Cls.button__Submit__Root) {
					mag.account.add_Friend.Submit__Input__Submit();
					return true;
				}
				//	Portrait
				if (Hit_Object == mag.account.add_Friend.submit_Cls.portrait__Pivot) {
					mag.account.add_Friend.Submit__Input__Portrait();
					return true;
				}
			}
		}
		//	Network.Account.Add_Friend.Submit.Fail
		else if (mag.main.Term__State (_State.network.account.add_Friend.submit.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.add_Friend.Submit__Submit__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.Add_Friend.Detail
		else if (mag.main.Term__State (_State.network.account.add_Friend.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.add_Friend.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_Detail.cls.button__Page__Roots)) {
					// Add-friend detail is the same paged _user_Detail screen with its own
					// Detail__Input__Page handler.
					mag.account.add_Friend.Detail__Input__Page (input.page_Direction);
				    return true;
				}
			}
		}
		//	Network.Account.Blacklist.List
		else if (mag.main.Term__State (_State.network.account.blacklist.list)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.blacklist.List__Back();
				return true;
			}
			if (mag.account._user_List.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_List.cls.button__Page__Roots)) {
					mag.account.blacklist.List__Input__Page (input.page_Direction);
				    return true;
				}
				//	User
				if (input.Term__Inputs (Hit_Object, mag.account._user_List.cls.user__Roots)) {
					mag.account.blacklist.List__Input__User (input.object_Id);
				    return true;
				}
			}
		}
		//	Network.Account.Blacklist.Main
		else if (mag.main.Term__State (_State.network.account.blacklist.main)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.blacklist.Main__Back();
				return true;
			}
			// The blacklist main screen's portrait and relieve button are on blacklist.cls.
			// Relieve opens the confirm state that follows.
			if (mag.account.blacklist.cls != null) {
				//	Portrait
				if (Hit_Object == mag.account.blacklist.cls.portrait__Pivot) {
					mag.account.blacklist.Main__Input__Portrait();
					return true;
				}
				//	Remove
				if (Hit_Object == mag.account.blacklist.cls.button__Relieve__Root) {
					mag.account.blacklist.Main__Input__Blacklist_Relieve();
					return true;
				}
			}
		}
		//	Network.Account.Blacklist
		else if (mag.main.Term__State (_State.network.account.blacklist.confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.blacklist.Main__Input__Blacklist_Relieve__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.account.blacklist.Main__Input__Blacklist_Relieve__Confirm__Yes();
				return true;
			}
		}
		//	Network.Account.Blacklist > Detail
		else if (mag.main.Term__State (_State.network.account.blacklist.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.blacklist.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_Detail.cls.button__Page__Roots)) {
					mag.account.blacklist.Detail__Input__Page (input.page_Direction);
				    return true;
				}
			}
		}
		//	Network.Account.My_Account.Detail
		else if (mag.main.Term__State (_State.network.account.my_Account.detail)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.my_Account.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_Detail.cls.button__Page__Roots)) {
					mag.account.my_Account.Detail__Input__Page (input.page_Direction);
				    return true;
				}
				//	To Edit Portrait
				if (Hit_Object == mag.account._user_Detail.cls.button__Portrait__Edit__Root) {
					// The portrait edit button is tested on every detail page, before the
					// page-specific edit lines.
					mag.account.my_Account.Detail__To__Portrait();
					return true;
				}
				//	Page Of 1
				int page_ = mag.account.my_Account._detail.page;
				// page_ picks which edit lines are live. Page 1 has user name and gender, page 2
				// birthday and email, page 3 introduce. User name, gender and birthday all open
				// Detail__Input__Edit__Profile, while email and introduce have their own handlers.
				if (page_ == 1) {
					//	Name Of Profile
					if (Hit_Object == mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.user_Name]) {
						mag.account.my_Account.Detail__Input__Edit__Profile();
						return true;
					}
					//	Gender
					if (Hit_Object == mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.gender]) {
						mag.account.my_Account.Detail__Input__Edit__Profile();
						return true;
					}
				}
				//	Page Of 2
				else if (page_ == 2) {
					//	Birthday
					if (Hit_Object == mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.birthday]) {
						mag.account.my_Account.Detail__Input__Edit__Profile();
						return true;
					}
					//	Email
					if (Hit_Object == mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.email]) {
						mag.account.my_Account.Detail__Input__Edit__Email();
						return true;
					}
				}
				//	Page Of 3
				else if (page_ == 3) {
					//	Introduce
					if (Hit_Object == mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.introduce]) {
						mag.account.my_Account.Detail__Input__Edit__Introduce();
						return true;
					}
				}
			}
		}
		//	Network.Account.My_Account.Edit_Portrait.Edit
		else if (mag.main.Term__State (_State.network.account.my_Account.edit_Portrait.edit)) {
			//	FP
			if (Hit_Object == mag.ui.currency.button_Obj) {
				// The currency button opens get_Candy with a state for the screen it came from:
				// portrait_Edit here, and portrait_Edit_Buy in the buy and candy-shortage states.
				mag.ui.menu.get_Candy._Start (mag.ui.menu.get_Candy.states.portrait_Edit);
			    return true;
			}
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.portrait_Edit.Input__Close();
				return true;
			}
			//	Bottom
			if (Hit_Object == mag.account.portrait_Edit.cls.button__Ok__Root) {
				// Portrait edit reads portrait_Edit.cls without a null guard, so that panel must
				// exist in this state.
				mag.account.portrait_Edit.Input__Button__Ok();
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.account.portrait_Edit.cls.type__Button__Page__Roots)) {
				// Three page controls are tested in order: type pages, item pages, then the shared
				// double item-page buttons of mag.ui.menu. Each one's direction goes to its own
				// handler.
				mag.account.portrait_Edit.Input__Type__Page (input.page_Direction);
			    return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.account.portrait_Edit.cls.item__Button__Page__Roots)) {
				mag.account.portrait_Edit.Input__Item__Page (input.page_Direction);
			    return true;
			}
			//	Page > Face
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.item__Page__Button__Double__Roots)) {
				mag.account.portrait_Edit.Input__Item__Page__Double (input.page_Direction);
			    return true;
			}
			//	Type
			if (input.Term__Inputs (Hit_Object, mag.account.portrait_Edit.cls.type__Slot__Roots[mag.account.portrait_Edit.type.page])) {
				// Type slots are kept per page. type__Slot__Roots is indexed by
				// portrait_Edit.type.page first, so only the slots of the page shown can match,
				// and input.object_Id then refers to a position within that page's array.
				mag.account.portrait_Edit.Input__Type__Set (input.object_Id);
			    return true;
			}
			//	Item
			if (input.Term__Inputs (Hit_Object, mag.account.portrait_Edit.cls.item__Slot__Roots)) {
				mag.account.portrait_Edit.Input__Item__Set (input.object_Id);
			    return true;
			}
		}
		//	Network.Account.My_Account.Edit_Portrait.Edit > Buy
		else if (mag.main.Term__State (_State.network.account.my_Account.edit_Portrait.buy)) {
			//	FP
			if (Hit_Object == mag.ui.currency.button_Obj) {
				mag.ui.menu.get_Candy._Start (mag.ui.menu.get_Candy.states.portrait_Edit_Buy);
			    return true;
			}
			//	Close
			if (Hit_Object == mag.ui.message.button_Close_Root) {
		    	mag.account.portrait_Edit.Input__Buy__Close();
				return true;
			}
			//	Message > Bottom
			if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj) {
				mag.account.portrait_Edit.Input__Buy();
			    // After the purchase call, input.is_Buy_Item on the shared Input__Manager is
			    // passed by reference to True, so this change always comes after Input__Buy has
			    // run.
			    True (ref input.is_Buy_Item);
				return true;
			}
		}
		//	Network.Account.My_Account.Edit_Portrait.Message > Candy Is Insufficient
		else if (mag.main.Term__State (_State.network.account.my_Account.edit_Portrait.candy_Not_Enough)) {
			//	FP
			if (Hit_Object == mag.ui.currency.button_Obj) {
				mag.ui.menu.get_Candy._Start (mag.ui.menu.get_Candy.states.portrait_Edit_Buy);
			    return true;
			}
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.portrait_Edit.Candy_Not_Enough__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				// When candy is short, Yes and No go to their own portrait_Edit handlers, and the
				// currency button is offered here too.
				mag.account.portrait_Edit.Candy_Not_Enough__Confirm__Yes();
				return true;
			}
		}
		//	Network.Account.My_Account.Edit_Email.Type-Email
		else if (mag.main.Term__State (_State.network.account.my_Account.edit_Email.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.my_Account.Edit_Email__Back();
				return true;
			}
			//	OK
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.account.my_Account.Edit_Email__Input__Ok();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[0]) {
					// Email editing uses a literal index 0 into input_Field__Roots, where the
					// other entry screens use an _id field.
					mag.account.my_Account.Edit_Email__Input__Input_Field();
					return true;
				}
			}
		}
		//	Network.Account.My_Account.Edit_Email.Type-Email > Upload_Fail
		else if (mag.main.Term__State (_State.network.account.my_Account.edit_Email.upload.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// A failed email upload accepts only OK.
				mag.account.my_Account.Edit_Email__Upload__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.My_Account.Change_Password.Old_Password.Enter
		else if (mag.main.Term__State (_State.network.account.change_Password.old_Password.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.change_Password.Old_Password__Back();
				return true;
			}
			//	Enter
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.account.change_Password.Old_Password__Input__Next();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.change_Password._old_Password._id.old_Password]) {
					// The old-password field index comes from change_Password._old_Password._id. A
					// failed check lands in check__Fail, which accepts only OK.
					mag.account.change_Password.Old_Password__Input__Input_Field();
					return true;
				}
			}
		}
		//	Network.Account.My_Account.Change_Password.Old_Password.Check_Fail
		else if (mag.main.Term__State (_State.network.account.change_Password.old_Password.check__Fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.change_Password.Old_Password__Check__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.My_Account.Change_Password.New_Password.Enter
		else if (mag.main.Term__State (_State.network.account.change_Password.new_Password.entry)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.account.change_Password.New_Password__Back();
				return true;
			}
			//	Confirm
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				mag.account.change_Password.New_Password__Input__Ok();
				return true;
			}
			if (mag.account._input_Field.cls != null) {
				//	Input Field > Original
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.change_Password._new_Password._id.new_Password]) {
					// The new password and its repeat use separate ids, as on the sign-up password
					// screen.
					mag.account.change_Password.New_Password__Input__Input_Field__New_Password();
					return true;
				}
				//	Input Field > Repeat
				if (Hit_Object == mag.account._input_Field.cls.input_Field__Roots[mag.account.change_Password._new_Password._id.repeat]) {
					mag.account.change_Password.New_Password__Input__Input_Field__Repeat();
					return true;
				}
			}
		}
		//	Network.Account.My_Account.Change_Password.Change.Success
		else if (mag.main.Term__State (_State.network.account.change_Password.change.success)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.change_Password.Change__Success__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.My_Account.Change_Password.Change.Fail
		else if (mag.main.Term__State (_State.network.account.change_Password.change.fail)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				mag.account.change_Password.Change__Fail__Input__Ok();
			    return true;
			}
		}
		//	Network.Account.My_Account.Logout.Confirm
		else if (mag.main.Term__State (_State.network.account.logout.confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.account.main.Logout__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				// The logout confirm is reached from page 3 of the account main menu. Its Yes and
				// No are handled on account.main.
				mag.account.main.Logout__Confirm__Yes();
				return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Chat
		else if (mag.main.Term__State (_State.network.multiplayer.common.chat)) {
			// The multiplayer chat mirrors the account message chat: every control sits on
			// chat.cls behind one guard, and Close is a panel object.
			if (mag.multi.chat.cls != null) {
				//	Close
				if (Hit_Object == mag.multi.chat.cls.button__Close__Root) {
					mag.multi.chat.Close();
					return true;
				}
				//	Speak
				if (Hit_Object == mag.multi.chat.cls.button__Voice__Root) {
					// Speak calls Input__Voice__Began when the touch begins on the voice button.
					mag.multi.chat.Input__Voice__Began();
					return true;
				}
				//	Input_Field
				if (Hit_Object == mag.multi.chat.cls.input_Field__Root) {
					mag.multi.chat.Input__Input_Field();
					return true;
				}
				//	Send
				if (Hit_Object == mag.multi.chat.cls.button__Send__Root) {
					mag.multi.chat.Input__Send();
					return true;
				}
				//	Message > Down
				if (Hit_Object == mag.multi.chat.cls.message__Pivot__Root) {
					// As in the message chat, only touch 0 starts a drag of the message pivot. A
					// press on the pivot is not reported as handled.
					if (Touch_Id == 0) {
						mag.multi.chat.Message__Pivot__Input__Began (input._touch._default[Touch_Id].position.y);
					}
				}
				else {
					//	Voice
					//	Of The Subtitle
					float border_Line_Y = MyExtension.Opposite (_Screen._anchor.height_Half) + 18f;
					// The same border rule applies: a touch must lie above Opposite of half the
					// screen height plus 18 before message colliders are searched.
					if (input._touch._default[Touch_Id].position.y > border_Line_Y) {
						//	At Lest One
						if (mag.multi.chat.messages.Count > 0) {
							//	Indicate
							if (mag.multi.chat.Term__Message__Display__Refresh()) {
								//	Display
								for (int a = mag.multi.chat._message.display._id.min; a <= mag.multi.chat._message.display._id.max; a ++) {
									// The inclusive min-to-max walk skips messages whose cls is
									// null. A hit on a message's collider__Root starts its voice
									// with the list index a.
									if (mag.multi.chat.messages[a].cls != null) {
										//	Voice
										if (Hit_Object == mag.multi.chat.messages[a].cls.collider__Root) {
											mag.multi.chat.Message__Voice__Input__Began (a);
											return true;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		//	Network.Multiplayer.Common.Menu > Player List
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.player_List)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.multi.Player_List__Close();
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.button_1__Button__Page__Roots)) {
				// The player list uses the one-button arrays of mag.ui.menu, which the server's
				// invite-verify list also uses with different handlers.
				mag.multi.Player_List__Input__Page (input.page_Direction);
			    return true;
			}
			//	Player
			if (input.Term__Inputs (Hit_Object, mag.ui.menu.button_1_Button_Objs)) {
				// A selected player is handed to mag.multi.passage by its index in
				// button_1_Button_Objs.
				mag.multi.passage.Input_Player_List (input.object_Id);
			    return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Player Profile
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.guest_Profile)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.multi.guest_Profile.Back();
				return true;
			}
			//	Add Friend
			if (Hit_Object == mag.multi.guest_Profile.cls.add_Friend_Root) {
				// Add Friend, Detail, Kick and Give Candy are read from guest_Profile.cls without
				// a guard, so that panel must exist in this state. Kick and Give Candy lead to
				// their own states below.
				mag.multi.guest_Profile.Input__Add_Friend();
				return true;
			}
			//	Detail
			if (Hit_Object == mag.multi.guest_Profile.cls.detail_Root) {
				mag.multi.guest_Profile.Input__Detail();
				return true;
			}
			//	Kick
			if (Hit_Object == mag.multi.guest_Profile.cls.button_Kick_Obj) {
				mag.multi.guest_Profile.Input__Kick();
				return true;
			}
			//	Give Candy
			if (Hit_Object == mag.multi.guest_Profile.cls.button_Give_Candy_Obj) {
				mag.multi.guest_Profile.Input__Give_Candy();
				return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Player Detail
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.guest_Detail)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.multi.guest_Detail.Back();
				return true;
			}
			// The guest detail reuses the account's _user_Detail.cls for paging, behind its null
			// guard.
			if (mag.account._user_Detail.cls != null) {
				//	Page
				if (input.Term__Input__Page (Hit_Object, mag.account._user_Detail.cls.button__Page__Roots)) {
					mag.multi.guest_Detail.Input__Page (input.page_Direction);
				    return true;
				}
			}
		}
		//	Network.Multiplayer.Common.Menu > Player Profile > Kick Confirm
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.kick_Confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.multi.guest_Profile.Kick_Confirm__Input__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.multi.guest_Profile.Kick_Confirm__Input__Yes();
				return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Player Profile > Give Candy > Set Value
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.give_Candy.set_Value)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.multi.give_Candy.Back();
				return true;
			}
			//	Clear
			if (Hit_Object == mag.multi.give_Candy.cls.keyboard_Clear_Obj) {
				// The give-candy keypad's Clear, Back and OK are single objects tested before the
				// digit keys. The close root is a separate exit that calls give_Candy.Back.
				mag.multi.give_Candy.Input_Clear();
				return true;
			}
			//	Back
			if (Hit_Object == mag.multi.give_Candy.cls.keyboard_Back_Obj) {
				mag.multi.give_Candy.Input_Back();
				return true;
			}
			//	OK
			if (Hit_Object == mag.multi.give_Candy.cls.keyboard_Ok_Obj) {
				mag.multi.give_Candy.Input_Ok();
				return true;
			}
			//	Number
			if (input.Term__Inputs (Hit_Object, mag.multi.give_Candy.cls.keyboard_Number_Objs)) {
				// A digit key passes its position in keyboard_Number_Objs through input.object_Id.
				// The digit each position stands for is decided by Input_Number.
				mag.multi.give_Candy.Input_Number (input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.give_Candy.confirm)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.multi.give_Candy_Confirm.Back();
				return true;
			}
			//	Confirm
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// The bottom button on the amount confirm screen leads to the message confirm
				// state, whose Yes and No are handled next.
				mag.multi.give_Candy_Confirm.Confirm();
				return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Player Profile > Give Candy > Confirm > Message
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.give_Candy.message_Confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.multi.give_Candy_Confirm.Confirm__Input__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.multi.give_Candy_Confirm.Confirm__Input__Yes();
				return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Room
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.room)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				// The room screen offers only its close object.
				mag.multi.room.Back();
				return true;
			}
		}
		//	Network.Multiplayer.Common.Menu > Disconnect > Confirm
		else if (mag.main.Term__State (_State.network.multiplayer.common.menu.disconnect.confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.multi.Disconnect__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				// The disconnect confirm is reached from both the server and client menus through
				// Disconnect__Confirm.
				mag.multi.Disconnect__Confirm__Yes();
				return true;
			}
		}
		//	Network.Multiplayer.Server.Menu
		else if (mag.main.Term__State (_State.network.multiplayer.server.menu)) {
			//	Close
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Closing the server menu calls mag.ui.menu.Close(true), as the client menu and
				// the disconnect error message do.
				mag.ui.menu.Close (true);
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.button_3__Button__Page__Roots)) {
				mag.multi.server.Menu__Input__Page (input.page_Direction);
				return true;
			}
			// Page 1 is tested explicitly, and any other page value falls to the else branch. With
			// page_ 2 it tests setting, room and disconnect; any value other than 1 runs those
			// three tests with that page number.
			int page_ = mag.multi.server._menu.page;
			//	Page ＝ 1
			if (page_ == 1) {
				//	Communication
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.server._menu.button._id.communication)) {
					mag.multi.server.Menu__Input__Communication();
				    return true;
				}
				//	Player-List
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.server._menu.button._id.player_List)) {
					// Player-List calls mag.multi.Player_List, the same call the client menu
					// makes.
					mag.multi.Player_List();
				    return true;
				}
				//	Invite-Verify
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.server._menu.button._id.invite_Verify)) {
					mag.multi.server.Menu__Input__Invite_Verify();
				    return true;
				}
			}
			//	Page ＝ 2
			else {
				//	Setting
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.server._menu.button._id.setting)) {
					mag.multi.server.Setting();
				    return true;
				}
				//	Room
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.server._menu.button._id.room)) {
					mag.multi.room._Start();
				    return true;
				}
				//	Disconnect
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.server._menu.button._id.disconnect)) {
					mag.multi.Disconnect__Confirm();
				    return true;
				}
			}
		}
		//	Network.Multiplayer.Server.Invite_Verify.List
		else if (mag.main.Term__State (_State.network.multiplayer.server.invite_Verify.list)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				// Back from the invite-verify list reopens the server menu at page 1 through
				// Menu(1).
				mag.multi.server.Menu (1);
			    return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.button_1__Button__Page__Roots)) {
				mag.multi.server.Invite_Verify__Input__Page (input.page_Direction);
				return true;
			}
			//	User
			if (input.Term__Inputs (Hit_Object, mag.ui.menu.button_1_Button_Objs)) {
				// A request row passes its input.object_Id to Invite_Verify__Input__Button, which
				// leads to the confirm state below.
				mag.multi.server.Invite_Verify__Input__Button (input.object_Id);
				return true;
			}
		}
		//	Network.Multiplayer.Server.Invite_Verify.List > Confirm
		else if (mag.main.Term__State (_State.network.multiplayer.server.invite_Verify.confirm)) {
			//	No
			if (began.Term__UI_Message__Button_No (Hit_Object)) {
				mag.multi.server.Invite_Verify__Input__Confirm__No();
			    return true;
			}
			//	Yes
			if (Hit_Object == mag.ui.message.button_Yes) {
				mag.multi.server.Invite_Verify__Input__Confirm__Yes();
				return true;
			}
		}
		//	Network.Multiplayer.Server.Invite_Verify.List > Full
		else if (mag.main.Term__State (_State.network.multiplayer.server.invite_Verify.full)) {
		}
		//	Network.Multiplayer.Server.Invite_Verify.World_Data_Transfer
		else if (mag.main.state == _State.network.multiplayer.server.invite_Verify.world_Data_Transfer ||
		         mag.main.state == _State.network.multiplayer.server.invite_Verify.beside_Data_Transfer) {
			//	Back
			if (Hit_Object == mag.ui.message.button_Close_Root) {
				// The empty branch for the full state still ends the chain, so a touch there
				// returns false. This branch compares mag.main.state with == for either of two
				// transfer states instead of calling Term__State, and its close reopens the server
				// menu at page 1.
				mag.multi.server.Menu (1);
				return true;
			}
		}
		//	Network.Multiplayer.Server.Setting
		else if (mag.main.Term__State (_State.network.multiplayer.server.setting)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.multi.Setting__Back();
				return true;
			}
			//	Apply
			if (Hit_Object == mag.ui.menu.button_Bottom) {
				// Back and Apply on the server setting screen both call Setting__Back.
				mag.multi.Setting__Back();
				return true;
			}
			//	Toggle
			if (Hit_Object == mag.multi.setting_Cls.toggle_Obj) {
				// The toggle is the same setting_Cls object and handler used by the room-creation
				// setting screen.
				mag.multi.Setting__Input__Allow_Toggle();
				return true;
			}
		}
		//	Network.Multiplayer.Client.Menu.Room > Menu
		else if (mag.main.Term__State (_State.network.multiplayer.client.menu)) {
			//	Back
			if (Hit_Object == mag.ui.menu.close__Root) {
				mag.ui.menu.Close (true);
				return true;
			}
			//	Page
			if (input.Term__Input__Page (Hit_Object, mag.ui.menu.button_3__Button__Page__Roots)) {
				mag.multi.client.Input_Menu_Page (input.page_Direction);
				return true;
			}
			int page_ = mag.multi.client._menu.page;
			// Page 1 holds communication, player list and room. Every other page value tests only
			// the disconnect button.
			if (mag.multi.client._menu.page == 1) {
				//	Communication
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.client._menu.button._id.communication)) {
					mag.multi.client.Menu__Input__Communication();
				    return true;
				}
				//	Player-List
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.client._menu.button._id.player_List)) {
					mag.multi.Player_List();
				    return true;
				}
				//	Room
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.client._menu.button._id.room)) {
					mag.multi.room._Start();
				    return true;
				}
			}
			//	Disconnect
			else {
				// Client disconnect uses the same Disconnect__Confirm as the server menu.
				if (mag.ui.menu.Term__Button_3__Hit_Object (Hit_Object, page_, mag.multi.client._menu.button._id.disconnect)) {
					mag.multi.Disconnect__Confirm();
				    return true;
				}
			}
		}
		//	Network.Multiplayer.Disconnect > Error
		else if (mag.main.Term__State (_State.network.multiplayer.client.disconnect.message)) {
			//	OK
			if (began.Term__UI_Message__Button_Ok (Hit_Object)) {
				// After a disconnect error, OK closes the menu with Close(true).
				mag.ui.menu.Close (true);
			    return true;
			}
		}
		// Reached when no listed state is active, when the active branch found no matching object,
		// or after a press on a chat message pivot. The caller receives false in each of these
		// cases.
		return false;
	}
}
