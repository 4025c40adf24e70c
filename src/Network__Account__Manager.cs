/*
 * Coordinates the account and social screens. It holds references to every account sub-screen and
 * the prefabs they share, keeps tables of field indices, layout numbers and display strings, and
 * provides the helpers those screens call. Init must run first: it numbers the index tables,
 * primes the polling timers, then calls Init on each sub-screen. After that, _Start opens either
 * the offline screen or the main menu, depending on the login flag. The __Update methods, called
 * repeatedly, advance the loading spinner, a request timeout that dispatches to the sub-screen
 * owning the current state, and three server polls whose star-separated replies are handed to
 * local.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

public class Network__Account__Manager : MyBehaviour

{

    /// <summary>
    /// Owning manager. Its ui.menu.root parents the instantiated input field, user detail and user
    /// list panels, and its network, character and main members supply coroutine slots, portrait
    /// head sprites and the current state checked by the timeout and refresh dispatch.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// Local store: it supplies file paths and the field positions for locally saved records,
    /// receives parsed server data, and is initialised in Init alongside the sub-screens.
    /// </summary>
    public Network__Account__Manager__Local local;

    public Network__Account__Offline offline;

    public Network__Account__Login login;

    public Network__Account__Reset_Password reset_Password;

    public Network__Account__Sign_Up sign_Up;

    public Network__Account__Main main;

    public Network__Account__Message_List message_List;

    public Network__Account__Message_Chat message_Chat;

    public Network__Account__Friend_List friend_List;

    public Network__Account__Friend_Profile friend_Profile;

    public Network__Account__Friend_Verify friend_Verify;

    public Network__Account__Add_Friend add_Friend;

    public Network__Account__Blacklist blacklist;

    public Network__Account__My_Account my_Account;

    public Network__Account__Portrait_Edit portrait_Edit;

    public Network__Account__Change_Password change_Password;

    /// <summary>
    /// Cloned on demand by the matching __Instantiate methods. The input field, user detail and
    /// user list go under mag.ui.menu.root, while portrait__Prefab is placed under a pivot supplied
    /// by the caller of Portrait__Instantiate.
    /// </summary>
    public GameObject input_Field__Prefab;

    public GameObject user_Detail__Prefab;

    public GameObject user_List__Prefab;

    public GameObject portrait__Prefab;

    /// <summary>
    /// Profile currently being viewed or chatted with. Term__User_Select__In__Friend_List fills it
    /// from local files and User__Update refreshes it from the server; its elvito_Id also decides
    /// whether a not-friend notice is pushed into the open chat.
    /// </summary>
    public ___User             user_Select=new ___User();

    /// <summary>
    /// Field positions for user records coming from the server, numbered by User__Init and read by
    /// User__Set; the success string is compared with the first token of a user update reply.
    /// </summary>
    public __User             __user=new __User();

    public _Elvito_Id             _elvito_Id=new _Elvito_Id();

    public _Password             _password=new _Password();

    public _Email             _email=new _Email();

    public _Gender             _gender=new _Gender();

    public _Introduce             _introduce=new _Introduce();

    public _DateTime             _dateTime=new _DateTime();

    public _Input_Field             _input_Field=new _Input_Field();

    public _User_Detail             _user_Detail=new _User_Detail();

    public _User_List             _user_List=new _User_List();

    public __Portrait             __portrait=new __Portrait();

    public _Connect             _connect=new _Connect();

    public __Update             __update=new __Update();

    public _Check__Message             _check__Message=new _Check__Message();

    public _Check__Friend_Verify             _check__Friend_Verify=new _Check__Friend_Verify();

    public _Last_Online             _last_Online=new _Last_Online();

    public _Message             _message=new _Message();

    public _Text             _text=new _Text();

    /// <summary>
    /// One user's profile in memory. User__New sizes the three int arrays, but the parse methods
    /// replace them with freshly built arrays rather than filling them. reject mirrors the flag
    /// read from the local friend list.
    /// </summary>
    public class ___User

    {

        public string               elvito_Id;

        /// <summary>
        /// One value per _dateTime._id slot, as produced by DateTime__MySql_To_Array;
        /// User_Detail__Content__DateTime reads year through minute from such arrays.
        /// </summary>
        public int[]               date_Register;

        public int[]               date_Last_Online;

        /// <summary>
        /// Portrait part indices, read in Portrait__Refresh through the _Portrait._type positions
        /// (head, hat, face and the colour slots).
        /// </summary>
        public int[]               portrait;

        public string               user_Name;

        public int               gender;

        public string               introduce;

        public              Birthday             birthday=new  Birthday();

        public bool               reject;

        public           ___User                 (){}

        public class Birthday

        {

            public int               year;

            public int               month;

            public int               day;
        }

    }

    public class __User

    {

        public              _Id             _id=new  _Id();

        public              _Callback             _callback=new  _Callback();

        public           __User                 (){}

        public class _Id

        {

            /// <summary>
            /// Positions of each field inside a '¦'-separated server record, filled from one
            /// counter in the order User__Init lists them; number is ordered after every field,
            /// birthday parts included.
            /// </summary>
            public int               elvito_Id,
            date_register,
            date_last_online,
            portrait,
            user_Name,
            gender,
            introduce,
            number;
            public              Birthday             birthday=new  Birthday();

            public           _Id                 (){}

            public class Birthday

            {

                public int               year;

                public int               month;

                public int               day;
            }

        }

        public class _Callback

        {

            public string               success=      "Success";

            public           _Callback                 (){}
        }

    }

    /// <summary>
    /// Length bounds for an ELVITO ID, 6 to 20 characters, the same range spelled out in
    /// _text.characters_Limit; _Password below uses the same bounds.
    /// </summary>
    public class _Elvito_Id

    {

        public              _Length             _length=new  _Length();

        public           _Elvito_Id                 (){}

        public class _Length

        {

            public readonly int               min=              6;

            public readonly int               max=              20;

            public           _Length                 (){}
        }

    }

    public class _Password

    {

        public              _Length             _length=new  _Length();

        public           _Password                 (){}

        public class _Length

        {

            public readonly int               min=              6;

            public readonly int               max=              20;

            public           _Length                 (){}
        }

    }

    public class _Email

    {

        public readonly int               length=              40;

        public           _Email                 (){}

    }

    public class _Gender

    {

        /// <summary>
        /// Sprite names and tint choices for the gender icon are applied by Gender__Icon; unknown
        /// gender hides the icon instead of choosing a sprite.
        /// </summary>
        public              Sprite_Name             sprite_Name=new  Sprite_Name();

        public              _Layout             _layout=new  _Layout();

        public              Database             database=new  Database();

        public           _Gender                 (){}

        public class Sprite_Name

        {

            public readonly string               male=              "UI_Menu_Account_Gender_Male";

            public readonly string               female=              "UI_Menu_Account_Gender_Female";

            public           Sprite_Name                 (){}
        }

        public class _Layout

        {

            /// <summary>
            /// Gap added after half the label width in Gender__Icon. With a bitmap label 40 wide,
            /// the icon root is placed (20 + 6.5) = 26.5 units out, its sign taken from the layout
            /// direction.
            /// </summary>
            public readonly float               interval=             6.5f;

            public           _Layout                 (){}
        }

        public class Database

        {

            public readonly string               male=              "Male";

            public readonly string               female=              "Female";

            public readonly string               unknown=              "Unknown";

            public           Database                 (){}
        }

    }

    public class _Introduce

    {

        public readonly int               length=              120;

        public           _Introduce                 (){}

    }

    /// <summary>
    /// Slot numbers for a date-time int array, filled by DateTime__Init in year-to-second order.
    /// number follows second and serves as the array length; the parse and format methods walk the
    /// slots in the same order as the text layout.
    /// </summary>
    public class _DateTime

    {

        public              _Id             _id=new  _Id();

        public           _DateTime                 (){}

        public class _Id

        {

            public int               year,
            month,
            day,
            hour,
            minute,
            second,
            number;

            public           _Id                 (){}
        }

    }

    public class _Input_Field

    {

        /// <summary>
        /// Live instance of the input field prefab and its component; both stay null until
        /// Input_Field__Instantiate succeeds, and every icon method checks cls before touching its
        /// arrays.
        /// </summary>
        public GameObject               obj;

        public Network__Account__Input_Field__Prefab               cls;

        public              Icon             icon=new  Icon();

        public              BB_Code             bb_Code=new  BB_Code();

        public           _Input_Field                 (){}

        public class Icon

        {

            public            Loading               loading=new  Loading();

            public              Sprite_Name             sprite_Name=new  Sprite_Name();

            public           Icon                 (){}

            /// <summary>
            /// Spinner state for icon slot 0. active gates Input_Field__Icon__Loading__Update, step
            /// cycles between 1 and step_Max, and timer counts toward time before each step, so
            /// eight steps 0.1 apart make one turn of about 0.8 seconds.
            /// </summary>
            public class Loading

            {

                public bool               active;

                public int               step;

                public readonly int               step_Max=              8;

                public float               timer;

                public readonly float               time=             0.1f;

                public           Loading                 (){}
            }

            public class Sprite_Name

            {

                public readonly string               _true=              "UI_Menu_Account_Input_Field_True";

                public readonly string               _false=              "UI_Menu_Account_Input_Field_False";

                public readonly string               loading=              "UI_Menu_Account_Input_Field_Loading";

                public           Sprite_Name                 (){}
            }

        }

        public class BB_Code

        {

            public readonly string               red=              "[ff0000]";

            public readonly string               brown_B_2=              "[b28850]";

            public           BB_Code                 (){}
        }

    }

    public class _User_Detail

    {

        /// <summary>
        /// Live instance of the profile panel; page_Max gives the page count of 3 for this panel.
        /// </summary>
        public GameObject               obj;

        public Network__Account__User_Detail__Prefab               cls;

        public readonly int               page_Max=              3;

        public            Line               line=new  Line();

        public             _Text               _text=new   _Text();

        public              _Layout             _layout=new  _Layout();

        public           _User_Detail                 (){}

        public class Line

        {

            public            _Id               _id=new  _Id();

            public           Line                 (){}

            /// <summary>
            /// Content line indices on the profile panel. User_Detail__Init__Line_Id numbers them
            /// in three groups and resets the counter before birthday and again before introduce,
            /// so each group starts from the same first index.
            /// </summary>
            public class _Id

            {

                public 				 Other 				   other=new  Other();

                public           _Id                 (){}

                public class Other

                {

                    public int               elvito_Id,
                    user_Name,
                    gender,
                    birthday,
                    last_Online,
                    register_date,
                    introduce;

                    public           Other                 (){}
                }

            }

        }

        /// <summary>
        /// Label texts for the profile panel; the gender strings are picked by
        /// User_Detail__Gender__Id_To_String.
        /// </summary>
        public class _Text

        {

            public string               title=              "PROFILE";

            public string               edit=              "Edit";

            public string               elvito_Id=              "ELVITO ID|:";

            public string               user_Name=              "User Name|:";

            public string               gender=              "Gender|:";

            public string               male=              "Male";

            public string               female=              "Female";

            public string               unknown=              "Unknown";

            public string               birthday=              "Birthday|:";

            public string               email=              "Email|:";

            public string               last_Online=              "Last Online|:";

            public string               register_Date=              "Register Date|:";

            public 				 _Introduce 			   _introduce=new  _Introduce();

            public class _Introduce

            {

                public string               title=              "Introduce|:";

                public string               content=              "Write something.";

                public           _Introduce                 (){}
            }

        }

        public class _Layout

        {

            public              Overflow             overflow=new  Overflow();

            /// <summary>
            /// Multiplier for dynamic-font labels. A 170-wide box becomes 1700 and a 14-high line
            /// becomes 140, while bitmap labels use the raw numbers; Gender__Icon divides by it to
            /// get back to bitmap scale.
            /// </summary>
            public readonly float               size__Ratio__Dynamic=             10f;

            public 				 _Shrink_Content 			   _shrink_Content=new  _Shrink_Content();

            public 				 _Clamp_Content 			   _clamp_Content=new  _Clamp_Content();

            /// <summary>
            /// Overflow mode codes numbered by User_Detail__Init__Overflow; User_Detail__Content
            /// compares its Overflow argument against them to choose the matching UILabel.Overflow
            /// setting.
            /// </summary>
            public class Overflow

            {

                public int               shrink_Content;

                public int               clamp_Content;

                public int               resize_Freely;

                public           Overflow                 (){}
            }

            /// <summary>
            /// Single-line box. Its width is used in both shrink and clamp modes, its height in
            /// shrink and resize modes, and its position_Y for dynamic labels in shrink and resize
            /// modes.
            /// </summary>
            public class _Shrink_Content

            {

                public readonly float               position_Y=              -0.5f;

                public readonly int               width=              170;

                public readonly int               height=              14;

                public           _Shrink_Content                 (){}
            }

            /// <summary>
            /// Multi-line box. Only its height, line spacing and position_Y are read, all in clamp
            /// mode; clamp mode takes its width from the shrink box instead.
            /// </summary>
            public class _Clamp_Content

            {

                public readonly float               position_Y=             2.5f;

                public readonly int               space_Y=              40;

                public readonly int               width=              170;

                public readonly int               height=              80;

                public           _Clamp_Content                 (){}
            }

        }

    }

    public class _User_List

    {

        public GameObject               obj;

        public Network__Account__User_List__Prefab               cls;

        public              _Layout             _layout=new  _Layout();

        public class _Layout

        {

            public              Title             title=new  Title();

            public class Title

            {

                public              Root             root=new  Root();

                public class Root

                {

                    public                 _Double                   _double=new    _Double();

                    public class _Double

                    {

                        public float               position_Y_Offset=              4f;

                        public           _Double                 (){}
                    }

                    public 				 Single 				   single=new  Single();

                    public class Single

                    {

                        public float               position_Y=              -2.5f;

                        public           Single                 (){}
                    }

                }

            }

        }

    }

    public class __Portrait

    {

        /// <summary>
        /// Vertical placement for a portrait head, used by Portrait__Refresh. A head up to
        /// position_Offset_Start tall sits at standard, a taller one moves down by the excess, but
        /// never below limit.
        /// </summary>
        public              Position_Y             position_Y=new  Position_Y();

        public              Height             height=new  Height();

        public class Position_Y

        {

            public readonly float               standard=              -4f;

            public readonly float               limit=              -7f;

            public           Position_Y                 (){}
        }

        public class Height

        {

            public readonly float               position_Offset_Start=              10f;

            /// <summary>
            /// Base height used when the hat hides the head; the hat's portrait sprite height is
            /// added on top of it.
            /// </summary>
            public readonly float               hat_Disable_Head_Standard=              5f;

            public           Height                 (){}
        }

    }

    /// <summary>
    /// Request timeout state. active gates Connect__Timer__Update, time is the limit handed to
    /// Connect__Timer__Start, and timer counts toward it; _time.standard offers a 10-second value
    /// for callers.
    /// </summary>
    public class _Connect

    {

        public bool               active;

        public               _Time             _time=new    _Time();

        public float               timer;

        public float               time;

        public class _Time

        {

            public readonly float               standard=              10f;

            public           _Time                 (){}
        }

    }

    public class __Update

    {

        public              _Time             _time=new  _Time();

        public class _Time

        {

            /// <summary>
            /// Head start for the polling timers. Each timer is primed at its interval minus 5, so
            /// the first poll comes 5 seconds after polling begins rather than a full interval
            /// later.
            /// </summary>
            public readonly float               init=              5f;

            public           _Time                 (){}
        }

    }

    public class _Check__Message

    {

        /// <summary>
        /// Pending-notice count, summed with the friend-verify count in Communication__Prompt; this
        /// class only reads it.
        /// </summary>
        public int               prompt;

        public              _Time             _time=new  _Time();

        public              _Callback             _callback=new  _Callback();

        public float               timer;

        public float               time;

        public class _Time

        {

            /// <summary>
            /// Polling intervals in seconds. Check__Message__Init puts the gameplay value into
            /// time, which is what Check__Message__Update compares against; the other values are
            /// alternatives for that field.
            /// </summary>
            public readonly float               gameplay=              30f;

            public readonly float               logined=              15f;

            public readonly float               message_List=              10f;

            public readonly float               message_Chat=              5f;

            public           _Time                 (){}
        }

        public class _Callback

        {

            public string               success=      "Success";

            public           _Callback                 (){}
        }

    }

    public class _Check__Friend_Verify

    {

        public int               prompt;

        public              _Time             _time=new  _Time();

        public              _Callback             _callback=new  _Callback();

        public float               timer;

        public float               time;

        /// <summary>
        /// Holder for one friend-verify entry: its date array is sized in
        /// Check__Friend_Verify__Init__User and detail goes through User__New.
        /// </summary>
        public              __User             user=new  __User();

        public class _Time

        {

            public readonly float               gameplay=              30f;

            public readonly float               logined=              15f;

            public           _Time                 (){}
        }

        public class _Callback

        {

            public string               success=      "Success";

            public           _Callback                 (){}
        }

        public class __User

        {

            public int[]               date_Verify;

            public string               content;

            public readonly int               data_Resolve_Number=              2;

            public              ___User             detail=new  ___User();

            public           __User                 (){}
        }

    }

    /// <summary>
    /// Last-online ping timer: a post every 60 seconds while logged in, primed to fire 5 seconds
    /// after polling starts.
    /// </summary>
    public class _Last_Online

    {

        public float               timer;

        public readonly float               time=              60f;

        public           _Last_Online                 (){}

    }

    public class _Message

    {

        public              Sender             sender=new  Sender();

        public              State             state=new  State();

        public           _Message                 (){}

        public class Sender

        {

            public              _Id             _id=new  _Id();

            public              _String             _string=new  _String();

            public           Sender                 (){}

            /// <summary>
            /// Sender codes numbered by Message__Init, paired with the strings saved in message
            /// records; Message__Sender__String_To_Id maps a string to its code.
            /// </summary>
            public class _Id

            {

                public int               self;

                public int               other;

                public int               system;

                public           _Id                 (){}
            }

            public class _String

            {

                public readonly string               self=             "Self";

                public readonly string               other=             "Other";

                public readonly string               system=             "System";

                public           _String                 (){}
            }

        }

        public class State

        {

            public              _Id             _id=new  _Id();

            public              _String             _string=new  _String();

            public           State                 (){}

            /// <summary>
            /// Delivery state codes, numbered from a fresh counter in Message__Init, paired with
            /// the strings stored in a message's state field.
            /// </summary>
            public class _Id

            {

                public int               ready;

                public int               sent;

                public int               fail;

                public           _Id                 (){}
            }

            public class _String

            {

                public readonly string               ready=             "Ready";

                public readonly string               sent=             "Sent";

                public readonly string               fail=             "Fail";

                public           _String                 (){}
            }

        }

    }

    public class _Text

    {

        public string               elvito_Id=              "ELVITO ID";

        public string               input__Elvito_Id=              "Input ELVITO ID.";

        public string               password=              "Password";

        public string               input__Password=              "Input Password.";

        public string               email=              "Email";

        public string                input__Email=              "Input Email.";

        public string               characters_Limit=              "Please input 6-20 characters.";

        public string               elvito_Id__Colon=              "ELVITO ID:";

        public           _Text                 (){}

    }

    /// <summary>
    /// Sets up this class's own index tables and timers first, then initialises each sub-screen.
    /// Check__Friend_Verify__Init reads from local before local.Init is called below, so that read
    /// cannot rely on anything local.Init prepares.
    /// </summary>
    public void Init()

    {

        User_Detail__Init();

        User_Select__Init();

        User__Init();

        Check__Message__Init();

        Check__Friend_Verify__Init();

        Last_Online__Init();

        Message__Init();

        DateTime__Init();

        local.Init();

        offline.Init();

        login.Init();

        reset_Password.Init();

        sign_Up.Init();

        main.Init();

        message_List.Init();

        message_Chat.Init();

        friend_List.Init();

        friend_Profile.Init();

        friend_Verify.Init();

        add_Friend.Init();

        blacklist.Init();

        my_Account.Init();

        portrait_Edit.Init();

        change_Password.Init();
    }

    /// <summary>
    /// Chooses the entry screen from Global.account.is_Logined: the offline flow when logged out,
    /// otherwise the main account menu.
    /// </summary>
    public void _Start()

    {

        if(!Global.account.is_Logined)

        {

            offline._Start();
        }

        else

        {

            main.Menu(true);
        }
    }

    /// <summary>
    /// Component lookup and the prefab's Init run only when Term__ObjInstantiate returns true, so
    /// calling this again while the field exists leaves the current instance untouched.
    /// </summary>
    public void Input_Field__Instantiate()

    {

        if(Term__ObjInstantiate(ref _input_Field.obj,input_Field__Prefab,mag.ui.menu.root,"Account__Input_Field"))

        {

            _input_Field.cls=_input_Field.obj.GetComponent<Network__Account__Input_Field__Prefab>();

            _input_Field.cls.Init();
        }

    }

    /// <summary>
    /// Destroys the component and then its GameObject but keeps both references. Later null checks
    /// rely on Unity's overloaded equality, which reports destroyed objects as null once
    /// destruction completes at the end of the frame.
    /// </summary>
    public void Input_Field__Destory()

    {

        if(_input_Field.obj!=null)

        {

            Destroy(_input_Field.cls);

            Destroy(_input_Field.obj);
        }

    }

    /// <summary>
    /// Stops the spinner first so a later update cannot redraw slot 0 after it is hidden. Id
    /// selects the icon slot, and slot 0 is shared with the spinner.
    /// </summary>
    public void Input_Field__Icon__Close (int Id)

    {

        Input_Field__Icon__Loading__Clear();

        if(_input_Field.cls!=null)

        Active(_input_Field.cls.input_Field__Icon__Roots[Id],false);

    }

    /// <summary>
    /// Shows slot Id with the _true sprite in light green. AngleZero undoes any rotation the
    /// spinner left on the pivot, and clearing the spinner keeps it from overwriting this sprite.
    /// </summary>
    public void Input_Field__Icon__True (int Id)

    {

        Input_Field__Icon__Loading__Clear();

        if(_input_Field.cls!=null)

        {

            Active(_input_Field.cls.input_Field__Icon__Roots[Id],true);

            AngleZero(_input_Field.cls.input_Field__Icon__Pivots[Id]);

            Sprite_Refresh(ref _input_Field.cls.input_Field__Icon__Sprites[Id],_input_Field.icon.sprite_Name._true);

            Sprite_Color(ref _input_Field.cls.input_Field__Icon__Sprites[Id],_Palette._green.light);
        }

    }

    /// <summary>
    /// Same steps as Input_Field__Icon__True, but with the _false sprite tinted red.
    /// </summary>
    public void Input_Field__Icon__False (int Id)

    {

        Input_Field__Icon__Loading__Clear();

        if(_input_Field.cls!=null)

        {

            Active(_input_Field.cls.input_Field__Icon__Roots[Id],true);

            AngleZero(_input_Field.cls.input_Field__Icon__Pivots[Id]);

            Sprite_Refresh(ref _input_Field.cls.input_Field__Icon__Sprites[Id],_input_Field.icon.sprite_Name._false);

            Sprite_Color(ref _input_Field.cls.input_Field__Icon__Sprites[Id],_Palette.red);
        }

    }

    /// <summary>
    /// Restarts the spinner at step 1 with a zeroed timer and draws that first frame at once,
    /// rather than waiting for the first 0.1-second step. The spinner always uses slot 0 and is
    /// tinted white.
    /// </summary>
    public void Input_Field__Icon__Loading__Start()

    {

        if(_input_Field.cls!=null)

        {

            One(ref _input_Field.icon.loading.step);

            Zero(ref _input_Field.icon.loading.timer);

            True(ref _input_Field.icon.loading.active);

            Active(_input_Field.cls.input_Field__Icon__Roots[0],true);

            Sprite_Color(ref _input_Field.cls.input_Field__Icon__Sprites[0],_Palette.white);


            Input_Field__Icon__Loading__Refresh();
        }

    }

    /// <summary>
    /// Stops the animation and hides slot 0. It does not reset step, because Loading__Start sets
    /// step again.
    /// </summary>
    public void Input_Field__Icon__Loading__Close()

    {

        Input_Field__Icon__Loading__Clear();


        if(_input_Field.cls!=null)

        {

            Active(_input_Field.cls.input_Field__Icon__Roots[0],false);
        }

    }

    public void Input_Field__Icon__Loading__Update()

    {

        if(_input_Field.icon.loading.active)

        {

            // Advances step within 1..step_Max each time the 0.1-second interval passes and
            // redraws only on a step change; nothing happens while active is false.
            if(Term_Timer_Step_Loop(ref _input_Field.icon.loading.step,1,_input_Field.icon.loading.step_Max,ref _input_Field.icon.loading.timer,_input_Field.icon.loading.time))

            {

                Input_Field__Icon__Loading__Refresh();
            }
        }

    }

    /// <summary>
    /// Odd steps draw frame 1 of the loading sprite and even steps frame 2, while the pivot turns
    /// every two steps: 1-2 at 0, 3-4 at 270, 5-6 at 180, 7-8 at 90 degrees. Step 4, for example,
    /// draws frame 2 at 270 degrees.
    /// </summary>
    private void Input_Field__Icon__Loading__Refresh ()

    {

        if(_input_Field.cls!=null)

        {

            int               _sprite_Id=1;

            if(_input_Field.icon.loading.step%2==0)

            Set (ref _sprite_Id,2);


            Sprite_Refresh(ref _input_Field.cls.input_Field__Icon__Sprites[0],_input_Field.icon.sprite_Name.loading,_sprite_Id);

            if(MyExtension.Inside_Equal(_input_Field.icon.loading.step,1,2))

            AngleSet(_input_Field.cls.input_Field__Icon__Pivots[0],0.0f);


            else if(MyExtension.Inside_Equal(_input_Field.icon.loading.step,3,4))

            AngleSet(_input_Field.cls.input_Field__Icon__Pivots[0],270.0f);


            else if(MyExtension.Inside_Equal(_input_Field.icon.loading.step,5,6))

            AngleSet(_input_Field.cls.input_Field__Icon__Pivots[0],180.0f);


            else if(MyExtension.Inside_Equal(_input_Field.icon.loading.step,7,8))

            AngleSet(_input_Field.cls.input_Field__Icon__Pivots[0],90.0f);
        }

    }

    /// <summary>
    /// Sets only the active flag; the icon stays visible until a caller hides or replaces it.
    /// </summary>
    private void Input_Field__Icon__Loading__Clear ()

    {

        False(ref _input_Field.icon.loading.active);

    }

    private void User_Detail__Init ()

    {

        User_Detail__Init__Line_Id();

        User_Detail__Init__Overflow();

    }

    /// <summary>
    /// Uses one counter passed through each Order call and reset to -1 between groups, so the
    /// groups begin at the same index. Reordering a call changes every later index in its group.
    /// </summary>
    private void User_Detail__Init__Line_Id ()

    {

        int               _set=(-1);

        Order(ref _set,ref _user_Detail.line._id.other.elvito_Id);

        Order(ref _set,ref _user_Detail.line._id.other.user_Name);

        Order(ref _set,ref _user_Detail.line._id.other.gender);

        Set (ref _set,(-1));

        Order(ref _set,ref _user_Detail.line._id.other.birthday);

        Order(ref _set,ref _user_Detail.line._id.other.last_Online);

        Order(ref _set,ref _user_Detail.line._id.other.register_date);

        Set (ref _set,(-1));

        Order(ref _set,ref _user_Detail.line._id.other.introduce);

    }

    /// <summary>
    /// Numbers the three overflow modes from one counter; User_Detail__Content tells modes apart
    /// only by these values.
    /// </summary>
    private void User_Detail__Init__Overflow ()

    {

        int               _set=(-1);

        Order(ref _set,ref _user_Detail._layout.overflow.shrink_Content);

        Order(ref _set,ref _user_Detail._layout.overflow.clamp_Content);

        Order(ref _set,ref _user_Detail._layout.overflow.resize_Freely);

    }

    /// <summary>
    /// After the panel's component is set up, a portrait is created under its portrait__Pivot and
    /// the new object and component are written back into cls.
    /// </summary>
    public void User_Detail__Instantiate ()

    {

        if(Term__ObjInstantiate(ref _user_Detail.obj,user_Detail__Prefab,mag.ui.menu.root,"Account__User_Detail"))

        {

            _user_Detail.cls=_user_Detail.obj.GetComponent<Network__Account__User_Detail__Prefab>();

            _user_Detail.cls.Init();

            Portrait__Instantiate(ref _user_Detail.cls.portrait__Pivot,ref _user_Detail.cls.portrait__Obj,ref _user_Detail.cls.portrait__Cls);
        }

    }

    public void User_Detail__Destory ()

    {

        if(_user_Detail.obj!=null)

        {

            Destroy(_user_Detail.cls);

            Destroy(_user_Detail.obj);
        }

    }

    /// <summary>
    /// Writes Text into content line Id through Language_Set, then shapes the label of the font
    /// type chosen by Language_Type(Type), where -1 is the default. Overflow must be one of the
    /// three _layout.overflow codes; any other value changes only the text.
    /// </summary>
    public void User_Detail__Content (int Id,string Text,int Overflow,int Type=(-1))

    {

        if(_user_Detail.cls!=null)

        {

            Language_Set(_user_Detail.cls.content__Text__Objs[Id],ref _user_Detail.cls.content__Text__Labels[Id],Text,Type);

            int               _type=Language_Type(Type);

            if(Overflow==_user_Detail._layout.overflow.shrink_Content)

            {

                // Assigns only when the mode differs, so an unchanged label is not touched.
                if(_user_Detail.cls.content__Text__Labels[Id][_type].overflowMethod!=UILabel.Overflow.ShrinkContent)

                _user_Detail.cls.content__Text__Labels[Id][_type].overflowMethod=     UILabel.Overflow.ShrinkContent;
            }

            else if(Overflow==_user_Detail._layout.overflow.clamp_Content)

            {

                if(_user_Detail.cls.content__Text__Labels[Id][_type].overflowMethod!=UILabel.Overflow.ClampContent)

                _user_Detail.cls.content__Text__Labels[Id][_type].overflowMethod=     UILabel.Overflow.ClampContent;
            }

            else if(Overflow==_user_Detail._layout.overflow.resize_Freely)

            {

                if(_user_Detail.cls.content__Text__Labels[Id][_type].overflowMethod!=UILabel.Overflow.ResizeFreely)

                _user_Detail.cls.content__Text__Labels[Id][_type].overflowMethod=     UILabel.Overflow.ResizeFreely;


                // In resize mode the label first takes its natural size from the text. The height
                // rule below then replaces the natural height with the single-line height and
                // keeps the natural width.
                _user_Detail.cls.content__Text__Labels[Id][_type].AssumeNaturalSize();
            }
            // Width rule: shrink and clamp use the single-line width, 170 for bitmap or 1700 for
            // dynamic at ratio 10; resize keeps its natural width.
            if(Overflow==_user_Detail._layout.overflow.shrink_Content||Overflow==_user_Detail._layout.overflow.clamp_Content)

            {

                if(_type==bitmap)

                _user_Detail.cls.content__Text__Labels[Id][_type].width=     _user_Detail._layout._shrink_Content.width;


                else

                _user_Detail.cls.content__Text__Labels[Id][_type].width=     (int)(_user_Detail._layout._shrink_Content.width*_user_Detail._layout.size__Ratio__Dynamic);
            }

            // Height rule: shrink and resize get one line, 14 or 140, and clamp gets the tall box,
            // 80 or 800.
            if(Overflow==_user_Detail._layout.overflow.shrink_Content||Overflow==_user_Detail._layout.overflow.resize_Freely)

            {

                if(_type==bitmap)

                _user_Detail.cls.content__Text__Labels[Id][_type].height=     _user_Detail._layout._shrink_Content.height;


                else

                _user_Detail.cls.content__Text__Labels[Id][_type].height=     (int)(_user_Detail._layout._shrink_Content.height*_user_Detail._layout.size__Ratio__Dynamic);
            }

            else if(Overflow==_user_Detail._layout.overflow.clamp_Content)

            {

                if(_type==bitmap)

                _user_Detail.cls.content__Text__Labels[Id][_type].height=     _user_Detail._layout._clamp_Content.height;


                else

                _user_Detail.cls.content__Text__Labels[Id][_type].height=     (int)(_user_Detail._layout._clamp_Content.height*_user_Detail._layout.size__Ratio__Dynamic);
            }

            // Only dynamic labels are re-pivoted and moved. Single-line modes centre vertically
            // with no line spacing at y -0.5, while clamp anchors to the top with spacing 40 at y
            // 2.5.
            if(_type==@dynamic)

            {

                if(Overflow==_user_Detail._layout.overflow.shrink_Content||Overflow==_user_Detail._layout.overflow.resize_Freely)

                {

                    Label_Pivot_Vertical(ref _user_Detail.cls.content__Text__Labels[Id][_type],middle);

                    _user_Detail.cls.content__Text__Labels[Id][_type].spacingY=     0;


                    PosSetY(_user_Detail.cls.content__Text__Objs[Id][_type],_user_Detail._layout._shrink_Content.position_Y);
                }

                else if(Overflow==_user_Detail._layout.overflow.clamp_Content)

                {

                    Label_Pivot_Vertical(ref _user_Detail.cls.content__Text__Labels[Id][_type],up);

                    _user_Detail.cls.content__Text__Labels[Id][_type].spacingY=     _user_Detail._layout._clamp_Content.space_Y;


                    PosSetY(_user_Detail.cls.content__Text__Objs[Id][_type],_user_Detail._layout._clamp_Content.position_Y);

                }

            }

        }

    }

    /// <summary>
    /// Dates always go through the bitmap font in single-line shrink mode, and zero parts show as
    /// placeholders via Date__Date.
    /// </summary>
    public void User_Detail__Content__Date (int Id,int Year,int Month,int Day)

    {

        string               _data=       Date__Date(Year,Month,Day);


        User_Detail__Content(Id,_data,_user_Detail._layout.overflow.shrink_Content,bitmap);

    }

    /// <summary>
    /// Parses a MySQL-style date-time string and shows only its day, month and year.
    /// </summary>
    public void User_Detail__Content__Date (int Id,string Data)

    {

        int[]               _data=       new int [_dateTime._id.number];

        _data=DateTime__MySql_To_Array(Data);

        User_Detail__Content__Date(Id,_data[_dateTime._id.year],_data[_dateTime._id.month],_data[_dateTime._id.day]);

    }

    /// <summary>
    /// For a right-direction layout, hour 14 and minute 5 give the date, two spaces, then 2|:|05
    /// PM; other directions put the time first and the date after.
    /// </summary>
    public void User_Detail__Content__DateTime (int Id,int[] DateTime)

    {

        string               date=       Date__Date(DateTime[_dateTime._id.year],DateTime[_dateTime._id.month],DateTime[_dateTime._id.day]);

        string               time=       Date__Time__Hour_Minute(DateTime[_dateTime._id.hour],DateTime[_dateTime._id.minute]);

        string               _data=       string.Empty;

        if(Global.layout.direction==right)

        Set (ref _data,     date+str_Spacebar+str_Spacebar+time);


        else

        Set (ref _data,     time+str_Spacebar+str_Spacebar+date);


        User_Detail__Content(Id,_data,_user_Detail._layout.overflow.shrink_Content,bitmap);

    }

    /// <summary>
    /// Sets the line text in resize mode and then places the gender icon beside that label, so the
    /// icon's offset follows the label's new natural width.
    /// </summary>
    public void User_Detail__Gender (int Id,int Gender)

    {

        if(_user_Detail.cls!=null)

        {

            string               gender=       User_Detail__Gender__Id_To_String(Gender);


            User_Detail__Content(Id,gender,_user_Detail._layout.overflow.resize_Freely);


            Gender__Icon(_user_Detail.cls.gender__Root,ref _user_Detail.cls.gender__Sprite,Gender,ref _user_Detail.cls.content__Text__Labels[Id]);
        }

    }

    /// <summary>
    /// Any id that is neither male nor female, unknown included, maps to the unknown text.
    /// </summary>
    private string User_Detail__Gender__Id_To_String (int Id)

    {

        string               _string=       string.Empty;


        if(Id==_User.gender._id.male)

        Set (ref _string,     _user_Detail._text.male);


        else if(Id==_User.gender._id.female)

        Set (ref _string,     _user_Detail._text.female);


        else

        Set (ref _string,     _user_Detail._text.unknown);


        return _string;

    }

    /// <summary>
    /// Unlike the other panels, this instantiates directly and is guarded by a null obj. Every
    /// entry of user__Roots gets a portrait, so the pivot, obj and cls arrays must be at least as
    /// long as user__Roots.
    /// </summary>
    public void User_List__Instantiate ()

    {

        if(_user_List.obj==null)

        {

            GameObject               _object=       Instantiate(user_List__Prefab);

            _user_List.obj=_object;

            _user_List.obj.name="Account__User_List";

            Parent(_user_List.obj,mag.ui.menu.root);

            ObjReset(_user_List.obj);

            _user_List.cls=_user_List.obj.GetComponent<Network__Account__User_List__Prefab>();

            _user_List.cls.Init();

            for(int a=0;a<_user_List.cls.user__Roots.Length;a++)

            {

                Portrait__Instantiate(ref _user_List.cls.user__Portrait__Pivots[a],ref _user_List.cls.user__Portrait__Objs[a],ref _user_List.cls.user__Portrait__Clss[a]);
            }

        }

    }

    public void User_List__Destory ()

    {

        if(_user_List.obj!=null)

        {

            Destroy(_user_List.cls);

            Destroy(_user_List.obj);
        }

    }

    /// <summary>
    /// Head setup runs whether or not Term__ObjInstantiate created a new object, using whatever
    /// Portrait_Obj holds afterwards; the caller's ref slots receive the object and its component.
    /// </summary>
    public void Portrait__Instantiate (ref GameObject Portrait_Pivot,ref GameObject Portrait_Obj,ref Portrait__Prefab Portrait_Cls)

    {

        Term__ObjInstantiate(ref Portrait_Obj,portrait__Prefab,Portrait_Pivot,"Portrait");

        Portrait_Cls=Portrait_Obj.GetComponent<Portrait__Prefab>();


        mag.character.sprite.Image__Instantiate__Head(ref Portrait_Cls.head);

        mag.character.sprite.Depth__Menu__Head(ref Portrait_Cls.head);

    }

    /// <summary>
    /// Redraws a portrait from a part index array. It builds the idle head with the chosen head and
    /// hat, restarts the menu blink at step one, applies face and colour parts and the background
    /// tint, then lifts or lowers the head root to fit the tallest part.
    /// </summary>
    public void Portrait__Refresh (ref Portrait__Prefab Portrait_Cls,int[] Portrait_Id)

    {

        int               _head=       Portrait_Id[_Portrait._type.head];

        int               _hat=       Portrait_Id[_Portrait._type.hat];


        mag.character.sprite.Set__Head(ref Portrait_Cls.head,_Image.state.idle.standard.standard,mag.character.state._id.idle.standard,_head,_hat,true,0);

        One(ref mag.ui.menu.image.blink.step);

        mag.character.sprite.Menu__Head__Refresh(ref Portrait_Cls.head,Portrait_Id[_Portrait._type.face],_head,_hat,Portrait_Id[_Portrait._type._color.head],Portrait_Id[_Portrait._type._color.hair],Portrait_Id[_Portrait._type._color.eyeball],Portrait_Id[_Portrait._type._color.eyelid],Portrait_Id[_Portrait._type._color.nose],Portrait_Id[_Portrait._type._color.mouth]);

        Sprite_Color(ref Portrait_Cls.bg__Sprite,_Portrait._color_Backgrounds[Portrait_Id[_Portrait._type._color.background]].color);


        float               _head_Height=       0.0f;

        // The head height comes from the hat alone when the hat hides the head, from the head
        // pivots plus the hat when the hat changes how hair is covered, and otherwise from
        // whichever is taller, the hair sprite or the hat on the head.
        if(_Dressing.hats[_hat].face.disable.head)

        Set (ref _head_Height,     __portrait.height.hat_Disable_Head_Standard+_Dressing.hats[_hat].portrait.sprite_Height);


        else if(_Dressing.hats[_hat].hair.cover_Change)

        Set (ref _head_Height,     _Dressing.heads[_head].pivot.upper.y+_Dressing.heads[_head].pivot.hat.y+_Dressing.hats[_hat].portrait.sprite_Height);


        else

        {

            float               _hair_Height=           _Dressing.heads[_head].portrait.sprite_Height;

            float               _hat_Height=           _Dressing.heads[_head].pivot.upper.y+_Dressing.heads[_head].pivot.hat.y+_Dressing.hats[_hat].portrait.sprite_Height;


            Set (ref _head_Height,         _hair_Height);

            if(_hat_Height>_head_Height)

            Set (ref _head_Height,             _hat_Height);


        }

        // Example: a head height of 12 gives -4 - (12 - 10) = -6; a height of 15 gives -9, which
        // is clamped to the -7 limit; a height of 10 or less stays at -4.
        float               _position_Y=       __portrait.position_Y.standard;

        if(_head_Height>__portrait.height.position_Offset_Start)

        _position_Y-=_head_Height-__portrait.height.position_Offset_Start;


        if(_position_Y<__portrait.position_Y.limit)

        Set (ref _position_Y,     __portrait.position_Y.limit);


        // The horizontal offset comes from the hat's portrait data, so hats can shift the whole
        // head sideways.
        PosSet(Portrait_Cls.head__Root,_Dressing.hats[_hat].portrait.position_Offset_X,_position_Y);


    }

    /// <summary>
    /// Arms the timeout: the timer restarts from zero and Time_ becomes the limit that
    /// Connect__Timer__Update checks.
    /// </summary>
    public void Connect__Timer__Start (float Time_)

    {

        Zero(ref _connect.timer);

        Set (ref _connect.time,Time_);

        True(ref _connect.active);

    }

    /// <summary>
    /// Disarms the timeout without touching any running request.
    /// </summary>
    public void Connect__Timer__End ()

    {

        Zero(ref _connect.timer);

        False(ref _connect.active);

    }

    /// <summary>
    /// Disarms the timeout and also stops the network coroutine through mag.network.Stop_Coroutine;
    /// the time-out path uses this form.
    /// </summary>
    public void Connect__Timer__Clear ()

    {

        Connect__Timer__End();

        mag.network.Stop_Coroutine();

    }

    /// <summary>
    /// Does nothing unless armed; when the limit is reached it hands off to the time-out
    /// dispatcher.
    /// </summary>
    public void Connect__Timer__Update ()

    {

        if(_connect.active)

        {

            if(Term_Timer(ref _connect.timer,_connect.time))

            {

                Connect__Timer__Time_Out();
            }
        }

    }

    /// <summary>
    /// Clears the timer and request, then tells only the sub-screen whose connecting state is
    /// current that it timed out. If the state matches none of the listed ones, nothing beyond the
    /// clearing happens.
    /// </summary>
    private void Connect__Timer__Time_Out ()

    {

        Connect__Timer__Clear();


        if(mag.main.state==_State.network.account.login._login.connect)

        {

            login.Login__Time_Out();
        }

        else if(mag.main.state==_State.network.account.reset_Password.reset.connect)

        {

            reset_Password.Reset__Connect__Time_Out();
        }

        else if(mag.main.state==_State.network.account.sign_Up.elvito_Id.entry)

        {

            sign_Up.Elvito_Id__Input_Field__Check__Time_Out();
        }

        else if(mag.main.state==_State.network.account.sign_Up._sign_Up.connect)

        {

            sign_Up.Sign_Up__Time_Out();
        }

        else if(mag.main.state==_State.network.account.friend_Verify.verify.adding)

        {

            friend_Verify.Verify__Add__Time_Out();
        }

        else if(mag.main.state==_State.network.account.add_Friend.search.search)

        {

            add_Friend.Search__Search__Time_Out();
        }

        else if(mag.main.state==_State.network.account.add_Friend.submit.submitting)

        {

            add_Friend.Submit__Submit__Time_Out();
        }

        else if(mag.main.state==_State.network.account.my_Account.edit_Email.upload.connect)

        {

            my_Account.Edit_Email__Upload__Time_Out();
        }

        else if(mag.main.state==_State.network.account.change_Password.old_Password.check)

        {

            change_Password.Old_Password__Check__Time_Out();
        }

        else if(mag.main.state==_State.network.account.change_Password.change.connect)

        {

            change_Password.Change__Time_Out();
        }

    }

    private void User_Select__Init ()

    {

        User__New(ref user_Select);

    }

    /// <summary>
    /// Loads the saved user and friend list files, both split on chr_Star into records and on '¦'
    /// into fields. On the first friend record that matches a stored user with the given ELVITO ID,
    /// it copies that user into user_Select, sets reject from the friend record and returns true.
    /// </summary>
    public bool Term__User_Select__In__Friend_List (string Elvito_Id)

    {

        string               _user_Path=       local.Path_(local.__path.file.user);

        string               _friend_List_Path=       local.Path_(local.__path.file.friend_List);

        // If either file is missing the method returns false and leaves user_Select unchanged.
        if(System.IO.File.Exists(_user_Path)&&System.IO.File.Exists(_friend_List_Path))

        {

            string               _buffer_User=           System.IO.File.ReadAllText(_user_Path,   System.Text.Encoding.UTF8);

            string[]               _resolve_User=           String_Resolve(_buffer_User,chr_Star);

            string[][]               _users=           new string[_resolve_User.Length][];

            int               b;

            for(b=0;b<_users.Length;b++)

            _users[b]=             String_Resolve(    _resolve_User[b],'¦');




            string               _buffer_Friend=           System.IO.File.ReadAllText(_friend_List_Path,System.Text.Encoding.UTF8);

            string[]               _resolve_Friend=           String_Resolve(_buffer_Friend,chr_Star);

            string[][]               _frinends=           new string[_resolve_Friend.Length][];

            for(int a=0;a<_frinends.Length;a++)

            {

                _frinends[a]=                   String_Resolve(            _resolve_Friend[a],'¦');



                for(int c=0;c<_users.Length;c++)

                {

                    // Both ids must agree: the user record must carry the requested id, and the
                    // friend record must name that same user.
                    if(Elvito_Id==_users[  c][local.__user._id.elvito_Id]&&_frinends[a][local._friend_List._id.elvito_Id]==_users[c][local.__user._id.elvito_Id])

                    {

                        User__Set__From_Local(ref user_Select,_users[c]);


                        int               _reject=0;

                        Term_Int_Parse(ref _reject,_frinends[a][local._friend_List._id.reject]);

                        // Only a parsed value of exactly 1 marks the user as rejected; any other
                        // value clears the flag.
                        if(_reject==1)

                        True(ref user_Select.reject);

                        else

                        False(ref user_Select.reject);




                        return true;
                    }

                }

            }

        }

        return false;

    }

    /// <summary>
    /// Assigns record positions in the order the server sends the fields, birthday year, month and
    /// day included; reordering these calls changes how User__Set reads every later field.
    /// </summary>
    private void User__Init ()

    {

        int               _set=(-1);

        Order(ref _set,     ref __user._id.elvito_Id);

        Order(ref _set,      ref __user._id.date_register);

        Order(ref _set,      ref __user._id.date_last_online);

        Order(ref _set,      ref __user._id.portrait);

        Order(ref _set,      ref __user._id.user_Name);

        Order(ref _set,      ref __user._id.gender);

        Order(ref _set,      ref __user._id.birthday.year);

        Order(ref _set,      ref __user._id.birthday.month);

        Order(ref _set,      ref __user._id.birthday.day);

        Order(ref _set,      ref __user._id.introduce);

        Order(ref _set,      ref __user._id.number);

    }

    /// <summary>
    /// Allocates the date and portrait arrays at their expected lengths so a fresh user can be
    /// indexed before any record has been parsed into it.
    /// </summary>
    public void User__New (ref ___User User)

    {

        User.date_Register=new int [_dateTime._id.number];

        User.date_Last_Online=new int [_dateTime._id.number];

        User.portrait=new int [_Portrait._type.number];

    }

    /// <summary>
    /// Maps a '¦'-separated server record into User by the __user._id positions. When is_User_Name
    /// is false the current user_Name is kept, which User__Update__Success relies on. A record with
    /// too few fields throws IndexOutOfRangeException on the first missing position.
    /// </summary>
    public void User__Set (ref ___User User,string Data,bool is_User_Name=true)

    {

        string[]               _resolve=       String_Resolve(Data,'¦');


        Set (ref User.elvito_Id,_resolve[    __user._id.elvito_Id]);

        User.date_Register=DateTime__MySql_To_Array(_resolve[__user._id.date_register]);

        User.date_Last_Online=DateTime__MySql_To_Array(_resolve[__user._id.date_last_online]);

        User.portrait=_Portrait.String_To_Id(_resolve[__user._id.portrait]);


        if(is_User_Name)

        Set (ref User.user_Name,_resolve[  __user._id.user_Name]);



        User.gender=_User.Gender__String_To_Id(_resolve[__user._id.gender]);

        Term_Int_Parse(ref User.birthday.year,_resolve[   __user._id.birthday.year]);

        Term_Int_Parse(ref User.birthday.month,_resolve[   __user._id.birthday.month]);

        Term_Int_Parse(ref User.birthday.day,_resolve[   __user._id.birthday.day]);


        Set (ref User.introduce,_resolve[  __user._id.introduce]);

    }

    /// <summary>
    /// Same mapping as User__Set but uses the local.__user._id positions, and the name is taken
    /// from the custom_Name field.
    /// </summary>
    public void User__Set__From_Local (ref ___User User,string Data)

    {

        string[]               _resolve=       String_Resolve(Data,'¦');

        Set (ref User.elvito_Id,      _resolve[    local.__user._id.elvito_Id]);

        User.date_Register=      DateTime__MySql_To_Array(       _resolve[      local.__user._id.date_register]);

        User.date_Last_Online=      DateTime__MySql_To_Array(       _resolve[      local.__user._id.date_last_online]);

        User.portrait=      _Portrait.String_To_Id(       _resolve[      local.__user._id.portrait]);

        Set (ref User.user_Name,      _resolve[    local.__user._id.custom_Name]);

        User.gender=      _User.Gender__String_To_Id(       _resolve[      local.__user._id.gender]);

        Term_Int_Parse(ref User.birthday.year,      _resolve[     local.__user._id.birthday.year]);

        Term_Int_Parse(ref User.birthday.month,      _resolve[     local.__user._id.birthday.month]);

        Term_Int_Parse(ref User.birthday.day,      _resolve[     local.__user._id.birthday.day]);

        Set (ref User.introduce,      _resolve[    local.__user._id.introduce]);

    }

    /// <summary>
    /// Same as the string overload, for a record that is already split into an array.
    /// </summary>
    public void User__Set__From_Local (ref ___User User,string[] Data)

    {

        Set (ref User.elvito_Id,      Data[    local.__user._id.elvito_Id]);

        User.date_Register=      DateTime__MySql_To_Array(       Data[      local.__user._id.date_register]);

        User.date_Last_Online=      DateTime__MySql_To_Array(       Data[      local.__user._id.date_last_online]);

        User.portrait=      _Portrait.String_To_Id(       Data[      local.__user._id.portrait]);

        Set (ref User.user_Name,      Data[    local.__user._id.custom_Name]);

        User.gender=      _User.Gender__String_To_Id(       Data[      local.__user._id.gender]);

        Term_Int_Parse(ref User.birthday.year,      Data[     local.__user._id.birthday.year]);

        Term_Int_Parse(ref User.birthday.month,      Data[     local.__user._id.birthday.month]);

        Term_Int_Parse(ref User.birthday.day,      Data[     local.__user._id.birthday.day]);

        Set (ref User.introduce,      Data[    local.__user._id.introduce]);

    }

    /// <summary>
    /// Same as the array overload, for a record held in a list.
    /// </summary>
    public void User__Set__From_Local (ref ___User User,List<string> Data)

    {

        Set (ref User.elvito_Id,      Data[    local.__user._id.elvito_Id]);

        User.date_Register=      DateTime__MySql_To_Array(       Data[      local.__user._id.date_register]);

        User.date_Last_Online=      DateTime__MySql_To_Array(       Data[      local.__user._id.date_last_online]);

        User.portrait=      _Portrait.String_To_Id(       Data[      local.__user._id.portrait]);

        Set (ref User.user_Name,      Data[    local.__user._id.custom_Name]);

        User.gender=      _User.Gender__String_To_Id(       Data[      local.__user._id.gender]);

        Term_Int_Parse(ref User.birthday.year,      Data[     local.__user._id.birthday.year]);

        Term_Int_Parse(ref User.birthday.month,      Data[     local.__user._id.birthday.month]);

        Term_Int_Parse(ref User.birthday.day,      Data[     local.__user._id.birthday.day]);

        Set (ref User.introduce,      Data[    local.__user._id.introduce]);

    }

    /// <summary>
    /// Puts the colon label before the id for a right-direction layout and after it otherwise, with
    /// one space between, and always renders with the dynamic font.
    /// </summary>
    public void Elvito_Id (GameObject[] Objects,ref UILabel[] Labels,string Text)

    {

        string               _text=       string.Empty;


        if(Global.layout.direction==right)

        Set (ref _text,     this._text.elvito_Id__Colon+str_Spacebar+Text);


        else

        Set (ref _text,     Text+str_Spacebar+this._text.elvito_Id__Colon);


        Language_Set(Objects,ref Labels,_text,@dynamic);

    }

    /// <summary>
    /// Hides the icon root for unknown gender and returns early. Otherwise it shows the root, picks
    /// the male or female sprite and tint (another id keeps the current sprite), then places the
    /// root beside the label by half the label's width plus the interval.
    /// </summary>
    public void Gender__Icon (GameObject Root,ref UISprite Sprite,int Gender,ref UILabel[] Labels,int Type=(-1))

    {

        if(Gender==_User.gender._id.unknown)

        {

            Active(Root,false);


            return;

        }

        Active(Root,true);

        if(Gender==_User.gender._id.male)

        {

            Sprite_Refresh(ref Sprite,_gender.sprite_Name.male);

            Sprite_Color(ref Sprite,_Palette._blue.a._1);
        }

        else if(Gender==_User.gender._id.female)

        {

            Sprite_Refresh(ref Sprite,_gender.sprite_Name.female);

            Sprite_Color(ref Sprite,_Palette._pink.a._1);
        }

        int               _type=           Language_Type(Type);

        // Natural sizing runs first so that the width read below matches the text currently in the
        // label.
        Labels[_type].AssumeNaturalSize();

        float               _size=       0.0f;

        // Dynamic widths are divided by the ratio of 10 to bring them to bitmap scale; a 400-wide
        // dynamic label counts as 40, giving a half width of 20.
        if(_type==bitmap)

        Set (ref _size,     MyExtension.Half(Labels[_type].width));


        else

        Set (ref _size,     MyExtension.Half(Labels[_type].width/_user_Detail._layout.size__Ratio__Dynamic));


        float               _position_X=       (_size+_gender._layout.interval)*Global.layout.direction;

        PosSetX(Root,_position_X);

    }

    /// <summary>
    /// Starts the refresh for user_Select and stores the coroutine in
    /// mag.network._routine.user_Update so it can be stopped from there.
    /// </summary>
    public void User__Update ()

    {

        mag.network._routine.user_Update=      StartCoroutine(     User__Update_());
    }

    /// <summary>
    /// Posts the server login fields, the user database and table, and user_Select's id to the user
    /// update address, then waits for the reply.
    /// </summary>
    private IEnumerator User__Update_ ()

    {

        WWWForm                m_Form=               new                 WWWForm();

        m_Form.AddField(   "Post__Login__Url",     mag.network._server.login.url);

        m_Form.AddField(   "Post__Login__Username",     mag.network._server.login.username);

        m_Form.AddField(   "Post__Login__Password",     mag.network._server.login.password);


        m_Form.AddField("Post__Database__User",  mag.network._server.database.user);

        m_Form.AddField("Post__Table__User",     mag.network._server.table.user);


        m_Form.AddField("Post__Other_ID",  user_Select.elvito_Id);


        WWW		           m_Post=               new  WWW(    _Path.url.server.account.user_Update,m_Form);




        yield return       m_Post;


        if(m_Post.error==null)

        {

            string[]               _resolve=           String_Resolve   (m_Post.text,      chr_Star);

            
            int               f=0;

            int               _success=1;

            // The reply must start with the success token and carry at least one more token, and
            // only that second token is used. An error or a different first token leaves
            // user_Select unchanged.
            if(_resolve[   f]==__user._callback.success&&_resolve.Length>_success)

            User__Update__Success(_resolve[     _success]);


        }

        m_Post.Dispose();

    }

    /// <summary>
    /// Updates user_Select while keeping its current name, saves it through local, and then
    /// refreshes whichever chat or friend profile screen is showing; other screens get no refresh.
    /// </summary>
    private void User__Update__Success (string Data)

    {

        User__Set(ref user_Select,Data,false);

        local.User__Update__From__User_Select();

        if(mag.main.Term__State(_State.network.account.message.chat.main)||mag.main.Term__State(_State.network.account.message.chat.keyboard))

        mag.account.message_Chat.Refresh__User();


        else if(mag.main.Term__State(_State.network.account.friend.main))

        mag.account.friend_Profile.Main__Refresh__User();


        else if(mag.main.Term__State(_State.network.account.friend.detail))

        mag.account.friend_Profile.Detail__Refresh__User();


        else if(mag.main.Term__State(_State.network.account.friend.more))

        mag.account.friend_Profile.More__Refresh__User();

    }

    /// <summary>
    /// Starts on the gameplay interval with the timer already at 30 - 5 = 25, so the first message
    /// check happens 5 seconds after polling starts.
    /// </summary>
    private void Check__Message__Init ()

    {

        Set (ref _check__Message.time,      _check__Message._time.gameplay);

        Set (ref _check__Message.timer,      (_check__Message._time.gameplay-__update._time.init));

    }

    /// <summary>
    /// Zeroes the timer and checks immediately, so a manual start also pushes the next automatic
    /// check a full interval away.
    /// </summary>
    public void Check__Message__Start ()

    {

        Zero(ref _check__Message.timer);

        Check__Message();
    }

    /// <summary>
    /// Polls only while logged in and compares the timer against the time field, not a fixed
    /// constant.
    /// </summary>
    public void Check__Message__Update ()

    {

        if(Global.account.is_Logined)

        {

            if(Term_Timer(ref _check__Message.timer,       _check__Message.time,false))

            {

                Check__Message__Start();
            }
        }

    }

    private void Check__Message ()

    {

        if(Global.account.is_Logined)

        {

            mag.network._routine._update.check.message=      StartCoroutine(   Check__Message_());
        }

    }

    /// <summary>
    /// Posts the server login fields, the user list database, the message table and the player's
    /// own id. On a success reply, every token after the first is handed to local.Message__Receive.
    /// </summary>
    private IEnumerator Check__Message_ ()

    {

        WWWForm                m_Form=               new                  WWWForm();

        m_Form.AddField(   "Post__Login__Url",     mag.network._server.login.url);

        m_Form.AddField(   "Post__Login__Username",     mag.network._server.login.username);

        m_Form.AddField(   "Post__Login__Password",     mag.network._server.login.password);


        m_Form.AddField("Post__Database__User_List",mag.network._server.database.user_List);

        m_Form.AddField("Post__Table__Message",     mag.network._server.table.user_List.message);


        m_Form.AddField("Post__Self_ID",     Global.account.elvito_Id);


        WWW		           m_Post=               new  WWW(    _Path.url.server.account._update.check.message,m_Form);




        yield return       m_Post;


        if(m_Post.error==null)

        {

            string[]               _resolve=           String_Resolve(m_Post.text,      chr_Star);


            int               a=0;

            if(_resolve[a]==_check__Message._callback.success)

            {

                // Copies the tokens after the success marker, so a reply of only the marker hands
                // local an empty array.
                string[]                   _data=                   new        string  [      _resolve.Length-1];

                for(int b=0;b<_data.Length;b++)

                {

                    Set (ref _data[b],              _resolve[       b+1]);

                }

                local.Message__Receive(_data);



            }

        }




        m_Post.Dispose();

    }

    /// <summary>
    /// Restores the saved verify notice count from local, prepares the pending entry holder, and
    /// primes the timer.
    /// </summary>
    private void Check__Friend_Verify__Init ()

    {

        local.Friend_Verify__Prompt__Read();

        Check__Friend_Verify__Init__User();

        Check__Friend_Verify__Init__Timer();

    }

    private void Check__Friend_Verify__Init__User ()

    {

        User__New(ref _check__Friend_Verify.user.detail);

        _check__Friend_Verify.user.date_Verify=new int [_dateTime._id.number];

    }

    /// <summary>
    /// Primes the timer at 30 - 5 = 25 seconds, so the first verify check comes 5 seconds after
    /// polling starts.
    /// </summary>
    private void Check__Friend_Verify__Init__Timer ()

    {

        Set (ref _check__Friend_Verify.time,      _check__Friend_Verify._time.gameplay);

        Set (ref _check__Friend_Verify.timer,      (_check__Friend_Verify._time.gameplay-__update._time.init));

    }

    public void Check__Friend_Verify__Start ()

    {

        Zero(ref _check__Friend_Verify.timer);

        Check__Friend_Verify();
    }

    /// <summary>
    /// Compares the timer against the fixed _time.gameplay value rather than the time field set in
    /// Init.
    /// </summary>
    public void Check__Friend_Verify__Update ()

    {

        if(Global.account.is_Logined)

        {

            if(Term_Timer(ref _check__Friend_Verify.timer,_check__Friend_Verify._time.gameplay,false))

            {

                Check__Friend_Verify__Start();
            }
        }

    }

    /// <summary>
    /// Starts the request and pass downloads as two separate coroutines, each stored in its own
    /// routine slot, so they run side by side and finish in either order.
    /// </summary>
    private void Check__Friend_Verify ()

    {

        if(Global.account.is_Logined)

        {

            mag.network._routine._update.check.friend_Verify.request=      StartCoroutine(   Check__Friend_Verify__Request());


            mag.network._routine._update.check.friend_Verify.pass.download=      StartCoroutine(   Check__Friend_Verify__Pass());
        }

    }

    /// <summary>
    /// Fetches incoming friend requests for the player; on a success reply, every token after the
    /// first goes to local.Friend_Verify__Request__Receive.
    /// </summary>
    private IEnumerator Check__Friend_Verify__Request ()

    {

        WWWForm                m_Form=               new                           WWWForm();

        m_Form.AddField(   "Post__Login__Url",           mag.network._server.login.url);

        m_Form.AddField(   "Post__Login__Username",           mag.network._server.login.username);

        m_Form.AddField(   "Post__Login__Password",           mag.network._server.login.password);


        m_Form.AddField("Post__Database__User",           mag.network._server.database.user);

        m_Form.AddField("Post__Database__User_List",           mag.network._server.database.user_List);

        m_Form.AddField("Post__Table__User",           mag.network._server.table.user);

        m_Form.AddField("Post__Table__Friend_Verify__Request",           mag.network._server.table.user_List.friend_Verify__Request);


        m_Form.AddField("Post__Self_ID",           Global.account.elvito_Id);


        WWW		           m_Post=               new         WWW(           _Path.url.server.account._update.check.friend_Verify.request,m_Form);




        yield return       m_Post;


        if(m_Post.error==null)

        {

            string[]               _resolve=           String_Resolve(m_Post.text,             chr_Star);


            int               a=0;

            if(_resolve[      a]==_check__Friend_Verify._callback.success)

            {

                string[]                   _data=                   new        string  [      _resolve.Length-1];

                for(int b=0;b<_data.Length;b++)

                {

                    Set (ref _data[b],              _resolve[       b+1]);

                }

                local.Friend_Verify__Request__Receive(_data);



            }

        }




        m_Post.Dispose();

    }

    /// <summary>
    /// Same shape as the request download but against the pass table and address; its tokens go to
    /// local.Friend_Verify__Pass__Receive.
    /// </summary>
    private IEnumerator Check__Friend_Verify__Pass ()

    {

        WWWForm                m_Form=               new                           WWWForm();

        m_Form.AddField(   "Post__Login__Url",           mag.network._server.login.url);

        m_Form.AddField(   "Post__Login__Username",           mag.network._server.login.username);

        m_Form.AddField(   "Post__Login__Password",           mag.network._server.login.password);


        m_Form.AddField("Post__Database__User",           mag.network._server.database.user);

        m_Form.AddField("Post__Database__User_List",           mag.network._server.database.user_List);

        m_Form.AddField("Post__Table__User",           mag.network._server.table.user);

        m_Form.AddField("Post__Table__Friend_Verify__Pass",           mag.network._server.table.user_List.friend_Verify__Pass);


        m_Form.AddField("Post__Self_ID",           Global.account.elvito_Id);


        WWW		           m_Post=               new         WWW(           _Path.url.server.account._update.check.friend_Verify.pass.download,m_Form);




        yield return       m_Post;


        if(m_Post.error==null)

        {

            string[]               _resolve=           String_Resolve(m_Post.text,             chr_Star);


            int               a=0;

            if(_resolve[      a]==_check__Friend_Verify._callback.success)

            {

                string[]                   _data=                   new        string  [      _resolve.Length-1];

                for(int b=0;b<_data.Length;b++)

                {

                    Set (ref _data[b],              _resolve[       b+1]);

                }

                local.Friend_Verify__Pass__Receive(_data);



            }

        }




        m_Post.Dispose();

    }

    /// <summary>
    /// Primes the timer at 60 - 5 = 55 seconds, so the first ping follows 5 seconds after polling
    /// starts.
    /// </summary>
    private void Last_Online__Init ()

    {

        Set (ref _last_Online.timer,   (_last_Online.time-__update._time.init));

    }

    /// <summary>
    /// Zeroes the timer and pings at once, so the next automatic ping is a full 60 seconds away.
    /// </summary>
    public void Last_Online__Start ()

    {

        Last_Online__Reset();

        Last_Online();
    }

    public void Last_Online__Reset ()

    {

        Zero(ref _last_Online.timer);

    }

    public void Last_Online__Update ()

    {

        if(Global.account.is_Logined)

        {

            if(Term_Timer(ref _last_Online.timer,_last_Online.time,false))

            {

                Last_Online__Start();
            }
        }

    }

    public void Last_Online ()

    {

        if(Global.account.is_Logined)

        {

            mag.network._routine._update.last_Online=      StartCoroutine(   Last_Online_());
        }

    }

    /// <summary>
    /// Sends the player's id and the current local time in MySQL form. The reply is not read; the
    /// request is only disposed after it finishes.
    /// </summary>
    private IEnumerator Last_Online_ ()

    {

        WWWForm                m_Form=               new                 WWWForm();

        m_Form.AddField(   "Post__Login__Url",           mag.network._server.login.url);

        m_Form.AddField(   "Post__Login__Username",           mag.network._server.login.username);

        m_Form.AddField(   "Post__Login__Password",           mag.network._server.login.password);



        m_Form.AddField("Post__Database__User",           mag.network._server.database.user);

        m_Form.AddField("Post__Table__User",           mag.network._server.table.user);


        m_Form.AddField("Post__Self_ID",           Global.account.elvito_Id);

        m_Form.AddField("Post__DateTime",           DateTime__System_To_MySql());


        WWW		           m_Post=               new          WWW(          _Path.url.server.account._update.last_Online,          m_Form);




        yield return       m_Post;


        m_Post.Dispose();

    }

    /// <summary>
    /// Sender and state codes each start from the same first index because the counter is reset
    /// between the two groups.
    /// </summary>
    private void Message__Init ()

    {

        int               _set=(-1);

        Order(ref _set,      ref _message.sender._id.self);

        Order(ref _set,      ref _message.sender._id.other);

        Order(ref _set,      ref _message.sender._id.system);

        Set (ref _set,      (-1));

        Order(ref _set,      ref _message.state._id.ready);

        Order(ref _set,      ref _message.state._id.sent);

        Order(ref _set,      ref _message.state._id.fail);

    }

    /// <summary>
    /// Builds a system message saying the two users are friends. It is flagged with prompt 1,
    /// marked sent with connect id 0, and filed through Message__Add under Elvito_Id.
    /// </summary>
    public void Message__New_Friend (string Elvito_Id,string Date)

    {

        string[]               _datas=       new string [local._message._id.number];

        Set (ref _datas[local._message._id.sender],_message.sender._string.system);

        Set (ref _datas[local._message._id.date],       Date);

        Set (ref _datas[local._message._id.content],       message_Chat._text.we_Are_Friend);

        Set (ref _datas[local._message._id.prompt],      (1.ToString()));

        Set (ref _datas[local._message._id.state],       _message.state._string.sent);

        Set (ref _datas[local._message._id.connect_Id],      (0.ToString()));


        Message__Add(Elvito_Id,_datas);

    }

    /// <summary>
    /// Builds a system notice stamped with the current time and prompt 0, saves it, and also
    /// appends it to the open chat when that chat is with the same user.
    /// </summary>
    public void Message__Not_Friend (string Elvito_Id)

    {

        string[]               _datas=       new string [local._message._id.number];

        Set (ref _datas[local._message._id.sender],_message.sender._string.system);

        Set (ref _datas[local._message._id.date],      DateTime__System_To_MySql());

        Set (ref _datas[local._message._id.content],      message_Chat._text.not_Friend);

        Set (ref _datas[local._message._id.prompt],     (0.ToString()));

        Set (ref _datas[local._message._id.state],      _message.state._string.sent);

        Set (ref _datas[local._message._id.connect_Id],     (0.ToString()));


        Message__Add(Elvito_Id,_datas);

        if(mag.main.Term__State(_State.network.account.message.chat.main)||mag.main.Term__State(_State.network.account.message.chat.keyboard))

        {

            if(Elvito_Id==user_Select.elvito_Id)

            message_Chat.Message__Add(_datas);
        }

    }

    /// <summary>
    /// Contact date is updated only for messages not sent by the system. The list entry copies the
    /// date, content and prompt, the list prompt is read only when prompt is not "0", and the full
    /// message is stored last.
    /// </summary>
    public void Message__Add (string Elvito_Id,string[] Datas)

    {

        if(Datas[      local._message._id.sender]!=      _message.sender._string.system)

        local.Friend_List__Update__Date_Last_Contact(Elvito_Id);


        string[]               _datas=       new string [     local._message_List._id.number];

        Set (ref _datas[local._message_List._id.elvito_Id],Elvito_Id);

        Set (ref _datas[local._message_List._id.date],Datas[  local._message._id.date]);

        Set (ref _datas[local._message_List._id.content],Datas[  local._message._id.content]);

        Set (ref _datas[local._message_List._id.prompt],Datas[  local._message._id.prompt]);


        local.Message_List__Add(_datas);

        if(Message__Prompt__String_To_Bool(Datas[local._message._id.prompt]))

        local.Message_List__Prompt__Read();



        local.Message__Add(Elvito_Id,Datas);

    }

    /// <summary>
    /// Returns 0 for any string that matches none of the three sender strings.
    /// </summary>
    public int Message__Sender__String_To_Id (string String)

    {

        int               _id=0;

        if(String==_message.sender._string.self)

        Set (ref _id,          _message.sender._id.self);


        else if(String==_message.sender._string.other)

        Set (ref _id,          _message.sender._id.other);


        else if(String==_message.sender._string.system)

        Set (ref _id,          _message.sender._id.system);


        return _id;

    }

    public int Message__Prompt__String_To_Int (string String)

    {

        int               _id=0;

        Term_Int_Parse(ref _id,String);

        return _id;

    }

    /// <summary>
    /// Only the exact string "0" counts as false; any other text, empty text included, counts as
    /// true.
    /// </summary>
    public bool Message__Prompt__String_To_Bool (string String)

    {

        if(String==0.ToString())

        {

            return false;
        }

        return true;

    }

    /// <summary>
    /// Slot order matches the written order, from year through second; number comes last and is
    /// used as the array length for date-time arrays.
    /// </summary>
    private void DateTime__Init()
    {
        int               _set=(-1);

        Order(ref _set,ref _dateTime._id.year);

        Order(ref _set,ref _dateTime._id.month);

        Order(ref _set,ref _dateTime._id.day);

        Order(ref _set,ref _dateTime._id.hour);

        Order(ref _set,ref _dateTime._id.minute);

        Order(ref _set,ref _dateTime._id.second);

        Order(ref _set,ref _dateTime._id.number);
    }

    /// <summary>
    /// Builds the local time as a four-digit year, a dash, two-digit month and day, a space, then
    /// hours, minutes and seconds joined by colons, each padded with zeros; for example, hour 9
    /// becomes 09.
    /// </summary>
    public string DateTime__System_To_MySql()

    {

        string               _date_Time=       string.Empty;



        String_Add_Length(ref _date_Time,System.DateTime.Now.Year,4,"0");


        _date_Time+="-";


        String_Add_Length(ref _date_Time,System.DateTime.Now.Month,2,"0");


        _date_Time+="-";


        String_Add_Length(ref _date_Time,System.DateTime.Now.Day,2,"0");


        _date_Time+=" ";


        String_Add_Length(ref _date_Time,System.DateTime.Now.Hour,      2,"0");


        _date_Time+=":";


        String_Add_Length(ref _date_Time,System.DateTime.Now.Minute,2,"0");


        _date_Time+=":";


        String_Add_Length(ref _date_Time,System.DateTime.Now.Second,2,"0");


        return _date_Time;

    }

    /// <summary>
    /// Round-trips the current time through its text form to get the slot array.
    /// </summary>
    public int[] DateTime__System_To_Array ()

    {

        string               _mysql_DateTime=       DateTime__System_To_MySql();

        return DateTime__MySql_To_Array(_mysql_DateTime);

    }

    /// <summary>
    /// Reads fixed-width fields from the front of the text, which is passed by ref so the reading
    /// moves forward, while String_Crop drops the one-character separator after each field. The
    /// array starts all zero and is filled year first, then month through second.
    /// </summary>
    public int[] DateTime__MySql_To_Array (string DateTime)

    {

        string               _data_Time=       DateTime;

        int[]               _date_Time=       new int [_dateTime._id.number];

        Sets(ref _date_Time,0);


        Term_Int_Parse_Length(ref _date_Time[_dateTime._id.year],ref _data_Time,4);

        String_Crop(ref _data_Time,1);

        Term_Int_Parse_Length(ref _date_Time[_dateTime._id.month],ref _data_Time,2);

        String_Crop(ref _data_Time,1);

        Term_Int_Parse_Length(ref _date_Time[_dateTime._id.day],ref _data_Time,2);

        String_Crop(ref _data_Time,1);

        Term_Int_Parse_Length(ref _date_Time[_dateTime._id.hour],ref _data_Time,2);

        String_Crop(ref _data_Time,1);

        Term_Int_Parse_Length(ref _date_Time[_dateTime._id.minute],ref _data_Time,2);

        String_Crop(ref _data_Time,1);

        Term_Int_Parse_Length(ref _date_Time[_dateTime._id.second],ref _data_Time,2);


        return _date_Time;

    }

    /// <summary>
    /// Inverse of DateTime__MySql_To_Array: writes the slots in the same padded layout, so its
    /// output can be parsed back by that method.
    /// </summary>
    public string DateTime__Array_To_MySql(int[] DateTime)

    {

        string               _date_Time=       string.Empty;


        String_Add_Length(ref _date_Time,DateTime[_dateTime._id.year],4,"0");


        _date_Time+="-";


        String_Add_Length(ref _date_Time,DateTime[_dateTime._id.month],2,"0");


        _date_Time+="-";


        String_Add_Length(ref _date_Time,DateTime[_dateTime._id.day],2,"0");


        _date_Time+=" ";


        String_Add_Length(ref _date_Time,DateTime[_dateTime._id.hour],2,"0");


        _date_Time+=":";


        String_Add_Length(ref _date_Time,DateTime[_dateTime._id.minute],2,"0");


        _date_Time+=":";


        String_Add_Length(ref _date_Time,DateTime[_dateTime._id.second],2,"0");


        return _date_Time;

    }

    /// <summary>
    /// Renders day, month and year with the bitmap font into the given label set.
    /// </summary>
    public void Date__Set (GameObject[] Objects,UILabel[] Labels,int Year,int Month,int Day)

    {

        string               _date=       Date__Date(Year,Month,Day);


        Language_Set(Objects,ref Labels,_date,bitmap);

    }

    /// <summary>
    /// A zero part becomes question marks, four for the year and two for month or day. Parts are
    /// not padded and are joined with |/| in day, month, year order.
    /// </summary>
    public string Date__Date (int Year,int Month,int Day,int Type=0)

    {

        string               _year=       string.Empty;

        string               _month=       string.Empty;

        string               _day=       string.Empty;


        if(Year==             0)

        Set (ref _year,       "????");


        else

        Set (ref _year,       Year.ToString());


        if(Month==             0)

        Set (ref _month,       "??");


        else

        Set (ref _month,       Month.ToString());


        if(Day==             0)

        Set (ref _day,       "??");


        else

        Set (ref _day,      Day.ToString());


        string               _date=       _day+"|/|"+_month+"|/|"+_year;


        return _date;

    }

    /// <summary>
    /// Gives a 12-hour time: 15 becomes 3 PM, 12 stays 12 with PM, and minutes are padded to two
    /// digits while seconds are not, so 15:07:05 gives 3|:|07|:|5 PM.
    /// </summary>
    public string Date__Time (int Hour,int Minute,int Second)

    {

        string               _minute=       string.Empty;


        String_Add_Length(ref _minute,Minute,2,"0");


        int               _hour=       Hour;

        string               _mode=       "AM";

        if(_hour>=12)

        {

            Set (ref _mode,"PM");

            if(_hour>12)

            _hour-=12;


        }

        string               _time=       _hour.ToString()+"|:|"+_minute+"|:|"+Second.ToString()+str_Spacebar+_mode;


        return _time;

    }

    /// <summary>
    /// Same 12-hour conversion as Date__Time but without seconds: hour 14, minute 5 gives 2|:|05
    /// PM.
    /// </summary>
    private string Date__Time__Hour_Minute (int Hour,int Minute)

    {

        string               _minute=       string.Empty;


        String_Add_Length(ref _minute,Minute,2,"0");


        int               _hour=       Hour;

        string               _mode=       "AM";

        if(_hour>=12)

        {

            Set (ref _mode,"PM");

            if(_hour>12)

            _hour-=12;


        }

        string               _time=       _hour.ToString()+"|:|"+_minute+str_Spacebar+_mode;


        return _time;

    }

    /// <summary>
    /// Accepts text containing exactly one @ and none of the listed characters, spaces or a double
    /// dot; for example, a@b@c is rejected for its second @. A null argument throws
    /// NullReferenceException at the first Contains call.
    /// </summary>
    public bool Term__Email__Format (string Email)

    {

        if(Email.Contains("@")==false)

        {

            return false;
        }

        int               _arobase=       (0);

        for(int a=0;a<Email.Length;a++)

        {

            string               _char=                 Email.Substring(a,1);


            if(_char=="@")

            {

                _arobase++;
            }
        }

        if(_arobase>1)

        {

            return false;
        }

        if(

        Email.Contains("|")==true

        ||Email.Contains(str_Spacebar)==true

        ||Email.Contains("..")==true

        ||Email.Contains("\"")==true

        ||Email.Contains("(")==true

        ||Email.Contains(")")==true

        ||Email.Contains(",")==true

        ||Email.Contains(":")==true

        ||Email.Contains(";")==true

        ||Email.Contains("<")==true

        ||Email.Contains(">")==true

        ||Email.Contains("[")==true

        ||Email.Contains("\\")==true

        ||Email.Contains("]")==true

        )

        {

            return false;
        }

        return true;

    }

    /// <summary>
    /// Sum of the message and friend-verify notice counts read through mag.account.
    /// </summary>
    public int Communication__Prompt ()

    {

        return mag.account._check__Message.prompt+mag.account._check__Friend_Verify.prompt;

    }

}
