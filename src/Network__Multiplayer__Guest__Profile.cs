/*
 * Shows the profile card of the guest at index select in mag.guest.guests: name, online status,
 * animated character and buttons for adding a friend, opening details, kicking and giving candy.
 * Init must run first to allocate __user.detail and dressing_Id. _Start builds the prefab and
 * menu. Setup copies the guest's account fields into a string array laid out like a stored local
 * user, parses it into __user.detail and places the buttons by network type and server mode.
 * Refresh then draws the character, and Image__Update animates it. Kicking goes through a confirm
 * dialog whose Yes handler drops, bans and announces the removal of the guest.
 */
using System;
using UnityEngine;

public class Network__Multiplayer__Guest__Profile : MyBehaviour
{
	/// <summary>
	/// The guest as this menu sees it: login flag, raw string fields and the parsed account record.
	/// </summary>
	public class __User
	{
		public bool is_Logined;

		/// <summary>
		/// Indexed by mag.account.local.__user._id so User__Set__From_Local can parse it like a
		/// stored local user; also reused to load user_Select for a friend request.
		/// </summary>
		public string[] Datas;

		public Network__Account__Manager.___User detail = new Network__Account__Manager.___User();
	}

	public Manager mag;

	public Network__Multiplayer multi;

	public GameObject prefab;

	/// <summary>
	/// The instantiated prefab; _Destory checks it before destroying anything.
	/// </summary>
	private GameObject obj;

	[NonSerialized]
	public Network__Multiplayer__Guest__Profile__Prefab cls;

	public __User __user = new __User();

	[NonSerialized]
	public int select;

	[NonSerialized]
	public int[] dressing_Id;

	public UI__Menu__Dressing._Animation _animation = new UI__Menu__Dressing._Animation();

	public _Text _text = new _Text();

	public class _Text
	{
		public class _Kick
		{
			public class Confirm
			{
				public string title = "Kick [Player_Name] ?";

				public string content = "Really to kick [Player_Name] ?";
			}

			public Confirm confirm = new Confirm();
		}

		public string title = "GUEST";

		public string add_Friend = "Add Friend";

		public string detail = "Detail";

		public string kick = "KICK";

		public string give = "GIVE";

		public _Kick _kick = new _Kick();
	}

	public _Layout _layout = new _Layout();

	public class _Layout
	{
		public class Button
		{
			/// <summary>
			/// Horizontal offset for the kick and give buttons, scaled by layout direction and
			/// mirrored with Opposite in Setup.
			/// </summary>
			public float position_X_Offset = 27f;
		}

		public Button button = new Button();
	}

	public void Init()
	{
		// Both allocations are needed before _Start, since Setup writes into __user.detail and
		// dressing_Id.
		mag.account.User__New(ref __user.detail);
		dressing_Id = new int[_Dressing._type.number];
	}

	public void _Start()
	{
		mag.ui.message.Disable(_State.network.multiplayer.common.menu.guest_Profile, true);
		Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.guest_Profile);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		False(mag.ui.menu.item_Page_Root);
		Setup();
		mag.sound.Tap();
	}

	private void Instantiate()
	{
		// Only when Term__ObjInstantiate reports success are cls fetched, initialised and given a
		// character image at menu depth.
		if (Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Guest_Profile"))
		{
			cls = obj.GetComponent<Network__Multiplayer__Guest__Profile__Prefab>();
			cls.Init();
			mag.character.sprite.Image__Instantiate(ref cls.image_Pivot, ref cls.image_Obj, ref cls.image);
			mag.character.sprite.Depth__Menu(ref cls.image);
		}
	}

	public void _Destory()
	{
		// The obj check lets this be called when nothing was instantiated.
		if (obj != null)
		{
			UnityEngine.Object.Destroy(cls);
			UnityEngine.Object.Destroy(obj);
		}
	}

	public void Back()
	{
		_Destory();
		multi.Player_List();
	}

	public void Close()
	{
		_Destory();
		mag.ui.menu.Close(true);
	}

	private void Setup()
	{
		// With select out of range, only the dressing is zeroed; __user keeps whatever the
		// previous guest left in it.
		if (mag.guest.guests.Count > select)
		{
			Active(ref __user.is_Logined, mag.guest.guests[select].account.is_Logined);
			__user.Datas = new string[mag.account.local.__user._id.number];
			Set(ref __user.Datas[mag.account.local.__user._id.elvito_Id], mag.guest.guests[select].account.elvito_Id);
			Set(ref __user.Datas[mag.account.local.__user._id.date_register], mag.account.DateTime__Array_To_MySql(mag.guest.guests[select].account.date_Register));
			// Last online is stamped with the current system time in MySQL format, as is
			// date_Update below.
			Set(ref __user.Datas[mag.account.local.__user._id.date_last_online], mag.account.DateTime__System_To_MySql());
			Set(ref __user.Datas[mag.account.local.__user._id.portrait], _Portrait.Id_To_String(mag.guest.guests[select].account.portrait));
			Set(ref __user.Datas[mag.account.local.__user._id.user_Name], mag.guest.guests[select].account.user_Name);
			Set(ref __user.Datas[mag.account.local.__user._id.gender], _User.Gender__Id_To_String(mag.guest.guests[select].account.gender));
			Set(ref __user.Datas[mag.account.local.__user._id.birthday.year], mag.guest.guests[select].account.birthday.year.ToString());
			Set(ref __user.Datas[mag.account.local.__user._id.birthday.month], mag.guest.guests[select].account.birthday.month.ToString());
			Set(ref __user.Datas[mag.account.local.__user._id.birthday.day], mag.guest.guests[select].account.birthday.day.ToString());
			Set(ref __user.Datas[mag.account.local.__user._id.introduce], mag.guest.guests[select].account.introduce);
			// The custom name field is filled with the guest's user name.
			Set(ref __user.Datas[mag.account.local.__user._id.custom_Name], mag.guest.guests[select].account.user_Name);
			Set(ref __user.Datas[mag.account.local.__user._id.date_Update], mag.account.DateTime__System_To_MySql());
			// Setup__User_Name and the friend-list checks read the parsed detail, so this must
			// come before them.
			mag.account.User__Set__From_Local(ref __user.detail, __user.Datas);
			Sets(ref dressing_Id, mag.guest.guests[select].dressing_Id);
		}
		else
		{
			Zeros(ref dressing_Id);
		}
		Language_Set(cls.add_Friend_Text_Objs, ref cls.add_Friend_Text_Labels, _text.add_Friend);
		Language_Set(cls.detail_Text_Objs, ref cls.detail_Text_Labels, _text.detail);
		Setup__User_Name();
		if (__user.is_Logined)
		{
			// Status dot is green for a logged-in guest, grey otherwise.
			Sprite_Color(ref cls.status_Sprite, _Palette._green.a._3);
		}
		else
		{
			Sprite_Color(ref cls.status_Sprite, _Palette._grey._50);
		}
		Setup__Add_Friend();
		Language_Set(cls.button_Kick_Text_Objs, ref cls.button_Kick_Text_Labels, _text.kick);
		Language_Set(cls.button_Give_Candy_Text_Objs, ref cls.button_Give_Candy_Text_Labels, _text.give);
		int direction = Global.layout.direction;
		// World network: no give button, and kick, in server mode only, sits at offset times
		// direction. Other types put kick at the mirrored offset and give at the plain one, e.g.
		// offset 27 and direction 1 place give at 27 and kick at -27.
		if (multi.__network.type == multi.__network._type.world)
		{
			Active(multi.guest_Profile.cls.button_Give_Candy_Obj, false);
			if (multi.Term_Server_Mode())
			{
				Active(multi.guest_Profile.cls.button_Kick_Obj, true);
				PosSetX(multi.guest_Profile.cls.button_Kick_Obj, _layout.button.position_X_Offset * (float)direction);
			}
			else
			{
				Active(multi.guest_Profile.cls.button_Kick_Obj, false);
			}
		}
		else
		{
			if (multi.Term_Server_Mode())
			{
				Active(multi.guest_Profile.cls.button_Kick_Obj, true);
				PosSetX(multi.guest_Profile.cls.button_Kick_Obj, MyExtension.Opposite(_layout.button.position_X_Offset) * (float)direction);
			}
			else
			{
				Active(multi.guest_Profile.cls.button_Kick_Obj, false);
			}
			Active(multi.guest_Profile.cls.button_Give_Candy_Obj, true);
			PosSetX(multi.guest_Profile.cls.button_Give_Candy_Obj, _layout.button.position_X_Offset * (float)direction);
		}
		Refresh();
	}

	public void Setup__User_Name()
	{
		// The name label is only set on a world network with a valid select.
		if (multi.__network.type == multi.__network._type.world && mag.guest.guests.Count > select)
		{
			Language_Set(cls.name_Text_Objs, ref cls.name_Text_Labels, __user.detail.user_Name, dynamic);
		}
	}

	public void Setup__Add_Friend()
	{
		if (Term__Add_Friend__Active())
		{
			True(cls.add_Friend_Root);
			// Active but not On means one side is not logged in: the button stays visible but
			// grey, and Input__Add_Friend ignores it.
			if (Term__Add_Friend__On())
			{
				Labels_Color(ref cls.add_Friend_Text_Labels, _Palette.white);
				Sprites_Color(ref cls.add_Friend_Bg_Sprites, _Palette._green.a._3);
			}
			else
			{
				Labels_Color(ref cls.add_Friend_Text_Labels, _Palette._grey._30);
				Sprites_Color(ref cls.add_Friend_Bg_Sprites, _Palette._grey._50);
			}
		}
		else
		{
			False(cls.add_Friend_Root);
		}
	}

	private bool Term__Add_Friend__Active()
	{
		// Hidden only when both accounts are logged in and the guest is already a friend; any
		// offline case leaves it visible.
		if (Term__Add_Friend__On() && mag.account.local.Term__User__In__Friend_List(__user.detail.elvito_Id))
		{
			return false;
		}
		return true;
	}

	private bool Term__Add_Friend__On()
	{
		if (Global.account.is_Logined && __user.is_Logined)
		{
			return true;
		}
		return false;
	}

	private void Refresh()
	{
		// Face and blink reset to their standard start (step 1, timer 0) before each redraw.
		Set(ref mag.ui.menu.image.face.direction, _Dressing._face.direction.standard);
		Set(ref mag.ui.menu.image.face.sprite_Name.eyes, _Dressing._face.eyes.state.standard);
		Set(ref mag.ui.menu.image.face.sprite_Name.nose, _Dressing._face.nose.standard);
		Set(ref mag.ui.menu.image.face.sprite_Name.beard, _Dressing._face.beard.state.standard);
		Set(ref mag.ui.menu.image.face.sprite_Name.mouth, _Dressing._face.mouth.state.standard);
		One(ref mag.ui.menu.image.blink.step);
		Zero(ref mag.ui.menu.image.blink.timer);
		Image__Refresh();
		mag.character.sprite.Menu__Head__Refresh(ref cls.image.head, dressing_Id);
	}

	private void Image__Refresh()
	{
		// The character is drawn in the idle standard state using the guest's body and handheld
		// dressing.
		mag.character.sprite._Set(ref cls.image, mag.character.image.state.Image(mag.character.state._id.idle.standard, dressing_Id[_Dressing._type.body], dressing_Id[_Dressing._type.handheld]), mag.character.state._id.idle.standard, dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
		mag.character.sprite.handheld.Depth(ref cls.image, dressing_Id[_Dressing._type.handheld], mag.character.state._id.idle.standard, true);
		// Writes the animation type, timer and arm angles into _animation, which Image__Update
		// reads on each call.
		mag.character.state.standard.ground.Idle__Standard__Animation__Setup(cls.image, dressing_Id, ref _animation.type, ref _animation.timer, ref _animation.arm.right.root.angle, ref _animation.arm.right.lower.angle, ref _animation.arm.left.root.angle, ref _animation.arm.left.lower.angle);
	}

	/// <summary>
	/// Needs Refresh to have run first, as it reads cls.image and the values Refresh put into
	/// _animation.
	/// </summary>
	public void Image__Update()
	{
		mag.character.state.common.Blink_Run(ref cls.image.head, ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.face.direction, dressing_Id);
		mag.character.state.standard.ground.Idle__Standard__Animation__Run(cls.image, _animation.type, ref _animation.timer, _animation.arm.right.root.angle, _animation.arm.right.lower.angle, _animation.arm.left.root.angle, _animation.arm.left.lower.angle);
		mag.character.sprite.handheld.Animation_Update(ref cls.image, dressing_Id);
	}

	public void Input__Add_Friend()
	{
		if (Term__Input__Add_Friend())
		{
			// The guest's raw data is loaded into mag.account.user_Select before the menu is
			// destroyed and the request submitted as coming from the guest profile.
			mag.account.User__Set__From_Local(ref mag.account.user_Select, __user.Datas);
			_Destory();
			mag.account.add_Friend.Submit(mag.account.add_Friend._submit._from.guest_Profile);
		}
	}

	private bool Term__Input__Add_Friend()
	{
		// Same test as a green button: both sides logged in and the guest not yet a friend.
		if (Term__Add_Friend__On() && !mag.account.local.Term__User__In__Friend_List(__user.detail.elvito_Id))
		{
			return true;
		}
		return false;
	}

	public void Input__Detail()
	{
		// The detail view reads select, which is left unchanged here.
		_Destory();
		multi.guest_Detail._Start();
	}

	public void Input__Kick()
	{
		Kick_Confirm();
	}

	public void Input__Give_Candy()
	{
		_Destory();
		multi.give_Candy._Start(false);
	}

	private void Kick_Confirm()
	{
		// Only on a multiplayer world with a valid select; the tap sound plays either way.
		if (multi.Term_Multiplay_World() && mag.guest.guests.Count > multi.guest_Profile.select)
		{
			string player_Name = mag.guest.guests[multi.guest_Profile.select].account.user_Name;
			string title = multi.guest_Profile._text._kick.confirm.title;
			// The placeholder key str_Key_Player_Name is replaced with the guest's user name in
			// both title and content.
			String_Replace(ref title, str_Key_Player_Name, player_Name);
			string content = multi.guest_Profile._text._kick.confirm.content;
			String_Replace(ref content, str_Key_Player_Name, player_Name);
			mag.ui.message.Confirm(_State.network.multiplayer.common.menu.kick_Confirm, title, content, dynamic);
		}
		mag.sound.Tap();
	}

	public void Kick_Confirm__Input__Yes()
	{
		if (multi.Term_Multiplay_World() && mag.guest.guests.Count > multi.guest_Profile.select)
		{
			// Uses the guest's name, which also identifies the server's client, the ban entry and
			// both messages, not the account user name.
			string name = mag.guest.guests[multi.guest_Profile.select].name;
			int Index = 0;
			// Term_Have_Client returns the matching client's position through Index.
			if (multi.server.Term_Have_Client(ref Index, name))
			{
				// With one client or fewer the list is cleared; otherwise the found one is
				// removed, e.g. clients [a, b] with Index 1 leaves [a].
				if (multi._name.clients.Count <= 1)
				{
					multi._name.clients.Clear();
				}
				else
				{
					multi._name.clients.RemoveAt(Index);
				}
			}
			// The name is banned even if no client matched, then the kick is sent, the guest
			// removed locally and the removal broadcast, in that order.
			multi._name.banneds.Add(name);
			mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.kick, name);
			mag.guest.Remove(name);
			mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.remove, name);
			Kick_Confirm__End();
		}
		mag.sound.Tap();
	}

	private void Kick_Confirm__End()
	{
		_Destory();
		// Returns to the player list if guests remain, otherwise to the server menu.
		if (mag.guest.Term_Have_Guest(0))
		{
			multi.Player_List();
		}
		else
		{
			multi.server.Menu(1);
		}
	}

	public void Kick_Confirm__Input__No()
	{
		// Choosing No puts the message state back to guest_Profile, so the profile stays open.
		mag.ui.message.Disable(_State.network.multiplayer.common.menu.guest_Profile, true);
		mag.sound.Tap();
	}
}
