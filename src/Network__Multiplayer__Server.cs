/*
 * Runs the host-side multiplayer menu. Init numbers the menu button ids and invite steps, then
 * builds the button array, so it must run before Menu. Menu opens a paged three-button menu, and
 * Menu__Refresh maps each slot to a button, enabling it by login state, local guests or pending
 * invites. Invite-verify input is forwarded to world.server_Invite only while
 * multi.Term_Multiplay_World holds. The class also opens the multiplayer setting screen, handles
 * disconnect confirmation, and looks up client names in multi._name.clients.
 */
using UnityEngine;

public class Network__Multiplayer__Server : MyBehaviour
{
	public  Manager mag;
	public  Network__Multiplayer           multi;
	public  Network__Single                 single;
	public  Network__Multiplayer__Client   client;
	public  Network__Multiplayer__World    world;
	public  Network__Multiplayer__Beside   beside;



	#region Add

	public _Menu   _menu   = new _Menu();
	public _Setting _setting = new _Setting();
	public _Invite  _invite  = new _Invite();
	#endregion






	#region Method

	/// <summary>
	/// _menu.buttons stays unassigned until Menu__Init calls Button__New, so Menu and Menu__Refresh
	/// depend on Init having run.
	/// </summary>
	public void Init()
	{
		// Menu
		Menu__Init();

		// Invite
		Init__Invite();
	}
	void Init__Invite()
	{
		// One counter is shared by these Order calls, so the order of the lines fixes the step ids
		// relative to each other.
		int order = -1;

		Order( ref order, ref _invite._step.waiting  );
		Order( ref order, ref _invite._step.send_Data   );
		Order( ref order, ref _invite._step.send_World  );
		Order( ref order, ref _invite._step.coming   );
	}


	void Menu__Init()
	{
		int order = -1;

		// The `number` id is ordered after the six real buttons and then passed to Button__New, so
		// any new button must be ordered before it.
		Order(ref order, ref _menu.button._id.communication  );
		Order(ref order, ref _menu.button._id.player_List   );
		Order(ref order, ref _menu.button._id.invite_Verify   );
		Order(ref order, ref _menu.button._id.setting   );
		Order(ref order, ref _menu.button._id.room     );
		Order(ref order, ref _menu.button._id.disconnect     );
		Order(ref order, ref _menu.button._id.number    );
		mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);

		// page_Max is derived from the final counter and the number of slots per page.
		MyBehaviour.Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(order, mag.ui.menu.button_3_Button_Objs));

		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.communication].sprite_Name, _menu.button._sprite_Name.communication);
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.player_List ].sprite_Name, _menu.button._sprite_Name.player_List );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.invite_Verify ].sprite_Name, _menu.button._sprite_Name.invite_Verify );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.setting ].sprite_Name, _menu.button._sprite_Name.setting );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.room    ].sprite_Name, _menu.button._sprite_Name.room     );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.disconnect    ].sprite_Name, _menu.button._sprite_Name.disconnect     );

		// Texts are set in a separate public method so they can be reapplied without rebuilding
		// the buttons.
		Menu__Init__Text();
	}
	public void Menu__Init__Text()
	{
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.communication].text, _menu.button._text.communication);
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.player_List ].text, _menu.button._text.player_List );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.invite_Verify ].text, _menu.button._text.invite_Verify );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.setting ].text, _menu.button._text.setting );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.room    ].text, _menu.button._text.room     );
		MyBehaviour.Set(ref _menu.buttons[_menu.button._id.disconnect    ].text, _menu.button._text.disconnect     );
	}

	/// <summary>
	/// Page defaults to 1. The method hides the gameplay UI, opens the button_3 menu with a close
	/// button and title, hides the bottom bar and item page root, then sets the page and refreshes.
	/// </summary>
	public void Menu(int Page=1)
	{
		mag.ui.message.Disable(_State.network.multiplayer.server.menu, true);
		mag.ui.gameplay.Enable(false);

		mag.ui.menu.Enable(mag.ui.menu._id.button_3);

		mag.ui.menu.Button_Close(mag.ui.menu._close.close);
		mag.ui.menu.Title(_menu._text.title);

		mag.ui.menu.Bottom_Disable();
		False(mag.ui.menu.item_Page_Root);

		Menu__Setup(Page);

		mag.sound.Tap();
	}
	void Menu__Setup(int Page)
	{
		Set(ref _menu.page, Page);

		Menu__Refresh();
	}

	public void Menu__Refresh()
	{
		mag.ui.menu.Page_Check(_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);
		
		mag.ui.menu.Button_3_Layout_Button_3();
		
		// For each on-screen slot, Slot_To_Id turns the page and slot index into a button id. Ids
		// at or beyond the button count hide the slot. Communication, player list and invite
		// verify are enabled by condition; every other button is always on with its prompt hidden.
		for(int i=0; i<mag.ui.menu.button_3_Button_Objs.Length; i++)
		{
			// Slot To Id
			int Id = mag.ui.menu.Slot_To_Id(_menu.page, mag.ui.menu.button_3_Button_Objs, i);

			// Refresh
			if(Id < _menu.buttons.Length) {
				mag.ui.menu.Button_3__Set(i, _menu.buttons, Id);

				if(Id == _menu.button._id.communication) {
					Menu__Refresh__Communication(i);
				}
				else if(Id == _menu.button._id.player_List) {
					Menu__Refresh__Player_List(i);
				}
				else if(Id == _menu.button._id.invite_Verify) {
					Menu__Refresh__Invite_Verify(i);
				}
				else{
					mag.ui.menu.Button_3__On(i);
					False(mag.ui.menu.button_3_Prompt_Objs[i]);
				}
			}
			else{
				False(mag.ui.menu.button_3_Button_Objs[i]);
			}
		}
	}
	/// <summary>
	/// Id here is the slot index, not the button id. The button is enabled and shows
	/// Communication__Prompt only when logged in.
	/// </summary>
	void Menu__Refresh__Communication(int Id)
	{
		// Refresh
		mag.ui.menu.Button_3__Refresh(Id, Global.account.is_Logined);

		// Prompt
		if( Global.account.is_Logined ) {
			mag.ui.menu.Button_3__Prompt(Id, mag.account.Communication__Prompt());
		}
		else{
			False(mag.ui.menu.button_3_Prompt_Objs[Id]);
		}
	}
	/// <summary>
	/// Enabled only when Term_Have_Guest(0) holds; this button never shows a prompt.
	/// </summary>
	void Menu__Refresh__Player_List(int Id)
	{
		// Refresh
		mag.ui.menu.Button_3__Refresh(Id, mag.guest.Term_Have_Guest(0));

		// Prompt
		False(mag.ui.menu.button_3_Prompt_Objs[Id]);
	}
	/// <summary>
	/// The count stays 0 outside a multiplay world, which leaves the button disabled with a prompt
	/// of 0. For example, three pending invites enable it and show 3.
	/// </summary>
	void Menu__Refresh__Invite_Verify(int Id)
	{
		// Invite Count
		int invite_Count = 0;

		if( multi.Term_Multiplay_World() ) {
			Set(ref invite_Count, multi._name.invites.Count);
		}

		// Refresh
		mag.ui.menu.Button_3__Refresh(Id, Term__Menu__Refresh__Invite_Verify(invite_Count));

		// Prompt
		mag.ui.menu.Button_3__Prompt(Id, invite_Count);
	}

	bool Term__Menu__Refresh__Invite_Verify(int invite_Count)
	{
		if( invite_Count > 0 ) {
			return true;
		}

		return false;
	}




	/// <summary>
	/// Toggle is added to the page as is, and the new value goes to Page_Check during
	/// Menu__Refresh.
	/// </summary>
	public void Menu__Input__Page(int Toggle)
	{
		_menu.page += Toggle;
		Menu__Refresh();

		mag.sound.Tap();
	}

	/// <summary>
	/// Does nothing when not logged in, matching the disabled button state.
	/// </summary>
	public void Menu__Input__Communication()
	{
		if( Global.account.is_Logined ) {
			mag.account.main.Menu(true);
		}
	}
	public void Menu__Input__Invite_Verify()
	{
		if( multi.Term_Multiplay_World() ) {
			world.server_Invite.Open();
		}
	}

	/// <summary>
	/// Each invite-verify input is forwarded only under the multiplay-world check, so these inputs
	/// are ignored in any other mode.
	/// </summary>
	public void Invite_Verify__Input__Button(int Id)
	{
		if( multi.Term_Multiplay_World() ) {
			world.server_Invite.Input_Button(Id);
		}
	}
	public void Invite_Verify__Input__Page(int Toggle)
	{
		if( multi.Term_Multiplay_World() ) {
			world.server_Invite.Input_Page(Toggle);
		}
	}
	public void Invite_Verify__Input__Confirm__Yes()
	{
		if( multi.Term_Multiplay_World() ) {
			world.server_Invite.Input_Confirm_Yes();
		}
	}
	public void Invite_Verify__Input__Confirm__No()
	{
		if( multi.Term_Multiplay_World() ) {
			world.server_Invite.Input_Confirm_No();
		}
	}


	/// <summary>
	/// The setting UI is instantiated before the menu is enabled. The bottom OK button sits at the
	/// _setting position, and both the multiplayer settings and the local text are refreshed
	/// afterwards.
	/// </summary>
	public void Setting()
	{
		mag.ui.message.Disable(_State.network.multiplayer.server.setting, true);

		multi.Setting__Instantiate();

		mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.setting);

		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_setting.title);

		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(_setting.bottom_Button.position, _setting.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On(-1);

		False(mag.ui.menu.item_Page_Root);

		multi.Setting__Refresh();
		Setting_Refresh();

		mag.sound.Tap();
	}
	void Setting_Refresh()
	{
		Language_Set(multi.setting_Cls.text_Objs, ref multi.setting_Cls.text_Labels, mag.network._text.multiplayer.setting.rule);


		// English Edit
		if( Global.setting.language != _Language.type.english.id ) {
			Label_Language_Alignment(ref multi.setting_Cls.text_Labels[MyBehaviour.@dynamic]);
		}
	}

	public void Input_Setting_OK()
	{
		multi.Setting__Back();
	}

	public void Allow_Build_Refresh()
	{
		// Shows or hides the allow-build toggle according to the global multiplayer setting.
		Active(ref multi._setting.allow_Build, Global.multiplayer.setting.allow_Build);
	}


	/// <summary>
	/// Confirming starts a disconnect in the server state; declining below returns the message UI
	/// to the server menu.
	/// </summary>
	public void Input_Disconnect_Confirm_Yes()
	{
		multi.Disconnect__Initiative(multi._disconnect.states.server);
		mag.sound.Tap();
	}
	public void Input_Disconnect_Confirm_No()
	{
		mag.ui.message.Disable(_State.network.multiplayer.server.menu, true);
		mag.sound.Tap();
	}
	/// <summary>
	/// Closes the menu and hides the chat root.
	/// </summary>
	public void Disconnect()
	{
		mag.ui.menu.Close(true);

		False(mag.ui.gameplay.chat_Root);
	}



	// Client
	public bool Term_Have_Client()
	{
		// True only when the network type is world and at least one client name is listed.
		if( multi.__network.type == multi.__network._type.world && multi._name.clients.Count > 0 ) {
			return true;
		}

		return false;
	}
	/// <summary>
	/// Requires server mode and a client present, then searches linearly for an exact name match.
	/// </summary>
	public bool Term_Have_Client(string Name)
	{
		if( multi.Term_Server_Mode()         &&
			Term_Have_Client()               &&
			multi.__network.type == multi.__network._type.world ) {

			for(int i=0; i<multi._name.clients.Count; i++)
			{
				if(Name == multi._name.clients[i]) {
					return true;
				}
			}
		}
		
		return false;
	}
	/// <summary>
	/// Like the name lookup above, but writes the index of the first match into Id. Id is left
	/// unchanged when this returns false.
	/// </summary>
	public bool Term_Have_Client(ref int Id, string Name)
	{
		if( multi.Term_Server_Mode()         &&
			Term_Have_Client()               &&
			multi.__network.type == multi.__network._type.world ) {

			for(int i=0; i<multi._name.clients.Count; i++)
			{
				if(Name == multi._name.clients[i]) {
					Set(ref Id, i);
					return true;
				}
			}
		}
		
		return false;
	}
	#endregion






	#region Class
	public class _Menu
	{
		public int                  page_Max;
		/// <summary>
		/// Pages start at 1.
		/// </summary>
		public int                  page     = 1;
		public UI__Menu.Button[]          buttons;

		public Button              button       = new Button();
		public _Text                 _text         = new _Text();

		public class Button
		{
			public _Id         _id          = new _Id();
			public _Sprite_Name _sprite_Name = new _Sprite_Name();
			public _Text       _text        = new _Text();

			/// <summary>
			/// These ids are 0 until Menu__Init assigns them through Order.
			/// </summary>
			public class _Id
			{
				public int communication;
				public int player_List;
				public int invite_Verify;
				public int setting;
				public int room;
				public int disconnect;
				public int number;
			}
			public class _Sprite_Name
			{
				public string communication  = "UI_Menu_Network_Message";
				public string player_List   = "UI_Menu_Multiplay_Player";
				public string invite_Verify   = "UI_Menu_Multiplay_Verify";
				public string setting  = "UI_Menu_Main_Setting";
				public string room     = "UI_Menu_Room";
				public string disconnect     = "UI_Menu_Main_Quit";
			}
			public class _Text
			{
				public string communication  = "Communication";
				public string player_List   = "PLAYER LIST";
				public string invite_Verify = "INVITE VERIFY";
				public string setting  = "SETTING";
				public string room     = "ROOM";
				public string disconnect     = "DISCONNECT";
			}
		}
		public class _Text
		{
			public string title = "MULTIPLAY";
		}
	}
	public class _Setting
	{
		public string title = "SETTING";
		public Bottom_Button bottom_Button = new Bottom_Button();

		public class Bottom_Button
		{
			/// <summary>
			/// The bottom button position is read-only and passed to Bottom when the setting screen
			/// opens.
			/// </summary>
			public readonly float position = 45;
			public string text     = "OK";
		}
	}
	/// <summary>
	/// Invite state: the step ids are assigned in Init__Invite, and the message strings carry a
	/// literal [Player_Name] token.
	/// </summary>
	public class _Invite
	{
		public int page;
		public int page_Max;
		public int step;
		public int progress;

		public string title = "INVITE VERIFY";
		public string text = "PLAYER ";
		public    string       sprite_Name             = "UI_Menu_Main_Profile";


		public _Step        _step        = new _Step();
		public _Message     _message     = new _Message();


		public class _Step
		{
			public int waiting;
			public int send_Data;
			public int send_World;
			public int coming;
		}

		public class _Message
		{
			public Confirm confirm = new Confirm();
			public string  progress = "Sending data to [Player_Name]";
			public string  coming = "[Player_Name] is coming in.";
			public Full    full   = new Full();

			public class Confirm
			{
				/// <summary>
				/// A flag stored next to the invite confirm dialog texts, whose check box text is
				/// "BAN THE PLAYER."
				/// </summary>
				public bool   is_Ban;

				public string title   = "[Player_Name] verify";
				public string content = "Allow [Player_Name] come in?";
				public string check_Box   = "BAN THE PLAYER.";
			}
			public class Full
			{
				public string title   = "Full";
				public string content = "The room is full.";
			}
		}
	}
	#endregion
}
