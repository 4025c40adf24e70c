/*
 * Drives an add-friend flow across three screens: searching a user by ID, sending a friend request
 * with a short message, and viewing the found user's details. Each screen is built from a prefab
 * (or the account's shared user-detail prefab), filled from account.user_Select and the state in
 * _search, _submit and _detail, then destroyed when the user moves on. A from-value passed into
 * Search, Submit and Detail records which screen opened it, so Back can return there and Setup can
 * decide whether to keep or clear earlier input. Both server requests run as coroutines stored in
 * mag.network._routine.main, bracketed by account.Connect__Timer__Start and Connect__Timer__End.
 * The public Update and Time_Out methods are the entry points the caller drives while the matching
 * state is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; // List.

/// <summary>
/// Most methods below check search_Cls or submit_Cls for null before touching the UI, so they do
/// nothing visible when their screen is not instantiated.
/// </summary>
public class Network__Account__Add_Friend : MyBehaviour {

    public Manager mag; // Manager.

    public Network__Account__Manager account; // Network__Account__Manager.

    /// <summary>
    /// Holds the title shown by all three screens.
    /// </summary>
    public _Text _text = new _Text();

    public GameObject search_Prefab; // GameObject.
    /// <summary>
    /// Instance created under the menu root by Search__Instantiate and removed by Search__Destory;
    /// search_Cls is its component.
    /// </summary>
    GameObject search_Obj; // GameObject.
    [System.NonSerialized]
    public Network__Account__Add_Friend__Search__Prefab search_Cls; // Network__Account__Add_Friend__Search__Prefab.
    /// <summary>
    /// Keeps the typed ID, the search-allowed flag and whether a found user is shown; it outlives
    /// the prefab, so reopening the search screen from Submit or Detail can restore what was there.
    /// </summary>
    public _Search _search = new _Search();

    public GameObject submit_Prefab; // GameObject.
    GameObject submit_Obj; // GameObject.
    [System.NonSerialized]
    public Network__Account__Add_Friend__Submit__Prefab submit_Cls; // Network__Account__Add_Friend__Submit__Prefab.
    public _Submit _submit = new _Submit();

    public _Detail _detail = new _Detail();

    #region Initialize.

    /// <summary>
    /// Must run before Search, Submit or Detail, because their Setup and Back methods compare
    /// against the from-values filled in here.
    /// </summary>
    public void Init() {

        Search__Init();
        Submit__Init();
        Detail__Init();
    }

    /// <summary>
    /// Resets the shared flow state: empty ID, search disabled, no user shown, request not
    /// submitted, and the request message reset to _submit._text.input_Field.
    /// </summary>
    void Clear__Temp() {

        False( ref _search.is_Allow);
        Set( ref _search.elvito_Id, string.Empty);
        False( ref _search.is_User);

        False( ref _submit.submitted);
        Set( ref _submit.message.text, _submit._text.input_Field);

    }

    #endregion Initialize.

    #region Search.

    /// <summary>
    /// order_Max starts at -1 and is passed by ref to each Order call in turn, together with the
    /// field to fill; these are the values that Search__Setup and the Back methods compare against
    /// _search.from.
    /// </summary>
    void Search__Init() {

        int order_Max = -1;

        Order( ref order_Max, ref _search._from.menu);
        Order( ref order_Max, ref _search._from.submit);
        Order( ref order_Max, ref _search._from.detail);
    }

    /// <summary>
    /// Entry point of the search screen; From is stored first because Search__Setup reads it to
    /// decide whether earlier input is cleared.
    /// </summary>
    public void Search( int From) {

        Set(ref _search.from, From);

        // Message.
        mag.ui.message.Disable( _State.network.account.add_Friend.search.main, true);

        // The prefab must exist before Search__Setup, which fills search_Cls fields.
        Search__Instantiate();

        // Ui.
        mag.ui.menu.Enable( mag.ui.menu._id.account.add_Friend.search);
        mag.ui.menu.Button_Close( mag.ui.menu._close.back);
        mag.ui.menu.Title( _text.title, -1);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False( mag.ui.menu.item_Page_Root);

        Search__Setup();

        // Sound.-
        mag.sound.Tap();
    }

    void Search__Instantiate() {

        // The component lookup, its Init and the portrait creation only run when
        // Term__ObjInstantiate returns true for search_Obj.
        if ( Term__ObjInstantiate( ref search_Obj, search_Prefab, mag.ui.menu.root, "Account__Add_Friend__Search")) {

            search_Cls = search_Obj.GetComponent< Network__Account__Add_Friend__Search__Prefab>();
            search_Cls.Init();

            account.Portrait__Instantiate( ref search_Cls.portrait__Pivot, ref search_Cls.portrait__Obj, ref search_Cls.portrait__Cls);
        }
    }

    /// <summary>
    /// Removes both the component and its GameObject; the search_Obj null check makes a second call
    /// harmless.
    /// </summary>
    void Search__Destory() {

        if ( search_Obj != null) {

            Object.Destroy( search_Cls);
            Object.Destroy( search_Obj);
        }
    }

    /// <summary>
    /// Clears all flow state and stops the connect timer before leaving, so a pending search result
    /// does not land on a closed screen; then returns to the account main menu.
    /// </summary>
    public void Search__Back() {

        Clear__Temp();

        account.Connect__Timer__Clear();
        Search__Destory();

        account.main.Menu( false);
    }

    /// <summary>
    /// Same teardown as Search__Back, but closes the whole menu instead of going back.
    /// </summary>
    public void Search__Close() {

        Clear__Temp();

        account.Connect__Timer__Clear();
        Search__Destory();

        mag.ui.menu.Close();
    }

    /// <summary>
    /// Only an entry from the menu clears state; coming back from Submit or Detail keeps the typed
    /// ID, the found user and the allow flag so the screen looks as it did before.
    /// </summary>
    void Search__Setup() {

        if ( _search.from == _search._from.menu) {

            Clear__Temp();
        }


        if ( search_Cls != null) {

            Language_Set( search_Cls.button__Add_Friend__Text__Objs, ref search_Cls.button__Add_Friend__Text__Labels, _search._text.add_Friend);

            Search__Input_Field__Icon__Close();

            Search__Message__Close();

            Search__User__Refresh();
        }

        // These two run even without search_Cls; each one checks for it inside.
        Search__Refresh__Input_Field();
        Search__Refresh__Search();
    }

    // Refresh.
    void Search__Refresh__Input_Field() {

        // An empty ID shows the grey prompt text; otherwise the stored ID is drawn in black.
        if ( _search.elvito_Id == string.Empty)
            Search__Input_Field__Standard();
        else
            Search__Input_Field__Elvito_Id();
    }

    void Search__Refresh__Search() {

        if ( search_Cls != null) {

            // The button's look follows is_Allow; Search__Input__Search checks the same flag, so a
            // disabled look and a blocked tap always go together.
            mag.network.Button__Search__Refresh( ref search_Cls.button__Search__Sprite, _search.is_Allow);
        }
    }

    // Message.
    void Search__Message( string Text, Color Color_) {

        if ( search_Cls != null) {

            Active( search_Cls.message__Root, true);

            Language_Set( search_Cls.message__Text__Objs, ref search_Cls.message__Text__Labels, Text);
            Language_Color( ref search_Cls.message__Text__Labels, Color_);
        }
    }
    void Search__Message__Close() {

        if ( search_Cls != null) {

            Active( search_Cls.message__Root, false);
        }
    }

    // Input Field.
    void Search__Input_Field__Standard() {

        if ( search_Cls != null) {

            Language_Set( search_Cls.input_Field__Text__Objs, ref search_Cls.input_Field__Text__Labels, mag.account._text.input__Elvito_Id);
            Language_Color( ref search_Cls.input_Field__Text__Labels, _Palette._grey._50);
        }
    }
    void Search__Input_Field__Elvito_Id() {

        if ( search_Cls != null) {

            Language_Set( search_Cls.input_Field__Text__Objs, ref search_Cls.input_Field__Text__Labels, _search.elvito_Id, @dynamic);
            Language_Color( ref search_Cls.input_Field__Text__Labels, _Palette.black, @dynamic);
        }
    }
    /// <summary>
    /// Stores a new ID and checks it against the player's own ID. A different ID enables searching
    /// and hides the message; the player's own ID shows the red cross icon, disables searching and
    /// shows the same-ID message in red. In both cases any shown user is hidden, because it
    /// belonged to the previous ID.
    /// </summary>
    void Search__Input_Field__Set( string Text) {

        Set( ref _search.elvito_Id, Text);
        Search__Refresh__Input_Field();

        if ( _search.elvito_Id != Global.account.elvito_Id) {

            Search__Input_Field__Icon__Close();

            True( ref _search.is_Allow);
            Search__Refresh__Search();

            Active( search_Cls.message__Root, false);
        }
        else {
            Search__Input_Field__Icon__False();

            False( ref _search.is_Allow);
            Search__Refresh__Search();

            Search__Message( _search._text.same_Your_Id, _Palette.red);
        }

        Search__User__Close();
    }
    /// <summary>
    /// Hides the status icon beside the input field; the True/False variants below show a green
    /// check or a red cross and reset its rotation.
    /// </summary>
    void Search__Input_Field__Icon__Close() {

        if ( search_Cls != null) {

            Active( search_Cls.input_Field__Icon__Root, false);
        }
    }
    void Search__Input_Field__Icon__True() {

        if ( search_Cls != null) {

            Active( search_Cls.input_Field__Icon__Root, true);

            AngleZero( search_Cls.input_Field__Icon__Pivot);
            Sprite_Refresh( ref search_Cls.input_Field__Icon__Sprite, account._input_Field.icon.sprite_Name._true);
            Sprite_Color( ref search_Cls.input_Field__Icon__Sprite, _Palette._green.light);
        }
    }
    void Search__Input_Field__Icon__False() {

        if ( search_Cls != null) {

            Active( search_Cls.input_Field__Icon__Root, true);

            AngleZero( search_Cls.input_Field__Icon__Pivot);
            Sprite_Refresh( ref search_Cls.input_Field__Icon__Sprite, account._input_Field.icon.sprite_Name._false);
            Sprite_Color( ref search_Cls.input_Field__Icon__Sprite, _Palette.red);
        }
    }

    /// <summary>
    /// Restarts the spinner at step 1 with a zeroed timer; the sprite colour is set to white so
    /// earlier red or green tints do not carry over.
    /// </summary>
    void Search__Input_Field__Icon__Loading__Start() {

        if ( search_Cls != null) {

            One( ref account._input_Field.icon.loading.step);
            Zero( ref account._input_Field.icon.loading.timer);

            Active( search_Cls.input_Field__Icon__Root, true);
            Sprite_Color( ref search_Cls.input_Field__Icon__Sprite, _Palette.white);
            Search__Input_Field__Icon__Loading__Refresh();
        }
    }
    /// <summary>
    /// Called each frame while a search is running; Term_Timer_Step_Loop advances the step from 1
    /// up to step_Max on the timer, and the sprite is redrawn only when it returns true.
    /// </summary>
    public void Search__Input_Field__Icon__Loading__Update() {

        if ( Term_Timer_Step_Loop( ref account._input_Field.icon.loading.step, 1, account._input_Field.icon.loading.step_Max, ref account._input_Field.icon.loading.timer, account._input_Field.icon.loading.time)) {

            Search__Input_Field__Icon__Loading__Refresh();
        }
    }
    /// <summary>
    /// Odd steps use frame 1 and even steps frame 2, and each pair of steps turns the pivot a
    /// further quarter turn: steps 1-2 at 0, 3-4 at 270, 5-6 at 180, 7-8 at 90. For example step 4
    /// gives frame 2 at 270 degrees. A step above 8 keeps the previous angle.
    /// </summary>
    void Search__Input_Field__Icon__Loading__Refresh() {

        if ( search_Cls != null) {

            int frame = 1;

            if ( account._input_Field.icon.loading.step % 2 == 0)
                Set( ref frame, 2);
            Sprite_Refresh( ref search_Cls.input_Field__Icon__Sprite, account._input_Field.icon.sprite_Name.loading, frame);


            if ( MyExtension.Inside_Equal( account._input_Field.icon.loading.step, 1, 2))
                AngleSet( search_Cls.input_Field__Icon__Pivot, 0);
            else if ( MyExtension.Inside_Equal( account._input_Field.icon.loading.step, 3, 4))
                AngleSet( search_Cls.input_Field__Icon__Pivot, 270);
            else if ( MyExtension.Inside_Equal( account._input_Field.icon.loading.step, 5, 6))
                AngleSet( search_Cls.input_Field__Icon__Pivot, 180);
            else if ( MyExtension.Inside_Equal( account._input_Field.icon.loading.step, 7, 8))
                AngleSet( search_Cls.input_Field__Icon__Pivot, 90);
        }
    }

    // User.
    void Search__User__Close() {

        False( ref _search.is_User);
        Search__User__Refresh();
    }
    /// <summary>
    /// When a user is found, the board shows portrait, name with gender icon and ID, all read from
    /// account.user_Select, which the search coroutine fills.
    /// </summary>
    void Search__User__Refresh() {

        if ( search_Cls != null) {

            if ( _search.is_User) {

                Active( search_Cls.board__Root, true);

                account.Portrait__Refresh( ref search_Cls.portrait__Cls, account.user_Select.portrait);

                Language_Set( search_Cls.name__Text__Objs, ref search_Cls.name__Text__Labels, account.user_Select.user_Name, @dynamic);
                account.Gender__Icon( search_Cls.name__Gender__Root, ref search_Cls.name__Gender__Sprite, account.user_Select.gender, ref search_Cls.name__Text__Labels, @dynamic);

                account.Elvito_Id( search_Cls.elvito_Id__Text__Objs, ref search_Cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);
            }
            else
                Active( search_Cls.board__Root, false);
        }

    }

    /// <summary>
    /// Runs each frame while the keyboard state is active and acts once the keyboard reports done.
    /// A valid ID that differs from the stored one goes through Search__Input_Field__Set; an
    /// identical one changes nothing; an invalid one resets the field. The previous state is
    /// restored in every case.
    /// </summary>
    public void Search__Keyboard__Update() {

        if ( mag.ui.keyboard.done) {

            if ( Term__Search__Keyboard()) {

                string elvito_id = String_Special_Character_Remove( mag.ui.keyboard.text, true);

                // Can refresh.
                if ( _search.elvito_Id != elvito_id) {

                    Search__Input_Field__Set( elvito_id);
                }
            }
            else
                Search__Keyboard__Incorrect();

            // State__Prev.
            mag.main.State__Set( mag.main.state_Prev);
        }
    }
    // Term.
    bool Term__Search__Keyboard() {

        if ( mag.ui.Term__Keyboard__Inputted()) {

            string elvito_Id = String_Special_Character_Remove( mag.ui.keyboard.text, true);

            if ( MyExtension.Inside_Equal( elvito_Id.Length, account._elvito_Id._length.min, account._elvito_Id._length.max))
                return true;
        }
        return false;
    }
    /// <summary>
    /// Empties the ID, disables searching, hides the found user and shows the length-limit message
    /// in brown.
    /// </summary>
    void Search__Keyboard__Incorrect() {

        Set( ref _search.elvito_Id, string.Empty);
        Search__Refresh__Input_Field();

        Search__Input_Field__Icon__Close();

        False( ref _search.is_Allow);
        Search__Refresh__Search();

        Search__Message( mag.account._text.characters_Limit, _Palette._brown.b._2);

        Search__User__Close();
    }


    /// <summary>
    /// Disabling is_Allow before starting the coroutine blocks a second tap from starting another
    /// request. The coroutine handle goes into mag.network._routine.main, where it can be reached
    /// from outside while the request runs.
    /// </summary>
    void Search__Search() {

        mag.main.State__Set( _State.network.account.add_Friend.search.search);

        Search__Input_Field__Icon__Loading__Start();

        False( ref _search.is_Allow);
        Search__Refresh__Search();

        Search__Message__Close();

        account.Connect__Timer__Start( account._connect._time.standard);
        mag.network._routine.main = StartCoroutine( Search__Search_());
    }
    /// <summary>
    /// Called each frame while the search state is active; it only advances the spinner.
    /// </summary>
    public void Search__Search__Update() {

        Search__Input_Field__Icon__Loading__Update();
    }
    /// <summary>
    /// Posts the server and table settings plus both IDs. The response is split on chr_Star: part 0
    /// is a result code and part 1 a user record. Success needs at least two parts; InFriendList
    /// leads to the friend profile; any other code counts as no user. A transport error goes to the
    /// connect-fail path. Dispose and Connect__Timer__End run after every outcome.
    /// </summary>
    System.Collections.IEnumerator Search__Search_() {

        // Form.
        WWWForm _Form = new WWWForm();

        _Form.AddField( "Post__Login__Url", mag.network._server.login.url);
        _Form.AddField( "Post__Login__Username", mag.network._server.login.username);
        _Form.AddField( "Post__Login__Password", mag.network._server.login.password);
        _Form.AddField( "Post__Database__User", mag.network._server.database.user);
        _Form.AddField( "Post__Database__User_List", mag.network._server.database.user_List);
        _Form.AddField( "Post__Table__User", mag.network._server.table.user);
        _Form.AddField( "Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);
        _Form.AddField( "Post__Table__Blacklist", mag.network._server.table.user_List.blacklist);
        _Form.AddField( "Post__Self_ID", Global.account.elvito_Id);
        _Form.AddField( "Post__Other_ID", _search.elvito_Id);


        // Post.
        WWW _Post = new WWW( _Path.url.server.account.add_Friend.search, _Form);
        yield return _Post;


        // Connect success.
        if ( _Post.error == null) {

            string[] callback__Post = String_Resolve( _Post.text, chr_Star);
            int cb = 0;
            int user = 1;

            // Refresh User.
            if ( callback__Post[cb] == _search._callback.success && callback__Post.Length > user) {

                account.User__Set( ref account.user_Select, callback__Post[user], true);
                Search__Search__Success();
            }
            else if ( callback__Post[cb] == _search._callback.in_Friend_List)
                Search__Search__In_Friend_List();
            else
                Search__Search__No_User();
        }
        // Connect fail.
        else {
            Search__Search__Connect_Fail();
        }


        _Post.Dispose();
        account.Connect__Timer__End();
    }

    /// <summary>
    /// is_Allow stays false after a success, so the same ID cannot be searched again until a
    /// different ID is entered.
    /// </summary>
    void Search__Search__Success() {

        mag.main.State__Set( _State.network.account.add_Friend.search.main);

        Search__Input_Field__Icon__Close();

        True( ref _search.is_User);
        Search__User__Refresh();
    }

    /// <summary>
    /// The server's in-friend-list answer is confirmed against the local friend list before
    /// switching to the friend profile; if that check fails, it is shown as no user.
    /// </summary>
    void Search__Search__In_Friend_List() {

        if ( account.Term__User_Select__In__Friend_List( _search.elvito_Id)) {

            Search__Destory();

            account.friend_Profile.__Main( mag.account.friend_Profile._main._from.add_Friend);
        }
        else
            Search__Search__No_User();
    }
    /// <summary>
    /// Shared failure path for no user, connection error and timeout: returns to the main search
    /// state, hides the spinner icon and re-enables searching so the player can retry.
    /// </summary>
    void Search__Search__Fail( string Text) {

        mag.main.State__Set( _State.network.account.add_Friend.search.main);

        Search__Input_Field__Icon__Close();

        True( ref _search.is_Allow);
        Search__Refresh__Search();

        Search__Message( Text, _Palette._brown.b._2);
    }
    void Search__Search__No_User() {

        Search__Search__Fail( _search._text.no_User);
    }
    void Search__Search__Connect_Fail() {

        Search__Search__Fail( mag.network._text.connect.fail.content);
    }
    public void Search__Search__Time_Out() {

        Search__Search__Fail( mag.network._text.connect.timeout.content);
    }


    /// <summary>
    /// The keyboard is opened only on mobile platforms; the tap sound plays either way.
    /// </summary>
    public void Search__Input__Input_Field() {

        if ( Term_Platform_Mobile())
            mag.ui.Keyboard__Open( _State.network.account.add_Friend.search.keyboard, TouchScreenKeyboardType.ASCIICapable, _search.elvito_Id);

        mag.sound.Tap();
    }
    public void Search__Input__Search() {

        if ( _search.is_Allow)
            Search__Search();
    }

    /// <summary>
    /// Opening Submit needs a found user, because Submit__Setup draws from account.user_Select.
    /// </summary>
    public void Search__Input__Add_Friend() {

        if ( _search.is_User) {

            Search__Destory();

            Submit( _submit._from.search);
        }
    }

    /// <summary>
    /// Same guard as Add_Friend; Detail also reads account.user_Select.
    /// </summary>
    public void Search__Input__Portrait() {

        if ( _search.is_User) {

            Search__Destory();

            Detail( _detail._from.search);
        }
    }

    #endregion Search.


    #region Submit.

    /// <summary>
    /// Same ordering scheme as Search__Init, for the two screens that can open Submit.
    /// </summary>
    void Submit__Init() {

        int order_Max = -1;

        Order( ref order_Max, ref _submit._from.search);
        Order( ref order_Max, ref _submit._from.guest_Profile);
    }

    /// <summary>
    /// Entry point of the request screen; From is stored before Submit__Setup and is reused later
    /// by Detail__Back.
    /// </summary>
    public void Submit( int From) {

        Set(ref _submit.from, From);

        // Message.
        mag.ui.message.Disable( _State.network.account.add_Friend.submit.main, true);

        Submit__Instantiate();

        // Ui.
        mag.ui.menu.Enable( mag.ui.menu._id.account.add_Friend.submit);
        mag.ui.menu.Button_Close( mag.ui.menu._close.back);
        mag.ui.menu.Title( _text.title, -1);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False( mag.ui.menu.item_Page_Root);

        Submit__Setup();

        // Sound.-
        mag.sound.Tap();
    }

    /// <summary>
    /// Mirrors Search__Instantiate for the submit prefab; the block runs only when
    /// Term__ObjInstantiate returns true.
    /// </summary>
    void Submit__Instantiate() {

        if ( Term__ObjInstantiate( ref submit_Obj, submit_Prefab, mag.ui.menu.root, "Account__Add_Friend__Submit")) {

            submit_Cls = submit_Obj.GetComponent< Network__Account__Add_Friend__Submit__Prefab>();
            submit_Cls.Init();

            account.Portrait__Instantiate( ref submit_Cls.portrait__Pivot, ref submit_Cls.portrait__Obj, ref submit_Cls.portrait__Cls);
        }
    }

    void Submit__Destory() {

        if ( submit_Obj != null) {

            Object.Destroy( submit_Cls);
            Object.Destroy( submit_Obj);
        }
    }

    /// <summary>
    /// State is cleared only after a sent request, so going back from an unsent one keeps the found
    /// user and typed ID on the search screen. The return target follows _submit.from, and any
    /// unknown value falls back to search.
    /// </summary>
    public void Submit__Back() {

        if ( _submit.submitted)
            Clear__Temp();

        account.Connect__Timer__Clear();
        Submit__Destory();

        if ( _submit.from == _submit._from.search)
            Search( _search._from.submit);
        else if ( _submit.from == _submit._from.guest_Profile)
            mag.multi.guest_Profile._Start();
        else
            Search( _search._from.submit);
    }

    /// <summary>
    /// Always clears state and stops the connect timer before closing the menu.
    /// </summary>
    public void Submit__Close() {

        Clear__Temp();

        account.Connect__Timer__Clear();
        Submit__Destory();

        mag.ui.menu.Close();
    }

    /// <summary>
    /// Entry from the guest profile starts with a fresh message and submitted flag; entries from
    /// search or detail keep them. The target user is always drawn from account.user_Select.
    /// </summary>
    void Submit__Setup() {

        if ( _submit.from == _submit._from.guest_Profile)
            Clear__Temp();


        if ( submit_Cls != null) {

            Language_Set( submit_Cls.button__Submit__Text__Objs, ref submit_Cls.button__Submit__Text__Labels, _submit._text.submit);
            Language_Set( submit_Cls.message__Text__Objs, ref submit_Cls.message__Text__Labels, _submit._text.submitted);

            account.Portrait__Refresh( ref submit_Cls.portrait__Cls, account.user_Select.portrait);

            Language_Set( submit_Cls.name__Text__Objs, ref submit_Cls.name__Text__Labels, account.user_Select.user_Name, @dynamic);
            account.Gender__Icon( submit_Cls.name__Gender__Root, ref submit_Cls.name__Gender__Sprite, account.user_Select.gender, ref submit_Cls.name__Text__Labels, @dynamic);

            account.Elvito_Id( submit_Cls.elvito_Id__Text__Objs, ref submit_Cls.elvito_Id__Text__Labels, account.user_Select.elvito_Id);

        }

        Submit__Refresh();
    }
    /// <summary>
    /// Before sending, the input field and Submit button show; after sending, only the sent message
    /// is shown.
    /// </summary>
    void Submit__Refresh() {

        if ( submit_Cls != null) {

            if ( _submit.submitted == false) {

                Active( submit_Cls.input_Field__Root, true);
                Active( submit_Cls.button__Submit__Root, true);

                Active( submit_Cls.message__Root, false);

                Submit__Input_Field__Refresh();
            }
            else {

                Active( submit_Cls.input_Field__Root, false);
                Active( submit_Cls.button__Submit__Root, false);

                Active( submit_Cls.message__Root, true);
            }
        }
    }

    /// <summary>
    /// Redraws only when the text actually changes.
    /// </summary>
    void Submit__Input_Field__Set( string Text) {

        if ( _submit.message.text != Text) {

            Set( ref _submit.message.text, Text);

            Submit__Input_Field__Refresh();
        }
    }
    /// <summary>
    /// Truncates the stored text to length_Limit before showing it; with the limit of 50, a
    /// 60-character message keeps its first 50 characters.
    /// </summary>
    void Submit__Input_Field__Refresh() {

        Submit__Input_Field__Length_Limit( ref _submit.message.text);
        Language_Set( submit_Cls.input_Field__Text__Objs, ref submit_Cls.input_Field__Text__Labels, _submit.message.text, @dynamic);
    }
    void Submit__Input_Field__Length_Limit( ref string Text) {
        if ( Text.Length > _submit.message.length_Limit)
            Text = Text.Substring( 0, _submit.message.length_Limit);
    }

    /// <summary>
    /// Keyboard text is cleaned, truncated to the limit, then stored; the previous state is
    /// restored afterwards.
    /// </summary>
    public void Submit__Keyboard__Update() {

        if ( mag.ui.keyboard.done) {

            string text = String_Special_Character_Remove( mag.ui.keyboard.text);

            Submit__Input_Field__Length_Limit( ref text);

            // Can refresh.
            Submit__Input_Field__Set( text);

            // State__Prev.
            mag.main.State__Set( mag.main.state_Prev);
        }
    }

    /// <summary>
    /// Unlike the search field, this opens the keyboard on every platform and uses the default
    /// keyboard type.
    /// </summary>
    public void Submit__Input__Input_Field() {

        mag.ui.Keyboard__Open( _State.network.account.add_Friend.submit.keyboard, TouchScreenKeyboardType.Default, _submit.message.text);

        mag.sound.Tap();
    }

    /// <summary>
    /// A sent request cannot be sent again from this screen.
    /// </summary>
    public void Submit__Input__Submit() {

        if ( _submit.submitted == false)
            Submit__Submit();
    }

    /// <summary>
    /// Detail__Back reopens Submit with the stored _submit.from, so the original entry point
    /// survives the detour.
    /// </summary>
    public void Submit__Input__Portrait() {

        Submit__Destory();

        Detail( _detail._from.submit);
    }

    /// <summary>
    /// Sets the submitting state, resets the progress timer and shows a progress message with the
    /// flower loader, then starts the timer and coroutine.
    /// </summary>
    void Submit__Submit() {

        mag.main.State__Set( _State.network.account.add_Friend.submit.submitting);

        Zero( ref mag.ui.loading._progress.timer);

        mag.ui.message.Progress( _submit._text.submitting, false);
        mag.ui.loading.Progress_New( mag.ui.loading.types.flower, mag.ui.loading._progress.max);

        account.Connect__Timer__Start( account._connect._time.standard);
        mag.network._routine.main = StartCoroutine( Submit__Submit_());

        mag.sound.Tap();
    }
    /// <summary>
    /// Called each frame while submitting; it only advances the loading animation.
    /// </summary>
    public void Submit__Submit__Update() {

        mag.ui.loading.Progress_Run();
    }
    /// <summary>
    /// Posts the server and table settings, both IDs, the current time from
    /// DateTime__System_To_MySql and the message. Success requires the whole response text to equal
    /// the success string exactly; any other text is a request failure and a transport error a
    /// connection failure. The connect timer is ended after either outcome.
    /// </summary>
    System.Collections.IEnumerator Submit__Submit_() {

        // Form.
        WWWForm form = new WWWForm();

        form.AddField( "Post__Login__Url", mag.network._server.login.url);
        form.AddField( "Post__Login__Username", mag.network._server.login.username);
        form.AddField( "Post__Login__Password", mag.network._server.login.password);
        form.AddField( "Post__Database__User", mag.network._server.database.user);
        form.AddField( "Post__Database__User_List", mag.network._server.database.user_List);
        form.AddField( "Post__Table__User", mag.network._server.table.user);
        form.AddField( "Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);
        form.AddField( "Post__Table__Friend_Verify__Request", mag.network._server.table.user_List.friend_Verify__Request);
        form.AddField( "Post__Table__Blacklist", mag.network._server.table.user_List.blacklist);
        form.AddField( "Post__Self_ID", Global.account.elvito_Id);
        form.AddField( "Post__Other_ID", account.user_Select.elvito_Id);
        form.AddField( "Post__DateTime", account.DateTime__System_To_MySql());
        form.AddField( "Post__Content", _submit.message.text);


        // Post.
        WWW _Post = new WWW( _Path.url.server.account.add_Friend.submit, form);
        yield return _Post;


        // Connect success.
        if ( _Post.error == null) {

            // Submit success.
            if ( _Post.text == _submit._callback.success) {

                Submit__Submit__Success();
            }
            // Submit fail.
            else
                Submit__Submit__Fail( _submit._text.fail.title, _submit._text.fail.content);
        }
        // Connect fail.
        else
            Submit__Submit__Fail( mag.network._text.connect.fail.title, mag.network._text.connect.fail.content);


        _Post.Dispose();
        account.Connect__Timer__End();
    }

    /// <summary>
    /// On success, the user is removed from the local blacklist, the message dialog is cleared, and
    /// submitted is set so Submit__Refresh hides the input.
    /// </summary>
    void Submit__Submit__Success() {

        // Remove blacklist.
        account.local.Blacklist__Remove( account.user_Select.elvito_Id);

        // Message.
        mag.ui.message.Disable( _State.network.account.add_Friend.submit.main, true);

        True( ref _submit.submitted);
        Submit__Refresh();

        mag.sound.Save();
    }
    /// <summary>
    /// Shows an OK dialog in the submit-fail state; submitted stays false, so the player can send
    /// again after pressing OK.
    /// </summary>
    void Submit__Submit__Fail( string Title, string Content) {

        mag.ui.message.OK( _State.network.account.add_Friend.submit.fail, Title, Content, mag.ui.message.common.texts.ok);
    }

    public void Submit__Submit__Time_Out() {

        Submit__Submit__Fail( mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content);
    }
    /// <summary>
    /// Called when OK is pressed on the failure dialog; it returns to the main submit state.
    /// </summary>
    public void Submit__Submit__Fail__Input__Ok() {

        // Message.
        mag.ui.message.Disable( _State.network.account.add_Friend.submit.main, true);

        mag.sound.Tap();
    }

    #endregion Submit.


    #region Detail.

    void Detail__Init() {

        Detail__Init__From();
    }
    /// <summary>
    /// Same ordering scheme for the two screens that can open Detail.
    /// </summary>
    void Detail__Init__From() {

        int order_Max = -1;

        Order( ref order_Max, ref _detail._from.search);
        Order( ref order_Max, ref _detail._from.submit);
    }

    /// <summary>
    /// Uses the account's shared user-detail prefab instead of its own, and leaves paging enabled
    /// because the detail view has pages.
    /// </summary>
    void Detail( int From) {

        Set(ref _detail.from, From);

        // Message.
        mag.ui.message.Disable( _State.network.account.add_Friend.detail, true);

        Detail__Instantiate();

        // Ui.
        mag.ui.menu.Enable( mag.ui.menu._id.account.user_Detail);
        mag.ui.menu.Button_Close( mag.ui.menu._close.back);
        mag.ui.menu.Title( _text.title, -1);
        mag.ui.menu.Bottom_Disable();
        Active( mag.ui.menu.item_Page_Root, false);

        Detail__Setup();

        // Sound.-
        mag.sound.Tap();
    }


    void Detail__Instantiate() {

        account.User_Detail__Instantiate();
    }

    void Detail__Destory() {

        account.User_Detail__Destory();
    }

    /// <summary>
    /// Returns by _detail.from; an unknown value falls back to the search screen.
    /// </summary>
    public void Detail__Back() {

        Detail__Destory();

        if ( _detail.from == _detail._from.search)
            Search( _search._from.detail);
        else if ( _detail.from == _detail._from.submit)
            Submit( _submit.from);
        else
            Search( _search._from.detail);
    }

    public void Detail__Close() {

        Detail__Destory();

        mag.ui.menu.Close();
    }

    /// <summary>
    /// Every entry starts on page 1; the portrait edit button is hidden because the profile shown
    /// is another user's.
    /// </summary>
    void Detail__Setup() {

        // Default.
        One( ref _detail.page);

        if ( account._user_Detail.cls != null) {

            Network__Account__User_Detail__Prefab cls = account._user_Detail.cls;

            account.Portrait__Refresh( ref cls.portrait__Cls, account.user_Select.portrait);
            Active( cls.button__Portrait__Edit__Root, false);
        }

        Detail__Refresh();
    }
    /// <summary>
    /// Sets the page and lets Page_Button_Check set the page buttons from page_Max. Page 1 shows
    /// ID, name and gender; page 2 birthday, last online and register date; page 3 the
    /// introduction. On each line the edit button is hidden. Page 3 steps index by one twice to
    /// hide the two lines after the introduction, so those lines must follow it directly in the
    /// line arrays.
    /// </summary>
    void Detail__Refresh() {

        if ( account._user_Detail.cls != null) {

            Network__Account__User_Detail__Prefab cls = account._user_Detail.cls;

            // Page.
            mag.ui.menu.Page_Set( _detail.page);
            mag.ui.menu.Page_Button_Check( _detail.page, account._user_Detail.page_Max, cls.button__Page__Roots);

            if ( _detail.page == 1) {

                // elvito_id.
                int index = account._user_Detail.line._id.other.elvito_Id;

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text.elvito_Id);
                account.User_Detail__Content( index, account.user_Select.elvito_Id, account._user_Detail._layout.overflow.shrink_Content, @dynamic);


                // user_Name.
                Set( ref index, account._user_Detail.line._id.other.user_Name);

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text.user_Name);
                account.User_Detail__Content( index, account.user_Select.user_Name, account._user_Detail._layout.overflow.shrink_Content, @dynamic);


                // gender.
                Set( ref index, account._user_Detail.line._id.other.gender);

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text.gender);
                account.User_Detail__Gender( index, account.user_Select.gender);
            }
            else if ( _detail.page == 2) {

                // birthday.
                int index = account._user_Detail.line._id.other.birthday;

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text.birthday);
                account.User_Detail__Content__Date( index, account.user_Select.birthday.year, account.user_Select.birthday.month, account.user_Select.birthday.day);


                // last online.
                Set( ref index, account._user_Detail.line._id.other.last_Online);

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text.last_Online);
                account.User_Detail__Content__DateTime( index, account.user_Select.date_Last_Online);


                // register date.
                Set( ref index, account._user_Detail.line._id.other.register_date);

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text.register_Date);
                account.User_Detail__Content__DateTime( index, account.user_Select.date_Register);


                Active( cls.gender__Root, false);
            }
            else if ( _detail.page == 3) {

                // introduce.
                int index = account._user_Detail.line._id.other.introduce;

                Active( cls.line__Roots[ index], true);
                Active( cls.button__Edit__Roots[ index], false);
                Language_Set( cls.title__Text__Objs[ index], ref cls.title__Text__Labels[ index], account._user_Detail._text._introduce.title);
                account.User_Detail__Content( index, account.user_Select.introduce, account._user_Detail._layout.overflow.clamp_Content, @dynamic);
                ++index;

                //photo.
                Active( cls.line__Roots[ index], false);
                ++index;

                // photo_Public.
                Active( cls.line__Roots[ index], false);

                Active( cls.gender__Root, false);
            }
        }
    }

    /// <summary>
    /// Toggle is added as-is with no clamping here; a page outside 1 to 3 leaves Detail__Refresh
    /// with no line to draw.
    /// </summary>
    public void Detail__Input__Page( int Toggle) {

        _detail.page += Toggle;

        Detail__Refresh();

        mag.sound.Tap();
    }

    #endregion Detail.


    /// <summary>
    /// Serializable so the title can be set in the Inspector.
    /// </summary>
    [System.Serializable]
    public class _Text {

        public string title = "ADD FRIEND";
    }


    [System.Serializable]
    public class _Search {

        /// <summary>
        /// Entry points filled by Search__Init and compared with from.
        /// </summary>
        public class _From {

            public int menu;
            public int submit;
            public int detail;
        }
        public _From _from = new _From();
        public int from;


        public bool is_Allow;


        // Show, Submit, and Detail share.
        public string elvito_Id;
        public readonly string elvito_Id__default = "ElvitoTest";


        public bool is_User;


        /// <summary>
        /// Codes compared with part 0 of the search response.
        /// </summary>
        public class _Callback {

            public string success = "Success";
            public string in_Friend_List = "InFriendList";
            public string fail = "Fail";
        }
        public _Callback _callback = new _Callback();


        public class _Text {

            public string same_Your_Id = "Same as your ELVITO ID.";
            public string no_User = "User does not exist.";
            public string add_Friend = "Add Friend";
        }
        public _Text _text = new _Text();
    }


    [System.Serializable]
    public class _Submit {

        public class _From {

            public int search;
            public int guest_Profile;
        }
        public _From _from = new _From();
        public int from;


        /// <summary>
        /// Request message; Submit__Input_Field__Length_Limit caps text to length_Limit characters.
        /// </summary>
        public class Message {

            public readonly string _default = "Hello, I am ELVITO.";
            public string text;
            public int length_Limit = 50;
        }
        public Message message = new Message();

        public bool submitted;


        /// <summary>
        /// The submit response must match success exactly to count as sent.
        /// </summary>
        public class _Callback {

            public string success = "Success";
        }
        public _Callback _callback = new _Callback();


        public class _Text {

            public string input_Field = "Hello!";

            public string submit = "Submit";
            public string submitting = "Submitting";

            public string submitted = "Verify is submitted.";

            // Submit callback.
            [System.Serializable]
            public class Fail {

                public string title = "Fail";
                public string content = "Add friend failed.";
            }
            public Fail fail = new Fail();
        }
        public _Text _text = new _Text();
    }

    [System.Serializable]
    public class _Detail {

        public class _From {

            public int search;
            public int submit;
        }
        public _From _from = new _From();
        public int from;


        /// <summary>
        /// Starts at 1 and is reset to 1 by Detail__Setup on every entry.
        /// </summary>
        public int page = 1;
    }
}
