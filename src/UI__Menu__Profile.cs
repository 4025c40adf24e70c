/*
 * Drives the profile page of the menu, where the user edits a display name, a gender and a
 * birthday that live in Global.account. _Start records which screen opened the page, builds the
 * page prefab, snapshots the current values into _temp and fills the labels. Edits arrive through
 * the Input methods or, on mobile, through the on-screen keyboard, which Keyboard__Update polls
 * until it is done. Each accepted change is saved through PlayerPrefs_Save, redrawn, checked
 * against tasks and reported to the multiplayer passage. On Back or Close, the values are compared
 * with the _temp snapshot and, if the user is logged in and anything differs, one upload coroutine
 * posts the whole profile.
 */
using System.Collections;
using UnityEngine;

public class UI__Menu__Profile : MyBehaviour {

    // Manager Instance
    public Manager mag;

    // Components
    public GameObject prefab;
    /// <summary>
    /// Spawned copy of the prefab; a non-null value means the page is currently built.
    /// </summary>
    private GameObject obj;   
    /// <summary>
    /// Component on the spawned page holding its labels, sprites and buttons; every Refresh and
    /// Setup call reads it, so it must be set by Instantiate first.
    /// </summary>
    [System.NonSerialized] public UI__Menu__Profile__Prefab cls;

    // Variables
    private int from;
    /// <summary>
    /// The ids in _from, _birthday and _input.states are filled at Init and are used as array
    /// indices and as state tags.
    /// </summary>
    public _From _from = new _From();
    public _Temp _temp = new _Temp();
    public __Name __name = new __Name();
    public _Gender _gender = new _Gender();
    public _Birthday _birthday = new _Birthday();
    public _Input _input = new _Input();

    // Text
    public _Text _text = new _Text();

    #region Init

    public void Init() {
        Init__From();
        Init__Birthday();
        Init__Input_State();
    }
    private void Init__From() {
        int i = -1;
        // The same counter, starting at -1, is passed through every Order call, so the values
        // these fields end up with depend on the call order here.
        Order(ref i, ref _from.main_Menu);
        Order(ref i, ref _from.my_Account);
    }
    private void Init__Birthday() {
        int i = -1;
        // The birthday ids index cls.birthday_Labels, so this order must match the order of the
        // labels on the prefab.
        Order(ref i, ref _birthday.day);
        Order(ref i, ref _birthday.month);
        Order(ref i, ref _birthday.year);
    }
    private void Init__Input_State() {
        int i = -1;
        Order(ref i, ref _input.states.name);
        Order(ref i, ref _input.states.day);
        Order(ref i, ref _input.states.month);
        Order(ref i, ref _input.states.year);
    }

    #endregion

    #region Start & Destory

    public void _Start(int From) {

        // Set
        Set(ref from, From);

        // Message
        mag.ui.message.Disable(_State.menu.profile, true);

        // Instantiate
        Instantiate();

        // Set
        mag.ui.menu.Enable(mag.ui.menu._id.profile);
        // Instantiate runs before these calls because Setup reads cls and would fail on a page
        // that was never built.
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        Setup();

        // Tap
        mag.sound.Tap();
    }
    private void Instantiate() {
        // Only when Term__ObjInstantiate returns true is the component fetched and initialised.
        if (Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Profile")) {
            cls = obj.GetComponent<UI__Menu__Profile__Prefab>();
            cls.Init();
        }
    }
    public void _Destory() {
        if (obj != null) {
            // The component is destroyed along with its object so that both go together.
            Destroy(cls);
            Destroy(obj);
        }
    }
    /// <summary>
    /// The upload check runs before the page is torn down, and the coroutine is started on this
    /// component rather than on the spawned object.
    /// </summary>
    public void Back() {

        // Upload Check
        Upload__Check();

        // Destory
        _Destory();

        // Set
        if (from == _from.main_Menu) {
            mag.ui.menu.main.Main_(false);
        } else if (from == _from.my_Account) {
            mag.account.my_Account.Detail(false);
        } else {
            // Any unrecognised origin falls back to the main menu.
            mag.ui.menu.main.Main_(false);
        }
    }
    public void Close() {

        // Upload Check
        Upload__Check();

        // Destory
        _Destory();

        // Close
        mag.ui.menu.Close(true);
    }

    #endregion

    #region Setup

    private void Setup() {

        // Temp
        Set(ref _temp.name, Global.account.user_Name);
        // Snapshot of the values at opening; Term__Upload compares against these, so an edit that
        // is changed back before leaving triggers no upload.
        Set(ref _temp.gender, Global.account.gender);
        Set(ref _temp._birthday.day, Global.account.birthday.day);
        Set(ref _temp._birthday.month, Global.account.birthday.month);
        Set(ref _temp._birthday.year, Global.account.birthday.year);

        // Text
        Language_Set(cls.name_Text_Objs, ref cls.name_Text_Labels, _text.name);
        // Each group of text objects is given its heading from _text.
        Language_Set(cls.gender_Text_Objs, ref cls.gender_Text_Labels, _text.gender);
        Language_Set(cls.birthday_Text_Objs, ref cls.birthday_Text_Labels, _text.birthday);
        Language_Set(cls.birthday_Day_Text_Objs, ref cls.birthday_Day_Text_Labels, _text.day);
        Language_Set(cls.birthday_Month_Text_Objs, ref cls.birthday_Month_Text_Labels, _text.month);
        Language_Set(cls.birthday_Year_Text_Objs, ref cls.birthday_Year_Text_Labels, _text.year);

        // Refresh
        Refresh__Name();
        Refresh__Gender();
        Refresh__Birthday();
    }

    #endregion

    #region Refresh

    private void Refresh__Name() {
        Label_Text(ref cls.name_Label, Global.account.user_Name);
    }
    private void Refresh__Gender() {

        // Check
        Refresh__Gender__Check();

        // Cursor
        PosSet(cls.gender_Cursor, cls.gender_Button_Objs[Global.account.gender].PosX(), cls.gender_Button_Objs[Global.account.gender].PosY());

        // Gender
        if (Global.account.gender == _User.gender._id.male) {
            // Exactly one gender button shows its "on" sprite, which is built from the base name
            // plus the str_On or str_Off suffix.
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.male], _gender.sprite_Name.male + str_On);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.female], _gender.sprite_Name.female + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.unknown], _gender.sprite_Name.unknown + str_Off);
        } else if (Global.account.gender == _User.gender._id.female) {
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.male], _gender.sprite_Name.male + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.female], _gender.sprite_Name.female + str_On);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.unknown], _gender.sprite_Name.unknown + str_Off);
        } else {
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.male], _gender.sprite_Name.male + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.female], _gender.sprite_Name.female + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.unknown], _gender.sprite_Name.unknown + str_On);
        }
    }
    private void Refresh__Gender__Check() {
        // An out-of-range stored gender is reset to unknown and saved before Refresh__Gender uses
        // it as an index into gender_Button_Objs.
        if (Global.account.gender.Outside(0, _User.gender._id.unknown)) {
            PlayerPrefs_Save(Global._data_Name.account.gender, ref Global.account.gender, _User.gender._id.unknown);
        }
    }
    private void Refresh__Birthday() {
        Refresh__Birthday__Check(Global.account.birthday.day, ref cls.birthday_Labels[_birthday.day], "??");
        Refresh__Birthday__Check(Global.account.birthday.month, ref cls.birthday_Labels[_birthday.month], "??");
        Refresh__Birthday__Check(Global.account.birthday.year, ref cls.birthday_Labels[_birthday.year], "????");
    }
    /// <summary>
    /// A zero field is treated as unset and shows the placeholder instead; for example, day 0 shows
    /// "??" and day 7 shows "7".
    /// </summary>
    private void Refresh__Birthday__Check(int Value, ref UILabel Label, string Default) {
        if (Value == 0) {
            Label_Text(ref Label, Default);
        } else {
            Label_Text(ref Label, Value.ToString());
        }
    }

    #endregion

    #region Input

    /// <summary>
    /// The keyboard opens only on mobile, with the current name prefilled, but the tap sound plays
    /// on every platform.
    /// </summary>
    public void Input__Name() {

        // Check
        if (Term_Platform_Mobile() == true) {

            // Set
            Set(ref _input.state, _input.states.name);

            // Keyboard
            mag.ui.Keyboard__Open(_State.menu.profile_Keyboard, TouchScreenKeyboardType.Default, Global.account.user_Name);
        }

        // Tap
        mag.sound.Tap();
    }
    /// <summary>
    /// Simplified Chinese is matched on the setting's id directly, while the other languages go
    /// through Term checks, and English is the fallback.
    /// </summary>
    public void Input__Name__Random() {

        // Random
        if (Global.setting.language == _Language.type.chinese_Simplified.id) {
            Name__Random(_Name.chinese_Simplified);
        } else if (Term_Language_Chinese_Traditional() == true) {
            Name__Random(_Name.chinese_Traditional);
        } else if (Term_Language_Japanese() == true) {
            Name__Random(_Name.japanese);
        } else {
            Name__Random(_Name.english);
        }

        // Save
        PlayerPrefs_Save(Global._data_Name.account.user_Name, Global.account.user_Name);

        // Refresh
        Refresh__Name();
        // A random name always counts as a rename, so the rename task check and the name refresh
        // run without comparing against the old name.
        Task__Check__Name();
        mag.multi.passage.Profile_Name_Change();
        mag.player.Name_Refresh();

        // Tap
        mag.sound.Tap();
    }
    /// <summary>
    /// Name is a table of name lists indexed by the _Name.gender groups.
    /// </summary>
    private void Name__Random(string[][] Name) {

        // Check
        if (Global.account.gender == _User.gender._id.male) {
            Name__Random__Gender(Name[_Name.gender.male]);
        } else if (Global.account.gender == _User.gender._id.female) {
            Name__Random__Gender(Name[_Name.gender.female]);
        } else {
            Name__Random__Unknown(Name);
        }
    }
    private void Name__Random__Gender(string[] Name) {
        // The int overload excludes the upper bound, so the index runs from 0 to Length - 1.
        int Random = UnityEngine.Random.Range(0, Name.Length);
        Set(ref Global.account.user_Name, Name[Random]);
    }
    private void Name__Random__Unknown(string[][] Name) {
        // Range(0, 2) yields 0 or 1, so an unknown gender draws from the male or the female list
        // with equal odds.
        int Random = UnityEngine.Random.Range(0, 2);
        if (Random == 0) {
            Name__Random__Gender(Name[_Name.gender.male]);
        } else {
            Name__Random__Gender(Name[_Name.gender.female]);
        }
    }
    public void Input__Gender(int Gender) {

        // Check
        if (Gender != Global.account.gender) {

            // Save
            PlayerPrefs_Save(Global._data_Name.account.gender, ref Global.account.gender, Gender);

            // Refresh
            Refresh__Gender();
            Task__Check__Gender();
            mag.sound.Tap();
            mag.multi.passage.Profile_Gender_Change();
        }
    }
    public void Input__Birthday(int Button) {

        // Check
        if (Term_Platform_Mobile() == true) {

            // Set
            if (Button == 0) {
                // Buttons 0, 1 and 2 map to day, month and year; any other value leaves the
                // previous state in place while the keyboard still opens.
                Set(ref _input.state, _input.states.day);
            } else if (Button == 1) {
                Set(ref _input.state, _input.states.month);
            } else if (Button == 2) {
                Set(ref _input.state, _input.states.year);
            }

            // Keyboard
            mag.ui.Keyboard__Open(_State.menu.profile_Keyboard, TouchScreenKeyboardType.NumberPad, string.Empty);

            // Tap
            mag.sound.Tap();
        }
    }
    /// <summary>
    /// Polled until the keyboard reports done; then _input.state decides whether the text is a name
    /// or one birthday field, and the menu state is restored afterwards in every case.
    /// </summary>
    public void Keyboard__Update() {

        // Check
        if (mag.ui.keyboard.done == true) {
            if (mag.ui.keyboard != null) {

                // An empty name entry is ignored, and a name equal to the stored one after
                // cleaning is not saved again.
                if (_input.state == _input.states.name) {

                    // Check
                    if (mag.ui.keyboard.text.Length > 0) {

                        // Special Character Remove
                        string iName = String_Special_Character_Remove(mag.ui.keyboard.text, true);

                        // Check
                        Name__Check(ref iName);

                        // Same
                        if (Global.account.user_Name != iName) {

                            // Save
                            PlayerPrefs_Save(Global._data_Name.account.user_Name, ref Global.account.user_Name, iName);

                            // Check
                            Task__Check__Name();

                            // Refresh
                            Refresh__Name();
                            mag.multi.passage.Profile_Name_Change();
                            mag.player.Name_Refresh();
                        }
                    }

                } else {

                    // Value
                    int Year = Global.account.birthday.year;
                    // Working copies start from the saved date, so only the field being edited
                    // changes; if parsing fails, all three copies equal the saved values and
                    // nothing is saved.
                    int Month = Global.account.birthday.month;
                    int Day = Global.account.birthday.day;

                    // Text
                    if (int.TryParse(mag.ui.keyboard.text, out int Value)) {

                        // Year
                        if (_input.state == _input.states.year) {
                            Set(ref Year, Value);

                        // Month
                        } else if (_input.state == _input.states.month) {
                            Set(ref Month, Value);

                        // Day
                        } else if (_input.state == _input.states.day) {
                            // Date_Check receives all three values by reference, so it can alter
                            // fields that were not typed.
                            Set(ref Day, Value);
                        }

                        // Date Check
                        Date_Check(ref Year, ref Month, ref Day);
                    }

                    // Not Same
                    if (Term_Date_Same(Global.account.birthday.year, Global.account.birthday.month, Global.account.birthday.day,
                        Year, Month, Day) == false) {

                        // Save
                        if (Global.account.birthday.year != Year) {
                            // Each changed component is saved and reported on its own, so a single
                            // edit that also alters another field through Date_Check sends two
                            // change messages.
                            PlayerPrefs_Save(Global._data_Name.account.birthday.year, ref Global.account.birthday.year, Year);
                            mag.multi.passage.Profile_Birthday_Year_Change();
                        }
                        if (Global.account.birthday.month != Month) {
                            PlayerPrefs_Save(Global._data_Name.account.birthday.month, ref Global.account.birthday.month, Month);
                            mag.multi.passage.Profile_Birthday_Month_Change();
                        }
                        if (Global.account.birthday.day != Day) {
                            PlayerPrefs_Save(Global._data_Name.account.birthday.day, ref Global.account.birthday.day, Day);
                            mag.multi.passage.Profile_Birthday_Day_Change();
                        }

                        // Refresh
                        Refresh__Birthday();
                        Task__Check__Birthday();
                    }
                }
            }

            // State Remove
            mag.main.State__Set(mag.main.state_Prev);
        }
    }
    /// <summary>
    /// Truncation runs before the empty check; for example, a 25-character name keeps its first 20
    /// characters, and a name stripped down to nothing becomes the standard name.
    /// </summary>
    public void Name__Check(ref string Name) {

        // Limit
        if (Name.Length > __name.length_Limit) {
            Set(ref Name, Name.Substring(0, __name.length_Limit));
        }

        // Length
        if (Name.Length <= 0) {
            Set(ref Name, __name.standard);
        }
    }

    #endregion

    #region Task

    private void Task__Check__Name() {
        _Task.Completed__Check(_Task._id.rename, Global._data_Name.task.completed.rename);
    }
    private void Task__Check__Gender() {

        // Check
        if (Global.account.gender == _User.gender._id.male ||
            Global.account.gender == _User.gender._id.female) {

            // The gender task counts only for male or female, not for unknown.
            _Task.Completed__Check(_Task._id.gender, Global._data_Name.task.completed.gender);
        }
    }
    private void Task__Check__Birthday() {

        // Check
        if (Global.account.birthday.day != 0 && Global.account.birthday.month != 0 && Global.account.birthday.year != 0) {
            // The birthday task needs all three parts set, since zero means unset.
            _Task.Completed__Check(_Task._id.birthday, Global._data_Name.task.completed.birthday);
        }
    }

    #endregion

    #region Upload

    private void Upload__Check() {
        if (Term__Upload() == true) {
            // The coroutine handle is stored in the network routine slot.
            mag.network._routine.background = StartCoroutine(Upload_());
        }
    }
    /// <summary>
    /// Returns false whenever the user is not logged in, whatever was edited; otherwise any
    /// difference in one field is enough.
    /// </summary>
    private bool Term__Upload() {

        // Logined
        if (Global.account.is_Logined == true) {

            // User Name Check
            if (Global.account.user_Name != _temp.name) {
                return true;
            }

            // Gender Check
            if (Global.account.gender != _temp.gender) {
                return true;
            }

            // Brithday Check
            if (Global.account.birthday.day != _temp._birthday.day) {
                return true;
            }
            if (Global.account.birthday.month != _temp._birthday.month) {
                return true;
            }
            if (Global.account.birthday.year != _temp._birthday.year) {
                return true;
            }
        }
        return false;
    }
    private IEnumerator Upload_() {

        // _Gender
        string m_Gender = string.Empty;
        // Check
        if (Global.account.gender == _User.gender._id.male) {
            // The gender id is translated into the string form the database expects, and any id
            // other than male or female is sent as unknown.
            Set(ref m_Gender, mag.account._gender.database.male);
        } else if (Global.account.gender == _User.gender._id.female) {
            Set(ref m_Gender, mag.account._gender.database.female);
        } else {
            Set(ref m_Gender, mag.account._gender.database.unknown);
        }

        // Form
        WWWForm m_Form = new WWWForm();
        // The form carries the server connection fields from the network settings, the account id
        // and all current profile values, not just the changed ones.
        m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
        m_Form.AddField("Post__Database__User", mag.network._server.database.user);
        m_Form.AddField("Post__Table__User", mag.network._server.table.user);
        m_Form.AddField("Post__Self_ID", Global.account.elvito_Id);
        m_Form.AddField("Post__Name", Global.account.user_Name);
        m_Form.AddField("Post__Gender", m_Gender);
        m_Form.AddField("Post__Birthday_Year", Global.account.birthday.year);
        m_Form.AddField("Post__Birthday_Month", Global.account.birthday.month);
        m_Form.AddField("Post__Birthday_Day", Global.account.birthday.day);

        // Post
        WWW m_Post = new WWW(_Path.url.server.account.edit.profile, m_Form);
        // Waits for the request to finish; the response is not read before the request is
        // disposed.
        yield return m_Post;

        // Dispose
        m_Post.Dispose();
    }

    #endregion

    #region Class

    /// <summary>
    /// Origins passed to _Start; the values are filled by Init__From.
    /// </summary>
    public class _From {
        public int main_Menu;
        public int my_Account;
    }
    /// <summary>
    /// Profile values captured in Setup for the upload comparison.
    /// </summary>
    public class _Temp {

        // Variables
        public string name;
        public int gender;
        public _Birthday _birthday = new _Birthday();
        public class _Birthday {
            public int day;
            public int month;
            public int year;
        }
    }
    public class __Name {
        /// <summary>
        /// Maximum name length applied by Name__Check, and the name used when input is empty.
        /// </summary>
        public readonly int length_Limit = 20;
        public readonly string standard = "ELVITO";
    }
    public class _Gender {
        /// <summary>
        /// Base sprite names; Refresh__Gender appends the on or off suffix.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public string male = "UI_Menu_Profile_Gender_Male";
            public string female = "UI_Menu_Profile_Gender_Female";
            public string unknown = "UI_Menu_Profile_Gender_Unknown";
        }
    }
    public class _Birthday {
        public int day;
        public int month;
        public int year;
    }
    public class _Input {

        // Variables
        public int state;                               // 입력 상태
        public States states = new States();            // 입력 상태들
        public class States {
            public int name;
            public int day;
            public int month;
            public int year;
        }
    }

    // Text
    public class _Text {
        /// <summary>
        /// Default headings passed to Language_Set.
        /// </summary>
        public string title = "PROFILE";
        public string name = "NAME";
        public string gender = "GENDER";
        public string birthday = "BIRTHDAY";
        public string day = "DAY";
        public string month = "MONTH";
        public string year = "YEAR";
    }

    #endregion
}
