/*
 * Runs the multiplayer chat panel. It keeps the message history, lays each message out as a speech
 * cloud, shows only the clouds that intersect the scrolled viewport, and drives the scrollbar, the
 * input bar and short microphone voice clips. Local messages come from Input__Send or a voice
 * recording, and remote ones from Message__Receive__Text and Message__Receive__Voice; all of them
 * pass through Message__Add__Text or Message__Add__Voice, which measure the content with shared
 * measuring labels and stack it vertically. Init must run first, because it assigns the sender and
 * type ids that every comparison uses; _Start then creates the panel prefab and rebuilds the view
 * from the stored history. The per-frame update methods consume and clear keep flags, so the
 * matching Began or Stationary handlers must be called before them in the same frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Android;

public class Network__Multiplayer__Chat: MyBehaviour
{
    /// <summary>
    /// Manager through which the panel reaches the UI, sound, account, guest list, main state
    /// machine and network objects.
    /// </summary>
    public Manager mag;

    #region
    /// <summary>
    /// One stored voice clip. id is the index in messages of the voice message it belongs to, and
    /// sample is a separate array that Voice__Add fills from the incoming data.
    /// </summary>
    public class Voice
    {
        public int id;
        public float[] sample;
    }

    public GameObject prefab;
    private GameObject obj;
    [System.NonSerialized]
    public Network__Multiplayer__Chat__Prefab cls;
    public GameObject message_Prefab;
    public AudioSource audio_Source;

    /// <summary>
    /// Clips that can still be replayed. Voice__Add never lets the count exceed
    /// _voice.reserve.number: when the list is full, the oldest entry is removed and its message is
    /// marked obsolete.
    /// </summary>
    public List<Voice> voices = new List<Voice>();

    public _Voice _voice = new _Voice();
    public class _Voice
    {
        /// <summary>
        /// Shared clip. Microphone.Start writes into it while recording, and Voice__Audio__Set
        /// replaces it with a new mono clip for playback, so starting either one discards whatever
        /// it held before.
        /// </summary>
        public AudioClip audio;

        public Record record = new Record();
        public class Record
        {
            /// <summary>
            /// active is true from the voice button press until the recording stops. keep must be
            /// set again every frame by Input__Voice__Began or Input__Voice__Stationary, otherwise
            /// Input__Voice__Update ends the recording on that frame.
            /// </summary>
            public bool active;
            public bool keep;
            /// <summary>
            /// Seconds. It is both the clip length given to Microphone.Start and the cap for the
            /// on-screen timer, so no recording runs past three seconds.
            /// </summary>
            public readonly float time_Limit = 3;
            public float timer;
            /// <summary>
            /// Sample rate used for recording and for every playback clip, including the samples
            /// received from other players.
            /// </summary>
            public readonly int frequency = 8000;
            /// <summary>
            /// Count of samples captured when recording stopped, read from Microphone.GetPosition.
            /// Zero means nothing was recorded, and Term__Send and Voice__Record__Stop_And_Send
            /// then refuse to send.
            /// </summary>
            public int position;
            public float[] sample;
            /// <summary>
            /// Index into Microphone.devices, set in Init__Microphone. Every microphone call first
            /// checks that the devices array is longer than this index and does nothing otherwise.
            /// </summary>
            public int device;
            /// <summary>
            /// Gain applied to each recorded sample in Voice__Record__Stop. Values are only
            /// multiplied, so 0.05 becomes 0.5 and 0.2 becomes 2.
            /// </summary>
            public float volume_Ratio = 10;
        }

        public Reserve reserve = new Reserve();
        public class Reserve
        {
            /// <summary>
            /// Capacity of voices. When a sixth voice message arrives, the oldest stored clip is
            /// evicted.
            /// </summary>
            public readonly int number = 5;
        }
    }

    public _Text _text = new _Text();
    public class _Text
    {
        /// <summary>
        /// Placeholder shown by Message__No_Message__Refresh while the history is empty.
        /// </summary>
        public string no_Message = "NO MESSAGE";

        public string input_Message = "INPUT MESSAGE";

        public string recording = "RECORDING";

        public string voice_Message = "VOICE MESSAGE";

        /// <summary>
        /// Replaces the content of a voice message once its clip has been evicted.
        /// </summary>
        public string voice_Message_Obsolete = "VOICE MESSAGE (OBSOLETE)";

        /// <summary>
        /// Shown instead of the user name on every message sent by the local player.
        /// </summary>
        public string me = "ME";

        public Time_Start time_Start = new Time_Start();
        public class Time_Start
        {
            /// <summary>
            /// Prefix placed before the seconds in the input bar. Init__Text overwrites it
            /// according to the language setting.
            /// </summary>
            public string input_Field = "00:";

            /// <summary>
            /// Prefix placed before the seconds string in the content of voice messages and in the
            /// chat notifications for them.
            /// </summary>
            public string message = "00:";
        }
    }

    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public Message message = new Message();
            public class Message
            {
                public Content content = new Content();
                public class Content
                {
                    public readonly float root = 8;

                    public readonly float collider = 40;

                    public readonly float sprite = 5.5f;

                    public readonly float label_Bitmap = 1;
                }
            }
        }
    }

    public List<Message> messages = new List<Message>();
    /// <summary>
    /// One chat entry together with its measured layout. All positions and sizes are layout units
    /// computed once when the message is added, while obj and cls exist only while the cloud is
    /// inside the viewport.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Compared with _message.sender.self and _message.sender.other in Message__Set to pick the
        /// mirrored layout.
        /// </summary>
        public int sender;

        public string user_Name;

        public int gender;

        public bool is_Logined;

        /// <summary>
        /// Compared with _message.type.text and _message.type.voice.
        /// </summary>
        public int type;

        /// <summary>
        /// For text messages, the typed text. For voice messages, voice_Message joined with the
        /// duration, later replaced by voice_Message_Obsolete when the clip is evicted.
        /// </summary>
        public string content;

        public Voice voice = new Voice();
        public class Voice
        {
            /// <summary>
            /// True for text messages and for voice messages whose clip has left voices. While it
            /// is true, Term__Message__Set__Collider keeps the tap collider off.
            /// </summary>
            public bool is_Obsolete;

            public bool is_Playing;
        }

        /// <summary>
        /// Top and bottom of the cloud, measured downward from the top of the list. end is always
        /// start plus height, as set in Message__Add__Size.
        /// </summary>
        public Y y = new Y();
        public class Y
        {
            public float start;

            public float end;
        }

        public Name name = new Name();
        public class Name
        {
            /// <summary>
            /// text_Width is the measured name. width also includes the network-state indicator for
            /// other players who are logged in.
            /// </summary>
            public float text_Width;

            public float width;
        }

        public Text text = new Text();
        public class Text
        {
            /// <summary>
            /// text_Width is the measured label width. width adds the voice icon space for voice
            /// messages, and height is the wrapped text height.
            /// </summary>
            public float text_Width;

            public float width;

            public float height;
        }

        public _Date _date = new _Date();
        public class _Date
        {
            public string text;

            public float width;
        }

        /// <summary>
        /// Overall cloud size. width is the widest of name, text and date plus bg.width_Offset;
        /// height covers the content pivot offset, the text and bottom_Height.
        /// </summary>
        public float width;
        public float height;

        /// <summary>
        /// Whether the cloud currently intersects the viewport. It is kept in step with obj by
        /// Term__Message__Display.
        /// </summary>
        public bool is_Display;

        public GameObject obj;
        public Network__Multiplayer__Chat__Message__Prefab cls;
    }

    public  _Message _message = new _Message();
    public class _Message
    {
        /// <summary>
        /// Total content height: the bottom of the last cloud plus border_Height, or zero when
        /// there are no messages.
        /// </summary>
        public float height;

        public Display display = new Display();
        public class Display
        {
            /// <summary>
            /// Subtracted from _Screen.height in Message__Init to get display.height, the visible
            /// list height.
            /// </summary>
            public readonly int height_Offset = 16;

            /// <summary>
            /// Index range of the messages whose clouds are shown. -1 in both means none, which is
            /// what Term__Message__Display__Refresh tests.
            /// </summary>
            public _Id _id = new _Id();
            public class _Id
            {
                public int min;

                public int max;
            }

            public float height;
        }

        public Pivot pivot = new Pivot();
        public class Pivot
        {
            /// <summary>
            /// Scroll offset applied to middle__Pivot. Message__Pivot__Limit keeps drags between 0
            /// and _message.height minus display.height.
            /// </summary>
            public float y;
        }

        public Input input = new Input();
        public class Input
        {
            /// <summary>
            /// active marks a drag in progress. keep is set by the touch handlers each frame and
            /// consumed by Message__Pivot__Input__Update.
            /// </summary>
            public bool active;

            public bool keep;

            public Position_Y position_Y = new Position_Y();
            public class Position_Y
            {
                /// <summary>
                /// pivot_Y is the scroll offset when the touch began, began is the touch Y at that
                /// moment, and Stationary is the latest touch Y.
                /// </summary>
                public float pivot_Y;
                public float began;
                public float Stationary;
            }

            public Voice voice = new Voice();
            /// <summary>
            /// While active is true, message_Id is the message whose clip was started from a tap.
            /// </summary>
            public class Voice
            {
                public bool active;

                public int message_Id;
            }
        }

        public _Layout _layout = new _Layout();
        public class _Layout
        {
            public Cloud cloud = new Cloud();
            public class Cloud
            {
                public readonly float interval = 2;

                public readonly float root_X = -91;

                public Content content = new Content();
                public class Content
                {
                    public readonly Vector2 pivot = new Vector2(6, -10);

                    public Name name = new Name();
                    public class Name
                    {
                        public readonly float interval__Network_State = 4;

                        public readonly float network_State__Width = 2.5f;
                    }

                    public Text text = new Text();
                    public class Text
                    {
                        public readonly float width_Max = 154;

                        public Height height = new Height();
                        public class Height
                        {
                            public readonly float per_Line = 7;
                        }

                        public readonly float offset_Ratio = 20;

                        public Voice voice = new Voice();
                        public class Voice
                        {
                            public readonly float width_Half = 5;

                            public readonly float interval__Text = 10;
                        }
                    }

                    public readonly float interval_Text_Date = 1;

                    public Date date = new Date();
                    public class Date
                    {
                        public readonly float offset_Ratio = 0.0375f;
                    }

                    public readonly float bottom_Height = 9;
                }

                public Bg bg = new Bg();
                public class Bg
                {
                    public readonly float arrow_Pivot_X = -1;

                    public readonly float corner_Offset = 1.5f;

                    public readonly float middle_Offset = 6;

                    public readonly float width_Offset = 12;
                }
            }

            public Collider collider = new Collider();
            public class Collider
            {
                public readonly float size_Y_Standard = 102;
            }

            public readonly float border_Height = 4;
        }

        public Sender sender = new Sender();
        public class Sender
        {
            /// <summary>
            /// Assigned in Init__Sender. Callers pass one of these values as the Sender of every
            /// added message.
            /// </summary>
            public int self;

            public int other;
        }

        public Type type = new Type();
        public class Type
        {
            public int text;

            public int voice;
        }
    }

    public _Slider _slider = new _Slider();
    public class _Slider
    {
        public Bg bg = new Bg();
        public class Bg
        {
            /// <summary>
            /// Track height, computed in Slider__Init from the screen height. button.height is
            /// recomputed by Scroll__Refresh__Size from the content-to-viewport ratio.
            /// </summary>
            public int height;

            public readonly int height_Standard = 81;
        }

        public Button button = new Button();
        public class Button
        {
            public int height;

            public readonly int height_Min = 4;
        }
    }

    public _Input_Field _input_Field = new _Input_Field();
    public class _Input_Field
    {
        /// <summary>
        /// Current typed text, cropped to _text.length characters by Input_Field__Text__Set. An
        /// empty string keeps the send button off.
        /// </summary>
        public string text;

        public Message message = new Message();
        public class Message
        {
            /// <summary>
            /// Mode of the input bar. It switches to voice when the voice button is pressed and
            /// back to text in Input_Field__Clear.
            /// </summary>
            public int type;
        }

        public readonly string _default = "Test";

        public _Text _text = new _Text();
        public class _Text
        {
            public readonly int length = 200;

            public Position_X position_X = new Position_X();
            public class Position_X
            {
                public readonly int voice = 15;
            }

            public _Color _color = new _Color();
            public class _Color
            {
                public readonly float standard = 201f / 255f;
            }

            public Record record = new Record();
            public class Record
            {
                /// <summary>
                /// Strings placed around the live seconds while recording.
                /// Input_Field__Voice__Start builds them for the current layout direction, and
                /// Input_Field__Voice__Timer__Refresh joins them with the timer.
                /// </summary>
                public string head;

                public string tail;

                public BB_Code bb_Code = new BB_Code();
                public class BB_Code
                {
                    public readonly string head = "[ff0000]";

                    public readonly string tail = "[c9c9c9]";
                }
            }
        }

        public Icon icon = new Icon();
        public class Icon
        {
            public Size size = new Size();
            public class Size
            {
                public readonly int recording = 6;

                public readonly Vector2 voice = new Vector2(9, 7);
            }
        }

        public _Sprite_Name _sprite_Name = new _Sprite_Name();
        public class _Sprite_Name
        {
            public readonly string recording = "UI_Chat_Recording";

            public Voice voice = new Voice();
            public class Voice
            {
                public readonly string idle = "UI_Chat_Voice_Message_Idle";

                public readonly string playing = "UI_Chat_Voice_Message_Playing";
            }
        }
    }

    public _Button_Voice _button_Voice = new _Button_Voice();
    public class _Button_Voice
    {
        public _Sprite_Name _sprite_Name = new _Sprite_Name();
        public class _Sprite_Name
        {
            public readonly string standard = "UI_Chat_Voice_Button_Standard";

            public readonly string close = "UI_Chat_Voice_Button_Close";
        }
    }

    public _Button_Send _button_Send = new _Button_Send();
    public class _Button_Send
    {
        public _Sprite_Name _sprite_Name = new _Sprite_Name();
        public class _Sprite_Name
        {
            public readonly string on = "UI_Menu_Account_Message_Send_On";

            public readonly string off = "UI_Menu_Account_Message_Send_Off";
        }
    }
    #endregion

    #region
    /// <summary>
    /// Must run before _Start or any message is added, because the sender and type ids it assigns
    /// are compared everywhere else.
    /// </summary>
    public void Init()
    {
        Init__Sender();
        Init__Type();
        Init__Microphone();
        Init__Text();
    }
        void Init__Sender()
        {
            // Both sender ids come from Order working on the same counter, which starts at -1.
            int a = -1;
            
            Order(ref a, ref _message.sender.self);
            Order(ref a, ref _message.sender.other);
        }

        void Init__Type()
        {
            int a = -1;
            
            Order(ref a, ref _message.type.text);
            Order(ref a, ref _message.type.voice);

            // The input bar starts in text mode.
            Set(ref _input_Field.message.type, _message.type.text);
        }

        /// <summary>
        /// Chooses the microphone index: 0 on mobile, 3 elsewhere. If fewer devices exist, the
        /// recording calls silently do nothing.
        /// </summary>
        void Init__Microphone()
        {
            if( Term_Platform_Mobile() )
            {
                Zero(ref _voice.record.device);
            }
            else
            {
                Set(ref _voice.record.device, 3);
            }
        }

        /// <summary>
        /// Only the English setting selects the alternate input-field prefix; every other language
        /// uses "00:".
        /// </summary>
        public void Init__Text()
        {
            if( Global.setting.language == _Language.type.english.id )
            {
                Set(ref _text.time_Start.input_Field, "00|:|");
            }
            else
            {
                Set(ref _text.time_Start.input_Field, "00:");
            }
        }

    /// <summary>
    /// Opens the chat screen. Instantiate must come before Setup, because Setup and the refresh
    /// methods it calls use cls without a null check.
    /// </summary>
    public void _Start()
    {
        mag.ui.gameplay.Enable(false);
        mag.ui.chat.Clear();
        mag.ui.message.Disable(_State.network.multiplayer.common.chat, true);

        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.chat);

        False(mag.ui.menu.common);

        mag.ui.Color__Chat();
        Setup();
        mag.sound.Tap();
    }
        /// <summary>
        /// Creates the panel only when Term__Instantiate reports a new object. Message__Init and
        /// Slider__Init then size the viewport, collider and track once for that panel.
        /// </summary>
        void Instantiate()
        {
            if( mag.ui.menu.Term__Instantiate(ref obj, prefab, "Chat") )
            {
                cls = obj.GetComponent<Network__Multiplayer__Chat__Prefab>();
                cls.Init();
                
                Message__Init();
                Slider__Init();
            }
        }

    /// <summary>
    /// Removes the panel component and object. The per-message clouds are destroyed separately, in
    /// Close.
    /// </summary>
    public void _Destory()
    {
        if( obj != null )
        {
            Destroy(cls);
            Destroy(obj);
        }
    }
        /// <summary>
        /// Stops any clip, destroys the shown clouds and the panel, and closes the menu. The
        /// history in messages is kept for the next opening.
        /// </summary>
        public void Close()
        {
            Voice__Audio__Stop();
            
            Message__Clear__Object();
            _Destory();
            
            mag.ui.menu.Close(true);
        }

        /// <summary>
        /// Empties the history only. Clouds that are already instantiated are not destroyed here.
        /// </summary>
        public void Clear()
        {
            messages.Clear();
        }

    /// <summary>
    /// Resets recording and input state and rebuilds the cloud view from the stored history. The
    /// voice button is shown only when Term_Multiplay_World is true, and the bottom bar is
    /// refreshed last.
    /// </summary>
    void Setup()
    {
        Voice__Clear();

        Input_Field__Clear();

        Message__Setup();

        Slider__Refresh__Enable();

        Active(cls.button__Voice__Root, mag.multi.Term_Multiplay_World());

        Bottom__Refresh();
    }

        /// <summary>
        /// Both sizes grow with the extra screen height. For example, on a screen 20 units taller
        /// than the standard, the collider Y size becomes 102 + 20 = 122, and display.height is the
        /// screen height minus 16.
        /// </summary>
        void Message__Init()
        {
            Set(ref _message.display.height, _Screen.height - _message.display.height_Offset);

            int a = _Screen.height - _Screen._height.standard;
            Collider_Size_Y(ref cls.message__Pivot__Collider, _message._layout.collider.size_Y_Standard + a);
        }

        /// <summary>
        /// Message__Clear drops the clouds and scroll state before Message__Start rebuilds them.
        /// The message list itself survives.
        /// </summary>
        void Message__Setup()
        {
            Message__Clear();
            Message__Start();
        }

        void Message__Start()
        {
            // The total height must be known first, because Message__Start__Object decides from it
            // whether to scroll to the bottom.
            Message__Height();
            Message__Start__Object();

            Message__No_Message__Refresh();
        }

        /// <summary>
        /// Centres middle__Root in the viewport and scrolls to the bottom when the content
        /// overflows, otherwise to 0. It then walks back from the newest message and creates clouds
        /// until the first one outside the viewport, which is enough because clouds are stacked in
        /// index order.
        /// </summary>
        void Message__Start__Object()
        {
            if( cls != null )
            {
                PosSetY(cls.middle__Root, _message.display.height / 2);
            }

            if( Term__Message__Pivot__Move() )
            {
                Message__Pivot__Max();
            }
            else
            {
                Message__Pivot__Set(0);
            }

            for( int a = messages.Count - 1; a >= 0; a-- )
            {
                if( !Term__Message__Display(a) )
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The id range is set back to -1 so that the next visible message starts a new range.
        /// Input and voice-tap flags are cleared so that no drag or playback state carries over.
        /// </summary>
        void Message__Clear()
        {
            Message__Clear__Object();

            Zero(ref _message.height);

            Set(ref _message.display._id.min, -1);
            Set(ref _message.display._id.max, -1);

            Zero(ref _message.pivot.y);

            False(ref _message.input.active);
            False(ref _message.input.keep);

            False(ref _message.input.voice.active);
        }

            void Message__Clear__Object()
            {
                if( messages.Count > 0 )
                {
                    for( int a = 0; a < messages.Count; a++ )
                    {
                        if( messages[a].obj != null )
                        {
                            Destroy(messages[a].cls);
                            Destroy(messages[a].obj);
                        }
                    }
                }
            }

            /// <summary>
            /// For example, if the last message ends at 150, the total height becomes 150 + 4 =
            /// 154.
            /// </summary>
            void Message__Height()
            {
                if( messages.Count > 0 )
                {
                    int a = messages.Count - 1;
                    float b = messages[a].y.end + _message._layout.border_Height;
                    Set(ref _message.height, b);
                }
                else
                {
                    Zero(ref _message.height);
                }
            }

            /// <summary>
            /// Shows the placeholder label only when the history is empty, and sets its text
            /// through Language_Set.
            /// </summary>
            void Message__No_Message__Refresh()
            {
                if( cls != null )
                {
                    if( messages.Count > 0 )
                    {
                        Active(cls.no_Message__Root, false);
                    }
                    else
                    {
                        Active(cls.no_Message__Root, true);
                        Language_Set(cls.no_Message__Text__Objs, ref cls.no_Message__Text__Labels, _text.no_Message);
                    }
                }
            }

        /// <summary>
        /// Formats the account date array as 12-hour time. The minute goes through
        /// String_Add_Length with length 2 and "0". Hour 12 and above is PM, and hours above 12
        /// drop by 12: hour 15 gives 3 with PM, hour 12 stays 12 with PM, and hour 0 stays 0 with
        /// AM.
        /// </summary>
        string Message__Date(int[] Date)
        {
            string a = string.Empty;
            
            String_Add_Length(ref a, Date[mag.account._dateTime._id.minute], 2, "0");

            int b = Date[mag.account._dateTime._id.hour];
            string c = "AM";
            if( b >= 12 )
            {
                Set(ref c, "PM");
                
                if( b > 12 )
                {
                    b = b - 12;
                }
            }

            return $"{b}:{a}{str_Spacebar}{c}";
        }

        /// <summary>
        /// Updates which clouds are shown after a scroll or an add, in four passes. The first two
        /// go from min downward and from max upward to pick up newly visible neighbours, each
        /// stopping at the first hidden one. The last two go from min upward and from max downward
        /// to drop clouds that left the viewport, each stopping at the first visible one. The loop
        /// bounds re-read min and max, which Term__Message__Display changes as it runs.
        /// </summary>
        void Message__Display__Refresh()
        {
            if( cls != null )
            {
                if( Term__Message__Display__Refresh() )
                {
                    for( int a = _message.display._id.min; a >= 0; a-- )
                    {
                        if( !Term__Message__Display(a) )
                        {
                            break;
                        }
                    }

                    for( int a = _message.display._id.max; a < messages.Count; a++ )
                    {
                        if( !Term__Message__Display(a) )
                        {
                            break;
                        }
                    }

                    for( int a = _message.display._id.min; a <= _message.display._id.max; a++ )
                    {
                        if( !Term__Message__Display(a) )
                        {
                            break;
                        }
                    }

                    for( int a = _message.display._id.max; a >= _message.display._id.min; a-- )
                    {
                        if( !Term__Message__Display(a) )
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True once at least one cloud has been recorded as shown.
        /// </summary>
        public bool Term__Message__Display__Refresh()
        {
            if( _message.display._id.min == -1 || _message.display._id.max == -1 )
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Returns whether message Id intersects the viewport and brings its cloud in line. A cloud
        /// entering the viewport is created, laid out and placed at -y.start under the scrolled
        /// pivot; one leaving is destroyed. Either way the id range is updated. A cloud that is
        /// already shown is not laid out again here.
        /// </summary>
        bool Term__Message__Display(int Id)
        {
            Message Message_ = messages[Id];

            if( Term__Message__Display_(Message_) )
            {
                True(ref Message_.is_Display);

                if( Message_.obj == null )
                {
                    Message__Instantiate(Id);
                    Message__Set(Message_);
                    PosSetY(Message_.cls.root, -Message_.y.start);
                }

                Message__Display__Id__Check(Id, Message_.is_Display);

                return true;
            }
            else
            {
                False(ref Message_.is_Display);

                Message__Destory(Id);

                Message__Display__Id__Check(Id, Message_.is_Display);

                return false;
            }
        }

            /// <summary>
            /// Checks the cloud against the window from pivot.y to pivot.y + _Screen.height, edges
            /// included. It is visible if either edge falls inside or if it covers the whole
            /// window. For example, with pivot 100 and screen height 320, a cloud from 90 to 110 is
            /// visible through its end, and one from 400 to 430 is not.
            /// </summary>
            bool Term__Message__Display_(Message Message_)
            {
                if( MyExtension.Inside_Equal(Message_.y.start, _message.pivot.y, _message.pivot.y + _Screen.height) )
                {
                    return true;
                }

                if( MyExtension.Inside_Equal(Message_.y.end, _message.pivot.y, _message.pivot.y + _Screen.height) )
                {
                    return true;
                }
                
                if( Message_.y.start <= _message.pivot.y && Message_.y.end >= _message.pivot.y + _Screen.height )
                {
                    return true;
                }

                return false;
            }

                /// <summary>
                /// A shown Id starts or widens the range. A hidden Id inside the range moves min up
                /// to the first message still displayed and max down to the last one.
                /// Message__Display__Id__Correct then keeps min no greater than max.
                /// </summary>
                void Message__Display__Id__Check(int Id, bool State)
                {
                    if( State )
                    {
                        if( !Term__Message__Display__Refresh() )
                        {
                            Set(ref _message.display._id.min, Id);
                            Set(ref _message.display._id.max, Id);
                        }
                        else
                        {
                            if( Id < _message.display._id.min )
                            {
                                Set(ref _message.display._id.min, Id);
                            }
                            
                            if( Id > _message.display._id.max )
                            {
                                Set(ref _message.display._id.max, Id);
                            }

                            Message__Display__Id__Correct();
                        }
                    }
                    else if( MyExtension.Inside_Equal(Id, _message.display._id.min, _message.display._id.max) )
                    {
                        for( int a = _message.display._id.min; a <= _message.display._id.max; a++ )
                        {
                            if( messages[a].is_Display )
                            {
                                Set(ref _message.display._id.min, a);

                                break;
                            }
                        }

                        for( int a = _message.display._id.max; a >= _message.display._id.min; a-- )
                        {
                            if( messages[a].is_Display )
                            {
                                Set(ref _message.display._id.max, a);

                                break;
                            }
                        }

                        Message__Display__Id__Correct();
                    }
                }

                    void Message__Display__Id__Correct()
                    {
                        if( _message.display._id.min > _message.display._id.max )
                        {
                            Set(ref _message.display._id.min, _message.display._id.max);
                        }
                    }

                /// <summary>
                /// The new cloud is parented to middle__Pivot, so it moves with the scroll offset.
                /// Nothing is created while the panel is missing.
                /// </summary>
                void Message__Instantiate(int Id)
                {
                    if( cls != null )
                    {
                        GameObject a = Instantiate(message_Prefab);
                        messages[Id].obj = a;
                        messages[Id].obj.name = "Message";
                        Parent(messages[Id].obj, cls.middle__Pivot);
                        ObjReset(messages[Id].obj);
                        messages[Id].cls = messages[Id].obj.GetComponent<Network__Multiplayer__Chat__Message__Prefab>();
                    }
                }

                void Message__Destory(int Id)
                {
                    if( messages[Id].obj != null )
                    {
                        Destroy(messages[Id].cls);
                        Destroy(messages[Id].obj);
                    }
                }

        /// <summary>
        /// Stores the offset and moves middle__Pivot, which shifts every shown cloud at once.
        /// </summary>
        void Message__Pivot__Set(float Y)
        {
            Set(ref _message.pivot.y, Y);

            if( cls != null )
            {
                PosSetY(cls.middle__Pivot, _message.pivot.y);
            }
        }

        /// <summary>
        /// Scrolls to the bottom. For example, with a content height of 500 and a viewport of 300,
        /// the offset becomes 200.
        /// </summary>
        void Message__Pivot__Max()
        {
            if( Term__Message__Pivot__Move() )
            {
                Message__Pivot__Set(_message.height - _message.display.height);
            }
        }
            /// <summary>
            /// Clamps a drag result into the scroll range. With a content height of 500 and a
            /// viewport of 300, 250 becomes 200 and -10 becomes 0.
            /// </summary>
            void Message__Pivot__Limit(ref float Position_Y)
            {
                float a = _message.height - _message.display.height;

                if( Position_Y > a )
                {
                    Set(ref Position_Y, a);
                }
                else if( Position_Y < 0 )
                {
                    Set(ref Position_Y, 0);
                }
            }

        /// <summary>
        /// The pivot moves and the slider is shown only when the content is taller than the
        /// viewport.
        /// </summary>
        bool Term__Message__Pivot__Move()
        {
            if( _message.height > _message.display.height )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A sender that matches neither id gets no layout.
        /// </summary>
        void Message__Set(Message Message_)
        {
            if( Message_.sender == _message.sender.self )
            {
                Message__Set__Self(Message_);
            }
            else if( Message_.sender == _message.sender.other )
            {
                Message__Set__Other(Message_);
            }
        }

            /// <summary>
            /// Lays out the local player's cloud as a mirror of Message__Set__Other by multiplying
            /// offsets by -direction. Each label gets `right` and 0 through Label_Language_Pivot,
            /// the name and date are coloured grey, the network indicator is hidden, and the
            /// background is green.
            /// </summary>
            void Message__Set__Self(Message Message_)
            {
                if( Message_.cls != null )
                {
                    Network__Multiplayer__Chat__Message__Prefab a = Message_.cls;
                    int m_Direction = Global.layout.direction;
                    int m_Reverse_Direction = right;

                    // root_X is -91, so with direction 1 the local cloud sits at x 91 while other
                    // players' clouds sit at -91.
                    PosSetX(a.root, _message._layout.cloud.root_X * -m_Direction);


                    // root - Content
                    PosSetX(a.content__Pivot, _message._layout.cloud.content.pivot.x * -m_Direction);
                    Label_Language_Pivot(a.content__Name__Obj, ref a.content__Name__Label, m_Reverse_Direction, 0);
                    Label_Text(ref a.content__Name__Label, Message_.user_Name);
                    Label_Color(ref a.content__Name__Label, _Palette._grey._40);
                    Active(a.content__Network_State__Root, false);
                    if( Message_.type == _message.type.text )
                    {
                        Active(a.content__Text__Standard__Root, true);
                        Active(a.content__Text__Voice__Root, false);

                        Label_Language_Pivot(a.content__Text__Standard__Text__Obj, ref a.content__Text__Standard__Text__Label, m_Reverse_Direction, 0);
                        Label_Text(ref a.content__Text__Standard__Text__Label, Message_.content);
                    }
                    else
                    {
                        Active(a.content__Text__Standard__Root, false);
                        Active(a.content__Text__Voice__Root, true);
                        
                        PosSetX(a.content__Text__Voice__Text__Root, 0);
                        Label_Language_Pivot(a.content__Text__Voice__Text__Obj, ref a.content__Text__Voice__Text__Label, m_Reverse_Direction, 0);
                        Label_Text(ref a.content__Text__Voice__Text__Label, Message_.content);

                        // The voice icon goes beyond the far side of the text. For example,
                        // text_Width 40 puts it at -(40 + 10) = -50 times direction.
                        float b = -(Message_.text.text_Width + _message._layout.cloud.content.text.voice.interval__Text);
                        PosSetX(a.content__Text__Voice__Icon__Root, b * m_Direction);
                        ScaleSetX(a.content__Text__Voice__Icon__Obj, m_Direction);
                        Message__Set__Voice__Icon(Message_);
                    }

                    // The date sits below the text, lowered by the text height plus
                    // interval_Text_Date (1).
                    PosSetY(a.content__Date__Root, -(Message_.text.height + _message._layout.cloud.content.interval_Text_Date));
                    Label_Language_Pivot(a.content__Date__Text__Obj, ref a.content__Date__Text__Label, m_Reverse_Direction, 0);
                    Label_Text(ref a.content__Date__Text__Label, Message_._date.text);
                    Label_Color(ref a.content__Date__Text__Label, _Palette._grey._40);


                    // root - bg
                    PosSetX(a.bg__Arrow__Pivot, _message._layout.cloud.bg.arrow_Pivot_X * -m_Direction);
                    ScaleSetX(a.bg__Arrow__Obj, -m_Direction);

                    PosSetX(a.bg__Top__Near__Obj, _message._layout.cloud.bg.corner_Offset * -m_Direction);
                    PosSetX(a.bg__Top__Far__Root, Message_.width * -m_Direction);
                    PosSetX(a.bg__Top__Far__Obj, -_message._layout.cloud.bg.corner_Offset * -m_Direction);
                    ScaleSetX(a.bg__Top__Far__Obj, -m_Direction);

                    PosSetY(a.bg__Bottom__Root, -Message_.height);

                    PosSetX(a.bg__Bottom__Near__Obj, _message._layout.cloud.bg.corner_Offset * -m_Direction);
                    ScaleSetX(a.bg__Bottom__Near__Obj, m_Direction);

                    PosSetX(a.bg__Bottom__Far__Root, Message_.width * -m_Direction);
                    PosSetX(a.bg__Bottom__Far__Obj, -_message._layout.cloud.bg.corner_Offset * -m_Direction);
                    ScaleSetX(a.bg__Bottom__Far__Obj, -m_Direction);

                    PosSetX(a.bg__Middle__Pivot, (Message_.width/2) * -m_Direction);
                    PosSetY(a.bg__Middle__Horizontal__Obj, -Message_.height);
                    // The sprite sizes are twice the layout values, with middle_Offset (6) taken
                    // off the inner axis. For example, width 50 and height 26 give a 100 by 46
                    // horizontal strip, a 94 by 52 vertical strip and a bottom strip 94 wide.
                    a.bg__Middle__Horizontal__Sprite.width = (int)(Message_.width*2);
                    a.bg__Middle__Horizontal__Sprite.height = (int)(Message_.height*2 - _message._layout.cloud.bg.middle_Offset);
                    a.bg__Middle__Vertical__Sprite.width = (int)(Message_.width*2 - _message._layout.cloud.bg.middle_Offset);
                    a.bg__Middle__Vertical__Sprite.height = (int)(Message_.height*2);

                    PosSetY(a.bg__Middle__Bottom__Obj, -Message_.height*2);
                    a.bg__Middle__Bottom__Sprite.width = (int)(Message_.width*2 - _message._layout.cloud.bg.middle_Offset);

                    Sprites_Color(ref a.bg__Sprites, _Palette._green.a._1);


                    // root - collider
                    if( Term__Message__Set__Collider(Message_) )
                    {
                        Active(a.collider__Root, true);
                        PosSet(a.collider__Root, -(Message_.width/2) * m_Direction, -(Message_.height/2));
                        Collider_Size(ref a.collider__Collider, Message_.width, Message_.height);
                    }
                    else
                    {
                        Active(a.collider__Root, false);
                    }
                }
            }

            /// <summary>
            /// Lays out another player's cloud with positive direction offsets. The label pivots
            /// use their defaults, the name is coloured by gender, the network indicator appears
            /// when logged in, and the background is white.
            /// </summary>
            void Message__Set__Other(Message Message_)
            {
                if( Message_.cls != null )
                {
                    Network__Multiplayer__Chat__Message__Prefab a = Message_.cls;
                    int m_Direction = Global.layout.direction;

                    PosSetX(a.root, _message._layout.cloud.root_X * m_Direction);


                    // root - Content
                    PosSetX(a.content__Pivot, _message._layout.cloud.content.pivot.x * m_Direction);
                    Label_Language_Pivot(a.content__Name__Obj, ref a.content__Name__Label);
                    Label_Text(ref a.content__Name__Label, Message_.user_Name);
                    // A gender value outside the three known ids leaves the name label colour as
                    // it was.
                    if( Message_.gender == _User.gender._id.male )
                    {
                        Label_Color(ref a.content__Name__Label, _Palette._blue.a._2);
                    }
                    else if( Message_.gender == _User.gender._id.female )
                    {
                        Label_Color(ref a.content__Name__Label, _Palette._pink.a._2);
                    }
                    else if( Message_.gender == _User.gender._id.unknown )
                    {
                        Label_Color(ref a.content__Name__Label, _Palette._orange.b._3);
                    }

                    // The indicator is placed after the name. For example, name text_Width 30 puts
                    // it at (30 + 4) times direction.
                    if( Message_.is_Logined )
                    {
                        Active(a.content__Network_State__Root, true);
                        
                        float b = (Message_.name.text_Width + _message._layout.cloud.content.name.interval__Network_State) * m_Direction;
                        PosSetX(a.content__Network_State__Root, b);
                    }
                    else
                    {
                        Active(a.content__Network_State__Root, false);
                    }

                    if( Message_.type == _message.type.text )
                    {
                        Active(a.content__Text__Standard__Root, true);
                        Active(a.content__Text__Voice__Root, false);

                        Label_Language_Pivot(a.content__Text__Standard__Text__Obj, ref a.content__Text__Standard__Text__Label);
                        Label_Text(ref a.content__Text__Standard__Text__Label, Message_.content);
                    }
                    else
                    {
                        Active(a.content__Text__Standard__Root, false);
                        Active(a.content__Text__Voice__Root, true);

                        // The icon is placed at 5 and the text at 5 + 10 = 15 from the content
                        // pivot, both times direction.
                        PosSetX(a.content__Text__Voice__Icon__Root, _message._layout.cloud.content.text.voice.width_Half * m_Direction);
                        ScaleSetX(a.content__Text__Voice__Icon__Obj, m_Direction);
                        Message__Set__Voice__Icon(Message_);

                        PosSetX(a.content__Text__Voice__Text__Root, (_message._layout.cloud.content.text.voice.width_Half + _message._layout.cloud.content.text.voice.interval__Text) * m_Direction);
                        Label_Language_Pivot(a.content__Text__Voice__Text__Obj, ref a.content__Text__Voice__Text__Label);
                        Label_Text(ref a.content__Text__Voice__Text__Label, Message_.content);
                    }

                    PosSetY(a.content__Date__Root, -(Message_.text.height + _message._layout.cloud.content.interval_Text_Date));
                    Label_Language_Pivot(a.content__Date__Text__Obj, ref a.content__Date__Text__Label);
                    Label_Text(ref a.content__Date__Text__Label, Message_._date.text);
                    Label_Color(ref a.content__Date__Text__Label, _Palette._grey._30);


                    // root - bg
                    PosSetX(a.bg__Arrow__Pivot, _message._layout.cloud.bg.arrow_Pivot_X * m_Direction);
                    ScaleSetX(a.bg__Arrow__Obj, m_Direction);

                    PosSetX(a.bg__Top__Near__Obj, _message._layout.cloud.bg.corner_Offset * m_Direction);
                    PosSetX(a.bg__Top__Far__Root, Message_.width * m_Direction);
                    PosSetX(a.bg__Top__Far__Obj, -_message._layout.cloud.bg.corner_Offset * m_Direction);
                    ScaleSetX(a.bg__Top__Far__Obj, m_Direction);

                    PosSetY(a.bg__Bottom__Root, -Message_.height);

                    PosSetX(a.bg__Bottom__Near__Obj, _message._layout.cloud.bg.corner_Offset * m_Direction);
                    ScaleSetX(a.bg__Bottom__Near__Obj, -m_Direction);

                    PosSetX(a.bg__Bottom__Far__Root, Message_.width * m_Direction);
                    PosSetX(a.bg__Bottom__Far__Obj, -_message._layout.cloud.bg.corner_Offset * m_Direction);
                    ScaleSetX(a.bg__Bottom__Far__Obj, m_Direction);

                    PosSetX(a.bg__Middle__Pivot, (Message_.width/2) * m_Direction);
                    PosSetY(a.bg__Middle__Horizontal__Obj, -Message_.height);
                    a.bg__Middle__Horizontal__Sprite.width = (int)(Message_.width*2);
                    a.bg__Middle__Horizontal__Sprite.height = (int)(Message_.height*2 - _message._layout.cloud.bg.middle_Offset);
                    a.bg__Middle__Vertical__Sprite.width = (int)(Message_.width*2 - _message._layout.cloud.bg.middle_Offset);
                    a.bg__Middle__Vertical__Sprite.height = (int)(Message_.height*2);

                    PosSetY(a.bg__Middle__Bottom__Obj, -Message_.height*2);
                    a.bg__Middle__Bottom__Sprite.width = (int)(Message_.width*2 - _message._layout.cloud.bg.middle_Offset);

                    Sprites_Color(ref a.bg__Sprites, _Palette.white);


                    // root - collider
                    if( Term__Message__Set__Collider(Message_) )
                    {
                        Active(a.collider__Root, true);
                        PosSet(a.collider__Root, (Message_.width/2) * m_Direction, -(Message_.height/2));
                        Collider_Size(ref a.collider__Collider, Message_.width, Message_.height);
                    }
                    else
                    {
                        Active(a.collider__Root, false);
                    }
                }
            }

                /// <summary>
                /// Switches the icon between the playing and idle sprites according to is_Playing.
                /// It does nothing while the cloud is not instantiated.
                /// </summary>
                void Message__Set__Voice__Icon(Message Message_)
                {
                    if( Message_.cls != null )
                    {
                        Network__Multiplayer__Chat__Message__Prefab a = Message_.cls;

                        if( Message_.voice.is_Playing )
                        {
                            Sprite_Refresh(ref a.content__Text__Voice__Icon__Sprite, _input_Field._sprite_Name.voice.playing);
                        }
                        else
                        {
                            Sprite_Refresh(ref a.content__Text__Voice__Icon__Sprite, _input_Field._sprite_Name.voice.idle);
                        }
                    }
                }

            /// <summary>
            /// Only voice messages whose clip has not been evicted get a collider, so text clouds
            /// and obsolete voice clouds cannot be tapped.
            /// </summary>
            bool Term__Message__Set__Collider(Message Message_)
            {
                if( Message_.type == _message.type.voice && Message_.voice.is_Obsolete == false )
                {
                    return true;
                }
                
                return false;
            }

        /// <summary>
        /// Appends a text message and measures it. Message__Add__Name and Message__Add__Date use
        /// the date measuring label, while Message__Add__Text__Height leaves the content in the
        /// text measuring label, which the width step then reuses; reordering these calls would
        /// measure the wrong string. is_Obsolete is set so that text clouds never get a collider.
        /// </summary>
        void Message__Add__Text(int Sender, string User_Name, int Gender, bool Is_Logined, string Content)
        {
            messages.Add(new Message());
            int a = Last(messages.Count);

            Set(ref messages[a].sender, Sender);
            Set(ref messages[a].user_Name, Message__Add__User_Name(Sender, User_Name));
            Set(ref messages[a].gender, Gender);
            Set(ref messages[a].is_Logined, Is_Logined);
            Set(ref messages[a].type, _message.type.text);
            Set(ref messages[a].content, Content);

            True(ref messages[a].voice.is_Obsolete);
            False(ref messages[a].voice.is_Playing);

            Message__Add__Name(messages[a]);
            Message__Add__Date(messages[a]);
            Message__Add__Position_Y__Start(a);
            Message__Add__Text__Height(messages[a]);

            // Text taller than one line (per_Line 7) wraps at width_Max, so its width is 154.
            // Single-line text takes its natural width divided by 20: a natural width of 200 gives
            // 10.
            if( messages[a].text.height > _message._layout.cloud.content.text.height.per_Line )
            {
                Set(ref messages[a].text.text_Width, _message._layout.cloud.content.text.width_Max);
            }
            else
            {
                mag.ui.measure__Chat__Text__Label.overflowMethod = UILabel.Overflow.ResizeFreely;
                mag.ui.measure__Chat__Text__Label.AssumeNaturalSize();
                Set(ref messages[a].text.text_Width, mag.ui.measure__Chat__Text__Label.width / _message._layout.cloud.content.text.offset_Ratio);
            }

            Set(ref messages[a].text.width, messages[a].text.text_Width);
            Message__Add__Size(messages[a]);
            Message__Add__Display();
        }

        /// <summary>
        /// Appends a voice message whose content joins voice_Message and the time prefix plus
        /// Second in layout order. The width adds the icon half-width and gap, so text_Width 60
        /// gives 60 + 5 + 10 = 75. The sample is stored after the layout, keyed by the new index.
        /// </summary>
        public void Message__Add__Voice(int Sender, string User_Name, int Gender, bool Is_Logined, float[] Voice, string Second)
        {
            int a = Global.layout.direction;

            messages.Add(new Message());
            int b = Last(messages.Count);

            Set(ref messages[b].sender, Sender);
            Set(ref messages[b].user_Name, Message__Add__User_Name(Sender, User_Name));
            Set(ref messages[b].gender, Gender);
            Set(ref messages[b].is_Logined, Is_Logined);
            Set(ref messages[b].type, _message.type.voice);
            string c = $"{_text.time_Start.message}{Second}";

            string e = String_Combine_Layout_Direction(_text.voice_Message, str_Spacebar_Double, c);
            Set(ref messages[b].content, e);

            False(ref messages[b].voice.is_Obsolete);
            False(ref messages[b].voice.is_Playing);

            Message__Add__Name(messages[b]);
            Message__Add__Date(messages[b]);
            Message__Add__Position_Y__Start(b);
            Message__Add__Text__Height(messages[b]);

            // The text measuring label still holds the content set by Message__Add__Text__Height.
            // Switching it to free resizing gives its one-line width.
            mag.ui.measure__Chat__Text__Label.overflowMethod = UILabel.Overflow.ResizeFreely;
            mag.ui.measure__Chat__Text__Label.AssumeNaturalSize();
            Set(ref messages[b].text.text_Width, mag.ui.measure__Chat__Text__Label.width / _message._layout.cloud.content.text.offset_Ratio);

            float d = messages[b].text.text_Width + _message._layout.cloud.content.text.voice.width_Half + _message._layout.cloud.content.text.voice.interval__Text;
            Set(ref messages[b].text.width, d);
            Message__Add__Size(messages[b]);
            Message__Add__Display();

            Voice__Add(b, Voice);
        }

            /// <summary>
            /// Local messages always show the _text.me string, whatever User_Name holds.
            /// </summary>
            string Message__Add__User_Name(int Sender, string User_Name)
            {
                string a = string.Empty;

                if( Sender == _message.sender.self )
                {
                    Set(ref a, _text.me);
                }
                else
                {
                    Set(ref a, User_Name);
                }

                return a;
            }

            /// <summary>
            /// Measures the name with the date label and scales it by 0.0375. Other players who are
            /// logged in get the indicator gap and half its width added: 4 + 1.25 = 5.25 more.
            /// </summary>
            void Message__Add__Name(Message Message_)
            {
                Label_Text(ref mag.ui.measure__Chat__Date__Label, Message_.user_Name);
                mag.ui.measure__Chat__Date__Label.AssumeNaturalSize();
                Set(ref Message_.name.text_Width, mag.ui.measure__Chat__Date__Label.width * _message._layout.cloud.content.date.offset_Ratio);
                
                if( Term__Message__Add__Name__Logined(Message_.sender, Message_.is_Logined) )
                {
                    float a = (Message_.name.text_Width + _message._layout.cloud.content.name.interval__Network_State) + (_message._layout.cloud.content.name.network_State__Width/2);
                    Set(ref Message_.name.width, a);
                }
                else
                {
                    Set(ref Message_.name.width, Message_.name.text_Width);
                }
            }

                bool Term__Message__Add__Name__Logined(int Sender, bool Is_Logined)
                {
                    if( Sender == _message.sender.other && Is_Logined == true )
                    {
                        return true;
                    }

                    return false;
                }

            /// <summary>
            /// The time is taken from the system clock when the message is added, so a rebuilt view
            /// keeps the original time.
            /// </summary>
            void Message__Add__Date(Message Message_)
            {
                int[] a = new int[mag.account._dateTime._id.number];
                a = mag.account.DateTime__System_To_Array();
                Set(ref Message_._date.text, Message__Date(a));
                Label_Text(ref mag.ui.measure__Chat__Date__Label, Message_._date.text);
                mag.ui.measure__Chat__Date__Label.AssumeNaturalSize();
                Set(ref Message_._date.width, mag.ui.measure__Chat__Date__Label.width * _message._layout.cloud.content.date.offset_Ratio);
            }

            /// <summary>
            /// The first cloud starts at border_Height (4), and each later one starts 2 below the
            /// previous end: a previous end of 30 gives a start of 32.
            /// </summary>
            void Message__Add__Position_Y__Start(int Id)
            {
                if( Id == 0 )
                {
                    Set(ref messages[Id].y.start, _message._layout.border_Height);
                }
                else
                {
                    int a = Id - 1;
                    Set(ref messages[Id].y.start, messages[a].y.end + _message._layout.cloud.interval);
                }
            }

            /// <summary>
            /// Wraps the content at 154 × 20 = 3080 label units and divides the resulting label
            /// height by 20. A label height of 140 therefore gives 7, which is one line under
            /// per_Line.
            /// </summary>
            void Message__Add__Text__Height(Message Message_)
            {
                mag.ui.measure__Chat__Text__Label.overflowMethod = UILabel.Overflow.ResizeHeight;
                mag.ui.measure__Chat__Text__Label.width = (int)(_message._layout.cloud.content.text.width_Max * _message._layout.cloud.content.text.offset_Ratio);
                Label_Text(ref mag.ui.measure__Chat__Text__Label, Message_.content);
                mag.ui.measure__Chat__Text__Label.MarkAsChanged();
                Set(ref Message_.text.height, mag.ui.measure__Chat__Text__Label.height / _message._layout.cloud.content.text.offset_Ratio);
            }

            /// <summary>
            /// Sets width to the widest of text, name and date plus 12, and height to 10 + text
            /// height + 9, truncated to an integer. For example, a text height of 7 gives a height
            /// of 26, and a start of 4 gives an end of 30.
            /// </summary>
            void Message__Add__Size(Message Message_)
            {
                float a = Message_.text.width;
                if( Message_.name.width > a )
                {
                    Set(ref a, Message_.name.width);
                }
                if( Message_._date.width > a )
                {
                    Set(ref a, Message_._date.width);
                }

                Set(ref Message_.width, a + _message._layout.cloud.bg.width_Offset);

                float b = _message._layout.cloud.content.pivot.y;
                b = b * -1;
                
                int c = (int)(b + Message_.text.height + _message._layout.cloud.content.bottom_Height);
                Set(ref Message_.height, c);

                Set(ref Message_.y.end, Message_.y.start + Message_.height);
            }

            /// <summary>
            /// Does nothing while the panel is closed; _Start rebuilds everything later. When no
            /// range exists yet, the new message is checked first. If the new message is visible at
            /// the current offset the view jumps to the bottom, so a list scrolled away from the
            /// end stays where it is. The shown clouds, placeholder and slider are then refreshed.
            /// </summary>
            void Message__Add__Display()
            {
                if( cls != null )
                {
                    Message__Height();
                    int a = messages.Count - 1;
                    
                    if( !Term__Message__Display__Refresh() )
                    {
                        Term__Message__Display(a);
                    }

                    if( Term__Message__Display_(messages[a]) )
                    {
                        Message__Pivot__Max();
                    }

                    Message__Display__Refresh();

                    Message__No_Message__Refresh();

                    Slider__Refresh__Enable();
                }
            }

        /// <summary>
        /// Marks an evicted clip's message as obsolete and shows the obsolete text. The cloud
        /// widens only if the new text is wider than the old text, the name and the date; its
        /// height and y stay the same, so the clouds below do not move. A shown cloud is laid out
        /// again. Nothing happens while the panel is not instantiated.
        /// </summary>
        void Message__Voice__Obsolete(int Id)
        {
            if( cls != null )
            {
                True(ref messages[Id].voice.is_Obsolete);
                False(ref messages[Id].voice.is_Playing);

                Set(ref messages[Id].content, _text.voice_Message_Obsolete);

                Label_Text(ref mag.ui.measure__Chat__Text__Label, messages[Id].content);
                mag.ui.measure__Chat__Text__Label.overflowMethod = UILabel.Overflow.ResizeFreely;
                mag.ui.measure__Chat__Text__Label.AssumeNaturalSize();
                Set(ref messages[Id].text.text_Width, mag.ui.measure__Chat__Text__Label.width / _message._layout.cloud.content.text.offset_Ratio);

                float a = messages[Id].text.text_Width + _message._layout.cloud.content.text.voice.width_Half + _message._layout.cloud.content.text.voice.interval__Text;
                float b = messages[Id].text.width;

                Set(ref messages[Id].text.width, a);

                if( messages[Id].text.width > b && messages[Id].text.width > messages[Id].name.width && messages[Id].text.width > messages[Id]._date.width )
                {
                    Set(ref messages[Id].width, messages[Id].text.width + _message._layout.cloud.bg.width_Offset);
                }

                if( messages[Id].is_Display )
                {
                    Message__Set(messages[Id]);
                }
            }
        }

    /// <summary>
    /// Per-frame update for scrolling and for voice playback end.
    /// </summary>
    public void Message__Input__Update()
    {
        // Message
        Message__Pivot__Input__Update();

        // Voice
        Message__Voice__Input__Update();
    }

        /// <summary>
        /// Starts a drag only when the list can scroll, remembering the offset and the touch Y at
        /// the start.
        /// </summary>
        public void Message__Pivot__Input__Began(float Position_Y)
        {
            if( Term__Message__Pivot__Move() )
            {
                True(ref _message.input.active);
                True(ref _message.input.keep);

                Set(ref _message.input.position_Y.pivot_Y, _message.pivot.y);
                Set(ref _message.input.position_Y.began, Position_Y);
                Set(ref _message.input.position_Y.Stationary, Position_Y);
            }
        }

        /// <summary>
        /// Keeps the drag alive for this frame and records the current touch Y.
        /// </summary>
        public void Message__Pivot__Input__Stationary(float Position_Y)
        {
            if( Term__Message__Pivot__Move() )
            {
                True(ref _message.input.keep);

                Set(ref _message.input.position_Y.Stationary, Position_Y);
            }
        }

        /// <summary>
        /// The new offset is the start offset minus the finger travel. For example, 120 - (300 -
        /// 260) = 80, then clamped. keep is cleared here, so a frame without a Stationary call ends
        /// the drag on the next update. The clouds and slider are refreshed only when the offset
        /// actually changed.
        /// </summary>
        public void Message__Pivot__Input__Update()
        {
            if( _message.input.keep )
            {
                float a = _message.pivot.y;
                float b = _message.input.position_Y.pivot_Y - (_message.input.position_Y.began - _message.input.position_Y.Stationary);
                Message__Pivot__Limit(ref b);
                Message__Pivot__Set(b);

                False(ref _message.input.keep);

                if( b != a )
                {
                    Message__Display__Refresh();
                    Scroll__Refresh__Position();
                }
            }
            else
            {
                False(ref _message.input.active);
            }
        }

        /// <summary>
        /// Handles a tap on a voice cloud. Tapping a message while nothing is playing, or a
        /// different message, starts that message's clip; tapping the playing one again stops it.
        /// The clip is looked up by id in voices. If it is missing, nothing plays and the next
        /// Message__Voice__Input__Update clears the playing state because the source is idle.
        /// </summary>
        public void Message__Voice__Input__Began(int Id)
        {
            if( Term__Message__Voice__Play(Id) )
            {
                True(ref _message.input.voice.active);
                Set(ref _message.input.voice.message_Id, Id);
                True(ref messages[Id].voice.is_Playing);
                if( messages[Id].is_Display )
                {
                    Message__Set__Voice__Icon(messages[Id]);
                }

                Voice__Audio__Stop();
                for( int a = 0; a < voices.Count; a++ )
                {
                    if( voices[a].id == Id )
                    {
                        Voice__Audio__Set(voices[a].sample);
                        audio_Source.Play();

                        break;
                    }
                }
            }
            else if( Term__Message__Voice__Stop(Id) )
            {
                Message__Voice__Stop();
            }

            mag.sound.Tap();
        }

            /// <summary>
            /// True when nothing was started by a tap, or the tap is on a different message.
            /// </summary>
            bool Term__Message__Voice__Play(int Id)
            {
                if( _message.input.voice.active == false )
                {
                    return true;
                }
                
                if( _message.input.voice.message_Id != Id )
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// True only when the tapped message is the one currently playing.
            /// </summary>
            bool Term__Message__Voice__Stop(int Id)
            {
                if( _message.input.voice.active == true && _message.input.voice.message_Id == Id )
                {
                    return true;
                }

                return false;
            }

        /// <summary>
        /// Detects the natural end of a tapped clip and resets the message state and icon without
        /// touching the audio source.
        /// </summary>
        public void Message__Voice__Input__Update()
        {
            if( _message.input.voice.active == true )
            {
                if( audio_Source.isPlaying == false )
                {
                    Message__Voice__Stop_();
                }
            }
        }

            /// <summary>
            /// Message__Voice__Stop_ resets only the state and icon; this method also halts the
            /// audio source.
            /// </summary>
            void Message__Voice__Stop()
            {
                Message__Voice__Stop_();
                Voice__Audio__Stop();
            }

                void Message__Voice__Stop_()
                {
                    int a = _message.input.voice.message_Id;
                    False(ref _message.input.voice.active);
                    False(ref messages[a].voice.is_Playing);
                    if( messages[a].is_Display )
                    {
                        Message__Set__Voice__Icon(messages[a]);
                    }
                }

        /// <summary>
        /// Messages from users not found among the guests are ignored. When the chat screen is not
        /// the current state, the text is also passed to mag.ui.chat.Add.
        /// </summary>
        public void Message__Receive__Text(string User, string Text)
        {
            int a = 0;
            if( mag.guest.Term_Have_Guest(ref a, User) )
            {
                string b = mag.guest.guests[a].account.user_Name;
                int c = mag.guest.guests[a].account.gender;
                bool d = mag.guest.guests[a].account.is_Logined;

                Message__Add__Text(_message.sender.other, b, c, d, Text);

                if( !mag.main.Term__State(_State.network.multiplayer.common.chat) )
                {
                    mag.ui.chat.Add(b, c, Text);
                }
            }
        }

        /// <summary>
        /// Adds the voice message like Message__Receive__Text and, when auto play is on, stops the
        /// current audio and plays a non-empty incoming clip. Auto play does not set the tap
        /// playback state, so no cloud shows the playing icon for it.
        /// </summary>
        public void Message__Receive__Voice(string User, float[] Voice, string Second)
        {
            int a = 0;
            if( mag.guest.Term_Have_Guest(ref a, User) )
            {
                string b = mag.guest.guests[a].account.user_Name;
                int c = mag.guest.guests[a].account.gender;
                bool d = mag.guest.guests[a].account.is_Logined;

                Message__Add__Voice(_message.sender.other, b, c, d, Voice, Second);

                if( !mag.main.Term__State(_State.network.multiplayer.common.chat) )
                {
                    string e = $"{_text.voice_Message}{str_Spacebar}{str_Spacebar}{_text.time_Start.message}{Second}";
                    mag.ui.chat.Add(b, c, e);
                }

                if( Global.setting.multiplayer.voice_Auto_Play )
                {
                    Voice__Audio__Stop();

                    if( Voice.Length > 0 )
                    {
                        Voice__Audio__Set(Voice);
                        audio_Source.Play();
                    }
                }
            }
        }
    #endregion

    #region
    /// <summary>
    /// The track grows with the extra screen height. For example, 20 extra units give a track of
    /// 101, a middle sprite of 100 and caps at plus and minus 50.
    /// </summary>
    void Slider__Init()
    {
        int a = _Screen.height - _Screen._height.standard;
        Set(ref _slider.bg.height, _slider.bg.height_Standard + a);

        int height = _slider.bg.height - 1;
        cls.slider__Bg__Sprite__Middle__Sprite.height = height;
        float b = (float)height / 2;
        PosSetY(cls.slider__Bg__Sprite__Top__Obj, b);
        PosSetY(cls.slider__Bg__Sprite__Bottom__Obj, -b);
    }

        /// <summary>
        /// Shows and sizes the slider only when the content overflows the viewport; otherwise it is
        /// hidden.
        /// </summary>
        void Slider__Refresh__Enable()
        {
            if( cls != null )
            {
                if( Term__Message__Pivot__Move() )
                {
                    Active(cls.slider__Root, true);
                    Scroll__Refresh__Size();
                    Scroll__Refresh__Position();
                }
                else
                {
                    Active(cls.slider__Root, false);
                }
            }
        }

            /// <summary>
            /// The button height is proportional to the share of content that is visible. For
            /// example, 81 × 300 / 600 gives 40, and results below 4 are raised to 4.
            /// </summary>
            void Scroll__Refresh__Size()
            {
                int height = (int)(_slider.bg.height * (_message.display.height / _message.height));
                if( height < _slider.button.height_Min )
                {
                    Set(ref height, _slider.button.height_Min);
                }

                Set(ref _slider.button.height, height);

                height = _slider.button.height - 1;
                cls.slider__Button__Sprite__Middle__Sprite.height = height;
                float a = (float)height / 2;
                PosSetY(cls.slider__Button__Sprite__Top__Obj, a);
                PosSetY(cls.slider__Button__Sprite__Bottom__Obj, -a);
            }

            /// <summary>
            /// Maps the offset to a button Y between +travel/2 and -travel/2. For example, a track
            /// of 81 with a button of 21 gives a travel of 60: offset 0 puts the button at 30, and
            /// the maximum offset puts it at -30.
            /// </summary>
            void Scroll__Refresh__Position()
            {
                if( _message.height > _message.display.height )
                {
                    float a = _slider.bg.height - _slider.button.height;
                    float b = _message.height - _message.display.height;

                    float c = (_message.pivot.y / b);
                    float d = (a / 2) - (a * c);

                    PosSetY(cls.slider__Button__Root, d);
                }
            }
    #endregion

    #region
    /// <summary>
    /// Builds a one-channel, non-streamed clip at the recording rate, sized to the sample count,
    /// and assigns it to the source. An empty array leaves the previous clip in place.
    /// </summary>
    public void Voice__Audio__Set(float[] Sample)
    {
        if( Sample.Length > 0 )
        {
            _voice.audio = AudioClip.Create("Clip", Sample.Length, 1, _voice.record.frequency, false, false);

            _voice.audio.SetData(Sample, 0);

            audio_Source.clip = _voice.audio;
        }
    }

        /// <summary>
        /// Stops the source only when it is playing.
        /// </summary>
        public void Voice__Audio__Stop()
        {
            if( audio_Source.isPlaying )
            {
                audio_Source.Stop();
            }
        }

    /// <summary>
    /// Asks for microphone permission when it is missing, without waiting for the answer. Any
    /// running recording is stopped first, which also turns it into a playback clip. The new
    /// recording is non-looping, three seconds long, at 8000 Hz.
    /// </summary>
    public void Voice__Record__Start()
    {
        if( Permission.HasUserAuthorizedPermission(Permission.Microphone) == false )
        {
            Permission.RequestUserPermission(Permission.Microphone);
        }

        if( Microphone.devices.Length > _voice.record.device )
        {
            Voice__Record__Stop();

            _voice.audio = Microphone.Start(Microphone.devices[_voice.record.device], false, (int)_voice.record.time_Limit, _voice.record.frequency);
        }
    }

        /// <summary>
        /// Reads the capture position before ending the recording, copies that many samples out of
        /// the clip, applies volume_Ratio and makes the result the playback clip. For example, 1.5
        /// seconds gives 12000 samples. A position of 0 leaves sample as it was.
        /// </summary>
        public void Voice__Record__Stop()
        {
            if( Microphone.devices.Length > _voice.record.device )
            {
                if( Microphone.IsRecording(Microphone.devices[_voice.record.device]) )
                {
                    Set(ref _voice.record.position, Microphone.GetPosition(Microphone.devices[_voice.record.device]));
                    Microphone.End(Microphone.devices[_voice.record.device]);

                    if( _voice.record.position > 0 )
                    {
                        _voice.record.sample = new float[_voice.record.position];

                        _voice.audio.GetData(_voice.record.sample, 0);

                        for( int a = 0; a < _voice.record.sample.Length; a++ )
                        {
                            _voice.record.sample[a] = _voice.record.sample[a] * _voice.record.volume_Ratio;
                        }

                        Voice__Audio__Set(_voice.record.sample);
                    }
                }
            }
        }

        /// <summary>
        /// Sends only when the stop captured at least one sample.
        /// </summary>
        public void Voice__Record__Stop_And_Send()
        {
            if( Microphone.devices.Length > _voice.record.device )
            {
                Voice__Record__Stop();

                if( _voice.record.position > 0 )
                {
                    Voice__Send();
                }
            }
        }

        /// <summary>
        /// Keeps at most five clips. When the list is full, the oldest one (index 0) is marked
        /// obsolete and removed before the new clip is copied in under Message_Id.
        /// </summary>
        void Voice__Add(int Message_Id, float[] Voice_)
        {
            if( voices.Count >= _voice.reserve.number )
            {
                int b = 0;
                Message__Voice__Obsolete(voices[b].id);
                voices.RemoveAt(b);
            }

            voices.Add(new Voice());
            int a = voices.Count - 1;

            Set(ref voices[a].id, Message_Id);

            voices[a].sample = new float[Voice_.Length];
            Sets(ref voices[a].sample, Voice_);
        }

        /// <summary>
        /// Adds the local voice message with the elapsed whole seconds. When Term_Have_Guest(0) is
        /// true, it also sends the same sample and seconds, with the player name, to the other
        /// players through a Photon RPC named Receive__Voice.
        /// </summary>
        void Voice__Send()
        {
            string b = string.Empty;
            String_Add_Length(ref b, (int)_voice.record.timer, 2, "0");

            Message__Add__Voice(_message.sender.self, string.Empty, 0, false, _voice.record.sample, b);

            if( mag.guest.Term_Have_Guest(0) )
            {
                mag.multi.world.transfer.photonView.RPC("Receive__Voice", PhotonTargets.Others, PhotonNetwork.playerName, _voice.record.sample, b);
            }
        }
        

        /// <summary>
        /// Clears both recording flags without touching the microphone.
        /// </summary>
        void Voice__Clear()
        {
            False(ref _voice.record.active);
            False(ref _voice.record.keep);
        }
    #endregion

    #region
    /// <summary>
    /// Refreshes the voice button, input bar and send button, all of which depend on the input
    /// mode.
    /// </summary>
    void Bottom__Refresh()
    {
        Button__Voice__Refresh();
        Input_Field__Refresh();
        Button__Send__Refresh();
    }

        /// <summary>
        /// Shows the standard sprite in text mode and the close sprite in voice mode, where
        /// pressing the button leaves voice mode.
        /// </summary>
        void Button__Voice__Refresh()
        {
            if( _input_Field.message.type == _message.type.text )
            {
                Sprite_Refresh(ref cls.button__Voice__Sprite, _button_Voice._sprite_Name.standard);
            }
            else
            {
                Sprite_Refresh(ref cls.button__Voice__Sprite, _button_Voice._sprite_Name.close);
            }
        }

    /// <summary>
    /// Runs once the keyboard reports done. Accepted input is stripped of special characters;
    /// otherwise the text is emptied. Control then returns to the previous main state.
    /// </summary>
    public void Input_Field__Keyboard__Update()
    {
        if( mag.ui.keyboard.done )
        {
            if( mag.ui.Term__Keyboard__Inputted() )
            {
                string a = String_Special_Character_Remove(mag.ui.keyboard.text, false);
                Input_Field__Text__Set(a);
            }
            else
            {
                Input_Field__Text__Set(string.Empty);
            }

            mag.main.State__Set__Prev();
        }
    }

        /// <summary>
        /// Refreshes only on change. The text is cropped to 200 characters before it is stored.
        /// </summary>
        void Input_Field__Text__Set(string Text)
        {
            string a = Text;
            if( _input_Field.text != a )
            {
                String_Crop_Tail(ref a, _input_Field._text.length);
                
                Set(ref _input_Field.text, a);

                Input_Field__Refresh();
                Button__Send__Refresh();
            }
        }

        /// <summary>
        /// Builds the parts of the recording label once, with the total (time_Limit) embedded in
        /// the tail for `right` and in the head otherwise. The live seconds are inserted between
        /// them by Input_Field__Voice__Timer__Refresh.
        /// </summary>
        void Input_Field__Voice__Start()
        {
            int m_Direction = Global.layout.direction;

            string b = string.Empty;
            String_Add_Length(ref b, (int)mag.multi.chat._voice.record.time_Limit, 2, "0");

            if( m_Direction == right )
            {
                Set(ref _input_Field._text.record.head, $"{_input_Field._text.record.bb_Code.head}{_text.recording}{str_Spacebar}{str_Spacebar}{_text.time_Start.input_Field}");
                Set(ref _input_Field._text.record.tail, $"{str_BBCode_End}{_input_Field._text.record.bb_Code.tail} / {_text.time_Start.input_Field}{b}{str_BBCode_End}");
            }
            else
            {
                Set(ref _input_Field._text.record.head, $"{_input_Field._text.record.bb_Code.tail}{_text.time_Start.input_Field}{b} \\ {str_BBCode_End}{_input_Field._text.record.bb_Code.head}{_text.time_Start.input_Field}");
                Set(ref _input_Field._text.record.tail, $"{str_Spacebar}{str_Spacebar}{_text.recording}{str_BBCode_End}");
            }

            Language_Color(ref cls.input_Field__Text__Labels, _Palette.white);

            Input_Field__Voice__Timer__Refresh();
        }

        /// <summary>
        /// For `right`, the string is set on all language labels; otherwise only the `dynamic`
        /// label is activated and written.
        /// </summary>
        void Input_Field__Voice__Timer__Refresh()
        {
            int m_Direction = Global.layout.direction;

            string b = string.Empty;
            String_Add_Length(ref b, (int)_voice.record.timer, 2, "0");

            string c = $"{_input_Field._text.record.head}{b}{_input_Field._text.record.tail}";

            if( m_Direction == right )
            {
                Language_Set(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, c);
            }
            else
            {
                Language_Active(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, dynamic);
                Label_Text(ref cls.input_Field__Text__Labels[dynamic], c);
            }
        }

        /// <summary>
        /// In text mode, hides the icon and shows either the placeholder in the standard colour
        /// value or the typed text in black on the `dynamic` label. In voice mode, shows the clip
        /// icon and the voice label with the recorded seconds, ordered by layout direction.
        /// </summary>
        void Input_Field__Refresh()
        {
            if( _input_Field.message.type == _message.type.text )
            {
                False(cls.input_Field__Icon__Root);
                PosSetX(cls.input_Field__Text__Root, 0);

                if( _input_Field.text == string.Empty )
                {
                    Language_Set(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, _text.input_Message);
                    Language_Color(ref cls.input_Field__Text__Labels, _input_Field._text._color.standard);
                }
                else
                {
                    Language_Set(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, _input_Field.text, dynamic);
                    Language_Color(ref cls.input_Field__Text__Labels, _Palette.black, dynamic);
                }
            }
            else if( _input_Field.message.type == _message.type.voice )
            {
                int m_Direction = Global.layout.direction;

                True(cls.input_Field__Icon__Root);
                Sprite_Refresh(ref cls.input_Field__Icon__Sprite, _input_Field._sprite_Name.voice.playing);
                Sprite_Size(ref cls.input_Field__Icon__Sprite, _input_Field.icon.size.voice);
                PosSetX(cls.input_Field__Icon__Root, (cls.input_Field__Icon__Sprite.width / 2) * m_Direction);
                Sprite_Color(ref cls.input_Field__Icon__Sprite, _Palette.black);
                
                PosSetX(cls.input_Field__Text__Root, _input_Field._text.position_X.voice * m_Direction);
                string b = string.Empty;
                String_Add_Length(ref b, (int)_voice.record.timer, 2, "0");
                string c = $"{_text.time_Start.input_Field}{b}";
                string d = string.Empty;
                if( m_Direction == right )
                {
                    Set(ref d, $"{_text.voice_Message}{str_Spacebar}{str_Spacebar}{c}");
                    Language_Set(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, d);
                }
                else
                {
                    Set(ref d, $"{c}{str_Spacebar}{str_Spacebar}{_text.voice_Message}");
                    Language_Active(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, dynamic);
                    Label_Text(ref cls.input_Field__Text__Labels[dynamic], d);
                }

                Language_Color(ref cls.input_Field__Text__Labels, _Palette.black);
            }
        }

        void Input_Field__Refresh__Voice()
        {
            Sprite_Refresh(ref cls.input_Field__Icon__Sprite, _input_Field._sprite_Name.voice.playing);
        }

        /// <summary>
        /// Returns the bar to text mode with empty text and refreshes all three bottom controls.
        /// </summary>
        void Input_Field__Clear()
        {
            Set(ref _input_Field.message.type, _message.type.text);
            Set(ref _input_Field.text, string.Empty);
            Bottom__Refresh();
        }

        /// <summary>
        /// In voice mode the send button always shows on, even before a clip exists; sending itself
        /// is still gated by Term__Send.
        /// </summary>
        void Button__Send__Refresh()
        {
            if( _input_Field.message.type == _message.type.text )
            {
                if( _input_Field.text == string.Empty )
                {
                    Sprite_Refresh(ref cls.button__Send__Sprite, _button_Send._sprite_Name.off);
                }
                else
                {
                    Sprite_Refresh(ref cls.button__Send__Sprite, _button_Send._sprite_Name.on);
                }
            }
            else
            {
                Sprite_Refresh(ref cls.button__Send__Sprite, _button_Send._sprite_Name.on);
            }
        }


    /// <summary>
    /// Toggles the voice mode. From text it switches to voice, shows the recording icon, resets the
    /// timer and starts the microphone. From voice it clears back to text and stops playback. A tap
    /// sound plays in both cases.
    /// </summary>
    public void Input__Voice__Began()
    {
        if( _input_Field.message.type == _message.type.text )
        {
            Set(ref _input_Field.message.type, _message.type.voice);
            True(ref _voice.record.active);
            True(ref _voice.record.keep);

            int m_Direction = Global.layout.direction;

            True(cls.input_Field__Icon__Root);
            Sprite_Refresh(ref cls.input_Field__Icon__Sprite, _input_Field._sprite_Name.recording);
            Sprite_Size(ref cls.input_Field__Icon__Sprite, _input_Field.icon.size.recording);
            PosSetX(cls.input_Field__Icon__Root, (cls.input_Field__Icon__Sprite.width / 2) * m_Direction);
            Sprite_Color(ref cls.input_Field__Icon__Sprite, _Palette.white);
            
            PosSetX(cls.input_Field__Text__Root, _input_Field._text.position_X.voice * m_Direction);
            // The timer is zeroed before Input_Field__Voice__Start draws it for the first time.
            Zero(ref _voice.record.timer);
            Input_Field__Voice__Start();


            Voice__Record__Start();
        }
        else if( _input_Field.message.type == _message.type.voice )
        {
            Input_Field__Clear();

            Voice__Audio__Stop();
        }

        mag.sound.Tap();
    }

    /// <summary>
    /// Called while the voice button is held, so the recording continues for this frame.
    /// </summary>
    public void Input__Voice__Stationary()
    {
        if( _voice.record.active )
        {
            True(ref _voice.record.keep);
        }
    }

    /// <summary>
    /// Per-frame recording update. While keep is renewed, the timer advances; when Term_Timer
    /// reports the limit, Voice__Clear drops keep, so the stop branch runs in the same frame. On
    /// stop, a recording with samples keeps voice mode for playback or sending, and an empty one
    /// returns to text mode, but only while the chat screen is the current state.
    /// </summary>
    public void Input__Voice__Update()
    {
        if( _voice.record.active )
        {
            if( _voice.record.keep )
            {
                if( Term_Timer(ref _voice.record.timer, _voice.record.time_Limit, false) )
                {
                    Voice__Clear();
                }
                else
                {
                    Input_Field__Voice__Timer__Refresh();
                }
            }

            if( !_voice.record.keep )
            {
                False(ref _voice.record.active);

                Voice__Record__Stop();

                if( mag.main.Term__State(_State.network.multiplayer.common.chat) )
                {
                    if( _voice.record.position > 0 )
                    {
                        Bottom__Refresh();
                    }
                    else
                    {
                        Input_Field__Clear();
                    }
                }
            }

            // Cleared every frame, so the recording ends unless Input__Voice__Stationary sets keep
            // again before the next update.
            False(ref _voice.record.keep);
        }
    }

    /// <summary>
    /// In text mode, opens the keyboard with the current text. In voice mode, once the recording
    /// has finished, replays the recorded clip.
    /// </summary>
    public void Input__Input_Field()
    {
        if( _input_Field.message.type == _message.type.text )
        {
            mag.ui.Keyboard__Open(_State.network.multiplayer.common.chat_Keyboard, TouchScreenKeyboardType.Default, _input_Field.text);
        }
        else if( _input_Field.message.type == _message.type.voice )
        {
            if( _voice.record.active == false)
            {
                Voice__Audio__Stop();

                if( _voice.record.sample.Length > 0 )
                {
                    Voice__Audio__Set(_voice.record.sample);
                    audio_Source.Play();
                }
            }
        }

        mag.sound.Tap();
    }

    /// <summary>
    /// Sends a text message locally and through mag.multi.passage, or sends the recorded clip. In
    /// both cases the input bar is then reset to empty text mode.
    /// </summary>
    public void Input__Send()
    {
        if( Term__Send() )
        {
            if( _input_Field.message.type == _message.type.text )
            {
                Message__Add__Text(_message.sender.self, string.Empty, 0, false, _input_Field.text);
                mag.multi.passage.Chat__Text(_input_Field.text);
            }
            else if( _input_Field.message.type == _message.type.voice )
            {
                Voice__Audio__Stop();
                Voice__Send();
            }
            
            Input_Field__Clear();
            mag.sound.Tap();
        }
    }

        /// <summary>
        /// Text can be sent when it is not empty. Voice can be sent only after the recording has
        /// ended and captured samples.
        /// </summary>
        bool Term__Send()
        {
            if( _input_Field.message.type == _message.type.text )
            {
                if( _input_Field.text != string.Empty )
                {
                    return true;
                }
            }
            else if( _input_Field.message.type == _message.type.voice )
            {
                if( _voice.record.active == false && _voice.record.position > 0 )
                {
                    return true;
                }
            }

            return false;
        }
    #endregion
}
