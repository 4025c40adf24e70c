/*
 * Shows the join menu as a two-button page: quick join or server selection. Init must run before
 * Process, because Process__Init builds the button array that Process__Setup hands to the menu.
 * Quick join goes straight to room selection, while server selection opens region selection marked
 * as coming from join.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Join : MyBehaviour {
	#region - Field -
	
	public Manager mag;
	public Network__Single__Multiplayer__World__Join__Select_Room select_Room;
	
	public _Process _process = new _Process();
	
	#endregion
	
	#region - Methods -
	
	public void Init() {
		Process__Init();
		select_Room.Init();
	}
	private void Process__Init() {
		// _Order starts at -1, and number is passed to Order last; number then sizes the array in
		// Button__New.
		int _Order = -1;
		Order(ref _Order, ref _process.button._id.quick_Join);
		Order(ref _Order, ref _process.button._id.select_Server);
		Order(ref _Order, ref _process.button._id.number);
		mag.ui.menu.Button__New(ref _process.buttons, _process.button._id.number);
		Set(ref _process.buttons[_process.button._id.quick_Join].sprite_Name,	_process.button._sprite_Name.quick_Join);
		Set(ref _process.buttons[_process.button._id.select_Server].sprite_Name,	_process.button._sprite_Name.select_Server);
		
		Process__Init__Text();
	}
	/// <summary>
	/// Sets only the labels, so calling it again rewrites the text on the existing buttons.
	/// </summary>
	public void Process__Init__Text() {
		Set(ref _process.buttons[_process.button._id.quick_Join].text,	_process.button._text.quick_Join);
		Set(ref _process.buttons[_process.button._id.select_Server].text,	_process.button._text.select_Server);
	}
	public void Process() {
		mag.ui.message.Disable(_State.network.single._multiplayer.world.join.process, true);
		// The three-button menu is used, switched to its two-button layout in Process__Setup.
		mag.ui.menu.Enable(mag.ui.menu._id.button_3);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_process._text.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		
		Process__Setup();
		
		mag.sound.Tap();
	}
	private void Process__Setup() {
		mag.ui.menu.Button_3_Layout_Button_2();
		mag.ui.menu.Button_3_Set_Array(_process.buttons, _process.button._id.number);
		mag.ui.menu.Button_3__Prompt__Disable();
	}
	public void Process__Input__Quick_Join() {
		// Room selection is started with the quick-join origin, taken from the select_Room field.
		mag.network.single.multiplayer.world.join.select_Room._Start(select_Room._from.quick_Join);
	}
	public void Process__Input__Select_Server() {
		mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.join);
	}
	
	#endregion
	
	
	#region - Subclass -
	
	public class _Process {
		public UI__Menu.Button[] buttons;
		public Button button = new Button();
		public class Button {
			public _Id _id = new _Id();
			public class _Id {
				public int quick_Join;
				public int select_Server;
				public int number;
			}
			public _Sprite_Name _sprite_Name = new _Sprite_Name();
			public class _Sprite_Name {
				public readonly string quick_Join	= "UI_Menu_Network_Quick";
				public readonly string select_Server	= "UI_Menu_Main_World";
			}
			public _Text _text = new _Text();
			public class _Text {
				public string quick_Join	= "Quick Join";
				public string select_Server= "Select a Server";
			}
		}
		public _Text _text = new _Text();
		public class _Text {
			public string title			= "JOIN";
		}
	}
	
	#endregion
}
