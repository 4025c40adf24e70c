/*
 * Runs a friend-request flow made of four screens: a list of pending requests, a verify screen for
 * one request, a detail screen for the requester, and a success screen after an add. The list is
 * built by joining two local files, the user records and the request records, on elvito_Id.
 * Screens hand off through public input, back and close handlers, and each one destroys its own UI
 * before the next is built. Three pieces of state are shared: _list.users, user_Select_Id (an
 * index into that list) and account.user_Select. Accepting a request posts a form to the server in
 * a coroutine and then updates local records. Declining removes the request locally and can also
 * send a blacklist post in the background.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.IO;

/// <summary>
/// All screens reuse the shared account menu. Only the verify and success screens own prefabs
/// instantiated here; the list and detail screens borrow the user-list and user-detail prefabs from
/// account.
/// </summary>
public class Network__Account__Friend_Verify : MyBehaviour
{
    //========== Main ==========
    public Manager mag;
    /// <summary>
    /// Supplies the shared prefabs, the local file access, the date helpers and the user_Select
    /// record that the verify, detail and success screens read.
    /// </summary>
    public Network__Account__Manager account;

    public GameObject verify_Prefab;
    /// <summary>
    /// Stays null until Verify__Instantiate creates it. Verify__Destory checks it before
    /// destroying.
    /// </summary>
    GameObject verify_Obj;
    [NonSerialized] public Network__Account__Friend_Verify__Prefab verify_Cls;
    public GameObject success_Prefab;
    /// <summary>
    /// Same pattern as verify_Obj, but for the success screen.
    /// </summary>
    GameObject success_Obj;
    [NonSerialized] public Network__Account__Friend_Verify_Success__Prefab success_Cls;

    [Serializable]
    public class _Text
    {
        public string title = "FRIEND VERIFY";
    }
    public _Text _text = new _Text();

    [Serializable]
    public class _List
    {
        /// <summary>
        /// Marks which screen opened the list. List__Setup__Reset compares it with the _from
        /// markers to decide whether to reload from disk.
        /// </summary>
        public int from;
        /// <summary>
        /// Recomputed in List__Setup from the user count and the slots per page.
        /// </summary>
        public int page_Max;

        /// <summary>
        /// These markers are assigned in List__Init, so Init must run before List compares against
        /// them.
        /// </summary>
        public _From _from = new _From();
        [Serializable]
        public class _From
        {
            public int main;
            public int verify;
            public int success;
        }

        /// <summary>
        /// Rebuilt only when the list is opened from main or success. Returning from verify keeps
        /// it as it is, so user_Select_Id still points at the same entry.
        /// </summary>
        public List<User> users = new List<User>();
        public class User
        {
            public string elvito_Id;
            public int[] portrait;
            public string user_Name;
            /// <summary>
            /// Indexed with account._dateTime._id year, month and day when the row date is shown.
            /// </summary>
            public int[] date_Verify;
            public string content;
            /// <summary>
            /// Drives the prompt marker on the row. It is cleared in memory and in the local file
            /// the first time the request is opened.
            /// </summary>
            public bool prompt;
        }

        /// <summary>
        /// Mirrors users.Count after setup and is used for the count label and the empty-list
        /// choice.
        /// </summary>
        public int user_Number = 1;
        /// <summary>
        /// One-based. It is reset to 1 on every reload, but kept when returning from verify.
        /// </summary>
        public int page = 1;

        [Serializable]
        public class _Text
        {
            public string no_Verify = "No verification message.";
        }
        public _Text _text = new _Text();

        [Serializable]
        public class _Layout
        {
            public User user = new User();
            [Serializable]
            public class User
            {
                /// <summary>
                /// Slots per page. The setup and refresh loops index cls.user__Roots and its
                /// sibling arrays from 0 up to this value.
                /// </summary>
                public int number = 3;
                public Root root = new Root();
                [Serializable]
                public class Root
                {
                    /// <summary>
                    /// Slot i is placed at this offset plus Opposite(offset) times i, so slot 0
                    /// sits at the offset and each further slot adds Opposite(offset) once more.
                    /// </summary>
                    public float position_Y_Offset = 22;
                }
                public Line line = new Line();
                [Serializable]
                public class Line
                {
                    public float position_Y_Offset = 3.5f;
                }
            }
        }
        public _Layout _layout = new _Layout();
    }
    public _List _list = new _List();

    [Serializable]
    public class _Verify
    {
        [Serializable]
        public class _Callback
        {
            /// <summary>
            /// The first chr_Star field of the add reply must equal this text exactly for the add
            /// to count as a success.
            /// </summary>
            public string success = "Success";
        }
        public _Callback _callback = new _Callback();

        [Serializable]
        public class Decline
        {
            /// <summary>
            /// Sets the initial state of the blacklist box in the decline confirm. It is passed by
            /// ref to the message UI, so the last toggle carries over to the next confirm.
            /// </summary>
            public bool check_Box = true;
        }
        public Decline decline = new Decline();

        [Serializable]
        public class _Text
        {
            public string decline = "Decline";
            public string add = "Add";

            [Serializable]
            public class _Add
            {
                public string adding = "Adding...";
                [Serializable]
                public class Fail
                {
                    public string title = "Fail";
                    public string content = "Add failed.";
                }
                public Fail fail = new Fail();
            }
            public _Add _add = new _Add();

            [Serializable]
            public class _Decline
            {
                [Serializable]
                public class Confirm
                {
                    public string title = "Decline?";
                    public string content = "Really to decline?";
                    public string check_Box = "Add to blacklist.";
                }
                public Confirm confirm = new Confirm();
            }
            public _Decline _decline = new _Decline();
        }
        public _Text _text = new _Text();
    }
    public _Verify _verify = new _Verify();

    /// <summary>
    /// An absolute index into _list.users, not a slot index. It is set when a row is tapped and
    /// read again by Verify__Setup and Input__Success__Send_Message.
    /// </summary>
    int user_Select_Id;

    [Serializable]
    public class _Detail
    {
        /// <summary>
        /// Detail pages run from 1 to 3. Detail__Refresh draws nothing for any other value.
        /// </summary>
        public int page = 1;
    }
    public _Detail _detail = new _Detail();

    [Serializable]
    public class _Success
    {
        [Serializable]
        public class _Text
        {
            public string add_Success = "Add friend success.";
            public string send_Message = "Send message now.";
        }
        public _Text _text = new _Text();
    }
    public _Success _success = new _Success();

    //========== Init ==========
    public void Init()
    {
        // Must be called before List, so the from markers are set before List__Setup__Reset
        // compares against them.
        List__Init();
    }

    void List__Init()
    {
        // The same counter is threaded by ref through all three Order calls, in the fixed order
        // main, verify, success.
        int id = -1;
        Order(ref id, ref _list._from.main);
        Order(ref id, ref _list._from.verify);
        Order(ref id, ref _list._from.success);
    }

    //========== List ==========
    public void List(int From)
    {
        // Stored first, because List__Setup__Reset reads it to choose between reloading and
        // keeping the current users and page.
        Set(ref _list.from, From);

        mag.ui.gameplay.Enable(false);
        mag.ui.message.Disable(_State.network.account.friend_Verify.list, true);
        // The shared prefab must exist before List__Setup, which reads account._user_List.cls.
        List__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.account.user_List);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // The list uses its own page buttons from the prefab, so the menu's page item root is
        // hidden.
        Active(mag.ui.menu.item_Page_Root, false);
        List__Setup();
        mag.sound.Tap();
    }
    void List__Instantiate()
    {
        account.User_List__Instantiate();
    }
    void List__Destory()
    {
        account.User_List__Destory();
    }
    /// <summary>
    /// Leaves the flow back to the account main menu rather than to another screen here.
    /// </summary>
    public void List__Back()
    {
        List__Destory();
        account.main.Menu(false);
    }
    public void List__Close()
    {
        List__Destory();
        mag.ui.menu.Close(true);
    }

    void List__Setup()
    {
        // Reloads the data before the count, page_Max and layout are derived from it.
        List__Setup__Reset();

        // If the shared prefab is missing, only List__Refresh runs, and it checks for null again.
        if (account._user_List.cls != null)
        {
            Network__Account__User_List__Prefab cls = account._user_List.cls;

            Set(ref _list.user_Number, _list.users.Count);
            // The page count depends on users.Count and the three slots per page. The pager
            // appears only when it is above 1.
            _list.page_Max = mag.ui.menu.Page_Max_Set(_list.user_Number, _list._layout.user.number);

            // There are three layouts. With no users, both the count and the pager are hidden.
            // With one page, the count is shown at the single title position. With more pages, the
            // count and pager are placed at mirrored offsets.
            if (_list.user_Number <= 0)
            {
                Active(cls.user_Number__Root, false);
                Active(cls.page__Root, false);
            }
            else if (_list.page_Max <= 1)
            {
                Active(cls.user_Number__Root, true);
                PosSetY(cls.user_Number__Root, account._user_List._layout.title.root.single.position_Y);
                Active(cls.page__Root, false);
            }
            else
            {
                Active(cls.user_Number__Root, true);
                Active(cls.page__Root, true);
                PosSetY(cls.user_Number__Root, account._user_List._layout.title.root._double.position_Y_Offset);
                PosSetY(cls.page__Root, MyExtension.Opposite(account._user_List._layout.title.root._double.position_Y_Offset));
            }

            // The count label and page label are written only when their roots were made visible
            // above.
            if (_list.user_Number > 0) Label_Text(ref cls.user_Number__Text__Label, _list.user_Number.ToString());
            if (_list.page_Max > 1) mag.ui.Page_Text_Set(ref cls.page__Text__Label, _list.page, _list.page_Max);

            // The shared user-list prefab has keyword and search controls, which this screen never
            // shows.
            Active(cls.keyword__Root, false);
            Active(cls.button__Search__Root, false);

            // Fixes the position and static parts of every slot. Per-user content and slot
            // visibility are set later in List__Refresh.
            for (int i = 0; i < _list._layout.user.number; i++)
            {
                float posY = _list._layout.user.root.position_Y_Offset + MyExtension.Opposite(_list._layout.user.root.position_Y_Offset) * i;
                PosSetY(cls.user__Roots[i], posY);

                // Request rows never show the reject marker or the close button, but they always
                // show both text lines, the name and the time.
                Active(cls.user__Portrait__Reject__Roots[i], false);

                Active(cls.user__Line_1__Roots[i], true);
                Active(cls.user__Line_2__Roots[i], true);
                PosSetY(cls.user__Line_1__Roots[i], _list._layout.user.line.position_Y_Offset);
                PosSetY(cls.user__Line_2__Roots[i], MyExtension.Opposite(_list._layout.user.line.position_Y_Offset));

                Active(cls.user__Name__Roots[i], true);
                Active(cls.user__Time__Roots[i], true);
                Active(cls.user__Close__Roots[i], false);
            }

            // Hides the last entry of user__Roots. For slot indices below _layout.user.number,
            // List__Refresh sets visibility again right after.
            Active(cls.user__Roots[cls.user__Roots.Length - 1], false);

            // With zero requests, the no_Verify text replaces the rows.
            if (_list.user_Number <= 0)
            {
                Active(cls.message__Root, true);
                Language_Set(cls.message__Text__Objs, ref cls.message__Text__Labels, _list._text.no_Verify);
            }
            else Active(cls.message__Root, false);
        }

        // Runs whether or not cls was found, since it does its own null check.
        List__Refresh();
    }

    void List__Setup__Reset()
    {
        // Only the main and success entries reload. Those are reached after a request may have
        // been removed locally (accept, decline), so the list reflects the file again.
        if (_list.from == _list._from.main || _list.from == _list._from.success)
        {
            One(ref _list.page);

            // Cleared before the file check. If either file is missing, the list stays empty and
            // the no-verify message shows.
            _list.users.Clear();
            string fileUser = account.local.Path_(account.local.__path.file.user);
            string fileVerify = account.local.Path_(account.local.__path.file.friend_Verify);
            if (File.Exists(fileUser) && File.Exists(fileVerify))
            {
                string textUser = File.ReadAllText(fileUser, Encoding.UTF8);
                // Records are split by chr_Star and fields by '¦'. The whole user file is parsed
                // first so each request can be matched against it.
                string[] stringUser = String_Resolve(textUser, chr_Star);
                string[][] inputUser = new string[stringUser.Length][];
                for (int i = 0; i < inputUser.Length; i++)
                {
                    inputUser[i] = String_Resolve(stringUser[i], '¦');
                }

                string textVerify = File.ReadAllText(fileVerify, Encoding.UTF8);
                string[] stringVerify = String_Resolve(textVerify, chr_Star);
                string[][] inputVerify = new string[stringVerify.Length][];
                // Exactly one User is added per request record, in file order, whether or not a
                // matching user record exists.
                for (int i = 0; i < inputVerify.Length; i++)
                {
                    inputVerify[i] = String_Resolve(stringVerify[i], '¦');

                    _list.users.Add(new _List.User());
                    int newId = _list.users.Count - 1;

                    // Default arrays are set before the lookup. A request with no matching user
                    // keeps them, and its user_Name stays null.
                    _list.users[newId].portrait = new int[_Portrait._type.number];
                    _list.users[newId].date_Verify = new int[account._dateTime._id.number];

                    Set(ref _list.users[newId].elvito_Id, inputVerify[i][account.local._friend_Verify._id.elvito_Id]);
                    // Linear search through the user records. The first record with the same
                    // elvito_Id supplies the portrait and the name.
                    for (int j = 0; j < inputUser.Length; j++)
                    {
                        if (_list.users[newId].elvito_Id == inputUser[j][account.local.__user._id.elvito_Id])
                        {
                            _list.users[newId].portrait = _Portrait.String_To_Id(inputUser[j][account.local.__user._id.portrait]);
                            Set(ref _list.users[newId].user_Name, inputUser[j][account.local.__user._id.custom_Name]);
                            break;
                        }
                    }
                    // Converts the stored MySQL date-time string into the array read by year,
                    // month and day in List__Refresh.
                    _list.users[newId].date_Verify = account.DateTime__MySql_To_Array(inputVerify[i][account.local._friend_Verify._id.date_Verify]);
                    Set(ref _list.users[newId].content, inputVerify[i][account.local._friend_Verify._id.content]);
                    // Only a parsed value of 1 sets prompt. Any other resulting value leaves it
                    // false.
                    int promptInput = 0;
                    Term_Int_Parse(ref promptInput, inputVerify[i][account.local._friend_Verify._id.prompt]);
                    if (promptInput == 1) True(ref _list.users[newId].prompt);
                    else False(ref _list.users[newId].prompt);
                }
            }
        }
    }

    void List__Refresh()
    {
        if (account._user_List.cls != null)
        {
            Network__Account__User_List__Prefab cls = account._user_List.cls;
            // Shows or hides the page buttons for the current page against page_Max.
            mag.ui.menu.Page_Button_Check(_list.page, _list.page_Max, cls.button__Page__Roots);

            for (int i = 0; i < _list._layout.user.number; i++)
            {
                // Maps the current page and slot i to an absolute index into _list.users.
                int useId = mag.ui.menu.Slot_To_Id(_list.page, _list._layout.user.number, i);

                // Slots that map past the end of the list are hidden, for example the empty slots
                // on a partly filled last page.
                if (useId < _list.users.Count)
                {
                    Active(cls.user__Roots[i], true);
                    account.Portrait__Refresh(ref cls.user__Portrait__Clss[i], _list.users[useId].portrait);
                    Active(cls.user__Portrait__Prompt__Roots[i], _list.users[useId].prompt);
                    Language_Set(cls.user__Name__Text__Objs[i], ref cls.user__Name__Text__Labels[i], _list.users[useId].user_Name, dynamic);
                    // Only year, month and day of the request date are shown in the row.
                    account.Date__Set(cls.user__Time__Text__Objs[i], cls.user__Time__Text__Labels[i], _list.users[useId].date_Verify[account._dateTime._id.year], _list.users[useId].date_Verify[account._dateTime._id.month], _list.users[useId].date_Verify[account._dateTime._id.day]);
                    Language_Set(cls.user__Content__Text__Objs[i], ref cls.user__Content__Text__Labels[i], _list.users[useId].content, dynamic);
                }
                else
                {
                    Active(cls.user__Roots[i], false);
                }
            }
        }
    }
    public void List__Input__Page(int Toggle)
    {
        // Toggle is added directly to the page. List__Refresh then redraws the rows and the page
        // buttons for the new page.
        _list.page += Toggle;
        List__Refresh();
        mag.sound.Tap();
    }

    //========== Input ==========
    public void List__Input__User(int Id)
    {
        // Converts the tapped slot into the absolute list index, which the later screens use.
        Set(ref user_Select_Id, mag.ui.menu.Slot_To_Id(_list.page, _list._layout.user.number, Id));

        // Must run after user_Select_Id is set, because it indexes _list.users with it.
        List__Input__User__Prompt_Check();

        // Selects the requester by id before Verify runs, because Verify__Setup reads
        // account.user_Select.
        account.local.User__Select(_list.users[user_Select_Id].elvito_Id);
        // The shared list prefab is torn down before the verify prefab is built under the same
        // menu root.
        List__Destory();
        Verify();
    }

    void List__Input__User__Prompt_Check()
    {
        if (_list.users[user_Select_Id].prompt == true)
        {
            False(ref _list.users[user_Select_Id].prompt);
            account.local.Friend_Verify__Prompt__Remove(_list.users[user_Select_Id].elvito_Id);
        }
    }

    //========== Verify ==========
    void Verify()
    {
        // Sets the message state to the verify main state. The add-fail and decline-no handlers
        // return to this same state.
        mag.ui.message.Disable(_State.network.account.friend_Verify.verify.main, true);
        Verify__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.account.friend_Verify);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        Verify__Setup();
        mag.sound.Tap();
    }
    void Verify__Instantiate()
    {
        // Component lookup, Init and portrait creation run only when Term__ObjInstantiate returns
        // true.
        if (Term__ObjInstantiate(ref verify_Obj, verify_Prefab, mag.ui.menu.root, "Account__Friend_Verify__Verify"))
        {
            verify_Cls = verify_Obj.GetComponent<Network__Account__Friend_Verify__Prefab>();
            verify_Cls.Init();
            account.Portrait__Instantiate(ref verify_Cls.portrait__Pivot, ref verify_Cls.portrait__Obj, ref verify_Cls.portrait__Cls);
        }
    }
    void Verify__Destory()
    {
        if (verify_Obj != null)
        {
            // The component is destroyed first, then the object. Unity's overloaded null check
            // then treats verify_Cls as null.
            Destroy(verify_Cls);
            Destroy(verify_Obj);
        }
    }
    public void Verify__Back()
    {
        Verify__Destory();
        // Reopens the list with the verify marker, so the users and page already in memory are
        // kept, not reloaded.
        List(_list._from.verify);
    }
    public void Verify__Close()
    {
        Verify__Destory();
        mag.ui.menu.Close(true);
    }

    void Verify__Setup()
    {
        if (verify_Cls != null)
        {
            Network__Account__Friend_Verify__Prefab cls = verify_Cls;
            account.Portrait__Refresh(ref cls.portrait__Cls, account.user_Select.portrait);
            Language_Set(cls.name__Text__Objs, ref cls.name__Text__Labels, account.user_Select.user_Name, dynamic);
            account.Gender__Icon(cls.name__Gender__Root, ref cls.name__Gender__Sprite, account.user_Select.gender, ref cls.name__Text__Labels, dynamic);
            account.Elvito_Id(cls.elvito_Id__Text__Objs, ref cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);
            // The request message comes from the list entry, while the name, gender, id and
            // portrait come from account.user_Select.
            Language_Set(cls.content__Text__Objs, ref cls.content__Text__Labels, _list.users[user_Select_Id].content, dynamic);
            Language_Set(cls.button__Decline__Text__Objs, ref cls.button__Decline__Text__Labels, _verify._text.decline);
            Language_Set(cls.button__Add__Text__Objs, ref cls.button__Add__Text__Labels, _verify._text.add);
        }
    }

    //========== Input ==========
    public void Verify__Input__Portrait()
    {
        // Tapping the portrait swaps the verify screen for the detail screen. Detail__Back
        // rebuilds verify.
        Verify__Destory();
        Detail();
    }
    public void Verify__Input__Decline()
    {
        Verify__Decline();
    }
    public void Verify__Input__Add()
    {
        Verify__Add();
    }

    //========== Add ==========
    void Verify__Add()
    {
        // Sets the adding state, resets and shows the progress display and starts the connect
        // timer before the upload begins. The timer is ended when the coroutine finishes.
        mag.main.State__Set(_State.network.account.friend_Verify.verify.adding);
        Zero(ref mag.ui.loading._progress.timer);
        mag.ui.message.Progress(_verify._text._add.adding);
        mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);
        account.Connect__Timer__Start(account._connect._time.standard);

        // The handle is kept in the main routine slot. Verify__Add__Update and
        // Verify__Add__Time_Out are called from outside while it runs.
        mag.network._routine.main = StartCoroutine(Verify__Add__Upload_());
        mag.sound.Tap();
    }
    public void Verify__Add__Update()
    {
        mag.ui.loading.Progress_Run();
    }
    IEnumerator Verify__Add__Upload_()
    {
        WWWForm m_Form = new WWWForm();

        // The form carries the server login values, the database and table names, both account ids
        // and the current time in MySQL format.
        m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password", mag.network._server.login.password);

        m_Form.AddField("Post__Database__User", mag.network._server.database.user);
        m_Form.AddField("Post__Database__User_List", mag.network._server.database.user_List);

        m_Form.AddField("Post__Table__User", mag.network._server.table.user);
        m_Form.AddField("Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);
        m_Form.AddField("Post__Table__Friend_Verify__Pass", mag.network._server.table.user_List.friend_Verify__Pass);

        m_Form.AddField("Post__Self_ID", Global.account.elvito_Id);
        m_Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
        m_Form.AddField("Post__DateTime", account.DateTime__System_To_MySql());

        WWW m_Post = new WWW(_Path.url.server.account.friend_Verify.add, m_Form);

        // Suspends the coroutine until the WWW request has finished.
        yield return m_Post;

        // There are two failure paths. A transport error shows the connect-fail text. A reply
        // whose first field is not the success token shows the add-fail text.
        if (m_Post.error == null)
        {
            string[] origin = String_Resolve(m_Post.text, chr_Star);

            int callbackId = 0;
            if (origin[callbackId] == _verify._callback.success)
            {
                // Field 1 of the reply is the new friend's user record in '¦'-separated form.
                int resultId = 1;
                string result = origin[resultId];
                Verify__Add__Success(result);
            }
            else Verify__Add__Fail(_verify._text._add.fail.title, _verify._text._add.fail.content);
        }
        else Verify__Add__Fail(mag.network._text.connect.fail.title, mag.network._text.connect.fail.content);

        // Runs on every path, so the request is disposed and the connect timer ends after both
        // success and failure.
        m_Post.Dispose();
        account.Connect__Timer__End();
    }
    void Verify__Add__Success(string Data)
    {
        // The order matters. The user record is stored and applied first, then the friend list is
        // updated, the request removed, the new-friend message created, and the verify UI swapped
        // for the success screen.
        Verify__Add__Success__User(Data);
        account.local.Friend_List__Add__New(account.user_Select.elvito_Id);
        account.local.Friend_Verify__Remove(account.user_Select.elvito_Id);
        account.Message__New_Friend(account.user_Select.elvito_Id, account.DateTime__System_To_MySql());
        Verify__Destory();
        Success();
        mag.sound.Save();
    }
    void Verify__Add__Success__User(string Data)
    {
        // Builds a local-format row. It takes the first __user._id.number fields of the record,
        // then repeats the user_Name field and appends the current time, so it has number plus 2
        // entries.
        string[] record = String_Resolve(Data, '¦');
        List<string> input = new List<string>();
        for (int i = 0; i < account.__user._id.number; i++)
        {
            input.Add(record[i]);
        }
        input.Add(record[account.__user._id.user_Name]);
        input.Add(account.DateTime__System_To_MySql());
        // The raw server record is stored locally, and the built list is applied to
        // account.user_Select.
        account.local.User__Add__From__MySql(Data);
        account.User__Set__From_Local(ref account.user_Select, input);
        // The new friend is shown without the reject state.
        False(ref account.user_Select.reject);
    }
    void Verify__Add__Fail(string Title, string Content)
    {
        // One OK dialog serves the server, connection and timeout failures. Its OK handler returns
        // to the verify main state.
        mag.ui.message.OK(_State.network.account.friend_Verify.verify.fail, Title, Content, mag.ui.message.common.texts.ok);
    }
    public void Verify__Add__Time_Out()
    {
        // A timeout reuses the failure dialog with the connect-timeout texts.
        Verify__Add__Fail(mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content);
    }

    //========== Input ==========
    public void Verify__Add__Fail__Input__Ok()
    {
        mag.ui.message.Disable(_State.network.account.friend_Verify.verify.main, true);
        mag.sound.Tap();
    }

    //========== Decline ==========
    void Verify__Decline()
    {
        // The confirm carries a check box on the yes button, whose state is read from and written
        // back to _verify.decline.check_Box.
        mag.ui.message.Confirm(_State.network.account.friend_Verify.decline_Confirm, _verify._text._decline.confirm.title, _verify._text._decline.confirm.content);
        mag.ui.message.Check_Box(mag.ui.message.common.button._id.yes, ref _verify.decline.check_Box, false);
        mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.yes, _verify._text._decline.confirm.check_Box);
        mag.sound.Tap();
    }

    //========== Input ==========
    public void Input__Verify__Confirm__Decline__Yes()
    {
        // The request is removed locally on every yes, whether or not the requester is also
        // blacklisted.
        account.local.Friend_Verify__Remove(account.user_Select.elvito_Id);
        if (_verify.decline.check_Box)
        {
            account.local.Blacklist__Add(account.user_Select.elvito_Id);
            // The background post is not awaited. The flow continues to the list at once, and the
            // reply is never read.
            mag.network._routine.background = StartCoroutine(Verify__Decline__Blacklist_());
        }
        Verify__Destory();
        // Opening with the main marker reloads the list from disk, so the declined request no
        // longer appears.
        List(_list._from.main);
        mag.sound.Tap();
    }
    public void Input__Verify__Confirm__Decline__No()
    {
        mag.ui.message.Disable(_State.network.account.friend_Verify.verify.main, true);
        mag.sound.Tap();
    }
    public void Input__Verify__Confirm__Decline__Check_Box()
    {
        // The toggle writes through the ref. The value is read when yes is pressed.
        mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.yes, ref _verify.decline.check_Box);
        mag.sound.Tap();
    }

    // -----how to use-----
    //  mag.network._routine.background = StartCoroutine(Verify__Decline__Blacklist_());

    IEnumerator Verify__Decline__Blacklist_()
    {
        // This form omits the user database and user table, sending only the blacklist table with
        // both ids and the current time.
        WWWForm m_Form = new WWWForm();

        m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password", mag.network._server.login.password);

        m_Form.AddField("Post__Database__User_List", mag.network._server.database.user_List);

        m_Form.AddField("Post__Table__Blacklist", mag.network._server.table.user_List.blacklist);

        m_Form.AddField("Post__Self_ID", Global.account.elvito_Id);
        m_Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
        m_Form.AddField("Post__DateTime", account.DateTime__System_To_MySql());

        WWW m_Post = new WWW(_Path.url.server.account.blacklist.add, m_Form);

        yield return m_Post;

        // The response is discarded. A failed blacklist post does not undo the local blacklist
        // entry added before the coroutine started.
        m_Post.Dispose();
    }

    //========== Detail ==========
    public void Detail()
    {
        // Uses the shared user-detail prefab and keeps the menu pager, which Detail__Refresh sets
        // with Page_Set.
        mag.ui.message.Disable(_State.network.account.friend_Verify.detail, true);
        Detail__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.account.user_Detail);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);
        Detail__Setup();
        mag.sound.Tap();
    }
    void Detail__Instantiate()
    {
        account.User_Detail__Instantiate();
    }
    void Detail__Destory()
    {
        account.User_Detail__Destory();
    }
    public void Detail__Back()
    {
        Detail__Destory();
        Verify();
    }
    public void Detail__Close()
    {
        Detail__Destory();
        mag.ui.menu.Close(true);
    }

    void Detail__Setup()
    {
        // Always opens on page 1.
        One(ref _detail.page);

        if (account._user_Detail.cls != null)
        {
            Network__Account__User_Detail__Prefab cls = account._user_Detail.cls;
            account.Portrait__Refresh(ref cls.portrait__Cls, account.user_Select.portrait);
            // This is someone else's profile, so the reject marker and portrait edit button are
            // hidden.
            Active(cls.portrait__Reject__Root, false);
            Active(cls.button__Portrait__Edit__Root, false);
        }

        Detail__Refresh();
    }

    void Detail__Refresh()
    {
        if (account._user_Detail.cls != null)
        {
            Network__Account__User_Detail__Prefab cls = account._user_Detail.cls;
            mag.ui.menu.Page_Set(_detail.page);
            mag.ui.menu.Page_Button_Check(_detail.page, account._user_Detail.page_Max, cls.button__Page__Roots);

            // Each page turns on up to three line rows by their ids and hides every edit button,
            // since the profile is not editable here.
            if (_detail.page == 1)
            {
                int userDetailId = account._user_Detail.line._id.other.elvito_Id;
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text.elvito_Id);
                Language_Set(cls.content__Text__Objs[userDetailId], ref cls.content__Text__Labels[userDetailId], account.user_Select.elvito_Id, dynamic);

                // The same variable is reused as the line index for each row on the page.
                Set(ref userDetailId, account._user_Detail.line._id.other.user_Name);
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text.user_Name);
                Language_Set(cls.content__Text__Objs[userDetailId], ref cls.content__Text__Labels[userDetailId], account.user_Select.user_Name, dynamic);

                Set(ref userDetailId, account._user_Detail.line._id.other.gender);
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text.gender);
                // The gender content is drawn by account, not with Language_Set.
                account.User_Detail__Gender(userDetailId, account.user_Select.gender);
            }
            else if (_detail.page == 2)
            {
                int userDetailId = account._user_Detail.line._id.other.birthday;
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text.birthday);
                account.User_Detail__Content__Date(userDetailId, account.user_Select.birthday.year, account.user_Select.birthday.month, account.user_Select.birthday.day);

                Set(ref userDetailId, account._user_Detail.line._id.other.last_Online);
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text.last_Online);
                account.User_Detail__Content__DateTime(userDetailId, account.user_Select.date_Last_Online);

                Set(ref userDetailId, account._user_Detail.line._id.other.register_date);
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text.register_Date);
                // The register date is shown with year, month and day only, while last online uses
                // the full date-time helper.
                account.User_Detail__Content__Date(userDetailId, account.user_Select.date_Register[account._dateTime._id.year], account.user_Select.date_Register[account._dateTime._id.month], account.user_Select.date_Register[account._dateTime._id.day]);

                // The gender root is hidden on pages 2 and 3, so only page 1's gender row is
                // shown.
                Active(cls.gender__Root, false);
            }
            else if (_detail.page == 3)
            {
                int userDetailId = account._user_Detail.line._id.other.introduce;
                Active(cls.line__Roots[userDetailId], true);
                Active(cls.button__Edit__Roots[userDetailId], false);
                Language_Set(cls.title__Text__Objs[userDetailId], ref cls.title__Text__Labels[userDetailId], account._user_Detail._text._introduce.title);
                account.User_Detail__Content(userDetailId, account.user_Select.introduce, account._user_Detail._layout.overflow.clamp_Content, dynamic);

                // Page 3 shows only the introduce row and hides the next two line ids, which
                // depends on those ids following introduce in order.
                userDetailId++;
                Active(cls.line__Roots[userDetailId], false);

                userDetailId++;
                Active(cls.line__Roots[userDetailId], false);

                Active(cls.gender__Root, false);
            }
        }
    }

    //========== Input ==========
    public void Detail__Input__Page(int Toggle)
    {
        // Toggle is added directly to the detail page. Detail__Refresh redraws the rows for the
        // new page.
        _detail.page += Toggle;
        Detail__Refresh();
        mag.sound.Tap();
    }

    //========== Success ==========
    void Success()
    {
        // Reached only from Verify__Add__Success, after the verify UI is destroyed.
        mag.ui.message.Disable(_State.network.account.friend_Verify.success, true);
        Success__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.account.friend_Verify_Success);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        Success__Setup();
        mag.sound.Tap();
    }
    void Success__Instantiate()
    {
        if (Term__ObjInstantiate(ref success_Obj, success_Prefab, mag.ui.menu.root, "Account__Friend_Verify__Success"))
        {
            success_Cls = success_Obj.GetComponent<Network__Account__Friend_Verify_Success__Prefab>();
            success_Cls.Init();
            account.Portrait__Instantiate(ref success_Cls.portrait__Pivot, ref success_Cls.portrait__Obj, ref success_Cls.portrait__Cls);
        }
    }
    void Success__Destory()
    {
        if (success_Obj != null)
        {
            Destroy(success_Cls);
            Destroy(success_Obj);
        }
    }
    public void Success__Back()
    {
        Success__Destory();
        // Returns with the success marker, which reloads the list. The accepted request is gone
        // because Friend_Verify__Remove ran.
        List(_list._from.success);
    }
    public void Success__Close()
    {
        Success__Destory();
        mag.ui.menu.Close(true);
    }

    void Success__Setup()
    {
        if (success_Cls != null)
        {
            Network__Account__Friend_Verify_Success__Prefab cls = success_Cls;
            account.Portrait__Refresh(ref cls.portrait__Cls, account.user_Select.portrait);
            Language_Set(cls.name__Text__Objs, ref cls.name__Text__Labels, account.user_Select.user_Name, dynamic);
            account.Gender__Icon(cls.name__Gender__Root, ref cls.name__Gender__Sprite, account.user_Select.gender, ref cls.name__Text__Labels, dynamic);
            account.Elvito_Id(cls.elvito_Id__Text__Objs, ref cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);
            Language_Set(cls.message__Text__Objs, ref cls.message__Text__Labels, _success._text.add_Success);
            Language_Set(cls.button__Send_Message__Text__Objs, ref cls.button__Send_Message__Text__Labels, _success._text.send_Message);
        }
    }

    //========== Input ==========
    public void Input__Success__Portrait()
    {
        Success__Destory();
        // Hands off to the friend profile, tagged with the friend-verify origin.
        account.friend_Profile.Detail(account.friend_Profile._detail._from.friend_Verify);
    }
    public void Input__Success__Send_Message()
    {
        // Reloads the selected user from the local user file, which Verify__Add__Success__User
        // just updated, so the chat starts from the stored record.
        string fileUser = account.local.Path_(account.local.__path.file.user);
        if (File.Exists(fileUser))
        {
            string text = File.ReadAllText(fileUser, Encoding.UTF8);
            string[] array = String_Resolve(text, chr_Star);
            string[][] input = new string[array.Length][];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = String_Resolve(array[i], '¦');
                // Matches on the id of the tapped list entry. If no record matches,
                // account.user_Select keeps its current values.
                if (_list.users[user_Select_Id].elvito_Id == input[i][account.local.__user._id.elvito_Id])
                {
                    account.User__Set__From_Local(ref account.user_Select, array[i]);
                    False(ref account.user_Select.reject);
                    break;
                }
            }
        }

        Success__Destory();
        // The chat is started with the friend-verify origin after the success prefab is destroyed.
        account.message_Chat._Start(account.message_Chat._from.friend_Verify);
    }
}
