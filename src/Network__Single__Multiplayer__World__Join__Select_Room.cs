using UnityEngine;
using System;
using System.Collections.Generic;

public class Network__Single__Multiplayer__World__Join__Select_Room : MyBehaviour
{
	/*----------Ready----------*/
	/***Main Manager Components***/
	public Manager mag;
	public Network__Multiplayer multi;
	
	public GameObject			prefab;
	private GameObject			obj;
	[NonSerialized]
	public Network__Single__Multiplayer__World__Join__Prefab cls;
	private int					from;

	public _From _from = new _From();

	public void Init()// At start of game, set Update and Order number of every state.
	{
		int n = -1;

		// Set order number of states.
		Order(ref n, ref _from.quick_Join);
		Order(ref n, ref _from.select_Server);
	}




	/*----------Start----------*/
	public void _Start(int From)
	{
		Set(ref from, From);

		// Disable message state.
		mag.ui.message.Disable(_State.network.single._multiplayer.world.join.select_Room, true);


		// Ready to create instance.
		Instantiate();


		/*----------UI----------*/
		// Open menu UI.
		mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.create.room_Name);
		// Left button type.
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		// Set title texts.
		mag.ui.menu.Title(_text.title, -1);
		// Disable menu bottom bar.
		mag.ui.menu.Bottom_Disable();
		// Disable page title.
		Active(mag.ui.menu.item_Page_Root, false);



		// Select room join setup.
		Setup();

		// Sound.
		mag.sound.Tap();
	}
	private void Instantiate()// Do not repeat the Instantiate.
	{
		if (mag.ui.menu.Term__Instantiate(ref obj, prefab, "Multiplayer__World__Join"))
		{
			// Get class
			cls = obj.GetComponent<Network__Single__Multiplayer__World__Join__Prefab>();
            cls.Init();
		}
	}
	private void _Destory()
	{
		if (obj != null)
		{
			Destroy(cls);
			Destroy(obj);
		}
	}
	public void Back()
	{
		_Destory();
		PhotonNetwork.Disconnect();
		// Return to where this state was started from.
		if (from == _from.quick_Join)
		{
			mag.network.single.multiplayer.world.join.Process();
		}
		else
		{
			mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.join);
		}
	}
	public void Close()
	{
		_Destory();
		PhotonNetwork.Disconnect();
		mag.ui.menu.Close(true);
	}
	public class _Select
	{
		public string name;          // string
		public int    array_Id;      // integer
	}
	public class Room_Info
	{
		public RoomInfo[] arrays;                   // RoomInfo array
		public List<_Room_Info> lists = new List<_Room_Info>();
	}
	public class _Room_Info
	{
		public int     array_Id;
		public RoomInfo info;    // RoomInfo type
	}

	public _Select _select = new _Select();                // Select client(input).
	public Room_Info room_Info = new Room_Info();
	

	// Keyword
	private readonly int   keyword_Length             = 30;    // Max 30letter to input.
	private bool           is_Keyword;
	private string         keyword;                            // String you input.
	private float          keyword_Close_Position_X_Offset = 5;

	// Column
	public _Column_Number _column_Number = new _Column_Number();
	// Sub Class
	public class _Column_Number
	{
		public readonly int standard = 4; // Select room's column count for standard room.
		public readonly int keyword  = 3; // Select room's column count for keyword room(4-1).
		
	}
	// Room Player
	public class _Room_Player
	{
		public Position position = new Position();
		
		public class Position
		{
			public readonly float standard = -8.5f;
			public readonly float offset   = -4;
		}
		
	}
	public _Room_Player      _room_Player = new _Room_Player();
	
	// Page
	private int            page;                               // Page we're in.
	private int            page_Max;                           // Maximum count of pages.
	private int            page_Column;                        // Column number per page.

	// Refresh
	public _Refresh _refresh = new _Refresh();
	public class _Refresh
	{
		public bool	 active;
		public float timer;
		public readonly float time = 15;

	}

	// Text
	public class _Text
	{
		public string title         = "SELECT ROOM";
		public string searching     = "SEARCHING";
		public string connect_Fail  = "CONNECT SERVER FAIL";
		public string no_Room       = "NO ROOM";
		public string button        = "JOIN";
		public Password_Wrong password_Wrong = new Password_Wrong();
		public class Password_Wrong
		{
			public string title   = "WRONG";
			public string content = "THE PASSWORD IS WRONG.";
		}
		public string joining       = "JOINING";
		public Join_Fail  join_Fail = new Join_Fail();
		public class Join_Fail
		{
			public string title   = "FAIL";
			public string content = "JOIN ROOM IS FAILED.";
		}
		public Invite_Rejected invite_Rejected = new Invite_Rejected();
		public class Invite_Rejected
		{
			public string title   = "REJECTED";
			public string content = "YOUR JOIN GIVE REJECTED.";
		}
	}
	public _Text _text = new _Text();
	
	
	private void Setup()
	{
		// Set keyword invalued.
		Keyword_Unlock();
		
		// Set refresh timer invalued, and timer zero.
		False(ref _refresh.active);
		Refresh_Timer_Reset();

		// Ready to connect to region. It relies on network state.
		False(cls.lobby_Player_Root);
		True(cls.message_Root);
		Language_Set(cls.message_Text_Objs, ref cls.message_Text_Labels, _text.searching);
		mag.ui.menu.Page_Disable();// Page Disable.
		Falses(cls.button__Page__Roots);
		False(cls.keyword_Root);
		Falses(cls.column_Objs);
		for (int i = 0; i < cls.column_Objs.Length; i++)
		{
			Language_Set(cls.column_Button_Text_Objs[i], ref cls.column_Button_Text_Labels[i], _text.button);
		}
		False(cls.button_Search_Root);
		mag.multi.photon.Connect_To_Region();
	}
	public void Connect_Fail()
	{
		False(cls.lobby_Player_Root);
		True(cls.message_Root);
		Language_Set(cls.message_Text_Objs, ref cls.message_Text_Labels, _text.connect_Fail);
		mag.ui.menu.Page_Disable();// Page Disable.
		Falses(cls.button__Page__Roots);
		False(cls.keyword_Root);
		Falses(cls.column_Objs);
		False(cls.button_Search_Root);
		PhotonNetwork.Disconnect();
	}
	public void Joined_Lobby()
	{
		// Set refresh timer valid.
		True(ref _refresh.active);
		// Lobby Player.
		Lobby_Player_Refresh();
		// Set room array from PhotonNetwork and make new refresh list.
		Room_Info_Get();
		// Check if room count is higher than zero.
		if (room_Info.lists.Count > 0)
		{
			True(cls.button_Search_Root);
			Room_List_Reset();
		}
		else
		{
			No_Room();
		}
	}
	private void Room_Reset()
	{
		// Set room array from PhotonNetwork and make new refresh list.
		Room_Info_Get();
		// Room lists has item, ready to Refresh room list.
		if (room_Info.lists.Count > 0)
		{
			Room_List_Reset();
		}
		// There is no room lists item, make No Page UI.
		else
		{
			No_Room();
		}
	}
	private void Room_Info_Get()
	{
		// Set room array from PhotonNetwork(All room lists).
		room_Info.arrays = new RoomInfo[PhotonNetwork.GetRoomList().Length];
		for (int i = 0; i < room_Info.arrays.Length; i++)
		{
			room_Info.arrays[i] = PhotonNetwork.GetRoomList()[i];
		}
		// Replace array info to list info.
		room_Info.lists.Clear();
		for (int i = 0; i < room_Info.arrays.Length; i++)
		{
			// Just set array info to list info.
			if (!is_Keyword) // If keyword is false, set every room array to lists.
			{
				Room_Info_Get_Add(i);
			}
			// Set array info to list info, but check the keyword.
			else
			{
				if (room_Info.arrays[i].Name.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0) // If keyword is true, only if contain keyword, set room array to lists.
				{
					Room_Info_Get_Add(i);
				}
			}
		}
	}
	private void Room_Info_Get_Add(int Id)
	{
		// Add nothing to lists, automatically Instantiate _Room_Info.
		room_Info.lists.Add(new _Room_Info());
		// Get last number of lists.
		int n = room_Info.lists.Count - 1;
		// Make new info, then add new info to lists.
		room_Info.lists[n] = new _Room_Info();
		Set(ref room_Info.lists[n].array_Id,  Id);
		room_Info.lists[n].info = room_Info.arrays[Id];
	}
	private void Room_List_Reset()
	{
		False(cls.message_Root);

		Room_List_Page_Max_Set();

		One(ref page);

		Room_List_Refresh();
	}
	private void Room_List_Page_Max_Set()
	{
		// Set page column by is keyword.
		if (!is_Keyword)
		{
			Set(ref page_Column, _column_Number.standard);
		}
		else
		{
			Set(ref page_Column, _column_Number.keyword);
		}
		// Get page max.
		page_Max = 1 + (room_Info.lists.Count - 1) / page_Column;
	}
	private void Room_List_Refresh()
	{
		if (page > page_Max) Set(ref page, page_Max);

		// Page check.
		mag.ui.menu.Page_Check(page, page_Max, cls.button__Page__Roots);

		if (!is_Keyword)
		{
			False(cls.keyword_Root);
		}
		// Keyword.
		else
		{
			True(cls.keyword_Root);
			Label_Text(ref cls.keyword_Label, keyword);
			float x = Mathf.CeilToInt(cls.keyword_Label.width * cls.keyword_Obj.ScaleX()) + keyword_Close_Position_X_Offset;// Apply current scale.
			PosSetX(cls.keyword_Close_Obj, x);
		}
		
		int n = cls.column_Objs.Length - page_Column;
		for (int i = 0; i < cls.column_Objs.Length; i++)
		{
			if (i < n)
			{
				False(cls.column_Objs[i]);
				continue;
			}
			else
			{
				int o = (page - 1) * page_Column + (i - n);
				if (o < room_Info.lists.Count)
				{
					// Active column_i.
					True(cls.column_Objs[i]);
					// Room name.
					Label_Text(ref cls.column_Room_Name_Labels[i], room_Info.lists[o].info.Name);
					// Player count.
					int x = room_Info.lists[o].info.PlayerCount;
					Label_Text(ref cls.column_Player_Labels[i], x.ToString());
					int a = Global.layout.direction;
					float b = (_room_Player.position.standard + _room_Player.position.offset * (x.ToString().Length - 1)) * a;
					PosSetX(cls.column_Player_Sprite_Objs[i], b);
					// World size.
					string y, z;
					y = Convert.ToInt32(room_Info.lists[o].info.customProperties["width" ]).ToString();
					z = Convert.ToInt32(room_Info.lists[o].info.customProperties["height"]).ToString();
					{
						string c = String_Combine_Layout_Direction(y, "*", z);
						Label_Text(ref cls.column_World_Size_Labels[i], c);
						// Lock icon.
						if (Convert.ToInt32(room_Info.lists[o].info.customProperties["type"]) == Global.multiplayer.world.create.room._type._public)
						{
							False(cls.column_Lock_Objs[i]);
						}
						else
						{
							True(cls.column_Lock_Objs[i]);
						}
					}
				}
				else
				{
					// Active column_i.
					False(cls.column_Objs[i]);
				}
			}
		}
	}
	private void No_Room()
	{
		True(cls.message_Root);
		Language_Set(cls.message_Text_Objs, ref cls.message_Text_Labels, _text.no_Room);
		mag.ui.menu.Page_Disable();// Page Disable.
		Falses(cls.button__Page__Roots);
		Falses(cls.column_Objs);
	}
	public void Refresh_Update()
	{
		// Count refresh timer.
		if (Term_Timer(ref _refresh.timer, _refresh.time, true))
		{
			Lobby_Player_Refresh();
			Room_Reset();
		}
	}
	private void Refresh_Timer_Reset()
	{
		Zero(ref _refresh.timer);
	}
	private void Lobby_Player_Refresh()
	{
		True(cls.lobby_Player_Root);
		Label_Text(ref cls.lobby_Player_Number_Label, PhotonNetwork.countOfPlayers.ToString());
	}
	public void Input_Search()// Input : Search.
	{
		// Ready to keyboard state.
		mag.ui.Keyboard__Open(_State.network.single._multiplayer.world.join.search_Keyboard, TouchScreenKeyboardType.ASCIICapable, keyword);
        mag.sound.Tap();
	}
	public void Search_Keyboard_Update()// Search_Keyboard Update();
	{
		// Get keyboard done.
		if (mag.ui.keyboard.done)
		{
			// Check text.
			if (mag.ui.Term__Keyboard__Inputted())
			{
				// Wasn't same with before, make new keyword.
				if (keyword != mag.ui.keyboard.text)
				{
					// keyword.
					True(ref is_Keyword);
                    string a = mag.ui.keyboard.text;

                    String_Crop_Tail(ref a, keyword_Length);

                    Set(ref keyword, a);
					
					Room_Reset();
				}
			}
			// Cancel input by no text.
			else
			{
				Input_Keyword_Close();
			}
			// State back to select multiplayer world.
			mag.main.State__Set(mag.main.state_Prev);
		}
	}
	private void Keyword_Unlock()
	{
		False(ref is_Keyword);
		Set(ref keyword, string.Empty);
	}
	public void Input_Keyword_Close()// Close Keyword.
	{
		Keyword_Unlock();
		Room_Reset();
	}
	public void Input_Page(int Toggle)
	{
		// Page set, and setup to can show room state.
		// Selecting can by clicked when in page.

		// Set refresh timer zero, when click page buttons.
		Refresh_Timer_Reset();
		// Set room array from PhotonNetwork and make new refresh list.
		Room_Info_Get();
		// Set room page maximum.
		Room_List_Page_Max_Set();
		// Page Sum.
		page += Toggle;
		// Refresh room list UI.
		Room_List_Refresh();
		// Sound.
		mag.sound.Tap();
	}
	public void Input_Join(int Id)
	{
		// Set select array id.
		// Set select name.
		int n = cls.column_Objs.Length - page_Column;
		int o = (page - 1) * page_Column + (Id - n);
		Set(ref _select.array_Id, room_Info.lists[o].array_Id);
		Set(ref _select.name,     room_Info.lists[o].info.Name);
		Set(ref Global.multiplayer.world.play.room_Name, _select.name);
		// Check if the room type is public/private.
		if (Convert.ToInt32(room_Info.arrays[_select.array_Id].customProperties["type"]) == Global.multiplayer.world.create.room._type._public)
		{
			// Set type, and init password key.
			Set(ref multi.room.type, Global.multiplayer.world.create.room._type._public);
			Set(ref multi.room.password, string.Empty);
			// Change state.
			Join_Room();
		}
		// Private room, open keyboard.
		else
		{
			Password_Keyboard();
		}
	}
	// Mobile only
	private void Password_Keyboard()
	{
		if (Term_Platform_Mobile())
		{
			Refresh_Timer_Reset();
			mag.ui.Keyboard__Open(_State.network.single._multiplayer.world.join.password_Keyboard, TouchScreenKeyboardType.NumberPad, string.Empty);
		}
        mag.sound.Tap();
	}
	public void Password_Keyboard_Update()
	{
		// Check if the keyboard is done.
		if (mag.ui.keyboard.done)
		{
			if (mag.ui.Term__Keyboard__Inputted())
			{
				// Set type, and input room id, password: the host checks it on the join request.
				Set(ref multi.room.type, Global.multiplayer.world.create.room._type._private);
				Set(ref multi.room.password, mag.ui.keyboard.text);
				// Change state.
				Join_Room();
			}
			// Cancel input by no text.
			else
			{
				mag.main.State__Set__Prev();
			}
		}
	}
	private void Password_Wrong()
	{
		mag.ui.message.OK(_State.network.single._multiplayer.world.join.password_Wrong, _text.password_Wrong.title, _text.password_Wrong.content, mag.ui.message.common.texts.ok);
	}
	public void Input_Password_Wrong_Ok()
	{
		// Disable message.
		mag.ui.message.Disable(_State.network.single._multiplayer.world.join.select_Room, true);
		// Sound.
		mag.sound.Tap();
	}
	private void Join_Room()
	{
		mag.main.State__Set(_State.network.single._multiplayer.world.join.invite);
		PhotonNetwork.JoinRoom(_select.name);
		Zero(ref mag.ui.loading._progress.timer);
		mag.ui.message.Progress(_text.joining, true);
		mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);
		// Sound.
		mag.sound.Tap();
	}
	public void Invite_Update()
	{
		// Loading.
		mag.ui.loading.Progress_Run();
	}
	public void Join_Room_Success()
	{
		// Send name and password (empty in a public room) to server for client check.
		mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.invite_Verify, String_Merge(new string[] { Global.account.user_Name, multi.room.password }, "¦"));
	}
	public void Join_Room_Fail()
	{
		mag.ui.message.OK(_State.network.single._multiplayer.world.join.join_Fail, _text.join_Fail.title, _text.join_Fail.content, mag.ui.message.common.texts.ok);
	}
	public void Input_Join_Room_Fail_Ok()
	{
		// Disable state.
		mag.ui.message.Disable(_State.network.single._multiplayer.world.join.select_Room, true);
		// Rebuild room list.
		Room_Reset();
		// Sound.
		mag.sound.Tap();
	}
	public void Input_Join_Cancel()
	{
		// Send client user_name of cancel to server.
		mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.invite_Cancel, string.Empty);
		// Exit to return of state.
		PhotonNetwork.LeaveRoom(true);
		// Disable state.
		mag.ui.message.Disable(_State.network.single._multiplayer.world.join.select_Room, true);
		// Rebuild room list.
		Room_Reset();
		// Sound.
		mag.sound.Tap();
	}
	public void Invite_Rejected__Receive(string Data)
	{
		string[] values = String_Resolve(Data, '¦');
		if (PhotonNetwork.playerName == values[0])
		{
			// A second value is the host's answer to a wrong password.
			if (values.Length > 1)
				mag.ui.message.OK(_State.network.single._multiplayer.world.join.invite_Rejected, _text.password_Wrong.title, _text.password_Wrong.content, mag.ui.message.common.texts.ok);
			else
				mag.ui.message.OK(_State.network.single._multiplayer.world.join.invite_Rejected, _text.invite_Rejected.title, _text.invite_Rejected.content, mag.ui.message.common.texts.ok);
			// Leave room now.
			PhotonNetwork.LeaveRoom(true);
		}
	}
	public void Input_Invite_Rejected_Ok()
	{
		// Disable state.
		mag.ui.message.Disable(_State.network.single._multiplayer.world.join.select_Room, true);
		// Rebuild room list.
		Room_Reset();
		// Sound.
		mag.sound.Tap();
	}
	public void Invite_Pass__Receive(string Data)
	{
		if (PhotonNetwork.playerName == Data)
		{
			mag.ui.message.Progress(mag.network.single.multiplayer.join._message.data_Transfer, false);
			// Delete the auto save before receiving world data.
			mag.data.delete._Start(mag.data._key.id.auto_Save, mag.data.delete.__state.multiplay_World_Join);

			// Disable bgm.
			mag.sound.Bgm__Gameplay__Stop();
			mag.bg.Sound__Disable();
		}
	}
	public void Data_Transfer_Ready()
	{
		mag.main.State__Set(_State.network.single._multiplayer.world.join.data_Transfer);

		// Send account data.
		List<string> a = new List<string>();
		a.Add(Bool__To__String(Global.account.is_Logined));
		a.Add(Global.account.elvito_Id);
		a.Add(Global.account.register_Date);
		a.Add(Global.account.portrait);
		a.Add(Global.account.introduce);
		a.Add(Global.account.user_Name);
		a.Add(Global.account.gender.ToString());
		a.Add(Global.account.birthday.day.ToString());
		a.Add(Global.account.birthday.month.ToString());
		a.Add(Global.account.birthday.year.ToString());
		mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_Account_Send, String_Merge(a, "¦"));
	}
	public void Data__World_Size__Receive(string Data)// Instead of receive invite information.
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target    = values[n]; n++;
		string Data_Size = values[n]; n++;
		if (PhotonNetwork.playerName == Target)
		{
			// Receive world size and save it before receive block data.
			Set(ref mag.data._key.directory.path, mag.data.Directory__New(mag.data._key.id.auto_Save));
			Directory_Create(_Path.local.save);
			Directory_Create(mag.data._key.directory.creation);
			Directory_Create(mag.data._key.directory.world);
			Directory_Create(mag.data._key.directory.path);
			string path = mag.data.File__Path__World_Size(mag.data._key.id.auto_Save);
			File_Write_Text(path, Data_Size);
			// Request player position.
			mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_Position_Request, string.Empty);
		}
	}
	public void Data__Position__Receive(string Data)
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target        = values[n]; n++;
		string Data_Position = values[n]; n++;
		if (PhotonNetwork.playerName == Target)
		{
			// Receive position.
			string path = mag.data.File__Path__Player_Position(mag.data._key.id.auto_Save);
			File_Write_Text(path, Data_Position);
			// Request background.
			mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_Background_Request, string.Empty);
		}
	}
	public void Data__Background__Receive(string Data)
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target      = values[n]; n++;
		int    Data_Number = String__To__Int(values[n]); n++;
		if (PhotonNetwork.playerName == Target)
		{
			// Receive background.
			string path = mag.data.File__Path__Background(mag.data._key.id.auto_Save);
			mag.data.File__Save__Int(Data_Number, path);
			// Request period.
			mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_Period_Request, string.Empty);
		}
	}
	public void Data__Period__Receive(string Data)
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target      = values[n]; n++;
		int    Data_Number = String__To__Int(values[n]); n++;
		if (PhotonNetwork.playerName == Target)
		{
			// Receive period.
			string path = mag.data.File__Path__Period(mag.data._key.id.auto_Save);
			mag.data.File__Save__Int(Data_Number, path);
			// Request weather.
			mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_Weather_Request, string.Empty);
		}
	}
	public void Data__Weather__Receive(string Data)
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target      = values[n]; n++;
		int    Data_Number = String__To__Int(values[n]); n++;
		if (PhotonNetwork.playerName == Target)
		{
			// Receive weather.
			string path = mag.data.File__Path__Weather(mag.data._key.id.auto_Save);
			mag.data.File__Save__Int(Data_Number, path);
			
			// Last data, send dressing.
			Data_Dressing_Send();
		}
	}
	private void Data_Dressing_Send()
	{
		// Save block data right now.
		mag.data.Save__Block_Slot();
		// Save dressing data right now.
		mag.data.Save__Dressing();
		// Set path using auto save data.
		string path = mag.data.File__Path__Dressing(mag.data._key.id.auto_Save);
		Set(ref mag.network.single.multiplayer.join._data_Transfer.data, File_Read_Text(path));
		mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_Dressing_Send, mag.network.single.multiplayer.join._data_Transfer.data);
	}
	
	public void Data__World__Start__Receive(string Data)
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target               = values[n]; n++;
		int    Data_Progress_Length = String__To__Int(values[n]); n++;
		if (PhotonNetwork.playerName == Target)
		{
			mag.ui.loading.Progress_New(mag.ui.loading.types.flower, Data_Progress_Length);
			Zero(ref mag.network.single.multiplayer.join._data_Transfer.progress);
			mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.data_World_Start, string.Empty);
		}
	}

	public void Data__World__Receive(string Data)// About world block data transfer.
	{
		int n = 0;
		string[] values = String_Resolve(Data, '¦');
		string Target     = values[n]; n++;
		string Data_Name  = values[n]; n++;
		string Data_Block = values[n]; n++;
		// Set data and store a block data conpletly.
		if (PhotonNetwork.playerName == Target)
		{
			// Set paths.
			string path = mag.data._key.directory.path + str_Symbol_Slash + Data_Name;
			if (!Path_Inside(mag.data._key.directory.path, path)) return;
			// Save block data right now after receiving world data.
			File_Write_Text(path, Data_Block);
			mag.network.single.multiplayer.join._data_Transfer.progress++;
			mag.ui.loading.Progress_Set_Refresh(mag.network.single.multiplayer.join._data_Transfer.progress);
			// Transfer complete, state init() should be on.
			if (mag.network.single.multiplayer.join._data_Transfer.progress >= mag.ui.loading.progress_Max)
			{
				Set(ref Global.multiplayer.traverse.state, Global.multiplayer.traverse.__state.client.world);
				mag.ui.loading.In(mag.ui.loading.states.traverse);
			}
		}
	}
	private bool Path_Inside(string Base, string Target_Path)
	{
		try
		{
			string root = System.IO.Path.GetFullPath(Base).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			string full = System.IO.Path.GetFullPath(Target_Path);
			return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
		}
		catch (Exception)
		{
			return false;
		}
	}
	public void Traverse()
	{
		// Set state to gameplay.
		Set(ref multi.__network.state, multi.__network._state.client);
		Set(ref multi.__network.type,  multi.__network._type.world);
		// Refresh Network icon.
		mag.ui.gameplay.Network__Refresh();
		multi.Multiplayer__Start();
		// Ready to init().
		mag.multi.world.transfer.Send_Server(mag.multi.world.method.single.init_Complete, string.Empty);
	}
	//-----------------------------------------------
	// Structures
	//-----------------------------------------------
	public class _From
	{
		//  Order     Property
		// ---------+----------
		     public int   quick_Join;
		     public int   select_Server;
	}
	//-----------------------------------------------
}
