/*
 * Runs a two-page account sign-up flow: an id page, then a password page, then a final server
 * request. On the id page, the text from the on-screen keyboard is cleaned and checked for length,
 * then sent to the id-check URL by a coroutine. Only a reply of no_Id or no_Same_Id sets
 * _elvito_Id.is_Allow and turns on Next. On the password page, a password and a repeat field are
 * stored in _password.input_Field.passwords, and sign-up is allowed when they are non-empty and
 * equal. Sign_Up then posts the id, the encrypted password and the profile data, and on success
 * saves the account to PlayerPrefs. Other code drives the flow by calling the public Update,
 * Time_Out and Input__Ok methods, and the private fields elvito_Id and password plus the two
 * is_Allow flags carry state between pages until Clear__Temp resets them.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Keeps the in-progress sign-up data and builds both pages inside the shared account input-field
/// prefab, which is reached through account._input_Field.cls and checked for null before each use.
/// </summary>
public class Network__Account__Sign_Up : MyBehaviour
{
    public Manager mag;
    public Network__Account__Manager account;
    public Cryptography cryptography;

    /// <summary>
    /// The id accepted from the keyboard after special characters are removed. Empty means nothing
    /// has been accepted yet, and Elvito_Id__Setup uses this to choose between the placeholder and
    /// the stored value.
    /// </summary>
    private string elvito_Id = string.Empty;
    /// <summary>
    /// Set only by Password__Allow__Check, and only when both fields match; it stays empty
    /// otherwise, and Term__Sign_Up refuses to send an empty value.
    /// </summary>
    private string password = string.Empty;

    public _Text _text = new _Text();

    public class _Text
    {
        public string title = "SIGN UP";
    }

    public _Elvito_Id _elvito_Id = new _Elvito_Id();
    
    public class _Elvito_Id
    {
        /// <summary>
        /// Becomes true only in the id-check coroutine after an accepting reply. Every new id,
        /// invalid input or Clear__Temp sets it back to false.
        /// </summary>
        public bool is_Allow;

        public readonly string _default = "ElvitoId0601";

        public _Id _id = new _Id();

        public class _Id
        {
            public int elvito_Id;
        }

        public _Callback _callback = new _Callback();

        /// <summary>
        /// These strings are compared with the raw response text of the id-check request, so only
        /// an exact match counts.
        /// </summary>
        public class _Callback
        {
            public string no_Id    = "NoId";
            public string no_Same_Id  = "NoSameId";
            public string same_Id     = "SameId";
        }

        public _Text _text = new _Text();

        public class _Text
        {
            public string cant_Edit_Later = "Can't edit later.";
            public string same_Id         = "The same ELVITO ID already exists.";
            public string bottom_Button   = "Next";
        }
    }

    public _Password _password = new _Password();

    public class _Password
    {
        public bool is_Allow;

        public readonly string _default = "ElvitoPassword0601";

        public _Id _id = new _Id();

        public class _Id
        {
            public int password;
            public int repeat;
            public int number;
        }

        public Input_Field input_Field = new Input_Field();

        public class Input_Field
        {
            /// <summary>
            /// Indexed by _password._id.password and _password._id.repeat. Init__Password allocates
            /// it, so it is null until Init has run.
            /// </summary>
            public string[] passwords;
            /// <summary>
            /// Which entry of passwords the open keyboard edits; the two Input_Field__Password and
            /// Input_Field__Repeat entry points set it before the keyboard opens.
            /// </summary>
            public int id;
        }

        public _Text _text = new _Text();

        public class _Text
        {
            public Repeat repeat = new Repeat();

            public class Repeat
            {
                public string title       = "Repeat";
                public string input_Field = "Repeat Password.";
            }

            public string not_Same      = "Not same.";
            public string bottom_Button = "Sign Up";
        }
    }

    public _Sign_Up _sign_Up = new _Sign_Up();

    public class _Sign_Up
    {
        public _Callback _callback = new _Callback();

        /// <summary>
        /// Replies to the final sign-up request. Any text other than success or same_Id is handled
        /// as a failure.
        /// </summary>
        public class _Callback
        {
            public string success  = "Success";
            public string fail     = "Fail";
            public string same_Id  = "SameId";
        }

        public _Text _text = new _Text();

        public class _Text
        {
            public string registering = "Registering...";

            public Fail fail = new Fail();

            public class Fail
            {
                public string title   = "Fail";
                public string content = "Sign Up failed.";
            }

            public Success success = new Success();

            public class Success
            {
                public string title   = "Sign Up success.";
                public string content = "You have a ELVITO ID now!";
            }
        }
    }



    /// <summary>
    /// Must run before the password page is used, because Init__Password creates the passwords
    /// array that the password methods index and compare.
    /// </summary>
    public void Init()
    {
        Init__Elvito_Id();
        Init__Password();
    }

    void Instantiate()
    {
        account.Input_Field__Instantiate();
    }

    void _Destory()
    {
        account.Input_Field__Destory();
    }

    /// <summary>
    /// Resets the id, the password and both allow flags, and clears the connect timer. The
    /// passwords array is not touched here; Password__Clear handles that, and Password__Setup calls
    /// it on every entry.
    /// </summary>
    void Clear__Temp()
    {
        Set(ref elvito_Id, string.Empty);
        False(ref _elvito_Id.is_Allow);

        Set(ref password, string.Empty);
        False(ref _password.is_Allow);

        account.Connect__Timer__Clear();
    }

    #region Elvito Id

    void Init__Elvito_Id()
    {
        // The row index is assigned through Order from a counter that starts at -1.
        int i = -1;

        Order(ref i, ref _elvito_Id._id.elvito_Id);
    }
    
    /// <summary>
    /// Entry to the id page. Next is drawn switched off, and Elvito_Id__Setup switches it back on
    /// if the id is already approved. For example, Password__Back keeps elvito_Id and is_Allow, so
    /// returning shows the stored id with Next enabled.
    /// </summary>
    public void Elvito_Id()
    {
        mag.ui.message.Disable(_State.network.account.sign_Up.elvito_Id.entry);

        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);

        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();

        mag.ui.menu.Bottom
        (
            mag.ui.menu._button.bottom.position_X.side,
            _elvito_Id._text.bottom_Button
        );

        mag.ui.menu.Bottom_Button_Off();

        MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);

        Elvito_Id__Setup();

        mag.sound.Tap();
    }

    /// <summary>
    /// Back and Close both discard the temporary data and the input-field instance. Back goes to
    /// the offline start screen, while Close only closes the menu.
    /// </summary>
    public void Elvito_Id__Back()
    {
        Clear__Temp();
        _Destory();
        account.offline._Start();
    }

    public void Elvito_Id__Close()
    {
        Clear__Temp();
        _Destory();
        mag.ui.menu.Close();
    }

    /// <summary>
    /// The bottom button is refreshed even when the prefab is missing, so the button state follows
    /// is_Allow in either case.
    /// </summary>
    void Elvito_Id__Setup()
    {
        Elvito_Id__Refresh__Bottom_Button();

        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            MyBehaviour.Active(prefab.title__Roots[id], true);

            MyBehaviour.Language_Set(prefab.title__Text__Objs[id], ref prefab.title__Text__Labels[id], mag.account._text.elvito_Id);

            // An empty id shows the grey placeholder. Otherwise the stored id is shown with the
            // true icon.
            if(elvito_Id == string.Empty)
            {
                Elvito_Id__Input_Field__Standard();
            } else
            {
                Elvito_Id__Input_Field__Elvito_Id();
                account.Input_Field__Icon__True(id);
            }

            Elvito_Id__Message__Standard();

            // One changes id before a second title root is hidden, so only the elvito_Id title row
            // stays visible on this page.
            MyBehaviour.One(ref id);
            MyBehaviour.Active(prefab.title__Roots[id], false);

            MyBehaviour.Active(prefab.button__Forget_Password__Root, false);
        }
    }

    void Elvito_Id__Refresh__Bottom_Button()
    {
        if(_elvito_Id.is_Allow)
        {
            mag.ui.menu.Bottom_Button_On();
        } else
        {
            mag.ui.menu.Bottom_Button_Off();
        }
    }



    #region Guide Message

    /// <summary>
    /// The default hint below the id field: the characters-limit text, a newline and the
    /// cannot-edit-later note, all tinted brown.
    /// </summary>
    void Elvito_Id__Message__Standard()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            MyBehaviour.Active(prefab.message__Roots[id], true);

            string text = mag.account._text.characters_Limit + MyBehaviour.str_Newline + _elvito_Id._text.cant_Edit_Later;

            MyBehaviour.Language_Set(prefab.message__Text__Objs[id], ref prefab.message__Text__Labels[id], text);
            MyBehaviour.Language_Color(ref prefab.message__Text__Labels[id], _Palette._brown.b._2);
        }
    }

    void Elvito_Id__Message__Same_Id()
    {
        Elvito_Id__Message__BB_Code(_elvito_Id._text.same_Id, _elvito_Id._text.cant_Edit_Later);
    }

    void Elvito_Id__Message__Connect_Fail()
    {
        Elvito_Id__Message__BB_Code(mag.network._text.connect.fail.content, _elvito_Id._text.cant_Edit_Later);
    }

    void Elvito_Id__Message__Time_Out()
    {
        Elvito_Id__Message__BB_Code(mag.network._text.connect.timeout.content, _elvito_Id._text.cant_Edit_Later);
    }

    /// <summary>
    /// Builds a two-line hint in which Text_1 is wrapped in the red tag and Text_2 in the brown
    /// tag, each followed by the end tag. Outside English, both texts pass through
    /// String_Language_Fix first. English text goes into the bitmap label and other languages into
    /// the dynamic label. The label colour is then set to white, which leaves the colours to the
    /// tags.
    /// </summary>
    void Elvito_Id__Message__BB_Code(string Text_1, string Text_2)
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            string text_1 = Text_1;
            string text_2 = Text_2;

            if(Global.setting.language != _Language.type.english.id)
            {
                text_1 = MyBehaviour.String_Language_Fix(text_1);
                text_2 = MyBehaviour.String_Language_Fix(text_2);
            }

            string text = account._input_Field.bb_Code.red + text_1 + MyBehaviour.str_BBCode_End + MyBehaviour.str_Newline +
                          account._input_Field.bb_Code.brown_B_2 + text_2 + MyBehaviour.str_BBCode_End;

            MyBehaviour.Language_Active(prefab.message__Text__Objs[id], ref prefab.message__Text__Labels[id]);

            if(Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Label_Text(ref prefab.message__Text__Labels[id][MyBehaviour.bitmap], text);
            } else
            {
                MyBehaviour.Label_Text(ref prefab.message__Text__Labels[id][MyBehaviour.dynamic], text);
            }

            MyBehaviour.Language_Color(ref prefab.message__Text__Labels[id], _Palette.white);
        }
    }

    #endregion

    #region Input Field

    /// <summary>
    /// Shows the localized id placeholder in grey and closes the status icon.
    /// </summary>
    void Elvito_Id__Input_Field__Standard()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            MyBehaviour.Language_Set(prefab.input_Field__Text__Objs[id], ref prefab.input_Field__Text__Labels[id], mag.account._text.input__Elvito_Id);
            MyBehaviour.Language_Color(ref prefab.input_Field__Text__Labels[id], _Palette._grey._50);

            account.Input_Field__Icon__Close(id);
        }
    }

    /// <summary>
    /// Draws the stored id in black, using the dynamic label.
    /// </summary>
    void Elvito_Id__Input_Field__Elvito_Id()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            MyBehaviour.Language_Set(prefab.input_Field__Text__Objs[id], ref prefab.input_Field__Text__Labels[id], elvito_Id, MyBehaviour.dynamic);
            MyBehaviour.Language_Color(ref prefab.input_Field__Text__Labels[id], _Palette.black, MyBehaviour.dynamic);
        }
    }

    /// <summary>
    /// Order matters here. The approval is cleared and Next is disabled before the new id is shown
    /// and checked. This prevents a stale approval for an earlier id from letting the user continue
    /// while the request for the new one runs.
    /// </summary>
    void Elvito_Id__Input_Field__Set(string Text)
    {
        Set(ref elvito_Id, Text);
        False(ref _elvito_Id.is_Allow);

        Elvito_Id__Refresh__Bottom_Button();

        Elvito_Id__Input_Field__Elvito_Id();
        account.Input_Field__Icon__Close(_elvito_Id._id.elvito_Id);
        Elvito_Id__Message__Standard();

        Elvito_Id__Input_Field__Check();
    }

    /// <summary>
    /// Starts the loading icon and the connect timer before the coroutine. The coroutine handle is
    /// stored in mag.network._routine.main. Elvito_Id__Input_Field__Check__Time_Out handles the
    /// timeout, and Elvito_Id__Input_Field__Check__Update animates the icon; both are called from
    /// outside.
    /// </summary>
    void Elvito_Id__Input_Field__Check()
    {
        account.Input_Field__Icon__Loading__Start();
        account.Connect__Timer__Start(account._connect._time.standard);
        mag.network._routine.main = StartCoroutine(Elvito_Id__Input_Field__Check_());
    }

    public void Elvito_Id__Input_Field__Check__Update()
    {
        account.Input_Field__Icon__Loading__Update();
    }

    /// <summary>
    /// Posts the server login fields, the database and table names, and the id to the id-check URL.
    /// Every branch ends by disposing the request and ending the connect timer.
    /// </summary>
    IEnumerator Elvito_Id__Input_Field__Check_()
    {
        WWWForm form = new WWWForm();
        form.AddField("Post__Login__Url", mag.network._server.login.url);
        form.AddField("Post__Login__Username", mag.network._server.login.username);
        form.AddField("Post__Login__Password", mag.network._server.login.password);
        form.AddField("Post__Database__User", mag.network._server.database.user);
        form.AddField("Post__Table__User", mag.network._server.table.user);
        form.AddField("Post__Self_ID", elvito_Id);
        WWW post = new WWW(_Path.url.server.account.sign_Up.id_Check, form);
        yield return post;

        if(post.error == null)
        {
            // If the input field was destroyed while waiting, the reply is ignored and is_Allow
            // stays false.
            if(account._input_Field.cls != null)
            {
                Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

                int id = _elvito_Id._id.elvito_Id;

                MyBehaviour.Active(prefab.input_Field__Icon__Roots[id], true);

                string sign_Up = post.text;

                // Two replies mean the id is free. Any other text, including SameId, goes to the
                // rejection branch, which shows the false icon and the same-id message.
                if(sign_Up == _elvito_Id._callback.no_Id || sign_Up == _elvito_Id._callback.no_Same_Id)
                {
                    account.Input_Field__Icon__True(id);
                    True(ref _elvito_Id.is_Allow);

                    Elvito_Id__Refresh__Bottom_Button();
                } else
                {
                    Elvito_Id__Input_Field__Check__False();
                }
            }
        } else
        {
            // A transport error (post.error not null) shows the connection-failure hint instead of
            // treating the id as taken.
            Elvito_Id__Input_Field__Check__Connect_Fail();
        }

        post.Dispose();
        account.Connect__Timer__End();
    }

    void Elvito_Id__Input_Field__Check__False()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            account.Input_Field__Icon__False(id);

            Elvito_Id__Message__Same_Id();
        }
    }

    void Elvito_Id__Input_Field__Check__Connect_Fail()
    {
        account.Input_Field__Icon__Loading__Close();
        
        Elvito_Id__Message__Connect_Fail();
    }

    public void Elvito_Id__Input_Field__Check__Time_Out()
    {
        account.Input_Field__Icon__Loading__Close();
        
        Elvito_Id__Message__Time_Out();
    }

    #endregion

    #region Keyboard

    /// <summary>
    /// Polled while the id keyboard state is active, and it does nothing until the keyboard reports
    /// done. Afterwards the previous state is always restored, whether the input was valid or not.
    /// </summary>
    public void Elvito_Id__Keyboard__Update()
    {
        if(mag.ui.keyboard.done)
        {
            if(Term__Elvito_Id__Keyboard())
            {
                // Uses the same cleaning as Term__Elvito_Id__Keyboard, so the length that was
                // checked is the length of the text that gets stored.
                string text = String_Special_Character_Remove(mag.ui.keyboard.text, true);

                // Text equal to the current id starts no new request and leaves is_Allow as it is.
                if(elvito_Id != text)
                {
                    Elvito_Id__Input_Field__Set(text);
                }
            } else
            {
                Elvito_Id__Keyboard__Incorrect();
            }

            mag.main.State__Set(mag.main.state_Prev);
        }
    }

    /// <summary>
    /// True only when the keyboard reports input and the cleaned text length lies within
    /// account._elvito_Id._length. Term__Sign_Up checks the same bounds again before sending.
    /// </summary>
    bool Term__Elvito_Id__Keyboard()
    {
        if(mag.ui.Term__Keyboard__Inputted())
        {
            string text = String_Special_Character_Remove(mag.ui.keyboard.text, true);

            if(text.Length.Inside_Equal(account._elvito_Id._length.min, account._elvito_Id._length.max))
            {
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Invalid input discards the id entirely. The field returns to the placeholder, and the hint
    /// repeats the characters limit in red above the brown cannot-edit-later line.
    /// </summary>
    void Elvito_Id__Keyboard__Incorrect()
    {
        Set(ref elvito_Id, string.Empty);
        False(ref _elvito_Id.is_Allow);

        Elvito_Id__Refresh__Bottom_Button();

        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _elvito_Id._id.elvito_Id;

            Elvito_Id__Input_Field__Standard();

            string text = account._input_Field.bb_Code.red     + mag.account._text.characters_Limit       + MyBehaviour.str_BBCode_End + MyBehaviour.str_Newline +
                          account._input_Field.bb_Code.brown_B_2 + _elvito_Id._text.cant_Edit_Later + MyBehaviour.str_BBCode_End;

            MyBehaviour.Language_Set(prefab.message__Text__Objs[id], ref prefab.message__Text__Labels[id], text);
            MyBehaviour.Language_Color(ref prefab.message__Text__Labels[id], _Palette.white);
        }
    }

    #endregion

    #region Input

    /// <summary>
    /// Clears the connect timer before opening the keyboard, and prefills the keyboard with the
    /// current id.
    /// </summary>
    public void Elvito_Id__Input__Input_Field()
    {
        account.Connect__Timer__Clear();

        mag.ui.Keyboard__Open(_State.network.account.sign_Up.elvito_Id.keyboard, TouchScreenKeyboardType.ASCIICapable, elvito_Id);

        mag.sound.Tap();
    }

    /// <summary>
    /// Next does nothing unless the server accepted the current id.
    /// </summary>
    public void Elvito_Id__Input__Next()
    {
        if(_elvito_Id.is_Allow)
        {
            Password();
        }
    }

    #endregion

    #endregion

    #region Password

    /// <summary>
    /// The three row indexes come from one counter in call order. number comes last and sizes the
    /// array, so its position must stay last.
    /// </summary>
    void Init__Password()
    {
        int i = -1;

        Order(ref i, ref _password._id.password);
        Order(ref i, ref _password._id.repeat);
        Order(ref i, ref _password._id.number);

        _password.input_Field.passwords = new string[_password._id.number];
        // Each slot is filled with string.Empty rather than left null, because the checks below
        // compare the slots with string.Empty.
        Sets(ref _password.input_Field.passwords, string.Empty);
    }

    void Password__Clear()
    {
        Set(ref password, string.Empty);
        Sets(ref _password.input_Field.passwords, string.Empty);
        False(ref _password.is_Allow);
    }

    /// <summary>
    /// Unlike Elvito_Id, this method does not switch the bottom button off itself. Password__Setup
    /// clears is_Allow through Password__Clear, and the refresh that follows turns Sign Up off.
    /// </summary>
    public void Password()
    {
        mag.ui.message.Disable(_State.network.account.sign_Up.password.entry);

        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);

        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();

        mag.ui.menu.Bottom
        (
            mag.ui.menu._button.bottom.position_X.side,
            _password._text.bottom_Button
        );

        MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);

        Password__Setup();

        mag.sound.Tap();
    }

    /// <summary>
    /// Clears only the password data and keeps elvito_Id and its approval, so the id page reopens
    /// with the id and Next still enabled.
    /// </summary>
    public void Password__Back()
    {
        Password__Clear();
        Elvito_Id();
    }

    public void Password__Close()
    {
        Clear__Temp();
        _Destory();
        mag.ui.menu.Close();
    }

    /// <summary>
    /// Starts from empty passwords, shows every title row, sets the grey placeholders for the
    /// password and repeat rows, closes both icons and hides both hints and the forget-password
    /// button.
    /// </summary>
    void Password__Setup()
    {
        Password__Clear();
        Password__Refresh__Bottom_Button();

        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            MyBehaviour.Actives(prefab.title__Roots, true);
            
            int id = _password._id.password;

            MyBehaviour.Language_Set(prefab.title__Text__Objs[id], ref prefab.title__Text__Labels[id], mag.account._text.password);
            MyBehaviour.Language_Set(prefab.input_Field__Text__Objs[id], ref prefab.input_Field__Text__Labels[id], mag.account._text.input__Password);
            MyBehaviour.Language_Color(ref prefab.input_Field__Text__Labels[id], _Palette._grey._50);

            account.Input_Field__Icon__Close(id);

            MyBehaviour.Active(prefab.message__Roots[id], false);

            MyBehaviour.Set(ref id, _password._id.repeat);

            MyBehaviour.Language_Set(prefab.title__Text__Objs[id], ref prefab.title__Text__Labels[id], _password._text.repeat.title);
            MyBehaviour.Language_Set(prefab.input_Field__Text__Objs[id], ref prefab.input_Field__Text__Labels[id], _password._text.repeat.input_Field);
            MyBehaviour.Language_Color(ref prefab.input_Field__Text__Labels[id], _Palette._grey._50);

            account.Input_Field__Icon__Close(id);

            MyBehaviour.Active(prefab.message__Roots[id], false);
            
            MyBehaviour.Active(prefab.button__Forget_Password__Root, false);
        }
    }

    /// <summary>
    /// Masks the edited field with one star per character, in black on the bitmap label; for
    /// example, "abc12" becomes five stars. An empty slot shows the placeholder for whichever field
    /// is selected, in grey.
    /// </summary>
    void Password__Refresh__Input_Field()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _password.input_Field.id;

            string text = string.Empty;

            if(_password.input_Field.passwords[id] != string.Empty)
            {
                for(int l = 0; l < _password.input_Field.passwords[id].Length; l++)
                {
                    text += MyBehaviour.str_Star;
                }

                MyBehaviour.Language_Set(prefab.input_Field__Text__Objs[id], ref prefab.input_Field__Text__Labels[id], text, MyBehaviour.bitmap);
                MyBehaviour.Language_Color(ref prefab.input_Field__Text__Labels[id], _Palette.black, MyBehaviour.bitmap);
            } else
            {
                if(_password.input_Field.id == _password._id.password)
                {
                    Set(ref text, mag.account._text.input__Password);
                } else
                {
                    Set(ref text, _password._text.repeat.input_Field);
                }

                MyBehaviour.Language_Set(prefab.input_Field__Text__Objs[id], ref prefab.input_Field__Text__Labels[id], text);
                MyBehaviour.Language_Color(ref prefab.input_Field__Text__Labels[id], _Palette._grey._50);
            }
        }
    }

    void Password__Refresh__Bottom_Button()
    {
        if(_password.is_Allow)
        {
            mag.ui.menu.Bottom_Button_On();
        } else
        {
            mag.ui.menu.Bottom_Button_Off();
        }
    }

    /// <summary>
    /// The password hints use the message slot of the repeat row.
    /// </summary>
    void Password__Message__Close()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _password._id.repeat;

            MyBehaviour.Active(prefab.message__Roots[id], false);
        }
    }

    /// <summary>
    /// Shown when the password field is left empty after a keyboard session, including after
    /// invalid input has cleared it.
    /// </summary>
    void Password__Message__Characters_Limit()
    {
        if(account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab prefab = account._input_Field.cls;

            int id = _password._id.repeat;

            MyBehaviour.Active(prefab.message__Roots[id], true);

            MyBehaviour.Language_Set(prefab.message__Text__Objs[id], ref prefab.message__Text__Labels[id], mag.account._text.characters_Limit);
            MyBehaviour.Language_Color(ref prefab.message__Text__Labels[id], _Palette._brown.b._2);
        }
    }

    /// <summary>
    /// Active sets is_Allow to the result of the match test. The password is copied only when the
    /// test passes, so a mismatch also empties it.
    /// </summary>
    void Password__Allow__Check()
    {
        Active(ref _password.is_Allow, Term__Password__Allow());

        if(_password.is_Allow)
        {
            Set(ref password, _password.input_Field.passwords[_password._id.password]);
        } else
        {
            Set(ref password, string.Empty);
        }

        Password__Refresh__Bottom_Button();
    }

    /// <summary>
    /// Requires a non-empty password equal to the repeat. For example, "abcd" with "abcd" passes,
    /// while "abcd" with "abce", or two empty slots, fails.
    /// </summary>
    bool Term__Password__Allow()
    {
        if(_password.input_Field.passwords[_password._id.password] != string.Empty &&
           _password.input_Field.passwords[_password._id.password] == _password.input_Field.passwords[_password._id.repeat])
        {
            return true;
        }
        
        return false;
    }



    #region Keyboard

    /// <summary>
    /// Valid input replaces the selected slot. Invalid input empties that slot instead of keeping
    /// the earlier value, and the icons and allow flag are then recomputed.
    /// </summary>
    public void Password__Keyboard__Update()
    {
        if(mag.ui.keyboard.done)
        {
            if(Term__Password__Keyboard())
            {
                string text = String_Special_Character_Remove(mag.ui.keyboard.text, true);

                Set(ref _password.input_Field.passwords[_password.input_Field.id], text);
            } else
            {
                Set(ref _password.input_Field.passwords[_password.input_Field.id], string.Empty);
            }

            Password__Keyboard__Check();

            mag.main.State__Set(mag.main.state_Prev);
        }
    }

    bool Term__Password__Keyboard()
    {
        if(mag.ui.Term__Keyboard__Inputted())
        {
            string text = String_Special_Character_Remove(mag.ui.keyboard.text, true);

            if(text.Length.Inside_Equal(account._password._length.min, account._password._length.max))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The icon and hint of the edited password row are updated first. The repeat icon is
    /// re-evaluated after every edit, so changing the password alone can turn the repeat icon to
    /// false. For example, with "abcd" in both fields, editing the password to "abce" makes the
    /// repeat icon false and disables Sign Up.
    /// </summary>
    void Password__Keyboard__Check()
    {
        Password__Refresh__Input_Field();

        if(_password.input_Field.id == _password._id.password)
        {
            if(_password.input_Field.passwords[_password.input_Field.id] == string.Empty)
            {
                account.Input_Field__Icon__Close(_password.input_Field.id);
                Password__Message__Characters_Limit();
            } else
            {
                account.Input_Field__Icon__True(_password.input_Field.id);
                Password__Message__Close();
            }
        } else
        {
            Password__Message__Close();
        }

        if(_password.input_Field.passwords[_password._id.repeat] == string.Empty)
        {
            account.Input_Field__Icon__Close(_password._id.repeat);
        } else if(_password.input_Field.passwords[_password._id.password] == _password.input_Field.passwords[_password._id.repeat])
        {
            account.Input_Field__Icon__True(_password._id.repeat);
        } else
        {
            account.Input_Field__Icon__False(_password._id.repeat);
        }

        Password__Allow__Check();
    }

    #endregion

    #region Input

    /// <summary>
    /// Selects the password slot as the one the keyboard will edit, then opens the keyboard.
    /// </summary>
    public void Password__Input__Input_Field__Password()
    {
        Set(ref _password.input_Field.id, _password._id.password);

        Password__Input__Input_Field();
    }

    /// <summary>
    /// Selects the repeat slot, then opens the keyboard.
    /// </summary>
    public void Password__Input__Input_Field__Repeat()
    {
        Set(ref _password.input_Field.id, _password._id.repeat);

        Password__Input__Input_Field();
    }

    void Password__Input__Input_Field()
    {
        // Prefills the keyboard with the plain stored text of the selected slot; only the label
        // shows stars.
        mag.ui.Keyboard__Open(_State.network.account.sign_Up.password.keyboard, TouchScreenKeyboardType.ASCIICapable, _password.input_Field.passwords[_password.input_Field.id]);

        mag.sound.Tap();
    }

    /// <summary>
    /// Sign Up does nothing until both fields match.
    /// </summary>
    public void Password__Input__Sign_Up()
    {
        if(_password.is_Allow)
        {
            Sign_Up();
        }
    }

    #endregion

    #endregion

    #region Sign Up

    /// <summary>
    /// Does nothing unless Term__Sign_Up passes. It then switches to the connect state, resets the
    /// progress timer, shows the registering message and a flower progress bar, and starts the
    /// timer before starting the coroutine.
    /// </summary>
    void Sign_Up()
    {
        if(Term__Sign_Up())
        {
            mag.main.State__Set(_State.network.account.sign_Up._sign_Up.connect);

            Zero(ref mag.ui.loading._progress.timer);

            mag.ui.message.Progress
            (
                _sign_Up._text.registering
            );

            mag.ui.loading.Progress_New
            (
                mag.ui.loading.types.flower,
                mag.ui.loading._progress.max
            );

            account.Connect__Timer__Start(account._connect._time.standard);
            mag.network._routine.main = StartCoroutine(Sign_Up_());

            mag.sound.Tap();
        }
    }

    /// <summary>
    /// A final check on the stored values that does not rely on the is_Allow flags: both values
    /// must be non-empty and inside their length bounds.
    /// </summary>
    bool Term__Sign_Up()
    {
        if(elvito_Id == string.Empty) { return false; }

        if(elvito_Id.Length.Outside(account._elvito_Id._length.min, account._elvito_Id._length.max)) { return false; }

        if(password == string.Empty) { return false; }

        if(password.Length.Outside(account._password._length.min, account._password._length.max)) { return false; }
        
        return true;
    }

    /// <summary>
    /// Advances the progress bar; it is called from outside while the connect state is active.
    /// </summary>
    public void Sign_Up__Update()
    {
        mag.ui.loading.Progress_Run();
    }

    /// <summary>
    /// register_Date is computed once and passed to Sign_Up__Success, so the saved date is the same
    /// one that was sent. The portrait string starts empty and is filled through
    /// Term__Check__String.
    /// </summary>
    IEnumerator Sign_Up_()
    {
        string register_Date = account.DateTime__System_To_MySql();

        string portrait = string.Empty;
        _Portrait.Term__Check__String(ref portrait);

        WWWForm form = new WWWForm();

        form.AddField("Post__Login__Url", mag.network._server.login.url);
        form.AddField("Post__Login__Username", mag.network._server.login.username);
        form.AddField("Post__Login__Password", mag.network._server.login.password);

        form.AddField("Post__Database__User",       mag.network._server.database.user);
        form.AddField("Post__Database__User_List",  mag.network._server.database.user_List);

        form.AddField("Post__Table__User",                   mag.network._server.table.user);
        form.AddField("Post__Table__Message",                mag.network._server.table.user_List.message);
        form.AddField("Post__Table__Friend_List",            mag.network._server.table.user_List.friend_List);
        form.AddField("Post__Table__Friend_Verify__Request", mag.network._server.table.user_List.friend_Verify__Request);
        form.AddField("Post__Table__Friend_Verify__Pass",    mag.network._server.table.user_List.friend_Verify__Pass);
        form.AddField("Post__Table__Blacklist",              mag.network._server.table.user_List.blacklist);

        form.AddField("Post__Self_ID",          elvito_Id);
        // Only the password passes through cryptography.Encrypt; the id and profile fields are
        // sent as they are.
        form.AddField("Post__Password",         cryptography.Encrypt(password));
        form.AddField("Post__DateTime",         register_Date);
        form.AddField("Post__Portrait",         portrait);
        form.AddField("Post__Name",             Global.account.user_Name);
        form.AddField("Post__Gender",           _User.Gender__Id_To_String(Global.account.gender));
        form.AddField("Post__Birthday_Year",    Global.account.birthday.year);
        form.AddField("Post__Birthday_Month",   Global.account.birthday.month);
        form.AddField("Post__Birthday_Day",     Global.account.birthday.day);
        form.AddField("Post__Introduce",        account._user_Detail._text._introduce.content);
        WWW post = new WWW(_Path.url.server.account.sign_Up.sign_Up, form);
        yield return post;

        // A transport error shows the connection-failure message. A reply of same_Id shows its own
        // message state, so that its OK handler can return to the id page.
        if(post.error == null)
        {
            string sign_Up = post.text;

            if(sign_Up == _sign_Up._callback.success)
            {
                Sign_Up__Success(register_Date, portrait);
            } else if(sign_Up == _sign_Up._callback.same_Id)
            {
                mag.ui.message.OK
                (
                    _State.network.account.sign_Up._sign_Up.same_Id,
                    _sign_Up._text.fail.title,
                    _elvito_Id._text.same_Id,
                    mag.ui.message.common.texts.ok
                );
            } else
            {
                Sign_Up__Fail(_sign_Up._text.fail.title, _sign_Up._text.fail.content);
            }
        } else
        {
            Sign_Up__Fail(mag.network._text.connect.fail.title, mag.network._text.connect.fail.content);
        }

        post.Dispose();
        account.Connect__Timer__End();
    }

    /// <summary>
    /// Writes the login flag, id, portrait, register date and introduction to both PlayerPrefs and
    /// Global.account. It then recomputes _Portrait.id from the saved portrait, resets the
    /// last-online value, shows the success message and checks the sign-up task.
    /// </summary>
    void Sign_Up__Success(string Register_Date, string Portrait)
    {
        PlayerPrefs_Save_Bool     (Global._data_Name.account.is_Logined,      ref Global.account.is_Logined,       true);
        PlayerPrefs_Save          (Global._data_Name.account.elvito_Id,         ref Global.account.elvito_Id,          elvito_Id);
        PlayerPrefs_Save          (Global._data_Name.account.portrait,        ref Global.account.portrait,         Portrait);
        PlayerPrefs_Save          (Global._data_Name.account.register_Date,   ref Global.account.register_Date,    Register_Date);
        PlayerPrefs_Save          (Global._data_Name.account.introduce,       ref Global.account.introduce,        account._user_Detail._text._introduce.content);

        _Portrait.id = _Portrait.String_To_Id(Global.account.portrait);

        account.Last_Online__Reset();

        mag.ui.message.OK
        (
            _State.network.account.sign_Up._sign_Up.success,
            _sign_Up._text.success.title, 
            _sign_Up._text.success.content,
            mag.ui.message.common.texts.ok
        );

        mag.sound.Save();

        _Task.Completed__Check(_Task._id.sign_Up, Global._data_Name.task.completed.sign_Up);
    }

    void Sign_Up__Fail(string Title, string Content)
    {
        mag.ui.message.OK
        (
            _State.network.account.sign_Up._sign_Up.fail,
            Title,
            Content,
            mag.ui.message.common.texts.ok
        );
    }

    /// <summary>
    /// A timeout reuses the failure message state with the timeout texts, so
    /// Sign_Up__Fail__Input__Ok also closes it.
    /// </summary>
    public void Sign_Up__Time_Out()
    {
        Sign_Up__Fail(mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content);
    }

    /// <summary>
    /// After success, the temporary data and input field are discarded and the account screen
    /// starts.
    /// </summary>
    public void Sign_Up__Success__Input__Ok()
    {
        Clear__Temp();
        _Destory();
        account._Start();
    }

    /// <summary>
    /// Clear__Temp empties the id before Elvito_Id runs, so the id page reopens with a blank field
    /// and Next disabled.
    /// </summary>
    public void Sign_Up__Same_Id__Input__Ok()
    {
        Clear__Temp();
        Elvito_Id();
    }

    /// <summary>
    /// Closes the message and returns to the password entry state. The typed passwords and is_Allow
    /// are kept, so Sign Up can be pressed again.
    /// </summary>
    public void Sign_Up__Fail__Input__Ok()
    {
        mag.ui.message.Disable(_State.network.account.sign_Up.password.entry);

        mag.sound.Tap();
    }

    #endregion
}
