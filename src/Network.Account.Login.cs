/*
 * Holds the state shared by the ID and password pages of the login flow: the two typed values,
 * each page's allow flag and input-field slot index, and the texts and reply tokens. Init assigns
 * both slot indices. Instantiate and _Destory create and remove the account input field.
 * Clear__Temp resets everything typed, together with the connect timer.
 */
using System;
using UnityEngine;

public partial class Network__Account__Login : MyBehaviour
{
	// 모듈.
	public Manager mag;
	public Network__Account__Manager account;
	public Cryptography cryptography;

	////////////////////////////////////////////////////////////////// Login.Data.

	// 봇 ID.
	[NonSerialized] public string elvito_Id = string.Empty;

	// 비밀번호.
	private string password = string.Empty;

	////////////////////////////////////////////////////////////////// Data.

	// 타이틀.
	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "LOGIN";
	}

	// 봇 ID.
	public _Elvito_Id _elvito_Id = new _Elvito_Id();
	public class _Elvito_Id
	{
		/// <summary>
		/// Set by Elvito_Id__Allow__Check and true only while elvito_Id is non-empty. It gates the
		/// Next button.
		/// </summary>
		public bool is_Allow;

		public _Id _id = new _Id();
		/// <summary>
		/// Index into the input-field prefab arrays, assigned in Init__Elvito_Id.
		/// </summary>
		public class _Id { public int elvito_Id; }

		public _Text _text = new _Text();
		public class _Text
		{
			public string bottom_Button = "Next";
		}
	}

	// 비밀번호.
	public _Password _password = new _Password();
	public class _Password
	{
		/// <summary>
		/// True only while password is non-empty. It gates the Login button.
		/// </summary>
		public bool is_Allow;

		public _Id _id = new _Id();
		public class _Id { public int password; }

		public _Text _text = new _Text();
		public class _Text
		{
			public string forget_Password = "Forget Password";
			public string bottom_Button = "Login";
		}
	}

	// 로그인.
	public _Login _login = new _Login();
	public class _Login
	{
		public _Callback _callback = new _Callback();
		public class _Callback
		{
			/// <summary>
			/// Compared with the first element of each server reply. Only this exact string counts
			/// as success.
			/// </summary>
			public string success = "Success";
			public string no_Match = "NoMatch";		// ID/PW 불일치.
			public string no_Id = "NoId";			// 존재하지 않는 ID.
		}

		public _Text _text = new _Text();
		public class _Text
		{
			public string logging_In = "Logging in...";
			public string success = "Login success.";
			public Fail fail = new Fail();
			public class Fail
			{
				public string title		= "Login failed.";
				public string content	= "Wrong ELVITO ID or Password.";
			}
		}
	}

	////////////////////////////////////////////////////////////////// Init.

	// 초기화.
	public void Init()
	{
		// 봇 ID.
		Init__Elvito_Id();

		// 비밀번호.
		Init__Password();
	}

	// 입력 필드 생성.
	private void Instantiate()
	{
		account.Input_Field__Instantiate();
	}

	// 입력 필드 제거.
	private void _Destory()
	{
		account.Input_Field__Destory();
	}

	// 임시 변수 - 초기화.
	private void Clear__Temp()
	{
		Set(ref elvito_Id, string.Empty);
		False(ref _elvito_Id.is_Allow);

		Password__Clear__Temp();

		// Also clears the connect timer, so leaving the flow resets it together with the typed
		// values.
		account.Connect__Timer__Clear();
	}
}
