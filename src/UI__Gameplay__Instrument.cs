/*
 * Runs the instrument mode of the gameplay screen: _Start hides the regular gameplay widgets,
 * turns the UI, music and sound settings on and refreshes storage, while Close shows the widgets
 * again and turns back on whatever the player switched off. The Input_ methods flip one setting
 * each and then call the matching Refresh method, so the on/off alpha of a button always follows
 * the setting it shows. Init should run before any tone call, since it assigns the tone step
 * values that Tone_Refresh compares against.
 */
using UnityEngine;

public class UI__Gameplay__Instrument : MyBehaviour
{
    public Manager mag;
    public UI__Gameplay gp;

    /// <summary>
    /// The three flags start false, but _Start sets all of them true, and Close acts only on the
    /// flags the player has turned off since then.
    /// </summary>
    public _Setting _setting = new _Setting();
    public _Step    _step    = new _Step();
    public _Tone    _tone    = new _Tone();
    public _Sound   _sound   = new _Sound();
    public _Input   _input   = new _Input();

    public void Init()
    {
        Init_Tone_Step();
        Init_Input_Timing();
    }
    /// <summary>
    /// A single counter starting at -1 is passed by ref through Order for lower, middle and upper
    /// in turn. If two of them end up equal, the first matching branch in Tone_Refresh wins.
    /// </summary>
    private void Init_Tone_Step()
    {
        int t_number = -1;

        Order(ref t_number, ref _tone._step.lower);
        Order(ref t_number, ref _tone._step.middle);
        Order(ref t_number, ref _tone._step.upper);
    }
    private void Init_Input_Timing()
    {
        int t_number = -1;

        Order(ref t_number, ref _input.timing.prev);
        Order(ref t_number, ref _input.timing.now);
        Order(ref t_number, ref _input.timing.number);
    }

    public void _Start()
    {
        False(ref mag.player.is_Tile_Change);

        gp.Top_Left__Enable(false);
        Falses(gp.bottom_Pivots, 0);
        gp.Toolbar__Enable(false);
        mag.ui.gameplay.free_Candy.Disable();

        True(ref _setting.ui);
        True(ref _setting.music);
        True(ref _setting.sound);

        gp.storage.Refresh();
    }
    /// <summary>
    /// Mirrors the instrument layout for the player's strong hand. With strong_Hand 0 the direction
    /// is -1, so the default pivot (15, 20) becomes (-15, 20), and both sprites get X scale -1. Any
    /// other value keeps direction 1 and leaves everything unmirrored.
    /// </summary>
    public void Step_Strong_Hand(GameObject Anchor, GameObject Pivot,
        GameObject Upper_Sprite_Obj, GameObject Lower_Sprite_Obj)
    {
        var t_direction = 1;

        if (Global.setting.player.strong_Hand == 0)
            Set(ref t_direction, -1);
        else
            Set(ref t_direction, 1);

        PosSetX(Anchor, MyExtension.Opposite(_Screen._anchor.width_Half) * t_direction);
        PosSet(Pivot, _step.pivot_Position.x * t_direction, _step.pivot_Position.y);

        ScaleSetX(Upper_Sprite_Obj, t_direction);
        ScaleSetX(Lower_Sprite_Obj, t_direction);
    }
    /// <summary>
    /// Adds str_Piano to the arrow key sprite name only when Term_Arrow_Key_Change holds.
    /// Close_Arrow_Key_Change restores the plain name under the same condition, so the two calls
    /// stay paired.
    /// </summary>
    public void Open_Arrow_Key_Change()
    {
        if (Term_Arrow_Key_Change())
            Sprite_Refresh(ref gp.arrow_Key_Sprite, gp.control.arrow_Key.sprite_Name + str_Piano);
    }
    /// <summary>
    /// Restores only what the player changed. main_Root is reactivated only if the UI flag was off,
    /// and the gameplay BGM fades back in only if music was off.
    /// </summary>
    public void Close()
    {
        True(ref mag.player.is_Tile_Change);

        if (!_setting.ui)
            True(gp.main_Root);

        if (!_setting.music)
            mag.sound.Bgm__Gameplay__Fade(true);

        mag.ui.gameplay.Top_Left__Enable(true);
        Trues(gp.bottom_Pivots, 0);
        gp.Toolbar__Enable(true);
        mag.ui.gameplay.free_Candy._Start();

        gp.storage.Refresh();

        mag.sound.Background__Refresh();
    }
    public void Close_Arrow_Key_Change()
    {
        if (Term_Arrow_Key_Change())
            Sprite_Refresh(ref gp.arrow_Key_Sprite, gp.control.arrow_Key.sprite_Name);
    }
    /// <summary>
    /// True only when the screen ratio is above the boundary and the strong hand setting equals the
    /// settings menu's right hand value.
    /// </summary>
    public bool Term_Arrow_Key_Change()
    {
        if (_Screen.ratio > _Screen._ratio.boundary &&
            Global.setting.player.strong_Hand == mag.ui.menu.setting._player.button.strong_Hand.right)
            return true;
        else
            return false;
    }
    public void Setting_UI_Refresh(ref UISprite Sprite, GameObject Music_Obj, GameObject Sound_Obj)
    {
        if (_setting.ui)
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
            Active(Music_Obj, true);
            Active(Sound_Obj, true);
            Active(gp.main_Root, true);
        }
        else
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
            Active(Music_Obj, false);
            Active(Sound_Obj, false);
            Active(gp.main_Root, false);
        }
    }
    /// <summary>
    /// Works like the shorter overload but also shows or hides the tone control. The tone sprite is
    /// refreshed only when it is being shown.
    /// </summary>
    public void Setting_UI_Refresh(ref UISprite Sprite, GameObject Music_Obj, GameObject Sound_Obj,
        GameObject Tone_Obj, ref UISprite Tone_Sprite)
    {
        if (_setting.ui)
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
            Active(Tone_Obj, true);
            Active(Music_Obj, true);
            Active(Sound_Obj, true);
            Active(gp.main_Root, true);
            Tone_Refresh(Tone_Obj, ref Tone_Sprite);
        }
        else
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
            Active(Tone_Obj, false);
            Active(Music_Obj, false);
            Active(Sound_Obj, false);
            Active(gp.main_Root, false);
        }
    }
    public void Setting_Music_Refresh(ref UISprite Sprite)
    {
        if (_setting.music)
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
        else
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
    }
    public void Setting_Sound_Refresh(ref UISprite Sprite)
    {
        if (_setting.sound)
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
        else
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
    }

    public void Tone_Set(GameObject Object, ref UISprite Sprite, int Step)
    {
        Set(ref _tone.step, Step);
        Tone_Refresh(Object, ref Sprite);
    }
    /// <summary>
    /// Three states map to two sprite frames. Lower and upper share frame 1, and upper is told
    /// apart by a vertical flip (Y scale -1). Middle uses frame 2. A step that matches none of the
    /// three leaves the sprite and scale unchanged.
    /// </summary>
    public void Tone_Refresh(GameObject Object, ref UISprite Sprite)
    {
        if (_tone.step == _tone._step.lower)
        {
            Sprite_Refresh(ref Sprite, _tone.sprite_Name, 1);
            ScaleSetY(Object, 1f);
        }
        else if (_tone.step == _tone._step.middle)
        {
            Sprite_Refresh(ref Sprite, _tone.sprite_Name, 2);
            ScaleSetY(Object, 1f);
        }
        else if (_tone.step == _tone._step.upper)
        {
            Sprite_Refresh(ref Sprite, _tone.sprite_Name, 1);
            ScaleSetY(Object, -1f);
        }
    }

    /// <summary>
    /// The setting is toggled before the refresh so the refresh reads the new value, and the tap
    /// sound plays last.
    /// </summary>
    public void Input_UI(ref UISprite Sprite, GameObject Music_Obj, GameObject Sound_Obj)
    {
        Switch(ref _setting.ui);
        Setting_UI_Refresh(ref Sprite, Music_Obj, Sound_Obj);
        mag.sound.Tap();
    }
    public void Input_UI(ref UISprite Sprite, GameObject Music_Obj, GameObject Sound_Obj,
        GameObject Tone_Obj, ref UISprite Tone_Sprite)
    {
        Switch(ref _setting.ui);
        Setting_UI_Refresh(ref Sprite, Music_Obj, Sound_Obj, Tone_Obj, ref Tone_Sprite);
        mag.sound.Tap();
    }
    public void Input_Music(ref UISprite Sprite)
    {
        Switch(ref _setting.music);
        // Gets the already toggled value, so turning music off fades the BGM out and turning it on
        // fades it in.
        mag.sound.Bgm__Gameplay__Fade(_setting.music);
        Setting_Music_Refresh(ref Sprite);
        mag.sound.Tap();
    }
    public void Input_Sound(ref UISprite Sprite)
    {
        Switch(ref _setting.sound);
        // Passes the new sound state on so the gameplay screen can apply it to the instrument.
        gp.Instrument__Sound__Check(_setting.sound);
        Setting_Sound_Refresh(ref Sprite);
        mag.sound.Tap();
    }

    public class _Setting
    {
        public bool ui;
        public bool music;
        public bool sound;
    }
    public class _Step
    {
        public Vector2 pivot_Position = new Vector2(15f, 20f);
    }
    public class _Tone
    {
        public int step;

        public _Step _step = new _Step();
        public Input input = new Input();

        public string sprite_Name = "UI_Gameplay_Tone";

        public class _Step
        {
            public int middle;
            public int upper;
            public int lower;
        }
        public class Input
        {
            public bool upper;
            public bool lower;
        }
    }
    public class _Sound
    {
        public int offset = 20;
    }
    public class _Input
    {
        public Timing timing = new Timing();

        public class Timing
        {
            public int prev;
            public int now;
            public int number;
        }
    }
}
