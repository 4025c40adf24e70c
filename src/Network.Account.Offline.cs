/*
 * Builds and shows the account menu used while logged out, which has Login and Sign Up buttons.
 * Init assigns the button indices, sizes the button array from number, and sets sprites and texts.
 * _Start configures the menu, and Refresh lays out the two buttons. Close returns to the menu of
 * whichever of single, server or client mode is active.
 */
using UnityEngine;

public class Network__Account__Offline : MyBehaviour
{
	// 모듈.
	public Manager mag;

	////////////////////////////////////////////////////////////////// Data.

	// 메뉴.
	public _Menu _menu = new _Menu();
	public class _Menu
	{
		public UI__Menu.Button[] buttons;

		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int login;		// 로그인.
				public int sign_Up;		// 회원 가입.

				/// <summary>
				/// Assigned last in Init, after login and sign_Up, and used as the button count.
				/// </summary>
				public int number;
			}

			public _Sprite_Name _sprite_Name = new _Sprite_Name();
			public class _Sprite_Name
			{
				public readonly string login	= "UI_Menu_Main_Profile";
				public readonly string sign_Up	= "UI_Menu_Icon_Sign_Up";
			}

			public _Text _text = new _Text();
			public class _Text
			{
				public string login		= "Login";
				public string sign_Up	= "Sign Up";
			}
		}

		public _Text _text = new _Text();
		public class _Text
		{
			public string title = "ACCOUNT";
		}
	}

	////////////////////////////////////////////////////////////////// Init.

	// 초기화.
	public void Init()
	{
		int order = -1;

		Order(ref order,	ref _menu.button._id.login);
		Order(ref order,	ref _menu.button._id.sign_Up);
		// Must come after the two button ids so that number follows them. Button__New then uses it
		// as the array size.
		Order(ref order,	ref _menu.button._id.number);

		// 메뉴.
		mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);

		// Button__New must run first, because these writes index into the array it creates.
		Set(ref _menu.buttons[_menu.button._id.login].	sprite_Name,	_menu.button._sprite_Name.login);
		Set(ref _menu.buttons[_menu.button._id.sign_Up].sprite_Name,	_menu.button._sprite_Name.sign_Up);

		// Texts are set in the public Init__Text so they can be reapplied without rebuilding the
		// buttons.
		Init__Text();
	}

	// 초기화.
	public void Init__Text()
	{
		// 메뉴.
		Set(ref _menu.buttons[_menu.button._id.login].	text,			_menu.button._text.login);
		Set(ref _menu.buttons[_menu.button._id.sign_Up].text,			_menu.button._text.sign_Up);
	}

	////////////////////////////////////////////////////////////////// Offline.

	// 시작.
	public void _Start()
	{
		mag.ui.message.Disable(_State.network.account.offline, true);
		mag.ui.gameplay.Enable(false);

		mag.ui.menu.Enable(mag.ui.menu._id.button_2);

		mag.ui.menu.Button_Close(mag.ui.menu._close.back);

		mag.ui.menu.Title(
			_menu._text.title);

		mag.ui.menu.Page_Disable();

		// The offline menu has no bottom button, unlike the login pages it leads to.
		mag.ui.menu.Bottom_Disable();

		Active(mag.ui.menu.item_Page_Root, false);

		Refresh();

		mag.sound.Tap();
	}

	// 닫기.
	public void Close()
	{
		// Single_Mode.
		if(mag.multi.Term_Single_Mode())
		{ mag.network.single.Menu(); } else

		// Server_Mode.
		if(mag.multi.Term_Server_Mode())
		{ mag.multi.server.Menu(1); } else

		// Client_Mode.
		if(mag.multi.Term_Client_Mode())
		{ mag.multi.client.Menu(); }
	}

	// 메뉴 - 갱신.
	private void Refresh()
	{
		// 메뉴.
		mag.ui.menu.Button_2_Layout_Button_2();
		// Passes the full button count so both buttons are placed in the two-button layout.
		mag.ui.menu.Button_2_Set_Array(_menu.buttons, _menu.button._id.number);
	}
}
