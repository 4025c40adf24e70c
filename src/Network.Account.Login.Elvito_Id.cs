/*
 * Drives the ID entry page of the login flow. Elvito_Id builds the menu and the shared input
 * field, Elvito_Id__Input__Input_Field opens the keyboard, and Elvito_Id__Keyboard__Update applies
 * the result once the keyboard is done. Every change to elvito_Id goes through
 * Elvito_Id__Allow__Check, which turns the bottom Next button on only when the ID is non-empty,
 * and Elvito_Id__Input__Next moves to Password under the same condition. Invalid keyboard input
 * clears the ID, restores the placeholder and shows a character-limit message. Back and Close both
 * clear the temporary login values and destroy the input field before leaving.
 */
using UnityEngine;

public partial class Network__Account__Login : MyBehaviour
{
	////////////////////////////////////////////////////////////////// Init.

	// 초기화.
	private void Init__Elvito_Id()
	{
		// The counter starts at -1 and is passed by ref to Order, which assigns the slot index
		// this page uses in the input-field prefab arrays.
		int order = -1;

		Order(ref order,	ref _elvito_Id._id.elvito_Id);
	}

	////////////////////////////////////////////////////////////////// Elvito_Id.

	// 봇 ID.
	public void Elvito_Id()
	{
		// UI.
		mag.ui.message.Disable(_State.network.account.login.elvito_Id.entry, true);

		// The input field must exist before Elvito_Id__Setup runs, because Setup only configures
		// it when account._input_Field.cls is non-null.
		Instantiate();

		mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);

		mag.ui.menu.Button_Close(mag.ui.menu._close.back);

		mag.ui.menu.Title(
			_text.title);

		mag.ui.menu.Page_Disable();

		// 아래 버튼.
		mag.ui.menu.Bottom(
			mag.ui.menu._button.bottom.position_X.side,
			_elvito_Id._text.bottom_Button);

		// This is only provisional, because Elvito_Id__Setup runs the allow check again. With an
		// empty ID the button ends up off.
		mag.ui.menu.Bottom_Button_On();

		Active(mag.ui.menu.item_Page_Root, false);

		// When the page is re-entered from Password__Back, elvito_Id still holds the earlier
		// value, so Setup shows it instead of the placeholder.
		Elvito_Id__Setup();

		mag.sound.Tap();
	}

	// 봇 ID - 뒤로.
	public void Elvito_Id__Back()
	{
		// Clears both typed values, both allow flags and the connect timer, so the next visit
		// starts blank.
		Clear__Temp();

		_Destory();

		account.offline._Start();
	}

	// 봇 ID - 닫기.
	public void Elvito_Id__Close()
	{
		Clear__Temp();

		_Destory();

		mag.ui.menu.Close();
	}

	// 봇 ID - 셋팅.
	private void Elvito_Id__Setup()
	{
		// 하단 버튼.
		Elvito_Id__Allow__Check();

		// 입력 필드 버튼 - 셋팅.
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _elvito_Id._id.elvito_Id;

			// 봇 ID 버튼 타이틀.
			Active(		target.title__Roots		[i], true);

			Language_Set(
				target.title__Text__Objs		[i],
				ref target.title__Text__Labels	[i],
				mag.account._text.elvito_Id);

			// 입력 필드 텍스트 - 무슨 글자가 입력됐는 지.
			if(elvito_Id == string.Empty)
			{ Elvito_Id__Input_Field__Standard(); }
			else
			{ Elvito_Id__Input_Field__Elvito_Id(); }

			// 봇 ID 버튼 메시지.
			Active(target.message__Roots[i], false);

			// One reassigns i to another slot of the prefab. That slot's title is hidden so only
			// the ID row shows on this page.
			One(ref i);

			// 비밀번호 버튼 타이틀.
			Active(target.title__Roots[i], false);

			// 비밀번호 찾기 버튼.
			Active(		target.button__Forget_Password__Root, false);
		}
	}

	// 봇 ID - 하단 버튼 갱신.
	private void Elvito_Id__Refresh__Bottom_Button()
	{
		if(_elvito_Id.is_Allow) { mag.ui.menu.Bottom_Button_On(); }
		else { mag.ui.menu.Bottom_Button_Off(); }
	}

	#region 입력 필드.

	// 봇 ID - 메시지 닫기.
	private void Elvito_Id__Message__Close()
	{
		// 입력 필드 버튼 - 메시지 비활성화.
		if(account._input_Field.cls != null)
		{ Active(account._input_Field.cls.message__Roots[_elvito_Id._id.elvito_Id], false); }
	}

	// 봇 ID - 글자 수 제한.
	private void Elvito_Id__Message__Characters_Limit()
	{
		// 입력 필드 버튼 - 메시지 활성화.
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _elvito_Id._id.elvito_Id;

			Active(
				target.message__Roots		[i], true);

			Language_Set(
				target.message__Text__Objs		[i],
				ref target.message__Text__Labels[i],
				mag.account._text.characters_Limit);

			Language_Color(
				ref target.message__Text__Labels[i],
				_Palette._brown.b._2);
		}
	}
	#endregion 입력 필드.

	// 봇 ID - 허용 확인.
	private void Elvito_Id__Allow__Check()
	{
		// 봇 ID - 글자 길이.
		if(elvito_Id != string.Empty)
		{ _elvito_Id.is_Allow = true; }
		else
		{ _elvito_Id.is_Allow = false; }

		Elvito_Id__Refresh__Bottom_Button();
	}

	#region 입력 필드.

	// 봇 ID - 입력 필드.
	private void Elvito_Id__Input_Field__Standard()
	{
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _elvito_Id._id.elvito_Id;

			Language_Set(
				target.input_Field__Text__Objs		[i],
				ref target.input_Field__Text__Labels[i],
				mag.account._text.input__Elvito_Id);

			Language_Color(
				ref target.input_Field__Text__Labels[i],
				_Palette._grey._50);

			account.Input_Field__Icon__Close(i);
		}
	}
	private void Elvito_Id__Input_Field__Elvito_Id()
	{
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab target = account._input_Field.cls;
			int i = _elvito_Id._id.elvito_Id;

			Language_Set(
				target.input_Field__Text__Objs		[i],
				ref target.input_Field__Text__Labels[i],
				this.elvito_Id,
				@dynamic);

			Language_Color(
				ref target.input_Field__Text__Labels[i],
				_Palette.black,
				@dynamic);

			account.Input_Field__Icon__Close(i);
		}
	}
	/// <summary>
	/// The steps run in this order for a reason. The value is stored first so the allow check and
	/// the displayed text both see it, and the message is closed last to drop any earlier
	/// character-limit warning.
	/// </summary>
	private void Elvito_Id__Input_Field__Set(string Text)
	{
		Set(ref this.elvito_Id, Text);

		Elvito_Id__Allow__Check();

		Elvito_Id__Input_Field__Elvito_Id();

		Elvito_Id__Message__Close();
	}
	#endregion 입력 필드.

	#region 키보드.

	// 봇 ID - 키보드 업데이트.
	public void Elvito_Id__Keyboard__Update()
	{
		// Does nothing until the keyboard reports done. After handling, the main state always
		// returns to state_Prev, whether the input was accepted or not.
		if(mag.ui.keyboard.done)
		{
			if(Term__Elvito_Id__Keyboard() == true)
			{
				// 봇 ID.
				string text = mag.ui.keyboard.text;
				// Cleaned the same way as in Term__Elvito_Id__Keyboard, so the stored value is the
				// one that passed the length check.
				text = String_Special_Character_Remove(text, true);

				// If the value is unchanged, the field is not redrawn and the message is not
				// touched.
				if(elvito_Id != text)
				{ Elvito_Id__Input_Field__Set(text); }
			}
			else
			{ Elvito_Id__Keyboard__Incorrect(); }

			mag.main.State__Set(mag.main.state_Prev);
		}
	}

	// 봇 ID - 키보드 - 조건.
	private bool Term__Elvito_Id__Keyboard()
	{
		if(mag.ui.Term__Keyboard__Inputted() == true)
		{
			// 봇 ID.
			string text = mag.ui.keyboard.text;
			text = String_Special_Character_Remove(text, true);

			// The length is measured after special characters are removed. Input that only reaches
			// the minimum because of removed characters is therefore rejected.
			if(MyExtension.Inside_Equal(
				text.Length,
				account._elvito_Id._length.min,
				account._elvito_Id._length.max) == true)
			{ return true; }
		}
		return false;
	}

	// 봇 ID - 키보드 - 입력 부적합.
	private void Elvito_Id__Keyboard__Incorrect()
	{
		Set(ref this.elvito_Id, string.Empty);

		Elvito_Id__Allow__Check();

		Elvito_Id__Input_Field__Standard();

		// The warning is shown after the field has been reset, so it appears beside the
		// placeholder.
		Elvito_Id__Message__Characters_Limit();
	}
	#endregion 키보드.

	#region 입력.

	// 봇 ID - 입력 필드.
	public void Elvito_Id__Input__Input_Field()
	{
		// Opens in the ID keyboard state, seeded with the current ID so the user can edit it
		// rather than retype it.
		mag.ui.Keyboard__Open(
			_State.network.account.login.elvito_Id.keyboard,
			TouchScreenKeyboardType.ASCIICapable,
			elvito_Id);

		mag.sound.Tap();
	}

	// 봇 ID - 입력 - 다음.
	public void Elvito_Id__Input__Next()
	{ if(_elvito_Id.is_Allow) { Password(); } }
	#endregion 입력.
}
