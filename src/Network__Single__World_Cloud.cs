/*
 * Drives the world cloud hub: a two-button menu leading to share and download, the detail panel
 * prefab, a world title kept under a length cap, and a transfer timer. Init must run before Menu,
 * because Menu__Init creates the button array that Menu__Refresh hands to the menu. The title and
 * the timer are held here as plain state, exposed through public methods for setting and polling.
 */
using System;
using UnityEngine;
using UnityModule;
using UnityModule.Manager;

public class Network__Single__World_Cloud : MyBehaviour {
	public Manager mag;
	public Network__Single__World_Cloud__Share share;
	public Network__Single__World_Cloud__Download download;
	public GameObject detail_Prefab;
	private GameObject detail_Obj;
	[NonSerialized] public Network__Single__World_Cloud__Detail__Prefab detail_Cls;
	
	public _Menu              _menu       = new _Menu();
	public class _Menu {
		public UI__Menu.Button[] buttons;
		public Button          button      = new Button();
		public class Button {
			public _Id            _id         = new _Id();
			public Sprite_Name    sprite_Name = new Sprite_Name();
			public Text           text        = new Text();
			public class _Id {
				public int       share;
				public int       download;
				public int       number;
			}
			public class Sprite_Name {
				public readonly string   share    = "UI_Menu_Network_Cloud_Upload";
				public readonly string   download = "UI_Menu_Network_Cloud_Download";
			}
			public class Text {
				public string   share    = "SHARE";
				public string   download = "DOWNLOAD";
			}
		}
		public _Text              _text       = new _Text();
		public class _Text {
			public string title = "WORLD CLOUD";
		}
	}
	public _Detail                _detail     = new _Detail();
	public class _Detail {
		public          string world_Title    = string.Empty;
		/// <summary>
		/// Maximum title length, passed to String_Crop_Tail whenever the title is set.
		/// </summary>
		public readonly int    world_Title_Length = 30;
	}
	public _Transfer          _transfer   = new _Transfer();
	public class _Transfer {
		public string      path;
		public int         progress;
		public bool        active;
		public float       timer;
		public float       time;
		public Per_Frame   per_Frame = new Per_Frame();
		public class Per_Frame {
			public readonly int upload = 50;
		}
		public _Time       _time = new _Time();
		public class _Time {
			public readonly float screenshot = 20;
			public readonly float txt        = 10;
		}
	}
	public _Zip               _zip        = new _Zip();
	public class _Zip {
		public string path;
		public readonly string filename = "World.zip";
	}
	
	public void Init() {
		Menu__Init();
		download.Init();
	}
	private void Menu__Init() {
		int order = -1;
		Order(ref order, ref _menu.button._id.share);
		Order(ref order, ref _menu.button._id.download);
		// number is ordered after share and download and serves as the button count given to
		// Button__New and Button_2_Set_Array.
		Order(ref order, ref _menu.button._id.number);
		mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);
		Set(ref _menu.buttons[_menu.button._id.share].sprite_Name, _menu.button.sprite_Name.share);
		Set(ref _menu.buttons[_menu.button._id.download].sprite_Name, _menu.button.sprite_Name.download);
		Menu__Init__Text();
	}
	/// <summary>
	/// Public and separate from Menu__Init, so the labels can be written again onto the existing
	/// buttons without rebuilding them.
	/// </summary>
	public void Menu__Init__Text() {
		Set(ref _menu.buttons[_menu.button._id.share].text, _menu.button.text.share);
		Set(ref _menu.buttons[_menu.button._id.download].text, _menu.button.text.download);
	}
	
	public void Menu() {
		mag.ui.message.Disable(_State.network.single.world_Cloud.main);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_2);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_menu._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		Menu__Refresh();
		mag.sound.Tap();
	}
	private void Menu__Refresh() {
		mag.ui.menu.Button_2_Layout_Button_2();
		mag.ui.menu.Button_2_Set_Array(_menu.buttons, _menu.button._id.number);
	}
	
	public void Detail__Instantiate() {
		if (mag.ui.menu.Term__Instantiate(ref detail_Obj, detail_Prefab, "World__Cloud__Detail")) {
			detail_Cls = detail_Obj.GetComponent<Network__Single__World_Cloud__Detail__Prefab>();
			detail_Cls.Init();
		}
	}
	/// <summary>
	/// Destroys only when detail_Obj is set, so a call before Detail__Instantiate, or a second
	/// call, does nothing.
	/// </summary>
	public void Detail__Destory() {
		if (detail_Obj != null) {
			Destroy(detail_Cls);
			Destroy(detail_Obj);
		}
	}
	public void Detail__Close() {
		Detail__Destory();
		mag.ui.menu.Close();
	}
	/// <summary>
	/// Titles set through here are cropped to world_Title_Length (30) characters.
	/// </summary>
	public void Detail__World_Title__Set(string String) {
		Set(ref _detail.world_Title, String);
		String_Crop_Tail(ref _detail.world_Title, _detail.world_Title_Length);
	}
	public void Detail__World_Title__Check() {
		// An empty title gets a default: share's detail content text with the player name key
		// replaced by the account user name, then cropped like any other title.
		if (_detail.world_Title.Length == 0) {
			string tx = share._detail._text.content;
			String_Replace(ref tx, str_Key_Player_Name, Global.account.user_Name);
			Detail__World_Title__Set(tx);
		}
	}
	
	/// <summary>
	/// Each start resets the elapsed time to zero before storing the new duration, so a running
	/// timer is restarted, not extended.
	/// </summary>
	public void Transfer_Timer__Start(float Time_) {
		Zero(ref _transfer.timer);
		Set(ref _transfer.time, Time_);
		True(ref _transfer.active);		
	}
	public void Transfer_Timer__End() {
		Zero(ref _transfer.timer);
		False(ref _transfer.active);
	}
	public bool Term__Transfer_Timer() {
		// This does not clear active; callers end the transfer with Transfer_Timer__End.
		if (Term_Timer(ref _transfer.timer, _transfer.time))
			return true;
		return false;
	}
}
