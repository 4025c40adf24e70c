/*
 * Drives the friend profile screens for the friend in account.user_Select. The main view and the
 * More view share one instantiated prefab, and the detail view uses the user-detail prefab that
 * account builds. Each entry method (__Main, Detail, More) stores where it was opened from, sets
 * up the shared menu and fills labels from user_Select; the Back methods use that stored code to
 * return. Init must run first, because it assigns the from codes and button ids the other methods
 * compare and index with. The rename, reject and remove actions change user_Select and the friend
 * list entry in memory, rewrite the local files and post forms to the server through coroutines.
 */
using System.Collections; using System.Collections.Generic; using System.IO;  using System.Text; using UnityEngine;

public class Network__Account__Friend_Profile : MyBehaviour
{
  #region // ███ :: Options                                                                  :: ███
  /// <summary>
  /// Root manager, used for the UI menu, messages, keyboard, sound, network settings and the shared
  /// friend list.
  /// </summary>
  public Manager mag;
  /// <summary>
  /// Supplies user_Select, which every view reads and the rename and reject actions write to, plus
  /// the local file, portrait and user-detail helpers.
  /// </summary>
  public Network__Account__Manager account;
  public GameObject prefab;
  /// <summary>
  /// Instance of prefab that both the main view and the More view use; _Destory checks it before
  /// destroying.
  /// </summary>
  GameObject obj;
  /// <summary>
  /// Component of obj, set in Instantiate. Main__Refresh__User, More__Refresh__User and
  /// More__Refresh__Reject use it without a null check, so they may only run after it is set.
  /// </summary>
  [System.NonSerialized] public Network__Account__Friend_Profile__Prefab cls;

  public _Text _text = new _Text();
  public _Main _main = new _Main();
  public _Detail _detail = new _Detail();
  public _More _more = new _More();
  public _Rename _rename = new _Rename();

  public Network__Account__Friend_Profile() { }

  /// <summary>
  /// Must run before any view opens. Until it does, every from code and button id stays 0, so every
  /// Back comparison would match its first branch.
  /// </summary>
  public void Init() { Init__Main(); Init__Detail(); Init__More(); }
  void Instantiate()
  {
    // The component lookup, its Init and the portrait setup run only when Term__ObjInstantiate
    // returns true, so they depend on that result.
    if (Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Account__Friend_Profile"))
    {
      cls = obj.GetComponent<Network__Account__Friend_Profile__Prefab>();
      cls.Init();
      account.Portrait__Instantiate(ref cls.portrait__Pivot, ref cls.portrait__Obj, ref cls.portrait__Cls);
    }
  }
  /// <summary>
  /// Does nothing when obj was never assigned. Otherwise it destroys the component first and then
  /// its GameObject.
  /// </summary>
  void _Destory()
  {
    if (obj != null)
    {
      Destroy(cls);
      Destroy(obj);
    }
  }
  /// <summary>
  /// Id indexes both the background sprite array and the label array, so each array needs an entry
  /// for every button id.
  /// </summary>
  void Refresh__Button(int Id, Color Color_Bg, Color Color_Text)
  { Sprites_Color(ref cls.button__Bg__Sprites[Id], Color_Bg); Labels_Color(ref cls.button__Text__Labels[Id], Color_Text); }
  #endregion Options


  #region // ███ :: Rename                                                                  :: ███
  public class _Text { public string title = "FRIEND"; }
  public class _Rename { public readonly string detail = "ElvitoRename", more = "ELVITO"; }

  /// <summary>
  /// Returns the result of Term__Keyboard__Inputted; the callers strip and check the keyboard text
  /// again themselves.
  /// </summary>
  bool Term__Rename__Keyboard()
  { if (mag.ui.Term__Keyboard__Inputted()) { string Trim = String_Special_Character_Remove(mag.ui.keyboard.text);  return true; } return false; }
  /// <summary>
  /// Renames the selected friend in up to three places: user_Select, the matching friend_List entry
  /// and the custom-name column of the local user file. Does nothing when Text equals the current
  /// name.
  /// </summary>
  void Rename__Set(string Text)
  {
    if (account.user_Select.user_Name != Text)
    {
      Set(ref account.user_Select.user_Name, Text);
      // The friend list copy is updated only while user_Select is below the list count; otherwise
      // only user_Select gets the new name.
      if (mag.account.friend_List.users.Count > mag.account.friend_List.user_Select)
        Set(ref mag.account.friend_List.users[mag.account.friend_List.user_Select].user_Name, account.user_Select.user_Name);

      // ::::::::: :: Local Rename File Write                                                                ::::::::: :: //
      string Path = account.local.Path_(account.local.__path.file.user);
      // If the user file does not exist, the rename stays in memory only.
      if (File.Exists(Path))
      {
        string Trim = File.ReadAllText(Path, Encoding.UTF8);
        // The file text splits on chr_Star into records, and each record splits on '¦' into fields
        // whose column positions come from account.local.__user._id.
        List<string> list__Star = new List<string>(); list__Star = String_Resolve__List(Trim, chr_Star);
        string[][] split__String = new string[list__Star.Count][];
        for (int i = 0; i < split__String.Length; i++)
        {
          split__String[i] = String_Resolve(list__Star[i], '¦');
          // Only the first record whose elvito_Id column matches gets the new name. With three
          // records where the second matches, records one and three are written back as they were
          // read.
          if (split__String[i][account.local.__user._id.elvito_Id] == account.user_Select.elvito_Id)
          { Set(ref split__String[i][account.local.__user._id.custom_Name], account.user_Select.user_Name); break; }
        }
        string[] merge__Star = new string[split__String.Length];
        // Merging again with the same two separators rebuilds the whole file text in its original
        // record and field order.
        for (int i = 0; i < merge__Star.Length; i++) merge__Star[i] = String_Merge(split__String[i], "¦");
        string merge = String_Merge(merge__Star, str_Star);
        account.local.File__Write__User(merge);
      }
    }
  }
  #endregion Rename


  #region // ███ :: Main                                                                    :: ███
  /// <summary>
  /// State for the main view: from holds the code of the screen that opened it, and button holds
  /// the ids, colours and captions of its three buttons.
  /// </summary>
  public class _Main
  {
    public int from;
    public _From _from = new _From();

    public Button button = new Button();

    public _Main() { }

    /// <summary>
    /// Codes for the screens that can open the main view; Init__Main__From assigns them.
    /// </summary>
    public class _From       // :::: Next ::::
    {
      public int friend_List;
      public int message_Chat;
      public int add_Friend;
    }

    public class Button
    {
      public _Id _id = new _Id();
      public _Color _color = new _Color();
      public _Text _text = new _Text();

      public Button() { }

      /// <summary>
      /// Indexes into the prefab's button arrays; Init__Main__Button assigns them.
      /// </summary>
      public class _Id    // :::: Main ::::
      {
        public int send_Message, detail, more;
      }
      public class _Color // :::: Main ::::
      {
        public Standard standard = new Standard();
        public Send_Message send_Message = new Send_Message();

        public _Color() { }

        /// <summary>
        /// Standard is the pair for the detail and more buttons; Send_Message is a separate pair
        /// that marks the send button.
        /// </summary>
        public class Standard { public Color bg = _Palette._brown.b._1, text = _Palette._brown.b._4; }
        public class Send_Message { public Color bg = _Palette._green.a._3, text = _Palette.white; }
      }
      public class _Text        // :::: Main ::::
      {
        public string send_Message = "Send Message",
                      detail = "Detail", more = "More";
      }
    }
  }
  #region // ::::: :: Initialize Setup :: ::::: //
  void Init__Main() { Init__Main__From(); Init__Main__Button(); }
  /// <summary>
  /// All three codes share one counter that starts at -1, so the values Order gives them depend on
  /// this call sequence. Main__Back compares _main.from against them.
  /// </summary>
  void Init__Main__From() { int Index = -1; Order(ref Index, ref _main._from.friend_List); Order(ref Index, ref _main._from.message_Chat); Order(ref Index, ref _main._from.add_Friend); }
  /// <summary>
  /// Uses its own counter, separate from the from codes; Main__Setup uses the results as array
  /// indexes.
  /// </summary>
  void Init__Main__Button() { int Index = -1; Order(ref Index, ref _main.button._id.send_Message); Order(ref Index, ref _main.button._id.detail); Order(ref Index, ref _main.button._id.more); }
  #endregion Initialize Setup :: ::::: //

  /// <summary>
  /// Stores From for Main__Back and clears the friend main message state. It then instantiates the
  /// profile prefab and sets up the menu with a back button and the title, with paging and the
  /// bottom bar off. It ends with Main__Setup and a tap sound.
  /// </summary>
  public void __Main(int From)     // :::: State Main ::::
  {
    Set(ref _main.from, From);
    mag.ui.message.Disable(_State.network.account.friend.main);

    Instantiate();
    mag.ui.menu.Enable(mag.ui.menu._id.account.friend_Profile);
    mag.ui.menu.Button_Close(mag.ui.menu._close.back);
    mag.ui.menu.Title(_text.title);
    mag.ui.menu.Page_Disable();
    mag.ui.menu.Bottom_Disable();

    Active(mag.ui.menu.item_Page_Root, false);

    // Runs after Instantiate, so cls is set if instantiation succeeded.
    Main__Setup();
    mag.sound.Tap();
  }
  #region // ::::: :: Input                                                                 :: ::::: //
  /// <summary>
  /// Destroys the instance, then opens the screen stored in _main.from. The add_Friend code reopens
  /// the friend list with its add_Friend entry code, and any code that matches nothing falls back
  /// to the friend list as if opened from the profile.
  /// </summary>
  public void Main__Back()       // :::: Back ::::
  {
    _Destory();
    if (_main.from == _main._from.friend_List) account.friend_List._Start(account.friend_List._from.friend_Profile);
    else if (_main.from == _main._from.message_Chat) account.message_Chat._Start(account.message_Chat._from.friend_Profile);
    else if (_main.from == _main._from.add_Friend) account.friend_List._Start(account.friend_List._from.add_Friend);
    else account.friend_List._Start(account.friend_List._from.friend_Profile);
  }
  /// <summary>
  /// Destroys the instance and closes the menu without going back to another screen.
  /// </summary>
  public void Main__Close() { _Destory(); mag.ui.menu.Close(); }
  #endregion Input :: ::::: //
  #region // ::::: :: Refresh                                                               :: ::::: //
  /// <summary>
  /// Calls User__Update on account before user_Select is read. All prefab work is skipped while cls
  /// is null.
  /// </summary>
  void Main__Setup()       // :::: Setup ::::
  {
    account.User__Update();
    if (cls != null)
    {
      Main__Refresh__User();

      // The reject overlay on the portrait follows the selected friend's reject flag.
      Active(cls.portrait__Reject__Root, account.user_Select.reject);

      // :::: Button Setup ::::
      Language_Set(cls.button__Text__Objs[_main.button._id.send_Message], ref cls.button__Text__Labels[_main.button._id.send_Message], _main.button._text.send_Message);
      Language_Set(cls.button__Text__Objs[_main.button._id.detail], ref cls.button__Text__Labels[_main.button._id.detail], _main.button._text.detail);
      Language_Set(cls.button__Text__Objs[_main.button._id.more], ref cls.button__Text__Labels[_main.button._id.more], _main.button._text.more);

      // :: Button Color
      for (int i = 0; i < cls.button__Roots.Length; i++)
      {
        // Every button gets the standard colours except send_Message, which gets its own pair. The
        // loop bound is button__Roots.Length, so the sprite and label arrays must be at least that
        // long.
        if (i == _main.button._id.send_Message) Refresh__Button(i, _main.button._color.send_Message.bg, _main.button._color.send_Message.text);
        else Refresh__Button(i, _main.button._color.standard.bg, _main.button._color.standard.text);
      }
    }
  }
  /// <summary>
  /// Redraws the portrait, the name with its gender icon, and the elvito_Id; cls must already be
  /// set.
  /// </summary>
  public void Main__Refresh__User()        // :::: User Refresh ::::
  {
    account.Portrait__Refresh(ref cls.portrait__Cls, account.user_Select.portrait);
    Language_Set(cls.name__Text__Objs, ref cls.name__Text__Labels, account.user_Select.user_Name, @dynamic);
    account.Gender__Icon(cls.name__Gender__Root, ref cls.name__Gender__Sprite, account.user_Select.gender, ref cls.name__Text__Labels, @dynamic);
    account.Elvito_Id(cls.elvito_Id__Text__Objs, ref cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);
  }
  #endregion Refresh :: ::::: //
  #region // ::::: :: Input                                                                 :: ::::: //
  /// <summary>
  /// The portrait and the Detail button both go through Main__Input__Detail_, so they behave the
  /// same.
  /// </summary>
  public void Main__Input__Portrait()      // :::: Portrait ::::
  { Main__Input__Detail_(); }
  /// <summary>
  /// Destroys the profile instance before opening the chat with the friend_Profile entry code.
  /// </summary>
  public void Main__Input__Send_Message() { _Destory(); account.message_Chat._Start(account.message_Chat._from.friend_Profile); }
  public void Main__Input__Detail()        // :::: Detail ::::
  { Main__Input__Detail_(); }
  /// <summary>
  /// Destroys the profile instance first, because the detail view uses the user-detail prefab from
  /// account. It passes the friend_Profile.main code, which Detail__Back maps back to __Main with
  /// the stored _main.from.
  /// </summary>
  void Main__Input__Detail_() { _Destory(); Detail(mag.account.friend_Profile._detail._from.friend_Profile.main); }
  /// <summary>
  /// Does not destroy the instance; More then calls Instantiate and reuses the same prefab.
  /// </summary>
  public void Main__Input__More()          // :::: More ::::
  { More(); }
  #endregion Input :: ::::: //
  #endregion Main


  #region // ███ :: Detail                                                                  :: ███
  /// <summary>
  /// State for the detail view: from holds the opener code, and page is the current page, which
  /// Detail__Refresh fills for 1, 2 and 3.
  /// </summary>
  public class _Detail
  {
    public int from;
    public _From _from = new _From();

    public int page = 1;

    public _Detail() { }

    public class _From       // :::: Next ::::
    {
      public int message_Chat, friend_Verify;
      public Friend_Profile friend_Profile = new Friend_Profile();

      public class Friend_Profile { public int main, more; }
    }
  }
  #region // ::::: :: Initialize Setup :: ::::: //
  void Init__Detail() { Init__Detail__From(); }
  /// <summary>
  /// The four codes share one counter starting at -1, in this order; Detail__Back compares
  /// _detail.from against them.
  /// </summary>
  void Init__Detail__From() { int Index = -1; Order(ref Index, ref _detail._from.friend_Profile.main); Order(ref Index, ref _detail._from.friend_Profile.more); Order(ref Index, ref _detail._from.message_Chat); Order(ref Index, ref _detail._from.friend_Verify); }
  #endregion Initialize Setup :: ::::: //

  /// <summary>
  /// Stores From, builds the user-detail prefab and opens the user_Detail menu. Page_Disable is not
  /// called here, unlike in the main and More views, so paging stays available.
  /// </summary>
  public void Detail(int From)     // :::: State Settings ::::
  {
    Set(ref _detail.from, From);
    mag.ui.message.Disable(_State.network.account.friend.detail);

    Detail__Instantiate();
    mag.ui.menu.Enable(mag.ui.menu._id.account.user_Detail);
    mag.ui.menu.Button_Close(mag.ui.menu._close.back);
    mag.ui.menu.Title(_text.title);
    mag.ui.menu.Bottom_Disable();

    Active(mag.ui.menu.item_Page_Root, false);

    Detail__Setup();
    mag.sound.Tap();
  }
  void Detail__Instantiate() { account.User_Detail__Instantiate(); }
  void Detail__Destory() { account.User_Detail__Destory(); }
  #region // ::::: :: Input                                                                 :: ::::: //
  /// <summary>
  /// Destroys the detail prefab, then returns by code. main goes back to __Main with the stored
  /// _main.from, more goes back to More, and message_Chat and friend_Verify open their screens. Any
  /// other code falls back to __Main.
  /// </summary>
  public void Detail__Back()       // :::: Back ::::
  {
    Detail__Destory();
    if (_detail.from == _detail._from.friend_Profile.main) __Main(_main.from);
    else if (_detail.from == _detail._from.friend_Profile.more) More();
    else if (_detail.from == _detail._from.message_Chat) account.message_Chat._Start(account.message_Chat._from.friend_Profile);
    else if (_detail.from == _detail._from.friend_Verify) account.friend_List._Start(mag.account.friend_List._from.friend_Verify);
    else __Main(_main.from);
  }
  public void Detail__Close() { Detail__Destory(); mag.ui.menu.Close(); }
  #endregion Input :: ::::: //
  #region // ::::: :: Refresh                                                               :: ::::: //
  void Detail__Setup()     // :::: Setup ::::
  {
    // page is passed to One before anything is drawn. The portrait and its reject overlay are set
    // once here, and Detail__Refresh then draws only the lines.
    One(ref _detail.page);

    if (account._user_Detail.cls != null)
    {
      Network__Account__User_Detail__Prefab cls_User_Detail = account._user_Detail.cls;

      account.Portrait__Refresh(ref cls_User_Detail.portrait__Cls, account.user_Select.portrait);
      Active(cls_User_Detail.portrait__Reject__Root, account.user_Select.reject);

      // The portrait edit button is always hidden in this view.
      Active(cls_User_Detail.button__Portrait__Edit__Root, false);
    }

    Detail__Refresh();
  }
  /// <summary>
  /// Updates the page indicator, sets the page buttons against page_Max and fills the lines whose
  /// indexes come from line._id.other. A page outside 1 to 3 updates only the indicator and the
  /// buttons.
  /// </summary>
  void Detail__Refresh()   // :::: Refresh ::::
  {
    if (account._user_Detail.cls != null)
    {
      Network__Account__User_Detail__Prefab cls_User_Detail = account._user_Detail.cls;
      mag.ui.menu.Page_Set(_detail.page);
      mag.ui.menu.Page_Button_Check(_detail.page, account._user_Detail.page_Max, cls_User_Detail.button__Page__Roots);

      if (_detail.page == 1)
      {
        // On page 1 only the user_Name line shows an edit button, which leads to
        // Detail__Input__Rename; elvito_Id and gender are read-only.
        int i = account._user_Detail.line._id.other.elvito_Id;
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], false);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text.elvito_Id);
        Language_Set(cls_User_Detail.content__Text__Objs[i], ref cls_User_Detail.content__Text__Labels[i], account.user_Select.elvito_Id, @dynamic);

        // i is reused for each line, which keeps the pattern: show root, set edit button, set
        // title, set content.
        Set(ref i, account._user_Detail.line._id.other.user_Name);
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], true);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text.user_Name);
        // The name content goes through Detail__Refresh__User_Name, so a rename can update that
        // line alone.
        Detail__Refresh__User_Name();

        Set(ref i, account._user_Detail.line._id.other.gender);
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], false);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text.gender);
        account.User_Detail__Gender(i, account.user_Select.gender);
      }
      else if (_detail.page == 2)
      {
        int i = account._user_Detail.line._id.other.birthday;
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], false);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text.birthday);
        // The birthday is passed as separate year, month and day values.
        account.User_Detail__Content__Date(i, account.user_Select.birthday.year, account.user_Select.birthday.month, account.user_Select.birthday.day);

        Set(ref i, account._user_Detail.line._id.other.last_Online);
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], false);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text.last_Online);
        account.User_Detail__Content__DateTime(i, account.user_Select.date_Last_Online);

        Set(ref i, account._user_Detail.line._id.other.register_date);
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], false);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text.register_Date);
        // date_Register is an array that _dateTime._id indexes for year, month and day.
        account.User_Detail__Content__Date(i, account.user_Select.date_Register[account._dateTime._id.year], account.user_Select.date_Register[account._dateTime._id.month], account.user_Select.date_Register[account._dateTime._id.day]);


        // gender__Root is hidden on pages 2 and 3.
        Active(cls_User_Detail.gender__Root, false);
      }
      else if (_detail.page == 3)
      {
        int i = account._user_Detail.line._id.other.introduce;
        Active(cls_User_Detail.line__Roots[i], true);
        Active(cls_User_Detail.button__Edit__Roots[i], false);
        Language_Set(cls_User_Detail.title__Text__Objs[i], ref cls_User_Detail.title__Text__Labels[i], account._user_Detail._text._introduce.title);
        // The introduce text is drawn with the clamp_Content overflow setting.
        account.User_Detail__Content(i, account.user_Select.introduce, account._user_Detail._layout.overflow.clamp_Content, @dynamic);    // :::: Introduce ::::
        // The two lines after introduce are hidden, so line__Roots must hold at least introduce +
        // 3 entries, and page 3 shows a single line.
        i++; Active(cls_User_Detail.line__Roots[i], false);
        i++; Active(cls_User_Detail.line__Roots[i], false);

        Active(cls_User_Detail.gender__Root, false);
      }
    }
  }
  /// <summary>
  /// Does nothing unless the detail prefab exists and page 1 is showing, because the name line is
  /// drawn only on that page.
  /// </summary>
  void Detail__Refresh__User_Name()        // :::: User Name Refresh ::::
  {
    if (account._user_Detail.cls != null && _detail.page == 1)
    {
      Network__Account__User_Detail__Prefab cls_User_Detail = account._user_Detail.cls;
      int i = account._user_Detail.line._id.other.user_Name;
      Language_Set(cls_User_Detail.content__Text__Objs[i], ref cls_User_Detail.content__Text__Labels[i], account.user_Select.user_Name, @dynamic);
    }
  }
  /// <summary>
  /// Redraws the portrait when the detail prefab exists, then redraws the lines of the current
  /// page.
  /// </summary>
  public void Detail__Refresh__User()      // :::: User Refresh ::::
  { if (account._user_Detail.cls != null) { Network__Account__User_Detail__Prefab cls_User_Detail = account._user_Detail.cls; account.Portrait__Refresh(ref cls_User_Detail.portrait__Cls, account.user_Select.portrait); }  Detail__Refresh(); }

  /// <summary>
  /// Acts only once the keyboard is done. If text was entered, it strips special characters and
  /// lets Name__Check adjust the result by ref, then renames only when the result differs from the
  /// current name. Input that equals the current name after stripping writes nothing. On every done
  /// path the main state goes back to state_Prev.
  /// </summary>
  public void Detail__Rename__Keyboard__Update() { if (mag.ui.keyboard.done) { if (Term__Rename__Keyboard()) { string Trim = String_Special_Character_Remove(mag.ui.keyboard.text); mag.ui.menu.profile.Name__Check(ref Trim); if (account.user_Select.user_Name != Trim) Detail__Rename__Set(Trim); } mag.main.State__Set(mag.main.state_Prev); } }
  void Detail__Rename__Set(string Text) { Rename__Set(Text); Detail__Refresh__User_Name(); }
  #endregion Refresh :: ::::: //
  #region // ::::: :: Input                                                                 :: ::::: //
  /// <summary>
  /// Toggle is added as given: +1 on page 3 gives page 4, for which Detail__Refresh updates only
  /// the indicator and the buttons.
  /// </summary>
  public void Detail__Input__Page(int Toggle)      // :::: Page Input ::::
  { _detail.page += Toggle; Detail__Refresh(); mag.sound.Tap(); }

  public void Detail__Input__Rename()      // :::: Rename Input ::::
  {
    // Opens the keyboard only on mobile, with the current name as its starting text. On other
    // platforms only the tap sound plays.
    if (Term_Platform_Mobile() == true) mag.ui.Keyboard__Open(_State.network.account.friend._detail.keyboard, TouchScreenKeyboardType.Default, account.user_Select.user_Name);
    mag.sound.Tap();
  }
  #endregion Input
  #endregion Detail


  #region // ███ :: More                                                                    :: ███
  /// <summary>
  /// State for the More view: button ids, colours and captions, the remove-friend checkbox, and the
  /// dialog texts.
  /// </summary>
  public class _More
  {
    public Button button = new Button();
    public Remove_Friend remove_Friend = new Remove_Friend();
    public _Text _text = new _Text();

    public _More() { }

    public class Button
    {
      public _Id _id = new _Id();
      public _Color _color = new _Color();
      public _Text _text = new _Text();

      public Button() { }

      public class _Id    // :::: More ::::
      {
        public int rename, reject_Message, remove_Friend;
      }
      public class _Color // :::: More ::::
      {
        public Color bg = _Palette._brown.b._1;
        public Standard standard = new Standard();
        public Remove_Friend remove_Friend = new Remove_Friend();

        public class Standard { public Color text = _Palette._brown.b._4; }
        public class Remove_Friend { public Color text = _Palette.red; }
      }
      public class _Text        // :::: More ::::
      {
        public string rename = "Rename", reject_Message = "Reject Message", relieve_Reject = "Relieve Reject", remove_Friend = "Remove Friend";
      }
    }
    /// <summary>
    /// check_Box starts true. It is a field of _more, so it keeps the last toggle between remove
    /// dialogs.
    /// </summary>
    public class Remove_Friend
    { public bool check_Box = true; }  // :::: Remove Friend ::::

    public class _Text
    {
      public _Reject_Message _reject_Message = new _Reject_Message();
      public _Relieve_Reject _relieve_Reject = new _Relieve_Reject();
      public _Remove_Friend _remove_Friend = new _Remove_Friend();

      public string removed = "Removed a friend.";

      public class _Reject_Message { public string title = "Reject message?", content = "Really to reject message?"; }
      public class _Relieve_Reject { public string title = "Relieve reject?", content = "Really to relieve reject?"; }
      public class _Remove_Friend { public string title = "Remove Friend?", content = "Really to remove friend?", check_Box = "Add to blacklist."; }
    }
  }
  #region // ::::: :: Initialize Setup :: ::::: //
  void Init__More() { Init__More__Button(); }
  /// <summary>
  /// Same pattern as the main buttons: one counter from -1, and the results index the shared
  /// prefab's button arrays.
  /// </summary>
  void Init__More__Button() { int Index = -1; Order(ref Index, ref _more.button._id.rename); Order(ref Index, ref _more.button._id.reject_Message); Order(ref Index, ref _more.button._id.remove_Friend); }
  #endregion Initialize Setup :: ::::: //

  /// <summary>
  /// Uses the same prefab and menu id as the main view but stores no opener code, because
  /// More__Back always returns to __Main.
  /// </summary>
  public void More()       // :::: State Settings ::::
  {
    mag.ui.message.Disable(_State.network.account.friend.more);

    Instantiate();
    mag.ui.menu.Enable(mag.ui.menu._id.account.friend_Profile);
    mag.ui.menu.Button_Close(mag.ui.menu._close.back);
    mag.ui.menu.Title(_text.title);
    mag.ui.menu.Page_Disable();
    mag.ui.menu.Bottom_Disable();

    Active(mag.ui.menu.item_Page_Root, false);

    More__Setup();
    mag.sound.Tap();
  }
  #region // ::::: :: Input                                                                 :: ::::: //
  /// <summary>
  /// Returns without calling _Destory and passes the stored _main.from, so the main view's own Back
  /// still reaches the screen that first opened it.
  /// </summary>
  public void More__Back() { __Main(_main.from); }
  public void More__Close() { _Destory(); mag.ui.menu.Close(); }
  #endregion Input :: ::::: //
  #region // ::::: :: Refresh                                                               :: ::::: //
  void More__Setup()       // :::: Setup ::::
  {
    // All setup is skipped while cls is null.
    if (cls != null)
    {
      // :: User Settings
      More__Refresh__User();


      // :: Reject Setup
      More__Refresh__Reject();


      // :: Button Setup
      Language_Set(cls.button__Text__Objs[_more.button._id.rename], ref cls.button__Text__Labels[_more.button._id.rename], _more.button._text.rename);

      string Button_Text = string.Empty;
      // The caption names the action the button will do: reject while not rejected, relieve while
      // rejected. Only More__Setup sets it.
      if (!account.user_Select.reject) Set(ref Button_Text, _more.button._text.reject_Message);
      else Set(ref Button_Text, _more.button._text.relieve_Reject);
      Language_Set(cls.button__Text__Objs[_more.button._id.reject_Message], ref cls.button__Text__Labels[_more.button._id.reject_Message], Button_Text);

      Language_Set(cls.button__Text__Objs[_more.button._id.remove_Friend], ref cls.button__Text__Labels[_more.button._id.remove_Friend], _more.button._text.remove_Friend);

      // :: Button Color
      for (int i = 0; i < cls.button__Roots.Length; i++)
      {
        // All buttons share one background; only remove_Friend gets its own text colour.
        if (i == _more.button._id.remove_Friend) Refresh__Button(i, _more.button._color.bg, _more.button._color.remove_Friend.text);
        else Refresh__Button(i, _more.button._color.bg, _more.button._color.standard.text);
      }
    }
  }
  /// <summary>
  /// Uses cls without a check, so the prefab must exist.
  /// </summary>
  void More__Refresh__Reject()       // :::: Reject Refresh ::::
  { Active(cls.portrait__Reject__Root, account.user_Select.reject); }

  /// <summary>
  /// Updates the name and the gender icon only; the gender icon also takes the name labels.
  /// </summary>
  void More__Refresh__User_Name()        // :::: User Name Refresh ::::
  {
    if (cls != null)
    {
      Language_Set(cls.name__Text__Objs, ref cls.name__Text__Labels, account.user_Select.user_Name, @dynamic);
      account.Gender__Icon(cls.name__Gender__Root, ref cls.name__Gender__Sprite, account.user_Select.gender, ref cls.name__Text__Labels, @dynamic);
    }
  }
  /// <summary>
  /// The portrait and elvito_Id steps use cls without a check; only the name step checks it.
  /// </summary>
  public void More__Refresh__User()        // :::: User Refresh ::::
  {
    account.Portrait__Refresh(ref cls.portrait__Cls, account.user_Select.portrait);
    More__Refresh__User_Name();
    account.Elvito_Id(cls.elvito_Id__Text__Objs, ref cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);
  }

  /// <summary>
  /// Works like Detail__Rename__Keyboard__Update, but after renaming it redraws the name and gender
  /// icon in the More view.
  /// </summary>
  public void More__Rename__Keyboard__Update() { if (mag.ui.keyboard.done) { if (Term__Rename__Keyboard()) { string Trim = String_Special_Character_Remove(mag.ui.keyboard.text); mag.ui.menu.profile.Name__Check(ref Trim); if (account.user_Select.user_Name != Trim) More__Rename__Set(Trim); } mag.main.State__Set(mag.main.state_Prev); } }
  void More__Rename__Set(string Text) { Rename__Set(Text); More__Refresh__User_Name(); }
  #endregion Refresh :: ::::: //
  #region // ::::: :: Input                                                                 :: ::::: //
  /// <summary>
  /// Destroys the profile instance and opens the detail view with the more code, so Detail__Back
  /// returns to More.
  /// </summary>
  public void More__Input__Portrait()      // :::: Portrait Input ::::
  { _Destory(); Detail(mag.account.friend_Profile._detail._from.friend_Profile.more); }

  /// <summary>
  /// Unlike the detail rename, this opens the keyboard on every platform.
  /// </summary>
  public void More__Input__Rename()        // :::: Rename Input ::::
  {
    mag.ui.Keyboard__Open(_State.network.account.friend._more.keyboard, TouchScreenKeyboardType.Default, account.user_Select.user_Name);
    mag.sound.Tap();
  }

  /// <summary>
  /// Chooses the dialog from the current reject flag, to match the caption More__Setup set.
  /// </summary>
  public void More__Input__Reject()        // :::: Reject Input ::::
  { if (!account.user_Select.reject) More__Reject_Message__Confirm(); else More__Relieve_Reject__Confirm(); }
  public void More__Input__Remove_Friend() { More__Remove_Friend__Confirm(); }       // :::: Remove Friend Input ::::

  /// <summary>
  /// Closes the More dialog and plays a tap; the Yes handlers reuse it to dismiss their dialog.
  /// </summary>
  void More__Input__Confirm__No() { mag.ui.message.Disable(_State.network.account.friend.more); mag.sound.Tap(); }

  /// <summary>
  /// Writes Value as text into the reject column of the first friend-list record whose elvito_Id
  /// matches: "1" after a reject, "0" after a relieve. Nothing is written if the file does not
  /// exist.
  /// </summary>
  void More__Reject__File(int Value)
  {
    string Path = account.local.Path_(account.local.__path.file.friend_List);
    if (File.Exists(Path))
    {
      string Trim = File.ReadAllText(Path, Encoding.UTF8);

      // Same split, edit and merge process as Rename__Set, with the column positions from
      // account.local._friend_List._id.
      string[] split__String_01 = String_Resolve(Trim, chr_Star);
      string[][] split__String_02 = new string[split__String_01.Length][];
      for (int i = 0; i < split__String_02.Length; i++)
      {
        split__String_02[i] = String_Resolve(split__String_01[i], '¦');
        if (split__String_02[i][account.local._friend_List._id.elvito_Id] == account.user_Select.elvito_Id)
        {
          Set(ref split__String_02[i][account.local._friend_List._id.reject], Value.ToString());
          break;
        }
      }

      string[] merge__String_01 = new string[split__String_02.Length];
      for (int i = 0; i < merge__String_01.Length; i++) merge__String_01[i] = String_Merge(split__String_02[i], "¦");
      string merge__String_02 = String_Merge(merge__String_01, str_Star);

      account.local.File__Write__Friend_List(merge__String_02);
    }
  }

  #region // ::::: :: Server :: ::::: //
  /// <summary>
  /// Builds the login, database and table fields that every friend profile request shares; each
  /// request coroutine adds its own ids.
  /// </summary>
  WWWForm Server__Form()
  {
    WWWForm Form = new WWWForm();
    Form.AddField("Post__Login__Url", mag.network._server.login.url);
    Form.AddField("Post__Login__Username", mag.network._server.login.username);
    Form.AddField("Post__Login__Password", mag.network._server.login.password);
    Form.AddField("Post__Database__User_List", mag.network._server.database.user_List);
    Form.AddField("Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);
    return Form;
  }
  /// <summary>
  /// Waits until the request finishes, then disposes it; nothing is read from the response.
  /// </summary>
  IEnumerator Server__Post_(string Url, WWWForm Form)
  {
    WWW Post = new WWW(Url, Form);
    yield return Post;
    Post.Dispose();
  }
  #endregion Server :: ::::: //

  void More__Reject_Message__Confirm()     // :::: Reject Message Confirm ::::
  { mag.ui.message.Confirm(_State.network.account.friend._more.confirm.reject_Message, _more._text._reject_Message.title, _more._text._reject_Message.content); mag.sound.Tap(); }
  /// <summary>
  /// Sets the reject flag on user_Select and on the friend list entry, redraws the overlay and
  /// writes 1 to the local file before posting to the server.
  /// </summary>
  public void More__Input__Reject_Message__Confirm__Yes()
  {
    True(ref account.user_Select.reject);
    True(ref mag.account.friend_List.users[mag.account.friend_List.user_Select].reject);
    More__Refresh__Reject();
    More__Reject__File(1);

    // Unity runs the coroutine body up to its first yield when StartCoroutine is called, so the
    // posted ids belong to the friend selected now. The handle is kept in
    // _routine.friend_Profile.reject.
    mag.network._routine.friend_Profile.reject = StartCoroutine(More__Reject_Message_());

    More__Input__Confirm__No();
  }
  public void More__Input__Reject_Message__Confirm__No() { More__Input__Confirm__No(); }     // :::: Reject Message Confirm No ::::
  #region // ::::: :: Server :: ::::: //
  /// <summary>
  /// Posts the own elvito_Id and the friend's elvito_Id to the reject URL.
  /// </summary>
  IEnumerator More__Reject_Message_()
  {
    WWWForm Form = Server__Form();
    Form.AddField("Post__Self_ID", Global.account.elvito_Id);
    Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
    yield return Server__Post_(_Path.url.server.account.friend_Profile.reject, Form);
  }
  #endregion Server :: ::::: //

  void More__Relieve_Reject__Confirm()     // :::: Relieve Reject Confirm ::::
  { mag.ui.message.Confirm(_State.network.account.friend._more.confirm.relieve_Reject, _more._text._relieve_Reject.title, _more._text._relieve_Reject.content); mag.sound.Tap(); }
  /// <summary>
  /// Mirrors the reject handler: it clears both flags, writes 0 to the local file and posts to the
  /// relieve URL.
  /// </summary>
  public void More__Input__Relieve_Reject__Confirm__Yes()
  {
    False(ref account.user_Select.reject);
    False(ref mag.account.friend_List.users[mag.account.friend_List.user_Select].reject);
    More__Refresh__Reject();
    More__Reject__File(0);

    mag.network._routine.friend_Profile.relieve = StartCoroutine(More__Relieve_Reject_());

    More__Input__Confirm__No();
  }
  public void More__Input__Relieve_Reject__Confirm__No() { More__Input__Confirm__No(); }     // :::: Relieve Reject Confirm No ::::
  #region // ::::: :: Server :: ::::: //
  /// <summary>
  /// Posts the same two ids to the relieve URL.
  /// </summary>
  IEnumerator More__Relieve_Reject_()
  {
    WWWForm Form = Server__Form();
    Form.AddField("Post__Self_ID", Global.account.elvito_Id);
    Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
    yield return Server__Post_(_Path.url.server.account.friend_Profile.relieve, Form);
  }
  #endregion Server :: ::::: //

  /// <summary>
  /// The checkbox is attached to the yes button and bound by ref to _more.remove_Friend.check_Box,
  /// so it opens showing the last state.
  /// </summary>
  void More__Remove_Friend__Confirm()      // :::: Remove Friend Confirm ::::
  {
    mag.ui.message.Confirm(_State.network.account.friend._more.confirm.remove_Friend, _more._text._remove_Friend.title, _more._text._remove_Friend.content);
    mag.ui.message.Check_Box(mag.ui.message.common.button._id.yes, ref _more.remove_Friend.check_Box);
    mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.yes, _more._text._remove_Friend.check_Box);
    mag.sound.Tap();
  }
  /// <summary>
  /// Removes the friend entry, the message list entry and the stored messages locally, then posts
  /// the removal to the server. When the checkbox is set, it also blacklists the friend locally and
  /// on the server. Both coroutines are stored in _routine.background, so the second handle
  /// replaces the first in that field while both keep running.
  /// </summary>
  public void More__Input__Remove_Friend__Confirm__Yes()
  {
    account.local.Friend_List__Remove(account.user_Select.elvito_Id);
    account.local.Message_List__Remove(account.user_Select.elvito_Id);
    account.local.Message__Clear(account.user_Select.elvito_Id);

    mag.network._routine.background = StartCoroutine(More__Remove_Friend__Remove_());

    if (_more.remove_Friend.check_Box == true)
    {
      account.local.Blacklist__Add(account.user_Select.elvito_Id);
      mag.network._routine.background = StartCoroutine(More__Remove_Friend__Remove_Blacklist_());
    }

    // Destroys the instance and opens the friend list with its main code, not the opener code,
    // because the friend is gone from the list.
    _Destory();
    account.friend_List._Start(account.friend_List._from.main);

    mag.sound.Tap();
  }
  public void More__Input__Remove_Friend__Confirm__No() { More__Input__Confirm__No(); }     // :::: Remove Friend Confirm No ::::
  /// <summary>
  /// Flips check_Box through the dialog by ref, so the value the Yes handler reads matches what is
  /// shown.
  /// </summary>
  public void More__Input__Remove_Friend__Confirm__Check_Box() { mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.yes, ref _more.remove_Friend.check_Box); mag.sound.Tap(); }  // :::: Remove Friend Confirm Check Box ::::
  #region // ::::: :: Server :: ::::: //
  IEnumerator More__Remove_Friend__Remove_()
  {
    WWWForm Form = Server__Form();
    Form.AddField("Post__Self_ID", Global.account.elvito_Id);
    Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
    yield return Server__Post_(_Path.url.server.account.friend_Profile.remove, Form);
  }
  /// <summary>
  /// Adds the blacklist table name and the current time in MySQL format to the shared fields before
  /// posting.
  /// </summary>
  IEnumerator More__Remove_Friend__Remove_Blacklist_()
  {
    WWWForm Form = Server__Form();
    Form.AddField("Post__Table__Blacklist", mag.network._server.table.user_List.blacklist);
    Form.AddField("Post__Self_ID", Global.account.elvito_Id);
    Form.AddField("Post__Other_ID", account.user_Select.elvito_Id);
    Form.AddField("Post__DateTime", account.DateTime__System_To_MySql());
    yield return Server__Post_(_Path.url.server.account.friend_Profile.remove_Blacklist, Form);
  }
  #endregion Server :: ::::: //
  #endregion Input :: ::::: //
  #endregion More
}
