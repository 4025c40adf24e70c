/*
 * Runs the region-selection step of both the create-world and the join-world flow. _Start records
 * which flow opened it and picks the matching state and title. It then builds the prefab through
 * the menu, configures the menu and shows one flag per server id, with the cursor on the stored
 * choice. Input__Region persists a new choice to PlayerPrefs, while Back and Input__Bottom_Button
 * destroy the prefab and hand control to the previous or next step of the remembered flow. Init
 * has to run first so that the _from ids and sprite_Names exist.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityModule;
using UnityModule.Manager;

public class Network__Single__Multiplayer__World__Region : MyBehaviour {
	public Manager mag;
	public GameObject prefab;
	private GameObject obj;
	[NonSerialized] public Network__Single__Multiplayer__World__Region__Prefab cls;
	/// <summary>
	/// Caller id given to _Start and compared with _from.create to route Back and the bottom
	/// button.
	/// </summary>
	private int from;
	private string[] sprite_Names;

	public _From                 _from       = new _From();
	public _Sprite_Name          _sprite_Name       = new _Sprite_Name();
	public _Text                 _text       = new _Text();
	
	public class _From {
		public int create;
		public int join;
	}
	public class _Sprite_Name {
		public readonly string us_East   = "UI_Network_Multiplay_Region_US_East";
		public readonly string us_West   = "UI_Network_Multiplay_Region_US_West";
		public readonly string canada    = "UI_Network_Multiplay_Region_Canada";
		public readonly string europe    = "UI_Network_Multiplay_Region_Europe";
		public readonly string australia = "UI_Network_Multiplay_Region_Australia";
		public readonly string brazil    = "UI_Network_Multiplay_Region_Brazil";
		public readonly string russia    = "UI_Network_Multiplay_Region_Russia";
		public readonly string china     = "UI_Network_Multiplay_Region_China";
		public readonly string taiwan    = "UI_Network_Multiplay_Region_Taiwan";
		public readonly string japan     = "UI_Network_Multiplay_Region_Japan";
		public readonly string korea     = "UI_Network_Multiplay_Region_Korea";
		public readonly string singapore = "UI_Network_Multiplay_Region_Singapore";
		public readonly string india     = "UI_Network_Multiplay_Region_India";
		public readonly string saudi_Arabia = "UI_Network_Multiplay_Region_Saudi_Arabia";
	}
	public class _Text {
		public Title title = new Title();
		public string select_Server = "SELECT SERVER:";
		public string bottom_Button = "NEXT";

		public class Title {
			public string join = "SELECT REGION";
		}
	}

	public void Init() {
		Init__From();
		Init__Sprite_Name();
	}
	private void Init__From() {
		// create and join get their ids from Order through a shared counter that starts at -1, in
		// this call order.
		int order = -1;
		Order(ref order, ref _from.create);
		Order(ref order, ref _from.join);
	}
	private void Init__Sprite_Name() {
		// The array is sized by the server id count and indexed by each region's server id, so the
		// names line up with the flag index used in Setup.
		sprite_Names = new string[_Network.server.id.number];
		Set(ref sprite_Names[_Network.server.id.us_East],_sprite_Name.us_East);
		Set(ref sprite_Names[_Network.server.id.us_West],_sprite_Name.us_West);
		Set(ref sprite_Names[_Network.server.id.canada],_sprite_Name.canada);
		Set(ref sprite_Names[_Network.server.id.europe],_sprite_Name.europe);
		Set(ref sprite_Names[_Network.server.id.australia],_sprite_Name.australia);
		Set(ref sprite_Names[_Network.server.id.brazil],_sprite_Name.brazil);
		Set(ref sprite_Names[_Network.server.id.russia],_sprite_Name.russia);
		Set(ref sprite_Names[_Network.server.id.china],_sprite_Name.china);
		Set(ref sprite_Names[_Network.server.id.taiwan],_sprite_Name.taiwan);
		Set(ref sprite_Names[_Network.server.id.japan],_sprite_Name.japan);
		Set(ref sprite_Names[_Network.server.id.korea],_sprite_Name.korea);
		Set(ref sprite_Names[_Network.server.id.singapore],_sprite_Name.singapore);
		Set(ref sprite_Names[_Network.server.id.india],_sprite_Name.india);
		Set(ref sprite_Names[_Network.server.id.saudi_Arabia],_sprite_Name.saudi_Arabia);
	}
	
	public void _Start(int From) {
		int         State = 0;
		string      Title = string.Empty;
		Start__State(ref State, ref Title, From);
		
		mag.ui.message.Disable(State, true);
		
		// Instantiate must come before Setup, which reads fields of cls.
		Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.region);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(Title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _text.bottom_Button);
		mag.ui.menu.Bottom_Button_On();
		Active(mag.ui.menu.item_Page_Root, false);
		
		Setup();
		mag.sound.Tap();
	}
	private void Start__State(ref int State, ref string Title, int From) {
		Set(ref from, From);

		// Any From that is not _from.create takes the join branch.
		if (from == _from.create) {
			Set(ref State, _State.network.single._multiplayer.world.create.region);
			Set(ref Title, mag.network.single._multiplayer._text.create_Process.title);
		}
		else {
			Set(ref State, _State.network.single._multiplayer.world.join.region);
			Set(ref Title, _text.title.join);
		}
	}
	private void Instantiate() {
		// cls is assigned only when Term__Instantiate returns true; after a false return, Setup
		// works with the cls from an earlier call.
		if (mag.ui.menu.Term__Instantiate(ref obj, prefab, "Multiplayer__World__Region")) {
			cls = obj.GetComponent<Network__Single__Multiplayer__World__Region__Prefab>();
			cls.Init();
		}
	}
	private void _Destory() {
		if (obj != null) {
			Destroy(cls);
			Destroy(obj);
		}
	}
	
	public void Back() {
		_Destory();
		if (from == _from.create)
			mag.network.single.multiplayer.world.create.configure.Type();
		else
			mag.network.single.multiplayer.world.join.Process();
	}
	public void Close() {
		_Destory();
		mag.ui.menu.Close();
	}
	
	private void Setup() {
		Language_Set(cls.text_Objs, ref cls.text_Labels, _text.select_Server);
		// Flags at indexes below the server id count are shown with their sprite; any extra flag
		// objects are hidden.
		for (int i = 0; i < cls.region_Objs.Length; i++) {
			if (i < _Network.server.id.number) {
				True(cls.region_Objs[i]);
				Sprite_Refresh(ref cls.region_Sprites[i], sprite_Names[i]);
			}
			else
				False(cls.region_Objs[i]);
		}
		Refresh__Cursor();
	}
	private void Refresh__Cursor() {
		// The stored server id must be a valid index into region_Objs, or this throws.
		Parent(cls.cursor_Obj, cls.region_Objs[Global.multiplayer.world.server_Id]);
		ObjReset(cls.cursor_Obj);
	}
	
	public void Input__Region(int Id) {
		// Tapping the flag that is already selected skips the save and the cursor move; for
		// example, with 3 stored, a tap on 3 only plays the tap sound.
		if (Global.multiplayer.world.server_Id != Id) {
			PlayerPrefs_Save(Global._data_Name.multiplayer.world.server_Id, ref Global.multiplayer.world.server_Id, Id);
			Refresh__Cursor();
		}
		mag.sound.Tap();
	}
	
	public void Input__Bottom_Button() {
		_Destory();
		// From create the flow moves on to the setting step; from join it opens room selection and
		// tells it the caller was server selection.
		if (from == _from.create)
			mag.network.single.multiplayer.world.create.configure.Setting();
		else
			mag.network.single.multiplayer.world.join.select_Room._Start(mag.network.single.multiplayer.world.join.select_Room._from.select_Server);
	}
}
