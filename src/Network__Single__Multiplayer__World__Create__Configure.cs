/*
 * Runs the room-creation menu in three steps: room name, room type and password, then settings and
 * a confirmation before connecting. Each step puts its page under the shared menu, sets up that
 * menu, and fills the page from _room. _room is a working copy that is loaded from the saved
 * Global values only on forward entry, so Back keeps what was typed. The keyboard methods wait for
 * done, crop and store the text, then restore the previous state. Confirming saves _room to
 * PlayerPrefs and Global, and then starts the connection through create.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Create__Configure : MyBehaviour {
	#region - Field -
	
	public Manager mag;
	public Network__Multiplayer multi;
	public Network__Single__Multiplayer__World__Create create;
	
	public GameObject		room_Name_Prefab;
	private GameObject		room_Name_Obj;
	/// <summary>
	/// Set by Room_Name__Instantiate from the new page object. It is not serialized, so it is empty
	/// until that step runs.
	/// </summary>
	[System.NonSerialized]
	public Network__Single__Multiplayer__World__Create__Room_Name__Prefab room_Name_Cls;
	
	public GameObject		type_Prefab;
	private GameObject		type_Obj;
	[System.NonSerialized]
	public Network__Single__Multiplayer__World__Create__Type__Prefab type_Cls;
	
	/// <summary>
	/// Holds the in-progress name, type and password. These values reach Global and PlayerPrefs
	/// only in Setting__Confirm__Input__Yes.
	/// </summary>
	public _Room			_room		= new _Room();
	public _Room_Name		_room_Name	= new _Room_Name();
	public _Type			_type		= new _Type();
	public _Setting			_setting	= new _Setting();
	
	#endregion
	
	#region - Methods -
	
	/// <summary>
	/// Type__Back passes Is_Back true, which skips reloading the name from Global, so the name
	/// typed earlier is kept.
	/// </summary>
	public void Room_Name(bool Is_Back = false) {
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.room_Name.main, true);
		
		Room_Name__Instantiate();
		
		mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.create.room_Name);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _room_Name._text.bottom_Button);
		mag.ui.menu.Bottom_Button_On(-1);
		False(mag.ui.menu.item_Page_Root);
		
		Room_Name__Setup(Is_Back);
		
		mag.sound.Tap();
	}
	private void Room_Name__Instantiate() {
		// If the helper returns false, the method returns early, so room_Name_Cls is not
		// reassigned and Init is not run again.
		if(!Term__ObjInstantiate(ref room_Name_Obj, room_Name_Prefab, mag.ui.menu.root, "Multiplayer__World__Create__Room_Name")) return;
		room_Name_Cls = room_Name_Obj.GetComponent<Network__Single__Multiplayer__World__Create__Room_Name__Prefab>();
		room_Name_Cls.Init();
	}
	private void Room_Name__Destory() {
		if(room_Name_Obj != null) {
			// Both Destroy calls sit under the room_Name_Obj null check, so calling this when no
			// page exists does nothing.
			Destroy(room_Name_Cls);
			Destroy(room_Name_Obj);
		}
	}
	public void Room_Name__Back() {
		Room_Name__Destory();
		
		// Leaving the name step backwards exits the wizard to the create process menu rather than
		// to an earlier step.
		mag.network.single.multiplayer.world.create.Process();
	}
	public void Room_Name__Close() {
		Room_Name__Destory();
		
		mag.ui.menu.Close(true);
	}
	private void Room_Name__Setup(bool Is_Back) {
		if(!Is_Back) {
			Set(ref _room.name, Global.multiplayer.world.create.room.name);
		}
		// The page labels get the localized room-name heading, and then the input column shows the
		// current _room.name.
		Language_Set(room_Name_Cls.room_Name_Text_Objs, ref room_Name_Cls.room_Name_Text_Labels, _room_Name._text.room_Name);
		
		Room_Name__Refresh__Column();
	}
	private void Room_Name__Refresh__Column() {
		Label_Text(ref room_Name_Cls.input_Text_Label, _room.name);
	}
	public void Room_Name__Input__Column() {
		mag.ui.Keyboard__Open(_State.network.single._multiplayer.world.create.room_Name.keyboard, TouchScreenKeyboardType.Default, Global.multiplayer.world.create.room.name);
		mag.sound.Tap();
	}
	/// <summary>
	/// Does nothing until the keyboard reports done.
	/// </summary>
	public void Room_Name__Keyboard__Update() {
		if(mag.ui.keyboard.done) {
			// With no input or an unchanged name, the store and refresh are skipped.
			// State__Set__Prev still runs on every done, so the keyboard state is always left.
			if(mag.ui.Term__Keyboard__Inputted() && _room.name != mag.ui.keyboard.text) {
				string _Name = mag.ui.keyboard.text;
				// The typed text is cut by String_Crop_Tail to create._room.name__Length before it
				// is stored.
				String_Crop_Tail(ref _Name, create._room.name__Length);
				Set(ref _room.name, _Name);
				
				Room_Name__Refresh__Column();
			}
			mag.main.State__Set__Prev();
		}
	}
	public void Room_Name__Input__Button_Bottom() {
		Room_Name__Destory();
		
		// Is_Back false means type and password are loaded again from Global on each forward
		// entry, which discards changes made earlier on the Type page.
		Type(false);
	}
	
	public void Type(bool Is_Back = false) {
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.type.main, true);
		
		Type__Instantiate();
		
		mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.create.type);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _type._text.bottom_Button);
		mag.ui.menu.Bottom_Button_On(-1);
		Active(mag.ui.menu.item_Page_Root, false);
		
		Type__Setup(Is_Back);
		
		mag.sound.Tap();
	}
	private void Type__Instantiate() {
		// Unlike the room-name page, this uses the menu's own Term__Instantiate and passes no
		// parent.
		if(!mag.ui.menu.Term__Instantiate(ref type_Obj, type_Prefab, "Multiplayer__World__Create__Type")) return;
		type_Cls = type_Obj.GetComponent<Network__Single__Multiplayer__World__Create__Type__Prefab>();
		type_Cls.Init();
	}
	private void Type__Destory() {
		if(type_Obj != null) {
			Destroy(type_Cls);
			Destroy(type_Obj);
		}
	}
	public void Type__Back() {
		Type__Destory();
		
		// Returns to the name step with Is_Back true, so the working name survives.
		Room_Name(true);
	}
	public void Type__Close() {
		Type__Destory();
		
		mag.ui.menu.Close(true);
	}
	private void Type__Setup(bool Is_Back) {
		if(!Is_Back) {
			Set(ref _room.type,		Global.multiplayer.world.create.room.type);
			Set(ref _room.password,	Global.multiplayer.world.create.room.password);
		}
		Language_Set(type_Cls.title_Text_Objs, ref type_Cls.title_Text_Labels, _type._text.type);
		
		Type__Refresh__Content();
	}
	/// <summary>
	/// With the default texts, a public room gives "[000000]PUBLIC" and "[cea972](ANYONE CAN
	/// JOIN)", each closed with str_BBCode_End. The two parts are joined by str_Spacebar: name
	/// first when the layout is right, description first otherwise.
	/// </summary>
	private void Type__Refresh__Content() {
		string	_Content		= string.Empty;
		string	_Type_Name		= string.Empty;
		string	_Description	= string.Empty;
		
		if(_room.type == Global.multiplayer.world.create.room._type._public) {
			Set(ref _Type_Name, "[000000]" + String_Language_Fix(_type._text._public) + str_BBCode_End);
			
			Set(ref _Description, "[cea972]" + String_Language_Fix(_type._text.anyone) + str_BBCode_End);
			
			Sprite_Refresh(ref type_Cls.button_Lock_Sprite, _type._sprite_Name._lock, 0);
		} else {
			Set(ref _Type_Name, "[000000]" + String_Language_Fix(_type._text._private) + str_BBCode_End);
			
			// Only password_1 goes through String_Language_Fix; the password and password_2 are
			// appended as they are. With password "1234" and the defaults, the text reads
			// "PW1234PW".
			Set(ref _Description, "[cea972]" + String_Language_Fix(_type._text.password_1) + _room.password + _type._text.password_2 + str_BBCode_End);
			
			Sprite_Refresh(ref type_Cls.button_Lock_Sprite, _type._sprite_Name.unlock, 0);
		}
		
		if(Global.layout.direction == MyBehaviour.right) {
			Set(ref _Content, _Type_Name + str_Spacebar + _Description);
		} else {
			Set(ref _Content, _Description + str_Spacebar + _Type_Name);
		}
		
		Language_Set(type_Cls.content_Text_Objs, ref type_Cls.content_Text_Labels, _Content);
	}
	public void Type__Input__Button_Lock() {
		// The test reads the working _room.type. A public room opens the number pad; a private
		// room is switched back to public, its password cleared.
		if(_room.type == Global.multiplayer.world.create.room._type._public) {
			mag.ui.Keyboard__Open(_State.network.single._multiplayer.world.create.type.keyboard, TouchScreenKeyboardType.NumberPad, string.Empty);
		} else {
			Set(ref _room.type, Global.multiplayer.world.create.room._type._public);
			Set(ref _room.password, string.Empty);
			Type__Refresh__Content();
		}
		mag.sound.Tap();
	}
	/// <summary>
	/// If input was cancelled or empty, only the content is redrawn. Any entered text that differs
	/// from the current password makes the room private.
	/// </summary>
	public void Type__Keyboard__Update() {
		if(mag.ui.keyboard.done) {
			if(mag.ui.Term__Keyboard__Inputted()) {
				if(_room.password != mag.ui.keyboard.text) {
					// Example: a public room with an empty password, and the user enters "1234".
					// The text differs from "", so the type becomes private, the password becomes
					// "1234" after cropping to create._room.password__Length, and the content is
					// redrawn. Entering the same password again changes nothing.
					Set(ref _room.type, Global.multiplayer.world.create.room._type._private);
					
					string _Password = mag.ui.keyboard.text;
					String_Crop_Tail(ref _Password, create._room.password__Length);
					Set(ref _room.password, _Password);
					
					Type__Refresh__Content();
				}
			} else {
				Type__Refresh__Content();
			}
			mag.main.State__Set__Prev();
		}
	}
	public void Type__Input__Button_Bottom() {
		Type__Destory();
		
		// The Type page is destroyed first, then control passes to region selection marked as
		// coming from create.
		mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.create);
	}
	
	public void Setting() {
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
		
		// The settings page belongs to multi: multi creates it, fills it and destroys it, and this
		// class only drives the menu around it.
		multi.Setting__Instantiate();
		
		mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.setting);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _setting._text.bottom_Button);
		mag.ui.menu.Bottom_Button_On(-1);
		False(mag.ui.menu.item_Page_Root);
		
		Setting__Setup();
		
		mag.sound.Tap();
	}
	public void Setting__Back() {
		multi.Setting__Destory();
		
		// Back from settings returns to region selection, not to the Type step.
		mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.create);
	}
	public void Setting__Close() {
		multi.Setting__Destory();
		
		mag.ui.menu.Close(true);
	}
	private void Setting__Setup() {
		Language_Set(multi.setting_Cls.text_Objs, ref multi.setting_Cls.text_Labels, mag.network._text.multiplayer.setting.rule);
		// For any language other than English, the label at index MyBehaviour.@dynamic gets its
		// alignment adjusted.
		if(Global.setting.language != _Language.type.english.id) {
			Label_Language_Alignment(ref multi.setting_Cls.text_Labels[MyBehaviour.@dynamic]);
		}
		multi.Setting__Refresh();
	}
	public void Setting__Confirm() {
		mag.ui.message.Confirm(_State.network.single._multiplayer.world.create.setting.confirm, _setting._text.confirm.title, _setting._text.confirm.content);
		
		mag.sound.Tap();
	}
	public void Setting__Confirm__Input__Yes() {
		// Each call stores the working value under its PlayerPrefs key and also writes it into the
		// Global field by ref. Later forward entries to Room_Name and Type therefore start from
		// these values.
		PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.name, ref Global.multiplayer.world.create.room.name, _room.name);
		PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.type, ref Global.multiplayer.world.create.room.type, _room.type);
		PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.password, ref Global.multiplayer.world.create.room.password, _room.password);
		
		// The creating message is shown before Connect__Start, so it is visible while the
		// connection runs.
		mag.ui.message.Info_Content(_State.network.single._multiplayer.world.create.setting.creating, _setting._text.creating, true);
		create.Connect__Start();
	}
	public void Setting__Confirm__Input__No() {
		// Declining returns the message layer to the settings page state.
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
		mag.sound.Tap();
	}
	public void Connect__Creating__Close() {
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
		mag.sound.Tap();
	}
	public void Connect__Fail() {
		// Disconnects from Photon before showing the failure dialog; Connect__Fail__Input__Ok then
		// returns to the settings state.
		PhotonNetwork.Disconnect();
		
		mag.ui.message.OK(_State.network.single._multiplayer.world.create.setting.create_Fail, _setting._text.create_Fail.title, _setting._text.create_Fail.content, mag.ui.message.common.texts.ok);
	}
	public void Connect__Fail__Input__Ok() {
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
		mag.sound.Tap();
	}
	
	#endregion
	
	
	#region - Subclass -
	
	/// <summary>
	/// type is compared against Global.multiplayer.world.create.room._type._public and _private.
	/// </summary>
	public class _Room {
		public string	name;
		public int		type;
		public string	password;
	}
	
	public class _Room_Name {
		public _Text _text = new _Text();
		public class _Text {
			public string room_Name		= "ROOM NAME";
			public string content		= "[Player_Name]'s World";
			public string bottom_Button	= "NEXT";
		}
	}
	
	public class _Type {
		public _Sprite_Name	_sprite_Name	= new _Sprite_Name();
		public class _Sprite_Name {
			public readonly string _lock	= "UI_Network_Multiplay_World_Create_Button_Lock";
			public readonly string unlock	= "UI_Network_Multiplay_World_Create_Button_Unlock";
		}
		public _Text		_text	= new _Text();
		public class _Text {
			public string type			= "TYPE";
			public string _public		= "PUBLIC";
			public string anyone		= "(ANYONE CAN JOIN)";
			public string _private		= "PRIVATE";
			public string password_1	= "PW";
			public string password_2	= "PW";
			public string bottom_Button	= "NEXT";
		}
	}
	
	public class _Setting {
		public _Text		_text	= new _Text();
		public class _Text {
			public string bottom_Button	= "CREATE";
			public string creating		= "ROOM IS CREATING";
			public string create_Success= "CREATE ROOM SUCCESS";
			public Confirm confirm		= new Confirm();
			public class Confirm {
				public string title		= "CREATE ROOM?";
				public string content		= "REALLY TO CREATE ROOM?";
			}
			public Create_Fail create_Fail= new Create_Fail();
			public class Create_Fail {
				public string title		= "FAIL";
				public string content		= "CREATE ROOM FAIL";
			}
		}
	}
	
	#endregion
}
