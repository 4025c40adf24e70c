/*
 * Drives the shared parts of a table game: entering and leaving it, and a two-step reset button.
 * _Start records the table position, switches the main state, hides the gameplay UI and starts
 * voice chat; Close restores the UI and closes voice. The reset button is a state machine over six
 * integer ids assigned in Init. A caller owns one _Button_Reset per button and passes it by
 * reference, with its icon pivot and sprite, to the Press, Confirm and Color_Change update
 * methods. Pressing in standby opens a confirm window, pressing again drops back to standby, and
 * an unused window fades back on its own.
 */
using UnityEngine;

public class UI__Gameplay__Table_Game : MyBehaviour
{
    public Manager mag;
    public UI__Gameplay__Table_Game__Voice voice;
    /// <summary>
    /// Term__Receive compares incoming positions with this using Vector2 equality. The voice class
    /// compares only the truncated integer parts.
    /// </summary>
    [System.NonSerialized] public Vector2 position;

    public __State __state = new __State();
    public __Button_Reset __button_Reset = new __Button_Reset();

    public class __State
    {
        public Ready ready = new Ready();

        public class Ready
        {
            public float timer;
            public readonly float time = 1f;
        }
    }

    public void Init()
    {
        Button_Reset__Init();
    }

    public void _Start(Vector2 Position, int State)
    {
        Set(ref position, Position);
        mag.main.State__Set(State);
        mag.ui.gameplay.Enable(false);
        voice.Start();
        mag.ui.Color__Menu();
    }

    public void Close()
    {
        mag.ui.message.Disable(_State.gameplay.active, false);
        mag.ui.gameplay.Enable(true);
        voice.Close();
        mag.sound.Tap();
    }

    void Button_Reset__Init()
    {
        // Seeds the shared counter from which Order gives each of the six states its id. States
        // are told apart only by these ids, so every field must get one and no id may repeat.
        int order = -1;
        Order(ref order, ref __button_Reset._state.standby.idle);
        Order(ref order, ref __button_Reset._state.standby.press);
        Order(ref order, ref __button_Reset._state.confirm.idle);
        Order(ref order, ref __button_Reset._state.confirm.press);
        Order(ref order, ref __button_Reset._state.standby_To_Confirm);
        Order(ref order, ref __button_Reset._state.confirm_To_Standby);
    }

    /// <summary>
    /// Must run before any state method for this button. Those methods read these colors and build
    /// sprite names from Sprite_Name plus an up or down suffix.
    /// </summary>
    public void Button_Reset__Init_(ref _Button_Reset Button_Reset_, Color Color_1, Color Color_2, string Sprite_Name)
    {
        Set(ref Button_Reset_._color.standby, Color_1);
        Set(ref Button_Reset_._color.confirm, Color_2);
        Set(ref Button_Reset_.sprite_Name, Sprite_Name);
    }

    public class _Button_Reset
    {
        /// <summary>
        /// Holds one of the ids from Button_Reset__Init. timer counts toward time, and the length
        /// of time depends on the state: press, confirm window or color fade.
        /// </summary>
        public int state;
        public float timer;
        public float time;
        public string sprite_Name;
        public _Color _color = new _Color();
        /// <summary>
        /// Per-channel curves built when a color fade starts and sampled by
        /// Button_Reset__Update__Color_Change.
        /// </summary>
        public Animation animation = new Animation();

        public class _Color
        {
            public Color standby;
            public Color confirm;
        }

        public class Animation
        {
            public AnimationCurve r;
            public AnimationCurve g;
            public AnimationCurve b;
        }
    }

    public class __Button_Reset
    {
        public _State _state = new _State();
        public _Time _time = new _Time();
        /// <summary>
        /// Y offset applied to the icon pivot while pressed; idle and fading states put it back to
        /// 0.
        /// </summary>
        public readonly float icon_Press_Position = -1f;

        public class _State
        {
            public int standby_To_Confirm;
            public int confirm_To_Standby;
            public Standby standby = new Standby();
            public Confirm confirm = new Confirm();

            public class Standby
            {
                public int idle;
                public int press;
            }

            public class Confirm
            {
                public int idle;
                public int press;
            }
        }

        public class _Time
        {
            /// <summary>
            /// Values in seconds: the press feedback lasts 0.2, the confirm window 2 and the color
            /// fade 0.5.
            /// </summary>
            public readonly float press = 0.2f;
            public readonly float confirm = 2f;
            public readonly float color_Change = 0.5f;
        }
    }

    /// <summary>
    /// When the press timer ends, a standby press opens the confirm window. A confirm press drops
    /// straight back to standby idle with no fade. All other states are ignored.
    /// </summary>
    public void Button_Reset__Update__Press(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        if (Button_Reset_.state == __button_Reset._state.standby.press || Button_Reset_.state == __button_Reset._state.confirm.press)
            if (Term_Timer(ref Button_Reset_.timer, Button_Reset_.time, true))
                if (Button_Reset_.state == __button_Reset._state.standby.press)
                    Button_Reset__Confirm_Idle(ref Button_Reset_, Icon__Pivot, ref Sprite);
                else
                    Button_Reset__Standby_Idle(ref Button_Reset_, Icon__Pivot, ref Sprite);
    }

    /// <summary>
    /// If the 2-second confirm window runs out without a press, starts the fade back to the standby
    /// color.
    /// </summary>
    public void Button_Reset__Update__Confirm(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        if (Button_Reset_.state == __button_Reset._state.confirm.idle)
            if (Term_Timer(ref Button_Reset_.timer, Button_Reset_.time, true))
                Button_Reset__Confirm_To_Standby(ref Button_Reset_, Icon__Pivot, ref Sprite);
    }

    /// <summary>
    /// While fading, samples the curves at the current timer. When the timer ends, the button moves
    /// to the matching idle state and the method returns, so a final curve sample cannot overwrite
    /// the idle color.
    /// </summary>
    public void Button_Reset__Update__Color_Change(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        if (Button_Reset_.state == __button_Reset._state.standby_To_Confirm || Button_Reset_.state == __button_Reset._state.confirm_To_Standby)
        {
            if (Term_Timer(ref Button_Reset_.timer, Button_Reset_.time, true))
            {
                if (Button_Reset_.state == __button_Reset._state.standby_To_Confirm)
                    Button_Reset__Confirm_Idle(ref Button_Reset_, Icon__Pivot, ref Sprite);
                else
                    Button_Reset__Standby_Idle(ref Button_Reset_, Icon__Pivot, ref Sprite);
                return;
            }
            // Alpha is fixed at 1 because only the RGB channels are animated.
            Sprite_Color(ref Sprite, new Color(Button_Reset_.animation.r.Evaluate(Button_Reset_.timer),
                                                Button_Reset_.animation.g.Evaluate(Button_Reset_.timer),
                                                 Button_Reset_.animation.b.Evaluate(Button_Reset_.timer), 1f));
        }
    }

    void Button_Reset__Set(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, string Sprite_Name, Color Color_, float Position_Y = 0f)
    {
        Set(ref Button_Reset_.state, State);
        // The sprite name is the button's base name plus a suffix, so each button needs a sprite
        // for both the up and the down suffix.
        Sprite_Refresh(ref Sprite, Button_Reset_.sprite_Name + Sprite_Name);
        Sprite_Color(ref Sprite, Color_);
        PosSetY(Icon__Pivot, Position_Y);
    }

    void Button_Reset__Standard(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, Color Color_)
    {
        Button_Reset__Set(ref Button_Reset_, Icon__Pivot, ref Sprite, State, str_Up, Color_, 0f);
    }

    void Button_Reset__Press(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, Color Color_)
    {
        Button_Reset__Set(ref Button_Reset_, Icon__Pivot, ref Sprite, State, str_Down, Color_, __button_Reset.icon_Press_Position);
        // Restarting the timer here makes Update__Press measure the 0.2-second press from this
        // moment.
        Zero(ref Button_Reset_.timer);
        Set(ref Button_Reset_.time, __button_Reset._time.press);
    }

    public void Button_Reset__Standby_Idle(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        Button_Reset__Standard(ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.standby.idle, Button_Reset_._color.standby);
    }

    public void Button_Reset__Standby_Press(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        Button_Reset__Press(ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.standby.press, Button_Reset_._color.standby);
    }

    public void Button_Reset__Confirm_Idle(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        // Confirm idle also starts the 2-second window that Update__Confirm watches. Standby idle
        // sets no timer, so nothing expires from it.
        Button_Reset__Standard(ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.confirm.idle, Button_Reset_._color.confirm);
        Zero(ref Button_Reset_.timer);
        Set(ref Button_Reset_.time, __button_Reset._time.confirm);
    }

    public void Button_Reset__Confirm_Press(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        Button_Reset__Press(ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.confirm.press, Button_Reset_._color.confirm);
    }

    /// <summary>
    /// Public entry for fading toward the confirm color; when the fade ends, Update__Color_Change
    /// puts the button in confirm idle.
    /// </summary>
    public void Button_Reset__Standby_To_Confirm(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        Button_Reset__Color_Change(ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.standby_To_Confirm, Button_Reset_._color.confirm);
    }

    void Button_Reset__Confirm_To_Standby(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite)
    {
        Button_Reset__Color_Change(ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.confirm_To_Standby, Button_Reset_._color.standby);
    }

    void Button_Reset__Color_Change(ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, Color Color_)
    {
        Set(ref Button_Reset_.state, State);
        // Fades always show the up sprite with the icon at rest, whatever state they start from.
        Sprite_Refresh(ref Sprite, Button_Reset_.sprite_Name + str_Up);
        PosSetY(Icon__Pivot, 0f);
        Zero(ref Button_Reset_.timer);
        // time must be set before the curves below are built, because they end at
        // Button_Reset_.time. Each curve starts from the sprite's current channel value, so a fade
        // begun mid-fade continues from the color on screen.
        Set(ref Button_Reset_.time, __button_Reset._time.color_Change);
        Button_Reset_.animation.r = AnimationCurve.Linear(0, Sprite.color.r, Button_Reset_.time, Color_.r);
        Button_Reset_.animation.g = AnimationCurve.Linear(0, Sprite.color.g, Button_Reset_.time, Color_.g);
        Button_Reset_.animation.b = AnimationCurve.Linear(0, Sprite.color.b, Button_Reset_.time, Color_.b);
    }

    public bool Term__Receive(int State, Vector2 Position)
    {
        // Both the main state and the stored position must match; either mismatch returns false.
        if (mag.main.Term__State(State))
            if (position == Position)
                return true;
        return false;
    }

    public bool Term__Setup__Start()
    {
        // Setup may start on its own in single mode or when there is no guest at index 0;
        // otherwise it returns false.
        if (mag.multi.Term_Single_Mode()) return true;
        if (!mag.guest.Term_Have_Guest(0)) return true;
        return false;
    }
}
