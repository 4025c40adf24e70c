/*
 * Runs a menu page where the user enters an e-mail address, sees it checked as they type,
 * confirms, and then posts a password-reset request to the server. _Start builds the shared
 * input-field prefab through the account manager, and Setup puts the email slot into its empty
 * state. Each keyboard result passes through Input_Field__Set, which re-validates the text and
 * sets _email.is_Allow, which in turn drives the bottom button. Input__Reset goes ahead only while
 * that flag is true, and opens a confirm dialog whose Yes calls Reset__Connect, which starts a
 * coroutine and a connection timer. The coroutine makes a six-digit password, posts it with the
 * email, and maps the reply to a success or fail dialog.
 */
using System.Collections;
using System.Security.Cryptography;
using UnityEngine;

public class Network__Account__Reset_Password : MyBehaviour
{
    public Manager mag;

    /// <summary>
    /// Owns the input-field prefab, the connection timer and the login data used below.
    /// </summary>
    public Network__Account__Manager account;

    /// <summary>
    /// Encrypts the generated password before it is posted.
    /// </summary>
    public Cryptography cryptography;


    /// <summary>
    /// Typed address; it is changed only through Set calls in Setup and Input_Field__Set, and
    /// comparisons with string.Empty decide which look the field shows.
    /// </summary>
    private string email = string.Empty;


    public _Email _email = new _Email();
    public class _Email
    {
        public _Id _id = new _Id();
        public class _Id
        {
            /// <summary>
            /// Index of the email slot in the prefab's parallel arrays (title, message and
            /// input-field labels); filled in by Order during Init.
            /// </summary>
            public int email;
        }


        /// <summary>
        /// Set by Setup and Input_Field__Check; true only for a non-empty address that passes
        /// account.Term__Email__Format, and it gates both the bottom button and Input__Reset.
        /// </summary>
        public bool is_Allow;


        public _Text _text = new _Text();
        public class _Text
        {
            public string title = "RESET PASSWORD";

            public string message = "We will send a new password to this e-mail.";

            public string bottom_Button = "Reset";
        }
        

        public _Layout _layout = new _Layout();
        public class _Layout
        {
            public Message message = new Message();
            public class Message
            {
                public float position_Y = -11.5f;
            }
        }
    }


    public _Reset _reset = new _Reset();
    public class _Reset
    {
        public _Callback _callback = new _Callback();
        public class _Callback
        {
            /// <summary>
            /// Exact body the server must return for success; any other body counts as a failure.
            /// </summary>
            public string success = "Success";

            public string fail = "Fail";
        }


        public _Text _text = new _Text();
        public class _Text
        {
            public Confirm confirm = new Confirm();
            public class Confirm
            {
                public string title = "Reset password?";

                public string content = "Really to reset password?";
            }


            public string reseting = "Reseting...";


            public Mail mail = new Mail();
            public class Mail
            {
                public string subject = "ELVITO ELVITO, Your password reset successful.";


                public Message message = new Message();
                public class Message
                {
                    public string elvito_Id = "Your ELVITO ID:";

                    public string password = "Your new password:";
                }
            }


            public Success success = new Success();
            public class Success
            {
                public string title = "Reset success.";

                public string content = "A new password is sent to your e-mail.";
            }


            public Fail fail = new Fail();
            public class Fail
            {
                public string title = "Reset failed.";

                public string content = "ELVITO ID or e-mail incorrect.";
            }
        }
    }


    public void Init()
    {
        // The counter starts at -1 and is passed by reference to Order with the email slot index,
        // which every prefab lookup on this page then uses.
        int i = -1;
        Order(ref i, ref _email._id.email);
    }
    public void _Start()
    {
        // Closes any open message and leaves the state at email entry.
        mag.ui.message.Disable(_State.network.account.reset_Password.email.entry, true);

        // The prefab must exist before Setup, which reads account._input_Field.cls.
        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);

        mag.ui.menu.Button_Close(mag.ui.menu._close.back);

        mag.ui.menu.Title(_email._text.title, -1);

        mag.ui.menu.Page_Disable();

        mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _email._text.bottom_Button);
        // The button is switched on here, but Setup then clears is_Allow and
        // Refresh__Bottom_Button switches it off until a valid address is entered.
        mag.ui.menu.Bottom_Button_On(-1);

        Active(mag.ui.menu.item_Page_Root, false);

        Setup();


        mag.sound.Tap();
    }
    void Instantiate()
    {
        account.Input_Field__Instantiate();
    }
    void _Destory()
    {
        account.Input_Field__Destory();
    }
    public void Back()
    {
        account.login.Password();
    }
    public void Close()
    {
        _Destory();

        mag.ui.menu.Close(true);
    }
    void Setup()
    {
        // Clearing the address and the flag here means each call of _Start opens the page empty
        // with the button disabled.
        Set(ref email, string.Empty);

        False(ref _email.is_Allow);

        Refresh__Bottom_Button();


        // All prefab work is skipped when no instance exists.
        if (account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab cls = account._input_Field.cls;
            int i = _email._id.email;

            Active(cls.title__Roots[i], true);
            Language_Set(cls.title__Text__Objs[i], ref cls.title__Text__Labels[i], mag.account._text.email);

            Input_Field__Standard();

            Message__Standard();

            // i is reassigned through One, and the title at that index is hidden together with the
            // forgot-password button.
            One(ref i);
            Active(cls.title__Roots[i], false);

            Active(cls.button__Forget_Password__Root, false);
        }
    }
    /// <summary>
    /// Mirrors is_Allow onto the bottom button; call it after any change to the flag.
    /// </summary>
    void Refresh__Bottom_Button()
    {
        if (_email.is_Allow)
            mag.ui.menu.Bottom_Button_On(-1);
        else
            mag.ui.menu.Bottom_Button_Off(-1);
    }
    /// <summary>
    /// Default hint text in brown, used when the field is empty or valid.
    /// </summary>
    void Message__Standard()
    {
        if (account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab cls = account._input_Field.cls;
            int i = _email._id.email;

            Active(cls.message__Roots[i], true);
            Language_Set(cls.message__Text__Objs[i], ref cls.message__Text__Labels[i], _email._text.message);
            Language_Color(ref cls.message__Text__Labels[i], _Palette._brown.b._2);
        }
    }
    /// <summary>
    /// Reuses the edit-email page's "incorrect" text, shown in red when the format check fails.
    /// </summary>
    void Message__Format_Incorrect()
    {
        if (account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab cls = account._input_Field.cls;
            int i = _email._id.email;

            Active(cls.message__Roots[i], true);
            Language_Set(cls.message__Text__Objs[i], ref cls.message__Text__Labels[i], account.my_Account._edit_Email._text.incorrect);
            Language_Color(ref cls.message__Text__Labels[i], _Palette.red);
        }
    }
    /// <summary>
    /// Placeholder text in grey with the close icon, shown while no address is typed.
    /// </summary>
    void Input_Field__Standard()
    {
        if (account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab cls = account._input_Field.cls;
            int i = _email._id.email;

            Language_Set(cls.input_Field__Text__Objs[i], ref cls.input_Field__Text__Labels[i], mag.account._text.input__Email);
            Language_Color(ref cls.input_Field__Text__Labels[i], _Palette._grey._50);

            account.Input_Field__Icon__Close(i);
        }
    }
    /// <summary>
    /// Shows the typed address in black.
    /// </summary>
    void Input_Field__Email()
    {
        if (account._input_Field.cls != null)
        {
            Network__Account__Input_Field__Prefab cls = account._input_Field.cls;
            int i = _email._id.email;

            Language_Set(cls.input_Field__Text__Objs[i], ref cls.input_Field__Text__Labels[i], email, dynamic);
            Language_Color(ref cls.input_Field__Text__Labels[i], _Palette.black, dynamic);
        }
    }
    void Input_Field__Set(string Text)
    {
        // Text equal to the current address is ignored, so submitting the same text again neither
        // re-validates nor refreshes the button.
        if (Text != email)
        {
            Set(ref email, Text);

            if (email == string.Empty)
                Input_Field__Standard();
            else
                Input_Field__Email();

            Input_Field__Check();

            Refresh__Bottom_Button();
        }
    }
    /// <summary>
    /// Three outcomes: empty gives not allowed with the close icon and the standard hint; a bad
    /// format gives not allowed with the false icon and the red message; a valid address gives
    /// allowed with the true icon and the standard hint.
    /// </summary>
    void Input_Field__Check()
    {
        int i = _email._id.email;


        if (email == string.Empty)
        {
            False(ref _email.is_Allow);

            account.Input_Field__Icon__Close(i);

            Message__Standard();
        }
        else
        {
            if (!account.Term__Email__Format(email))
            {
                False(ref _email.is_Allow);

                account.Input_Field__Icon__False(i);

                Message__Format_Incorrect();
            }
            else
            {
                True(ref _email.is_Allow);

                account.Input_Field__Icon__True(i);

                Message__Standard();
            }
        }
    }
    public void Keyboard__Update()
    {
        // Nothing happens until the keyboard reports done; special characters are stripped from
        // the text before it is stored, and an empty keyboard result clears the field.
        if (mag.ui.keyboard.done)
        {
            if (mag.ui.Term__Keyboard__Inputted())
            {
                string text = String_Special_Character_Remove(mag.ui.keyboard.text, true);
                Input_Field__Set(text);
            }
            else
                Input_Field__Set(string.Empty);


            // Returns to the state that was active before the keyboard opened.
            mag.main.State__Set(mag.main.state_Prev);
        }
    }
    public void Input__Input_Field()
    {
        // The keyboard opens as an e-mail keyboard prefilled with the current address.
        mag.ui.Keyboard__Open(_State.network.account.reset_Password.email.keyboard, TouchScreenKeyboardType.EmailAddress, email);

        mag.sound.Tap();
    }
    public void Input__Reset()
    {
        // Repeats the button's gate so input that arrives while the button is disabled does
        // nothing.
        if (_email.is_Allow)
            Reset();
    }
    void Reset()
    {
        Reset__Confirm();
    }
    void Reset__Confirm()
    {
        mag.ui.message.Confirm(_State.network.account.reset_Password.reset.confirm, _reset._text.confirm.title, _reset._text.confirm.content);

        mag.sound.Tap();
    }
    public void Reset__Confirm__Input__Yes()
    {
        Reset__Connect();
    }
    public void Reset__Confirm__Input__No()
    {
        // Declining leaves the typed address in place and goes back to email entry.
        mag.ui.message.Disable(_State.network.account.reset_Password.email.entry, true);

        mag.sound.Tap();
    }
    void Reset__Connect()
    {
        mag.main.State__Set(_State.network.account.reset_Password.reset.connect);

        // Zeroing the timer starts the flower progress bar from the beginning;
        // Reset__Connect__Update advances it.
        Zero(ref mag.ui.loading._progress.timer);

        mag.ui.message.Progress(_reset._text.reseting, Is_Close: false);
        mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);

        // The timer runs for the standard connect time and is ended by the coroutine once a reply
        // is handled; Reset__Connect__Time_Out reports an expiry.
        account.Connect__Timer__Start(account._connect._time.standard);

        // The coroutine handle is stored in mag.network._routine.main.
        mag.network._routine.main = StartCoroutine(Reset__Connect_());

        mag.sound.Tap();
    }
    public void Reset__Connect__Update()
    {
        mag.ui.loading.Progress_Run();
    }
    IEnumerator Reset__Connect_()
    {
        byte[] m_Random_Bytes = new byte[4];
        using (RandomNumberGenerator m_Random = RandomNumberGenerator.Create())
            m_Random.GetBytes(m_Random_Bytes);
        // Four random bytes read as a uint, taken modulo 899999 (0 to 899998), plus 100000 give a
        // value from 100000 to 999998; for example 1000000 % 899999 = 100001, which gives
        // "200001".
        string m_Password_Origin = (100000 + System.BitConverter.ToUInt32(m_Random_Bytes, 0) % 899999).ToString();

        // The server receives both the plain and the encrypted password.
        string m_Password_Encrypted = cryptography.Encrypt(m_Password_Origin);


        // A space is appended to each mail label.
        string m_Mail_Message_Elvito_Id = _reset._text.mail.message.elvito_Id + str_Spacebar;

        string m_Mail_Message_Password = _reset._text.mail.message.password + str_Spacebar;


        WWWForm m_Form = new WWWForm();
        // Besides the account ID and the address, the form carries the server login details and
        // the database and table names from mag.network._server.
        m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password", mag.network._server.login.password);

        m_Form.AddField("Post__Database__User", mag.network._server.database.user);
        m_Form.AddField("Post__Table__User", mag.network._server.table.user);

        m_Form.AddField("Post__Self_ID", account.login.elvito_Id);
        m_Form.AddField("Post__Email", email);
        m_Form.AddField("Post__Password_Origin", m_Password_Origin);
        m_Form.AddField("Post__Password_Encrypted", m_Password_Encrypted);

        m_Form.AddField("Post__Mail_From_Name", Global.game_Name);
        m_Form.AddField("Post__Mail_Subject", _reset._text.mail.subject);
        m_Form.AddField("Post__Mail_Message_Elvito_Id", m_Mail_Message_Elvito_Id);
        m_Form.AddField("Post__Mail_Message_Password", m_Mail_Message_Password);


        WWW m_Post = new WWW(_Path.url.server.account.login.reset_Password, m_Form);
        yield return m_Post;
        // A null error means the request completed; the body is then compared exactly with the
        // success string, and any other body shows the wrong-ID-or-email message, while a
        // transport error shows the generic connection failure.
        if (m_Post.error == null)
        {
            string text = m_Post.text;

            if (text == _reset._callback.success)
                Reset__Connect__Success();
            else
                Reset__Connect__Fail(_reset._text.fail.title, _reset._text.fail.content);
        }
        else
            Reset__Connect__Fail(mag.network._text.connect.fail.title, mag.network._text.connect.fail.content);


        // The request is disposed and the timer ended only after a result dialog has been opened.
        m_Post.Dispose();


        account.Connect__Timer__End();
    }
    void Reset__Connect__Success()
    {
        // On success the save sound plays instead of the tap sound.
        mag.ui.message.OK(_State.network.account.reset_Password.reset.success,
                                     _reset._text.success.title,
                                     _reset._text.success.content,
                                     mag.ui.message.common.texts.ok);

        mag.sound.Save();
    }
    void Reset__Connect__Fail(string Title, string Content)
    {
        mag.ui.message.OK(_State.network.account.reset_Password.reset.fail,
                                     Title,
                                     Content,
                                     mag.ui.message.common.texts.ok);
    }
    public void Reset__Connect__Time_Out()
    {
        // A timeout uses the same fail state as a server failure, with the network timeout texts.
        Reset__Connect__Fail(mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content);
    }
    public void Reset__Success__Input__Ok()
    {
        // Removes the input field and restarts the account manager's own page.
        _Destory();

        account._Start();

        mag.sound.Tap();
    }
    public void Reset__Fail__Input__Ok()
    {
        // After a failure the page returns to email entry with the typed address kept.
        mag.ui.message.Disable(_State.network.account.reset_Password.email.entry, true);

        mag.sound.Tap();
    }
}
