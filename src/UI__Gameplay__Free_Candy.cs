/*
 * Runs a free-candy offer button during gameplay, moving between a hidden interval state and a
 * visible stay state in which the button bounces. Init must run first to number the states and
 * steps and build the bounce curve, then _Update drives both states each frame. Tapping the button
 * opens a confirm message; the message and video-ad callbacks then either restart the interval
 * (Finished) or re-offer the button at once (Failed, Input_Confirm_Close).
 */
using UnityEngine;

public class UI__Gameplay__Free_Candy : MyBehaviour
{
    public Manager mag;
    public Ads ads;
    
    public GameObject anchor_Obj;
    
    public GameObject button_Obj;
    
    public BoxCollider button_Collider;
    
    public GameObject button_Pivot;

    public GameObject[] button_Text_Objs;
    public UILabel[] button_Text_Labels;

    /// <summary>
    /// State codes, numbered by Init__State; state is compared against them in _Update.
    /// </summary>
    public class __State
    {
        public int
            stay,
            interval;
    }
    public __State __state = new __State();
    
    bool active;
    int state;

    /// <summary>
    /// Seconds the interval state waits before _Start is tried again.
    /// </summary>
    public readonly float time = 5f;
    
    public class Animation
    {
        public class _Step
        {
            public int
                spring,
                interval;
        }
        public _Step _step = new _Step();

        public class _Time
        {
            public readonly float Interval = 10f;
        }
        public _Time _time = new _Time();

        public class Spring
        {
            public AnimationCurve anim;
            public readonly float
                time = 0.2f,
                position_Y_Offset = 1.5f;
            public readonly int number = 2;
        }
        public Spring spring = new Spring();

        /// <summary>
        /// Current animation step code; the spring and interval codes are numbered in
        /// Init__Animation__Step.
        /// </summary>
        public int step;
        public float timer;

        /// <summary>
        /// Count of completed bounces in the current spring step, compared against spring.number.
        /// </summary>
        public int number;
    }
    public Animation animation = new Animation();

    public class _Text
    {
        public string free = "FREE";
        public class Confirm
        {
            public string
                title   = "GET [Number] CANDIES!",
                content = "WATCH VIDEO TO GET FREE CANDYS.",
                button  = "WATCH";
        }
        public Confirm confirm = new Confirm();
    }
    public _Text _text = new _Text();

    public class _Layout
    {
        public readonly float
    		button_Position_X  = 15f,
    		button_Collider_X = -2.5f;
    }
    public _Layout _layout = new _Layout();
    
    float
        timer;

    bool isShow;

    public void Init()
    {
        print("system.out UI__Gameplay__Free_Candy Init base..............." + base.gameObject);

        Init__State();

        Init__Animation__Step();
        Init__Animation__Curve();

        Interval__Start();
    }
    /// <summary>
    /// Numbers the stay and interval codes from a shared counter, then opens in the interval state.
    /// </summary>
    void Init__State()
    {
    	int order = -1;
        Order(ref order, ref __state.stay);
        Order(ref order, ref __state.interval);
        
        Set(ref state, __state.interval);
    }
    /// <summary>
    /// The spring code must be numbered before interval, because _Update advances from spring with
    /// step++.
    /// </summary>
    void Init__Animation__Step()
    {
        int order = -1;
        Order(ref order, ref animation._step.spring);
        Order(ref order, ref animation._step.interval);

        Set(ref animation.step, animation._step.spring);
    }
    /// <summary>
    /// Bounce curve that starts at 0, reaches position_Y_Offset (1.5) at the middle key and is back
    /// at 0 when spring.time (0.2 s) ends.
    /// </summary>
    void Init__Animation__Curve()
    {
        animation.spring.anim = 
            new AnimationCurve(
                new Keyframe(0f,                                   0f),
                new Keyframe(MyExtension.Half(animation.spring.time), animation.spring.position_Y_Offset),
                new Keyframe(animation.spring.time,             0f)
            );
    }

    /// <summary>
    /// Shows the button only when Term_Start passes; otherwise Disable clears active, so _Update
    /// stops until Interval__Start or Finished sets it again.
    /// </summary>
    public void _Start()
    {
        if(Term_Start())
        {
            True(ref active);

            Set(ref state, __state.stay);

            Set(ref animation.step, animation._step.spring);
            Zero(ref animation.timer);

            Zero(ref animation.number);

            True(button_Obj);
            
            PosZero(button_Pivot);

            AngleZero(button_Pivot);

            Text();

            Layout();
        }
        else
        {
            Disable();
        }
    }
    bool Term_Start()
    {
        if(mag.main.state == _State.gameplay.active
        && !mag.tutorial.active
        && Global.setting.advertise.is_Ad_Pop
        && !mag.ui.gameplay.video.is_Recording
        && !mag.multi.Term_Multiplay_World()
            )
            return true;

        return false;
    }
    public void Disable()
    {
        False(ref active);

        False(button_Obj);
    }

    void Text()
    {
        Language_Set(button_Text_Objs, ref button_Text_Labels, _text.free);
    }

    /// <summary>
    /// Mirrors the layout by strong hand: with strong_Hand 0, position is -1, so the button sits at
    /// X -15 and the collider centre at 2.5; any other value gives 15 and -2.5.
    /// </summary>
    void Layout()
    {
        int position = 1;
        if(Global.setting.player.strong_Hand == 0)
            Set(ref position, -1);
        else
            Set(ref position, 1);

        PosSetX(anchor_Obj, MyExtension.Opposite(_Screen._anchor.width_Half) * position);

        PosSetX(button_Obj, _layout.button_Position_X * position);
        Collider_Center_X(ref button_Collider, _layout.button_Collider_X * position);
    }

    public void _Update()
    {
        if(Term_Update())
        {
            // While shown, the button bounces spring.number times, then rests for
            // Animation._time.Interval before bouncing again.
            if(state == __state.stay)
            {
                if(animation.step == animation._step.interval)
                {
                    // When the loop goes back to spring, the bounce count is reset so the next
                    // cycle bounces the full number of times.
                    if(Term_Timer_Step_Loop(ref animation.step, animation._step.spring, animation._step.interval, ref animation.timer, animation._time.Interval))
                        animation.number = 0;
                }
                else if(animation.step == animation._step.spring)
                {
                    PosSetY(button_Pivot, animation.spring.anim.Evaluate(animation.timer));

                    // The step ends only after the timer has finished a whole bounce and the count
                    // has reached spring.number, so the pivot is reset when it is back at height
                    // 0.
                    if(Term_Timer_Step(ref animation.number, ref animation.timer, animation.spring.time)
                    && animation.number >= animation.spring.number)
                    {
                        animation.step++;

                        PosZero(button_Pivot);
                    }
                }
            }
            else if(state == __state.interval)
            {
                // After the wait, _Start re-checks the conditions and may show the button or
                // disable the offer again.
                if(Term_Timer(ref timer, time))
                    _Start();
            }
        }
    }
    bool Term_Update()
    {
        if(mag.main.state == _State.gameplay.active
        && active
            )
            return true;

        return false;
    }

    /// <summary>
    /// Starts the timer at time - 3 (2 of 5 seconds), so this first wait is shorter than the full
    /// wait after Finished, which zeroes the timer.
    /// </summary>
    public void Interval__Start()
    {
        True(ref active);

        Set(ref state, __state.interval);
        Set(ref timer, time - 3);

        False(button_Obj);
    }

    /// <summary>
    /// Hides the button before the message opens, and fills the title's number key with the current
    /// free candy count.
    /// </summary>
    public void Input_Confirm()
    {
        Disable();

        string text = _text.confirm.title;
        String_Replace(ref text, str_Key_Number, mag.ui.menu.get_Candy.candys.free.ToString());
        mag.ui.message.OK(_State.gameplay.free_Candys_Confirm, text, _text.confirm.content, _text.confirm.button);
        
        mag.sound.Tap();
    }
    /// <summary>
    /// showVideoAd is called every time; the ads path below runs only when isShow is true, and in
    /// debug builds it skips the video by calling ads.Finished directly.
    /// </summary>
    public void Input_Confirm_OK()
    {
        UnityToJava.log("UI__Gameplay__Free_Candy Input_Confirm_OK");

        UnityToJava.showVideoAd("VIDEO1");

        if(isShow)
        {
            if(!Global.is_Debug)
            {
                mag.sound.Tap();
                
                ads.Show(ads.__state.item);
            }
            else
                ads.Finished();
        }

    }
    /// <summary>
    /// On a finished video, the offer goes back to the interval state with a zeroed timer, so it
    /// waits the full time before it is offered again.
    /// </summary>
    public void Finished()
    {
        Message_Disable();

        True(ref active);
        
        Set(ref state, __state.interval);
        Zero(ref timer);

        Active(button_Obj, false);
    }
    /// <summary>
    /// On a failed video, the button is offered again at once through _Start, with no interval
    /// wait.
    /// </summary>
    public void Failed()
    {
        Message_Disable();

        _Start();
    }

    void Message_Disable()
    {
        mag.ui.message.Disable(_State.gameplay.active);
    }

    public void Input_Confirm_Close()
    {
        Message_Disable();

        _Start();

        mag.sound.Tap();
    }

    public void onVideoComplete(string str)
    {
        UnityToJava.log("UI__Gameplay__Free_Candy onVideoComplete");
        ads.Finished();
    }
}
