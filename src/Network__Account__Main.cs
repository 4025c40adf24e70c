/*
 * Runs the communication (account) page of the three-button menu and its logout flow. Init builds
 * the button array once: it assigns each button an id, a sprite name and a label, and sets the
 * page count. It must run before Menu, because Menu__Refresh indexes _menu.buttons by those ids.
 * Menu shows the menu and calls Menu__Setup, which resets the account check timers and then
 * refreshes the visible slots. Logout goes from Input__Logout to Logout__Confirm, then to
 * Logout__Confirm__Yes or Logout__Confirm__No. Yes clears the saved account data and returns to
 * the menu for the current multiplayer mode.
 */
using UnityEngine;



public class Network__Account__Main : MyBehaviour {
public Manager mag;
public Network__Account__Manager account;
public _Menu _menu = new _Menu();
/// <summary>
/// Holds the built button array and the paging state for this menu, plus the id, sprite name and
/// text tables used to fill each button.
/// </summary>
public class _Menu { public UI__Menu.Button[] buttons;

public int page = 1;
/// <summary>
/// The default of 3 is replaced in Init__Button by the value from Page_Max_Set.
/// </summary>
public int page_Max = 3;

public Button button = new Button();
public class Button {
	/// <summary>
	/// These ids are filled at Init rather than fixed here. number comes after the last real button
	/// and is used as the button count.
	/// </summary>
	public _Id _id = new _Id();
	public class _Id {
		public int message;
		public int friend_List;
		public int friend_Verify;
		public int add_Friend;
		public int blacklist;
		public int my_Account;
		public int change_Password;
		public int logout;
		public int number;
	}
	public _Sprite_Name _sprite_Name = new _Sprite_Name();
	public class _Sprite_Name {
		public string message = "UI_Menu_Network_Message";
		public string friend_List = "UI_Menu_Icon_Friend_List";
		public string friend_Verify = "UI_Menu_Icon_Friend_Verify";
		public string add_Friend = "UI_Menu_Icon_Friend_Add";
		public string blacklist = "UI_Menu_Icon_Friend_Blacklist";
		public string my_Account = "UI_Menu_Main_Profile";
		public string change_Password = "UI_Menu_Icon_Change_Password";
		public string logout = "UI_Menu_Icon_Logout";
	}
	public _Text _text = new _Text();
	public class _Text {
		public string message = "Message";
		public string friend_List = "Friends List";
		public string friend_Verify = "Friend Verify";
		public string add_Friend = "Add Friend";
		public string blacklist = "Blacklist";
		public string my_Account = "My Account";
		public string change_Password = "Change Password";
		public string logout = "Logout";
	}
}
public _Text _text = new _Text();
public class _Text {
	public string title = "COMMUNICATION";
}
}
public _Logout _logout = new _Logout();
public class _Logout {
	public _Text _text = new _Text();
	public class _Text {
		public string logged_Out = "Logged out.";
		public Confirm confirm = new Confirm();
		public class Confirm {
			public string title = "Logout?";
			public string content = "Really to logout?";
}}}



public void Init () {
	Init__Button();
}
void Init__Button () {
    // The counter a starts at -1 and is shared by every Order call in this sequence. The call
    // order therefore decides each button's array slot and its position in the menu. number must
    // stay last, because it is then passed as the size to Button__New and Page_Max_Set.
    int a = -1;
    Order(ref a, ref _menu.button._id.message);
    Order(ref a, ref _menu.button._id.friend_List);
    Order(ref a, ref _menu.button._id.friend_Verify);
    Order(ref a, ref _menu.button._id.add_Friend);
    Order(ref a, ref _menu.button._id.blacklist);
    Order(ref a, ref _menu.button._id.my_Account);
    Order(ref a, ref _menu.button._id.change_Password);
    Order(ref a, ref _menu.button._id.logout);
    Order(ref a, ref _menu.button._id.number);

	// The array has to exist before the Set calls below index into it by id.
	mag.    ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);
	// page_Max is recomputed from the button count and the number of slot objects, so adding a
	// button can change the page count.
	Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(_menu.button._id.number, mag.ui.menu.button_3_Button_Objs));
	Set(ref _menu.buttons[_menu.button._id.message].   sprite_Name, _menu.button._sprite_Name.message);
	Set(ref _menu.buttons[_menu.button._id.friend_List].sprite_Name, _menu.button._sprite_Name.friend_List);
	Set(ref _menu.buttons[_menu.button._id.friend_Verify].sprite_Name, _menu.button._sprite_Name.friend_Verify);
	Set(ref _menu.buttons[_menu.button._id.add_Friend].sprite_Name, _menu.button._sprite_Name.add_Friend);
	Set(ref _menu.buttons[_menu.button._id.blacklist].   sprite_Name, _menu.button._sprite_Name.blacklist);
	Set(ref _menu.buttons[_menu.button._id.my_Account].  sprite_Name, _menu.button._sprite_Name.my_Account);
	Set(ref _menu.buttons[_menu.button._id.change_Password].sprite_Name, _menu.button._sprite_Name.change_Password);
	Set(ref _menu.buttons[_menu.button._id.logout].      sprite_Name, _menu.button._sprite_Name.logout);
	// Labels are applied last. Init__Text is public, so labels can be reapplied without rebuilding
	// the buttons.
	Init__Text();
}
public void Init__Text () {
	Set(ref _menu.buttons[_menu.button._id.message].   text, _menu.button._text.message);
	Set(ref _menu.buttons[_menu.button._id.friend_List]. text, _menu.button._text.friend_List);
	Set(ref _menu.buttons[_menu.button._id.friend_Verify]. text, _menu.button._text.friend_Verify);
	Set(ref _menu.buttons[_menu.button._id.add_Friend].text, _menu.button._text.add_Friend);
	Set(ref _menu.buttons[_menu.button._id.blacklist].   text, _menu.button._text.blacklist);
	Set(ref _menu.buttons[_menu.button._id.my_Account].  text, _menu.button._text.my_Account);
	Set(ref _menu.buttons[_menu.button._id.change_Password].text, _menu.button._text.change_Password);
	Set(ref _menu.buttons[_menu.button._id.logout].      text, _menu.button._text.logout);
}

	public void Menu (bool Page_Reset = false) {
		// Puts the message layer into the account-main state before the menu is shown.
		// Logout__Confirm__No uses the same state to return here.
		mag.ui.message.Disable(_State.network.account.main, true);
		mag.ui.gameplay .Enable(false);
		mag.ui.menu     .Enable(mag.ui.menu._id.button_3);
		mag.ui.menu     .Button_Close(mag.ui.menu._close.back);

		mag.ui.menu     .Title(_menu._text.title);
		mag.ui.menu     .Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		Menu__Setup(Page_Reset);
		mag.sound       .Tap();
	}
	public void Menu__Back () {
		if (mag.multi.Term_Single_Mode()) { mag.network.single.Menu();
		} else if (mag.multi.Term_Server_Mode()) { mag.multi.server.Menu(1);
		} else if (mag.multi.Term_Client_Mode()) { mag.multi.client.Menu();
		}
	}
	/// <summary>
	/// Each time the menu opens, the message and friend-verify check timers are set back to their
	/// logged-in values.
	/// </summary>
	void Menu__Setup (bool Page_Reset) {
		Set(ref account._check__Message.       time, account._check__Message.      _time.logined);
		Set(ref account._check__Friend_Verify. time, account._check__Friend_Verify._time.logined);
		// When Page_Reset is false, the page number is left alone, so the last viewed page is
		// kept.
		if (Page_Reset) {
			One(ref _menu.page);
		}
		Menu__Refresh();
	}
	public void Menu__Refresh () {
		mag.ui.menu.Page_Check(_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);
		mag.ui.menu.Button_3_Layout_Button_3();
		// Each slot is mapped to a button id for the current page. Ids at or past buttons.Length
		// hide the slot, which is how a last page with fewer buttons is shown.
		for (int a = 0; a < mag.ui.menu.button_3_Button_Objs.Length; a ++) {
			int b = mag.ui.menu.Slot_To_Id(_menu.page, mag.ui.menu.button_3_Button_Objs, a);
			if (b < _menu.buttons.Length) {
			mag.    ui.menu .Button_3__Set(a, _menu.buttons, b);
			// The logout button is set up by Menu__Refresh__Logout; every other existing button is
			// switched on.
			if (b == _menu.button._id.logout) {
				Menu__Refresh__Logout(a);
			} else {
				mag.ui.menu .Button_3__On(a);
			}
			// Only the message and friend-verify buttons show a prompt, taken from the account
			// checks. All other slots have their prompt object hidden.
			if (b == _menu.button._id.message) {
				mag.ui.menu .Button_3__Prompt(a, account._check__Message.prompt);
			} else if (b == _menu.button._id.friend_Verify) {
				mag.ui.menu .Button_3__Prompt(a, account._check__Friend_Verify.prompt);
			} else {
				Active(mag.ui.menu.button_3_Prompt_Objs[a], false);
		}} else {
			Active(mag.ui.menu.      button_3_Button_Objs[a], false);
		}}
	}
	void Menu__Refresh__Logout (int Id) {
		// Passes whether the game is in single mode, the only mode in which Input__Logout acts.
		mag.ui.menu     .Button_3__Refresh(Id, mag.multi.Term_Single_Mode());
	}

public void Input__Menu__Page (int Toggle) {
	// Toggle is added directly; for example, page 2 with Toggle -1 gives page 1. The result is
	// then passed with page_Max to Page_Check during the refresh.
	_menu.page += Toggle;
	Menu__Refresh();
	mag.sound.Tap();
}



	/// <summary>
	/// In server or client mode the input does nothing.
	/// </summary>
	public void Input__Logout () { if (mag.multi.Term_Single_Mode()) {
		Logout__Confirm();
	}}
	public void Logout__Confirm () {
		mag.ui.message  .Confirm(_State.network.account.logout.confirm, _logout._text.confirm.title, _logout._text.confirm.content);
		mag.sound       .Tap();
	}
	public void Logout__Confirm__Yes () {
		// Each call writes to PlayerPrefs and also to the Global.account field passed by ref. The
		// stored and in-memory account data are reset together: the login flag becomes false and
		// each text field becomes empty.
		PlayerPrefs_Save_Bool(Global. _data_Name.account.is_Logined ,    ref Global.account.is_Logined,    false);
		PlayerPrefs_Save(     Global. _data_Name.account.elvito_Id,        ref Global.account.elvito_Id,     string.Empty);
		PlayerPrefs_Save(     Global. _data_Name.account.email,          ref Global.account.email,       string.Empty);
		PlayerPrefs_Save(     Global. _data_Name.account.portrait,       ref Global.account.portrait,    string.Empty);
		PlayerPrefs_Save(     Global. _data_Name.account.register_Date,  ref Global.account.register_Date, string.Empty);
		PlayerPrefs_Save(     Global. _data_Name.account.introduce,      ref Global.account.introduce,   string.Empty);

		// Zeroing both prompts clears the message and friend-verify counts left from the
		// logged-out account.
		Zero(ref mag.account._check__Message       .prompt);
		Zero(ref mag.account._check__Friend_Verify .prompt);
		mag.    ui      .Note(_logout._text.logged_Out, mag.ui._note.times.standard);
		mag.    sound   .Tap();
        // Uses the same mode dispatch as Menu__Back. If no mode matches, the note still shows but
        // no menu opens.
        if (mag.multi.Term_Single_Mode()) { mag.network.single.   Menu();
        } else if (mag.multi.Term_Server_Mode()) { mag.multi.server.Menu(1);
        } else if (mag.multi.Term_Client_Mode()) { mag.multi.client.Menu();
        }
	}
	public void Logout__Confirm__No () {
		// Closes the confirm dialog by returning the message layer to the account-main state.
		mag.ui.message  .Disable(_State.network.account.main, true);
		mag.sound       .Tap();
	}
}
