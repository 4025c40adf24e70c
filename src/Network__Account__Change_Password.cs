/*
 * Runs a two-step password change inside the shared account menu. The user first enters the
 * current password, which is encrypted and posted to a check endpoint. On success the page
 * switches to two rows where the new password is typed twice, checked locally, then encrypted and
 * posted to a change endpoint. The fields old_Password and new_Password, together with the
 * is_Allow and is_Checked flags, decide when the bottom button is enabled. Init must run before
 * either page opens, and the public keyboard, update, time-out and OK handlers are called from
 * outside as the main state changes.
 */
using System.Collections;
using UnityEngine;

public class Network__Account__Change_Password : MyBehaviour
{
	public Manager  mag;
	public Network__Account__Manager  account;

	/// <summary>
	/// Encrypts each password before it is added to a form, so plain password text is never posted.
	/// </summary>
	public Cryptography  cryptography;
	
	/// <summary>
	/// Holds the filtered keyboard text for the current password; empty means nothing has been
	/// accepted yet. The new-password checks also compare against it, so the new password cannot
	/// equal it.
	/// </summary>
	string  old_Password = string.Empty;
	/// <summary>
	/// Set only when both new-password rows match and pass Term__New_Password__Allow, otherwise
	/// empty; Term__Change rejects the empty value, so nothing is sent until the rows agree.
	/// </summary>
	string  new_Password = string.Empty;

	public _Text  _text = new _Text();

	public class _Text
	{
		public string  title = "CHANGE PASSWORD";
	}

	//old_Password Status----------------------------------------
	public _Old_Password  _old_Password = new _Old_Password();

	public class _Old_Password
	{
		/// <summary>
		/// is_Allow enables Next once old_Password is non-empty. is_Checked records a successful
		/// server check, so pressing Next again after coming back from the new-password page skips
		/// the request.
		/// </summary>
		public bool  is_Allow, is_Checked;

		public _Id  _id = new _Id();

		public class _Id
		{
			/// <summary>
			/// Row index into the input-field prefab arrays, assigned in Init__Old_Password.
			/// </summary>
			public int  old_Password ;
		}

		public _Message  _message = new _Message();

		public class _Message
		{
			/// <summary>
			/// Y offset that setup applies to this row's message root.
			/// </summary>
			public float  position_Y = -11.5f;
		}

		public _Callback  _callback = new _Callback();

		/// <summary>
		/// Only success is compared with the response text; any other reply, including the other
		/// three strings, takes the incorrect-password path.
		/// </summary>
		public class _Callback
		{
			public string  success = "Success";
			public string  password_Incorrect = "PasswordIncorrect";
			public string  no_Match_Id        = "NoMatchId";
			public string  no_Id              = "NoId";
		}
		
		public _Text  _text = new _Text();

		public class _Text
		{
			public Old_Password  old_Password = new Old_Password();

			public class Old_Password
			{
				public string  title       = "Old Password";
				public string  input_Field = "Input old password.";
			}

			public string  bottom_Button = "Next";

			public Check  check = new Check();

			public class Check 
			{
				public string  checking = "Checking...";
				public string  success  = "Password correct.";

				public Fail  fail = new Fail();

				public class Fail
				{
					public string  title   = "Incorrect";
					public string  content = "Password incorrect.";
				}
			}
		}
	}
	/// <summary>
	/// Must run before either page opens: it assigns the row ids and allocates the passwords array
	/// that the new-password code indexes.
	/// </summary>
	public void Init()
	{
		Init__Old_Password();
		Init__New_Password();
	}

	void Instantiate()
	{
		// Every page setup reads the prefab as account._input_Field.cls and skips all field work
		// while it is null, so this call has to come before setup.
		account.Input_Field__Instantiate();
	}                                  

	void _Destory()
	{
		account.Input_Field__Destory();
	}
	
	//Close----------------------------------------	
	public void Close()
	{
		// State is cleared before the fields are destroyed, so nothing typed carries over to the
		// next opening.
		Clear__Temp();
		_Destory();

		mag.ui.menu.Close();
	}
	void Clear__Temp()
	{
		// Resetting is_Checked here means the current password has to be verified by the server
		// again after any close, back or finished change.
		Set(ref old_Password, string.Empty);
		False(ref _old_Password.is_Allow);
		False(ref _old_Password.is_Checked);

		New_Password__Clear();

		// Also stops any running connect timer, so a pending request's timeout cannot fire after
		// the page is left.
		account.Connect__Timer__Clear();
	}

	//Old_Password--------------------------------------------------------------------------------------------------------

	void Init__Old_Password()
	{
		int  _number = -1;
		
		Order(ref _number, ref _old_Password._id.old_Password);
	}

	//Title
	public void Old_Password(bool Is_Back = false)
	{
		mag.ui.message.Disable(_State.network.account.change_Password.old_Password.entry);

		Instantiate();
		
		mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);
		{
			mag.ui.menu.Button_Close(mag.ui.menu._close.back);

			mag.ui.menu.Title(_text.title);
			mag.ui.menu.Page_Disable();
			mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _old_Password._text.bottom_Button);
			
			Active(mag.ui.menu.item_Page_Root, false);
		}
		
		// Is_Back is true only when returning from the new-password page; it keeps old_Password
		// and is_Checked, so the verified value is still shown and Next skips the server.
		Old_Password__Setup(Is_Back);
		
		mag.sound.Tap();
	}

	public void Old_Password__Back()
	{
		Clear__Temp();
		_Destory();

		account.main.Menu();
	}

	void Old_Password__Setup(bool Is_Back)
	{
		if(Is_Back == false)
		{
			// A fresh open clears both steps, including the stored new password entries.
			Clear__Temp();
		}
		
		Old_Password__Refresh__Bottom_Button();
		
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;
			
			int  id = _old_Password._id.old_Password;

			Active(_.title__Roots[id], true);
			Language_Set(_.title__Text__Objs[id], ref _.title__Text__Labels[id], _old_Password._text.old_Password.title);
			
			// An empty value shows the grey placeholder; otherwise the stored text itself is shown
			// in black.
			if(old_Password == string.Empty)
			{
				Old_Password__Input_Field__Standard();
			}
			else
			{
				Old_Password__Input_Field__Password();
			}
			
			Active(_.message__Roots[id], false);
			PosSetY(_.message__Roots[id], _old_Password._message.position_Y);
			
			
			One(ref id);

			Active(_.title__Roots[id], false);

			//button  Forget Password
			Active(_.button__Forget_Password__Root, false);
		}
	}
	/// <summary>
	/// The button mirrors is_Allow and is not updated automatically, so this must run after every
	/// change to the flag, as Old_Password__Allow__Check does.
	/// </summary>
	void Old_Password__Refresh__Bottom_Button()
	{
		if(_old_Password.is_Allow == true)
		{
			mag.ui.menu.Bottom_Button_On();
		}
		else
		{
			mag.ui.menu.Bottom_Button_Off();
		}
	}

		void Old_Password__Message__Close()
		{
			if(account._input_Field.cls != null)
			{
				Active(account._input_Field.cls.message__Roots[_old_Password._id.old_Password], false);
			}
		}
		/// <summary>
		/// Shown in this row's message root when keyboard text fails the length rule.
		/// </summary>
		void Old_Password__Message__Characters_Limit()
		{
			if(account._input_Field.cls != null)
			{
				Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;
				
				int  id = _old_Password._id.old_Password;
				
				Active(_.message__Roots[id], true);
				Language_Set(_.message__Text__Objs[id], ref _.message__Text__Labels[id], mag.account._text.characters_Limit);
				Language_Color(ref _.message__Text__Labels[id], _Palette._brown.b._2);
			}
		}

		/// <summary>
		/// Only emptiness is tested here; length is enforced when keyboard text is accepted and
		/// again in Term__Old_Password__Check.
		/// </summary>
		void Old_Password__Allow__Check()
		{
			if(old_Password != string.Empty)
			{
				True(ref _old_Password.is_Allow);
			}
			else
			{
				False(ref _old_Password.is_Allow);
			}
			
			Old_Password__Refresh__Bottom_Button();
		}

		void Old_Password__Input_Field__Standard()
		{
			if(account._input_Field.cls != null)
			{
				Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

				int  id = _old_Password._id.old_Password;

				Language_Set(_.input_Field__Text__Objs[id], ref _.input_Field__Text__Labels[id], _old_Password._text.old_Password.input_Field);
				Language_Color(ref _.input_Field__Text__Labels[id], _Palette._grey._50);
				
				account.Input_Field__Icon__Close(id);
			}
		}
		void Old_Password__Input_Field__Password()
		{
			if(account._input_Field.cls != null)
			{
				Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

				int  id = _old_Password._id.old_Password;

				Language_Set(_.input_Field__Text__Objs[id], ref _.input_Field__Text__Labels[id], old_Password, @dynamic);
				Language_Color(ref _.input_Field__Text__Labels[id], _Palette.black, @dynamic);
				
				account.Input_Field__Icon__Close(id);
			}
		}
		/// <summary>
		/// Order: store the text, recompute is_Allow (which refreshes the button), show the text,
		/// then hide any earlier characters-limit message.
		/// </summary>
		void Old_Password__Input_Field__Set(string Text)
		{
			Set(ref old_Password, Text);
			
			Old_Password__Allow__Check();
			
			Old_Password__Input_Field__Password();
			
			Old_Password__Message__Close();
		}

		/// <summary>
		/// Does nothing until the keyboard reports done. Valid text is stored; invalid text clears
		/// old_Password, disables Next and shows the limit message. Either way the previous main
		/// state is restored.
		/// </summary>
		public void Old_Password__Keyboard__Update()
		{
			if(mag.ui.keyboard.done == true)
			{
				if(Term__Old_Password__Keyboard())
				{
					string  _Text = String_Special_Character_Remove(mag.ui.keyboard.text);
					
					Old_Password__Input_Field__Set(_Text);
				}
				else
				{
					Old_Password__Keyboard__Incorrect();
				}
			
				mag.main.State__Set(mag.main.state_Prev);
			}
		}
		bool Term__Old_Password__Keyboard()
		{
			if(mag.ui.Term__Keyboard__Inputted() == true)
			{
				// Length is measured on the filtered string, the same one that gets stored, so an
				// accepted value already lies within account._password._length.min and max.
				string  _Text = String_Special_Character_Remove(mag.ui.keyboard.text);

				if(_Text.Length.Inside_Equal(account._password._length.min, account._password._length.max))
				{
					return true;
				}
			}
			return false;
		}
		void Old_Password__Keyboard__Incorrect()
		{
			Set(ref old_Password, string.Empty);

			Old_Password__Allow__Check();

			Old_Password__Input_Field__Standard();

			Old_Password__Message__Characters_Limit();
		}

		public void Old_Password__Input__Input_Field()
		{
			// The keyboard is prefilled with the current value, so reopening it edits rather than
			// replaces the text.
			mag.ui.Keyboard__Open(_State.network.account.change_Password.old_Password.keyboard, TouchScreenKeyboardType.ASCIICapable, old_Password);
			
			mag.sound.Tap();
		}

	public void Old_Password__Input__Next()
	{
		// Ignored while is_Allow is false, so an empty field never starts a request.
		if(_old_Password.is_Allow == true)
		{
			Old_Password__Check();
		}
	}
		void Old_Password__Check()
		{
			// Already verified (for example after New_Password__Back), so the new-password page
			// opens without another request.
			if(_old_Password.is_Checked == true)
			{
				New_Password();
			}
			else
			{
				if(Term__Old_Password__Check())
				{
					// Switches state, resets the loading timer, shows progress and starts the
					// connect timer before the coroutine begins. The coroutine handle is kept in
					// mag.network._routine.main.
					mag.main.State__Set(_State.network.account.change_Password.old_Password.check);

					Zero(ref mag.ui.loading._progress.timer);

					mag.ui.message.Progress(_old_Password._text.check.checking);
					mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);

					account.Connect__Timer__Start(account._connect._time.standard);
					mag.network._routine.main = StartCoroutine(Old_Password__Check_());
					
					mag.sound.Tap();
				}
			}
		}
			/// <summary>
			/// Re-checks emptiness and the length bounds at send time, so a value that never came
			/// through the keyboard check still cannot be posted.
			/// </summary>
			bool Term__Old_Password__Check()
			{
				if(old_Password == string.Empty)
				{
					return false;
				}
				if(old_Password.Length.Outside(account._password._length.min, account._password._length.max))
				{
					return false;
				}
				return true;
			}

		/// <summary>
		/// Only advances the loading animation; the result arrives through the coroutine.
		/// </summary>
		public void Old_Password__Check__Update()
		{
			mag.ui.loading.Progress_Run();
		}
		IEnumerator Old_Password__Check_()
		{
			// Posts the server login settings, the account id and the encrypted old password.
			WWWForm m_Form = new WWWForm();

			m_Form.AddField("Post__Login__Url"     , mag.network._server.login.url);
			m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
			m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
			m_Form.AddField("Post__Database__User" , mag.network._server.database.user);
			m_Form.AddField("Post__Table__User"    , mag.network._server.table.user);
			
			m_Form.AddField("Post__Self_ID"        , Global.account.elvito_Id);
			m_Form.AddField("Post__Password"       , cryptography.Encrypt(old_Password));
			
			WWW m_Post = new WWW(_Path.url.server.account.change_Password.check, m_Form);
			yield return m_Post;

			// A null error means the request completed; the body must equal the success string
			// exactly, and any other text counts as an incorrect password.
			if(m_Post.error == null)
			{string  result = m_Post.text;
				//success
				if(result == _old_Password._callback.success)
				{	
					Old_Password__Check__Success();
				}
				//Wrong
				else
				{
					Old_Password__Check__Fail(_old_Password._text.check.fail.title, _old_Password._text.check.fail.content);
				}
			}
			//Connect__Fail
			else
			{
				Old_Password__Check__Fail(mag.network._text.connect.fail.title, mag.network._text.connect.fail.content);
			}

			// Runs on every outcome, so the request is disposed and the connect timer stopped
			// whether the check passed, failed or could not connect.
			m_Post.Dispose();
			
			account.Connect__Timer__End();
		}
			void Old_Password__Check__Success()
			{
				// Set before the page changes, so a later Next from the old-password page goes
				// straight to New_Password.
				True(ref _old_Password.is_Checked);
				
				New_Password();

				mag.ui.Note(_old_Password._text.check.success, mag.ui._note.times.standard);
				
				mag.sound.Save();
			}
			void Old_Password__Check__Fail(string Title, string Content)
			{
				mag.ui.message.OK(_State.network.account.change_Password.old_Password.check__Fail, Title, Content, mag.ui.message.common.texts.ok);
			}
			/// <summary>
			/// Called from outside when the connect timer expires; it shows the same failure dialog
			/// state with the timeout texts.
			/// </summary>
			public void Old_Password__Check__Time_Out()
			{
				Old_Password__Check__Fail(mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content);
			}
			public void Old_Password__Check__Fail__Input__Ok()
			{
				// Returns to the old-password entry state; the typed value is kept, so the user
				// can retry or edit it.
				mag.ui.message.Disable(_State.network.account.change_Password.old_Password.entry);
			
				mag.sound.Tap();
			}

	//New_Password--------------------------------------------------------------------------------------------------------

	public _New_Password  _new_Password = new _New_Password();

	public class _New_Password
	{
		public bool  is_Allow;

		public readonly string  _default = "ElvitoPasswordChanged";

		public _Id  _id = new _Id();

		public class _Id
		{
			public int  new_Password ;
			public int  repeat       ;
			public int  number       ;
		}

		public Input_Field  input_Field = new Input_Field();

		public class Input_Field
		{
			/// <summary>
			/// passwords holds the raw entry of each new-password row, indexed by row id. id is the
			/// row whose keyboard was opened last, and the keyboard result is written there.
			/// </summary>
			public string[]  passwords;
			
			public int  id;
		}


		public _Text  _text = new _Text();

		public class _Text
		{
			public New_Password  new_Password = new New_Password();

			public class New_Password
			{
				public string  title       = "New Password";
				public string  input_Field = "Input new password.";
			}

			public Repeat  repeat = new Repeat();

			public class Repeat
			{
				public string  title       = "Repeat";
				public string  input_Field = "Repeat Password.";
			}
			
			public string  not_Same = "Not same.";

			public string  same_As_Old = "Same as old password.";

			public string  bottom_Button = "Change";
		}
	}
	void Init__New_Password()
	{
		int  _number = -1;
		
		Order(ref _number, ref _new_Password._id.new_Password);
		Order(ref _number, ref _new_Password._id.repeat);
		// number is ordered last, after new_Password and repeat, and becomes the length of
		// passwords, so both row ids must stay below it to index the array.
		Order(ref _number, ref _new_Password._id.number);

		{
			_new_Password.input_Field.passwords = new string[_new_Password._id.number];

			// Starts every entry as empty so the empty comparisons in the checks work before any
			// input.
			Sets(ref _new_Password.input_Field.passwords, string.Empty);
		}
	}
	/// <summary>
	/// Leaves old_Password and is_Checked alone, which lets the user step back to the old-password
	/// page without losing the verification.
	/// </summary>
	void New_Password__Clear()
	{
		Set(ref new_Password, string.Empty);
		
		Sets(ref _new_Password.input_Field.passwords, string.Empty);
		
		False(ref _new_Password.is_Allow);
	}

	//Title
	public void New_Password()
	{
		mag.ui.message.Disable(_State.network.account.change_Password.new_Password.entry);

		Instantiate();
		
		mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);
		{
			mag.ui.menu.Button_Close(mag.ui.menu._close.back);

			mag.ui.menu.Title(_text.title);
			mag.ui.menu.Page_Disable();
			mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _new_Password._text.bottom_Button);
			
			Active(mag.ui.menu.item_Page_Root, false);
		}
		
		New_Password__Setup();
		
		mag.sound.Tap();
	}
	public void New_Password__Back()
	{
		// Clears the new entries, then reopens the old-password page with Is_Back true so the
		// verified old password survives.
		New_Password__Clear();

		Old_Password(true);
	}
	void New_Password__Setup()
	{
		// Clears on every open, so this page always starts with both rows empty and Change
		// disabled.
		New_Password__Clear();

		New_Password__Refresh__Bottom_Button();

		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

			// Turns on all title roots, undoing the hidden title left by the old-password setup,
			// then labels both rows with grey placeholders, closed icons and hidden messages.
			Actives(_.title__Roots, true);

			int  id = _new_Password._id.new_Password;
			{
				Language_Set(_.title__Text__Objs[id], ref _.title__Text__Labels[id], _new_Password._text.new_Password.title);

				Language_Set(_.input_Field__Text__Objs[id], ref _.input_Field__Text__Labels[id], _new_Password._text.new_Password.input_Field);
				Language_Color(ref _.input_Field__Text__Labels[id], _Palette._grey._50);
				
				account.Input_Field__Icon__Close(id);

				Active(_.message__Roots[id], false);
			}
			Set(ref id, _new_Password._id.repeat);
			{
				Language_Set(_.title__Text__Objs[id], ref _.title__Text__Labels[id], _new_Password._text.repeat.title);

				Language_Set(_.input_Field__Text__Objs[id], ref _.input_Field__Text__Labels[id], _new_Password._text.repeat.input_Field);
				Language_Color(ref _.input_Field__Text__Labels[id], _Palette._grey._50);
				
				account.Input_Field__Icon__Close(id);

				Active(_.message__Roots[id], false);
			}
			//button  Forget Password
			Active(_.button__Forget_Password__Root, false);
		}
	}
	/// <summary>
	/// Updates only the row in input_Field.id. A non-empty entry is masked with one str_Star per
	/// character, so "abc123" shows six stars; an empty entry shows that row's placeholder.
	/// </summary>
	void New_Password__Refresh__Input_Field()
	{
		if(account._input_Field.cls != null)
		{
			Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

			//Password.Length Star
			int  id = _new_Password.input_Field.id;

			string  text = string.Empty;

			if(_new_Password.input_Field.passwords[id] != string.Empty)
			{
				for(int i=0; i<_new_Password.input_Field.passwords[id].Length; i++)
				{
					text += str_Star;
				}

				Language_Set(_.input_Field__Text__Objs[id], ref _.input_Field__Text__Labels[id], text, bitmap);
				Language_Color(ref _.input_Field__Text__Labels[id], _Palette.black, bitmap);
			}
			//New_Password Default	
			else
			{
				if(_new_Password.input_Field.id == _new_Password._id.new_Password)
				{
					Set(ref text, _new_Password._text.new_Password.input_Field);
				}
				else
				{
					Set(ref text, _new_Password._text.repeat.input_Field);
				}

				Language_Set(_.input_Field__Text__Objs[id], ref _.input_Field__Text__Labels[id], text);
				Language_Color(ref _.input_Field__Text__Labels[id], _Palette._grey._50);
			}
		}
	}
	void New_Password__Refresh__Bottom_Button()
	{
		if(_new_Password.is_Allow == true)
		{
			mag.ui.menu.Bottom_Button_On();
		}
		else
		{
			mag.ui.menu.Bottom_Button_Off();
		}
	}

		void New_Password__Message__Close()
		{
			if(account._input_Field.cls != null)
			{
				Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

				// Messages on this page always go to the repeat row's message root, even when they
				// are about the new-password row.
				int  id = _new_Password._id.repeat;

				Active(_.message__Roots[id], false);
			}
		}
		void New_Password__Message__Characters_Limit()
		{
			if(account._input_Field.cls != null)
			{
				Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

				int  id = _new_Password._id.repeat;
				
				Active(_.message__Roots[id], true);
				Language_Set(_.message__Text__Objs[id], ref _.message__Text__Labels[id], mag.account._text.characters_Limit);
				Language_Color(ref _.message__Text__Labels[id], _Palette._brown.b._2);
			}
		}

		void New_Password__Message__Same_As_Old()
		{
			if(account._input_Field.cls != null)
			{
				Network__Account__Input_Field__Prefab  _ = account._input_Field.cls;

				int  id = _new_Password._id.repeat;
				
				Active(_.message__Roots[id], true);
				Language_Set(_.message__Text__Objs[id], ref _.message__Text__Labels[id], _new_Password._text.same_As_Old);
				Language_Color(ref _.message__Text__Labels[id], _Palette.red);
			}
		}

		void New_Password__Allow__Check()
		{
			// new_Password gets the first row's text only while the rows are allowed, so
			// Term__Change sees an empty value otherwise.
			Active(ref _new_Password.is_Allow, Term__New_Password__Allow());
			
			if(_new_Password.is_Allow == true)
			{
				Set(ref new_Password, _new_Password.input_Field.passwords[_new_Password._id.new_Password]);
			}
			else
			{
				Set(ref new_Password, string.Empty);
			}

			New_Password__Refresh__Bottom_Button();
		}
			/// <summary>
			/// True only when the first row is non-empty, both rows are equal and the text differs
			/// from old_Password. With old "abc123", new "xyz789" and repeat "xyz789" it passes;
			/// with repeat "xyz78" it fails.
			/// </summary>
			bool Term__New_Password__Allow()
			{
				if(_new_Password.input_Field.passwords[_new_Password._id.new_Password] != string.Empty

				&& _new_Password.input_Field.passwords[_new_Password._id.new_Password] == _new_Password.input_Field.passwords[_new_Password._id.repeat]

				//Old_Password 同じだと NG
				&& _new_Password.input_Field.passwords[_new_Password._id.new_Password] != old_Password
				)
				{
					return true;
				}
				return false;
			}

		public void New_Password__Keyboard__Update()
		{
			if(mag.ui.keyboard.done == true)
			{
				if(Term__New_Password__Keyboard())
				{
					string  _Text = String_Special_Character_Remove(mag.ui.keyboard.text);
					
					// Written into the row that opened the keyboard; a rejected entry empties that
					// row instead.
					Set(ref _new_Password.input_Field.passwords[_new_Password.input_Field.id], _Text);
				}
				else
				{
					Set(ref _new_Password.input_Field.passwords[_new_Password.input_Field.id], string.Empty);
				}

				// Runs on both outcomes, so the mask, icons, messages and is_Allow always match
				// the stored entries.
				New_Password__Keyboard__Check();
			
				mag.main.State__Set(mag.main.state_Prev);
			}
		}
			bool Term__New_Password__Keyboard()
			{
				if(mag.ui.Term__Keyboard__Inputted() == true)
				{
					string  _Text = String_Special_Character_Remove(mag.ui.keyboard.text);

					if(_Text.Length.Inside_Equal(account._password._length.min, account._password._length.max))
					{
						return true;
					}
				}
				return false;
			}
			/// <summary>
			/// The first row shows a closed icon and the limit message when empty, a true icon when
			/// it differs from old_Password, or a false icon and the same-as-old message when it
			/// equals it. Editing the repeat row only hides the message. The repeat icon is then
			/// rebuilt from the rows, and finally is_Allow is recomputed.
			/// </summary>
			void New_Password__Keyboard__Check()
			{
				//refresh
				New_Password__Refresh__Input_Field();
				
				//Input_Field(new_Password)
				if(_new_Password.input_Field.id == _new_Password._id.new_Password)
				{
					//empty
					if(_new_Password.input_Field.passwords[_new_Password.input_Field.id] == string.Empty)
					{
						account.Input_Field__Icon__Close(_new_Password.input_Field.id);

						New_Password__Message__Characters_Limit();
					}
					//except the empty (other than old_Password)
					else
					{
						if(_new_Password.input_Field.passwords[_new_Password.input_Field.id] != old_Password)
						{
							account.Input_Field__Icon__True (_new_Password.input_Field.id);

							New_Password__Message__Close();
						}
						else
						{
							account.Input_Field__Icon__False(_new_Password.input_Field.id);

							New_Password__Message__Same_As_Old();
						}
					}
				}
				//Input_Field(repeat)
				else
				{
					New_Password__Message__Close();
				}

				//ikon(repeat)
				if(_new_Password.input_Field.passwords[_new_Password._id.repeat] == string.Empty)
				{
					account.Input_Field__Icon__Close(_new_Password._id.repeat);
				}
				else
				{
					if(_new_Password.input_Field.passwords[_new_Password._id.new_Password] == _new_Password.input_Field.passwords[_new_Password._id.repeat])
					{
						// The rows are equal at this point, so the active row's text is the same
						// as either row's text.
						if(_new_Password.input_Field.passwords[_new_Password.input_Field.id] != old_Password)
						{
							account.Input_Field__Icon__True(_new_Password._id.repeat);
						}
						else
						{
							account.Input_Field__Icon__False(_new_Password._id.repeat);
						}
					}
					else
					{
						account.Input_Field__Icon__False(_new_Password._id.repeat);
					}
				}
				
				//NEW_PASSWORD  ALLOW
				New_Password__Allow__Check();
			}

		public void New_Password__Input__Input_Field__New_Password()
		{
			// Selecting the row first makes the keyboard result and the refresh go to this row.
			Set(ref _new_Password.input_Field.id, _new_Password._id.new_Password);

			New_Password__Input__Input_Field();
		}
		public void New_Password__Input__Input_Field__Repeat()
		{
			Set(ref _new_Password.input_Field.id, _new_Password._id.repeat);

			New_Password__Input__Input_Field();
		}
		void New_Password__Input__Input_Field()
		{
			// The keyboard opens only on mobile platforms. The current state is saved to
			// state_Prev so New_Password__Keyboard__Update can restore it; elsewhere only the tap
			// sound plays.
			if(Term_Platform_Mobile() == true)
			{
				Set(ref mag.main.state_Prev, mag.main.state);

				mag.main.State__Set(_State.network.account.change_Password.new_Password.keyboard);
				
				mag.ui.keyboard = TouchScreenKeyboard.Open(_new_Password.input_Field.passwords[_new_Password.input_Field.id], TouchScreenKeyboardType.ASCIICapable, false,false,false,false);
			}
			
			mag.sound.Tap();
		}

		public void New_Password__Input__Ok()
		{
			// Ignored unless both rows passed Term__New_Password__Allow.
			if(_new_Password.is_Allow == true)
			{
				Change();
			}
		}
		//Change
		void Change()
		{
			// Same sequence as Old_Password__Check: state, loading reset, progress, connect timer,
			// then the coroutine stored in mag.network._routine.main.
			if(Term__Change())
			{
				mag.main.State__Set(_State.network.account.change_Password.change.connect);

				Zero(ref mag.ui.loading._progress.timer);

				mag.ui.message.Progress(_change._text.changing);
				mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);

				account.Connect__Timer__Start(account._connect._time.standard);
				mag.network._routine.main = StartCoroutine(Change_());
				
				mag.sound.Tap();
			}
		}
			/// <summary>
			/// Re-checks new_Password at send time: it must be non-empty, within the length bounds
			/// and different from old_Password.
			/// </summary>
			bool Term__Change()
			{
				//new_Password
				if(new_Password == string.Empty)
				{
					return false;
				}
				if(new_Password.Length.Outside(account._password._length.min, account._password._length.max))
				{
					return false;
				}
				if(old_Password == new_Password)
				{
					return false;
				}

				return true;
			}

		/// <summary>
		/// Only advances the loading animation while Change_ runs.
		/// </summary>
		public void Change__Update()
		{
			mag.ui.loading.Progress_Run();
		}
		/// <summary>
		/// Posts the same fields as the check, with the encrypted new password, to the change
		/// endpoint. Only an exact match with _change._callback.success succeeds, and any other
		/// body counts as failure.
		/// </summary>
		IEnumerator Change_()
		{
			WWWForm m_Form = new WWWForm();

			m_Form.AddField("Post__Login__Url"     , mag.network._server.login.url);
			m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
			m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
			m_Form.AddField("Post__Database__User" , mag.network._server.database.user);
			m_Form.AddField("Post__Table__User"    , mag.network._server.table.user);
			
			m_Form.AddField("Post__Self_ID"        , Global.account.elvito_Id);

			m_Form.AddField("Post__Password"       , cryptography.Encrypt(new_Password));

			WWW m_Post = new WWW(_Path.url.server.account.change_Password.change, m_Form);
			yield return m_Post;

			if(m_Post.error == null)
			{string  result = m_Post.text;
				//success
				if(result == _change._callback.success)
				{	
					Change__Success();
				}
				//fail
				else
				{
					Change__Fail(_change._text.fail.title, _change._text.fail.content);
				}
			}
			//Connect__Fail
			else
			{
				Change__Fail(mag.network._text.connect.fail.title, mag.network._text.connect.fail.content);
			}

			// Disposal and the timer end run on every outcome, as in the check coroutine.
			m_Post.Dispose();
			
			account.Connect__Timer__End();
		}
			void Change__Success()
			{
				// Only shows the dialog; the state is cleared when the user confirms with
				// Change__Success__Input__Ok.
				mag.ui.message.OK(_State.network.account.change_Password.change.success, _change._text.success.title, _change._text.success.content, mag.ui.message.common.texts.ok);
				
				mag.sound.Save();
			}
			void Change__Fail(string Title, string Content)
			{
				mag.ui.message.OK(_State.network.account.change_Password.change.fail, Title, Content, mag.ui.message.common.texts.ok);
			}

			public void Change__Time_Out()
			{
				// Called from outside when the connect timer expires, reusing the failure dialog
				// with the timeout texts.
				Change__Fail(mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content);
			}

			public void Change__Success__Input__Ok()
			{
				// Clears both steps and destroys the fields before returning to the account menu,
				// so the next change starts from an unverified, empty state.
				Clear__Temp();
				_Destory();

				account.main.Menu();
			}
			public void Change__Fail__Input__Ok()
			{
				// Returns to the new-password entry state without clearing the rows, so the same
				// entries can be sent again.
				mag.ui.message.Disable(_State.network.account.change_Password.new_Password.entry);
			
				mag.sound.Tap();
			}
	//change--------------------------------------------------------------------------------------------------------

	public _Change  _change = new _Change();

	public class _Change
	{
		public _Callback  _callback = new _Callback();

		/// <summary>
		/// fail is never compared with the response; any body other than success already takes the
		/// fail path.
		/// </summary>
		public class _Callback
		{
			public string  success = "Success";
			public string  fail    = "Fail";
		}
		
		public _Text  _text = new _Text();

		public class _Text
		{
			public string  changing = "Changing...";

			public Success  success = new Success();

			public class Success
			{
				public string  title   = "Changed";
				public string  content = "Password is changed.";
			}

			public Fail  fail = new Fail();

			public class Fail
			{
				public string  title   = "Fail";
				public string  content = "Change fail.";
			}
		}
	}
}
