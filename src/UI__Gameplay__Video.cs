/*
 * Drives the in-game recording button and its elapsed-time label. Button__On and Button__Off show
 * or hide the button. Record__Input flips between Record__Start and Record__End, which update the
 * is_Recording flag, the button sprite and the other gameplay panels. Update_ is the per-frame
 * entry point: while is_Recording is set it advances the timer and redraws the label. The
 * platform-specific record and replay hooks run only on mobile and only when is_Available is set.
 */
using UnityEngine;


public class UI__Gameplay__Video : MyBehaviour
{
    public Manager mag;

    public GameObject anchor__Right__Root;
    public GameObject button__Root;
    public BoxCollider button__Collider;
    public UISprite button__Sprite;
    public GameObject timer__Root;
    public UILabel timer__Label;

    /// <summary>
    /// Gates every mobile record and replay hook together with Term_Platform_Mobile.
    /// </summary>
    [System.NonSerialized] public bool is_Available;
    /// <summary>
    /// Check__Record__Close tests this flag and Button__Off clears it.
    /// </summary>
    [System.NonSerialized] public bool storage;
    [System.NonSerialized] public bool is_Recording;
    /// <summary>
    /// Running time accumulator handed to Term_Timer_Step; Timer__Clear zeroes it together with the
    /// hour, minute and second counts.
    /// </summary>
    [System.NonSerialized] public float timer;



    public       _Storage             _storage = new _Storage();
    public class _Storage
    {
        public Sprite_Names sprite_Names = new Sprite_Names();

        public class Sprite_Names
        {
            public string on = "UI_Gameplay_Video_Record_On";
            public string off = "UI_Gameplay_Video_Record_Off";
        }
    }

    public       _Replay            _replay = new _Replay();
    public class _Replay
    {
        public Update update = new Update();

        public class Update
        {
            /// <summary>
            /// Set by Replay__Update__Start at the end of a recording and read each frame by
            /// Replay__Update.
            /// </summary>
            public bool active;
        }
    }

    public       _Timer             _timer = new _Timer();
    public class _Timer
    {
        public int second;
        public int minute;
        public int hour;
    }

    public _Button _button = new _Button();
    public class   _Button
    {
        public Position          position = new Position();
        public Collider          collider = new Collider();
        public Sprite_Names sprite_Names = new Sprite_Names();

        public class Position
        {
            public int x_Offset = -15;
            public int y            = -21;
            public float timer_X_Offset = -10.5f;
        }

        public class Collider
        {
            public float x_Offset = 2.5f;
        }

        public class Sprite_Names
        {
            public string record = "UI_Gameplay_Video_Record_Record";
            public string stop    = "UI_Gameplay_Video_Record_Stop";
        }
    }



    #region Initialize

        /// <summary>
        /// Hides the button root, so the button stays hidden until Button__On is called.
        /// </summary>
        public void Init()
        {
            Active(button__Root, false);
        }

    #endregion



    #region Update

        /// <summary>
        /// Runs the replay step before the timer step on each call.
        /// </summary>
        public void Update_()
        {
            Replay__Update();
            Timer__Update ();
        }

        void Record__Start_()
        {
            if(Term_Platform_Mobile() &&
               is_Available          )
            {}
        }
        void Record__Stop_()
        {
            if(Term_Platform_Mobile() &&
               is_Available          )
            {}
        }

        void Replay__Update__Start()
        {
            if(Term_Platform_Mobile() &&
               is_Available          )
            {
                True(ref _replay.update.active);
            }
        }
        public void Replay__Update()
        {
            if(_replay.update.active)
            {
            }
        }

    #endregion



    #region Button

        /// <summary>
        /// Resets the control to an idle state each time it is shown: the button displays the
        /// record sprite, is placed for the player's hand, and the label shows a zeroed time.
        /// </summary>
        public void Button__On()
        {
            False(ref is_Recording);

            Active(button__Root, true);
            Button__Strong_Hand();
            Button__Refresh    ();

            Timer__Clear  ();
            Timer__Refresh();
        }

        /// <summary>
        /// Clears storage before calling Video_Record_Refresh, so the refresh runs after the flag
        /// change. The mobile stop hook is called last.
        /// </summary>
        public void Button__Off()
        {
            False(ref storage);
            mag.ui.gameplay.storage.Video_Record_Refresh();

            False(ref is_Recording);

            Active(button__Root, false);
            Record__Stop_();
        }

        /// <summary>
        /// The hand setting picks a sign of -1 (setting 0) or 1 (any other value) that mirrors
        /// every X offset. For example, setting 0 puts the button at -15 * -1 = 15, the collider
        /// center at 2.5 * -1 = -2.5 and the timer at -10.5 * -1 = 10.5, with the label pivoted
        /// Left.
        /// </summary>
        public void Button__Strong_Hand()
        {
            // Both branches below overwrite this starting value.
            int _value = 1;
            if(Global.setting.player.strong_Hand == 0){Set(ref _value, -1);}
            else                                       {Set(ref _value,  1);}

            PosSetX(anchor__Right__Root,  _Screen._anchor.width_Half * _value);
            PosSetX(      button__Root,  _button.position.x_Offset   * _value);
            Collider_Center_X(ref button__Collider, _button.collider.x_Offset * _value);

            if(Global.setting.player.strong_Hand == 0){timer__Label.pivot = UIWidget.Pivot.Left;}
            else                                       {timer__Label.pivot = UIWidget.Pivot.Right;}

            PosSetX(timer__Root, _button.position.timer_X_Offset * _value);
        }

        /// <summary>
        /// Chooses the sprite from is_Recording, so callers must update the flag before calling
        /// this.
        /// </summary>
        void Button__Refresh()
        {
            if(!is_Recording){Sprite_Refresh(ref button__Sprite, _button.sprite_Names.record, 0);}
            else             {Sprite_Refresh(ref button__Sprite, _button.sprite_Names.stop  , 0);}
        }

        /// <summary>
        /// Seconds roll over into minutes, and minutes into hours, only on a step that
        /// Term_Timer_Step reports. The minute check is nested inside the second rollover. For
        /// example, 60 s at 59 min becomes 0 s, 60 min, and then 0 min and one more hour.
        /// </summary>
        void Timer__Update()
        {
            if(is_Recording)
            {
                if(Term_Timer_Step(ref _timer.second, ref timer, 1f, true))
                {
                    if(_timer.second >= 60) {_timer.second -= 60; ++_timer.minute;
                    if(_timer.minute >= 60) {_timer.minute -= 60; ++    _timer.hour;}}

                    Timer__Refresh();
                }
            }
        }

        /// <summary>
        /// Hours appear only when above zero, and minutes always appear. The seconds are passed to
        /// String_Add_Length with length 2 and "0" as the fill, while minutes get no padding. Each
        /// part is joined by str_Colon with str_Interval on both sides.
        /// </summary>
        void Timer__Refresh()
        {
            string _text     = string.Empty;
            string _interval = str_Interval + str_Colon + str_Interval;

            if(_timer.hour > 0) {_text += _timer.hour.ToString() + _interval;}
                                _text += _timer.minute.ToString() + _interval;
            String_Add_Length(ref _text, _timer.second, 2, "0");
            Label_Text(ref timer__Label, _text);
        }

        void Timer__Clear()
        {
            Zero(ref timer);
                   Zero(ref _timer.second);
                   Zero(ref _timer.minute);
                   Zero(ref _timer.hour);
        }

    #endregion



    #region Record

        /// <summary>
        /// A single input toggles recording, with is_Recording choosing the branch.
        /// </summary>
        public void Record__Input()
        {
            if(!is_Recording){Record__Start();}
            else             {Record__End  ();}
        }

        /// <summary>
        /// The flag is set before Button__Refresh so the stop sprite is shown. Storage is disabled
        /// only if it is currently enabled, and free candy is disabled while recording.
        /// </summary>
        void Record__Start()
        {
            True(ref is_Recording);
            Button__Refresh();

            if(mag.ui.gameplay.storage.enable){mag.ui.gameplay.storage.Enable(false);}
            mag.ui.gameplay.free_Candy.Disable();

            mag.sound.Tap();

            Record__Start_();
        }
        /// <summary>
        /// The timer is zeroed and redrawn so the idle label reads zero. Free candy restarts, the
        /// share-replay task is checked, and then the stop and replay hooks run in that order.
        /// </summary>
        void Record__End()
        {
            False(ref is_Recording);
            Button__Refresh()    ;

            Timer__Clear()  ;
            Timer__Refresh();
            mag.ui.gameplay.free_Candy._Start();

            mag.sound.Tap();

            _Task.Completed__Check(_Task._id.share_Replay, Global._data_Name.task.completed.share_Replay);

            Record__Stop_();
            Replay__Update__Start();
        }

    #endregion



    #region Check

        /// <summary>
        /// Closes the button only while storage is set.
        /// </summary>
        public void Check__Record__Close()
        {
            if(storage){Button__Off();}
        }

    #endregion
}
