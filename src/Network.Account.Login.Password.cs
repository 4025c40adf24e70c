/*
 * Handles the password page and the login request itself. Password__Setup empties the password
 * every time the page opens, so the Login button starts off. Keyboard input is cleaned,
 * length-checked and shown masked. Password__Input__Login re-validates both values through
 * Term__Login, then Login_ posts them. If the reply carries the success token, Login__Success
 * saves the account fields, starts the background checks and launches the friend-list sync. That
 * sync is a chain of coroutines: the friend list download feeds Friend_List__Check, whose two
 * result lists start a user-data download and an upload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Network__Account__Login : MyBehaviour
{
	////////////////////////////////////////////////////////////////// Init.

	// 초기화.
	private void Init__Password()
	{
		int order = -1;

		// Same scheme as Init__Elvito_Id, with its own counter starting at -1, for the password
		// slot.
		Order(ref order,	ref _password._id.password);
	}

	////////////////////////////////////////////////////////////////// Password.

	// 임시 변수 - 초기화.
	private void Password__Clear__Temp()
	{
		Set(ref this.password, string.Empty);
		False(ref _password.is_Allow);
	}

	// 비밀번호.
	public void Password()
	{
		// UI.
		mag.ui.message.Disable(_State.network.account.login.password.entry, true);

		Instantiate();

		mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);

		mag.ui.menu.Button_Close(mag.ui.menu._close.back);

		mag.ui.menu.Title(
			_text.title);

		mag.ui.menu.Page_Disable();

		// 아래 버튼.
		mag.ui.menu.Bottom(
			mag.ui.menu._button.bottom.position_X.side,
			_password._text.bottom_Button);

		// Password__Setup later empties the password, so the allow check turns this button off
		// again.
		mag.ui.menu.Bottom_Button_On();

		Active(mag.ui.menu.item_Page_Root, false);

		Password__Setup();

		mag.sound.Tap();
	}

	// 비밀번호 - 뒤로.
	public void Password__Back()
	{ Elvito_Id(); }

	// 비밀번호 - 닫기.
	public void Password__Close()
	{
		_Destory();

		mag.ui.menu.Close();
	}

	// 비밀번호 - 셋팅.
	private void Password__Setup()
	{
		// 비밀번호 - 초기화.
		Set(ref this.password, string.Empty);

		// 하단 버튼.
		Password__Allow__Check();

		// 입력 필드 버튼 - 셋팅.
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _password._id.password;

			// 비밀번호 버튼 타이틀.
			Active(		target.title__Roots		[i], true);

			Language_Set(
				target.title__Text__Objs		[i],
				ref target.title__Text__Labels	[i],
				mag.account._text.password);

			// 입력 필드 텍스트 - 무슨 글자가 입력됐는 지.
			Password__Input_Field__Standard();

			// 비밀번호 버튼 메시지.
			Active(target.message__Roots[i], false);

			// 비밀번호 찾기 버튼.
			Active(target.button__Forget_Password__Root, true);

			Language_Set(
				target.button__Forget_Password__Text__Objs,
				ref target.button__Forget_Password__Text__Labels,
				_password._text.forget_Password);

			// One moves i to another slot, whose title is then hidden. This leaves only the
			// password row and the forgot-password button visible.
			One(ref i);

			// 두 번째 버튼 타이틀.
			Active(target.title__Roots[i], false);
		}
	}

	// 비밀번호 - 하단 버튼 갱신.
	private void Password__Refresh__Bottom_Button()
	{
		if(_password.is_Allow) { mag.ui.menu.Bottom_Button_On(); }
		else { mag.ui.menu.Bottom_Button_Off(); }
	}

	// 비밀번호 - 허용 확인.
	private void Password__Allow__Check()
	{
		// 비밀번호 - 글자 길이.
		if(password != string.Empty)
		{ _password.is_Allow = true; }
		else
		{ _password.is_Allow = false; }

		Password__Refresh__Bottom_Button();
	}

	#region 입력 필드.

	// 비밀번호 - 입력 필드.
	private void Password__Input_Field__Standard()
	{
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _password._id.password;

			Language_Set(
				target.input_Field__Text__Objs		[i],
				ref target.input_Field__Text__Labels[i],
				mag.account._text.input__Password);

			Language_Color(
				ref target.input_Field__Text__Labels[i],
				_Palette._grey._50);

			account.Input_Field__Icon__Close(i);
		}
	}
	private void Password__Input_Field__Password()
	{
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _password._id.password;

			string text = string.Empty;
			// Builds the masked text with one str_Star per character, so a 5-character password
			// shows five stars. The label never receives the real value.
			for(int i2 = 0; i2 < password.Length; ++i2)
			{ text += str_Star; }

			// Passes bitmap here, while the ID text passes @dynamic and the placeholder passes
			// neither.
			Language_Set(
				target.input_Field__Text__Objs		[i],
				ref target.input_Field__Text__Labels[i],
				text,
				bitmap);

			Language_Color(
				ref target.input_Field__Text__Labels[i],
				_Palette.black,
				bitmap);

			account.Input_Field__Icon__Close(i);
		}
	}
	/// <summary>
	/// No message is closed here, unlike the ID version, because the password page never opens one.
	/// </summary>
	private void Password__Input_Field__Set(string Text)
	{
		Set(ref this.password, Text);

		Password__Allow__Check();

		Password__Input_Field__Password();
	}
	#endregion 입력 필드.

	#region 키보드.

	// 비밀번호 - 키보드 업데이트.
	public void Password__Keyboard__Update()
	{
		if(mag.ui.keyboard.done)
		{
			if(Term__Password__Keyboard() == true)
			{
				// 비밀번호 - 빠른 입력.
				string text = mag.ui.keyboard.text;
				// Unlike the ID page, the value is stored and redrawn even when it is unchanged.
				text = String_Special_Character_Remove(text, true);

				Password__Input_Field__Set(text);
			}
			else
			{ Password__Keyboard__Incorrect(); }

			mag.main.State__Set(mag.main.state_Prev);
		}
	}

	// 비밀번호 - 키보드 - 조건.
	private bool Term__Password__Keyboard()
	{
		if(mag.ui.Term__Keyboard__Inputted() == true)
		{
			// 비밀번호 - 빠른 입력.
			string text = mag.ui.keyboard.text;
			text = String_Special_Character_Remove(text, true);

			if(MyExtension.Inside_Equal(
				text.Length,
				account._password._length.min,
				account._password._length.max) == true)
			{ return true; }
		}
		return false;
	}

	// 비밀번호 - 키보드 - 입력 부적합.
	private void Password__Keyboard__Incorrect()
	{
		// Empties the password and its allow flag. The allow check then turns the Login button off
		// and the field falls back to its placeholder, with no length message.
		Password__Clear__Temp();

		Password__Allow__Check();

		Password__Input_Field__Standard();
	}
	#endregion 키보드.

	#region 입력.

	// 비밀번호 - 입력 필드.
	public void Password__Input__Input_Field()
	{
		mag.ui.Keyboard__Open(
			_State.network.account.login.password.keyboard,
			TouchScreenKeyboardType.ASCIICapable,
			password);

		mag.sound.Tap();
	}

	// 비밀번호 - 입력 - 비밀번호 찾기.
	public void Password__Input__Forget_Password()
	{
		mag.account.reset_Password._Start();
	}

	// 비밀번호 - 입력 - 로그인.
	public void Password__Input__Login()
	{ if(_password.is_Allow) { Login(); } }
	#endregion 입력.

	////////////////////////////////////////////////////////////////// Login.

	// 로그인.
	private void Login()
	{
		// The allow flag only gates the call. Login proceeds only if Term__Login also accepts both
		// lengths.
		if(Term__Login() == true)
		{
			mag.main.State__Set(_State.network.account.login._login.connect);
			// Zeroed before Progress_New so each attempt's progress animation starts from the
			// beginning.
			Zero(ref mag.ui.loading._progress.timer);

			// UI.
			mag.ui.message.Progress(_login._text.logging_In, false);

			mag.ui.loading.Progress_New(
				mag.ui.loading.types.flower,
				mag.ui.loading._progress.max);

			// The connect timer runs alongside the request. Login_ ends it once a reply arrives,
			// and Login__Time_Out reports a timeout through the same failure dialog.
			account.Connect__Timer__Start(
				account._connect._time.standard);

			// The handle is stored in mag.network._routine.main.
			mag.network._routine.main = StartCoroutine(Login_());

			mag.sound.Tap();
		}
	}

	// 조건 확인.
	private bool Term__Login()
	{
		// 봇 ID.
		if(elvito_Id == string.Empty) { return false; }		// 봇 ID 공백.
		// Rejects an ID length outside the account's min and max. The password gets the same check
		// below.
		if(MyExtension.Outside(
			elvito_Id.Length,
			account._elvito_Id._length.min,
			account._elvito_Id._length.max) == true)
		{ return false; }									// 봇 ID 길이 조건.

		// 비밀번호.
		if(password == string.Empty) { return false; }		// 비밀번호 공백.
		if(MyExtension.Outside(
			password.Length,
			account._password._length.min,
			account._password._length.max) == true)
		{ return false; }									// 비밀번호 길이 조건.

		return true;
	}

	// 로그인 - 업데이트.
	public void Login__Update()
	{
		mag.ui.loading.Progress_Run();
	}

	// 로그인.
	private IEnumerator Login_()
	{
		// Posts the login form and waits for the reply. The password passes through
		// cryptography.Encrypt before it is added. The other fields come from the server settings
		// and Global.account.
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url",			mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username",	mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password",	mag.network._server.login.password);
		m_Form.AddField("Post__Database__User",		mag.network._server.database.user);
		m_Form.AddField("Post__Table__User",		mag.network._server.table.user);
		m_Form.AddField("Post__Self_ID",			elvito_Id);
		m_Form.AddField("Post__Password",			cryptography.Encrypt(password));
		m_Form.AddField("Post__DateTime",			account.DateTime__System_To_MySql());
		m_Form.AddField("Post__Name",				Global.account.user_Name);
		m_Form.AddField("Post__Gender",				_User.Gender__Id_To_String(Global.account.gender));
		m_Form.AddField("Post__Birthday_Year",		Global.account.birthday.year);
		m_Form.AddField("Post__Birthday_Month",		Global.account.birthday.month);
		m_Form.AddField("Post__Birthday_Day",		Global.account.birthday.day);

		WWW m_Post = new WWW(_Path.url.server.account.login.submit, m_Form);
		yield return m_Post;

		if(m_Post.error == null)
		{
			// The reply is split on chr_Star. Element 0 is the status token and element 1 holds
			// the account fields joined by '¦'. For example, the success token, a star, then four
			// '¦'-separated values give a four-element array for Login__Success.
			string[] temp_2 = String_Resolve(m_Post.text, chr_Star);

			int i = 0;
			int order = 1;

			// Any other token, including NoMatch or NoId, gets the same generic failure text. A
			// transport error gets the connection failure text instead.
			if(temp_2[i] == _login._callback.success)
			{
				string[] temp_3 = String_Resolve(temp_2[order], '¦');
				Login__Success(temp_3);
			}
			else { Login__Fail(_login._text.fail.title, _login._text.fail.content); }
		}
		else { Login__Fail(mag.network._text.connect.fail.title, mag.network._text.connect.fail.content); }

		// Runs on every outcome, so the request is released and the connect timer ended whether or
		// not login succeeded.
		m_Post.Dispose();

		account.Connect__Timer__End();
	}

	// 로그인 - 성공.
	private void Login__Success(string[] Data)
	{
		// 순서.
		int i_0 = 0;
		int i_1 = 1;
		int i_2 = 2;
		int i_3 = 3;

		// 데이터.
		PlayerPrefs_Save_Bool	(Global._data_Name.account.is_Logined,	ref Global.account.is_Logined,		true);
		// Must be saved before the local elvito_Id is cleared below, because the friend-list
		// requests started by User__Update read Global.account.elvito_Id.
		PlayerPrefs_Save		(Global._data_Name.account.elvito_Id,		ref Global.account.elvito_Id,	elvito_Id);
		// The Data indices follow the reply order: 0 is email, 1 portrait, 2 register date and 3
		// introduce.
		PlayerPrefs_Save		(Global._data_Name.account.email,		ref Global.account.email,		Data[i_0]);
		PlayerPrefs_Save		(Global._data_Name.account.portrait,	ref Global.account.portrait,	Data[i_1]);
		PlayerPrefs_Save		(Global._data_Name.account.register_Date,ref Global.account.register_Date,	Data[i_2]);
		PlayerPrefs_Save		(Global._data_Name.account.introduce,	ref Global.account.introduce,	Data[i_3]);

		// Converts the portrait string just saved into the id that _Portrait uses.
		_Portrait.id = _Portrait.String_To_Id(Global.account.portrait);
		account.local.Message_List__Prompt__Read();
		account.local.Friend_Verify__Prompt__Read();

		account.Last_Online__Start();
		account.Check__Message__Start();
		account.Check__Friend_Verify__Start();

		// Starts the friend-list sync as a coroutine on this component. It keeps running after the
		// input field is destroyed below.
		User__Update();

		// 데이터 초기화.
		Set(ref elvito_Id, string.Empty);
		False(ref _elvito_Id.is_Allow);
		Password__Clear__Temp();

		_Destory();

		account._Start();

		mag.ui.Note(_login._text.success, mag.ui._note.times.standard);

		mag.sound.Save();
	}

	// 로그인 - 실패.
	private void Login__Fail(string Title, string Content)
	{
		mag.ui.message.OK(
			_State.network.account.login._login.fail,
			Title,
			Content,
			mag.ui.message.common.texts.ok);
	}

	// 로그인 - 제한 시간 초과.
	public void Login__Time_Out()
	{ Login__Fail(mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content); }

	// 로그인 - 실패.
	public void Login__Fail__Input__Ok()
	{
		// Dismissing the failure dialog returns to the password entry state, and the typed
		// password is kept.
		mag.ui.message.Disable(_State.network.account.login.password.entry, true);

		mag.sound.Tap();
	}

	// 친구 목록 - 업데이트.
	private void User__Update()
	{ mag.network._routine.friend_List.download = StartCoroutine(User__Update__Download_()); }
	/// <summary>
	/// Downloads the friend list for Global.account.elvito_Id. A transport error, a non-success
	/// token or a reply with no second element is ignored without any message.
	/// </summary>
	private IEnumerator User__Update__Download_()
	{
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url",				mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username",		mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password",		mag.network._server.login.password);
		m_Form.AddField("Post__Database__User_List",	mag.network._server.database.user_List);
		m_Form.AddField("Post__Table__Friend_List",		mag.network._server.table.user_List.friend_List);
		m_Form.AddField("Post__Self_ID",				Global.account.elvito_Id);

		WWW m_Post = new WWW(_Path.url.server.account.friend_List.download, m_Form);
		yield return m_Post;

		if(m_Post.error == null)
		{
			string[] temp_2 = String_Resolve(m_Post.text, chr_Star);

			int i = 0;
			int order = 1;

			if(temp_2[i] == _login._callback.success && temp_2.Length > order)
			{
				string[] temp_3 = String_Resolve(temp_2[order], '¦');
				User__Update__Download__Success(temp_3);
			}
		}

		m_Post.Dispose();
	}

	// 친구 목록 - 업데이트 - 성공.
	private void User__Update__Download__Success(string[] Data)
	{
		List<string> temp_1 = new List<string>();
		List<string> temp_2 = new List<string>();

		// Friend_List__Check fills temp_1 and temp_2 from the downloaded list. Below, temp_1 feeds
		// the user download and temp_2 feeds the upload.
		account.local.Friend_List__Check(ref temp_1, ref temp_2, Data);

		// 유저 정보 다운로드.
		if(temp_1.Count > 0)
		{
			// IDs to download are joined with '¦', while upload data is joined with str_Star. Each
			// request starts only when its list is non-empty.
			string temp_3 = String_Merge(temp_1, "¦");

			mag.network._routine.friend_List.user.download = StartCoroutine(User__Update__User__Download_(temp_3));
		}

		// 유저 정보 업로드.
		if(temp_2.Count > 0)
		{
			string temp_3 = String_Merge(temp_2, str_Star);

			mag.network._routine.friend_List.user.upload = StartCoroutine(User__Update__User__Upload_(temp_3));
		}
	}

	// 친구 목록 - 다운로드 - 실행.
	private IEnumerator User__Update__User__Download_(string Other_IDs)
	{
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url",				mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username",		mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password",		mag.network._server.login.password);
		m_Form.AddField("Post__Database__User",			mag.network._server.database.user);
		m_Form.AddField("Post__Database__User_List",	mag.network._server.database.user_List);
		m_Form.AddField("Post__Table__User",			mag.network._server.table.user);
		m_Form.AddField("Post__Table__Friend_List",		mag.network._server.table.user_List.friend_List);
		m_Form.AddField("Post__Self_ID",				Global.account.elvito_Id);
		m_Form.AddField("Post__Other_IDs",				Other_IDs);

		WWW m_Post = new WWW(_Path.url.server.account.friend_List.user.download, m_Form);
		yield return m_Post;

		if(m_Post.error == null)
		{
			string[] temp_2 = String_Resolve(m_Post.text, chr_Star);

			int i = 0;
			int order = 1;

			if(temp_2[i] == _login._callback.success && temp_2.Length > order)
			{
				// Drops the status token, so a reply split into [success, a, b] becomes [a, b]
				// before it reaches User__Download.
				string[] temp_3 = new string[temp_2.Length - order];

				for(int i2 = 0; i2 < temp_3.Length; ++i2)
				{ Set(ref temp_3[i2], temp_2[order + i2]); }

				User__Update__User__Download__Success(temp_3);
			}
		}

		m_Post.Dispose();
	}

	// 친구 목록 - 다운로드 - 성공.
	private void User__Update__User__Download__Success(string[] Data)
	{
		account.local.User__Download(Data);
	}

	// 친구 목록 - 업로드 - 실행.
	private IEnumerator User__Update__User__Upload_(string Other_Datas)
	{
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url",				mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username",		mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password",		mag.network._server.login.password);
		m_Form.AddField("Post__Database__User_List",	mag.network._server.database.user_List);
		m_Form.AddField("Post__Table__Friend_List",		mag.network._server.table.user_List.friend_List);
		m_Form.AddField("Post__Self_ID",				Global.account.elvito_Id);
		m_Form.AddField("Post__Other_Datas",			Other_Datas);

		WWW m_Post = new WWW(_Path.url.server.account.friend_List.user.upload, m_Form);
		yield return m_Post;

		// The upload reply is never inspected; the request is only released.
		m_Post.Dispose();
	}
}
