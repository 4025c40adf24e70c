/*
 * Builds and drives the friends-list menu screen. _Start records where the screen was opened from,
 * instantiates the list prefab through account, sets up the menu frame, then calls Setup.
 * Setup__Reset fills users from two local text files, splitting each on chr_Star into rows and
 * each row on '¦' into fields, and joins each friend row to its user row by elvito_Id. Setup
 * positions the counter, page label and slots, and Refresh fills the slots for the current page.
 * Input__User loads the chosen friend's full row into account.user_Select, destroys the prefab and
 * opens the friend profile.
 */
using System.IO;
using System.Text;

public class Network__Account__Friend_List : MyBehaviour
{
    public Manager mag;
    public Network__Account__Manager account;
    
    /// <summary>
    /// Ids of the screens that can open this one, filled by Init; Setup__Reset compares from
    /// against them, and until Init runs all four are 0 and cannot be told apart.
    /// </summary>
    public _From _from = new _From ();
    
    public System.Collections.Generic.List <User> users = new System.Collections.Generic.List <User> ();

    private int from;

    /// <summary>
    /// Overwritten with users.Count by Setup whenever the prefab exists.
    /// </summary>
    private int user_Number = 1;

    [System.NonSerialized]
    public int user_Select;

    /// <summary>
    /// page is only reset when the list is reloaded, so returning from the profile keeps the page
    /// the player was on.
    /// </summary>
    private int page = 1;
    private int page_Max;

    public _Text _text = new _Text ();

    public _Layout _layout = new _Layout ();

    public void Init ()
    {
        // One counter is threaded by reference through every Order call, so the four ids are
        // handed out in this call sequence.
        int order = -1;

        Order (ref order, ref _from.main);
        Order (ref order, ref _from.friend_Profile);
        Order (ref order, ref _from.friend_Verify);
        Order (ref order, ref _from.add_Friend);
    }

    public void _Start (int From)
    {
        // Instantiate must come before Setup, because Setup and Refresh do nothing while
        // account._user_List.cls is null.
        One (ref account.main._menu.page);

        Set (ref from, From);

        mag.ui.message.Disable (_State.network.account.friend.list);


        Instantiate ();

        mag.ui.menu.Enable (mag.ui.menu._id.account.user_List);
        mag.ui.menu.Button_Close (mag.ui.menu._close.back);

        mag.ui.menu.Title (_text.title);
        mag.ui.menu.Page_Disable ();
        mag.ui.menu.Bottom_Disable ();
        // The prefab has its own page root, so the menu's shared page root is hidden.
        Active (mag.ui.menu.item_Page_Root, false);

        Setup ();


        mag.sound.Tap ();
    }
    void        Instantiate () { account.User_List__Instantiate (); }
    void        _Destory () { account.User_List__Destory (); }

    /// <summary>
    /// Back and Close both destroy the prefab; Back returns to the account main menu, while Close
    /// shuts the whole menu.
    /// </summary>
    public void Back ()
    {
        _Destory ();

        account.main.Menu (false);
    }
    public void Close ()
    {
        _Destory ();

        mag.ui.menu.Close ();
    }

    void Setup ()
    {
        // Reload first so users.Count below reflects the files.
        Setup__Reset ();
        

        if (account._user_List.cls != null)
        {
            var prefab = account._user_List.cls;

            Set (ref user_Number, users.Count);

            // Pages are sized by the number of slots in the prefab, one user per slot.
            page_Max = mag.ui.menu.Page_Max_Set (user_Number, prefab.user__Roots.Length);
            if (user_Number <= 0)
            {
                Active (prefab.user_Number__Root, false);
                Active (prefab.page__Root, false);
            }
            else
            {
                // With one page only the counter shows, at single.position_Y; with more pages the
                // counter moves by position_Y_Offset and the page label by its Opposite.
                if (page_Max <= 1)
                {
                    Active (prefab.user_Number__Root, true);
                    PosSetY (prefab.user_Number__Root, _layout.title.root.single.position_Y);
                    Active (prefab.page__Root, false);
                }
                else
                {
                    Active (prefab.user_Number__Root, true);
                    Active (prefab.page__Root, true);
                    PosSetY (prefab.user_Number__Root, _layout.title.root._double.position_Y_Offset);
                    PosSetY (prefab.page__Root, _layout.title.root._double.position_Y_Offset.Opposite ());
                }
            }
            if (user_Number > 0) { Label_Text (ref prefab.user_Number__Text__Label, user_Number.ToString ()); }
            if (page_Max > 1) { mag.ui.Page_Text_Set (ref prefab.page__Text__Label, page, page_Max); }

            Active (prefab.keyword__Root, false);
            Active (prefab.button__Search__Root, false);

            for (int i = 0; i < prefab.user__Roots.Length; i ++)
            {
                // With start 25.5 and offset -17, slot 0 sits at 25.5, slot 1 at 8.5 and slot 2 at
                // -8.5.
                var position_Y_Result = _layout.user.root.position_Y.start + _layout.user.root.position_Y.offset * i;
                PosSetY (prefab.user__Roots [i], position_Y_Result);

                Active (prefab.user__Portrait__Prompt__Roots [i], false);


                Active (prefab.user__Line_1__Roots [i], true);
                PosSetY (prefab.user__Line_1__Roots [i], 0);
                Active (prefab.user__Line_2__Roots [i], false);
                Active (prefab.user__Name__Roots [i], true);
                Active (prefab.user__Time__Roots [i], false);
                

                Active (prefab.user__Close__Roots [i], false);
            }

            // An empty list, including the case where either file is missing, shows the no_Friend
            // text instead.
            if (user_Number <= 0)
            {
                Active (prefab.message__Root, true);
                Language_Set (prefab.message__Text__Objs, ref prefab.message__Text__Labels, _text.no_Friend);
            }
            else
            {
                Active (prefab.message__Root, false);
            }
        }


        Refresh ();
    }
    void Setup__Reset ()
    {
        // Opened from friend_Profile, none of these match, so users and page are kept as they were
        // and nothing is read from disk.
        if (from == _from.main ||
            from == _from.friend_Verify ||
            from == _from.add_Friend)
        {
            One (ref page);


            users.Clear ();

            var pathSrc_User = account.local.Path_ (account.local.__path.file.user);
            var pathSrc_Friend_List = account.local.Path_ (account.local.__path.file.friend_List);
            
            // Both files are needed; if either is absent users stays empty.
            if (File.Exists (pathSrc_User) && File.Exists (pathSrc_Friend_List))
            {
                var loadUser = File.ReadAllText (pathSrc_User, Encoding.UTF8);
                var data_User = String_Resolve (loadUser, chr_Star);

                var src_User = new string [data_User.Length] [];
                for (int u = 0; u < data_User.Length; u ++)
                {
                    src_User [u] = String_Resolve (data_User [u], '¦');
                }

                var loadFriend_List = File.ReadAllText (pathSrc_Friend_List, Encoding.UTF8);
                var data_Friend_List = String_Resolve (loadFriend_List, chr_Star);

                var src_Friend_List = new string [data_Friend_List.Length] [];
                for (int sF = 0; sF < src_Friend_List.Length; sF ++)
                {
                    src_Friend_List [sF] = String_Resolve (data_Friend_List [sF], '¦');

                    // Each friend row becomes a User even with no matching user row; then portrait
                    // stays a fresh int array of _Portrait._type.number entries and user_Name
                    // stays null.
                    users.Add (new User ());

                    var friend = users.Count - 1;

                    users [friend].portrait = new int [_Portrait._type.number];

                    Set (ref users [friend].elvito_Id, src_Friend_List [sF] [account.local._friend_List._id.elvito_Id]);

                    // Linear search over all user rows; the first row whose elvito_Id matches
                    // wins.
                    for (int sU = 0; sU < src_User.Length; sU ++)
                    {
                        if (users [friend].elvito_Id == src_User [sU] [account.local.__user._id.elvito_Id])
                        {
                            users [friend].portrait = _Portrait.String_To_Id (src_User [sU] [account.local.__user._id.portrait]);
                            Set (ref users [friend].user_Name, src_User [sU] [account.local.__user._id.custom_Name]);
                            break;
                        }
                    }

                    int intParse = 0;
                    Term_Int_Parse (ref intParse, src_Friend_List [sF] [account.local._friend_List._id.reject]);
                    // reject is set only when the parsed field is 1; any other value, including 0,
                    // leaves it false.
                    if (intParse == 1)
                    {
                        True (ref users [friend].reject);
                    }
                    else
                    {
                        False (ref users [friend].reject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Redraws visible slots for the current page without reloading data; called after Setup and
    /// after each page change.
    /// </summary>
    void Refresh ()
    {
        if (account._user_List.cls != null)
        {
            var prefab = account._user_List.cls;


            mag.ui.menu.Page_Button_Check (page, page_Max, prefab.button__Page__Roots);

            for (int i = 0; i < prefab.user__Roots.Length; i ++)
            {
                var result = mag.ui.menu.Slot_To_Id (page, prefab.user__Roots.Length, i);

                // Slots whose mapped index runs past users.Count are hidden, so the last page can
                // be partly empty.
                if (result < users.Count)
                {
                    Active (prefab.user__Roots [i], true);

                    account.Portrait__Refresh (ref prefab.user__Portrait__Clss [i], users [result].portrait);
                    // The reject overlay shown on a portrait follows the reject flag read from the
                    // friend list file.
                    Active (prefab.user__Portrait__Reject__Roots [i], users [result].reject);

                    Language_Set (prefab.user__Name__Text__Objs [i], ref prefab.user__Name__Text__Labels [i], users [result].user_Name, dynamic);
                }
                else
                {
                    Active (prefab.user__Roots [i], false);
                }
            }
        }
    }

    public void Input__Page (int Toggle)
    {
        // page is shifted by Toggle as passed; Refresh then hands page and page_Max to
        // Page_Button_Check for the page buttons.
        page += Toggle;
        Refresh ();

        mag.sound.Tap ();
    }

    /// <summary>
    /// Id is the slot index on screen, turned into a users index using the current page.
    /// </summary>
    public void Input__User (int Id)
    {
        if (account._user_List.cls != null)
        {
            var prefab = account._user_List.cls;


            Set (ref user_Select, mag.ui.menu.Slot_To_Id (page, prefab.user__Roots.Length, Id));

            var pathLocal = account.local.Path_ (account.local.__path.file.user);
            // The user file is read again here so the profile gets the full raw row, not just the
            // fields kept in User.
            if (File.Exists (pathLocal))
            {
                var loadLocal = File.ReadAllText (pathLocal, Encoding.UTF8);
                var data_Local = String_Resolve (loadLocal, chr_Star);

                var vLocal = new string [data_Local.Length] [];
                for (int h = 0; h < vLocal.Length; h ++)
                {
                    vLocal [h] = String_Resolve (data_Local [h], '¦');
                    
                    if (users [user_Select].elvito_Id == vLocal [h] [account.local.__user._id.elvito_Id])
                    {
                        // The unsplit row data_Local[h] is handed over, while reject is copied
                        // from the friend list entry, since the user file does not supply it.
                        account.User__Set__From_Local (ref account.user_Select, data_Local [h]);
                        Active (ref account.user_Select.reject, users [user_Select].reject);
                        break;
                    }
                }
            }

            // The prefab is destroyed before the profile opens; Setup__Reset keeps users and page
            // when the screen is next started from friend_Profile.
            _Destory ();

            account.friend_Profile.__Main (mag.account.friend_Profile._main._from.friend_List);
        }
    }

    public class            _From
    {
        public int main;
        public int friend_Profile;
        public int friend_Verify;
        public int add_Friend;
    }
    public class            User
    {
        public string elvito_Id;
        /// <summary>
        /// Portrait ids as returned by _Portrait.String_To_Id.
        /// </summary>
        public int [] portrait;
        public string user_Name;
        public bool reject;
    }

    public class            _Text
    {
	    public string           title = "FRIENDS LIST";
	    
	    public string           no_Friend = "No friend.";
    }

    public class            _Layout
    {
        public Title            title = new Title ();
        public class        Title
        {
            public Root         root = new Root ();
            public class    Root
            {
                public _Double      _double = new _Double ();
                public class    _Double
                {
                    /// <summary>
                    /// Applied upward to the counter and, via Opposite, to the page label when
                    /// there is more than one page.
                    /// </summary>
                    public float        position_Y_Offset = 4;
                }

                public Single       single = new Single ();
                public class    Single
                {
                    public float        position_Y = -2.5f; // target of "user_Number" only
                }
            }
        }

        public User                       user = new User ();
        public class                   User
        {
            public Root                     root = new Root ();
            public class                Root
            {
                public Position_Y           position_Y = new Position_Y ();
                public class            Position_Y
                {
                    /// <summary>
                    /// Y of the first slot; each next slot moves by offset.
                    /// </summary>
                    public readonly float   start = 25.5f;
                    public readonly float   offset = -17f;
                }
            }
        }
    }
}
