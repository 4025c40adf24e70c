/*
 * Runs a three-screen blacklist flow on the shared menu: a paged list of blacklisted users, a main
 * screen for one chosen user with a relieve button, and a read-only detail view. List builds the
 * list screen from two local files, taking IDs from the blacklist file and portrait and name from
 * the user file. Picking a slot hands that user's ID to account.local.User__Select, and the main
 * and detail screens then read account.user_Select. Relieving removes the entry locally, posts the
 * removal to the server in a background coroutine, and reopens the list so it reloads. Each
 * screen's Back and Close destroy its own objects before the next screen is built.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

public class Network__Account__Blacklist : MyBehaviour
{
    /// <summary>
    /// Shared manager giving access to the UI menu, message boxes, sound and network settings used
    /// by every screen here.
    /// </summary>
    public Manager mag;
    [Header("[[ Component ]]")]
    public Network__Account__Manager account;
    [Header("[[ Option ]]")]
    public GameObject prefab;
    GameObject obj;
    [System.NonSerialized]
    public Network__Account__Blacklist__Prefab cls;
    /// <summary>
    /// List index, not slot index, of the user last picked on the list screen.
    /// </summary>
    int user_Select_Id;
    [Header("[[ Text ]]")]
    public _Text _text = new _Text();
    public class _Text
    {
        public string title = "BLACKLIST";
    }
    [Header("[[ List ]]")]
    public _List _list = new _List();
    public class _List
    {
        /// <summary>
        /// Which caller opened the list; List__Setup__Reset reloads the files only when this equals
        /// _from.main.
        /// </summary>
        public int from;
        public int page_Max;
        public _From _from = new _From();
        public class _From
        {
            /// <summary>
            /// Source ids filled by List__Init; main forces a reload from the files, blacklist
            /// reuses the cached users and page.
            /// </summary>
            public int main;
            public int blacklist;
        }
        public List<User> users = new List<User>();
        public class User
        {
            public string elvito_Id;
            public int[] portrait;
            public string user_Name;
        }
        /// <summary>
        /// Overwritten with users.Count on every setup; zero selects the empty-list message.
        /// </summary>
        public int user_Number = 1;
        public int page = 1;
        public _Text _text = new _Text();
        public class _Text
        {
            public string no_Blacklist = "No blacklist.";
        }
        public _Layout _layout = new _Layout();
        public class _Layout
        {
            public User user = new User();
            public class User
            {
                public Root root = new Root();
                public class Root{ public Position_Y position_Y = new Position_Y();
                    public class Position_Y
                    {
                        /// <summary>
                        /// Slot i sits at start + offset * i, so four slots land at 25.5, 8.5, -8.5
                        /// and -25.5.
                        /// </summary>
                        public float start = +25.5f;
                        public float offset = -17f;
                    }
                }
            }
        }
    }
    [Header("[[ Main ]]")]
    public _Main _main = new _Main();
    public class _Main
    {
        public _Text _text = new _Text();
        public class _Text
        {
            public string relieve = "Relieve Blacklist";
            public Confirm confirm = new Confirm();
            public class Confirm
            {
                public string title = "Relieve blacklist?";
                public string content = "Really to relieve blacklist?";
            }
            public string relieved = "Relieved";
        }
    }
    [Header("[[ Detail ]]")]
    public _Detail _detail = new _Detail();
    public class _Detail
    {
        public int page = 1;
    }
    // =======================================================================
    // Function
    // =======================================================================
    public void Init()
    {
        // Must run before List is first used, since the source ids it assigns are what
        // List__Setup__Reset compares against.
        List__Init();
    }
    // === 개별 기능 ===
    void List__Init()
    {
        // Both ids come from Order with one counter starting at -1; the reload check needs main
        // and blacklist to end up with different values.
        int id = -1;
        Order(ref id, ref _list._from.main);
        Order(ref id, ref _list._from.blacklist);
    }
    public void List(int From)
    {
        // Stored before setup so List__Setup__Reset knows whether to reread the files or keep the
        // cached list.
        Set(ref _list.from, From);
        mag.ui.message.Disable(_State.network.account.blacklist.list);
        // The shared user-list prefab is built first so account._user_List.cls exists when
        // List__Setup reads it.
        List__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.account.user_List);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // The menu's own page root is hidden because paging for this list uses the buttons inside
        // the user-list prefab.
        Active(mag.ui.menu.item_Page_Root, false);
        List__Setup();
        mag.sound.Tap();
    }
    void List__Instantiate()
    {
        // 버튼
        account.User_List__Instantiate();
    }
    void List__Destory()
    {
        // 버튼
        account.User_List__Destory();
    }
    public void List__Back()
    {
        List__Destory();
        // Returns to the account main menu rather than closing the whole menu.
        account.main.Menu(false);
    }
    public void List__Close()
    {
        List__Destory();
        mag.ui.menu.Close();
    }
    void List__Setup()
    {
        // Runs before the prefab check so the user list is rebuilt even if the prefab is missing.
        List__Setup__Reset();
        if (account._user_List.cls != null)
        {
            Network__Account__User_List__Prefab cs = account._user_List.cls;
            // 숫자
            Set(ref _list.user_Number, _list.users.Count);
            // The page count comes from the user count and the number of slots in the prefab.
            _list.page_Max = mag.ui.menu.Page_Max_Set(_list.user_Number, cs.user__Roots.Length);
            // 페이지
            if (_list.user_Number <= 0)
            {
                Active(cs.user_Number__Root, false);
                Active(cs.page__Root, false);
            }
            else if (_list.page_Max <= 1)
            {
                Active(cs.user_Number__Root, true);
                PosSetY(cs.user_Number__Root, account._user_List._layout.title.root.single.position_Y);
                Active(cs.page__Root, false);
            }
            else
            {
                Active(cs.user_Number__Root, true);
                Active(cs.page__Root, true);
                PosSetY(cs.user_Number__Root, account._user_List._layout.title.root._double.position_Y_Offset);
                PosSetY(cs.page__Root, -account._user_List._layout.title.root._double.position_Y_Offset);
            }
            // 숫자
            if (_list.user_Number > 0){Label_Text(ref cs.user_Number__Text__Label, _list.user_Number.ToString());}
            // 페이지
            if (_list.page_Max > 1){mag.ui.Page_Text_Set(ref cs.page__Text__Label, _list.page, _list.page_Max);}
            // 버튼
            Active(cs.keyword__Root, false);
            // The shared prefab also serves a searchable user list, so keyword and search controls
            // are hidden here.
            Active(cs.button__Search__Root, false);
            for (int i = 0; i < cs.user__Roots.Length; i++)
            {
                // 위치
                float postion_Y = _list._layout.user.root.position_Y.start + _list._layout.user.root.position_Y.offset * i;
                PosSetY(cs.user__Roots[i], postion_Y);
                // 초상화
                Active(cs.user__Portrait__Prompt__Roots[i], false);
                Active(cs.user__Portrait__Reject__Roots[i], false);
                // 하부
                Active(cs.user__Line_1__Roots[i], true);
                PosSetY(cs.user__Line_1__Roots[i], 0);
                Active(cs.user__Line_2__Roots[i], false);
                Active(cs.user__Name__Roots[i], true);
                Active(cs.user__Time__Roots[i], false);
                Active(cs.user__Close__Roots[i], false);
            }
            // 메시지
            if (_list.user_Number <= 0)
            {
                Active(cs.message__Root, true);
                Language_Set(cs.message__Text__Objs, ref cs.message__Text__Labels, _list._text.no_Blacklist);
            }
            else{Active(cs.message__Root, false);}
        }
        // Called even when the prefab is missing; List__Refresh checks for it again.
        List__Refresh();
    }
    void List__Setup__Reset()
    {
        // Coming back from the main screen skips this block, so the cached users and the current
        // page are kept.
        if (_list.from == _list._from.main)
        {
            One(ref _list.page);
            // Cleared before the file check, so if either file is missing the list stays empty and
            // the no-blacklist message shows.
            _list.users.Clear();
            string path_User = account.local.Path_(account.local.__path.file.user);
            string path_Blacklist = account.local.Path_(account.local.__path.file.blacklist);
            if (File.Exists(path_User) && File.Exists(path_Blacklist))
            {
                // 내부 유저
                string txt = File.ReadAllText(path_User, Encoding.UTF8);
                // Records are split on chr_Star and fields within a record on '¦'; the user file
                // is parsed fully up front so each blacklist entry can be matched against it.
                string[] users_1 = String_Resolve(txt, chr_Star);
                string[][] users_2 = new string[users_1.Length][];
                for (int i = 0; i < users_2.Length; i++){users_2[i] = String_Resolve(users_1[i], '¦');}
                // 블랙리스트
                string txt_Blacklist = File.ReadAllText(path_Blacklist, Encoding.UTF8);
                string[] blacklists_1 = String_Resolve(txt_Blacklist, chr_Star);
                string[][] blacklists_2 = new string[blacklists_1.Length][];
                for (int i = 0; i < blacklists_2.Length; i++)
                {
                    // 하부 불러오기
                    blacklists_2[i] = String_Resolve(blacklists_1[i], '¦');
                    // 추가하기
                    _list.users.Add(new _List.User());
                    int id = _list.users.Count - 1;
                    // A fresh portrait array is set so an entry with no matching user record still
                    // has portrait data to draw, and its name stays null.
                    _list.users[id].portrait = new int[_Portrait._type.number];
                    Set(ref _list.users[id].elvito_Id, blacklists_2[i][account.local._blacklist._id.elvito_Id]);
                    // 유저 확인
                    for (int x = 0; x < users_2.Length; x++)
                    {
                        // IF. 같은 유저
                        if (_list.users[id].elvito_Id == users_2[x][account.local.__user._id.elvito_Id])
                        {
                            _list.users[id].portrait = _Portrait.String_To_Id(users_2[x][account.local.__user._id.portrait]);
                            Set(ref _list.users[id].user_Name, users_2[x][account.local.__user._id.custom_Name]);
                            break;
                        }
                    }
                }
            }
        }
    }
    void List__Refresh()
    {
        if (account._user_List.cls != null)
        {
            Network__Account__User_List__Prefab cs = account._user_List.cls;
            // 버튼
            mag.ui.menu.Page_Button_Check(_list.page, _list.page_Max, cs.button__Page__Roots);
            for (int i = 0; i < cs.user__Roots.Length; i++)
            {
                // Slot i on the current page is turned into a list index; slots whose index is
                // past the end of the list are hidden, which handles a partly filled last page.
                int id = mag.ui.menu.Slot_To_Id(_list.page, cs.user__Roots.Length, i);
                // IF. 데이터 존재
                if (id < _list.users.Count)
                {
                    Active(cs.user__Roots[i], true);
                    account.Portrait__Refresh(ref cs.user__Portrait__Clss[i], _list.users[id].portrait);
                    Language_Set(cs.user__Name__Text__Objs[i], ref cs.user__Name__Text__Labels[i], _list.users[id].user_Name, @dynamic);
                }
                // ELSE. 데이터 없음
                else
                {
                    Active(cs.user__Roots[i], false);
                }
            }
        }
    }
    // === 인풋 ===
    public void List__Input__Page(int Toggle)
    {
        // Toggle is added as given, so the caller's sign picks the direction; only the slots and
        // buttons are redrawn, not the counters.
        _list.page += Toggle;
        List__Refresh();
        mag.sound.Tap();
    }
    public void List__Input__User(int Id)
    {
        if (account._user_List.cls != null)
        {
            Network__Account__User_List__Prefab cs = account._user_List.cls;
            // The pressed slot index is turned into a list index using the current page before it
            // is used.
            Set(ref user_Select_Id, mag.ui.menu.Slot_To_Id(_list.page, cs.user__Roots.Length, Id));
            // 선택한 유저 고르기
            account.local.User__Select(_list.users[user_Select_Id].elvito_Id);
            // 설정창 띄우기
            List__Destory();
            __Main();
        }
    }
    // ==============================
    // Main
    // ==============================
    void __Main()
    {
        // Main screen setup mirrors List, with the blacklist menu id and this class's own prefab.
        mag.ui.message.Disable(_State.network.account.blacklist.main);
        Main__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.account.blacklist);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        Main__Setup();
        mag.sound.Tap();
    }
    void Main__Instantiate()
    {
        // The prefab component is fetched, initialised and given a portrait only when
        // Term__ObjInstantiate returns true.
        if (Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Account__Blacklist"))
        {
            cls = obj.GetComponent<Network__Account__Blacklist__Prefab>();
            cls.Init();
            // 초상화
            account.Portrait__Instantiate(ref cls.portrait__Pivot, ref cls.portrait__Obj, ref cls.portrait__Cls);
        }
    }
    void Main__Destory()
    {
        // The object is checked rather than cls, so calling this when no main screen exists does
        // nothing.
        if (obj != null){Destroy(cls); Destroy(obj);}
    }
    public void Main__Back()
    {
        Main__Destory();
        // Opens the list with the blacklist source, so the cached users and page are reused
        // without rereading the files.
        List(_list._from.blacklist);
    }
    public void Main__Close()
    {
        Main__Destory();
        mag.ui.menu.Close();
    }
    void Main__Setup()
    {
        // All fields come from account.user_Select, set when the user was picked on the list.
        if (cls != null)
        {
            // 초상화
            account.Portrait__Refresh(ref cls.portrait__Cls, account.user_Select.portrait);
            // 이름
            Language_Set(cls.name__Text__Objs, ref cls.name__Text__Labels, account.user_Select.user_Name, @dynamic);
            // 성별
            account.Gender__Icon(cls.name__Gender__Root, ref cls.name__Gender__Sprite, account.user_Select.gender, ref cls.name__Text__Labels, @dynamic);
            // 보쿠 아이디
            account.Elvito_Id(cls.elvito_Id__Text__Objs, ref cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);
            // 버튼 텍스트
            Language_Set(cls.button__Relieve__Text__Objs, ref cls.button__Relieve__Text__Labels, _main._text.relieve);
        }
    }
    // === 인풋 ===
    public void Main__Input__Portrait()
    {
        // The main screen is torn down before the detail view is built; Detail__Back rebuilds it.
        Main__Destory();
        Detail();
    }
    public void Main__Input__Blacklist_Relieve()
    {
        // Only asks for confirmation; the removal runs in the Yes handler.
        Main__Blacklist_Relieve__Confirm();
    }
    void Main__Blacklist_Relieve__Confirm()
    {
        // The blacklist confirm state is what later routes the Yes and No answers to the handlers
        // below.
        mag.ui.message.Confirm(_State.network.account.blacklist.confirm, _main._text.confirm.title, _main._text.confirm.content);
        mag.sound.Tap();
    }
    public void Main__Input__Blacklist_Relieve__Confirm__Yes()
    {
        // 지우기
        account.local.Blacklist__Remove(account.user_Select.elvito_Id);
        // 데이터 서버
        mag.network._routine.background = StartCoroutine(Main__Blacklist_Relieve_());
        // 숨기기
        Main__Destory();
        // 보여주기
        List(_list._from.main);
        // 사운드
        mag.sound.Tap();
    }
    public void Main__Input__Blacklist_Relieve__Confirm__No()
    {
        // 끄기
        mag.ui.message.Disable(_State.network.account.blacklist.main);
        // 사운드
        mag.sound.Tap();
    }
    IEnumerator Main__Blacklist_Relieve_()
    {
        // Posts the server login settings, the database and table names, and both IDs: the current
        // account as self and the selected user as other.
        WWWForm m_Form = new WWWForm();
        m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
        m_Form.AddField("Post__Database__User_List", mag.network._server.database.user_List);
        m_Form.AddField("Post__Table__Blacklist", mag.network._server.table.user_List.blacklist);
        m_Form.AddField("Post__Self_ID", Global.account.elvito_Id);
        m_Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
        WWW m_Post = new WWW(_Path.url.server.account.blacklist.remove, m_Form);
        // Waits for the request to finish; the response is not inspected before the request is
        // disposed.
        yield return m_Post;
        m_Post.Dispose();
    }
    // ==============================
    // 기본 정보
    // ==============================
    public void Detail()
    {
        // Builds the shared read-only user detail view for the selected user.
        mag.ui.message.Disable(_State.network.account.blacklist.detail);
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
        // 버튼
        account.User_Detail__Instantiate();
    }
    void Detail__Destory()
    {
        // 버튼
        account.User_Detail__Destory();
    }
    public void Detail__Back()
    {
        // Returns by rebuilding the main screen from account.user_Select.
        Detail__Destory();
        __Main();
    }
    public void Detail__Close()
    {
        Detail__Destory();
        mag.ui.menu.Close();
    }
    void Detail__Setup()
    {
        // The detail view always opens on page one.
        One(ref _detail.page);
        if (account._user_Detail.cls != null)
        {
            Network__Account__User_Detail__Prefab cs = account._user_Detail.cls;
            // 초상화
            account.Portrait__Refresh(ref cs.portrait__Cls, account.user_Select.portrait);
            // 확인
            Active(cs.portrait__Reject__Root, false);
            // 버튼
            Active(cs.button__Portrait__Edit__Root, false);
        }
        Detail__Refresh();
    }
    void Detail__Refresh()
    {
        if (account._user_Detail.cls != null)
        {
            Network__Account__User_Detail__Prefab cs = account._user_Detail.cls;
            // 페이지
            mag.ui.menu.Page_Set(_detail.page);
            // Page buttons use the page count kept by the account's user detail data, not a count
            // worked out here.
            mag.ui.menu.Page_Button_Check(_detail.page, account._user_Detail.page_Max, cs.button__Page__Roots);
            // 해당 페이지
            if (_detail.page == 1)
            {
                // 보쿠 아이디
                int id_overflow = account._user_Detail.line._id.other.elvito_Id;
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text.elvito_Id);
                Language_Set(cs.content__Text__Objs[id_overflow], ref cs.content__Text__Labels[id_overflow], account.user_Select.elvito_Id, @dynamic);
                // 유저 이름
                Set(ref id_overflow, account._user_Detail.line._id.other.user_Name);
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text.user_Name);
                Language_Set(cs.content__Text__Objs[id_overflow], ref cs.content__Text__Labels[id_overflow], account.user_Select.user_Name, @dynamic);
                // 성별
                Set(ref id_overflow, account._user_Detail.line._id.other.gender);
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text.gender);
                account.User_Detail__Gender(id_overflow, account.user_Select.gender);
            }
            else if (_detail.page == 2)
            {
                // 생일
                int id_overflow = account._user_Detail.line._id.other.birthday;
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text.birthday);
                account.User_Detail__Content__Date(id_overflow, account.user_Select.birthday.year, account.user_Select.birthday.month, account.user_Select.birthday.day);
                // 마지막 접속
                Set(ref id_overflow, account._user_Detail.line._id.other.last_Online);
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text.last_Online);
                account.User_Detail__Content__DateTime(id_overflow, account.user_Select.date_Last_Online);
                // 가입 날짜
                Set(ref id_overflow, account._user_Detail.line._id.other.register_date);
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text.register_Date);
                // The registration date is stored as an array read through the account's year,
                // month and day indices, unlike the birthday.
                account.User_Detail__Content__Date(id_overflow, account.user_Select.date_Register[account._dateTime._id.year], account.user_Select.date_Register[account._dateTime._id.month], account.user_Select.date_Register[account._dateTime._id.day]);
                // 버튼
                Active(cs.gender__Root, false);
            }
            else if (_detail.page == 3)
            {
                // 소개
                int id_overflow = account._user_Detail.line._id.other.introduce;
                Active(cs.line__Roots[id_overflow], true);
                Active(cs.button__Edit__Roots[id_overflow], false);
                Language_Set(cs.title__Text__Objs[id_overflow], ref cs.title__Text__Labels[id_overflow], account._user_Detail._text._introduce.title);
                account.User_Detail__Content(id_overflow, account.user_Select.introduce, account._user_Detail._layout.overflow.clamp_Content, @dynamic);
                // 상태
                id_overflow++;
                Active(cs.line__Roots[id_overflow], false);
                // 비고
                id_overflow++;
                Active(cs.line__Roots[id_overflow], false);
                // 버튼
                Active(cs.gender__Root, false);
            }
        }
    }
    // === 인풋 ===
    public void Detail__Input__Page(int Toggle)
    {
        // The page changes by Toggle without a range check; Detail__Refresh draws only pages 1 to
        // 3.
        _detail.page += Toggle;
        Detail__Refresh();
        mag.sound.Tap();
    }
}
